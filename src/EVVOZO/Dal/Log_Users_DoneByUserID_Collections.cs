/*
 * Runs a filtered query over Log rows inner-joined to the Users row whose UserID equals the log's
 * DoneByUserID, and returns one Log_Users_DoneByUserID object per result row. Callers first assign
 * any Log_* and Users_* properties. Each setter stores the value in the private _Log or _Users
 * object and raises a matching changed flag. loadData turns every raised flag into an equality
 * test, joins the tests with and, and optionally adds an order by. It then copies each returned
 * DataRow into a new result object through assignVar and appends it to collectionItems, which
 * getArrayList hands back. Filter properties must therefore be set before loadData, and the list
 * read after it.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;

namespace EVVOZO.Dal
{
	/// <summary>
	/// Works as a query-by-example object: one instance holds both the filter criteria and, after
	/// loadData, the list of matching rows.
	/// </summary>
	public class Log_Users_DoneByUserID_Collections
	{
		/// <summary>
		/// Each changed flag starts false, and only its property's setter ever sets it, always to
		/// true; nothing in this class clears it. Once a property is assigned, it stays in every
		/// later loadData filter. A flag records that an assignment happened, not that the value
		/// differs from the default, so setting Log_documentID1 to 0 still adds Log.documentID1=0
		/// to the query.
		/// </summary>
		private bool Log_actionChanged;
		private bool Log_assnTypeChanged;
		private bool Log_documentID1Changed;
		private bool Log_documentID2Changed;
		private bool Log_doneByUserIDChanged;
		private bool Log_groupID1Changed;
		private bool Log_groupID2Changed;
		private bool Log_logIDChanged;
		private bool Log_occuredDateTimeChanged;
		private bool Log_relationshipChanged;
		private bool Log_textValueChanged;
		private bool Log_userID1Changed;
		private bool Log_userID2Changed;
		/// <summary>
		/// The Users_* flags work the same way for the joined Users columns;
		/// Users_titleChangedChanged is the flag for the titleChanged column.
		/// </summary>
		private bool Users_alwaysApproverChanged;
		private bool Users_alwaysReviewerChanged;
		private bool Users_archivedChanged;
		private bool Users_changePasswordAuthStringChanged;
		private bool Users_customUniqueIDChanged;
		private bool Users_dateFormatChanged;
		private bool Users_dateImportedChanged;
		private bool Users_defaultFilterChanged;
		private bool Users_defaultSortChanged;
		private bool Users_deletedChanged;
		private bool Users_emailChanged;
		private bool Users_failedLoginCtChanged;
		private bool Users_failedLoginDateTimeChanged;
		private bool Users_firstNameChanged;
		private bool Users_inactiveChanged;
		private bool Users_isApproverChanged;
		private bool Users_isDocumentOwnerChanged;
		private bool Users_isLoggedInChanged;
		private bool Users_isReviewerChanged;
		private bool Users_languageCodeChanged;
		private bool Users_lastNameChanged;
		private bool Users_lastPasswordUpdatedChanged;
		private bool Users_lockoutChanged;
		private bool Users_loggedInSessionIDChanged;
		private bool Users_loginDateTimeChanged;
		private bool Users_manualInputChanged;
		private bool Users_middleNameChanged;
		private bool Users_pageAccessDateTimeChanged;
		private bool Users_passwordChanged;
		private bool Users_reminderEmailSentChanged;
		private bool Users_timeFormatChanged;
		private bool Users_timeZoneChanged;
		private bool Users_titleChangedChanged;
		private bool Users_userIDChanged;
		private bool Users_usernameChanged;
		/// <summary>
		/// Every Log_* property follows this pattern: the getter reads the field on _Log, and the
		/// setter writes it and raises the paired flag. Reading a property never affects the query;
		/// only assigning one does.
		/// </summary>
		public string Log_action 
		{
			get 
			{
				return _Log.action;
			}
			set 
			{ 
				_Log.action = value;
				Log_actionChanged = true;
			}
		}
		public string Log_assnType 
		{
			get 
			{
				return _Log.assnType;
			}
			set 
			{ 
				_Log.assnType = value;
				Log_assnTypeChanged = true;
			}
		}
		public int Log_documentID1 
		{
			get 
			{
				return _Log.documentID1;
			}
			set 
			{ 
				_Log.documentID1 = value;
				Log_documentID1Changed = true;
			}
		}
		public int Log_documentID2 
		{
			get 
			{
				return _Log.documentID2;
			}
			set 
			{ 
				_Log.documentID2 = value;
				Log_documentID2Changed = true;
			}
		}
		public int Log_doneByUserID 
		{
			get 
			{
				return _Log.doneByUserID;
			}
			set 
			{ 
				_Log.doneByUserID = value;
				Log_doneByUserIDChanged = true;
			}
		}
		public int Log_groupID1 
		{
			get 
			{
				return _Log.groupID1;
			}
			set 
			{ 
				_Log.groupID1 = value;
				Log_groupID1Changed = true;
			}
		}
		public int Log_groupID2 
		{
			get 
			{
				return _Log.groupID2;
			}
			set 
			{ 
				_Log.groupID2 = value;
				Log_groupID2Changed = true;
			}
		}
		public int Log_logID 
		{
			get 
			{
				return _Log.logID;
			}
			set 
			{ 
				_Log.logID = value;
				Log_logIDChanged = true;
			}
		}
		/// <summary>
		/// Assigning null still raises the flag, so a null date becomes part of the filter instead
		/// of being ignored.
		/// </summary>
		public DateTime? Log_occuredDateTime 
		{
			get 
			{
				return _Log.occuredDateTime;
			}
			set 
			{ 
				_Log.occuredDateTime = value;
				Log_occuredDateTimeChanged = true;
			}
		}
		public string Log_relationship 
		{
			get 
			{
				return _Log.relationship;
			}
			set 
			{ 
				_Log.relationship = value;
				Log_relationshipChanged = true;
			}
		}
		/// <summary>
		/// String criteria are matched with plain equality in the where clause, so the value must
		/// match the stored text exactly, not as a prefix or pattern.
		/// </summary>
		public string Log_textValue 
		{
			get 
			{
				return _Log.textValue;
			}
			set 
			{ 
				_Log.textValue = value;
				Log_textValueChanged = true;
			}
		}
		public int Log_userID1 
		{
			get 
			{
				return _Log.userID1;
			}
			set 
			{ 
				_Log.userID1 = value;
				Log_userID1Changed = true;
			}
		}
		public int Log_userID2 
		{
			get 
			{
				return _Log.userID2;
			}
			set 
			{ 
				_Log.userID2 = value;
				Log_userID2Changed = true;
			}
		}
		/// <summary>
		/// The Users_* properties mirror the Log pattern against _Users. Their bool members feed
		/// the filters in loadData where false also matches NULL.
		/// </summary>
		public bool Users_alwaysApprover 
		{
			get 
			{
				return _Users.alwaysApprover;
			}
			set 
			{ 
				_Users.alwaysApprover = value;
				Users_alwaysApproverChanged = true;
			}
		}
		public bool Users_alwaysReviewer 
		{
			get 
			{
				return _Users.alwaysReviewer;
			}
			set 
			{ 
				_Users.alwaysReviewer = value;
				Users_alwaysReviewerChanged = true;
			}
		}
		public bool Users_archived 
		{
			get 
			{
				return _Users.archived;
			}
			set 
			{ 
				_Users.archived = value;
				Users_archivedChanged = true;
			}
		}
		public string Users_changePasswordAuthString 
		{
			get 
			{
				return _Users.changePasswordAuthString;
			}
			set 
			{ 
				_Users.changePasswordAuthString = value;
				Users_changePasswordAuthStringChanged = true;
			}
		}
		public string Users_customUniqueID 
		{
			get 
			{
				return _Users.customUniqueID;
			}
			set 
			{ 
				_Users.customUniqueID = value;
				Users_customUniqueIDChanged = true;
			}
		}
		public string Users_dateFormat 
		{
			get 
			{
				return _Users.dateFormat;
			}
			set 
			{ 
				_Users.dateFormat = value;
				Users_dateFormatChanged = true;
			}
		}
		public DateTime? Users_dateImported 
		{
			get 
			{
				return _Users.dateImported;
			}
			set 
			{ 
				_Users.dateImported = value;
				Users_dateImportedChanged = true;
			}
		}
		public string Users_defaultFilter 
		{
			get 
			{
				return _Users.defaultFilter;
			}
			set 
			{ 
				_Users.defaultFilter = value;
				Users_defaultFilterChanged = true;
			}
		}
		public string Users_defaultSort 
		{
			get 
			{
				return _Users.defaultSort;
			}
			set 
			{ 
				_Users.defaultSort = value;
				Users_defaultSortChanged = true;
			}
		}
		public bool Users_deleted 
		{
			get 
			{
				return _Users.deleted;
			}
			set 
			{ 
				_Users.deleted = value;
				Users_deletedChanged = true;
			}
		}
		public string Users_email 
		{
			get 
			{
				return _Users.email;
			}
			set 
			{ 
				_Users.email = value;
				Users_emailChanged = true;
			}
		}
		/// <summary>
		/// Int criteria such as this are concatenated as plain numbers, so a value of 3 becomes
		/// Users.failedLoginCt=3.
		/// </summary>
		public int Users_failedLoginCt 
		{
			get 
			{
				return _Users.failedLoginCt;
			}
			set 
			{ 
				_Users.failedLoginCt = value;
				Users_failedLoginCtChanged = true;
			}
		}
		public DateTime? Users_failedLoginDateTime 
		{
			get 
			{
				return _Users.failedLoginDateTime;
			}
			set 
			{ 
				_Users.failedLoginDateTime = value;
				Users_failedLoginDateTimeChanged = true;
			}
		}
		public string Users_firstName 
		{
			get 
			{
				return _Users.firstName;
			}
			set 
			{ 
				_Users.firstName = value;
				Users_firstNameChanged = true;
			}
		}
		public bool Users_inactive 
		{
			get 
			{
				return _Users.inactive;
			}
			set 
			{ 
				_Users.inactive = value;
				Users_inactiveChanged = true;
			}
		}
		public bool Users_isApprover 
		{
			get 
			{
				return _Users.isApprover;
			}
			set 
			{ 
				_Users.isApprover = value;
				Users_isApproverChanged = true;
			}
		}
		public bool Users_isDocumentOwner 
		{
			get 
			{
				return _Users.isDocumentOwner;
			}
			set 
			{ 
				_Users.isDocumentOwner = value;
				Users_isDocumentOwnerChanged = true;
			}
		}
		public bool Users_isLoggedIn 
		{
			get 
			{
				return _Users.isLoggedIn;
			}
			set 
			{ 
				_Users.isLoggedIn = value;
				Users_isLoggedInChanged = true;
			}
		}
		public bool Users_isReviewer 
		{
			get 
			{
				return _Users.isReviewer;
			}
			set 
			{ 
				_Users.isReviewer = value;
				Users_isReviewerChanged = true;
			}
		}
		public string Users_languageCode 
		{
			get 
			{
				return _Users.languageCode;
			}
			set 
			{ 
				_Users.languageCode = value;
				Users_languageCodeChanged = true;
			}
		}
		public string Users_lastName 
		{
			get 
			{
				return _Users.lastName;
			}
			set 
			{ 
				_Users.lastName = value;
				Users_lastNameChanged = true;
			}
		}
		public DateTime? Users_lastPasswordUpdated 
		{
			get 
			{
				return _Users.lastPasswordUpdated;
			}
			set 
			{ 
				_Users.lastPasswordUpdated = value;
				Users_lastPasswordUpdatedChanged = true;
			}
		}
		public bool Users_lockout 
		{
			get 
			{
				return _Users.lockout;
			}
			set 
			{ 
				_Users.lockout = value;
				Users_lockoutChanged = true;
			}
		}
		public string Users_loggedInSessionID 
		{
			get 
			{
				return _Users.loggedInSessionID;
			}
			set 
			{ 
				_Users.loggedInSessionID = value;
				Users_loggedInSessionIDChanged = true;
			}
		}
		public DateTime? Users_loginDateTime 
		{
			get 
			{
				return _Users.loginDateTime;
			}
			set 
			{ 
				_Users.loginDateTime = value;
				Users_loginDateTimeChanged = true;
			}
		}
		public bool Users_manualInput 
		{
			get 
			{
				return _Users.manualInput;
			}
			set 
			{ 
				_Users.manualInput = value;
				Users_manualInputChanged = true;
			}
		}
		public string Users_middleName 
		{
			get 
			{
				return _Users.middleName;
			}
			set 
			{ 
				_Users.middleName = value;
				Users_middleNameChanged = true;
			}
		}
		public DateTime? Users_pageAccessDateTime 
		{
			get 
			{
				return _Users.pageAccessDateTime;
			}
			set 
			{ 
				_Users.pageAccessDateTime = value;
				Users_pageAccessDateTimeChanged = true;
			}
		}
		public string Users_password 
		{
			get 
			{
				return _Users.password;
			}
			set 
			{ 
				_Users.password = value;
				Users_passwordChanged = true;
			}
		}
		public DateTime? Users_reminderEmailSent 
		{
			get 
			{
				return _Users.reminderEmailSent;
			}
			set 
			{ 
				_Users.reminderEmailSent = value;
				Users_reminderEmailSentChanged = true;
			}
		}
		public string Users_timeFormat 
		{
			get 
			{
				return _Users.timeFormat;
			}
			set 
			{ 
				_Users.timeFormat = value;
				Users_timeFormatChanged = true;
			}
		}
		public string Users_timeZone 
		{
			get 
			{
				return _Users.timeZone;
			}
			set 
			{ 
				_Users.timeZone = value;
				Users_timeZoneChanged = true;
			}
		}
		public bool Users_titleChanged 
		{
			get 
			{
				return _Users.titleChanged;
			}
			set 
			{ 
				_Users.titleChanged = value;
				Users_titleChangedChanged = true;
			}
		}
		/// <summary>
		/// Users_userID and Log_doneByUserID name the two sides of the join key, so setting either
		/// one to a user's id narrows the result to that user's log entries.
		/// </summary>
		public int Users_userID 
		{
			get 
			{
				return _Users.userID;
			}
			set 
			{ 
				_Users.userID = value;
				Users_userIDChanged = true;
			}
		}
		public string Users_username 
		{
			get 
			{
				return _Users.username;
			}
			set 
			{ 
				_Users.username = value;
				Users_usernameChanged = true;
			}
		}
		/// <summary>
		/// Holds the Log_Users_DoneByUserID objects that loadData appends. Nothing here empties it,
		/// so calling loadData twice returns the earlier rows followed by the new ones.
		/// </summary>
		private System.Collections.ArrayList collectionItems = new System.Collections.ArrayList();
		/// <summary>
		/// Criteria holders: they carry the filter values set through the properties and are never
		/// filled from query results, which go into new objects instead.
		/// </summary>
		private Log _Log;
		private Users _Users;
		/// <summary>
		/// Both holders are created up front so every property getter and setter can dereference
		/// _Log and _Users directly.
		/// </summary>
		public Log_Users_DoneByUserID_Collections()
		{
			_Log = new Log();
			_Users = new Users();
		}
		/// <summary>
		/// Loads with no ordering: the empty string fails the IsNullOrEmpty test in the overload,
		/// so no order by clause is added.
		/// </summary>
		public void loadData()
		{
			loadData("");
		}
		/// <summary>
		/// Converts a raw, non-null column value using a type name chosen by the caller. Only
		/// "bool" and "DateTime?" are converted. Every other name, including "int" and "string",
		/// returns the value unchanged and leaves the caller's cast to do the work. Such a column
		/// must therefore come back boxed as exactly that CLR type, or the unboxing cast throws
		/// InvalidCastException.
		/// </summary>
		private object assignVar(object fromValue, string expectedType)
		{
			object toValue = null;
			switch( expectedType )
			{
				case "bool":
					// Compares the text form of the value. A bit column read as true gives "True",
					// which lowers to "true"; an integer 1 gives "1". Any other text, such as "0",
					// "False" or "2", yields false.
					if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true") 
					{
						toValue = true;
					} 
					else 
					{
						toValue = false;
					}
					break;
				case "DateTime?":
					// A value whose text equals this zero-date string maps to null. Everything
					// else goes through DateTime.Parse on its ToString result, and both steps use
					// the current culture, so the text must parse back under that same culture.
					if (fromValue.ToString() == "0/0/0000 0:00:00 AM") 
					{
						toValue = null;
					}
					else 
					{
						toValue = DateTime.Parse(fromValue.ToString());
					}
					break;
				default:
					// Int and string values pass through untouched here; the cast at the call site
					// decides whether the value is usable.
					toValue = fromValue;
					break;
			}
			return toValue;
		}
		/// <summary>
		/// Builds the where clause from the raised flags in the same order the properties are
		/// declared, Log columns first and then Users columns. Every clause ends with " and ",
		/// which the trimming step below relies on.
		/// </summary>
		public void loadData(string orderByField)
		{
			string whereSql = "";
			if (Log_actionChanged) 
			{
				// String criteria pass through DB.fixQuotes before concatenation, while int
				// criteria are appended as their decimal text. For example, Log_logID = 42 adds
				// "Log.logID=42 and ".
				whereSql += "Log.action=" + DB.fixQuotes(_Log.action) + " and ";
			}
			if (Log_assnTypeChanged) 
			{
				whereSql += "Log.assnType=" + DB.fixQuotes(_Log.assnType) + " and ";
			}
			if (Log_documentID1Changed) 
			{
				whereSql += "Log.documentID1=" + _Log.documentID1 + " and ";
			}
			if (Log_documentID2Changed) 
			{
				whereSql += "Log.documentID2=" + _Log.documentID2 + " and ";
			}
			if (Log_doneByUserIDChanged) 
			{
				whereSql += "Log.doneByUserID=" + _Log.doneByUserID + " and ";
			}
			if (Log_groupID1Changed) 
			{
				whereSql += "Log.groupID1=" + _Log.groupID1 + " and ";
			}
			if (Log_groupID2Changed) 
			{
				whereSql += "Log.groupID2=" + _Log.groupID2 + " and ";
			}
			if (Log_logIDChanged) 
			{
				whereSql += "Log.logID=" + _Log.logID + " and ";
			}
			if (Log_occuredDateTimeChanged) 
			{
				// The cast to object makes this call bind to the fixQuotes overload that takes an
				// object, passing the nullable DateTime. Every DateTime? column below uses the
				// same cast.
				whereSql += "Log.occuredDateTime=" + DB.fixQuotes((object)_Log.occuredDateTime) + " and ";
			}
			if (Log_relationshipChanged) 
			{
				whereSql += "Log.relationship=" + DB.fixQuotes(_Log.relationship) + " and ";
			}
			if (Log_textValueChanged) 
			{
				whereSql += "Log.textValue=" + DB.fixQuotes(_Log.textValue) + " and ";
			}
			if (Log_userID1Changed) 
			{
				whereSql += "Log.userID1=" + _Log.userID1 + " and ";
			}
			if (Log_userID2Changed) 
			{
				whereSql += "Log.userID2=" + _Log.userID2 + " and ";
			}
			// Bool criteria are written as 0 or 1 through Convert.ToInt32, and for false the test
			// also accepts NULL, so rows never given a value count as false. For example,
			// Users_alwaysApprover = false adds "(Users.alwaysApprover=0 or Users.alwaysApprover
			// is null) and ", while true adds only "Users.alwaysApprover=1 and ". The parentheses
			// stop the or from mixing with the surrounding and terms.
			if (Users_alwaysApproverChanged) 
			{
				if (!_Users.alwaysApprover) 
				{
					whereSql += "(Users.alwaysApprover=" + Convert.ToInt32(_Users.alwaysApprover) + " or Users.alwaysApprover is null) and ";
				}
				else 
				{
					whereSql += "Users.alwaysApprover=" + Convert.ToInt32(_Users.alwaysApprover) + " and ";
				}
			}
			if (Users_alwaysReviewerChanged) 
			{
				if (!_Users.alwaysReviewer) 
				{
					whereSql += "(Users.alwaysReviewer=" + Convert.ToInt32(_Users.alwaysReviewer) + " or Users.alwaysReviewer is null) and ";
				}
				else 
				{
					whereSql += "Users.alwaysReviewer=" + Convert.ToInt32(_Users.alwaysReviewer) + " and ";
				}
			}
			if (Users_archivedChanged) 
			{
				if (!_Users.archived) 
				{
					whereSql += "(Users.archived=" + Convert.ToInt32(_Users.archived) + " or Users.archived is null) and ";
				}
				else 
				{
					whereSql += "Users.archived=" + Convert.ToInt32(_Users.archived) + " and ";
				}
			}
			if (Users_changePasswordAuthStringChanged) 
			{
				whereSql += "Users.changePasswordAuthString=" + DB.fixQuotes(_Users.changePasswordAuthString) + " and ";
			}
			if (Users_customUniqueIDChanged) 
			{
				whereSql += "Users.customUniqueID=" + DB.fixQuotes(_Users.customUniqueID) + " and ";
			}
			if (Users_dateFormatChanged) 
			{
				whereSql += "Users.dateFormat=" + DB.fixQuotes(_Users.dateFormat) + " and ";
			}
			if (Users_dateImportedChanged) 
			{
				whereSql += "Users.dateImported=" + DB.fixQuotes((object)_Users.dateImported) + " and ";
			}
			if (Users_defaultFilterChanged) 
			{
				whereSql += "Users.defaultFilter=" + DB.fixQuotes(_Users.defaultFilter) + " and ";
			}
			if (Users_defaultSortChanged) 
			{
				whereSql += "Users.defaultSort=" + DB.fixQuotes(_Users.defaultSort) + " and ";
			}
			// The same false-or-null rule applies here: filtering on Users_deleted = false also
			// returns users whose deleted column is NULL.
			if (Users_deletedChanged) 
			{
				if (!_Users.deleted) 
				{
					whereSql += "(Users.deleted=" + Convert.ToInt32(_Users.deleted) + " or Users.deleted is null) and ";
				}
				else 
				{
					whereSql += "Users.deleted=" + Convert.ToInt32(_Users.deleted) + " and ";
				}
			}
			if (Users_emailChanged) 
			{
				whereSql += "Users.email=" + DB.fixQuotes(_Users.email) + " and ";
			}
			// Int columns compare numerically; with the flag raised and no value assigned
			// elsewhere, the filter uses whatever value _Users currently holds.
			if (Users_failedLoginCtChanged) 
			{
				whereSql += "Users.failedLoginCt=" + _Users.failedLoginCt + " and ";
			}
			if (Users_failedLoginDateTimeChanged) 
			{
				whereSql += "Users.failedLoginDateTime=" + DB.fixQuotes((object)_Users.failedLoginDateTime) + " and ";
			}
			if (Users_firstNameChanged) 
			{
				whereSql += "Users.firstName=" + DB.fixQuotes(_Users.firstName) + " and ";
			}
			if (Users_inactiveChanged) 
			{
				if (!_Users.inactive) 
				{
					whereSql += "(Users.inactive=" + Convert.ToInt32(_Users.inactive) + " or Users.inactive is null) and ";
				}
				else 
				{
					whereSql += "Users.inactive=" + Convert.ToInt32(_Users.inactive) + " and ";
				}
			}
			if (Users_isApproverChanged) 
			{
				if (!_Users.isApprover) 
				{
					whereSql += "(Users.isApprover=" + Convert.ToInt32(_Users.isApprover) + " or Users.isApprover is null) and ";
				}
				else 
				{
					whereSql += "Users.isApprover=" + Convert.ToInt32(_Users.isApprover) + " and ";
				}
			}
			if (Users_isDocumentOwnerChanged) 
			{
				if (!_Users.isDocumentOwner) 
				{
					whereSql += "(Users.isDocumentOwner=" + Convert.ToInt32(_Users.isDocumentOwner) + " or Users.isDocumentOwner is null) and ";
				}
				else 
				{
					whereSql += "Users.isDocumentOwner=" + Convert.ToInt32(_Users.isDocumentOwner) + " and ";
				}
			}
			if (Users_isLoggedInChanged) 
			{
				if (!_Users.isLoggedIn) 
				{
					whereSql += "(Users.isLoggedIn=" + Convert.ToInt32(_Users.isLoggedIn) + " or Users.isLoggedIn is null) and ";
				}
				else 
				{
					whereSql += "Users.isLoggedIn=" + Convert.ToInt32(_Users.isLoggedIn) + " and ";
				}
			}
			if (Users_isReviewerChanged) 
			{
				if (!_Users.isReviewer) 
				{
					whereSql += "(Users.isReviewer=" + Convert.ToInt32(_Users.isReviewer) + " or Users.isReviewer is null) and ";
				}
				else 
				{
					whereSql += "Users.isReviewer=" + Convert.ToInt32(_Users.isReviewer) + " and ";
				}
			}
			if (Users_languageCodeChanged) 
			{
				whereSql += "Users.languageCode=" + DB.fixQuotes(_Users.languageCode) + " and ";
			}
			if (Users_lastNameChanged) 
			{
				whereSql += "Users.lastName=" + DB.fixQuotes(_Users.lastName) + " and ";
			}
			if (Users_lastPasswordUpdatedChanged) 
			{
				whereSql += "Users.lastPasswordUpdated=" + DB.fixQuotes((object)_Users.lastPasswordUpdated) + " and ";
			}
			// Users_lockout = true matches only rows storing 1, while false also picks up rows
			// where lockout was never set.
			if (Users_lockoutChanged) 
			{
				if (!_Users.lockout) 
				{
					whereSql += "(Users.lockout=" + Convert.ToInt32(_Users.lockout) + " or Users.lockout is null) and ";
				}
				else 
				{
					whereSql += "Users.lockout=" + Convert.ToInt32(_Users.lockout) + " and ";
				}
			}
			if (Users_loggedInSessionIDChanged) 
			{
				whereSql += "Users.loggedInSessionID=" + DB.fixQuotes(_Users.loggedInSessionID) + " and ";
			}
			if (Users_loginDateTimeChanged) 
			{
				whereSql += "Users.loginDateTime=" + DB.fixQuotes((object)_Users.loginDateTime) + " and ";
			}
			if (Users_manualInputChanged) 
			{
				if (!_Users.manualInput) 
				{
					whereSql += "(Users.manualInput=" + Convert.ToInt32(_Users.manualInput) + " or Users.manualInput is null) and ";
				}
				else 
				{
					whereSql += "Users.manualInput=" + Convert.ToInt32(_Users.manualInput) + " and ";
				}
			}
			if (Users_middleNameChanged) 
			{
				whereSql += "Users.middleName=" + DB.fixQuotes(_Users.middleName) + " and ";
			}
			if (Users_pageAccessDateTimeChanged) 
			{
				whereSql += "Users.pageAccessDateTime=" + DB.fixQuotes((object)_Users.pageAccessDateTime) + " and ";
			}
			if (Users_passwordChanged) 
			{
				whereSql += "Users.password=" + DB.fixQuotes(_Users.password) + " and ";
			}
			if (Users_reminderEmailSentChanged) 
			{
				whereSql += "Users.reminderEmailSent=" + DB.fixQuotes((object)_Users.reminderEmailSent) + " and ";
			}
			if (Users_timeFormatChanged) 
			{
				whereSql += "Users.timeFormat=" + DB.fixQuotes(_Users.timeFormat) + " and ";
			}
			if (Users_timeZoneChanged) 
			{
				whereSql += "Users.timeZone=" + DB.fixQuotes(_Users.timeZone) + " and ";
			}
			if (Users_titleChangedChanged) 
			{
				if (!_Users.titleChanged) 
				{
					whereSql += "(Users.titleChanged=" + Convert.ToInt32(_Users.titleChanged) + " or Users.titleChanged is null) and ";
				}
				else 
				{
					whereSql += "Users.titleChanged=" + Convert.ToInt32(_Users.titleChanged) + " and ";
				}
			}
			// The inner join already requires Log.DoneByUserID to equal Users.UserID, so this test
			// and a Log_doneByUserID test on the same number select the same rows.
			if (Users_userIDChanged) 
			{
				whereSql += "Users.userID=" + _Users.userID + " and ";
			}
			if (Users_usernameChanged) 
			{
				whereSql += "Users.username=" + DB.fixQuotes(_Users.username) + " and ";
			}
			// Every clause ends with " and ", so cutting the last four characters removes "and "
			// and leaves a trailing space before " where " is prefixed. For example, "Log.logID=42
			// and " (17 chars) becomes " where Log.logID=42 ". With no raised flags, whereSql
			// stays empty and the query returns every joined row.
			if (whereSql.Length > 4) 
			{
				whereSql = " where " + whereSql.Substring(0, whereSql.Length-4);
			}
			string orderBySql = "";
			// The order field is used only if every character is a letter, digit, underscore, dot,
			// comma or space. For example, "Users.lastName, Log.occuredDateTime desc" passes.
			// Anything else, such as text containing a quote, semicolon or parenthesis, is dropped
			// silently and the query runs unordered.
			if (!string.IsNullOrEmpty(orderByField) && Regex.IsMatch(orderByField, @"^[A-Za-z0-9_., ]+$")) 
			{
				orderBySql = "order by " + orderByField;
			}
			// The Table_column aliases are the exact names the row loop reads, so adding or
			// renaming a column means changing the select list and the reading code together. The
			// inner join leaves out log rows whose DoneByUserID has no matching user.
			string sqlCmd = "select Log.action as Log_action,Log.assnType as Log_assnType,Log.documentID1 as Log_documentID1,Log.documentID2 as Log_documentID2,Log.doneByUserID as Log_doneByUserID,Log.groupID1 as Log_groupID1,Log.groupID2 as Log_groupID2,Log.logID as Log_logID,Log.occuredDateTime as Log_occuredDateTime,Log.relationship as Log_relationship,Log.textValue as Log_textValue,Log.userID1 as Log_userID1,Log.userID2 as Log_userID2,Users.alwaysApprover as Users_alwaysApprover,Users.alwaysReviewer as Users_alwaysReviewer,Users.archived as Users_archived,Users.changePasswordAuthString as Users_changePasswordAuthString,Users.customUniqueID as Users_customUniqueID,Users.dateFormat as Users_dateFormat,Users.dateImported as Users_dateImported,Users.defaultFilter as Users_defaultFilter,Users.defaultSort as Users_defaultSort,Users.deleted as Users_deleted,Users.email as Users_email,Users.failedLoginCt as Users_failedLoginCt,Users.failedLoginDateTime as Users_failedLoginDateTime,Users.firstName as Users_firstName,Users.inactive as Users_inactive,Users.isApprover as Users_isApprover,Users.isDocumentOwner as Users_isDocumentOwner,Users.isLoggedIn as Users_isLoggedIn,Users.isReviewer as Users_isReviewer,Users.languageCode as Users_languageCode,Users.lastName as Users_lastName,Users.lastPasswordUpdated as Users_lastPasswordUpdated,Users.lockout as Users_lockout,Users.loggedInSessionID as Users_loggedInSessionID,Users.loginDateTime as Users_loginDateTime,Users.manualInput as Users_manualInput,Users.middleName as Users_middleName,Users.pageAccessDateTime as Users_pageAccessDateTime,Users.password as Users_password,Users.reminderEmailSent as Users_reminderEmailSent,Users.timeFormat as Users_timeFormat,Users.timeZone as Users_timeZone,Users.titleChanged as Users_titleChanged,Users.userID as Users_userID,Users.username as Users_username from Log inner join Users on Log.DoneByUserID = Users.UserID " + whereSql + " " + orderBySql;
			// The loop below reads the table named "ds" from this DataSet, so the result must
			// contain a table with that name.
			DataSet ds = DB.getDataSet(sqlCmd);
			foreach( DataRow dr in ds.Tables["ds"].Rows )
			{
				// Creates a fresh result object per row. Each column is copied only when it is not
				// DBNull, so NULL columns leave that object's own initial value in place.
				Log_Users_DoneByUserID db = new Log_Users_DoneByUserID();
				if (dr["Log_action"] != System.DBNull.Value) 
				{
					// String and int columns pass through assignVar unchanged and are cast here,
					// so the column must already hold a string or Int32 for the cast to succeed.
					db.Log_action = (string)assignVar(dr["Log_action"], "string") ;
				}
				if (dr["Log_assnType"] != System.DBNull.Value) 
				{
					db.Log_assnType = (string)assignVar(dr["Log_assnType"], "string") ;
				}
				if (dr["Log_documentID1"] != System.DBNull.Value) 
				{
					db.Log_documentID1 = (int)assignVar(dr["Log_documentID1"], "int") ;
				}
				if (dr["Log_documentID2"] != System.DBNull.Value) 
				{
					db.Log_documentID2 = (int)assignVar(dr["Log_documentID2"], "int") ;
				}
				if (dr["Log_doneByUserID"] != System.DBNull.Value) 
				{
					db.Log_doneByUserID = (int)assignVar(dr["Log_doneByUserID"], "int") ;
				}
				if (dr["Log_groupID1"] != System.DBNull.Value) 
				{
					db.Log_groupID1 = (int)assignVar(dr["Log_groupID1"], "int") ;
				}
				if (dr["Log_groupID2"] != System.DBNull.Value) 
				{
					db.Log_groupID2 = (int)assignVar(dr["Log_groupID2"], "int") ;
				}
				if (dr["Log_logID"] != System.DBNull.Value) 
				{
					db.Log_logID = (int)assignVar(dr["Log_logID"], "int") ;
				}
				if (dr["Log_occuredDateTime"] != System.DBNull.Value) 
				{
					// Only non-null dates reach this point, so assignVar returns null only for the
					// zero-date text.
					db.Log_occuredDateTime = (DateTime?)assignVar(dr["Log_occuredDateTime"], "DateTime?") ;
				}
				if (dr["Log_relationship"] != System.DBNull.Value) 
				{
					db.Log_relationship = (string)assignVar(dr["Log_relationship"], "string") ;
				}
				if (dr["Log_textValue"] != System.DBNull.Value) 
				{
					db.Log_textValue = (string)assignVar(dr["Log_textValue"], "string") ;
				}
				if (dr["Log_userID1"] != System.DBNull.Value) 
				{
					db.Log_userID1 = (int)assignVar(dr["Log_userID1"], "int") ;
				}
				if (dr["Log_userID2"] != System.DBNull.Value) 
				{
					db.Log_userID2 = (int)assignVar(dr["Log_userID2"], "int") ;
				}
				if (dr["Users_alwaysApprover"] != System.DBNull.Value) 
				{
					// Bool columns go through the "1"/"true" text test in assignVar, so any other
					// stored value reads as false.
					db.Users_alwaysApprover = (bool)assignVar(dr["Users_alwaysApprover"], "bool") ;
				}
				if (dr["Users_alwaysReviewer"] != System.DBNull.Value) 
				{
					db.Users_alwaysReviewer = (bool)assignVar(dr["Users_alwaysReviewer"], "bool") ;
				}
				if (dr["Users_archived"] != System.DBNull.Value) 
				{
					db.Users_archived = (bool)assignVar(dr["Users_archived"], "bool") ;
				}
				if (dr["Users_changePasswordAuthString"] != System.DBNull.Value) 
				{
					db.Users_changePasswordAuthString = (string)assignVar(dr["Users_changePasswordAuthString"], "string") ;
				}
				if (dr["Users_customUniqueID"] != System.DBNull.Value) 
				{
					db.Users_customUniqueID = (string)assignVar(dr["Users_customUniqueID"], "string") ;
				}
				if (dr["Users_dateFormat"] != System.DBNull.Value) 
				{
					db.Users_dateFormat = (string)assignVar(dr["Users_dateFormat"], "string") ;
				}
				if (dr["Users_dateImported"] != System.DBNull.Value) 
				{
					db.Users_dateImported = (DateTime?)assignVar(dr["Users_dateImported"], "DateTime?") ;
				}
				if (dr["Users_defaultFilter"] != System.DBNull.Value) 
				{
					db.Users_defaultFilter = (string)assignVar(dr["Users_defaultFilter"], "string") ;
				}
				if (dr["Users_defaultSort"] != System.DBNull.Value) 
				{
					db.Users_defaultSort = (string)assignVar(dr["Users_defaultSort"], "string") ;
				}
				if (dr["Users_deleted"] != System.DBNull.Value) 
				{
					db.Users_deleted = (bool)assignVar(dr["Users_deleted"], "bool") ;
				}
				if (dr["Users_email"] != System.DBNull.Value) 
				{
					db.Users_email = (string)assignVar(dr["Users_email"], "string") ;
				}
				if (dr["Users_failedLoginCt"] != System.DBNull.Value) 
				{
					// failedLoginCt is cast straight to int, so a column returned as another
					// integer width would fail the unbox here.
					db.Users_failedLoginCt = (int)assignVar(dr["Users_failedLoginCt"], "int") ;
				}
				if (dr["Users_failedLoginDateTime"] != System.DBNull.Value) 
				{
					db.Users_failedLoginDateTime = (DateTime?)assignVar(dr["Users_failedLoginDateTime"], "DateTime?") ;
				}
				if (dr["Users_firstName"] != System.DBNull.Value) 
				{
					db.Users_firstName = (string)assignVar(dr["Users_firstName"], "string") ;
				}
				if (dr["Users_inactive"] != System.DBNull.Value) 
				{
					db.Users_inactive = (bool)assignVar(dr["Users_inactive"], "bool") ;
				}
				if (dr["Users_isApprover"] != System.DBNull.Value) 
				{
					db.Users_isApprover = (bool)assignVar(dr["Users_isApprover"], "bool") ;
				}
				if (dr["Users_isDocumentOwner"] != System.DBNull.Value) 
				{
					db.Users_isDocumentOwner = (bool)assignVar(dr["Users_isDocumentOwner"], "bool") ;
				}
				if (dr["Users_isLoggedIn"] != System.DBNull.Value) 
				{
					db.Users_isLoggedIn = (bool)assignVar(dr["Users_isLoggedIn"], "bool") ;
				}
				if (dr["Users_isReviewer"] != System.DBNull.Value) 
				{
					db.Users_isReviewer = (bool)assignVar(dr["Users_isReviewer"], "bool") ;
				}
				if (dr["Users_languageCode"] != System.DBNull.Value) 
				{
					db.Users_languageCode = (string)assignVar(dr["Users_languageCode"], "string") ;
				}
				if (dr["Users_lastName"] != System.DBNull.Value) 
				{
					db.Users_lastName = (string)assignVar(dr["Users_lastName"], "string") ;
				}
				if (dr["Users_lastPasswordUpdated"] != System.DBNull.Value) 
				{
					db.Users_lastPasswordUpdated = (DateTime?)assignVar(dr["Users_lastPasswordUpdated"], "DateTime?") ;
				}
				if (dr["Users_lockout"] != System.DBNull.Value) 
				{
					db.Users_lockout = (bool)assignVar(dr["Users_lockout"], "bool") ;
				}
				if (dr["Users_loggedInSessionID"] != System.DBNull.Value) 
				{
					db.Users_loggedInSessionID = (string)assignVar(dr["Users_loggedInSessionID"], "string") ;
				}
				if (dr["Users_loginDateTime"] != System.DBNull.Value) 
				{
					db.Users_loginDateTime = (DateTime?)assignVar(dr["Users_loginDateTime"], "DateTime?") ;
				}
				if (dr["Users_manualInput"] != System.DBNull.Value) 
				{
					db.Users_manualInput = (bool)assignVar(dr["Users_manualInput"], "bool") ;
				}
				if (dr["Users_middleName"] != System.DBNull.Value) 
				{
					db.Users_middleName = (string)assignVar(dr["Users_middleName"], "string") ;
				}
				if (dr["Users_pageAccessDateTime"] != System.DBNull.Value) 
				{
					db.Users_pageAccessDateTime = (DateTime?)assignVar(dr["Users_pageAccessDateTime"], "DateTime?") ;
				}
				if (dr["Users_password"] != System.DBNull.Value) 
				{
					db.Users_password = (string)assignVar(dr["Users_password"], "string") ;
				}
				if (dr["Users_reminderEmailSent"] != System.DBNull.Value) 
				{
					db.Users_reminderEmailSent = (DateTime?)assignVar(dr["Users_reminderEmailSent"], "DateTime?") ;
				}
				if (dr["Users_timeFormat"] != System.DBNull.Value) 
				{
					db.Users_timeFormat = (string)assignVar(dr["Users_timeFormat"], "string") ;
				}
				if (dr["Users_timeZone"] != System.DBNull.Value) 
				{
					db.Users_timeZone = (string)assignVar(dr["Users_timeZone"], "string") ;
				}
				if (dr["Users_titleChanged"] != System.DBNull.Value) 
				{
					db.Users_titleChanged = (bool)assignVar(dr["Users_titleChanged"], "bool") ;
				}
				if (dr["Users_userID"] != System.DBNull.Value) 
				{
					// Users_userID comes from the joined Users row and equals this row's
					// Log_doneByUserID because of the join condition.
					db.Users_userID = (int)assignVar(dr["Users_userID"], "int") ;
				}
				if (dr["Users_username"] != System.DBNull.Value) 
				{
					db.Users_username = (string)assignVar(dr["Users_username"], "string") ;
				}
				// Appended only after all of the row's columns are copied; earlier contents of
				// collectionItems are kept.
				collectionItems.Add(db);
			}
		}
		/// <summary>
		/// Returns the field itself, not a copy, so changes the caller makes to the list show up in
		/// this object, and later loadData calls append to the same list the caller holds.
		/// </summary>
		public System.Collections.ArrayList getArrayList() 
		{
			return collectionItems;
		}
	}
}
