/*
 * Queries Messages joined to Users on the user ID, filtered by whichever properties the caller
 * set, and turns each result row into a Messages_Users_UserID object held in an ArrayList. Each
 * Messages_* or Users_* setter writes its value into one of two scratch objects and raises a
 * matching flag. loadData then adds one condition per raised flag, joined with and, and runs the
 * SQL through DB.getDataSet. Every column that is not DBNull is converted by assignVar and copied
 * onto a new row object. getArrayList returns the same list that loadData fills, and neither the
 * flags nor the list are reset between loads.
 */
using System;
using System.Collections;
using System.Data;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;

// <summary>
// Summary description for Messages_Users_UserID_Collections
// </summary>
namespace EVVOZO.Dal
{
    /// <summary>
    /// An instance carries two kinds of state for its whole lifetime: the filter, made of the
    /// scratch objects and flags, and the loaded results in collectionItems. loadData resets
    /// neither of them.
    /// </summary>
    public class Messages_Users_UserID_Collections
    {
        /// <summary>
        /// One flag per filterable column. The matching property setter sets it to true, and
        /// loadData(string) reads it to decide which conditions go into the where clause. No code
        /// here sets a flag back to false, so a filter stays on for every later load on this
        /// instance. Because all flags start false, a new instance loads every joined row.
        /// </summary>
        private bool Messages_bodyChanged;
        private bool Messages_dateTimeSentChanged;
        private bool Messages_deletedChanged;
        private bool Messages_documentIDChanged;
        private bool Messages_messageIDChanged;
        private bool Messages_sendStatusChanged;
        private bool Messages_subjectChanged;
        private bool Messages_unreadChanged;
        private bool Messages_userIDChanged;
        /// <summary>
        /// The Users flags work the same way. For the Boolean columns among them, a raised flag
        /// adds a two-way test in loadData instead of a plain equality.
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
        private bool Users_titleChangedChanged;
        private bool Users_userIDChanged;
        private bool Users_usernameChanged;
        /// <summary>
        /// These objects hold filter values only. The properties read and write their members, and
        /// loadData(string) reads them back to build conditions. Query results never go into them;
        /// each result row becomes a separate Messages_Users_UserID object.
        /// </summary>
        private Messages _Messages;
        /// <summary>
        /// Created in the constructor and never reassigned, so the getters always have an object to
        /// read from. A getter on a property that was never set returns whatever the Users
        /// constructor left in that member.
        /// </summary>
        private Users _Users;
        /// <summary>
        /// Each property's getter reads straight through to the scratch object, and its setter
        /// writes the value and raises the flag. The assignment itself turns the filter on,
        /// whatever the value, so setting null or the current value still adds a condition.
        /// </summary>
        public String Messages_body
        {
            get { return _Messages.body; }
            set { _Messages.body = value; Messages_bodyChanged = true;}
        }
        /// <summary>
        /// This nullable date filter is passed to DB.fixQuotes when loadData builds the query, and
        /// the column is compared with =. The compared value is whatever text that helper returns
        /// for the DateTime?.
        /// </summary>
        public DateTime? Messages_dateTimeSent
        {
            get { return _Messages.dateTimeSent; }
            set { _Messages.dateTimeSent = value; Messages_dateTimeSentChanged = true;}
        }
        /// <summary>
        /// Int32 filters are appended to the SQL as the plain number, without DB.fixQuotes. Setting
        /// this to 0 still adds Messages.deleted=0, because only the flag decides whether a
        /// condition is added.
        /// </summary>
        public Int32 Messages_deleted
        {
            get { return _Messages.deleted; }
            set { _Messages.deleted = value; Messages_deletedChanged = true;}
        }
        public Int32 Messages_documentID
        {
            get { return _Messages.documentID; }
            set { _Messages.documentID = value; Messages_documentIDChanged = true;}
        }
        public Int32 Messages_messageID
        {
            get { return _Messages.messageID; }
            set { _Messages.messageID = value; Messages_messageIDChanged = true;}
        }
        /// <summary>
        /// A text filter like body and subject. Its value goes through DB.fixQuotes, and the result
        /// is compared with = against the column.
        /// </summary>
        public String Messages_sendStatus
        {
            get { return _Messages.sendStatus; }
            set { _Messages.sendStatus = value; Messages_sendStatusChanged = true;}
        }
        public String Messages_subject
        {
            get { return _Messages.subject; }
            set { _Messages.subject = value; Messages_subjectChanged = true;}
        }
        public Int32 Messages_unread
        {
            get { return _Messages.unread; }
            set { _Messages.unread = value; Messages_unreadChanged = true;}
        }
        /// <summary>
        /// Messages_userID and Users_userID both name the column used in the join condition.
        /// Setting either one limits the result to rows for that ID, and setting both to different
        /// numbers returns no rows.
        /// </summary>
        public Int32 Messages_userID
        {
            get { return _Messages.userID; }
            set { _Messages.userID = value; Messages_userIDChanged = true;}
        }
        /// <summary>
        /// For Boolean filters, true produces Users.alwaysApprover=1. False produces
        /// (Users.alwaysApprover=0 or Users.alwaysApprover is null), so rows with no stored value
        /// match false.
        /// </summary>
        public Boolean Users_alwaysApprover
        {
            get { return _Users.alwaysApprover; }
            set { _Users.alwaysApprover = value; Users_alwaysApproverChanged = true;}
        }
        public Boolean Users_alwaysReviewer
        {
            get { return _Users.alwaysReviewer; }
            set { _Users.alwaysReviewer = value; Users_alwaysReviewerChanged = true;}
        }
        public Boolean Users_archived
        {
            get { return _Users.archived; }
            set { _Users.archived = value; Users_archivedChanged = true;}
        }
        /// <summary>
        /// Users text filters use the same path as the Messages ones: the setter raises the flag,
        /// and loadData appends the DB.fixQuotes output after the = sign.
        /// </summary>
        public String Users_changePasswordAuthString
        {
            get { return _Users.changePasswordAuthString; }
            set { _Users.changePasswordAuthString = value; Users_changePasswordAuthStringChanged = true;}
        }
        public String Users_customUniqueID
        {
            get { return _Users.customUniqueID; }
            set { _Users.customUniqueID = value; Users_customUniqueIDChanged = true;}
        }
        public String Users_dateFormat
        {
            get { return _Users.dateFormat; }
            set { _Users.dateFormat = value; Users_dateFormatChanged = true;}
        }
        public DateTime? Users_dateImported
        {
            get { return _Users.dateImported; }
            set { _Users.dateImported = value; Users_dateImportedChanged = true;}
        }
        public String Users_defaultFilter
        {
            get { return _Users.defaultFilter; }
            set { _Users.defaultFilter = value; Users_defaultFilterChanged = true;}
        }
        public String Users_defaultSort
        {
            get { return _Users.defaultSort; }
            set { _Users.defaultSort = value; Users_defaultSortChanged = true;}
        }
        public Boolean Users_deleted
        {
            get { return _Users.deleted; }
            set { _Users.deleted = value; Users_deletedChanged = true;}
        }
        public String Users_email
        {
            get { return _Users.email; }
            set { _Users.email = value; Users_emailChanged = true;}
        }
        /// <summary>
        /// One of only two Int32 filters on Users, with userID being the other. Both are
        /// concatenated as plain numbers.
        /// </summary>
        public Int32 Users_failedLoginCt
        {
            get { return _Users.failedLoginCt; }
            set { _Users.failedLoginCt = value; Users_failedLoginCtChanged = true;}
        }
        public DateTime? Users_failedLoginDateTime
        {
            get { return _Users.failedLoginDateTime; }
            set { _Users.failedLoginDateTime = value; Users_failedLoginDateTimeChanged = true;}
        }
        public String Users_firstName
        {
            get { return _Users.firstName; }
            set { _Users.firstName = value; Users_firstNameChanged = true;}
        }
        public Boolean Users_inactive
        {
            get { return _Users.inactive; }
            set { _Users.inactive = value; Users_inactiveChanged = true;}
        }
        public Boolean Users_isApprover
        {
            get { return _Users.isApprover; }
            set { _Users.isApprover = value; Users_isApproverChanged = true;}
        }
        public Boolean Users_isDocumentOwner
        {
            get { return _Users.isDocumentOwner; }
            set { _Users.isDocumentOwner = value; Users_isDocumentOwnerChanged = true;}
        }
        public Boolean Users_isLoggedIn
        {
            get { return _Users.isLoggedIn; }
            set { _Users.isLoggedIn = value; Users_isLoggedInChanged = true;}
        }
        public Boolean Users_isReviewer
        {
            get { return _Users.isReviewer; }
            set { _Users.isReviewer = value; Users_isReviewerChanged = true;}
        }
        public String Users_languageCode
        {
            get { return _Users.languageCode; }
            set { _Users.languageCode = value; Users_languageCodeChanged = true;}
        }
        public String Users_lastName
        {
            get { return _Users.lastName; }
            set { _Users.lastName = value; Users_lastNameChanged = true;}
        }
        public DateTime? Users_lastPasswordUpdated
        {
            get { return _Users.lastPasswordUpdated; }
            set { _Users.lastPasswordUpdated = value; Users_lastPasswordUpdatedChanged = true;}
        }
        public Boolean Users_lockout
        {
            get { return _Users.lockout; }
            set { _Users.lockout = value; Users_lockoutChanged = true;}
        }
        public String Users_loggedInSessionID
        {
            get { return _Users.loggedInSessionID; }
            set { _Users.loggedInSessionID = value; Users_loggedInSessionIDChanged = true;}
        }
        public DateTime? Users_loginDateTime
        {
            get { return _Users.loginDateTime; }
            set { _Users.loginDateTime = value; Users_loginDateTimeChanged = true;}
        }
        public Boolean Users_manualInput
        {
            get { return _Users.manualInput; }
            set { _Users.manualInput = value; Users_manualInputChanged = true;}
        }
        public String Users_middleName
        {
            get { return _Users.middleName; }
            set { _Users.middleName = value; Users_middleNameChanged = true;}
        }
        public DateTime? Users_pageAccessDateTime
        {
            get { return _Users.pageAccessDateTime; }
            set { _Users.pageAccessDateTime = value; Users_pageAccessDateTimeChanged = true;}
        }
        public String Users_password
        {
            get { return _Users.password; }
            set { _Users.password = value; Users_passwordChanged = true;}
        }
        public DateTime? Users_reminderEmailSent
        {
            get { return _Users.reminderEmailSent; }
            set { _Users.reminderEmailSent = value; Users_reminderEmailSentChanged = true;}
        }
        public String Users_timeFormat
        {
            get { return _Users.timeFormat; }
            set { _Users.timeFormat = value; Users_timeFormatChanged = true;}
        }
        public String Users_timeZone
        {
            get { return _Users.timeZone; }
            set { _Users.timeZone = value; Users_timeZoneChanged = true;}
        }
        /// <summary>
        /// The column is named titleChanged, so its flag carries the doubled name
        /// Users_titleChangedChanged. It follows the same true/false split as the other Boolean
        /// filters.
        /// </summary>
        public Boolean Users_titleChanged
        {
            get { return _Users.titleChanged; }
            set { _Users.titleChanged = value; Users_titleChangedChanged = true;}
        }
        public Int32 Users_userID
        {
            get { return _Users.userID; }
            set { _Users.userID = value; Users_userIDChanged = true;}
        }
        public String Users_username
        {
            get { return _Users.username; }
            set { _Users.username = value; Users_usernameChanged = true;}
        }
        /// <summary>
        /// Holds every row object created by loadData(string). ArrayList stores entries as object,
        /// so callers cast them back to Messages_Users_UserID.
        /// </summary>
        private ArrayList collectionItems = new ArrayList();
        /// <summary>
        /// Both scratch objects are created here, so the properties can be read and set before any
        /// load. collectionItems is created at its declaration and starts empty.
        /// </summary>
        public Messages_Users_UserID_Collections()
        {
            this._Messages = new Messages();
            this._Users = new Users();
        }
        /// <summary>
        /// Loads with no ordering. The empty string fails the string.IsNullOrEmpty check in
        /// loadData(string), so no order by is added.
        /// </summary>
        public void loadData() 
        {
            loadData(""); 
        }
        
        // 
        // assigns a specifc type to a value
        //
        private object assignVar(object fromValue, string expectedType)
        {
            // Only two type names change the value: "bool" and "DateTime?". Every other name,
            // including the "string" and "int" that callers pass, falls to default and returns
            // fromValue unchanged, so the real conversion happens in the cast at the call site.
            // retVal starts null so the DateTime? branch can return null.
            object retVal = null; // must be null for nullable data types
            switch(expectedType)
            {	
                // Returns true for the text 1 or for true in any letter case, which covers an
                // integer 1 or a Boolean true turned into text. Anything else, such as 0, 2 or
                // False, returns false. Example: a column value of 1 becomes "1", matches the
                // first test, and returns true.
                case "bool":
                    if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
                        retVal = true; 
                    else 
                        retVal = false;
                    break;
                // A value whose text is exactly 0/0/0000 0:00:00 AM becomes null. Any other value
                // goes through its ToString text and DateTime.Parse, both using the current
                // culture. DateTime.Parse throws FormatException if the text cannot be read as a
                // date.
                case "DateTime?":
                    if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
                        retVal = null; 
                    else
                        retVal = DateTime.Parse(fromValue.ToString());
                    break;
                // Strings and integers come back as the same boxed object. If a column is returned
                // as a numeric type other than Int32, the caller's (Int32) unbox throws
                // InvalidCastException.
                default:
                    retVal = fromValue;
                    break;
            }
            return retVal;
        }
        /// <summary>
        /// Builds the where clause from the raised flags in a fixed column order, adds an optional
        /// order by, and runs the query once. It then appends one Messages_Users_UserID per
        /// returned row to collectionItems. The list is not cleared first, so a second call adds
        /// its rows after those of the first.
        /// </summary>
        public void loadData(string orderByField)
        {
            // Each raised flag appends its condition plus the separator " and ". The leftover
            // separator is trimmed after all conditions are in.
            string whereClause="";

            // Text values go through DB.fixQuotes before concatenation. The text it returns sits
            // right after the = sign, so that text is what the database compares against.
            if (Messages_bodyChanged) { whereClause += "Messages.body=" + DB.fixQuotes(this._Messages.body) + " and ";}
						if (Messages_dateTimeSentChanged) { whereClause += "Messages.dateTimeSent=" + DB.fixQuotes(this._Messages.dateTimeSent) + " and ";}
						// Int32 values are concatenated in their default ToString form. Example: a
						// value of -1 appears as Messages.deleted=-1.
						if (Messages_deletedChanged) { whereClause += "Messages.deleted=" + this._Messages.deleted + " and ";}
						if (Messages_documentIDChanged) { whereClause += "Messages.documentID=" + this._Messages.documentID + " and ";}
						if (Messages_messageIDChanged) { whereClause += "Messages.messageID=" + this._Messages.messageID + " and ";}
						if (Messages_sendStatusChanged) { whereClause += "Messages.sendStatus=" + DB.fixQuotes(this._Messages.sendStatus) + " and ";}
						if (Messages_subjectChanged) { whereClause += "Messages.subject=" + DB.fixQuotes(this._Messages.subject) + " and ";}
						if (Messages_unreadChanged) { whereClause += "Messages.unread=" + this._Messages.unread + " and ";}
						if (Messages_userIDChanged) { whereClause += "Messages.userID=" + this._Messages.userID + " and ";}
						// Convert.ToInt32 turns true into 1 and false into 0. Only the false
						// branch also accepts is null, and the parentheses keep its or from
						// splitting the surrounding and chain.
						if (Users_alwaysApproverChanged) 
            {if (_Users.alwaysApprover) { whereClause += "Users.alwaysApprover="+Convert.ToInt32(_Users.alwaysApprover) + " and "; } 
						else { whereClause += "(Users.alwaysApprover="+Convert.ToInt32(_Users.alwaysApprover) + " or Users.alwaysApprover is null) and ";} }
						if (Users_alwaysReviewerChanged) 
            {if (_Users.alwaysReviewer) { whereClause += "Users.alwaysReviewer="+Convert.ToInt32(_Users.alwaysReviewer) + " and "; } 
						else { whereClause += "(Users.alwaysReviewer="+Convert.ToInt32(_Users.alwaysReviewer) + " or Users.alwaysReviewer is null) and ";} }
						if (Users_archivedChanged) 
            {if (_Users.archived) { whereClause += "Users.archived="+Convert.ToInt32(_Users.archived) + " and "; } 
						else { whereClause += "(Users.archived="+Convert.ToInt32(_Users.archived) + " or Users.archived is null) and ";} }
						// From here on, the Users text and date filters follow the Messages
						// pattern: flag checked, value through DB.fixQuotes, condition plus
						// separator appended.
						if (Users_changePasswordAuthStringChanged) { whereClause += "Users.changePasswordAuthString=" + DB.fixQuotes(this._Users.changePasswordAuthString) + " and ";}
						if (Users_customUniqueIDChanged) { whereClause += "Users.customUniqueID=" + DB.fixQuotes(this._Users.customUniqueID) + " and ";}
						if (Users_dateFormatChanged) { whereClause += "Users.dateFormat=" + DB.fixQuotes(this._Users.dateFormat) + " and ";}
						if (Users_dateImportedChanged) { whereClause += "Users.dateImported=" + DB.fixQuotes(this._Users.dateImported) + " and ";}
						if (Users_defaultFilterChanged) { whereClause += "Users.defaultFilter=" + DB.fixQuotes(this._Users.defaultFilter) + " and ";}
						if (Users_defaultSortChanged) { whereClause += "Users.defaultSort=" + DB.fixQuotes(this._Users.defaultSort) + " and ";}
						if (Users_deletedChanged) 
            {if (_Users.deleted) { whereClause += "Users.deleted="+Convert.ToInt32(_Users.deleted) + " and "; } 
						else { whereClause += "(Users.deleted="+Convert.ToInt32(_Users.deleted) + " or Users.deleted is null) and ";} }
						if (Users_emailChanged) { whereClause += "Users.email=" + DB.fixQuotes(this._Users.email) + " and ";}
						// Appended as a plain number, the same as the Messages Int32 filters, so
						// no DB.fixQuotes call is made.
						if (Users_failedLoginCtChanged) { whereClause += "Users.failedLoginCt=" + this._Users.failedLoginCt + " and ";}
						if (Users_failedLoginDateTimeChanged) { whereClause += "Users.failedLoginDateTime=" + DB.fixQuotes(this._Users.failedLoginDateTime) + " and ";}
						if (Users_firstNameChanged) { whereClause += "Users.firstName=" + DB.fixQuotes(this._Users.firstName) + " and ";}
						if (Users_inactiveChanged) 
            {if (_Users.inactive) { whereClause += "Users.inactive="+Convert.ToInt32(_Users.inactive) + " and "; } 
						else { whereClause += "(Users.inactive="+Convert.ToInt32(_Users.inactive) + " or Users.inactive is null) and ";} }
						if (Users_isApproverChanged) 
            {if (_Users.isApprover) { whereClause += "Users.isApprover="+Convert.ToInt32(_Users.isApprover) + " and "; } 
						else { whereClause += "(Users.isApprover="+Convert.ToInt32(_Users.isApprover) + " or Users.isApprover is null) and ";} }
						if (Users_isDocumentOwnerChanged) 
            {if (_Users.isDocumentOwner) { whereClause += "Users.isDocumentOwner="+Convert.ToInt32(_Users.isDocumentOwner) + " and "; } 
						else { whereClause += "(Users.isDocumentOwner="+Convert.ToInt32(_Users.isDocumentOwner) + " or Users.isDocumentOwner is null) and ";} }
						if (Users_isLoggedInChanged) 
            {if (_Users.isLoggedIn) { whereClause += "Users.isLoggedIn="+Convert.ToInt32(_Users.isLoggedIn) + " and "; } 
						else { whereClause += "(Users.isLoggedIn="+Convert.ToInt32(_Users.isLoggedIn) + " or Users.isLoggedIn is null) and ";} }
						if (Users_isReviewerChanged) 
            {if (_Users.isReviewer) { whereClause += "Users.isReviewer="+Convert.ToInt32(_Users.isReviewer) + " and "; } 
						else { whereClause += "(Users.isReviewer="+Convert.ToInt32(_Users.isReviewer) + " or Users.isReviewer is null) and ";} }
						if (Users_languageCodeChanged) { whereClause += "Users.languageCode=" + DB.fixQuotes(this._Users.languageCode) + " and ";}
						if (Users_lastNameChanged) { whereClause += "Users.lastName=" + DB.fixQuotes(this._Users.lastName) + " and ";}
						if (Users_lastPasswordUpdatedChanged) { whereClause += "Users.lastPasswordUpdated=" + DB.fixQuotes(this._Users.lastPasswordUpdated) + " and ";}
						if (Users_lockoutChanged) 
            {if (_Users.lockout) { whereClause += "Users.lockout="+Convert.ToInt32(_Users.lockout) + " and "; } 
						else { whereClause += "(Users.lockout="+Convert.ToInt32(_Users.lockout) + " or Users.lockout is null) and ";} }
						if (Users_loggedInSessionIDChanged) { whereClause += "Users.loggedInSessionID=" + DB.fixQuotes(this._Users.loggedInSessionID) + " and ";}
						if (Users_loginDateTimeChanged) { whereClause += "Users.loginDateTime=" + DB.fixQuotes(this._Users.loginDateTime) + " and ";}
						// manualInput uses the same true/false split as the other Boolean filters,
						// so false also matches rows where the column is null.
						if (Users_manualInputChanged) 
            {if (_Users.manualInput) { whereClause += "Users.manualInput="+Convert.ToInt32(_Users.manualInput) + " and "; } 
						else { whereClause += "(Users.manualInput="+Convert.ToInt32(_Users.manualInput) + " or Users.manualInput is null) and ";} }
						if (Users_middleNameChanged) { whereClause += "Users.middleName=" + DB.fixQuotes(this._Users.middleName) + " and ";}
						if (Users_pageAccessDateTimeChanged) { whereClause += "Users.pageAccessDateTime=" + DB.fixQuotes(this._Users.pageAccessDateTime) + " and ";}
						if (Users_passwordChanged) { whereClause += "Users.password=" + DB.fixQuotes(this._Users.password) + " and ";}
						if (Users_reminderEmailSentChanged) { whereClause += "Users.reminderEmailSent=" + DB.fixQuotes(this._Users.reminderEmailSent) + " and ";}
						if (Users_timeFormatChanged) { whereClause += "Users.timeFormat=" + DB.fixQuotes(this._Users.timeFormat) + " and ";}
						if (Users_timeZoneChanged) { whereClause += "Users.timeZone=" + DB.fixQuotes(this._Users.timeZone) + " and ";}
						if (Users_titleChangedChanged) 
            {if (_Users.titleChanged) { whereClause += "Users.titleChanged="+Convert.ToInt32(_Users.titleChanged) + " and "; } 
						else { whereClause += "(Users.titleChanged="+Convert.ToInt32(_Users.titleChanged) + " or Users.titleChanged is null) and ";} }
						if (Users_userIDChanged) { whereClause += "Users.userID=" + this._Users.userID + " and ";}
						if (Users_usernameChanged) { whereClause += "Users.username=" + DB.fixQuotes(this._Users.username) + " and ";}
            
            // Trims the leftover separator and adds the where prefix. Example: with only
            // Messages_userID set to 7, whereClause is "Messages.userID=7 and " (22 characters).
            // Dropping the last 4 removes "and ", leaving "Messages.userID=7 " after " where ".
            // With no flag raised the string is empty, the test fails, and no where clause is
            // added.
            if (whereClause.Length > 4)
    				whereClause=" where " + whereClause.Substring(0, whereClause.Length - 4);
			
    				string orderBy="";
            // orderBy stays empty unless orderByField is non-empty and contains only letters,
            // digits, underscores, dots, commas and whitespace. Any other text is dropped with no
            // error, and the query runs unordered. Example: "Users.lastName desc,
            // Messages.dateTimeSent" passes, while "Users.lastName;" is dropped.
            if (!string.IsNullOrEmpty(orderByField) && Regex.IsMatch(orderByField, @"^[A-Za-z0-9_.,\s]+$"))
                orderBy = "order by " + orderByField;
			
    				// Each selected column is aliased as Table_column, and those aliases are the
    				// exact keys read from each DataRow below. Renaming or removing one without
    				// changing the matching dr[...] lookup makes the DataRow indexer throw
    				// ArgumentException. The inner join returns only messages whose UserID has a
    				// matching Users row. whereClause starts with a space, so it joins cleanly
    				// after the trailing space of the join text.
    				string sql = "select Messages.body as Messages_body,Messages.dateTimeSent as Messages_dateTimeSent,Messages.deleted as Messages_deleted,Messages.documentID as Messages_documentID,Messages.messageID as Messages_messageID,Messages.sendStatus as Messages_sendStatus,Messages.subject as Messages_subject,Messages.unread as Messages_unread,Messages.userID as Messages_userID,Users.alwaysApprover as Users_alwaysApprover,Users.alwaysReviewer as Users_alwaysReviewer,Users.archived as Users_archived,Users.changePasswordAuthString as Users_changePasswordAuthString,Users.customUniqueID as Users_customUniqueID,Users.dateFormat as Users_dateFormat,Users.dateImported as Users_dateImported,Users.defaultFilter as Users_defaultFilter,Users.defaultSort as Users_defaultSort,Users.deleted as Users_deleted,Users.email as Users_email,Users.failedLoginCt as Users_failedLoginCt,Users.failedLoginDateTime as Users_failedLoginDateTime,Users.firstName as Users_firstName,Users.inactive as Users_inactive,Users.isApprover as Users_isApprover,Users.isDocumentOwner as Users_isDocumentOwner,Users.isLoggedIn as Users_isLoggedIn,Users.isReviewer as Users_isReviewer,Users.languageCode as Users_languageCode,Users.lastName as Users_lastName,Users.lastPasswordUpdated as Users_lastPasswordUpdated,Users.lockout as Users_lockout,Users.loggedInSessionID as Users_loggedInSessionID,Users.loginDateTime as Users_loginDateTime,Users.manualInput as Users_manualInput,Users.middleName as Users_middleName,Users.pageAccessDateTime as Users_pageAccessDateTime,Users.password as Users_password,Users.reminderEmailSent as Users_reminderEmailSent,Users.timeFormat as Users_timeFormat,Users.timeZone as Users_timeZone,Users.titleChanged as Users_titleChanged,Users.userID as Users_userID,Users.username as Users_username from Messages inner join Users on Messages.UserID = Users.UserID " + whereClause + " " + orderBy;
            // The loop below reads the table named ds from the returned DataSet, so DB.getDataSet
            // must give its result table that name.
            DataSet ds = DB.getDataSet(sql);
            // One variable is reused for every row, but each iteration assigns it a new object
            // first. Each list entry is therefore a distinct instance.
            Messages_Users_UserID Messages_Users_UserID;
            // An empty result table leaves collectionItems unchanged, and zero rows raise no
            // exception.
            foreach(System.Data.DataRow dr in ds.Tables["ds"].Rows)
            {
                Messages_Users_UserID = new Messages_Users_UserID();       
                // Each column is copied only when it is not DBNull. For a null column, the new row
                // object keeps whatever its own constructor gave that property.
                if (dr["Messages_body"] != DBNull.Value)
                    Messages_Users_UserID.Messages_body = (String)assignVar(dr["Messages_body"], "string");
                // Date columns use the DateTime? branch of assignVar and are cast back to
                // DateTime?, so the zero-date text arrives as null.
                if (dr["Messages_dateTimeSent"] != DBNull.Value)
                    Messages_Users_UserID.Messages_dateTimeSent = (DateTime?)assignVar(dr["Messages_dateTimeSent"],"DateTime?");
                // Int32 columns pass through assignVar unchanged and are then unboxed by the
                // (Int32) cast.
                if (dr["Messages_deleted"] != DBNull.Value)
                    Messages_Users_UserID.Messages_deleted = (Int32)assignVar(dr["Messages_deleted"], "int");
                if (dr["Messages_documentID"] != DBNull.Value)
                    Messages_Users_UserID.Messages_documentID = (Int32)assignVar(dr["Messages_documentID"], "int");
                if (dr["Messages_messageID"] != DBNull.Value)
                    Messages_Users_UserID.Messages_messageID = (Int32)assignVar(dr["Messages_messageID"], "int");
                if (dr["Messages_sendStatus"] != DBNull.Value)
                    Messages_Users_UserID.Messages_sendStatus = (String)assignVar(dr["Messages_sendStatus"], "string");
                if (dr["Messages_subject"] != DBNull.Value)
                    Messages_Users_UserID.Messages_subject = (String)assignVar(dr["Messages_subject"], "string");
                if (dr["Messages_unread"] != DBNull.Value)
                    Messages_Users_UserID.Messages_unread = (Int32)assignVar(dr["Messages_unread"], "int");
                if (dr["Messages_userID"] != DBNull.Value)
                    Messages_Users_UserID.Messages_userID = (Int32)assignVar(dr["Messages_userID"], "int");
                // Boolean columns use the bool branch, so a stored 1 or true becomes true and any
                // other non-null value becomes false.
                if (dr["Users_alwaysApprover"] != DBNull.Value)
                    Messages_Users_UserID.Users_alwaysApprover = (Boolean)assignVar(dr["Users_alwaysApprover"], "bool");
                if (dr["Users_alwaysReviewer"] != DBNull.Value)
                    Messages_Users_UserID.Users_alwaysReviewer = (Boolean)assignVar(dr["Users_alwaysReviewer"], "bool");
                if (dr["Users_archived"] != DBNull.Value)
                    Messages_Users_UserID.Users_archived = (Boolean)assignVar(dr["Users_archived"], "bool");
                if (dr["Users_changePasswordAuthString"] != DBNull.Value)
                    Messages_Users_UserID.Users_changePasswordAuthString = (String)assignVar(dr["Users_changePasswordAuthString"], "string");
                if (dr["Users_customUniqueID"] != DBNull.Value)
                    Messages_Users_UserID.Users_customUniqueID = (String)assignVar(dr["Users_customUniqueID"], "string");
                if (dr["Users_dateFormat"] != DBNull.Value)
                    Messages_Users_UserID.Users_dateFormat = (String)assignVar(dr["Users_dateFormat"], "string");
                if (dr["Users_dateImported"] != DBNull.Value)
                    Messages_Users_UserID.Users_dateImported = (DateTime?)assignVar(dr["Users_dateImported"],"DateTime?");
                if (dr["Users_defaultFilter"] != DBNull.Value)
                    Messages_Users_UserID.Users_defaultFilter = (String)assignVar(dr["Users_defaultFilter"], "string");
                if (dr["Users_defaultSort"] != DBNull.Value)
                    Messages_Users_UserID.Users_defaultSort = (String)assignVar(dr["Users_defaultSort"], "string");
                if (dr["Users_deleted"] != DBNull.Value)
                    Messages_Users_UserID.Users_deleted = (Boolean)assignVar(dr["Users_deleted"], "bool");
                if (dr["Users_email"] != DBNull.Value)
                    Messages_Users_UserID.Users_email = (String)assignVar(dr["Users_email"], "string");
                if (dr["Users_failedLoginCt"] != DBNull.Value)
                    Messages_Users_UserID.Users_failedLoginCt = (Int32)assignVar(dr["Users_failedLoginCt"], "int");
                if (dr["Users_failedLoginDateTime"] != DBNull.Value)
                    Messages_Users_UserID.Users_failedLoginDateTime = (DateTime?)assignVar(dr["Users_failedLoginDateTime"],"DateTime?");
                if (dr["Users_firstName"] != DBNull.Value)
                    Messages_Users_UserID.Users_firstName = (String)assignVar(dr["Users_firstName"], "string");
                if (dr["Users_inactive"] != DBNull.Value)
                    Messages_Users_UserID.Users_inactive = (Boolean)assignVar(dr["Users_inactive"], "bool");
                if (dr["Users_isApprover"] != DBNull.Value)
                    Messages_Users_UserID.Users_isApprover = (Boolean)assignVar(dr["Users_isApprover"], "bool");
                if (dr["Users_isDocumentOwner"] != DBNull.Value)
                    Messages_Users_UserID.Users_isDocumentOwner = (Boolean)assignVar(dr["Users_isDocumentOwner"], "bool");
                if (dr["Users_isLoggedIn"] != DBNull.Value)
                    Messages_Users_UserID.Users_isLoggedIn = (Boolean)assignVar(dr["Users_isLoggedIn"], "bool");
                if (dr["Users_isReviewer"] != DBNull.Value)
                    Messages_Users_UserID.Users_isReviewer = (Boolean)assignVar(dr["Users_isReviewer"], "bool");
                if (dr["Users_languageCode"] != DBNull.Value)
                    Messages_Users_UserID.Users_languageCode = (String)assignVar(dr["Users_languageCode"], "string");
                if (dr["Users_lastName"] != DBNull.Value)
                    Messages_Users_UserID.Users_lastName = (String)assignVar(dr["Users_lastName"], "string");
                if (dr["Users_lastPasswordUpdated"] != DBNull.Value)
                    Messages_Users_UserID.Users_lastPasswordUpdated = (DateTime?)assignVar(dr["Users_lastPasswordUpdated"],"DateTime?");
                if (dr["Users_lockout"] != DBNull.Value)
                    Messages_Users_UserID.Users_lockout = (Boolean)assignVar(dr["Users_lockout"], "bool");
                if (dr["Users_loggedInSessionID"] != DBNull.Value)
                    Messages_Users_UserID.Users_loggedInSessionID = (String)assignVar(dr["Users_loggedInSessionID"], "string");
                if (dr["Users_loginDateTime"] != DBNull.Value)
                    Messages_Users_UserID.Users_loginDateTime = (DateTime?)assignVar(dr["Users_loginDateTime"],"DateTime?");
                if (dr["Users_manualInput"] != DBNull.Value)
                    Messages_Users_UserID.Users_manualInput = (Boolean)assignVar(dr["Users_manualInput"], "bool");
                if (dr["Users_middleName"] != DBNull.Value)
                    Messages_Users_UserID.Users_middleName = (String)assignVar(dr["Users_middleName"], "string");
                if (dr["Users_pageAccessDateTime"] != DBNull.Value)
                    Messages_Users_UserID.Users_pageAccessDateTime = (DateTime?)assignVar(dr["Users_pageAccessDateTime"],"DateTime?");
                if (dr["Users_password"] != DBNull.Value)
                    Messages_Users_UserID.Users_password = (String)assignVar(dr["Users_password"], "string");
                if (dr["Users_reminderEmailSent"] != DBNull.Value)
                    Messages_Users_UserID.Users_reminderEmailSent = (DateTime?)assignVar(dr["Users_reminderEmailSent"],"DateTime?");
                if (dr["Users_timeFormat"] != DBNull.Value)
                    Messages_Users_UserID.Users_timeFormat = (String)assignVar(dr["Users_timeFormat"], "string");
                if (dr["Users_timeZone"] != DBNull.Value)
                    Messages_Users_UserID.Users_timeZone = (String)assignVar(dr["Users_timeZone"], "string");
                if (dr["Users_titleChanged"] != DBNull.Value)
                    Messages_Users_UserID.Users_titleChanged = (Boolean)assignVar(dr["Users_titleChanged"], "bool");
                if (dr["Users_userID"] != DBNull.Value)
                    Messages_Users_UserID.Users_userID = (Int32)assignVar(dr["Users_userID"], "int");
                if (dr["Users_username"] != DBNull.Value)
                    Messages_Users_UserID.Users_username = (String)assignVar(dr["Users_username"], "string");
                // Added only after all its columns are copied. Rows are appended in the order the
                // DataSet returns them, which follows orderBy when one was accepted.
                collectionItems.Add(Messages_Users_UserID);
            }
        }
        /// <summary>
        /// Returns the live collectionItems list, not a copy. Changes the caller makes to it show
        /// up in later getArrayList calls, and later loadData calls append to the same list.
        /// </summary>
        public ArrayList getArrayList()
        {
            return (collectionItems);
        }
    }
}
