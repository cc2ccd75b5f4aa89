/*
 * Loads rows from an inner join of the DocumentLocks and Users tables into a list of
 * DocumentLocks_Users_UserID items, filtered by example. Each public property forwards to a field
 * of an internal DocumentLocks or Users object, and setting it raises a matching flag. loadData
 * turns every flagged property into an equality condition in a WHERE clause, adds an optional
 * ORDER BY, runs the query through DB.getDataSet and converts each row's columns with assignVar.
 * Callers set the properties they want to filter on, then call loadData, then read the results
 * with getArrayList. Results pile up in one list that is kept across calls.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text.RegularExpressions;
using System.Data;
using System.Collections;

namespace EVVOZO.Dal
{ 
	/// <summary>
	/// The properties here only hold filter criteria and never receive loaded data. Loaded rows
	/// become separate DocumentLocks_Users_UserID objects, so after loadData a property still
	/// returns the criterion that was set, or the backing object's own value if it was never set.
	/// </summary>
	public class DocumentLocks_Users_UserID_Collections
	{
		/// <summary>
		/// Setting this, even to 0, adds a documentID condition to the next query. The int is
		/// formatted straight into the SQL with no quoting, so 42 gives
		/// DocumentLocks.documentID=42.
		/// </summary>
		public int DocumentLocks_documentID
		{
			get 
			{
				return _DocumentLocks.documentID;
			}
			set
			{
				_DocumentLocks.documentID = value;
				DocumentLocks_documentIDChanged=true;
			}
		}
        /// <summary>
        /// Each flag like this one starts false and only a setter ever sets it, to true. Nothing in
        /// the class clears the flags, so a filter that has been set applies to every later
        /// loadData call on this instance.
        /// </summary>
        private bool DocumentLocks_documentIDChanged=false;
		/// <summary>
		/// String filters pass the value through DB.fixQuotes and put its result directly after the
		/// equals sign. Whatever quoting the SQL literal needs has to come from that helper's
		/// return value.
		/// </summary>
		public string DocumentLocks_lockReason
		{
			get 
			{
				return _DocumentLocks.lockReason;
			}
			set
			{
				_DocumentLocks.lockReason = value;
				DocumentLocks_lockReasonChanged=true;
			}
		}
        private bool DocumentLocks_lockReasonChanged=false;
		/// <summary>
		/// The nullable DateTime goes to DB.fixQuotes unchanged. How a null or a date appears in
		/// the condition therefore depends on what that helper returns for this type.
		/// </summary>
		public DateTime? DocumentLocks_updateDateTime
		{
			get 
			{
				return _DocumentLocks.updateDateTime;
			}
			set
			{
				_DocumentLocks.updateDateTime = value;
				DocumentLocks_updateDateTimeChanged=true;
			}
		}
        private bool DocumentLocks_updateDateTimeChanged=false;
		/// <summary>
		/// The inner join compares DocumentLocks.UserID with Users.UserID. Filtering on this
		/// property and on Users_userID with different numbers can therefore match no rows at all.
		/// </summary>
		public int DocumentLocks_userID
		{
			get 
			{
				return _DocumentLocks.userID;
			}
			set
			{
				_DocumentLocks.userID = value;
				DocumentLocks_userIDChanged=true;
			}
		}
        private bool DocumentLocks_userIDChanged=false;
		/// <summary>
		/// Boolean filters are written as 0 or 1 through Convert.ToInt32. Setting false also
		/// matches rows where the column is null, while setting true matches only rows holding 1.
		/// </summary>
		public Boolean Users_alwaysApprover
		{
			get 
			{
				return _Users.alwaysApprover;
			}
			set
			{
				_Users.alwaysApprover = value;
				Users_alwaysApproverChanged=true;
			}
		}
        private bool Users_alwaysApproverChanged=false;
		public Boolean Users_alwaysReviewer
		{
			get 
			{
				return _Users.alwaysReviewer;
			}
			set
			{
				_Users.alwaysReviewer = value;
				Users_alwaysReviewerChanged=true;
			}
		}
        private bool Users_alwaysReviewerChanged=false;
		public Boolean Users_archived
		{
			get 
			{
				return _Users.archived;
			}
			set
			{
				_Users.archived = value;
				Users_archivedChanged=true;
			}
		}
        private bool Users_archivedChanged=false;
		/// <summary>
		/// Like the other string properties, assigning null still raises the flag. The condition
		/// then uses whatever DB.fixQuotes returns for null.
		/// </summary>
		public string Users_changePasswordAuthString
		{
			get 
			{
				return _Users.changePasswordAuthString;
			}
			set
			{
				_Users.changePasswordAuthString = value;
				Users_changePasswordAuthStringChanged=true;
			}
		}
        private bool Users_changePasswordAuthStringChanged=false;
		public string Users_customUniqueID
		{
			get 
			{
				return _Users.customUniqueID;
			}
			set
			{
				_Users.customUniqueID = value;
				Users_customUniqueIDChanged=true;
			}
		}
        private bool Users_customUniqueIDChanged=false;
		public string Users_dateFormat
		{
			get 
			{
				return _Users.dateFormat;
			}
			set
			{
				_Users.dateFormat = value;
				Users_dateFormatChanged=true;
			}
		}
        private bool Users_dateFormatChanged=false;
		/// <summary>
		/// Nullable date filter. Assigning null raises the flag just like a real date does, so the
		/// property still adds a condition.
		/// </summary>
		public DateTime? Users_dateImported
		{
			get 
			{
				return _Users.dateImported;
			}
			set
			{
				_Users.dateImported = value;
				Users_dateImportedChanged=true;
			}
		}
        private bool Users_dateImportedChanged=false;
		public string Users_defaultFilter
		{
			get 
			{
				return _Users.defaultFilter;
			}
			set
			{
				_Users.defaultFilter = value;
				Users_defaultFilterChanged=true;
			}
		}
        private bool Users_defaultFilterChanged=false;
		public string Users_defaultSort
		{
			get 
			{
				return _Users.defaultSort;
			}
			set
			{
				_Users.defaultSort = value;
				Users_defaultSortChanged=true;
			}
		}
        private bool Users_defaultSortChanged=false;
		public Boolean Users_deleted
		{
			get 
			{
				return _Users.deleted;
			}
			set
			{
				_Users.deleted = value;
				Users_deletedChanged=true;
			}
		}
        private bool Users_deletedChanged=false;
		public string Users_email
		{
			get 
			{
				return _Users.email;
			}
			set
			{
				_Users.email = value;
				Users_emailChanged=true;
			}
		}
        private bool Users_emailChanged=false;
		/// <summary>
		/// Integer filter written unquoted, so 3 gives Users.failedLoginCt=3. The flag decides
		/// whether a condition is added, so setting 0 still filters on 0.
		/// </summary>
		public Int32 Users_failedLoginCt
		{
			get 
			{
				return _Users.failedLoginCt;
			}
			set
			{
				_Users.failedLoginCt = value;
				Users_failedLoginCtChanged=true;
			}
		}
        private bool Users_failedLoginCtChanged=false;
		public DateTime? Users_failedLoginDateTime
		{
			get 
			{
				return _Users.failedLoginDateTime;
			}
			set
			{
				_Users.failedLoginDateTime = value;
				Users_failedLoginDateTimeChanged=true;
			}
		}
        private bool Users_failedLoginDateTimeChanged=false;
		public string Users_firstName
		{
			get 
			{
				return _Users.firstName;
			}
			set
			{
				_Users.firstName = value;
				Users_firstNameChanged=true;
			}
		}
        private bool Users_firstNameChanged=false;
		public Boolean Users_inactive
		{
			get 
			{
				return _Users.inactive;
			}
			set
			{
				_Users.inactive = value;
				Users_inactiveChanged=true;
			}
		}
        private bool Users_inactiveChanged=false;
		public Boolean Users_isApprover
		{
			get 
			{
				return _Users.isApprover;
			}
			set
			{
				_Users.isApprover = value;
				Users_isApproverChanged=true;
			}
		}
        private bool Users_isApproverChanged=false;
		public Boolean Users_isDocumentOwner
		{
			get 
			{
				return _Users.isDocumentOwner;
			}
			set
			{
				_Users.isDocumentOwner = value;
				Users_isDocumentOwnerChanged=true;
			}
		}
        private bool Users_isDocumentOwnerChanged=false;
		public Boolean Users_isLoggedIn
		{
			get 
			{
				return _Users.isLoggedIn;
			}
			set
			{
				_Users.isLoggedIn = value;
				Users_isLoggedInChanged=true;
			}
		}
        private bool Users_isLoggedInChanged=false;
		public Boolean Users_isReviewer
		{
			get 
			{
				return _Users.isReviewer;
			}
			set
			{
				_Users.isReviewer = value;
				Users_isReviewerChanged=true;
			}
		}
        private bool Users_isReviewerChanged=false;
		public string Users_languageCode
		{
			get 
			{
				return _Users.languageCode;
			}
			set
			{
				_Users.languageCode = value;
				Users_languageCodeChanged=true;
			}
		}
        private bool Users_languageCodeChanged=false;
		public string Users_lastName
		{
			get 
			{
				return _Users.lastName;
			}
			set
			{
				_Users.lastName = value;
				Users_lastNameChanged=true;
			}
		}
        private bool Users_lastNameChanged=false;
		public DateTime? Users_lastPasswordUpdated
		{
			get 
			{
				return _Users.lastPasswordUpdated;
			}
			set
			{
				_Users.lastPasswordUpdated = value;
				Users_lastPasswordUpdatedChanged=true;
			}
		}
        private bool Users_lastPasswordUpdatedChanged=false;
		public Boolean Users_lockout
		{
			get 
			{
				return _Users.lockout;
			}
			set
			{
				_Users.lockout = value;
				Users_lockoutChanged=true;
			}
		}
        private bool Users_lockoutChanged=false;
		public string Users_loggedInSessionID
		{
			get 
			{
				return _Users.loggedInSessionID;
			}
			set
			{
				_Users.loggedInSessionID = value;
				Users_loggedInSessionIDChanged=true;
			}
		}
        private bool Users_loggedInSessionIDChanged=false;
		public DateTime? Users_loginDateTime
		{
			get 
			{
				return _Users.loginDateTime;
			}
			set
			{
				_Users.loginDateTime = value;
				Users_loginDateTimeChanged=true;
			}
		}
        private bool Users_loginDateTimeChanged=false;
		public Boolean Users_manualInput
		{
			get 
			{
				return _Users.manualInput;
			}
			set
			{
				_Users.manualInput = value;
				Users_manualInputChanged=true;
			}
		}
        private bool Users_manualInputChanged=false;
		public string Users_middleName
		{
			get 
			{
				return _Users.middleName;
			}
			set
			{
				_Users.middleName = value;
				Users_middleNameChanged=true;
			}
		}
        private bool Users_middleNameChanged=false;
		public DateTime? Users_pageAccessDateTime
		{
			get 
			{
				return _Users.pageAccessDateTime;
			}
			set
			{
				_Users.pageAccessDateTime = value;
				Users_pageAccessDateTimeChanged=true;
			}
		}
        private bool Users_pageAccessDateTimeChanged=false;
		/// <summary>
		/// Filters on exact equality with the stored Users.password column value, passed through
		/// DB.fixQuotes the same way as every other string.
		/// </summary>
		public string Users_password
		{
			get 
			{
				return _Users.password;
			}
			set
			{
				_Users.password = value;
				Users_passwordChanged=true;
			}
		}
        private bool Users_passwordChanged=false;
		public DateTime? Users_reminderEmailSent
		{
			get 
			{
				return _Users.reminderEmailSent;
			}
			set
			{
				_Users.reminderEmailSent = value;
				Users_reminderEmailSentChanged=true;
			}
		}
        private bool Users_reminderEmailSentChanged=false;
		public string Users_timeFormat
		{
			get 
			{
				return _Users.timeFormat;
			}
			set
			{
				_Users.timeFormat = value;
				Users_timeFormatChanged=true;
			}
		}
        private bool Users_timeFormatChanged=false;
		public string Users_timeZone
		{
			get 
			{
				return _Users.timeZone;
			}
			set
			{
				_Users.timeZone = value;
				Users_timeZoneChanged=true;
			}
		}
        private bool Users_timeZoneChanged=false;
		/// <summary>
		/// The property name already ends in Changed, so its flag is Users_titleChangedChanged.
		/// That flag records only whether this filter was set, not the column's value.
		/// </summary>
		public Boolean Users_titleChanged
		{
			get 
			{
				return _Users.titleChanged;
			}
			set
			{
				_Users.titleChanged = value;
				Users_titleChangedChanged=true;
			}
		}
        private bool Users_titleChangedChanged=false;
		/// <summary>
		/// Writes Users.userID unquoted into the condition. See DocumentLocks_userID for how this
		/// interacts with the join.
		/// </summary>
		public int Users_userID
		{
			get 
			{
				return _Users.userID;
			}
			set
			{
				_Users.userID = value;
				Users_userIDChanged=true;
			}
		}
        private bool Users_userIDChanged=false;
		/// <summary>
		/// Last property in the query order, so its condition, when set, is the one whose trailing
		/// connector loadData trims off.
		/// </summary>
		public string Users_username
		{
			get 
			{
				return _Users.username;
			}
			set
			{
				_Users.username = value;
				Users_usernameChanged=true;
			}
		}
        private bool Users_usernameChanged=false;

        /// <summary>
        /// Backing objects for all the filter values. The constructor creates them and they are
        /// never replaced, so every getter and setter reads or writes these two instances.
        /// </summary>
        DocumentLocks _DocumentLocks;
        Users _Users;
        /// <summary>
        /// Holds every row ever loaded by this instance. loadData only adds to it, so calling
        /// loadData twice appends the matching rows a second time.
        /// </summary>
        System.Collections.ArrayList collectionItems=new System.Collections.ArrayList();
        /// <summary>
        /// Both backing objects must exist before any property is used, because each getter and
        /// setter reaches into one of them.
        /// </summary>
        public DocumentLocks_Users_UserID_Collections()
        {
            _DocumentLocks = new DocumentLocks();
            _Users = new Users();
        }

        /// <summary>
        /// Loads with no ordering. The empty string fails the orderByField check in the overload,
        /// so no ORDER BY is emitted.
        /// </summary>
        public void loadData()
        {
            loadData("");
        }

        /// <summary>
        /// Converts a raw DataRow cell to the type named by expectedType. Only "bool" and
        /// "DateTime?" are actually converted; every other name returns the input object unchanged.
        /// Callers check for DBNull first, so fromValue is never DBNull here.
        /// </summary>
        private object assignVar(object fromValue, string expectedType)
        {
            object toValue=null;

            switch(expectedType)
            {
                // The result is true only for the text 1 or, ignoring case, true. Anything else,
                // such as 0 or False, becomes false.
                case "bool":
                    if(fromValue.ToString()=="1" || fromValue.ToString().ToLower()=="true")
                        toValue=true;
                    else
                        toValue=false;
                    break;
                // The literal zero-date text maps to null. Any other value is reparsed from its
                // ToString form with DateTime.Parse, which uses the current culture and throws
                // FormatException on text it cannot read.
                case "DateTime?":
                    if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
                        toValue = null;
                    else
                        toValue = DateTime.Parse(fromValue.ToString());
                    break;
                // The "int" and "string" cases land here and come back as is. The caller's cast
                // must match the cell's runtime type exactly; unboxing a boxed long or decimal as
                // int throws InvalidCastException.
                default:
                    toValue=fromValue;
                    break;
            }

            return toValue;

        }

        /// <summary>
        /// Builds the WHERE clause from the flags, validates the ordering text, runs one joined
        /// query and appends one item per returned row to collectionItems. Nothing is cleared
        /// first.
        /// </summary>
        public void loadData(string orderByField)
        {

            // Example: with only DocumentLocks_userID=5 and Users_deleted=false set, where becomes
            // "DocumentLocks.userID=5 and (Users.deleted=0 or Users.deleted is null) and " before
            // it is trimmed below.
            string where = "";
			// Each flagged property appends one condition ending in "and ". Conditions appear in
			// this fixed order, whatever order the properties were set in.
			if(DocumentLocks_documentIDChanged)
			{
				where+=string.Format("DocumentLocks.documentID={0} and ", _DocumentLocks.documentID);
			}

			if(DocumentLocks_lockReasonChanged)
			{
				where+=string.Format("DocumentLocks.lockReason={0} and ", DB.fixQuotes(_DocumentLocks.lockReason));
			}

			if(DocumentLocks_updateDateTimeChanged)
			{
				where+=string.Format("DocumentLocks.updateDateTime={0} and ", DB.fixQuotes(_DocumentLocks.updateDateTime));
			}

			if(DocumentLocks_userIDChanged)
			{
				where+=string.Format("DocumentLocks.userID={0} and ", _DocumentLocks.userID);
			}

			// Users_alwaysApprover=false appends (Users.alwaysApprover=0 or Users.alwaysApprover
			// is null) and. Setting it to true appends Users.alwaysApprover=1 and.
			if(Users_alwaysApproverChanged)
			{
				if(!_Users.alwaysApprover)
				{
					where+=string.Format("(Users.alwaysApprover={0} or Users.alwaysApprover is null) and ", Convert.ToInt32(_Users.alwaysApprover));
				}
				else
				{
					where+=string.Format("Users.alwaysApprover={0} and ", Convert.ToInt32(_Users.alwaysApprover));
				}
			}

			if(Users_alwaysReviewerChanged)
			{
				if(!_Users.alwaysReviewer)
				{
					where+=string.Format("(Users.alwaysReviewer={0} or Users.alwaysReviewer is null) and ", Convert.ToInt32(_Users.alwaysReviewer));
				}
				else
				{
					where+=string.Format("Users.alwaysReviewer={0} and ", Convert.ToInt32(_Users.alwaysReviewer));
				}
			}

			if(Users_archivedChanged)
			{
				if(!_Users.archived)
				{
					where+=string.Format("(Users.archived={0} or Users.archived is null) and ", Convert.ToInt32(_Users.archived));
				}
				else
				{
					where+=string.Format("Users.archived={0} and ", Convert.ToInt32(_Users.archived));
				}
			}

			if(Users_changePasswordAuthStringChanged)
			{
				where+=string.Format("Users.changePasswordAuthString={0} and ", DB.fixQuotes(_Users.changePasswordAuthString));
			}

			if(Users_customUniqueIDChanged)
			{
				where+=string.Format("Users.customUniqueID={0} and ", DB.fixQuotes(_Users.customUniqueID));
			}

			if(Users_dateFormatChanged)
			{
				where+=string.Format("Users.dateFormat={0} and ", DB.fixQuotes(_Users.dateFormat));
			}

			if(Users_dateImportedChanged)
			{
				where+=string.Format("Users.dateImported={0} and ", DB.fixQuotes(_Users.dateImported));
			}

			if(Users_defaultFilterChanged)
			{
				where+=string.Format("Users.defaultFilter={0} and ", DB.fixQuotes(_Users.defaultFilter));
			}

			if(Users_defaultSortChanged)
			{
				where+=string.Format("Users.defaultSort={0} and ", DB.fixQuotes(_Users.defaultSort));
			}

			if(Users_deletedChanged)
			{
				if(!_Users.deleted)
				{
					where+=string.Format("(Users.deleted={0} or Users.deleted is null) and ", Convert.ToInt32(_Users.deleted));
				}
				else
				{
					where+=string.Format("Users.deleted={0} and ", Convert.ToInt32(_Users.deleted));
				}
			}

			if(Users_emailChanged)
			{
				where+=string.Format("Users.email={0} and ", DB.fixQuotes(_Users.email));
			}

			// Integer columns use the value unquoted, the same as the id filters.
			if(Users_failedLoginCtChanged)
			{
				where+=string.Format("Users.failedLoginCt={0} and ", _Users.failedLoginCt);
			}

			if(Users_failedLoginDateTimeChanged)
			{
				where+=string.Format("Users.failedLoginDateTime={0} and ", DB.fixQuotes(_Users.failedLoginDateTime));
			}

			if(Users_firstNameChanged)
			{
				where+=string.Format("Users.firstName={0} and ", DB.fixQuotes(_Users.firstName));
			}

			if(Users_inactiveChanged)
			{
				if(!_Users.inactive)
				{
					where+=string.Format("(Users.inactive={0} or Users.inactive is null) and ", Convert.ToInt32(_Users.inactive));
				}
				else
				{
					where+=string.Format("Users.inactive={0} and ", Convert.ToInt32(_Users.inactive));
				}
			}

			if(Users_isApproverChanged)
			{
				if(!_Users.isApprover)
				{
					where+=string.Format("(Users.isApprover={0} or Users.isApprover is null) and ", Convert.ToInt32(_Users.isApprover));
				}
				else
				{
					where+=string.Format("Users.isApprover={0} and ", Convert.ToInt32(_Users.isApprover));
				}
			}

			if(Users_isDocumentOwnerChanged)
			{
				if(!_Users.isDocumentOwner)
				{
					where+=string.Format("(Users.isDocumentOwner={0} or Users.isDocumentOwner is null) and ", Convert.ToInt32(_Users.isDocumentOwner));
				}
				else
				{
					where+=string.Format("Users.isDocumentOwner={0} and ", Convert.ToInt32(_Users.isDocumentOwner));
				}
			}

			if(Users_isLoggedInChanged)
			{
				if(!_Users.isLoggedIn)
				{
					where+=string.Format("(Users.isLoggedIn={0} or Users.isLoggedIn is null) and ", Convert.ToInt32(_Users.isLoggedIn));
				}
				else
				{
					where+=string.Format("Users.isLoggedIn={0} and ", Convert.ToInt32(_Users.isLoggedIn));
				}
			}

			if(Users_isReviewerChanged)
			{
				if(!_Users.isReviewer)
				{
					where+=string.Format("(Users.isReviewer={0} or Users.isReviewer is null) and ", Convert.ToInt32(_Users.isReviewer));
				}
				else
				{
					where+=string.Format("Users.isReviewer={0} and ", Convert.ToInt32(_Users.isReviewer));
				}
			}

			if(Users_languageCodeChanged)
			{
				where+=string.Format("Users.languageCode={0} and ", DB.fixQuotes(_Users.languageCode));
			}

			if(Users_lastNameChanged)
			{
				where+=string.Format("Users.lastName={0} and ", DB.fixQuotes(_Users.lastName));
			}

			if(Users_lastPasswordUpdatedChanged)
			{
				where+=string.Format("Users.lastPasswordUpdated={0} and ", DB.fixQuotes(_Users.lastPasswordUpdated));
			}

			if(Users_lockoutChanged)
			{
				if(!_Users.lockout)
				{
					where+=string.Format("(Users.lockout={0} or Users.lockout is null) and ", Convert.ToInt32(_Users.lockout));
				}
				else
				{
					where+=string.Format("Users.lockout={0} and ", Convert.ToInt32(_Users.lockout));
				}
			}

			if(Users_loggedInSessionIDChanged)
			{
				where+=string.Format("Users.loggedInSessionID={0} and ", DB.fixQuotes(_Users.loggedInSessionID));
			}

			if(Users_loginDateTimeChanged)
			{
				where+=string.Format("Users.loginDateTime={0} and ", DB.fixQuotes(_Users.loginDateTime));
			}

			if(Users_manualInputChanged)
			{
				if(!_Users.manualInput)
				{
					where+=string.Format("(Users.manualInput={0} or Users.manualInput is null) and ", Convert.ToInt32(_Users.manualInput));
				}
				else
				{
					where+=string.Format("Users.manualInput={0} and ", Convert.ToInt32(_Users.manualInput));
				}
			}

			if(Users_middleNameChanged)
			{
				where+=string.Format("Users.middleName={0} and ", DB.fixQuotes(_Users.middleName));
			}

			if(Users_pageAccessDateTimeChanged)
			{
				where+=string.Format("Users.pageAccessDateTime={0} and ", DB.fixQuotes(_Users.pageAccessDateTime));
			}

			if(Users_passwordChanged)
			{
				where+=string.Format("Users.password={0} and ", DB.fixQuotes(_Users.password));
			}

			if(Users_reminderEmailSentChanged)
			{
				where+=string.Format("Users.reminderEmailSent={0} and ", DB.fixQuotes(_Users.reminderEmailSent));
			}

			if(Users_timeFormatChanged)
			{
				where+=string.Format("Users.timeFormat={0} and ", DB.fixQuotes(_Users.timeFormat));
			}

			if(Users_timeZoneChanged)
			{
				where+=string.Format("Users.timeZone={0} and ", DB.fixQuotes(_Users.timeZone));
			}

			if(Users_titleChangedChanged)
			{
				if(!_Users.titleChanged)
				{
					where+=string.Format("(Users.titleChanged={0} or Users.titleChanged is null) and ", Convert.ToInt32(_Users.titleChanged));
				}
				else
				{
					where+=string.Format("Users.titleChanged={0} and ", Convert.ToInt32(_Users.titleChanged));
				}
			}

			// Users.userID uses the unquoted int, the same way as DocumentLocks.userID above.
			if(Users_userIDChanged)
			{
				where+=string.Format("Users.userID={0} and ", _Users.userID);
			}

			if(Users_usernameChanged)
			{
				where+=string.Format("Users.username={0} and ", DB.fixQuotes(_Users.username));
			}

            // Every condition ends with the four characters "and ", so cutting the last four
            // removes the trailing connector. With no flags set, where stays empty and the query
            // gets no WHERE clause. For example, "DocumentLocks.userID=5 and " becomes " where
            // DocumentLocks.userID=5 ".
            if(where.Length>4)
                where=" where " + where.Substring(0,where.Length - 4);

            string orderBy="";
            // Ordering is used only when the text is non-empty and consists solely of letters,
            // digits, underscores, dots, commas and whitespace. Text such as "lastName desc"
            // passes, while "lastName;" fails and ordering is silently dropped rather than
            // reported.
            if(orderByField!="" && orderByField!=null && Regex.IsMatch(orderByField, @"^[A-Za-z0-9_\.,\s]+$"))
                orderBy="order by " + orderByField;

            // Each column is aliased as Table_column so the row reader below can look cells up by
            // the same names as the properties. {0} takes the WHERE text and {1} the ORDER BY
            // text, either of which may be empty.
            string SQL=string.Format("select DocumentLocks.documentID as DocumentLocks_documentID,DocumentLocks.lockReason as DocumentLocks_lockReason,DocumentLocks.updateDateTime as DocumentLocks_updateDateTime,DocumentLocks.userID as DocumentLocks_userID,Users.alwaysApprover as Users_alwaysApprover,Users.alwaysReviewer as Users_alwaysReviewer,Users.archived as Users_archived,Users.changePasswordAuthString as Users_changePasswordAuthString,Users.customUniqueID as Users_customUniqueID,Users.dateFormat as Users_dateFormat,Users.dateImported as Users_dateImported,Users.defaultFilter as Users_defaultFilter,Users.defaultSort as Users_defaultSort,Users.deleted as Users_deleted,Users.email as Users_email,Users.failedLoginCt as Users_failedLoginCt,Users.failedLoginDateTime as Users_failedLoginDateTime,Users.firstName as Users_firstName,Users.inactive as Users_inactive,Users.isApprover as Users_isApprover,Users.isDocumentOwner as Users_isDocumentOwner,Users.isLoggedIn as Users_isLoggedIn,Users.isReviewer as Users_isReviewer,Users.languageCode as Users_languageCode,Users.lastName as Users_lastName,Users.lastPasswordUpdated as Users_lastPasswordUpdated,Users.lockout as Users_lockout,Users.loggedInSessionID as Users_loggedInSessionID,Users.loginDateTime as Users_loginDateTime,Users.manualInput as Users_manualInput,Users.middleName as Users_middleName,Users.pageAccessDateTime as Users_pageAccessDateTime,Users.password as Users_password,Users.reminderEmailSent as Users_reminderEmailSent,Users.timeFormat as Users_timeFormat,Users.timeZone as Users_timeZone,Users.titleChanged as Users_titleChanged,Users.userID as Users_userID,Users.username as Users_username from DocumentLocks inner join Users on DocumentLocks.UserID = Users.UserID {0} {1}",where,orderBy);
            // The DataSet returned by DB.getDataSet must contain a table named "ds". The loop
            // below reads only that table.
            System.Data.DataSet ds=DB.getDataSet(SQL);
            DocumentLocks_Users_UserID tempItem;
            // Rows are added in the order the query returns them, which is undefined unless an
            // ORDER BY was emitted.
            foreach(System.Data.DataRow dr in ds.Tables["ds"].Rows)
            {
                // Each row gets its own new item, so items in the list never share state with each
                // other or with this object's filter values.
                tempItem = new DocumentLocks_Users_UserID();
                // A DBNull cell is skipped, so the item keeps whatever default
                // DocumentLocks_Users_UserID gives that property instead of getting a null or a
                // zero assigned here.
                if(dr["DocumentLocks_documentID"]!=DBNull.Value)
                    tempItem.DocumentLocks_documentID=(int)assignVar(dr["DocumentLocks_documentID"],"int");
                if(dr["DocumentLocks_lockReason"]!=DBNull.Value)
                    tempItem.DocumentLocks_lockReason=(string)assignVar(dr["DocumentLocks_lockReason"],"string");
                // Date cells go through assignVar, so the zero-date text becomes null and anything
                // else is reparsed through its string form.
                if(dr["DocumentLocks_updateDateTime"]!=DBNull.Value)
                   tempItem.DocumentLocks_updateDateTime = (DateTime?)assignVar(dr["DocumentLocks_updateDateTime"],"DateTime?");
                if(dr["DocumentLocks_userID"]!=DBNull.Value)
                    tempItem.DocumentLocks_userID=(int)assignVar(dr["DocumentLocks_userID"],"int");
                // Bit cells arrive as bool or number and are compared through their string form,
                // so True, true and 1 all give true.
                if(dr["Users_alwaysApprover"]!=DBNull.Value)
                    tempItem.Users_alwaysApprover=(bool)assignVar(dr["Users_alwaysApprover"],"bool");
                if(dr["Users_alwaysReviewer"]!=DBNull.Value)
                    tempItem.Users_alwaysReviewer=(bool)assignVar(dr["Users_alwaysReviewer"],"bool");
                if(dr["Users_archived"]!=DBNull.Value)
                    tempItem.Users_archived=(bool)assignVar(dr["Users_archived"],"bool");
                if(dr["Users_changePasswordAuthString"]!=DBNull.Value)
                    tempItem.Users_changePasswordAuthString=(string)assignVar(dr["Users_changePasswordAuthString"],"string");
                if(dr["Users_customUniqueID"]!=DBNull.Value)
                    tempItem.Users_customUniqueID=(string)assignVar(dr["Users_customUniqueID"],"string");
                if(dr["Users_dateFormat"]!=DBNull.Value)
                    tempItem.Users_dateFormat=(string)assignVar(dr["Users_dateFormat"],"string");
                if(dr["Users_dateImported"]!=DBNull.Value)
                   tempItem.Users_dateImported = (DateTime?)assignVar(dr["Users_dateImported"],"DateTime?");
                if(dr["Users_defaultFilter"]!=DBNull.Value)
                    tempItem.Users_defaultFilter=(string)assignVar(dr["Users_defaultFilter"],"string");
                if(dr["Users_defaultSort"]!=DBNull.Value)
                    tempItem.Users_defaultSort=(string)assignVar(dr["Users_defaultSort"],"string");
                if(dr["Users_deleted"]!=DBNull.Value)
                    tempItem.Users_deleted=(bool)assignVar(dr["Users_deleted"],"bool");
                if(dr["Users_email"]!=DBNull.Value)
                    tempItem.Users_email=(string)assignVar(dr["Users_email"],"string");
                // The "int" case returns the cell unchanged, so this unboxing works only if the
                // column comes back as a 32-bit integer.
                if(dr["Users_failedLoginCt"]!=DBNull.Value)
                    tempItem.Users_failedLoginCt=(int)assignVar(dr["Users_failedLoginCt"],"int");
                if(dr["Users_failedLoginDateTime"]!=DBNull.Value)
                   tempItem.Users_failedLoginDateTime = (DateTime?)assignVar(dr["Users_failedLoginDateTime"],"DateTime?");
                if(dr["Users_firstName"]!=DBNull.Value)
                    tempItem.Users_firstName=(string)assignVar(dr["Users_firstName"],"string");
                if(dr["Users_inactive"]!=DBNull.Value)
                    tempItem.Users_inactive=(bool)assignVar(dr["Users_inactive"],"bool");
                if(dr["Users_isApprover"]!=DBNull.Value)
                    tempItem.Users_isApprover=(bool)assignVar(dr["Users_isApprover"],"bool");
                if(dr["Users_isDocumentOwner"]!=DBNull.Value)
                    tempItem.Users_isDocumentOwner=(bool)assignVar(dr["Users_isDocumentOwner"],"bool");
                if(dr["Users_isLoggedIn"]!=DBNull.Value)
                    tempItem.Users_isLoggedIn=(bool)assignVar(dr["Users_isLoggedIn"],"bool");
                if(dr["Users_isReviewer"]!=DBNull.Value)
                    tempItem.Users_isReviewer=(bool)assignVar(dr["Users_isReviewer"],"bool");
                if(dr["Users_languageCode"]!=DBNull.Value)
                    tempItem.Users_languageCode=(string)assignVar(dr["Users_languageCode"],"string");
                if(dr["Users_lastName"]!=DBNull.Value)
                    tempItem.Users_lastName=(string)assignVar(dr["Users_lastName"],"string");
                if(dr["Users_lastPasswordUpdated"]!=DBNull.Value)
                   tempItem.Users_lastPasswordUpdated = (DateTime?)assignVar(dr["Users_lastPasswordUpdated"],"DateTime?");
                if(dr["Users_lockout"]!=DBNull.Value)
                    tempItem.Users_lockout=(bool)assignVar(dr["Users_lockout"],"bool");
                if(dr["Users_loggedInSessionID"]!=DBNull.Value)
                    tempItem.Users_loggedInSessionID=(string)assignVar(dr["Users_loggedInSessionID"],"string");
                if(dr["Users_loginDateTime"]!=DBNull.Value)
                   tempItem.Users_loginDateTime = (DateTime?)assignVar(dr["Users_loginDateTime"],"DateTime?");
                if(dr["Users_manualInput"]!=DBNull.Value)
                    tempItem.Users_manualInput=(bool)assignVar(dr["Users_manualInput"],"bool");
                if(dr["Users_middleName"]!=DBNull.Value)
                    tempItem.Users_middleName=(string)assignVar(dr["Users_middleName"],"string");
                if(dr["Users_pageAccessDateTime"]!=DBNull.Value)
                   tempItem.Users_pageAccessDateTime = (DateTime?)assignVar(dr["Users_pageAccessDateTime"],"DateTime?");
                if(dr["Users_password"]!=DBNull.Value)
                    tempItem.Users_password=(string)assignVar(dr["Users_password"],"string");
                if(dr["Users_reminderEmailSent"]!=DBNull.Value)
                   tempItem.Users_reminderEmailSent = (DateTime?)assignVar(dr["Users_reminderEmailSent"],"DateTime?");
                if(dr["Users_timeFormat"]!=DBNull.Value)
                    tempItem.Users_timeFormat=(string)assignVar(dr["Users_timeFormat"],"string");
                if(dr["Users_timeZone"]!=DBNull.Value)
                    tempItem.Users_timeZone=(string)assignVar(dr["Users_timeZone"],"string");
                if(dr["Users_titleChanged"]!=DBNull.Value)
                    tempItem.Users_titleChanged=(bool)assignVar(dr["Users_titleChanged"],"bool");
                if(dr["Users_userID"]!=DBNull.Value)
                    tempItem.Users_userID=(int)assignVar(dr["Users_userID"],"int");
                if(dr["Users_username"]!=DBNull.Value)
                    tempItem.Users_username=(string)assignVar(dr["Users_username"],"string");
                
				// The item is appended to the shared list, next to any items kept from earlier
				// loadData calls.
				collectionItems.Add(tempItem);

            }

        }

        /// <summary>
        /// Returns the internal list itself, so changes the caller makes to it also change this
        /// object's collection, and later loadData calls append to the same instance.
        /// </summary>
        public ArrayList getArrayList()
        {
            return collectionItems;
        }

	}

}
