/*
 * Queries log entries joined to the user that each entry's UserID1 points at, and collects the
 * joined rows as objects. Callers first set any of the Log_ or Users_ properties on an instance.
 * Each setter stores the value in an internal Log or Users holder and raises a matching changed
 * flag. loadData turns every raised flag into an equality test and ANDs them into a where clause,
 * adds an order by if the requested field passes a character check, and runs one select through
 * DB.getDataSet. Each returned row is converted through assignVar into a new Log_Users_UserID1 and
 * appended to collectionItems, which getArrayList hands back, so it shows results only after
 * loadData has run.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Web;

namespace EVVOZO.Dal
{
	/// <summary>
	/// Acts as both a filter and a result holder. The properties describe which rows to match,
	/// while the matched rows are stored as separate Log_Users_UserID1 objects, not in this
	/// instance's own properties. Reading a property after loadData therefore still returns the
	/// filter value that was set, not data from the database.
	/// </summary>
	public class Log_Users_UserID1_Collections
    {
        /// <summary>
        /// Every property follows one pattern: the getter reads the same-named field from _Log or
        /// _Users, and the setter writes it and raises the matching ...Changed flag. Setting a
        /// property, even to its current or default value, adds that column to the filter. No
        /// member lowers a flag again, so an instance's filter only grows.
        /// </summary>
        public string Log_action
        {
            get { return _Log.action; }
            set { _Log.action = value; Log_actionChanged = true; }
        }

        public string Log_assnType
        {
            get { return _Log.assnType; }
            set { _Log.assnType = value; Log_assnTypeChanged = true; }
        }

        public int Log_documentID1
        {
            get { return _Log.documentID1; }
            set { _Log.documentID1 = value; Log_documentID1Changed = true; }
        }

        public int Log_documentID2
        {
            get { return _Log.documentID2; }
            set { _Log.documentID2 = value; Log_documentID2Changed = true; }
        }

        public int Log_doneByUserID
        {
            get { return _Log.doneByUserID; }
            set { _Log.doneByUserID = value; Log_doneByUserIDChanged = true; }
        }

        public int Log_groupID1
        {
            get { return _Log.groupID1; }
            set { _Log.groupID1 = value; Log_groupID1Changed = true; }
        }

        public int Log_groupID2
        {
            get { return _Log.groupID2; }
            set { _Log.groupID2 = value; Log_groupID2Changed = true; }
        }

        public int Log_logID
        {
            get { return _Log.logID; }
            set { _Log.logID = value; Log_logIDChanged = true; }
        }

        /// <summary>
        /// Assigning null to a nullable date still raises the flag, so the column stays in the
        /// filter and is compared against whatever DB.fixQuotes produces for a null object; it is
        /// not dropped from the where clause.
        /// </summary>
        public DateTime? Log_occuredDateTime
        {
            get { return _Log.occuredDateTime; }
            set { _Log.occuredDateTime = value; Log_occuredDateTimeChanged = true; }
        }

        public string Log_relationship
        {
            get { return _Log.relationship; }
            set { _Log.relationship = value; Log_relationshipChanged = true; }
        }

        public string Log_textValue
        {
            get { return _Log.textValue; }
            set { _Log.textValue = value; Log_textValueChanged = true; }
        }

        public int Log_userID1
        {
            get { return _Log.userID1; }
            set { _Log.userID1 = value; Log_userID1Changed = true; }
        }

        public int Log_userID2
        {
            get { return _Log.userID2; }
            set { _Log.userID2 = value; Log_userID2Changed = true; }
        }

        /// <summary>
        /// For bool properties, loadData treats false as also matching NULL in the database, while
        /// true matches only the value 1.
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

        /// <summary>
        /// The property name itself ends in Changed, so its flag is Users_titleChangedChanged; keep
        /// the doubled suffix when pairing this property with its flag.
        /// </summary>
        public bool Users_titleChanged
        {
            get { return _Users.titleChanged; }
            set { _Users.titleChanged = value; Users_titleChangedChanged = true; }
        }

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


	
		/// <summary>
		/// Holds the Log_Users_UserID1 objects built by loadData, in the order the rows come back.
		/// It is created once per instance and never cleared, so each further loadData call appends
		/// its rows after those already here.
		/// </summary>
		System.Collections.ArrayList collectionItems = new System.Collections.ArrayList();
        /// <summary>
        /// One flag per property, raised only by that property's setter and read by loadData to
        /// decide which columns enter the where clause. A flag left false keeps its column out
        /// entirely, so an instance with no properties set selects every joined row.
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
        /// Hold the filter values behind the properties. They are created in the constructor and
        /// kept for the life of the instance, and every getter and setter depends on them being
        /// non-null.
        /// </summary>
        private Log _Log;
        private Users _Users;

		/// <summary>
		/// Creates the two holders so the properties can be read or set at once; no query runs
		/// until loadData is called.
		/// </summary>
		public Log_Users_UserID1_Collections()
		{
_Log = new Log();
_Users = new Users();
		}

        /// <summary>
        /// Loads without ordering: the empty string fails the orderByField test in loadData, so no
        /// order by is added and row order is left to the database.
        /// </summary>
        public void loadData()
        {
            this.loadData("");
        }

        /// <summary>
        /// Converts a raw DataRow value into the form its target property needs, chosen by the
        /// expectedType text. Only "bool" and "DateTime?" are transformed. "int", "string" and any
        /// other text fall to default and return the object unchanged, so the caller's cast must
        /// match the column's actual CLR type. The bool and DateTime? cases call ToString on
        /// fromValue, so it must not be null there; the callers skip DBNull before calling.
        /// </summary>
        private object assignVar(object fromValue, string expectedType) {
            object val = null;

            switch (expectedType) {
                case "bool" :
                    // Accepts both numeric and text forms. An integer 1 gives "1", and a bit
                    // column read as true gives "True", lowered to "true"; both yield true.
                    // Everything else, including 0, "0", "yes" or "2", yields false rather than an
                    // error.
                    if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
                        val = true;
                    
                    else
                        val = false;
                    break;
                case "DateTime?":
                    // A value whose text is exactly this string becomes null instead of being
                    // parsed. Any other text goes through DateTime.Parse under the current
                    // culture, which throws FormatException if the text is not a readable date.
                    // Because ToString uses the general pattern, the seconds survive the round
                    // trip but any fraction of a second is dropped: a stored 10:15:30.750 comes
                    // back as 10:15:30.
                    if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
                        val = null;
                    
                    else 
                        val = DateTime.Parse(fromValue.ToString());
                        
                    break;

                // The int and string types take this path; the object is returned as it is, with
                // no conversion or check.
                default:
                    val = fromValue;
                    break;
            }

            return val;
        }

        /// <summary>
        /// Builds and runs one select from the raised flags, then appends one result object per
        /// returned row to collectionItems. orderByField is used only if it passes the character
        /// check below; otherwise the rows come back in database order.
        /// </summary>
        public void loadData(string orderByField)
        {
			// Each raised flag appends a "column=value and " fragment, so the text always ends in
			// "and " until it is trimmed after the last test. Tests appear in the fixed order of
			// the blocks below, not in the order the properties were set.
			string whereClause = "";

            // String columns pass their value through DB.fixQuotes before it is placed after the
            // equals sign; every string column below uses the same shape.
            if (Log_actionChanged) {
				whereClause += string.Format("Log.action={0} and ", DB.fixQuotes(_Log.action));
            }

            if (Log_assnTypeChanged) {
				whereClause += string.Format("Log.assnType={0} and ", DB.fixQuotes(_Log.assnType));
            }

            // Integer columns are formatted straight into the text; for example, Log_documentID1 =
            // 42 gives "Log.documentID1=42 and ".
            if (Log_documentID1Changed) {
				whereClause += string.Format("Log.documentID1={0} and ", _Log.documentID1);
            }

            if (Log_documentID2Changed) {
				whereClause += string.Format("Log.documentID2={0} and ", _Log.documentID2);
            }

            if (Log_doneByUserIDChanged) {
				whereClause += string.Format("Log.doneByUserID={0} and ", _Log.doneByUserID);
            }

            if (Log_groupID1Changed) {
				whereClause += string.Format("Log.groupID1={0} and ", _Log.groupID1);
            }

            if (Log_groupID2Changed) {
				whereClause += string.Format("Log.groupID2={0} and ", _Log.groupID2);
            }

            if (Log_logIDChanged) {
				whereClause += string.Format("Log.logID={0} and ", _Log.logID);
            }

            // Nullable date columns are boxed to object before DB.fixQuotes. A null value boxes to
            // a null reference, so the SQL written for a null date depends entirely on
            // DB.fixQuotes.
            if (Log_occuredDateTimeChanged) {
				whereClause += string.Format("Log.occuredDateTime={0} and ", DB.fixQuotes((object)_Log.occuredDateTime));
            }

            if (Log_relationshipChanged) {
				whereClause += string.Format("Log.relationship={0} and ", DB.fixQuotes(_Log.relationship));
            }

            if (Log_textValueChanged) {
				whereClause += string.Format("Log.textValue={0} and ", DB.fixQuotes(_Log.textValue));
            }

            if (Log_userID1Changed) {
				whereClause += string.Format("Log.userID1={0} and ", _Log.userID1);
            }

            if (Log_userID2Changed) {
				whereClause += string.Format("Log.userID2={0} and ", _Log.userID2);
            }

            if (Users_alwaysApproverChanged) {
				// Bool filters write 0 or 1 via Convert.ToInt32, and false also accepts NULL so
				// that rows never given a value count as false. Users_alwaysApprover = false gives
				// "(Users.alwaysApprover=0 or Users.alwaysApprover is null) and ", while true
				// gives "Users.alwaysApprover=1 and ". The parentheses keep the or from binding
				// across the neighbouring and tests. Every bool column below follows this pattern.
				if(!_Users.alwaysApprover){
whereClause += string.Format("(Users.alwaysApprover={0} or Users.alwaysApprover is null) and ", Convert.ToInt32(_Users.alwaysApprover));
				}else{
whereClause += string.Format("Users.alwaysApprover={0} and ", Convert.ToInt32(_Users.alwaysApprover));
				}
            }

            if (Users_alwaysReviewerChanged) {
				if(!_Users.alwaysReviewer){
whereClause += string.Format("(Users.alwaysReviewer={0} or Users.alwaysReviewer is null) and ", Convert.ToInt32(_Users.alwaysReviewer));
				}else{
whereClause += string.Format("Users.alwaysReviewer={0} and ", Convert.ToInt32(_Users.alwaysReviewer));
				}
            }

            if (Users_archivedChanged) {
				if(!_Users.archived){
whereClause += string.Format("(Users.archived={0} or Users.archived is null) and ", Convert.ToInt32(_Users.archived));
				}else{
whereClause += string.Format("Users.archived={0} and ", Convert.ToInt32(_Users.archived));
				}
            }

            if (Users_changePasswordAuthStringChanged) {
				whereClause += string.Format("Users.changePasswordAuthString={0} and ", DB.fixQuotes(_Users.changePasswordAuthString));
            }

            if (Users_customUniqueIDChanged) {
				whereClause += string.Format("Users.customUniqueID={0} and ", DB.fixQuotes(_Users.customUniqueID));
            }

            if (Users_dateFormatChanged) {
				whereClause += string.Format("Users.dateFormat={0} and ", DB.fixQuotes(_Users.dateFormat));
            }

            if (Users_dateImportedChanged) {
				whereClause += string.Format("Users.dateImported={0} and ", DB.fixQuotes((object)_Users.dateImported));
            }

            if (Users_defaultFilterChanged) {
				whereClause += string.Format("Users.defaultFilter={0} and ", DB.fixQuotes(_Users.defaultFilter));
            }

            if (Users_defaultSortChanged) {
				whereClause += string.Format("Users.defaultSort={0} and ", DB.fixQuotes(_Users.defaultSort));
            }

            if (Users_deletedChanged) {
				if(!_Users.deleted){
whereClause += string.Format("(Users.deleted={0} or Users.deleted is null) and ", Convert.ToInt32(_Users.deleted));
				}else{
whereClause += string.Format("Users.deleted={0} and ", Convert.ToInt32(_Users.deleted));
				}
            }

            if (Users_emailChanged) {
				whereClause += string.Format("Users.email={0} and ", DB.fixQuotes(_Users.email));
            }

            // failedLoginCt is an int filter like the Log ids. Setting it to 0 still adds
            // "Users.failedLoginCt=0 and ", which, unlike the bool filters, does not match NULL.
            if (Users_failedLoginCtChanged) {
				whereClause += string.Format("Users.failedLoginCt={0} and ", _Users.failedLoginCt);
            }

            if (Users_failedLoginDateTimeChanged) {
				whereClause += string.Format("Users.failedLoginDateTime={0} and ", DB.fixQuotes((object)_Users.failedLoginDateTime));
            }

            if (Users_firstNameChanged) {
				whereClause += string.Format("Users.firstName={0} and ", DB.fixQuotes(_Users.firstName));
            }

            if (Users_inactiveChanged) {
				if(!_Users.inactive){
whereClause += string.Format("(Users.inactive={0} or Users.inactive is null) and ", Convert.ToInt32(_Users.inactive));
				}else{
whereClause += string.Format("Users.inactive={0} and ", Convert.ToInt32(_Users.inactive));
				}
            }

            if (Users_isApproverChanged) {
				if(!_Users.isApprover){
whereClause += string.Format("(Users.isApprover={0} or Users.isApprover is null) and ", Convert.ToInt32(_Users.isApprover));
				}else{
whereClause += string.Format("Users.isApprover={0} and ", Convert.ToInt32(_Users.isApprover));
				}
            }

            if (Users_isDocumentOwnerChanged) {
				if(!_Users.isDocumentOwner){
whereClause += string.Format("(Users.isDocumentOwner={0} or Users.isDocumentOwner is null) and ", Convert.ToInt32(_Users.isDocumentOwner));
				}else{
whereClause += string.Format("Users.isDocumentOwner={0} and ", Convert.ToInt32(_Users.isDocumentOwner));
				}
            }

            if (Users_isLoggedInChanged) {
				if(!_Users.isLoggedIn){
whereClause += string.Format("(Users.isLoggedIn={0} or Users.isLoggedIn is null) and ", Convert.ToInt32(_Users.isLoggedIn));
				}else{
whereClause += string.Format("Users.isLoggedIn={0} and ", Convert.ToInt32(_Users.isLoggedIn));
				}
            }

            if (Users_isReviewerChanged) {
				if(!_Users.isReviewer){
whereClause += string.Format("(Users.isReviewer={0} or Users.isReviewer is null) and ", Convert.ToInt32(_Users.isReviewer));
				}else{
whereClause += string.Format("Users.isReviewer={0} and ", Convert.ToInt32(_Users.isReviewer));
				}
            }

            if (Users_languageCodeChanged) {
				whereClause += string.Format("Users.languageCode={0} and ", DB.fixQuotes(_Users.languageCode));
            }

            if (Users_lastNameChanged) {
				whereClause += string.Format("Users.lastName={0} and ", DB.fixQuotes(_Users.lastName));
            }

            if (Users_lastPasswordUpdatedChanged) {
				whereClause += string.Format("Users.lastPasswordUpdated={0} and ", DB.fixQuotes((object)_Users.lastPasswordUpdated));
            }

            if (Users_lockoutChanged) {
				if(!_Users.lockout){
whereClause += string.Format("(Users.lockout={0} or Users.lockout is null) and ", Convert.ToInt32(_Users.lockout));
				}else{
whereClause += string.Format("Users.lockout={0} and ", Convert.ToInt32(_Users.lockout));
				}
            }

            if (Users_loggedInSessionIDChanged) {
				whereClause += string.Format("Users.loggedInSessionID={0} and ", DB.fixQuotes(_Users.loggedInSessionID));
            }

            if (Users_loginDateTimeChanged) {
				whereClause += string.Format("Users.loginDateTime={0} and ", DB.fixQuotes((object)_Users.loginDateTime));
            }

            if (Users_manualInputChanged) {
				if(!_Users.manualInput){
whereClause += string.Format("(Users.manualInput={0} or Users.manualInput is null) and ", Convert.ToInt32(_Users.manualInput));
				}else{
whereClause += string.Format("Users.manualInput={0} and ", Convert.ToInt32(_Users.manualInput));
				}
            }

            if (Users_middleNameChanged) {
				whereClause += string.Format("Users.middleName={0} and ", DB.fixQuotes(_Users.middleName));
            }

            if (Users_pageAccessDateTimeChanged) {
				whereClause += string.Format("Users.pageAccessDateTime={0} and ", DB.fixQuotes((object)_Users.pageAccessDateTime));
            }

            if (Users_passwordChanged) {
				whereClause += string.Format("Users.password={0} and ", DB.fixQuotes(_Users.password));
            }

            if (Users_reminderEmailSentChanged) {
				whereClause += string.Format("Users.reminderEmailSent={0} and ", DB.fixQuotes((object)_Users.reminderEmailSent));
            }

            if (Users_timeFormatChanged) {
				whereClause += string.Format("Users.timeFormat={0} and ", DB.fixQuotes(_Users.timeFormat));
            }

            if (Users_timeZoneChanged) {
				whereClause += string.Format("Users.timeZone={0} and ", DB.fixQuotes(_Users.timeZone));
            }

            if (Users_titleChangedChanged) {
				if(!_Users.titleChanged){
whereClause += string.Format("(Users.titleChanged={0} or Users.titleChanged is null) and ", Convert.ToInt32(_Users.titleChanged));
				}else{
whereClause += string.Format("Users.titleChanged={0} and ", Convert.ToInt32(_Users.titleChanged));
				}
            }

            if (Users_userIDChanged) {
				whereClause += string.Format("Users.userID={0} and ", _Users.userID);
            }

            if (Users_usernameChanged) {
				whereClause += string.Format("Users.username={0} and ", DB.fixQuotes(_Users.username));
            }

			// Cuts the four characters of the trailing "and " and prefixes " where ". With only
			// Log_logID = 7 set, "Log.logID=7 and " becomes " where Log.logID=7 ". With no flags
			// raised the clause stays empty, and the select has no where at all.
			if(whereClause.Length > 4)
				whereClause = " where " + whereClause.Substring(0,whereClause.Length - 4);

			string sqlStmt;
			// orderBy stays empty unless the check passes, which leaves the {1} slot in the
			// statement blank.
			string orderBy = "";
			// The field is accepted only if it is non-empty and made entirely of letters, digits,
			// underscores, dots, commas and whitespace. "Log.occuredDateTime desc, Log.logID"
			// passes. Anything with quotes, parentheses, dashes or semicolons is dropped silently,
			// and the query then runs unordered.
			if(orderByField != null && orderByField != "" && Regex.IsMatch(orderByField, @"^[A-Za-z0-9_.,\s]+$"))
				orderBy = "order by " + orderByField;
			// Every selected column is aliased as Table_column, and these aliases are the keys the
			// row loop reads. A column added here therefore needs a matching alias, property,
			// flag, where block and read block. The inner join keeps only log entries whose
			// UserID1 finds a Users row; {0} takes the where clause and {1} the order by.
			sqlStmt = string.Format("select Log.action as Log_action,Log.assnType as Log_assnType,Log.documentID1 as Log_documentID1,Log.documentID2 as Log_documentID2,Log.doneByUserID as Log_doneByUserID,Log.groupID1 as Log_groupID1,Log.groupID2 as Log_groupID2,Log.logID as Log_logID,Log.occuredDateTime as Log_occuredDateTime,Log.relationship as Log_relationship,Log.textValue as Log_textValue,Log.userID1 as Log_userID1,Log.userID2 as Log_userID2,Users.alwaysApprover as Users_alwaysApprover,Users.alwaysReviewer as Users_alwaysReviewer,Users.archived as Users_archived,Users.changePasswordAuthString as Users_changePasswordAuthString,Users.customUniqueID as Users_customUniqueID,Users.dateFormat as Users_dateFormat,Users.dateImported as Users_dateImported,Users.defaultFilter as Users_defaultFilter,Users.defaultSort as Users_defaultSort,Users.deleted as Users_deleted,Users.email as Users_email,Users.failedLoginCt as Users_failedLoginCt,Users.failedLoginDateTime as Users_failedLoginDateTime,Users.firstName as Users_firstName,Users.inactive as Users_inactive,Users.isApprover as Users_isApprover,Users.isDocumentOwner as Users_isDocumentOwner,Users.isLoggedIn as Users_isLoggedIn,Users.isReviewer as Users_isReviewer,Users.languageCode as Users_languageCode,Users.lastName as Users_lastName,Users.lastPasswordUpdated as Users_lastPasswordUpdated,Users.lockout as Users_lockout,Users.loggedInSessionID as Users_loggedInSessionID,Users.loginDateTime as Users_loginDateTime,Users.manualInput as Users_manualInput,Users.middleName as Users_middleName,Users.pageAccessDateTime as Users_pageAccessDateTime,Users.password as Users_password,Users.reminderEmailSent as Users_reminderEmailSent,Users.timeFormat as Users_timeFormat,Users.timeZone as Users_timeZone,Users.titleChanged as Users_titleChanged,Users.userID as Users_userID,Users.username as Users_username from Log inner join Users on Log.UserID1 = Users.UserID {0} {1}", whereClause, orderBy);
			
			// The rows are read from the table named "ds" in the returned DataSet, so this relies
			// on DB.getDataSet giving its result that table name.
			DataSet ds = DB.getDataSet(sqlStmt);
			Log_Users_UserID1 tmp;
			// Visits every returned row; an empty result leaves collectionItems as it was.
			foreach (DataRow dr in ds.Tables["ds"].Rows) {
				// A fresh object per row, filled from the row's values, not from this instance's
				// filter properties.
				tmp = new Log_Users_UserID1();

				// Each column is copied only when it is not DBNull, so a NULL in the database
				// leaves that property at whatever the new object starts with. The check also
				// means assignVar never receives DBNull.
				if(dr["Log_action"] != DBNull.Value)
				    tmp.Log_action = (string) assignVar(dr["Log_action"], "string");
				if(dr["Log_assnType"] != DBNull.Value)
				    tmp.Log_assnType = (string) assignVar(dr["Log_assnType"], "string");
				// The (int) cast unboxes the object that assignVar returns unchanged, so the
				// column must arrive as a boxed Int32; a value of another numeric type would throw
				// InvalidCastException here.
				if(dr["Log_documentID1"] != DBNull.Value)
				    tmp.Log_documentID1 = (int) assignVar(dr["Log_documentID1"], "int");
				if(dr["Log_documentID2"] != DBNull.Value)
				    tmp.Log_documentID2 = (int) assignVar(dr["Log_documentID2"], "int");
				if(dr["Log_doneByUserID"] != DBNull.Value)
				    tmp.Log_doneByUserID = (int) assignVar(dr["Log_doneByUserID"], "int");
				if(dr["Log_groupID1"] != DBNull.Value)
				    tmp.Log_groupID1 = (int) assignVar(dr["Log_groupID1"], "int");
				if(dr["Log_groupID2"] != DBNull.Value)
				    tmp.Log_groupID2 = (int) assignVar(dr["Log_groupID2"], "int");
				if(dr["Log_logID"] != DBNull.Value)
				    tmp.Log_logID = (int) assignVar(dr["Log_logID"], "int");
				// Date columns go through the match against the fixed string and the
				// ToString/Parse round trip in assignVar; the (DateTime?) cast accepts both the
				// null and the boxed DateTime it returns.
				if(dr["Log_occuredDateTime"] != DBNull.Value)
				    tmp.Log_occuredDateTime = (DateTime?) assignVar(dr["Log_occuredDateTime"], "DateTime?");
				if(dr["Log_relationship"] != DBNull.Value)
				    tmp.Log_relationship = (string) assignVar(dr["Log_relationship"], "string");
				if(dr["Log_textValue"] != DBNull.Value)
				    tmp.Log_textValue = (string) assignVar(dr["Log_textValue"], "string");
				if(dr["Log_userID1"] != DBNull.Value)
				    tmp.Log_userID1 = (int) assignVar(dr["Log_userID1"], "int");
				if(dr["Log_userID2"] != DBNull.Value)
				    tmp.Log_userID2 = (int) assignVar(dr["Log_userID2"], "int");
				// Bool columns are normalised by assignVar, so a bit read as true and an integer 1
				// both give true, and any other non-null value gives false.
				if(dr["Users_alwaysApprover"] != DBNull.Value)
				    tmp.Users_alwaysApprover = (bool) assignVar(dr["Users_alwaysApprover"], "bool");
				if(dr["Users_alwaysReviewer"] != DBNull.Value)
				    tmp.Users_alwaysReviewer = (bool) assignVar(dr["Users_alwaysReviewer"], "bool");
				if(dr["Users_archived"] != DBNull.Value)
				    tmp.Users_archived = (bool) assignVar(dr["Users_archived"], "bool");
				if(dr["Users_changePasswordAuthString"] != DBNull.Value)
				    tmp.Users_changePasswordAuthString = (string) assignVar(dr["Users_changePasswordAuthString"], "string");
				if(dr["Users_customUniqueID"] != DBNull.Value)
				    tmp.Users_customUniqueID = (string) assignVar(dr["Users_customUniqueID"], "string");
				if(dr["Users_dateFormat"] != DBNull.Value)
				    tmp.Users_dateFormat = (string) assignVar(dr["Users_dateFormat"], "string");
				if(dr["Users_dateImported"] != DBNull.Value)
				    tmp.Users_dateImported = (DateTime?) assignVar(dr["Users_dateImported"], "DateTime?");
				if(dr["Users_defaultFilter"] != DBNull.Value)
				    tmp.Users_defaultFilter = (string) assignVar(dr["Users_defaultFilter"], "string");
				if(dr["Users_defaultSort"] != DBNull.Value)
				    tmp.Users_defaultSort = (string) assignVar(dr["Users_defaultSort"], "string");
				if(dr["Users_deleted"] != DBNull.Value)
				    tmp.Users_deleted = (bool) assignVar(dr["Users_deleted"], "bool");
				if(dr["Users_email"] != DBNull.Value)
				    tmp.Users_email = (string) assignVar(dr["Users_email"], "string");
				if(dr["Users_failedLoginCt"] != DBNull.Value)
				    tmp.Users_failedLoginCt = (int) assignVar(dr["Users_failedLoginCt"], "int");
				if(dr["Users_failedLoginDateTime"] != DBNull.Value)
				    tmp.Users_failedLoginDateTime = (DateTime?) assignVar(dr["Users_failedLoginDateTime"], "DateTime?");
				if(dr["Users_firstName"] != DBNull.Value)
				    tmp.Users_firstName = (string) assignVar(dr["Users_firstName"], "string");
				if(dr["Users_inactive"] != DBNull.Value)
				    tmp.Users_inactive = (bool) assignVar(dr["Users_inactive"], "bool");
				if(dr["Users_isApprover"] != DBNull.Value)
				    tmp.Users_isApprover = (bool) assignVar(dr["Users_isApprover"], "bool");
				if(dr["Users_isDocumentOwner"] != DBNull.Value)
				    tmp.Users_isDocumentOwner = (bool) assignVar(dr["Users_isDocumentOwner"], "bool");
				if(dr["Users_isLoggedIn"] != DBNull.Value)
				    tmp.Users_isLoggedIn = (bool) assignVar(dr["Users_isLoggedIn"], "bool");
				if(dr["Users_isReviewer"] != DBNull.Value)
				    tmp.Users_isReviewer = (bool) assignVar(dr["Users_isReviewer"], "bool");
				if(dr["Users_languageCode"] != DBNull.Value)
				    tmp.Users_languageCode = (string) assignVar(dr["Users_languageCode"], "string");
				if(dr["Users_lastName"] != DBNull.Value)
				    tmp.Users_lastName = (string) assignVar(dr["Users_lastName"], "string");
				if(dr["Users_lastPasswordUpdated"] != DBNull.Value)
				    tmp.Users_lastPasswordUpdated = (DateTime?) assignVar(dr["Users_lastPasswordUpdated"], "DateTime?");
				if(dr["Users_lockout"] != DBNull.Value)
				    tmp.Users_lockout = (bool) assignVar(dr["Users_lockout"], "bool");
				if(dr["Users_loggedInSessionID"] != DBNull.Value)
				    tmp.Users_loggedInSessionID = (string) assignVar(dr["Users_loggedInSessionID"], "string");
				if(dr["Users_loginDateTime"] != DBNull.Value)
				    tmp.Users_loginDateTime = (DateTime?) assignVar(dr["Users_loginDateTime"], "DateTime?");
				if(dr["Users_manualInput"] != DBNull.Value)
				    tmp.Users_manualInput = (bool) assignVar(dr["Users_manualInput"], "bool");
				if(dr["Users_middleName"] != DBNull.Value)
				    tmp.Users_middleName = (string) assignVar(dr["Users_middleName"], "string");
				if(dr["Users_pageAccessDateTime"] != DBNull.Value)
				    tmp.Users_pageAccessDateTime = (DateTime?) assignVar(dr["Users_pageAccessDateTime"], "DateTime?");
				if(dr["Users_password"] != DBNull.Value)
				    tmp.Users_password = (string) assignVar(dr["Users_password"], "string");
				if(dr["Users_reminderEmailSent"] != DBNull.Value)
				    tmp.Users_reminderEmailSent = (DateTime?) assignVar(dr["Users_reminderEmailSent"], "DateTime?");
				if(dr["Users_timeFormat"] != DBNull.Value)
				    tmp.Users_timeFormat = (string) assignVar(dr["Users_timeFormat"], "string");
				if(dr["Users_timeZone"] != DBNull.Value)
				    tmp.Users_timeZone = (string) assignVar(dr["Users_timeZone"], "string");
				if(dr["Users_titleChanged"] != DBNull.Value)
				    tmp.Users_titleChanged = (bool) assignVar(dr["Users_titleChanged"], "bool");
				if(dr["Users_userID"] != DBNull.Value)
				    tmp.Users_userID = (int) assignVar(dr["Users_userID"], "int");
				if(dr["Users_username"] != DBNull.Value)
				    tmp.Users_username = (string) assignVar(dr["Users_username"], "string");
				// Added only after all of the row's non-null columns have been copied; objects
				// keep the order in which the query returned their rows.
				collectionItems.Add(tmp);
			}
		}

        /// <summary>
        /// Returns the list itself, not a copy. Changes the caller makes are seen by this instance,
        /// and later loadData calls append to the same list. Before loadData it is empty.
        /// </summary>
        public System.Collections.ArrayList getArrayList() {
			return collectionItems;
        }


	}
}
