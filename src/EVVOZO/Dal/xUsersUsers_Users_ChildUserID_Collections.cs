/*
 * Reads rows of the xUsersUsers table joined to Users (on the child user ID) into an in-memory
 * list, filtered by whichever properties the caller has set beforehand. Each property setter
 * writes into one of two backing objects and raises a matching flag. loadData turns every raised
 * flag into an equality test in a SQL WHERE clause, runs the query through DB.getDataSet, and
 * converts each returned row into a new xUsersUsers_Users_ChildUserID through assignVar. Callers
 * set filter properties first, then call loadData, then read the results from getArrayList.
 */
using System;
using System.Collections;
using System.Data;
using System.Text.RegularExpressions;

namespace EVVOZO.Dal
{
    /// <summary>
    /// Serves as both a query-by-example filter and the container for its results. The public
    /// properties describe which rows to fetch. The result list holds what was fetched.
    /// </summary>
    public class xUsersUsers_Users_ChildUserID_Collections
    {
        /// <summary>
        /// One flag per filterable column. A column joins the WHERE clause only when its flag is
        /// true, so an unset property never filters, even if its backing field holds a default such
        /// as 0, false or null. Nothing in this class resets the flags, so a value stays in effect
        /// for every later loadData call on the same instance.
        /// </summary>
        private bool xUsersUsers_childUserIDChanged = false;
        private bool xUsersUsers_parentUserIDChanged = false;
        private bool xUsersUsers_typeChanged = false;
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
        /// Holds the filter values for the xUsersUsers columns. It is created in the constructor
        /// and only written through the xUsersUsers_ properties below.
        /// </summary>
        private xUsersUsers _xUsersUsers;
        /// <summary>
        /// Every property follows the same pattern: the getter reads the backing object, and the
        /// setter stores the value and raises the matching flag. Setting a property to the value it
        /// already holds still adds it to the filter.
        /// </summary>
        public int xUsersUsers_childUserID
        {
            get { return _xUsersUsers.childUserID; }
            set { _xUsersUsers.childUserID = value; xUsersUsers_childUserIDChanged = true; } 
        }
        public int xUsersUsers_parentUserID
        {
            get { return _xUsersUsers.parentUserID; }
            set { _xUsersUsers.parentUserID = value; xUsersUsers_parentUserIDChanged = true; } 
        }
        public string xUsersUsers_type
        {
            get { return _xUsersUsers.type; }
            set { _xUsersUsers.type = value; xUsersUsers_typeChanged = true; } 
        }
        /// <summary>
        /// Holds the filter values for the Users columns, created in the constructor like
        /// _xUsersUsers.
        /// </summary>
        private Users _Users;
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
        /// The nullable date properties accept null, but setting null still raises the flag, so the
        /// value is passed to DB.fixQuotes when the WHERE clause is built.
        /// </summary>
        public System.DateTime? Users_dateImported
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
        /// Integer filters such as this one are formatted straight into the SQL text without
        /// DB.fixQuotes, for example "Users.failedLoginCt=3 and ".
        /// </summary>
        public int Users_failedLoginCt
        {
            get { return _Users.failedLoginCt; }
            set { _Users.failedLoginCt = value; Users_failedLoginCtChanged = true; } 
        }
        public System.DateTime? Users_failedLoginDateTime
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
        public System.DateTime? Users_lastPasswordUpdated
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
        public System.DateTime? Users_loginDateTime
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
        public System.DateTime? Users_pageAccessDateTime
        {
            get { return _Users.pageAccessDateTime; }
            set { _Users.pageAccessDateTime = value; Users_pageAccessDateTimeChanged = true; } 
        }
        public string Users_password
        {
            get { return _Users.password; }
            set { _Users.password = value; Users_passwordChanged = true; } 
        }
        public System.DateTime? Users_reminderEmailSent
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
        /// The property is named titleChanged, so its flag carries a doubled suffix:
        /// Users_titleChangedChanged.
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
        /// Accumulates result items across calls. loadData only appends, so calling it twice on the
        /// same instance yields the rows of both queries in one list.
        /// </summary>
        private ArrayList collectionItems = new ArrayList();

        /// <summary>
        /// Both backing objects must exist before any property is read or set, because every
        /// accessor dereferences them directly.
        /// </summary>
        public xUsersUsers_Users_ChildUserID_Collections()
        {
            _xUsersUsers = new xUsersUsers();
            _Users = new Users();
        }

        #region convenience methods
        /// <summary>
        /// Runs the query with no ordering. Passing the empty string makes the overload below skip
        /// the order-by clause.
        /// </summary>
        public void loadData()
        {
			loadData("");
        }

        /// <summary>
        /// cast variable to expected Type
        /// </summary>
        /// <param name="fromValue">object from DB</param>
        /// <param name="expectedType">type to cast object to</param>
        /// <returns>value cast to expected type</returns>
        private object assignVar(object fromValue, string expectedType)
        {
            // Returns null only on the DateTime? sentinel path. Other paths return a value or the
            // input object itself.
            object retVal = null;

            // The expectedType string is matched exactly, so "int" and "string" both fall to the
            // default branch and leave the value to the caller's cast.
            switch (expectedType)
            {
                case "bool":
                    // Accepts the text "1" or any casing of "true"; anything else, including "0"
                    // and "yes", becomes false. A bit column that comes back as a boxed bool, for
                    // example, gives "True", which is lowered to "true" and yields true.
                    if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true") retVal = true;
                    else retVal = false;
                    break;
                case "DateTime?":
                    // The all-zero date text is compared literally. If it matches, the result is
                    // null; any other text goes to DateTime.Parse.
                    if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
                    {
                        retVal = null;
                    }
                    else
                    {
                        // The database value is turned into text and parsed back, so both steps
                        // use the current culture's date format. Text that does not parse makes
                        // DateTime.Parse throw, which ends the whole load.
                        retVal = DateTime.Parse(fromValue.ToString());
                    }
                    break;
                default:
                    // Returns the object unchanged. The caller's (int) or (string) cast then
                    // unboxes or converts the reference, so an int column must arrive as a boxed
                    // Int32 or the cast throws InvalidCastException.
                    retVal = fromValue;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// fills out its own collection
        /// </summary>
        public void loadData(string orderByField)
        {
			// Each active filter adds a fragment ending in " and ". The final trailing "and " is
			// trimmed off after all fragments are added.
			string qryWhere = "";
            if (xUsersUsers_childUserIDChanged) qryWhere += string.Format("xUsersUsers.childUserID={0} and ", _xUsersUsers.childUserID);
            if (xUsersUsers_parentUserIDChanged) qryWhere += string.Format("xUsersUsers.parentUserID={0} and ", _xUsersUsers.parentUserID);
            // String and date values go through DB.fixQuotes before formatting, while integers are
            // inserted as they are. The {0} placeholder has no surrounding quotes here, so any
            // quoting comes from DB.fixQuotes.
            if (xUsersUsers_typeChanged) qryWhere += string.Format("xUsersUsers.type={0} and ", DB.fixQuotes(_xUsersUsers.type));
            // For bit columns, a false filter also matches NULL, so unset database values count as
            // false. Setting Users_alwaysApprover to false gives "(Users.alwaysApprover=0 or
            // Users.alwaysApprover is null) and ", while true gives "Users.alwaysApprover=1 and ".
            if (Users_alwaysApproverChanged)
                {
                if (!_Users.alwaysApprover)
                {
                    qryWhere += string.Format("(Users.alwaysApprover={0} or Users.alwaysApprover is null) and ", Convert.ToInt32(_Users.alwaysApprover));
                }
                else
                {
                    qryWhere += string.Format("Users.alwaysApprover={0} and ", Convert.ToInt32(_Users.alwaysApprover));
                }
            }
            if (Users_alwaysReviewerChanged)
                {
                if (!_Users.alwaysReviewer)
                {
                    qryWhere += string.Format("(Users.alwaysReviewer={0} or Users.alwaysReviewer is null) and ", Convert.ToInt32(_Users.alwaysReviewer));
                }
                else
                {
                    qryWhere += string.Format("Users.alwaysReviewer={0} and ", Convert.ToInt32(_Users.alwaysReviewer));
                }
            }
            if (Users_archivedChanged)
                {
                if (!_Users.archived)
                {
                    qryWhere += string.Format("(Users.archived={0} or Users.archived is null) and ", Convert.ToInt32(_Users.archived));
                }
                else
                {
                    qryWhere += string.Format("Users.archived={0} and ", Convert.ToInt32(_Users.archived));
                }
            }
            if (Users_changePasswordAuthStringChanged) qryWhere += string.Format("Users.changePasswordAuthString={0} and ", DB.fixQuotes(_Users.changePasswordAuthString));
            if (Users_customUniqueIDChanged) qryWhere += string.Format("Users.customUniqueID={0} and ", DB.fixQuotes(_Users.customUniqueID));
            if (Users_dateFormatChanged) qryWhere += string.Format("Users.dateFormat={0} and ", DB.fixQuotes(_Users.dateFormat));
            // A nullable date is handed to DB.fixQuotes as DateTime?, so the text it produces for
            // null or for a date depends on that helper.
            if (Users_dateImportedChanged) qryWhere += string.Format("Users.dateImported={0} and ", DB.fixQuotes(_Users.dateImported));
            if (Users_defaultFilterChanged) qryWhere += string.Format("Users.defaultFilter={0} and ", DB.fixQuotes(_Users.defaultFilter));
            if (Users_defaultSortChanged) qryWhere += string.Format("Users.defaultSort={0} and ", DB.fixQuotes(_Users.defaultSort));
            if (Users_deletedChanged)
                {
                if (!_Users.deleted)
                {
                    qryWhere += string.Format("(Users.deleted={0} or Users.deleted is null) and ", Convert.ToInt32(_Users.deleted));
                }
                else
                {
                    qryWhere += string.Format("Users.deleted={0} and ", Convert.ToInt32(_Users.deleted));
                }
            }
            if (Users_emailChanged) qryWhere += string.Format("Users.email={0} and ", DB.fixQuotes(_Users.email));
            if (Users_failedLoginCtChanged) qryWhere += string.Format("Users.failedLoginCt={0} and ", _Users.failedLoginCt);
            if (Users_failedLoginDateTimeChanged) qryWhere += string.Format("Users.failedLoginDateTime={0} and ", DB.fixQuotes(_Users.failedLoginDateTime));
            if (Users_firstNameChanged) qryWhere += string.Format("Users.firstName={0} and ", DB.fixQuotes(_Users.firstName));
            if (Users_inactiveChanged)
                {
                if (!_Users.inactive)
                {
                    qryWhere += string.Format("(Users.inactive={0} or Users.inactive is null) and ", Convert.ToInt32(_Users.inactive));
                }
                else
                {
                    qryWhere += string.Format("Users.inactive={0} and ", Convert.ToInt32(_Users.inactive));
                }
            }
            if (Users_isApproverChanged)
                {
                if (!_Users.isApprover)
                {
                    qryWhere += string.Format("(Users.isApprover={0} or Users.isApprover is null) and ", Convert.ToInt32(_Users.isApprover));
                }
                else
                {
                    qryWhere += string.Format("Users.isApprover={0} and ", Convert.ToInt32(_Users.isApprover));
                }
            }
            if (Users_isDocumentOwnerChanged)
                {
                if (!_Users.isDocumentOwner)
                {
                    qryWhere += string.Format("(Users.isDocumentOwner={0} or Users.isDocumentOwner is null) and ", Convert.ToInt32(_Users.isDocumentOwner));
                }
                else
                {
                    qryWhere += string.Format("Users.isDocumentOwner={0} and ", Convert.ToInt32(_Users.isDocumentOwner));
                }
            }
            if (Users_isLoggedInChanged)
                {
                if (!_Users.isLoggedIn)
                {
                    qryWhere += string.Format("(Users.isLoggedIn={0} or Users.isLoggedIn is null) and ", Convert.ToInt32(_Users.isLoggedIn));
                }
                else
                {
                    qryWhere += string.Format("Users.isLoggedIn={0} and ", Convert.ToInt32(_Users.isLoggedIn));
                }
            }
            if (Users_isReviewerChanged)
                {
                if (!_Users.isReviewer)
                {
                    qryWhere += string.Format("(Users.isReviewer={0} or Users.isReviewer is null) and ", Convert.ToInt32(_Users.isReviewer));
                }
                else
                {
                    qryWhere += string.Format("Users.isReviewer={0} and ", Convert.ToInt32(_Users.isReviewer));
                }
            }
            if (Users_languageCodeChanged) qryWhere += string.Format("Users.languageCode={0} and ", DB.fixQuotes(_Users.languageCode));
            if (Users_lastNameChanged) qryWhere += string.Format("Users.lastName={0} and ", DB.fixQuotes(_Users.lastName));
            if (Users_lastPasswordUpdatedChanged) qryWhere += string.Format("Users.lastPasswordUpdated={0} and ", DB.fixQuotes(_Users.lastPasswordUpdated));
            if (Users_lockoutChanged)
                {
                if (!_Users.lockout)
                {
                    qryWhere += string.Format("(Users.lockout={0} or Users.lockout is null) and ", Convert.ToInt32(_Users.lockout));
                }
                else
                {
                    qryWhere += string.Format("Users.lockout={0} and ", Convert.ToInt32(_Users.lockout));
                }
            }
            if (Users_loggedInSessionIDChanged) qryWhere += string.Format("Users.loggedInSessionID={0} and ", DB.fixQuotes(_Users.loggedInSessionID));
            if (Users_loginDateTimeChanged) qryWhere += string.Format("Users.loginDateTime={0} and ", DB.fixQuotes(_Users.loginDateTime));
            if (Users_manualInputChanged)
                {
                if (!_Users.manualInput)
                {
                    qryWhere += string.Format("(Users.manualInput={0} or Users.manualInput is null) and ", Convert.ToInt32(_Users.manualInput));
                }
                else
                {
                    qryWhere += string.Format("Users.manualInput={0} and ", Convert.ToInt32(_Users.manualInput));
                }
            }
            if (Users_middleNameChanged) qryWhere += string.Format("Users.middleName={0} and ", DB.fixQuotes(_Users.middleName));
            if (Users_pageAccessDateTimeChanged) qryWhere += string.Format("Users.pageAccessDateTime={0} and ", DB.fixQuotes(_Users.pageAccessDateTime));
            if (Users_passwordChanged) qryWhere += string.Format("Users.password={0} and ", DB.fixQuotes(_Users.password));
            if (Users_reminderEmailSentChanged) qryWhere += string.Format("Users.reminderEmailSent={0} and ", DB.fixQuotes(_Users.reminderEmailSent));
            if (Users_timeFormatChanged) qryWhere += string.Format("Users.timeFormat={0} and ", DB.fixQuotes(_Users.timeFormat));
            if (Users_timeZoneChanged) qryWhere += string.Format("Users.timeZone={0} and ", DB.fixQuotes(_Users.timeZone));
            if (Users_titleChangedChanged)
                {
                if (!_Users.titleChanged)
                {
                    qryWhere += string.Format("(Users.titleChanged={0} or Users.titleChanged is null) and ", Convert.ToInt32(_Users.titleChanged));
                }
                else
                {
                    qryWhere += string.Format("Users.titleChanged={0} and ", Convert.ToInt32(_Users.titleChanged));
                }
            }
            // This tests Users.userID, which the join equates with xUsersUsers.ChildUserID, so it
            // narrows the same rows as the childUserID filter.
            if (Users_userIDChanged) qryWhere += string.Format("Users.userID={0} and ", _Users.userID);
            if (Users_usernameChanged) qryWhere += string.Format("Users.username={0} and ", DB.fixQuotes(_Users.username));
            // Removes the last four characters, which are "and " from the final fragment, and
            // prefixes " where ". For example, "Users.userID=7 and " becomes " where
            // Users.userID=7 ". With no flags set the string stays empty, and the query returns
            // every joined row.
            if (qryWhere.Length > 4) qryWhere = " where " + qryWhere.Substring(0, qryWhere.Length - 4);

            string orderBy = "";
            // The sort text is used only if it is made solely of word characters, dots, whitespace
            // and commas. For example, "Users.lastName, Users.firstName" and "lastName desc" pass,
            // while any text with a semicolon, quote or parenthesis is ignored and the query runs
            // unsorted, without raising an error.
            if (orderByField != "" && Regex.IsMatch(orderByField ?? "", @"^[\w\.\s,]+$")) orderBy = "order by " + orderByField;

            // Each column is aliased as Table_column so the DataRow lookups below can tell the two
            // tables apart. The inner join drops any xUsersUsers row whose ChildUserID has no
            // matching Users row.
            string qry =
                string.Format(@"select 
xUsersUsers.childUserID as xUsersUsers_childUserID,xUsersUsers.parentUserID as xUsersUsers_parentUserID,xUsersUsers.type as xUsersUsers_type,Users.alwaysApprover as Users_alwaysApprover,Users.alwaysReviewer as Users_alwaysReviewer,Users.archived as Users_archived,Users.changePasswordAuthString as Users_changePasswordAuthString,Users.customUniqueID as Users_customUniqueID,Users.dateFormat as Users_dateFormat,Users.dateImported as Users_dateImported,Users.defaultFilter as Users_defaultFilter,Users.defaultSort as Users_defaultSort,Users.deleted as Users_deleted,Users.email as Users_email,Users.failedLoginCt as Users_failedLoginCt,Users.failedLoginDateTime as Users_failedLoginDateTime,Users.firstName as Users_firstName,Users.inactive as Users_inactive,Users.isApprover as Users_isApprover,Users.isDocumentOwner as Users_isDocumentOwner,Users.isLoggedIn as Users_isLoggedIn,Users.isReviewer as Users_isReviewer,Users.languageCode as Users_languageCode,Users.lastName as Users_lastName,Users.lastPasswordUpdated as Users_lastPasswordUpdated,Users.lockout as Users_lockout,Users.loggedInSessionID as Users_loggedInSessionID,Users.loginDateTime as Users_loginDateTime,Users.manualInput as Users_manualInput,Users.middleName as Users_middleName,Users.pageAccessDateTime as Users_pageAccessDateTime,Users.password as Users_password,Users.reminderEmailSent as Users_reminderEmailSent,Users.timeFormat as Users_timeFormat,Users.timeZone as Users_timeZone,Users.titleChanged as Users_titleChanged,Users.userID as Users_userID,Users.username as Users_username 
from xUsersUsers 
inner join Users on xUsersUsers.ChildUserID = Users.UserID
{0} {1}", qryWhere, orderBy);
            // The rows are read from a table named "ds" in the returned DataSet. If no table has
            // that name, Tables["ds"] yields null and the foreach throws.
            DataSet ds = DB.getDataSet(qry);

			xUsersUsers_Users_ChildUserID iPT;

            // Rows are added in the order the database returns them, which is defined only when an
            // order-by clause was applied.
            foreach (DataRow dr in ds.Tables["ds"].Rows)
            {
                // A new item is created for every row, so items never share state. Columns that
                // are NULL in the database are skipped and keep the item's default values.
                iPT = new xUsersUsers_Users_ChildUserID();

                // The DBNull check must come before assignVar, because assignVar calls ToString on
                // its input and its casts have no NULL handling.
                if (dr["xUsersUsers_childUserID"] != System.DBNull.Value) iPT.xUsersUsers_childUserID = (int)assignVar(dr["xUsersUsers_childUserID"], "int");
                if (dr["xUsersUsers_parentUserID"] != System.DBNull.Value) iPT.xUsersUsers_parentUserID = (int)assignVar(dr["xUsersUsers_parentUserID"], "int");
                if (dr["xUsersUsers_type"] != System.DBNull.Value) iPT.xUsersUsers_type = (string)assignVar(dr["xUsersUsers_type"], "string");
                // Bit columns go through the "bool" branch, so a stored 1 or true becomes true and
                // any other non-null value becomes false.
                if (dr["Users_alwaysApprover"] != System.DBNull.Value) iPT.Users_alwaysApprover = (bool)assignVar(dr["Users_alwaysApprover"], "bool");
                if (dr["Users_alwaysReviewer"] != System.DBNull.Value) iPT.Users_alwaysReviewer = (bool)assignVar(dr["Users_alwaysReviewer"], "bool");
                if (dr["Users_archived"] != System.DBNull.Value) iPT.Users_archived = (bool)assignVar(dr["Users_archived"], "bool");
                if (dr["Users_changePasswordAuthString"] != System.DBNull.Value) iPT.Users_changePasswordAuthString = (string)assignVar(dr["Users_changePasswordAuthString"], "string");
                if (dr["Users_customUniqueID"] != System.DBNull.Value) iPT.Users_customUniqueID = (string)assignVar(dr["Users_customUniqueID"], "string");
                if (dr["Users_dateFormat"] != System.DBNull.Value) iPT.Users_dateFormat = (string)assignVar(dr["Users_dateFormat"], "string");
                // Date columns go through the "DateTime?" branch, which returns null for the
                // all-zero sentinel text and parses every other value.
                if (dr["Users_dateImported"] != System.DBNull.Value) iPT.Users_dateImported = (System.DateTime?)assignVar(dr["Users_dateImported"], "DateTime?");
                if (dr["Users_defaultFilter"] != System.DBNull.Value) iPT.Users_defaultFilter = (string)assignVar(dr["Users_defaultFilter"], "string");
                if (dr["Users_defaultSort"] != System.DBNull.Value) iPT.Users_defaultSort = (string)assignVar(dr["Users_defaultSort"], "string");
                if (dr["Users_deleted"] != System.DBNull.Value) iPT.Users_deleted = (bool)assignVar(dr["Users_deleted"], "bool");
                if (dr["Users_email"] != System.DBNull.Value) iPT.Users_email = (string)assignVar(dr["Users_email"], "string");
                if (dr["Users_failedLoginCt"] != System.DBNull.Value) iPT.Users_failedLoginCt = (int)assignVar(dr["Users_failedLoginCt"], "int");
                if (dr["Users_failedLoginDateTime"] != System.DBNull.Value) iPT.Users_failedLoginDateTime = (System.DateTime?)assignVar(dr["Users_failedLoginDateTime"], "DateTime?");
                if (dr["Users_firstName"] != System.DBNull.Value) iPT.Users_firstName = (string)assignVar(dr["Users_firstName"], "string");
                if (dr["Users_inactive"] != System.DBNull.Value) iPT.Users_inactive = (bool)assignVar(dr["Users_inactive"], "bool");
                if (dr["Users_isApprover"] != System.DBNull.Value) iPT.Users_isApprover = (bool)assignVar(dr["Users_isApprover"], "bool");
                if (dr["Users_isDocumentOwner"] != System.DBNull.Value) iPT.Users_isDocumentOwner = (bool)assignVar(dr["Users_isDocumentOwner"], "bool");
                if (dr["Users_isLoggedIn"] != System.DBNull.Value) iPT.Users_isLoggedIn = (bool)assignVar(dr["Users_isLoggedIn"], "bool");
                if (dr["Users_isReviewer"] != System.DBNull.Value) iPT.Users_isReviewer = (bool)assignVar(dr["Users_isReviewer"], "bool");
                if (dr["Users_languageCode"] != System.DBNull.Value) iPT.Users_languageCode = (string)assignVar(dr["Users_languageCode"], "string");
                if (dr["Users_lastName"] != System.DBNull.Value) iPT.Users_lastName = (string)assignVar(dr["Users_lastName"], "string");
                if (dr["Users_lastPasswordUpdated"] != System.DBNull.Value) iPT.Users_lastPasswordUpdated = (System.DateTime?)assignVar(dr["Users_lastPasswordUpdated"], "DateTime?");
                if (dr["Users_lockout"] != System.DBNull.Value) iPT.Users_lockout = (bool)assignVar(dr["Users_lockout"], "bool");
                if (dr["Users_loggedInSessionID"] != System.DBNull.Value) iPT.Users_loggedInSessionID = (string)assignVar(dr["Users_loggedInSessionID"], "string");
                if (dr["Users_loginDateTime"] != System.DBNull.Value) iPT.Users_loginDateTime = (System.DateTime?)assignVar(dr["Users_loginDateTime"], "DateTime?");
                if (dr["Users_manualInput"] != System.DBNull.Value) iPT.Users_manualInput = (bool)assignVar(dr["Users_manualInput"], "bool");
                if (dr["Users_middleName"] != System.DBNull.Value) iPT.Users_middleName = (string)assignVar(dr["Users_middleName"], "string");
                if (dr["Users_pageAccessDateTime"] != System.DBNull.Value) iPT.Users_pageAccessDateTime = (System.DateTime?)assignVar(dr["Users_pageAccessDateTime"], "DateTime?");
                if (dr["Users_password"] != System.DBNull.Value) iPT.Users_password = (string)assignVar(dr["Users_password"], "string");
                if (dr["Users_reminderEmailSent"] != System.DBNull.Value) iPT.Users_reminderEmailSent = (System.DateTime?)assignVar(dr["Users_reminderEmailSent"], "DateTime?");
                if (dr["Users_timeFormat"] != System.DBNull.Value) iPT.Users_timeFormat = (string)assignVar(dr["Users_timeFormat"], "string");
                if (dr["Users_timeZone"] != System.DBNull.Value) iPT.Users_timeZone = (string)assignVar(dr["Users_timeZone"], "string");
                if (dr["Users_titleChanged"] != System.DBNull.Value) iPT.Users_titleChanged = (bool)assignVar(dr["Users_titleChanged"], "bool");
                if (dr["Users_userID"] != System.DBNull.Value) iPT.Users_userID = (int)assignVar(dr["Users_userID"], "int");
                if (dr["Users_username"] != System.DBNull.Value) iPT.Users_username = (string)assignVar(dr["Users_username"], "string");
                
                // ArrayList stores untyped objects, so readers of getArrayList must cast each
                // element back to xUsersUsers_Users_ChildUserID.
                collectionItems.Add(iPT);
            }
        }

        /// <summary>
        /// Returns the internal list itself rather than a copy. Changes the caller makes to it, and
        /// items added by later loadData calls, appear through the same reference.
        /// </summary>
        public ArrayList getArrayList()
        {
            return collectionItems;
        }
        #endregion
    }
}
