/*
 * Loads rows of QuizAttempts inner-joined to their Users row and turns each one into a
 * QuizAttempts_Users_UserID object, using the instance itself as a filter template. Each public
 * property reads and writes straight through to one of two held records, and each setter also
 * raises a private flag for its column. loadData turns every flagged column into an equality test
 * in a WHERE clause, can add an ORDER BY, and runs the query through DB.getDataSet. It then
 * converts each returned row with assignVar and adds the result to an ArrayList that getArrayList
 * hands out. Properties therefore have to be set before loadData is called if they are to act as
 * filters.
 */
namespace EVVOZO.Dal {
	
	/// <summary>
	/// Only setting a property changes what loadData selects. Nothing in the class writes query
	/// results back into the held records, so after loading, the getters still show the filter
	/// values and not any loaded row.
	/// </summary>
	public class QuizAttempts_Users_UserID_Collections {
		/// <summary>
		/// Backing record for every QuizAttempts_ property. The constructor creates it, and
		/// loadData reads filter values from it.
		/// </summary>
		private QuizAttempts _QuizAttempts;
		/// <summary>
		/// Backing record for every Users_ property. The constructor creates it, and loadData reads
		/// the flagged Users filter values from it.
		/// </summary>
		private Users _Users;

		/// <summary>
		/// Every property below follows this pattern: the value goes into the held record and the
		/// matching ...Changed flag turns true. Assigning any value, even one equal to what the
		/// record already holds, adds a test for this column to the next loadData query.
		/// </summary>
		public System.Nullable<System.DateTime> QuizAttempts_dateFinished {
			get { return _QuizAttempts.dateFinished; }
			set {
				_QuizAttempts.dateFinished=value;
				QuizAttempts_dateFinishedChanged=true;
			}
		}

		public System.Nullable<System.DateTime> QuizAttempts_dateStarted {
			get { return _QuizAttempts.dateStarted; }
			set {
				_QuizAttempts.dateStarted=value;
				QuizAttempts_dateStartedChanged=true;
			}
		}

		/// <summary>
		/// Integer columns go into the WHERE clause unquoted and without DB.fixQuotes. For example,
		/// setting this to 80 adds the text QuizAttempts.grade=80 and.
		/// </summary>
		public int QuizAttempts_grade {
			get { return _QuizAttempts.grade; }
			set {
				_QuizAttempts.grade=value;
				QuizAttempts_gradeChanged=true;
			}
		}

		public int QuizAttempts_internalProcessNumber {
			get { return _QuizAttempts.internalProcessNumber; }
			set {
				_QuizAttempts.internalProcessNumber=value;
				QuizAttempts_internalProcessNumberChanged=true;
			}
		}

		public int QuizAttempts_quizAttemptID {
			get { return _QuizAttempts.quizAttemptID; }
			set {
				_QuizAttempts.quizAttemptID=value;
				QuizAttempts_quizAttemptIDChanged=true;
			}
		}

		public int QuizAttempts_quizID {
			get { return _QuizAttempts.quizID; }
			set {
				_QuizAttempts.quizID=value;
				QuizAttempts_quizIDChanged=true;
			}
		}

		/// <summary>
		/// The query joins on QuizAttempts.UserID = Users.UserID, so setting either this or
		/// Users_userID narrows the result to the same user's attempts. Setting both to different
		/// numbers matches no rows.
		/// </summary>
		public int QuizAttempts_userID {
			get { return _QuizAttempts.userID; }
			set {
				_QuizAttempts.userID=value;
				QuizAttempts_userIDChanged=true;
			}
		}

		/// <summary>
		/// Bool properties filter asymmetrically in loadData. Setting true yields
		/// Users.alwaysApprover=1, while setting false yields (Users.alwaysApprover=0 or
		/// Users.alwaysApprover is null), so rows with no stored value are treated as false.
		/// </summary>
		public bool Users_alwaysApprover {
			get { return _Users.alwaysApprover; }
			set {
				_Users.alwaysApprover=value;
				Users_alwaysApproverChanged=true;
			}
		}

		public bool Users_alwaysReviewer {
			get { return _Users.alwaysReviewer; }
			set {
				_Users.alwaysReviewer=value;
				Users_alwaysReviewerChanged=true;
			}
		}

		public bool Users_archived {
			get { return _Users.archived; }
			set {
				_Users.archived=value;
				Users_archivedChanged=true;
			}
		}

		/// <summary>
		/// String and nullable date properties are passed through DB.fixQuotes before they are
		/// placed after the equals sign in the WHERE clause, unlike the int and bool values.
		/// </summary>
		public string Users_changePasswordAuthString {
			get { return _Users.changePasswordAuthString; }
			set {
				_Users.changePasswordAuthString=value;
				Users_changePasswordAuthStringChanged=true;
			}
		}

		public string Users_customUniqueID {
			get { return _Users.customUniqueID; }
			set {
				_Users.customUniqueID=value;
				Users_customUniqueIDChanged=true;
			}
		}

		public string Users_dateFormat {
			get { return _Users.dateFormat; }
			set {
				_Users.dateFormat=value;
				Users_dateFormatChanged=true;
			}
		}

		public System.Nullable<System.DateTime> Users_dateImported {
			get { return _Users.dateImported; }
			set {
				_Users.dateImported=value;
				Users_dateImportedChanged=true;
			}
		}

		public string Users_defaultFilter {
			get { return _Users.defaultFilter; }
			set {
				_Users.defaultFilter=value;
				Users_defaultFilterChanged=true;
			}
		}

		public string Users_defaultSort {
			get { return _Users.defaultSort; }
			set {
				_Users.defaultSort=value;
				Users_defaultSortChanged=true;
			}
		}

		/// <summary>
		/// Setting this to false is a common way to exclude deleted users. It adds (Users.deleted=0
		/// or Users.deleted is null), which also keeps rows where the column was never filled.
		/// </summary>
		public bool Users_deleted {
			get { return _Users.deleted; }
			set {
				_Users.deleted=value;
				Users_deletedChanged=true;
			}
		}

		public string Users_email {
			get { return _Users.email; }
			set {
				_Users.email=value;
				Users_emailChanged=true;
			}
		}

		public int Users_failedLoginCt {
			get { return _Users.failedLoginCt; }
			set {
				_Users.failedLoginCt=value;
				Users_failedLoginCtChanged=true;
			}
		}

		public System.Nullable<System.DateTime> Users_failedLoginDateTime {
			get { return _Users.failedLoginDateTime; }
			set {
				_Users.failedLoginDateTime=value;
				Users_failedLoginDateTimeChanged=true;
			}
		}

		public string Users_firstName {
			get { return _Users.firstName; }
			set {
				_Users.firstName=value;
				Users_firstNameChanged=true;
			}
		}

		public bool Users_inactive {
			get { return _Users.inactive; }
			set {
				_Users.inactive=value;
				Users_inactiveChanged=true;
			}
		}

		public bool Users_isApprover {
			get { return _Users.isApprover; }
			set {
				_Users.isApprover=value;
				Users_isApproverChanged=true;
			}
		}

		public bool Users_isDocumentOwner {
			get { return _Users.isDocumentOwner; }
			set {
				_Users.isDocumentOwner=value;
				Users_isDocumentOwnerChanged=true;
			}
		}

		public bool Users_isLoggedIn {
			get { return _Users.isLoggedIn; }
			set {
				_Users.isLoggedIn=value;
				Users_isLoggedInChanged=true;
			}
		}

		public bool Users_isReviewer {
			get { return _Users.isReviewer; }
			set {
				_Users.isReviewer=value;
				Users_isReviewerChanged=true;
			}
		}

		public string Users_languageCode {
			get { return _Users.languageCode; }
			set {
				_Users.languageCode=value;
				Users_languageCodeChanged=true;
			}
		}

		public string Users_lastName {
			get { return _Users.lastName; }
			set {
				_Users.lastName=value;
				Users_lastNameChanged=true;
			}
		}

		public System.Nullable<System.DateTime> Users_lastPasswordUpdated {
			get { return _Users.lastPasswordUpdated; }
			set {
				_Users.lastPasswordUpdated=value;
				Users_lastPasswordUpdatedChanged=true;
			}
		}

		public bool Users_lockout {
			get { return _Users.lockout; }
			set {
				_Users.lockout=value;
				Users_lockoutChanged=true;
			}
		}

		public string Users_loggedInSessionID {
			get { return _Users.loggedInSessionID; }
			set {
				_Users.loggedInSessionID=value;
				Users_loggedInSessionIDChanged=true;
			}
		}

		public System.Nullable<System.DateTime> Users_loginDateTime {
			get { return _Users.loginDateTime; }
			set {
				_Users.loginDateTime=value;
				Users_loginDateTimeChanged=true;
			}
		}

		public bool Users_manualInput {
			get { return _Users.manualInput; }
			set {
				_Users.manualInput=value;
				Users_manualInputChanged=true;
			}
		}

		public string Users_middleName {
			get { return _Users.middleName; }
			set {
				_Users.middleName=value;
				Users_middleNameChanged=true;
			}
		}

		public System.Nullable<System.DateTime> Users_pageAccessDateTime {
			get { return _Users.pageAccessDateTime; }
			set {
				_Users.pageAccessDateTime=value;
				Users_pageAccessDateTimeChanged=true;
			}
		}

		/// <summary>
		/// Like every other column, this one is both filterable and selected by loadData, so each
		/// loaded object carries the stored value of this column.
		/// </summary>
		public string Users_password {
			get { return _Users.password; }
			set {
				_Users.password=value;
				Users_passwordChanged=true;
			}
		}

		public System.Nullable<System.DateTime> Users_reminderEmailSent {
			get { return _Users.reminderEmailSent; }
			set {
				_Users.reminderEmailSent=value;
				Users_reminderEmailSentChanged=true;
			}
		}

		public string Users_timeFormat {
			get { return _Users.timeFormat; }
			set {
				_Users.timeFormat=value;
				Users_timeFormatChanged=true;
			}
		}

		public string Users_timeZone {
			get { return _Users.timeZone; }
			set {
				_Users.timeZone=value;
				Users_timeZoneChanged=true;
			}
		}

		/// <summary>
		/// This property holds a column value and is not one of the change flags. The flag that
		/// tracks whether it was set is Users_titleChangedChanged.
		/// </summary>
		public bool Users_titleChanged {
			get { return _Users.titleChanged; }
			set {
				_Users.titleChanged=value;
				Users_titleChangedChanged=true;
			}
		}

		/// <summary>
		/// The query's join condition makes this equal to QuizAttempts_userID on every loaded row,
		/// so filtering on either one gives the same result.
		/// </summary>
		public int Users_userID {
			get { return _Users.userID; }
			set {
				_Users.userID=value;
				Users_userIDChanged=true;
			}
		}

		public string Users_username {
			get { return _Users.username; }
			set {
				_Users.username=value;
				Users_usernameChanged=true;
			}
		}

		/// <summary>
		/// Loaded rows accumulate here. loadData only adds to the list and never clears it, so
		/// calling it a second time appends the new rows after the old ones.
		/// </summary>
		private System.Collections.ArrayList collectionItems = new System.Collections.ArrayList();

		/// <summary>
		/// Both held records are created here because every getter and setter dereferences them.
		/// All flags start false, so a fresh instance that has no properties set loads the whole
		/// unfiltered join.
		/// </summary>
		public QuizAttempts_Users_UserID_Collections() {
			_QuizAttempts = new QuizAttempts();
			_Users = new Users();
		}

		/// <summary>
		/// Passes an empty orderByField, which skips the ORDER BY, so rows come back in whatever
		/// order the database returns them.
		/// </summary>
		public void loadData() {
			loadData("");
		}

		/// <summary>
		/// Converts one raw column value according to a type name. "bool" and "DateTime?" are
		/// parsed from the value's text. Every other name, including "int" and "string", returns
		/// the object unchanged, so the caller's cast decides whether it fits.
		/// </summary>
		private object assignVar(object fromValue, string expectedType) {
			object toVar = null;
			switch(expectedType)
			{
				case "bool":
					// Only the text 1, or true in any letter case, gives true; everything else
					// gives false. For example, a bit column read as True lowers to true, while 0
					// or False gives false.
					if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
						toVar = true;
					else
						toVar = false;
				break;
				case "DateTime?":
					// This one exact text maps to null. Any other text goes to DateTime.Parse,
					// which follows the current culture and throws FormatException when the text
					// is not a date.
					if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
						toVar = null;
					else
						toVar = System.DateTime.Parse(fromValue.ToString()); 
				break;
				default:
					// Because the object is returned as is, the caller's (int) cast is an
					// unboxing, so the column has to arrive as a boxed Int32. Any other numeric
					// type would throw InvalidCastException at that cast.
					toVar = fromValue;
					break;
			}
			return toVar;
		}

		/// <summary>
		/// Builds the WHERE clause only from flagged columns, adds an ORDER BY when orderByField
		/// passes the pattern check, runs the join and converts every row into a new object in
		/// collectionItems.
		/// </summary>
		public void loadData(string orderByField) {
					// Each flagged column appends its test followed by " and ", in the order the
					// checks appear here. The trailing connector is cut off once every column has
					// been checked.
					string whereClause = "";
					if (QuizAttempts_dateFinishedChanged) {
						whereClause += string.Format("QuizAttempts.dateFinished={0} and ", DB.fixQuotes(_QuizAttempts.dateFinished));
					}
					if (QuizAttempts_dateStartedChanged) {
						whereClause += string.Format("QuizAttempts.dateStarted={0} and ", DB.fixQuotes(_QuizAttempts.dateStarted));
					}
					if (QuizAttempts_gradeChanged) {
						whereClause += string.Format("QuizAttempts.grade={0} and ", _QuizAttempts.grade);
					}
					if (QuizAttempts_internalProcessNumberChanged) {
						whereClause += string.Format("QuizAttempts.internalProcessNumber={0} and ", _QuizAttempts.internalProcessNumber);
					}
					if (QuizAttempts_quizAttemptIDChanged) {
						whereClause += string.Format("QuizAttempts.quizAttemptID={0} and ", _QuizAttempts.quizAttemptID);
					}
					if (QuizAttempts_quizIDChanged) {
						whereClause += string.Format("QuizAttempts.quizID={0} and ", _QuizAttempts.quizID);
					}
					if (QuizAttempts_userIDChanged) {
						whereClause += string.Format("QuizAttempts.userID={0} and ", _QuizAttempts.userID);
					}
					// A false bool also matches NULL, while true matches only 1. Convert.ToInt32
					// turns the bool into 0 or 1 for the SQL text.
					if (Users_alwaysApproverChanged) {
						if (!_Users.alwaysApprover) {
							whereClause += string.Format("(Users.alwaysApprover={0} or Users.alwaysApprover is null) and ", System.Convert.ToInt32(_Users.alwaysApprover));
						}else{
							whereClause += string.Format("Users.alwaysApprover={0} and ", System.Convert.ToInt32(_Users.alwaysApprover));
						}
					}
					if (Users_alwaysReviewerChanged) {
						if (!_Users.alwaysReviewer) {
							whereClause += string.Format("(Users.alwaysReviewer={0} or Users.alwaysReviewer is null) and ", System.Convert.ToInt32(_Users.alwaysReviewer));
						}else{
							whereClause += string.Format("Users.alwaysReviewer={0} and ", System.Convert.ToInt32(_Users.alwaysReviewer));
						}
					}
					if (Users_archivedChanged) {
						if (!_Users.archived) {
							whereClause += string.Format("(Users.archived={0} or Users.archived is null) and ", System.Convert.ToInt32(_Users.archived));
						}else{
							whereClause += string.Format("Users.archived={0} and ", System.Convert.ToInt32(_Users.archived));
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
						whereClause += string.Format("Users.dateImported={0} and ", DB.fixQuotes(_Users.dateImported));
					}
					if (Users_defaultFilterChanged) {
						whereClause += string.Format("Users.defaultFilter={0} and ", DB.fixQuotes(_Users.defaultFilter));
					}
					if (Users_defaultSortChanged) {
						whereClause += string.Format("Users.defaultSort={0} and ", DB.fixQuotes(_Users.defaultSort));
					}
					if (Users_deletedChanged) {
						if (!_Users.deleted) {
							whereClause += string.Format("(Users.deleted={0} or Users.deleted is null) and ", System.Convert.ToInt32(_Users.deleted));
						}else{
							whereClause += string.Format("Users.deleted={0} and ", System.Convert.ToInt32(_Users.deleted));
						}
					}
					if (Users_emailChanged) {
						whereClause += string.Format("Users.email={0} and ", DB.fixQuotes(_Users.email));
					}
					if (Users_failedLoginCtChanged) {
						whereClause += string.Format("Users.failedLoginCt={0} and ", _Users.failedLoginCt);
					}
					if (Users_failedLoginDateTimeChanged) {
						whereClause += string.Format("Users.failedLoginDateTime={0} and ", DB.fixQuotes(_Users.failedLoginDateTime));
					}
					if (Users_firstNameChanged) {
						whereClause += string.Format("Users.firstName={0} and ", DB.fixQuotes(_Users.firstName));
					}
					if (Users_inactiveChanged) {
						if (!_Users.inactive) {
							whereClause += string.Format("(Users.inactive={0} or Users.inactive is null) and ", System.Convert.ToInt32(_Users.inactive));
						}else{
							whereClause += string.Format("Users.inactive={0} and ", System.Convert.ToInt32(_Users.inactive));
						}
					}
					if (Users_isApproverChanged) {
						if (!_Users.isApprover) {
							whereClause += string.Format("(Users.isApprover={0} or Users.isApprover is null) and ", System.Convert.ToInt32(_Users.isApprover));
						}else{
							whereClause += string.Format("Users.isApprover={0} and ", System.Convert.ToInt32(_Users.isApprover));
						}
					}
					if (Users_isDocumentOwnerChanged) {
						if (!_Users.isDocumentOwner) {
							whereClause += string.Format("(Users.isDocumentOwner={0} or Users.isDocumentOwner is null) and ", System.Convert.ToInt32(_Users.isDocumentOwner));
						}else{
							whereClause += string.Format("Users.isDocumentOwner={0} and ", System.Convert.ToInt32(_Users.isDocumentOwner));
						}
					}
					if (Users_isLoggedInChanged) {
						if (!_Users.isLoggedIn) {
							whereClause += string.Format("(Users.isLoggedIn={0} or Users.isLoggedIn is null) and ", System.Convert.ToInt32(_Users.isLoggedIn));
						}else{
							whereClause += string.Format("Users.isLoggedIn={0} and ", System.Convert.ToInt32(_Users.isLoggedIn));
						}
					}
					if (Users_isReviewerChanged) {
						if (!_Users.isReviewer) {
							whereClause += string.Format("(Users.isReviewer={0} or Users.isReviewer is null) and ", System.Convert.ToInt32(_Users.isReviewer));
						}else{
							whereClause += string.Format("Users.isReviewer={0} and ", System.Convert.ToInt32(_Users.isReviewer));
						}
					}
					if (Users_languageCodeChanged) {
						whereClause += string.Format("Users.languageCode={0} and ", DB.fixQuotes(_Users.languageCode));
					}
					if (Users_lastNameChanged) {
						whereClause += string.Format("Users.lastName={0} and ", DB.fixQuotes(_Users.lastName));
					}
					if (Users_lastPasswordUpdatedChanged) {
						whereClause += string.Format("Users.lastPasswordUpdated={0} and ", DB.fixQuotes(_Users.lastPasswordUpdated));
					}
					if (Users_lockoutChanged) {
						if (!_Users.lockout) {
							whereClause += string.Format("(Users.lockout={0} or Users.lockout is null) and ", System.Convert.ToInt32(_Users.lockout));
						}else{
							whereClause += string.Format("Users.lockout={0} and ", System.Convert.ToInt32(_Users.lockout));
						}
					}
					if (Users_loggedInSessionIDChanged) {
						whereClause += string.Format("Users.loggedInSessionID={0} and ", DB.fixQuotes(_Users.loggedInSessionID));
					}
					if (Users_loginDateTimeChanged) {
						whereClause += string.Format("Users.loginDateTime={0} and ", DB.fixQuotes(_Users.loginDateTime));
					}
					if (Users_manualInputChanged) {
						if (!_Users.manualInput) {
							whereClause += string.Format("(Users.manualInput={0} or Users.manualInput is null) and ", System.Convert.ToInt32(_Users.manualInput));
						}else{
							whereClause += string.Format("Users.manualInput={0} and ", System.Convert.ToInt32(_Users.manualInput));
						}
					}
					if (Users_middleNameChanged) {
						whereClause += string.Format("Users.middleName={0} and ", DB.fixQuotes(_Users.middleName));
					}
					if (Users_pageAccessDateTimeChanged) {
						whereClause += string.Format("Users.pageAccessDateTime={0} and ", DB.fixQuotes(_Users.pageAccessDateTime));
					}
					if (Users_passwordChanged) {
						whereClause += string.Format("Users.password={0} and ", DB.fixQuotes(_Users.password));
					}
					if (Users_reminderEmailSentChanged) {
						whereClause += string.Format("Users.reminderEmailSent={0} and ", DB.fixQuotes(_Users.reminderEmailSent));
					}
					if (Users_timeFormatChanged) {
						whereClause += string.Format("Users.timeFormat={0} and ", DB.fixQuotes(_Users.timeFormat));
					}
					if (Users_timeZoneChanged) {
						whereClause += string.Format("Users.timeZone={0} and ", DB.fixQuotes(_Users.timeZone));
					}
					if (Users_titleChangedChanged) {
						if (!_Users.titleChanged) {
							whereClause += string.Format("(Users.titleChanged={0} or Users.titleChanged is null) and ", System.Convert.ToInt32(_Users.titleChanged));
						}else{
							whereClause += string.Format("Users.titleChanged={0} and ", System.Convert.ToInt32(_Users.titleChanged));
						}
					}
					if (Users_userIDChanged) {
						whereClause += string.Format("Users.userID={0} and ", _Users.userID);
					}
					if (Users_usernameChanged) {
						whereClause += string.Format("Users.username={0} and ", DB.fixQuotes(_Users.username));
					}
					// Any non-empty clause ends with " and ", so it is always longer than 4
					// characters. Cutting the last 4 removes the and but keeps its leading space.
					// For example, with QuizAttempts_quizID set to 5, "QuizAttempts.quizID=5 and "
					// becomes " where QuizAttempts.quizID=5 ".
					if (whereClause.Length > 4) {
						whereClause = " where " + whereClause.Substring(0, whereClause.Length - 4);
					}
					string orderByClause = "";
					// The sort text is only used when it consists entirely of letters, digits,
					// underscores, dots, commas and whitespace, so a value such as
					// "Users.lastName, Users.firstName" is accepted. Text with any other character
					// is dropped silently and the query runs unsorted.
					if (orderByField != "" && System.Text.RegularExpressions.Regex.IsMatch(orderByField ?? "", @"^[\w.,\s]*$")) {
						orderByClause = "order by " + orderByField;
					}

		// Each column is aliased as Table_column, and the row loop below reads exactly these
		// aliases, so adding or renaming a column means changing both places. {0} receives the
		// WHERE text and {1} receives the ORDER BY text; either may be empty.
		string SQL = string.Format(@"select QuizAttempts.dateFinished as QuizAttempts_dateFinished,QuizAttempts.dateStarted as QuizAttempts_dateStarted,QuizAttempts.grade as QuizAttempts_grade,QuizAttempts.internalProcessNumber as QuizAttempts_internalProcessNumber,QuizAttempts.quizAttemptID as QuizAttempts_quizAttemptID,QuizAttempts.quizID as QuizAttempts_quizID,QuizAttempts.userID as QuizAttempts_userID,Users.alwaysApprover as Users_alwaysApprover,Users.alwaysReviewer as Users_alwaysReviewer,Users.archived as Users_archived,Users.changePasswordAuthString as Users_changePasswordAuthString,Users.customUniqueID as Users_customUniqueID,Users.dateFormat as Users_dateFormat,Users.dateImported as Users_dateImported,Users.defaultFilter as Users_defaultFilter,Users.defaultSort as Users_defaultSort,Users.deleted as Users_deleted,Users.email as Users_email,Users.failedLoginCt as Users_failedLoginCt,Users.failedLoginDateTime as Users_failedLoginDateTime,Users.firstName as Users_firstName,Users.inactive as Users_inactive,Users.isApprover as Users_isApprover,Users.isDocumentOwner as Users_isDocumentOwner,Users.isLoggedIn as Users_isLoggedIn,Users.isReviewer as Users_isReviewer,Users.languageCode as Users_languageCode,Users.lastName as Users_lastName,Users.lastPasswordUpdated as Users_lastPasswordUpdated,Users.lockout as Users_lockout,Users.loggedInSessionID as Users_loggedInSessionID,Users.loginDateTime as Users_loginDateTime,Users.manualInput as Users_manualInput,Users.middleName as Users_middleName,Users.pageAccessDateTime as Users_pageAccessDateTime,Users.password as Users_password,Users.reminderEmailSent as Users_reminderEmailSent,Users.timeFormat as Users_timeFormat,Users.timeZone as Users_timeZone,Users.titleChanged as Users_titleChanged,Users.userID as Users_userID,Users.username as Users_username from QuizAttempts inner join Users on QuizAttempts.UserID = Users.UserID {0} {1}", whereClause, orderByClause);

		// The data set is filled from DB.getDataSet, and the loop below expects it to contain a
		// table named ds.
		System.Data.DataSet ds = DB.getDataSet(SQL);

		// Each joined row becomes its own object. A filter that matches nothing leaves
		// collectionItems unchanged and does not throw.
		foreach (System.Data.DataRow dr in ds.Tables["ds"].Rows) {

			// A fresh object per row means a column skipped for DBNull keeps whatever value this
			// new object starts with, not a value carried over from an earlier row.
			QuizAttempts_Users_UserID thisQuizAttempts_Users_UserID = new QuizAttempts_Users_UserID();

			// Every column is checked against DBNull first, so assignVar never receives a database
			// null. A NULL date stays unset instead of going through DateTime.Parse.
			if (dr["QuizAttempts_dateFinished"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.QuizAttempts_dateFinished = (System.Nullable<System.DateTime>)assignVar(dr["QuizAttempts_dateFinished"], "DateTime?");
			}
			if (dr["QuizAttempts_dateStarted"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.QuizAttempts_dateStarted = (System.Nullable<System.DateTime>)assignVar(dr["QuizAttempts_dateStarted"], "DateTime?");
			}
			if (dr["QuizAttempts_grade"] != System.DBNull.Value) {
			// The int cast here unboxes whatever assignVar returned unchanged for "int", so it
			// relies on the grade column being read as Int32.
			thisQuizAttempts_Users_UserID.QuizAttempts_grade = (int)assignVar(dr["QuizAttempts_grade"], "int");
			}
			if (dr["QuizAttempts_internalProcessNumber"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.QuizAttempts_internalProcessNumber = (int)assignVar(dr["QuizAttempts_internalProcessNumber"], "int");
			}
			if (dr["QuizAttempts_quizAttemptID"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.QuizAttempts_quizAttemptID = (int)assignVar(dr["QuizAttempts_quizAttemptID"], "int");
			}
			if (dr["QuizAttempts_quizID"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.QuizAttempts_quizID = (int)assignVar(dr["QuizAttempts_quizID"], "int");
			}
			if (dr["QuizAttempts_userID"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.QuizAttempts_userID = (int)assignVar(dr["QuizAttempts_userID"], "int");
			}
			if (dr["Users_alwaysApprover"] != System.DBNull.Value) {
			// The bool cast is always valid, because assignVar's bool branch returns true or false
			// for any non-null input.
			thisQuizAttempts_Users_UserID.Users_alwaysApprover = (bool)assignVar(dr["Users_alwaysApprover"], "bool");
			}
			if (dr["Users_alwaysReviewer"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.Users_alwaysReviewer = (bool)assignVar(dr["Users_alwaysReviewer"], "bool");
			}
			if (dr["Users_archived"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.Users_archived = (bool)assignVar(dr["Users_archived"], "bool");
			}
			if (dr["Users_changePasswordAuthString"] != System.DBNull.Value) {
			// The string cast relies on the column coming back as text. A non-string value here
			// would throw InvalidCastException, because the "string" name falls to assignVar's
			// default branch.
			thisQuizAttempts_Users_UserID.Users_changePasswordAuthString = (string)assignVar(dr["Users_changePasswordAuthString"], "string");
			}
			if (dr["Users_customUniqueID"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.Users_customUniqueID = (string)assignVar(dr["Users_customUniqueID"], "string");
			}
			if (dr["Users_dateFormat"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.Users_dateFormat = (string)assignVar(dr["Users_dateFormat"], "string");
			}
			if (dr["Users_dateImported"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.Users_dateImported = (System.Nullable<System.DateTime>)assignVar(dr["Users_dateImported"], "DateTime?");
			}
			if (dr["Users_defaultFilter"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.Users_defaultFilter = (string)assignVar(dr["Users_defaultFilter"], "string");
			}
			if (dr["Users_defaultSort"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.Users_defaultSort = (string)assignVar(dr["Users_defaultSort"], "string");
			}
			if (dr["Users_deleted"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.Users_deleted = (bool)assignVar(dr["Users_deleted"], "bool");
			}
			if (dr["Users_email"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.Users_email = (string)assignVar(dr["Users_email"], "string");
			}
			if (dr["Users_failedLoginCt"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.Users_failedLoginCt = (int)assignVar(dr["Users_failedLoginCt"], "int");
			}
			if (dr["Users_failedLoginDateTime"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.Users_failedLoginDateTime = (System.Nullable<System.DateTime>)assignVar(dr["Users_failedLoginDateTime"], "DateTime?");
			}
			if (dr["Users_firstName"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.Users_firstName = (string)assignVar(dr["Users_firstName"], "string");
			}
			if (dr["Users_inactive"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.Users_inactive = (bool)assignVar(dr["Users_inactive"], "bool");
			}
			if (dr["Users_isApprover"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.Users_isApprover = (bool)assignVar(dr["Users_isApprover"], "bool");
			}
			if (dr["Users_isDocumentOwner"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.Users_isDocumentOwner = (bool)assignVar(dr["Users_isDocumentOwner"], "bool");
			}
			if (dr["Users_isLoggedIn"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.Users_isLoggedIn = (bool)assignVar(dr["Users_isLoggedIn"], "bool");
			}
			if (dr["Users_isReviewer"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.Users_isReviewer = (bool)assignVar(dr["Users_isReviewer"], "bool");
			}
			if (dr["Users_languageCode"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.Users_languageCode = (string)assignVar(dr["Users_languageCode"], "string");
			}
			if (dr["Users_lastName"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.Users_lastName = (string)assignVar(dr["Users_lastName"], "string");
			}
			if (dr["Users_lastPasswordUpdated"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.Users_lastPasswordUpdated = (System.Nullable<System.DateTime>)assignVar(dr["Users_lastPasswordUpdated"], "DateTime?");
			}
			if (dr["Users_lockout"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.Users_lockout = (bool)assignVar(dr["Users_lockout"], "bool");
			}
			if (dr["Users_loggedInSessionID"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.Users_loggedInSessionID = (string)assignVar(dr["Users_loggedInSessionID"], "string");
			}
			if (dr["Users_loginDateTime"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.Users_loginDateTime = (System.Nullable<System.DateTime>)assignVar(dr["Users_loginDateTime"], "DateTime?");
			}
			if (dr["Users_manualInput"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.Users_manualInput = (bool)assignVar(dr["Users_manualInput"], "bool");
			}
			if (dr["Users_middleName"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.Users_middleName = (string)assignVar(dr["Users_middleName"], "string");
			}
			if (dr["Users_pageAccessDateTime"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.Users_pageAccessDateTime = (System.Nullable<System.DateTime>)assignVar(dr["Users_pageAccessDateTime"], "DateTime?");
			}
			if (dr["Users_password"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.Users_password = (string)assignVar(dr["Users_password"], "string");
			}
			if (dr["Users_reminderEmailSent"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.Users_reminderEmailSent = (System.Nullable<System.DateTime>)assignVar(dr["Users_reminderEmailSent"], "DateTime?");
			}
			if (dr["Users_timeFormat"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.Users_timeFormat = (string)assignVar(dr["Users_timeFormat"], "string");
			}
			if (dr["Users_timeZone"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.Users_timeZone = (string)assignVar(dr["Users_timeZone"], "string");
			}
			if (dr["Users_titleChanged"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.Users_titleChanged = (bool)assignVar(dr["Users_titleChanged"], "bool");
			}
			if (dr["Users_userID"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.Users_userID = (int)assignVar(dr["Users_userID"], "int");
			}
			if (dr["Users_username"] != System.DBNull.Value) {
			thisQuizAttempts_Users_UserID.Users_username = (string)assignVar(dr["Users_username"], "string");
			}

			// Rows are appended in the order the data set returns them, which follows the ORDER BY
			// when one was added.
			collectionItems.Add(thisQuizAttempts_Users_UserID);
		}
		}

		/// <summary>
		/// Returns the field itself rather than a copy, so items a caller adds or removes also
		/// change what this instance holds. Until loadData runs, the list is empty.
		/// </summary>
		public System.Collections.ArrayList getArrayList() {
			return collectionItems;
		}

		/// <summary>
		/// One flag per property. Only the setters turn a flag on, and nothing in the class turns
		/// one off, so a filter stays in effect for every later loadData call on the same instance.
		/// </summary>
		private bool QuizAttempts_dateFinishedChanged;
		private bool QuizAttempts_dateStartedChanged;
		private bool QuizAttempts_gradeChanged;
		private bool QuizAttempts_internalProcessNumberChanged;
		private bool QuizAttempts_quizAttemptIDChanged;
		private bool QuizAttempts_quizIDChanged;
		private bool QuizAttempts_userIDChanged;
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
	}
}
