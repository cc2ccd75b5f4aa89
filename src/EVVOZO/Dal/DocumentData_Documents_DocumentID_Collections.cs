namespace EVVOZO.Dal {
  using System;
  using System.Web;
  using System.Collections;
  using System.Data;
  using Microsoft.Win32;
  /// <summary>
  /// DocumentData_Documents_DocumentIDDataCollection. Generated data collection class.
  /// </summary>
  public class DocumentData_Documents_DocumentID_Collections {
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public byte[] DocumentData_data {
      get { return _DocumentData.data; }
      // Any assignment through this setter makes the value a filter criterion for loadData. The
      // same pattern holds for every property below.
      set { _DocumentData.data = value; DocumentData_dataChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public int DocumentData_documentID {
      // The query joins on DocumentData.DocumentID = Documents.DocumentID, so this and
      // Documents_documentID filter the same rows. Setting both to different values matches
      // nothing.
      get { return _DocumentData.documentID; }
      set { _DocumentData.documentID = value; DocumentData_documentIDChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public int DocumentData_segmentID {
      // Without a segmentID criterion, a document with several DocumentData rows yields one result
      // per row. Setting this narrows the result to that one segment.
      get { return _DocumentData.segmentID; }
      set { _DocumentData.segmentID = value; DocumentData_segmentIDChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public bool Documents_archived {
      // For boolean properties, false also matches rows where the column is NULL, while true
      // matches only 1. See the archived branch in loadData.
      get { return _Documents.archived; }
      set { _Documents.archived = value; Documents_archivedChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public System.Nullable<System.DateTime> Documents_checkedOutDateTime {
      get { return _Documents.checkedOutDateTime; }
      set { _Documents.checkedOutDateTime = value; Documents_checkedOutDateTimeChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public string Documents_checkedOutType {
      get { return _Documents.checkedOutType; }
      set { _Documents.checkedOutType = value; Documents_checkedOutTypeChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public int Documents_checkedOutUserID {
      get { return _Documents.checkedOutUserID; }
      set { _Documents.checkedOutUserID = value; Documents_checkedOutUserIDChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public int Documents_createdByUserID {
      get { return _Documents.createdByUserID; }
      set { _Documents.createdByUserID = value; Documents_createdByUserIDChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public int Documents_currentProcessLevel {
      get { return _Documents.currentProcessLevel; }
      set { _Documents.currentProcessLevel = value; Documents_currentProcessLevelChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public string Documents_dataFilename {
      get { return _Documents.dataFilename; }
      set { _Documents.dataFilename = value; Documents_dataFilenameChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public string Documents_dataFilenameExt {
      get { return _Documents.dataFilenameExt; }
      set { _Documents.dataFilenameExt = value; Documents_dataFilenameExtChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public bool Documents_dataIsPopulated {
      get { return _Documents.dataIsPopulated; }
      set { _Documents.dataIsPopulated = value; Documents_dataIsPopulatedChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public string Documents_dataLength {
      get { return _Documents.dataLength; }
      set { _Documents.dataLength = value; Documents_dataLengthChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public string Documents_dataText {
      get { return _Documents.dataText; }
      set { _Documents.dataText = value; Documents_dataTextChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public string Documents_dataType {
      get { return _Documents.dataType; }
      set { _Documents.dataType = value; Documents_dataTypeChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public System.Nullable<System.DateTime> Documents_dateApproved {
      get { return _Documents.dateApproved; }
      set { _Documents.dateApproved = value; Documents_dateApprovedChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public System.Nullable<System.DateTime> Documents_dateArchived {
      get { return _Documents.dateArchived; }
      set { _Documents.dateArchived = value; Documents_dateArchivedChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public System.Nullable<System.DateTime> Documents_dateCreated {
      get { return _Documents.dateCreated; }
      set { _Documents.dateCreated = value; Documents_dateCreatedChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public System.Nullable<System.DateTime> Documents_dateExpire {
      get { return _Documents.dateExpire; }
      set { _Documents.dateExpire = value; Documents_dateExpireChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public System.Nullable<System.DateTime> Documents_dateStateChanged {
      get { return _Documents.dateStateChanged; }
      set { _Documents.dateStateChanged = value; Documents_dateStateChangedChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public System.Nullable<System.DateTime> Documents_dateSubmit {
      get { return _Documents.dateSubmit; }
      set { _Documents.dateSubmit = value; Documents_dateSubmitChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public bool Documents_deleted {
      get { return _Documents.deleted; }
      set { _Documents.deleted = value; Documents_deletedChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public int Documents_documentID {
      get { return _Documents.documentID; }
      set { _Documents.documentID = value; Documents_documentIDChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public System.Nullable<System.DateTime> Documents_effectiveDate {
      get { return _Documents.effectiveDate; }
      set { _Documents.effectiveDate = value; Documents_effectiveDateChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public bool Documents_inactive {
      get { return _Documents.inactive; }
      set { _Documents.inactive = value; Documents_inactiveChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public int Documents_internalProcessNumber {
      get { return _Documents.internalProcessNumber; }
      set { _Documents.internalProcessNumber = value; Documents_internalProcessNumberChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public bool Documents_isJTDeptSpecific {
      get { return _Documents.isJTDeptSpecific; }
      set { _Documents.isJTDeptSpecific = value; Documents_isJTDeptSpecificChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public bool Documents_isTemplate {
      get { return _Documents.isTemplate; }
      set { _Documents.isTemplate = value; Documents_isTemplateChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public string Documents_keywords {
      get { return _Documents.keywords; }
      set { _Documents.keywords = value; Documents_keywordsChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public int Documents_ownerUserID {
      get { return _Documents.ownerUserID; }
      set { _Documents.ownerUserID = value; Documents_ownerUserIDChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public int Documents_parentDocumentID {
      get { return _Documents.parentDocumentID; }
      set { _Documents.parentDocumentID = value; Documents_parentDocumentIDChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public System.Nullable<System.DateTime> Documents_pDFUpdated {
      get { return _Documents.pDFUpdated; }
      set { _Documents.pDFUpdated = value; Documents_pDFUpdatedChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public int Documents_readInterval {
      get { return _Documents.readInterval; }
      set { _Documents.readInterval = value; Documents_readIntervalChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public int Documents_refNumInt {
      get { return _Documents.refNumInt; }
      set { _Documents.refNumInt = value; Documents_refNumIntChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public string Documents_refNumPost {
      get { return _Documents.refNumPost; }
      set { _Documents.refNumPost = value; Documents_refNumPostChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public string Documents_refNumPre {
      get { return _Documents.refNumPre; }
      set { _Documents.refNumPre = value; Documents_refNumPreChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public System.Nullable<System.DateTime> Documents_reminderEmailSent {
      get { return _Documents.reminderEmailSent; }
      set { _Documents.reminderEmailSent = value; Documents_reminderEmailSentChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public int Documents_reviewInterval {
      get { return _Documents.reviewInterval; }
      set { _Documents.reviewInterval = value; Documents_reviewIntervalChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public string Documents_status {
      get { return _Documents.status; }
      set { _Documents.status = value; Documents_statusChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public int Documents_templateID {
      get { return _Documents.templateID; }
      set { _Documents.templateID = value; Documents_templateIDChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public string Documents_title {
      get { return _Documents.title; }
      set { _Documents.title = value; Documents_titleChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public bool Documents_updateWord {
      get { return _Documents.updateWord; }
      set { _Documents.updateWord = value; Documents_updateWordChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public bool Documents_useFileForData {
      get { return _Documents.useFileForData; }
      set { _Documents.useFileForData = value; Documents_useFileForDataChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public int Documents_version {
      get { return _Documents.version; }
      set { _Documents.version = value; Documents_versionChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public string Documents_versionChangeSummary {
      get { return _Documents.versionChangeSummary; }
      set { _Documents.versionChangeSummary = value; Documents_versionChangeSummaryChanged = true; }
    }
    /// <summary>
    /// Use set data object properties for each initialized data member.
    /// </summary>
    public string Documents_viewType {
      get { return _Documents.viewType; }
      set { _Documents.viewType = value; Documents_viewTypeChanged = true; }
    }
            /// <summary>
            /// Each flag records that its property setter has run. loadData adds one equality term
            /// to the where clause for every flag that is true. Setting a property to its current
            /// or default value still sets the flag. Nothing here clears a flag, so a criterion
            /// stays in force for every later loadData call on this instance.
            /// </summary>
            private bool DocumentData_dataChanged = false;
    private bool DocumentData_documentIDChanged = false;
    private bool DocumentData_segmentIDChanged = false;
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
    /// Results accumulate here across calls. loadData appends and never clears, so a second call on
    /// the same instance adds its rows after the first call's rows.
    /// </summary>
    private System.Collections.ArrayList collectionItems = new System.Collections.ArrayList();
    private DocumentData _DocumentData;
    private Documents _Documents;
    /// <summary>
    /// Default constructor for DocumentData_Documents_DocumentIDDataCollection
    /// </summary>
    /// <returns>New object instance of generated type, PPM.Dal.DocumentData_Documents_DocumentIDDataCollection</returns>
    public DocumentData_Documents_DocumentID_Collections() {
      // Both backing objects are created up front so that every property getter and setter can
      // dereference them without a null check.
      _DocumentData = new DocumentData();
      _Documents = new Documents();
    }
    /// <summary>
    /// Method loadData, public overload of loadData, runs the constructed sql query, reads the data into the anonymous arraylist collectionItems.
    /// </summary>
    public void loadData() {
      // An empty sort field means no order by clause is added.
      loadData("");
    }
    /// <summary>
    /// Converts one non-DBNull cell to the type named by expectedType. Only "bool" and "DateTime?"
    /// are converted. Every other name, including "int", "string" and "byte[]", returns the value
    /// unchanged, so the caller's cast must match the runtime type the data provider returned.
    /// Callers check for DBNull first; a null fromValue would throw NullReferenceException on
    /// ToString.
    /// </summary>
    private object assignVar(object fromValue, string expectedType) {
      object tmpval = null;
      switch (expectedType) {
        case "bool":
        // A provider bool prints as "True" or "False", hence the ToLower. A numeric 1 or the
        // string "1" also gives true. Anything else, e.g. 0, "False", "yes" or "2", gives false.
        tmpval = (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true") ? true : false;
        break;
        case "DateTime?":
        // The (object) cast gives both branches of the conditional a common type; null and
        // DateTime alone have none. Only that exact literal maps to null. Any other text goes
        // through DateTime.Parse with the current culture and throws FormatException if it cannot
        // be parsed.
        tmpval = (fromValue.ToString() == "0/0/0000 0:00:00 AM")?null: ((object) System.DateTime.Parse(fromValue.ToString()));
        break;
        default:
        tmpval = fromValue;
        break;
      }
      return tmpval;
    }

    /// <summary>
    /// Method loadData, public overload of loadData, runs the constructed sql query, reads the data into the anonymous arraylist collectionItems.
    /// </summary>
    /// <param name="orderByField">
    /// Takes a string of a field to sort by.
    /// </param>
    public void loadData(string orderByField) {
      // Every term appended below ends in " and ". The trailing "and " is cut off after all terms
      // are collected.
      string tmpWhere = "";
      if (DocumentData_dataChanged) {
        tmpWhere += string.Format("DocumentData.data={0} and ", _DocumentData.data);
      }
      if (DocumentData_documentIDChanged) {
        tmpWhere += string.Format("DocumentData.documentID={0} and ", _DocumentData.documentID);
      }
      if (DocumentData_segmentIDChanged) {
        tmpWhere += string.Format("DocumentData.segmentID={0} and ", _DocumentData.segmentID);
      }
      if (Documents_archivedChanged) {
        // Convert.ToInt32 gives 0 for false and 1 for true, so the column is compared as a number.
        // The false case adds "or ... is null" so that rows never given a value count as false.
        // The true case matches only 1.
        if (_Documents.archived == false) {
          tmpWhere += string.Format("(Documents.archived={0} or Documents.archived is null) and ", Convert.ToInt32(_Documents.archived));
        } else {
          tmpWhere += string.Format("Documents.archived={0} and ", Convert.ToInt32(_Documents.archived));
        }
      }
      if (Documents_checkedOutDateTimeChanged) {
        // String and date criteria go through DB.fixQuotes before formatting. Integer criteria are
        // formatted directly, and booleans go through Convert.ToInt32.
        tmpWhere += string.Format("Documents.checkedOutDateTime={0} and ", DB.fixQuotes(_Documents.checkedOutDateTime));
      }
      if (Documents_checkedOutTypeChanged) {
        tmpWhere += string.Format("Documents.checkedOutType={0} and ", DB.fixQuotes(_Documents.checkedOutType));
      }
      if (Documents_checkedOutUserIDChanged) {
        tmpWhere += string.Format("Documents.checkedOutUserID={0} and ", _Documents.checkedOutUserID);
      }
      if (Documents_createdByUserIDChanged) {
        tmpWhere += string.Format("Documents.createdByUserID={0} and ", _Documents.createdByUserID);
      }
      if (Documents_currentProcessLevelChanged) {
        tmpWhere += string.Format("Documents.currentProcessLevel={0} and ", _Documents.currentProcessLevel);
      }
      if (Documents_dataFilenameChanged) {
        tmpWhere += string.Format("Documents.dataFilename={0} and ", DB.fixQuotes(_Documents.dataFilename));
      }
      if (Documents_dataFilenameExtChanged) {
        tmpWhere += string.Format("Documents.dataFilenameExt={0} and ", DB.fixQuotes(_Documents.dataFilenameExt));
      }
      if (Documents_dataIsPopulatedChanged) {
        // Same false-or-null rule as archived.
        if (_Documents.dataIsPopulated == false) {
          tmpWhere += string.Format("(Documents.dataIsPopulated={0} or Documents.dataIsPopulated is null) and ", Convert.ToInt32(_Documents.dataIsPopulated));
        } else {
          tmpWhere += string.Format("Documents.dataIsPopulated={0} and ", Convert.ToInt32(_Documents.dataIsPopulated));
        }
      }
      if (Documents_dataLengthChanged) {
        tmpWhere += string.Format("Documents.dataLength={0} and ", DB.fixQuotes(_Documents.dataLength));
      }
      if (Documents_dataTextChanged) {
        tmpWhere += string.Format("Documents.dataText={0} and ", DB.fixQuotes(_Documents.dataText));
      }
      if (Documents_dataTypeChanged) {
        tmpWhere += string.Format("Documents.dataType={0} and ", DB.fixQuotes(_Documents.dataType));
      }
      if (Documents_dateApprovedChanged) {
        tmpWhere += string.Format("Documents.dateApproved={0} and ", DB.fixQuotes(_Documents.dateApproved));
      }
      if (Documents_dateArchivedChanged) {
        tmpWhere += string.Format("Documents.dateArchived={0} and ", DB.fixQuotes(_Documents.dateArchived));
      }
      if (Documents_dateCreatedChanged) {
        tmpWhere += string.Format("Documents.dateCreated={0} and ", DB.fixQuotes(_Documents.dateCreated));
      }
      if (Documents_dateExpireChanged) {
        tmpWhere += string.Format("Documents.dateExpire={0} and ", DB.fixQuotes(_Documents.dateExpire));
      }
      if (Documents_dateStateChangedChanged) {
        tmpWhere += string.Format("Documents.dateStateChanged={0} and ", DB.fixQuotes(_Documents.dateStateChanged));
      }
      if (Documents_dateSubmitChanged) {
        tmpWhere += string.Format("Documents.dateSubmit={0} and ", DB.fixQuotes(_Documents.dateSubmit));
      }
      if (Documents_deletedChanged) {
        // Same false-or-null rule as archived. Filtering on deleted = false therefore also returns
        // rows whose deleted column is NULL.
        if (_Documents.deleted == false) {
          tmpWhere += string.Format("(Documents.deleted={0} or Documents.deleted is null) and ", Convert.ToInt32(_Documents.deleted));
        } else {
          tmpWhere += string.Format("Documents.deleted={0} and ", Convert.ToInt32(_Documents.deleted));
        }
      }
      if (Documents_documentIDChanged) {
        tmpWhere += string.Format("Documents.documentID={0} and ", _Documents.documentID);
      }
      if (Documents_effectiveDateChanged) {
        tmpWhere += string.Format("Documents.effectiveDate={0} and ", DB.fixQuotes(_Documents.effectiveDate));
      }
      if (Documents_inactiveChanged) {
        if (_Documents.inactive == false) {
          tmpWhere += string.Format("(Documents.inactive={0} or Documents.inactive is null) and ", Convert.ToInt32(_Documents.inactive));
        } else {
          tmpWhere += string.Format("Documents.inactive={0} and ", Convert.ToInt32(_Documents.inactive));
        }
      }
      if (Documents_internalProcessNumberChanged) {
        tmpWhere += string.Format("Documents.internalProcessNumber={0} and ", _Documents.internalProcessNumber);
      }
      if (Documents_isJTDeptSpecificChanged) {
        if (_Documents.isJTDeptSpecific == false) {
          tmpWhere += string.Format("(Documents.isJTDeptSpecific={0} or Documents.isJTDeptSpecific is null) and ", Convert.ToInt32(_Documents.isJTDeptSpecific));
        } else {
          tmpWhere += string.Format("Documents.isJTDeptSpecific={0} and ", Convert.ToInt32(_Documents.isJTDeptSpecific));
        }
      }
      if (Documents_isTemplateChanged) {
        if (_Documents.isTemplate == false) {
          tmpWhere += string.Format("(Documents.isTemplate={0} or Documents.isTemplate is null) and ", Convert.ToInt32(_Documents.isTemplate));
        } else {
          tmpWhere += string.Format("Documents.isTemplate={0} and ", Convert.ToInt32(_Documents.isTemplate));
        }
      }
      if (Documents_keywordsChanged) {
        tmpWhere += string.Format("Documents.keywords={0} and ", DB.fixQuotes(_Documents.keywords));
      }
      if (Documents_ownerUserIDChanged) {
        tmpWhere += string.Format("Documents.ownerUserID={0} and ", _Documents.ownerUserID);
      }
      if (Documents_parentDocumentIDChanged) {
        tmpWhere += string.Format("Documents.parentDocumentID={0} and ", _Documents.parentDocumentID);
      }
      if (Documents_pDFUpdatedChanged) {
        tmpWhere += string.Format("Documents.pDFUpdated={0} and ", DB.fixQuotes(_Documents.pDFUpdated));
      }
      if (Documents_readIntervalChanged) {
        tmpWhere += string.Format("Documents.readInterval={0} and ", _Documents.readInterval);
      }
      if (Documents_refNumIntChanged) {
        tmpWhere += string.Format("Documents.refNumInt={0} and ", _Documents.refNumInt);
      }
      if (Documents_refNumPostChanged) {
        tmpWhere += string.Format("Documents.refNumPost={0} and ", DB.fixQuotes(_Documents.refNumPost));
      }
      if (Documents_refNumPreChanged) {
        tmpWhere += string.Format("Documents.refNumPre={0} and ", DB.fixQuotes(_Documents.refNumPre));
      }
      if (Documents_reminderEmailSentChanged) {
        tmpWhere += string.Format("Documents.reminderEmailSent={0} and ", DB.fixQuotes(_Documents.reminderEmailSent));
      }
      if (Documents_reviewIntervalChanged) {
        tmpWhere += string.Format("Documents.reviewInterval={0} and ", _Documents.reviewInterval);
      }
      if (Documents_statusChanged) {
        tmpWhere += string.Format("Documents.status={0} and ", DB.fixQuotes(_Documents.status));
      }
      if (Documents_templateIDChanged) {
        tmpWhere += string.Format("Documents.templateID={0} and ", _Documents.templateID);
      }
      if (Documents_titleChanged) {
        tmpWhere += string.Format("Documents.title={0} and ", DB.fixQuotes(_Documents.title));
      }
      if (Documents_updateWordChanged) {
        if (_Documents.updateWord == false) {
          tmpWhere += string.Format("(Documents.updateWord={0} or Documents.updateWord is null) and ", Convert.ToInt32(_Documents.updateWord));
        } else {
          tmpWhere += string.Format("Documents.updateWord={0} and ", Convert.ToInt32(_Documents.updateWord));
        }
      }
      if (Documents_useFileForDataChanged) {
        if (_Documents.useFileForData == false) {
          tmpWhere += string.Format("(Documents.useFileForData={0} or Documents.useFileForData is null) and ", Convert.ToInt32(_Documents.useFileForData));
        } else {
          tmpWhere += string.Format("Documents.useFileForData={0} and ", Convert.ToInt32(_Documents.useFileForData));
        }
      }
      if (Documents_versionChanged) {
        tmpWhere += string.Format("Documents.version={0} and ", _Documents.version);
      }
      if (Documents_versionChangeSummaryChanged) {
        tmpWhere += string.Format("Documents.versionChangeSummary={0} and ", DB.fixQuotes(_Documents.versionChangeSummary));
      }
      if (Documents_viewTypeChanged) {
        tmpWhere += string.Format("Documents.viewType={0} and ", DB.fixQuotes(_Documents.viewType));
      }
      // trim the 'and' off the end. (yes, includes the space)
      if (tmpWhere.Length > 4) {
        // Removes the last four characters, "and ", and keeps the space before them. Example:
        // "Documents.deleted=1 and Documents.version=2 and " becomes " where Documents.deleted=1
        // and Documents.version=2 ". When no flag is set, tmpWhere is empty, the length test
        // fails, and the query has no where clause.
        tmpWhere = " where " + tmpWhere.Substring(0,(tmpWhere.Length - 4));
      }
      string orderby = "";
      // only plain column lists (names, dots, commas, spaces, asc/desc) are accepted for sorting
      if (orderByField != "" && orderByField != null && System.Text.RegularExpressions.Regex.IsMatch(orderByField, @"^[\w\.\s,]+$")) {
        // The text is appended as given, so it must name columns in a form the database accepts
        // here, e.g. Documents.title or an alias such as Documents_title.
        orderby = "order by " + orderByField;
      }
		// Each alias is Table_column, and the row loop below reads cells by exactly these names.
		// Renaming an alias here without changing the matching dr[...] lookup throws
		// ArgumentException at read time. The inner join drops documents that have no DocumentData
		// row. {0} receives the where clause and {1} the order by clause; either may be empty.
		string sqlQuery = string.Format(@"select DocumentData.data as DocumentData_data,DocumentData.documentID as DocumentData_documentID,DocumentData.segmentID as DocumentData_segmentID,Documents.archived as Documents_archived,Documents.checkedOutDateTime as Documents_checkedOutDateTime,Documents.checkedOutType as Documents_checkedOutType,Documents.checkedOutUserID as Documents_checkedOutUserID,Documents.createdByUserID as Documents_createdByUserID,Documents.currentProcessLevel as Documents_currentProcessLevel,Documents.dataFilename as Documents_dataFilename,Documents.dataFilenameExt as Documents_dataFilenameExt,Documents.dataIsPopulated as Documents_dataIsPopulated,Documents.dataLength as Documents_dataLength,Documents.dataText as Documents_dataText,Documents.dataType as Documents_dataType,Documents.dateApproved as Documents_dateApproved,Documents.dateArchived as Documents_dateArchived,Documents.dateCreated as Documents_dateCreated,Documents.dateExpire as Documents_dateExpire,Documents.dateStateChanged as Documents_dateStateChanged,Documents.dateSubmit as Documents_dateSubmit,Documents.deleted as Documents_deleted,Documents.documentID as Documents_documentID,Documents.effectiveDate as Documents_effectiveDate,Documents.inactive as Documents_inactive,Documents.internalProcessNumber as Documents_internalProcessNumber,Documents.isJTDeptSpecific as Documents_isJTDeptSpecific,Documents.isTemplate as Documents_isTemplate,Documents.keywords as Documents_keywords,Documents.ownerUserID as Documents_ownerUserID,Documents.parentDocumentID as Documents_parentDocumentID,Documents.pDFUpdated as Documents_pDFUpdated,Documents.readInterval as Documents_readInterval,Documents.refNumInt as Documents_refNumInt,Documents.refNumPost as Documents_refNumPost,Documents.refNumPre as Documents_refNumPre,Documents.reminderEmailSent as Documents_reminderEmailSent,Documents.reviewInterval as Documents_reviewInterval,Documents.status as Documents_status,Documents.templateID as Documents_templateID,Documents.title as Documents_title,Documents.updateWord as Documents_updateWord,Documents.useFileForData as Documents_useFileForData,Documents.version as Documents_version,Documents.versionChangeSummary as Documents_versionChangeSummary,Documents.viewType as Documents_viewType from DocumentData inner join Documents on DocumentData.DocumentID = Documents.DocumentID {0} {1}", tmpWhere, orderby);


      // Gets the data from the database for the entered criteria
      System.Data.DataSet myDataSet = DB.getDataSet(sqlQuery);

      // Load each row into an array of objects. Allows the array to be the datasource for the
      // datagrid object. All collections use System.Collections.ArrayList
      //
      DocumentData_Documents_DocumentID tmpObject;
      // The result table is looked up by the name "ds". If the DataSet has no table with that
      // name, the indexer returns null and reading Rows throws.
      foreach (System.Data.DataRow dr in myDataSet.Tables["ds"].Rows) {
        tmpObject = new DocumentData_Documents_DocumentID();
        // A DBNull cell is skipped, so the new object keeps whatever value its own constructor
        // gave that field. It is never assigned null.
        if (dr["DocumentData_data"] != System.DBNull.Value) {
          // "byte[]" takes the default branch of assignVar, so the provider's array is assigned as
          // returned.
          tmpObject.DocumentData_data = (byte[]) assignVar(dr["DocumentData_data"], "byte[]");
        }
        if (dr["DocumentData_documentID"] != System.DBNull.Value) {
          // This cast unboxes, so the column must come back as a 32-bit integer. A smallint,
          // bigint or decimal column would throw InvalidCastException here.
          tmpObject.DocumentData_documentID = (int) assignVar(dr["DocumentData_documentID"], "int");
        }
        if (dr["DocumentData_segmentID"] != System.DBNull.Value) {
          tmpObject.DocumentData_segmentID = (int) assignVar(dr["DocumentData_segmentID"], "int");
        }
        if (dr["Documents_archived"] != System.DBNull.Value) {
          // Bool cells are normalised by assignVar, so both a provider bool and a numeric 1 or 0
          // are accepted.
          tmpObject.Documents_archived = (bool) assignVar(dr["Documents_archived"], "bool");
        }
        if (dr["Documents_checkedOutDateTime"] != System.DBNull.Value) {
          // A DateTime? cell is converted through assignVar, so the sentinel text "0/0/0000
          // 0:00:00 AM" becomes null. Any other text must parse as a date.
          tmpObject.Documents_checkedOutDateTime = (System.DateTime?) assignVar(dr["Documents_checkedOutDateTime"], "DateTime?");
        }
        if (dr["Documents_checkedOutType"] != System.DBNull.Value) {
          // Strings pass through assignVar unchanged. The cast succeeds only if the provider
          // returned a string for this column.
          tmpObject.Documents_checkedOutType = (string) assignVar(dr["Documents_checkedOutType"], "string");
        }
        if (dr["Documents_checkedOutUserID"] != System.DBNull.Value) {
          tmpObject.Documents_checkedOutUserID = (int) assignVar(dr["Documents_checkedOutUserID"], "int");
        }
        if (dr["Documents_createdByUserID"] != System.DBNull.Value) {
          tmpObject.Documents_createdByUserID = (int) assignVar(dr["Documents_createdByUserID"], "int");
        }
        if (dr["Documents_currentProcessLevel"] != System.DBNull.Value) {
          tmpObject.Documents_currentProcessLevel = (int) assignVar(dr["Documents_currentProcessLevel"], "int");
        }
        if (dr["Documents_dataFilename"] != System.DBNull.Value) {
          tmpObject.Documents_dataFilename = (string) assignVar(dr["Documents_dataFilename"], "string");
        }
        if (dr["Documents_dataFilenameExt"] != System.DBNull.Value) {
          tmpObject.Documents_dataFilenameExt = (string) assignVar(dr["Documents_dataFilenameExt"], "string");
        }
        if (dr["Documents_dataIsPopulated"] != System.DBNull.Value) {
          tmpObject.Documents_dataIsPopulated = (bool) assignVar(dr["Documents_dataIsPopulated"], "bool");
        }
        if (dr["Documents_dataLength"] != System.DBNull.Value) {
          tmpObject.Documents_dataLength = (string) assignVar(dr["Documents_dataLength"], "string");
        }
        if (dr["Documents_dataText"] != System.DBNull.Value) {
          tmpObject.Documents_dataText = (string) assignVar(dr["Documents_dataText"], "string");
        }
        if (dr["Documents_dataType"] != System.DBNull.Value) {
          tmpObject.Documents_dataType = (string) assignVar(dr["Documents_dataType"], "string");
        }
        if (dr["Documents_dateApproved"] != System.DBNull.Value) {
          tmpObject.Documents_dateApproved = (System.DateTime?) assignVar(dr["Documents_dateApproved"], "DateTime?");
        }
        if (dr["Documents_dateArchived"] != System.DBNull.Value) {
          tmpObject.Documents_dateArchived = (System.DateTime?) assignVar(dr["Documents_dateArchived"], "DateTime?");
        }
        if (dr["Documents_dateCreated"] != System.DBNull.Value) {
          tmpObject.Documents_dateCreated = (System.DateTime?) assignVar(dr["Documents_dateCreated"], "DateTime?");
        }
        if (dr["Documents_dateExpire"] != System.DBNull.Value) {
          tmpObject.Documents_dateExpire = (System.DateTime?) assignVar(dr["Documents_dateExpire"], "DateTime?");
        }
        if (dr["Documents_dateStateChanged"] != System.DBNull.Value) {
          tmpObject.Documents_dateStateChanged = (System.DateTime?) assignVar(dr["Documents_dateStateChanged"], "DateTime?");
        }
        if (dr["Documents_dateSubmit"] != System.DBNull.Value) {
          tmpObject.Documents_dateSubmit = (System.DateTime?) assignVar(dr["Documents_dateSubmit"], "DateTime?");
        }
        if (dr["Documents_deleted"] != System.DBNull.Value) {
          tmpObject.Documents_deleted = (bool) assignVar(dr["Documents_deleted"], "bool");
        }
        if (dr["Documents_documentID"] != System.DBNull.Value) {
          tmpObject.Documents_documentID = (int) assignVar(dr["Documents_documentID"], "int");
        }
        if (dr["Documents_effectiveDate"] != System.DBNull.Value) {
          tmpObject.Documents_effectiveDate = (System.DateTime?) assignVar(dr["Documents_effectiveDate"], "DateTime?");
        }
        if (dr["Documents_inactive"] != System.DBNull.Value) {
          tmpObject.Documents_inactive = (bool) assignVar(dr["Documents_inactive"], "bool");
        }
        if (dr["Documents_internalProcessNumber"] != System.DBNull.Value) {
          tmpObject.Documents_internalProcessNumber = (int) assignVar(dr["Documents_internalProcessNumber"], "int");
        }
        if (dr["Documents_isJTDeptSpecific"] != System.DBNull.Value) {
          tmpObject.Documents_isJTDeptSpecific = (bool) assignVar(dr["Documents_isJTDeptSpecific"], "bool");
        }
        if (dr["Documents_isTemplate"] != System.DBNull.Value) {
          tmpObject.Documents_isTemplate = (bool) assignVar(dr["Documents_isTemplate"], "bool");
        }
        if (dr["Documents_keywords"] != System.DBNull.Value) {
          tmpObject.Documents_keywords = (string) assignVar(dr["Documents_keywords"], "string");
        }
        if (dr["Documents_ownerUserID"] != System.DBNull.Value) {
          tmpObject.Documents_ownerUserID = (int) assignVar(dr["Documents_ownerUserID"], "int");
        }
        if (dr["Documents_parentDocumentID"] != System.DBNull.Value) {
          tmpObject.Documents_parentDocumentID = (int) assignVar(dr["Documents_parentDocumentID"], "int");
        }
        if (dr["Documents_pDFUpdated"] != System.DBNull.Value) {
          tmpObject.Documents_pDFUpdated = (System.DateTime?) assignVar(dr["Documents_pDFUpdated"], "DateTime?");
        }
        if (dr["Documents_readInterval"] != System.DBNull.Value) {
          tmpObject.Documents_readInterval = (int) assignVar(dr["Documents_readInterval"], "int");
        }
        if (dr["Documents_refNumInt"] != System.DBNull.Value) {
          tmpObject.Documents_refNumInt = (int) assignVar(dr["Documents_refNumInt"], "int");
        }
        if (dr["Documents_refNumPost"] != System.DBNull.Value) {
          tmpObject.Documents_refNumPost = (string) assignVar(dr["Documents_refNumPost"], "string");
        }
        if (dr["Documents_refNumPre"] != System.DBNull.Value) {
          tmpObject.Documents_refNumPre = (string) assignVar(dr["Documents_refNumPre"], "string");
        }
        if (dr["Documents_reminderEmailSent"] != System.DBNull.Value) {
          tmpObject.Documents_reminderEmailSent = (System.DateTime?) assignVar(dr["Documents_reminderEmailSent"], "DateTime?");
        }
        if (dr["Documents_reviewInterval"] != System.DBNull.Value) {
          tmpObject.Documents_reviewInterval = (int) assignVar(dr["Documents_reviewInterval"], "int");
        }
        if (dr["Documents_status"] != System.DBNull.Value) {
          tmpObject.Documents_status = (string) assignVar(dr["Documents_status"], "string");
        }
        if (dr["Documents_templateID"] != System.DBNull.Value) {
          tmpObject.Documents_templateID = (int) assignVar(dr["Documents_templateID"], "int");
        }
        if (dr["Documents_title"] != System.DBNull.Value) {
          tmpObject.Documents_title = (string) assignVar(dr["Documents_title"], "string");
        }
        if (dr["Documents_updateWord"] != System.DBNull.Value) {
          tmpObject.Documents_updateWord = (bool) assignVar(dr["Documents_updateWord"], "bool");
        }
        if (dr["Documents_useFileForData"] != System.DBNull.Value) {
          tmpObject.Documents_useFileForData = (bool) assignVar(dr["Documents_useFileForData"], "bool");
        }
        if (dr["Documents_version"] != System.DBNull.Value) {
          tmpObject.Documents_version = (int) assignVar(dr["Documents_version"], "int");
        }
        if (dr["Documents_versionChangeSummary"] != System.DBNull.Value) {
          tmpObject.Documents_versionChangeSummary = (string) assignVar(dr["Documents_versionChangeSummary"], "string");
        }
        if (dr["Documents_viewType"] != System.DBNull.Value) {
          tmpObject.Documents_viewType = (string) assignVar(dr["Documents_viewType"], "string");
        }

        // One object per result row, in result order. With the inner join, a document can appear
        // once per DocumentData row.
        collectionItems.Add(tmpObject);
      }
    } // end of loadData
    
    /// <summary>
    /// Method getArrayList, public method, returns an System.Collections.ArrayList.
    /// </summary>
    /// <returns>
    /// Returns an System.Collections.ArrayList containing all of the custom type PPM.Dal.DocumentData_Documents_DocumentID.
    /// </returns>
    public ArrayList getArrayList() {
    	// Returns the internal list itself rather than a copy. Items the caller adds or removes
    	// change this collection, and a later loadData appends to the same list.
    	return collectionItems;
    }
  } // end class DocumentData_Documents_DocumentIDDataCollection
} // end namespace PPM.Dal
