/*
 * Looks up one row of a join between the Log and Users tables, where each log row's UserID1 points
 * at a user, using the values a caller has assigned as filters. The class wraps one LogEntity and
 * one UsersEntity, and exposes each of their columns as a prefixed property. A property setter
 * writes the value into the entity and sets a matching flag. loadData turns every flagged field
 * into an equality test joined with "and", runs the query through DB.getDataSet, and copies the
 * non-null columns of the first returned row back into the same two entities. Callers set the
 * filter properties first, then call loadData, then read the properties or take the entities
 * through getUsersObject and getLogObject.
 */
using System;
using System.Data;
using EVVOZO.Bll;

namespace EVVOZO.Dal
{
	public class Log_Users_UserID1 {
	    /// <summary>
	    /// One flag per exposed column, all false after construction. Only a setter sets a flag,
	    /// and nothing in the class clears one, so a field stays in every later where clause once
	    /// it has been assigned. loadData writes loaded values straight into the entities without
	    /// touching these flags.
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
		/// These two entities hold the filter values before loadData runs and the loaded row after
		/// it. Every property reads and writes them directly, and the getters at the end of the
		/// class hand them out.
		/// </summary>
		private LogEntity _Log;
		private UsersEntity _Users;

		/// <summary>
		/// Every property follows this pattern: the getter returns the entity field, and the setter
		/// stores the value and marks the field as a filter. Assigning a value equal to the current
		/// default still adds a filter. For example, setting Log_action to "x" adds Log.action
		/// compared with DB.fixQuotes("x").
		/// </summary>
		public string Log_action {
			get { return _Log.action; }
			set { _Log.action = value; Log_actionChanged = true; }
		}

		public string Log_assnType {
			get { return _Log.assnType; }
			set { _Log.assnType = value; Log_assnTypeChanged = true; }
		}

		/// <summary>
		/// Integer properties become unquoted numeric comparisons in loadData. Setting
		/// Log_documentID1 = 0 therefore filters on Log.documentID1=0. It does not mean "no
		/// filter".
		/// </summary>
		public int Log_documentID1 {
			get { return _Log.documentID1; }
			set { _Log.documentID1 = value; Log_documentID1Changed = true; }
		}

		public int Log_documentID2 {
			get { return _Log.documentID2; }
			set { _Log.documentID2 = value; Log_documentID2Changed = true; }
		}

		public int Log_doneByUserID {
			get { return _Log.doneByUserID; }
			set { _Log.doneByUserID = value; Log_doneByUserIDChanged = true; }
		}

		public int Log_groupID1 {
			get { return _Log.groupID1; }
			set { _Log.groupID1 = value; Log_groupID1Changed = true; }
		}

		public int Log_groupID2 {
			get { return _Log.groupID2; }
			set { _Log.groupID2 = value; Log_groupID2Changed = true; }
		}

		public int Log_logID {
			get { return _Log.logID; }
			set { _Log.logID = value; Log_logIDChanged = true; }
		}

		/// <summary>
		/// Nullable date properties are passed to DB.fixQuotes when the filter is built, with the
		/// nullable value as it stands.
		/// </summary>
		public DateTime? Log_occuredDateTime {
			get { return _Log.occuredDateTime; }
			set { _Log.occuredDateTime = value; Log_occuredDateTimeChanged = true; }
		}

		public string Log_relationship {
			get { return _Log.relationship; }
			set { _Log.relationship = value; Log_relationshipChanged = true; }
		}

		public string Log_textValue {
			get { return _Log.textValue; }
			set { _Log.textValue = value; Log_textValueChanged = true; }
		}

		public int Log_userID1 {
			get { return _Log.userID1; }
			set { _Log.userID1 = value; Log_userID1Changed = true; }
		}

		public int Log_userID2 {
			get { return _Log.userID2; }
			set { _Log.userID2 = value; Log_userID2Changed = true; }
		}

		/// <summary>
		/// Boolean properties filter as 1 or 0 in loadData. A false value also matches rows where
		/// the column is null, so setting this to false selects users whose flag is 0 or missing.
		/// </summary>
		public bool Users_alwaysApprover {
			get { return _Users.alwaysApprover; }
			set { _Users.alwaysApprover = value; Users_alwaysApproverChanged = true; }
		}

		public bool Users_alwaysReviewer {
			get { return _Users.alwaysReviewer; }
			set { _Users.alwaysReviewer = value; Users_alwaysReviewerChanged = true; }
		}

		public bool Users_archived {
			get { return _Users.archived; }
			set { _Users.archived = value; Users_archivedChanged = true; }
		}

		public string Users_changePasswordAuthString {
			get { return _Users.changePasswordAuthString; }
			set { _Users.changePasswordAuthString = value; Users_changePasswordAuthStringChanged = true; }
		}

		public string Users_customUniqueID {
			get { return _Users.customUniqueID; }
			set { _Users.customUniqueID = value; Users_customUniqueIDChanged = true; }
		}

		public string Users_dateFormat {
			get { return _Users.dateFormat; }
			set { _Users.dateFormat = value; Users_dateFormatChanged = true; }
		}

		public DateTime? Users_dateImported {
			get { return _Users.dateImported; }
			set { _Users.dateImported = value; Users_dateImportedChanged = true; }
		}

		public string Users_defaultFilter {
			get { return _Users.defaultFilter; }
			set { _Users.defaultFilter = value; Users_defaultFilterChanged = true; }
		}

		public string Users_defaultSort {
			get { return _Users.defaultSort; }
			set { _Users.defaultSort = value; Users_defaultSortChanged = true; }
		}

		public bool Users_deleted {
			get { return _Users.deleted; }
			set { _Users.deleted = value; Users_deletedChanged = true; }
		}

		public string Users_email {
			get { return _Users.email; }
			set { _Users.email = value; Users_emailChanged = true; }
		}

		public int Users_failedLoginCt {
			get { return _Users.failedLoginCt; }
			set { _Users.failedLoginCt = value; Users_failedLoginCtChanged = true; }
		}

		public DateTime? Users_failedLoginDateTime {
			get { return _Users.failedLoginDateTime; }
			set { _Users.failedLoginDateTime = value; Users_failedLoginDateTimeChanged = true; }
		}

		public string Users_firstName {
			get { return _Users.firstName; }
			set { _Users.firstName = value; Users_firstNameChanged = true; }
		}

		public bool Users_inactive {
			get { return _Users.inactive; }
			set { _Users.inactive = value; Users_inactiveChanged = true; }
		}

		public bool Users_isApprover {
			get { return _Users.isApprover; }
			set { _Users.isApprover = value; Users_isApproverChanged = true; }
		}

		public bool Users_isDocumentOwner {
			get { return _Users.isDocumentOwner; }
			set { _Users.isDocumentOwner = value; Users_isDocumentOwnerChanged = true; }
		}

		public bool Users_isLoggedIn {
			get { return _Users.isLoggedIn; }
			set { _Users.isLoggedIn = value; Users_isLoggedInChanged = true; }
		}

		public bool Users_isReviewer {
			get { return _Users.isReviewer; }
			set { _Users.isReviewer = value; Users_isReviewerChanged = true; }
		}

		public string Users_languageCode {
			get { return _Users.languageCode; }
			set { _Users.languageCode = value; Users_languageCodeChanged = true; }
		}

		public string Users_lastName {
			get { return _Users.lastName; }
			set { _Users.lastName = value; Users_lastNameChanged = true; }
		}

		public DateTime? Users_lastPasswordUpdated {
			get { return _Users.lastPasswordUpdated; }
			set { _Users.lastPasswordUpdated = value; Users_lastPasswordUpdatedChanged = true; }
		}

		public bool Users_lockout {
			get { return _Users.lockout; }
			set { _Users.lockout = value; Users_lockoutChanged = true; }
		}

		public string Users_loggedInSessionID {
			get { return _Users.loggedInSessionID; }
			set { _Users.loggedInSessionID = value; Users_loggedInSessionIDChanged = true; }
		}

		public DateTime? Users_loginDateTime {
			get { return _Users.loginDateTime; }
			set { _Users.loginDateTime = value; Users_loginDateTimeChanged = true; }
		}

		public bool Users_manualInput {
			get { return _Users.manualInput; }
			set { _Users.manualInput = value; Users_manualInputChanged = true; }
		}

		public string Users_middleName {
			get { return _Users.middleName; }
			set { _Users.middleName = value; Users_middleNameChanged = true; }
		}

		public DateTime? Users_pageAccessDateTime {
			get { return _Users.pageAccessDateTime; }
			set { _Users.pageAccessDateTime = value; Users_pageAccessDateTimeChanged = true; }
		}

		public string Users_password {
			get { return _Users.password; }
			set { _Users.password = value; Users_passwordChanged = true; }
		}

		public DateTime? Users_reminderEmailSent {
			get { return _Users.reminderEmailSent; }
			set { _Users.reminderEmailSent = value; Users_reminderEmailSentChanged = true; }
		}

		public string Users_timeFormat {
			get { return _Users.timeFormat; }
			set { _Users.timeFormat = value; Users_timeFormatChanged = true; }
		}

		public string Users_timeZone {
			get { return _Users.timeZone; }
			set { _Users.timeZone = value; Users_timeZoneChanged = true; }
		}

		public bool Users_titleChanged {
			get { return _Users.titleChanged; }
			set { _Users.titleChanged = value; Users_titleChangedChanged = true; }
		}

		/// <summary>
		/// Users_userID filters on the Users side of the join. Because the join condition is
		/// Log.UserID1 = Users.UserID, this has the same effect as filtering on Log_userID1 with
		/// the same number.
		/// </summary>
		public int Users_userID {
			get { return _Users.userID; }
			set { _Users.userID = value; Users_userIDChanged = true; }
		}

		public string Users_username {
			get { return _Users.username; }
			set { _Users.username = value; Users_usernameChanged = true; }
		}

		/// <summary>
		/// Starts with fresh, empty entities and every flag false, so calling loadData straight
		/// away builds no where clause and loads the first row of the whole join.
		/// </summary>
		public Log_Users_UserID1() {
			_Log = new LogEntity();
			_Users = new UsersEntity();
		}

		/// <summary>
		/// Same as loadData with an empty order string, which IsNullOrEmpty treats as no order by
		/// clause.
		/// </summary>
		public void loadData() 	{
			loadData( "");
		}

		/// <summary>
		/// Converts one raw column value to the form the caller casts it to. The expectedType
		/// argument is matched as a literal string, and the callers in loadData pass "bool",
		/// "DateTime?", "int" and "string". The last two fall through to the default case
		/// unchanged. fromValue must not be null, since every branch calls ToString on it or hands
		/// it back for a cast. loadData only calls this after ruling out DBNull.
		/// </summary>
		private object assignVar(object fromValue, string expectedType) {
			object toValue = null;
			switch (expectedType) {
				// Booleans accept either a numeric or a textual form. "1" and any casing of "true"
				// give true, and everything else gives false. For example, "0" gives false, "True"
				// gives true, and "yes" gives false.
				case "bool":
					if (fromValue.ToString()=="1" || fromValue.ToString().ToLower()=="true") {
						toValue = true;
					} else {
						toValue = false;
					}
					break;
				case "DateTime?":
					// This one literal string for a zero date is mapped to null instead of being
					// parsed. The comparison is exact text, so any other formatting of the same
					// value goes on to DateTime.Parse.
					if (fromValue.ToString()=="0/0/0000 0:00:00 AM") {
						toValue = null;
					} else {
						// DateTime.Parse reads the text with the current culture's date rules, so
						// the same value can parse differently under a different culture setting.
						toValue = DateTime.Parse(fromValue.ToString());
					}
					break;
				// The object is returned as it came from the DataSet. The caller's cast then needs
				// the runtime type to match exactly: unboxing with (int) requires a boxed Int32,
				// and (string) requires a string.
				default:
					toValue = fromValue;
					break;
			}
			return toValue;
		}

		/// <summary>
		/// Builds a query-by-example search: each flagged field adds one "column=value and "
		/// fragment, in the fixed order of the checks below. For example, with only Log_logID set
		/// to 5 and Users_deleted set to false, the clause ends up as " where Log.logID=5 and
		/// (Users.deleted=0 or Users.deleted is null) ". orderByField is appended as raw text after
		/// "order by", so it must be a column expression valid for this join.
		/// </summary>
		public void loadData(string orderByField) {
	    	string whereClause = "";
			// String filters go through DB.fixQuotes before being placed after the equals sign,
			// with no quotes added here. The format string relies on whatever fixQuotes returns
			// being usable as a SQL literal.
			if (Log_actionChanged == true) {
				whereClause += string.Format("Log.action={0} and ", DB.fixQuotes(_Log.action));
			}
			if (Log_assnTypeChanged == true) {
				whereClause += string.Format("Log.assnType={0} and ", DB.fixQuotes(_Log.assnType));
			}
			if (Log_documentID1Changed == true) {
				// Integers are formatted straight into the SQL text with no quoting, using
				// string.Format's current-culture integer formatting.
				whereClause += string.Format("Log.documentID1={0} and ", _Log.documentID1);
			}
			if (Log_documentID2Changed == true) {
				whereClause += string.Format("Log.documentID2={0} and ", _Log.documentID2);
			}
			if (Log_doneByUserIDChanged == true) {
				whereClause += string.Format("Log.doneByUserID={0} and ", _Log.doneByUserID);
			}
			if (Log_groupID1Changed == true) {
				whereClause += string.Format("Log.groupID1={0} and ", _Log.groupID1);
			}
			if (Log_groupID2Changed == true) {
				whereClause += string.Format("Log.groupID2={0} and ", _Log.groupID2);
			}
			if (Log_logIDChanged == true) {
				whereClause += string.Format("Log.logID={0} and ", _Log.logID);
			}
			// Date filters compare for exact equality with the stored column value, so a date
			// filter only matches rows whose stored value equals the one assigned.
			if (Log_occuredDateTimeChanged == true) {
				whereClause += string.Format("Log.occuredDateTime={0} and ", DB.fixQuotes(_Log.occuredDateTime));
			}
			if (Log_relationshipChanged == true) {
				whereClause += string.Format("Log.relationship={0} and ", DB.fixQuotes(_Log.relationship));
			}
			if (Log_textValueChanged == true) {
				whereClause += string.Format("Log.textValue={0} and ", DB.fixQuotes(_Log.textValue));
			}
			if (Log_userID1Changed == true) {
				whereClause += string.Format("Log.userID1={0} and ", _Log.userID1);
			}
			if (Log_userID2Changed == true) {
				whereClause += string.Format("Log.userID2={0} and ", _Log.userID2);
			}
			// Each boolean filter has two shapes. False becomes "(col=0 or col is null)", so rows
			// that never had the flag set count as false. True becomes "col=1" and excludes nulls.
			// Convert.ToInt32 maps false to 0 and true to 1.
			if (Users_alwaysApproverChanged == true) {
				if (_Users.alwaysApprover==false) {
					whereClause += string.Format("(Users.alwaysApprover={0} or Users.alwaysApprover is null) and ", Convert.ToInt32(_Users.alwaysApprover));
				} else {
					whereClause += string.Format("Users.alwaysApprover={0} and ", Convert.ToInt32(_Users.alwaysApprover));
				}
			}
			if (Users_alwaysReviewerChanged == true) {
				if (_Users.alwaysReviewer==false) {
					whereClause += string.Format("(Users.alwaysReviewer={0} or Users.alwaysReviewer is null) and ", Convert.ToInt32(_Users.alwaysReviewer));
				} else {
					whereClause += string.Format("Users.alwaysReviewer={0} and ", Convert.ToInt32(_Users.alwaysReviewer));
				}
			}
			if (Users_archivedChanged == true) {
				if (_Users.archived==false) {
					whereClause += string.Format("(Users.archived={0} or Users.archived is null) and ", Convert.ToInt32(_Users.archived));
				} else {
					whereClause += string.Format("Users.archived={0} and ", Convert.ToInt32(_Users.archived));
				}
			}
			// The Users string columns below follow the same pattern as the Log strings: each
			// value is passed to DB.fixQuotes and compared for equality.
			if (Users_changePasswordAuthStringChanged == true) {
				whereClause += string.Format("Users.changePasswordAuthString={0} and ", DB.fixQuotes(_Users.changePasswordAuthString));
			}
			if (Users_customUniqueIDChanged == true) {
				whereClause += string.Format("Users.customUniqueID={0} and ", DB.fixQuotes(_Users.customUniqueID));
			}
			if (Users_dateFormatChanged == true) {
				whereClause += string.Format("Users.dateFormat={0} and ", DB.fixQuotes(_Users.dateFormat));
			}
			if (Users_dateImportedChanged == true) {
				whereClause += string.Format("Users.dateImported={0} and ", DB.fixQuotes(_Users.dateImported));
			}
			if (Users_defaultFilterChanged == true) {
				whereClause += string.Format("Users.defaultFilter={0} and ", DB.fixQuotes(_Users.defaultFilter));
			}
			if (Users_defaultSortChanged == true) {
				whereClause += string.Format("Users.defaultSort={0} and ", DB.fixQuotes(_Users.defaultSort));
			}
			if (Users_deletedChanged == true) {
				if (_Users.deleted==false) {
					whereClause += string.Format("(Users.deleted={0} or Users.deleted is null) and ", Convert.ToInt32(_Users.deleted));
				} else {
					whereClause += string.Format("Users.deleted={0} and ", Convert.ToInt32(_Users.deleted));
				}
			}
			if (Users_emailChanged == true) {
				whereClause += string.Format("Users.email={0} and ", DB.fixQuotes(_Users.email));
			}
			// failedLoginCt is the only integer column on the Users side besides userID, and it is
			// compared unquoted like the Log integers.
			if (Users_failedLoginCtChanged == true) {
				whereClause += string.Format("Users.failedLoginCt={0} and ", _Users.failedLoginCt);
			}
			if (Users_failedLoginDateTimeChanged == true) {
				whereClause += string.Format("Users.failedLoginDateTime={0} and ", DB.fixQuotes(_Users.failedLoginDateTime));
			}
			if (Users_firstNameChanged == true) {
				whereClause += string.Format("Users.firstName={0} and ", DB.fixQuotes(_Users.firstName));
			}
			if (Users_inactiveChanged == true) {
				if (_Users.inactive==false) {
					whereClause += string.Format("(Users.inactive={0} or Users.inactive is null) and ", Convert.ToInt32(_Users.inactive));
				} else {
					whereClause += string.Format("Users.inactive={0} and ", Convert.ToInt32(_Users.inactive));
				}
			}
			if (Users_isApproverChanged == true) {
				if (_Users.isApprover==false) {
					whereClause += string.Format("(Users.isApprover={0} or Users.isApprover is null) and ", Convert.ToInt32(_Users.isApprover));
				} else {
					whereClause += string.Format("Users.isApprover={0} and ", Convert.ToInt32(_Users.isApprover));
				}
			}
			if (Users_isDocumentOwnerChanged == true) {
				if (_Users.isDocumentOwner==false) {
					whereClause += string.Format("(Users.isDocumentOwner={0} or Users.isDocumentOwner is null) and ", Convert.ToInt32(_Users.isDocumentOwner));
				} else {
					whereClause += string.Format("Users.isDocumentOwner={0} and ", Convert.ToInt32(_Users.isDocumentOwner));
				}
			}
			if (Users_isLoggedInChanged == true) {
				if (_Users.isLoggedIn==false) {
					whereClause += string.Format("(Users.isLoggedIn={0} or Users.isLoggedIn is null) and ", Convert.ToInt32(_Users.isLoggedIn));
				} else {
					whereClause += string.Format("Users.isLoggedIn={0} and ", Convert.ToInt32(_Users.isLoggedIn));
				}
			}
			if (Users_isReviewerChanged == true) {
				if (_Users.isReviewer==false) {
					whereClause += string.Format("(Users.isReviewer={0} or Users.isReviewer is null) and ", Convert.ToInt32(_Users.isReviewer));
				} else {
					whereClause += string.Format("Users.isReviewer={0} and ", Convert.ToInt32(_Users.isReviewer));
				}
			}
			if (Users_languageCodeChanged == true) {
				whereClause += string.Format("Users.languageCode={0} and ", DB.fixQuotes(_Users.languageCode));
			}
			if (Users_lastNameChanged == true) {
				whereClause += string.Format("Users.lastName={0} and ", DB.fixQuotes(_Users.lastName));
			}
			if (Users_lastPasswordUpdatedChanged == true) {
				whereClause += string.Format("Users.lastPasswordUpdated={0} and ", DB.fixQuotes(_Users.lastPasswordUpdated));
			}
			if (Users_lockoutChanged == true) {
				if (_Users.lockout==false) {
					whereClause += string.Format("(Users.lockout={0} or Users.lockout is null) and ", Convert.ToInt32(_Users.lockout));
				} else {
					whereClause += string.Format("Users.lockout={0} and ", Convert.ToInt32(_Users.lockout));
				}
			}
			if (Users_loggedInSessionIDChanged == true) {
				whereClause += string.Format("Users.loggedInSessionID={0} and ", DB.fixQuotes(_Users.loggedInSessionID));
			}
			if (Users_loginDateTimeChanged == true) {
				whereClause += string.Format("Users.loginDateTime={0} and ", DB.fixQuotes(_Users.loginDateTime));
			}
			if (Users_manualInputChanged == true) {
				if (_Users.manualInput==false) {
					whereClause += string.Format("(Users.manualInput={0} or Users.manualInput is null) and ", Convert.ToInt32(_Users.manualInput));
				} else {
					whereClause += string.Format("Users.manualInput={0} and ", Convert.ToInt32(_Users.manualInput));
				}
			}
			if (Users_middleNameChanged == true) {
				whereClause += string.Format("Users.middleName={0} and ", DB.fixQuotes(_Users.middleName));
			}
			if (Users_pageAccessDateTimeChanged == true) {
				whereClause += string.Format("Users.pageAccessDateTime={0} and ", DB.fixQuotes(_Users.pageAccessDateTime));
			}
			// This filter compares the password column with the assigned text as it is, so the
			// value given must be in the same form as the stored one for a row to match.
			if (Users_passwordChanged == true) {
				whereClause += string.Format("Users.password={0} and ", DB.fixQuotes(_Users.password));
			}
			if (Users_reminderEmailSentChanged == true) {
				whereClause += string.Format("Users.reminderEmailSent={0} and ", DB.fixQuotes(_Users.reminderEmailSent));
			}
			if (Users_timeFormatChanged == true) {
				whereClause += string.Format("Users.timeFormat={0} and ", DB.fixQuotes(_Users.timeFormat));
			}
			if (Users_timeZoneChanged == true) {
				whereClause += string.Format("Users.timeZone={0} and ", DB.fixQuotes(_Users.timeZone));
			}
			if (Users_titleChangedChanged == true) {
				if (_Users.titleChanged==false) {
					whereClause += string.Format("(Users.titleChanged={0} or Users.titleChanged is null) and ", Convert.ToInt32(_Users.titleChanged));
				} else {
					whereClause += string.Format("Users.titleChanged={0} and ", Convert.ToInt32(_Users.titleChanged));
				}
			}
			// userID is compared unquoted as an integer, like the Log integer columns.
			if (Users_userIDChanged == true) {
				whereClause += string.Format("Users.userID={0} and ", _Users.userID);
			}
			if (Users_usernameChanged == true) {
				whereClause += string.Format("Users.username={0} and ", DB.fixQuotes(_Users.username));
			}
			// Every fragment ends in " and ", and removing the last four characters drops "and "
			// but keeps the space before it. For example, "Log.logID=5 and " (16 characters)
			// becomes "Log.logID=5 ". If no flag was set the string is empty, the test fails, and
			// no where keyword is added.
			if (whereClause.Length > 4) {
				whereClause = " where " + whereClause.Substring(0, whereClause.Length - 4);
			}
			// The order by clause is added after the where clause, or on its own when there is no
			// filter. It affects which row counts as first and therefore which row gets loaded.
			if (!string.IsNullOrEmpty(orderByField)) {
				whereClause += " order by " + orderByField;
			}

			// Each column is aliased with its table prefix, Log_ or Users_. This keeps the two
			// tables' column names apart in the result and matches the names read back below. The
			// inner join drops log rows whose UserID1 has no matching user.
			string sql=string.Format(@"select Log.action as Log_action,Log.assnType as Log_assnType,Log.documentID1 as Log_documentID1,Log.documentID2 as Log_documentID2,Log.doneByUserID as Log_doneByUserID,Log.groupID1 as Log_groupID1,Log.groupID2 as Log_groupID2,Log.logID as Log_logID,Log.occuredDateTime as Log_occuredDateTime,Log.relationship as Log_relationship,Log.textValue as Log_textValue,Log.userID1 as Log_userID1,Log.userID2 as Log_userID2,Users.alwaysApprover as Users_alwaysApprover,Users.alwaysReviewer as Users_alwaysReviewer,Users.archived as Users_archived,Users.changePasswordAuthString as Users_changePasswordAuthString,Users.customUniqueID as Users_customUniqueID,Users.dateFormat as Users_dateFormat,Users.dateImported as Users_dateImported,Users.defaultFilter as Users_defaultFilter,Users.defaultSort as Users_defaultSort,Users.deleted as Users_deleted,Users.email as Users_email,Users.failedLoginCt as Users_failedLoginCt,Users.failedLoginDateTime as Users_failedLoginDateTime,Users.firstName as Users_firstName,Users.inactive as Users_inactive,Users.isApprover as Users_isApprover,Users.isDocumentOwner as Users_isDocumentOwner,Users.isLoggedIn as Users_isLoggedIn,Users.isReviewer as Users_isReviewer,Users.languageCode as Users_languageCode,Users.lastName as Users_lastName,Users.lastPasswordUpdated as Users_lastPasswordUpdated,Users.lockout as Users_lockout,Users.loggedInSessionID as Users_loggedInSessionID,Users.loginDateTime as Users_loginDateTime,Users.manualInput as Users_manualInput,Users.middleName as Users_middleName,Users.pageAccessDateTime as Users_pageAccessDateTime,Users.password as Users_password,Users.reminderEmailSent as Users_reminderEmailSent,Users.timeFormat as Users_timeFormat,Users.timeZone as Users_timeZone,Users.titleChanged as Users_titleChanged,Users.userID as Users_userID,Users.username as Users_username from Log inner join Users on Log.UserID1 = Users.UserID {0}", whereClause);
		    DataSet ds = DB.getDataSet(sql);
			// The code reads the result table by the name "ds". Only row 0 is used, so when
			// several rows match, the rest are ignored. When no row matches, both entities keep
			// the values they held before the call, including the filter values, and nothing tells
			// the caller the search found nothing.
			if (ds.Tables["ds"].Rows.Count >0) {
				// A null column is skipped rather than assigned. The entity field then keeps its
				// earlier value, such as a filter the caller set or the default from construction,
				// instead of being cleared.
				if (ds.Tables["ds"].Rows[0]["Log_action"] != System.DBNull.Value) {
					// Values are written into the entity fields directly, not through the
					// properties. This leaves the changed flags exactly as the caller left them,
					// so the loaded row does not add new filters to a later loadData call.
					_Log.action = (string)assignVar(ds.Tables["ds"].Rows[0]["Log_action"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["Log_assnType"] != System.DBNull.Value) {
					_Log.assnType = (string)assignVar(ds.Tables["ds"].Rows[0]["Log_assnType"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["Log_documentID1"] != System.DBNull.Value) {
					// The "int" argument sends the value through assignVar's default case. The
					// (int) cast then needs the column to arrive as a boxed Int32.
					_Log.documentID1 = (int)assignVar(ds.Tables["ds"].Rows[0]["Log_documentID1"], "int");
				}
				if (ds.Tables["ds"].Rows[0]["Log_documentID2"] != System.DBNull.Value) {
					_Log.documentID2 = (int)assignVar(ds.Tables["ds"].Rows[0]["Log_documentID2"], "int");
				}
				if (ds.Tables["ds"].Rows[0]["Log_doneByUserID"] != System.DBNull.Value) {
					_Log.doneByUserID = (int)assignVar(ds.Tables["ds"].Rows[0]["Log_doneByUserID"], "int");
				}
				if (ds.Tables["ds"].Rows[0]["Log_groupID1"] != System.DBNull.Value) {
					_Log.groupID1 = (int)assignVar(ds.Tables["ds"].Rows[0]["Log_groupID1"], "int");
				}
				if (ds.Tables["ds"].Rows[0]["Log_groupID2"] != System.DBNull.Value) {
					_Log.groupID2 = (int)assignVar(ds.Tables["ds"].Rows[0]["Log_groupID2"], "int");
				}
				if (ds.Tables["ds"].Rows[0]["Log_logID"] != System.DBNull.Value) {
					_Log.logID = (int)assignVar(ds.Tables["ds"].Rows[0]["Log_logID"], "int");
				}
				if (ds.Tables["ds"].Rows[0]["Log_occuredDateTime"] != System.DBNull.Value) {
					// The cast to DateTime? accepts both results of assignVar: null for the
					// zero-date string, or a parsed DateTime.
					_Log.occuredDateTime = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Log_occuredDateTime"], "DateTime?");
				}
				if (ds.Tables["ds"].Rows[0]["Log_relationship"] != System.DBNull.Value) {
					_Log.relationship = (string)assignVar(ds.Tables["ds"].Rows[0]["Log_relationship"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["Log_textValue"] != System.DBNull.Value) {
					_Log.textValue = (string)assignVar(ds.Tables["ds"].Rows[0]["Log_textValue"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["Log_userID1"] != System.DBNull.Value) {
					_Log.userID1 = (int)assignVar(ds.Tables["ds"].Rows[0]["Log_userID1"], "int");
				}
				if (ds.Tables["ds"].Rows[0]["Log_userID2"] != System.DBNull.Value) {
					_Log.userID2 = (int)assignVar(ds.Tables["ds"].Rows[0]["Log_userID2"], "int");
				}
				if (ds.Tables["ds"].Rows[0]["Users_alwaysApprover"] != System.DBNull.Value) {
					// Boolean columns go through assignVar's text test. A stored 1 or true becomes
					// true, and any other non-null value becomes false.
					_Users.alwaysApprover = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_alwaysApprover"], "bool");
				}
				if (ds.Tables["ds"].Rows[0]["Users_alwaysReviewer"] != System.DBNull.Value) {
					_Users.alwaysReviewer = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_alwaysReviewer"], "bool");
				}
				if (ds.Tables["ds"].Rows[0]["Users_archived"] != System.DBNull.Value) {
					_Users.archived = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_archived"], "bool");
				}
				if (ds.Tables["ds"].Rows[0]["Users_changePasswordAuthString"] != System.DBNull.Value) {
					_Users.changePasswordAuthString = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_changePasswordAuthString"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["Users_customUniqueID"] != System.DBNull.Value) {
					_Users.customUniqueID = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_customUniqueID"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["Users_dateFormat"] != System.DBNull.Value) {
					_Users.dateFormat = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_dateFormat"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["Users_dateImported"] != System.DBNull.Value) {
					_Users.dateImported = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Users_dateImported"], "DateTime?");
				}
				if (ds.Tables["ds"].Rows[0]["Users_defaultFilter"] != System.DBNull.Value) {
					_Users.defaultFilter = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_defaultFilter"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["Users_defaultSort"] != System.DBNull.Value) {
					_Users.defaultSort = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_defaultSort"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["Users_deleted"] != System.DBNull.Value) {
					_Users.deleted = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_deleted"], "bool");
				}
				if (ds.Tables["ds"].Rows[0]["Users_email"] != System.DBNull.Value) {
					_Users.email = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_email"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["Users_failedLoginCt"] != System.DBNull.Value) {
					_Users.failedLoginCt = (int)assignVar(ds.Tables["ds"].Rows[0]["Users_failedLoginCt"], "int");
				}
				if (ds.Tables["ds"].Rows[0]["Users_failedLoginDateTime"] != System.DBNull.Value) {
					_Users.failedLoginDateTime = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Users_failedLoginDateTime"], "DateTime?");
				}
				if (ds.Tables["ds"].Rows[0]["Users_firstName"] != System.DBNull.Value) {
					_Users.firstName = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_firstName"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["Users_inactive"] != System.DBNull.Value) {
					_Users.inactive = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_inactive"], "bool");
				}
				if (ds.Tables["ds"].Rows[0]["Users_isApprover"] != System.DBNull.Value) {
					_Users.isApprover = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_isApprover"], "bool");
				}
				if (ds.Tables["ds"].Rows[0]["Users_isDocumentOwner"] != System.DBNull.Value) {
					_Users.isDocumentOwner = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_isDocumentOwner"], "bool");
				}
				if (ds.Tables["ds"].Rows[0]["Users_isLoggedIn"] != System.DBNull.Value) {
					_Users.isLoggedIn = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_isLoggedIn"], "bool");
				}
				if (ds.Tables["ds"].Rows[0]["Users_isReviewer"] != System.DBNull.Value) {
					_Users.isReviewer = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_isReviewer"], "bool");
				}
				if (ds.Tables["ds"].Rows[0]["Users_languageCode"] != System.DBNull.Value) {
					_Users.languageCode = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_languageCode"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["Users_lastName"] != System.DBNull.Value) {
					_Users.lastName = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_lastName"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["Users_lastPasswordUpdated"] != System.DBNull.Value) {
					_Users.lastPasswordUpdated = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Users_lastPasswordUpdated"], "DateTime?");
				}
				if (ds.Tables["ds"].Rows[0]["Users_lockout"] != System.DBNull.Value) {
					_Users.lockout = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_lockout"], "bool");
				}
				if (ds.Tables["ds"].Rows[0]["Users_loggedInSessionID"] != System.DBNull.Value) {
					_Users.loggedInSessionID = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_loggedInSessionID"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["Users_loginDateTime"] != System.DBNull.Value) {
					_Users.loginDateTime = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Users_loginDateTime"], "DateTime?");
				}
				if (ds.Tables["ds"].Rows[0]["Users_manualInput"] != System.DBNull.Value) {
					_Users.manualInput = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_manualInput"], "bool");
				}
				if (ds.Tables["ds"].Rows[0]["Users_middleName"] != System.DBNull.Value) {
					_Users.middleName = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_middleName"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["Users_pageAccessDateTime"] != System.DBNull.Value) {
					_Users.pageAccessDateTime = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Users_pageAccessDateTime"], "DateTime?");
				}
				if (ds.Tables["ds"].Rows[0]["Users_password"] != System.DBNull.Value) {
					_Users.password = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_password"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["Users_reminderEmailSent"] != System.DBNull.Value) {
					_Users.reminderEmailSent = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Users_reminderEmailSent"], "DateTime?");
				}
				if (ds.Tables["ds"].Rows[0]["Users_timeFormat"] != System.DBNull.Value) {
					_Users.timeFormat = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_timeFormat"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["Users_timeZone"] != System.DBNull.Value) {
					_Users.timeZone = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_timeZone"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["Users_titleChanged"] != System.DBNull.Value) {
					_Users.titleChanged = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_titleChanged"], "bool");
				}
				if (ds.Tables["ds"].Rows[0]["Users_userID"] != System.DBNull.Value) {
					// Because of the join condition, this loaded value equals the loaded
					// Log_userID1 of the same row.
					_Users.userID = (int)assignVar(ds.Tables["ds"].Rows[0]["Users_userID"], "int");
				}
				if (ds.Tables["ds"].Rows[0]["Users_username"] != System.DBNull.Value) {
					_Users.username = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_username"], "string");
				}
			}
		}
		
		/// <summary>
		/// Returns the UsersEntity this object fills. It holds the filter values before loadData
		/// and the loaded row afterwards, and later property sets or loads write into this same
		/// instance.
		/// </summary>
		public UsersEntity getUsersObject() {
			return _Users;
		}

		/// <summary>
		/// Returns the LogEntity this object fills, on the same terms as getUsersObject: later
		/// property sets and loadData calls keep writing into this instance.
		/// </summary>
		public LogEntity getLogObject() {
			return _Log;
		}
	}
}
