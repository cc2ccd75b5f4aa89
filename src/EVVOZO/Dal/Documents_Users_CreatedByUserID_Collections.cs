/*
 * Runs a filtered inner-join query of Documents against Users, matched on the document's creator
 * ID, and turns each result row into a Documents_Users_CreatedByUserID item kept in an ArrayList.
 * A caller first sets any of the Documents_* or Users_* properties. Each setter writes into one of
 * two shared holder objects and raises a matching private changed flag. The caller then calls
 * loadData, which turns every raised flag into an equality condition in the where clause, and
 * finally reads the results through getArrayList. Row values pass through assignVar before being
 * cast into the item's typed properties. Both the flags and the result list live on the instance
 * and carry over from one loadData call to the next.
 */
using System;
using System.Collections;
using System.Data;
using EVVOZO.Dal;

namespace EVVOZO.Dal
{
/// <summary>
/// Works as query-by-example: the public properties are filter inputs, not the fields of a loaded
/// record. The loaded records are separate objects returned by getArrayList.
/// </summary>
public class Documents_Users_CreatedByUserID_Collections
{

	/// <summary>
	/// Each property pair below follows one pattern. The getter reads straight from _Documents or
	/// _Users, and the setter stores into that holder and raises its private flag, which loadData
	/// checks to decide whether the column joins the where clause. The flag is raised on any
	/// assignment, so assigning a value equal to the holder's current one, such as false, still
	/// adds a filter. No code here clears a flag, so an instance's set of filters only grows.
	/// </summary>
	bool Documents_archivedChanged = false;
	/// <summary>
	/// loadData writes bool filters as 1 or 0. Setting this to false also matches rows where the
	/// column is null, so it returns rows whose archived column is 0 or null.
	/// </summary>
	public bool Documents_archived {
		get { return _Documents.archived; } 
		set { _Documents.archived = value; Documents_archivedChanged = true; }
	}
	bool Documents_checkedOutDateTimeChanged = false;
	/// <summary>
	/// loadData passes nullable date filters through DB.fixQuotes, as it does for strings, instead
	/// of writing them as bare numbers.
	/// </summary>
	public DateTime? Documents_checkedOutDateTime {
		get { return _Documents.checkedOutDateTime; } 
		set { _Documents.checkedOutDateTime = value; Documents_checkedOutDateTimeChanged = true; }
	}
	bool Documents_checkedOutTypeChanged = false;
	/// <summary>
	/// String filters use "=" only, with the value returned by DB.fixQuotes placed right after the
	/// equals sign. No LIKE or wildcard matching is built here.
	/// </summary>
	public string Documents_checkedOutType {
		get { return _Documents.checkedOutType; } 
		set { _Documents.checkedOutType = value; Documents_checkedOutTypeChanged = true; }
	}
	bool Documents_checkedOutUserIDChanged = false;
	/// <summary>
	/// Int filters are written into the where clause as a bare number. For example, setting this to
	/// 5 adds "Documents.checkedOutUserID=5 and ".
	/// </summary>
	public int Documents_checkedOutUserID {
		get { return _Documents.checkedOutUserID; } 
		set { _Documents.checkedOutUserID = value; Documents_checkedOutUserIDChanged = true; }
	}
	bool Documents_createdByUserIDChanged = false;
	/// <summary>
	/// This column is also the join key. The query returns only documents whose createdByUserID
	/// equals some Users.userID, so setting this and Users_userID to different values always yields
	/// no rows.
	/// </summary>
	public int Documents_createdByUserID {
		get { return _Documents.createdByUserID; } 
		set { _Documents.createdByUserID = value; Documents_createdByUserIDChanged = true; }
	}
	bool Documents_currentProcessLevelChanged = false;
	public int Documents_currentProcessLevel {
		get { return _Documents.currentProcessLevel; } 
		set { _Documents.currentProcessLevel = value; Documents_currentProcessLevelChanged = true; }
	}
	bool Documents_dataFilenameChanged = false;
	public string Documents_dataFilename {
		get { return _Documents.dataFilename; } 
		set { _Documents.dataFilename = value; Documents_dataFilenameChanged = true; }
	}
	bool Documents_dataFilenameExtChanged = false;
	public string Documents_dataFilenameExt {
		get { return _Documents.dataFilenameExt; } 
		set { _Documents.dataFilenameExt = value; Documents_dataFilenameExtChanged = true; }
	}
	bool Documents_dataIsPopulatedChanged = false;
	public bool Documents_dataIsPopulated {
		get { return _Documents.dataIsPopulated; } 
		set { _Documents.dataIsPopulated = value; Documents_dataIsPopulatedChanged = true; }
	}
	bool Documents_dataLengthChanged = false;
	/// <summary>
	/// This is typed as string, so loadData passes it through DB.fixQuotes. The row reader's
	/// (string) cast also requires the column value to arrive as a string; any other boxed type
	/// throws InvalidCastException.
	/// </summary>
	public string Documents_dataLength {
		get { return _Documents.dataLength; } 
		set { _Documents.dataLength = value; Documents_dataLengthChanged = true; }
	}
	bool Documents_dataTextChanged = false;
	public string Documents_dataText {
		get { return _Documents.dataText; } 
		set { _Documents.dataText = value; Documents_dataTextChanged = true; }
	}
	bool Documents_dataTypeChanged = false;
	public string Documents_dataType {
		get { return _Documents.dataType; } 
		set { _Documents.dataType = value; Documents_dataTypeChanged = true; }
	}
	bool Documents_dateApprovedChanged = false;
	public DateTime? Documents_dateApproved {
		get { return _Documents.dateApproved; } 
		set { _Documents.dateApproved = value; Documents_dateApprovedChanged = true; }
	}
	bool Documents_dateArchivedChanged = false;
	public DateTime? Documents_dateArchived {
		get { return _Documents.dateArchived; } 
		set { _Documents.dateArchived = value; Documents_dateArchivedChanged = true; }
	}
	bool Documents_dateCreatedChanged = false;
	public DateTime? Documents_dateCreated {
		get { return _Documents.dateCreated; } 
		set { _Documents.dateCreated = value; Documents_dateCreatedChanged = true; }
	}
	bool Documents_dateExpireChanged = false;
	public DateTime? Documents_dateExpire {
		get { return _Documents.dateExpire; } 
		set { _Documents.dateExpire = value; Documents_dateExpireChanged = true; }
	}
	bool Documents_dateStateChangedChanged = false;
	public DateTime? Documents_dateStateChanged {
		get { return _Documents.dateStateChanged; } 
		set { _Documents.dateStateChanged = value; Documents_dateStateChangedChanged = true; }
	}
	bool Documents_dateSubmitChanged = false;
	public DateTime? Documents_dateSubmit {
		get { return _Documents.dateSubmit; } 
		set { _Documents.dateSubmit = value; Documents_dateSubmitChanged = true; }
	}
	bool Documents_deletedChanged = false;
	/// <summary>
	/// A bool cannot express "any value". The only way to leave both deleted and non-deleted rows
	/// in is never to assign this property. Once it is assigned on an instance, it stays in every
	/// later query from that instance.
	/// </summary>
	public bool Documents_deleted {
		get { return _Documents.deleted; } 
		set { _Documents.deleted = value; Documents_deletedChanged = true; }
	}
	bool Documents_documentIDChanged = false;
	public int Documents_documentID {
		get { return _Documents.documentID; } 
		set { _Documents.documentID = value; Documents_documentIDChanged = true; }
	}
	bool Documents_effectiveDateChanged = false;
	/// <summary>
	/// Assigning null still raises the flag. loadData then passes null to DB.fixQuotes and builds
	/// an equals comparison from whatever that returns.
	/// </summary>
	public DateTime? Documents_effectiveDate {
		get { return _Documents.effectiveDate; } 
		set { _Documents.effectiveDate = value; Documents_effectiveDateChanged = true; }
	}
	bool Documents_inactiveChanged = false;
	public bool Documents_inactive {
		get { return _Documents.inactive; } 
		set { _Documents.inactive = value; Documents_inactiveChanged = true; }
	}
	bool Documents_internalProcessNumberChanged = false;
	public int Documents_internalProcessNumber {
		get { return _Documents.internalProcessNumber; } 
		set { _Documents.internalProcessNumber = value; Documents_internalProcessNumberChanged = true; }
	}
	bool Documents_isJTDeptSpecificChanged = false;
	public bool Documents_isJTDeptSpecific {
		get { return _Documents.isJTDeptSpecific; } 
		set { _Documents.isJTDeptSpecific = value; Documents_isJTDeptSpecificChanged = true; }
	}
	bool Documents_isTemplateChanged = false;
	public bool Documents_isTemplate {
		get { return _Documents.isTemplate; } 
		set { _Documents.isTemplate = value; Documents_isTemplateChanged = true; }
	}
	bool Documents_keywordsChanged = false;
	/// <summary>
	/// Equality is on the whole stored text rather than a search within it, so a document with
	/// several keywords matches only on its full keywords value.
	/// </summary>
	public string Documents_keywords {
		get { return _Documents.keywords; } 
		set { _Documents.keywords = value; Documents_keywordsChanged = true; }
	}
	bool Documents_ownerUserIDChanged = false;
	public int Documents_ownerUserID {
		get { return _Documents.ownerUserID; } 
		set { _Documents.ownerUserID = value; Documents_ownerUserIDChanged = true; }
	}
	bool Documents_parentDocumentIDChanged = false;
	/// <summary>
	/// An int filter cannot express a null column. Assigning 0 matches only rows whose column holds
	/// 0, not rows where it is null.
	/// </summary>
	public int Documents_parentDocumentID {
		get { return _Documents.parentDocumentID; } 
		set { _Documents.parentDocumentID = value; Documents_parentDocumentIDChanged = true; }
	}
	bool Documents_pDFUpdatedChanged = false;
	public DateTime? Documents_pDFUpdated {
		get { return _Documents.pDFUpdated; } 
		set { _Documents.pDFUpdated = value; Documents_pDFUpdatedChanged = true; }
	}
	bool Documents_readIntervalChanged = false;
	public int Documents_readInterval {
		get { return _Documents.readInterval; } 
		set { _Documents.readInterval = value; Documents_readIntervalChanged = true; }
	}
	bool Documents_refNumIntChanged = false;
	public int Documents_refNumInt {
		get { return _Documents.refNumInt; } 
		set { _Documents.refNumInt = value; Documents_refNumIntChanged = true; }
	}
	bool Documents_refNumPostChanged = false;
	public string Documents_refNumPost {
		get { return _Documents.refNumPost; } 
		set { _Documents.refNumPost = value; Documents_refNumPostChanged = true; }
	}
	bool Documents_refNumPreChanged = false;
	public string Documents_refNumPre {
		get { return _Documents.refNumPre; } 
		set { _Documents.refNumPre = value; Documents_refNumPreChanged = true; }
	}
	bool Documents_reminderEmailSentChanged = false;
	public DateTime? Documents_reminderEmailSent {
		get { return _Documents.reminderEmailSent; } 
		set { _Documents.reminderEmailSent = value; Documents_reminderEmailSentChanged = true; }
	}
	bool Documents_reviewIntervalChanged = false;
	public int Documents_reviewInterval {
		get { return _Documents.reviewInterval; } 
		set { _Documents.reviewInterval = value; Documents_reviewIntervalChanged = true; }
	}
	bool Documents_statusChanged = false;
	public string Documents_status {
		get { return _Documents.status; } 
		set { _Documents.status = value; Documents_statusChanged = true; }
	}
	bool Documents_templateIDChanged = false;
	public int Documents_templateID {
		get { return _Documents.templateID; } 
		set { _Documents.templateID = value; Documents_templateIDChanged = true; }
	}
	bool Documents_titleChanged = false;
	public string Documents_title {
		get { return _Documents.title; } 
		set { _Documents.title = value; Documents_titleChanged = true; }
	}
	bool Documents_updateWordChanged = false;
	public bool Documents_updateWord {
		get { return _Documents.updateWord; } 
		set { _Documents.updateWord = value; Documents_updateWordChanged = true; }
	}
	bool Documents_useFileForDataChanged = false;
	public bool Documents_useFileForData {
		get { return _Documents.useFileForData; } 
		set { _Documents.useFileForData = value; Documents_useFileForDataChanged = true; }
	}
	bool Documents_versionChanged = false;
	/// <summary>
	/// Ints compare with "=" only, so there is no way here to ask for a range such as a version
	/// above 3.
	/// </summary>
	public int Documents_version {
		get { return _Documents.version; } 
		set { _Documents.version = value; Documents_versionChanged = true; }
	}
	bool Documents_versionChangeSummaryChanged = false;
	public string Documents_versionChangeSummary {
		get { return _Documents.versionChangeSummary; } 
		set { _Documents.versionChangeSummary = value; Documents_versionChangeSummaryChanged = true; }
	}
	bool Documents_viewTypeChanged = false;
	public string Documents_viewType {
		get { return _Documents.viewType; } 
		set { _Documents.viewType = value; Documents_viewTypeChanged = true; }
	}
	/// <summary>
	/// The Users_* properties mirror the Documents_* ones, but against the _Users holder. Some
	/// column names exist in both tables, such as archived, deleted, inactive and
	/// reminderEmailSent. For those, the prefix decides which table's column is filtered and which
	/// result column is read.
	/// </summary>
	bool Users_alwaysApproverChanged = false;
	public bool Users_alwaysApprover {
		get { return _Users.alwaysApprover; } 
		set { _Users.alwaysApprover = value; Users_alwaysApproverChanged = true; }
	}
	bool Users_alwaysReviewerChanged = false;
	public bool Users_alwaysReviewer {
		get { return _Users.alwaysReviewer; } 
		set { _Users.alwaysReviewer = value; Users_alwaysReviewerChanged = true; }
	}
	bool Users_archivedChanged = false;
	public bool Users_archived {
		get { return _Users.archived; } 
		set { _Users.archived = value; Users_archivedChanged = true; }
	}
	bool Users_changePasswordAuthStringChanged = false;
	public string Users_changePasswordAuthString {
		get { return _Users.changePasswordAuthString; } 
		set { _Users.changePasswordAuthString = value; Users_changePasswordAuthStringChanged = true; }
	}
	bool Users_customUniqueIDChanged = false;
	public string Users_customUniqueID {
		get { return _Users.customUniqueID; } 
		set { _Users.customUniqueID = value; Users_customUniqueIDChanged = true; }
	}
	bool Users_dateFormatChanged = false;
	public string Users_dateFormat {
		get { return _Users.dateFormat; } 
		set { _Users.dateFormat = value; Users_dateFormatChanged = true; }
	}
	bool Users_dateImportedChanged = false;
	public DateTime? Users_dateImported {
		get { return _Users.dateImported; } 
		set { _Users.dateImported = value; Users_dateImportedChanged = true; }
	}
	bool Users_defaultFilterChanged = false;
	public string Users_defaultFilter {
		get { return _Users.defaultFilter; } 
		set { _Users.defaultFilter = value; Users_defaultFilterChanged = true; }
	}
	bool Users_defaultSortChanged = false;
	public string Users_defaultSort {
		get { return _Users.defaultSort; } 
		set { _Users.defaultSort = value; Users_defaultSortChanged = true; }
	}
	bool Users_deletedChanged = false;
	public bool Users_deleted {
		get { return _Users.deleted; } 
		set { _Users.deleted = value; Users_deletedChanged = true; }
	}
	bool Users_emailChanged = false;
	public string Users_email {
		get { return _Users.email; } 
		set { _Users.email = value; Users_emailChanged = true; }
	}
	bool Users_failedLoginCtChanged = false;
	public int Users_failedLoginCt {
		get { return _Users.failedLoginCt; } 
		set { _Users.failedLoginCt = value; Users_failedLoginCtChanged = true; }
	}
	bool Users_failedLoginDateTimeChanged = false;
	public DateTime? Users_failedLoginDateTime {
		get { return _Users.failedLoginDateTime; } 
		set { _Users.failedLoginDateTime = value; Users_failedLoginDateTimeChanged = true; }
	}
	/// <summary>
	/// This is declared between failedLoginDateTime and firstName, but loadData adds its condition
	/// after pageAccessDateTime. The order of conditions follows loadData, not the declaration
	/// order, and does not change the result since all conditions are joined with and.
	/// </summary>
	bool Users_passwordChanged = false;
	public string Users_password {
		get { return _Users.password; } 
		set { _Users.password = value; Users_passwordChanged = true; }
	}
	bool Users_firstNameChanged = false;
	public string Users_firstName {
		get { return _Users.firstName; } 
		set { _Users.firstName = value; Users_firstNameChanged = true; }
	}
	bool Users_inactiveChanged = false;
	public bool Users_inactive {
		get { return _Users.inactive; } 
		set { _Users.inactive = value; Users_inactiveChanged = true; }
	}
	bool Users_isApproverChanged = false;
	public bool Users_isApprover {
		get { return _Users.isApprover; } 
		set { _Users.isApprover = value; Users_isApproverChanged = true; }
	}
	bool Users_isDocumentOwnerChanged = false;
	public bool Users_isDocumentOwner {
		get { return _Users.isDocumentOwner; } 
		set { _Users.isDocumentOwner = value; Users_isDocumentOwnerChanged = true; }
	}
	bool Users_isLoggedInChanged = false;
	public bool Users_isLoggedIn {
		get { return _Users.isLoggedIn; } 
		set { _Users.isLoggedIn = value; Users_isLoggedInChanged = true; }
	}
	bool Users_isReviewerChanged = false;
	public bool Users_isReviewer {
		get { return _Users.isReviewer; } 
		set { _Users.isReviewer = value; Users_isReviewerChanged = true; }
	}
	bool Users_languageCodeChanged = false;
	public string Users_languageCode {
		get { return _Users.languageCode; } 
		set { _Users.languageCode = value; Users_languageCodeChanged = true; }
	}
	bool Users_lastNameChanged = false;
	public string Users_lastName {
		get { return _Users.lastName; } 
		set { _Users.lastName = value; Users_lastNameChanged = true; }
	}
	bool Users_lastPasswordUpdatedChanged = false;
	public DateTime? Users_lastPasswordUpdated {
		get { return _Users.lastPasswordUpdated; } 
		set { _Users.lastPasswordUpdated = value; Users_lastPasswordUpdatedChanged = true; }
	}
	bool Users_lockoutChanged = false;
	public bool Users_lockout {
		get { return _Users.lockout; } 
		set { _Users.lockout = value; Users_lockoutChanged = true; }
	}
	bool Users_loggedInSessionIDChanged = false;
	public string Users_loggedInSessionID {
		get { return _Users.loggedInSessionID; } 
		set { _Users.loggedInSessionID = value; Users_loggedInSessionIDChanged = true; }
	}
	bool Users_loginDateTimeChanged = false;
	public DateTime? Users_loginDateTime {
		get { return _Users.loginDateTime; } 
		set { _Users.loginDateTime = value; Users_loginDateTimeChanged = true; }
	}
	bool Users_manualInputChanged = false;
	public bool Users_manualInput {
		get { return _Users.manualInput; } 
		set { _Users.manualInput = value; Users_manualInputChanged = true; }
	}
	bool Users_middleNameChanged = false;
	public string Users_middleName {
		get { return _Users.middleName; } 
		set { _Users.middleName = value; Users_middleNameChanged = true; }
	}
	bool Users_pageAccessDateTimeChanged = false;
	public DateTime? Users_pageAccessDateTime {
		get { return _Users.pageAccessDateTime; } 
		set { _Users.pageAccessDateTime = value; Users_pageAccessDateTimeChanged = true; }
	}
	bool Users_reminderEmailSentChanged = false;
	public DateTime? Users_reminderEmailSent {
		get { return _Users.reminderEmailSent; } 
		set { _Users.reminderEmailSent = value; Users_reminderEmailSentChanged = true; }
	}
	bool Users_timeFormatChanged = false;
	public string Users_timeFormat {
		get { return _Users.timeFormat; } 
		set { _Users.timeFormat = value; Users_timeFormatChanged = true; }
	}
	bool Users_timeZoneChanged = false;
	public string Users_timeZone {
		get { return _Users.timeZone; } 
		set { _Users.timeZone = value; Users_timeZoneChanged = true; }
	}
	/// <summary>
	/// The property Users_titleChanged carries the Users column titleChanged, so its flag follows
	/// the usual suffix rule and becomes Users_titleChangedChanged.
	/// </summary>
	bool Users_titleChangedChanged = false;
	public bool Users_titleChanged {
		get { return _Users.titleChanged; } 
		set { _Users.titleChanged = value; Users_titleChangedChanged = true; }
	}
	bool Users_userIDChanged = false;
	/// <summary>
	/// In every returned row this equals Documents_createdByUserID, because the join requires the
	/// two to match. Filtering on either one selects a single creator's documents.
	/// </summary>
	public int Users_userID {
		get { return _Users.userID; } 
		set { _Users.userID = value; Users_userIDChanged = true; }
	}
	bool Users_usernameChanged = false;
	public string Users_username {
		get { return _Users.username; } 
		set { _Users.username = value; Users_usernameChanged = true; }
	}
	/// <summary>
	/// loadData adds one item per result row to this list. The list is never cleared, so each
	/// further loadData call appends its rows after those from earlier calls.
	/// </summary>
	ArrayList collectionItems = new ArrayList();
	/// <summary>
	/// Holds the current filter values for Documents columns. It is created in the constructor so
	/// the property getters and setters always have an object to read and write.
	/// </summary>
	Documents _Documents = null;
	Users _Users = null;

	/// <summary>
	/// Both holders must exist before any property is touched, because every getter and setter
	/// dereferences them. Until a setter runs, the getters return whatever the new Documents and
	/// Users instances start with.
	/// </summary>
	public Documents_Users_CreatedByUserID_Collections () 
	{
		_Documents = new Documents();
		_Users = new Users();
	}

	/// <summary>
	/// Loads with no sort order: passing the empty string makes loadData skip "order by".
	/// </summary>
	public void loadData () 
	{
		loadData("");
	}

	/// <summary>
	/// Converts a raw DataRow value for a target type given as a string. Only "bool" and
	/// "DateTime?" change the value; every other name, including "int" and "string", returns the
	/// object unchanged and leaves the caller's cast to do the work. Callers check for DBNull
	/// first, so fromValue here is an actual column value.
	/// </summary>
	private object assignVar(object fromValue, string expectedType) {
		object theReturnValue = null;
		switch(expectedType) {
			// The test works on the text form of the value. A boxed bool prints "True" or "False",
			// so true lowercases to "true", and an integer 1 prints "1". Anything else, such as 0,
			// "False", 2 or "yes", yields false.
			case "bool":
				if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true") {
					theReturnValue = true;
				} else {
					theReturnValue = false;
				}
				break;
			// The value makes a round trip through text. ToString converts it, and DateTime.Parse
			// reads it back under the current culture, throwing FormatException if the text is not
			// a date that culture accepts. Text exactly equal to the literal compared here becomes
			// null instead.
			case "DateTime?":
				if (fromValue.ToString() == "0/0/0000 0:00:00 AM") {
					theReturnValue = null;
				} else {
					theReturnValue = DateTime.Parse(fromValue.ToString());
				}
				break;
			// The value is returned unchanged, so for "int" the caller's (int) cast is an unboxing
			// that needs a boxed Int32. A column that arrives as a long, short or decimal throws
			// InvalidCastException.
			default:
				theReturnValue = fromValue;
				break;
		}
		// The result is never null for "bool", and null for "DateTime?" only in the literal-match
		// case.
		return theReturnValue;
	}

	/// <summary>
	/// Builds the query from the raised flags and the holder values, runs it through DB.getDataSet,
	/// and appends one item per row to collectionItems. orderByField is placed after "order by"
	/// exactly as given, so it must be valid SQL for this join, for example "Documents.title" or
	/// "Users.lastName desc".
	/// </summary>
	public void loadData (string orderByField) 
	{
		// Each condition is appended ending in "and ". The trailing one is cut off after all flags
		// have been checked.
		string whereClause = "";
		// For a bool filter, true adds "Documents.archived=1 and " and false adds
		// "(Documents.archived=0 or Documents.archived is null) and ", so a null column counts as
		// false. The same two-branch shape repeats for every bool column below.
		if (Documents_archivedChanged) {
			if (_Documents.archived == false) {
				// Convert.ToInt32(false) is 0, so this branch always puts 0 in the placeholder.
				whereClause += string.Format("(Documents.archived={0} or Documents.archived is null) and ", Convert.ToInt32(_Documents.archived));
			} else {
			whereClause += string.Format("Documents.archived={0} and ", Convert.ToInt32(_Documents.archived));
			}
		}
		// Nullable dates, like strings, pass through DB.fixQuotes, and the result goes right after
		// the equals sign. No quotes are added here.
		if (Documents_checkedOutDateTimeChanged) {
			whereClause += string.Format("Documents.checkedOutDateTime={0} and ", DB.fixQuotes(_Documents.checkedOutDateTime));
		}
		if (Documents_checkedOutTypeChanged) {
			whereClause += string.Format("Documents.checkedOutType={0} and ", DB.fixQuotes(_Documents.checkedOutType));
		}
		// Int values are formatted directly; for example, 12 gives "Documents.checkedOutUserID=12
		// and ".
		if (Documents_checkedOutUserIDChanged) {
			whereClause += string.Format("Documents.checkedOutUserID={0} and ", _Documents.checkedOutUserID);
		}
		if (Documents_createdByUserIDChanged) {
			whereClause += string.Format("Documents.createdByUserID={0} and ", _Documents.createdByUserID);
		}
		if (Documents_currentProcessLevelChanged) {
			whereClause += string.Format("Documents.currentProcessLevel={0} and ", _Documents.currentProcessLevel);
		}
		if (Documents_dataFilenameChanged) {
			whereClause += string.Format("Documents.dataFilename={0} and ", DB.fixQuotes(_Documents.dataFilename));
		}
		if (Documents_dataFilenameExtChanged) {
			whereClause += string.Format("Documents.dataFilenameExt={0} and ", DB.fixQuotes(_Documents.dataFilenameExt));
		}
		if (Documents_dataIsPopulatedChanged) {
			if (_Documents.dataIsPopulated == false) {
				whereClause += string.Format("(Documents.dataIsPopulated={0} or Documents.dataIsPopulated is null) and ", Convert.ToInt32(_Documents.dataIsPopulated));
			} else {
			whereClause += string.Format("Documents.dataIsPopulated={0} and ", Convert.ToInt32(_Documents.dataIsPopulated));
			}
		}
		if (Documents_dataLengthChanged) {
			whereClause += string.Format("Documents.dataLength={0} and ", DB.fixQuotes(_Documents.dataLength));
		}
		if (Documents_dataTextChanged) {
			whereClause += string.Format("Documents.dataText={0} and ", DB.fixQuotes(_Documents.dataText));
		}
		if (Documents_dataTypeChanged) {
			whereClause += string.Format("Documents.dataType={0} and ", DB.fixQuotes(_Documents.dataType));
		}
		if (Documents_dateApprovedChanged) {
			whereClause += string.Format("Documents.dateApproved={0} and ", DB.fixQuotes(_Documents.dateApproved));
		}
		if (Documents_dateArchivedChanged) {
			whereClause += string.Format("Documents.dateArchived={0} and ", DB.fixQuotes(_Documents.dateArchived));
		}
		if (Documents_dateCreatedChanged) {
			whereClause += string.Format("Documents.dateCreated={0} and ", DB.fixQuotes(_Documents.dateCreated));
		}
		if (Documents_dateExpireChanged) {
			whereClause += string.Format("Documents.dateExpire={0} and ", DB.fixQuotes(_Documents.dateExpire));
		}
		if (Documents_dateStateChangedChanged) {
			whereClause += string.Format("Documents.dateStateChanged={0} and ", DB.fixQuotes(_Documents.dateStateChanged));
		}
		if (Documents_dateSubmitChanged) {
			whereClause += string.Format("Documents.dateSubmit={0} and ", DB.fixQuotes(_Documents.dateSubmit));
		}
		if (Documents_deletedChanged) {
			if (_Documents.deleted == false) {
				whereClause += string.Format("(Documents.deleted={0} or Documents.deleted is null) and ", Convert.ToInt32(_Documents.deleted));
			} else {
			whereClause += string.Format("Documents.deleted={0} and ", Convert.ToInt32(_Documents.deleted));
			}
		}
		// Filtering on documentID narrows the joined rows to those carrying that ID.
		if (Documents_documentIDChanged) {
			whereClause += string.Format("Documents.documentID={0} and ", _Documents.documentID);
		}
		if (Documents_effectiveDateChanged) {
			whereClause += string.Format("Documents.effectiveDate={0} and ", DB.fixQuotes(_Documents.effectiveDate));
		}
		if (Documents_inactiveChanged) {
			if (_Documents.inactive == false) {
				whereClause += string.Format("(Documents.inactive={0} or Documents.inactive is null) and ", Convert.ToInt32(_Documents.inactive));
			} else {
			whereClause += string.Format("Documents.inactive={0} and ", Convert.ToInt32(_Documents.inactive));
			}
		}
		if (Documents_internalProcessNumberChanged) {
			whereClause += string.Format("Documents.internalProcessNumber={0} and ", _Documents.internalProcessNumber);
		}
		if (Documents_isJTDeptSpecificChanged) {
			if (_Documents.isJTDeptSpecific == false) {
				whereClause += string.Format("(Documents.isJTDeptSpecific={0} or Documents.isJTDeptSpecific is null) and ", Convert.ToInt32(_Documents.isJTDeptSpecific));
			} else {
			whereClause += string.Format("Documents.isJTDeptSpecific={0} and ", Convert.ToInt32(_Documents.isJTDeptSpecific));
			}
		}
		if (Documents_isTemplateChanged) {
			if (_Documents.isTemplate == false) {
				whereClause += string.Format("(Documents.isTemplate={0} or Documents.isTemplate is null) and ", Convert.ToInt32(_Documents.isTemplate));
			} else {
			whereClause += string.Format("Documents.isTemplate={0} and ", Convert.ToInt32(_Documents.isTemplate));
			}
		}
		if (Documents_keywordsChanged) {
			whereClause += string.Format("Documents.keywords={0} and ", DB.fixQuotes(_Documents.keywords));
		}
		if (Documents_ownerUserIDChanged) {
			whereClause += string.Format("Documents.ownerUserID={0} and ", _Documents.ownerUserID);
		}
		if (Documents_parentDocumentIDChanged) {
			whereClause += string.Format("Documents.parentDocumentID={0} and ", _Documents.parentDocumentID);
		}
		if (Documents_pDFUpdatedChanged) {
			whereClause += string.Format("Documents.pDFUpdated={0} and ", DB.fixQuotes(_Documents.pDFUpdated));
		}
		if (Documents_readIntervalChanged) {
			whereClause += string.Format("Documents.readInterval={0} and ", _Documents.readInterval);
		}
		if (Documents_refNumIntChanged) {
			whereClause += string.Format("Documents.refNumInt={0} and ", _Documents.refNumInt);
		}
		if (Documents_refNumPostChanged) {
			whereClause += string.Format("Documents.refNumPost={0} and ", DB.fixQuotes(_Documents.refNumPost));
		}
		if (Documents_refNumPreChanged) {
			whereClause += string.Format("Documents.refNumPre={0} and ", DB.fixQuotes(_Documents.refNumPre));
		}
		if (Documents_reminderEmailSentChanged) {
			whereClause += string.Format("Documents.reminderEmailSent={0} and ", DB.fixQuotes(_Documents.reminderEmailSent));
		}
		if (Documents_reviewIntervalChanged) {
			whereClause += string.Format("Documents.reviewInterval={0} and ", _Documents.reviewInterval);
		}
		if (Documents_statusChanged) {
			whereClause += string.Format("Documents.status={0} and ", DB.fixQuotes(_Documents.status));
		}
		if (Documents_templateIDChanged) {
			whereClause += string.Format("Documents.templateID={0} and ", _Documents.templateID);
		}
		if (Documents_titleChanged) {
			whereClause += string.Format("Documents.title={0} and ", DB.fixQuotes(_Documents.title));
		}
		if (Documents_updateWordChanged) {
			if (_Documents.updateWord == false) {
				whereClause += string.Format("(Documents.updateWord={0} or Documents.updateWord is null) and ", Convert.ToInt32(_Documents.updateWord));
			} else {
			whereClause += string.Format("Documents.updateWord={0} and ", Convert.ToInt32(_Documents.updateWord));
			}
		}
		if (Documents_useFileForDataChanged) {
			if (_Documents.useFileForData == false) {
				whereClause += string.Format("(Documents.useFileForData={0} or Documents.useFileForData is null) and ", Convert.ToInt32(_Documents.useFileForData));
			} else {
			whereClause += string.Format("Documents.useFileForData={0} and ", Convert.ToInt32(_Documents.useFileForData));
			}
		}
		if (Documents_versionChanged) {
			whereClause += string.Format("Documents.version={0} and ", _Documents.version);
		}
		if (Documents_versionChangeSummaryChanged) {
			whereClause += string.Format("Documents.versionChangeSummary={0} and ", DB.fixQuotes(_Documents.versionChangeSummary));
		}
		if (Documents_viewTypeChanged) {
			whereClause += string.Format("Documents.viewType={0} and ", DB.fixQuotes(_Documents.viewType));
		}
		// From here the conditions target the Users side of the join, in the same forms: bools as
		// 1 or 0 with null counted as false, ints as bare numbers, and all other types through
		// DB.fixQuotes.
		if (Users_alwaysApproverChanged) {
			if (_Users.alwaysApprover == false) {
				whereClause += string.Format("(Users.alwaysApprover={0} or Users.alwaysApprover is null) and ", Convert.ToInt32(_Users.alwaysApprover));
			} else {
			whereClause += string.Format("Users.alwaysApprover={0} and ", Convert.ToInt32(_Users.alwaysApprover));
			}
		}
		if (Users_alwaysReviewerChanged) {
			if (_Users.alwaysReviewer == false) {
				whereClause += string.Format("(Users.alwaysReviewer={0} or Users.alwaysReviewer is null) and ", Convert.ToInt32(_Users.alwaysReviewer));
			} else {
			whereClause += string.Format("Users.alwaysReviewer={0} and ", Convert.ToInt32(_Users.alwaysReviewer));
			}
		}
		if (Users_archivedChanged) {
			if (_Users.archived == false) {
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
			whereClause += string.Format("Users.dateImported={0} and ", DB.fixQuotes(_Users.dateImported));
		}
		if (Users_defaultFilterChanged) {
			whereClause += string.Format("Users.defaultFilter={0} and ", DB.fixQuotes(_Users.defaultFilter));
		}
		if (Users_defaultSortChanged) {
			whereClause += string.Format("Users.defaultSort={0} and ", DB.fixQuotes(_Users.defaultSort));
		}
		if (Users_deletedChanged) {
			if (_Users.deleted == false) {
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
			whereClause += string.Format("Users.failedLoginDateTime={0} and ", DB.fixQuotes(_Users.failedLoginDateTime));
		}
		if (Users_firstNameChanged) {
			whereClause += string.Format("Users.firstName={0} and ", DB.fixQuotes(_Users.firstName));
		}
		if (Users_inactiveChanged) {
			if (_Users.inactive == false) {
				whereClause += string.Format("(Users.inactive={0} or Users.inactive is null) and ", Convert.ToInt32(_Users.inactive));
			} else {
			whereClause += string.Format("Users.inactive={0} and ", Convert.ToInt32(_Users.inactive));
			}
		}
		if (Users_isApproverChanged) {
			if (_Users.isApprover == false) {
				whereClause += string.Format("(Users.isApprover={0} or Users.isApprover is null) and ", Convert.ToInt32(_Users.isApprover));
			} else {
			whereClause += string.Format("Users.isApprover={0} and ", Convert.ToInt32(_Users.isApprover));
			}
		}
		if (Users_isDocumentOwnerChanged) {
			if (_Users.isDocumentOwner == false) {
				whereClause += string.Format("(Users.isDocumentOwner={0} or Users.isDocumentOwner is null) and ", Convert.ToInt32(_Users.isDocumentOwner));
			} else {
			whereClause += string.Format("Users.isDocumentOwner={0} and ", Convert.ToInt32(_Users.isDocumentOwner));
			}
		}
		if (Users_isLoggedInChanged) {
			if (_Users.isLoggedIn == false) {
				whereClause += string.Format("(Users.isLoggedIn={0} or Users.isLoggedIn is null) and ", Convert.ToInt32(_Users.isLoggedIn));
			} else {
			whereClause += string.Format("Users.isLoggedIn={0} and ", Convert.ToInt32(_Users.isLoggedIn));
			}
		}
		if (Users_isReviewerChanged) {
			if (_Users.isReviewer == false) {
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
			whereClause += string.Format("Users.lastPasswordUpdated={0} and ", DB.fixQuotes(_Users.lastPasswordUpdated));
		}
		if (Users_lockoutChanged) {
			if (_Users.lockout == false) {
				whereClause += string.Format("(Users.lockout={0} or Users.lockout is null) and ", Convert.ToInt32(_Users.lockout));
			} else {
			whereClause += string.Format("Users.lockout={0} and ", Convert.ToInt32(_Users.lockout));
			}
		}
		if (Users_loggedInSessionIDChanged) {
			whereClause += string.Format("Users.loggedInSessionID={0} and ", DB.fixQuotes(_Users.loggedInSessionID));
		}
		if (Users_loginDateTimeChanged) {
			whereClause += string.Format("Users.loginDateTime={0} and ", DB.fixQuotes(_Users.loginDateTime));
		}
		if (Users_manualInputChanged) {
			if (_Users.manualInput == false) {
				whereClause += string.Format("(Users.manualInput={0} or Users.manualInput is null) and ", Convert.ToInt32(_Users.manualInput));
			} else {
			whereClause += string.Format("Users.manualInput={0} and ", Convert.ToInt32(_Users.manualInput));
			}
		}
		if (Users_middleNameChanged) {
			whereClause += string.Format("Users.middleName={0} and ", DB.fixQuotes(_Users.middleName));
		}
		if (Users_pageAccessDateTimeChanged) {
			whereClause += string.Format("Users.pageAccessDateTime={0} and ", DB.fixQuotes(_Users.pageAccessDateTime));
		}
		// This condition is placed after pageAccessDateTime rather than in declaration order. That
		// has no effect on the result, since every condition is joined with and.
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
			if (_Users.titleChanged == false) {
				whereClause += string.Format("(Users.titleChanged={0} or Users.titleChanged is null) and ", Convert.ToInt32(_Users.titleChanged));
			} else {
			whereClause += string.Format("Users.titleChanged={0} and ", Convert.ToInt32(_Users.titleChanged));
			}
		}
		if (Users_userIDChanged) {
			whereClause += string.Format("Users.userID={0} and ", _Users.userID);
		}
		if (Users_usernameChanged) {
			whereClause += string.Format("Users.username={0} and ", DB.fixQuotes(_Users.username));
		}

		// Removes the last four characters, which are the final "and ", and prefixes " where ".
		// For example, with only Documents_createdByUserID set to 7, "Documents.createdByUserID=7
		// and " becomes " where Documents.createdByUserID=7 ". With no flags raised, the string
		// stays empty and the query has no where clause, so it returns every joined row.
		if (whereClause.Length > 4) {
			whereClause = " where " + whereClause.Substring(0, whereClause.Length - 4);
		}

		string orderBy = "";
		// The check compares against "" only. A null orderByField passes it and builds "order by "
		// with nothing after it.
		if (orderByField != "") {
			orderBy = "order by " + orderByField;
		}

		// create the query and get it from the db
		string sSQL = string.Format(@"select Documents.archived as Documents_archived,Documents.checkedOutDateTime as Documents_checkedOutDateTime,Documents.checkedOutType as Documents_checkedOutType,Documents.checkedOutUserID as Documents_checkedOutUserID,Documents.createdByUserID as Documents_createdByUserID,Documents.currentProcessLevel as Documents_currentProcessLevel,Documents.dataFilename as Documents_dataFilename,Documents.dataFilenameExt as Documents_dataFilenameExt,Documents.dataIsPopulated as Documents_dataIsPopulated,Documents.dataLength as Documents_dataLength,Documents.dataText as Documents_dataText,Documents.dataType as Documents_dataType,Documents.dateApproved as Documents_dateApproved,Documents.dateArchived as Documents_dateArchived,Documents.dateCreated as Documents_dateCreated,Documents.dateExpire as Documents_dateExpire,Documents.dateStateChanged as Documents_dateStateChanged,Documents.dateSubmit as Documents_dateSubmit,Documents.deleted as Documents_deleted,Documents.documentID as Documents_documentID,Documents.effectiveDate as Documents_effectiveDate,Documents.inactive as Documents_inactive,Documents.internalProcessNumber as Documents_internalProcessNumber,Documents.isJTDeptSpecific as Documents_isJTDeptSpecific,Documents.isTemplate as Documents_isTemplate,Documents.keywords as Documents_keywords,Documents.ownerUserID as Documents_ownerUserID,Documents.parentDocumentID as Documents_parentDocumentID,Documents.pDFUpdated as Documents_pDFUpdated,Documents.readInterval as Documents_readInterval,Documents.refNumInt as Documents_refNumInt,Documents.refNumPost as Documents_refNumPost,Documents.refNumPre as Documents_refNumPre,Documents.reminderEmailSent as Documents_reminderEmailSent,Documents.reviewInterval as Documents_reviewInterval,Documents.status as Documents_status,Documents.templateID as Documents_templateID,Documents.title as Documents_title,Documents.updateWord as Documents_updateWord,Documents.useFileForData as Documents_useFileForData,Documents.version as Documents_version,Documents.versionChangeSummary as Documents_versionChangeSummary,Documents.viewType as Documents_viewType,Users.alwaysApprover as Users_alwaysApprover,Users.alwaysReviewer as Users_alwaysReviewer,Users.archived as Users_archived,Users.changePasswordAuthString as Users_changePasswordAuthString,Users.customUniqueID as Users_customUniqueID,Users.dateFormat as Users_dateFormat,Users.dateImported as Users_dateImported,Users.defaultFilter as Users_defaultFilter,Users.defaultSort as Users_defaultSort,Users.deleted as Users_deleted,Users.email as Users_email,Users.failedLoginCt as Users_failedLoginCt,Users.failedLoginDateTime as Users_failedLoginDateTime,Users.firstName as Users_firstName,Users.inactive as Users_inactive,Users.isApprover as Users_isApprover,Users.isDocumentOwner as Users_isDocumentOwner,Users.isLoggedIn as Users_isLoggedIn,Users.isReviewer as Users_isReviewer,Users.languageCode as Users_languageCode,Users.lastName as Users_lastName,Users.lastPasswordUpdated as Users_lastPasswordUpdated,Users.lockout as Users_lockout,Users.loggedInSessionID as Users_loggedInSessionID,Users.loginDateTime as Users_loginDateTime,Users.manualInput as Users_manualInput,Users.middleName as Users_middleName,Users.pageAccessDateTime as Users_pageAccessDateTime,Users.password as Users_password,Users.reminderEmailSent as Users_reminderEmailSent,Users.timeFormat as Users_timeFormat,Users.timeZone as Users_timeZone,Users.titleChanged as Users_titleChanged,Users.userID as Users_userID,Users.username as Users_username from Documents inner join Users on Documents.CreatedByUserID = Users.UserID {0} {1}", whereClause, orderBy);
		// The select list aliases every column as Table_column, and these are exactly the keys the
		// loop reads from each DataRow. Adding a column therefore means adding it to the select
		// list, adding a property and flag pair, and adding a read block with the same alias. The
		// where clause and order by follow the inner join on Documents.CreatedByUserID =
		// Users.UserID, so documents whose creator has no Users row never appear.
		DataSet ds = DB.getDataSet(sSQL);
		// Rows are read from the DataSet table named "ds". If the returned DataSet has no table by
		// that name, the indexer yields null and reading Rows throws NullReferenceException. Zero
		// rows leave collectionItems as it was.
		foreach (DataRow dr in ds.Tables["ds"].Rows) {
			// Each row's values go to this new item, not to the _Documents and _Users holders that
			// carry the filters.
			Documents_Users_CreatedByUserID item = new Documents_Users_CreatedByUserID();
			// A SQL NULL arrives as DBNull.Value. Such columns are skipped, leaving that item
			// property unassigned.
			if (dr["Documents_archived"] != System.DBNull.Value) {
				item.Documents_archived = (bool) assignVar(dr["Documents_archived"],"bool");
			}
			if (dr["Documents_checkedOutDateTime"] != System.DBNull.Value) {
				// Non-null dates go through assignVar's text round trip. The item gets null for
				// the literal-match text and a parsed DateTime otherwise.
				item.Documents_checkedOutDateTime = (DateTime?) assignVar(dr["Documents_checkedOutDateTime"],"DateTime?");
			}
			if (dr["Documents_checkedOutType"] != System.DBNull.Value) {
				// A (string) cast on a non-string boxed value throws InvalidCastException, so text
				// columns must arrive as strings.
				item.Documents_checkedOutType = (string) assignVar(dr["Documents_checkedOutType"],"string");
			}
			if (dr["Documents_checkedOutUserID"] != System.DBNull.Value) {
				// The (int) cast unboxes the value that assignVar returned untouched, so the
				// column must arrive as Int32.
				item.Documents_checkedOutUserID = (int) assignVar(dr["Documents_checkedOutUserID"],"int");
			}
			if (dr["Documents_createdByUserID"] != System.DBNull.Value) {
				item.Documents_createdByUserID = (int) assignVar(dr["Documents_createdByUserID"],"int");
			}
			if (dr["Documents_currentProcessLevel"] != System.DBNull.Value) {
				item.Documents_currentProcessLevel = (int) assignVar(dr["Documents_currentProcessLevel"],"int");
			}
			if (dr["Documents_dataFilename"] != System.DBNull.Value) {
				item.Documents_dataFilename = (string) assignVar(dr["Documents_dataFilename"],"string");
			}
			if (dr["Documents_dataFilenameExt"] != System.DBNull.Value) {
				item.Documents_dataFilenameExt = (string) assignVar(dr["Documents_dataFilenameExt"],"string");
			}
			if (dr["Documents_dataIsPopulated"] != System.DBNull.Value) {
				item.Documents_dataIsPopulated = (bool) assignVar(dr["Documents_dataIsPopulated"],"bool");
			}
			if (dr["Documents_dataLength"] != System.DBNull.Value) {
				item.Documents_dataLength = (string) assignVar(dr["Documents_dataLength"],"string");
			}
			if (dr["Documents_dataText"] != System.DBNull.Value) {
				item.Documents_dataText = (string) assignVar(dr["Documents_dataText"],"string");
			}
			if (dr["Documents_dataType"] != System.DBNull.Value) {
				item.Documents_dataType = (string) assignVar(dr["Documents_dataType"],"string");
			}
			if (dr["Documents_dateApproved"] != System.DBNull.Value) {
				item.Documents_dateApproved = (DateTime?) assignVar(dr["Documents_dateApproved"],"DateTime?");
			}
			if (dr["Documents_dateArchived"] != System.DBNull.Value) {
				item.Documents_dateArchived = (DateTime?) assignVar(dr["Documents_dateArchived"],"DateTime?");
			}
			if (dr["Documents_dateCreated"] != System.DBNull.Value) {
				item.Documents_dateCreated = (DateTime?) assignVar(dr["Documents_dateCreated"],"DateTime?");
			}
			if (dr["Documents_dateExpire"] != System.DBNull.Value) {
				item.Documents_dateExpire = (DateTime?) assignVar(dr["Documents_dateExpire"],"DateTime?");
			}
			if (dr["Documents_dateStateChanged"] != System.DBNull.Value) {
				item.Documents_dateStateChanged = (DateTime?) assignVar(dr["Documents_dateStateChanged"],"DateTime?");
			}
			if (dr["Documents_dateSubmit"] != System.DBNull.Value) {
				item.Documents_dateSubmit = (DateTime?) assignVar(dr["Documents_dateSubmit"],"DateTime?");
			}
			if (dr["Documents_deleted"] != System.DBNull.Value) {
				item.Documents_deleted = (bool) assignVar(dr["Documents_deleted"],"bool");
			}
			if (dr["Documents_documentID"] != System.DBNull.Value) {
				item.Documents_documentID = (int) assignVar(dr["Documents_documentID"],"int");
			}
			if (dr["Documents_effectiveDate"] != System.DBNull.Value) {
				item.Documents_effectiveDate = (DateTime?) assignVar(dr["Documents_effectiveDate"],"DateTime?");
			}
			if (dr["Documents_inactive"] != System.DBNull.Value) {
				item.Documents_inactive = (bool) assignVar(dr["Documents_inactive"],"bool");
			}
			if (dr["Documents_internalProcessNumber"] != System.DBNull.Value) {
				item.Documents_internalProcessNumber = (int) assignVar(dr["Documents_internalProcessNumber"],"int");
			}
			if (dr["Documents_isJTDeptSpecific"] != System.DBNull.Value) {
				item.Documents_isJTDeptSpecific = (bool) assignVar(dr["Documents_isJTDeptSpecific"],"bool");
			}
			if (dr["Documents_isTemplate"] != System.DBNull.Value) {
				item.Documents_isTemplate = (bool) assignVar(dr["Documents_isTemplate"],"bool");
			}
			if (dr["Documents_keywords"] != System.DBNull.Value) {
				item.Documents_keywords = (string) assignVar(dr["Documents_keywords"],"string");
			}
			if (dr["Documents_ownerUserID"] != System.DBNull.Value) {
				item.Documents_ownerUserID = (int) assignVar(dr["Documents_ownerUserID"],"int");
			}
			if (dr["Documents_parentDocumentID"] != System.DBNull.Value) {
				item.Documents_parentDocumentID = (int) assignVar(dr["Documents_parentDocumentID"],"int");
			}
			if (dr["Documents_pDFUpdated"] != System.DBNull.Value) {
				item.Documents_pDFUpdated = (DateTime?) assignVar(dr["Documents_pDFUpdated"],"DateTime?");
			}
			if (dr["Documents_readInterval"] != System.DBNull.Value) {
				item.Documents_readInterval = (int) assignVar(dr["Documents_readInterval"],"int");
			}
			if (dr["Documents_refNumInt"] != System.DBNull.Value) {
				item.Documents_refNumInt = (int) assignVar(dr["Documents_refNumInt"],"int");
			}
			if (dr["Documents_refNumPost"] != System.DBNull.Value) {
				item.Documents_refNumPost = (string) assignVar(dr["Documents_refNumPost"],"string");
			}
			if (dr["Documents_refNumPre"] != System.DBNull.Value) {
				item.Documents_refNumPre = (string) assignVar(dr["Documents_refNumPre"],"string");
			}
			if (dr["Documents_reminderEmailSent"] != System.DBNull.Value) {
				item.Documents_reminderEmailSent = (DateTime?) assignVar(dr["Documents_reminderEmailSent"],"DateTime?");
			}
			if (dr["Documents_reviewInterval"] != System.DBNull.Value) {
				item.Documents_reviewInterval = (int) assignVar(dr["Documents_reviewInterval"],"int");
			}
			if (dr["Documents_status"] != System.DBNull.Value) {
				item.Documents_status = (string) assignVar(dr["Documents_status"],"string");
			}
			if (dr["Documents_templateID"] != System.DBNull.Value) {
				item.Documents_templateID = (int) assignVar(dr["Documents_templateID"],"int");
			}
			if (dr["Documents_title"] != System.DBNull.Value) {
				item.Documents_title = (string) assignVar(dr["Documents_title"],"string");
			}
			if (dr["Documents_updateWord"] != System.DBNull.Value) {
				item.Documents_updateWord = (bool) assignVar(dr["Documents_updateWord"],"bool");
			}
			if (dr["Documents_useFileForData"] != System.DBNull.Value) {
				item.Documents_useFileForData = (bool) assignVar(dr["Documents_useFileForData"],"bool");
			}
			if (dr["Documents_version"] != System.DBNull.Value) {
				item.Documents_version = (int) assignVar(dr["Documents_version"],"int");
			}
			if (dr["Documents_versionChangeSummary"] != System.DBNull.Value) {
				item.Documents_versionChangeSummary = (string) assignVar(dr["Documents_versionChangeSummary"],"string");
			}
			if (dr["Documents_viewType"] != System.DBNull.Value) {
				item.Documents_viewType = (string) assignVar(dr["Documents_viewType"],"string");
			}
			// The Users columns read below fill in the creator's fields on the same item, so every
			// item carries one document together with the user who created it.
			if (dr["Users_alwaysApprover"] != System.DBNull.Value) {
				item.Users_alwaysApprover = (bool) assignVar(dr["Users_alwaysApprover"],"bool");
			}
			if (dr["Users_alwaysReviewer"] != System.DBNull.Value) {
				item.Users_alwaysReviewer = (bool) assignVar(dr["Users_alwaysReviewer"],"bool");
			}
			if (dr["Users_archived"] != System.DBNull.Value) {
				item.Users_archived = (bool) assignVar(dr["Users_archived"],"bool");
			}
			if (dr["Users_changePasswordAuthString"] != System.DBNull.Value) {
				item.Users_changePasswordAuthString = (string) assignVar(dr["Users_changePasswordAuthString"],"string");
			}
			if (dr["Users_customUniqueID"] != System.DBNull.Value) {
				item.Users_customUniqueID = (string) assignVar(dr["Users_customUniqueID"],"string");
			}
			if (dr["Users_dateFormat"] != System.DBNull.Value) {
				item.Users_dateFormat = (string) assignVar(dr["Users_dateFormat"],"string");
			}
			if (dr["Users_dateImported"] != System.DBNull.Value) {
				item.Users_dateImported = (DateTime?) assignVar(dr["Users_dateImported"],"DateTime?");
			}
			if (dr["Users_defaultFilter"] != System.DBNull.Value) {
				item.Users_defaultFilter = (string) assignVar(dr["Users_defaultFilter"],"string");
			}
			if (dr["Users_defaultSort"] != System.DBNull.Value) {
				item.Users_defaultSort = (string) assignVar(dr["Users_defaultSort"],"string");
			}
			if (dr["Users_deleted"] != System.DBNull.Value) {
				item.Users_deleted = (bool) assignVar(dr["Users_deleted"],"bool");
			}
			if (dr["Users_email"] != System.DBNull.Value) {
				item.Users_email = (string) assignVar(dr["Users_email"],"string");
			}
			if (dr["Users_failedLoginCt"] != System.DBNull.Value) {
				item.Users_failedLoginCt = (int) assignVar(dr["Users_failedLoginCt"],"int");
			}
			if (dr["Users_failedLoginDateTime"] != System.DBNull.Value) {
				item.Users_failedLoginDateTime = (DateTime?) assignVar(dr["Users_failedLoginDateTime"],"DateTime?");
			}
			if (dr["Users_firstName"] != System.DBNull.Value) {
				item.Users_firstName = (string) assignVar(dr["Users_firstName"],"string");
			}
			if (dr["Users_inactive"] != System.DBNull.Value) {
				item.Users_inactive = (bool) assignVar(dr["Users_inactive"],"bool");
			}
			if (dr["Users_isApprover"] != System.DBNull.Value) {
				item.Users_isApprover = (bool) assignVar(dr["Users_isApprover"],"bool");
			}
			if (dr["Users_isDocumentOwner"] != System.DBNull.Value) {
				item.Users_isDocumentOwner = (bool) assignVar(dr["Users_isDocumentOwner"],"bool");
			}
			if (dr["Users_isLoggedIn"] != System.DBNull.Value) {
				item.Users_isLoggedIn = (bool) assignVar(dr["Users_isLoggedIn"],"bool");
			}
			if (dr["Users_isReviewer"] != System.DBNull.Value) {
				item.Users_isReviewer = (bool) assignVar(dr["Users_isReviewer"],"bool");
			}
			if (dr["Users_languageCode"] != System.DBNull.Value) {
				item.Users_languageCode = (string) assignVar(dr["Users_languageCode"],"string");
			}
			if (dr["Users_lastName"] != System.DBNull.Value) {
				item.Users_lastName = (string) assignVar(dr["Users_lastName"],"string");
			}
			if (dr["Users_lastPasswordUpdated"] != System.DBNull.Value) {
				item.Users_lastPasswordUpdated = (DateTime?) assignVar(dr["Users_lastPasswordUpdated"],"DateTime?");
			}
			if (dr["Users_lockout"] != System.DBNull.Value) {
				item.Users_lockout = (bool) assignVar(dr["Users_lockout"],"bool");
			}
			if (dr["Users_loggedInSessionID"] != System.DBNull.Value) {
				item.Users_loggedInSessionID = (string) assignVar(dr["Users_loggedInSessionID"],"string");
			}
			if (dr["Users_loginDateTime"] != System.DBNull.Value) {
				item.Users_loginDateTime = (DateTime?) assignVar(dr["Users_loginDateTime"],"DateTime?");
			}
			if (dr["Users_manualInput"] != System.DBNull.Value) {
				item.Users_manualInput = (bool) assignVar(dr["Users_manualInput"],"bool");
			}
			if (dr["Users_middleName"] != System.DBNull.Value) {
				item.Users_middleName = (string) assignVar(dr["Users_middleName"],"string");
			}
			if (dr["Users_pageAccessDateTime"] != System.DBNull.Value) {
				item.Users_pageAccessDateTime = (DateTime?) assignVar(dr["Users_pageAccessDateTime"],"DateTime?");
			}
			if (dr["Users_password"] != System.DBNull.Value) {
				item.Users_password = (string) assignVar(dr["Users_password"],"string");
			}
			if (dr["Users_reminderEmailSent"] != System.DBNull.Value) {
				item.Users_reminderEmailSent = (DateTime?) assignVar(dr["Users_reminderEmailSent"],"DateTime?");
			}
			if (dr["Users_timeFormat"] != System.DBNull.Value) {
				item.Users_timeFormat = (string) assignVar(dr["Users_timeFormat"],"string");
			}
			if (dr["Users_timeZone"] != System.DBNull.Value) {
				item.Users_timeZone = (string) assignVar(dr["Users_timeZone"],"string");
			}
			if (dr["Users_titleChanged"] != System.DBNull.Value) {
				item.Users_titleChanged = (bool) assignVar(dr["Users_titleChanged"],"bool");
			}
			if (dr["Users_userID"] != System.DBNull.Value) {
				item.Users_userID = (int) assignVar(dr["Users_userID"],"int");
			}
			if (dr["Users_username"] != System.DBNull.Value) {
				item.Users_username = (string) assignVar(dr["Users_username"],"string");
			}
				// Items are added in the order the rows come back, which follows orderByField when
				// one is given.
				collectionItems.Add(item);
		}
	}

		/// <summary>
		/// Returns the live list, not a copy, so entries a caller adds or removes are seen by later
		/// calls. The list holds the rows from every loadData call made so far and is empty before
		/// the first one.
		/// </summary>
		public ArrayList getArrayList ()
		{
			return collectionItems;
		}
}
}
