/*
 * Loads rows from an inner join of the CustomArrangeBy and Users tables, filtered by example.
 * Callers set any of the prefixed properties; each setter writes into one of two private template
 * objects and raises a matching flag. loadData turns every flagged field into an equality test in
 * a where clause, checks and appends an optional order by list, and runs the query through
 * DB.getDataSet. It copies each returned row into a new CustomArrangeBy_Users_UserID object in an
 * ArrayList, which getArrayList returns. The call order is: set filter properties, call loadData,
 * then read getArrayList.
 */
using System;
using System.Collections;
using System.Data;
using System.Text.RegularExpressions;
namespace EVVOZO.Dal{
	/// <summary>
	/// CustomArrangeBy_Users_UserID_Collections class is used to store a collection of CustomArrangeBy and Users objects
	/// </summary>
	public class CustomArrangeBy_Users_UserID_Collections { 
	
	
		#region Attributes	
		/// <summary>
		/// One flag per exposed column, raised by that property's setter and never cleared anywhere
		/// in this class. loadData adds a condition only for fields whose flag is true. Assigning a
		/// property its default value therefore still filters on it. A flag, once raised, keeps
		/// filtering on every later loadData call made on the same instance.
		/// </summary>
		private	bool	CustomArrangeBy_customArrangeByIDChanged=false;
		private	bool	CustomArrangeBy_givenNameChanged=false;
		private	bool	CustomArrangeBy_level1Changed=false;
		private	bool	CustomArrangeBy_level2Changed=false;
		private	bool	CustomArrangeBy_level3Changed=false;
		private	bool	CustomArrangeBy_userIDChanged=false;
		/// <summary>
		/// Flags for the Users columns. For the bool columns among them, a false value filters as
		/// false-or-null instead of strict equality, as built in loadData.
		/// </summary>
		private	bool	Users_alwaysApproverChanged=false;
		private	bool	Users_alwaysReviewerChanged=false;
		private	bool	Users_archivedChanged=false;
		private	bool	Users_changePasswordAuthStringChanged=false;
		private	bool	Users_customUniqueIDChanged=false;
		private	bool	Users_dateFormatChanged=false;
		private	bool	Users_dateImportedChanged=false;
		private	bool	Users_defaultFilterChanged=false;
		private	bool	Users_defaultSortChanged=false;
		private	bool	Users_deletedChanged=false;
		private	bool	Users_emailChanged=false;
		private	bool	Users_failedLoginCtChanged=false;
		private	bool	Users_failedLoginDateTimeChanged=false;
		private	bool	Users_firstNameChanged=false;
		private	bool	Users_inactiveChanged=false;
		private	bool	Users_isApproverChanged=false;
		private	bool	Users_isDocumentOwnerChanged=false;
		private	bool	Users_isLoggedInChanged=false;
		private	bool	Users_isReviewerChanged=false;
		private	bool	Users_languageCodeChanged=false;
		private	bool	Users_lastNameChanged=false;
		private	bool	Users_lastPasswordUpdatedChanged=false;
		private	bool	Users_lockoutChanged=false;
		private	bool	Users_loggedInSessionIDChanged=false;
		private	bool	Users_loginDateTimeChanged=false;
		private	bool	Users_manualInputChanged=false;
		private	bool	Users_middleNameChanged=false;
		private	bool	Users_pageAccessDateTimeChanged=false;
		private	bool	Users_passwordChanged=false;
		private	bool	Users_reminderEmailSentChanged=false;
		private	bool	Users_timeFormatChanged=false;
		private	bool	Users_timeZoneChanged=false;
		private	bool	Users_titleChangedChanged=false;
		private	bool	Users_userIDChanged=false;
		private	bool	Users_usernameChanged=false;
		
		/// <summary>
		/// Template holding the filter values for the CustomArrangeBy side of the join. The
		/// CustomArrangeBy_ properties read and write its members directly, and loadData reads them
		/// back when building conditions.
		/// </summary>
		private CustomArrangeBy _CustomArrangeBy ;
		/// <summary>
		/// Template for the Users side of the join, used the same way by the Users_ properties and
		/// by loadData.
		/// </summary>
		private Users _Users ;
		#endregion
	
	
		#region Class Property Declarations
		
		/// <summary>
		/// Every property below follows this pattern: the getter returns the template member, and
		/// the setter stores the value and raises the field's flag. Only assigning turns a value
		/// into a filter; reading a property has no effect on the query. Integer columns like this
		/// one are written into the where clause as plain numbers, without DB.fixQuotes.
		/// </summary>
		public int CustomArrangeBy_customArrangeByID
		{
		    get { return _CustomArrangeBy.customArrangeByID; }
		    set {
					_CustomArrangeBy.customArrangeByID = value;
					CustomArrangeBy_customArrangeByIDChanged = true;
		    }
		}
	
		public string CustomArrangeBy_givenName
		{
		    get { return _CustomArrangeBy.givenName; }
		    set {
					_CustomArrangeBy.givenName = value;
					CustomArrangeBy_givenNameChanged = true;
		    }
		}
	
		public string CustomArrangeBy_level1
		{
		    get { return _CustomArrangeBy.level1; }
		    set {
					_CustomArrangeBy.level1 = value;
					CustomArrangeBy_level1Changed = true;
		    }
		}
	
		public string CustomArrangeBy_level2
		{
		    get { return _CustomArrangeBy.level2; }
		    set {
					_CustomArrangeBy.level2 = value;
					CustomArrangeBy_level2Changed = true;
		    }
		}
	
		public string CustomArrangeBy_level3
		{
		    get { return _CustomArrangeBy.level3; }
		    set {
					_CustomArrangeBy.level3 = value;
					CustomArrangeBy_level3Changed = true;
		    }
		}
	
		public int CustomArrangeBy_userID
		{
		    get { return _CustomArrangeBy.userID; }
		    set {
					_CustomArrangeBy.userID = value;
					CustomArrangeBy_userIDChanged = true;
		    }
		}
	
		/// <summary>
		/// Bool filter. Set to false, loadData matches rows where the column is 0 or null. Set to
		/// true, it matches only 1, the value Convert.ToInt32 gives for true.
		/// </summary>
		public bool Users_alwaysApprover
		{
		    get { return _Users.alwaysApprover; }
		    set {
					_Users.alwaysApprover = value;
					Users_alwaysApproverChanged = true;
		    }
		}
	
		public bool Users_alwaysReviewer
		{
		    get { return _Users.alwaysReviewer; }
		    set {
					_Users.alwaysReviewer = value;
					Users_alwaysReviewerChanged = true;
		    }
		}
	
		public bool Users_archived
		{
		    get { return _Users.archived; }
		    set {
					_Users.archived = value;
					Users_archivedChanged = true;
		    }
		}
	
		public string Users_changePasswordAuthString
		{
		    get { return _Users.changePasswordAuthString; }
		    set {
					_Users.changePasswordAuthString = value;
					Users_changePasswordAuthStringChanged = true;
		    }
		}
	
		public string Users_customUniqueID
		{
		    get { return _Users.customUniqueID; }
		    set {
					_Users.customUniqueID = value;
					Users_customUniqueIDChanged = true;
		    }
		}
	
		public string Users_dateFormat
		{
		    get { return _Users.dateFormat; }
		    set {
					_Users.dateFormat = value;
					Users_dateFormatChanged = true;
		    }
		}
	
		/// <summary>
		/// Nullable date filter. loadData boxes the value as object before passing it to
		/// DB.fixQuotes, so a null here reaches that helper as a null object.
		/// </summary>
		public DateTime? Users_dateImported
		{
		    get { return _Users.dateImported; }
		    set {
					_Users.dateImported = value;
					Users_dateImportedChanged = true;
		    }
		}
	
		public string Users_defaultFilter
		{
		    get { return _Users.defaultFilter; }
		    set {
					_Users.defaultFilter = value;
					Users_defaultFilterChanged = true;
		    }
		}
	
		public string Users_defaultSort
		{
		    get { return _Users.defaultSort; }
		    set {
					_Users.defaultSort = value;
					Users_defaultSortChanged = true;
		    }
		}
	
		public bool Users_deleted
		{
		    get { return _Users.deleted; }
		    set {
					_Users.deleted = value;
					Users_deletedChanged = true;
		    }
		}
	
		public string Users_email
		{
		    get { return _Users.email; }
		    set {
					_Users.email = value;
					Users_emailChanged = true;
		    }
		}
	
		public int Users_failedLoginCt
		{
		    get { return _Users.failedLoginCt; }
		    set {
					_Users.failedLoginCt = value;
					Users_failedLoginCtChanged = true;
		    }
		}
	
		public DateTime? Users_failedLoginDateTime
		{
		    get { return _Users.failedLoginDateTime; }
		    set {
					_Users.failedLoginDateTime = value;
					Users_failedLoginDateTimeChanged = true;
		    }
		}
	
		public string Users_firstName
		{
		    get { return _Users.firstName; }
		    set {
					_Users.firstName = value;
					Users_firstNameChanged = true;
		    }
		}
	
		public bool Users_inactive
		{
		    get { return _Users.inactive; }
		    set {
					_Users.inactive = value;
					Users_inactiveChanged = true;
		    }
		}
	
		public bool Users_isApprover
		{
		    get { return _Users.isApprover; }
		    set {
					_Users.isApprover = value;
					Users_isApproverChanged = true;
		    }
		}
	
		public bool Users_isDocumentOwner
		{
		    get { return _Users.isDocumentOwner; }
		    set {
					_Users.isDocumentOwner = value;
					Users_isDocumentOwnerChanged = true;
		    }
		}
	
		public bool Users_isLoggedIn
		{
		    get { return _Users.isLoggedIn; }
		    set {
					_Users.isLoggedIn = value;
					Users_isLoggedInChanged = true;
		    }
		}
	
		public bool Users_isReviewer
		{
		    get { return _Users.isReviewer; }
		    set {
					_Users.isReviewer = value;
					Users_isReviewerChanged = true;
		    }
		}
	
		public string Users_languageCode
		{
		    get { return _Users.languageCode; }
		    set {
					_Users.languageCode = value;
					Users_languageCodeChanged = true;
		    }
		}
	
		public string Users_lastName
		{
		    get { return _Users.lastName; }
		    set {
					_Users.lastName = value;
					Users_lastNameChanged = true;
		    }
		}
	
		public DateTime? Users_lastPasswordUpdated
		{
		    get { return _Users.lastPasswordUpdated; }
		    set {
					_Users.lastPasswordUpdated = value;
					Users_lastPasswordUpdatedChanged = true;
		    }
		}
	
		public bool Users_lockout
		{
		    get { return _Users.lockout; }
		    set {
					_Users.lockout = value;
					Users_lockoutChanged = true;
		    }
		}
	
		public string Users_loggedInSessionID
		{
		    get { return _Users.loggedInSessionID; }
		    set {
					_Users.loggedInSessionID = value;
					Users_loggedInSessionIDChanged = true;
		    }
		}
	
		public DateTime? Users_loginDateTime
		{
		    get { return _Users.loginDateTime; }
		    set {
					_Users.loginDateTime = value;
					Users_loginDateTimeChanged = true;
		    }
		}
	
		public bool Users_manualInput
		{
		    get { return _Users.manualInput; }
		    set {
					_Users.manualInput = value;
					Users_manualInputChanged = true;
		    }
		}
	
		public string Users_middleName
		{
		    get { return _Users.middleName; }
		    set {
					_Users.middleName = value;
					Users_middleNameChanged = true;
		    }
		}
	
		public DateTime? Users_pageAccessDateTime
		{
		    get { return _Users.pageAccessDateTime; }
		    set {
					_Users.pageAccessDateTime = value;
					Users_pageAccessDateTimeChanged = true;
		    }
		}
	
		public string Users_password
		{
		    get { return _Users.password; }
		    set {
					_Users.password = value;
					Users_passwordChanged = true;
		    }
		}
	
		public DateTime? Users_reminderEmailSent
		{
		    get { return _Users.reminderEmailSent; }
		    set {
					_Users.reminderEmailSent = value;
					Users_reminderEmailSentChanged = true;
		    }
		}
	
		public string Users_timeFormat
		{
		    get { return _Users.timeFormat; }
		    set {
					_Users.timeFormat = value;
					Users_timeFormatChanged = true;
		    }
		}
	
		public string Users_timeZone
		{
		    get { return _Users.timeZone; }
		    set {
					_Users.timeZone = value;
					Users_timeZoneChanged = true;
		    }
		}
	
		/// <summary>
		/// The flag for this column is named Users_titleChangedChanged, because the column name
		/// itself already ends in Changed.
		/// </summary>
		public bool Users_titleChanged
		{
		    get { return _Users.titleChanged; }
		    set {
					_Users.titleChanged = value;
					Users_titleChangedChanged = true;
		    }
		}
	
		public int Users_userID
		{
		    get { return _Users.userID; }
		    set {
					_Users.userID = value;
					Users_userIDChanged = true;
		    }
		}
	
		public string Users_username
		{
		    get { return _Users.username; }
		    set {
					_Users.username = value;
					Users_usernameChanged = true;
		    }
		}
		
		/// <summary>
		/// Result list filled by loadData and returned by getArrayList. Items are only appended and
		/// nothing here clears the list. Two loadData calls on one instance therefore leave the
		/// first call's rows followed by the second call's rows.
		/// </summary>
		private ArrayList collectionItems = new ArrayList();
		#endregion
	
	
		#region Constructor
	
		/// <summary>
		/// Creates both templates so every getter and setter has an object to work on. Without them
		/// the first property access would throw NullReferenceException. No flag is raised here, so
		/// a new instance has no filter and loadData would return every joined row.
		/// </summary>
		public CustomArrangeBy_Users_UserID_Collections() 
		{ 
			_CustomArrangeBy = new CustomArrangeBy();
			_Users = new Users();			
		} 
			
		#endregion
		
		
		#region Public Methods
		
		/// <summary>
		/// Loads with no ordering. The empty string makes loadData skip both the order by
		/// validation and the order by text.
		/// </summary>
		public void loadData()
		{
			loadData("");
		}
		
		/// <summary>
		/// Converts a database value to the expected type
		/// </summary>
		private object assignVar(object fromValue, string expectedType)
		{
			object retVal = null;
				
				
				// The expected type arrives as a string label. Only "bool" and "DateTime?" change
				// the value; every other label, including the "int" and "string" that loadData
				// passes, falls to the default branch.
				switch (expectedType)
					{
						case "bool":
							// Any value whose text is "1", or "true" ignoring case, becomes true;
							// anything else, such as "0", "False" or "yes", becomes false. A bit
							// column read back as a .NET bool prints as "True", which the ToLower
							// comparison catches.
							if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
								{
									retVal=true;
								}
							else
								{
									retVal=false;
								}
							break;
						case "DateTime?":
							// The exact text 0/0/0000 0:00:00 AM maps to null. Any other text is
							// parsed with DateTime.Parse under the current culture, which throws
							// FormatException for text it cannot read. A DateTime from the row is
							// converted to its culture-formatted string and parsed back from it.
							if (fromValue.ToString()=="0/0/0000 0:00:00 AM")
								{
									retVal=null;
								}
							else
								{
									retVal = DateTime.Parse(fromValue.ToString());
								}
						
							break;
						// The value comes back unchanged, so the caller's cast does the
						// conversion. An unboxing cast such as (int) succeeds only when the row
						// holds exactly an Int32; it throws InvalidCastException for, say, a boxed
						// Int64 or Int16.
						default:
							retVal = fromValue;
							break;
					}
			
			return retVal;
		}
		
		/// <summary>
		/// Checks that an order by list only holds column names, each with an optional sort direction
		/// </summary>
		private static bool isValidOrderBy(string orderByField)
		{
			// A term is a word, optionally in square brackets, optionally prefixed by another
			// plain or bracketed word and a dot, optionally followed by whitespace and asc or desc
			// in any case. For example "Users.lastName desc" and "[CustomArrangeBy].[level1]"
			// match. "lastName;drop" and "len(email)" do not, because semicolons, parentheses and
			// quotes fall outside \w.
			Regex term = new Regex(@"^\[?\w+\]?(\.\[?\w+\]?)?(\s+(asc|desc))?$", RegexOptions.IgnoreCase);
			// The list is split on commas and every trimmed part must match. So "Users.lastName,
			// Users.firstName asc" passes, while a trailing comma leaves an empty part that fails
			// the regex and rejects the whole list.
			foreach (string part in orderByField.Split(',')) {
				if (!term.IsMatch(part.Trim())) return false;
			}
			return true;
		}
				
		/// <summary>
		/// Builds and runs the select, then appends one result object per returned row.
		/// orderByField may be empty for no ordering. A null orderByField is not treated as empty:
		/// it reaches isValidOrderBy, where Split throws NullReferenceException.
		/// </summary>
		public void loadData(string orderByField)
		{
			
			
			// Conditions are added in a fixed order, each ending in " and ". The clause is valid
			// SQL only after the trailing connector is cut off below.
			string whereClause="";
			if (CustomArrangeBy_customArrangeByIDChanged) {
				// Integer filters are formatted straight into the SQL text, with no quoting around
				// the number.
				whereClause += string.Format("CustomArrangeBy.customArrangeByID={0} and ", _CustomArrangeBy.customArrangeByID);
			}
		
			if (CustomArrangeBy_givenNameChanged) {
				// String and date values go through DB.fixQuotes. No quotes surround {0} here, so
				// that helper's result forms the whole right-hand side of the comparison.
				whereClause += string.Format("CustomArrangeBy.givenName={0} and ", DB.fixQuotes(_CustomArrangeBy.givenName));
			}
		
			if (CustomArrangeBy_level1Changed) {
				whereClause += string.Format("CustomArrangeBy.level1={0} and ", DB.fixQuotes(_CustomArrangeBy.level1));
			}
		
			if (CustomArrangeBy_level2Changed) {
				whereClause += string.Format("CustomArrangeBy.level2={0} and ", DB.fixQuotes(_CustomArrangeBy.level2));
			}
		
			if (CustomArrangeBy_level3Changed) {
				whereClause += string.Format("CustomArrangeBy.level3={0} and ", DB.fixQuotes(_CustomArrangeBy.level3));
			}
		
			if (CustomArrangeBy_userIDChanged) {
				whereClause += string.Format("CustomArrangeBy.userID={0} and ", _CustomArrangeBy.userID);
			}
		
			if (Users_alwaysApproverChanged){
				// The parentheses keep the or from binding with the neighbouring and conditions.
				// For example, setting Users_alwaysApprover = false adds "(Users.alwaysApprover=0
				// or Users.alwaysApprover is null) and ", while true adds "Users.alwaysApprover=1
				// and ".
				if (_Users.alwaysApprover==false) {
					whereClause += string.Format("(Users.alwaysApprover={0} or Users.alwaysApprover is null) and ", Convert.ToInt32(_Users.alwaysApprover));
				} else {
					whereClause += string.Format("Users.alwaysApprover={0} and ", Convert.ToInt32(_Users.alwaysApprover));
				}
			}
		
			if (Users_alwaysReviewerChanged){
				if (_Users.alwaysReviewer==false) {
					whereClause += string.Format("(Users.alwaysReviewer={0} or Users.alwaysReviewer is null) and ", Convert.ToInt32(_Users.alwaysReviewer));
				} else {
					whereClause += string.Format("Users.alwaysReviewer={0} and ", Convert.ToInt32(_Users.alwaysReviewer));
				}
			}
		
			if (Users_archivedChanged){
				if (_Users.archived==false) {
					whereClause += string.Format("(Users.archived={0} or Users.archived is null) and ", Convert.ToInt32(_Users.archived));
				} else {
					whereClause += string.Format("Users.archived={0} and ", Convert.ToInt32(_Users.archived));
				}
			}
		
			if (Users_changePasswordAuthStringChanged) {
				whereClause += string.Format("Users.changePasswordAuthString={0} and ", DB.fixQuotes(_Users.changePasswordAuthString));
			}
		
			if (Users_customUniqueIDChanged) {
				whereClause += string.Format("Users.customUniqueID={0} and ", DB.fixQuotes(_Users.customUniqueID));
			}
		
			if (Users_dateFormatChanged) {
				whereClause += string.Format("Users.dateFormat={0} and ", DB.fixQuotes(_Users.dateFormat));
			}
		
			if (Users_dateImportedChanged) {
				// The nullable date is boxed as object before the call. The test is plain
				// equality, so it matches only rows whose stored value equals the given value.
				whereClause += string.Format("Users.dateImported={0} and ", DB.fixQuotes((object)_Users.dateImported));
			}
		
			if (Users_defaultFilterChanged) {
				whereClause += string.Format("Users.defaultFilter={0} and ", DB.fixQuotes(_Users.defaultFilter));
			}
		
			if (Users_defaultSortChanged) {
				whereClause += string.Format("Users.defaultSort={0} and ", DB.fixQuotes(_Users.defaultSort));
			}
		
			if (Users_deletedChanged){
				if (_Users.deleted==false) {
					whereClause += string.Format("(Users.deleted={0} or Users.deleted is null) and ", Convert.ToInt32(_Users.deleted));
				} else {
					whereClause += string.Format("Users.deleted={0} and ", Convert.ToInt32(_Users.deleted));
				}
			}
		
			if (Users_emailChanged) {
				whereClause += string.Format("Users.email={0} and ", DB.fixQuotes(_Users.email));
			}
		
			if (Users_failedLoginCtChanged) {
				whereClause += string.Format("Users.failedLoginCt={0} and ", _Users.failedLoginCt);
			}
		
			if (Users_failedLoginDateTimeChanged) {
				whereClause += string.Format("Users.failedLoginDateTime={0} and ", DB.fixQuotes((object)_Users.failedLoginDateTime));
			}
		
			if (Users_firstNameChanged) {
				whereClause += string.Format("Users.firstName={0} and ", DB.fixQuotes(_Users.firstName));
			}
		
			if (Users_inactiveChanged){
				if (_Users.inactive==false) {
					whereClause += string.Format("(Users.inactive={0} or Users.inactive is null) and ", Convert.ToInt32(_Users.inactive));
				} else {
					whereClause += string.Format("Users.inactive={0} and ", Convert.ToInt32(_Users.inactive));
				}
			}
		
			if (Users_isApproverChanged){
				if (_Users.isApprover==false) {
					whereClause += string.Format("(Users.isApprover={0} or Users.isApprover is null) and ", Convert.ToInt32(_Users.isApprover));
				} else {
					whereClause += string.Format("Users.isApprover={0} and ", Convert.ToInt32(_Users.isApprover));
				}
			}
		
			if (Users_isDocumentOwnerChanged){
				if (_Users.isDocumentOwner==false) {
					whereClause += string.Format("(Users.isDocumentOwner={0} or Users.isDocumentOwner is null) and ", Convert.ToInt32(_Users.isDocumentOwner));
				} else {
					whereClause += string.Format("Users.isDocumentOwner={0} and ", Convert.ToInt32(_Users.isDocumentOwner));
				}
			}
		
			if (Users_isLoggedInChanged){
				if (_Users.isLoggedIn==false) {
					whereClause += string.Format("(Users.isLoggedIn={0} or Users.isLoggedIn is null) and ", Convert.ToInt32(_Users.isLoggedIn));
				} else {
					whereClause += string.Format("Users.isLoggedIn={0} and ", Convert.ToInt32(_Users.isLoggedIn));
				}
			}
		
			if (Users_isReviewerChanged){
				if (_Users.isReviewer==false) {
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
		
			if (Users_lockoutChanged){
				if (_Users.lockout==false) {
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
		
			if (Users_manualInputChanged){
				if (_Users.manualInput==false) {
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
		
			if (Users_titleChangedChanged){
				if (_Users.titleChanged==false) {
					whereClause += string.Format("(Users.titleChanged={0} or Users.titleChanged is null) and ", Convert.ToInt32(_Users.titleChanged));
				} else {
					whereClause += string.Format("Users.titleChanged={0} and ", Convert.ToInt32(_Users.titleChanged));
				}
			}
		
			if (Users_userIDChanged) {
				// The join makes Users.userID equal CustomArrangeBy.userID in every row. Filtering
				// on either one narrows the result to the same user's rows.
				whereClause += string.Format("Users.userID={0} and ", _Users.userID);
			}
		
			if (Users_usernameChanged) {
				whereClause += string.Format("Users.username={0} and ", DB.fixQuotes(_Users.username));
			}
		
			
			// Removing the last four characters drops "and " but keeps the trailing space. For
			// example "Users.userID=7 and " becomes " where Users.userID=7 ". With no flag raised,
			// the clause stays empty and no where is added.
			if (whereClause.Length>4) {
				whereClause = " where " + whereClause.Substring(0, whereClause.Length-4);
			}
			
			string orderBy="";
			// Only the exact empty string skips ordering. A value such as " " goes to validation
			// and fails, because its trimmed part is empty.
			if (orderByField != "") {
				// The list is inserted into the SQL as written, so validation runs first. An
				// invalid list throws ArgumentException before any query is sent.
				if (!isValidOrderBy(orderByField)) throw new ArgumentException("Invalid order by field.", "orderByField");
				orderBy = "order by " + orderByField;
			}
			
			// Each alias joins table and column name with an underscore, and the loop below reads
			// the row by exactly these aliases, so renaming one here needs the same change there.
			// {0} takes the where clause and {1} the order by text; either may be empty.
			string SQL = string.Format("select CustomArrangeBy.customArrangeByID as CustomArrangeBy_customArrangeByID,CustomArrangeBy.givenName as CustomArrangeBy_givenName,CustomArrangeBy.level1 as CustomArrangeBy_level1,CustomArrangeBy.level2 as CustomArrangeBy_level2,CustomArrangeBy.level3 as CustomArrangeBy_level3,CustomArrangeBy.userID as CustomArrangeBy_userID,Users.alwaysApprover as Users_alwaysApprover,Users.alwaysReviewer as Users_alwaysReviewer,Users.archived as Users_archived,Users.changePasswordAuthString as Users_changePasswordAuthString,Users.customUniqueID as Users_customUniqueID,Users.dateFormat as Users_dateFormat,Users.dateImported as Users_dateImported,Users.defaultFilter as Users_defaultFilter,Users.defaultSort as Users_defaultSort,Users.deleted as Users_deleted,Users.email as Users_email,Users.failedLoginCt as Users_failedLoginCt,Users.failedLoginDateTime as Users_failedLoginDateTime,Users.firstName as Users_firstName,Users.inactive as Users_inactive,Users.isApprover as Users_isApprover,Users.isDocumentOwner as Users_isDocumentOwner,Users.isLoggedIn as Users_isLoggedIn,Users.isReviewer as Users_isReviewer,Users.languageCode as Users_languageCode,Users.lastName as Users_lastName,Users.lastPasswordUpdated as Users_lastPasswordUpdated,Users.lockout as Users_lockout,Users.loggedInSessionID as Users_loggedInSessionID,Users.loginDateTime as Users_loginDateTime,Users.manualInput as Users_manualInput,Users.middleName as Users_middleName,Users.pageAccessDateTime as Users_pageAccessDateTime,Users.password as Users_password,Users.reminderEmailSent as Users_reminderEmailSent,Users.timeFormat as Users_timeFormat,Users.timeZone as Users_timeZone,Users.titleChanged as Users_titleChanged,Users.userID as Users_userID,Users.username as Users_username from CustomArrangeBy inner join Users on CustomArrangeBy.UserID = Users.UserID {0} {1}", whereClause, orderBy);
			
			// The loop reads the table named "ds" from the returned set. DataTableCollection's
			// indexer gives null for a name it does not hold, and reading Rows from that null
			// throws.
			DataSet ds = DB.getDataSet(SQL);
		
			foreach (DataRow dbRow in ds.Tables["ds"].Rows){
				// A new object per row. Its properties receive values only from non-null columns.
				CustomArrangeBy_Users_UserID objCustomArrangeBy_Users_UserID = new CustomArrangeBy_Users_UserID();
				
				// Columns holding DBNull are skipped, leaving that property at the value the new
				// object starts with. Afterwards, a database null cannot be told apart from that
				// starting value.
				if (dbRow["CustomArrangeBy_customArrangeByID"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.CustomArrangeBy_customArrangeByID =  (int)assignVar(dbRow["CustomArrangeBy_customArrangeByID"], "int");
					
				if (dbRow["CustomArrangeBy_givenName"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.CustomArrangeBy_givenName = (string)assignVar(dbRow["CustomArrangeBy_givenName"], "string");
					
				if (dbRow["CustomArrangeBy_level1"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.CustomArrangeBy_level1 = (string)assignVar(dbRow["CustomArrangeBy_level1"], "string");
					
				if (dbRow["CustomArrangeBy_level2"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.CustomArrangeBy_level2 = (string)assignVar(dbRow["CustomArrangeBy_level2"], "string");
					
				if (dbRow["CustomArrangeBy_level3"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.CustomArrangeBy_level3 = (string)assignVar(dbRow["CustomArrangeBy_level3"], "string");
					
				if (dbRow["CustomArrangeBy_userID"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.CustomArrangeBy_userID =  (int)assignVar(dbRow["CustomArrangeBy_userID"], "int");
					
				// Bool columns go through the "bool" branch of assignVar, which accepts both
				// numeric 1 and text true, before the unboxing cast.
				if (dbRow["Users_alwaysApprover"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.Users_alwaysApprover = (bool)assignVar(dbRow["Users_alwaysApprover"], "bool");
					
				if (dbRow["Users_alwaysReviewer"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.Users_alwaysReviewer = (bool)assignVar(dbRow["Users_alwaysReviewer"], "bool");
					
				if (dbRow["Users_archived"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.Users_archived = (bool)assignVar(dbRow["Users_archived"], "bool");
					
				if (dbRow["Users_changePasswordAuthString"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.Users_changePasswordAuthString = (string)assignVar(dbRow["Users_changePasswordAuthString"], "string");
					
				if (dbRow["Users_customUniqueID"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.Users_customUniqueID = (string)assignVar(dbRow["Users_customUniqueID"], "string");
					
				if (dbRow["Users_dateFormat"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.Users_dateFormat = (string)assignVar(dbRow["Users_dateFormat"], "string");
					
				// Dates go through the "DateTime?" branch, which can yield null for one fixed text
				// form. The cast to DateTime? accepts that null.
				if (dbRow["Users_dateImported"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.Users_dateImported = (DateTime?)assignVar(dbRow["Users_dateImported"], "DateTime?");
					
				if (dbRow["Users_defaultFilter"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.Users_defaultFilter = (string)assignVar(dbRow["Users_defaultFilter"], "string");
					
				if (dbRow["Users_defaultSort"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.Users_defaultSort = (string)assignVar(dbRow["Users_defaultSort"], "string");
					
				if (dbRow["Users_deleted"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.Users_deleted = (bool)assignVar(dbRow["Users_deleted"], "bool");
					
				if (dbRow["Users_email"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.Users_email = (string)assignVar(dbRow["Users_email"], "string");
					
				// The count passes through assignVar unchanged and is unboxed as int, so the
				// column must come back as an Int32.
				if (dbRow["Users_failedLoginCt"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.Users_failedLoginCt =  (int)assignVar(dbRow["Users_failedLoginCt"], "int");
					
				if (dbRow["Users_failedLoginDateTime"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.Users_failedLoginDateTime = (DateTime?)assignVar(dbRow["Users_failedLoginDateTime"], "DateTime?");
					
				if (dbRow["Users_firstName"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.Users_firstName = (string)assignVar(dbRow["Users_firstName"], "string");
					
				if (dbRow["Users_inactive"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.Users_inactive = (bool)assignVar(dbRow["Users_inactive"], "bool");
					
				if (dbRow["Users_isApprover"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.Users_isApprover = (bool)assignVar(dbRow["Users_isApprover"], "bool");
					
				if (dbRow["Users_isDocumentOwner"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.Users_isDocumentOwner = (bool)assignVar(dbRow["Users_isDocumentOwner"], "bool");
					
				if (dbRow["Users_isLoggedIn"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.Users_isLoggedIn = (bool)assignVar(dbRow["Users_isLoggedIn"], "bool");
					
				if (dbRow["Users_isReviewer"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.Users_isReviewer = (bool)assignVar(dbRow["Users_isReviewer"], "bool");
					
				if (dbRow["Users_languageCode"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.Users_languageCode = (string)assignVar(dbRow["Users_languageCode"], "string");
					
				if (dbRow["Users_lastName"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.Users_lastName = (string)assignVar(dbRow["Users_lastName"], "string");
					
				if (dbRow["Users_lastPasswordUpdated"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.Users_lastPasswordUpdated = (DateTime?)assignVar(dbRow["Users_lastPasswordUpdated"], "DateTime?");
					
				if (dbRow["Users_lockout"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.Users_lockout = (bool)assignVar(dbRow["Users_lockout"], "bool");
					
				if (dbRow["Users_loggedInSessionID"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.Users_loggedInSessionID = (string)assignVar(dbRow["Users_loggedInSessionID"], "string");
					
				if (dbRow["Users_loginDateTime"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.Users_loginDateTime = (DateTime?)assignVar(dbRow["Users_loginDateTime"], "DateTime?");
					
				if (dbRow["Users_manualInput"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.Users_manualInput = (bool)assignVar(dbRow["Users_manualInput"], "bool");
					
				if (dbRow["Users_middleName"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.Users_middleName = (string)assignVar(dbRow["Users_middleName"], "string");
					
				if (dbRow["Users_pageAccessDateTime"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.Users_pageAccessDateTime = (DateTime?)assignVar(dbRow["Users_pageAccessDateTime"], "DateTime?");
					
				if (dbRow["Users_password"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.Users_password = (string)assignVar(dbRow["Users_password"], "string");
					
				if (dbRow["Users_reminderEmailSent"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.Users_reminderEmailSent = (DateTime?)assignVar(dbRow["Users_reminderEmailSent"], "DateTime?");
					
				if (dbRow["Users_timeFormat"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.Users_timeFormat = (string)assignVar(dbRow["Users_timeFormat"], "string");
					
				if (dbRow["Users_timeZone"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.Users_timeZone = (string)assignVar(dbRow["Users_timeZone"], "string");
					
				if (dbRow["Users_titleChanged"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.Users_titleChanged = (bool)assignVar(dbRow["Users_titleChanged"], "bool");
					
				if (dbRow["Users_userID"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.Users_userID =  (int)assignVar(dbRow["Users_userID"], "int");
					
				if (dbRow["Users_username"] != DBNull.Value)
					objCustomArrangeBy_Users_UserID.Users_username = (string)assignVar(dbRow["Users_username"], "string");
				
				// Each object is added once all its columns are copied. The list therefore follows
				// the row order of the query, which is the order by list when one was given.
				collectionItems.Add(objCustomArrangeBy_Users_UserID);
			}
		}
		
		/// <summary>
		/// Returns the data as an arraylist
		/// </summary>
		public ArrayList getArrayList (){
			// The internal list itself is returned. Changes a caller makes to it, and rows
			// appended by later loadData calls, appear through both references.
			return this.collectionItems;
		}
		
			
		#endregion	
		

	
	} // end class definition
} // end namespace
