/*
 * Loads one joined row from the xUsersUsers and Users tables by query-by-example. Callers set
 * properties, and each setter writes to one of two entity objects and raises a flag for that
 * field. loadData turns every flagged field into an equality test in a where clause and runs the
 * select through DB.getDataSet. It then copies the first returned row back into those same
 * entities. The entities are created once in the constructor and returned as-is by getUsersObject
 * and getxUsersUsersObject, so property reads, loads and the returned objects all share one state.
 * Search values must be set before loadData is called; fields that were never set take no part in
 * the filter.
 */
using System;

namespace EVVOZO.Dal {
    /// <summary>
    /// Pairs a link-row entity with a Users entity and keeps one boolean flag per exposed column.
    /// The flags, not the values, decide which columns loadData filters on, so a field left at its
    /// default is ignored rather than matched against that default.
    /// </summary>
    public class xUsersUsers_Users_ChildUserID {

        /// <summary>
        /// Each ...Changed flag starts false and is set only by its property's setter. Nothing in
        /// this class clears a flag, so once set it filters every later loadData call. After a
        /// load, that filter uses whatever value the load wrote into the entity.
        /// </summary>
        private bool xUsersUsers_childUserIDChanged;

        private bool xUsersUsers_parentUserIDChanged;

        private bool xUsersUsers_typeChanged;

        /// <summary>
        /// The flags from here on track Users columns. loadData tests them in this same declaration
        /// order, so the order of terms in the generated where clause follows this list, not the
        /// order in which setters were called.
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
        /// This is the flag raised by the Users_titleChanged setter. It is separate from the
        /// titleChanged value held in the entity, which is what the filter actually compares.
        /// </summary>
        private bool Users_titleChangedChanged;

        private bool Users_userIDChanged;

        private bool Users_usernameChanged;

        /// <summary>
        /// Holds the link-row values (child id, parent id, type). It is created in the constructor
        /// and never replaced, so a reference obtained from getxUsersUsersObject keeps seeing every
        /// later load and property write.
        /// </summary>
        private EVVOZO.Bll.xUsersUsersEntity _xUsersUsers;

        /// <summary>
        /// Holds the Users values for the joined row. Like the link entity it is created once and
        /// only mutated afterwards, so the object returned by getUsersObject stays shared with this
        /// wrapper.
        /// </summary>
        private EVVOZO.Bll.UsersEntity _Users;

        /// <summary>
        /// Gets or sets the xUsersUsers_childUserID value
        /// </summary>
        public int xUsersUsers_childUserID {

            // Reads straight from the entity; before any load this is whatever a freshly
            // constructed xUsersUsersEntity holds.
            get {
                return _xUsersUsers.childUserID;
            }

            // Any assignment raises the flag, even one that repeats the current value. There is no
            // setter path that lowers it again, so a field cannot be dropped from the filter once
            // it has been set.
            set {
                _xUsersUsers.childUserID = value;
                xUsersUsers_childUserIDChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the xUsersUsers_parentUserID value
        /// </summary>
        public int xUsersUsers_parentUserID {

            get {
                return _xUsersUsers.parentUserID;
            }

            set {
                _xUsersUsers.parentUserID = value;
                // Setting both child and parent ids produces two and-ed terms, so only a link row
                // with exactly that pair can load.
                xUsersUsers_parentUserIDChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the xUsersUsers_type value
        /// </summary>
        public string xUsersUsers_type {

            // The link type is a string, so loadData passes it through DB.fixQuotes before placing
            // it in the clause, unlike the two integer ids.
            get {
                return _xUsersUsers.type;
            }

            set {
                _xUsersUsers.type = value;
                xUsersUsers_typeChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Users_alwaysApprover value
        /// </summary>
        public bool Users_alwaysApprover {

            // For boolean fields, assigning false does not match only 0. loadData turns a false
            // value into a test that also accepts NULL, while true matches only 1.
            get {
                return _Users.alwaysApprover;
            }

            set {
                _Users.alwaysApprover = value;
                Users_alwaysApproverChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Users_alwaysReviewer value
        /// </summary>
        public bool Users_alwaysReviewer {

            get {
                return _Users.alwaysReviewer;
            }

            set {
                _Users.alwaysReviewer = value;
                Users_alwaysReviewerChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Users_archived value
        /// </summary>
        public bool Users_archived {

            get {
                return _Users.archived;
            }

            set {
                _Users.archived = value;
                Users_archivedChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Users_changePasswordAuthString value
        /// </summary>
        public string Users_changePasswordAuthString {

            // Like every string field, this value goes through DB.fixQuotes in loadData and is
            // compared with plain equality, so it must match the stored text exactly.
            get {
                return _Users.changePasswordAuthString;
            }

            set {
                _Users.changePasswordAuthString = value;
                Users_changePasswordAuthStringChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Users_customUniqueID value
        /// </summary>
        public string Users_customUniqueID {

            get {
                return _Users.customUniqueID;
            }

            set {
                _Users.customUniqueID = value;
                Users_customUniqueIDChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Users_dateFormat value
        /// </summary>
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
        /// Gets or sets the Users_dateImported value
        /// </summary>
        public System.Nullable<System.DateTime> Users_dateImported {

            // Nullable date fields raise their flag even when set to null. loadData then boxes the
            // empty value to a null reference before handing it to DB.fixQuotes.
            get {
                return _Users.dateImported;
            }

            set {
                _Users.dateImported = value;
                Users_dateImportedChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Users_defaultFilter value
        /// </summary>
        public string Users_defaultFilter {

            get {
                return _Users.defaultFilter;
            }

            set {
                _Users.defaultFilter = value;
                Users_defaultFilterChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Users_defaultSort value
        /// </summary>
        public string Users_defaultSort {

            get {
                return _Users.defaultSort;
            }

            set {
                _Users.defaultSort = value;
                Users_defaultSortChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Users_deleted value
        /// </summary>
        public bool Users_deleted {

            get {
                return _Users.deleted;
            }

            set {
                _Users.deleted = value;
                Users_deletedChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Users_email value
        /// </summary>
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
        /// Gets or sets the Users_failedLoginCt value
        /// </summary>
        public int Users_failedLoginCt {

            // Integer fields are written into the clause by string.Format without DB.fixQuotes.
            // For example, setting this to 3 yields the term Users.failedLoginCt=3.
            get {
                return _Users.failedLoginCt;
            }

            set {
                _Users.failedLoginCt = value;
                Users_failedLoginCtChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Users_failedLoginDateTime value
        /// </summary>
        public System.Nullable<System.DateTime> Users_failedLoginDateTime {

            // Date filters use exact equality on the full date and time, so a value differing by
            // any fraction of time from the stored one will not match.
            get {
                return _Users.failedLoginDateTime;
            }

            set {
                _Users.failedLoginDateTime = value;
                Users_failedLoginDateTimeChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Users_firstName value
        /// </summary>
        public string Users_firstName {

            get {
                return _Users.firstName;
            }

            set {
                _Users.firstName = value;
                Users_firstNameChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Users_inactive value
        /// </summary>
        public bool Users_inactive {

            get {
                return _Users.inactive;
            }

            set {
                _Users.inactive = value;
                Users_inactiveChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Users_isApprover value
        /// </summary>
        public bool Users_isApprover {

            get {
                return _Users.isApprover;
            }

            set {
                _Users.isApprover = value;
                Users_isApproverChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Users_isDocumentOwner value
        /// </summary>
        public bool Users_isDocumentOwner {

            get {
                return _Users.isDocumentOwner;
            }

            set {
                _Users.isDocumentOwner = value;
                Users_isDocumentOwnerChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Users_isLoggedIn value
        /// </summary>
        public bool Users_isLoggedIn {

            get {
                return _Users.isLoggedIn;
            }

            set {
                _Users.isLoggedIn = value;
                Users_isLoggedInChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Users_isReviewer value
        /// </summary>
        public bool Users_isReviewer {

            get {
                return _Users.isReviewer;
            }

            set {
                _Users.isReviewer = value;
                Users_isReviewerChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Users_languageCode value
        /// </summary>
        public string Users_languageCode {

            get {
                return _Users.languageCode;
            }

            set {
                _Users.languageCode = value;
                Users_languageCodeChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Users_lastName value
        /// </summary>
        public string Users_lastName {

            get {
                return _Users.lastName;
            }

            set {
                _Users.lastName = value;
                Users_lastNameChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Users_lastPasswordUpdated value
        /// </summary>
        public System.Nullable<System.DateTime> Users_lastPasswordUpdated {

            get {
                return _Users.lastPasswordUpdated;
            }

            set {
                _Users.lastPasswordUpdated = value;
                Users_lastPasswordUpdatedChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Users_lockout value
        /// </summary>
        public bool Users_lockout {

            get {
                return _Users.lockout;
            }

            set {
                _Users.lockout = value;
                Users_lockoutChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Users_loggedInSessionID value
        /// </summary>
        public string Users_loggedInSessionID {

            get {
                return _Users.loggedInSessionID;
            }

            set {
                _Users.loggedInSessionID = value;
                Users_loggedInSessionIDChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Users_loginDateTime value
        /// </summary>
        public System.Nullable<System.DateTime> Users_loginDateTime {

            get {
                return _Users.loginDateTime;
            }

            set {
                _Users.loginDateTime = value;
                Users_loginDateTimeChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Users_manualInput value
        /// </summary>
        public bool Users_manualInput {

            get {
                return _Users.manualInput;
            }

            set {
                _Users.manualInput = value;
                Users_manualInputChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Users_middleName value
        /// </summary>
        public string Users_middleName {

            get {
                return _Users.middleName;
            }

            set {
                _Users.middleName = value;
                Users_middleNameChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Users_pageAccessDateTime value
        /// </summary>
        public System.Nullable<System.DateTime> Users_pageAccessDateTime {

            get {
                return _Users.pageAccessDateTime;
            }

            set {
                _Users.pageAccessDateTime = value;
                Users_pageAccessDateTimeChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Users_password value
        /// </summary>
        public string Users_password {

            // Compared in loadData like any other string column, with a single equality term after
            // DB.fixQuotes.
            get {
                return _Users.password;
            }

            set {
                _Users.password = value;
                Users_passwordChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Users_reminderEmailSent value
        /// </summary>
        public System.Nullable<System.DateTime> Users_reminderEmailSent {

            get {
                return _Users.reminderEmailSent;
            }

            set {
                _Users.reminderEmailSent = value;
                Users_reminderEmailSentChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Users_timeFormat value
        /// </summary>
        public string Users_timeFormat {

            get {
                return _Users.timeFormat;
            }

            set {
                _Users.timeFormat = value;
                Users_timeFormatChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Users_timeZone value
        /// </summary>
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
        /// Gets or sets the Users_titleChanged value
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
        /// Gets or sets the Users_userID value
        /// </summary>
        public int Users_userID {

            // Filters on Users.userID with the integer written directly into the clause, the same
            // way as the two link ids.
            get {
                return _Users.userID;
            }

            set {
                _Users.userID = value;
                Users_userIDChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Users_username value
        /// </summary>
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
        /// Creates both entities up front so the getters and the get...Object methods never see a
        /// null entity. All flags start false, so an immediate loadData runs the join with no where
        /// clause.
        /// </summary>
        public xUsersUsers_Users_ChildUserID() {
            _xUsersUsers = new EVVOZO.Bll.xUsersUsersEntity();
            _Users = new EVVOZO.Bll.UsersEntity();
        }

        /// <summary>
        /// Passes an empty string, which the IsNullOrEmpty check in the overload treats as no
        /// ordering, so no order by is added.
        /// </summary>
        public void loadData() {
            loadData("");
        }

        /// <summary>
        /// Converts a value to the expected type and returns it as an object
        /// </summary>
        private object assignVar(object fromValue, string expectedType) {
            // Converts one non-DBNull column value for the load below. Only the "bool" and
            // "DateTime?" type names are converted; the "int" and "string" names used by loadData
            // fall to the default branch.
            object finalValue = null;
            switch (expectedType) {
                // Compares the value's text, so a boolean column whose value prints as "True", or
                // a numeric 1, both map to true. For example "1" gives true, "TRUE" gives true
                // through ToLower, and "0" or any other text gives false.
                case "bool":
                    if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true") {
                        finalValue = true;
                    }
                    else {
                        finalValue = false;
                    }
                    break;
                case "DateTime?":
                    // Maps this one fixed string to null. The check is an exact text match, so the
                    // value must print in exactly that form for it to apply.
                    if (fromValue.ToString() == "0/0/0000 0:00:00 AM") {
                        finalValue = null;
                    }
                    else {
                        // Parses the value's own ToString output, so the round trip uses the
                        // current culture for both formatting and parsing. Text that cannot be
                        // parsed makes DateTime.Parse throw a FormatException.
                        finalValue = DateTime.Parse(fromValue.ToString());
                    }
                    break;
                default:
                    // Returns the value unchanged; the cast at the call site does the typing. An
                    // (int) cast unboxes, so the column must come back as a 32-bit integer, and a
                    // (string) cast needs a string value.
                    finalValue = fromValue;
                    break;
            }
            return finalValue;
        }

        /// <summary>
        /// Builds and runs the select, then fills the two entities from the first row. The optional
        /// orderByField is appended as given after any where clause.
        /// </summary>
        public void loadData(string orderByField) {
            // Collects terms of the form column=value, each followed by " and ". The trailing
            // connector is trimmed once all flagged fields have been visited.
            string filter = "";
            // Get a filter clause based on the BLL Class values
            #region Generate filter clause
            if (xUsersUsers_childUserIDChanged) {
                // Integer values go straight into the text. For example, childUserID 12 gives
                // "xUsersUsers.childUserID=12 and ".
                filter += string.Format("xUsersUsers.childUserID={0} and ", _xUsersUsers.childUserID);
            }
            if (xUsersUsers_parentUserIDChanged) {
                filter += string.Format("xUsersUsers.parentUserID={0} and ", _xUsersUsers.parentUserID);
            }
            if (xUsersUsers_typeChanged) {
                // String values are passed through DB.fixQuotes before being placed after the
                // equals sign.
                filter += string.Format("xUsersUsers.type={0} and ", DB.fixQuotes(_xUsersUsers.type));
            }
            if (Users_alwaysApproverChanged) {
                // Convert.ToInt32 turns false into 0 and true into 1. In the false case, rows
                // where the column is NULL also match, so an unset flag column in the database
                // counts as false.
                if (_Users.alwaysApprover == false) {
                    filter += string.Format("(Users.alwaysApprover={0} or Users.alwaysApprover is null) and ", Convert.ToInt32(_Users.alwaysApprover));
                }
                else {
                    // The true case compares with 1 only, so a NULL column never matches true.
                    filter += string.Format("Users.alwaysApprover={0} and ", Convert.ToInt32(_Users.alwaysApprover));
                }
            }
            if (Users_alwaysReviewerChanged) {
                if (_Users.alwaysReviewer == false) {
                    filter += string.Format("(Users.alwaysReviewer={0} or Users.alwaysReviewer is null) and ", Convert.ToInt32(_Users.alwaysReviewer));
                }
                else {
                    filter += string.Format("Users.alwaysReviewer={0} and ", Convert.ToInt32(_Users.alwaysReviewer));
                }
            }
            if (Users_archivedChanged) {
                if (_Users.archived == false) {
                    filter += string.Format("(Users.archived={0} or Users.archived is null) and ", Convert.ToInt32(_Users.archived));
                }
                else {
                    filter += string.Format("Users.archived={0} and ", Convert.ToInt32(_Users.archived));
                }
            }
            if (Users_changePasswordAuthStringChanged) {
                filter += string.Format("Users.changePasswordAuthString={0} and ", DB.fixQuotes(_Users.changePasswordAuthString));
            }
            if (Users_customUniqueIDChanged) {
                filter += string.Format("Users.customUniqueID={0} and ", DB.fixQuotes(_Users.customUniqueID));
            }
            if (Users_dateFormatChanged) {
                filter += string.Format("Users.dateFormat={0} and ", DB.fixQuotes(_Users.dateFormat));
            }
            if (Users_dateImportedChanged) {
                // The cast to object boxes the nullable date; a date with no value becomes a null
                // reference before DB.fixQuotes sees it.
                filter += string.Format("Users.dateImported={0} and ", DB.fixQuotes((object)_Users.dateImported));
            }
            if (Users_defaultFilterChanged) {
                filter += string.Format("Users.defaultFilter={0} and ", DB.fixQuotes(_Users.defaultFilter));
            }
            if (Users_defaultSortChanged) {
                filter += string.Format("Users.defaultSort={0} and ", DB.fixQuotes(_Users.defaultSort));
            }
            if (Users_deletedChanged) {
                if (_Users.deleted == false) {
                    // The same false-or-null rule as the other booleans. For example, setting
                    // Users_deleted to false yields "(Users.deleted=0 or Users.deleted is null)
                    // and ".
                    filter += string.Format("(Users.deleted={0} or Users.deleted is null) and ", Convert.ToInt32(_Users.deleted));
                }
                else {
                    filter += string.Format("Users.deleted={0} and ", Convert.ToInt32(_Users.deleted));
                }
            }
            if (Users_emailChanged) {
                filter += string.Format("Users.email={0} and ", DB.fixQuotes(_Users.email));
            }
            if (Users_failedLoginCtChanged) {
                // An int column, so no quoting is applied and the number is formatted directly.
                filter += string.Format("Users.failedLoginCt={0} and ", _Users.failedLoginCt);
            }
            if (Users_failedLoginDateTimeChanged) {
                filter += string.Format("Users.failedLoginDateTime={0} and ", DB.fixQuotes((object)_Users.failedLoginDateTime));
            }
            if (Users_firstNameChanged) {
                filter += string.Format("Users.firstName={0} and ", DB.fixQuotes(_Users.firstName));
            }
            if (Users_inactiveChanged) {
                if (_Users.inactive == false) {
                    filter += string.Format("(Users.inactive={0} or Users.inactive is null) and ", Convert.ToInt32(_Users.inactive));
                }
                else {
                    filter += string.Format("Users.inactive={0} and ", Convert.ToInt32(_Users.inactive));
                }
            }
            if (Users_isApproverChanged) {
                if (_Users.isApprover == false) {
                    filter += string.Format("(Users.isApprover={0} or Users.isApprover is null) and ", Convert.ToInt32(_Users.isApprover));
                }
                else {
                    filter += string.Format("Users.isApprover={0} and ", Convert.ToInt32(_Users.isApprover));
                }
            }
            if (Users_isDocumentOwnerChanged) {
                if (_Users.isDocumentOwner == false) {
                    filter += string.Format("(Users.isDocumentOwner={0} or Users.isDocumentOwner is null) and ", Convert.ToInt32(_Users.isDocumentOwner));
                }
                else {
                    filter += string.Format("Users.isDocumentOwner={0} and ", Convert.ToInt32(_Users.isDocumentOwner));
                }
            }
            if (Users_isLoggedInChanged) {
                if (_Users.isLoggedIn == false) {
                    filter += string.Format("(Users.isLoggedIn={0} or Users.isLoggedIn is null) and ", Convert.ToInt32(_Users.isLoggedIn));
                }
                else {
                    filter += string.Format("Users.isLoggedIn={0} and ", Convert.ToInt32(_Users.isLoggedIn));
                }
            }
            if (Users_isReviewerChanged) {
                if (_Users.isReviewer == false) {
                    filter += string.Format("(Users.isReviewer={0} or Users.isReviewer is null) and ", Convert.ToInt32(_Users.isReviewer));
                }
                else {
                    filter += string.Format("Users.isReviewer={0} and ", Convert.ToInt32(_Users.isReviewer));
                }
            }
            if (Users_languageCodeChanged) {
                filter += string.Format("Users.languageCode={0} and ", DB.fixQuotes(_Users.languageCode));
            }
            if (Users_lastNameChanged) {
                filter += string.Format("Users.lastName={0} and ", DB.fixQuotes(_Users.lastName));
            }
            if (Users_lastPasswordUpdatedChanged) {
                filter += string.Format("Users.lastPasswordUpdated={0} and ", DB.fixQuotes((object)_Users.lastPasswordUpdated));
            }
            if (Users_lockoutChanged) {
                if (_Users.lockout == false) {
                    filter += string.Format("(Users.lockout={0} or Users.lockout is null) and ", Convert.ToInt32(_Users.lockout));
                }
                else {
                    filter += string.Format("Users.lockout={0} and ", Convert.ToInt32(_Users.lockout));
                }
            }
            if (Users_loggedInSessionIDChanged) {
                filter += string.Format("Users.loggedInSessionID={0} and ", DB.fixQuotes(_Users.loggedInSessionID));
            }
            if (Users_loginDateTimeChanged) {
                filter += string.Format("Users.loginDateTime={0} and ", DB.fixQuotes((object)_Users.loginDateTime));
            }
            if (Users_manualInputChanged) {
                if (_Users.manualInput == false) {
                    filter += string.Format("(Users.manualInput={0} or Users.manualInput is null) and ", Convert.ToInt32(_Users.manualInput));
                }
                else {
                    filter += string.Format("Users.manualInput={0} and ", Convert.ToInt32(_Users.manualInput));
                }
            }
            if (Users_middleNameChanged) {
                filter += string.Format("Users.middleName={0} and ", DB.fixQuotes(_Users.middleName));
            }
            if (Users_pageAccessDateTimeChanged) {
                filter += string.Format("Users.pageAccessDateTime={0} and ", DB.fixQuotes((object)_Users.pageAccessDateTime));
            }
            if (Users_passwordChanged) {
                filter += string.Format("Users.password={0} and ", DB.fixQuotes(_Users.password));
            }
            if (Users_reminderEmailSentChanged) {
                filter += string.Format("Users.reminderEmailSent={0} and ", DB.fixQuotes((object)_Users.reminderEmailSent));
            }
            if (Users_timeFormatChanged) {
                filter += string.Format("Users.timeFormat={0} and ", DB.fixQuotes(_Users.timeFormat));
            }
            if (Users_timeZoneChanged) {
                filter += string.Format("Users.timeZone={0} and ", DB.fixQuotes(_Users.timeZone));
            }
            if (Users_titleChangedChanged) {
                if (_Users.titleChanged == false) {
                    filter += string.Format("(Users.titleChanged={0} or Users.titleChanged is null) and ", Convert.ToInt32(_Users.titleChanged));
                }
                else {
                    filter += string.Format("Users.titleChanged={0} and ", Convert.ToInt32(_Users.titleChanged));
                }
            }
            if (Users_userIDChanged) {
                // Users.userID is filtered independently of xUsersUsers.childUserID, which is the
                // other side of the join.
                filter += string.Format("Users.userID={0} and ", _Users.userID);
            }
            if (Users_usernameChanged) {
                filter += string.Format("Users.username={0} and ", DB.fixQuotes(_Users.username));
            }
            // Each term ends in " and ", so cutting the last 4 characters removes "and " and
            // leaves a trailing space. For example, parentUserID 7 plus deleted false becomes "
            // where xUsersUsers.parentUserID=7 and (Users.deleted=0 or Users.deleted is null) ".
            // An empty filter fails the length test and adds no where at all.
            if (filter.Length > 4) {
                filter = " where " + filter.Substring(0, filter.Length - 4);
            }
            #endregion
            // Runs after the where step, so the order by always follows any where clause. With no
            // flagged fields it follows the join directly.
            if (!string.IsNullOrEmpty(orderByField)) {
                filter += " order by " + orderByField;
            }
            // Create the query string and then run it
            string myQuery = string.Format("select xUsersUsers.childUserID as xUsersUsers_childUserID,xUsersUsers.parentUserID as xUsersUsers_parentUserID,xUsersUsers.type as xUsersUsers_type,Users.alwaysApprover as Users_alwaysApprover,Users.alwaysReviewer as Users_alwaysReviewer,Users.archived as Users_archived,Users.changePasswordAuthString as Users_changePasswordAuthString,Users.customUniqueID as Users_customUniqueID,Users.dateFormat as Users_dateFormat,Users.dateImported as Users_dateImported,Users.defaultFilter as Users_defaultFilter,Users.defaultSort as Users_defaultSort,Users.deleted as Users_deleted,Users.email as Users_email,Users.failedLoginCt as Users_failedLoginCt,Users.failedLoginDateTime as Users_failedLoginDateTime,Users.firstName as Users_firstName,Users.inactive as Users_inactive,Users.isApprover as Users_isApprover,Users.isDocumentOwner as Users_isDocumentOwner,Users.isLoggedIn as Users_isLoggedIn,Users.isReviewer as Users_isReviewer,Users.languageCode as Users_languageCode,Users.lastName as Users_lastName,Users.lastPasswordUpdated as Users_lastPasswordUpdated,Users.lockout as Users_lockout,Users.loggedInSessionID as Users_loggedInSessionID,Users.loginDateTime as Users_loginDateTime,Users.manualInput as Users_manualInput,Users.middleName as Users_middleName,Users.pageAccessDateTime as Users_pageAccessDateTime,Users.password as Users_password,Users.reminderEmailSent as Users_reminderEmailSent,Users.timeFormat as Users_timeFormat,Users.timeZone as Users_timeZone,Users.titleChanged as Users_titleChanged,Users.userID as Users_userID,Users.username as Users_username from xUsersUsers inner join Users on xUsersUsers.ChildUserID = Users.UserID {0}", filter);
            // Runs the inner join, so a link row whose child has no matching Users row is never
            // returned. Each column is aliased to its property name, which is the key the load
            // below uses to read it back.
            System.Data.DataSet ds = DB.getDataSet(myQuery);
            #region Load data into BLL Class
            // Reads the table named "ds" and uses only row 0; further rows are ignored. With no
            // rows, both entities keep their current values, including any search values set
            // before the call.
            if (ds.Tables["ds"].Rows.Count > 0) {
                // A NULL column skips assignment, leaving the entity's existing value in place (a
                // search value, a constructor default, or a previous load's value).
                if (ds.Tables["ds"].Rows[0]["xUsersUsers_childUserID"] != System.DBNull.Value) {
                    // assignVar passes integers through unchanged, so this cast unboxes the raw
                    // column value.
                    _xUsersUsers.childUserID = (int)assignVar(ds.Tables["ds"].Rows[0]["xUsersUsers_childUserID"], "int");
                }
                if (ds.Tables["ds"].Rows[0]["xUsersUsers_parentUserID"] != System.DBNull.Value) {
                    _xUsersUsers.parentUserID = (int)assignVar(ds.Tables["ds"].Rows[0]["xUsersUsers_parentUserID"], "int");
                }
                if (ds.Tables["ds"].Rows[0]["xUsersUsers_type"] != System.DBNull.Value) {
                    _xUsersUsers.type = (string)assignVar(ds.Tables["ds"].Rows[0]["xUsersUsers_type"], "string");
                }
                if (ds.Tables["ds"].Rows[0]["Users_alwaysApprover"] != System.DBNull.Value) {
                    // Goes through the "bool" branch of assignVar, which accepts "1" or any casing
                    // of "true" and maps everything else to false.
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
                    // Goes through the "DateTime?" branch: the fixed sentinel text becomes null,
                    // and other values are parsed from their own string form.
                    _Users.dateImported = (System.Nullable<System.DateTime>)assignVar(ds.Tables["ds"].Rows[0]["Users_dateImported"], "DateTime?");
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
                    // The count is read the same way as the ids, with an unboxing cast of the raw
                    // value.
                    _Users.failedLoginCt = (int)assignVar(ds.Tables["ds"].Rows[0]["Users_failedLoginCt"], "int");
                }
                if (ds.Tables["ds"].Rows[0]["Users_failedLoginDateTime"] != System.DBNull.Value) {
                    _Users.failedLoginDateTime = (System.Nullable<System.DateTime>)assignVar(ds.Tables["ds"].Rows[0]["Users_failedLoginDateTime"], "DateTime?");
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
                    // Same date handling as the other nullable date columns; a NULL column keeps
                    // the prior value rather than clearing it.
                    _Users.lastPasswordUpdated = (System.Nullable<System.DateTime>)assignVar(ds.Tables["ds"].Rows[0]["Users_lastPasswordUpdated"], "DateTime?");
                }
                if (ds.Tables["ds"].Rows[0]["Users_lockout"] != System.DBNull.Value) {
                    _Users.lockout = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_lockout"], "bool");
                }
                if (ds.Tables["ds"].Rows[0]["Users_loggedInSessionID"] != System.DBNull.Value) {
                    _Users.loggedInSessionID = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_loggedInSessionID"], "string");
                }
                if (ds.Tables["ds"].Rows[0]["Users_loginDateTime"] != System.DBNull.Value) {
                    _Users.loginDateTime = (System.Nullable<System.DateTime>)assignVar(ds.Tables["ds"].Rows[0]["Users_loginDateTime"], "DateTime?");
                }
                if (ds.Tables["ds"].Rows[0]["Users_manualInput"] != System.DBNull.Value) {
                    _Users.manualInput = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_manualInput"], "bool");
                }
                if (ds.Tables["ds"].Rows[0]["Users_middleName"] != System.DBNull.Value) {
                    _Users.middleName = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_middleName"], "string");
                }
                if (ds.Tables["ds"].Rows[0]["Users_pageAccessDateTime"] != System.DBNull.Value) {
                    _Users.pageAccessDateTime = (System.Nullable<System.DateTime>)assignVar(ds.Tables["ds"].Rows[0]["Users_pageAccessDateTime"], "DateTime?");
                }
                if (ds.Tables["ds"].Rows[0]["Users_password"] != System.DBNull.Value) {
                    // Copied as text without conversion, like every string column in this load.
                    _Users.password = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_password"], "string");
                }
                if (ds.Tables["ds"].Rows[0]["Users_reminderEmailSent"] != System.DBNull.Value) {
                    _Users.reminderEmailSent = (System.Nullable<System.DateTime>)assignVar(ds.Tables["ds"].Rows[0]["Users_reminderEmailSent"], "DateTime?");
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
                    // Loaded independently of childUserID, so both the link entity and the Users
                    // entity end up holding the id of the joined row.
                    _Users.userID = (int)assignVar(ds.Tables["ds"].Rows[0]["Users_userID"], "int");
                }
                if (ds.Tables["ds"].Rows[0]["Users_username"] != System.DBNull.Value) {
                    // The last column copied. After this, the entity values are the row's values,
                    // but every flag raised before the load is still set.
                    _Users.username = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_username"], "string");
                }
            }
            #endregion
        }

        /// <summary>
        /// Gets the BLL Class with the data
        /// </summary>
        public EVVOZO.Bll.UsersEntity getUsersObject() {
            // Returns the shared instance, not a copy. Writing to it changes what the Users_
            // properties read, but does not raise any flag, so such writes do not affect the next
            // loadData filter.
            return _Users;
        }

        /// <summary>
        /// Gets the BLL Class with the data
        /// </summary>
        public EVVOZO.Bll.xUsersUsersEntity getxUsersUsersObject() {
            // Returns the shared link entity. As with getUsersObject, edits made through it bypass
            // the flags and stay out of the next filter.
            return _xUsersUsers;
        }

    }
}
