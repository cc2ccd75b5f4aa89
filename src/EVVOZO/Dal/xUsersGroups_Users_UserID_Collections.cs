/*
 * Finds xUsersGroups rows joined to their Users rows and returns them as a list of flat
 * xUsersGroups_Users_UserID records. A caller sets any of the prefixed properties to build a
 * filter: each setter writes into one of two holder objects and raises a matching flag, and
 * loadData turns every raised flag into an equality test ANDed into the WHERE clause. loadData
 * then runs one SELECT through DB.getDataSet, converts each row's columns with assignVar and
 * appends the records to a list that getArrayList hands back. Properties must therefore be set
 * before loadData, and the flags and list persist across calls on one instance.
 */
using System;
using System.Data.SqlClient;
using System.Collections;
using System.Text.RegularExpressions;

namespace EVVOZO.Dal
{
    /// <summary>
    /// One instance is one query: its filter state lives in the flags and holder objects below, and
    /// its results live in collectionItems.
    /// </summary>
    public class xUsersGroups_Users_UserID_Collections
    {
        /// <summary>
        /// One flag per settable property, all false at start; a setter sets its flag to true and
        /// nothing in this class resets it, so a filter once set stays in every later loadData call
        /// on this instance.
        /// </summary>
        bool xUsersGroups_commentsChanged, xUsersGroups_groupIDChanged, xUsersGroups_groupTypeIDChanged, xUsersGroups_occuredDateTimeChanged, xUsersGroups_typeChanged, xUsersGroups_userIDChanged, Users_alwaysApproverChanged, Users_alwaysReviewerChanged, Users_archivedChanged, Users_changePasswordAuthStringChanged, Users_customUniqueIDChanged, Users_dateFormatChanged, Users_dateImportedChanged, Users_defaultFilterChanged, Users_defaultSortChanged, Users_deletedChanged, Users_emailChanged, Users_failedLoginCtChanged, Users_failedLoginDateTimeChanged, Users_firstNameChanged, Users_inactiveChanged, Users_isApproverChanged, Users_isDocumentOwnerChanged, Users_isLoggedInChanged, Users_isReviewerChanged, Users_languageCodeChanged, Users_lastNameChanged, Users_lastPasswordUpdatedChanged, Users_lockoutChanged, Users_loggedInSessionIDChanged, Users_loginDateTimeChanged, Users_manualInputChanged, Users_middleNameChanged, Users_pageAccessDateTimeChanged, Users_passwordChanged, Users_reminderEmailSentChanged, Users_timeFormatChanged, Users_timeZoneChanged, Users_titleChangedChanged, Users_userIDChanged, Users_usernameChanged;

        /// <summary>
        /// Holds the filter values for the xUsersGroups side; the xUsersGroups_ properties read and
        /// write through it.
        /// </summary>
        xUsersGroups _xUsersGroups;
        /// <summary>
        /// Holds the filter values for the Users side, used the same way by the Users_ properties.
        /// </summary>
        Users _Users;

        /// <summary>
        /// Each property reads straight from its holder and, when set, stores the value and marks
        /// its flag; setting a value equal to the default still counts, so xUsersGroups_groupID = 0
        /// adds xUsersGroups.groupID=0 to the filter.
        /// </summary>
        public string xUsersGroups_comments {get{return _xUsersGroups.comments;}set	{_xUsersGroups.comments=value;xUsersGroups_commentsChanged=true;}}
        public Int32 xUsersGroups_groupID {get{return _xUsersGroups.groupID;}set	{_xUsersGroups.groupID=value;xUsersGroups_groupIDChanged=true;}}
        public Int32 xUsersGroups_groupTypeID {get{return _xUsersGroups.groupTypeID;}set	{_xUsersGroups.groupTypeID=value;xUsersGroups_groupTypeIDChanged=true;}}
        /// <summary>
        /// Nullable date filters: setting null still raises the flag, and the value is then passed
        /// through DB.fixQuotes when the clause is built.
        /// </summary>
        public DateTime? xUsersGroups_occuredDateTime {get{return _xUsersGroups.occuredDateTime;}set	{_xUsersGroups.occuredDateTime=value;xUsersGroups_occuredDateTimeChanged=true;}}
        public string xUsersGroups_type {get{return _xUsersGroups.type;}set	{_xUsersGroups.type=value;xUsersGroups_typeChanged=true;}}
        public Int32 xUsersGroups_userID {get{return _xUsersGroups.userID;}set	{_xUsersGroups.userID=value;xUsersGroups_userIDChanged=true;}}
        /// <summary>
        /// Bool properties filter on 0 or 1 in loadData; setting one to false also matches rows
        /// where the column is null.
        /// </summary>
        public bool Users_alwaysApprover {get{return _Users.alwaysApprover;}set	{_Users.alwaysApprover=value;Users_alwaysApproverChanged=true;}}
        public bool Users_alwaysReviewer {get{return _Users.alwaysReviewer;}set	{_Users.alwaysReviewer=value;Users_alwaysReviewerChanged=true;}}
        public bool Users_archived {get{return _Users.archived;}set	{_Users.archived=value;Users_archivedChanged=true;}}
        public string Users_changePasswordAuthString {get{return _Users.changePasswordAuthString;}set	{_Users.changePasswordAuthString=value;Users_changePasswordAuthStringChanged=true;}}
        public string Users_customUniqueID {get{return _Users.customUniqueID;}set	{_Users.customUniqueID=value;Users_customUniqueIDChanged=true;}}
        public string Users_dateFormat {get{return _Users.dateFormat;}set	{_Users.dateFormat=value;Users_dateFormatChanged=true;}}
        public DateTime? Users_dateImported {get{return _Users.dateImported;}set	{_Users.dateImported=value;Users_dateImportedChanged=true;}}
        public string Users_defaultFilter {get{return _Users.defaultFilter;}set	{_Users.defaultFilter=value;Users_defaultFilterChanged=true;}}
        public string Users_defaultSort {get{return _Users.defaultSort;}set	{_Users.defaultSort=value;Users_defaultSortChanged=true;}}
        public bool Users_deleted {get{return _Users.deleted;}set	{_Users.deleted=value;Users_deletedChanged=true;}}
        public string Users_email {get{return _Users.email;}set	{_Users.email=value;Users_emailChanged=true;}}
        public Int32 Users_failedLoginCt {get{return _Users.failedLoginCt;}set	{_Users.failedLoginCt=value;Users_failedLoginCtChanged=true;}}
        public DateTime? Users_failedLoginDateTime {get{return _Users.failedLoginDateTime;}set	{_Users.failedLoginDateTime=value;Users_failedLoginDateTimeChanged=true;}}
        public string Users_firstName {get{return _Users.firstName;}set	{_Users.firstName=value;Users_firstNameChanged=true;}}
        public bool Users_inactive {get{return _Users.inactive;}set	{_Users.inactive=value;Users_inactiveChanged=true;}}
        public bool Users_isApprover {get{return _Users.isApprover;}set	{_Users.isApprover=value;Users_isApproverChanged=true;}}
        public bool Users_isDocumentOwner {get{return _Users.isDocumentOwner;}set	{_Users.isDocumentOwner=value;Users_isDocumentOwnerChanged=true;}}
        public bool Users_isLoggedIn {get{return _Users.isLoggedIn;}set	{_Users.isLoggedIn=value;Users_isLoggedInChanged=true;}}
        public bool Users_isReviewer {get{return _Users.isReviewer;}set	{_Users.isReviewer=value;Users_isReviewerChanged=true;}}
        public string Users_languageCode {get{return _Users.languageCode;}set	{_Users.languageCode=value;Users_languageCodeChanged=true;}}
        public string Users_lastName {get{return _Users.lastName;}set	{_Users.lastName=value;Users_lastNameChanged=true;}}
        public DateTime? Users_lastPasswordUpdated {get{return _Users.lastPasswordUpdated;}set	{_Users.lastPasswordUpdated=value;Users_lastPasswordUpdatedChanged=true;}}
        public bool Users_lockout {get{return _Users.lockout;}set	{_Users.lockout=value;Users_lockoutChanged=true;}}
        public string Users_loggedInSessionID {get{return _Users.loggedInSessionID;}set	{_Users.loggedInSessionID=value;Users_loggedInSessionIDChanged=true;}}
        public DateTime? Users_loginDateTime {get{return _Users.loginDateTime;}set	{_Users.loginDateTime=value;Users_loginDateTimeChanged=true;}}
        public bool Users_manualInput {get{return _Users.manualInput;}set	{_Users.manualInput=value;Users_manualInputChanged=true;}}
        public string Users_middleName {get{return _Users.middleName;}set	{_Users.middleName=value;Users_middleNameChanged=true;}}
        public DateTime? Users_pageAccessDateTime {get{return _Users.pageAccessDateTime;}set	{_Users.pageAccessDateTime=value;Users_pageAccessDateTimeChanged=true;}}
        public string Users_password {get{return _Users.password;}set	{_Users.password=value;Users_passwordChanged=true;}}
        public DateTime? Users_reminderEmailSent {get{return _Users.reminderEmailSent;}set	{_Users.reminderEmailSent=value;Users_reminderEmailSentChanged=true;}}
        public string Users_timeFormat {get{return _Users.timeFormat;}set	{_Users.timeFormat=value;Users_timeFormatChanged=true;}}
        public string Users_timeZone {get{return _Users.timeZone;}set	{_Users.timeZone=value;Users_timeZoneChanged=true;}}
        /// <summary>
        /// The flag for this property is named Users_titleChangedChanged, because the property name
        /// already ends in Changed.
        /// </summary>
        public bool Users_titleChanged {get{return _Users.titleChanged;}set	{_Users.titleChanged=value;Users_titleChangedChanged=true;}}
        public Int32 Users_userID {get{return _Users.userID;}set	{_Users.userID=value;Users_userIDChanged=true;}}
        public string Users_username {get{return _Users.username;}set	{_Users.username=value;Users_usernameChanged=true;}}

		/// <summary>
		/// Both holders are created up front so every getter and setter has an object to work on
		/// before any data is loaded.
		/// </summary>
		public xUsersGroups_Users_UserID_Collections() {
	        _xUsersGroups = new xUsersGroups();
	        _Users = new Users();
		}

        /// <summary>
        /// Loads with no ordering: the empty field name fails the IsNullOrEmpty test, so no order
        /// by is added.
        /// </summary>
        public void loadData() {
            loadData("");
        }

        /// <summary>
        /// Converts one non-null column value to the form the record's property needs, chosen by
        /// the type name in expectedType; any name other than bool or DateTime? returns the value
        /// unchanged, so the caller's cast must match the column's actual type.
        /// </summary>
        private object assignVar(object fromValue, string expectedType) {
			object toValue = null;
			switch (expectedType) {
				case "bool":
					// Compares the text form, so an integer 1, the string 1 and a boolean true
					// (text True) all give true; 0, 2 or any other text give false.
					if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
						toValue = true;
                    else
						toValue = false;
					break;
				case "DateTime?":
					// That one exact text gives null; any other text goes to DateTime.Parse, which
					// uses the current culture and throws a FormatException when the text is not a
					// date.
					if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
						toValue = null;
                    else
						toValue = DateTime.Parse(fromValue.ToString());
					break;
				default:
					// Used for the string and int columns, whose values are returned as read.
					toValue = fromValue;
					break;
			}
			return toValue;
        }

        /// <summary>
        /// Builds the WHERE clause from the raised flags, optionally adds an ORDER BY, runs the
        /// query and appends one record per returned row to collectionItems. The list is not
        /// cleared first, so a second call adds its rows after those of the first.
        /// </summary>
        public void loadData(string orderByField) {
            // Each raised flag appends a condition ending in ' and '; the order of the checks
            // fixes the order of the conditions in the clause.
            string whereString = "";
            // Text values are formatted through DB.fixQuotes, while integer values such as groupID
            // go in as plain numbers.
            if (xUsersGroups_commentsChanged) whereString += String.Format("xUsersGroups.comments={0} and ", DB.fixQuotes(_xUsersGroups.comments));
            if (xUsersGroups_groupIDChanged) whereString += String.Format("xUsersGroups.groupID={0} and ", _xUsersGroups.groupID);
            if (xUsersGroups_groupTypeIDChanged) whereString += String.Format("xUsersGroups.groupTypeID={0} and ", _xUsersGroups.groupTypeID);
            // A date filter passes the nullable DateTime itself to DB.fixQuotes; the text that
            // ends up in the clause depends on that call.
            if (xUsersGroups_occuredDateTimeChanged) whereString += String.Format("xUsersGroups.occuredDateTime={0} and ", DB.fixQuotes(_xUsersGroups.occuredDateTime));
            if (xUsersGroups_typeChanged) whereString += String.Format("xUsersGroups.type={0} and ", DB.fixQuotes(_xUsersGroups.type));
            if (xUsersGroups_userIDChanged) whereString += String.Format("xUsersGroups.userID={0} and ", _xUsersGroups.userID);
            // Bool filters are written as 0 or 1. For false the test also accepts null, e.g.
            // Users_alwaysApprover = false gives '(Users.alwaysApprover=0 or Users.alwaysApprover
            // is null) and '; for true only =1 matches.
            if (Users_alwaysApproverChanged) {
				if (!_Users.alwaysApprover) {
					whereString += String.Format("(Users.alwaysApprover={0} or Users.alwaysApprover is null) and ", Convert.ToInt32(_Users.alwaysApprover));
				} else {
					whereString += String.Format("Users.alwaysApprover={0} and ", Convert.ToInt32(_Users.alwaysApprover));
				}
			}
            // Same 0/1 pattern as alwaysApprover; each bool property below repeats it with its own
            // column name.
            if (Users_alwaysReviewerChanged) {
				if (!_Users.alwaysReviewer) {
					whereString += String.Format("(Users.alwaysReviewer={0} or Users.alwaysReviewer is null) and ", Convert.ToInt32(_Users.alwaysReviewer));
				} else {
					whereString += String.Format("Users.alwaysReviewer={0} and ", Convert.ToInt32(_Users.alwaysReviewer));
				}
			}
            if (Users_archivedChanged) {
				if (!_Users.archived) {
					whereString += String.Format("(Users.archived={0} or Users.archived is null) and ", Convert.ToInt32(_Users.archived));
				} else {
					whereString += String.Format("Users.archived={0} and ", Convert.ToInt32(_Users.archived));
				}
			}
            // Text filters are equality tests only; no LIKE pattern is built here.
            if (Users_changePasswordAuthStringChanged) whereString += String.Format("Users.changePasswordAuthString={0} and ", DB.fixQuotes(_Users.changePasswordAuthString));
            if (Users_customUniqueIDChanged) whereString += String.Format("Users.customUniqueID={0} and ", DB.fixQuotes(_Users.customUniqueID));
            if (Users_dateFormatChanged) whereString += String.Format("Users.dateFormat={0} and ", DB.fixQuotes(_Users.dateFormat));
            if (Users_dateImportedChanged) whereString += String.Format("Users.dateImported={0} and ", DB.fixQuotes(_Users.dateImported));
            if (Users_defaultFilterChanged) whereString += String.Format("Users.defaultFilter={0} and ", DB.fixQuotes(_Users.defaultFilter));
            if (Users_defaultSortChanged) whereString += String.Format("Users.defaultSort={0} and ", DB.fixQuotes(_Users.defaultSort));
            if (Users_deletedChanged) {
				if (!_Users.deleted) {
					whereString += String.Format("(Users.deleted={0} or Users.deleted is null) and ", Convert.ToInt32(_Users.deleted));
				} else {
					whereString += String.Format("Users.deleted={0} and ", Convert.ToInt32(_Users.deleted));
				}
			}
            if (Users_emailChanged) whereString += String.Format("Users.email={0} and ", DB.fixQuotes(_Users.email));
            // failedLoginCt is an integer, so like the ID columns it is written without
            // DB.fixQuotes.
            if (Users_failedLoginCtChanged) whereString += String.Format("Users.failedLoginCt={0} and ", _Users.failedLoginCt);
            if (Users_failedLoginDateTimeChanged) whereString += String.Format("Users.failedLoginDateTime={0} and ", DB.fixQuotes(_Users.failedLoginDateTime));
            if (Users_firstNameChanged) whereString += String.Format("Users.firstName={0} and ", DB.fixQuotes(_Users.firstName));
            if (Users_inactiveChanged) {
				if (!_Users.inactive) {
					whereString += String.Format("(Users.inactive={0} or Users.inactive is null) and ", Convert.ToInt32(_Users.inactive));
				} else {
					whereString += String.Format("Users.inactive={0} and ", Convert.ToInt32(_Users.inactive));
				}
			}
            if (Users_isApproverChanged) {
				if (!_Users.isApprover) {
					whereString += String.Format("(Users.isApprover={0} or Users.isApprover is null) and ", Convert.ToInt32(_Users.isApprover));
				} else {
					whereString += String.Format("Users.isApprover={0} and ", Convert.ToInt32(_Users.isApprover));
				}
			}
            if (Users_isDocumentOwnerChanged) {
				if (!_Users.isDocumentOwner) {
					whereString += String.Format("(Users.isDocumentOwner={0} or Users.isDocumentOwner is null) and ", Convert.ToInt32(_Users.isDocumentOwner));
				} else {
					whereString += String.Format("Users.isDocumentOwner={0} and ", Convert.ToInt32(_Users.isDocumentOwner));
				}
			}
            if (Users_isLoggedInChanged) {
				if (!_Users.isLoggedIn) {
					whereString += String.Format("(Users.isLoggedIn={0} or Users.isLoggedIn is null) and ", Convert.ToInt32(_Users.isLoggedIn));
				} else {
					whereString += String.Format("Users.isLoggedIn={0} and ", Convert.ToInt32(_Users.isLoggedIn));
				}
			}
            if (Users_isReviewerChanged) {
				if (!_Users.isReviewer) {
					whereString += String.Format("(Users.isReviewer={0} or Users.isReviewer is null) and ", Convert.ToInt32(_Users.isReviewer));
				} else {
					whereString += String.Format("Users.isReviewer={0} and ", Convert.ToInt32(_Users.isReviewer));
				}
			}
            if (Users_languageCodeChanged) whereString += String.Format("Users.languageCode={0} and ", DB.fixQuotes(_Users.languageCode));
            if (Users_lastNameChanged) whereString += String.Format("Users.lastName={0} and ", DB.fixQuotes(_Users.lastName));
            if (Users_lastPasswordUpdatedChanged) whereString += String.Format("Users.lastPasswordUpdated={0} and ", DB.fixQuotes(_Users.lastPasswordUpdated));
            if (Users_lockoutChanged) {
				if (!_Users.lockout) {
					whereString += String.Format("(Users.lockout={0} or Users.lockout is null) and ", Convert.ToInt32(_Users.lockout));
				} else {
					whereString += String.Format("Users.lockout={0} and ", Convert.ToInt32(_Users.lockout));
				}
			}
            if (Users_loggedInSessionIDChanged) whereString += String.Format("Users.loggedInSessionID={0} and ", DB.fixQuotes(_Users.loggedInSessionID));
            if (Users_loginDateTimeChanged) whereString += String.Format("Users.loginDateTime={0} and ", DB.fixQuotes(_Users.loginDateTime));
            if (Users_manualInputChanged) {
				if (!_Users.manualInput) {
					whereString += String.Format("(Users.manualInput={0} or Users.manualInput is null) and ", Convert.ToInt32(_Users.manualInput));
				} else {
					whereString += String.Format("Users.manualInput={0} and ", Convert.ToInt32(_Users.manualInput));
				}
			}
            if (Users_middleNameChanged) whereString += String.Format("Users.middleName={0} and ", DB.fixQuotes(_Users.middleName));
            if (Users_pageAccessDateTimeChanged) whereString += String.Format("Users.pageAccessDateTime={0} and ", DB.fixQuotes(_Users.pageAccessDateTime));
            if (Users_passwordChanged) whereString += String.Format("Users.password={0} and ", DB.fixQuotes(_Users.password));
            if (Users_reminderEmailSentChanged) whereString += String.Format("Users.reminderEmailSent={0} and ", DB.fixQuotes(_Users.reminderEmailSent));
            if (Users_timeFormatChanged) whereString += String.Format("Users.timeFormat={0} and ", DB.fixQuotes(_Users.timeFormat));
            if (Users_timeZoneChanged) whereString += String.Format("Users.timeZone={0} and ", DB.fixQuotes(_Users.timeZone));
            if (Users_titleChangedChanged) {
				if (!_Users.titleChanged) {
					whereString += String.Format("(Users.titleChanged={0} or Users.titleChanged is null) and ", Convert.ToInt32(_Users.titleChanged));
				} else {
					whereString += String.Format("Users.titleChanged={0} and ", Convert.ToInt32(_Users.titleChanged));
				}
			}
            // Users.userID and xUsersGroups.userID have separate flags, so either or both can be
            // set even though the join already makes them equal.
            if (Users_userIDChanged) whereString += String.Format("Users.userID={0} and ", _Users.userID);
            if (Users_usernameChanged) whereString += String.Format("Users.username={0} and ", DB.fixQuotes(_Users.username));
            // Cuts the final 'and ' (four characters) and prefixes ' where '. Example:
            // 'Users.userID=5 and ' (19 characters) becomes ' where Users.userID=5 '. With no
            // flags raised the string is empty, the test fails and the query has no WHERE clause.
            if (whereString.Length > 4) whereString = " where " + whereString.Substring(0, whereString.Length - 4);
            // Stays empty unless orderByField passes the check below, which leaves the second slot
            // of the query blank.
            string orderBy = "";
            // orderByField is used only if every character is a letter, digit, underscore, dot,
            // whitespace or comma, e.g. 'Users.lastName, Users.firstName' or 'Users.lastName
            // desc'; anything else, such as text with a quote or semicolon, is dropped without
            // error and the rows come back unordered.
            if (!String.IsNullOrEmpty(orderByField) && Regex.IsMatch(orderByField, @"^[\w\.\s,]+$"))	orderBy = "order by " + orderByField;

            // Every column is aliased as table_column so the row reader below can look each one up
            // by the same name as the record property it fills; the inner join keeps only
            // xUsersGroups rows that have a matching Users row.
            string SQL = String.Format(@"select xUsersGroups.comments as xUsersGroups_comments,xUsersGroups.groupID as xUsersGroups_groupID,xUsersGroups.groupTypeID as xUsersGroups_groupTypeID,xUsersGroups.occuredDateTime as xUsersGroups_occuredDateTime,xUsersGroups.type as xUsersGroups_type,xUsersGroups.userID as xUsersGroups_userID,Users.alwaysApprover as Users_alwaysApprover,Users.alwaysReviewer as Users_alwaysReviewer,Users.archived as Users_archived,Users.changePasswordAuthString as Users_changePasswordAuthString,Users.customUniqueID as Users_customUniqueID,Users.dateFormat as Users_dateFormat,Users.dateImported as Users_dateImported,Users.defaultFilter as Users_defaultFilter,Users.defaultSort as Users_defaultSort,Users.deleted as Users_deleted,Users.email as Users_email,Users.failedLoginCt as Users_failedLoginCt,Users.failedLoginDateTime as Users_failedLoginDateTime,Users.firstName as Users_firstName,Users.inactive as Users_inactive,Users.isApprover as Users_isApprover,Users.isDocumentOwner as Users_isDocumentOwner,Users.isLoggedIn as Users_isLoggedIn,Users.isReviewer as Users_isReviewer,Users.languageCode as Users_languageCode,Users.lastName as Users_lastName,Users.lastPasswordUpdated as Users_lastPasswordUpdated,Users.lockout as Users_lockout,Users.loggedInSessionID as Users_loggedInSessionID,Users.loginDateTime as Users_loginDateTime,Users.manualInput as Users_manualInput,Users.middleName as Users_middleName,Users.pageAccessDateTime as Users_pageAccessDateTime,Users.password as Users_password,Users.reminderEmailSent as Users_reminderEmailSent,Users.timeFormat as Users_timeFormat,Users.timeZone as Users_timeZone,Users.titleChanged as Users_titleChanged,Users.userID as Users_userID,Users.username as Users_username from xUsersGroups inner join Users on xUsersGroups.UserID = Users.UserID {0} {1}", whereString, orderBy);

            // The rows are read from a table named ds in the returned DataSet.
            System.Data.DataSet ds = DB.getDataSet(SQL);
            // An empty result leaves collectionItems as it was.
            foreach (System.Data.DataRow dr in ds.Tables["ds"].Rows) {
                // A new record per row; columns that are DBNull are skipped, so the matching
                // property keeps whatever value the record starts with.
                xUsersGroups_Users_UserID item = new xUsersGroups_Users_UserID();
                // Each line below follows the same check, convert, cast and assign pattern, one
                // per aliased column in the SELECT.
                if (dr["xUsersGroups_comments"] != DBNull.Value) item.xUsersGroups_comments=(string)assignVar(dr["xUsersGroups_comments"], "string");
                // The int path returns the boxed column value as is, so the (int) cast unboxes it
                // and only succeeds when the column arrives as Int32.
                if (dr["xUsersGroups_groupID"] != DBNull.Value) item.xUsersGroups_groupID=(int)assignVar(dr["xUsersGroups_groupID"], "int");
                if (dr["xUsersGroups_groupTypeID"] != DBNull.Value) item.xUsersGroups_groupTypeID=(int)assignVar(dr["xUsersGroups_groupTypeID"], "int");
                // Date columns go through their text form: the value's ToString is parsed back to
                // a DateTime, or becomes null for the one text assignVar maps to null.
                if (dr["xUsersGroups_occuredDateTime"] != DBNull.Value) item.xUsersGroups_occuredDateTime=(DateTime?)assignVar(dr["xUsersGroups_occuredDateTime"], "DateTime?");
                if (dr["xUsersGroups_type"] != DBNull.Value) item.xUsersGroups_type=(string)assignVar(dr["xUsersGroups_type"], "string");
                if (dr["xUsersGroups_userID"] != DBNull.Value) item.xUsersGroups_userID=(int)assignVar(dr["xUsersGroups_userID"], "int");
                // Bool columns become true only for the text 1 or true in any letter case, as
                // assignVar shows.
                if (dr["Users_alwaysApprover"] != DBNull.Value) item.Users_alwaysApprover=(bool)assignVar(dr["Users_alwaysApprover"], "bool");
                if (dr["Users_alwaysReviewer"] != DBNull.Value) item.Users_alwaysReviewer=(bool)assignVar(dr["Users_alwaysReviewer"], "bool");
                if (dr["Users_archived"] != DBNull.Value) item.Users_archived=(bool)assignVar(dr["Users_archived"], "bool");
                if (dr["Users_changePasswordAuthString"] != DBNull.Value) item.Users_changePasswordAuthString=(string)assignVar(dr["Users_changePasswordAuthString"], "string");
                if (dr["Users_customUniqueID"] != DBNull.Value) item.Users_customUniqueID=(string)assignVar(dr["Users_customUniqueID"], "string");
                if (dr["Users_dateFormat"] != DBNull.Value) item.Users_dateFormat=(string)assignVar(dr["Users_dateFormat"], "string");
                if (dr["Users_dateImported"] != DBNull.Value) item.Users_dateImported=(DateTime?)assignVar(dr["Users_dateImported"], "DateTime?");
                if (dr["Users_defaultFilter"] != DBNull.Value) item.Users_defaultFilter=(string)assignVar(dr["Users_defaultFilter"], "string");
                if (dr["Users_defaultSort"] != DBNull.Value) item.Users_defaultSort=(string)assignVar(dr["Users_defaultSort"], "string");
                if (dr["Users_deleted"] != DBNull.Value) item.Users_deleted=(bool)assignVar(dr["Users_deleted"], "bool");
                if (dr["Users_email"] != DBNull.Value) item.Users_email=(string)assignVar(dr["Users_email"], "string");
                if (dr["Users_failedLoginCt"] != DBNull.Value) item.Users_failedLoginCt=(int)assignVar(dr["Users_failedLoginCt"], "int");
                if (dr["Users_failedLoginDateTime"] != DBNull.Value) item.Users_failedLoginDateTime=(DateTime?)assignVar(dr["Users_failedLoginDateTime"], "DateTime?");
                if (dr["Users_firstName"] != DBNull.Value) item.Users_firstName=(string)assignVar(dr["Users_firstName"], "string");
                if (dr["Users_inactive"] != DBNull.Value) item.Users_inactive=(bool)assignVar(dr["Users_inactive"], "bool");
                if (dr["Users_isApprover"] != DBNull.Value) item.Users_isApprover=(bool)assignVar(dr["Users_isApprover"], "bool");
                if (dr["Users_isDocumentOwner"] != DBNull.Value) item.Users_isDocumentOwner=(bool)assignVar(dr["Users_isDocumentOwner"], "bool");
                if (dr["Users_isLoggedIn"] != DBNull.Value) item.Users_isLoggedIn=(bool)assignVar(dr["Users_isLoggedIn"], "bool");
                if (dr["Users_isReviewer"] != DBNull.Value) item.Users_isReviewer=(bool)assignVar(dr["Users_isReviewer"], "bool");
                if (dr["Users_languageCode"] != DBNull.Value) item.Users_languageCode=(string)assignVar(dr["Users_languageCode"], "string");
                if (dr["Users_lastName"] != DBNull.Value) item.Users_lastName=(string)assignVar(dr["Users_lastName"], "string");
                if (dr["Users_lastPasswordUpdated"] != DBNull.Value) item.Users_lastPasswordUpdated=(DateTime?)assignVar(dr["Users_lastPasswordUpdated"], "DateTime?");
                if (dr["Users_lockout"] != DBNull.Value) item.Users_lockout=(bool)assignVar(dr["Users_lockout"], "bool");
                if (dr["Users_loggedInSessionID"] != DBNull.Value) item.Users_loggedInSessionID=(string)assignVar(dr["Users_loggedInSessionID"], "string");
                if (dr["Users_loginDateTime"] != DBNull.Value) item.Users_loginDateTime=(DateTime?)assignVar(dr["Users_loginDateTime"], "DateTime?");
                if (dr["Users_manualInput"] != DBNull.Value) item.Users_manualInput=(bool)assignVar(dr["Users_manualInput"], "bool");
                if (dr["Users_middleName"] != DBNull.Value) item.Users_middleName=(string)assignVar(dr["Users_middleName"], "string");
                if (dr["Users_pageAccessDateTime"] != DBNull.Value) item.Users_pageAccessDateTime=(DateTime?)assignVar(dr["Users_pageAccessDateTime"], "DateTime?");
                if (dr["Users_password"] != DBNull.Value) item.Users_password=(string)assignVar(dr["Users_password"], "string");
                if (dr["Users_reminderEmailSent"] != DBNull.Value) item.Users_reminderEmailSent=(DateTime?)assignVar(dr["Users_reminderEmailSent"], "DateTime?");
                if (dr["Users_timeFormat"] != DBNull.Value) item.Users_timeFormat=(string)assignVar(dr["Users_timeFormat"], "string");
                if (dr["Users_timeZone"] != DBNull.Value) item.Users_timeZone=(string)assignVar(dr["Users_timeZone"], "string");
                if (dr["Users_titleChanged"] != DBNull.Value) item.Users_titleChanged=(bool)assignVar(dr["Users_titleChanged"], "bool");
                if (dr["Users_userID"] != DBNull.Value) item.Users_userID=(int)assignVar(dr["Users_userID"], "int");
                if (dr["Users_username"] != DBNull.Value) item.Users_username=(string)assignVar(dr["Users_username"], "string");
                // ArrayList holds the records as object, so callers reading getArrayList must cast
                // each entry back to xUsersGroups_Users_UserID.
                collectionItems.Add(item);
            }
        }

        /// <summary>
        /// Starts empty, only grows through loadData, and is shared by every call on this instance.
        /// </summary>
        private ArrayList collectionItems = new ArrayList();

		/// <summary>
		/// Returns the live list, not a copy: changes the caller makes to it show in later calls,
		/// and later loadData calls add to the list the caller already holds.
		/// </summary>
		public ArrayList getArrayList() {
			return collectionItems;
		}
    }
}
