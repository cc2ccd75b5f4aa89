/*
 * Loads rows of the Users table into UsersEntity objects held in an ArrayList. Callers set any of
 * the filter properties, whose setters raise a matching Changed flag. loadData then turns each
 * flagged property into a test joined with and, and checks the optional sort list against a fixed
 * column list. It runs the query through DB.getDataSet and converts each row column by column with
 * assignVar. Properties never set add no test, so a fresh collection loads every user; the other
 * parts of this partial class share the same flags, helpers and list.
 */
using System;
using System.Data;
using System.Collections;
using EVVOZO.Bll;

namespace EVVOZO.Dal
{
	public partial class UsersCollection
    {
        // ArrayList
        private ArrayList collectionItems = new ArrayList();

        // Internal Variables
        private bool isNew;

// Member Variables
		private bool _alwaysApprover;
		/// <summary>
		/// Each backing field is paired with a Changed flag. The flags start false and only the
		/// property setters raise them, which is how the load methods tell a requested filter from
		/// a value left at its default.
		/// </summary>
		private bool alwaysApproverChanged;
		private bool _alwaysReviewer;
		private bool alwaysReviewerChanged;
		private bool _archived;
		private bool archivedChanged;
		private string _changePasswordAuthString;
		private bool changePasswordAuthStringChanged;
		private string _customUniqueID;
		private bool customUniqueIDChanged;
		private string _dateFormat;
		private bool dateFormatChanged;
		private DateTime? _dateImported;
		private bool dateImportedChanged;
		private string _defaultFilter;
		private bool defaultFilterChanged;
		private string _defaultSort;
		private bool defaultSortChanged;
		private bool _deleted;
		private bool deletedChanged;
		private string _email;
		private bool emailChanged;
		private int _failedLoginCt;
		private bool failedLoginCtChanged;
		private DateTime? _failedLoginDateTime;
		private bool failedLoginDateTimeChanged;
		private string _firstName;
		private bool firstNameChanged;
		private bool _inactive;
		private bool inactiveChanged;
		private bool _isApprover;
		private bool isApproverChanged;
		private bool _isDocumentOwner;
		private bool isDocumentOwnerChanged;
		private bool _isLoggedIn;
		private bool isLoggedInChanged;
		private bool _isReviewer;
		private bool isReviewerChanged;
		private string _languageCode;
		private bool languageCodeChanged;
		private string _lastName;
		private bool lastNameChanged;
		private DateTime? _lastPasswordUpdated;
		private bool lastPasswordUpdatedChanged;
		private bool _lockout;
		private bool lockoutChanged;
		private string _loggedInSessionID;
		private bool loggedInSessionIDChanged;
		private DateTime? _loginDateTime;
		private bool loginDateTimeChanged;
		private bool _manualInput;
		private bool manualInputChanged;
		private string _middleName;
		private bool middleNameChanged;
		private DateTime? _pageAccessDateTime;
		private bool pageAccessDateTimeChanged;
		private string _password;
		private bool passwordChanged;
		private DateTime? _reminderEmailSent;
		private bool reminderEmailSentChanged;
		private string _timeFormat;
		private bool timeFormatChanged;
		private string _timeZone;
		private bool timeZoneChanged;
		/// <summary>
		/// _titleChanged holds a column value like the other fields; its own flag is
		/// titleChangedChanged.
		/// </summary>
		private bool _titleChanged;
		private bool titleChangedChanged;
		private int _userID;
		private bool userIDChanged;
		private string _username;
		private bool usernameChanged;

#region Public Properties

		/// <summary>
		/// Setting a value marks the column for filtering, even if the value is false or the one
		/// already held. Nothing here lowers a flag again, so an instance carries its filters into
		/// every later load.
		/// </summary>
		public bool alwaysApprover
		{
			get{return _alwaysApprover;}
			set{ 
				_alwaysApprover = value;
				alwaysApproverChanged = true;
			}	
		}
		

		public bool alwaysReviewer
		{
			get{return _alwaysReviewer;}
			set{ 
				_alwaysReviewer = value;
				alwaysReviewerChanged = true;
			}	
		}
		

		public bool archived
		{
			get{return _archived;}
			set{ 
				_archived = value;
				archivedChanged = true;
			}	
		}
		

		public string changePasswordAuthString
		{
			get{return _changePasswordAuthString;}
			set{ 
				_changePasswordAuthString = value;
				changePasswordAuthStringChanged = true;
			}	
		}
		

		public string customUniqueID
		{
			get{return _customUniqueID;}
			set{ 
				_customUniqueID = value;
				customUniqueIDChanged = true;
			}	
		}
		

		public string dateFormat
		{
			get{return _dateFormat;}
			set{ 
				_dateFormat = value;
				dateFormatChanged = true;
			}	
		}
		

		/// <summary>
		/// Assigning null still counts as a filter: loadData then asks for rows where dateImported
		/// is null.
		/// </summary>
		public DateTime? dateImported
		{
			get{return _dateImported;}
			set{ 
				_dateImported = value;
				dateImportedChanged = true;
			}	
		}
		

		public string defaultFilter
		{
			get{return _defaultFilter;}
			set{ 
				_defaultFilter = value;
				defaultFilterChanged = true;
			}	
		}
		

		public string defaultSort
		{
			get{return _defaultSort;}
			set{ 
				_defaultSort = value;
				defaultSortChanged = true;
			}	
		}
		

		public bool deleted
		{
			get{return _deleted;}
			set{ 
				_deleted = value;
				deletedChanged = true;
			}	
		}
		

		public string email
		{
			get{return _email;}
			set{ 
				_email = value;
				emailChanged = true;
			}	
		}
		

		public int failedLoginCt
		{
			get{return _failedLoginCt;}
			set{ 
				_failedLoginCt = value;
				failedLoginCtChanged = true;
			}	
		}
		

		public DateTime? failedLoginDateTime
		{
			get{return _failedLoginDateTime;}
			set{ 
				_failedLoginDateTime = value;
				failedLoginDateTimeChanged = true;
			}	
		}
		

		public string firstName
		{
			get{return _firstName;}
			set{ 
				_firstName = value;
				firstNameChanged = true;
			}	
		}
		

		public bool inactive
		{
			get{return _inactive;}
			set{ 
				_inactive = value;
				inactiveChanged = true;
			}	
		}
		

		public bool isApprover
		{
			get{return _isApprover;}
			set{ 
				_isApprover = value;
				isApproverChanged = true;
			}	
		}
		

		public bool isDocumentOwner
		{
			get{return _isDocumentOwner;}
			set{ 
				_isDocumentOwner = value;
				isDocumentOwnerChanged = true;
			}	
		}
		

		public bool isLoggedIn
		{
			get{return _isLoggedIn;}
			set{ 
				_isLoggedIn = value;
				isLoggedInChanged = true;
			}	
		}
		

		public bool isReviewer
		{
			get{return _isReviewer;}
			set{ 
				_isReviewer = value;
				isReviewerChanged = true;
			}	
		}
		

		public string languageCode
		{
			get{return _languageCode;}
			set{ 
				_languageCode = value;
				languageCodeChanged = true;
			}	
		}
		

		public string lastName
		{
			get{return _lastName;}
			set{ 
				_lastName = value;
				lastNameChanged = true;
			}	
		}
		

		public DateTime? lastPasswordUpdated
		{
			get{return _lastPasswordUpdated;}
			set{ 
				_lastPasswordUpdated = value;
				lastPasswordUpdatedChanged = true;
			}	
		}
		

		public bool lockout
		{
			get{return _lockout;}
			set{ 
				_lockout = value;
				lockoutChanged = true;
			}	
		}
		

		public string loggedInSessionID
		{
			get{return _loggedInSessionID;}
			set{ 
				_loggedInSessionID = value;
				loggedInSessionIDChanged = true;
			}	
		}
		

		public DateTime? loginDateTime
		{
			get{return _loginDateTime;}
			set{ 
				_loginDateTime = value;
				loginDateTimeChanged = true;
			}	
		}
		

		public bool manualInput
		{
			get{return _manualInput;}
			set{ 
				_manualInput = value;
				manualInputChanged = true;
			}	
		}
		

		public string middleName
		{
			get{return _middleName;}
			set{ 
				_middleName = value;
				middleNameChanged = true;
			}	
		}
		

		public DateTime? pageAccessDateTime
		{
			get{return _pageAccessDateTime;}
			set{ 
				_pageAccessDateTime = value;
				pageAccessDateTimeChanged = true;
			}	
		}
		

		public string password
		{
			get{return _password;}
			set{ 
				_password = value;
				passwordChanged = true;
			}	
		}
		

		public DateTime? reminderEmailSent
		{
			get{return _reminderEmailSent;}
			set{ 
				_reminderEmailSent = value;
				reminderEmailSentChanged = true;
			}	
		}
		

		public string timeFormat
		{
			get{return _timeFormat;}
			set{ 
				_timeFormat = value;
				timeFormatChanged = true;
			}	
		}
		

		public string timeZone
		{
			get{return _timeZone;}
			set{ 
				_timeZone = value;
				timeZoneChanged = true;
			}	
		}
		

		public bool titleChanged
		{
			get{return _titleChanged;}
			set{ 
				_titleChanged = value;
				titleChangedChanged = true;
			}	
		}
		

		/// <summary>
		/// loadData writes the ID as a bare number; the join-based loads qualify it as
		/// Users.userID.
		/// </summary>
		public int userID
		{
			get{return _userID;}
			set{ 
				_userID = value;
				userIDChanged = true;
			}	
		}
		

		public string username
		{
			get{return _username;}
			set{ 
				_username = value;
				usernameChanged = true;
			}	
		}
		// "Private Internal Methods"

		private Object assignVar(Object fromValue, string expectedType)
        {
            // Converts one non-DBNull cell according to the type name given. For bool, the cell
            // text 1 or any casing of true gives true and everything else gives false, so 0, False
            // and yes all give false. For DateTime?, the exact text 0/0/0000 0:00:00 AM becomes
            // null and any other text goes through DateTime.Parse, which throws on text it cannot
            // read. Any other type name returns the object as it came, so the caller's cast must
            // match the boxed type exactly.
            Object toValue;
            switch (expectedType)
            {
                case "bool":
                    // The test works on text, so a bit column read as a boxed bool prints as True,
                    // lowercases to true and still matches.
                    if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
                        {
                            toValue = true;
                        }
                    else
                        toValue = false;
                    break;
                case "DateTime?":
                 if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
                        {
                            toValue = null;
                        }
                        else
                            toValue = (DateTime.Parse(fromValue.ToString()));
                    break;
                default:
                    toValue = fromValue;
                    break;
            }
            return toValue;
        }

		/// <summary>
		/// Doubles each single quote so the text can sit inside a quoted SQL literal: it's becomes
		/// it''s. Null passes through as null, and string.Format prints nothing for it, so a null
		/// filter value is compared against the empty literal ''.
		/// </summary>
		private string escapeSql(string value)
        {
            if (value == null)
                return null;
            return value.Replace("'", "''");
        }

		/// <summary>
		/// These are lowercased once so that checkOrderBy can compare case-insensitively. The list
		/// holds the same columns, in the same order, that loadData selects.
		/// </summary>
		private static readonly string[] orderByColumns = "AlwaysApprover,AlwaysReviewer,Archived,ChangePasswordAuthString,CustomUniqueID,DateFormat,DateImported,DefaultFilter,DefaultSort,Deleted,Email,FailedLoginCt,FailedLoginDateTime,FirstName,Inactive,IsApprover,IsDocumentOwner,IsLoggedIn,IsReviewer,LanguageCode,LastName,LastPasswordUpdated,Lockout,LoggedInSessionID,LoginDateTime,ManualInput,MiddleName,PageAccessDateTime,Password,ReminderEmailSent,TimeFormat,TimeZone,TitleChanged,UserID,Username".ToLowerInvariant().Split(',');

		/// <summary>
		/// Accepts a comma-separated list in which each entry is a known column, optionally in
		/// square brackets, followed by at most one direction. For example, LastName desc, [userid]
		/// passes, while Users.LastName, LastName desc nulls, or a trailing comma all throw.
		/// </summary>
		private static void checkOrderBy(string orderByField)
        {
            foreach (string item in orderByField.Split(','))
            {
                // Splitting on spaces, tabs and line breaks with empty entries dropped lets any
                // run of whitespace separate the column from its direction.
                string[] words = item.Trim().Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                // An entry fails if it is empty, has more than two words, names a column missing
                // from orderByColumns, or has a second word other than asc or desc in any casing.
                if (words.Length < 1 || words.Length > 2
                    || Array.IndexOf(orderByColumns, words[0].TrimStart('[').TrimEnd(']').ToLowerInvariant()) < 0
                    || (words.Length == 2 && words[1].ToLowerInvariant() != "asc" && words[1].ToLowerInvariant() != "desc"))
                {
                    // The message carries the whole input string, not just the entry that failed.
                    throw new ArgumentException("Invalid sort field: " + orderByField, "orderByField");
                }
            }
        }
#endregion

        /// <summary>
        /// Loads with no ordering; loadData(string) treats the empty string as meaning no order by
        /// clause.
        /// </summary>
        public void loadData()
        {
            loadData("");
        }

        /// <summary>
        /// Builds a where clause from every flagged property, runs one select over Users, and
        /// appends one UsersEntity per returned row to collectionItems. The tests are combined with
        /// AND in the order the properties are listed here.
        /// </summary>
        public void loadData(string orderByField)
        {
            string filter="";

			

			// For bit columns, a false filter also matches NULL: inactive set to false yields
			// (inactive=0 or inactive is null). A true filter, through Convert.ToInt32, matches
			// only the value 1.
			if (alwaysApproverChanged)
			{
				if (!alwaysApprover)
				{
					filter += string.Format("(alwaysApprover={0} or alwaysApprover is null) and ", Convert.ToInt32(alwaysApprover));
				}
				else
				{
					filter += string.Format("alwaysApprover={0} and ", Convert.ToInt32(alwaysApprover));
				}
			}
			
			
			if (alwaysReviewerChanged)
			{
				if (!alwaysReviewer)
				{
					filter += string.Format("(alwaysReviewer={0} or alwaysReviewer is null) and ", Convert.ToInt32(alwaysReviewer));
				}
				else
				{
					filter += string.Format("alwaysReviewer={0} and ", Convert.ToInt32(alwaysReviewer));
				}
			}
			
			
			if (archivedChanged)
			{
				if (!archived)
				{
					filter += string.Format("(archived={0} or archived is null) and ", Convert.ToInt32(archived));
				}
				else
				{
					filter += string.Format("archived={0} and ", Convert.ToInt32(archived));
				}
			}
			
			
			// Text filters use exact equality on the escaped value. A null value becomes
			// changePasswordAuthString='' rather than an is null test.
			if (changePasswordAuthStringChanged)
			{
				filter += string.Format("changePasswordAuthString='{0}' and ", escapeSql(changePasswordAuthString));
			}
			
			
			if (customUniqueIDChanged)
			{
				filter += string.Format("customUniqueID='{0}' and ", escapeSql(customUniqueID));
			}
			
			
			if (dateFormatChanged)
			{
				filter += string.Format("dateFormat='{0}' and ", escapeSql(dateFormat));
			}
			
			
			// Among the dates, only dateImported has a null branch. Its non-null value is the text
			// DB.getDateFormat returns, placed without surrounding quotes.
			if (dateImportedChanged)
			{
				if (dateImported == null)
					filter += "dateImported is null and ";
				else
					filter += string.Format("dateImported={0} and ", DB.getDateFormat(dateImported));
			}
			
			
			if (defaultFilterChanged)
			{
				filter += string.Format("defaultFilter='{0}' and ", escapeSql(defaultFilter));
			}
			
			
			if (defaultSortChanged)
			{
				filter += string.Format("defaultSort='{0}' and ", escapeSql(defaultSort));
			}
			
			
			if (deletedChanged)
			{
				if (!deleted)
				{
					filter += string.Format("(deleted={0} or deleted is null) and ", Convert.ToInt32(deleted));
				}
				else
				{
					filter += string.Format("deleted={0} and ", Convert.ToInt32(deleted));
				}
			}
			
			
			if (emailChanged)
			{
				filter += string.Format("email='{0}' and ", escapeSql(email));
			}
			
			
			// Integers are written straight into the statement as bare numbers.
			if (failedLoginCtChanged)
			{
				filter += string.Format("failedLoginCt={0} and ", failedLoginCt);
			}
			
			
			// The other DateTime? filters are formatted by string.Format with the current culture
			// and wrapped in quotes, so a null value gives failedLoginDateTime=''.
			if (failedLoginDateTimeChanged)
			{
				filter += string.Format("failedLoginDateTime='{0}' and ", failedLoginDateTime);
			}
			
			
			if (firstNameChanged)
			{
				filter += string.Format("firstName='{0}' and ", escapeSql(firstName));
			}
			
			
			if (inactiveChanged)
			{
				if (!inactive)
				{
					filter += string.Format("(inactive={0} or inactive is null) and ", Convert.ToInt32(inactive));
				}
				else
				{
					filter += string.Format("inactive={0} and ", Convert.ToInt32(inactive));
				}
			}
			
			
			if (isApproverChanged)
			{
				if (!isApprover)
				{
					filter += string.Format("(isApprover={0} or isApprover is null) and ", Convert.ToInt32(isApprover));
				}
				else
				{
					filter += string.Format("isApprover={0} and ", Convert.ToInt32(isApprover));
				}
			}
			
			
			if (isDocumentOwnerChanged)
			{
				if (!isDocumentOwner)
				{
					filter += string.Format("(isDocumentOwner={0} or isDocumentOwner is null) and ", Convert.ToInt32(isDocumentOwner));
				}
				else
				{
					filter += string.Format("isDocumentOwner={0} and ", Convert.ToInt32(isDocumentOwner));
				}
			}
			
			
			if (isLoggedInChanged)
			{
				if (!isLoggedIn)
				{
					filter += string.Format("(isLoggedIn={0} or isLoggedIn is null) and ", Convert.ToInt32(isLoggedIn));
				}
				else
				{
					filter += string.Format("isLoggedIn={0} and ", Convert.ToInt32(isLoggedIn));
				}
			}
			
			
			if (isReviewerChanged)
			{
				if (!isReviewer)
				{
					filter += string.Format("(isReviewer={0} or isReviewer is null) and ", Convert.ToInt32(isReviewer));
				}
				else
				{
					filter += string.Format("isReviewer={0} and ", Convert.ToInt32(isReviewer));
				}
			}
			
			
			if (languageCodeChanged)
			{
				filter += string.Format("languageCode='{0}' and ", escapeSql(languageCode));
			}
			
			
			if (lastNameChanged)
			{
				filter += string.Format("lastName='{0}' and ", escapeSql(lastName));
			}
			
			
			if (lastPasswordUpdatedChanged)
			{
				filter += string.Format("lastPasswordUpdated='{0}' and ", lastPasswordUpdated);
			}
			
			
			if (lockoutChanged)
			{
				if (!lockout)
				{
					filter += string.Format("(lockout={0} or lockout is null) and ", Convert.ToInt32(lockout));
				}
				else
				{
					filter += string.Format("lockout={0} and ", Convert.ToInt32(lockout));
				}
			}
			
			
			if (loggedInSessionIDChanged)
			{
				filter += string.Format("loggedInSessionID='{0}' and ", escapeSql(loggedInSessionID));
			}
			
			
			if (loginDateTimeChanged)
			{
				filter += string.Format("loginDateTime='{0}' and ", loginDateTime);
			}
			
			
			if (manualInputChanged)
			{
				if (!manualInput)
				{
					filter += string.Format("(manualInput={0} or manualInput is null) and ", Convert.ToInt32(manualInput));
				}
				else
				{
					filter += string.Format("manualInput={0} and ", Convert.ToInt32(manualInput));
				}
			}
			
			
			if (middleNameChanged)
			{
				filter += string.Format("middleName='{0}' and ", escapeSql(middleName));
			}
			
			
			if (pageAccessDateTimeChanged)
			{
				filter += string.Format("pageAccessDateTime='{0}' and ", pageAccessDateTime);
			}
			
			
			if (passwordChanged)
			{
				filter += string.Format("password='{0}' and ", escapeSql(password));
			}
			
			
			if (reminderEmailSentChanged)
			{
				filter += string.Format("reminderEmailSent='{0}' and ", reminderEmailSent);
			}
			
			
			if (timeFormatChanged)
			{
				filter += string.Format("timeFormat='{0}' and ", escapeSql(timeFormat));
			}
			
			
			if (timeZoneChanged)
			{
				filter += string.Format("timeZone='{0}' and ", escapeSql(timeZone));
			}
			
			
			if (titleChangedChanged)
			{
				if (!titleChanged)
				{
					filter += string.Format("(titleChanged={0} or titleChanged is null) and ", Convert.ToInt32(titleChanged));
				}
				else
				{
					filter += string.Format("titleChanged={0} and ", Convert.ToInt32(titleChanged));
				}
			}
			
			
			if (userIDChanged)
			{
				filter += string.Format("userID={0} and ", userID);
			}
			
			
			if (usernameChanged)
			{
				filter += string.Format("username='{0}' and ", escapeSql(username));
			}
			

            // Every test ends in and plus a space, which is four characters, so cutting the last
            // four removes the final connector. For example, userID=5 and becomes where userID=5.
            // An empty filter leaves the query with no where clause.
            if (filter.Length > 4)
            {
                filter = " where " + filter.Substring(0, filter.Length - 4);
            }

            string orderBy="";
            // checkOrderBy throws before any query runs, so a rejected sort list leaves
            // collectionItems unchanged.
            if (orderByField != "")
            {
                checkOrderBy(orderByField);
                // The caller's text goes in as given, brackets and casing included; only its shape
                // was checked.
                orderBy = "order by " + orderByField;
            }

            // Either placeholder may be empty, which only leaves extra spaces in the statement.
            string sql = string.Format("select AlwaysApprover,AlwaysReviewer,Archived,ChangePasswordAuthString,CustomUniqueID,DateFormat,DateImported,DefaultFilter,DefaultSort,Deleted,Email,FailedLoginCt,FailedLoginDateTime,FirstName,Inactive,IsApprover,IsDocumentOwner,IsLoggedIn,IsReviewer,LanguageCode,LastName,LastPasswordUpdated,Lockout,LoggedInSessionID,LoginDateTime,ManualInput,MiddleName,PageAccessDateTime,Password,ReminderEmailSent,TimeFormat,TimeZone,TitleChanged,UserID,Username from Users {0} {1}",
                filter, orderBy);

            // The result is read through its table named ds. Nothing here catches an exception
            // from DB.getDataSet, so a failure leaves the list as it was.
            DataSet ds = DB.getDataSet(sql);
            // A lookup such as dr["alwaysApprover"] finds the selected AlwaysApprover column
            // because DataRow name lookups fall back to a case-insensitive match.
            foreach (DataRow dr in ds.Tables["ds"].Rows)
            {
                // One new entity per row. Columns holding DBNull are skipped, so the entity keeps
                // whatever default UsersEntity gives that member.
                UsersEntity myUsers = new UsersEntity();

				if (dr["alwaysApprover"] != System.DBNull.Value)
				{
					// Bool cells go through assignVar's text test rather than a cast, so a column
					// returning 1 or True both map to true.
					myUsers.alwaysApprover = (bool)assignVar(dr["alwaysApprover"], "bool");
				}
				if (dr["alwaysReviewer"] != System.DBNull.Value)
				{
					myUsers.alwaysReviewer = (bool)assignVar(dr["alwaysReviewer"], "bool");
				}
				if (dr["archived"] != System.DBNull.Value)
				{
					myUsers.archived = (bool)assignVar(dr["archived"], "bool");
				}
				if (dr["changePasswordAuthString"] != System.DBNull.Value)
				{
					// assignVar returns string cells unchanged, so this cast throws if the column
					// comes back as some other type.
					myUsers.changePasswordAuthString = (string)assignVar(dr["changePasswordAuthString"], "string");
				}
				if (dr["customUniqueID"] != System.DBNull.Value)
				{
					myUsers.customUniqueID = (string)assignVar(dr["customUniqueID"], "string");
				}
				if (dr["dateFormat"] != System.DBNull.Value)
				{
					myUsers.dateFormat = (string)assignVar(dr["dateFormat"], "string");
				}
				if (dr["dateImported"] != System.DBNull.Value)
				{
					// A stored date whose text matches the zero-date form comes back here as null
					// instead of a DateTime.
					myUsers.dateImported = (DateTime?)assignVar(dr["dateImported"], "DateTime?");
				}
				if (dr["defaultFilter"] != System.DBNull.Value)
				{
					myUsers.defaultFilter = (string)assignVar(dr["defaultFilter"], "string");
				}
				if (dr["defaultSort"] != System.DBNull.Value)
				{
					myUsers.defaultSort = (string)assignVar(dr["defaultSort"], "string");
				}
				if (dr["deleted"] != System.DBNull.Value)
				{
					myUsers.deleted = (bool)assignVar(dr["deleted"], "bool");
				}
				if (dr["email"] != System.DBNull.Value)
				{
					myUsers.email = (string)assignVar(dr["email"], "string");
				}
				if (dr["failedLoginCt"] != System.DBNull.Value)
				{
					// The cast unboxes what assignVar returned unchanged, so failedLoginCt must
					// come back as a 32-bit integer or the cast throws.
					myUsers.failedLoginCt = (int)assignVar(dr["failedLoginCt"], "int");
				}
				if (dr["failedLoginDateTime"] != System.DBNull.Value)
				{
					myUsers.failedLoginDateTime = (DateTime?)assignVar(dr["failedLoginDateTime"], "DateTime?");
				}
				if (dr["firstName"] != System.DBNull.Value)
				{
					myUsers.firstName = (string)assignVar(dr["firstName"], "string");
				}
				if (dr["inactive"] != System.DBNull.Value)
				{
					myUsers.inactive = (bool)assignVar(dr["inactive"], "bool");
				}
				if (dr["isApprover"] != System.DBNull.Value)
				{
					myUsers.isApprover = (bool)assignVar(dr["isApprover"], "bool");
				}
				if (dr["isDocumentOwner"] != System.DBNull.Value)
				{
					myUsers.isDocumentOwner = (bool)assignVar(dr["isDocumentOwner"], "bool");
				}
				if (dr["isLoggedIn"] != System.DBNull.Value)
				{
					myUsers.isLoggedIn = (bool)assignVar(dr["isLoggedIn"], "bool");
				}
				if (dr["isReviewer"] != System.DBNull.Value)
				{
					myUsers.isReviewer = (bool)assignVar(dr["isReviewer"], "bool");
				}
				if (dr["languageCode"] != System.DBNull.Value)
				{
					myUsers.languageCode = (string)assignVar(dr["languageCode"], "string");
				}
				if (dr["lastName"] != System.DBNull.Value)
				{
					myUsers.lastName = (string)assignVar(dr["lastName"], "string");
				}
				if (dr["lastPasswordUpdated"] != System.DBNull.Value)
				{
					myUsers.lastPasswordUpdated = (DateTime?)assignVar(dr["lastPasswordUpdated"], "DateTime?");
				}
				if (dr["lockout"] != System.DBNull.Value)
				{
					myUsers.lockout = (bool)assignVar(dr["lockout"], "bool");
				}
				if (dr["loggedInSessionID"] != System.DBNull.Value)
				{
					myUsers.loggedInSessionID = (string)assignVar(dr["loggedInSessionID"], "string");
				}
				if (dr["loginDateTime"] != System.DBNull.Value)
				{
					myUsers.loginDateTime = (DateTime?)assignVar(dr["loginDateTime"], "DateTime?");
				}
				if (dr["manualInput"] != System.DBNull.Value)
				{
					myUsers.manualInput = (bool)assignVar(dr["manualInput"], "bool");
				}
				if (dr["middleName"] != System.DBNull.Value)
				{
					myUsers.middleName = (string)assignVar(dr["middleName"], "string");
				}
				if (dr["pageAccessDateTime"] != System.DBNull.Value)
				{
					myUsers.pageAccessDateTime = (DateTime?)assignVar(dr["pageAccessDateTime"], "DateTime?");
				}
				if (dr["password"] != System.DBNull.Value)
				{
					myUsers.password = (string)assignVar(dr["password"], "string");
				}
				if (dr["reminderEmailSent"] != System.DBNull.Value)
				{
					myUsers.reminderEmailSent = (DateTime?)assignVar(dr["reminderEmailSent"], "DateTime?");
				}
				if (dr["timeFormat"] != System.DBNull.Value)
				{
					myUsers.timeFormat = (string)assignVar(dr["timeFormat"], "string");
				}
				if (dr["timeZone"] != System.DBNull.Value)
				{
					myUsers.timeZone = (string)assignVar(dr["timeZone"], "string");
				}
				if (dr["titleChanged"] != System.DBNull.Value)
				{
					myUsers.titleChanged = (bool)assignVar(dr["titleChanged"], "bool");
				}
				if (dr["userID"] != System.DBNull.Value)
				{
					myUsers.userID = (int)assignVar(dr["userID"], "int");
				}
				if (dr["username"] != System.DBNull.Value)
				{
					myUsers.username = (string)assignVar(dr["username"], "string");
				}
                // Rows are added in the order the data set returns them, which follows
                // orderByField only when one was given.
                collectionItems.Add(myUsers);
            }
        }

        /// <summary>
        /// Returns the live list, so later loads keep adding to the list the caller already holds.
        /// </summary>
        public ArrayList getArrayList()
        {
            return collectionItems;
        }
    }
}
