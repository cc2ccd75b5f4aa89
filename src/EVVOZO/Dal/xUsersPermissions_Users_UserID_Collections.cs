/*
 * Builds and runs a filtered query over the inner join of the xUsersPermissions and Users tables,
 * and collects each result row as an xUsersPermissions_Users_UserID object. Callers first assign
 * any of the public properties. Each setter writes into one of two private holder objects and
 * raises a matching flag, and those flags decide which column tests loadData puts into the where
 * clause. loadData then builds the select text, runs it through DB.getDataSet, converts each
 * column with assignVar and appends the row objects to an internal ArrayList. getArrayList hands
 * that list back, so it is read after loadData has run.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text.RegularExpressions;
using System.Data;
using System.Web.Security;

namespace EVVOZO.Dal
{
	/// <summary>
	/// State is kept per instance: the filter flags and the result list live as long as the object,
	/// and nothing in the class resets either of them.
	/// </summary>
	public class xUsersPermissions_Users_UserID_Collections
	{

		#region private variables
		/// <summary>
		/// There is one flag per public property. Its setter sets it to true, and nothing in the
		/// class clears it. A true flag makes loadData emit a test for that column, so assigning
		/// any value turns the filter on, even the type's default such as 0, false or null.
		/// </summary>
		private bool xUsersPermissions_groupIDChanged;
		private bool xUsersPermissions_permissionCodeChanged;
		private bool xUsersPermissions_userIDChanged;
		private bool xUsersPermissions_userPermissionIDChanged;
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
		/// Holds the xUsersPermissions-side filter values. The xUsersPermissions_ properties read
		/// and write its members directly, and loadData reads them back when it formats the where
		/// clause.
		/// </summary>
		private xUsersPermissions _xUsersPermissions;
		/// <summary>
		/// Holds the Users-side filter values. The Users_ properties and loadData use it the same
		/// way as _xUsersPermissions.
		/// </summary>
		private Users _Users;
		#endregion


		#region public properties
		/// <summary>
		/// Each property passes straight through to a member of one holder object, and its setter's
		/// only extra work is raising its Changed flag. Reading a property never changes the
		/// filter, and the getter returns whatever the holder has, whether or not it was ever set.
		/// </summary>
		public int xUsersPermissions_groupID
		{
		    get { return _xUsersPermissions.groupID; }
		    set { _xUsersPermissions.groupID = value; xUsersPermissions_groupIDChanged = true; }
		}
		public string xUsersPermissions_permissionCode
		{
		    get { return _xUsersPermissions.permissionCode; }
		    set { _xUsersPermissions.permissionCode = value; xUsersPermissions_permissionCodeChanged = true; }
		}
		public int xUsersPermissions_userID
		{
		    get { return _xUsersPermissions.userID; }
		    set { _xUsersPermissions.userID = value; xUsersPermissions_userIDChanged = true; }
		}
		public int xUsersPermissions_userPermissionID
		{
		    get { return _xUsersPermissions.userPermissionID; }
		    set { _xUsersPermissions.userPermissionID = value; xUsersPermissions_userPermissionIDChanged = true; }
		}
		/// <summary>
		/// Bool properties give the filter two shapes. True becomes a plain test for 1, while false
		/// also accepts NULL, so setting Users_alwaysApprover = false matches rows whose column is
		/// 0 or NULL.
		/// </summary>
		public bool Users_alwaysApprover
		{
		    get { return _Users.alwaysApprover; }
		    set { _Users.alwaysApprover = value; Users_alwaysApproverChanged = true; }
		}
		public bool Users_alwaysReviewer
		{
		    get { return _Users.alwaysReviewer; }
		    set { _Users.alwaysReviewer = value; Users_alwaysReviewerChanged = true; }
		}
		public bool Users_archived
		{
		    get { return _Users.archived; }
		    set { _Users.archived = value; Users_archivedChanged = true; }
		}
		public string Users_changePasswordAuthString
		{
		    get { return _Users.changePasswordAuthString; }
		    set { _Users.changePasswordAuthString = value; Users_changePasswordAuthStringChanged = true; }
		}
		public string Users_customUniqueID
		{
		    get { return _Users.customUniqueID; }
		    set { _Users.customUniqueID = value; Users_customUniqueIDChanged = true; }
		}
		public string Users_dateFormat
		{
		    get { return _Users.dateFormat; }
		    set { _Users.dateFormat = value; Users_dateFormatChanged = true; }
		}
		/// <summary>
		/// Nullable date filters pass the DateTime? value itself through DB.fixQuotes, including
		/// when it is null, and the result is compared with = against the column.
		/// </summary>
		public DateTime? Users_dateImported
		{
		    get { return _Users.dateImported; }
		    set { _Users.dateImported = value; Users_dateImportedChanged = true; }
		}
		public string Users_defaultFilter
		{
		    get { return _Users.defaultFilter; }
		    set { _Users.defaultFilter = value; Users_defaultFilterChanged = true; }
		}
		public string Users_defaultSort
		{
		    get { return _Users.defaultSort; }
		    set { _Users.defaultSort = value; Users_defaultSortChanged = true; }
		}
		public bool Users_deleted
		{
		    get { return _Users.deleted; }
		    set { _Users.deleted = value; Users_deletedChanged = true; }
		}
		public string Users_email
		{
		    get { return _Users.email; }
		    set { _Users.email = value; Users_emailChanged = true; }
		}
		/// <summary>
		/// Integer filters such as this one go into the where clause through string.Format without
		/// DB.fixQuotes, so Users_failedLoginCt = 3 yields "Users.failedLoginCt=3 and ".
		/// </summary>
		public int Users_failedLoginCt
		{
		    get { return _Users.failedLoginCt; }
		    set { _Users.failedLoginCt = value; Users_failedLoginCtChanged = true; }
		}
		public DateTime? Users_failedLoginDateTime
		{
		    get { return _Users.failedLoginDateTime; }
		    set { _Users.failedLoginDateTime = value; Users_failedLoginDateTimeChanged = true; }
		}
		public string Users_firstName
		{
		    get { return _Users.firstName; }
		    set { _Users.firstName = value; Users_firstNameChanged = true; }
		}
		public bool Users_inactive
		{
		    get { return _Users.inactive; }
		    set { _Users.inactive = value; Users_inactiveChanged = true; }
		}
		public bool Users_isApprover
		{
		    get { return _Users.isApprover; }
		    set { _Users.isApprover = value; Users_isApproverChanged = true; }
		}
		public bool Users_isDocumentOwner
		{
		    get { return _Users.isDocumentOwner; }
		    set { _Users.isDocumentOwner = value; Users_isDocumentOwnerChanged = true; }
		}
		public bool Users_isLoggedIn
		{
		    get { return _Users.isLoggedIn; }
		    set { _Users.isLoggedIn = value; Users_isLoggedInChanged = true; }
		}
		public bool Users_isReviewer
		{
		    get { return _Users.isReviewer; }
		    set { _Users.isReviewer = value; Users_isReviewerChanged = true; }
		}
		public string Users_languageCode
		{
		    get { return _Users.languageCode; }
		    set { _Users.languageCode = value; Users_languageCodeChanged = true; }
		}
		public string Users_lastName
		{
		    get { return _Users.lastName; }
		    set { _Users.lastName = value; Users_lastNameChanged = true; }
		}
		public DateTime? Users_lastPasswordUpdated
		{
		    get { return _Users.lastPasswordUpdated; }
		    set { _Users.lastPasswordUpdated = value; Users_lastPasswordUpdatedChanged = true; }
		}
		public bool Users_lockout
		{
		    get { return _Users.lockout; }
		    set { _Users.lockout = value; Users_lockoutChanged = true; }
		}
		public string Users_loggedInSessionID
		{
		    get { return _Users.loggedInSessionID; }
		    set { _Users.loggedInSessionID = value; Users_loggedInSessionIDChanged = true; }
		}
		public DateTime? Users_loginDateTime
		{
		    get { return _Users.loginDateTime; }
		    set { _Users.loginDateTime = value; Users_loginDateTimeChanged = true; }
		}
		public bool Users_manualInput
		{
		    get { return _Users.manualInput; }
		    set { _Users.manualInput = value; Users_manualInputChanged = true; }
		}
		public string Users_middleName
		{
		    get { return _Users.middleName; }
		    set { _Users.middleName = value; Users_middleNameChanged = true; }
		}
		public DateTime? Users_pageAccessDateTime
		{
		    get { return _Users.pageAccessDateTime; }
		    set { _Users.pageAccessDateTime = value; Users_pageAccessDateTimeChanged = true; }
		}
		public string Users_password
		{
		    get { return _Users.password; }
		    set { _Users.password = value; Users_passwordChanged = true; }
		}
		public DateTime? Users_reminderEmailSent
		{
		    get { return _Users.reminderEmailSent; }
		    set { _Users.reminderEmailSent = value; Users_reminderEmailSentChanged = true; }
		}
		public string Users_timeFormat
		{
		    get { return _Users.timeFormat; }
		    set { _Users.timeFormat = value; Users_timeFormatChanged = true; }
		}
		public string Users_timeZone
		{
		    get { return _Users.timeZone; }
		    set { _Users.timeZone = value; Users_timeZoneChanged = true; }
		}
		public bool Users_titleChanged
		{
		    get { return _Users.titleChanged; }
		    set { _Users.titleChanged = value; Users_titleChangedChanged = true; }
		}
		/// <summary>
		/// The join selects the user id from each table, so both Users_userID and
		/// xUsersPermissions_userID exist. They filter independently, and setting both adds two
		/// separate tests.
		/// </summary>
		public int Users_userID
		{
		    get { return _Users.userID; }
		    set { _Users.userID = value; Users_userIDChanged = true; }
		}
		public string Users_username
		{
		    get { return _Users.username; }
		    set { _Users.username = value; Users_usernameChanged = true; }
		}
		#endregion

		/// <summary>
		/// Holds the result rows from every loadData call on this instance. loadData only appends,
		/// so a second call adds its rows after the ones already present rather than replacing
		/// them.
		/// </summary>
		private ArrayList collectionItems = new ArrayList();


		/// <summary>
		/// Creates fresh holder objects so the property getters and setters have something to read
		/// and write before any filter is set. All Changed flags start false, so a new instance
		/// with no setters called loads every joined row.
		/// </summary>
		public xUsersPermissions_Users_UserID_Collections()
		{

			_xUsersPermissions = new xUsersPermissions();
			_Users = new Users();
		}


		/// <summary>
		/// Loads with no ordering: the empty string fails the orderByField != "" test in the full
		/// overload, so no order by clause is added.
		/// </summary>
		public void loadData()
		{
			loadData("");
		}


			/// <summary>
			/// Converts one non-DBNull column value to the shape the caller casts it to, keyed by a
			/// type-name string. Only "DateTime?" and "bool" are converted. Every other name,
			/// including the "int" and "string" that loadData passes, returns the value unchanged,
			/// so the caller's (Int32) or (String) cast only succeeds if the data provider already
			/// boxed that exact type.
			/// </summary>
			private Object assignVar(Object fromValue, string expectedType)
			{
				Object newValue=null;
				switch(expectedType)
				{
					// Dates go through their string form: the value's ToString is parsed back with
					// DateTime.Parse, which uses the current culture. The text produced and the
					// text parsed must agree for this to succeed.
					case "DateTime?":
						// This exact text is treated as no date and becomes null instead of being
						// parsed. Any other text that DateTime.Parse rejects throws a
						// FormatException out of loadData.
						if(fromValue.ToString()=="0/0/0000 0:00:00 AM")
						{
							newValue=null;
						}
						else
						{
							newValue=DateTime.Parse(fromValue.ToString());
						}
						break;
					// Accepts numeric and textual forms. A column value of 1 or "1" gives true,
					// and so does "True" or "TRUE" because the comparison lowercases first. 0,
					// "false" and any other text give false.
					case "bool":
						if(fromValue.ToString()=="1" || fromValue.ToString().ToLower()=="true")
						{
							newValue=true;
						}
						else
						{
							newValue=false;
						}
						break;
					// This branch passes the value through with no conversion or check, so a type
					// mismatch surfaces as an InvalidCastException at the caller's cast.
					default:
						newValue=fromValue;
						break;
				}

				return newValue;
			}
		/// <summary>
		/// Runs the join query, filtered by every property whose Changed flag is set and optionally
		/// ordered, and appends one row object per result row to collectionItems. The where clause
		/// is a conjunction, so a row is returned only if all flagged tests hold.
		/// </summary>
		public void loadData(string orderByField)
		{
			// The clause is built as a chain of "test and " fragments in a fixed column order, and
			// the trailing and is cut off after all fragments are added.
			string whereClause="";
			if(xUsersPermissions_groupIDChanged)
			{
				whereClause+=string.Format("xUsersPermissions.groupID={0} and ",_xUsersPermissions.groupID);
			}
			if(xUsersPermissions_permissionCodeChanged)
			{
				// Text values are passed through DB.fixQuotes and inserted with no quotes of their
				// own around {0}, so whatever string that method returns is placed into the SQL as
				// it is.
				whereClause+=string.Format("xUsersPermissions.permissionCode={0} and ",DB.fixQuotes(_xUsersPermissions.permissionCode));
			}
			if(xUsersPermissions_userIDChanged)
			{
				whereClause+=string.Format("xUsersPermissions.userID={0} and ",_xUsersPermissions.userID);
			}
			if(xUsersPermissions_userPermissionIDChanged)
			{
				whereClause+=string.Format("xUsersPermissions.userPermissionID={0} and ",_xUsersPermissions.userPermissionID);
			}
			if(Users_alwaysApproverChanged)
			{
				if(!_Users.alwaysApprover)
				{
					// Convert.ToInt32(false) is 0, so this produces "(Users.alwaysApprover=0 or
					// Users.alwaysApprover is null) and ". The NULL arm lets rows with no stored
					// value count as false.
					whereClause+=string.Format("(Users.alwaysApprover={0} or Users.alwaysApprover is null) and ",Convert.ToInt32(_Users.alwaysApprover));
				}
				else
				{
					// Convert.ToInt32(true) is 1, so only rows storing 1 match, and NULL rows are
					// excluded here.
					whereClause+=string.Format("Users.alwaysApprover={0} and ",Convert.ToInt32(_Users.alwaysApprover));
				}
			}
			if(Users_alwaysReviewerChanged)
			{
				if(!_Users.alwaysReviewer)
				{
					whereClause+=string.Format("(Users.alwaysReviewer={0} or Users.alwaysReviewer is null) and ",Convert.ToInt32(_Users.alwaysReviewer));
				}
				else
				{
					whereClause+=string.Format("Users.alwaysReviewer={0} and ",Convert.ToInt32(_Users.alwaysReviewer));
				}
			}
			if(Users_archivedChanged)
			{
				if(!_Users.archived)
				{
					whereClause+=string.Format("(Users.archived={0} or Users.archived is null) and ",Convert.ToInt32(_Users.archived));
				}
				else
				{
					whereClause+=string.Format("Users.archived={0} and ",Convert.ToInt32(_Users.archived));
				}
			}
			if(Users_changePasswordAuthStringChanged)
			{
				whereClause+=string.Format("Users.changePasswordAuthString={0} and ",DB.fixQuotes(_Users.changePasswordAuthString));
			}
			if(Users_customUniqueIDChanged)
			{
				whereClause+=string.Format("Users.customUniqueID={0} and ",DB.fixQuotes(_Users.customUniqueID));
			}
			if(Users_dateFormatChanged)
			{
				whereClause+=string.Format("Users.dateFormat={0} and ",DB.fixQuotes(_Users.dateFormat));
			}
			if(Users_dateImportedChanged)
			{
				// When Users_dateImported was set to null, the null DateTime? still goes to
				// DB.fixQuotes and an equality test is emitted. Dates get no "is null" form as the
				// bool columns do.
				whereClause+=string.Format("Users.dateImported={0} and ",DB.fixQuotes(_Users.dateImported));
			}
			if(Users_defaultFilterChanged)
			{
				whereClause+=string.Format("Users.defaultFilter={0} and ",DB.fixQuotes(_Users.defaultFilter));
			}
			if(Users_defaultSortChanged)
			{
				whereClause+=string.Format("Users.defaultSort={0} and ",DB.fixQuotes(_Users.defaultSort));
			}
			if(Users_deletedChanged)
			{
				if(!_Users.deleted)
				{
					whereClause+=string.Format("(Users.deleted={0} or Users.deleted is null) and ",Convert.ToInt32(_Users.deleted));
				}
				else
				{
					whereClause+=string.Format("Users.deleted={0} and ",Convert.ToInt32(_Users.deleted));
				}
			}
			if(Users_emailChanged)
			{
				whereClause+=string.Format("Users.email={0} and ",DB.fixQuotes(_Users.email));
			}
			if(Users_failedLoginCtChanged)
			{
				whereClause+=string.Format("Users.failedLoginCt={0} and ",_Users.failedLoginCt);
			}
			if(Users_failedLoginDateTimeChanged)
			{
				whereClause+=string.Format("Users.failedLoginDateTime={0} and ",DB.fixQuotes(_Users.failedLoginDateTime));
			}
			if(Users_firstNameChanged)
			{
				whereClause+=string.Format("Users.firstName={0} and ",DB.fixQuotes(_Users.firstName));
			}
			if(Users_inactiveChanged)
			{
				if(!_Users.inactive)
				{
					whereClause+=string.Format("(Users.inactive={0} or Users.inactive is null) and ",Convert.ToInt32(_Users.inactive));
				}
				else
				{
					whereClause+=string.Format("Users.inactive={0} and ",Convert.ToInt32(_Users.inactive));
				}
			}
			if(Users_isApproverChanged)
			{
				if(!_Users.isApprover)
				{
					whereClause+=string.Format("(Users.isApprover={0} or Users.isApprover is null) and ",Convert.ToInt32(_Users.isApprover));
				}
				else
				{
					whereClause+=string.Format("Users.isApprover={0} and ",Convert.ToInt32(_Users.isApprover));
				}
			}
			if(Users_isDocumentOwnerChanged)
			{
				if(!_Users.isDocumentOwner)
				{
					whereClause+=string.Format("(Users.isDocumentOwner={0} or Users.isDocumentOwner is null) and ",Convert.ToInt32(_Users.isDocumentOwner));
				}
				else
				{
					whereClause+=string.Format("Users.isDocumentOwner={0} and ",Convert.ToInt32(_Users.isDocumentOwner));
				}
			}
			if(Users_isLoggedInChanged)
			{
				if(!_Users.isLoggedIn)
				{
					whereClause+=string.Format("(Users.isLoggedIn={0} or Users.isLoggedIn is null) and ",Convert.ToInt32(_Users.isLoggedIn));
				}
				else
				{
					whereClause+=string.Format("Users.isLoggedIn={0} and ",Convert.ToInt32(_Users.isLoggedIn));
				}
			}
			if(Users_isReviewerChanged)
			{
				if(!_Users.isReviewer)
				{
					whereClause+=string.Format("(Users.isReviewer={0} or Users.isReviewer is null) and ",Convert.ToInt32(_Users.isReviewer));
				}
				else
				{
					whereClause+=string.Format("Users.isReviewer={0} and ",Convert.ToInt32(_Users.isReviewer));
				}
			}
			if(Users_languageCodeChanged)
			{
				whereClause+=string.Format("Users.languageCode={0} and ",DB.fixQuotes(_Users.languageCode));
			}
			if(Users_lastNameChanged)
			{
				whereClause+=string.Format("Users.lastName={0} and ",DB.fixQuotes(_Users.lastName));
			}
			if(Users_lastPasswordUpdatedChanged)
			{
				whereClause+=string.Format("Users.lastPasswordUpdated={0} and ",DB.fixQuotes(_Users.lastPasswordUpdated));
			}
			if(Users_lockoutChanged)
			{
				if(!_Users.lockout)
				{
					whereClause+=string.Format("(Users.lockout={0} or Users.lockout is null) and ",Convert.ToInt32(_Users.lockout));
				}
				else
				{
					whereClause+=string.Format("Users.lockout={0} and ",Convert.ToInt32(_Users.lockout));
				}
			}
			if(Users_loggedInSessionIDChanged)
			{
				whereClause+=string.Format("Users.loggedInSessionID={0} and ",DB.fixQuotes(_Users.loggedInSessionID));
			}
			if(Users_loginDateTimeChanged)
			{
				whereClause+=string.Format("Users.loginDateTime={0} and ",DB.fixQuotes(_Users.loginDateTime));
			}
			if(Users_manualInputChanged)
			{
				if(!_Users.manualInput)
				{
					whereClause+=string.Format("(Users.manualInput={0} or Users.manualInput is null) and ",Convert.ToInt32(_Users.manualInput));
				}
				else
				{
					whereClause+=string.Format("Users.manualInput={0} and ",Convert.ToInt32(_Users.manualInput));
				}
			}
			if(Users_middleNameChanged)
			{
				whereClause+=string.Format("Users.middleName={0} and ",DB.fixQuotes(_Users.middleName));
			}
			if(Users_pageAccessDateTimeChanged)
			{
				whereClause+=string.Format("Users.pageAccessDateTime={0} and ",DB.fixQuotes(_Users.pageAccessDateTime));
			}
			if(Users_passwordChanged)
			{
				whereClause+=string.Format("Users.password={0} and ",DB.fixQuotes(_Users.password));
			}
			if(Users_reminderEmailSentChanged)
			{
				whereClause+=string.Format("Users.reminderEmailSent={0} and ",DB.fixQuotes(_Users.reminderEmailSent));
			}
			if(Users_timeFormatChanged)
			{
				whereClause+=string.Format("Users.timeFormat={0} and ",DB.fixQuotes(_Users.timeFormat));
			}
			if(Users_timeZoneChanged)
			{
				whereClause+=string.Format("Users.timeZone={0} and ",DB.fixQuotes(_Users.timeZone));
			}
			if(Users_titleChangedChanged)
			{
				if(!_Users.titleChanged)
				{
					whereClause+=string.Format("(Users.titleChanged={0} or Users.titleChanged is null) and ",Convert.ToInt32(_Users.titleChanged));
				}
				else
				{
					whereClause+=string.Format("Users.titleChanged={0} and ",Convert.ToInt32(_Users.titleChanged));
				}
			}
			if(Users_userIDChanged)
			{
				whereClause+=string.Format("Users.userID={0} and ",_Users.userID);
			}
			if(Users_usernameChanged)
			{
				whereClause+=string.Format("Users.username={0} and ",DB.fixQuotes(_Users.username));
			}

			// Every fragment ends in " and ", so any non-empty clause is longer than 4 characters.
			// An empty clause fails this test, and the query then has no where at all.
			if (whereClause.Length > 4)
			{
				 // Drops the last four characters, "and ", and keeps the space before them. For
				 // example "Users.userID=5 and " becomes " where Users.userID=5 ".
				 whereClause = " where " + whereClause.Substring(0, whereClause.Length - 4);
			}

			string orderBy="";
			// The ordering text is appended verbatim, so it is used only when it consists solely
			// of letters, digits, underscores, dots, whitespace and commas. "Users.lastName desc,
			// Users.firstName" passes, while text containing a semicolon, quote or parenthesis
			// fails and is silently dropped. A null argument passes the first test but fails the
			// pattern, because ?? turns it into an empty string and + needs at least one
			// character.
			if(orderByField!="" && Regex.IsMatch(orderByField ?? "", @"^[\w\.\s,]+$"))
			{
				orderBy="order by "+orderByField;
			}

			// Each selected column is aliased as table_column so loadData can read it by the same
			// name as the row object's property. Because of the inner join, a permission row with
			// no matching Users row is not returned. {0} receives the where clause and {1} the
			// order by text, and either may be empty.
			string selectCmd=string.Format(
				@"select 
					xUsersPermissions.groupID as xUsersPermissions_groupID,
					xUsersPermissions.permissionCode as xUsersPermissions_permissionCode,
					xUsersPermissions.userID as xUsersPermissions_userID,
					xUsersPermissions.userPermissionID as xUsersPermissions_userPermissionID,
					Users.alwaysApprover as Users_alwaysApprover,
					Users.alwaysReviewer as Users_alwaysReviewer,
					Users.archived as Users_archived,
					Users.changePasswordAuthString as Users_changePasswordAuthString,
					Users.customUniqueID as Users_customUniqueID,
					Users.dateFormat as Users_dateFormat,
					Users.dateImported as Users_dateImported,
					Users.defaultFilter as Users_defaultFilter,
					Users.defaultSort as Users_defaultSort,
					Users.deleted as Users_deleted,
					Users.email as Users_email,
					Users.failedLoginCt as Users_failedLoginCt,
					Users.failedLoginDateTime as Users_failedLoginDateTime,
					Users.firstName as Users_firstName,
					Users.inactive as Users_inactive,
					Users.isApprover as Users_isApprover,
					Users.isDocumentOwner as Users_isDocumentOwner,
					Users.isLoggedIn as Users_isLoggedIn,
					Users.isReviewer as Users_isReviewer,
					Users.languageCode as Users_languageCode,
					Users.lastName as Users_lastName,
					Users.lastPasswordUpdated as Users_lastPasswordUpdated,
					Users.lockout as Users_lockout,
					Users.loggedInSessionID as Users_loggedInSessionID,
					Users.loginDateTime as Users_loginDateTime,
					Users.manualInput as Users_manualInput,
					Users.middleName as Users_middleName,
					Users.pageAccessDateTime as Users_pageAccessDateTime,
					Users.password as Users_password,
					Users.reminderEmailSent as Users_reminderEmailSent,
					Users.timeFormat as Users_timeFormat,
					Users.timeZone as Users_timeZone,
					Users.titleChanged as Users_titleChanged,
					Users.userID as Users_userID,
					Users.username as Users_username
				 from 
					xUsersPermissions
					inner join Users on xUsersPermissions.UserID = Users.UserID
				 {0} {1}",
				whereClause,
				orderBy
				);
			// Reads the rows from the table named "ds" in the returned DataSet. If the query
			// matches nothing, the loop does not run and collectionItems is unchanged.
			DataSet ds=DB.getDataSet(selectCmd);
			foreach(DataRow dr in ds.Tables["ds"].Rows)
			{
				// Makes a new row object for each result row. Properties whose column is DBNull
				// are skipped and keep whatever value the new object starts with.
				xUsersPermissions_Users_UserID newT= new xUsersPermissions_Users_UserID();
				// DBNull is tested before assignVar so that assignVar only receives real values.
				// Without this check the bool branch would map DBNull to false, and the date
				// branch would try to parse DBNull's empty text and throw.
				if(dr["xUsersPermissions_groupID"]!=DBNull.Value)
				{
					// "int" falls to assignVar's default branch, so this is in effect an unboxing
					// cast of the raw column value. It requires the column to come back as a
					// 32-bit integer.
					newT.xUsersPermissions_groupID=(Int32)assignVar(dr["xUsersPermissions_groupID"],"int");
				}
				if(dr["xUsersPermissions_permissionCode"]!=DBNull.Value)
				{
					newT.xUsersPermissions_permissionCode=(String)assignVar(dr["xUsersPermissions_permissionCode"],"string");
				}
				if(dr["xUsersPermissions_userID"]!=DBNull.Value)
				{
					newT.xUsersPermissions_userID=(Int32)assignVar(dr["xUsersPermissions_userID"],"int");
				}
				if(dr["xUsersPermissions_userPermissionID"]!=DBNull.Value)
				{
					newT.xUsersPermissions_userPermissionID=(Int32)assignVar(dr["xUsersPermissions_userPermissionID"],"int");
				}
				if(dr["Users_alwaysApprover"]!=DBNull.Value)
				{
					// Bool columns are decoded by assignVar rather than cast, so a column returned
					// as a number, a bool or text all work: a boxed true prints "True", which
					// lowercases to "true".
					newT.Users_alwaysApprover=(Boolean)assignVar(dr["Users_alwaysApprover"],"bool");
				}
				if(dr["Users_alwaysReviewer"]!=DBNull.Value)
				{
					newT.Users_alwaysReviewer=(Boolean)assignVar(dr["Users_alwaysReviewer"],"bool");
				}
				if(dr["Users_archived"]!=DBNull.Value)
				{
					newT.Users_archived=(Boolean)assignVar(dr["Users_archived"],"bool");
				}
				if(dr["Users_changePasswordAuthString"]!=DBNull.Value)
				{
					newT.Users_changePasswordAuthString=(String)assignVar(dr["Users_changePasswordAuthString"],"string");
				}
				if(dr["Users_customUniqueID"]!=DBNull.Value)
				{
					newT.Users_customUniqueID=(String)assignVar(dr["Users_customUniqueID"],"string");
				}
				if(dr["Users_dateFormat"]!=DBNull.Value)
				{
					newT.Users_dateFormat=(String)assignVar(dr["Users_dateFormat"],"string");
				}
				if(dr["Users_dateImported"]!=DBNull.Value)
				{
					// The cast to DateTime? unboxes either null, from the matched text in
					// assignVar, or a boxed DateTime from DateTime.Parse.
					newT.Users_dateImported=(DateTime?)assignVar(dr["Users_dateImported"],"DateTime?");
				}
				if(dr["Users_defaultFilter"]!=DBNull.Value)
				{
					newT.Users_defaultFilter=(String)assignVar(dr["Users_defaultFilter"],"string");
				}
				if(dr["Users_defaultSort"]!=DBNull.Value)
				{
					newT.Users_defaultSort=(String)assignVar(dr["Users_defaultSort"],"string");
				}
				if(dr["Users_deleted"]!=DBNull.Value)
				{
					newT.Users_deleted=(Boolean)assignVar(dr["Users_deleted"],"bool");
				}
				if(dr["Users_email"]!=DBNull.Value)
				{
					newT.Users_email=(String)assignVar(dr["Users_email"],"string");
				}
				if(dr["Users_failedLoginCt"]!=DBNull.Value)
				{
					newT.Users_failedLoginCt=(Int32)assignVar(dr["Users_failedLoginCt"],"int");
				}
				if(dr["Users_failedLoginDateTime"]!=DBNull.Value)
				{
					newT.Users_failedLoginDateTime=(DateTime?)assignVar(dr["Users_failedLoginDateTime"],"DateTime?");
				}
				if(dr["Users_firstName"]!=DBNull.Value)
				{
					newT.Users_firstName=(String)assignVar(dr["Users_firstName"],"string");
				}
				if(dr["Users_inactive"]!=DBNull.Value)
				{
					newT.Users_inactive=(Boolean)assignVar(dr["Users_inactive"],"bool");
				}
				if(dr["Users_isApprover"]!=DBNull.Value)
				{
					newT.Users_isApprover=(Boolean)assignVar(dr["Users_isApprover"],"bool");
				}
				if(dr["Users_isDocumentOwner"]!=DBNull.Value)
				{
					newT.Users_isDocumentOwner=(Boolean)assignVar(dr["Users_isDocumentOwner"],"bool");
				}
				if(dr["Users_isLoggedIn"]!=DBNull.Value)
				{
					newT.Users_isLoggedIn=(Boolean)assignVar(dr["Users_isLoggedIn"],"bool");
				}
				if(dr["Users_isReviewer"]!=DBNull.Value)
				{
					newT.Users_isReviewer=(Boolean)assignVar(dr["Users_isReviewer"],"bool");
				}
				if(dr["Users_languageCode"]!=DBNull.Value)
				{
					newT.Users_languageCode=(String)assignVar(dr["Users_languageCode"],"string");
				}
				if(dr["Users_lastName"]!=DBNull.Value)
				{
					newT.Users_lastName=(String)assignVar(dr["Users_lastName"],"string");
				}
				if(dr["Users_lastPasswordUpdated"]!=DBNull.Value)
				{
					newT.Users_lastPasswordUpdated=(DateTime?)assignVar(dr["Users_lastPasswordUpdated"],"DateTime?");
				}
				if(dr["Users_lockout"]!=DBNull.Value)
				{
					newT.Users_lockout=(Boolean)assignVar(dr["Users_lockout"],"bool");
				}
				if(dr["Users_loggedInSessionID"]!=DBNull.Value)
				{
					newT.Users_loggedInSessionID=(String)assignVar(dr["Users_loggedInSessionID"],"string");
				}
				if(dr["Users_loginDateTime"]!=DBNull.Value)
				{
					newT.Users_loginDateTime=(DateTime?)assignVar(dr["Users_loginDateTime"],"DateTime?");
				}
				if(dr["Users_manualInput"]!=DBNull.Value)
				{
					newT.Users_manualInput=(Boolean)assignVar(dr["Users_manualInput"],"bool");
				}
				if(dr["Users_middleName"]!=DBNull.Value)
				{
					newT.Users_middleName=(String)assignVar(dr["Users_middleName"],"string");
				}
				if(dr["Users_pageAccessDateTime"]!=DBNull.Value)
				{
					newT.Users_pageAccessDateTime=(DateTime?)assignVar(dr["Users_pageAccessDateTime"],"DateTime?");
				}
				if(dr["Users_password"]!=DBNull.Value)
				{
					newT.Users_password=(String)assignVar(dr["Users_password"],"string");
				}
				if(dr["Users_reminderEmailSent"]!=DBNull.Value)
				{
					newT.Users_reminderEmailSent=(DateTime?)assignVar(dr["Users_reminderEmailSent"],"DateTime?");
				}
				if(dr["Users_timeFormat"]!=DBNull.Value)
				{
					newT.Users_timeFormat=(String)assignVar(dr["Users_timeFormat"],"string");
				}
				if(dr["Users_timeZone"]!=DBNull.Value)
				{
					newT.Users_timeZone=(String)assignVar(dr["Users_timeZone"],"string");
				}
				if(dr["Users_titleChanged"]!=DBNull.Value)
				{
					newT.Users_titleChanged=(Boolean)assignVar(dr["Users_titleChanged"],"bool");
				}
				if(dr["Users_userID"]!=DBNull.Value)
				{
					newT.Users_userID=(Int32)assignVar(dr["Users_userID"],"int");
				}
				if(dr["Users_username"]!=DBNull.Value)
				{
					newT.Users_username=(String)assignVar(dr["Users_username"],"string");
				}

				// The object is appended only after every column is copied. A conversion that
				// throws for any column stops loadData before the partly filled object reaches the
				// list, and rows already added by this call stay in it.
				collectionItems.Add(newT);
			}
		}
		/// <summary>
		/// Returns the internal list itself, not a copy, so changes the caller makes to it are seen
		/// by this instance and by later getArrayList calls. It stays empty until loadData finds
		/// rows.
		/// </summary>
		public ArrayList getArrayList()
		{
			return collectionItems;
		}

	}


}
