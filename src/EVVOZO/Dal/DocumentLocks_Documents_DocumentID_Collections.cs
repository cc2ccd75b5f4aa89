/*
 * Runs a filtered read of document locks joined to their documents and turns each result row into
 * an item in a list. Callers set any of the prefixed properties. Each setter writes the value into
 * one of two private backing objects and raises that property's Changed flag. loadData then builds
 * a WHERE clause from the flagged properties only, joined with AND, adds an optional ORDER BY,
 * runs the query through DB.getDataSet and appends one DocumentLocks_Documents_DocumentID per row
 * to collectionItems. The required order is: set the filters, call loadData, then read the rows
 * with getArrayList.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;

namespace EVVOZO.Dal {
	/// <summary>
	/// Query-by-example object for the DocumentLocks–Documents inner join. The same instance holds
	/// the filter values (in _DocumentLocks and _Documents), the record of which filters are active
	/// (the Changed flags) and the accumulated results (collectionItems).
	/// </summary>
	public class DocumentLocks_Documents_DocumentID_Collections {
		/// <summary>
		/// One flag per filterable column. A flag turns on the first time its property is set and
		/// nothing in this class ever turns it off again, so every later loadData call keeps that
		/// condition in its WHERE clause. A flag that is still false leaves its column out of the
		/// filter completely, even though the backing object still holds some value for it.
		/// </summary>
		private bool DocumentLocks_documentIDChanged = false;
		private bool DocumentLocks_lockReasonChanged = false;
		private bool DocumentLocks_updateDateTimeChanged = false;
		private bool DocumentLocks_userIDChanged = false;
		/// <summary>
		/// The Documents_ flags work like the DocumentLocks_ flags above, but they control the
		/// conditions on the Documents side of the join.
		/// </summary>
		private bool Documents_archivedChanged = false;
		private bool Documents_checkedOutDateTimeChanged = false;
		private bool Documents_checkedOutTypeChanged = false;
		private bool Documents_checkedOutUserIDChanged = false;
		private bool Documents_createdByUserIDChanged = false;
		private bool Documents_currentProcessLevelChanged = false;
		private bool Documents_dataFilenameChanged = false;
		private bool Documents_dataFilenameExtChanged = false;
		private bool Documents_dataIsPopulatedChanged = false;
		private bool Documents_dataLengthChanged = false;
		private bool Documents_dataTextChanged = false;
		private bool Documents_dataTypeChanged = false;
		private bool Documents_dateApprovedChanged = false;
		private bool Documents_dateArchivedChanged = false;
		private bool Documents_dateCreatedChanged = false;
		private bool Documents_dateExpireChanged = false;
		private bool Documents_dateStateChangedChanged = false;
		private bool Documents_dateSubmitChanged = false;
		private bool Documents_deletedChanged = false;
		private bool Documents_documentIDChanged = false;
		private bool Documents_effectiveDateChanged = false;
		private bool Documents_inactiveChanged = false;
		private bool Documents_internalProcessNumberChanged = false;
		private bool Documents_isJTDeptSpecificChanged = false;
		private bool Documents_isTemplateChanged = false;
		private bool Documents_keywordsChanged = false;
		private bool Documents_ownerUserIDChanged = false;
		private bool Documents_parentDocumentIDChanged = false;
		private bool Documents_pDFUpdatedChanged = false;
		private bool Documents_readIntervalChanged = false;
		private bool Documents_refNumIntChanged = false;
		private bool Documents_refNumPostChanged = false;
		private bool Documents_refNumPreChanged = false;
		private bool Documents_reminderEmailSentChanged = false;
		private bool Documents_reviewIntervalChanged = false;
		private bool Documents_statusChanged = false;
		private bool Documents_templateIDChanged = false;
		private bool Documents_titleChanged = false;
		private bool Documents_updateWordChanged = false;
		private bool Documents_useFileForDataChanged = false;
		private bool Documents_versionChanged = false;
		private bool Documents_versionChangeSummaryChanged = false;
		private bool Documents_viewTypeChanged = false;
		/// <summary>
		/// These backing objects only store filter values; loadData reads from them when it builds
		/// the SQL. Result rows are never written back into them, so the getters keep returning the
		/// filter values even after a load.
		/// </summary>
		private DocumentLocks _DocumentLocks;
		private Documents _Documents;
		/// <summary>
		/// Every prefixed property follows this pattern. The getter reads the matching field of the
		/// backing object, and the setter stores the value and marks the column as a filter.
		/// Assigning the value the field already holds still counts as setting a filter.
		/// </summary>
		public int DocumentLocks_documentID {
			get {
				return  _DocumentLocks.documentID;
			}
			// Setting this to 7 adds "DocumentLocks.documentID=7 and " to the next WHERE clause.
			// Because the join requires DocumentLocks.DocumentID = Documents.DocumentID, setting
			// this to 7 and Documents_documentID to 8 would match no rows.
			set {
				_DocumentLocks.documentID = value;
				DocumentLocks_documentIDChanged = true;
			}
		}
		public string DocumentLocks_lockReason {
			get {
				return  _DocumentLocks.lockReason;
			}
			set {
				_DocumentLocks.lockReason = value;
				DocumentLocks_lockReasonChanged = true;
			}
		}
		/// <summary>
		/// Date filters are tested for exact equality against the stored value, so a filter matches
		/// a row only when the stored timestamp is identical, including its time part.
		/// </summary>
		public DateTime? DocumentLocks_updateDateTime {
			get {
				return  _DocumentLocks.updateDateTime;
			}
			set {
				_DocumentLocks.updateDateTime = value;
				DocumentLocks_updateDateTimeChanged = true;
			}
		}
		public int DocumentLocks_userID {
			get {
				return  _DocumentLocks.userID;
			}
			set {
				_DocumentLocks.userID = value;
				DocumentLocks_userIDChanged = true;
			}
		}
		/// <summary>
		/// Boolean filters are written as 0/1 comparisons in loadData. Setting this to false also
		/// matches rows where the column is NULL; setting it to true matches only rows with a 1.
		/// </summary>
		public bool Documents_archived {
			get {
				return  _Documents.archived;
			}
			set {
				_Documents.archived = value;
				Documents_archivedChanged = true;
			}
		}
		public DateTime? Documents_checkedOutDateTime {
			get {
				return  _Documents.checkedOutDateTime;
			}
			set {
				_Documents.checkedOutDateTime = value;
				Documents_checkedOutDateTimeChanged = true;
			}
		}
		public string Documents_checkedOutType {
			get {
				return  _Documents.checkedOutType;
			}
			set {
				_Documents.checkedOutType = value;
				Documents_checkedOutTypeChanged = true;
			}
		}
		public int Documents_checkedOutUserID {
			get {
				return  _Documents.checkedOutUserID;
			}
			set {
				_Documents.checkedOutUserID = value;
				Documents_checkedOutUserIDChanged = true;
			}
		}
		public int Documents_createdByUserID {
			get {
				return  _Documents.createdByUserID;
			}
			set {
				_Documents.createdByUserID = value;
				Documents_createdByUserIDChanged = true;
			}
		}
		public int Documents_currentProcessLevel {
			get {
				return  _Documents.currentProcessLevel;
			}
			set {
				_Documents.currentProcessLevel = value;
				Documents_currentProcessLevelChanged = true;
			}
		}
		public string Documents_dataFilename {
			get {
				return  _Documents.dataFilename;
			}
			set {
				_Documents.dataFilename = value;
				Documents_dataFilenameChanged = true;
			}
		}
		public string Documents_dataFilenameExt {
			get {
				return  _Documents.dataFilenameExt;
			}
			set {
				_Documents.dataFilenameExt = value;
				Documents_dataFilenameExtChanged = true;
			}
		}
		public bool Documents_dataIsPopulated {
			get {
				return  _Documents.dataIsPopulated;
			}
			set {
				_Documents.dataIsPopulated = value;
				Documents_dataIsPopulatedChanged = true;
			}
		}
		/// <summary>
		/// dataLength is typed as a string here. Its filter therefore goes through DB.fixQuotes
		/// like the other text columns, not straight into the SQL as a bare number like the int
		/// columns.
		/// </summary>
		public string Documents_dataLength {
			get {
				return  _Documents.dataLength;
			}
			set {
				_Documents.dataLength = value;
				Documents_dataLengthChanged = true;
			}
		}
		public string Documents_dataText {
			get {
				return  _Documents.dataText;
			}
			set {
				_Documents.dataText = value;
				Documents_dataTextChanged = true;
			}
		}
		public string Documents_dataType {
			get {
				return  _Documents.dataType;
			}
			set {
				_Documents.dataType = value;
				Documents_dataTypeChanged = true;
			}
		}
		public DateTime? Documents_dateApproved {
			get {
				return  _Documents.dateApproved;
			}
			set {
				_Documents.dateApproved = value;
				Documents_dateApprovedChanged = true;
			}
		}
		public DateTime? Documents_dateArchived {
			get {
				return  _Documents.dateArchived;
			}
			set {
				_Documents.dateArchived = value;
				Documents_dateArchivedChanged = true;
			}
		}
		public DateTime? Documents_dateCreated {
			get {
				return  _Documents.dateCreated;
			}
			set {
				_Documents.dateCreated = value;
				Documents_dateCreatedChanged = true;
			}
		}
		public DateTime? Documents_dateExpire {
			get {
				return  _Documents.dateExpire;
			}
			set {
				_Documents.dateExpire = value;
				Documents_dateExpireChanged = true;
			}
		}
		public DateTime? Documents_dateStateChanged {
			get {
				return  _Documents.dateStateChanged;
			}
			set {
				_Documents.dateStateChanged = value;
				Documents_dateStateChangedChanged = true;
			}
		}
		public DateTime? Documents_dateSubmit {
			get {
				return  _Documents.dateSubmit;
			}
			set {
				_Documents.dateSubmit = value;
				Documents_dateSubmitChanged = true;
			}
		}
		public bool Documents_deleted {
			get {
				return  _Documents.deleted;
			}
			set {
				_Documents.deleted = value;
				Documents_deletedChanged = true;
			}
		}
		/// <summary>
		/// This filters on the Documents side of the join condition. An item's Documents_documentID
		/// and DocumentLocks_documentID hold the same value when both columns are non-null.
		/// </summary>
		public int Documents_documentID {
			get {
				return  _Documents.documentID;
			}
			set {
				_Documents.documentID = value;
				Documents_documentIDChanged = true;
			}
		}
		public DateTime? Documents_effectiveDate {
			get {
				return  _Documents.effectiveDate;
			}
			set {
				_Documents.effectiveDate = value;
				Documents_effectiveDateChanged = true;
			}
		}
		public bool Documents_inactive {
			get {
				return  _Documents.inactive;
			}
			set {
				_Documents.inactive = value;
				Documents_inactiveChanged = true;
			}
		}
		public int Documents_internalProcessNumber {
			get {
				return  _Documents.internalProcessNumber;
			}
			set {
				_Documents.internalProcessNumber = value;
				Documents_internalProcessNumberChanged = true;
			}
		}
		public bool Documents_isJTDeptSpecific {
			get {
				return  _Documents.isJTDeptSpecific;
			}
			set {
				_Documents.isJTDeptSpecific = value;
				Documents_isJTDeptSpecificChanged = true;
			}
		}
		public bool Documents_isTemplate {
			get {
				return  _Documents.isTemplate;
			}
			set {
				_Documents.isTemplate = value;
				Documents_isTemplateChanged = true;
			}
		}
		public string Documents_keywords {
			get {
				return  _Documents.keywords;
			}
			set {
				_Documents.keywords = value;
				Documents_keywordsChanged = true;
			}
		}
		public int Documents_ownerUserID {
			get {
				return  _Documents.ownerUserID;
			}
			set {
				_Documents.ownerUserID = value;
				Documents_ownerUserIDChanged = true;
			}
		}
		public int Documents_parentDocumentID {
			get {
				return  _Documents.parentDocumentID;
			}
			set {
				_Documents.parentDocumentID = value;
				Documents_parentDocumentIDChanged = true;
			}
		}
		public DateTime? Documents_pDFUpdated {
			get {
				return  _Documents.pDFUpdated;
			}
			set {
				_Documents.pDFUpdated = value;
				Documents_pDFUpdatedChanged = true;
			}
		}
		public int Documents_readInterval {
			get {
				return  _Documents.readInterval;
			}
			set {
				_Documents.readInterval = value;
				Documents_readIntervalChanged = true;
			}
		}
		public int Documents_refNumInt {
			get {
				return  _Documents.refNumInt;
			}
			set {
				_Documents.refNumInt = value;
				Documents_refNumIntChanged = true;
			}
		}
		public string Documents_refNumPost {
			get {
				return  _Documents.refNumPost;
			}
			set {
				_Documents.refNumPost = value;
				Documents_refNumPostChanged = true;
			}
		}
		public string Documents_refNumPre {
			get {
				return  _Documents.refNumPre;
			}
			set {
				_Documents.refNumPre = value;
				Documents_refNumPreChanged = true;
			}
		}
		public DateTime? Documents_reminderEmailSent {
			get {
				return  _Documents.reminderEmailSent;
			}
			set {
				_Documents.reminderEmailSent = value;
				Documents_reminderEmailSentChanged = true;
			}
		}
		public int Documents_reviewInterval {
			get {
				return  _Documents.reviewInterval;
			}
			set {
				_Documents.reviewInterval = value;
				Documents_reviewIntervalChanged = true;
			}
		}
		public string Documents_status {
			get {
				return  _Documents.status;
			}
			set {
				_Documents.status = value;
				Documents_statusChanged = true;
			}
		}
		public int Documents_templateID {
			get {
				return  _Documents.templateID;
			}
			set {
				_Documents.templateID = value;
				Documents_templateIDChanged = true;
			}
		}
		/// <summary>
		/// The title filter is an exact '=' comparison with no wildcard handling, so it matches
		/// only titles equal to the value as the database compares them.
		/// </summary>
		public string Documents_title {
			get {
				return  _Documents.title;
			}
			set {
				_Documents.title = value;
				Documents_titleChanged = true;
			}
		}
		public bool Documents_updateWord {
			get {
				return  _Documents.updateWord;
			}
			set {
				_Documents.updateWord = value;
				Documents_updateWordChanged = true;
			}
		}
		public bool Documents_useFileForData {
			get {
				return  _Documents.useFileForData;
			}
			set {
				_Documents.useFileForData = value;
				Documents_useFileForDataChanged = true;
			}
		}
		public int Documents_version {
			get {
				return  _Documents.version;
			}
			set {
				_Documents.version = value;
				Documents_versionChanged = true;
			}
		}
		public string Documents_versionChangeSummary {
			get {
				return  _Documents.versionChangeSummary;
			}
			set {
				_Documents.versionChangeSummary = value;
				Documents_versionChangeSummaryChanged = true;
			}
		}
		/// <summary>
		/// viewType is the last filter column; loadData checks the flags in the same order as the
		/// properties appear here, and that order becomes the order of conditions in the WHERE
		/// clause.
		/// </summary>
		public string Documents_viewType {
			get {
				return  _Documents.viewType;
			}
			set {
				_Documents.viewType = value;
				Documents_viewTypeChanged = true;
			}
		}
		/// <summary>
		/// This list grows with every loadData call and is never cleared, so a second call appends
		/// its rows after the rows of the first. The ArrayList is untyped; callers must cast each
		/// element to DocumentLocks_Documents_DocumentID.
		/// </summary>
		private System.Collections.ArrayList collectionItems = new System.Collections.ArrayList();
		/// <summary>
		/// Both backing objects are created here so that any getter or setter can be used straight
		/// after construction without a null dereference.
		/// </summary>
		public DocumentLocks_Documents_DocumentID_Collections() {
			_DocumentLocks = new EVVOZO.Dal.DocumentLocks();
			_Documents = new EVVOZO.Dal.Documents();
		}
		/// <summary>
		/// Loads with no ORDER BY. The empty string fails the emptiness check in loadData(string),
		/// so the row order is whatever the database returns.
		/// </summary>
		public void loadData() {
			loadData("");
		}
		/// <summary>
		/// Converts one raw DataRow value to the form the caller's cast expects. Only "bool" and
		/// "DateTime?" are converted; every other type name returns the object unchanged. Callers
		/// only pass values that have already passed the DBNull check.
		/// </summary>
		private object assignVar(object fromValue, string expectedType) {
			object toValue=null;
			switch (expectedType) {
				// The comparison is on the text form of the value. A numeric 1, the string "1", or
				// a value whose text is "True" in any letter case gives true. Any other text gives
				// false, for example "0", "False", "yes" or "2".
				case "bool":
					if(fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true") {
						toValue = true;
					}
					else {
						toValue = false;
					}
				break;
				// A value whose text is exactly this sentinel string becomes null and is not
				// parsed. Any other text goes to DateTime.Parse.
				case "DateTime?":
					if(fromValue.ToString() == "0/0/0000 0:00:00 AM") {
						toValue = null;
					}
					else {
						// The value is turned into text with ToString and parsed back with
						// DateTime.Parse, both under the current culture. Text that DateTime.Parse
						// cannot read throws a FormatException, and that aborts the rest of the
						// load.
						toValue = DateTime.Parse(fromValue.ToString());
					}
				break;
				// Strings and ints fall through unchanged. The caller's (int) cast unboxes, so it
				// succeeds only if the column value is a boxed Int32; any other numeric type, such
				// as a long or a short, throws InvalidCastException.
				default:
					toValue = fromValue;
				break;
			}
			return toValue;
		}
		/// <summary>
		/// Accepts an ORDER BY text only if it is non-null and made entirely of letters, digits,
		/// underscores, dots, commas and whitespace.
		/// </summary>
		private bool isSafeOrderBy(string orderByField) {
			if(orderByField == null) {
				return false;
			}
			// The '+' needs at least one character, so an empty string also fails.
			// "Documents.title, Documents.version" and "title desc" pass; anything containing a
			// quote, a semicolon, a parenthesis or a hyphen fails. A failing text is dropped
			// silently rather than reported.
			return Regex.IsMatch(orderByField, @"^[A-Za-z0-9_.,\s]+$");
		}
		/// <summary>
		/// Builds the SQL in three steps: the WHERE clause from the flagged filters, the optional
		/// ORDER BY, then the column list. It runs the query once and appends one item per returned
		/// row to collectionItems. A null orderByField passes the "" check but is rejected by
		/// isSafeOrderBy, so the query gets no ordering.
		/// </summary>
		public void loadData(string orderByField) {
			// Each active filter appends "condition and ". The final " and " is cut off after all
			// the flags have been checked.
			string strWhere = "";
			// Integer filters are formatted straight into the SQL text with no quoting; they are
			// numbers, so no escaping is applied.
			if(DocumentLocks_documentIDChanged == true) {
				strWhere = strWhere + string.Format("DocumentLocks.documentID={0} and ", _DocumentLocks.documentID);
			}
			if(DocumentLocks_lockReasonChanged == true) {
				// Text and date filters are passed through DB.fixQuotes before being placed after
				// the '='. The SQL text depends entirely on what DB.fixQuotes returns.
				strWhere = strWhere + string.Format("DocumentLocks.lockReason={0} and ", DB.fixQuotes(_DocumentLocks.lockReason));
			}
			if(DocumentLocks_updateDateTimeChanged == true) {
				strWhere = strWhere + string.Format("DocumentLocks.updateDateTime={0} and ", DB.fixQuotes(_DocumentLocks.updateDateTime));
			}
			if(DocumentLocks_userIDChanged == true) {
				strWhere = strWhere + string.Format("DocumentLocks.userID={0} and ", _DocumentLocks.userID);
			}
			// Convert.ToInt32 turns false into 0 and true into 1. The false branch adds "or ... is
			// null" so that rows with no stored value count as false, which matches how the row
			// mapping below leaves a NULL boolean unset.
			if(Documents_archivedChanged == true) {
				if (!_Documents.archived) {
					// For example, archived = false produces "(Documents.archived=0 or
					// Documents.archived is null) and ". The parentheses keep the OR from mixing
					// with the surrounding ANDs.
					strWhere = strWhere + string.Format("(Documents.archived={0} or Documents.archived is null) and ", Convert.ToInt32(_Documents.archived));
				}
				else {
					strWhere = strWhere + string.Format("Documents.archived={0} and ", Convert.ToInt32(_Documents.archived));
				}
			}
			if(Documents_checkedOutDateTimeChanged == true) {
				strWhere = strWhere + string.Format("Documents.checkedOutDateTime={0} and ", DB.fixQuotes(_Documents.checkedOutDateTime));
			}
			if(Documents_checkedOutTypeChanged == true) {
				strWhere = strWhere + string.Format("Documents.checkedOutType={0} and ", DB.fixQuotes(_Documents.checkedOutType));
			}
			if(Documents_checkedOutUserIDChanged == true) {
				strWhere = strWhere + string.Format("Documents.checkedOutUserID={0} and ", _Documents.checkedOutUserID);
			}
			if(Documents_createdByUserIDChanged == true) {
				strWhere = strWhere + string.Format("Documents.createdByUserID={0} and ", _Documents.createdByUserID);
			}
			if(Documents_currentProcessLevelChanged == true) {
				strWhere = strWhere + string.Format("Documents.currentProcessLevel={0} and ", _Documents.currentProcessLevel);
			}
			if(Documents_dataFilenameChanged == true) {
				strWhere = strWhere + string.Format("Documents.dataFilename={0} and ", DB.fixQuotes(_Documents.dataFilename));
			}
			if(Documents_dataFilenameExtChanged == true) {
				strWhere = strWhere + string.Format("Documents.dataFilenameExt={0} and ", DB.fixQuotes(_Documents.dataFilenameExt));
			}
			if(Documents_dataIsPopulatedChanged == true) {
				if (!_Documents.dataIsPopulated) {
					strWhere = strWhere + string.Format("(Documents.dataIsPopulated={0} or Documents.dataIsPopulated is null) and ", Convert.ToInt32(_Documents.dataIsPopulated));
				}
				else {
					strWhere = strWhere + string.Format("Documents.dataIsPopulated={0} and ", Convert.ToInt32(_Documents.dataIsPopulated));
				}
			}
			if(Documents_dataLengthChanged == true) {
				strWhere = strWhere + string.Format("Documents.dataLength={0} and ", DB.fixQuotes(_Documents.dataLength));
			}
			if(Documents_dataTextChanged == true) {
				strWhere = strWhere + string.Format("Documents.dataText={0} and ", DB.fixQuotes(_Documents.dataText));
			}
			if(Documents_dataTypeChanged == true) {
				strWhere = strWhere + string.Format("Documents.dataType={0} and ", DB.fixQuotes(_Documents.dataType));
			}
			if(Documents_dateApprovedChanged == true) {
				strWhere = strWhere + string.Format("Documents.dateApproved={0} and ", DB.fixQuotes(_Documents.dateApproved));
			}
			if(Documents_dateArchivedChanged == true) {
				strWhere = strWhere + string.Format("Documents.dateArchived={0} and ", DB.fixQuotes(_Documents.dateArchived));
			}
			if(Documents_dateCreatedChanged == true) {
				strWhere = strWhere + string.Format("Documents.dateCreated={0} and ", DB.fixQuotes(_Documents.dateCreated));
			}
			if(Documents_dateExpireChanged == true) {
				strWhere = strWhere + string.Format("Documents.dateExpire={0} and ", DB.fixQuotes(_Documents.dateExpire));
			}
			if(Documents_dateStateChangedChanged == true) {
				strWhere = strWhere + string.Format("Documents.dateStateChanged={0} and ", DB.fixQuotes(_Documents.dateStateChanged));
			}
			if(Documents_dateSubmitChanged == true) {
				strWhere = strWhere + string.Format("Documents.dateSubmit={0} and ", DB.fixQuotes(_Documents.dateSubmit));
			}
			if(Documents_deletedChanged == true) {
				if (!_Documents.deleted) {
					strWhere = strWhere + string.Format("(Documents.deleted={0} or Documents.deleted is null) and ", Convert.ToInt32(_Documents.deleted));
				}
				else {
					strWhere = strWhere + string.Format("Documents.deleted={0} and ", Convert.ToInt32(_Documents.deleted));
				}
			}
			// This is the same key as the join column. Combining it with DocumentLocks_documentID
			// is redundant when the values match and returns nothing when they differ.
			if(Documents_documentIDChanged == true) {
				strWhere = strWhere + string.Format("Documents.documentID={0} and ", _Documents.documentID);
			}
			if(Documents_effectiveDateChanged == true) {
				strWhere = strWhere + string.Format("Documents.effectiveDate={0} and ", DB.fixQuotes(_Documents.effectiveDate));
			}
			if(Documents_inactiveChanged == true) {
				if (!_Documents.inactive) {
					strWhere = strWhere + string.Format("(Documents.inactive={0} or Documents.inactive is null) and ", Convert.ToInt32(_Documents.inactive));
				}
				else {
					strWhere = strWhere + string.Format("Documents.inactive={0} and ", Convert.ToInt32(_Documents.inactive));
				}
			}
			if(Documents_internalProcessNumberChanged == true) {
				strWhere = strWhere + string.Format("Documents.internalProcessNumber={0} and ", _Documents.internalProcessNumber);
			}
			if(Documents_isJTDeptSpecificChanged == true) {
				if (!_Documents.isJTDeptSpecific) {
					strWhere = strWhere + string.Format("(Documents.isJTDeptSpecific={0} or Documents.isJTDeptSpecific is null) and ", Convert.ToInt32(_Documents.isJTDeptSpecific));
				}
				else {
					strWhere = strWhere + string.Format("Documents.isJTDeptSpecific={0} and ", Convert.ToInt32(_Documents.isJTDeptSpecific));
				}
			}
			if(Documents_isTemplateChanged == true) {
				if (!_Documents.isTemplate) {
					strWhere = strWhere + string.Format("(Documents.isTemplate={0} or Documents.isTemplate is null) and ", Convert.ToInt32(_Documents.isTemplate));
				}
				else {
					strWhere = strWhere + string.Format("Documents.isTemplate={0} and ", Convert.ToInt32(_Documents.isTemplate));
				}
			}
			if(Documents_keywordsChanged == true) {
				strWhere = strWhere + string.Format("Documents.keywords={0} and ", DB.fixQuotes(_Documents.keywords));
			}
			if(Documents_ownerUserIDChanged == true) {
				strWhere = strWhere + string.Format("Documents.ownerUserID={0} and ", _Documents.ownerUserID);
			}
			if(Documents_parentDocumentIDChanged == true) {
				strWhere = strWhere + string.Format("Documents.parentDocumentID={0} and ", _Documents.parentDocumentID);
			}
			if(Documents_pDFUpdatedChanged == true) {
				strWhere = strWhere + string.Format("Documents.pDFUpdated={0} and ", DB.fixQuotes(_Documents.pDFUpdated));
			}
			if(Documents_readIntervalChanged == true) {
				strWhere = strWhere + string.Format("Documents.readInterval={0} and ", _Documents.readInterval);
			}
			if(Documents_refNumIntChanged == true) {
				strWhere = strWhere + string.Format("Documents.refNumInt={0} and ", _Documents.refNumInt);
			}
			if(Documents_refNumPostChanged == true) {
				strWhere = strWhere + string.Format("Documents.refNumPost={0} and ", DB.fixQuotes(_Documents.refNumPost));
			}
			if(Documents_refNumPreChanged == true) {
				strWhere = strWhere + string.Format("Documents.refNumPre={0} and ", DB.fixQuotes(_Documents.refNumPre));
			}
			if(Documents_reminderEmailSentChanged == true) {
				strWhere = strWhere + string.Format("Documents.reminderEmailSent={0} and ", DB.fixQuotes(_Documents.reminderEmailSent));
			}
			if(Documents_reviewIntervalChanged == true) {
				strWhere = strWhere + string.Format("Documents.reviewInterval={0} and ", _Documents.reviewInterval);
			}
			if(Documents_statusChanged == true) {
				strWhere = strWhere + string.Format("Documents.status={0} and ", DB.fixQuotes(_Documents.status));
			}
			if(Documents_templateIDChanged == true) {
				strWhere = strWhere + string.Format("Documents.templateID={0} and ", _Documents.templateID);
			}
			if(Documents_titleChanged == true) {
				strWhere = strWhere + string.Format("Documents.title={0} and ", DB.fixQuotes(_Documents.title));
			}
			if(Documents_updateWordChanged == true) {
				if (!_Documents.updateWord) {
					strWhere = strWhere + string.Format("(Documents.updateWord={0} or Documents.updateWord is null) and ", Convert.ToInt32(_Documents.updateWord));
				}
				else {
					strWhere = strWhere + string.Format("Documents.updateWord={0} and ", Convert.ToInt32(_Documents.updateWord));
				}
			}
			if(Documents_useFileForDataChanged == true) {
				if (!_Documents.useFileForData) {
					strWhere = strWhere + string.Format("(Documents.useFileForData={0} or Documents.useFileForData is null) and ", Convert.ToInt32(_Documents.useFileForData));
				}
				else {
					strWhere = strWhere + string.Format("Documents.useFileForData={0} and ", Convert.ToInt32(_Documents.useFileForData));
				}
			}
			if(Documents_versionChanged == true) {
				strWhere = strWhere + string.Format("Documents.version={0} and ", _Documents.version);
			}
			if(Documents_versionChangeSummaryChanged == true) {
				strWhere = strWhere + string.Format("Documents.versionChangeSummary={0} and ", DB.fixQuotes(_Documents.versionChangeSummary));
			}
			if(Documents_viewTypeChanged == true) {
				strWhere = strWhere + string.Format("Documents.viewType={0} and ", DB.fixQuotes(_Documents.viewType));
			}
			// Every fragment ends in "and " (4 characters), so any non-empty strWhere is longer
			// than 4. For example, "Documents.documentID=5 and " becomes " where
			// Documents.documentID=5 " after the trim. With no flags set, strWhere stays empty,
			// the query has no WHERE clause, and every joined row is returned.
			if(strWhere.Length > 4) {
				strWhere = " where " + strWhere.Substring(0,strWhere.Length - 4);
			}
			string strOrderBy = "";
			// A text that fails isSafeOrderBy is dropped without an error, and the query then runs
			// unordered.
			if(orderByField != "" && isSafeOrderBy(orderByField)) {
				strOrderBy = "order by "+ orderByField;
			}
			// Each column is given an alias of the form Table_column. The row-mapping loop looks
			// up values by exactly these alias names, so renaming an alias here without changing
			// the matching dr["..."] lookup breaks the load at run time. Placeholder {0} takes the
			// WHERE text and {1} takes the ORDER BY text.
			string sql = @"select 
								DocumentLocks.documentID as DocumentLocks_documentID,
								DocumentLocks.lockReason as DocumentLocks_lockReason,
								DocumentLocks.updateDateTime as DocumentLocks_updateDateTime,
								DocumentLocks.userID as DocumentLocks_userID,
								Documents.archived as Documents_archived,
								Documents.checkedOutDateTime as Documents_checkedOutDateTime,
								Documents.checkedOutType as Documents_checkedOutType,
								Documents.checkedOutUserID as Documents_checkedOutUserID,
								Documents.createdByUserID as Documents_createdByUserID,
								Documents.currentProcessLevel as Documents_currentProcessLevel,
								Documents.dataFilename as Documents_dataFilename,
								Documents.dataFilenameExt as Documents_dataFilenameExt,
								Documents.dataIsPopulated as Documents_dataIsPopulated,
								Documents.dataLength as Documents_dataLength,
								Documents.dataText as Documents_dataText,
								Documents.dataType as Documents_dataType,
								Documents.dateApproved as Documents_dateApproved,
								Documents.dateArchived as Documents_dateArchived,
								Documents.dateCreated as Documents_dateCreated,
								Documents.dateExpire as Documents_dateExpire,
								Documents.dateStateChanged as Documents_dateStateChanged,
								Documents.dateSubmit as Documents_dateSubmit,
								Documents.deleted as Documents_deleted,
								Documents.documentID as Documents_documentID,
								Documents.effectiveDate as Documents_effectiveDate,
								Documents.inactive as Documents_inactive,
								Documents.internalProcessNumber as Documents_internalProcessNumber,
								Documents.isJTDeptSpecific as Documents_isJTDeptSpecific,
								Documents.isTemplate as Documents_isTemplate,
								Documents.keywords as Documents_keywords,
								Documents.ownerUserID as Documents_ownerUserID,
								Documents.parentDocumentID as Documents_parentDocumentID,
								Documents.pDFUpdated as Documents_pDFUpdated,
								Documents.readInterval as Documents_readInterval,
								Documents.refNumInt as Documents_refNumInt,
								Documents.refNumPost as Documents_refNumPost,
								Documents.refNumPre as Documents_refNumPre,
								Documents.reminderEmailSent as Documents_reminderEmailSent,
								Documents.reviewInterval as Documents_reviewInterval,
								Documents.status as Documents_status,
								Documents.templateID as Documents_templateID,
								Documents.title as Documents_title,
								Documents.updateWord as Documents_updateWord,
								Documents.useFileForData as Documents_useFileForData,
								Documents.version as Documents_version,
								Documents.versionChangeSummary as Documents_versionChangeSummary,
								Documents.viewType as Documents_viewType
							  from DocumentLocks 
							  inner join Documents on DocumentLocks.DocumentID = Documents.DocumentID 
							  {0} {1}";
			// The template contains no braces other than the two placeholders, so string.Format
			// only substitutes the WHERE and ORDER BY text into it.
			sql = string.Format(sql, strWhere, strOrderBy);
			// The results are read from a table named "ds" inside the returned DataSet, so
			// DB.getDataSet has to produce a table under that name.
			DataSet ds = DB.getDataSet(sql);
			// Rows are appended in the order the DataSet returns them. Each row becomes its own
			// new item, and no two rows share an item.
			foreach(DataRow dr in ds.Tables["ds"].Rows) {
				// A new item is created for every row, so any column that is NULL in the database
				// keeps whatever value the item's type starts with.
				DocumentLocks_Documents_DocumentID collectionItem = new EVVOZO.Dal.DocumentLocks_Documents_DocumentID();
				// Each column is checked for DBNull before conversion. A NULL value is skipped
				// rather than passed to assignVar, and that is the only reason the direct casts
				// below do not fail on missing data.
				if(dr["DocumentLocks_documentID"] != DBNull.Value) {
					// An (int) cast on a boxed non-Int32 value throws, and the exception stops the
					// loop. Items already added for earlier rows stay in collectionItems.
					collectionItem.DocumentLocks_documentID = (int)assignVar(dr["DocumentLocks_documentID"],"int");
				}
				if(dr["DocumentLocks_lockReason"] != DBNull.Value) {
					collectionItem.DocumentLocks_lockReason = (string)assignVar(dr["DocumentLocks_lockReason"],"string");
				}
				if(dr["DocumentLocks_updateDateTime"] != DBNull.Value) {
					collectionItem.DocumentLocks_updateDateTime = (DateTime?)assignVar(dr["DocumentLocks_updateDateTime"],"DateTime?");
				}
				if(dr["DocumentLocks_userID"] != DBNull.Value) {
					collectionItem.DocumentLocks_userID = (int)assignVar(dr["DocumentLocks_userID"],"int");
				}
				if(dr["Documents_archived"] != DBNull.Value) {
					// For a bit column, the boxed bool's text is "True" or "False", which
					// assignVar maps back to true or false.
					collectionItem.Documents_archived = (bool)assignVar(dr["Documents_archived"],"bool");
				}
				if(dr["Documents_checkedOutDateTime"] != DBNull.Value) {
					// The (DateTime?) cast accepts both the parsed DateTime and the null that
					// assignVar returns for the sentinel text.
					collectionItem.Documents_checkedOutDateTime = (DateTime?)assignVar(dr["Documents_checkedOutDateTime"],"DateTime?");
				}
				if(dr["Documents_checkedOutType"] != DBNull.Value) {
					collectionItem.Documents_checkedOutType = (string)assignVar(dr["Documents_checkedOutType"],"string");
				}
				if(dr["Documents_checkedOutUserID"] != DBNull.Value) {
					collectionItem.Documents_checkedOutUserID = (int)assignVar(dr["Documents_checkedOutUserID"],"int");
				}
				if(dr["Documents_createdByUserID"] != DBNull.Value) {
					collectionItem.Documents_createdByUserID = (int)assignVar(dr["Documents_createdByUserID"],"int");
				}
				if(dr["Documents_currentProcessLevel"] != DBNull.Value) {
					collectionItem.Documents_currentProcessLevel = (int)assignVar(dr["Documents_currentProcessLevel"],"int");
				}
				if(dr["Documents_dataFilename"] != DBNull.Value) {
					collectionItem.Documents_dataFilename = (string)assignVar(dr["Documents_dataFilename"],"string");
				}
				if(dr["Documents_dataFilenameExt"] != DBNull.Value) {
					collectionItem.Documents_dataFilenameExt = (string)assignVar(dr["Documents_dataFilenameExt"],"string");
				}
				if(dr["Documents_dataIsPopulated"] != DBNull.Value) {
					collectionItem.Documents_dataIsPopulated = (bool)assignVar(dr["Documents_dataIsPopulated"],"bool");
				}
				if(dr["Documents_dataLength"] != DBNull.Value) {
					// dataLength is read with the string cast, so the column value must already be
					// a boxed string. A numeric column here would throw InvalidCastException.
					collectionItem.Documents_dataLength = (string)assignVar(dr["Documents_dataLength"],"string");
				}
				if(dr["Documents_dataText"] != DBNull.Value) {
					collectionItem.Documents_dataText = (string)assignVar(dr["Documents_dataText"],"string");
				}
				if(dr["Documents_dataType"] != DBNull.Value) {
					collectionItem.Documents_dataType = (string)assignVar(dr["Documents_dataType"],"string");
				}
				if(dr["Documents_dateApproved"] != DBNull.Value) {
					collectionItem.Documents_dateApproved = (DateTime?)assignVar(dr["Documents_dateApproved"],"DateTime?");
				}
				if(dr["Documents_dateArchived"] != DBNull.Value) {
					collectionItem.Documents_dateArchived = (DateTime?)assignVar(dr["Documents_dateArchived"],"DateTime?");
				}
				if(dr["Documents_dateCreated"] != DBNull.Value) {
					collectionItem.Documents_dateCreated = (DateTime?)assignVar(dr["Documents_dateCreated"],"DateTime?");
				}
				if(dr["Documents_dateExpire"] != DBNull.Value) {
					collectionItem.Documents_dateExpire = (DateTime?)assignVar(dr["Documents_dateExpire"],"DateTime?");
				}
				if(dr["Documents_dateStateChanged"] != DBNull.Value) {
					collectionItem.Documents_dateStateChanged = (DateTime?)assignVar(dr["Documents_dateStateChanged"],"DateTime?");
				}
				if(dr["Documents_dateSubmit"] != DBNull.Value) {
					collectionItem.Documents_dateSubmit = (DateTime?)assignVar(dr["Documents_dateSubmit"],"DateTime?");
				}
				if(dr["Documents_deleted"] != DBNull.Value) {
					collectionItem.Documents_deleted = (bool)assignVar(dr["Documents_deleted"],"bool");
				}
				if(dr["Documents_documentID"] != DBNull.Value) {
					collectionItem.Documents_documentID = (int)assignVar(dr["Documents_documentID"],"int");
				}
				if(dr["Documents_effectiveDate"] != DBNull.Value) {
					collectionItem.Documents_effectiveDate = (DateTime?)assignVar(dr["Documents_effectiveDate"],"DateTime?");
				}
				if(dr["Documents_inactive"] != DBNull.Value) {
					collectionItem.Documents_inactive = (bool)assignVar(dr["Documents_inactive"],"bool");
				}
				if(dr["Documents_internalProcessNumber"] != DBNull.Value) {
					collectionItem.Documents_internalProcessNumber = (int)assignVar(dr["Documents_internalProcessNumber"],"int");
				}
				if(dr["Documents_isJTDeptSpecific"] != DBNull.Value) {
					collectionItem.Documents_isJTDeptSpecific = (bool)assignVar(dr["Documents_isJTDeptSpecific"],"bool");
				}
				if(dr["Documents_isTemplate"] != DBNull.Value) {
					collectionItem.Documents_isTemplate = (bool)assignVar(dr["Documents_isTemplate"],"bool");
				}
				if(dr["Documents_keywords"] != DBNull.Value) {
					collectionItem.Documents_keywords = (string)assignVar(dr["Documents_keywords"],"string");
				}
				if(dr["Documents_ownerUserID"] != DBNull.Value) {
					collectionItem.Documents_ownerUserID = (int)assignVar(dr["Documents_ownerUserID"],"int");
				}
				if(dr["Documents_parentDocumentID"] != DBNull.Value) {
					collectionItem.Documents_parentDocumentID = (int)assignVar(dr["Documents_parentDocumentID"],"int");
				}
				if(dr["Documents_pDFUpdated"] != DBNull.Value) {
					collectionItem.Documents_pDFUpdated = (DateTime?)assignVar(dr["Documents_pDFUpdated"],"DateTime?");
				}
				if(dr["Documents_readInterval"] != DBNull.Value) {
					collectionItem.Documents_readInterval = (int)assignVar(dr["Documents_readInterval"],"int");
				}
				if(dr["Documents_refNumInt"] != DBNull.Value) {
					collectionItem.Documents_refNumInt = (int)assignVar(dr["Documents_refNumInt"],"int");
				}
				if(dr["Documents_refNumPost"] != DBNull.Value) {
					collectionItem.Documents_refNumPost = (string)assignVar(dr["Documents_refNumPost"],"string");
				}
				if(dr["Documents_refNumPre"] != DBNull.Value) {
					collectionItem.Documents_refNumPre = (string)assignVar(dr["Documents_refNumPre"],"string");
				}
				if(dr["Documents_reminderEmailSent"] != DBNull.Value) {
					collectionItem.Documents_reminderEmailSent = (DateTime?)assignVar(dr["Documents_reminderEmailSent"],"DateTime?");
				}
				if(dr["Documents_reviewInterval"] != DBNull.Value) {
					collectionItem.Documents_reviewInterval = (int)assignVar(dr["Documents_reviewInterval"],"int");
				}
				if(dr["Documents_status"] != DBNull.Value) {
					collectionItem.Documents_status = (string)assignVar(dr["Documents_status"],"string");
				}
				if(dr["Documents_templateID"] != DBNull.Value) {
					collectionItem.Documents_templateID = (int)assignVar(dr["Documents_templateID"],"int");
				}
				if(dr["Documents_title"] != DBNull.Value) {
					collectionItem.Documents_title = (string)assignVar(dr["Documents_title"],"string");
				}
				if(dr["Documents_updateWord"] != DBNull.Value) {
					collectionItem.Documents_updateWord = (bool)assignVar(dr["Documents_updateWord"],"bool");
				}
				if(dr["Documents_useFileForData"] != DBNull.Value) {
					collectionItem.Documents_useFileForData = (bool)assignVar(dr["Documents_useFileForData"],"bool");
				}
				if(dr["Documents_version"] != DBNull.Value) {
					collectionItem.Documents_version = (int)assignVar(dr["Documents_version"],"int");
				}
				if(dr["Documents_versionChangeSummary"] != DBNull.Value) {
					collectionItem.Documents_versionChangeSummary = (string)assignVar(dr["Documents_versionChangeSummary"],"string");
				}
				if(dr["Documents_viewType"] != DBNull.Value) {
					collectionItem.Documents_viewType = (string)assignVar(dr["Documents_viewType"],"string");
				}
				// The finished item goes onto the shared list. Items from earlier loadData calls
				// stay in place, so calling loadData twice with the same filters lists every
				// matching row twice.
				collectionItems.Add(collectionItem);
			}
		}
		/// <summary>
		/// Returns the live list object itself, not a snapshot. Changes the caller makes to it, and
		/// rows added by later loadData calls, show up through every reference to the list.
		/// </summary>
		public System.Collections.ArrayList getArrayList() {
			return collectionItems;
		}
	}
}
