/*
 * Loads one joined row of xDocumentsUsers and Users into a pair of entity objects, using the
 * properties that have been set as equality filters. Each setter writes into the matching entity
 * and raises a private flag. loadData walks those flags in a fixed order, builds a where clause,
 * runs a single select with an inner join on UserID through DB.getDataSet, and copies the first
 * returned row back into the entities via assignVar. No code here clears a flag, so every property
 * set since construction keeps filtering later loads.
 */
using System;
using System.Data;

namespace EVVOZO.Dal {
    /// <summary>
    /// Works as query by example: construct it, set the properties to match on, call loadData, then
    /// read the properties or fetch the two entities. It holds one result row at a time and gives
    /// no multi-row output.
    /// </summary>
    public class xDocumentsUsers_Users_UserID {
        /// <summary>
        /// One flag per xDocumentsUsers column. The matching setter turns a flag true and nothing
        /// in this class sets it back to false, so once raised it puts that column in every later
        /// where clause.
        /// </summary>
        private bool xDocumentsUsers_commentsChanged;
        private bool xDocumentsUsers_documentIDChanged;
        private bool xDocumentsUsers_gradeChanged;
        private bool xDocumentsUsers_internalProcessNumberChanged;
        private bool xDocumentsUsers_isAcceptedChanged;
        private bool xDocumentsUsers_isStickyChanged;
        private bool xDocumentsUsers_occuredDateTimeChanged;
        private bool xDocumentsUsers_processLevelChanged;
        private bool xDocumentsUsers_typeChanged;
        /// <summary>
        /// Raised only by the xDocumentsUsers_userID setter. The Users side keeps its own flag,
        /// Users_userIDChanged, so the two userID filters are added independently.
        /// </summary>
        private bool xDocumentsUsers_userIDChanged;
        private bool xDocumentsUsers_userRevisedChanged;

        /// <summary>
        /// Flags for the Users columns, under the same rule as above. Users_titleChangedChanged is
        /// the flag for the Users.titleChanged column: the column name plus the Changed suffix used
        /// by every flag.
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
        /// <summary>
        /// Belongs to the titleChanged column. It is a flag about that column, not the column's own
        /// value, which is read through the Users_titleChanged property.
        /// </summary>
        private bool Users_titleChangedChanged;
        private bool Users_userIDChanged;
        private bool Users_usernameChanged;

        /// <summary>
        /// Both entities are created in the constructor and only ever assigned there, so the
        /// accessors reach them without null checks. They hold the filter values before loadData
        /// and the loaded values after it.
        /// </summary>
        private EVVOZO.Bll.xDocumentsUsersEntity _xDocumentsUsers;
        private EVVOZO.Bll.UsersEntity _Users;

        /// <summary>
        /// Every property has this shape: get reads straight from the entity, and set writes to it
        /// and raises the flag. The flag is raised whatever the value, even one equal to the
        /// current value, so any assignment adds that column to the next where clause.
        /// </summary>
        public string xDocumentsUsers_comments {
            get {
                return _xDocumentsUsers.comments;
            }
            set {
                _xDocumentsUsers.comments = value;
                xDocumentsUsers_commentsChanged = true;
            }
        }
        /// <summary>
        /// Integer properties go into the where clause as bare numbers formatted by String.Format.
        /// For example, setting 42 adds xDocumentsUsers.documentID=42 and the text passes through
        /// nothing else.
        /// </summary>
        public int xDocumentsUsers_documentID {
            get {
                return _xDocumentsUsers.documentID;
            }
            set {
                _xDocumentsUsers.documentID = value;
                xDocumentsUsers_documentIDChanged = true;
            }
        }
        /// <summary>
        /// A value of 0 still filters, because the flag and not the value decides inclusion. After
        /// the setter runs, grade=0 becomes part of the query.
        /// </summary>
        public int xDocumentsUsers_grade {
            get {
                return _xDocumentsUsers.grade;
            }
            set {
                _xDocumentsUsers.grade = value;
                xDocumentsUsers_gradeChanged = true;
            }
        }
        public int xDocumentsUsers_internalProcessNumber {
            get {
                return _xDocumentsUsers.internalProcessNumber;
            }
            set {
                _xDocumentsUsers.internalProcessNumber = value;
                xDocumentsUsers_internalProcessNumberChanged = true;
            }
        }
        /// <summary>
        /// Boolean properties filter as 1 or 0 through Convert.ToInt32. For false the clause also
        /// accepts NULL, so a row whose column is NULL matches isAccepted=false but not
        /// isAccepted=true.
        /// </summary>
        public bool xDocumentsUsers_isAccepted {
            get {
                return _xDocumentsUsers.isAccepted;
            }
            set {
                _xDocumentsUsers.isAccepted = value;
                xDocumentsUsers_isAcceptedChanged = true;
            }
        }
        public bool xDocumentsUsers_isSticky {
            get {
                return _xDocumentsUsers.isSticky;
            }
            set {
                _xDocumentsUsers.isSticky = value;
                xDocumentsUsers_isStickyChanged = true;
            }
        }
        /// <summary>
        /// Nullable dates go through DB.fixQuotes when filtering. When loaded, they pass through
        /// the DateTime? branch of assignVar, which can turn one literal value into null.
        /// </summary>
        public DateTime? xDocumentsUsers_occuredDateTime {
            get {
                return _xDocumentsUsers.occuredDateTime;
            }
            set {
                _xDocumentsUsers.occuredDateTime = value;
                xDocumentsUsers_occuredDateTimeChanged = true;
            }
        }
        public int xDocumentsUsers_processLevel {
            get {
                return _xDocumentsUsers.processLevel;
            }
            set {
                _xDocumentsUsers.processLevel = value;
                xDocumentsUsers_processLevelChanged = true;
            }
        }
        /// <summary>
        /// String properties are handed to DB.fixQuotes and the result is placed directly after the
        /// equals sign. No quotes are added in this class, so the SQL text depends entirely on that
        /// helper's output.
        /// </summary>
        public string xDocumentsUsers_type {
            get {
                return _xDocumentsUsers.type;
            }
            set {
                _xDocumentsUsers.type = value;
                xDocumentsUsers_typeChanged = true;
            }
        }
        /// <summary>
        /// This value only filters. No key is required: if no flag at all is set, the where clause
        /// is left out and the first joined row the database returns is loaded.
        /// </summary>
        public int xDocumentsUsers_userID {
            get {
                return _xDocumentsUsers.userID;
            }
            set {
                _xDocumentsUsers.userID = value;
                xDocumentsUsers_userIDChanged = true;
            }
        }
        public int xDocumentsUsers_userRevised {
            get {
                return _xDocumentsUsers.userRevised;
            }
            set {
                _xDocumentsUsers.userRevised = value;
                xDocumentsUsers_userRevisedChanged = true;
            }
        }

        /// <summary>
        /// The Users-side properties mirror the xDocumentsUsers ones. Each maps to the Users column
        /// of the same name and to a Users_ alias in the select list, which is the same name the
        /// property carries.
        /// </summary>
        public bool Users_alwaysApprover {
            get {
                return _Users.alwaysApprover;
            }
            set {
                _Users.alwaysApprover = value;
                Users_alwaysApproverChanged = true;
            }
        }
        public bool Users_alwaysReviewer {
            get {
                return _Users.alwaysReviewer;
            }
            set {
                _Users.alwaysReviewer = value;
                Users_alwaysReviewerChanged = true;
            }
        }
        public bool Users_archived {
            get {
                return _Users.archived;
            }
            set {
                _Users.archived = value;
                Users_archivedChanged = true;
            }
        }
        public string Users_changePasswordAuthString {
            get {
                return _Users.changePasswordAuthString;
            }
            set {
                _Users.changePasswordAuthString = value;
                Users_changePasswordAuthStringChanged = true;
            }
        }
        public string Users_customUniqueID {
            get {
                return _Users.customUniqueID;
            }
            set {
                _Users.customUniqueID = value;
                Users_customUniqueIDChanged = true;
            }
        }
        public string Users_dateFormat {
            get {
                return _Users.dateFormat;
            }
            set {
                _Users.dateFormat = value;
                Users_dateFormatChanged = true;
            }
        }
        /// <summary>
        /// Like the other DateTime? columns, any assignment, including null, raises the flag and
        /// sends the value to DB.fixQuotes for the Users.dateImported comparison.
        /// </summary>
        public DateTime? Users_dateImported {
            get {
                return _Users.dateImported;
            }
            set {
                _Users.dateImported = value;
                Users_dateImportedChanged = true;
            }
        }
        public string Users_defaultFilter {
            get {
                return _Users.defaultFilter;
            }
            set {
                _Users.defaultFilter = value;
                Users_defaultFilterChanged = true;
            }
        }
        public string Users_defaultSort {
            get {
                return _Users.defaultSort;
            }
            set {
                _Users.defaultSort = value;
                Users_defaultSortChanged = true;
            }
        }
        public bool Users_deleted {
            get {
                return _Users.deleted;
            }
            set {
                _Users.deleted = value;
                Users_deletedChanged = true;
            }
        }
        public string Users_email {
            get {
                return _Users.email;
            }
            set {
                _Users.email = value;
                Users_emailChanged = true;
            }
        }
        /// <summary>
        /// This is a plain int, so a comparison such as Users.failedLoginCt=3 goes in unquoted.
        /// Setting 0 filters for zero; it does not leave the column out.
        /// </summary>
        public int Users_failedLoginCt {
            get {
                return _Users.failedLoginCt;
            }
            set {
                _Users.failedLoginCt = value;
                Users_failedLoginCtChanged = true;
            }
        }
        public DateTime? Users_failedLoginDateTime {
            get {
                return _Users.failedLoginDateTime;
            }
            set {
                _Users.failedLoginDateTime = value;
                Users_failedLoginDateTimeChanged = true;
            }
        }
        public string Users_firstName {
            get {
                return _Users.firstName;
            }
            set {
                _Users.firstName = value;
                Users_firstNameChanged = true;
            }
        }
        public bool Users_inactive {
            get {
                return _Users.inactive;
            }
            set {
                _Users.inactive = value;
                Users_inactiveChanged = true;
            }
        }
        public bool Users_isApprover {
            get {
                return _Users.isApprover;
            }
            set {
                _Users.isApprover = value;
                Users_isApproverChanged = true;
            }
        }
        public bool Users_isDocumentOwner {
            get {
                return _Users.isDocumentOwner;
            }
            set {
                _Users.isDocumentOwner = value;
                Users_isDocumentOwnerChanged = true;
            }
        }
        public bool Users_isLoggedIn {
            get {
                return _Users.isLoggedIn;
            }
            set {
                _Users.isLoggedIn = value;
                Users_isLoggedInChanged = true;
            }
        }
        public bool Users_isReviewer {
            get {
                return _Users.isReviewer;
            }
            set {
                _Users.isReviewer = value;
                Users_isReviewerChanged = true;
            }
        }
        public string Users_languageCode {
            get {
                return _Users.languageCode;
            }
            set {
                _Users.languageCode = value;
                Users_languageCodeChanged = true;
            }
        }
        public string Users_lastName {
            get {
                return _Users.lastName;
            }
            set {
                _Users.lastName = value;
                Users_lastNameChanged = true;
            }
        }
        public DateTime? Users_lastPasswordUpdated {
            get {
                return _Users.lastPasswordUpdated;
            }
            set {
                _Users.lastPasswordUpdated = value;
                Users_lastPasswordUpdatedChanged = true;
            }
        }
        public bool Users_lockout {
            get {
                return _Users.lockout;
            }
            set {
                _Users.lockout = value;
                Users_lockoutChanged = true;
            }
        }
        public string Users_loggedInSessionID {
            get {
                return _Users.loggedInSessionID;
            }
            set {
                _Users.loggedInSessionID = value;
                Users_loggedInSessionIDChanged = true;
            }
        }
        public DateTime? Users_loginDateTime {
            get {
                return _Users.loginDateTime;
            }
            set {
                _Users.loginDateTime = value;
                Users_loginDateTimeChanged = true;
            }
        }
        public bool Users_manualInput {
            get {
                return _Users.manualInput;
            }
            set {
                _Users.manualInput = value;
                Users_manualInputChanged = true;
            }
        }
        public string Users_middleName {
            get {
                return _Users.middleName;
            }
            set {
                _Users.middleName = value;
                Users_middleNameChanged = true;
            }
        }
        public DateTime? Users_pageAccessDateTime {
            get {
                return _Users.pageAccessDateTime;
            }
            set {
                _Users.pageAccessDateTime = value;
                Users_pageAccessDateTimeChanged = true;
            }
        }
        /// <summary>
        /// The filter compares the column with the given string exactly as DB.fixQuotes renders it.
        /// This class applies no other transformation, and the loaded value is stored on the entity
        /// as read.
        /// </summary>
        public string Users_password {
            get {
                return _Users.password;
            }
            set {
                _Users.password = value;
                Users_passwordChanged = true;
            }
        }
        public DateTime? Users_reminderEmailSent {
            get {
                return _Users.reminderEmailSent;
            }
            set {
                _Users.reminderEmailSent = value;
                Users_reminderEmailSentChanged = true;
            }
        }
        public string Users_timeFormat {
            get {
                return _Users.timeFormat;
            }
            set {
                _Users.timeFormat = value;
                Users_timeFormatChanged = true;
            }
        }
        public string Users_timeZone {
            get {
                return _Users.timeZone;
            }
            set {
                _Users.timeZone = value;
                Users_timeZoneChanged = true;
            }
        }
        /// <summary>
        /// This is the value of the Users.titleChanged column. Its change flag is the separately
        /// named Users_titleChangedChanged field.
        /// </summary>
        public bool Users_titleChanged {
            get {
                return _Users.titleChanged;
            }
            set {
                _Users.titleChanged = value;
                Users_titleChangedChanged = true;
            }
        }
        /// <summary>
        /// After a successful load, this reports the userID from the Users_userID alias of the row
        /// that was read. That is the Users row joined to the loaded xDocumentsUsers row.
        /// </summary>
        public int Users_userID {
            get {
                return _Users.userID;
            }
            set {
                _Users.userID = value;
                Users_userIDChanged = true;
            }
        }
        public string Users_username {
            get {
                return _Users.username;
            }
            set {
                _Users.username = value;
                Users_usernameChanged = true;
            }
        }

        /// <summary>
        /// Fresh entities mean no flags are set. An immediate loadData therefore selects with no
        /// where clause and keeps whatever joined row comes back first.
        /// </summary>
        public xDocumentsUsers_Users_UserID() {
            _xDocumentsUsers = new EVVOZO.Bll.xDocumentsUsersEntity();
            _Users = new EVVOZO.Bll.UsersEntity();
        }
        /// <summary>
        /// Passes an empty string, which the overload's IsNullOrEmpty check treats as no ordering,
        /// so no order by clause is appended.
        /// </summary>
        public void loadData() {
            loadData("");
        }
        /// <summary>
        /// Converts one cell, already checked against DBNull by every caller, into the shape a
        /// typed entity field needs. Only "bool" and "DateTime?" are converted; every other type
        /// name, including "int" and "string", returns the object untouched. The caller's cast must
        /// therefore match the boxed type exactly: unboxing a long or short as int throws
        /// InvalidCastException.
        /// </summary>
        private object assignVar(object fromValue, string expectedType) {
            object _retVal = null;
            switch (expectedType) {
                case "bool":
                    // Works on the text form, so both bit and integer columns map. A bit true
                    // gives "True", which lowercases to "true"; an int 1 gives "1". Anything else,
                    // such as 0, "False", "yes" or 2, becomes false.
                    if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true") {
                        _retVal = true;
                    } else {
                        _retVal = false;
                    }
                    break;
                case "DateTime?":
                    // A value whose text equals this literal becomes null. Everything else is
                    // parsed from its ToString form with DateTime.Parse under the current culture,
                    // so formatting and parsing share that culture. The default ToString format
                    // has no fractional seconds, so the parsed DateTime carries whole seconds
                    // only. Unparseable text throws FormatException out through loadData.
                    if (fromValue.ToString() == "0/0/0000 0:00:00 AM") {
                        _retVal = null;
                    } else {
                        _retVal = DateTime.Parse(fromValue.ToString());
                    }
                    break;
                default:
                    // Returns the same object the DataRow held. The caller then casts it, so a
                    // string column hands over the row's string instance.
                    _retVal = fromValue;
                    break;
            }
            return _retVal;
        }
        /// <summary>
        /// Builds the where clause from the raised flags, runs one query, and overwrites entity
        /// fields from the first row. The read-back writes entity fields directly rather than
        /// through the properties, so loading never raises flags. The next call filters on the same
        /// columns as this one, now using the loaded values.
        /// </summary>
        public void loadData(string orderByField) {
            // Accumulates clauses that each end in " and ". The order of the if blocks below fixes
            // the order of conditions in the SQL text, xDocumentsUsers columns first and then
            // Users columns.
            string _qry = "";

            // The value text is whatever DB.fixQuotes returns for the string. This method relies
            // on that text being usable directly after the equals sign.
            if (xDocumentsUsers_commentsChanged) {
                _qry += String.Format("xDocumentsUsers.comments={0} and ", DB.fixQuotes(_xDocumentsUsers.comments));
            }
            if (xDocumentsUsers_documentIDChanged) {
                _qry += String.Format("xDocumentsUsers.documentID={0} and ", _xDocumentsUsers.documentID);
            }
            if (xDocumentsUsers_gradeChanged) {
                _qry += String.Format("xDocumentsUsers.grade={0} and ", _xDocumentsUsers.grade);
            }
            if (xDocumentsUsers_internalProcessNumberChanged) {
                _qry += String.Format("xDocumentsUsers.internalProcessNumber={0} and ", _xDocumentsUsers.internalProcessNumber);
            }
            if (xDocumentsUsers_isAcceptedChanged) {
                // A false value gets the NULL alternative so that rows never given a value count
                // as false. This matches the load step, which skips NULL cells and leaves the
                // entity field unchanged.
                if (!_xDocumentsUsers.isAccepted) {
                    _qry += String.Format("(xDocumentsUsers.isAccepted={0} or xDocumentsUsers.isAccepted is null) and ", Convert.ToInt32(_xDocumentsUsers.isAccepted));
                }
                else {
                    _qry += String.Format("xDocumentsUsers.isAccepted={0} and ", Convert.ToInt32(_xDocumentsUsers.isAccepted));
                }
            }
            if (xDocumentsUsers_isStickyChanged) {
                if (!_xDocumentsUsers.isSticky) {
                    _qry += String.Format("(xDocumentsUsers.isSticky={0} or xDocumentsUsers.isSticky is null) and ", Convert.ToInt32(_xDocumentsUsers.isSticky));
                }
                else {
                    _qry += String.Format("xDocumentsUsers.isSticky={0} and ", Convert.ToInt32(_xDocumentsUsers.isSticky));
                }
            }
            if (xDocumentsUsers_occuredDateTimeChanged) {
                // The nullable DateTime is handed to DB.fixQuotes as is. How a date, or a null, is
                // rendered into the comparison is decided by that helper.
                _qry += String.Format("xDocumentsUsers.occuredDateTime={0} and ", DB.fixQuotes(_xDocumentsUsers.occuredDateTime));
            }
            if (xDocumentsUsers_processLevelChanged) {
                _qry += String.Format("xDocumentsUsers.processLevel={0} and ", _xDocumentsUsers.processLevel);
            }
            if (xDocumentsUsers_typeChanged) {
                _qry += String.Format("xDocumentsUsers.type={0} and ", DB.fixQuotes(_xDocumentsUsers.type));
            }
            if (xDocumentsUsers_userIDChanged) {
                _qry += String.Format("xDocumentsUsers.userID={0} and ", _xDocumentsUsers.userID);
            }
            if (xDocumentsUsers_userRevisedChanged) {
                _qry += String.Format("xDocumentsUsers.userRevised={0} and ", _xDocumentsUsers.userRevised);
            }

            // Users booleans repeat the xDocumentsUsers pattern. For example, alwaysApprover true
            // gives Users.alwaysApprover=1 and false gives (Users.alwaysApprover=0 or
            // Users.alwaysApprover is null).
            if (Users_alwaysApproverChanged) {
                if (!_Users.alwaysApprover) {
                    _qry += String.Format("(Users.alwaysApprover={0} or Users.alwaysApprover is null) and ", Convert.ToInt32(_Users.alwaysApprover));
                }
                else {
                    _qry += String.Format("Users.alwaysApprover={0} and ", Convert.ToInt32(_Users.alwaysApprover));
                }
            }
            if (Users_alwaysReviewerChanged) {
                if (!_Users.alwaysReviewer) {
                    _qry += String.Format("(Users.alwaysReviewer={0} or Users.alwaysReviewer is null) and ", Convert.ToInt32(_Users.alwaysReviewer));
                }
                else {
                    _qry += String.Format("Users.alwaysReviewer={0} and ", Convert.ToInt32(_Users.alwaysReviewer));
                }
            }
            if (Users_archivedChanged) {
                if (!_Users.archived) {
                    _qry += String.Format("(Users.archived={0} or Users.archived is null) and ", Convert.ToInt32(_Users.archived));
                }
                else {
                    _qry += String.Format("Users.archived={0} and ", Convert.ToInt32(_Users.archived));
                }
            }
            if (Users_changePasswordAuthStringChanged) {
                _qry += String.Format("Users.changePasswordAuthString={0} and ", DB.fixQuotes(_Users.changePasswordAuthString));
            }
            if (Users_customUniqueIDChanged) {
                _qry += String.Format("Users.customUniqueID={0} and ", DB.fixQuotes(_Users.customUniqueID));
            }
            if (Users_dateFormatChanged) {
                _qry += String.Format("Users.dateFormat={0} and ", DB.fixQuotes(_Users.dateFormat));
            }
            if (Users_dateImportedChanged) {
                _qry += String.Format("Users.dateImported={0} and ", DB.fixQuotes(_Users.dateImported));
            }
            if (Users_defaultFilterChanged) {
                _qry += String.Format("Users.defaultFilter={0} and ", DB.fixQuotes(_Users.defaultFilter));
            }
            if (Users_defaultSortChanged) {
                _qry += String.Format("Users.defaultSort={0} and ", DB.fixQuotes(_Users.defaultSort));
            }
            if (Users_deletedChanged) {
                if (!_Users.deleted) {
                    _qry += String.Format("(Users.deleted={0} or Users.deleted is null) and ", Convert.ToInt32(_Users.deleted));
                }
                else {
                    _qry += String.Format("Users.deleted={0} and ", Convert.ToInt32(_Users.deleted));
                }
            }
            if (Users_emailChanged) {
                _qry += String.Format("Users.email={0} and ", DB.fixQuotes(_Users.email));
            }
            // This is an unquoted integer comparison, like documentID and grade on the other
            // table.
            if (Users_failedLoginCtChanged) {
                _qry += String.Format("Users.failedLoginCt={0} and ", _Users.failedLoginCt);
            }
            if (Users_failedLoginDateTimeChanged) {
                _qry += String.Format("Users.failedLoginDateTime={0} and ", DB.fixQuotes(_Users.failedLoginDateTime));
            }
            if (Users_firstNameChanged) {
                _qry += String.Format("Users.firstName={0} and ", DB.fixQuotes(_Users.firstName));
            }
            if (Users_inactiveChanged) {
                if (!_Users.inactive) {
                    _qry += String.Format("(Users.inactive={0} or Users.inactive is null) and ", Convert.ToInt32(_Users.inactive));
                }
                else {
                    _qry += String.Format("Users.inactive={0} and ", Convert.ToInt32(_Users.inactive));
                }
            }
            if (Users_isApproverChanged) {
                if (!_Users.isApprover) {
                    _qry += String.Format("(Users.isApprover={0} or Users.isApprover is null) and ", Convert.ToInt32(_Users.isApprover));
                }
                else {
                    _qry += String.Format("Users.isApprover={0} and ", Convert.ToInt32(_Users.isApprover));
                }
            }
            if (Users_isDocumentOwnerChanged) {
                if (!_Users.isDocumentOwner) {
                    _qry += String.Format("(Users.isDocumentOwner={0} or Users.isDocumentOwner is null) and ", Convert.ToInt32(_Users.isDocumentOwner));
                }
                else {
                    _qry += String.Format("Users.isDocumentOwner={0} and ", Convert.ToInt32(_Users.isDocumentOwner));
                }
            }
            if (Users_isLoggedInChanged) {
                if (!_Users.isLoggedIn) {
                    _qry += String.Format("(Users.isLoggedIn={0} or Users.isLoggedIn is null) and ", Convert.ToInt32(_Users.isLoggedIn));
                }
                else {
                    _qry += String.Format("Users.isLoggedIn={0} and ", Convert.ToInt32(_Users.isLoggedIn));
                }
            }
            if (Users_isReviewerChanged) {
                if (!_Users.isReviewer) {
                    _qry += String.Format("(Users.isReviewer={0} or Users.isReviewer is null) and ", Convert.ToInt32(_Users.isReviewer));
                }
                else {
                    _qry += String.Format("Users.isReviewer={0} and ", Convert.ToInt32(_Users.isReviewer));
                }
            }
            if (Users_languageCodeChanged) {
                _qry += String.Format("Users.languageCode={0} and ", DB.fixQuotes(_Users.languageCode));
            }
            if (Users_lastNameChanged) {
                _qry += String.Format("Users.lastName={0} and ", DB.fixQuotes(_Users.lastName));
            }
            if (Users_lastPasswordUpdatedChanged) {
                _qry += String.Format("Users.lastPasswordUpdated={0} and ", DB.fixQuotes(_Users.lastPasswordUpdated));
            }
            if (Users_lockoutChanged) {
                if (!_Users.lockout) {
                    _qry += String.Format("(Users.lockout={0} or Users.lockout is null) and ", Convert.ToInt32(_Users.lockout));
                }
                else {
                    _qry += String.Format("Users.lockout={0} and ", Convert.ToInt32(_Users.lockout));
                }
            }
            if (Users_loggedInSessionIDChanged) {
                _qry += String.Format("Users.loggedInSessionID={0} and ", DB.fixQuotes(_Users.loggedInSessionID));
            }
            if (Users_loginDateTimeChanged) {
                _qry += String.Format("Users.loginDateTime={0} and ", DB.fixQuotes(_Users.loginDateTime));
            }
            if (Users_manualInputChanged) {
                if (!_Users.manualInput) {
                    _qry += String.Format("(Users.manualInput={0} or Users.manualInput is null) and ", Convert.ToInt32(_Users.manualInput));
                }
                else {
                    _qry += String.Format("Users.manualInput={0} and ", Convert.ToInt32(_Users.manualInput));
                }
            }
            if (Users_middleNameChanged) {
                _qry += String.Format("Users.middleName={0} and ", DB.fixQuotes(_Users.middleName));
            }
            if (Users_pageAccessDateTimeChanged) {
                _qry += String.Format("Users.pageAccessDateTime={0} and ", DB.fixQuotes(_Users.pageAccessDateTime));
            }
            // Filters on the stored column value using the exact string in the entity, as
            // DB.fixQuotes renders it.
            if (Users_passwordChanged) {
                _qry += String.Format("Users.password={0} and ", DB.fixQuotes(_Users.password));
            }
            if (Users_reminderEmailSentChanged) {
                _qry += String.Format("Users.reminderEmailSent={0} and ", DB.fixQuotes(_Users.reminderEmailSent));
            }
            if (Users_timeFormatChanged) {
                _qry += String.Format("Users.timeFormat={0} and ", DB.fixQuotes(_Users.timeFormat));
            }
            if (Users_timeZoneChanged) {
                _qry += String.Format("Users.timeZone={0} and ", DB.fixQuotes(_Users.timeZone));
            }
            if (Users_titleChangedChanged) {
                if (!_Users.titleChanged) {
                    _qry += String.Format("(Users.titleChanged={0} or Users.titleChanged is null) and ", Convert.ToInt32(_Users.titleChanged));
                }
                else {
                    _qry += String.Format("Users.titleChanged={0} and ", Convert.ToInt32(_Users.titleChanged));
                }
            }
            // This is the Users-side key filter, separate from the xDocumentsUsers.userID filter
            // above. Each is added only when its own property was set.
            if (Users_userIDChanged) {
                _qry += String.Format("Users.userID={0} and ", _Users.userID);
            }
            if (Users_usernameChanged) {
                _qry += String.Format("Users.username={0} and ", DB.fixQuotes(_Users.username));
            }
            // Every clause ends with " and ", so dropping the last four characters removes the
            // final "and " and leaves a trailing space. Example: documentID=42 and deleted=false
            // give " where xDocumentsUsers.documentID=42 and (Users.deleted=0 or Users.deleted is
            // null) ". With no flags the string is empty and no where clause is added. Any single
            // clause exceeds four characters, so the test only separates empty from non-empty.
            if (_qry.Length > 4) {
                _qry = " where " + _qry.Substring(0, _qry.Length - 4);
            }
            // orderByField is appended verbatim after order by, so the caller passes SQL text
            // naming columns as the query knows them, such as Users.lastName desc. It works with
            // or without a where clause because it follows whichever text was built.
            if (!string.IsNullOrEmpty(orderByField)) {
                _qry += " order by " + orderByField;
            }

            // Each column is aliased as table_column, matching the property names. The row reader
            // below looks cells up by these aliases, so renaming one here means renaming its
            // lookup. The inner join leaves out xDocumentsUsers rows with no matching Users row.
            // {0} receives the where and order by text, or nothing.
            string _query = String.Format(@"select xDocumentsUsers.comments as xDocumentsUsers_comments,xDocumentsUsers.documentID as xDocumentsUsers_documentID,xDocumentsUsers.grade as xDocumentsUsers_grade,xDocumentsUsers.internalProcessNumber as xDocumentsUsers_internalProcessNumber,xDocumentsUsers.isAccepted as xDocumentsUsers_isAccepted,xDocumentsUsers.isSticky as xDocumentsUsers_isSticky,xDocumentsUsers.occuredDateTime as xDocumentsUsers_occuredDateTime,xDocumentsUsers.processLevel as xDocumentsUsers_processLevel,xDocumentsUsers.type as xDocumentsUsers_type,xDocumentsUsers.userID as xDocumentsUsers_userID,xDocumentsUsers.userRevised as xDocumentsUsers_userRevised,Users.alwaysApprover as Users_alwaysApprover,Users.alwaysReviewer as Users_alwaysReviewer,Users.archived as Users_archived,Users.changePasswordAuthString as Users_changePasswordAuthString,Users.customUniqueID as Users_customUniqueID,Users.dateFormat as Users_dateFormat,Users.dateImported as Users_dateImported,Users.defaultFilter as Users_defaultFilter,Users.defaultSort as Users_defaultSort,Users.deleted as Users_deleted,Users.email as Users_email,Users.failedLoginCt as Users_failedLoginCt,Users.failedLoginDateTime as Users_failedLoginDateTime,Users.firstName as Users_firstName,Users.inactive as Users_inactive,Users.isApprover as Users_isApprover,Users.isDocumentOwner as Users_isDocumentOwner,Users.isLoggedIn as Users_isLoggedIn,Users.isReviewer as Users_isReviewer,Users.languageCode as Users_languageCode,Users.lastName as Users_lastName,Users.lastPasswordUpdated as Users_lastPasswordUpdated,Users.lockout as Users_lockout,Users.loggedInSessionID as Users_loggedInSessionID,Users.loginDateTime as Users_loginDateTime,Users.manualInput as Users_manualInput,Users.middleName as Users_middleName,Users.pageAccessDateTime as Users_pageAccessDateTime,Users.password as Users_password,Users.reminderEmailSent as Users_reminderEmailSent,Users.timeFormat as Users_timeFormat,Users.timeZone as Users_timeZone,Users.titleChanged as Users_titleChanged,Users.userID as Users_userID,Users.username as Users_username from xDocumentsUsers inner join Users on xDocumentsUsers.UserID = Users.UserID {0}", _qry);

            // The code below expects a table named "ds" in the returned DataSet. If that name is
            // missing, the Tables indexer returns null and the Rows access throws.
            DataSet _ds = DB.getDataSet(_query);
            // Zero rows leaves both entities as they were, with no signal to the caller. When
            // several rows match, only row 0 is read, so without orderByField the database decides
            // which row wins.
            if (_ds.Tables["ds"].Rows.Count > 0) {
                // A cell is copied only when it is not DBNull. A NULL column keeps the entity's
                // previous value, which may be a filter value set before the call or a value left
                // from an earlier load.
                if (_ds.Tables["ds"].Rows[0]["xDocumentsUsers_comments"] != DBNull.Value) {
                    _xDocumentsUsers.comments = (string)assignVar(_ds.Tables["ds"].Rows[0]["xDocumentsUsers_comments"], "string");
                }
                if (_ds.Tables["ds"].Rows[0]["xDocumentsUsers_documentID"] != DBNull.Value) {
                    // The (int) cast unboxes the untouched object from assignVar, so this column
                    // must come back from the provider as Int32.
                    _xDocumentsUsers.documentID = (int)assignVar(_ds.Tables["ds"].Rows[0]["xDocumentsUsers_documentID"], "int");
                }
                if (_ds.Tables["ds"].Rows[0]["xDocumentsUsers_grade"] != DBNull.Value) {
                    _xDocumentsUsers.grade = (int)assignVar(_ds.Tables["ds"].Rows[0]["xDocumentsUsers_grade"], "int");
                }
                if (_ds.Tables["ds"].Rows[0]["xDocumentsUsers_internalProcessNumber"] != DBNull.Value) {
                    _xDocumentsUsers.internalProcessNumber = (int)assignVar(_ds.Tables["ds"].Rows[0]["xDocumentsUsers_internalProcessNumber"], "int");
                }
                if (_ds.Tables["ds"].Rows[0]["xDocumentsUsers_isAccepted"] != DBNull.Value) {
                    // The bool columns use assignVar's text test, so a stored 1 or true becomes
                    // true and every other non-NULL value becomes false.
                    _xDocumentsUsers.isAccepted = (bool)assignVar(_ds.Tables["ds"].Rows[0]["xDocumentsUsers_isAccepted"], "bool");
                }
                if (_ds.Tables["ds"].Rows[0]["xDocumentsUsers_isSticky"] != DBNull.Value) {
                    _xDocumentsUsers.isSticky = (bool)assignVar(_ds.Tables["ds"].Rows[0]["xDocumentsUsers_isSticky"], "bool");
                }
                if (_ds.Tables["ds"].Rows[0]["xDocumentsUsers_occuredDateTime"] != DBNull.Value) {
                    // If DateTime.Parse throws here, the fields assigned above are already
                    // overwritten and those below keep their old values.
                    _xDocumentsUsers.occuredDateTime = (DateTime?)assignVar(_ds.Tables["ds"].Rows[0]["xDocumentsUsers_occuredDateTime"], "DateTime?");
                }
                if (_ds.Tables["ds"].Rows[0]["xDocumentsUsers_processLevel"] != DBNull.Value) {
                    _xDocumentsUsers.processLevel = (int)assignVar(_ds.Tables["ds"].Rows[0]["xDocumentsUsers_processLevel"], "int");
                }
                if (_ds.Tables["ds"].Rows[0]["xDocumentsUsers_type"] != DBNull.Value) {
                    _xDocumentsUsers.type = (string)assignVar(_ds.Tables["ds"].Rows[0]["xDocumentsUsers_type"], "string");
                }
                if (_ds.Tables["ds"].Rows[0]["xDocumentsUsers_userID"] != DBNull.Value) {
                    _xDocumentsUsers.userID = (int)assignVar(_ds.Tables["ds"].Rows[0]["xDocumentsUsers_userID"], "int");
                }
                if (_ds.Tables["ds"].Rows[0]["xDocumentsUsers_userRevised"] != DBNull.Value) {
                    _xDocumentsUsers.userRevised = (int)assignVar(_ds.Tables["ds"].Rows[0]["xDocumentsUsers_userRevised"], "int");
                }

                // The Users columns follow, read from the same row 0 with the same DBNull guard.
                if (_ds.Tables["ds"].Rows[0]["Users_alwaysApprover"] != DBNull.Value) {
                    _Users.alwaysApprover = (bool)assignVar(_ds.Tables["ds"].Rows[0]["Users_alwaysApprover"], "bool");
                }
                if (_ds.Tables["ds"].Rows[0]["Users_alwaysReviewer"] != DBNull.Value) {
                    _Users.alwaysReviewer = (bool)assignVar(_ds.Tables["ds"].Rows[0]["Users_alwaysReviewer"], "bool");
                }
                if (_ds.Tables["ds"].Rows[0]["Users_archived"] != DBNull.Value) {
                    _Users.archived = (bool)assignVar(_ds.Tables["ds"].Rows[0]["Users_archived"], "bool");
                }
                if (_ds.Tables["ds"].Rows[0]["Users_changePasswordAuthString"] != DBNull.Value) {
                    _Users.changePasswordAuthString = (string)assignVar(_ds.Tables["ds"].Rows[0]["Users_changePasswordAuthString"], "string");
                }
                if (_ds.Tables["ds"].Rows[0]["Users_customUniqueID"] != DBNull.Value) {
                    _Users.customUniqueID = (string)assignVar(_ds.Tables["ds"].Rows[0]["Users_customUniqueID"], "string");
                }
                if (_ds.Tables["ds"].Rows[0]["Users_dateFormat"] != DBNull.Value) {
                    _Users.dateFormat = (string)assignVar(_ds.Tables["ds"].Rows[0]["Users_dateFormat"], "string");
                }
                if (_ds.Tables["ds"].Rows[0]["Users_dateImported"] != DBNull.Value) {
                    _Users.dateImported = (DateTime?)assignVar(_ds.Tables["ds"].Rows[0]["Users_dateImported"], "DateTime?");
                }
                if (_ds.Tables["ds"].Rows[0]["Users_defaultFilter"] != DBNull.Value) {
                    _Users.defaultFilter = (string)assignVar(_ds.Tables["ds"].Rows[0]["Users_defaultFilter"], "string");
                }
                if (_ds.Tables["ds"].Rows[0]["Users_defaultSort"] != DBNull.Value) {
                    _Users.defaultSort = (string)assignVar(_ds.Tables["ds"].Rows[0]["Users_defaultSort"], "string");
                }
                if (_ds.Tables["ds"].Rows[0]["Users_deleted"] != DBNull.Value) {
                    _Users.deleted = (bool)assignVar(_ds.Tables["ds"].Rows[0]["Users_deleted"], "bool");
                }
                if (_ds.Tables["ds"].Rows[0]["Users_email"] != DBNull.Value) {
                    _Users.email = (string)assignVar(_ds.Tables["ds"].Rows[0]["Users_email"], "string");
                }
                if (_ds.Tables["ds"].Rows[0]["Users_failedLoginCt"] != DBNull.Value) {
                    _Users.failedLoginCt = (int)assignVar(_ds.Tables["ds"].Rows[0]["Users_failedLoginCt"], "int");
                }
                if (_ds.Tables["ds"].Rows[0]["Users_failedLoginDateTime"] != DBNull.Value) {
                    _Users.failedLoginDateTime = (DateTime?)assignVar(_ds.Tables["ds"].Rows[0]["Users_failedLoginDateTime"], "DateTime?");
                }
                if (_ds.Tables["ds"].Rows[0]["Users_firstName"] != DBNull.Value) {
                    _Users.firstName = (string)assignVar(_ds.Tables["ds"].Rows[0]["Users_firstName"], "string");
                }
                if (_ds.Tables["ds"].Rows[0]["Users_inactive"] != DBNull.Value) {
                    _Users.inactive = (bool)assignVar(_ds.Tables["ds"].Rows[0]["Users_inactive"], "bool");
                }
                if (_ds.Tables["ds"].Rows[0]["Users_isApprover"] != DBNull.Value) {
                    _Users.isApprover = (bool)assignVar(_ds.Tables["ds"].Rows[0]["Users_isApprover"], "bool");
                }
                if (_ds.Tables["ds"].Rows[0]["Users_isDocumentOwner"] != DBNull.Value) {
                    _Users.isDocumentOwner = (bool)assignVar(_ds.Tables["ds"].Rows[0]["Users_isDocumentOwner"], "bool");
                }
                if (_ds.Tables["ds"].Rows[0]["Users_isLoggedIn"] != DBNull.Value) {
                    _Users.isLoggedIn = (bool)assignVar(_ds.Tables["ds"].Rows[0]["Users_isLoggedIn"], "bool");
                }
                if (_ds.Tables["ds"].Rows[0]["Users_isReviewer"] != DBNull.Value) {
                    _Users.isReviewer = (bool)assignVar(_ds.Tables["ds"].Rows[0]["Users_isReviewer"], "bool");
                }
                if (_ds.Tables["ds"].Rows[0]["Users_languageCode"] != DBNull.Value) {
                    _Users.languageCode = (string)assignVar(_ds.Tables["ds"].Rows[0]["Users_languageCode"], "string");
                }
                if (_ds.Tables["ds"].Rows[0]["Users_lastName"] != DBNull.Value) {
                    _Users.lastName = (string)assignVar(_ds.Tables["ds"].Rows[0]["Users_lastName"], "string");
                }
                if (_ds.Tables["ds"].Rows[0]["Users_lastPasswordUpdated"] != DBNull.Value) {
                    // The cast to DateTime? accepts both a parsed date and the null that assignVar
                    // returns for its literal. A NULL cell never reaches this line.
                    _Users.lastPasswordUpdated = (DateTime?)assignVar(_ds.Tables["ds"].Rows[0]["Users_lastPasswordUpdated"], "DateTime?");
                }
                if (_ds.Tables["ds"].Rows[0]["Users_lockout"] != DBNull.Value) {
                    _Users.lockout = (bool)assignVar(_ds.Tables["ds"].Rows[0]["Users_lockout"], "bool");
                }
                if (_ds.Tables["ds"].Rows[0]["Users_loggedInSessionID"] != DBNull.Value) {
                    _Users.loggedInSessionID = (string)assignVar(_ds.Tables["ds"].Rows[0]["Users_loggedInSessionID"], "string");
                }
                if (_ds.Tables["ds"].Rows[0]["Users_loginDateTime"] != DBNull.Value) {
                    _Users.loginDateTime = (DateTime?)assignVar(_ds.Tables["ds"].Rows[0]["Users_loginDateTime"], "DateTime?");
                }
                if (_ds.Tables["ds"].Rows[0]["Users_manualInput"] != DBNull.Value) {
                    _Users.manualInput = (bool)assignVar(_ds.Tables["ds"].Rows[0]["Users_manualInput"], "bool");
                }
                if (_ds.Tables["ds"].Rows[0]["Users_middleName"] != DBNull.Value) {
                    _Users.middleName = (string)assignVar(_ds.Tables["ds"].Rows[0]["Users_middleName"], "string");
                }
                if (_ds.Tables["ds"].Rows[0]["Users_pageAccessDateTime"] != DBNull.Value) {
                    _Users.pageAccessDateTime = (DateTime?)assignVar(_ds.Tables["ds"].Rows[0]["Users_pageAccessDateTime"], "DateTime?");
                }
                if (_ds.Tables["ds"].Rows[0]["Users_password"] != DBNull.Value) {
                    // The column is read like any other string column and stored on the entity
                    // without change.
                    _Users.password = (string)assignVar(_ds.Tables["ds"].Rows[0]["Users_password"], "string");
                }
                if (_ds.Tables["ds"].Rows[0]["Users_reminderEmailSent"] != DBNull.Value) {
                    _Users.reminderEmailSent = (DateTime?)assignVar(_ds.Tables["ds"].Rows[0]["Users_reminderEmailSent"], "DateTime?");
                }
                if (_ds.Tables["ds"].Rows[0]["Users_timeFormat"] != DBNull.Value) {
                    _Users.timeFormat = (string)assignVar(_ds.Tables["ds"].Rows[0]["Users_timeFormat"], "string");
                }
                if (_ds.Tables["ds"].Rows[0]["Users_timeZone"] != DBNull.Value) {
                    _Users.timeZone = (string)assignVar(_ds.Tables["ds"].Rows[0]["Users_timeZone"], "string");
                }
                if (_ds.Tables["ds"].Rows[0]["Users_titleChanged"] != DBNull.Value) {
                    // Only the entity field is written. The Users_titleChangedChanged flag is left
                    // alone, as every flag is during read-back.
                    _Users.titleChanged = (bool)assignVar(_ds.Tables["ds"].Rows[0]["Users_titleChanged"], "bool");
                }
                if (_ds.Tables["ds"].Rows[0]["Users_userID"] != DBNull.Value) {
                    // After a match, this holds the key of the Users row that was read. It came
                    // from the Users side of the join, not from xDocumentsUsers.
                    _Users.userID = (int)assignVar(_ds.Tables["ds"].Rows[0]["Users_userID"], "int");
                }
                if (_ds.Tables["ds"].Rows[0]["Users_username"] != DBNull.Value) {
                    _Users.username = (string)assignVar(_ds.Tables["ds"].Rows[0]["Users_username"], "string");
                }
            }
        }

        /// <summary>
        /// Returns the field that backs the Users_ properties. After loadData it holds row 0's
        /// non-NULL Users values plus any values the load did not overwrite.
        /// </summary>
        public EVVOZO.Bll.UsersEntity getUsersObject() {
            return _Users;
        }
        /// <summary>
        /// Returns the field that backs the xDocumentsUsers_ properties. Like the other getter, it
        /// raises no flag and does not change what loadData will filter on.
        /// </summary>
        public EVVOZO.Bll.xDocumentsUsersEntity getxDocumentsUsersObject() {
            return _xDocumentsUsers;
        }
    }
}
