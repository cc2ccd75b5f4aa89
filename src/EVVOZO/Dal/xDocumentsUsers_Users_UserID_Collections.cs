/*
 * Builds a filtered query over xDocumentsUsers rows inner-joined to their Users rows, and turns
 * each result row into an xDocumentsUsers_Users_UserID item. A caller first assigns any of the
 * public properties. Each setter stores the value in one of two holder objects and raises a
 * matching flag. loadData then turns every flagged property into an equality condition, joins them
 * with "and" in a where clause, adds an optional checked order-by, and runs the text through
 * DB.getDataSet. Each returned row is converted field by field through assignVar and appended to
 * an internal ArrayList that getArrayList hands back. The flags, the holder values and the list
 * all persist on the instance across calls.
 */
using System;
using System.Data;
using System.Collections;
using System.Text.RegularExpressions;

namespace EVVOZO.Dal{

/// <summary>
/// One instance serves as both a query-by-example filter and the result container. Set the criteria
/// properties first, then call loadData, then read getArrayList.
/// </summary>
public class xDocumentsUsers_Users_UserID_Collections {	

				/// <summary>
				/// Each flag records that the matching property's setter ran. loadData emits a
				/// condition only for flagged properties, so a column becomes a filter by being
				/// assigned, not by its value: setting grade to 0 still adds
				/// "xDocumentsUsers.grade=0". Nothing in this class resets a flag, so a criterion
				/// stays active for every later loadData call on the same instance.
				/// </summary>
				private bool xDocumentsUsers_commentsChanged;
				private bool xDocumentsUsers_documentIDChanged;
				private bool xDocumentsUsers_gradeChanged;
				private bool xDocumentsUsers_internalProcessNumberChanged;
				private bool xDocumentsUsers_isAcceptedChanged;
				private bool xDocumentsUsers_isStickyChanged;
				private bool xDocumentsUsers_occuredDateTimeChanged;
				private bool xDocumentsUsers_processLevelChanged;
				private bool xDocumentsUsers_typeChanged;
				private bool xDocumentsUsers_userIDChanged;
				private bool xDocumentsUsers_userRevisedChanged;
				/// <summary>
				/// These flags follow the same scheme for Users columns. They are independent of
				/// the xDocumentsUsers flags, and both sets are combined with "and" in one where
				/// clause.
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
			/// Holds the xDocumentsUsers-side filter values. The properties below read and write
			/// its members directly, and loadData reads them back when building conditions. It is
			/// created in the constructor, so a getter works before any setter has run and returns
			/// whatever a fresh xDocumentsUsers holds.
			/// </summary>
			private xDocumentsUsers _xDocumentsUsers;
			/// <summary>
			/// The getter only reads the holder. The setter both stores the value and marks the
			/// column as a filter, so assigning the current value again still adds a condition.
			/// </summary>
			public string xDocumentsUsers_comments{
				get {return _xDocumentsUsers.comments;}
				set {_xDocumentsUsers.comments = value; xDocumentsUsers_commentsChanged = true;}
			}
			/// <summary>
			/// Int properties raise their flag on any assignment, including 0. A new instance
			/// filters on nothing until some setter runs.
			/// </summary>
			public int xDocumentsUsers_documentID{
				get {return _xDocumentsUsers.documentID;}
				set {_xDocumentsUsers.documentID = value; xDocumentsUsers_documentIDChanged = true;}
			}
			public int xDocumentsUsers_grade{
				get {return _xDocumentsUsers.grade;}
				set {_xDocumentsUsers.grade = value; xDocumentsUsers_gradeChanged = true;}
			}
			public int xDocumentsUsers_internalProcessNumber{
				get {return _xDocumentsUsers.internalProcessNumber;}
				set {_xDocumentsUsers.internalProcessNumber = value; xDocumentsUsers_internalProcessNumberChanged = true;}
			}
			/// <summary>
			/// For bool properties, assigning false still produces a condition. That condition
			/// matches stored 0 and also null, as built in loadData.
			/// </summary>
			public bool xDocumentsUsers_isAccepted{
				get {return _xDocumentsUsers.isAccepted;}
				set {_xDocumentsUsers.isAccepted = value; xDocumentsUsers_isAcceptedChanged = true;}
			}
			public bool xDocumentsUsers_isSticky{
				get {return _xDocumentsUsers.isSticky;}
				set {_xDocumentsUsers.isSticky = value; xDocumentsUsers_isStickyChanged = true;}
			}
			/// <summary>
			/// Assigning null here still raises the flag, so the null value is handed to
			/// DB.fixQuotes when the condition is built.
			/// </summary>
			public DateTime? xDocumentsUsers_occuredDateTime{
				get {return _xDocumentsUsers.occuredDateTime;}
				set {_xDocumentsUsers.occuredDateTime = value; xDocumentsUsers_occuredDateTimeChanged = true;}
			}
			public int xDocumentsUsers_processLevel{
				get {return _xDocumentsUsers.processLevel;}
				set {_xDocumentsUsers.processLevel = value; xDocumentsUsers_processLevelChanged = true;}
			}
			public string xDocumentsUsers_type{
				get {return _xDocumentsUsers.type;}
				set {_xDocumentsUsers.type = value; xDocumentsUsers_typeChanged = true;}
			}
			/// <summary>
			/// This is the join column on the xDocumentsUsers side, filtered as a bare integer like
			/// the other int properties.
			/// </summary>
			public int xDocumentsUsers_userID{
				get {return _xDocumentsUsers.userID;}
				set {_xDocumentsUsers.userID = value; xDocumentsUsers_userIDChanged = true;}
			}
			public int xDocumentsUsers_userRevised{
				get {return _xDocumentsUsers.userRevised;}
				set {_xDocumentsUsers.userRevised = value; xDocumentsUsers_userRevisedChanged = true;}
			}


			/// <summary>
			/// Holds the Users-side filter values, with the same role and lifetime as
			/// _xDocumentsUsers.
			/// </summary>
			private Users _Users;
			public bool Users_alwaysApprover{
				get {return _Users.alwaysApprover;}
				set {_Users.alwaysApprover = value; Users_alwaysApproverChanged = true;}
			}
			public bool Users_alwaysReviewer{
				get {return _Users.alwaysReviewer;}
				set {_Users.alwaysReviewer = value; Users_alwaysReviewerChanged = true;}
			}
			public bool Users_archived{
				get {return _Users.archived;}
				set {_Users.archived = value; Users_archivedChanged = true;}
			}
			public string Users_changePasswordAuthString{
				get {return _Users.changePasswordAuthString;}
				set {_Users.changePasswordAuthString = value; Users_changePasswordAuthStringChanged = true;}
			}
			public string Users_customUniqueID{
				get {return _Users.customUniqueID;}
				set {_Users.customUniqueID = value; Users_customUniqueIDChanged = true;}
			}
			public string Users_dateFormat{
				get {return _Users.dateFormat;}
				set {_Users.dateFormat = value; Users_dateFormatChanged = true;}
			}
			public DateTime? Users_dateImported{
				get {return _Users.dateImported;}
				set {_Users.dateImported = value; Users_dateImportedChanged = true;}
			}
			public string Users_defaultFilter{
				get {return _Users.defaultFilter;}
				set {_Users.defaultFilter = value; Users_defaultFilterChanged = true;}
			}
			public string Users_defaultSort{
				get {return _Users.defaultSort;}
				set {_Users.defaultSort = value; Users_defaultSortChanged = true;}
			}
			public bool Users_deleted{
				get {return _Users.deleted;}
				set {_Users.deleted = value; Users_deletedChanged = true;}
			}
			public string Users_email{
				get {return _Users.email;}
				set {_Users.email = value; Users_emailChanged = true;}
			}
			public int Users_failedLoginCt{
				get {return _Users.failedLoginCt;}
				set {_Users.failedLoginCt = value; Users_failedLoginCtChanged = true;}
			}
			public DateTime? Users_failedLoginDateTime{
				get {return _Users.failedLoginDateTime;}
				set {_Users.failedLoginDateTime = value; Users_failedLoginDateTimeChanged = true;}
			}
			public string Users_firstName{
				get {return _Users.firstName;}
				set {_Users.firstName = value; Users_firstNameChanged = true;}
			}
			public bool Users_inactive{
				get {return _Users.inactive;}
				set {_Users.inactive = value; Users_inactiveChanged = true;}
			}
			public bool Users_isApprover{
				get {return _Users.isApprover;}
				set {_Users.isApprover = value; Users_isApproverChanged = true;}
			}
			public bool Users_isDocumentOwner{
				get {return _Users.isDocumentOwner;}
				set {_Users.isDocumentOwner = value; Users_isDocumentOwnerChanged = true;}
			}
			public bool Users_isLoggedIn{
				get {return _Users.isLoggedIn;}
				set {_Users.isLoggedIn = value; Users_isLoggedInChanged = true;}
			}
			public bool Users_isReviewer{
				get {return _Users.isReviewer;}
				set {_Users.isReviewer = value; Users_isReviewerChanged = true;}
			}
			public string Users_languageCode{
				get {return _Users.languageCode;}
				set {_Users.languageCode = value; Users_languageCodeChanged = true;}
			}
			public string Users_lastName{
				get {return _Users.lastName;}
				set {_Users.lastName = value; Users_lastNameChanged = true;}
			}
			public DateTime? Users_lastPasswordUpdated{
				get {return _Users.lastPasswordUpdated;}
				set {_Users.lastPasswordUpdated = value; Users_lastPasswordUpdatedChanged = true;}
			}
			public bool Users_lockout{
				get {return _Users.lockout;}
				set {_Users.lockout = value; Users_lockoutChanged = true;}
			}
			public string Users_loggedInSessionID{
				get {return _Users.loggedInSessionID;}
				set {_Users.loggedInSessionID = value; Users_loggedInSessionIDChanged = true;}
			}
			public DateTime? Users_loginDateTime{
				get {return _Users.loginDateTime;}
				set {_Users.loginDateTime = value; Users_loginDateTimeChanged = true;}
			}
			public bool Users_manualInput{
				get {return _Users.manualInput;}
				set {_Users.manualInput = value; Users_manualInputChanged = true;}
			}
			public string Users_middleName{
				get {return _Users.middleName;}
				set {_Users.middleName = value; Users_middleNameChanged = true;}
			}
			public DateTime? Users_pageAccessDateTime{
				get {return _Users.pageAccessDateTime;}
				set {_Users.pageAccessDateTime = value; Users_pageAccessDateTimeChanged = true;}
			}
			public string Users_password{
				get {return _Users.password;}
				set {_Users.password = value; Users_passwordChanged = true;}
			}
			public DateTime? Users_reminderEmailSent{
				get {return _Users.reminderEmailSent;}
				set {_Users.reminderEmailSent = value; Users_reminderEmailSentChanged = true;}
			}
			public string Users_timeFormat{
				get {return _Users.timeFormat;}
				set {_Users.timeFormat = value; Users_timeFormatChanged = true;}
			}
			public string Users_timeZone{
				get {return _Users.timeZone;}
				set {_Users.timeZone = value; Users_timeZoneChanged = true;}
			}
			/// <summary>
			/// This property maps a Users column named titleChanged. Its flag is
			/// Users_titleChangedChanged, so edits must keep the property and its flag distinct.
			/// </summary>
			public bool Users_titleChanged{
				get {return _Users.titleChanged;}
				set {_Users.titleChanged = value; Users_titleChangedChanged = true;}
			}
			/// <summary>
			/// This is the Users side of the join column, formatted bare into its condition.
			/// </summary>
			public int Users_userID{
				get {return _Users.userID;}
				set {_Users.userID = value; Users_userIDChanged = true;}
			}
			public string Users_username{
				get {return _Users.username;}
				set {_Users.username = value; Users_usernameChanged = true;}
			}


	/// <summary>
	/// Holds the results of loadData. Items are only ever added, so each loadData call appends to
	/// whatever earlier calls loaded.
	/// </summary>
	private ArrayList collectionItems = new ArrayList();

	/// <summary>
	/// Both holders must exist before any property is touched, since every getter and setter
	/// dereferences them.
	/// </summary>
	public xDocumentsUsers_Users_UserID_Collections() {
		_xDocumentsUsers = new xDocumentsUsers();
		_Users = new Users();
	}

	/// <summary>
	/// Loads with no ordering. The empty string fails the IsNullOrEmpty test, so no order-by clause
	/// is added.
	/// </summary>
	public void loadData() {
		loadData("");
	}

	/// <summary>
	/// Converts a raw column value to the form the caller's cast expects, chosen by a type-name
	/// string. Callers skip DBNull before calling. fromValue must not be null for the "bool" and
	/// "DateTime?" cases, because ToString is called on it.
	/// </summary>
	private object assignVar(object fromValue, string expectedType) {
		object toValue = null;
		switch (expectedType) {
			// "1" and any casing of "true" become true. Every other text, such as "0", "False "
			// with a space, or "yes", becomes false. A bit column boxed as bool gives "True",
			// which lowercases to "true".
			case "bool":
				if (fromValue.ToString()=="1" || fromValue.ToString().ToLower()=="true") {
					toValue = true;
				} else {
					toValue = false;
				}
				break;
			// Only the exact text "0/0/0000 0:00:00 AM" becomes null. Anything else goes through
			// DateTime.Parse with the current culture, which throws FormatException on text it
			// cannot read. A boxed DateTime is round-tripped through its own ToString here.
			case "DateTime?":
				if (fromValue.ToString() == "0/0/0000 0:00:00 AM") {
					toValue = null;
				} else {
					toValue = DateTime.Parse(fromValue.ToString());
				}
				break;
			// "int" and "string" land here and return the object unchanged. The caller's unboxing
			// cast to int therefore succeeds only if the column came back as a boxed Int32; a
			// boxed Int16 or Int64 throws InvalidCastException.
			default:
				toValue = fromValue;
				break;
		}
		return toValue;
	}

	/// <summary>
	/// Builds the where clause from the flags, adds the order-by, runs the query and fills
	/// collectionItems. Conditions appear in the order of these if statements, not the order in
	/// which properties were set.
	/// </summary>
	public void loadData(string orderByField) {
	  	string paramList = "";
			// String values go through DB.fixQuotes before being placed in the text, while int
			// values are formatted bare. For example, documentID 42 yields
			// "xDocumentsUsers.documentID=42 and ".
			if (xDocumentsUsers_commentsChanged) {paramList = paramList + string.Format("xDocumentsUsers.comments={0} and ", DB.fixQuotes(_xDocumentsUsers.comments));}
			if (xDocumentsUsers_documentIDChanged) {paramList = paramList + string.Format("xDocumentsUsers.documentID={0} and ", _xDocumentsUsers.documentID);}
			if (xDocumentsUsers_gradeChanged) {paramList = paramList + string.Format("xDocumentsUsers.grade={0} and ", _xDocumentsUsers.grade);}
			if (xDocumentsUsers_internalProcessNumberChanged) {paramList = paramList + string.Format("xDocumentsUsers.internalProcessNumber={0} and ", _xDocumentsUsers.internalProcessNumber);}
			// no escape: DbType.Boolean
			if (xDocumentsUsers_isAcceptedChanged) {
				// A false filter also matches null, so rows where the column was never stored
				// count as false. For example, isAccepted=false yields
				// "(xDocumentsUsers.isAccepted=0 or xDocumentsUsers.isAccepted is null) and ".
				// Convert.ToInt32 turns false into 0 and true into 1.
				if (_xDocumentsUsers.isAccepted == false) {
					paramList = paramList + string.Format("(xDocumentsUsers.isAccepted={0} or xDocumentsUsers.isAccepted is null) and ", Convert.ToInt32(_xDocumentsUsers.isAccepted));
				} else {
					// A true filter matches only a stored 1, never null.
					paramList = paramList + string.Format("xDocumentsUsers.isAccepted={0} and ", Convert.ToInt32(_xDocumentsUsers.isAccepted));
				}
			}
			// no escape: DbType.Boolean
			if (xDocumentsUsers_isStickyChanged) {
				if (_xDocumentsUsers.isSticky == false) {
					paramList = paramList + string.Format("(xDocumentsUsers.isSticky={0} or xDocumentsUsers.isSticky is null) and ", Convert.ToInt32(_xDocumentsUsers.isSticky));
				} else {
					paramList = paramList + string.Format("xDocumentsUsers.isSticky={0} and ", Convert.ToInt32(_xDocumentsUsers.isSticky));
				}
			}
			// Nullable dates are handed to DB.fixQuotes like strings, so the condition text for a
			// date, or for null, is whatever that helper produces for a DateTime? value.
			if (xDocumentsUsers_occuredDateTimeChanged) {paramList = paramList + string.Format("xDocumentsUsers.occuredDateTime={0} and ", DB.fixQuotes(_xDocumentsUsers.occuredDateTime));}
			if (xDocumentsUsers_processLevelChanged) {paramList = paramList + string.Format("xDocumentsUsers.processLevel={0} and ", _xDocumentsUsers.processLevel);}
			if (xDocumentsUsers_typeChanged) {paramList = paramList + string.Format("xDocumentsUsers.type={0} and ", DB.fixQuotes(_xDocumentsUsers.type));}
			if (xDocumentsUsers_userIDChanged) {paramList = paramList + string.Format("xDocumentsUsers.userID={0} and ", _xDocumentsUsers.userID);}
			if (xDocumentsUsers_userRevisedChanged) {paramList = paramList + string.Format("xDocumentsUsers.userRevised={0} and ", _xDocumentsUsers.userRevised);}
			// no escape: DbType.Boolean
			if (Users_alwaysApproverChanged) {
				// Every Users boolean below uses the same false-or-null versus exactly-1 split as
				// the xDocumentsUsers booleans.
				if (_Users.alwaysApprover == false) {
					paramList = paramList + string.Format("(Users.alwaysApprover={0} or Users.alwaysApprover is null) and ", Convert.ToInt32(_Users.alwaysApprover));
				} else {
					paramList = paramList + string.Format("Users.alwaysApprover={0} and ", Convert.ToInt32(_Users.alwaysApprover));
				}
			}
			// no escape: DbType.Boolean
			if (Users_alwaysReviewerChanged) {
				if (_Users.alwaysReviewer == false) {
					paramList = paramList + string.Format("(Users.alwaysReviewer={0} or Users.alwaysReviewer is null) and ", Convert.ToInt32(_Users.alwaysReviewer));
				} else {
					paramList = paramList + string.Format("Users.alwaysReviewer={0} and ", Convert.ToInt32(_Users.alwaysReviewer));
				}
			}
			// no escape: DbType.Boolean
			if (Users_archivedChanged) {
				if (_Users.archived == false) {
					paramList = paramList + string.Format("(Users.archived={0} or Users.archived is null) and ", Convert.ToInt32(_Users.archived));
				} else {
					paramList = paramList + string.Format("Users.archived={0} and ", Convert.ToInt32(_Users.archived));
				}
			}
			// Each remaining string column follows the fixQuotes pattern. The value compared is
			// the one held in _Users at the moment loadData runs, not at the moment of assignment.
			if (Users_changePasswordAuthStringChanged) {paramList = paramList + string.Format("Users.changePasswordAuthString={0} and ", DB.fixQuotes(_Users.changePasswordAuthString));}
			if (Users_customUniqueIDChanged) {paramList = paramList + string.Format("Users.customUniqueID={0} and ", DB.fixQuotes(_Users.customUniqueID));}
			if (Users_dateFormatChanged) {paramList = paramList + string.Format("Users.dateFormat={0} and ", DB.fixQuotes(_Users.dateFormat));}
			if (Users_dateImportedChanged) {paramList = paramList + string.Format("Users.dateImported={0} and ", DB.fixQuotes(_Users.dateImported));}
			if (Users_defaultFilterChanged) {paramList = paramList + string.Format("Users.defaultFilter={0} and ", DB.fixQuotes(_Users.defaultFilter));}
			if (Users_defaultSortChanged) {paramList = paramList + string.Format("Users.defaultSort={0} and ", DB.fixQuotes(_Users.defaultSort));}
			// no escape: DbType.Boolean
			if (Users_deletedChanged) {
				if (_Users.deleted == false) {
					paramList = paramList + string.Format("(Users.deleted={0} or Users.deleted is null) and ", Convert.ToInt32(_Users.deleted));
				} else {
					paramList = paramList + string.Format("Users.deleted={0} and ", Convert.ToInt32(_Users.deleted));
				}
			}
			if (Users_emailChanged) {paramList = paramList + string.Format("Users.email={0} and ", DB.fixQuotes(_Users.email));}
			// failedLoginCt is an int, so it is formatted bare like the other numeric columns.
			if (Users_failedLoginCtChanged) {paramList = paramList + string.Format("Users.failedLoginCt={0} and ", _Users.failedLoginCt);}
			if (Users_failedLoginDateTimeChanged) {paramList = paramList + string.Format("Users.failedLoginDateTime={0} and ", DB.fixQuotes(_Users.failedLoginDateTime));}
			if (Users_firstNameChanged) {paramList = paramList + string.Format("Users.firstName={0} and ", DB.fixQuotes(_Users.firstName));}
			// no escape: DbType.Boolean
			if (Users_inactiveChanged) {
				if (_Users.inactive == false) {
					paramList = paramList + string.Format("(Users.inactive={0} or Users.inactive is null) and ", Convert.ToInt32(_Users.inactive));
				} else {
					paramList = paramList + string.Format("Users.inactive={0} and ", Convert.ToInt32(_Users.inactive));
				}
			}
			// no escape: DbType.Boolean
			if (Users_isApproverChanged) {
				if (_Users.isApprover == false) {
					paramList = paramList + string.Format("(Users.isApprover={0} or Users.isApprover is null) and ", Convert.ToInt32(_Users.isApprover));
				} else {
					paramList = paramList + string.Format("Users.isApprover={0} and ", Convert.ToInt32(_Users.isApprover));
				}
			}
			// no escape: DbType.Boolean
			if (Users_isDocumentOwnerChanged) {
				if (_Users.isDocumentOwner == false) {
					paramList = paramList + string.Format("(Users.isDocumentOwner={0} or Users.isDocumentOwner is null) and ", Convert.ToInt32(_Users.isDocumentOwner));
				} else {
					paramList = paramList + string.Format("Users.isDocumentOwner={0} and ", Convert.ToInt32(_Users.isDocumentOwner));
				}
			}
			// no escape: DbType.Boolean
			if (Users_isLoggedInChanged) {
				if (_Users.isLoggedIn == false) {
					paramList = paramList + string.Format("(Users.isLoggedIn={0} or Users.isLoggedIn is null) and ", Convert.ToInt32(_Users.isLoggedIn));
				} else {
					paramList = paramList + string.Format("Users.isLoggedIn={0} and ", Convert.ToInt32(_Users.isLoggedIn));
				}
			}
			// no escape: DbType.Boolean
			if (Users_isReviewerChanged) {
				if (_Users.isReviewer == false) {
					paramList = paramList + string.Format("(Users.isReviewer={0} or Users.isReviewer is null) and ", Convert.ToInt32(_Users.isReviewer));
				} else {
					paramList = paramList + string.Format("Users.isReviewer={0} and ", Convert.ToInt32(_Users.isReviewer));
				}
			}
			if (Users_languageCodeChanged) {paramList = paramList + string.Format("Users.languageCode={0} and ", DB.fixQuotes(_Users.languageCode));}
			if (Users_lastNameChanged) {paramList = paramList + string.Format("Users.lastName={0} and ", DB.fixQuotes(_Users.lastName));}
			if (Users_lastPasswordUpdatedChanged) {paramList = paramList + string.Format("Users.lastPasswordUpdated={0} and ", DB.fixQuotes(_Users.lastPasswordUpdated));}
			// no escape: DbType.Boolean
			if (Users_lockoutChanged) {
				if (_Users.lockout == false) {
					paramList = paramList + string.Format("(Users.lockout={0} or Users.lockout is null) and ", Convert.ToInt32(_Users.lockout));
				} else {
					paramList = paramList + string.Format("Users.lockout={0} and ", Convert.ToInt32(_Users.lockout));
				}
			}
			if (Users_loggedInSessionIDChanged) {paramList = paramList + string.Format("Users.loggedInSessionID={0} and ", DB.fixQuotes(_Users.loggedInSessionID));}
			if (Users_loginDateTimeChanged) {paramList = paramList + string.Format("Users.loginDateTime={0} and ", DB.fixQuotes(_Users.loginDateTime));}
			// no escape: DbType.Boolean
			if (Users_manualInputChanged) {
				if (_Users.manualInput == false) {
					paramList = paramList + string.Format("(Users.manualInput={0} or Users.manualInput is null) and ", Convert.ToInt32(_Users.manualInput));
				} else {
					paramList = paramList + string.Format("Users.manualInput={0} and ", Convert.ToInt32(_Users.manualInput));
				}
			}
			if (Users_middleNameChanged) {paramList = paramList + string.Format("Users.middleName={0} and ", DB.fixQuotes(_Users.middleName));}
			if (Users_pageAccessDateTimeChanged) {paramList = paramList + string.Format("Users.pageAccessDateTime={0} and ", DB.fixQuotes(_Users.pageAccessDateTime));}
			if (Users_passwordChanged) {paramList = paramList + string.Format("Users.password={0} and ", DB.fixQuotes(_Users.password));}
			if (Users_reminderEmailSentChanged) {paramList = paramList + string.Format("Users.reminderEmailSent={0} and ", DB.fixQuotes(_Users.reminderEmailSent));}
			if (Users_timeFormatChanged) {paramList = paramList + string.Format("Users.timeFormat={0} and ", DB.fixQuotes(_Users.timeFormat));}
			if (Users_timeZoneChanged) {paramList = paramList + string.Format("Users.timeZone={0} and ", DB.fixQuotes(_Users.timeZone));}
			// no escape: DbType.Boolean
			if (Users_titleChangedChanged) {
				if (_Users.titleChanged == false) {
					paramList = paramList + string.Format("(Users.titleChanged={0} or Users.titleChanged is null) and ", Convert.ToInt32(_Users.titleChanged));
				} else {
					paramList = paramList + string.Format("Users.titleChanged={0} and ", Convert.ToInt32(_Users.titleChanged));
				}
			}
			if (Users_userIDChanged) {paramList = paramList + string.Format("Users.userID={0} and ", _Users.userID);}
			if (Users_usernameChanged) {paramList = paramList + string.Format("Users.username={0} and ", DB.fixQuotes(_Users.username));}
			// Every condition ends in "and ", which is four characters, so dropping the last four
			// removes the final connector. For example, "Users.userID=5 and " becomes " where
			// Users.userID=5 ". With no flags set, paramList stays empty and the query has no
			// where clause.
			if (paramList.Length > 4) {
				paramList = " where " + paramList.Substring(0, paramList.Length-4);
			}

			string orderBy = "";
			// The order-by text is used only if it consists solely of letters, digits,
			// underscores, periods, commas and whitespace, such as "Users.lastName,
			// Users.firstName" or "Users.lastName desc". Any other character drops the ordering
			// entirely without raising an error.
			if(!string.IsNullOrEmpty(orderByField) && Regex.IsMatch(orderByField, @"^[A-Za-z0-9_.,\s]+$")) {
				orderBy = "order by "+orderByField;
			}

			// Each column is aliased as Table_field so its name matches the DataRow lookups below.
			// Adding a column means adding it to the select list, a flag, a property, the
			// condition chain and the row mapping together. The inner join leaves out
			// xDocumentsUsers rows that have no matching Users row. {0} receives the where clause
			// and {1} the order-by.
			string query = string.Format("select xDocumentsUsers.comments as xDocumentsUsers_comments,xDocumentsUsers.documentID as xDocumentsUsers_documentID,xDocumentsUsers.grade as xDocumentsUsers_grade,xDocumentsUsers.internalProcessNumber as xDocumentsUsers_internalProcessNumber,xDocumentsUsers.isAccepted as xDocumentsUsers_isAccepted,xDocumentsUsers.isSticky as xDocumentsUsers_isSticky,xDocumentsUsers.occuredDateTime as xDocumentsUsers_occuredDateTime,xDocumentsUsers.processLevel as xDocumentsUsers_processLevel,xDocumentsUsers.type as xDocumentsUsers_type,xDocumentsUsers.userID as xDocumentsUsers_userID,xDocumentsUsers.userRevised as xDocumentsUsers_userRevised,Users.alwaysApprover as Users_alwaysApprover,Users.alwaysReviewer as Users_alwaysReviewer,Users.archived as Users_archived,Users.changePasswordAuthString as Users_changePasswordAuthString,Users.customUniqueID as Users_customUniqueID,Users.dateFormat as Users_dateFormat,Users.dateImported as Users_dateImported,Users.defaultFilter as Users_defaultFilter,Users.defaultSort as Users_defaultSort,Users.deleted as Users_deleted,Users.email as Users_email,Users.failedLoginCt as Users_failedLoginCt,Users.failedLoginDateTime as Users_failedLoginDateTime,Users.firstName as Users_firstName,Users.inactive as Users_inactive,Users.isApprover as Users_isApprover,Users.isDocumentOwner as Users_isDocumentOwner,Users.isLoggedIn as Users_isLoggedIn,Users.isReviewer as Users_isReviewer,Users.languageCode as Users_languageCode,Users.lastName as Users_lastName,Users.lastPasswordUpdated as Users_lastPasswordUpdated,Users.lockout as Users_lockout,Users.loggedInSessionID as Users_loggedInSessionID,Users.loginDateTime as Users_loginDateTime,Users.manualInput as Users_manualInput,Users.middleName as Users_middleName,Users.pageAccessDateTime as Users_pageAccessDateTime,Users.password as Users_password,Users.reminderEmailSent as Users_reminderEmailSent,Users.timeFormat as Users_timeFormat,Users.timeZone as Users_timeZone,Users.titleChanged as Users_titleChanged,Users.userID as Users_userID,Users.username as Users_username from xDocumentsUsers inner join Users on xDocumentsUsers.UserID = Users.UserID {0} {1}", paramList, orderBy);
  
		DataSet ds = DB.getDataSet(query);
		xDocumentsUsers_Users_UserID item;
		// Rows are read from the table named "ds" in the returned DataSet. If that table is
		// absent, the indexer returns null and reading Rows throws NullReferenceException.
		foreach(DataRow dr in ds.Tables["ds"].Rows) {
			// A fresh item is created for each row. Any DBNull column is skipped, leaving that
			// property as the new item holds it.
			item = new xDocumentsUsers_Users_UserID();
				// Each cast must match the type name passed to assignVar. For a "string" column
				// the value is returned unchanged, so the cast succeeds only if the column is a
				// string.
				if (dr["xDocumentsUsers_comments"]!=System.DBNull.Value) {item.xDocumentsUsers_comments = (string)assignVar(dr["xDocumentsUsers_comments"], "string");}
				if (dr["xDocumentsUsers_documentID"]!=System.DBNull.Value) {item.xDocumentsUsers_documentID = (int)assignVar(dr["xDocumentsUsers_documentID"], "int");}
				if (dr["xDocumentsUsers_grade"]!=System.DBNull.Value) {item.xDocumentsUsers_grade = (int)assignVar(dr["xDocumentsUsers_grade"], "int");}
				if (dr["xDocumentsUsers_internalProcessNumber"]!=System.DBNull.Value) {item.xDocumentsUsers_internalProcessNumber = (int)assignVar(dr["xDocumentsUsers_internalProcessNumber"], "int");}
				// The "bool" case always returns a boxed bool, so this cast cannot fail whatever
				// the column text is.
				if (dr["xDocumentsUsers_isAccepted"]!=System.DBNull.Value) {item.xDocumentsUsers_isAccepted = (bool)assignVar(dr["xDocumentsUsers_isAccepted"], "bool");}
				if (dr["xDocumentsUsers_isSticky"]!=System.DBNull.Value) {item.xDocumentsUsers_isSticky = (bool)assignVar(dr["xDocumentsUsers_isSticky"], "bool");}
				// The nullable cast accepts the null that assignVar returns for the sentinel date
				// text, so such a row gets a null date rather than an exception.
				if (dr["xDocumentsUsers_occuredDateTime"]!=System.DBNull.Value) {item.xDocumentsUsers_occuredDateTime = (DateTime?)assignVar(dr["xDocumentsUsers_occuredDateTime"], "DateTime?");}
				if (dr["xDocumentsUsers_processLevel"]!=System.DBNull.Value) {item.xDocumentsUsers_processLevel = (int)assignVar(dr["xDocumentsUsers_processLevel"], "int");}
				if (dr["xDocumentsUsers_type"]!=System.DBNull.Value) {item.xDocumentsUsers_type = (string)assignVar(dr["xDocumentsUsers_type"], "string");}
				if (dr["xDocumentsUsers_userID"]!=System.DBNull.Value) {item.xDocumentsUsers_userID = (int)assignVar(dr["xDocumentsUsers_userID"], "int");}
				if (dr["xDocumentsUsers_userRevised"]!=System.DBNull.Value) {item.xDocumentsUsers_userRevised = (int)assignVar(dr["xDocumentsUsers_userRevised"], "int");}
				if (dr["Users_alwaysApprover"]!=System.DBNull.Value) {item.Users_alwaysApprover = (bool)assignVar(dr["Users_alwaysApprover"], "bool");}
				if (dr["Users_alwaysReviewer"]!=System.DBNull.Value) {item.Users_alwaysReviewer = (bool)assignVar(dr["Users_alwaysReviewer"], "bool");}
				if (dr["Users_archived"]!=System.DBNull.Value) {item.Users_archived = (bool)assignVar(dr["Users_archived"], "bool");}
				if (dr["Users_changePasswordAuthString"]!=System.DBNull.Value) {item.Users_changePasswordAuthString = (string)assignVar(dr["Users_changePasswordAuthString"], "string");}
				if (dr["Users_customUniqueID"]!=System.DBNull.Value) {item.Users_customUniqueID = (string)assignVar(dr["Users_customUniqueID"], "string");}
				if (dr["Users_dateFormat"]!=System.DBNull.Value) {item.Users_dateFormat = (string)assignVar(dr["Users_dateFormat"], "string");}
				if (dr["Users_dateImported"]!=System.DBNull.Value) {item.Users_dateImported = (DateTime?)assignVar(dr["Users_dateImported"], "DateTime?");}
				if (dr["Users_defaultFilter"]!=System.DBNull.Value) {item.Users_defaultFilter = (string)assignVar(dr["Users_defaultFilter"], "string");}
				if (dr["Users_defaultSort"]!=System.DBNull.Value) {item.Users_defaultSort = (string)assignVar(dr["Users_defaultSort"], "string");}
				if (dr["Users_deleted"]!=System.DBNull.Value) {item.Users_deleted = (bool)assignVar(dr["Users_deleted"], "bool");}
				if (dr["Users_email"]!=System.DBNull.Value) {item.Users_email = (string)assignVar(dr["Users_email"], "string");}
				if (dr["Users_failedLoginCt"]!=System.DBNull.Value) {item.Users_failedLoginCt = (int)assignVar(dr["Users_failedLoginCt"], "int");}
				if (dr["Users_failedLoginDateTime"]!=System.DBNull.Value) {item.Users_failedLoginDateTime = (DateTime?)assignVar(dr["Users_failedLoginDateTime"], "DateTime?");}
				if (dr["Users_firstName"]!=System.DBNull.Value) {item.Users_firstName = (string)assignVar(dr["Users_firstName"], "string");}
				if (dr["Users_inactive"]!=System.DBNull.Value) {item.Users_inactive = (bool)assignVar(dr["Users_inactive"], "bool");}
				if (dr["Users_isApprover"]!=System.DBNull.Value) {item.Users_isApprover = (bool)assignVar(dr["Users_isApprover"], "bool");}
				if (dr["Users_isDocumentOwner"]!=System.DBNull.Value) {item.Users_isDocumentOwner = (bool)assignVar(dr["Users_isDocumentOwner"], "bool");}
				if (dr["Users_isLoggedIn"]!=System.DBNull.Value) {item.Users_isLoggedIn = (bool)assignVar(dr["Users_isLoggedIn"], "bool");}
				if (dr["Users_isReviewer"]!=System.DBNull.Value) {item.Users_isReviewer = (bool)assignVar(dr["Users_isReviewer"], "bool");}
				if (dr["Users_languageCode"]!=System.DBNull.Value) {item.Users_languageCode = (string)assignVar(dr["Users_languageCode"], "string");}
				if (dr["Users_lastName"]!=System.DBNull.Value) {item.Users_lastName = (string)assignVar(dr["Users_lastName"], "string");}
				if (dr["Users_lastPasswordUpdated"]!=System.DBNull.Value) {item.Users_lastPasswordUpdated = (DateTime?)assignVar(dr["Users_lastPasswordUpdated"], "DateTime?");}
				if (dr["Users_lockout"]!=System.DBNull.Value) {item.Users_lockout = (bool)assignVar(dr["Users_lockout"], "bool");}
				if (dr["Users_loggedInSessionID"]!=System.DBNull.Value) {item.Users_loggedInSessionID = (string)assignVar(dr["Users_loggedInSessionID"], "string");}
				if (dr["Users_loginDateTime"]!=System.DBNull.Value) {item.Users_loginDateTime = (DateTime?)assignVar(dr["Users_loginDateTime"], "DateTime?");}
				if (dr["Users_manualInput"]!=System.DBNull.Value) {item.Users_manualInput = (bool)assignVar(dr["Users_manualInput"], "bool");}
				if (dr["Users_middleName"]!=System.DBNull.Value) {item.Users_middleName = (string)assignVar(dr["Users_middleName"], "string");}
				if (dr["Users_pageAccessDateTime"]!=System.DBNull.Value) {item.Users_pageAccessDateTime = (DateTime?)assignVar(dr["Users_pageAccessDateTime"], "DateTime?");}
				if (dr["Users_password"]!=System.DBNull.Value) {item.Users_password = (string)assignVar(dr["Users_password"], "string");}
				if (dr["Users_reminderEmailSent"]!=System.DBNull.Value) {item.Users_reminderEmailSent = (DateTime?)assignVar(dr["Users_reminderEmailSent"], "DateTime?");}
				if (dr["Users_timeFormat"]!=System.DBNull.Value) {item.Users_timeFormat = (string)assignVar(dr["Users_timeFormat"], "string");}
				if (dr["Users_timeZone"]!=System.DBNull.Value) {item.Users_timeZone = (string)assignVar(dr["Users_timeZone"], "string");}
				if (dr["Users_titleChanged"]!=System.DBNull.Value) {item.Users_titleChanged = (bool)assignVar(dr["Users_titleChanged"], "bool");}
				if (dr["Users_userID"]!=System.DBNull.Value) {item.Users_userID = (int)assignVar(dr["Users_userID"], "int");}
				if (dr["Users_username"]!=System.DBNull.Value) {item.Users_username = (string)assignVar(dr["Users_username"], "string");}
			// Items are appended in the order the query returns rows, which is unspecified unless
			// a valid order-by was applied.
			collectionItems.Add(item);
		}
  }

	/// <summary>
	/// Returns the live list, not a copy. Changes a caller makes show up in later calls, and a
	/// later loadData adds to the list the caller already holds.
	/// </summary>
	public ArrayList getArrayList() {
	 	return collectionItems;
	}

	}
}
