/*
 * Loads one joined row from the Log and Users tables, matched on Log.DoneByUserID = Users.UserID,
 * into a LogEntity and a UsersEntity held by this object. Each property setter writes into one of
 * the two entities and sets a matching Changed flag. loadData turns every flagged field into an
 * equality condition, joins the conditions with "and", runs the select, and copies the first
 * returned row back into the same entities. The calling order is: construct, set the properties to
 * filter on, call loadData, then read the properties or take the entities through getLogObject and
 * getUsersObject. Nothing in the class clears the flags, so a later loadData filters again on
 * every property set so far, using whatever values the previous load left in the entities.
 */
namespace EVVOZO.Dal
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using EVVOZO.Bll;
/// <summary>
/// Each public property is named after a table and a column, as Table_column. These are the same
/// names the select uses as column aliases and the reading code uses as row keys.
/// </summary>
public class Log_Users_DoneByUserID
{
		#region LogProperties
		/// <summary>
		/// A flag becomes true the first time its property setter runs and stays true. loadData
		/// adds a condition only for flagged fields, so setting a property to its default still
		/// filters on it: Log_documentID1 = 0 adds "Log.documentID1=0 and ".
		/// </summary>
		private bool Log_actionChanged = false;
		private bool Log_assnTypeChanged = false;
		private bool Log_documentID1Changed = false;
		private bool Log_documentID2Changed = false;
		private bool Log_doneByUserIDChanged = false;
		private bool Log_groupID1Changed = false;
		private bool Log_groupID2Changed = false;
		private bool Log_logIDChanged = false;
		private bool Log_occuredDateTimeChanged = false;
		private bool Log_relationshipChanged = false;
		private bool Log_textValueChanged = false;
		private bool Log_userID1Changed = false;
		private bool Log_userID2Changed = false;

		/// <summary>
		/// The setter stores the value in _Log and marks the field for filtering. The getter reads
		/// _Log, so after loadData it returns the loaded column value, or the earlier value if that
		/// column came back as DBNull.
		/// </summary>
		public string Log_action
		{
			set
			{
				_Log.action= value;
				Log_actionChanged = true;
			}
			get
			{
				return _Log.action;
			}
		}

		public string Log_assnType
		{
			set
			{
				_Log.assnType= value;
				Log_assnTypeChanged = true;
			}
			get
			{
				return _Log.assnType;
			}
		}

		public int Log_documentID1
		{
			set
			{
				_Log.documentID1= value;
				Log_documentID1Changed = true;
			}
			get
			{
				return _Log.documentID1;
			}
		}

		public int Log_documentID2
		{
			set
			{
				_Log.documentID2= value;
				Log_documentID2Changed = true;
			}
			get
			{
				return _Log.documentID2;
			}
		}

		/// <summary>
		/// Log.DoneByUserID is the join column. Setting this property filters on the user whose row
		/// is joined, the same as setting Users_userID to the same number.
		/// </summary>
		public int Log_doneByUserID
		{
			set
			{
				_Log.doneByUserID= value;
				Log_doneByUserIDChanged = true;
			}
			get
			{
				return _Log.doneByUserID;
			}
		}

		public int Log_groupID1
		{
			set
			{
				_Log.groupID1= value;
				Log_groupID1Changed = true;
			}
			get
			{
				return _Log.groupID1;
			}
		}

		public int Log_groupID2
		{
			set
			{
				_Log.groupID2= value;
				Log_groupID2Changed = true;
			}
			get
			{
				return _Log.groupID2;
			}
		}

		/// <summary>
		/// An int property filters with the number appended directly to the SQL, for example
		/// "Log.logID=42 and ".
		/// </summary>
		public int Log_logID
		{
			set
			{
				_Log.logID= value;
				Log_logIDChanged = true;
			}
			get
			{
				return _Log.logID;
			}
		}

		/// <summary>
		/// A nullable date. Assigning null still sets the flag, so loadData passes the null value
		/// to DB.fixQuotes and appends the result as the condition's right-hand side.
		/// </summary>
		public DateTime? Log_occuredDateTime
		{
			set
			{
				_Log.occuredDateTime= value;
				Log_occuredDateTimeChanged = true;
			}
			get
			{
				return _Log.occuredDateTime;
			}
		}

		public string Log_relationship
		{
			set
			{
				_Log.relationship= value;
				Log_relationshipChanged = true;
			}
			get
			{
				return _Log.relationship;
			}
		}

		public string Log_textValue
		{
			set
			{
				_Log.textValue= value;
				Log_textValueChanged = true;
			}
			get
			{
				return _Log.textValue;
			}
		}

		public int Log_userID1
		{
			set
			{
				_Log.userID1= value;
				Log_userID1Changed = true;
			}
			get
			{
				return _Log.userID1;
			}
		}

		public int Log_userID2
		{
			set
			{
				_Log.userID2= value;
				Log_userID2Changed = true;
			}
			get
			{
				return _Log.userID2;
			}
		}

		#endregion
		#region UsersProperties
		/// <summary>
		/// These flags work the same way as the Log flags above but cover the Users columns.
		/// Users_titleChangedChanged is the flag for the titleChanged column, which explains its
		/// doubled suffix.
		/// </summary>
		private bool Users_alwaysApproverChanged = false;
		private bool Users_alwaysReviewerChanged = false;
		private bool Users_archivedChanged = false;
		private bool Users_changePasswordAuthStringChanged = false;
		private bool Users_customUniqueIDChanged = false;
		private bool Users_dateFormatChanged = false;
		private bool Users_dateImportedChanged = false;
		private bool Users_defaultFilterChanged = false;
		private bool Users_defaultSortChanged = false;
		private bool Users_deletedChanged = false;
		private bool Users_emailChanged = false;
		private bool Users_failedLoginCtChanged = false;
		private bool Users_failedLoginDateTimeChanged = false;
		private bool Users_firstNameChanged = false;
		private bool Users_inactiveChanged = false;
		private bool Users_isApproverChanged = false;
		private bool Users_isDocumentOwnerChanged = false;
		private bool Users_isLoggedInChanged = false;
		private bool Users_isReviewerChanged = false;
		private bool Users_languageCodeChanged = false;
		private bool Users_lastNameChanged = false;
		private bool Users_lastPasswordUpdatedChanged = false;
		private bool Users_lockoutChanged = false;
		private bool Users_loggedInSessionIDChanged = false;
		private bool Users_loginDateTimeChanged = false;
		private bool Users_manualInputChanged = false;
		private bool Users_middleNameChanged = false;
		private bool Users_pageAccessDateTimeChanged = false;
		private bool Users_passwordChanged = false;
		private bool Users_reminderEmailSentChanged = false;
		private bool Users_timeFormatChanged = false;
		private bool Users_timeZoneChanged = false;
		private bool Users_titleChangedChanged = false;
		private bool Users_userIDChanged = false;
		private bool Users_usernameChanged = false;

		/// <summary>
		/// Bool properties build a special condition in loadData. false matches both 0 and NULL in
		/// the column, while true matches only 1.
		/// </summary>
		public bool Users_alwaysApprover
		{
			set
			{
				_Users.alwaysApprover= value;
				Users_alwaysApproverChanged = true;
			}
			get
			{
				return _Users.alwaysApprover;
			}
		}

		public bool Users_alwaysReviewer
		{
			set
			{
				_Users.alwaysReviewer= value;
				Users_alwaysReviewerChanged = true;
			}
			get
			{
				return _Users.alwaysReviewer;
			}
		}

		public bool Users_archived
		{
			set
			{
				_Users.archived= value;
				Users_archivedChanged = true;
			}
			get
			{
				return _Users.archived;
			}
		}

		public string Users_changePasswordAuthString
		{
			set
			{
				_Users.changePasswordAuthString= value;
				Users_changePasswordAuthStringChanged = true;
			}
			get
			{
				return _Users.changePasswordAuthString;
			}
		}

		public string Users_customUniqueID
		{
			set
			{
				_Users.customUniqueID= value;
				Users_customUniqueIDChanged = true;
			}
			get
			{
				return _Users.customUniqueID;
			}
		}

		public string Users_dateFormat
		{
			set
			{
				_Users.dateFormat= value;
				Users_dateFormatChanged = true;
			}
			get
			{
				return _Users.dateFormat;
			}
		}

		public DateTime? Users_dateImported
		{
			set
			{
				_Users.dateImported= value;
				Users_dateImportedChanged = true;
			}
			get
			{
				return _Users.dateImported;
			}
		}

		public string Users_defaultFilter
		{
			set
			{
				_Users.defaultFilter= value;
				Users_defaultFilterChanged = true;
			}
			get
			{
				return _Users.defaultFilter;
			}
		}

		public string Users_defaultSort
		{
			set
			{
				_Users.defaultSort= value;
				Users_defaultSortChanged = true;
			}
			get
			{
				return _Users.defaultSort;
			}
		}

		public bool Users_deleted
		{
			set
			{
				_Users.deleted= value;
				Users_deletedChanged = true;
			}
			get
			{
				return _Users.deleted;
			}
		}

		public string Users_email
		{
			set
			{
				_Users.email= value;
				Users_emailChanged = true;
			}
			get
			{
				return _Users.email;
			}
		}

		/// <summary>
		/// An int column. Like the other ints, its filter value is appended without quoting, and
		/// its value is read back only if the column comes back as a boxed Int32.
		/// </summary>
		public int Users_failedLoginCt
		{
			set
			{
				_Users.failedLoginCt= value;
				Users_failedLoginCtChanged = true;
			}
			get
			{
				return _Users.failedLoginCt;
			}
		}

		public DateTime? Users_failedLoginDateTime
		{
			set
			{
				_Users.failedLoginDateTime= value;
				Users_failedLoginDateTimeChanged = true;
			}
			get
			{
				return _Users.failedLoginDateTime;
			}
		}

		public string Users_firstName
		{
			set
			{
				_Users.firstName= value;
				Users_firstNameChanged = true;
			}
			get
			{
				return _Users.firstName;
			}
		}

		public bool Users_inactive
		{
			set
			{
				_Users.inactive= value;
				Users_inactiveChanged = true;
			}
			get
			{
				return _Users.inactive;
			}
		}

		public bool Users_isApprover
		{
			set
			{
				_Users.isApprover= value;
				Users_isApproverChanged = true;
			}
			get
			{
				return _Users.isApprover;
			}
		}

		public bool Users_isDocumentOwner
		{
			set
			{
				_Users.isDocumentOwner= value;
				Users_isDocumentOwnerChanged = true;
			}
			get
			{
				return _Users.isDocumentOwner;
			}
		}

		public bool Users_isLoggedIn
		{
			set
			{
				_Users.isLoggedIn= value;
				Users_isLoggedInChanged = true;
			}
			get
			{
				return _Users.isLoggedIn;
			}
		}

		public bool Users_isReviewer
		{
			set
			{
				_Users.isReviewer= value;
				Users_isReviewerChanged = true;
			}
			get
			{
				return _Users.isReviewer;
			}
		}

		public string Users_languageCode
		{
			set
			{
				_Users.languageCode= value;
				Users_languageCodeChanged = true;
			}
			get
			{
				return _Users.languageCode;
			}
		}

		public string Users_lastName
		{
			set
			{
				_Users.lastName= value;
				Users_lastNameChanged = true;
			}
			get
			{
				return _Users.lastName;
			}
		}

		public DateTime? Users_lastPasswordUpdated
		{
			set
			{
				_Users.lastPasswordUpdated= value;
				Users_lastPasswordUpdatedChanged = true;
			}
			get
			{
				return _Users.lastPasswordUpdated;
			}
		}

		public bool Users_lockout
		{
			set
			{
				_Users.lockout= value;
				Users_lockoutChanged = true;
			}
			get
			{
				return _Users.lockout;
			}
		}

		public string Users_loggedInSessionID
		{
			set
			{
				_Users.loggedInSessionID= value;
				Users_loggedInSessionIDChanged = true;
			}
			get
			{
				return _Users.loggedInSessionID;
			}
		}

		public DateTime? Users_loginDateTime
		{
			set
			{
				_Users.loginDateTime= value;
				Users_loginDateTimeChanged = true;
			}
			get
			{
				return _Users.loginDateTime;
			}
		}

		public bool Users_manualInput
		{
			set
			{
				_Users.manualInput= value;
				Users_manualInputChanged = true;
			}
			get
			{
				return _Users.manualInput;
			}
		}

		public string Users_middleName
		{
			set
			{
				_Users.middleName= value;
				Users_middleNameChanged = true;
			}
			get
			{
				return _Users.middleName;
			}
		}

		public DateTime? Users_pageAccessDateTime
		{
			set
			{
				_Users.pageAccessDateTime= value;
				Users_pageAccessDateTimeChanged = true;
			}
			get
			{
				return _Users.pageAccessDateTime;
			}
		}

		/// <summary>
		/// The filter compares the stored column with the assigned text exactly as given. No
		/// transformation is applied before it goes through DB.fixQuotes.
		/// </summary>
		public string Users_password
		{
			set
			{
				_Users.password= value;
				Users_passwordChanged = true;
			}
			get
			{
				return _Users.password;
			}
		}

		public DateTime? Users_reminderEmailSent
		{
			set
			{
				_Users.reminderEmailSent= value;
				Users_reminderEmailSentChanged = true;
			}
			get
			{
				return _Users.reminderEmailSent;
			}
		}

		public string Users_timeFormat
		{
			set
			{
				_Users.timeFormat= value;
				Users_timeFormatChanged = true;
			}
			get
			{
				return _Users.timeFormat;
			}
		}

		public string Users_timeZone
		{
			set
			{
				_Users.timeZone= value;
				Users_timeZoneChanged = true;
			}
			get
			{
				return _Users.timeZone;
			}
		}

		/// <summary>
		/// This property's flag is Users_titleChangedChanged, so don't confuse the column named
		/// titleChanged with the Changed-flag suffix.
		/// </summary>
		public bool Users_titleChanged
		{
			set
			{
				_Users.titleChanged= value;
				Users_titleChangedChanged = true;
			}
			get
			{
				return _Users.titleChanged;
			}
		}

		/// <summary>
		/// Because of the join on Log.DoneByUserID = Users.UserID, filtering here narrows the rows
		/// the same way as Log_doneByUserID does.
		/// </summary>
		public int Users_userID
		{
			set
			{
				_Users.userID= value;
				Users_userIDChanged = true;
			}
			get
			{
				return _Users.userID;
			}
		}

		public string Users_username
		{
			set
			{
				_Users.username= value;
				Users_usernameChanged = true;
			}
			get
			{
				return _Users.username;
			}
		}

		#endregion
		/// <summary>
		/// These two entities are the only data state. The properties and loadData both read and
		/// write them, and getLogObject and getUsersObject return them.
		/// </summary>
		private LogEntity _Log;
		private UsersEntity _Users;

		/// <summary>
		/// Both entities must exist before any setter runs, because every setter writes straight
		/// into _Log or _Users.
		/// </summary>
		public Log_Users_DoneByUserID()
		{
			_Log = new LogEntity();
			_Users = new UsersEntity();
		}

		/// <summary>
		/// Loads without ordering. The empty string fails the IsNullOrEmpty test in the overload,
		/// so no "order by" is appended.
		/// </summary>
		public void loadData()
		{
			loadData("");
		}

		/// <summary>
		/// Converts a raw column value according to a type name. Only "bool" and "DateTime?" are
		/// converted. "int", "string" and every other name fall through to default and return
		/// fromValue unchanged. The callers then cast the result, so an int column must come back
		/// as a boxed Int32. A boxed Int16 or Int64 would fail the (int) unboxing cast. fromValue
		/// must not be null, since both converting cases call ToString on it. The callers pass only
		/// values that are not DBNull.
		/// </summary>
		private Object assignVar(Object fromValue, string expectedType)
		{
			Object returnValue = null;
			switch (expectedType)
			{
				#region checkType
				// Text "1" or any casing of "true" gives true, and anything else gives false. For
				// example, a bit column read as boolean True gives "True", which lowercases to
				// "true" and returns true. "0" or "False" gives false.
				case "bool":
					if(fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
						returnValue = true;
					else
						returnValue = false;
					break;
				// The exact text "0/0/0000 0:00:00 AM" maps to null. Any other text goes through
				// DateTime.Parse, which uses the current culture and throws FormatException if the
				// text cannot be read as a date.
				case "DateTime?":
					if(fromValue.ToString() == "0/0/0000 0:00:00 AM")
						returnValue = null;
					else
						returnValue = DateTime.Parse(fromValue.ToString());
					break;
				default:
					returnValue = fromValue;
					break;
				#endregion
			}
			return returnValue;
		}

		/// <summary>
		/// Builds the where clause from the flagged fields in a fixed order: the Log columns first,
		/// then the Users columns, each condition ending in " and ". It then appends orderByField,
		/// runs the query and copies the first row back into the entities.
		/// </summary>
		public void loadData(string orderByField)
		{
			string whereClause = "";
			// String and date values are passed through DB.fixQuotes before they are appended. Int
			// values are concatenated as their decimal text.
			if(Log_actionChanged)
				whereClause += "Log.action=" + DB.fixQuotes(_Log.action) + " and ";
			if(Log_assnTypeChanged)
				whereClause += "Log.assnType=" + DB.fixQuotes(_Log.assnType) + " and ";
			if(Log_documentID1Changed)
				whereClause += "Log.documentID1=" + _Log.documentID1 + " and ";
			if(Log_documentID2Changed)
				whereClause += "Log.documentID2=" + _Log.documentID2 + " and ";
			if(Log_doneByUserIDChanged)
				whereClause += "Log.doneByUserID=" + _Log.doneByUserID + " and ";
			if(Log_groupID1Changed)
				whereClause += "Log.groupID1=" + _Log.groupID1 + " and ";
			if(Log_groupID2Changed)
				whereClause += "Log.groupID2=" + _Log.groupID2 + " and ";
			if(Log_logIDChanged)
				whereClause += "Log.logID=" + _Log.logID + " and ";
			if(Log_occuredDateTimeChanged)
				whereClause += "Log.occuredDateTime=" + DB.fixQuotes(_Log.occuredDateTime) + " and ";
			if(Log_relationshipChanged)
				whereClause += "Log.relationship=" + DB.fixQuotes(_Log.relationship) + " and ";
			if(Log_textValueChanged)
				whereClause += "Log.textValue=" + DB.fixQuotes(_Log.textValue) + " and ";
			if(Log_userID1Changed)
				whereClause += "Log.userID1=" + _Log.userID1 + " and ";
			if(Log_userID2Changed)
				whereClause += "Log.userID2=" + _Log.userID2 + " and ";
			// For a bool filter, Convert.ToInt32 turns false into 0 and true into 1. false also
			// matches NULL. So Users_alwaysApprover = false yields "(Users.alwaysApprover=0 or
			// Users.alwaysApprover is null) and ", and true yields "Users.alwaysApprover=1 and ".
			if(Users_alwaysApproverChanged)
			{
				if(_Users.alwaysApprover==false)
					whereClause += "(Users.alwaysApprover=" + Convert.ToInt32(_Users.alwaysApprover) + " or Users.alwaysApprover is null) and ";
				else
					whereClause += "Users.alwaysApprover=" + Convert.ToInt32(_Users.alwaysApprover) + " and ";
			}
			if(Users_alwaysReviewerChanged)
			{
				if(_Users.alwaysReviewer==false)
					whereClause += "(Users.alwaysReviewer=" + Convert.ToInt32(_Users.alwaysReviewer) + " or Users.alwaysReviewer is null) and ";
				else
					whereClause += "Users.alwaysReviewer=" + Convert.ToInt32(_Users.alwaysReviewer) + " and ";
			}
			if(Users_archivedChanged)
			{
				if(_Users.archived==false)
					whereClause += "(Users.archived=" + Convert.ToInt32(_Users.archived) + " or Users.archived is null) and ";
				else
					whereClause += "Users.archived=" + Convert.ToInt32(_Users.archived) + " and ";
			}
			if(Users_changePasswordAuthStringChanged)
				whereClause += "Users.changePasswordAuthString=" + DB.fixQuotes(_Users.changePasswordAuthString) + " and ";
			if(Users_customUniqueIDChanged)
				whereClause += "Users.customUniqueID=" + DB.fixQuotes(_Users.customUniqueID) + " and ";
			if(Users_dateFormatChanged)
				whereClause += "Users.dateFormat=" + DB.fixQuotes(_Users.dateFormat) + " and ";
			// Date filters are plain equality on the full stored value, so a match needs the same
			// date and time as the one assigned.
			if(Users_dateImportedChanged)
				whereClause += "Users.dateImported=" + DB.fixQuotes(_Users.dateImported) + " and ";
			if(Users_defaultFilterChanged)
				whereClause += "Users.defaultFilter=" + DB.fixQuotes(_Users.defaultFilter) + " and ";
			if(Users_defaultSortChanged)
				whereClause += "Users.defaultSort=" + DB.fixQuotes(_Users.defaultSort) + " and ";
			if(Users_deletedChanged)
			{
				if(_Users.deleted==false)
					whereClause += "(Users.deleted=" + Convert.ToInt32(_Users.deleted) + " or Users.deleted is null) and ";
				else
					whereClause += "Users.deleted=" + Convert.ToInt32(_Users.deleted) + " and ";
			}
			if(Users_emailChanged)
				whereClause += "Users.email=" + DB.fixQuotes(_Users.email) + " and ";
			if(Users_failedLoginCtChanged)
				whereClause += "Users.failedLoginCt=" + _Users.failedLoginCt + " and ";
			if(Users_failedLoginDateTimeChanged)
				whereClause += "Users.failedLoginDateTime=" + DB.fixQuotes(_Users.failedLoginDateTime) + " and ";
			if(Users_firstNameChanged)
				whereClause += "Users.firstName=" + DB.fixQuotes(_Users.firstName) + " and ";
			if(Users_inactiveChanged)
			{
				if(_Users.inactive==false)
					whereClause += "(Users.inactive=" + Convert.ToInt32(_Users.inactive) + " or Users.inactive is null) and ";
				else
					whereClause += "Users.inactive=" + Convert.ToInt32(_Users.inactive) + " and ";
			}
			if(Users_isApproverChanged)
			{
				if(_Users.isApprover==false)
					whereClause += "(Users.isApprover=" + Convert.ToInt32(_Users.isApprover) + " or Users.isApprover is null) and ";
				else
					whereClause += "Users.isApprover=" + Convert.ToInt32(_Users.isApprover) + " and ";
			}
			if(Users_isDocumentOwnerChanged)
			{
				if(_Users.isDocumentOwner==false)
					whereClause += "(Users.isDocumentOwner=" + Convert.ToInt32(_Users.isDocumentOwner) + " or Users.isDocumentOwner is null) and ";
				else
					whereClause += "Users.isDocumentOwner=" + Convert.ToInt32(_Users.isDocumentOwner) + " and ";
			}
			if(Users_isLoggedInChanged)
			{
				if(_Users.isLoggedIn==false)
					whereClause += "(Users.isLoggedIn=" + Convert.ToInt32(_Users.isLoggedIn) + " or Users.isLoggedIn is null) and ";
				else
					whereClause += "Users.isLoggedIn=" + Convert.ToInt32(_Users.isLoggedIn) + " and ";
			}
			if(Users_isReviewerChanged)
			{
				if(_Users.isReviewer==false)
					whereClause += "(Users.isReviewer=" + Convert.ToInt32(_Users.isReviewer) + " or Users.isReviewer is null) and ";
				else
					whereClause += "Users.isReviewer=" + Convert.ToInt32(_Users.isReviewer) + " and ";
			}
			if(Users_languageCodeChanged)
				whereClause += "Users.languageCode=" + DB.fixQuotes(_Users.languageCode) + " and ";
			if(Users_lastNameChanged)
				whereClause += "Users.lastName=" + DB.fixQuotes(_Users.lastName) + " and ";
			if(Users_lastPasswordUpdatedChanged)
				whereClause += "Users.lastPasswordUpdated=" + DB.fixQuotes(_Users.lastPasswordUpdated) + " and ";
			if(Users_lockoutChanged)
			{
				if(_Users.lockout==false)
					whereClause += "(Users.lockout=" + Convert.ToInt32(_Users.lockout) + " or Users.lockout is null) and ";
				else
					whereClause += "Users.lockout=" + Convert.ToInt32(_Users.lockout) + " and ";
			}
			if(Users_loggedInSessionIDChanged)
				whereClause += "Users.loggedInSessionID=" + DB.fixQuotes(_Users.loggedInSessionID) + " and ";
			if(Users_loginDateTimeChanged)
				whereClause += "Users.loginDateTime=" + DB.fixQuotes(_Users.loginDateTime) + " and ";
			if(Users_manualInputChanged)
			{
				if(_Users.manualInput==false)
					whereClause += "(Users.manualInput=" + Convert.ToInt32(_Users.manualInput) + " or Users.manualInput is null) and ";
				else
					whereClause += "Users.manualInput=" + Convert.ToInt32(_Users.manualInput) + " and ";
			}
			if(Users_middleNameChanged)
				whereClause += "Users.middleName=" + DB.fixQuotes(_Users.middleName) + " and ";
			if(Users_pageAccessDateTimeChanged)
				whereClause += "Users.pageAccessDateTime=" + DB.fixQuotes(_Users.pageAccessDateTime) + " and ";
			if(Users_passwordChanged)
				whereClause += "Users.password=" + DB.fixQuotes(_Users.password) + " and ";
			if(Users_reminderEmailSentChanged)
				whereClause += "Users.reminderEmailSent=" + DB.fixQuotes(_Users.reminderEmailSent) + " and ";
			if(Users_timeFormatChanged)
				whereClause += "Users.timeFormat=" + DB.fixQuotes(_Users.timeFormat) + " and ";
			if(Users_timeZoneChanged)
				whereClause += "Users.timeZone=" + DB.fixQuotes(_Users.timeZone) + " and ";
			if(Users_titleChangedChanged)
			{
				if(_Users.titleChanged==false)
					whereClause += "(Users.titleChanged=" + Convert.ToInt32(_Users.titleChanged) + " or Users.titleChanged is null) and ";
				else
					whereClause += "Users.titleChanged=" + Convert.ToInt32(_Users.titleChanged) + " and ";
			}
			// This filter and the Log.doneByUserID filter apply to the same joined column values.
			// Setting both to different numbers returns no row.
			if(Users_userIDChanged)
				whereClause += "Users.userID=" + _Users.userID + " and ";
			if(Users_usernameChanged)
				whereClause += "Users.username=" + DB.fixQuotes(_Users.username) + " and ";
			// Every condition ends with " and ". Dropping the last 4 characters removes "and " and
			// leaves a trailing space, so "Log.logID=5 and " becomes " where Log.logID=5 ". An
			// empty clause fails the length test and the select runs with no where.
			if(whereClause.Length > 4)
				whereClause = " where " + whereClause.Substring(0,whereClause.Length - 4);
			// The text is appended verbatim after the where part, so it must be valid SQL for this
			// select. For example, "Log.occuredDateTime desc" is used as written.
			if(!string.IsNullOrEmpty(orderByField))
				whereClause += " order by " + orderByField;

			// Each column is aliased Table_column. These aliases are the exact keys the
			// row-reading code below uses, so a renamed alias must be changed in both places. {0}
			// receives the where clause and any order by.
			string sql = string.Format(@"select Log.action as Log_action,Log.assnType as Log_assnType,Log.documentID1 as Log_documentID1,Log.documentID2 as Log_documentID2,Log.doneByUserID as Log_doneByUserID,Log.groupID1 as Log_groupID1,Log.groupID2 as Log_groupID2,Log.logID as Log_logID,Log.occuredDateTime as Log_occuredDateTime,Log.relationship as Log_relationship,Log.textValue as Log_textValue,Log.userID1 as Log_userID1,Log.userID2 as Log_userID2,Users.alwaysApprover as Users_alwaysApprover,Users.alwaysReviewer as Users_alwaysReviewer,Users.archived as Users_archived,Users.changePasswordAuthString as Users_changePasswordAuthString,Users.customUniqueID as Users_customUniqueID,Users.dateFormat as Users_dateFormat,Users.dateImported as Users_dateImported,Users.defaultFilter as Users_defaultFilter,Users.defaultSort as Users_defaultSort,Users.deleted as Users_deleted,Users.email as Users_email,Users.failedLoginCt as Users_failedLoginCt,Users.failedLoginDateTime as Users_failedLoginDateTime,Users.firstName as Users_firstName,Users.inactive as Users_inactive,Users.isApprover as Users_isApprover,Users.isDocumentOwner as Users_isDocumentOwner,Users.isLoggedIn as Users_isLoggedIn,Users.isReviewer as Users_isReviewer,Users.languageCode as Users_languageCode,Users.lastName as Users_lastName,Users.lastPasswordUpdated as Users_lastPasswordUpdated,Users.lockout as Users_lockout,Users.loggedInSessionID as Users_loggedInSessionID,Users.loginDateTime as Users_loginDateTime,Users.manualInput as Users_manualInput,Users.middleName as Users_middleName,Users.pageAccessDateTime as Users_pageAccessDateTime,Users.password as Users_password,Users.reminderEmailSent as Users_reminderEmailSent,Users.timeFormat as Users_timeFormat,Users.timeZone as Users_timeZone,Users.titleChanged as Users_titleChanged,Users.userID as Users_userID,Users.username as Users_username from Log inner join Users on Log.DoneByUserID = Users.UserID {0}", whereClause);
			// The rest of the method expects the returned DataSet to hold a table named "ds".
			DataSet ds = DB.getDataSet(sql);
			// Only Rows[0] is read. With no matching row the entities keep their previous values,
			// and nothing tells the caller a row was missing. With several matches and no order
			// by, SQL does not define which row comes first.
			if(ds.Tables["ds"].Rows.Count > 0)
			{
				// A column that comes back as DBNull is skipped. The entity then keeps the value
				// it already had, which is the filter value if that property was set, or the
				// entity's default otherwise.
				if(ds.Tables["ds"].Rows[0]["Log_action"] != System.DBNull.Value)
					_Log.action= (string)assignVar(ds.Tables["ds"].Rows[0]["Log_action"], "string");
				if(ds.Tables["ds"].Rows[0]["Log_assnType"] != System.DBNull.Value)
					_Log.assnType= (string)assignVar(ds.Tables["ds"].Rows[0]["Log_assnType"], "string");
				if(ds.Tables["ds"].Rows[0]["Log_documentID1"] != System.DBNull.Value)
					_Log.documentID1= (int)assignVar(ds.Tables["ds"].Rows[0]["Log_documentID1"], "int");
				if(ds.Tables["ds"].Rows[0]["Log_documentID2"] != System.DBNull.Value)
					_Log.documentID2= (int)assignVar(ds.Tables["ds"].Rows[0]["Log_documentID2"], "int");
				if(ds.Tables["ds"].Rows[0]["Log_doneByUserID"] != System.DBNull.Value)
					_Log.doneByUserID= (int)assignVar(ds.Tables["ds"].Rows[0]["Log_doneByUserID"], "int");
				if(ds.Tables["ds"].Rows[0]["Log_groupID1"] != System.DBNull.Value)
					_Log.groupID1= (int)assignVar(ds.Tables["ds"].Rows[0]["Log_groupID1"], "int");
				if(ds.Tables["ds"].Rows[0]["Log_groupID2"] != System.DBNull.Value)
					_Log.groupID2= (int)assignVar(ds.Tables["ds"].Rows[0]["Log_groupID2"], "int");
				if(ds.Tables["ds"].Rows[0]["Log_logID"] != System.DBNull.Value)
					_Log.logID= (int)assignVar(ds.Tables["ds"].Rows[0]["Log_logID"], "int");
				// Dates are converted through assignVar's "DateTime?" case. The value is turned
				// into text and parsed back, so the culture used for ToString and DateTime.Parse
				// has to agree.
				if(ds.Tables["ds"].Rows[0]["Log_occuredDateTime"] != System.DBNull.Value)
					_Log.occuredDateTime= (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Log_occuredDateTime"], "DateTime?");
				if(ds.Tables["ds"].Rows[0]["Log_relationship"] != System.DBNull.Value)
					_Log.relationship= (string)assignVar(ds.Tables["ds"].Rows[0]["Log_relationship"], "string");
				if(ds.Tables["ds"].Rows[0]["Log_textValue"] != System.DBNull.Value)
					_Log.textValue= (string)assignVar(ds.Tables["ds"].Rows[0]["Log_textValue"], "string");
				if(ds.Tables["ds"].Rows[0]["Log_userID1"] != System.DBNull.Value)
					_Log.userID1= (int)assignVar(ds.Tables["ds"].Rows[0]["Log_userID1"], "int");
				if(ds.Tables["ds"].Rows[0]["Log_userID2"] != System.DBNull.Value)
					_Log.userID2= (int)assignVar(ds.Tables["ds"].Rows[0]["Log_userID2"], "int");
				// Bool columns go through assignVar's "bool" case, so any value whose text is not
				// "1" or "true" in some casing loads as false.
				if(ds.Tables["ds"].Rows[0]["Users_alwaysApprover"] != System.DBNull.Value)
					_Users.alwaysApprover= (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_alwaysApprover"], "bool");
				if(ds.Tables["ds"].Rows[0]["Users_alwaysReviewer"] != System.DBNull.Value)
					_Users.alwaysReviewer= (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_alwaysReviewer"], "bool");
				if(ds.Tables["ds"].Rows[0]["Users_archived"] != System.DBNull.Value)
					_Users.archived= (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_archived"], "bool");
				if(ds.Tables["ds"].Rows[0]["Users_changePasswordAuthString"] != System.DBNull.Value)
					_Users.changePasswordAuthString= (string)assignVar(ds.Tables["ds"].Rows[0]["Users_changePasswordAuthString"], "string");
				if(ds.Tables["ds"].Rows[0]["Users_customUniqueID"] != System.DBNull.Value)
					_Users.customUniqueID= (string)assignVar(ds.Tables["ds"].Rows[0]["Users_customUniqueID"], "string");
				if(ds.Tables["ds"].Rows[0]["Users_dateFormat"] != System.DBNull.Value)
					_Users.dateFormat= (string)assignVar(ds.Tables["ds"].Rows[0]["Users_dateFormat"], "string");
				if(ds.Tables["ds"].Rows[0]["Users_dateImported"] != System.DBNull.Value)
					_Users.dateImported= (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Users_dateImported"], "DateTime?");
				if(ds.Tables["ds"].Rows[0]["Users_defaultFilter"] != System.DBNull.Value)
					_Users.defaultFilter= (string)assignVar(ds.Tables["ds"].Rows[0]["Users_defaultFilter"], "string");
				if(ds.Tables["ds"].Rows[0]["Users_defaultSort"] != System.DBNull.Value)
					_Users.defaultSort= (string)assignVar(ds.Tables["ds"].Rows[0]["Users_defaultSort"], "string");
				if(ds.Tables["ds"].Rows[0]["Users_deleted"] != System.DBNull.Value)
					_Users.deleted= (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_deleted"], "bool");
				if(ds.Tables["ds"].Rows[0]["Users_email"] != System.DBNull.Value)
					_Users.email= (string)assignVar(ds.Tables["ds"].Rows[0]["Users_email"], "string");
				// Int columns return from assignVar unchanged, so this cast succeeds only when the
				// column value is a boxed Int32.
				if(ds.Tables["ds"].Rows[0]["Users_failedLoginCt"] != System.DBNull.Value)
					_Users.failedLoginCt= (int)assignVar(ds.Tables["ds"].Rows[0]["Users_failedLoginCt"], "int");
				if(ds.Tables["ds"].Rows[0]["Users_failedLoginDateTime"] != System.DBNull.Value)
					_Users.failedLoginDateTime= (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Users_failedLoginDateTime"], "DateTime?");
				if(ds.Tables["ds"].Rows[0]["Users_firstName"] != System.DBNull.Value)
					_Users.firstName= (string)assignVar(ds.Tables["ds"].Rows[0]["Users_firstName"], "string");
				if(ds.Tables["ds"].Rows[0]["Users_inactive"] != System.DBNull.Value)
					_Users.inactive= (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_inactive"], "bool");
				if(ds.Tables["ds"].Rows[0]["Users_isApprover"] != System.DBNull.Value)
					_Users.isApprover= (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_isApprover"], "bool");
				if(ds.Tables["ds"].Rows[0]["Users_isDocumentOwner"] != System.DBNull.Value)
					_Users.isDocumentOwner= (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_isDocumentOwner"], "bool");
				if(ds.Tables["ds"].Rows[0]["Users_isLoggedIn"] != System.DBNull.Value)
					_Users.isLoggedIn= (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_isLoggedIn"], "bool");
				if(ds.Tables["ds"].Rows[0]["Users_isReviewer"] != System.DBNull.Value)
					_Users.isReviewer= (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_isReviewer"], "bool");
				if(ds.Tables["ds"].Rows[0]["Users_languageCode"] != System.DBNull.Value)
					_Users.languageCode= (string)assignVar(ds.Tables["ds"].Rows[0]["Users_languageCode"], "string");
				if(ds.Tables["ds"].Rows[0]["Users_lastName"] != System.DBNull.Value)
					_Users.lastName= (string)assignVar(ds.Tables["ds"].Rows[0]["Users_lastName"], "string");
				if(ds.Tables["ds"].Rows[0]["Users_lastPasswordUpdated"] != System.DBNull.Value)
					_Users.lastPasswordUpdated= (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Users_lastPasswordUpdated"], "DateTime?");
				if(ds.Tables["ds"].Rows[0]["Users_lockout"] != System.DBNull.Value)
					_Users.lockout= (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_lockout"], "bool");
				if(ds.Tables["ds"].Rows[0]["Users_loggedInSessionID"] != System.DBNull.Value)
					_Users.loggedInSessionID= (string)assignVar(ds.Tables["ds"].Rows[0]["Users_loggedInSessionID"], "string");
				if(ds.Tables["ds"].Rows[0]["Users_loginDateTime"] != System.DBNull.Value)
					_Users.loginDateTime= (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Users_loginDateTime"], "DateTime?");
				if(ds.Tables["ds"].Rows[0]["Users_manualInput"] != System.DBNull.Value)
					_Users.manualInput= (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_manualInput"], "bool");
				if(ds.Tables["ds"].Rows[0]["Users_middleName"] != System.DBNull.Value)
					_Users.middleName= (string)assignVar(ds.Tables["ds"].Rows[0]["Users_middleName"], "string");
				if(ds.Tables["ds"].Rows[0]["Users_pageAccessDateTime"] != System.DBNull.Value)
					_Users.pageAccessDateTime= (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Users_pageAccessDateTime"], "DateTime?");
				// The password column is loaded into the entity exactly as stored, and its getter
				// returns it unchanged.
				if(ds.Tables["ds"].Rows[0]["Users_password"] != System.DBNull.Value)
					_Users.password= (string)assignVar(ds.Tables["ds"].Rows[0]["Users_password"], "string");
				if(ds.Tables["ds"].Rows[0]["Users_reminderEmailSent"] != System.DBNull.Value)
					_Users.reminderEmailSent= (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Users_reminderEmailSent"], "DateTime?");
				if(ds.Tables["ds"].Rows[0]["Users_timeFormat"] != System.DBNull.Value)
					_Users.timeFormat= (string)assignVar(ds.Tables["ds"].Rows[0]["Users_timeFormat"], "string");
				if(ds.Tables["ds"].Rows[0]["Users_timeZone"] != System.DBNull.Value)
					_Users.timeZone= (string)assignVar(ds.Tables["ds"].Rows[0]["Users_timeZone"], "string");
				if(ds.Tables["ds"].Rows[0]["Users_titleChanged"] != System.DBNull.Value)
					_Users.titleChanged= (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_titleChanged"], "bool");
				// After a load, this holds the same number as _Log.doneByUserID because of the
				// inner join, unless one of the two came back as DBNull.
				if(ds.Tables["ds"].Rows[0]["Users_userID"] != System.DBNull.Value)
					_Users.userID= (int)assignVar(ds.Tables["ds"].Rows[0]["Users_userID"], "int");
				if(ds.Tables["ds"].Rows[0]["Users_username"] != System.DBNull.Value)
					_Users.username= (string)assignVar(ds.Tables["ds"].Rows[0]["Users_username"], "string");
			}
		}

		/// <summary>
		/// Returns the _Users field that the Users_ properties and loadData work on. Call it after
		/// loadData to get the loaded values.
		/// </summary>
		public UsersEntity getUsersObject()
		{
			return _Users;
		}

		/// <summary>
		/// Returns the _Log field that the Log_ properties and loadData work on, for use after
		/// loadData.
		/// </summary>
		public LogEntity getLogObject()
		{
			return _Log;
		}

	}
}
