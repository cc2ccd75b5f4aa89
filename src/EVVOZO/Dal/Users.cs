/*
 * Maps one row of the Users table onto an object that tracks which properties have been assigned.
 * Each public property setter stores its value and raises a matching flag, and those flags decide
 * what goes into the where clause when loading, the column list when inserting and the set list
 * when updating. loadData builds a where clause from the flagged properties, selects through
 * DB.getDataSet, copies the first row back through the same setters, and then clears every flag
 * with cleanVars so a freshly loaded object starts out unchanged. save inserts when isNew is true
 * and stores the returned int as userID, otherwise it updates the row matched by userID; both
 * paths end by clearing the flags.
 */
namespace EVVOZO.Dal
{
    using System;
    using System.Data;    

    /// <summary>
    /// One instance holds at most one row. Built with an id, it loads that row at once. Built
    /// empty, it can either be filled and saved as a new row or used as a query by example: set a
    /// few properties, then call loadData to fetch the first matching row.
    /// </summary>
    public class Users
    {
        /// <summary>
        /// Chooses between insert and update in save. The parameterless constructor sets it to
        /// true, assignClassVarsFromDataSet sets it from whether the select returned a row, and a
        /// successful insert sets it to false.
        /// </summary>
        private bool isNew;

        /// <summary>
        /// Every backing field below is paired with a Changed flag. A setter raises the flag even
        /// when the new value equals the old one, and only cleanVars lowers it, so a flag means
        /// "assigned since the last load or save", not "differs from the database".
        /// </summary>
        private bool _alwaysApprover;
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
		
        private System.Nullable<System.DateTime> _dateImported;
		private bool dateImportedChanged;
		
        private string _defaultFilter;
		private bool defaultFilterChanged;
		
        private string _defaultSort;
		private bool defaultSortChanged;
		
        private bool _deleted;
		private bool deletedChanged;
		
        private string _email;
		private bool emailChanged;
		
        /// <summary>
        /// Plain int, so it is written and matched without quoting, unlike the string fields, which
        /// go through DB.fixQuotes.
        /// </summary>
        private int _failedLoginCt;
		private bool failedLoginCtChanged;
		
        private System.Nullable<System.DateTime> _failedLoginDateTime;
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
		
        private System.Nullable<System.DateTime> _lastPasswordUpdated;
		private bool lastPasswordUpdatedChanged;
		
        private bool _lockout;
		private bool lockoutChanged;
		
        private string _loggedInSessionID;
		private bool loggedInSessionIDChanged;
		
        private System.Nullable<System.DateTime> _loginDateTime;
		private bool loginDateTimeChanged;
		
        private bool _manualInput;
		private bool manualInputChanged;
		
        private string _middleName;
		private bool middleNameChanged;
		
        private System.Nullable<System.DateTime> _pageAccessDateTime;
		private bool pageAccessDateTimeChanged;
		
        private string _password;
		private bool passwordChanged;
		
        private System.Nullable<System.DateTime> _reminderEmailSent;
		private bool reminderEmailSentChanged;
		
        private string _timeFormat;
		private bool timeFormatChanged;
		
        private string _timeZone;
		private bool timeZoneChanged;
		
        /// <summary>
        /// Backing field for the property named titleChanged; its own tracking flag is therefore
        /// titleChangedChanged.
        /// </summary>
        private bool _titleChanged;
		private bool titleChangedChanged;
		
        /// <summary>
        /// Row key. The update where clause and delete both read it, and a successful insert
        /// overwrites it with the value returned by DB.executeWithIdentity.
        /// </summary>
        private int _userID;
		private bool userIDChanged;
		
        private string _username;
		private bool usernameChanged;
		
	
		/// <summary>
		/// All properties follow this pattern: the setter stores the value and raises the flag, the
		/// getter returns the field. Bool properties are sent to SQL as 0 or 1 through
		/// Convert.ToInt32.
		/// </summary>
		public bool alwaysApprover
		{
			set
			{
				this._alwaysApprover = value;
				alwaysApproverChanged = true;
			}
			get
			{
				return this._alwaysApprover;
			}
		}
		public bool alwaysReviewer
		{
			set
			{
				this._alwaysReviewer = value;
				alwaysReviewerChanged = true;
			}
			get
			{
				return this._alwaysReviewer;
			}
		}
		public bool archived
		{
			set
			{
				this._archived = value;
				archivedChanged = true;
			}
			get
			{
				return this._archived;
			}
		}
		public string changePasswordAuthString
		{
			set
			{
				this._changePasswordAuthString = value;
				changePasswordAuthStringChanged = true;
			}
			get
			{
				return this._changePasswordAuthString;
			}
		}
		public string customUniqueID
		{
			set
			{
				this._customUniqueID = value;
				customUniqueIDChanged = true;
			}
			get
			{
				return this._customUniqueID;
			}
		}
		public string dateFormat
		{
			set
			{
				this._dateFormat = value;
				dateFormatChanged = true;
			}
			get
			{
				return this._dateFormat;
			}
		}
		/// <summary>
		/// Nullable date. When loading, it stays unassigned if the column is DBNull; if assignVar
		/// sees its sentinel text, it is assigned null and its flag is still raised until cleanVars
		/// runs.
		/// </summary>
		public Nullable<System.DateTime> dateImported
		{
			set
			{
				this._dateImported = value;
				dateImportedChanged = true;
			}
			get
			{
				return this._dateImported;
			}
		}
		public string defaultFilter
		{
			set
			{
				this._defaultFilter = value;
				defaultFilterChanged = true;
			}
			get
			{
				return this._defaultFilter;
			}
		}
		public string defaultSort
		{
			set
			{
				this._defaultSort = value;
				defaultSortChanged = true;
			}
			get
			{
				return this._defaultSort;
			}
		}
		public bool deleted
		{
			set
			{
				this._deleted = value;
				deletedChanged = true;
			}
			get
			{
				return this._deleted;
			}
		}
		public string email
		{
			set
			{
				this._email = value;
				emailChanged = true;
			}
			get
			{
				return this._email;
			}
		}
		/// <summary>
		/// Stored as an int. Loading casts the column value straight to int, so the column has to
		/// come back boxed as Int32.
		/// </summary>
		public int failedLoginCt
		{
			set
			{
				this._failedLoginCt = value;
				failedLoginCtChanged = true;
			}
			get
			{
				return this._failedLoginCt;
			}
		}
		public Nullable<System.DateTime> failedLoginDateTime
		{
			set
			{
				this._failedLoginDateTime = value;
				failedLoginDateTimeChanged = true;
			}
			get
			{
				return this._failedLoginDateTime;
			}
		}
		public string firstName
		{
			set
			{
				this._firstName = value;
				firstNameChanged = true;
			}
			get
			{
				return this._firstName;
			}
		}
		public bool inactive
		{
			set
			{
				this._inactive = value;
				inactiveChanged = true;
			}
			get
			{
				return this._inactive;
			}
		}
		public bool isApprover
		{
			set
			{
				this._isApprover = value;
				isApproverChanged = true;
			}
			get
			{
				return this._isApprover;
			}
		}
		public bool isDocumentOwner
		{
			set
			{
				this._isDocumentOwner = value;
				isDocumentOwnerChanged = true;
			}
			get
			{
				return this._isDocumentOwner;
			}
		}
		public bool isLoggedIn
		{
			set
			{
				this._isLoggedIn = value;
				isLoggedInChanged = true;
			}
			get
			{
				return this._isLoggedIn;
			}
		}
		public bool isReviewer
		{
			set
			{
				this._isReviewer = value;
				isReviewerChanged = true;
			}
			get
			{
				return this._isReviewer;
			}
		}
		public string languageCode
		{
			set
			{
				this._languageCode = value;
				languageCodeChanged = true;
			}
			get
			{
				return this._languageCode;
			}
		}
		public string lastName
		{
			set
			{
				this._lastName = value;
				lastNameChanged = true;
			}
			get
			{
				return this._lastName;
			}
		}
		public Nullable<System.DateTime> lastPasswordUpdated
		{
			set
			{
				this._lastPasswordUpdated = value;
				lastPasswordUpdatedChanged = true;
			}
			get
			{
				return this._lastPasswordUpdated;
			}
		}
		public bool lockout
		{
			set
			{
				this._lockout = value;
				lockoutChanged = true;
			}
			get
			{
				return this._lockout;
			}
		}
		public string loggedInSessionID
		{
			set
			{
				this._loggedInSessionID = value;
				loggedInSessionIDChanged = true;
			}
			get
			{
				return this._loggedInSessionID;
			}
		}
		public Nullable<System.DateTime> loginDateTime
		{
			set
			{
				this._loginDateTime = value;
				loginDateTimeChanged = true;
			}
			get
			{
				return this._loginDateTime;
			}
		}
		public bool manualInput
		{
			set
			{
				this._manualInput = value;
				manualInputChanged = true;
			}
			get
			{
				return this._manualInput;
			}
		}
		public string middleName
		{
			set
			{
				this._middleName = value;
				middleNameChanged = true;
			}
			get
			{
				return this._middleName;
			}
		}
		public Nullable<System.DateTime> pageAccessDateTime
		{
			set
			{
				this._pageAccessDateTime = value;
				pageAccessDateTimeChanged = true;
			}
			get
			{
				return this._pageAccessDateTime;
			}
		}
		/// <summary>
		/// Held and written exactly as assigned. Like the other string properties, it is matched in
		/// generateWhereClause through DB.fixQuotes when its flag is set.
		/// </summary>
		public string password
		{
			set
			{
				this._password = value;
				passwordChanged = true;
			}
			get
			{
				return this._password;
			}
		}
		public Nullable<System.DateTime> reminderEmailSent
		{
			set
			{
				this._reminderEmailSent = value;
				reminderEmailSentChanged = true;
			}
			get
			{
				return this._reminderEmailSent;
			}
		}
		public string timeFormat
		{
			set
			{
				this._timeFormat = value;
				timeFormatChanged = true;
			}
			get
			{
				return this._timeFormat;
			}
		}
		public string timeZone
		{
			set
			{
				this._timeZone = value;
				timeZoneChanged = true;
			}
			get
			{
				return this._timeZone;
			}
		}
		/// <summary>
		/// Reads and writes the backing field _titleChanged, and raises titleChangedChanged when
		/// set.
		/// </summary>
		public bool titleChanged
		{
			set
			{
				this._titleChanged = value;
				titleChangedChanged = true;
			}
			get
			{
				return this._titleChanged;
			}
		}
		/// <summary>
		/// Setting this raises userIDChanged. That puts the id into generateWhereClause and into
		/// the update set list, but the insert branch of save never adds it to the column list.
		/// </summary>
		public int userID
		{
			set
			{
				this._userID = value;
				userIDChanged = true;
			}
			get
			{
				return this._userID;
			}
		}
		/// <summary>
		/// Ordinary text property, handled like firstName and email in all three SQL builders.
		/// </summary>
		public string username
		{
			set
			{
				this._username = value;
				usernameChanged = true;
			}
			get
			{
				return this._username;
			}
		}
		

		/// <summary>
		/// Setting userID through the property raises userIDChanged, so loadData's where clause
		/// comes out as "Users.userID=N " and nothing else; for example, id 42 gives
		/// "Users.userID=42 ". After the load, isNew reflects whether row 42 exists.
		/// </summary>
		public Users(int userID)
		{
			this.userID = userID;
			this.loadData();
		} 
				
		/// <summary>
		/// No load happens here, and every flag starts false. Properties set afterwards feed either
		/// an insert on save or a where clause on loadData.
		/// </summary>
		public Users ()
		{ 
			isNew = true;
		} 		
        /// <summary>
        /// The where clause has to be built before assignClassVarsFromDataSet runs, because the
        /// assignments go through the setters and raise flags for every non-null column. cleanVars
        /// must come last so the object ends in the unchanged state. At least one property must be
        /// set beforehand, since the clause is built only from flagged properties.
        /// </summary>
        public void loadData( )
		{
			string whereClause = generateWhereClause();
			// The select list spells columns in PascalCase, while assignClassVarsFromDataSet reads
			// them in camelCase. DataRow lookup by name falls back to a case-insensitive match,
			// which is what lets those names line up.
			string sqlStatement = string.Format("select Users.AlwaysApprover,Users.AlwaysReviewer,Users.Archived,Users.ChangePasswordAuthString,Users.CustomUniqueID,Users.DateFormat,Users.DateImported,Users.DefaultFilter,Users.DefaultSort,Users.Deleted,Users.Email,Users.FailedLoginCt,Users.FailedLoginDateTime,Users.FirstName,Users.Inactive,Users.IsApprover,Users.IsDocumentOwner,Users.IsLoggedIn,Users.IsReviewer,Users.LanguageCode,Users.LastName,Users.LastPasswordUpdated,Users.Lockout,Users.LoggedInSessionID,Users.LoginDateTime,Users.ManualInput,Users.MiddleName,Users.PageAccessDateTime,Users.Password,Users.ReminderEmailSent,Users.TimeFormat,Users.TimeZone,Users.TitleChanged,Users.UserID,Users.Username from Users where {0}", whereClause);
			// The returned DataSet is read only through its table named "ds", and only its first
			// row is used even when the filter matches several rows.
			DataSet ds = DB.getDataSet(sqlStatement);
			assignClassVarsFromDataSet(ds);
			// Lowers the flags that the row assignment just raised, so a following save sends only
			// the properties the caller changes from here on.
			cleanVars();
		}
		
		/// <summary>
		/// Removes the row matching the current userID. isNew and the change flags are left as they
		/// are.
		/// </summary>
		public void delete ()
		{
			string sqlStatement = string.Format(@"delete from Users where  userID={0} " ,userID );
			DB.execute (sqlStatement);
		}
		
		/// <summary>
		/// Both branches write only the flagged properties, so unassigned fields never overwrite
		/// column values or defaults. At least one flag must be set for the column or set list to
		/// contain anything.
		/// </summary>
		public void save ()
		{
			// Insert path: the column names and the values are built in two parallel strings, each
			// entry ending with a comma, in the same fixed property order so the two lists stay
			// aligned.
			if (isNew)
			{
				
				string columns = "" ;
				string values="";
				// Bools become 0 or 1; for example, alwaysApprover = true adds "alwaysApprover,"
				// to columns and "1," to values.
				if (alwaysApproverChanged)
				{
					columns += @"alwaysApprover,";
					values += string.Format("{0},",Convert.ToInt32(alwaysApprover));
				}
				if (alwaysReviewerChanged)
				{
					columns += @"alwaysReviewer,";
					values += string.Format("{0},",Convert.ToInt32(alwaysReviewer));
				}
				if (archivedChanged)
				{
					columns += @"archived,";
					values += string.Format("{0},",Convert.ToInt32(archived));
				}
				if (changePasswordAuthStringChanged)
				{
					columns += @"changePasswordAuthString,";
					// Text values are passed through DB.fixQuotes and placed in the statement
					// exactly as it returns them, with no extra quotes added here.
					values += string.Format("{0},",DB.fixQuotes(changePasswordAuthString));
				}
				if (customUniqueIDChanged)
				{
					columns += @"customUniqueID,";
					values += string.Format("{0},",DB.fixQuotes(customUniqueID));
				}
				if (dateFormatChanged)
				{
					columns += @"dateFormat,";
					values += string.Format("{0},",DB.fixQuotes(dateFormat));
				}
				if (dateImportedChanged)
				{
					columns += @"dateImported,";
					// Dates go through DB.getDateFormat, and the text it returns is inserted as
					// is.
					values += string.Format("{0},",DB.getDateFormat(dateImported));
				}
				if (defaultFilterChanged)
				{
					columns += @"defaultFilter,";
					values += string.Format("{0},",DB.fixQuotes(defaultFilter));
				}
				if (defaultSortChanged)
				{
					columns += @"defaultSort,";
					values += string.Format("{0},",DB.fixQuotes(defaultSort));
				}
				if (deletedChanged)
				{
					columns += @"deleted,";
					values += string.Format("{0},",Convert.ToInt32(deleted));
				}
				if (emailChanged)
				{
					columns += @"email,";
					values += string.Format("{0},",DB.fixQuotes(email));
				}
				if (failedLoginCtChanged)
				{
					columns += @"failedLoginCt,";
					// failedLoginCt is already an int, so Convert.ToInt32 returns it unchanged.
					values += string.Format("{0},",Convert.ToInt32(failedLoginCt));
				}
				if (failedLoginDateTimeChanged)
				{
					columns += @"failedLoginDateTime,";
					values += string.Format("{0},",DB.getDateFormat(failedLoginDateTime));
				}
				if (firstNameChanged)
				{
					columns += @"firstName,";
					values += string.Format("{0},",DB.fixQuotes(firstName));
				}
				if (inactiveChanged)
				{
					columns += @"inactive,";
					values += string.Format("{0},",Convert.ToInt32(inactive));
				}
				if (isApproverChanged)
				{
					columns += @"isApprover,";
					values += string.Format("{0},",Convert.ToInt32(isApprover));
				}
				if (isDocumentOwnerChanged)
				{
					columns += @"isDocumentOwner,";
					values += string.Format("{0},",Convert.ToInt32(isDocumentOwner));
				}
				if (isLoggedInChanged)
				{
					columns += @"isLoggedIn,";
					values += string.Format("{0},",Convert.ToInt32(isLoggedIn));
				}
				if (isReviewerChanged)
				{
					columns += @"isReviewer,";
					values += string.Format("{0},",Convert.ToInt32(isReviewer));
				}
				if (languageCodeChanged)
				{
					columns += @"languageCode,";
					values += string.Format("{0},",DB.fixQuotes(languageCode));
				}
				if (lastNameChanged)
				{
					columns += @"lastName,";
					values += string.Format("{0},",DB.fixQuotes(lastName));
				}
				if (lastPasswordUpdatedChanged)
				{
					columns += @"lastPasswordUpdated,";
					values += string.Format("{0},",DB.getDateFormat(lastPasswordUpdated));
				}
				if (lockoutChanged)
				{
					columns += @"lockout,";
					values += string.Format("{0},",Convert.ToInt32(lockout));
				}
				if (loggedInSessionIDChanged)
				{
					columns += @"loggedInSessionID,";
					values += string.Format("{0},",DB.fixQuotes(loggedInSessionID));
				}
				if (loginDateTimeChanged)
				{
					columns += @"loginDateTime,";
					values += string.Format("{0},",DB.getDateFormat(loginDateTime));
				}
				if (manualInputChanged)
				{
					columns += @"manualInput,";
					values += string.Format("{0},",Convert.ToInt32(manualInput));
				}
				if (middleNameChanged)
				{
					columns += @"middleName,";
					values += string.Format("{0},",DB.fixQuotes(middleName));
				}
				if (pageAccessDateTimeChanged)
				{
					columns += @"pageAccessDateTime,";
					values += string.Format("{0},",DB.getDateFormat(pageAccessDateTime));
				}
				if (passwordChanged)
				{
					columns += @"password,";
					values += string.Format("{0},",DB.fixQuotes(password));
				}
				if (reminderEmailSentChanged)
				{
					columns += @"reminderEmailSent,";
					values += string.Format("{0},",DB.getDateFormat(reminderEmailSent));
				}
				if (timeFormatChanged)
				{
					columns += @"timeFormat,";
					values += string.Format("{0},",DB.fixQuotes(timeFormat));
				}
				if (timeZoneChanged)
				{
					columns += @"timeZone,";
					values += string.Format("{0},",DB.fixQuotes(timeZone));
				}
				if (titleChangedChanged)
				{
					columns += @"titleChanged,";
					values += string.Format("{0},",Convert.ToInt32(titleChanged));
				}
				if (usernameChanged)
				{
					columns += @"username,";
					values += string.Format("{0},",DB.fixQuotes(username));
				}
				// Trim only strips commas at either end, which removes the last trailing one. For
				// example, "email,firstName," becomes "email,firstName".
				columns = columns.Trim(new char[] {','});
				values = values.Trim(new char[] {','});
				string sqlStatement = string.Format("insert into Users ({0}) values ({1}) ",columns,values);
				// The int returned by DB.executeWithIdentity becomes userID. This assignment goes
				// through the setter and raises userIDChanged, which is one reason cleanVars has
				// to follow it.
				userID = DB.executeWithIdentity(sqlStatement);
				// If the flags were not cleared here, the next save would repeat every inserted
				// column in its set list, along with userID.
				cleanVars();
				// Later saves on this instance take the update branch and target the userID
				// assigned just above.
				isNew = false;
			}
			else
			{
				
				// Update path: each flagged property adds a "column=value," pair in the same order
				// as the insert branch, with the same value conversions.
				string setStatement = "";
				if (alwaysApproverChanged)
				{
					setStatement += string.Format(@"alwaysApprover={0},",Convert.ToInt32(alwaysApprover));
				}
				if (alwaysReviewerChanged)
				{
					setStatement += string.Format(@"alwaysReviewer={0},",Convert.ToInt32(alwaysReviewer));
				}
				if (archivedChanged)
				{
					setStatement += string.Format(@"archived={0},",Convert.ToInt32(archived));
				}
				if (changePasswordAuthStringChanged)
				{
					setStatement += string.Format(@"changePasswordAuthString={0},",DB.fixQuotes(changePasswordAuthString));
				}
				if (customUniqueIDChanged)
				{
					setStatement += string.Format(@"customUniqueID={0},",DB.fixQuotes(customUniqueID));
				}
				if (dateFormatChanged)
				{
					setStatement += string.Format(@"dateFormat={0},",DB.fixQuotes(dateFormat));
				}
				if (dateImportedChanged)
				{
					setStatement += string.Format(@"dateImported={0},",DB.getDateFormat(dateImported));
				}
				if (defaultFilterChanged)
				{
					setStatement += string.Format(@"defaultFilter={0},",DB.fixQuotes(defaultFilter));
				}
				if (defaultSortChanged)
				{
					setStatement += string.Format(@"defaultSort={0},",DB.fixQuotes(defaultSort));
				}
				if (deletedChanged)
				{
					setStatement += string.Format(@"deleted={0},",Convert.ToInt32(deleted));
				}
				if (emailChanged)
				{
					setStatement += string.Format(@"email={0},",DB.fixQuotes(email));
				}
				if (failedLoginCtChanged)
				{
					// The int goes in through its default string formatting; for example, 3 gives
					// "failedLoginCt=3,".
					setStatement += string.Format(@"failedLoginCt={0},",failedLoginCt);
				}
				if (failedLoginDateTimeChanged)
				{
					setStatement += string.Format(@"failedLoginDateTime={0},",DB.getDateFormat(failedLoginDateTime));
				}
				if (firstNameChanged)
				{
					setStatement += string.Format(@"firstName={0},",DB.fixQuotes(firstName));
				}
				if (inactiveChanged)
				{
					setStatement += string.Format(@"inactive={0},",Convert.ToInt32(inactive));
				}
				if (isApproverChanged)
				{
					setStatement += string.Format(@"isApprover={0},",Convert.ToInt32(isApprover));
				}
				if (isDocumentOwnerChanged)
				{
					setStatement += string.Format(@"isDocumentOwner={0},",Convert.ToInt32(isDocumentOwner));
				}
				if (isLoggedInChanged)
				{
					setStatement += string.Format(@"isLoggedIn={0},",Convert.ToInt32(isLoggedIn));
				}
				if (isReviewerChanged)
				{
					setStatement += string.Format(@"isReviewer={0},",Convert.ToInt32(isReviewer));
				}
				if (languageCodeChanged)
				{
					setStatement += string.Format(@"languageCode={0},",DB.fixQuotes(languageCode));
				}
				if (lastNameChanged)
				{
					setStatement += string.Format(@"lastName={0},",DB.fixQuotes(lastName));
				}
				if (lastPasswordUpdatedChanged)
				{
					setStatement += string.Format(@"lastPasswordUpdated={0},",DB.getDateFormat(lastPasswordUpdated));
				}
				if (lockoutChanged)
				{
					setStatement += string.Format(@"lockout={0},",Convert.ToInt32(lockout));
				}
				if (loggedInSessionIDChanged)
				{
					setStatement += string.Format(@"loggedInSessionID={0},",DB.fixQuotes(loggedInSessionID));
				}
				if (loginDateTimeChanged)
				{
					setStatement += string.Format(@"loginDateTime={0},",DB.getDateFormat(loginDateTime));
				}
				if (manualInputChanged)
				{
					setStatement += string.Format(@"manualInput={0},",Convert.ToInt32(manualInput));
				}
				if (middleNameChanged)
				{
					setStatement += string.Format(@"middleName={0},",DB.fixQuotes(middleName));
				}
				if (pageAccessDateTimeChanged)
				{
					setStatement += string.Format(@"pageAccessDateTime={0},",DB.getDateFormat(pageAccessDateTime));
				}
				if (passwordChanged)
				{
					setStatement += string.Format(@"password={0},",DB.fixQuotes(password));
				}
				if (reminderEmailSentChanged)
				{
					setStatement += string.Format(@"reminderEmailSent={0},",DB.getDateFormat(reminderEmailSent));
				}
				if (timeFormatChanged)
				{
					setStatement += string.Format(@"timeFormat={0},",DB.fixQuotes(timeFormat));
				}
				if (timeZoneChanged)
				{
					setStatement += string.Format(@"timeZone={0},",DB.fixQuotes(timeZone));
				}
				if (titleChangedChanged)
				{
					setStatement += string.Format(@"titleChanged={0},",Convert.ToInt32(titleChanged));
				}
				// Present only in the update branch. The where clause below is built from the same
				// current userID, after any reassignment.
				if (userIDChanged)
				{
					setStatement += string.Format(@"userID={0},",userID);
				}
				if (usernameChanged)
				{
					setStatement += string.Format(@"username={0},",DB.fixQuotes(username));
				}
				// Drops the trailing comma. For example, "email='x',lockout=1," becomes
				// "email='x',lockout=1".
				setStatement = setStatement.Trim(new char[] {','});
				string sqlStatement = string.Format(@"update Users set {0} ",setStatement);
				// The row is targeted by userID alone, whatever other properties were flagged.
				string whereClause = string.Format("userID={0} ",userID);
				DB.execute(string.Format("{0} where {1}",sqlStatement,whereClause));
				// Clears the flags after the statement runs, so a repeated save sends only
				// properties assigned after this point.
				cleanVars();
			}
		}
		
		/// <summary>
		/// Lowers every Changed flag, including userIDChanged, while keeping the field values. Any
		/// new property needs its flag reset added here as well, or it will stay dirty after loads
		/// and saves.
		/// </summary>
		private void cleanVars()
		{
			 alwaysApproverChanged = false; 
			 alwaysReviewerChanged = false; 
			 archivedChanged = false; 
			 changePasswordAuthStringChanged = false; 
			 customUniqueIDChanged = false; 
			 dateFormatChanged = false; 
			 dateImportedChanged = false; 
			 defaultFilterChanged = false; 
			 defaultSortChanged = false; 
			 deletedChanged = false; 
			 emailChanged = false; 
			 failedLoginCtChanged = false; 
			 failedLoginDateTimeChanged = false; 
			 firstNameChanged = false; 
			 inactiveChanged = false; 
			 isApproverChanged = false; 
			 isDocumentOwnerChanged = false; 
			 isLoggedInChanged = false; 
			 isReviewerChanged = false; 
			 languageCodeChanged = false; 
			 lastNameChanged = false; 
			 lastPasswordUpdatedChanged = false; 
			 lockoutChanged = false; 
			 loggedInSessionIDChanged = false; 
			 loginDateTimeChanged = false; 
			 manualInputChanged = false; 
			 middleNameChanged = false; 
			 pageAccessDateTimeChanged = false; 
			 passwordChanged = false; 
			 reminderEmailSentChanged = false; 
			 timeFormatChanged = false; 
			 timeZoneChanged = false; 
			 titleChangedChanged = false; 
			 userIDChanged = false; 
			 usernameChanged = false; 
		}
		
		/// <summary>
		/// Builds a conjunction of equality tests, one for each flagged property, in declaration
		/// order. Each term ends with "and ", and the last one is cut off at the end.
		/// </summary>
		private string generateWhereClause()
		{
			string whereClause = "";
			if (alwaysApproverChanged)
			{
				// A false bool also matches NULL, because the generated SQL includes "is null" in
				// that case. A true bool matches only 1.
				if (alwaysApprover == false) // if look for false, then also look for nulls
				{
					// For example, alwaysApprover = false adds "( Users.alwaysApprover=0 or
					// Users.alwaysApprover is null ) and ".
					whereClause += string.Format("( Users.alwaysApprover={0} or Users.alwaysApprover is null ) and ",Convert.ToInt32(alwaysApprover));
				}
				else
				{
					whereClause += string.Format("Users.alwaysApprover={0} and ",Convert.ToInt32(alwaysApprover));
				}
			}
			if (alwaysReviewerChanged)
			{
				if (alwaysReviewer == false) // if look for false, then also look for nulls
				{
					whereClause += string.Format("( Users.alwaysReviewer={0} or Users.alwaysReviewer is null ) and ",Convert.ToInt32(alwaysReviewer));
				}
				else
				{
					whereClause += string.Format("Users.alwaysReviewer={0} and ",Convert.ToInt32(alwaysReviewer));
				}
			}
			if (archivedChanged)
			{
				if (archived == false) // if look for false, then also look for nulls
				{
					whereClause += string.Format("( Users.archived={0} or Users.archived is null ) and ",Convert.ToInt32(archived));
				}
				else
				{
					whereClause += string.Format("Users.archived={0} and ",Convert.ToInt32(archived));
				}
			}
			// String terms compare equality with the value returned by DB.fixQuotes. Unlike the
			// bool terms, they get no null alternative.
			if (changePasswordAuthStringChanged)
			{
				whereClause  += string.Format("Users.changePasswordAuthString={0} and ",DB.fixQuotes(changePasswordAuthString) );
			}
			if (customUniqueIDChanged)
			{
				whereClause  += string.Format("Users.customUniqueID={0} and ",DB.fixQuotes(customUniqueID) );
			}
			if (dateFormatChanged)
			{
				whereClause  += string.Format("Users.dateFormat={0} and ",DB.fixQuotes(dateFormat) );
			}
			if (dateImportedChanged)
			{
				// Dates are compared for exact equality with the text from DB.getDateFormat.
				whereClause   += string.Format("Users.dateImported={0} and ",DB.getDateFormat( dateImported ) );
			}
			if (defaultFilterChanged)
			{
				whereClause  += string.Format("Users.defaultFilter={0} and ",DB.fixQuotes(defaultFilter) );
			}
			if (defaultSortChanged)
			{
				whereClause  += string.Format("Users.defaultSort={0} and ",DB.fixQuotes(defaultSort) );
			}
			if (deletedChanged)
			{
				if (deleted == false) // if look for false, then also look for nulls
				{
					whereClause += string.Format("( Users.deleted={0} or Users.deleted is null ) and ",Convert.ToInt32(deleted));
				}
				else
				{
					whereClause += string.Format("Users.deleted={0} and ",Convert.ToInt32(deleted));
				}
			}
			if (emailChanged)
			{
				whereClause  += string.Format("Users.email={0} and ",DB.fixQuotes(email) );
			}
			// Ints are formatted without conversion, giving terms such as "Users.failedLoginCt=0
			// and ".
			if (failedLoginCtChanged)
			{
				whereClause   += string.Format("Users.failedLoginCt={0} and ",failedLoginCt );
			}
			if (failedLoginDateTimeChanged)
			{
				whereClause   += string.Format("Users.failedLoginDateTime={0} and ",DB.getDateFormat( failedLoginDateTime ) );
			}
			if (firstNameChanged)
			{
				whereClause  += string.Format("Users.firstName={0} and ",DB.fixQuotes(firstName) );
			}
			if (inactiveChanged)
			{
				if (inactive == false) // if look for false, then also look for nulls
				{
					whereClause += string.Format("( Users.inactive={0} or Users.inactive is null ) and ",Convert.ToInt32(inactive));
				}
				else
				{
					whereClause += string.Format("Users.inactive={0} and ",Convert.ToInt32(inactive));
				}
			}
			if (isApproverChanged)
			{
				if (isApprover == false) // if look for false, then also look for nulls
				{
					whereClause += string.Format("( Users.isApprover={0} or Users.isApprover is null ) and ",Convert.ToInt32(isApprover));
				}
				else
				{
					whereClause += string.Format("Users.isApprover={0} and ",Convert.ToInt32(isApprover));
				}
			}
			if (isDocumentOwnerChanged)
			{
				if (isDocumentOwner == false) // if look for false, then also look for nulls
				{
					whereClause += string.Format("( Users.isDocumentOwner={0} or Users.isDocumentOwner is null ) and ",Convert.ToInt32(isDocumentOwner));
				}
				else
				{
					whereClause += string.Format("Users.isDocumentOwner={0} and ",Convert.ToInt32(isDocumentOwner));
				}
			}
			if (isLoggedInChanged)
			{
				if (isLoggedIn == false) // if look for false, then also look for nulls
				{
					whereClause += string.Format("( Users.isLoggedIn={0} or Users.isLoggedIn is null ) and ",Convert.ToInt32(isLoggedIn));
				}
				else
				{
					whereClause += string.Format("Users.isLoggedIn={0} and ",Convert.ToInt32(isLoggedIn));
				}
			}
			if (isReviewerChanged)
			{
				if (isReviewer == false) // if look for false, then also look for nulls
				{
					whereClause += string.Format("( Users.isReviewer={0} or Users.isReviewer is null ) and ",Convert.ToInt32(isReviewer));
				}
				else
				{
					whereClause += string.Format("Users.isReviewer={0} and ",Convert.ToInt32(isReviewer));
				}
			}
			if (languageCodeChanged)
			{
				whereClause  += string.Format("Users.languageCode={0} and ",DB.fixQuotes(languageCode) );
			}
			if (lastNameChanged)
			{
				whereClause  += string.Format("Users.lastName={0} and ",DB.fixQuotes(lastName) );
			}
			if (lastPasswordUpdatedChanged)
			{
				whereClause   += string.Format("Users.lastPasswordUpdated={0} and ",DB.getDateFormat( lastPasswordUpdated ) );
			}
			if (lockoutChanged)
			{
				if (lockout == false) // if look for false, then also look for nulls
				{
					whereClause += string.Format("( Users.lockout={0} or Users.lockout is null ) and ",Convert.ToInt32(lockout));
				}
				else
				{
					whereClause += string.Format("Users.lockout={0} and ",Convert.ToInt32(lockout));
				}
			}
			if (loggedInSessionIDChanged)
			{
				whereClause  += string.Format("Users.loggedInSessionID={0} and ",DB.fixQuotes(loggedInSessionID) );
			}
			if (loginDateTimeChanged)
			{
				whereClause   += string.Format("Users.loginDateTime={0} and ",DB.getDateFormat( loginDateTime ) );
			}
			if (manualInputChanged)
			{
				if (manualInput == false) // if look for false, then also look for nulls
				{
					whereClause += string.Format("( Users.manualInput={0} or Users.manualInput is null ) and ",Convert.ToInt32(manualInput));
				}
				else
				{
					whereClause += string.Format("Users.manualInput={0} and ",Convert.ToInt32(manualInput));
				}
			}
			if (middleNameChanged)
			{
				whereClause  += string.Format("Users.middleName={0} and ",DB.fixQuotes(middleName) );
			}
			if (pageAccessDateTimeChanged)
			{
				whereClause   += string.Format("Users.pageAccessDateTime={0} and ",DB.getDateFormat( pageAccessDateTime ) );
			}
			if (passwordChanged)
			{
				whereClause  += string.Format("Users.password={0} and ",DB.fixQuotes(password) );
			}
			if (reminderEmailSentChanged)
			{
				whereClause   += string.Format("Users.reminderEmailSent={0} and ",DB.getDateFormat( reminderEmailSent ) );
			}
			if (timeFormatChanged)
			{
				whereClause  += string.Format("Users.timeFormat={0} and ",DB.fixQuotes(timeFormat) );
			}
			if (timeZoneChanged)
			{
				whereClause  += string.Format("Users.timeZone={0} and ",DB.fixQuotes(timeZone) );
			}
			if (titleChangedChanged)
			{
				if (titleChanged == false) // if look for false, then also look for nulls
				{
					whereClause += string.Format("( Users.titleChanged={0} or Users.titleChanged is null ) and ",Convert.ToInt32(titleChanged));
				}
				else
				{
					whereClause += string.Format("Users.titleChanged={0} and ",Convert.ToInt32(titleChanged));
				}
			}
			// This is the term the Users(int) constructor relies on. Since cleanVars clears it
			// after each load, a later loadData on the same instance needs userID or another
			// property set again.
			if (userIDChanged)
			{
				whereClause  += string.Format("Users.userID={0} and ",userID );
			}
			if (usernameChanged)
			{
				whereClause  += string.Format("Users.username={0} and ",DB.fixQuotes(username) );
			}
			// The check leaves an empty clause as is. Otherwise it removes the last four
			// characters, "and ", so "Users.userID=5 and " becomes "Users.userID=5 " and keeps its
			// trailing space.
			if (whereClause.Length > 4)
			{
				whereClause = whereClause.Substring(0,whereClause.Length-4);
			}
			// Returned without a leading "where"; loadData adds that keyword.
			return whereClause;
		}

		/// <summary>
		/// Converts one raw column value according to a type tag. Callers check for DBNull before
		/// calling, so fromValue is never DBNull here, and they cast the returned object to the
		/// property's type.
		/// </summary>
		private object assignVar(object fromValue, string expectedType)
		{
			object returnValue = null;
			switch (expectedType)
			{
				case "bool":
					// Accepts "1" or any casing of "true" as true, and treats everything else as
					// false. A boolean column whose ToString gives "True" lowers to "true" and
					// becomes true; an int column 0 gives "0" and becomes false.
					if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
						returnValue = true;
					else
						returnValue = false;
					break;
				case "DateTime?":
					// This exact text maps to null instead of being parsed. Any other text goes
					// through DateTime.Parse.
					if(fromValue.ToString() == "0/0/0000 0:00:00 AM")
					{
						returnValue = null;
					}
					else
					{
						// Parses the value's ToString output with DateTime.Parse under the current
						// culture, so the text has to be in a form that culture accepts; otherwise
						// Parse throws.
						returnValue = DateTime.Parse(fromValue.ToString());
					}
					break;
				// Used for the "string" and "int" tags. The object is returned unconverted, so the
				// caller's cast succeeds only if the column already holds a string or a boxed
				// Int32.
				default:
					returnValue = fromValue;
					break;
			}
			return returnValue;
		}

		/// <summary>
		/// Copies the first row of table "ds" into the properties through their setters, which
		/// raises each assigned flag until loadData calls cleanVars.
		/// </summary>
		private void assignClassVarsFromDataSet(DataSet ds)
		{
			// Zero rows means no match, so the object is marked new and its fields stay as they
			// were, including any search values the caller set.
			if (ds.Tables["ds"].Rows.Count > 0)
			{
				isNew = false;
				// Each column is copied only when it is not DBNull. A NULL column leaves the field
				// untouched rather than resetting it, so a search value set before the load can
				// survive a NULL column.
				if (ds.Tables["ds"].Rows[0]["alwaysApprover"] != System.DBNull.Value)
				{
					this.alwaysApprover = (bool)assignVar(ds.Tables["ds"].Rows[0]["alwaysApprover"],"bool");
				}
				if (ds.Tables["ds"].Rows[0]["alwaysReviewer"] != System.DBNull.Value)
				{
					this.alwaysReviewer = (bool)assignVar(ds.Tables["ds"].Rows[0]["alwaysReviewer"],"bool");
				}
				if (ds.Tables["ds"].Rows[0]["archived"] != System.DBNull.Value)
				{
					this.archived = (bool)assignVar(ds.Tables["ds"].Rows[0]["archived"],"bool");
				}
				if (ds.Tables["ds"].Rows[0]["changePasswordAuthString"] != System.DBNull.Value)
				{
					this.changePasswordAuthString = (string)assignVar(ds.Tables["ds"].Rows[0]["changePasswordAuthString"],"string");
				}
				if (ds.Tables["ds"].Rows[0]["customUniqueID"] != System.DBNull.Value)
				{
					this.customUniqueID = (string)assignVar(ds.Tables["ds"].Rows[0]["customUniqueID"],"string");
				}
				if (ds.Tables["ds"].Rows[0]["dateFormat"] != System.DBNull.Value)
				{
					this.dateFormat = (string)assignVar(ds.Tables["ds"].Rows[0]["dateFormat"],"string");
				}
				if (ds.Tables["ds"].Rows[0]["dateImported"] != System.DBNull.Value)
				{
					this.dateImported = (Nullable<System.DateTime>)assignVar(ds.Tables["ds"].Rows[0]["dateImported"],"DateTime?");
				}
				if (ds.Tables["ds"].Rows[0]["defaultFilter"] != System.DBNull.Value)
				{
					this.defaultFilter = (string)assignVar(ds.Tables["ds"].Rows[0]["defaultFilter"],"string");
				}
				if (ds.Tables["ds"].Rows[0]["defaultSort"] != System.DBNull.Value)
				{
					this.defaultSort = (string)assignVar(ds.Tables["ds"].Rows[0]["defaultSort"],"string");
				}
				if (ds.Tables["ds"].Rows[0]["deleted"] != System.DBNull.Value)
				{
					this.deleted = (bool)assignVar(ds.Tables["ds"].Rows[0]["deleted"],"bool");
				}
				if (ds.Tables["ds"].Rows[0]["email"] != System.DBNull.Value)
				{
					this.email = (string)assignVar(ds.Tables["ds"].Rows[0]["email"],"string");
				}
				if (ds.Tables["ds"].Rows[0]["failedLoginCt"] != System.DBNull.Value)
				{
					// Unboxes the raw value directly to int. A column that comes back as a
					// different numeric type fails this cast.
					this.failedLoginCt = (int)assignVar(ds.Tables["ds"].Rows[0]["failedLoginCt"],"int");
				}
				if (ds.Tables["ds"].Rows[0]["failedLoginDateTime"] != System.DBNull.Value)
				{
					this.failedLoginDateTime = (Nullable<System.DateTime>)assignVar(ds.Tables["ds"].Rows[0]["failedLoginDateTime"],"DateTime?");
				}
				if (ds.Tables["ds"].Rows[0]["firstName"] != System.DBNull.Value)
				{
					this.firstName = (string)assignVar(ds.Tables["ds"].Rows[0]["firstName"],"string");
				}
				if (ds.Tables["ds"].Rows[0]["inactive"] != System.DBNull.Value)
				{
					this.inactive = (bool)assignVar(ds.Tables["ds"].Rows[0]["inactive"],"bool");
				}
				if (ds.Tables["ds"].Rows[0]["isApprover"] != System.DBNull.Value)
				{
					this.isApprover = (bool)assignVar(ds.Tables["ds"].Rows[0]["isApprover"],"bool");
				}
				if (ds.Tables["ds"].Rows[0]["isDocumentOwner"] != System.DBNull.Value)
				{
					this.isDocumentOwner = (bool)assignVar(ds.Tables["ds"].Rows[0]["isDocumentOwner"],"bool");
				}
				if (ds.Tables["ds"].Rows[0]["isLoggedIn"] != System.DBNull.Value)
				{
					this.isLoggedIn = (bool)assignVar(ds.Tables["ds"].Rows[0]["isLoggedIn"],"bool");
				}
				if (ds.Tables["ds"].Rows[0]["isReviewer"] != System.DBNull.Value)
				{
					this.isReviewer = (bool)assignVar(ds.Tables["ds"].Rows[0]["isReviewer"],"bool");
				}
				if (ds.Tables["ds"].Rows[0]["languageCode"] != System.DBNull.Value)
				{
					this.languageCode = (string)assignVar(ds.Tables["ds"].Rows[0]["languageCode"],"string");
				}
				if (ds.Tables["ds"].Rows[0]["lastName"] != System.DBNull.Value)
				{
					this.lastName = (string)assignVar(ds.Tables["ds"].Rows[0]["lastName"],"string");
				}
				if (ds.Tables["ds"].Rows[0]["lastPasswordUpdated"] != System.DBNull.Value)
				{
					this.lastPasswordUpdated = (Nullable<System.DateTime>)assignVar(ds.Tables["ds"].Rows[0]["lastPasswordUpdated"],"DateTime?");
				}
				if (ds.Tables["ds"].Rows[0]["lockout"] != System.DBNull.Value)
				{
					this.lockout = (bool)assignVar(ds.Tables["ds"].Rows[0]["lockout"],"bool");
				}
				if (ds.Tables["ds"].Rows[0]["loggedInSessionID"] != System.DBNull.Value)
				{
					this.loggedInSessionID = (string)assignVar(ds.Tables["ds"].Rows[0]["loggedInSessionID"],"string");
				}
				if (ds.Tables["ds"].Rows[0]["loginDateTime"] != System.DBNull.Value)
				{
					this.loginDateTime = (Nullable<System.DateTime>)assignVar(ds.Tables["ds"].Rows[0]["loginDateTime"],"DateTime?");
				}
				if (ds.Tables["ds"].Rows[0]["manualInput"] != System.DBNull.Value)
				{
					this.manualInput = (bool)assignVar(ds.Tables["ds"].Rows[0]["manualInput"],"bool");
				}
				if (ds.Tables["ds"].Rows[0]["middleName"] != System.DBNull.Value)
				{
					this.middleName = (string)assignVar(ds.Tables["ds"].Rows[0]["middleName"],"string");
				}
				if (ds.Tables["ds"].Rows[0]["pageAccessDateTime"] != System.DBNull.Value)
				{
					this.pageAccessDateTime = (Nullable<System.DateTime>)assignVar(ds.Tables["ds"].Rows[0]["pageAccessDateTime"],"DateTime?");
				}
				if (ds.Tables["ds"].Rows[0]["password"] != System.DBNull.Value)
				{
					this.password = (string)assignVar(ds.Tables["ds"].Rows[0]["password"],"string");
				}
				if (ds.Tables["ds"].Rows[0]["reminderEmailSent"] != System.DBNull.Value)
				{
					this.reminderEmailSent = (Nullable<System.DateTime>)assignVar(ds.Tables["ds"].Rows[0]["reminderEmailSent"],"DateTime?");
				}
				if (ds.Tables["ds"].Rows[0]["timeFormat"] != System.DBNull.Value)
				{
					this.timeFormat = (string)assignVar(ds.Tables["ds"].Rows[0]["timeFormat"],"string");
				}
				if (ds.Tables["ds"].Rows[0]["timeZone"] != System.DBNull.Value)
				{
					this.timeZone = (string)assignVar(ds.Tables["ds"].Rows[0]["timeZone"],"string");
				}
				if (ds.Tables["ds"].Rows[0]["titleChanged"] != System.DBNull.Value)
				{
					this.titleChanged = (bool)assignVar(ds.Tables["ds"].Rows[0]["titleChanged"],"bool");
				}
				// Reassigns userID from the row. For the Users(int) constructor this is the same
				// id that was searched for; for a query by example it fills in the matched row's
				// key.
				if (ds.Tables["ds"].Rows[0]["userID"] != System.DBNull.Value)
				{
					this.userID = (int)assignVar(ds.Tables["ds"].Rows[0]["userID"],"int");
				}
				if (ds.Tables["ds"].Rows[0]["username"] != System.DBNull.Value)
				{
					this.username = (string)assignVar(ds.Tables["ds"].Rows[0]["username"],"string");
				}
			}
			else
			{
				// Setting isNew to true lets a later save insert instead of update, even when the
				// instance was built with an id that matched no row.
				isNew = true;
			}
		}
		

    }
}
