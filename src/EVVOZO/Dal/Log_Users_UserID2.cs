/*
 * Reads one joined Log and Users record by example: each filter value set through a property is
 * written into the wrapped LogEntity or UsersEntity, and a matching flag is raised. loadData turns
 * every raised flag into an equality test, joins the tests with "and", and optionally adds an
 * order by. It then runs the select over Log inner joined to Users on Log.UserID2 = Users.UserID
 * and copies the first returned row back into the same two entities. The expected order is to set
 * filters, call loadData, then read the properties or the entity objects. Flags are never cleared,
 * so a second loadData filters on the values the first load wrote back.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
namespace EVVOZO.Dal {
    public class Log_Users_UserID2
    {
        /// <summary>
        /// One flag per property, raised only by that property's setter. loadData adds a where
        /// condition for each raised flag and ignores the rest. A property left unset therefore
        /// never narrows the query, even if its entity field holds a value. Loading data writes
        /// straight to the entity fields and leaves these flags as they are.
        /// </summary>
        bool Log_actionChanged = false;
        bool Log_assnTypeChanged = false;
        bool Log_documentID1Changed = false;
        bool Log_documentID2Changed = false;
        bool Log_doneByUserIDChanged = false;
        bool Log_groupID1Changed = false;
        bool Log_groupID2Changed = false;
        bool Log_logIDChanged = false;
        bool Log_occuredDateTimeChanged = false;
        bool Log_relationshipChanged = false;
        bool Log_textValueChanged = false;
        bool Log_userID1Changed = false;
        bool Log_userID2Changed = false;
        /// <summary>
        /// The Users flags work like the Log flags above. Raising any of them filters on the joined
        /// user row rather than on the log row.
        /// </summary>
        bool Users_alwaysApproverChanged = false;
        bool Users_alwaysReviewerChanged = false;
        bool Users_archivedChanged = false;
        bool Users_changePasswordAuthStringChanged = false;
        bool Users_customUniqueIDChanged = false;
        bool Users_dateFormatChanged = false;
        bool Users_dateImportedChanged = false;
        bool Users_defaultFilterChanged = false;
        bool Users_defaultSortChanged = false;
        bool Users_deletedChanged = false;
        bool Users_emailChanged = false;
        bool Users_failedLoginCtChanged = false;
        bool Users_failedLoginDateTimeChanged = false;
        bool Users_firstNameChanged = false;
        bool Users_inactiveChanged = false;
        bool Users_isApproverChanged = false;
        bool Users_isDocumentOwnerChanged = false;
        bool Users_isLoggedInChanged = false;
        bool Users_isReviewerChanged = false;
        bool Users_languageCodeChanged = false;
        bool Users_lastNameChanged = false;
        bool Users_lastPasswordUpdatedChanged = false;
        bool Users_lockoutChanged = false;
        bool Users_loggedInSessionIDChanged = false;
        bool Users_loginDateTimeChanged = false;
        bool Users_manualInputChanged = false;
        bool Users_middleNameChanged = false;
        bool Users_pageAccessDateTimeChanged = false;
        bool Users_passwordChanged = false;
        bool Users_reminderEmailSentChanged = false;
        bool Users_timeFormatChanged = false;
        bool Users_timeZoneChanged = false;
        bool Users_titleChangedChanged = false;
        bool Users_userIDChanged = false;
        bool Users_usernameChanged = false;
        #region Private fields
        /// <summary>
        /// Backing store for every Log_ property and the target of loadData's copy-back. It is
        /// created in the constructor and exposed by getLogObject.
        /// </summary>
        EVVOZO.Bll.LogEntity _Log;
        /// <summary>
        /// Backing store for every Users_ property, filled by loadData from the Users side of the
        /// join, and exposed by getUsersObject.
        /// </summary>
        EVVOZO.Bll.UsersEntity _Users;
        #endregion

        #region public Properties
        /// <summary>
        /// Each property reads straight from its entity field. Its setter also raises the matching
        /// flag, so assigning a value, even the value already held, makes that column a filter in
        /// the next loadData.
        /// </summary>
        public string Log_action { get { return _Log.action; } set { _Log.action = value; Log_actionChanged = true; }}
        public string Log_assnType { get { return _Log.assnType; } set { _Log.assnType = value; Log_assnTypeChanged = true; }}
        /// <summary>
        /// Int properties become unquoted numeric filters. Setting one to 0 still filters on 0,
        /// because the flag, not the value, decides whether the condition is added.
        /// </summary>
        public int Log_documentID1 { get { return _Log.documentID1; } set { _Log.documentID1 = value; Log_documentID1Changed = true; }}
        public int Log_documentID2 { get { return _Log.documentID2; } set { _Log.documentID2 = value; Log_documentID2Changed = true; }}
        public int Log_doneByUserID { get { return _Log.doneByUserID; } set { _Log.doneByUserID = value; Log_doneByUserIDChanged = true; }}
        public int Log_groupID1 { get { return _Log.groupID1; } set { _Log.groupID1 = value; Log_groupID1Changed = true; }}
        public int Log_groupID2 { get { return _Log.groupID2; } set { _Log.groupID2 = value; Log_groupID2Changed = true; }}
        public int Log_logID { get { return _Log.logID; } set { _Log.logID = value; Log_logIDChanged = true; }}
        /// <summary>
        /// Nullable date properties may be set to null. The filter value then goes through
        /// DB.fixQuotes like the other dates.
        /// </summary>
        public System.DateTime? Log_occuredDateTime { get { return _Log.occuredDateTime; } set { _Log.occuredDateTime = value; Log_occuredDateTimeChanged = true; }}
        public string Log_relationship { get { return _Log.relationship; } set { _Log.relationship = value; Log_relationshipChanged = true; }}
        public string Log_textValue { get { return _Log.textValue; } set { _Log.textValue = value; Log_textValueChanged = true; }}
        public int Log_userID1 { get { return _Log.userID1; } set { _Log.userID1 = value; Log_userID1Changed = true; }}
        public int Log_userID2 { get { return _Log.userID2; } set { _Log.userID2 = value; Log_userID2Changed = true; }}
        /// <summary>
        /// Bool properties filter differently for false and true; see the bool branches in
        /// loadData.
        /// </summary>
        public bool Users_alwaysApprover { get { return _Users.alwaysApprover; } set { _Users.alwaysApprover = value; Users_alwaysApproverChanged = true; }}
        public bool Users_alwaysReviewer { get { return _Users.alwaysReviewer; } set { _Users.alwaysReviewer = value; Users_alwaysReviewerChanged = true; }}
        public bool Users_archived { get { return _Users.archived; } set { _Users.archived = value; Users_archivedChanged = true; }}
        public string Users_changePasswordAuthString { get { return _Users.changePasswordAuthString; } set { _Users.changePasswordAuthString = value; Users_changePasswordAuthStringChanged = true; }}
        public string Users_customUniqueID { get { return _Users.customUniqueID; } set { _Users.customUniqueID = value; Users_customUniqueIDChanged = true; }}
        public string Users_dateFormat { get { return _Users.dateFormat; } set { _Users.dateFormat = value; Users_dateFormatChanged = true; }}
        public System.DateTime? Users_dateImported { get { return _Users.dateImported; } set { _Users.dateImported = value; Users_dateImportedChanged = true; }}
        public string Users_defaultFilter { get { return _Users.defaultFilter; } set { _Users.defaultFilter = value; Users_defaultFilterChanged = true; }}
        public string Users_defaultSort { get { return _Users.defaultSort; } set { _Users.defaultSort = value; Users_defaultSortChanged = true; }}
        public bool Users_deleted { get { return _Users.deleted; } set { _Users.deleted = value; Users_deletedChanged = true; }}
        public string Users_email { get { return _Users.email; } set { _Users.email = value; Users_emailChanged = true; }}
        public int Users_failedLoginCt { get { return _Users.failedLoginCt; } set { _Users.failedLoginCt = value; Users_failedLoginCtChanged = true; }}
        public System.DateTime? Users_failedLoginDateTime { get { return _Users.failedLoginDateTime; } set { _Users.failedLoginDateTime = value; Users_failedLoginDateTimeChanged = true; }}
        public string Users_firstName { get { return _Users.firstName; } set { _Users.firstName = value; Users_firstNameChanged = true; }}
        public bool Users_inactive { get { return _Users.inactive; } set { _Users.inactive = value; Users_inactiveChanged = true; }}
        public bool Users_isApprover { get { return _Users.isApprover; } set { _Users.isApprover = value; Users_isApproverChanged = true; }}
        public bool Users_isDocumentOwner { get { return _Users.isDocumentOwner; } set { _Users.isDocumentOwner = value; Users_isDocumentOwnerChanged = true; }}
        public bool Users_isLoggedIn { get { return _Users.isLoggedIn; } set { _Users.isLoggedIn = value; Users_isLoggedInChanged = true; }}
        public bool Users_isReviewer { get { return _Users.isReviewer; } set { _Users.isReviewer = value; Users_isReviewerChanged = true; }}
        public string Users_languageCode { get { return _Users.languageCode; } set { _Users.languageCode = value; Users_languageCodeChanged = true; }}
        public string Users_lastName { get { return _Users.lastName; } set { _Users.lastName = value; Users_lastNameChanged = true; }}
        public System.DateTime? Users_lastPasswordUpdated { get { return _Users.lastPasswordUpdated; } set { _Users.lastPasswordUpdated = value; Users_lastPasswordUpdatedChanged = true; }}
        public bool Users_lockout { get { return _Users.lockout; } set { _Users.lockout = value; Users_lockoutChanged = true; }}
        public string Users_loggedInSessionID { get { return _Users.loggedInSessionID; } set { _Users.loggedInSessionID = value; Users_loggedInSessionIDChanged = true; }}
        public System.DateTime? Users_loginDateTime { get { return _Users.loginDateTime; } set { _Users.loginDateTime = value; Users_loginDateTimeChanged = true; }}
        public bool Users_manualInput { get { return _Users.manualInput; } set { _Users.manualInput = value; Users_manualInputChanged = true; }}
        public string Users_middleName { get { return _Users.middleName; } set { _Users.middleName = value; Users_middleNameChanged = true; }}
        public System.DateTime? Users_pageAccessDateTime { get { return _Users.pageAccessDateTime; } set { _Users.pageAccessDateTime = value; Users_pageAccessDateTimeChanged = true; }}
        public string Users_password { get { return _Users.password; } set { _Users.password = value; Users_passwordChanged = true; }}
        public System.DateTime? Users_reminderEmailSent { get { return _Users.reminderEmailSent; } set { _Users.reminderEmailSent = value; Users_reminderEmailSentChanged = true; }}
        public string Users_timeFormat { get { return _Users.timeFormat; } set { _Users.timeFormat = value; Users_timeFormatChanged = true; }}
        public string Users_timeZone { get { return _Users.timeZone; } set { _Users.timeZone = value; Users_timeZoneChanged = true; }}
        /// <summary>
        /// The flag for this property is Users_titleChangedChanged, because the flag name adds
        /// Changed to the property name.
        /// </summary>
        public bool Users_titleChanged { get { return _Users.titleChanged; } set { _Users.titleChanged = value; Users_titleChangedChanged = true; }}
        /// <summary>
        /// Setting this filters on Users.userID. Because the join matches it to Log.UserID2, it
        /// selects log rows whose second user is this id.
        /// </summary>
        public int Users_userID { get { return _Users.userID; } set { _Users.userID = value; Users_userIDChanged = true; }}
        public string Users_username { get { return _Users.username; } set { _Users.username = value; Users_usernameChanged = true; }}
        #endregion
        /// <summary>
        /// Creates both entities up front so every getter and setter has an object to work on
        /// before any load. Their starting values are whatever the entity classes give them.
        /// </summary>
        public Log_Users_UserID2()
        {
            _Log = new EVVOZO.Bll.LogEntity();
            _Users = new EVVOZO.Bll.UsersEntity();
        }
        /// <summary>
        /// Loads without ordering. When several rows match, which one is copied back depends on the
        /// order the database returns them in.
        /// </summary>
        public void loadData()
        {
            loadData("");
        }
        /// <summary>
        /// Turns a raw column value into the shape the caller's cast expects. Only "bool" and
        /// "DateTime?" are converted. Every other type name returns the value unchanged, so the
        /// caller's unboxing cast must match the column's runtime type exactly; a boxed long cast
        /// to int throws InvalidCastException.
        /// </summary>
        private object assignVar(object fromValue, string expectedType)
        {
            object toValue = null;
            switch (expectedType)
            {
                // Works on the text form of the value, so a boxed bool ("True"/"False"), a number
                // or a string can all be handled. For example, 1 and "TRUE" give true, while 0,
                // "yes" and -1 give false.
                case "bool":
                    // If number 1, or string "True" (case-insensitive), then we'll return true.
                    if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true") { toValue = true; } else { toValue = false; }
                    break;
                // Any other value is turned to text and parsed back with DateTime.Parse under the
                // current culture. A boxed DateTime round-trips this way, while text that cannot
                // be parsed throws FormatException.
                case "DateTime?":
                    // If it is zeroed date, then we'll return null.
                    if (fromValue.ToString() == "0/0/0000 0:00:00 AM") { toValue = null; } else { toValue = DateTime.Parse(fromValue.ToString()); }
                    break;
                // Covers "string" and "int" as called from loadData. The object is returned as is
                // and unboxed by the caller.
                default:
                    toValue = fromValue;
                    break;
            }
            return toValue;
        }
        /// <summary>
        /// Builds the where clause from raised flags in a fixed column order, runs the joined
        /// select, and copies back the first row only. orderByField is appended verbatim after
        /// "order by", so it must be valid SQL for this select, such as a qualified column like
        /// Log.occuredDateTime.
        /// </summary>
        public void loadData(string orderByField)
        {
            // Each condition is appended with a trailing "and ", and the last one is trimmed off
            // after all columns are checked.
            string whereClause = "";
            // String filters pass through DB.fixQuotes before being placed after the equals sign.
            // Numeric filters below are formatted straight into the text.
            if (Log_actionChanged == true) { whereClause += String.Format("Log.action={0} and ", DB.fixQuotes(_Log.action)); }
            if (Log_assnTypeChanged == true) { whereClause += String.Format("Log.assnType={0} and ", DB.fixQuotes(_Log.assnType)); }
            // For example, with Log_documentID1 set to 42 this appends "Log.documentID1=42 and ".
            if (Log_documentID1Changed == true) { whereClause += String.Format("Log.documentID1={0} and ", _Log.documentID1); }
            if (Log_documentID2Changed == true) { whereClause += String.Format("Log.documentID2={0} and ", _Log.documentID2); }
            if (Log_doneByUserIDChanged == true) { whereClause += String.Format("Log.doneByUserID={0} and ", _Log.doneByUserID); }
            if (Log_groupID1Changed == true) { whereClause += String.Format("Log.groupID1={0} and ", _Log.groupID1); }
            if (Log_groupID2Changed == true) { whereClause += String.Format("Log.groupID2={0} and ", _Log.groupID2); }
            if (Log_logIDChanged == true) { whereClause += String.Format("Log.logID={0} and ", _Log.logID); }
            // Date filters also go through DB.fixQuotes, which receives the nullable value as is.
            if (Log_occuredDateTimeChanged == true) { whereClause += String.Format("Log.occuredDateTime={0} and ", DB.fixQuotes(_Log.occuredDateTime)); }
            if (Log_relationshipChanged == true) { whereClause += String.Format("Log.relationship={0} and ", DB.fixQuotes(_Log.relationship)); }
            if (Log_textValueChanged == true) { whereClause += String.Format("Log.textValue={0} and ", DB.fixQuotes(_Log.textValue)); }
            if (Log_userID1Changed == true) { whereClause += String.Format("Log.userID1={0} and ", _Log.userID1); }
            if (Log_userID2Changed == true) { whereClause += String.Format("Log.userID2={0} and ", _Log.userID2); }
            // A false filter also matches NULL, so users whose flag was never stored count as
            // false. A true filter matches only 1. Convert.ToInt32 maps false to 0 and true to 1,
            // which gives "(Users.alwaysApprover=0 or Users.alwaysApprover is null) and " or
            // "Users.alwaysApprover=1 and ". The parentheses keep the or from binding with the
            // surrounding ands.
            if (Users_alwaysApproverChanged == true) { 
                if (!_Users.alwaysApprover) {
                    whereClause += String.Format("(Users.alwaysApprover={0} or Users.alwaysApprover is null) and ", Convert.ToInt32(_Users.alwaysApprover));
                } else {
                    whereClause += String.Format("Users.alwaysApprover={0} and ", Convert.ToInt32(_Users.alwaysApprover));
                }
            }
            if (Users_alwaysReviewerChanged == true) { 
                if (!_Users.alwaysReviewer) {
                    whereClause += String.Format("(Users.alwaysReviewer={0} or Users.alwaysReviewer is null) and ", Convert.ToInt32(_Users.alwaysReviewer));
                } else {
                    whereClause += String.Format("Users.alwaysReviewer={0} and ", Convert.ToInt32(_Users.alwaysReviewer));
                }
            }
            // Same false-or-null rule as the other bool columns. Filtering archived false
            // therefore also returns users whose archived column is NULL.
            if (Users_archivedChanged == true) { 
                if (!_Users.archived) {
                    whereClause += String.Format("(Users.archived={0} or Users.archived is null) and ", Convert.ToInt32(_Users.archived));
                } else {
                    whereClause += String.Format("Users.archived={0} and ", Convert.ToInt32(_Users.archived));
                }
            }
            if (Users_changePasswordAuthStringChanged == true) { whereClause += String.Format("Users.changePasswordAuthString={0} and ", DB.fixQuotes(_Users.changePasswordAuthString)); }
            if (Users_customUniqueIDChanged == true) { whereClause += String.Format("Users.customUniqueID={0} and ", DB.fixQuotes(_Users.customUniqueID)); }
            if (Users_dateFormatChanged == true) { whereClause += String.Format("Users.dateFormat={0} and ", DB.fixQuotes(_Users.dateFormat)); }
            if (Users_dateImportedChanged == true) { whereClause += String.Format("Users.dateImported={0} and ", DB.fixQuotes(_Users.dateImported)); }
            if (Users_defaultFilterChanged == true) { whereClause += String.Format("Users.defaultFilter={0} and ", DB.fixQuotes(_Users.defaultFilter)); }
            if (Users_defaultSortChanged == true) { whereClause += String.Format("Users.defaultSort={0} and ", DB.fixQuotes(_Users.defaultSort)); }
            // A deleted false filter keeps rows where deleted is 0 or NULL. Setting it to true
            // selects only rows stored as 1.
            if (Users_deletedChanged == true) { 
                if (!_Users.deleted) {
                    whereClause += String.Format("(Users.deleted={0} or Users.deleted is null) and ", Convert.ToInt32(_Users.deleted));
                } else {
                    whereClause += String.Format("Users.deleted={0} and ", Convert.ToInt32(_Users.deleted));
                }
            }
            if (Users_emailChanged == true) { whereClause += String.Format("Users.email={0} and ", DB.fixQuotes(_Users.email)); }
            // The failed login count is compared as a plain number, so this filter is an exact
            // match, not a threshold.
            if (Users_failedLoginCtChanged == true) { whereClause += String.Format("Users.failedLoginCt={0} and ", _Users.failedLoginCt); }
            if (Users_failedLoginDateTimeChanged == true) { whereClause += String.Format("Users.failedLoginDateTime={0} and ", DB.fixQuotes(_Users.failedLoginDateTime)); }
            if (Users_firstNameChanged == true) { whereClause += String.Format("Users.firstName={0} and ", DB.fixQuotes(_Users.firstName)); }
            // Same pattern as the other bool filters: false matches 0 or NULL, true matches 1.
            if (Users_inactiveChanged == true) { 
                if (!_Users.inactive) {
                    whereClause += String.Format("(Users.inactive={0} or Users.inactive is null) and ", Convert.ToInt32(_Users.inactive));
                } else {
                    whereClause += String.Format("Users.inactive={0} and ", Convert.ToInt32(_Users.inactive));
                }
            }
            if (Users_isApproverChanged == true) { 
                if (!_Users.isApprover) {
                    whereClause += String.Format("(Users.isApprover={0} or Users.isApprover is null) and ", Convert.ToInt32(_Users.isApprover));
                } else {
                    whereClause += String.Format("Users.isApprover={0} and ", Convert.ToInt32(_Users.isApprover));
                }
            }
            if (Users_isDocumentOwnerChanged == true) { 
                if (!_Users.isDocumentOwner) {
                    whereClause += String.Format("(Users.isDocumentOwner={0} or Users.isDocumentOwner is null) and ", Convert.ToInt32(_Users.isDocumentOwner));
                } else {
                    whereClause += String.Format("Users.isDocumentOwner={0} and ", Convert.ToInt32(_Users.isDocumentOwner));
                }
            }
            if (Users_isLoggedInChanged == true) { 
                if (!_Users.isLoggedIn) {
                    whereClause += String.Format("(Users.isLoggedIn={0} or Users.isLoggedIn is null) and ", Convert.ToInt32(_Users.isLoggedIn));
                } else {
                    whereClause += String.Format("Users.isLoggedIn={0} and ", Convert.ToInt32(_Users.isLoggedIn));
                }
            }
            if (Users_isReviewerChanged == true) { 
                if (!_Users.isReviewer) {
                    whereClause += String.Format("(Users.isReviewer={0} or Users.isReviewer is null) and ", Convert.ToInt32(_Users.isReviewer));
                } else {
                    whereClause += String.Format("Users.isReviewer={0} and ", Convert.ToInt32(_Users.isReviewer));
                }
            }
            if (Users_languageCodeChanged == true) { whereClause += String.Format("Users.languageCode={0} and ", DB.fixQuotes(_Users.languageCode)); }
            if (Users_lastNameChanged == true) { whereClause += String.Format("Users.lastName={0} and ", DB.fixQuotes(_Users.lastName)); }
            if (Users_lastPasswordUpdatedChanged == true) { whereClause += String.Format("Users.lastPasswordUpdated={0} and ", DB.fixQuotes(_Users.lastPasswordUpdated)); }
            // Lockout uses the same bool rule: false also covers NULL, true needs an explicit 1.
            if (Users_lockoutChanged == true) { 
                if (!_Users.lockout) {
                    whereClause += String.Format("(Users.lockout={0} or Users.lockout is null) and ", Convert.ToInt32(_Users.lockout));
                } else {
                    whereClause += String.Format("Users.lockout={0} and ", Convert.ToInt32(_Users.lockout));
                }
            }
            if (Users_loggedInSessionIDChanged == true) { whereClause += String.Format("Users.loggedInSessionID={0} and ", DB.fixQuotes(_Users.loggedInSessionID)); }
            if (Users_loginDateTimeChanged == true) { whereClause += String.Format("Users.loginDateTime={0} and ", DB.fixQuotes(_Users.loginDateTime)); }
            if (Users_manualInputChanged == true) { 
                if (!_Users.manualInput) {
                    whereClause += String.Format("(Users.manualInput={0} or Users.manualInput is null) and ", Convert.ToInt32(_Users.manualInput));
                } else {
                    whereClause += String.Format("Users.manualInput={0} and ", Convert.ToInt32(_Users.manualInput));
                }
            }
            if (Users_middleNameChanged == true) { whereClause += String.Format("Users.middleName={0} and ", DB.fixQuotes(_Users.middleName)); }
            if (Users_pageAccessDateTimeChanged == true) { whereClause += String.Format("Users.pageAccessDateTime={0} and ", DB.fixQuotes(_Users.pageAccessDateTime)); }
            // The password filter compares the column with the entity's password value as set,
            // after DB.fixQuotes, with no other change in this method.
            if (Users_passwordChanged == true) { whereClause += String.Format("Users.password={0} and ", DB.fixQuotes(_Users.password)); }
            if (Users_reminderEmailSentChanged == true) { whereClause += String.Format("Users.reminderEmailSent={0} and ", DB.fixQuotes(_Users.reminderEmailSent)); }
            if (Users_timeFormatChanged == true) { whereClause += String.Format("Users.timeFormat={0} and ", DB.fixQuotes(_Users.timeFormat)); }
            if (Users_timeZoneChanged == true) { whereClause += String.Format("Users.timeZone={0} and ", DB.fixQuotes(_Users.timeZone)); }
            // Uses the flag Users_titleChangedChanged for the Users_titleChanged property.
            if (Users_titleChangedChanged == true) { 
                if (!_Users.titleChanged) {
                    whereClause += String.Format("(Users.titleChanged={0} or Users.titleChanged is null) and ", Convert.ToInt32(_Users.titleChanged));
                } else {
                    whereClause += String.Format("Users.titleChanged={0} and ", Convert.ToInt32(_Users.titleChanged));
                }
            }
            // Users.userID is the join key matched to Log.UserID2, so this filter picks the same
            // rows a Log.userID2 filter with the same value would.
            if (Users_userIDChanged == true) { whereClause += String.Format("Users.userID={0} and ", _Users.userID); }
            if (Users_usernameChanged == true) { whereClause += String.Format("Users.username={0} and ", DB.fixQuotes(_Users.username)); }
            // Cuts the final "and " (4 characters) and prefixes " where ". For example,
            // "Log.logID=7 and " becomes " where Log.logID=7 ", keeping one trailing space. With
            // no flags raised the string stays empty, and the query returns every joined row.
            if (whereClause.Length > 4) { whereClause = " where " + whereClause.Substring(0, whereClause.Length - 4); }
            // The order by is appended after the where clause, or directly after the join when
            // there is no filter, which the trailing and leading spaces keep apart.
            if (!string.IsNullOrEmpty(orderByField)) { whereClause += " order by " + orderByField; }
            // Each column is aliased Table_column, and those aliases are the names read back
            // below, so renaming one here must be matched in the copy-back. The inner join drops
            // log rows whose UserID2 has no matching user.
            string SqlString = String.Format("select Log.action as Log_action,Log.assnType as Log_assnType,Log.documentID1 as Log_documentID1,Log.documentID2 as Log_documentID2,Log.doneByUserID as Log_doneByUserID,Log.groupID1 as Log_groupID1,Log.groupID2 as Log_groupID2,Log.logID as Log_logID,Log.occuredDateTime as Log_occuredDateTime,Log.relationship as Log_relationship,Log.textValue as Log_textValue,Log.userID1 as Log_userID1,Log.userID2 as Log_userID2,Users.alwaysApprover as Users_alwaysApprover,Users.alwaysReviewer as Users_alwaysReviewer,Users.archived as Users_archived,Users.changePasswordAuthString as Users_changePasswordAuthString,Users.customUniqueID as Users_customUniqueID,Users.dateFormat as Users_dateFormat,Users.dateImported as Users_dateImported,Users.defaultFilter as Users_defaultFilter,Users.defaultSort as Users_defaultSort,Users.deleted as Users_deleted,Users.email as Users_email,Users.failedLoginCt as Users_failedLoginCt,Users.failedLoginDateTime as Users_failedLoginDateTime,Users.firstName as Users_firstName,Users.inactive as Users_inactive,Users.isApprover as Users_isApprover,Users.isDocumentOwner as Users_isDocumentOwner,Users.isLoggedIn as Users_isLoggedIn,Users.isReviewer as Users_isReviewer,Users.languageCode as Users_languageCode,Users.lastName as Users_lastName,Users.lastPasswordUpdated as Users_lastPasswordUpdated,Users.lockout as Users_lockout,Users.loggedInSessionID as Users_loggedInSessionID,Users.loginDateTime as Users_loginDateTime,Users.manualInput as Users_manualInput,Users.middleName as Users_middleName,Users.pageAccessDateTime as Users_pageAccessDateTime,Users.password as Users_password,Users.reminderEmailSent as Users_reminderEmailSent,Users.timeFormat as Users_timeFormat,Users.timeZone as Users_timeZone,Users.titleChanged as Users_titleChanged,Users.userID as Users_userID,Users.username as Users_username from Log inner join Users on Log.UserID2 = Users.UserID {0}", whereClause);
            // The result is expected to hold a table named "ds". Every read below looks it up by
            // that name.
            DataSet ds = DB.getDataSet(SqlString);
            // With no matching row both entities keep their current values, including the filter
            // values just set, so the caller cannot tell a miss from a hit by reading properties
            // alone.
            if (ds.Tables["ds"].Rows.Count > 0)
            {
                // Only row 0 is read. A DBNull column leaves the entity field untouched rather
                // than resetting it, so filter values or earlier loads can survive in fields the
                // row has no data for.
                if (ds.Tables["ds"].Rows[0]["Log_action"] != DBNull.Value) { _Log.action = (string)assignVar(ds.Tables["ds"].Rows[0]["Log_action"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Log_assnType"] != DBNull.Value) { _Log.assnType = (string)assignVar(ds.Tables["ds"].Rows[0]["Log_assnType"], "string"); }
                // "int" takes assignVar's default branch, so the cast succeeds only if the column
                // arrives as a boxed Int32.
                if (ds.Tables["ds"].Rows[0]["Log_documentID1"] != DBNull.Value) { _Log.documentID1 = (int)assignVar(ds.Tables["ds"].Rows[0]["Log_documentID1"], "int"); }
                if (ds.Tables["ds"].Rows[0]["Log_documentID2"] != DBNull.Value) { _Log.documentID2 = (int)assignVar(ds.Tables["ds"].Rows[0]["Log_documentID2"], "int"); }
                if (ds.Tables["ds"].Rows[0]["Log_doneByUserID"] != DBNull.Value) { _Log.doneByUserID = (int)assignVar(ds.Tables["ds"].Rows[0]["Log_doneByUserID"], "int"); }
                if (ds.Tables["ds"].Rows[0]["Log_groupID1"] != DBNull.Value) { _Log.groupID1 = (int)assignVar(ds.Tables["ds"].Rows[0]["Log_groupID1"], "int"); }
                if (ds.Tables["ds"].Rows[0]["Log_groupID2"] != DBNull.Value) { _Log.groupID2 = (int)assignVar(ds.Tables["ds"].Rows[0]["Log_groupID2"], "int"); }
                if (ds.Tables["ds"].Rows[0]["Log_logID"] != DBNull.Value) { _Log.logID = (int)assignVar(ds.Tables["ds"].Rows[0]["Log_logID"], "int"); }
                // Dates go through assignVar's text round-trip; the zeroed-date text becomes null
                // instead of being parsed.
                if (ds.Tables["ds"].Rows[0]["Log_occuredDateTime"] != DBNull.Value) { _Log.occuredDateTime = (System.DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Log_occuredDateTime"], "DateTime?"); }
                if (ds.Tables["ds"].Rows[0]["Log_relationship"] != DBNull.Value) { _Log.relationship = (string)assignVar(ds.Tables["ds"].Rows[0]["Log_relationship"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Log_textValue"] != DBNull.Value) { _Log.textValue = (string)assignVar(ds.Tables["ds"].Rows[0]["Log_textValue"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Log_userID1"] != DBNull.Value) { _Log.userID1 = (int)assignVar(ds.Tables["ds"].Rows[0]["Log_userID1"], "int"); }
                if (ds.Tables["ds"].Rows[0]["Log_userID2"] != DBNull.Value) { _Log.userID2 = (int)assignVar(ds.Tables["ds"].Rows[0]["Log_userID2"], "int"); }
                // Bool columns go through assignVar, so a value of 1 or any casing of "true"
                // becomes true and anything else false.
                if (ds.Tables["ds"].Rows[0]["Users_alwaysApprover"] != DBNull.Value) { _Users.alwaysApprover = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_alwaysApprover"], "bool"); }
                if (ds.Tables["ds"].Rows[0]["Users_alwaysReviewer"] != DBNull.Value) { _Users.alwaysReviewer = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_alwaysReviewer"], "bool"); }
                if (ds.Tables["ds"].Rows[0]["Users_archived"] != DBNull.Value) { _Users.archived = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_archived"], "bool"); }
                if (ds.Tables["ds"].Rows[0]["Users_changePasswordAuthString"] != DBNull.Value) { _Users.changePasswordAuthString = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_changePasswordAuthString"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Users_customUniqueID"] != DBNull.Value) { _Users.customUniqueID = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_customUniqueID"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Users_dateFormat"] != DBNull.Value) { _Users.dateFormat = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_dateFormat"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Users_dateImported"] != DBNull.Value) { _Users.dateImported = (System.DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Users_dateImported"], "DateTime?"); }
                if (ds.Tables["ds"].Rows[0]["Users_defaultFilter"] != DBNull.Value) { _Users.defaultFilter = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_defaultFilter"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Users_defaultSort"] != DBNull.Value) { _Users.defaultSort = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_defaultSort"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Users_deleted"] != DBNull.Value) { _Users.deleted = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_deleted"], "bool"); }
                if (ds.Tables["ds"].Rows[0]["Users_email"] != DBNull.Value) { _Users.email = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_email"], "string"); }
                // Read with the same int rule as the Log ids: the column must arrive as a boxed
                // Int32.
                if (ds.Tables["ds"].Rows[0]["Users_failedLoginCt"] != DBNull.Value) { _Users.failedLoginCt = (int)assignVar(ds.Tables["ds"].Rows[0]["Users_failedLoginCt"], "int"); }
                if (ds.Tables["ds"].Rows[0]["Users_failedLoginDateTime"] != DBNull.Value) { _Users.failedLoginDateTime = (System.DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Users_failedLoginDateTime"], "DateTime?"); }
                if (ds.Tables["ds"].Rows[0]["Users_firstName"] != DBNull.Value) { _Users.firstName = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_firstName"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Users_inactive"] != DBNull.Value) { _Users.inactive = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_inactive"], "bool"); }
                if (ds.Tables["ds"].Rows[0]["Users_isApprover"] != DBNull.Value) { _Users.isApprover = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_isApprover"], "bool"); }
                if (ds.Tables["ds"].Rows[0]["Users_isDocumentOwner"] != DBNull.Value) { _Users.isDocumentOwner = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_isDocumentOwner"], "bool"); }
                if (ds.Tables["ds"].Rows[0]["Users_isLoggedIn"] != DBNull.Value) { _Users.isLoggedIn = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_isLoggedIn"], "bool"); }
                if (ds.Tables["ds"].Rows[0]["Users_isReviewer"] != DBNull.Value) { _Users.isReviewer = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_isReviewer"], "bool"); }
                if (ds.Tables["ds"].Rows[0]["Users_languageCode"] != DBNull.Value) { _Users.languageCode = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_languageCode"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Users_lastName"] != DBNull.Value) { _Users.lastName = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_lastName"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Users_lastPasswordUpdated"] != DBNull.Value) { _Users.lastPasswordUpdated = (System.DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Users_lastPasswordUpdated"], "DateTime?"); }
                if (ds.Tables["ds"].Rows[0]["Users_lockout"] != DBNull.Value) { _Users.lockout = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_lockout"], "bool"); }
                if (ds.Tables["ds"].Rows[0]["Users_loggedInSessionID"] != DBNull.Value) { _Users.loggedInSessionID = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_loggedInSessionID"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Users_loginDateTime"] != DBNull.Value) { _Users.loginDateTime = (System.DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Users_loginDateTime"], "DateTime?"); }
                if (ds.Tables["ds"].Rows[0]["Users_manualInput"] != DBNull.Value) { _Users.manualInput = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_manualInput"], "bool"); }
                if (ds.Tables["ds"].Rows[0]["Users_middleName"] != DBNull.Value) { _Users.middleName = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_middleName"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Users_pageAccessDateTime"] != DBNull.Value) { _Users.pageAccessDateTime = (System.DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Users_pageAccessDateTime"], "DateTime?"); }
                // Copies the stored password column into the entity unchanged. assignVar's string
                // case returns the value as is.
                if (ds.Tables["ds"].Rows[0]["Users_password"] != DBNull.Value) { _Users.password = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_password"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Users_reminderEmailSent"] != DBNull.Value) { _Users.reminderEmailSent = (System.DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Users_reminderEmailSent"], "DateTime?"); }
                if (ds.Tables["ds"].Rows[0]["Users_timeFormat"] != DBNull.Value) { _Users.timeFormat = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_timeFormat"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Users_timeZone"] != DBNull.Value) { _Users.timeZone = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_timeZone"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Users_titleChanged"] != DBNull.Value) { _Users.titleChanged = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_titleChanged"], "bool"); }
                // Overwrites the userID filter value, if one was set, with the loaded row's value.
                // Because its flag stays raised, the next loadData filters on the loaded id.
                if (ds.Tables["ds"].Rows[0]["Users_userID"] != DBNull.Value) { _Users.userID = (int)assignVar(ds.Tables["ds"].Rows[0]["Users_userID"], "int"); }
                if (ds.Tables["ds"].Rows[0]["Users_username"] != DBNull.Value) { _Users.username = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_username"], "string"); }
            }
        }
        /// <summary>
        /// Returns the live UsersEntity that the Users_ properties read and write, not a copy.
        /// Changes made through it are visible through the properties but raise no flags, so they
        /// do not filter the next loadData.
        /// </summary>
        public EVVOZO.Bll.UsersEntity getUsersObject() { return _Users; }
        /// <summary>
        /// Returns the live LogEntity behind the Log_ properties. As with the users object, edits
        /// through it do not raise filter flags.
        /// </summary>
        public EVVOZO.Bll.LogEntity getLogObject() { return _Log; }
        }
    }
