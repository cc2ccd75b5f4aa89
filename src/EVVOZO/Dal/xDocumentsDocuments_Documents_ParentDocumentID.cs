/*
 * Reads one row from a join of xDocumentsDocuments with Documents, where a link row's
 * ParentDocumentID equals a Documents.DocumentID, and exposes its columns as flat properties. Each
 * property setter writes into one of two entity objects and raises a matching Changed flag.
 * loadData turns each raised flag into an equality condition, so the values a caller assigns
 * before loading act as a query by example. The query runs through DB.getDataSet, and assignVar
 * converts the first returned row's values as they are copied back into the same two entities.
 * Callers then read the results through the properties or take either entity whole with the two
 * get...Object methods.
 */
using System;
using System.Data;
using EVVOZO.Dal;
using EVVOZO.Bll;


namespace EVVOZO.Dal
{
    /// <summary>
    /// Instances carry state between calls, so the expected order is: assign filter properties,
    /// call loadData, then read. No shown code clears a Changed flag. A second loadData on the same
    /// instance therefore filters on every property set so far, using whatever values the previous
    /// load copied into those entity fields.
    /// </summary>
    public class xDocumentsDocuments_Documents_ParentDocumentID
    {

        /// <summary>
        /// One flag per property, false until the matching setter runs. loadData reads the flags to
        /// pick the where conditions and does not raise them itself. Assigning a default such as 0,
        /// false or null still raises the flag and still adds a condition.
        /// </summary>
        private bool xDocumentsDocuments_childDocumentIDChanged;
        private bool xDocumentsDocuments_occuredDateTimeChanged;
        private bool xDocumentsDocuments_parentDocumentIDChanged;
        private bool xDocumentsDocuments_typeChanged;
        private bool Documents_archivedChanged;
        private bool Documents_checkedOutDateTimeChanged;
        private bool Documents_checkedOutTypeChanged;
        private bool Documents_checkedOutUserIDChanged;
        private bool Documents_createdByUserIDChanged;
        private bool Documents_currentProcessLevelChanged;
        private bool Documents_dataFilenameChanged;
        private bool Documents_dataFilenameExtChanged;
        private bool Documents_dataIsPopulatedChanged;
        private bool Documents_dataLengthChanged;
        private bool Documents_dataTextChanged;
        private bool Documents_dataTypeChanged;
        private bool Documents_dateApprovedChanged;
        private bool Documents_dateArchivedChanged;
        private bool Documents_dateCreatedChanged;
        private bool Documents_dateExpireChanged;
        private bool Documents_dateStateChangedChanged;
        private bool Documents_dateSubmitChanged;
        private bool Documents_deletedChanged;
        private bool Documents_documentIDChanged;
        private bool Documents_effectiveDateChanged;
        private bool Documents_inactiveChanged;
        private bool Documents_internalProcessNumberChanged;
        private bool Documents_isJTDeptSpecificChanged;
        private bool Documents_isTemplateChanged;
        private bool Documents_keywordsChanged;
        private bool Documents_ownerUserIDChanged;
        private bool Documents_parentDocumentIDChanged;
        private bool Documents_pDFUpdatedChanged;
        private bool Documents_readIntervalChanged;
        private bool Documents_refNumIntChanged;
        private bool Documents_refNumPostChanged;
        private bool Documents_refNumPreChanged;
        private bool Documents_reminderEmailSentChanged;
        private bool Documents_reviewIntervalChanged;
        private bool Documents_statusChanged;
        private bool Documents_templateIDChanged;
        private bool Documents_titleChanged;
        private bool Documents_updateWordChanged;
        private bool Documents_useFileForDataChanged;
        private bool Documents_versionChanged;
        private bool Documents_versionChangeSummaryChanged;
        private bool Documents_viewTypeChanged;

        /// <summary>
        /// Holds the link-table columns. The same object receives the filter values from the
        /// setters and the loaded values from loadData, so after a load it holds the row's data
        /// wherever the row's column was not NULL.
        /// </summary>
        private EVVOZO.Bll.xDocumentsDocumentsEntity _xDocumentsDocuments;
        /// <summary>
        /// Holds the Documents columns of the joined row, filled the same way: setters write filter
        /// values here and loadData overwrites them with non-NULL row values.
        /// </summary>
        private EVVOZO.Bll.DocumentsEntity _Documents;

        /// <summary>
        /// Both entities are created here so that every getter, every setter and the copy step in
        /// loadData have an object to work on. Until a setter or a load writes a value, the getters
        /// return whatever the entity types start with.
        /// </summary>
        public xDocumentsDocuments_Documents_ParentDocumentID()
        {
            _xDocumentsDocuments = new xDocumentsDocumentsEntity();
            _Documents = new DocumentsEntity();
        }

        /// <summary>
        /// Every property below follows this pattern: the getter reads the entity field directly,
        /// and the setter writes it and raises the flag. Example: assigning 12 here makes loadData
        /// add "xDocumentsDocuments.childDocumentID=12 and " to the where text.
        /// </summary>
        public int xDocumentsDocuments_childDocumentID
        {
            get { return _xDocumentsDocuments.childDocumentID; }
            set { _xDocumentsDocuments.childDocumentID = value; xDocumentsDocuments_childDocumentIDChanged = true; }
        }
        /// <summary>
        /// Date filters are passed through DB.fixQuotes before formatting. Assigning null still
        /// raises the flag, so the text fixQuotes produces for null becomes part of the query.
        /// </summary>
        public DateTime? xDocumentsDocuments_occuredDateTime
        {
            get { return _xDocumentsDocuments.occuredDateTime; }
            set { _xDocumentsDocuments.occuredDateTime = value; xDocumentsDocuments_occuredDateTimeChanged = true; }
        }
        /// <summary>
        /// This is the column the join matches against Documents.DocumentID. Filtering on it
        /// therefore picks the link rows, and with them the Documents row, of one parent document.
        /// </summary>
        public int xDocumentsDocuments_parentDocumentID
        {
            get { return _xDocumentsDocuments.parentDocumentID; }
            set { _xDocumentsDocuments.parentDocumentID = value; xDocumentsDocuments_parentDocumentIDChanged = true; }
        }
        /// <summary>
        /// String properties are filtered through DB.fixQuotes, while int properties such as the
        /// one above are formatted into the SQL bare.
        /// </summary>
        public string xDocumentsDocuments_type
        {
            get { return _xDocumentsDocuments.type; }
            set { _xDocumentsDocuments.type = value; xDocumentsDocuments_typeChanged = true; }
        }
        /// <summary>
        /// For every bool property, loadData treats false as "0 or NULL" and true as "1 only". A
        /// row whose column is NULL therefore matches a filter of false.
        /// </summary>
        public bool Documents_archived
        {
            get { return _Documents.archived; }
            set { _Documents.archived = value; Documents_archivedChanged = true; }
        }
        /// <summary>
        /// A nullable date held in Documents. When the row's value is NULL, loadData leaves the
        /// field as it was and does not set it to null.
        /// </summary>
        public DateTime? Documents_checkedOutDateTime
        {
            get { return _Documents.checkedOutDateTime; }
            set { _Documents.checkedOutDateTime = value; Documents_checkedOutDateTimeChanged = true; }
        }
        public string Documents_checkedOutType
        {
            get { return _Documents.checkedOutType; }
            set { _Documents.checkedOutType = value; Documents_checkedOutTypeChanged = true; }
        }
        public int Documents_checkedOutUserID
        {
            get { return _Documents.checkedOutUserID; }
            set { _Documents.checkedOutUserID = value; Documents_checkedOutUserIDChanged = true; }
        }
        public int Documents_createdByUserID
        {
            get { return _Documents.createdByUserID; }
            set { _Documents.createdByUserID = value; Documents_createdByUserIDChanged = true; }
        }
        public int Documents_currentProcessLevel
        {
            get { return _Documents.currentProcessLevel; }
            set { _Documents.currentProcessLevel = value; Documents_currentProcessLevelChanged = true; }
        }
        public string Documents_dataFilename
        {
            get { return _Documents.dataFilename; }
            set { _Documents.dataFilename = value; Documents_dataFilenameChanged = true; }
        }
        public string Documents_dataFilenameExt
        {
            get { return _Documents.dataFilenameExt; }
            set { _Documents.dataFilenameExt = value; Documents_dataFilenameExtChanged = true; }
        }
        public bool Documents_dataIsPopulated
        {
            get { return _Documents.dataIsPopulated; }
            set { _Documents.dataIsPopulated = value; Documents_dataIsPopulatedChanged = true; }
        }
        /// <summary>
        /// Although the name suggests a number, this is a string property, so its filter goes
        /// through DB.fixQuotes like the other text columns.
        /// </summary>
        public string Documents_dataLength
        {
            get { return _Documents.dataLength; }
            set { _Documents.dataLength = value; Documents_dataLengthChanged = true; }
        }
        public string Documents_dataText
        {
            get { return _Documents.dataText; }
            set { _Documents.dataText = value; Documents_dataTextChanged = true; }
        }
        public string Documents_dataType
        {
            get { return _Documents.dataType; }
            set { _Documents.dataType = value; Documents_dataTypeChanged = true; }
        }
        public DateTime? Documents_dateApproved
        {
            get { return _Documents.dateApproved; }
            set { _Documents.dateApproved = value; Documents_dateApprovedChanged = true; }
        }
        public DateTime? Documents_dateArchived
        {
            get { return _Documents.dateArchived; }
            set { _Documents.dateArchived = value; Documents_dateArchivedChanged = true; }
        }
        public DateTime? Documents_dateCreated
        {
            get { return _Documents.dateCreated; }
            set { _Documents.dateCreated = value; Documents_dateCreatedChanged = true; }
        }
        public DateTime? Documents_dateExpire
        {
            get { return _Documents.dateExpire; }
            set { _Documents.dateExpire = value; Documents_dateExpireChanged = true; }
        }
        public DateTime? Documents_dateStateChanged
        {
            get { return _Documents.dateStateChanged; }
            set { _Documents.dateStateChanged = value; Documents_dateStateChangedChanged = true; }
        }
        public DateTime? Documents_dateSubmit
        {
            get { return _Documents.dateSubmit; }
            set { _Documents.dateSubmit = value; Documents_dateSubmitChanged = true; }
        }
        public bool Documents_deleted
        {
            get { return _Documents.deleted; }
            set { _Documents.deleted = value; Documents_deletedChanged = true; }
        }
        /// <summary>
        /// In any row the join returns, this equals xDocumentsDocuments_parentDocumentID, so
        /// setting either property narrows the query to the same document.
        /// </summary>
        public int Documents_documentID
        {
            get { return _Documents.documentID; }
            set { _Documents.documentID = value; Documents_documentIDChanged = true; }
        }
        public DateTime? Documents_effectiveDate
        {
            get { return _Documents.effectiveDate; }
            set { _Documents.effectiveDate = value; Documents_effectiveDateChanged = true; }
        }
        public bool Documents_inactive
        {
            get { return _Documents.inactive; }
            set { _Documents.inactive = value; Documents_inactiveChanged = true; }
        }
        /// <summary>
        /// An int filter formatted with no quoting, e.g. 3 gives "Documents.internalProcessNumber=3
        /// and ".
        /// </summary>
        public int Documents_internalProcessNumber
        {
            get { return _Documents.internalProcessNumber; }
            set { _Documents.internalProcessNumber = value; Documents_internalProcessNumberChanged = true; }
        }
        public bool Documents_isJTDeptSpecific
        {
            get { return _Documents.isJTDeptSpecific; }
            set { _Documents.isJTDeptSpecific = value; Documents_isJTDeptSpecificChanged = true; }
        }
        public bool Documents_isTemplate
        {
            get { return _Documents.isTemplate; }
            set { _Documents.isTemplate = value; Documents_isTemplateChanged = true; }
        }
        public string Documents_keywords
        {
            get { return _Documents.keywords; }
            set { _Documents.keywords = value; Documents_keywordsChanged = true; }
        }
        public int Documents_ownerUserID
        {
            get { return _Documents.ownerUserID; }
            set { _Documents.ownerUserID = value; Documents_ownerUserIDChanged = true; }
        }
        /// <summary>
        /// This is the Documents table's own parentDocumentID column, not the join column. It is
        /// filtered independently of xDocumentsDocuments_parentDocumentID.
        /// </summary>
        public int Documents_parentDocumentID
        {
            get { return _Documents.parentDocumentID; }
            set { _Documents.parentDocumentID = value; Documents_parentDocumentIDChanged = true; }
        }
        public DateTime? Documents_pDFUpdated
        {
            get { return _Documents.pDFUpdated; }
            set { _Documents.pDFUpdated = value; Documents_pDFUpdatedChanged = true; }
        }
        public int Documents_readInterval
        {
            get { return _Documents.readInterval; }
            set { _Documents.readInterval = value; Documents_readIntervalChanged = true; }
        }
        public int Documents_refNumInt
        {
            get { return _Documents.refNumInt; }
            set { _Documents.refNumInt = value; Documents_refNumIntChanged = true; }
        }
        public string Documents_refNumPost
        {
            get { return _Documents.refNumPost; }
            set { _Documents.refNumPost = value; Documents_refNumPostChanged = true; }
        }
        public string Documents_refNumPre
        {
            get { return _Documents.refNumPre; }
            set { _Documents.refNumPre = value; Documents_refNumPreChanged = true; }
        }
        /// <summary>
        /// A nullable date. A NULL in the row leaves the entity value untouched during loadData.
        /// </summary>
        public DateTime? Documents_reminderEmailSent
        {
            get { return _Documents.reminderEmailSent; }
            set { _Documents.reminderEmailSent = value; Documents_reminderEmailSentChanged = true; }
        }
        public int Documents_reviewInterval
        {
            get { return _Documents.reviewInterval; }
            set { _Documents.reviewInterval = value; Documents_reviewIntervalChanged = true; }
        }
        public string Documents_status
        {
            get { return _Documents.status; }
            set { _Documents.status = value; Documents_statusChanged = true; }
        }
        public int Documents_templateID
        {
            get { return _Documents.templateID; }
            set { _Documents.templateID = value; Documents_templateIDChanged = true; }
        }
        public string Documents_title
        {
            get { return _Documents.title; }
            set { _Documents.title = value; Documents_titleChanged = true; }
        }
        public bool Documents_updateWord
        {
            get { return _Documents.updateWord; }
            set { _Documents.updateWord = value; Documents_updateWordChanged = true; }
        }
        public bool Documents_useFileForData
        {
            get { return _Documents.useFileForData; }
            set { _Documents.useFileForData = value; Documents_useFileForDataChanged = true; }
        }
        public int Documents_version
        {
            get { return _Documents.version; }
            set { _Documents.version = value; Documents_versionChanged = true; }
        }
        public string Documents_versionChangeSummary
        {
            get { return _Documents.versionChangeSummary; }
            set { _Documents.versionChangeSummary = value; Documents_versionChangeSummaryChanged = true; }
        }
        /// <summary>
        /// The last mapped column. Its position here matches the last condition in the where
        /// builder and the last copy step in loadData.
        /// </summary>
        public string Documents_viewType
        {
            get { return _Documents.viewType; }
            set { _Documents.viewType = value; Documents_viewTypeChanged = true; }
        }
        /// <summary>
        /// Loads with no order by clause, so which row counts as "first" is left to the database.
        /// </summary>
        public void loadData()
        {
            this.loadData("");
        }
        /// <summary>
        /// Only "bool" and "DateTime?" are converted. "int" and "string" fall to the default branch
        /// and are returned unchanged, so the cast at each call site must match the value's runtime
        /// type. The caller checks for DBNull first, so fromValue.ToString() always runs on a real
        /// value.
        /// </summary>
        private object assignVar(object fromValue, string expectedType)
        {
            
            object outValue = null;
            switch (expectedType)
            {
                case "bool":
                    // The comparison is on text: a boolean column gives "True", which lower-cases
                    // to "true", and an integer column gives "1". Both yield true. "0", "False"
                    // and any other text yield false.
                    if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
                    { outValue = true; }
                    else { outValue = false; }
                    break;

                case "DateTime?":
                    // Only this exact text maps to null. Any other text is read with
                    // DateTime.Parse under the current culture, and text it cannot read throws a
                    // FormatException out of loadData.
                    if (fromValue.ToString() == "0/0/0000 0:00:00 AM") { outValue = null; }
                    else { outValue = DateTime.Parse(fromValue.ToString()); }
                    break;

                // The (int) casts in loadData unbox the returned object, which succeeds only if
                // the column came back as a 32-bit integer. The (string) casts need a string.
                default:
                    outValue = fromValue;
                    break;
            }

            return outValue;
        }
        /// <summary>
        /// Builds the where text from the raised flags, with link-table columns first and then the
        /// Documents columns in property order. It runs a single select and copies the first row
        /// into the two entities. orderByField is appended as-is after "order by".
        /// </summary>
        public void loadData(string orderByField)
        {

            // Each condition is appended ending in exactly "and ", which the trimming step below
            // relies on when it removes the last 4 characters.
            string whereString = "";
            if (xDocumentsDocuments_childDocumentIDChanged == true)
            { whereString += string.Format("xDocumentsDocuments.childDocumentID={0} and ",_xDocumentsDocuments.childDocumentID); }
            if (xDocumentsDocuments_occuredDateTimeChanged == true)
            { whereString += string.Format("xDocumentsDocuments.occuredDateTime={0} and ",DB.fixQuotes( _xDocumentsDocuments.occuredDateTime)); }
            if (xDocumentsDocuments_parentDocumentIDChanged == true)
            { whereString += string.Format("xDocumentsDocuments.parentDocumentID={0} and ",_xDocumentsDocuments.parentDocumentID); }
            if (xDocumentsDocuments_typeChanged == true)
            { whereString += string.Format("xDocumentsDocuments.type={0} and ",DB.fixQuotes( _xDocumentsDocuments.type)); }
            // For bool filters, Convert.ToInt32 turns false into 0 and true into 1 for comparison
            // with the column.
            if (Documents_archivedChanged == true)
            {
                if (_Documents.archived == false)
                {
                    // Example: archived=false gives "(Documents.archived=0 or Documents.archived
                    // is null) and ". The parentheses keep the "or" from mixing with the
                    // surrounding "and" chain.
                    whereString += string.Format("(Documents.archived={0} or Documents.archived is null) and ", Convert.ToInt32(_Documents.archived));
                }
                else
                {
                    // Example: archived=true gives "Documents.archived=1 and ", which does not
                    // match NULL rows.
                    whereString += string.Format("Documents.archived={0} and ", Convert.ToInt32(_Documents.archived));
                }
            }
            if (Documents_checkedOutDateTimeChanged == true)
            { whereString += string.Format("Documents.checkedOutDateTime={0} and ",DB.fixQuotes( _Documents.checkedOutDateTime)); }
            if (Documents_checkedOutTypeChanged == true)
            { whereString += string.Format("Documents.checkedOutType={0} and ",DB.fixQuotes( _Documents.checkedOutType)); }
            if (Documents_checkedOutUserIDChanged == true)
            { whereString += string.Format("Documents.checkedOutUserID={0} and ",_Documents.checkedOutUserID); }
            if (Documents_createdByUserIDChanged == true)
            { whereString += string.Format("Documents.createdByUserID={0} and ",_Documents.createdByUserID); }
            if (Documents_currentProcessLevelChanged == true)
            { whereString += string.Format("Documents.currentProcessLevel={0} and ",_Documents.currentProcessLevel); }
            if (Documents_dataFilenameChanged == true)
            { whereString += string.Format("Documents.dataFilename={0} and ",DB.fixQuotes( _Documents.dataFilename)); }
            if (Documents_dataFilenameExtChanged == true)
            { whereString += string.Format("Documents.dataFilenameExt={0} and ",DB.fixQuotes( _Documents.dataFilenameExt)); }
            // Same false-or-NULL rule as archived, applied to dataIsPopulated.
            if (Documents_dataIsPopulatedChanged == true)
            {
                if (_Documents.dataIsPopulated == false)
                {
                    whereString += string.Format("(Documents.dataIsPopulated={0} or Documents.dataIsPopulated is null) and ", Convert.ToInt32(_Documents.dataIsPopulated));
                }
                else
                {
                    whereString += string.Format("Documents.dataIsPopulated={0} and ", Convert.ToInt32(_Documents.dataIsPopulated));
                }
            }
            if (Documents_dataLengthChanged == true)
            { whereString += string.Format("Documents.dataLength={0} and ",DB.fixQuotes( _Documents.dataLength)); }
            if (Documents_dataTextChanged == true)
            { whereString += string.Format("Documents.dataText={0} and ",DB.fixQuotes( _Documents.dataText)); }
            if (Documents_dataTypeChanged == true)
            { whereString += string.Format("Documents.dataType={0} and ",DB.fixQuotes( _Documents.dataType)); }
            if (Documents_dateApprovedChanged == true)
            { whereString += string.Format("Documents.dateApproved={0} and ",DB.fixQuotes( _Documents.dateApproved)); }
            if (Documents_dateArchivedChanged == true)
            { whereString += string.Format("Documents.dateArchived={0} and ",DB.fixQuotes( _Documents.dateArchived)); }
            if (Documents_dateCreatedChanged == true)
            { whereString += string.Format("Documents.dateCreated={0} and ",DB.fixQuotes( _Documents.dateCreated)); }
            if (Documents_dateExpireChanged == true)
            { whereString += string.Format("Documents.dateExpire={0} and ",DB.fixQuotes( _Documents.dateExpire)); }
            if (Documents_dateStateChangedChanged == true)
            { whereString += string.Format("Documents.dateStateChanged={0} and ",DB.fixQuotes( _Documents.dateStateChanged)); }
            if (Documents_dateSubmitChanged == true)
            { whereString += string.Format("Documents.dateSubmit={0} and ",DB.fixQuotes( _Documents.dateSubmit)); }
            // Same false-or-NULL rule. A filter of deleted=false keeps rows whose deleted column
            // is 0 or NULL.
            if (Documents_deletedChanged == true)
            {
                if (_Documents.deleted == false)
                {
                    whereString += string.Format("(Documents.deleted={0} or Documents.deleted is null) and ", Convert.ToInt32(_Documents.deleted));
                }
                else
                {
                    whereString += string.Format("Documents.deleted={0} and ", Convert.ToInt32(_Documents.deleted));
                }
            }
            // The Documents key. Given the join, it selects the same document as filtering
            // xDocumentsDocuments_parentDocumentID.
            if (Documents_documentIDChanged == true)
            { whereString += string.Format("Documents.documentID={0} and ",_Documents.documentID); }
            if (Documents_effectiveDateChanged == true)
            { whereString += string.Format("Documents.effectiveDate={0} and ",DB.fixQuotes( _Documents.effectiveDate)); }
            // Same false-or-NULL rule as archived, applied to inactive.
            if (Documents_inactiveChanged == true)
            {
                if (_Documents.inactive == false)
                {
                    whereString += string.Format("(Documents.inactive={0} or Documents.inactive is null) and ", Convert.ToInt32(_Documents.inactive));
                }
                else
                {
                    whereString += string.Format("Documents.inactive={0} and ", Convert.ToInt32(_Documents.inactive));
                }
            }
            if (Documents_internalProcessNumberChanged == true)
            { whereString += string.Format("Documents.internalProcessNumber={0} and ",_Documents.internalProcessNumber); }
            // Same false-or-NULL rule as archived, applied to isJTDeptSpecific.
            if (Documents_isJTDeptSpecificChanged == true)
            {
                if (_Documents.isJTDeptSpecific == false)
                {
                    whereString += string.Format("(Documents.isJTDeptSpecific={0} or Documents.isJTDeptSpecific is null) and ", Convert.ToInt32(_Documents.isJTDeptSpecific));
                }
                else
                {
                    whereString += string.Format("Documents.isJTDeptSpecific={0} and ", Convert.ToInt32(_Documents.isJTDeptSpecific));
                }
            }
            // Same false-or-NULL rule as archived, applied to isTemplate.
            if (Documents_isTemplateChanged == true)
            {
                if (_Documents.isTemplate == false)
                {
                    whereString += string.Format("(Documents.isTemplate={0} or Documents.isTemplate is null) and ", Convert.ToInt32(_Documents.isTemplate));
                }
                else
                {
                    whereString += string.Format("Documents.isTemplate={0} and ", Convert.ToInt32(_Documents.isTemplate));
                }
            }
            if (Documents_keywordsChanged == true)
            { whereString += string.Format("Documents.keywords={0} and ",DB.fixQuotes( _Documents.keywords)); }
            if (Documents_ownerUserIDChanged == true)
            { whereString += string.Format("Documents.ownerUserID={0} and ",_Documents.ownerUserID); }
            // This filters the Documents row's own parentDocumentID column, not the link table's
            // column of the same name.
            if (Documents_parentDocumentIDChanged == true)
            { whereString += string.Format("Documents.parentDocumentID={0} and ",_Documents.parentDocumentID); }
            if (Documents_pDFUpdatedChanged == true)
            { whereString += string.Format("Documents.pDFUpdated={0} and ",DB.fixQuotes( _Documents.pDFUpdated)); }
            if (Documents_readIntervalChanged == true)
            { whereString += string.Format("Documents.readInterval={0} and ",_Documents.readInterval); }
            if (Documents_refNumIntChanged == true)
            { whereString += string.Format("Documents.refNumInt={0} and ",_Documents.refNumInt); }
            if (Documents_refNumPostChanged == true)
            { whereString += string.Format("Documents.refNumPost={0} and ",DB.fixQuotes( _Documents.refNumPost)); }
            if (Documents_refNumPreChanged == true)
            { whereString += string.Format("Documents.refNumPre={0} and ",DB.fixQuotes( _Documents.refNumPre)); }
            if (Documents_reminderEmailSentChanged == true)
            { whereString += string.Format("Documents.reminderEmailSent={0} and ",DB.fixQuotes( _Documents.reminderEmailSent)); }
            if (Documents_reviewIntervalChanged == true)
            { whereString += string.Format("Documents.reviewInterval={0} and ",_Documents.reviewInterval); }
            if (Documents_statusChanged == true)
            { whereString += string.Format("Documents.status={0} and ",DB.fixQuotes( _Documents.status)); }
            if (Documents_templateIDChanged == true)
            { whereString += string.Format("Documents.templateID={0} and ",_Documents.templateID); }
            if (Documents_titleChanged == true)
            { whereString += string.Format("Documents.title={0} and ",DB.fixQuotes( _Documents.title)); }
            // Same false-or-NULL rule as archived, applied to updateWord.
            if (Documents_updateWordChanged == true)
            {
                if (_Documents.updateWord == false)
                {
                    whereString += string.Format("(Documents.updateWord={0} or Documents.updateWord is null) and ", Convert.ToInt32(_Documents.updateWord));
                }
                else
                {
                    whereString += string.Format("Documents.updateWord={0} and ", Convert.ToInt32(_Documents.updateWord));
                }
            }
            // Same false-or-NULL rule as archived, applied to useFileForData.
            if (Documents_useFileForDataChanged == true)
            {
                if (_Documents.useFileForData == false)
                {
                    whereString += string.Format("(Documents.useFileForData={0} or Documents.useFileForData is null) and ", Convert.ToInt32(_Documents.useFileForData));
                }
                else
                {
                    whereString += string.Format("Documents.useFileForData={0} and ", Convert.ToInt32(_Documents.useFileForData));
                }
            }
            // Int filter on version, formatted unquoted like the other ints.
            if (Documents_versionChanged == true)
            { whereString += string.Format("Documents.version={0} and ",_Documents.version); }
            if (Documents_versionChangeSummaryChanged == true)
            { whereString += string.Format("Documents.versionChangeSummary={0} and ",DB.fixQuotes( _Documents.versionChangeSummary)); }
            // The last condition. Like every other condition, it leaves the text ending in "and "
            // for the trim below.
            if (Documents_viewTypeChanged == true)
            { whereString += string.Format("Documents.viewType={0} and ",DB.fixQuotes( _Documents.viewType)); }

            // Example: the single condition "Documents.documentID=7 and " loses its last 4
            // characters "and " and becomes " where Documents.documentID=7 ". With no flags raised
            // the text stays empty, no where clause is added, and every joined row qualifies.
            if (whereString.Length>4) 
            { whereString = " where " + whereString.Substring(0, whereString.Length - 4); }
            // The order by clause is added after any where clause. With no filters the text
            // becomes just " order by " plus the field.
            if (!string.IsNullOrEmpty(orderByField))
            { whereString += " order by " + orderByField; }

            // Each column is aliased as table_field so that same-named columns of the two tables
            // stay apart, and the row lookups below use these aliases. The inner join leaves out
            // link rows that have no matching Documents row. {0} receives the where and order text
            // built above.
            string strSQL = string.Format(@"select xDocumentsDocuments.childDocumentID as xDocumentsDocuments_childDocumentID,xDocumentsDocuments.occuredDateTime as xDocumentsDocuments_occuredDateTime,xDocumentsDocuments.parentDocumentID as xDocumentsDocuments_parentDocumentID,xDocumentsDocuments.type as xDocumentsDocuments_type,Documents.archived as Documents_archived,Documents.checkedOutDateTime as Documents_checkedOutDateTime,Documents.checkedOutType as Documents_checkedOutType,Documents.checkedOutUserID as Documents_checkedOutUserID,Documents.createdByUserID as Documents_createdByUserID,Documents.currentProcessLevel as Documents_currentProcessLevel,Documents.dataFilename as Documents_dataFilename,Documents.dataFilenameExt as Documents_dataFilenameExt,Documents.dataIsPopulated as Documents_dataIsPopulated,Documents.dataLength as Documents_dataLength,Documents.dataText as Documents_dataText,Documents.dataType as Documents_dataType,Documents.dateApproved as Documents_dateApproved,Documents.dateArchived as Documents_dateArchived,Documents.dateCreated as Documents_dateCreated,Documents.dateExpire as Documents_dateExpire,Documents.dateStateChanged as Documents_dateStateChanged,Documents.dateSubmit as Documents_dateSubmit,Documents.deleted as Documents_deleted,Documents.documentID as Documents_documentID,Documents.effectiveDate as Documents_effectiveDate,Documents.inactive as Documents_inactive,Documents.internalProcessNumber as Documents_internalProcessNumber,Documents.isJTDeptSpecific as Documents_isJTDeptSpecific,Documents.isTemplate as Documents_isTemplate,Documents.keywords as Documents_keywords,Documents.ownerUserID as Documents_ownerUserID,Documents.parentDocumentID as Documents_parentDocumentID,Documents.pDFUpdated as Documents_pDFUpdated,Documents.readInterval as Documents_readInterval,Documents.refNumInt as Documents_refNumInt,Documents.refNumPost as Documents_refNumPost,Documents.refNumPre as Documents_refNumPre,Documents.reminderEmailSent as Documents_reminderEmailSent,Documents.reviewInterval as Documents_reviewInterval,Documents.status as Documents_status,Documents.templateID as Documents_templateID,Documents.title as Documents_title,Documents.updateWord as Documents_updateWord,Documents.useFileForData as Documents_useFileForData,Documents.version as Documents_version,Documents.versionChangeSummary as Documents_versionChangeSummary,Documents.viewType as Documents_viewType from xDocumentsDocuments inner join Documents on xDocumentsDocuments.ParentDocumentID = Documents.DocumentID {0}", whereString);
           // The rows are read below from a table named "ds" in the returned DataSet.
           DataSet _ds = DB.getDataSet(strSQL);

            // With no rows nothing is copied. loadData returns nothing, so the entities keep the
            // filter values and starting values they already had.
            if (_ds.Tables["ds"].Rows.Count > 0)
            {

                    // Only row 0 is read, and any further matching rows are ignored. A DBNull
                    // column is skipped, so the entity keeps its earlier value, either the filter
                    // value or its starting value, rather than taking null.
                    if (_ds.Tables["ds"].Rows[0]["xDocumentsDocuments_childDocumentID"] != DBNull.Value)
                    { _xDocumentsDocuments.childDocumentID = (int )assignVar(_ds.Tables["ds"].Rows[0]["xDocumentsDocuments_childDocumentID"], "int"); }

                    // Date columns go through assignVar's "DateTime?" branch, which reparses their
                    // text form.
                    if (_ds.Tables["ds"].Rows[0]["xDocumentsDocuments_occuredDateTime"] != DBNull.Value)
                    { _xDocumentsDocuments.occuredDateTime = (DateTime? )assignVar(_ds.Tables["ds"].Rows[0]["xDocumentsDocuments_occuredDateTime"], "DateTime?"); }

                    if (_ds.Tables["ds"].Rows[0]["xDocumentsDocuments_parentDocumentID"] != DBNull.Value)
                    { _xDocumentsDocuments.parentDocumentID = (int )assignVar(_ds.Tables["ds"].Rows[0]["xDocumentsDocuments_parentDocumentID"], "int"); }

                    // Strings pass through assignVar unchanged and are then cast to string.
                    if (_ds.Tables["ds"].Rows[0]["xDocumentsDocuments_type"] != DBNull.Value)
                    { _xDocumentsDocuments.type = (string )assignVar(_ds.Tables["ds"].Rows[0]["xDocumentsDocuments_type"], "string"); }

                    // Bool columns go through assignVar, which accepts "1" or any casing of "true"
                    // as true.
                    if (_ds.Tables["ds"].Rows[0]["Documents_archived"] != DBNull.Value)
                    { _Documents.archived = (bool )assignVar(_ds.Tables["ds"].Rows[0]["Documents_archived"], "bool"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_checkedOutDateTime"] != DBNull.Value)
                    { _Documents.checkedOutDateTime = (DateTime? )assignVar(_ds.Tables["ds"].Rows[0]["Documents_checkedOutDateTime"], "DateTime?"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_checkedOutType"] != DBNull.Value)
                    { _Documents.checkedOutType = (string )assignVar(_ds.Tables["ds"].Rows[0]["Documents_checkedOutType"], "string"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_checkedOutUserID"] != DBNull.Value)
                    { _Documents.checkedOutUserID = (int )assignVar(_ds.Tables["ds"].Rows[0]["Documents_checkedOutUserID"], "int"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_createdByUserID"] != DBNull.Value)
                    { _Documents.createdByUserID = (int )assignVar(_ds.Tables["ds"].Rows[0]["Documents_createdByUserID"], "int"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_currentProcessLevel"] != DBNull.Value)
                    { _Documents.currentProcessLevel = (int )assignVar(_ds.Tables["ds"].Rows[0]["Documents_currentProcessLevel"], "int"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_dataFilename"] != DBNull.Value)
                    { _Documents.dataFilename = (string )assignVar(_ds.Tables["ds"].Rows[0]["Documents_dataFilename"], "string"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_dataFilenameExt"] != DBNull.Value)
                    { _Documents.dataFilenameExt = (string )assignVar(_ds.Tables["ds"].Rows[0]["Documents_dataFilenameExt"], "string"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_dataIsPopulated"] != DBNull.Value)
                    { _Documents.dataIsPopulated = (bool )assignVar(_ds.Tables["ds"].Rows[0]["Documents_dataIsPopulated"], "bool"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_dataLength"] != DBNull.Value)
                    { _Documents.dataLength = (string )assignVar(_ds.Tables["ds"].Rows[0]["Documents_dataLength"], "string"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_dataText"] != DBNull.Value)
                    { _Documents.dataText = (string )assignVar(_ds.Tables["ds"].Rows[0]["Documents_dataText"], "string"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_dataType"] != DBNull.Value)
                    { _Documents.dataType = (string )assignVar(_ds.Tables["ds"].Rows[0]["Documents_dataType"], "string"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_dateApproved"] != DBNull.Value)
                    { _Documents.dateApproved = (DateTime? )assignVar(_ds.Tables["ds"].Rows[0]["Documents_dateApproved"], "DateTime?"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_dateArchived"] != DBNull.Value)
                    { _Documents.dateArchived = (DateTime? )assignVar(_ds.Tables["ds"].Rows[0]["Documents_dateArchived"], "DateTime?"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_dateCreated"] != DBNull.Value)
                    { _Documents.dateCreated = (DateTime? )assignVar(_ds.Tables["ds"].Rows[0]["Documents_dateCreated"], "DateTime?"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_dateExpire"] != DBNull.Value)
                    { _Documents.dateExpire = (DateTime? )assignVar(_ds.Tables["ds"].Rows[0]["Documents_dateExpire"], "DateTime?"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_dateStateChanged"] != DBNull.Value)
                    { _Documents.dateStateChanged = (DateTime? )assignVar(_ds.Tables["ds"].Rows[0]["Documents_dateStateChanged"], "DateTime?"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_dateSubmit"] != DBNull.Value)
                    { _Documents.dateSubmit = (DateTime? )assignVar(_ds.Tables["ds"].Rows[0]["Documents_dateSubmit"], "DateTime?"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_deleted"] != DBNull.Value)
                    { _Documents.deleted = (bool )assignVar(_ds.Tables["ds"].Rows[0]["Documents_deleted"], "bool"); }

                    // After a load this holds the parent document's ID, the same value the join
                    // matched on.
                    if (_ds.Tables["ds"].Rows[0]["Documents_documentID"] != DBNull.Value)
                    { _Documents.documentID = (int )assignVar(_ds.Tables["ds"].Rows[0]["Documents_documentID"], "int"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_effectiveDate"] != DBNull.Value)
                    { _Documents.effectiveDate = (DateTime? )assignVar(_ds.Tables["ds"].Rows[0]["Documents_effectiveDate"], "DateTime?"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_inactive"] != DBNull.Value)
                    { _Documents.inactive = (bool )assignVar(_ds.Tables["ds"].Rows[0]["Documents_inactive"], "bool"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_internalProcessNumber"] != DBNull.Value)
                    { _Documents.internalProcessNumber = (int )assignVar(_ds.Tables["ds"].Rows[0]["Documents_internalProcessNumber"], "int"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_isJTDeptSpecific"] != DBNull.Value)
                    { _Documents.isJTDeptSpecific = (bool )assignVar(_ds.Tables["ds"].Rows[0]["Documents_isJTDeptSpecific"], "bool"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_isTemplate"] != DBNull.Value)
                    { _Documents.isTemplate = (bool )assignVar(_ds.Tables["ds"].Rows[0]["Documents_isTemplate"], "bool"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_keywords"] != DBNull.Value)
                    { _Documents.keywords = (string )assignVar(_ds.Tables["ds"].Rows[0]["Documents_keywords"], "string"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_ownerUserID"] != DBNull.Value)
                    { _Documents.ownerUserID = (int )assignVar(_ds.Tables["ds"].Rows[0]["Documents_ownerUserID"], "int"); }

                    // This is the Documents row's own parentDocumentID. It is copied separately
                    // from the link table's value loaded above.
                    if (_ds.Tables["ds"].Rows[0]["Documents_parentDocumentID"] != DBNull.Value)
                    { _Documents.parentDocumentID = (int )assignVar(_ds.Tables["ds"].Rows[0]["Documents_parentDocumentID"], "int"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_pDFUpdated"] != DBNull.Value)
                    { _Documents.pDFUpdated = (DateTime? )assignVar(_ds.Tables["ds"].Rows[0]["Documents_pDFUpdated"], "DateTime?"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_readInterval"] != DBNull.Value)
                    { _Documents.readInterval = (int )assignVar(_ds.Tables["ds"].Rows[0]["Documents_readInterval"], "int"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_refNumInt"] != DBNull.Value)
                    { _Documents.refNumInt = (int )assignVar(_ds.Tables["ds"].Rows[0]["Documents_refNumInt"], "int"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_refNumPost"] != DBNull.Value)
                    { _Documents.refNumPost = (string )assignVar(_ds.Tables["ds"].Rows[0]["Documents_refNumPost"], "string"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_refNumPre"] != DBNull.Value)
                    { _Documents.refNumPre = (string )assignVar(_ds.Tables["ds"].Rows[0]["Documents_refNumPre"], "string"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_reminderEmailSent"] != DBNull.Value)
                    { _Documents.reminderEmailSent = (DateTime? )assignVar(_ds.Tables["ds"].Rows[0]["Documents_reminderEmailSent"], "DateTime?"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_reviewInterval"] != DBNull.Value)
                    { _Documents.reviewInterval = (int )assignVar(_ds.Tables["ds"].Rows[0]["Documents_reviewInterval"], "int"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_status"] != DBNull.Value)
                    { _Documents.status = (string )assignVar(_ds.Tables["ds"].Rows[0]["Documents_status"], "string"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_templateID"] != DBNull.Value)
                    { _Documents.templateID = (int )assignVar(_ds.Tables["ds"].Rows[0]["Documents_templateID"], "int"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_title"] != DBNull.Value)
                    { _Documents.title = (string )assignVar(_ds.Tables["ds"].Rows[0]["Documents_title"], "string"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_updateWord"] != DBNull.Value)
                    { _Documents.updateWord = (bool )assignVar(_ds.Tables["ds"].Rows[0]["Documents_updateWord"], "bool"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_useFileForData"] != DBNull.Value)
                    { _Documents.useFileForData = (bool )assignVar(_ds.Tables["ds"].Rows[0]["Documents_useFileForData"], "bool"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_version"] != DBNull.Value)
                    { _Documents.version = (int )assignVar(_ds.Tables["ds"].Rows[0]["Documents_version"], "int"); }

                    if (_ds.Tables["ds"].Rows[0]["Documents_versionChangeSummary"] != DBNull.Value)
                    { _Documents.versionChangeSummary = (string )assignVar(_ds.Tables["ds"].Rows[0]["Documents_versionChangeSummary"], "string"); }

                    // The last column copied. After this step both entities reflect row 0 wherever
                    // that row's columns were non-NULL.
                    if (_ds.Tables["ds"].Rows[0]["Documents_viewType"] != DBNull.Value)
                    { _Documents.viewType = (string )assignVar(_ds.Tables["ds"].Rows[0]["Documents_viewType"], "string"); }

            }

        }
        /// <summary>
        /// Returns the held instance itself. Changes made through it show up in the properties, but
        /// they raise no Changed flag, so they do not become filters for a later loadData.
        /// </summary>
        public EVVOZO.Bll.DocumentsEntity getDocumentsObject()
        {
            return _Documents;
        }
        /// <summary>
        /// Returns the held link-table instance. Values set on it directly show through the
        /// properties, but loadData does not filter on them because no flag is raised.
        /// </summary>
        public EVVOZO.Bll.xDocumentsDocumentsEntity getxDocumentsDocumentsObject()
        {
            return _xDocumentsDocuments;
        }

    }
}
