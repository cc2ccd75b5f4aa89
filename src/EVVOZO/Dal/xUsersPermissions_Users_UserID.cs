/*
 * Loads one joined row of the xUsersPermissions and Users tables into two entity objects, with
 * each column of the row exposed as a property. Setting a property writes straight into the
 * matching entity and raises a per-column flag. loadData then turns every flagged column into an
 * equality test in a where clause, runs one inner join on UserID, and copies the first returned
 * row back into both entities. The flags are never cleared, so each later loadData call filters on
 * every column that was ever set. Callers can reach the two entities directly through the getter
 * methods.
 */
using System;
using System.Data;

using EVVOZO.Bll;

namespace EVVOZO.Dal
{
    /// <summary>
    /// Pairs one xUsersPermissionsEntity with one UsersEntity. Every column has a property with a
    /// name prefixed by its table, backed by a private bool "Changed" flag that marks it as a
    /// filter for loadData.
    /// </summary>
    public class xUsersPermissions_Users_UserID
    {

        #region Public Properties
        /// <summary>
        /// Reads and writes the entity field directly, with no copy or check. Any assignment, even
        /// of the value already held or of 0, raises the flag, so loadData will then filter with
        /// "xUsersPermissions.groupID=" that value.
        /// </summary>
        public int xUsersPermissions_groupID
        {
            get { return _xUsersPermissions.groupID; }
            set { _xUsersPermissions.groupID = value; xUsersPermissions_groupIDChanged = true; }
        }
		/// <summary>
		/// Starts false and is set to true only by the setter above. Nothing in this class sets it
		/// back to false, so once a caller uses the setter the column stays in every later where
		/// clause.
		/// </summary>
		private bool xUsersPermissions_groupIDChanged  = false;
        /// <summary>
        /// The string is stored as given, including null; loadData passes it through DB.fixQuotes
        /// before placing it in the SQL.
        /// </summary>
        public string xUsersPermissions_permissionCode
        {
            get { return _xUsersPermissions.permissionCode; }
            set { _xUsersPermissions.permissionCode = value; xUsersPermissions_permissionCodeChanged = true; }
        }
		private bool xUsersPermissions_permissionCodeChanged  = false;
        /// <summary>
        /// This is the link-table copy of the user id. The join condition makes it equal
        /// Users_userID in any row returned, but the two properties have separate fields and flags,
        /// and either can be used to filter.
        /// </summary>
        public int xUsersPermissions_userID
        {
            get { return _xUsersPermissions.userID; }
            set { _xUsersPermissions.userID = value; xUsersPermissions_userIDChanged = true; }
        }
		private bool xUsersPermissions_userIDChanged  = false;
        /// <summary>
        /// Numeric filter: loadData writes the int into the SQL as a bare number, with no quoting.
        /// </summary>
        public int xUsersPermissions_userPermissionID
        {
            get { return _xUsersPermissions.userPermissionID; }
            set { _xUsersPermissions.userPermissionID = value; xUsersPermissions_userPermissionIDChanged = true; }
        }
		private bool xUsersPermissions_userPermissionIDChanged  = false;
        /// <summary>
        /// Each bool property of Users uses the same pattern. Setting it to false makes loadData
        /// match rows where the column is 0 or NULL, and setting it to true matches only rows where
        /// the column is 1.
        /// </summary>
        public bool Users_alwaysApprover
        {
            get { return _Users.alwaysApprover; }
            set { _Users.alwaysApprover = value; Users_alwaysApproverChanged = true; }
        }
		private bool Users_alwaysApproverChanged  = false;
        public bool Users_alwaysReviewer
        {
            get { return _Users.alwaysReviewer; }
            set { _Users.alwaysReviewer = value; Users_alwaysReviewerChanged = true; }
        }
		private bool Users_alwaysReviewerChanged  = false;
        public bool Users_archived
        {
            get { return _Users.archived; }
            set { _Users.archived = value; Users_archivedChanged = true; }
        }
		private bool Users_archivedChanged  = false;
        /// <summary>
        /// String properties of Users share the same pattern. Setting one, even to null or "", adds
        /// an equality test on that column to the where clause built by loadData.
        /// </summary>
        public string Users_changePasswordAuthString
        {
            get { return _Users.changePasswordAuthString; }
            set { _Users.changePasswordAuthString = value; Users_changePasswordAuthStringChanged = true; }
        }
		private bool Users_changePasswordAuthStringChanged  = false;
        public string Users_customUniqueID
        {
            get { return _Users.customUniqueID; }
            set { _Users.customUniqueID = value; Users_customUniqueIDChanged = true; }
        }
		private bool Users_customUniqueIDChanged  = false;
        public string Users_dateFormat
        {
            get { return _Users.dateFormat; }
            set { _Users.dateFormat = value; Users_dateFormatChanged = true; }
        }
		private bool Users_dateFormatChanged  = false;
        /// <summary>
        /// Nullable date columns. Setting one to null still raises the flag, so loadData adds a
        /// test for this column built from whatever DB.fixQuotes returns for a null DateTime?.
        /// </summary>
        public DateTime? Users_dateImported
        {
            get { return _Users.dateImported; }
            set { _Users.dateImported = value; Users_dateImportedChanged = true; }
        }
		private bool Users_dateImportedChanged  = false;
        public string Users_defaultFilter
        {
            get { return _Users.defaultFilter; }
            set { _Users.defaultFilter = value; Users_defaultFilterChanged = true; }
        }
		private bool Users_defaultFilterChanged  = false;
        public string Users_defaultSort
        {
            get { return _Users.defaultSort; }
            set { _Users.defaultSort = value; Users_defaultSortChanged = true; }
        }
		private bool Users_defaultSortChanged  = false;
        public bool Users_deleted
        {
            get { return _Users.deleted; }
            set { _Users.deleted = value; Users_deletedChanged = true; }
        }
		private bool Users_deletedChanged  = false;
        public string Users_email
        {
            get { return _Users.email; }
            set { _Users.email = value; Users_emailChanged = true; }
        }
		private bool Users_emailChanged  = false;
        /// <summary>
        /// Integer column. It is filtered as a bare number, so setting it to 0 adds
        /// "Users.failedLoginCt=0" to the where clause.
        /// </summary>
        public int Users_failedLoginCt
        {
            get { return _Users.failedLoginCt; }
            set { _Users.failedLoginCt = value; Users_failedLoginCtChanged = true; }
        }
		private bool Users_failedLoginCtChanged  = false;
        public DateTime? Users_failedLoginDateTime
        {
            get { return _Users.failedLoginDateTime; }
            set { _Users.failedLoginDateTime = value; Users_failedLoginDateTimeChanged = true; }
        }
		private bool Users_failedLoginDateTimeChanged  = false;
        public string Users_firstName
        {
            get { return _Users.firstName; }
            set { _Users.firstName = value; Users_firstNameChanged = true; }
        }
		private bool Users_firstNameChanged  = false;
        public bool Users_inactive
        {
            get { return _Users.inactive; }
            set { _Users.inactive = value; Users_inactiveChanged = true; }
        }
		private bool Users_inactiveChanged  = false;
        public bool Users_isApprover
        {
            get { return _Users.isApprover; }
            set { _Users.isApprover = value; Users_isApproverChanged = true; }
        }
		private bool Users_isApproverChanged  = false;
        public bool Users_isDocumentOwner
        {
            get { return _Users.isDocumentOwner; }
            set { _Users.isDocumentOwner = value; Users_isDocumentOwnerChanged = true; }
        }
		private bool Users_isDocumentOwnerChanged  = false;
        public bool Users_isLoggedIn
        {
            get { return _Users.isLoggedIn; }
            set { _Users.isLoggedIn = value; Users_isLoggedInChanged = true; }
        }
		private bool Users_isLoggedInChanged  = false;
        public bool Users_isReviewer
        {
            get { return _Users.isReviewer; }
            set { _Users.isReviewer = value; Users_isReviewerChanged = true; }
        }
		private bool Users_isReviewerChanged  = false;
        public string Users_languageCode
        {
            get { return _Users.languageCode; }
            set { _Users.languageCode = value; Users_languageCodeChanged = true; }
        }
		private bool Users_languageCodeChanged  = false;
        public string Users_lastName
        {
            get { return _Users.lastName; }
            set { _Users.lastName = value; Users_lastNameChanged = true; }
        }
		private bool Users_lastNameChanged  = false;
        public DateTime? Users_lastPasswordUpdated
        {
            get { return _Users.lastPasswordUpdated; }
            set { _Users.lastPasswordUpdated = value; Users_lastPasswordUpdatedChanged = true; }
        }
		private bool Users_lastPasswordUpdatedChanged  = false;
        public bool Users_lockout
        {
            get { return _Users.lockout; }
            set { _Users.lockout = value; Users_lockoutChanged = true; }
        }
		private bool Users_lockoutChanged  = false;
        public string Users_loggedInSessionID
        {
            get { return _Users.loggedInSessionID; }
            set { _Users.loggedInSessionID = value; Users_loggedInSessionIDChanged = true; }
        }
		private bool Users_loggedInSessionIDChanged  = false;
        public DateTime? Users_loginDateTime
        {
            get { return _Users.loginDateTime; }
            set { _Users.loginDateTime = value; Users_loginDateTimeChanged = true; }
        }
		private bool Users_loginDateTimeChanged  = false;
        public bool Users_manualInput
        {
            get { return _Users.manualInput; }
            set { _Users.manualInput = value; Users_manualInputChanged = true; }
        }
		private bool Users_manualInputChanged  = false;
        public string Users_middleName
        {
            get { return _Users.middleName; }
            set { _Users.middleName = value; Users_middleNameChanged = true; }
        }
		private bool Users_middleNameChanged  = false;
        public DateTime? Users_pageAccessDateTime
        {
            get { return _Users.pageAccessDateTime; }
            set { _Users.pageAccessDateTime = value; Users_pageAccessDateTimeChanged = true; }
        }
		private bool Users_pageAccessDateTimeChanged  = false;
        /// <summary>
        /// Handled the same way as the other string columns. Setting it adds an exact equality test
        /// on Users.password, and loadData copies the stored column value back into the entity.
        /// </summary>
        public string Users_password
        {
            get { return _Users.password; }
            set { _Users.password = value; Users_passwordChanged = true; }
        }
		private bool Users_passwordChanged  = false;
        public DateTime? Users_reminderEmailSent
        {
            get { return _Users.reminderEmailSent; }
            set { _Users.reminderEmailSent = value; Users_reminderEmailSentChanged = true; }
        }
		private bool Users_reminderEmailSentChanged  = false;
        public string Users_timeFormat
        {
            get { return _Users.timeFormat; }
            set { _Users.timeFormat = value; Users_timeFormatChanged = true; }
        }
		private bool Users_timeFormatChanged  = false;
        public string Users_timeZone
        {
            get { return _Users.timeZone; }
            set { _Users.timeZone = value; Users_timeZoneChanged = true; }
        }
		private bool Users_timeZoneChanged  = false;
        /// <summary>
        /// The flag for this property is Users_titleChangedChanged, because the pattern appends
        /// "Changed" to the column name, which already ends in "Changed".
        /// </summary>
        public bool Users_titleChanged
        {
            get { return _Users.titleChanged; }
            set { _Users.titleChanged = value; Users_titleChangedChanged = true; }
        }
		private bool Users_titleChangedChanged  = false;
        /// <summary>
        /// Setting this is the usual way to look up one user. For example, Users_userID = 5
        /// followed by loadData() runs the join with " where Users.userID=5 ".
        /// </summary>
        public int Users_userID
        {
            get { return _Users.userID; }
            set { _Users.userID = value; Users_userIDChanged = true; }
        }
		private bool Users_userIDChanged  = false;
        /// <summary>
        /// Last property, and its flag is the last one checked when loadData builds the where
        /// clause.
        /// </summary>
        public string Users_username
        {
            get { return _Users.username; }
            set { _Users.username = value; Users_usernameChanged = true; }
        }
		private bool Users_usernameChanged  = false;
        #endregion    

        #region Accessors
        /// <summary>
        /// Both entity references start as null and are replaced in the constructor. Every property
        /// getter and setter dereferences them, so they must exist before any property is used.
        /// </summary>
        private EVVOZO.Bll.xUsersPermissionsEntity _xUsersPermissions = null;
        private EVVOZO.Bll.UsersEntity _Users = null;
        #endregion

        #region Constructors
        /// <summary>
        /// Creates empty entities so that properties can be set as filters before the first load.
        /// Until loadData finds a row, the getters return whatever defaults the entity classes
        /// give.
        /// </summary>
        public xUsersPermissions_Users_UserID()
        {
            _xUsersPermissions = new EVVOZO.Bll.xUsersPermissionsEntity();
            _Users = new EVVOZO.Bll.UsersEntity();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Convenience overload that calls the main loadData with an empty string, so the query is
        /// built only from the flagged columns.
        /// </summary>
        public void loadData()
        {
            loadData("");
        }

        /// <summary>
        /// Converts a raw DataRow value to the form the caller casts to, based on a type name
        /// passed as text. Only "bool" and "DateTime?" change the value; every other name returns
        /// the object unchanged.
        /// </summary>
        private object assignVar(object fromValue, string expectedType)
        {
            object toValue = null;
            switch (expectedType) {
                // Compares the value's string form. "1", "true" or "True" give true, while "0",
                // "false", "yes" or anything else give false. A null fromValue would throw on
                // ToString, but loadData only calls this for values that are not DBNull.
                case "bool":
                    if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true") {
                        toValue = true;
                    } else {
                        toValue = false;
                    }
                    break;
                // The string "0/0/0000 0:00:00 AM" is treated as no date and becomes null. Any
                // other text goes to DateTime.Parse, which uses the current culture and throws
                // FormatException if the text cannot be parsed.
                case "DateTime?":
                    if (fromValue.ToString() == "0/0/0000 0:00:00 AM") {
                        toValue = null;
                    } else {
                        toValue = DateTime.Parse(fromValue.ToString());
                    }
                    break;
                // For "int" and "string" the boxed value is returned as is. The caller's cast then
                // unboxes or converts the reference, so an int column must arrive as a boxed Int32
                // and a string column as a string, or the cast throws InvalidCastException.
                default:
                    toValue = fromValue;
                    break;
            }

            return toValue;
        }

        /// <summary>
        /// Builds a where clause from the flagged columns, runs the join, and fills both entities
        /// from the first row returned. With no flags set the query has no where clause and returns
        /// the whole join, of which only the first row is kept.
        /// </summary>
        public void loadData(string orderByField)
        {
            
            //build where clause
            string where = "";	

            // Each flagged column adds a test ending in "and ". The tests are appended in the
            // fixed order of the blocks below, and all of them are joined by AND, so a row must
            // match every flagged column.
            if (xUsersPermissions_groupIDChanged) { 
                where += string.Format("xUsersPermissions.groupID={0} and ", _xUsersPermissions.groupID);
            }
            // The format string adds no quotes of its own. Whatever DB.fixQuotes returns is placed
            // after the "=" exactly as it comes back.
            if (xUsersPermissions_permissionCodeChanged) { 
                where += string.Format("xUsersPermissions.permissionCode={0} and ", DB.fixQuotes(_xUsersPermissions.permissionCode));
            }
            if (xUsersPermissions_userIDChanged) { 
                where += string.Format("xUsersPermissions.userID={0} and ", _xUsersPermissions.userID);
            }
            if (xUsersPermissions_userPermissionIDChanged) { 
                where += string.Format("xUsersPermissions.userPermissionID={0} and ", _xUsersPermissions.userPermissionID);
            }
            // A false value also matches NULL, so rows where the column was never filled count as
            // false. A true value gives Convert.ToInt32(true) = 1 and matches only 1.
            if (Users_alwaysApproverChanged) { 
                if (!_Users.alwaysApprover) {
                    where += string.Format("(Users.alwaysApprover={0} or Users.alwaysApprover is null) and ", Convert.ToInt32(_Users.alwaysApprover));
                } else {
                    where += string.Format("Users.alwaysApprover={0} and ", Convert.ToInt32(_Users.alwaysApprover));
                }
            }
            if (Users_alwaysReviewerChanged) { 
                if (!_Users.alwaysReviewer) {
                    where += string.Format("(Users.alwaysReviewer={0} or Users.alwaysReviewer is null) and ", Convert.ToInt32(_Users.alwaysReviewer));
                } else {
                    where += string.Format("Users.alwaysReviewer={0} and ", Convert.ToInt32(_Users.alwaysReviewer));
                }
            }
            if (Users_archivedChanged) { 
                if (!_Users.archived) {
                    where += string.Format("(Users.archived={0} or Users.archived is null) and ", Convert.ToInt32(_Users.archived));
                } else {
                    where += string.Format("Users.archived={0} and ", Convert.ToInt32(_Users.archived));
                }
            }
            if (Users_changePasswordAuthStringChanged) { 
                where += string.Format("Users.changePasswordAuthString={0} and ", DB.fixQuotes(_Users.changePasswordAuthString));
            }
            if (Users_customUniqueIDChanged) { 
                where += string.Format("Users.customUniqueID={0} and ", DB.fixQuotes(_Users.customUniqueID));
            }
            if (Users_dateFormatChanged) { 
                where += string.Format("Users.dateFormat={0} and ", DB.fixQuotes(_Users.dateFormat));
            }
            // Dates are also sent through DB.fixQuotes, so the SQL text for a date depends on how
            // that method formats a DateTime? value.
            if (Users_dateImportedChanged) { 
                where += string.Format("Users.dateImported={0} and ", DB.fixQuotes(_Users.dateImported));
            }
            if (Users_defaultFilterChanged) { 
                where += string.Format("Users.defaultFilter={0} and ", DB.fixQuotes(_Users.defaultFilter));
            }
            if (Users_defaultSortChanged) { 
                where += string.Format("Users.defaultSort={0} and ", DB.fixQuotes(_Users.defaultSort));
            }
            if (Users_deletedChanged) { 
                if (!_Users.deleted) {
                    where += string.Format("(Users.deleted={0} or Users.deleted is null) and ", Convert.ToInt32(_Users.deleted));
                } else {
                    where += string.Format("Users.deleted={0} and ", Convert.ToInt32(_Users.deleted));
                }
            }
            if (Users_emailChanged) { 
                where += string.Format("Users.email={0} and ", DB.fixQuotes(_Users.email));
            }
            // The int is formatted with string.Format, so 3 becomes "Users.failedLoginCt=3 and ".
            if (Users_failedLoginCtChanged) { 
                where += string.Format("Users.failedLoginCt={0} and ", _Users.failedLoginCt);
            }
            if (Users_failedLoginDateTimeChanged) { 
                where += string.Format("Users.failedLoginDateTime={0} and ", DB.fixQuotes(_Users.failedLoginDateTime));
            }
            if (Users_firstNameChanged) { 
                where += string.Format("Users.firstName={0} and ", DB.fixQuotes(_Users.firstName));
            }
            if (Users_inactiveChanged) { 
                if (!_Users.inactive) {
                    where += string.Format("(Users.inactive={0} or Users.inactive is null) and ", Convert.ToInt32(_Users.inactive));
                } else {
                    where += string.Format("Users.inactive={0} and ", Convert.ToInt32(_Users.inactive));
                }
            }
            if (Users_isApproverChanged) { 
                if (!_Users.isApprover) {
                    where += string.Format("(Users.isApprover={0} or Users.isApprover is null) and ", Convert.ToInt32(_Users.isApprover));
                } else {
                    where += string.Format("Users.isApprover={0} and ", Convert.ToInt32(_Users.isApprover));
                }
            }
            if (Users_isDocumentOwnerChanged) { 
                if (!_Users.isDocumentOwner) {
                    where += string.Format("(Users.isDocumentOwner={0} or Users.isDocumentOwner is null) and ", Convert.ToInt32(_Users.isDocumentOwner));
                } else {
                    where += string.Format("Users.isDocumentOwner={0} and ", Convert.ToInt32(_Users.isDocumentOwner));
                }
            }
            if (Users_isLoggedInChanged) { 
                if (!_Users.isLoggedIn) {
                    where += string.Format("(Users.isLoggedIn={0} or Users.isLoggedIn is null) and ", Convert.ToInt32(_Users.isLoggedIn));
                } else {
                    where += string.Format("Users.isLoggedIn={0} and ", Convert.ToInt32(_Users.isLoggedIn));
                }
            }
            if (Users_isReviewerChanged) { 
                if (!_Users.isReviewer) {
                    where += string.Format("(Users.isReviewer={0} or Users.isReviewer is null) and ", Convert.ToInt32(_Users.isReviewer));
                } else {
                    where += string.Format("Users.isReviewer={0} and ", Convert.ToInt32(_Users.isReviewer));
                }
            }
            if (Users_languageCodeChanged) { 
                where += string.Format("Users.languageCode={0} and ", DB.fixQuotes(_Users.languageCode));
            }
            if (Users_lastNameChanged) { 
                where += string.Format("Users.lastName={0} and ", DB.fixQuotes(_Users.lastName));
            }
            if (Users_lastPasswordUpdatedChanged) { 
                where += string.Format("Users.lastPasswordUpdated={0} and ", DB.fixQuotes(_Users.lastPasswordUpdated));
            }
            if (Users_lockoutChanged) { 
                if (!_Users.lockout) {
                    where += string.Format("(Users.lockout={0} or Users.lockout is null) and ", Convert.ToInt32(_Users.lockout));
                } else {
                    where += string.Format("Users.lockout={0} and ", Convert.ToInt32(_Users.lockout));
                }
            }
            if (Users_loggedInSessionIDChanged) { 
                where += string.Format("Users.loggedInSessionID={0} and ", DB.fixQuotes(_Users.loggedInSessionID));
            }
            if (Users_loginDateTimeChanged) { 
                where += string.Format("Users.loginDateTime={0} and ", DB.fixQuotes(_Users.loginDateTime));
            }
            if (Users_manualInputChanged) { 
                if (!_Users.manualInput) {
                    where += string.Format("(Users.manualInput={0} or Users.manualInput is null) and ", Convert.ToInt32(_Users.manualInput));
                } else {
                    where += string.Format("Users.manualInput={0} and ", Convert.ToInt32(_Users.manualInput));
                }
            }
            if (Users_middleNameChanged) { 
                where += string.Format("Users.middleName={0} and ", DB.fixQuotes(_Users.middleName));
            }
            if (Users_pageAccessDateTimeChanged) { 
                where += string.Format("Users.pageAccessDateTime={0} and ", DB.fixQuotes(_Users.pageAccessDateTime));
            }
            // Like every string column, this is an exact equality test on the stored column text,
            // using the value held in the entity.
            if (Users_passwordChanged) { 
                where += string.Format("Users.password={0} and ", DB.fixQuotes(_Users.password));
            }
            if (Users_reminderEmailSentChanged) { 
                where += string.Format("Users.reminderEmailSent={0} and ", DB.fixQuotes(_Users.reminderEmailSent));
            }
            if (Users_timeFormatChanged) { 
                where += string.Format("Users.timeFormat={0} and ", DB.fixQuotes(_Users.timeFormat));
            }
            if (Users_timeZoneChanged) { 
                where += string.Format("Users.timeZone={0} and ", DB.fixQuotes(_Users.timeZone));
            }
            // Checks Users_titleChangedChanged, the flag for the titleChanged column. It uses the
            // same false-or-NULL rule as the other bool columns.
            if (Users_titleChangedChanged) { 
                if (!_Users.titleChanged) {
                    where += string.Format("(Users.titleChanged={0} or Users.titleChanged is null) and ", Convert.ToInt32(_Users.titleChanged));
                } else {
                    where += string.Format("Users.titleChanged={0} and ", Convert.ToInt32(_Users.titleChanged));
                }
            }
            // The Users-side id. Setting both this and xUsersPermissions_userID to different
            // values gives no rows, because the join requires the two ids to be equal.
            if (Users_userIDChanged) { 
                where += string.Format("Users.userID={0} and ", _Users.userID);
            }
            if (Users_usernameChanged) { 
                where += string.Format("Users.username={0} and ", DB.fixQuotes(_Users.username));
            }
        
            // Removes the trailing "and " (four characters) and adds the " where " prefix. For
            // example, "Users.userID=5 and " becomes " where Users.userID=5 ". If no column is
            // flagged, where stays "" and the query has no filter.
            if (where.Length > 4) {
                where = " where " + where.Substring(0, where.Length - 4);
            }
            
            // Each column is aliased as Table_column so that the names match the property names
            // and the row lookups below. Only rows of xUsersPermissions that have a matching Users
            // row are returned.
            string sql = string.Format(@"select xUsersPermissions.groupID as xUsersPermissions_groupID,xUsersPermissions.permissionCode as xUsersPermissions_permissionCode,xUsersPermissions.userID as xUsersPermissions_userID,xUsersPermissions.userPermissionID as xUsersPermissions_userPermissionID,Users.alwaysApprover as Users_alwaysApprover,Users.alwaysReviewer as Users_alwaysReviewer,Users.archived as Users_archived,Users.changePasswordAuthString as Users_changePasswordAuthString,Users.customUniqueID as Users_customUniqueID,Users.dateFormat as Users_dateFormat,Users.dateImported as Users_dateImported,Users.defaultFilter as Users_defaultFilter,Users.defaultSort as Users_defaultSort,Users.deleted as Users_deleted,Users.email as Users_email,Users.failedLoginCt as Users_failedLoginCt,Users.failedLoginDateTime as Users_failedLoginDateTime,Users.firstName as Users_firstName,Users.inactive as Users_inactive,Users.isApprover as Users_isApprover,Users.isDocumentOwner as Users_isDocumentOwner,Users.isLoggedIn as Users_isLoggedIn,Users.isReviewer as Users_isReviewer,Users.languageCode as Users_languageCode,Users.lastName as Users_lastName,Users.lastPasswordUpdated as Users_lastPasswordUpdated,Users.lockout as Users_lockout,Users.loggedInSessionID as Users_loggedInSessionID,Users.loginDateTime as Users_loginDateTime,Users.manualInput as Users_manualInput,Users.middleName as Users_middleName,Users.pageAccessDateTime as Users_pageAccessDateTime,Users.password as Users_password,Users.reminderEmailSent as Users_reminderEmailSent,Users.timeFormat as Users_timeFormat,Users.timeZone as Users_timeZone,Users.titleChanged as Users_titleChanged,Users.userID as Users_userID,Users.username as Users_username from xUsersPermissions inner join Users on xUsersPermissions.UserID = Users.UserID {0}", where);

            // The code reads the result from a table named "ds" in the returned DataSet, so
            // DB.getDataSet must name its table that way.
            DataSet s = DB.getDataSet(sql);

            // Zero rows leaves both entities exactly as they were, including any filter values set
            // by the caller. If there are several rows, only Rows[0] is used, and which row comes
            // first depends on the database because the query has no ORDER BY.
            if (s.Tables["ds"].Rows.Count > 0) {
                // A NULL column is skipped, so the entity keeps its previous value for that field
                // rather than being reset.
                if (s.Tables["ds"].Rows[0]["xUsersPermissions_groupID"] != System.DBNull.Value) {
                    // Fields are written to the entity directly and not through the properties, so
                    // loading raises no Changed flags. Flags set earlier stay set.
                    _xUsersPermissions.groupID = (int)assignVar(s.Tables["ds"].Rows[0]["xUsersPermissions_groupID"], "int");
                }
                
                if (s.Tables["ds"].Rows[0]["xUsersPermissions_permissionCode"] != System.DBNull.Value) {
                    _xUsersPermissions.permissionCode = (string)assignVar(s.Tables["ds"].Rows[0]["xUsersPermissions_permissionCode"], "string");
                }
                
                if (s.Tables["ds"].Rows[0]["xUsersPermissions_userID"] != System.DBNull.Value) {
                    _xUsersPermissions.userID = (int)assignVar(s.Tables["ds"].Rows[0]["xUsersPermissions_userID"], "int");
                }
                
                if (s.Tables["ds"].Rows[0]["xUsersPermissions_userPermissionID"] != System.DBNull.Value) {
                    _xUsersPermissions.userPermissionID = (int)assignVar(s.Tables["ds"].Rows[0]["xUsersPermissions_userPermissionID"], "int");
                }
                
                // The value goes through assignVar's "bool" branch. A bit column read as True, or
                // a numeric 1, becomes true, and any other value becomes false.
                if (s.Tables["ds"].Rows[0]["Users_alwaysApprover"] != System.DBNull.Value) {
                    _Users.alwaysApprover = (bool)assignVar(s.Tables["ds"].Rows[0]["Users_alwaysApprover"], "bool");
                }
                
                if (s.Tables["ds"].Rows[0]["Users_alwaysReviewer"] != System.DBNull.Value) {
                    _Users.alwaysReviewer = (bool)assignVar(s.Tables["ds"].Rows[0]["Users_alwaysReviewer"], "bool");
                }
                
                if (s.Tables["ds"].Rows[0]["Users_archived"] != System.DBNull.Value) {
                    _Users.archived = (bool)assignVar(s.Tables["ds"].Rows[0]["Users_archived"], "bool");
                }
                
                if (s.Tables["ds"].Rows[0]["Users_changePasswordAuthString"] != System.DBNull.Value) {
                    _Users.changePasswordAuthString = (string)assignVar(s.Tables["ds"].Rows[0]["Users_changePasswordAuthString"], "string");
                }
                
                if (s.Tables["ds"].Rows[0]["Users_customUniqueID"] != System.DBNull.Value) {
                    _Users.customUniqueID = (string)assignVar(s.Tables["ds"].Rows[0]["Users_customUniqueID"], "string");
                }
                
                if (s.Tables["ds"].Rows[0]["Users_dateFormat"] != System.DBNull.Value) {
                    _Users.dateFormat = (string)assignVar(s.Tables["ds"].Rows[0]["Users_dateFormat"], "string");
                }
                
                // The value goes through assignVar's "DateTime?" branch, so it is converted to
                // text and parsed back with the current culture before it is stored.
                if (s.Tables["ds"].Rows[0]["Users_dateImported"] != System.DBNull.Value) {
                    _Users.dateImported = (DateTime?)assignVar(s.Tables["ds"].Rows[0]["Users_dateImported"], "DateTime?");
                }
                
                if (s.Tables["ds"].Rows[0]["Users_defaultFilter"] != System.DBNull.Value) {
                    _Users.defaultFilter = (string)assignVar(s.Tables["ds"].Rows[0]["Users_defaultFilter"], "string");
                }
                
                if (s.Tables["ds"].Rows[0]["Users_defaultSort"] != System.DBNull.Value) {
                    _Users.defaultSort = (string)assignVar(s.Tables["ds"].Rows[0]["Users_defaultSort"], "string");
                }
                
                if (s.Tables["ds"].Rows[0]["Users_deleted"] != System.DBNull.Value) {
                    _Users.deleted = (bool)assignVar(s.Tables["ds"].Rows[0]["Users_deleted"], "bool");
                }
                
                if (s.Tables["ds"].Rows[0]["Users_email"] != System.DBNull.Value) {
                    _Users.email = (string)assignVar(s.Tables["ds"].Rows[0]["Users_email"], "string");
                }
                
                if (s.Tables["ds"].Rows[0]["Users_failedLoginCt"] != System.DBNull.Value) {
                    // The (int) cast unboxes the value unchanged, so it only works if the database
                    // column comes back as Int32.
                    _Users.failedLoginCt = (int)assignVar(s.Tables["ds"].Rows[0]["Users_failedLoginCt"], "int");
                }
                
                if (s.Tables["ds"].Rows[0]["Users_failedLoginDateTime"] != System.DBNull.Value) {
                    _Users.failedLoginDateTime = (DateTime?)assignVar(s.Tables["ds"].Rows[0]["Users_failedLoginDateTime"], "DateTime?");
                }
                
                if (s.Tables["ds"].Rows[0]["Users_firstName"] != System.DBNull.Value) {
                    _Users.firstName = (string)assignVar(s.Tables["ds"].Rows[0]["Users_firstName"], "string");
                }
                
                if (s.Tables["ds"].Rows[0]["Users_inactive"] != System.DBNull.Value) {
                    _Users.inactive = (bool)assignVar(s.Tables["ds"].Rows[0]["Users_inactive"], "bool");
                }
                
                if (s.Tables["ds"].Rows[0]["Users_isApprover"] != System.DBNull.Value) {
                    _Users.isApprover = (bool)assignVar(s.Tables["ds"].Rows[0]["Users_isApprover"], "bool");
                }
                
                if (s.Tables["ds"].Rows[0]["Users_isDocumentOwner"] != System.DBNull.Value) {
                    _Users.isDocumentOwner = (bool)assignVar(s.Tables["ds"].Rows[0]["Users_isDocumentOwner"], "bool");
                }
                
                if (s.Tables["ds"].Rows[0]["Users_isLoggedIn"] != System.DBNull.Value) {
                    _Users.isLoggedIn = (bool)assignVar(s.Tables["ds"].Rows[0]["Users_isLoggedIn"], "bool");
                }
                
                if (s.Tables["ds"].Rows[0]["Users_isReviewer"] != System.DBNull.Value) {
                    _Users.isReviewer = (bool)assignVar(s.Tables["ds"].Rows[0]["Users_isReviewer"], "bool");
                }
                
                if (s.Tables["ds"].Rows[0]["Users_languageCode"] != System.DBNull.Value) {
                    _Users.languageCode = (string)assignVar(s.Tables["ds"].Rows[0]["Users_languageCode"], "string");
                }
                
                if (s.Tables["ds"].Rows[0]["Users_lastName"] != System.DBNull.Value) {
                    _Users.lastName = (string)assignVar(s.Tables["ds"].Rows[0]["Users_lastName"], "string");
                }
                
                if (s.Tables["ds"].Rows[0]["Users_lastPasswordUpdated"] != System.DBNull.Value) {
                    _Users.lastPasswordUpdated = (DateTime?)assignVar(s.Tables["ds"].Rows[0]["Users_lastPasswordUpdated"], "DateTime?");
                }
                
                if (s.Tables["ds"].Rows[0]["Users_lockout"] != System.DBNull.Value) {
                    _Users.lockout = (bool)assignVar(s.Tables["ds"].Rows[0]["Users_lockout"], "bool");
                }
                
                if (s.Tables["ds"].Rows[0]["Users_loggedInSessionID"] != System.DBNull.Value) {
                    _Users.loggedInSessionID = (string)assignVar(s.Tables["ds"].Rows[0]["Users_loggedInSessionID"], "string");
                }
                
                if (s.Tables["ds"].Rows[0]["Users_loginDateTime"] != System.DBNull.Value) {
                    _Users.loginDateTime = (DateTime?)assignVar(s.Tables["ds"].Rows[0]["Users_loginDateTime"], "DateTime?");
                }
                
                if (s.Tables["ds"].Rows[0]["Users_manualInput"] != System.DBNull.Value) {
                    _Users.manualInput = (bool)assignVar(s.Tables["ds"].Rows[0]["Users_manualInput"], "bool");
                }
                
                if (s.Tables["ds"].Rows[0]["Users_middleName"] != System.DBNull.Value) {
                    _Users.middleName = (string)assignVar(s.Tables["ds"].Rows[0]["Users_middleName"], "string");
                }
                
                if (s.Tables["ds"].Rows[0]["Users_pageAccessDateTime"] != System.DBNull.Value) {
                    _Users.pageAccessDateTime = (DateTime?)assignVar(s.Tables["ds"].Rows[0]["Users_pageAccessDateTime"], "DateTime?");
                }
                
                if (s.Tables["ds"].Rows[0]["Users_password"] != System.DBNull.Value) {
                    // Copied like every other string column: the value is stored in the
                    // UsersEntity as it was read from the row.
                    _Users.password = (string)assignVar(s.Tables["ds"].Rows[0]["Users_password"], "string");
                }
                
                if (s.Tables["ds"].Rows[0]["Users_reminderEmailSent"] != System.DBNull.Value) {
                    _Users.reminderEmailSent = (DateTime?)assignVar(s.Tables["ds"].Rows[0]["Users_reminderEmailSent"], "DateTime?");
                }
                
                if (s.Tables["ds"].Rows[0]["Users_timeFormat"] != System.DBNull.Value) {
                    _Users.timeFormat = (string)assignVar(s.Tables["ds"].Rows[0]["Users_timeFormat"], "string");
                }
                
                if (s.Tables["ds"].Rows[0]["Users_timeZone"] != System.DBNull.Value) {
                    _Users.timeZone = (string)assignVar(s.Tables["ds"].Rows[0]["Users_timeZone"], "string");
                }
                
                if (s.Tables["ds"].Rows[0]["Users_titleChanged"] != System.DBNull.Value) {
                    _Users.titleChanged = (bool)assignVar(s.Tables["ds"].Rows[0]["Users_titleChanged"], "bool");
                }
                
                if (s.Tables["ds"].Rows[0]["Users_userID"] != System.DBNull.Value) {
                    _Users.userID = (int)assignVar(s.Tables["ds"].Rows[0]["Users_userID"], "int");
                }
                
                if (s.Tables["ds"].Rows[0]["Users_username"] != System.DBNull.Value) {
                    // Last column copied. After this the entities hold the first row's non-NULL
                    // values, along with any earlier values for columns that came back NULL.
                    _Users.username = (string)assignVar(s.Tables["ds"].Rows[0]["Users_username"], "string");
                }
            }

        }

        /// <summary>
        /// Returns the held UsersEntity itself, so changes made through it show up in this object's
        /// properties. Such changes do not raise the Changed flags and so do not become filters for
        /// loadData.
        /// </summary>
        public EVVOZO.Bll.UsersEntity getUsersObject()
        {
            return _Users;
        }

        /// <summary>
        /// Returns the held xUsersPermissionsEntity, with the same sharing as getUsersObject: its
        /// fields are the ones the xUsersPermissions_ properties read and write.
        /// </summary>
        public EVVOZO.Bll.xUsersPermissionsEntity getxUsersPermissionsObject()
        {
            return _xUsersPermissions;
        }

        #endregion
    }
}
