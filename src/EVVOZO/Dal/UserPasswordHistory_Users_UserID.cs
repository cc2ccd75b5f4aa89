/*
 * Looks up one row from the UserPasswordHistory and Users tables, joined on user ID, by example:
 * it filters on the columns a caller has set and copies the first matching row back into two
 * entity objects. Each public property setter writes into one of the two entities and raises a
 * matching flag. loadData then turns each raised flag into an equality condition, so only the
 * properties a caller has set narrow the search. Typical use is to construct the object, set one
 * or more properties, call loadData, and then read the results through the same properties or the
 * two get...Object methods. Raw column values pass through assignVar on their way into typed
 * entity fields.
 */
using System;
using System.Data;
using System.Web;
using EVVOZO.Bll;
namespace EVVOZO.Dal {
        public class UserPasswordHistory_Users_UserID {
                /// <summary>
                /// There is one flag per exposed property, set to true by that property's setter
                /// and read only by loadData(string). A raised flag adds a filter on its column
                /// even when the value written equals the field's default. Nothing in this class
                /// lowers a flag again, so a second loadData call filters on the same columns,
                /// using whatever values the first load copied into the entities.
                /// </summary>
                private bool UserPasswordHistory_lastPasswordChanged;
                private bool UserPasswordHistory_passwordHistoryIDChanged;
                private bool UserPasswordHistory_userIDChanged;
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
                /// This is the flag for the titleChanged column; Users_titleChanged further down is
                /// the property itself, not a flag.
                /// </summary>
                private bool Users_titleChangedChanged;
                private bool Users_userIDChanged;
                private bool Users_usernameChanged;
                /// <summary>
                /// Holds both the filter values a caller sets and the values loaded from the first
                /// result row. It is assigned in the constructor and is not reassigned anywhere in
                /// this class.
                /// </summary>
                private UserPasswordHistoryEntity _UserPasswordHistory;
                /// <summary>
                /// Plays the same dual role as _UserPasswordHistory, for the Users side of the
                /// join; all Users_ properties and getUsersObject go through this one field.
                /// </summary>
                private UsersEntity _Users;
                /// <summary>
                /// Every property follows one pattern: the getter reads straight from the entity,
                /// and the setter writes to the entity and raises its ...Changed flag. Nothing else
                /// in this class raises a flag, so only calls to these setters decide which columns
                /// filter the next load.
                /// </summary>
                public string UserPasswordHistory_lastPassword { get { return _UserPasswordHistory.lastPassword; } set { _UserPasswordHistory.lastPassword = value; UserPasswordHistory_lastPasswordChanged = true; } }
                public int UserPasswordHistory_passwordHistoryID { get { return _UserPasswordHistory.passwordHistoryID; } set { _UserPasswordHistory.passwordHistoryID = value; UserPasswordHistory_passwordHistoryIDChanged = true; } }
                /// <summary>
                /// UserPasswordHistory_userID and Users_userID filter different columns. Because
                /// the query joins on those two columns being equal, setting either one restricts
                /// the result to the same user. Setting both to different numbers matches no rows.
                /// </summary>
                public int UserPasswordHistory_userID { get { return _UserPasswordHistory.userID; } set { _UserPasswordHistory.userID = value; UserPasswordHistory_userIDChanged = true; } }
                public bool Users_alwaysApprover { get { return _Users.alwaysApprover; } set { _Users.alwaysApprover = value; Users_alwaysApproverChanged = true; } }
                public bool Users_alwaysReviewer { get { return _Users.alwaysReviewer; } set { _Users.alwaysReviewer = value; Users_alwaysReviewerChanged = true; } }
                public bool Users_archived { get { return _Users.archived; } set { _Users.archived = value; Users_archivedChanged = true; } }
                public string Users_changePasswordAuthString { get { return _Users.changePasswordAuthString; } set { _Users.changePasswordAuthString = value; Users_changePasswordAuthStringChanged = true; } }
                public string Users_customUniqueID { get { return _Users.customUniqueID; } set { _Users.customUniqueID = value; Users_customUniqueIDChanged = true; } }
                public string Users_dateFormat { get { return _Users.dateFormat; } set { _Users.dateFormat = value; Users_dateFormatChanged = true; } }
                /// <summary>
                /// Setting any of the DateTime? properties adds one equality test on that column,
                /// built from the value after DB.fixQuotes.
                /// </summary>
                public DateTime? Users_dateImported { get { return _Users.dateImported; } set { _Users.dateImported = value; Users_dateImportedChanged = true; } }
                public string Users_defaultFilter { get { return _Users.defaultFilter; } set { _Users.defaultFilter = value; Users_defaultFilterChanged = true; } }
                public string Users_defaultSort { get { return _Users.defaultSort; } set { _Users.defaultSort = value; Users_defaultSortChanged = true; } }
                public bool Users_deleted { get { return _Users.deleted; } set { _Users.deleted = value; Users_deletedChanged = true; } }
                public string Users_email { get { return _Users.email; } set { _Users.email = value; Users_emailChanged = true; } }
                /// <summary>
                /// Integer properties such as this one are written into the SQL by string.Format
                /// without DB.fixQuotes, so the number appears as plain decimal text; for example,
                /// 3 gives Users.failedLoginCt=3.
                /// </summary>
                public int Users_failedLoginCt { get { return _Users.failedLoginCt; } set { _Users.failedLoginCt = value; Users_failedLoginCtChanged = true; } }
                public DateTime? Users_failedLoginDateTime { get { return _Users.failedLoginDateTime; } set { _Users.failedLoginDateTime = value; Users_failedLoginDateTimeChanged = true; } }
                public string Users_firstName { get { return _Users.firstName; } set { _Users.firstName = value; Users_firstNameChanged = true; } }
                public bool Users_inactive { get { return _Users.inactive; } set { _Users.inactive = value; Users_inactiveChanged = true; } }
                public bool Users_isApprover { get { return _Users.isApprover; } set { _Users.isApprover = value; Users_isApproverChanged = true; } }
                public bool Users_isDocumentOwner { get { return _Users.isDocumentOwner; } set { _Users.isDocumentOwner = value; Users_isDocumentOwnerChanged = true; } }
                public bool Users_isLoggedIn { get { return _Users.isLoggedIn; } set { _Users.isLoggedIn = value; Users_isLoggedInChanged = true; } }
                public bool Users_isReviewer { get { return _Users.isReviewer; } set { _Users.isReviewer = value; Users_isReviewerChanged = true; } }
                public string Users_languageCode { get { return _Users.languageCode; } set { _Users.languageCode = value; Users_languageCodeChanged = true; } }
                public string Users_lastName { get { return _Users.lastName; } set { _Users.lastName = value; Users_lastNameChanged = true; } }
                public DateTime? Users_lastPasswordUpdated { get { return _Users.lastPasswordUpdated; } set { _Users.lastPasswordUpdated = value; Users_lastPasswordUpdatedChanged = true; } }
                public bool Users_lockout { get { return _Users.lockout; } set { _Users.lockout = value; Users_lockoutChanged = true; } }
                public string Users_loggedInSessionID { get { return _Users.loggedInSessionID; } set { _Users.loggedInSessionID = value; Users_loggedInSessionIDChanged = true; } }
                public DateTime? Users_loginDateTime { get { return _Users.loginDateTime; } set { _Users.loginDateTime = value; Users_loginDateTimeChanged = true; } }
                public bool Users_manualInput { get { return _Users.manualInput; } set { _Users.manualInput = value; Users_manualInputChanged = true; } }
                public string Users_middleName { get { return _Users.middleName; } set { _Users.middleName = value; Users_middleNameChanged = true; } }
                public DateTime? Users_pageAccessDateTime { get { return _Users.pageAccessDateTime; } set { _Users.pageAccessDateTime = value; Users_pageAccessDateTimeChanged = true; } }
                public string Users_password { get { return _Users.password; } set { _Users.password = value; Users_passwordChanged = true; } }
                public DateTime? Users_reminderEmailSent { get { return _Users.reminderEmailSent; } set { _Users.reminderEmailSent = value; Users_reminderEmailSentChanged = true; } }
                public string Users_timeFormat { get { return _Users.timeFormat; } set { _Users.timeFormat = value; Users_timeFormatChanged = true; } }
                public string Users_timeZone { get { return _Users.timeZone; } set { _Users.timeZone = value; Users_timeZoneChanged = true; } }
                public bool Users_titleChanged { get { return _Users.titleChanged; } set { _Users.titleChanged = value; Users_titleChangedChanged = true; } }
                public int Users_userID { get { return _Users.userID; } set { _Users.userID = value; Users_userIDChanged = true; } }
                public string Users_username { get { return _Users.username; } set { _Users.username = value; Users_usernameChanged = true; } }
                /// <summary>
                /// Creates both entities up front. All flags start false, so calling loadData
                /// before setting any property runs the join with no where clause.
                /// </summary>
                public UserPasswordHistory_Users_UserID() {
                        _UserPasswordHistory = new UserPasswordHistoryEntity();
                        _Users = new UsersEntity();
                }
                /// <summary>
                /// Loads with no ordering by passing an empty string, which the overload's
                /// IsNullOrEmpty check treats as no order by.
                /// </summary>
                public void loadData() {
                        loadData("");
                }
                /// <summary>
                /// Converts a raw DataRow value into the shape a typed entity field needs, keyed by
                /// a type name string rather than a Type. Only "bool" and "DateTime?" are
                /// transformed. Every other name, including the "string" and "int" used by
                /// loadData, returns the object unchanged, so the caller's cast must match the
                /// value's actual runtime type. Callers in this class check for DBNull before
                /// calling; a null fromValue would throw on ToString.
                /// </summary>
                private object assignVar(object fromValue, string expectedType) {
                        object functionReturnValue = null;
                        switch (expectedType) {
                                case "bool":
                                        // Compares the value's text, so a bit column arriving as a
                                        // boxed bool (text "True") and an integer 1 both map to
                                        // true. Any other text, such as "0", "False", "-1" or "2",
                                        // maps to false. The single | evaluates both comparisons,
                                        // which has no effect on the result here.
                                        if (fromValue.ToString() == "1" | fromValue.ToString().ToLower()=="true") {
                                                functionReturnValue = true;
                                        } else {
                                                functionReturnValue = false;
                                        }
                                        break;
                                case "DateTime?":
                                        // Only an exact text match against this one string returns
                                        // null instead of a date; any other text goes to
                                        // DateTime.Parse.
                                        if (fromValue.ToString() == "0/0/0000 0:00:00 AM") {
                                                functionReturnValue = null;
                                        } else {
                                                // The value is turned to text with the default
                                                // ToString and read back with DateTime.Parse, both
                                                // using the current culture. Text that does not
                                                // parse throws FormatException out of loadData. The
                                                // default general format carries no fractional
                                                // seconds, so a stored 10:15:30.750 comes back as
                                                // 10:15:30.
                                                functionReturnValue = DateTime.Parse(fromValue.ToString());
                                        }
                                        break;
                                // "string", "int" and any unrecognised name end here, returning
                                // the same object that was passed in.
                                default:
                                        functionReturnValue = fromValue;
                                        break;
                        }
                        return functionReturnValue;
                }
                /// <summary>
                /// Builds the where clause from the raised flags, runs one query, and copies only
                /// the first row into the entities. When no row matches, nothing is written, so
                /// every property keeps the value it had before the call. The method returns
                /// nothing, so a miss shows only as unchanged property values. orderByField decides
                /// which row counts as first when several match.
                /// </summary>
                public void loadData(string orderByField) {
                        // Every condition is appended with a trailing "and " so that any
                        // combination can be chained; the last four characters are cut off once
                        // all flags have been checked.
                        string whereClause = "";
                        // String columns are wrapped by DB.fixQuotes, and the result is placed
                        // directly after the equals sign with no quotes added here.
                        if (UserPasswordHistory_lastPasswordChanged) {
                                whereClause += string.Format("UserPasswordHistory.lastPassword={0} and ", DB.fixQuotes(_UserPasswordHistory.lastPassword));
                        }
                        if (UserPasswordHistory_passwordHistoryIDChanged) {
                                // Integer filters, IDs included, go straight into the format
                                // string; setting passwordHistoryID to 42 adds
                                // "UserPasswordHistory.passwordHistoryID=42 and ".
                                whereClause += string.Format("UserPasswordHistory.passwordHistoryID={0} and ", _UserPasswordHistory.passwordHistoryID);
                        }
                        if (UserPasswordHistory_userIDChanged) {
                                whereClause += string.Format("UserPasswordHistory.userID={0} and ", _UserPasswordHistory.userID);
                        }
                        if (Users_alwaysApproverChanged) {
                                // For false, rows whose column is NULL also match. This lines up
                                // with how the loader below leaves a field at its current value,
                                // here false, when the column is NULL. With alwaysApprover false,
                                // the added text is "(Users.alwaysApprover=0 or
                                // Users.alwaysApprover is null) and ". Every bool column below
                                // uses the same two-way split.
                                if (!_Users.alwaysApprover) {
                                        whereClause += string.Format("(Users.alwaysApprover={0} or Users.alwaysApprover is null) and ", Convert.ToInt32(_Users.alwaysApprover));
                                } else {
                                        whereClause += string.Format("Users.alwaysApprover={0} and ", Convert.ToInt32(_Users.alwaysApprover));
                                }
                        }
                        if (Users_alwaysReviewerChanged) {
                                if (!_Users.alwaysReviewer) {
                                        whereClause += string.Format("(Users.alwaysReviewer={0} or Users.alwaysReviewer is null) and ", Convert.ToInt32(_Users.alwaysReviewer));
                                } else {
                                        whereClause += string.Format("Users.alwaysReviewer={0} and ", Convert.ToInt32(_Users.alwaysReviewer));
                                }
                        }
                        if (Users_archivedChanged) {
                                if (!_Users.archived) {
                                        whereClause += string.Format("(Users.archived={0} or Users.archived is null) and ", Convert.ToInt32(_Users.archived));
                                } else {
                                        whereClause += string.Format("Users.archived={0} and ", Convert.ToInt32(_Users.archived));
                                }
                        }
                        // Text columns like this one must match exactly as the database compares
                        // strings; a partial value does not match.
                        if (Users_changePasswordAuthStringChanged) {
                                whereClause += string.Format("Users.changePasswordAuthString={0} and ", DB.fixQuotes(_Users.changePasswordAuthString));
                        }
                        if (Users_customUniqueIDChanged) {
                                whereClause += string.Format("Users.customUniqueID={0} and ", DB.fixQuotes(_Users.customUniqueID));
                        }
                        if (Users_dateFormatChanged) {
                                whereClause += string.Format("Users.dateFormat={0} and ", DB.fixQuotes(_Users.dateFormat));
                        }
                        // Nullable dates are cast to object before DB.fixQuotes, so the call binds
                        // to an overload that accepts object rather than one taking string.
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
                                if (!_Users.deleted) {
                                        whereClause += string.Format("(Users.deleted={0} or Users.deleted is null) and ", Convert.ToInt32(_Users.deleted));
                                } else {
                                        whereClause += string.Format("Users.deleted={0} and ", Convert.ToInt32(_Users.deleted));
                                }
                        }
                        if (Users_emailChanged) {
                                whereClause += string.Format("Users.email={0} and ", DB.fixQuotes(_Users.email));
                        }
                        // The failed-login count is an exact match. For example, 0 matches only
                        // rows storing 0, not NULL, which differs from the bool columns above.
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
                                if (!_Users.inactive) {
                                        whereClause += string.Format("(Users.inactive={0} or Users.inactive is null) and ", Convert.ToInt32(_Users.inactive));
                                } else {
                                        whereClause += string.Format("Users.inactive={0} and ", Convert.ToInt32(_Users.inactive));
                                }
                        }
                        if (Users_isApproverChanged) {
                                if (!_Users.isApprover) {
                                        whereClause += string.Format("(Users.isApprover={0} or Users.isApprover is null) and ", Convert.ToInt32(_Users.isApprover));
                                } else {
                                        whereClause += string.Format("Users.isApprover={0} and ", Convert.ToInt32(_Users.isApprover));
                                }
                        }
                        if (Users_isDocumentOwnerChanged) {
                                if (!_Users.isDocumentOwner) {
                                        whereClause += string.Format("(Users.isDocumentOwner={0} or Users.isDocumentOwner is null) and ", Convert.ToInt32(_Users.isDocumentOwner));
                                } else {
                                        whereClause += string.Format("Users.isDocumentOwner={0} and ", Convert.ToInt32(_Users.isDocumentOwner));
                                }
                        }
                        if (Users_isLoggedInChanged) {
                                if (!_Users.isLoggedIn) {
                                        whereClause += string.Format("(Users.isLoggedIn={0} or Users.isLoggedIn is null) and ", Convert.ToInt32(_Users.isLoggedIn));
                                } else {
                                        whereClause += string.Format("Users.isLoggedIn={0} and ", Convert.ToInt32(_Users.isLoggedIn));
                                }
                        }
                        if (Users_isReviewerChanged) {
                                if (!_Users.isReviewer) {
                                        whereClause += string.Format("(Users.isReviewer={0} or Users.isReviewer is null) and ", Convert.ToInt32(_Users.isReviewer));
                                } else {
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
                                if (!_Users.lockout) {
                                        whereClause += string.Format("(Users.lockout={0} or Users.lockout is null) and ", Convert.ToInt32(_Users.lockout));
                                } else {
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
                                if (!_Users.manualInput) {
                                        whereClause += string.Format("(Users.manualInput={0} or Users.manualInput is null) and ", Convert.ToInt32(_Users.manualInput));
                                } else {
                                        whereClause += string.Format("Users.manualInput={0} and ", Convert.ToInt32(_Users.manualInput));
                                }
                        }
                        if (Users_middleNameChanged) {
                                whereClause += string.Format("Users.middleName={0} and ", DB.fixQuotes(_Users.middleName));
                        }
                        if (Users_pageAccessDateTimeChanged) {
                                whereClause += string.Format("Users.pageAccessDateTime={0} and ", DB.fixQuotes((object)_Users.pageAccessDateTime));
                        }
                        // Compares against the text held in the entity, so the value set must be
                        // in the same form the column stores.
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
                                if (!_Users.titleChanged) {
                                        whereClause += string.Format("(Users.titleChanged={0} or Users.titleChanged is null) and ", Convert.ToInt32(_Users.titleChanged));
                                } else {
                                        whereClause += string.Format("Users.titleChanged={0} and ", Convert.ToInt32(_Users.titleChanged));
                                }
                        }
                        // This filters the Users side of the join; it is independent of the
                        // UserPasswordHistory.userID condition above, though the join makes both
                        // refer to the same number for any returned row.
                        if (Users_userIDChanged) {
                                whereClause += string.Format("Users.userID={0} and ", _Users.userID);
                        }
                        if (Users_usernameChanged) {
                                whereClause += string.Format("Users.username={0} and ", DB.fixQuotes(_Users.username));
                        }
                        // Any non-empty clause is longer than four characters, since even the
                        // shortest piece appended is. When no flag is set, the string stays empty
                        // and no where keyword is added.
                        if (whereClause.Length > 4) {
                                // Removes the trailing "and " but keeps the space before it. For
                                // "Users.userID=5 and " the result is " where Users.userID=5 ",
                                // which the format below places after the join condition.
                                whereClause = " where " + whereClause.Substring(0, (whereClause.Length - 4));
                        }
                        // orderByField is appended verbatim and must be valid SQL for this query,
                        // for example "UserPasswordHistory.passwordHistoryID desc". A column name
                        // present in both tables, such as userID, needs its table prefix to avoid
                        // being ambiguous. The order by is added to the same whereClause variable,
                        // so it lands after any where text.
                        if (!string.IsNullOrEmpty(orderByField)) {
                                whereClause += " order by " + orderByField;
                        }
                        // Every column is aliased as Table_field, so the two userID columns come
                        // back under distinct names; these are the names read from the row below.
                        // The inner join drops history rows that have no matching user. The
                        // combined where and order by text, possibly empty, goes in at {0}.
                        string sql = string.Format("select UserPasswordHistory.lastPassword as UserPasswordHistory_lastPassword,UserPasswordHistory.passwordHistoryID as UserPasswordHistory_passwordHistoryID,UserPasswordHistory.userID as UserPasswordHistory_userID,Users.alwaysApprover as Users_alwaysApprover,Users.alwaysReviewer as Users_alwaysReviewer,Users.archived as Users_archived,Users.changePasswordAuthString as Users_changePasswordAuthString,Users.customUniqueID as Users_customUniqueID,Users.dateFormat as Users_dateFormat,Users.dateImported as Users_dateImported,Users.defaultFilter as Users_defaultFilter,Users.defaultSort as Users_defaultSort,Users.deleted as Users_deleted,Users.email as Users_email,Users.failedLoginCt as Users_failedLoginCt,Users.failedLoginDateTime as Users_failedLoginDateTime,Users.firstName as Users_firstName,Users.inactive as Users_inactive,Users.isApprover as Users_isApprover,Users.isDocumentOwner as Users_isDocumentOwner,Users.isLoggedIn as Users_isLoggedIn,Users.isReviewer as Users_isReviewer,Users.languageCode as Users_languageCode,Users.lastName as Users_lastName,Users.lastPasswordUpdated as Users_lastPasswordUpdated,Users.lockout as Users_lockout,Users.loggedInSessionID as Users_loggedInSessionID,Users.loginDateTime as Users_loginDateTime,Users.manualInput as Users_manualInput,Users.middleName as Users_middleName,Users.pageAccessDateTime as Users_pageAccessDateTime,Users.password as Users_password,Users.reminderEmailSent as Users_reminderEmailSent,Users.timeFormat as Users_timeFormat,Users.timeZone as Users_timeZone,Users.titleChanged as Users_titleChanged,Users.userID as Users_userID,Users.username as Users_username from UserPasswordHistory inner join Users on UserPasswordHistory.UserID = Users.UserID {0}", whereClause);
                        // DB.getDataSet receives the complete statement as a string. The code
                        // below expects the returned DataSet to contain a table named "ds" and
                        // reads nothing else from it.
                        DataSet ds = DB.getDataSet(sql);
                        // Only row 0 is read; any further matching rows are fetched but ignored,
                        // so without an order by the choice of row is left to the database.
                        if (ds.Tables["ds"].Rows.Count > 0) {
                                // DBNull.Value is a single shared instance, so the reference
                                // comparison through == on object picks out NULL columns. A NULL
                                // leaves the entity field as it was rather than resetting it. This
                                // means stale values can survive from what a caller set before the
                                // call.
                                if (!(ds.Tables["ds"].Rows[0]["UserPasswordHistory_lastPassword"] == DBNull.Value)) {
                                        // String columns pass through assignVar unchanged and are
                                        // then cast to string.
                                        _UserPasswordHistory.lastPassword = (string)assignVar(ds.Tables["ds"].Rows[0]["UserPasswordHistory_lastPassword"], "string");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["UserPasswordHistory_passwordHistoryID"] == DBNull.Value)) {
                                        // The (int) cast unboxes, so it succeeds only when the
                                        // column value is a boxed Int32; a value of any other
                                        // numeric type throws InvalidCastException here.
                                        _UserPasswordHistory.passwordHistoryID = (int)assignVar(ds.Tables["ds"].Rows[0]["UserPasswordHistory_passwordHistoryID"], "int");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["UserPasswordHistory_userID"] == DBNull.Value)) {
                                        _UserPasswordHistory.userID = (int)assignVar(ds.Tables["ds"].Rows[0]["UserPasswordHistory_userID"], "int");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["Users_alwaysApprover"] == DBNull.Value)) {
                                        // The bool path accepts either a bit column, whose text is
                                        // "True" or "False", or a numeric column holding 1 or 0.
                                        _Users.alwaysApprover = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_alwaysApprover"], "bool");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["Users_alwaysReviewer"] == DBNull.Value)) {
                                        _Users.alwaysReviewer = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_alwaysReviewer"], "bool");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["Users_archived"] == DBNull.Value)) {
                                        _Users.archived = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_archived"], "bool");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["Users_changePasswordAuthString"] == DBNull.Value)) {
                                        _Users.changePasswordAuthString = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_changePasswordAuthString"], "string");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["Users_customUniqueID"] == DBNull.Value)) {
                                        _Users.customUniqueID = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_customUniqueID"], "string");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["Users_dateFormat"] == DBNull.Value)) {
                                        _Users.dateFormat = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_dateFormat"], "string");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["Users_dateImported"] == DBNull.Value)) {
                                        // Dates go through text and back via assignVar, so the
                                        // sentinel text yields null, and any other value becomes a
                                        // DateTime parsed in the current culture.
                                        _Users.dateImported = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Users_dateImported"], "DateTime?");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["Users_defaultFilter"] == DBNull.Value)) {
                                        _Users.defaultFilter = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_defaultFilter"], "string");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["Users_defaultSort"] == DBNull.Value)) {
                                        _Users.defaultSort = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_defaultSort"], "string");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["Users_deleted"] == DBNull.Value)) {
                                        _Users.deleted = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_deleted"], "bool");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["Users_email"] == DBNull.Value)) {
                                        _Users.email = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_email"], "string");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["Users_failedLoginCt"] == DBNull.Value)) {
                                        // The count follows the same unboxing rule as the IDs, so
                                        // the column must come back as Int32.
                                        _Users.failedLoginCt = (int)assignVar(ds.Tables["ds"].Rows[0]["Users_failedLoginCt"], "int");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["Users_failedLoginDateTime"] == DBNull.Value)) {
                                        _Users.failedLoginDateTime = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Users_failedLoginDateTime"], "DateTime?");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["Users_firstName"] == DBNull.Value)) {
                                        _Users.firstName = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_firstName"], "string");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["Users_inactive"] == DBNull.Value)) {
                                        _Users.inactive = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_inactive"], "bool");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["Users_isApprover"] == DBNull.Value)) {
                                        _Users.isApprover = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_isApprover"], "bool");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["Users_isDocumentOwner"] == DBNull.Value)) {
                                        _Users.isDocumentOwner = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_isDocumentOwner"], "bool");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["Users_isLoggedIn"] == DBNull.Value)) {
                                        _Users.isLoggedIn = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_isLoggedIn"], "bool");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["Users_isReviewer"] == DBNull.Value)) {
                                        _Users.isReviewer = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_isReviewer"], "bool");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["Users_languageCode"] == DBNull.Value)) {
                                        _Users.languageCode = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_languageCode"], "string");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["Users_lastName"] == DBNull.Value)) {
                                        _Users.lastName = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_lastName"], "string");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["Users_lastPasswordUpdated"] == DBNull.Value)) {
                                        _Users.lastPasswordUpdated = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Users_lastPasswordUpdated"], "DateTime?");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["Users_lockout"] == DBNull.Value)) {
                                        _Users.lockout = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_lockout"], "bool");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["Users_loggedInSessionID"] == DBNull.Value)) {
                                        _Users.loggedInSessionID = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_loggedInSessionID"], "string");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["Users_loginDateTime"] == DBNull.Value)) {
                                        // Each DateTime? column, this one included, goes through
                                        // the same text round trip and so also loses sub-second
                                        // precision.
                                        _Users.loginDateTime = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Users_loginDateTime"], "DateTime?");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["Users_manualInput"] == DBNull.Value)) {
                                        _Users.manualInput = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_manualInput"], "bool");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["Users_middleName"] == DBNull.Value)) {
                                        _Users.middleName = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_middleName"], "string");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["Users_pageAccessDateTime"] == DBNull.Value)) {
                                        _Users.pageAccessDateTime = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Users_pageAccessDateTime"], "DateTime?");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["Users_password"] == DBNull.Value)) {
                                        _Users.password = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_password"], "string");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["Users_reminderEmailSent"] == DBNull.Value)) {
                                        _Users.reminderEmailSent = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Users_reminderEmailSent"], "DateTime?");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["Users_timeFormat"] == DBNull.Value)) {
                                        _Users.timeFormat = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_timeFormat"], "string");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["Users_timeZone"] == DBNull.Value)) {
                                        _Users.timeZone = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_timeZone"], "string");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["Users_titleChanged"] == DBNull.Value)) {
                                        _Users.titleChanged = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_titleChanged"], "bool");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["Users_userID"] == DBNull.Value)) {
                                        // For any row the join returns, this equals the
                                        // UserPasswordHistory_userID value read above.
                                        _Users.userID = (int)assignVar(ds.Tables["ds"].Rows[0]["Users_userID"], "int");
                                }
                                if (!(ds.Tables["ds"].Rows[0]["Users_username"] == DBNull.Value)) {
                                        // This is the last column copied. The order of these
                                        // copies does not matter, since each writes a separate
                                        // field and reads only its own aliased column.
                                        _Users.username = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_username"], "string");
                                }
                        }
                }
                /// <summary>
                /// Returns the _Users field, which after loadData holds the first matched row's
                /// user columns, or the values it had before the call if nothing matched. Values
                /// changed through the returned entity raise no ...Changed flag here.
                /// </summary>
                public UsersEntity getUsersObject() {
                        return _Users;
                }
                /// <summary>
                /// Returns the _UserPasswordHistory field, holding lastPassword, passwordHistoryID
                /// and userID from the first matched row, or the earlier values when nothing
                /// matched.
                /// </summary>
                public UserPasswordHistoryEntity getUserPasswordHistoryObject() {
                        return _UserPasswordHistory;
                }
        }
}
