/*
 * Builds and runs a filtered query over UserPasswordHistory rows inner-joined to their Users rows,
 * and returns each joined row as a flat UserPasswordHistory_Users_UserID object. Callers set any
 * of the pass-through properties. Each one stores its value in one of two private entity objects
 * and raises a matching flag. loadData then turns every flagged field, and only those, into an
 * AND-ed equality test in the where clause. Each result row is converted column by column through
 * assignVar and appended to a shared ArrayList, which getArrayList hands back. Nothing here clears
 * the flags or empties the list, so filters build up across calls and each loadData adds more
 * items.
 */
namespace EVVOZO.Dal
{
using System;
using System.Data;
using System.Collections;
using System.Text.RegularExpressions;

    /// <summary>
    /// Use it in order: set the properties you want to filter on, call loadData once, then read
    /// getArrayList. Until loadData runs, the list is empty. The properties never reflect loaded
    /// rows; they only hold the filter values.
    /// </summary>
    public class UserPasswordHistory_Users_UserID_Collections
    {
        // Fields
        private bool UserPasswordHistory_lastPasswordChanged;
        /// <summary>
        /// Like every ...Changed flag here, this starts false and becomes true the first time the
        /// matching property setter runs. loadData reads the flags to pick which columns go into
        /// the where clause. No code in this class sets a flag back to false, so a property, once
        /// set, filters every later load.
        /// </summary>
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
        /// This is the flag for the Users_titleChanged property. The column itself is called
        /// titleChanged, which is why the suffix appears twice. It is not a change marker for a
        /// title.
        /// </summary>
        private bool Users_titleChangedChanged;
        private bool Users_userIDChanged;
        private bool Users_usernameChanged;
        /// <summary>
        /// Holds the history-table filter values. The constructor creates it, so the properties can
        /// read and write it at once. Fields that were never set keep whatever UserPasswordHistory
        /// starts them with, but loadData ignores them because their flags stay false.
        /// </summary>
        private UserPasswordHistory _UserPasswordHistory;
        /// <summary>
        /// Holds the Users-table filter values, and works the same way as _UserPasswordHistory:
        /// only fields whose flag is raised ever reach the query.
        /// </summary>
        private Users _Users;

        // Properties
        public string UserPasswordHistory_lastPassword
        {
            // Returns the filter value stored in the private entity, not a value from any loaded
            // row. Before the setter runs, this is whatever the entity was created with.
            get
            {
                return this._UserPasswordHistory.lastPassword;
            }
            // Every setter here follows the same two steps: store the value in the entity, then
            // raise its flag. The flag is raised even when the value equals the entity's starting
            // value, so assigning a default still adds a filter.
            set
            {
                this._UserPasswordHistory.lastPassword = value;
                this.UserPasswordHistory_lastPasswordChanged = true;
            }
        }

        /// <summary>
        /// Integer filters such as this one are written into the SQL by string.Format as bare
        /// numbers, with no DB.fixQuotes call.
        /// </summary>
        public int UserPasswordHistory_passwordHistoryID
        {
            get
            {
                return this._UserPasswordHistory.passwordHistoryID;
            }
            set
            {
                this._UserPasswordHistory.passwordHistoryID = value;
                this.UserPasswordHistory_passwordHistoryIDChanged = true;
            }
        }

        public int UserPasswordHistory_userID
        {
            get
            {
                return this._UserPasswordHistory.userID;
            }
            set
            {
                this._UserPasswordHistory.userID = value;
                this.UserPasswordHistory_userIDChanged = true;
            }
        }

        public bool Users_alwaysApprover
        {
            get
            {
                return this._Users.alwaysApprover;
            }
            // Setting false still filters. For example, Users_alwaysApprover = false makes
            // loadData add "(Users.alwaysApprover=0 or Users.alwaysApprover is null)". Setting
            // true adds "Users.alwaysApprover=1".
            set
            {
                this._Users.alwaysApprover = value;
                this.Users_alwaysApproverChanged = true;
            }
        }

        public bool Users_alwaysReviewer
        {
            get
            {
                return this._Users.alwaysReviewer;
            }
            set
            {
                this._Users.alwaysReviewer = value;
                this.Users_alwaysReviewerChanged = true;
            }
        }

        public bool Users_archived
        {
            get
            {
                return this._Users.archived;
            }
            set
            {
                this._Users.archived = value;
                this.Users_archivedChanged = true;
            }
        }

        public string Users_changePasswordAuthString
        {
            get
            {
                return this._Users.changePasswordAuthString;
            }
            set
            {
                this._Users.changePasswordAuthString = value;
                this.Users_changePasswordAuthStringChanged = true;
            }
        }

        public string Users_customUniqueID
        {
            get
            {
                return this._Users.customUniqueID;
            }
            set
            {
                this._Users.customUniqueID = value;
                this.Users_customUniqueIDChanged = true;
            }
        }

        public string Users_dateFormat
        {
            get
            {
                return this._Users.dateFormat;
            }
            set
            {
                this._Users.dateFormat = value;
                this.Users_dateFormatChanged = true;
            }
        }

        /// <summary>
        /// Nullable date filters raise the flag even when set to null. loadData then builds the
        /// equality test from whatever DB.fixQuotes returns for that null object.
        /// </summary>
        public DateTime? Users_dateImported
        {
            get
            {
                return this._Users.dateImported;
            }
            set
            {
                this._Users.dateImported = value;
                this.Users_dateImportedChanged = true;
            }
        }

        public string Users_defaultFilter
        {
            get
            {
                return this._Users.defaultFilter;
            }
            set
            {
                this._Users.defaultFilter = value;
                this.Users_defaultFilterChanged = true;
            }
        }

        public string Users_defaultSort
        {
            get
            {
                return this._Users.defaultSort;
            }
            set
            {
                this._Users.defaultSort = value;
                this.Users_defaultSortChanged = true;
            }
        }

        public bool Users_deleted
        {
            get
            {
                return this._Users.deleted;
            }
            set
            {
                this._Users.deleted = value;
                this.Users_deletedChanged = true;
            }
        }

        public string Users_email
        {
            get
            {
                return this._Users.email;
            }
            set
            {
                this._Users.email = value;
                this.Users_emailChanged = true;
            }
        }

        public int Users_failedLoginCt
        {
            get
            {
                return this._Users.failedLoginCt;
            }
            set
            {
                this._Users.failedLoginCt = value;
                this.Users_failedLoginCtChanged = true;
            }
        }

        public DateTime? Users_failedLoginDateTime
        {
            get
            {
                return this._Users.failedLoginDateTime;
            }
            set
            {
                this._Users.failedLoginDateTime = value;
                this.Users_failedLoginDateTimeChanged = true;
            }
        }

        public string Users_firstName
        {
            get
            {
                return this._Users.firstName;
            }
            set
            {
                this._Users.firstName = value;
                this.Users_firstNameChanged = true;
            }
        }

        public bool Users_inactive
        {
            get
            {
                return this._Users.inactive;
            }
            set
            {
                this._Users.inactive = value;
                this.Users_inactiveChanged = true;
            }
        }

        public bool Users_isApprover
        {
            get
            {
                return this._Users.isApprover;
            }
            set
            {
                this._Users.isApprover = value;
                this.Users_isApproverChanged = true;
            }
        }

        public bool Users_isDocumentOwner
        {
            get
            {
                return this._Users.isDocumentOwner;
            }
            set
            {
                this._Users.isDocumentOwner = value;
                this.Users_isDocumentOwnerChanged = true;
            }
        }

        public bool Users_isLoggedIn
        {
            get
            {
                return this._Users.isLoggedIn;
            }
            set
            {
                this._Users.isLoggedIn = value;
                this.Users_isLoggedInChanged = true;
            }
        }

        public bool Users_isReviewer
        {
            get
            {
                return this._Users.isReviewer;
            }
            set
            {
                this._Users.isReviewer = value;
                this.Users_isReviewerChanged = true;
            }
        }

        public string Users_languageCode
        {
            get
            {
                return this._Users.languageCode;
            }
            set
            {
                this._Users.languageCode = value;
                this.Users_languageCodeChanged = true;
            }
        }

        public string Users_lastName
        {
            get
            {
                return this._Users.lastName;
            }
            set
            {
                this._Users.lastName = value;
                this.Users_lastNameChanged = true;
            }
        }

        public DateTime? Users_lastPasswordUpdated
        {
            get
            {
                return this._Users.lastPasswordUpdated;
            }
            set
            {
                this._Users.lastPasswordUpdated = value;
                this.Users_lastPasswordUpdatedChanged = true;
            }
        }

        public bool Users_lockout
        {
            get
            {
                return this._Users.lockout;
            }
            set
            {
                this._Users.lockout = value;
                this.Users_lockoutChanged = true;
            }
        }

        public string Users_loggedInSessionID
        {
            get
            {
                return this._Users.loggedInSessionID;
            }
            set
            {
                this._Users.loggedInSessionID = value;
                this.Users_loggedInSessionIDChanged = true;
            }
        }

        public DateTime? Users_loginDateTime
        {
            get
            {
                return this._Users.loginDateTime;
            }
            set
            {
                this._Users.loginDateTime = value;
                this.Users_loginDateTimeChanged = true;
            }
        }

        public bool Users_manualInput
        {
            get
            {
                return this._Users.manualInput;
            }
            set
            {
                this._Users.manualInput = value;
                this.Users_manualInputChanged = true;
            }
        }

        public string Users_middleName
        {
            get
            {
                return this._Users.middleName;
            }
            set
            {
                this._Users.middleName = value;
                this.Users_middleNameChanged = true;
            }
        }

        public DateTime? Users_pageAccessDateTime
        {
            get
            {
                return this._Users.pageAccessDateTime;
            }
            set
            {
                this._Users.pageAccessDateTime = value;
                this.Users_pageAccessDateTimeChanged = true;
            }
        }

        public string Users_password
        {
            get
            {
                return this._Users.password;
            }
            set
            {
                this._Users.password = value;
                this.Users_passwordChanged = true;
            }
        }

        public DateTime? Users_reminderEmailSent
        {
            get
            {
                return this._Users.reminderEmailSent;
            }
            set
            {
                this._Users.reminderEmailSent = value;
                this.Users_reminderEmailSentChanged = true;
            }
        }

        public string Users_timeFormat
        {
            get
            {
                return this._Users.timeFormat;
            }
            set
            {
                this._Users.timeFormat = value;
                this.Users_timeFormatChanged = true;
            }
        }

        public string Users_timeZone
        {
            get
            {
                return this._Users.timeZone;
            }
            set
            {
                this._Users.timeZone = value;
                this.Users_timeZoneChanged = true;
            }
        }

        /// <summary>
        /// This maps a real Users column named titleChanged. It is not a change-tracking flag for
        /// this class; its flag is Users_titleChangedChanged.
        /// </summary>
        public bool Users_titleChanged
        {
            get
            {
                return this._Users.titleChanged;
            }
            set
            {
                this._Users.titleChanged = value;
                this.Users_titleChangedChanged = true;
            }
        }

        /// <summary>
        /// This has its own flag, separate from UserPasswordHistory_userID, and filters on
        /// Users.userID. Because the join equates the two user IDs, setting either one limits the
        /// results to history rows of that user. Setting both to different numbers yields no rows.
        /// </summary>
        public int Users_userID
        {
            get
            {
                return this._Users.userID;
            }
            set
            {
                this._Users.userID = value;
                this.Users_userIDChanged = true;
            }
        }

        public string Users_username
        {
            get
            {
                return this._Users.username;
            }
            set
            {
                this._Users.username = value;
                this.Users_usernameChanged = true;
            }
        }
        /// <summary>
        /// Accumulates one item per returned row, across every loadData call. getArrayList hands
        /// out this same instance rather than a copy.
        /// </summary>
        private ArrayList collectionItems = new ArrayList();

        // Methods
        public UserPasswordHistory_Users_UserID_Collections()
        {
            // Both entities must exist before any property is used, since every getter and setter
            // dereferences them.
            this._UserPasswordHistory = new UserPasswordHistory();
            this._Users = new Users();
        }

        public void loadData()
        {
            // An empty string fails the IsNullOrEmpty test in the overload, so this form of
            // loadData never adds an order by clause.
            this.loadData("");
        }

        /// <summary>
        /// Converts a raw column value by the type name the caller passes in. Only "bool" and
        /// "DateTime?" get real conversion; "string", "int" and any other name return the value
        /// unchanged. Callers must therefore cast to the exact boxed type. For example, an int
        /// column has to arrive as a boxed Int32, or the cast at the call site throws
        /// InvalidCastException. Callers screen out DBNull before calling, so fromValue is never
        /// DBNull here.
        /// </summary>
        private object assignVar(object fromValue, string expectedType)
        {
            object result = fromValue;
            switch (expectedType)
            {
                case "bool":
                    // The check uses the value's text. A boxed Boolean true gives "True", which
                    // lowers to "true", so the result is true. A boxed 1 gives "1", so true. A 0,
                    // "false" or any other text gives false.
                    result = (fromValue.ToString() == "1") || (fromValue.ToString().ToLower() == "true");
                    break;

                case "DateTime?":
                    // Only a value whose text is exactly this literal becomes null. Every other
                    // value goes to DateTime.Parse.
                    if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
                    {
                        result = null;
                    }
                    else
                    {
                        // The value is turned into text and parsed back, both in the current
                        // culture. Text that Parse cannot read throws FormatException. That stops
                        // loadData partway through the row loop, and the items already appended
                        // stay in collectionItems.
                        result = DateTime.Parse(fromValue.ToString());
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// Works in three phases. First it builds the where clause from the raised flags. Next it
        /// accepts orderByField only if it passes a character check. Last it runs the joined select
        /// and maps each row into a new item appended to collectionItems. Filters are ANDed
        /// together; there is no way to express OR between fields.
        /// </summary>
        public void loadData(string orderByField)
        {
            // Each raised flag appends a fragment ending in " and ". The trailing connector is
            // trimmed once, after all fragments are in.
            string whereClause = "";
            if (this.UserPasswordHistory_lastPasswordChanged)
            {
                // The text that DB.fixQuotes returns is placed directly after the equals sign.
                // This code adds no quotes of its own, so every string filter relies on that
                // return value being a usable SQL literal.
                whereClause = whereClause + string.Format("UserPasswordHistory.lastPassword={0} and ", DB.fixQuotes(this._UserPasswordHistory.lastPassword));
            }
            if (this.UserPasswordHistory_passwordHistoryIDChanged)
            {
                // string.Format writes the int as plain digits; a negative ID appears with its
                // minus sign.
                whereClause = whereClause + string.Format("UserPasswordHistory.passwordHistoryID={0} and ", this._UserPasswordHistory.passwordHistoryID);
            }
            if (this.UserPasswordHistory_userIDChanged)
            {
                whereClause = whereClause + string.Format("UserPasswordHistory.userID={0} and ", this._UserPasswordHistory.userID);
            }
            if (this.Users_alwaysApproverChanged)
            {
                // Every bool filter in this method follows the same rule. A false value matches 0
                // or NULL, so rows where the column was never filled count as false. A true value
                // must equal 1 exactly. Convert.ToInt32 turns false into 0 and true into 1.
                if (!this._Users.alwaysApprover)
                {
                    whereClause = whereClause + string.Format("(Users.alwaysApprover={0} or Users.alwaysApprover is null) and ", Convert.ToInt32(this._Users.alwaysApprover));
                }
                else
                {
                    whereClause = whereClause + string.Format("Users.alwaysApprover={0} and ", Convert.ToInt32(this._Users.alwaysApprover));
                }
            }
            if (this.Users_alwaysReviewerChanged)
            {
                if (!this._Users.alwaysReviewer)
                {
                    whereClause = whereClause + string.Format("(Users.alwaysReviewer={0} or Users.alwaysReviewer is null) and ", Convert.ToInt32(this._Users.alwaysReviewer));
                }
                else
                {
                    whereClause = whereClause + string.Format("Users.alwaysReviewer={0} and ", Convert.ToInt32(this._Users.alwaysReviewer));
                }
            }
            if (this.Users_archivedChanged)
            {
                if (!this._Users.archived)
                {
                    whereClause = whereClause + string.Format("(Users.archived={0} or Users.archived is null) and ", Convert.ToInt32(this._Users.archived));
                }
                else
                {
                    whereClause = whereClause + string.Format("Users.archived={0} and ", Convert.ToInt32(this._Users.archived));
                }
            }
            if (this.Users_changePasswordAuthStringChanged)
            {
                whereClause = whereClause + string.Format("Users.changePasswordAuthString={0} and ", DB.fixQuotes(this._Users.changePasswordAuthString));
            }
            if (this.Users_customUniqueIDChanged)
            {
                whereClause = whereClause + string.Format("Users.customUniqueID={0} and ", DB.fixQuotes(this._Users.customUniqueID));
            }
            if (this.Users_dateFormatChanged)
            {
                whereClause = whereClause + string.Format("Users.dateFormat={0} and ", DB.fixQuotes(this._Users.dateFormat));
            }
            if (this.Users_dateImportedChanged)
            {
                // The nullable date is cast to object before the DB.fixQuotes call, which makes C#
                // pick the object overload of DB.fixQuotes. Equality on a date-time column matches
                // only rows whose stored value is identical, not the same day.
                whereClause = whereClause + string.Format("Users.dateImported={0} and ", DB.fixQuotes((object) this._Users.dateImported));
            }
            if (this.Users_defaultFilterChanged)
            {
                whereClause = whereClause + string.Format("Users.defaultFilter={0} and ", DB.fixQuotes(this._Users.defaultFilter));
            }
            if (this.Users_defaultSortChanged)
            {
                whereClause = whereClause + string.Format("Users.defaultSort={0} and ", DB.fixQuotes(this._Users.defaultSort));
            }
            if (this.Users_deletedChanged)
            {
                if (!this._Users.deleted)
                {
                    whereClause = whereClause + string.Format("(Users.deleted={0} or Users.deleted is null) and ", Convert.ToInt32(this._Users.deleted));
                }
                else
                {
                    whereClause = whereClause + string.Format("Users.deleted={0} and ", Convert.ToInt32(this._Users.deleted));
                }
            }
            if (this.Users_emailChanged)
            {
                whereClause = whereClause + string.Format("Users.email={0} and ", DB.fixQuotes(this._Users.email));
            }
            // The failed-login count is compared for equality like other integers. It cannot
            // express "at least" or "more than".
            if (this.Users_failedLoginCtChanged)
            {
                whereClause = whereClause + string.Format("Users.failedLoginCt={0} and ", this._Users.failedLoginCt);
            }
            if (this.Users_failedLoginDateTimeChanged)
            {
                whereClause = whereClause + string.Format("Users.failedLoginDateTime={0} and ", DB.fixQuotes((object) this._Users.failedLoginDateTime));
            }
            if (this.Users_firstNameChanged)
            {
                whereClause = whereClause + string.Format("Users.firstName={0} and ", DB.fixQuotes(this._Users.firstName));
            }
            if (this.Users_inactiveChanged)
            {
                if (!this._Users.inactive)
                {
                    whereClause = whereClause + string.Format("(Users.inactive={0} or Users.inactive is null) and ", Convert.ToInt32(this._Users.inactive));
                }
                else
                {
                    whereClause = whereClause + string.Format("Users.inactive={0} and ", Convert.ToInt32(this._Users.inactive));
                }
            }
            if (this.Users_isApproverChanged)
            {
                if (!this._Users.isApprover)
                {
                    whereClause = whereClause + string.Format("(Users.isApprover={0} or Users.isApprover is null) and ", Convert.ToInt32(this._Users.isApprover));
                }
                else
                {
                    whereClause = whereClause + string.Format("Users.isApprover={0} and ", Convert.ToInt32(this._Users.isApprover));
                }
            }
            if (this.Users_isDocumentOwnerChanged)
            {
                if (!this._Users.isDocumentOwner)
                {
                    whereClause = whereClause + string.Format("(Users.isDocumentOwner={0} or Users.isDocumentOwner is null) and ", Convert.ToInt32(this._Users.isDocumentOwner));
                }
                else
                {
                    whereClause = whereClause + string.Format("Users.isDocumentOwner={0} and ", Convert.ToInt32(this._Users.isDocumentOwner));
                }
            }
            if (this.Users_isLoggedInChanged)
            {
                if (!this._Users.isLoggedIn)
                {
                    whereClause = whereClause + string.Format("(Users.isLoggedIn={0} or Users.isLoggedIn is null) and ", Convert.ToInt32(this._Users.isLoggedIn));
                }
                else
                {
                    whereClause = whereClause + string.Format("Users.isLoggedIn={0} and ", Convert.ToInt32(this._Users.isLoggedIn));
                }
            }
            if (this.Users_isReviewerChanged)
            {
                if (!this._Users.isReviewer)
                {
                    whereClause = whereClause + string.Format("(Users.isReviewer={0} or Users.isReviewer is null) and ", Convert.ToInt32(this._Users.isReviewer));
                }
                else
                {
                    whereClause = whereClause + string.Format("Users.isReviewer={0} and ", Convert.ToInt32(this._Users.isReviewer));
                }
            }
            if (this.Users_languageCodeChanged)
            {
                whereClause = whereClause + string.Format("Users.languageCode={0} and ", DB.fixQuotes(this._Users.languageCode));
            }
            if (this.Users_lastNameChanged)
            {
                whereClause = whereClause + string.Format("Users.lastName={0} and ", DB.fixQuotes(this._Users.lastName));
            }
            if (this.Users_lastPasswordUpdatedChanged)
            {
                whereClause = whereClause + string.Format("Users.lastPasswordUpdated={0} and ", DB.fixQuotes((object) this._Users.lastPasswordUpdated));
            }
            if (this.Users_lockoutChanged)
            {
                if (!this._Users.lockout)
                {
                    whereClause = whereClause + string.Format("(Users.lockout={0} or Users.lockout is null) and ", Convert.ToInt32(this._Users.lockout));
                }
                else
                {
                    whereClause = whereClause + string.Format("Users.lockout={0} and ", Convert.ToInt32(this._Users.lockout));
                }
            }
            if (this.Users_loggedInSessionIDChanged)
            {
                whereClause = whereClause + string.Format("Users.loggedInSessionID={0} and ", DB.fixQuotes(this._Users.loggedInSessionID));
            }
            if (this.Users_loginDateTimeChanged)
            {
                whereClause = whereClause + string.Format("Users.loginDateTime={0} and ", DB.fixQuotes((object) this._Users.loginDateTime));
            }
            if (this.Users_manualInputChanged)
            {
                if (!this._Users.manualInput)
                {
                    whereClause = whereClause + string.Format("(Users.manualInput={0} or Users.manualInput is null) and ", Convert.ToInt32(this._Users.manualInput));
                }
                else
                {
                    whereClause = whereClause + string.Format("Users.manualInput={0} and ", Convert.ToInt32(this._Users.manualInput));
                }
            }
            if (this.Users_middleNameChanged)
            {
                whereClause = whereClause + string.Format("Users.middleName={0} and ", DB.fixQuotes(this._Users.middleName));
            }
            if (this.Users_pageAccessDateTimeChanged)
            {
                whereClause = whereClause + string.Format("Users.pageAccessDateTime={0} and ", DB.fixQuotes((object) this._Users.pageAccessDateTime));
            }
            if (this.Users_passwordChanged)
            {
                whereClause = whereClause + string.Format("Users.password={0} and ", DB.fixQuotes(this._Users.password));
            }
            if (this.Users_reminderEmailSentChanged)
            {
                whereClause = whereClause + string.Format("Users.reminderEmailSent={0} and ", DB.fixQuotes((object) this._Users.reminderEmailSent));
            }
            if (this.Users_timeFormatChanged)
            {
                whereClause = whereClause + string.Format("Users.timeFormat={0} and ", DB.fixQuotes(this._Users.timeFormat));
            }
            if (this.Users_timeZoneChanged)
            {
                whereClause = whereClause + string.Format("Users.timeZone={0} and ", DB.fixQuotes(this._Users.timeZone));
            }
            if (this.Users_titleChangedChanged)
            {
                if (!this._Users.titleChanged)
                {
                    whereClause = whereClause + string.Format("(Users.titleChanged={0} or Users.titleChanged is null) and ", Convert.ToInt32(this._Users.titleChanged));
                }
                else
                {
                    whereClause = whereClause + string.Format("Users.titleChanged={0} and ", Convert.ToInt32(this._Users.titleChanged));
                }
            }
            // This is a second user-ID test, on the Users side of the join. It is redundant with
            // UserPasswordHistory_userID when both are set to the same value.
            if (this.Users_userIDChanged)
            {
                whereClause = whereClause + string.Format("Users.userID={0} and ", this._Users.userID);
            }
            if (this.Users_usernameChanged)
            {
                whereClause = whereClause + string.Format("Users.username={0} and ", DB.fixQuotes(this._Users.username));
            }
            // Drops the trailing "and " and prefixes " where ". For example,
            // "UserPasswordHistory.userID=7 and Users.deleted=1 and " loses its last four
            // characters and becomes " where UserPasswordHistory.userID=7 and Users.deleted=1 ".
            // With no raised flags the string is empty, the length test fails, and the query has
            // no where clause at all, so it returns every joined row.
            if (whereClause.Length > 4)
            {
                whereClause = " where " + whereClause.Substring(0, whereClause.Length - 4);
            }
            string orderByClause = "";
            // The field must be made only of letters, digits, underscores, dots, commas and
            // whitespace. For example, "Users.lastName, Users.firstName desc" passes. Anything
            // containing a quote, parenthesis, hyphen or semicolon fails. The query then runs with
            // no order by, and no error is raised.
            if (!string.IsNullOrEmpty(orderByField) && Regex.IsMatch(orderByField, @"^[A-Za-z0-9_.,\s]+$"))
            {
                orderByClause = "order by " + orderByField;
            }
            // Each selected column is aliased as table_column. Those aliases are the exact keys
            // the row mapping below looks up, so renaming an alias here needs the same change
            // there. The inner join leaves out any history row with no matching Users row. {0}
            // receives the where clause and {1} the order by clause.
            string query = string.Format("select UserPasswordHistory.lastPassword as UserPasswordHistory_lastPassword," +
            "UserPasswordHistory.passwordHistoryID as UserPasswordHistory_passwordHistoryID," +
            "UserPasswordHistory.userID as UserPasswordHistory_userID,Users.alwaysApprover as Users_alwaysApprover," +
            "Users.alwaysReviewer as Users_alwaysReviewer,Users.archived as Users_archived," +
            "Users.changePasswordAuthString as Users_changePasswordAuthString,Users.customUniqueID as Users_customUniqueID," +
            "Users.dateFormat as Users_dateFormat,Users.dateImported as Users_dateImported," +
            "Users.defaultFilter as Users_defaultFilter,Users.defaultSort as Users_defaultSort," +
            "Users.deleted as Users_deleted,Users.email as Users_email,Users.failedLoginCt as Users_failedLoginCt," +
            "Users.failedLoginDateTime as Users_failedLoginDateTime,Users.firstName as Users_firstName," +
            "Users.inactive as Users_inactive,Users.isApprover as Users_isApprover,Users.isDocumentOwner as Users_isDocumentOwner," +
            "Users.isLoggedIn as Users_isLoggedIn,Users.isReviewer as Users_isReviewer,Users.languageCode as Users_languageCode," +
            "Users.lastName as Users_lastName,Users.lastPasswordUpdated as Users_lastPasswordUpdated," +
            "Users.lockout as Users_lockout,Users.loggedInSessionID as Users_loggedInSessionID,Users.loginDateTime as Users_loginDateTime," +
            "Users.manualInput as Users_manualInput,Users.middleName as Users_middleName,Users.pageAccessDateTime as Users_pageAccessDateTime," +
            "Users.password as Users_password,Users.reminderEmailSent as Users_reminderEmailSent," +
            "Users.timeFormat as Users_timeFormat,Users.timeZone as Users_timeZone,Users.titleChanged as Users_titleChanged," +
            "Users.userID as Users_userID,Users.username as Users_username from UserPasswordHistory inner join Users on UserPasswordHistory.UserID = Users.UserID {0} {1}", whereClause, orderByClause);
            // Runs the finished SQL. The loop below reads the table named "ds" from the returned
            // DataSet, so that table name must be present.
            DataSet dataSet = DB.getDataSet(query);
            // Rows are processed in the order the database returns them. That order is fixed only
            // when a valid orderByField was supplied.
            foreach (DataRow row in dataSet.Tables["ds"].Rows)
            {
                // A fresh item per row, so no field values carry over from the previous row.
                UserPasswordHistory_Users_UserID item = new UserPasswordHistory_Users_UserID();
                // NULL columns are skipped, and the item keeps its own starting value for that
                // field. That skip also means assignVar never receives DBNull.
                if (row["UserPasswordHistory_lastPassword"] != DBNull.Value)
                {
                    // The "string" type name passes through assignVar untouched. The cast succeeds
                    // only if the provider returned the column as a string.
                    item.UserPasswordHistory_lastPassword = (string) this.assignVar(row["UserPasswordHistory_lastPassword"], "string");
                }
                if (row["UserPasswordHistory_passwordHistoryID"] != DBNull.Value)
                {
                    // The "int" type name is also returned unchanged. The direct unboxing cast
                    // needs an Int32; a column delivered as Int64 or Int16 would throw
                    // InvalidCastException here.
                    item.UserPasswordHistory_passwordHistoryID = (int) this.assignVar(row["UserPasswordHistory_passwordHistoryID"], "int");
                }
                if (row["UserPasswordHistory_userID"] != DBNull.Value)
                {
                    item.UserPasswordHistory_userID = (int) this.assignVar(row["UserPasswordHistory_userID"], "int");
                }
                if (row["Users_alwaysApprover"] != DBNull.Value)
                {
                    // Booleans go through the text test in assignVar, so either a bit column or an
                    // integer 1 or 0 maps correctly.
                    item.Users_alwaysApprover = (bool) this.assignVar(row["Users_alwaysApprover"], "bool");
                }
                if (row["Users_alwaysReviewer"] != DBNull.Value)
                {
                    item.Users_alwaysReviewer = (bool) this.assignVar(row["Users_alwaysReviewer"], "bool");
                }
                if (row["Users_archived"] != DBNull.Value)
                {
                    item.Users_archived = (bool) this.assignVar(row["Users_archived"], "bool");
                }
                if (row["Users_changePasswordAuthString"] != DBNull.Value)
                {
                    item.Users_changePasswordAuthString = (string) this.assignVar(row["Users_changePasswordAuthString"], "string");
                }
                if (row["Users_customUniqueID"] != DBNull.Value)
                {
                    item.Users_customUniqueID = (string) this.assignVar(row["Users_customUniqueID"], "string");
                }
                if (row["Users_dateFormat"] != DBNull.Value)
                {
                    item.Users_dateFormat = (string) this.assignVar(row["Users_dateFormat"], "string");
                }
                if (row["Users_dateImported"] != DBNull.Value)
                {
                    // The date comes back as a DateTime, is turned into text and parsed back by
                    // assignVar. The zero-date literal is the only text that yields null.
                    item.Users_dateImported = (DateTime?) this.assignVar(row["Users_dateImported"], "DateTime?");
                }
                if (row["Users_defaultFilter"] != DBNull.Value)
                {
                    item.Users_defaultFilter = (string) this.assignVar(row["Users_defaultFilter"], "string");
                }
                if (row["Users_defaultSort"] != DBNull.Value)
                {
                    item.Users_defaultSort = (string) this.assignVar(row["Users_defaultSort"], "string");
                }
                if (row["Users_deleted"] != DBNull.Value)
                {
                    item.Users_deleted = (bool) this.assignVar(row["Users_deleted"], "bool");
                }
                if (row["Users_email"] != DBNull.Value)
                {
                    item.Users_email = (string) this.assignVar(row["Users_email"], "string");
                }
                if (row["Users_failedLoginCt"] != DBNull.Value)
                {
                    item.Users_failedLoginCt = (int) this.assignVar(row["Users_failedLoginCt"], "int");
                }
                if (row["Users_failedLoginDateTime"] != DBNull.Value)
                {
                    item.Users_failedLoginDateTime = (DateTime?) this.assignVar(row["Users_failedLoginDateTime"], "DateTime?");
                }
                if (row["Users_firstName"] != DBNull.Value)
                {
                    item.Users_firstName = (string) this.assignVar(row["Users_firstName"], "string");
                }
                if (row["Users_inactive"] != DBNull.Value)
                {
                    item.Users_inactive = (bool) this.assignVar(row["Users_inactive"], "bool");
                }
                if (row["Users_isApprover"] != DBNull.Value)
                {
                    item.Users_isApprover = (bool) this.assignVar(row["Users_isApprover"], "bool");
                }
                if (row["Users_isDocumentOwner"] != DBNull.Value)
                {
                    item.Users_isDocumentOwner = (bool) this.assignVar(row["Users_isDocumentOwner"], "bool");
                }
                if (row["Users_isLoggedIn"] != DBNull.Value)
                {
                    item.Users_isLoggedIn = (bool) this.assignVar(row["Users_isLoggedIn"], "bool");
                }
                if (row["Users_isReviewer"] != DBNull.Value)
                {
                    item.Users_isReviewer = (bool) this.assignVar(row["Users_isReviewer"], "bool");
                }
                if (row["Users_languageCode"] != DBNull.Value)
                {
                    item.Users_languageCode = (string) this.assignVar(row["Users_languageCode"], "string");
                }
                if (row["Users_lastName"] != DBNull.Value)
                {
                    item.Users_lastName = (string) this.assignVar(row["Users_lastName"], "string");
                }
                if (row["Users_lastPasswordUpdated"] != DBNull.Value)
                {
                    item.Users_lastPasswordUpdated = (DateTime?) this.assignVar(row["Users_lastPasswordUpdated"], "DateTime?");
                }
                if (row["Users_lockout"] != DBNull.Value)
                {
                    item.Users_lockout = (bool) this.assignVar(row["Users_lockout"], "bool");
                }
                if (row["Users_loggedInSessionID"] != DBNull.Value)
                {
                    item.Users_loggedInSessionID = (string) this.assignVar(row["Users_loggedInSessionID"], "string");
                }
                if (row["Users_loginDateTime"] != DBNull.Value)
                {
                    item.Users_loginDateTime = (DateTime?) this.assignVar(row["Users_loginDateTime"], "DateTime?");
                }
                if (row["Users_manualInput"] != DBNull.Value)
                {
                    item.Users_manualInput = (bool) this.assignVar(row["Users_manualInput"], "bool");
                }
                if (row["Users_middleName"] != DBNull.Value)
                {
                    item.Users_middleName = (string) this.assignVar(row["Users_middleName"], "string");
                }
                if (row["Users_pageAccessDateTime"] != DBNull.Value)
                {
                    item.Users_pageAccessDateTime = (DateTime?) this.assignVar(row["Users_pageAccessDateTime"], "DateTime?");
                }
                if (row["Users_password"] != DBNull.Value)
                {
                    item.Users_password = (string) this.assignVar(row["Users_password"], "string");
                }
                if (row["Users_reminderEmailSent"] != DBNull.Value)
                {
                    item.Users_reminderEmailSent = (DateTime?) this.assignVar(row["Users_reminderEmailSent"], "DateTime?");
                }
                if (row["Users_timeFormat"] != DBNull.Value)
                {
                    item.Users_timeFormat = (string) this.assignVar(row["Users_timeFormat"], "string");
                }
                if (row["Users_timeZone"] != DBNull.Value)
                {
                    item.Users_timeZone = (string) this.assignVar(row["Users_timeZone"], "string");
                }
                if (row["Users_titleChanged"] != DBNull.Value)
                {
                    item.Users_titleChanged = (bool) this.assignVar(row["Users_titleChanged"], "bool");
                }
                if (row["Users_userID"] != DBNull.Value)
                {
                    item.Users_userID = (int) this.assignVar(row["Users_userID"], "int");
                }
                if (row["Users_username"] != DBNull.Value)
                {
                    item.Users_username = (string) this.assignVar(row["Users_username"], "string");
                }
                // Added after any items left by earlier loadData calls. A second call with the
                // same filters therefore repeats every row.
                this.collectionItems.Add(item);
            }
        }

        /// <summary>
        /// Returns the live list, whose elements are UserPasswordHistory_Users_UserID objects.
        /// Changes the caller makes to it are seen here, and later loadData calls append to the
        /// very list the caller holds.
        /// </summary>
        public ArrayList getArrayList()
        {
            return this.collectionItems;
        }
    }
}
