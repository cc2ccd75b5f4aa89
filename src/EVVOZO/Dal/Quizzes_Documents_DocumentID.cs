/*
 * Loads one row from an inner join of Quizzes and Documents on documentID into two entity objects,
 * using whichever properties the caller has set as equality filters. Each public property reads
 * and writes a field on the wrapped QuizzesEntity or DocumentsEntity, and its setter also raises a
 * matching flag. loadData turns every raised flag into a WHERE condition, runs the query through
 * DB.getDataSet and copies the first returned row back into the same two entities, converting
 * values with assignVar. The expected order is to construct, set the properties to filter on, call
 * loadData, then read the properties or fetch the entities with getQuizzesObject and
 * getDocumentsObject. The flags, the entities and the query all share state within one instance,
 * so a reused instance carries its earlier filters and values into later loads.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace EVVOZO.Dal {
    //ends   quizzes.documentID=documents.documentID 
    public class Quizzes_Documents_DocumentID {
        /// <summary>
        /// There is one flag per exposed column. Only that property's setter sets it to true, and
        /// only loadData(string) reads it, to decide whether the column becomes a filter. Nothing
        /// in the class clears these flags, so once a property has been set it keeps filtering
        /// every later loadData call on the same instance. Values loaded from the database never
        /// raise a flag, because loadData writes to the entities directly.
        /// </summary>
        bool Quizzes_documentIDChanged;
        bool Quizzes_inactiveChanged;
        bool Quizzes_intervalMonthsChanged;
        bool Quizzes_passingPercentChanged;
        bool Quizzes_quizIDChanged;
        bool Documents_archivedChanged;
        bool Documents_checkedOutDateTimeChanged;
        bool Documents_checkedOutTypeChanged;
        bool Documents_checkedOutUserIDChanged;
        bool Documents_createdByUserIDChanged;
        bool Documents_currentProcessLevelChanged;
        bool Documents_dataFilenameChanged;
        bool Documents_dataFilenameExtChanged;
        bool Documents_dataIsPopulatedChanged;
        bool Documents_dataLengthChanged;
        bool Documents_dataTextChanged;
        bool Documents_dataTypeChanged;
        bool Documents_dateApprovedChanged;
        bool Documents_dateArchivedChanged;
        bool Documents_dateCreatedChanged;
        bool Documents_dateExpireChanged;
        bool Documents_dateStateChangedChanged;
        bool Documents_dateSubmitChanged;
        bool Documents_deletedChanged;
        bool Documents_documentIDChanged;
        bool Documents_effectiveDateChanged;
        bool Documents_inactiveChanged;
        bool Documents_internalProcessNumberChanged;
        bool Documents_isJTDeptSpecificChanged;
        bool Documents_isTemplateChanged;
        bool Documents_keywordsChanged;
        bool Documents_ownerUserIDChanged;
        bool Documents_parentDocumentIDChanged;
        bool Documents_pDFUpdatedChanged;
        bool Documents_readIntervalChanged;
        bool Documents_refNumIntChanged;
        bool Documents_refNumPostChanged;
        bool Documents_refNumPreChanged;
        bool Documents_reminderEmailSentChanged;
        bool Documents_reviewIntervalChanged;
        bool Documents_statusChanged;
        bool Documents_templateIDChanged;
        bool Documents_titleChanged;
        bool Documents_updateWordChanged;
        bool Documents_useFileForDataChanged;
        bool Documents_versionChanged;
        bool Documents_versionChangeSummaryChanged;
        bool Documents_viewTypeChanged;
        /// <summary>
        /// These two entities hold every column value. All property getters and setters go through
        /// them, loadData overwrites their fields from the query result, and the get...Object
        /// methods return these same references. The constructor creates them, so the properties
        /// can be used right away. Changing a field through a returned entity changes what the
        /// properties read, but it raises no flag and so does not affect the next query.
        /// </summary>
        EVVOZO.Bll.QuizzesEntity _Quizzes;
        EVVOZO.Bll.DocumentsEntity _Documents;
        /// <summary>
        /// Every property follows one pattern: the getter returns the entity field, and the setter
        /// stores the value and marks the column as a filter. Setting a property to the value it
        /// already holds still raises the flag. For example, setting Quizzes_documentID to 0 adds
        /// "Quizzes.documentID=0 and " to the next query.
        /// </summary>
        public int Quizzes_documentID { get {return _Quizzes.documentID;} set { _Quizzes.documentID = value; Quizzes_documentIDChanged = true;} }
        public bool Quizzes_inactive { get {return _Quizzes.inactive;} set { _Quizzes.inactive = value; Quizzes_inactiveChanged = true;} }
        public int Quizzes_intervalMonths { get {return _Quizzes.intervalMonths;} set { _Quizzes.intervalMonths = value; Quizzes_intervalMonthsChanged = true;} }
        public int Quizzes_passingPercent { get {return _Quizzes.passingPercent;} set { _Quizzes.passingPercent = value; Quizzes_passingPercentChanged = true;} }
        /// <summary>
        /// Quizzes_quizID is an int filter like the others, so setting it to 7 makes the next load
        /// look for exactly that quiz among the joined rows.
        /// </summary>
        public int Quizzes_quizID { get {return _Quizzes.quizID;} set { _Quizzes.quizID = value; Quizzes_quizIDChanged = true;} }
        /// <summary>
        /// Documents properties follow the same pattern as the Quizzes ones. In the filter, bool
        /// properties become 0/1 comparisons, DateTime? and string properties are passed through
        /// DB.fixQuotes before going into the SQL text, and int properties are formatted directly.
        /// </summary>
        public bool Documents_archived { get {return _Documents.archived;} set { _Documents.archived = value; Documents_archivedChanged = true;} }
        public System.Nullable<DateTime> Documents_checkedOutDateTime { get {return _Documents.checkedOutDateTime;} set { _Documents.checkedOutDateTime = value; Documents_checkedOutDateTimeChanged = true;} }
        public string Documents_checkedOutType { get {return _Documents.checkedOutType;} set { _Documents.checkedOutType = value; Documents_checkedOutTypeChanged = true;} }
        public int Documents_checkedOutUserID { get {return _Documents.checkedOutUserID;} set { _Documents.checkedOutUserID = value; Documents_checkedOutUserIDChanged = true;} }
        public int Documents_createdByUserID { get {return _Documents.createdByUserID;} set { _Documents.createdByUserID = value; Documents_createdByUserIDChanged = true;} }
        public int Documents_currentProcessLevel { get {return _Documents.currentProcessLevel;} set { _Documents.currentProcessLevel = value; Documents_currentProcessLevelChanged = true;} }
        public string Documents_dataFilename { get {return _Documents.dataFilename;} set { _Documents.dataFilename = value; Documents_dataFilenameChanged = true;} }
        public string Documents_dataFilenameExt { get {return _Documents.dataFilenameExt;} set { _Documents.dataFilenameExt = value; Documents_dataFilenameExtChanged = true;} }
        public bool Documents_dataIsPopulated { get {return _Documents.dataIsPopulated;} set { _Documents.dataIsPopulated = value; Documents_dataIsPopulatedChanged = true;} }
        /// <summary>
        /// Documents_dataLength is typed as string, so it is filtered through DB.fixQuotes like the
        /// text columns and read back with a string cast rather than as a number.
        /// </summary>
        public string Documents_dataLength { get {return _Documents.dataLength;} set { _Documents.dataLength = value; Documents_dataLengthChanged = true;} }
        public string Documents_dataText { get {return _Documents.dataText;} set { _Documents.dataText = value; Documents_dataTextChanged = true;} }
        public string Documents_dataType { get {return _Documents.dataType;} set { _Documents.dataType = value; Documents_dataTypeChanged = true;} }
        public System.Nullable<DateTime> Documents_dateApproved { get {return _Documents.dateApproved;} set { _Documents.dateApproved = value; Documents_dateApprovedChanged = true;} }
        public System.Nullable<DateTime> Documents_dateArchived { get {return _Documents.dateArchived;} set { _Documents.dateArchived = value; Documents_dateArchivedChanged = true;} }
        public System.Nullable<DateTime> Documents_dateCreated { get {return _Documents.dateCreated;} set { _Documents.dateCreated = value; Documents_dateCreatedChanged = true;} }
        public System.Nullable<DateTime> Documents_dateExpire { get {return _Documents.dateExpire;} set { _Documents.dateExpire = value; Documents_dateExpireChanged = true;} }
        public System.Nullable<DateTime> Documents_dateStateChanged { get {return _Documents.dateStateChanged;} set { _Documents.dateStateChanged = value; Documents_dateStateChangedChanged = true;} }
        public System.Nullable<DateTime> Documents_dateSubmit { get {return _Documents.dateSubmit;} set { _Documents.dateSubmit = value; Documents_dateSubmitChanged = true;} }
        public bool Documents_deleted { get {return _Documents.deleted;} set { _Documents.deleted = value; Documents_deletedChanged = true;} }
        /// <summary>
        /// Documents_documentID and Quizzes_documentID are separate fields on the two entities.
        /// Filtering on either one restricts the join key, and after a successful load both hold
        /// the same value because the join requires them to be equal.
        /// </summary>
        public int Documents_documentID { get {return _Documents.documentID;} set { _Documents.documentID = value; Documents_documentIDChanged = true;} }
        public System.Nullable<DateTime> Documents_effectiveDate { get {return _Documents.effectiveDate;} set { _Documents.effectiveDate = value; Documents_effectiveDateChanged = true;} }
        public bool Documents_inactive { get {return _Documents.inactive;} set { _Documents.inactive = value; Documents_inactiveChanged = true;} }
        public int Documents_internalProcessNumber { get {return _Documents.internalProcessNumber;} set { _Documents.internalProcessNumber = value; Documents_internalProcessNumberChanged = true;} }
        public bool Documents_isJTDeptSpecific { get {return _Documents.isJTDeptSpecific;} set { _Documents.isJTDeptSpecific = value; Documents_isJTDeptSpecificChanged = true;} }
        public bool Documents_isTemplate { get { return _Documents.isTemplate; } set { _Documents.isTemplate = value; Documents_isTemplateChanged = true; } }
        public string Documents_keywords { get {return _Documents.keywords;} set { _Documents.keywords = value; Documents_keywordsChanged = true;} }
        public int Documents_ownerUserID { get {return _Documents.ownerUserID;} set { _Documents.ownerUserID = value; Documents_ownerUserIDChanged = true;} }
        public int Documents_parentDocumentID { get {return _Documents.parentDocumentID;} set { _Documents.parentDocumentID = value; Documents_parentDocumentIDChanged = true;} }
        public System.Nullable<DateTime> Documents_pDFUpdated { get {return _Documents.pDFUpdated;} set { _Documents.pDFUpdated = value; Documents_pDFUpdatedChanged = true;} }
        public int Documents_readInterval { get {return _Documents.readInterval;} set { _Documents.readInterval = value; Documents_readIntervalChanged = true;} }
        public int Documents_refNumInt { get {return _Documents.refNumInt;} set { _Documents.refNumInt = value; Documents_refNumIntChanged = true;} }
        public string Documents_refNumPost { get {return _Documents.refNumPost;} set { _Documents.refNumPost = value; Documents_refNumPostChanged = true;} }
        public string Documents_refNumPre { get {return _Documents.refNumPre;} set { _Documents.refNumPre = value; Documents_refNumPreChanged = true;} }
        public System.Nullable<DateTime> Documents_reminderEmailSent { get {return _Documents.reminderEmailSent;} set { _Documents.reminderEmailSent = value; Documents_reminderEmailSentChanged = true;} }
        public int Documents_reviewInterval { get {return _Documents.reviewInterval;} set { _Documents.reviewInterval = value; Documents_reviewIntervalChanged = true;} }
        public string Documents_status { get {return _Documents.status;} set { _Documents.status = value; Documents_statusChanged = true;} }
        public int Documents_templateID { get {return _Documents.templateID;} set { _Documents.templateID = value; Documents_templateIDChanged = true;} }
        public string Documents_title { get {return _Documents.title;} set { _Documents.title = value; Documents_titleChanged = true;} }
        public bool Documents_updateWord { get {return _Documents.updateWord;} set { _Documents.updateWord = value; Documents_updateWordChanged = true;} }
        public bool Documents_useFileForData { get {return _Documents.useFileForData;} set { _Documents.useFileForData = value; Documents_useFileForDataChanged = true;} }
        public int Documents_version { get {return _Documents.version;} set { _Documents.version = value; Documents_versionChanged = true;} }
        public string Documents_versionChangeSummary { get {return _Documents.versionChangeSummary;} set { _Documents.versionChangeSummary = value; Documents_versionChangeSummaryChanged = true;} }
        public string Documents_viewType { get {return _Documents.viewType;} set { _Documents.viewType = value; Documents_viewTypeChanged = true;} }
        /// <summary>
        /// Only creates the two entities; no flag is raised and no query runs. If loadData is
        /// called on a new instance with no properties set, it therefore queries the whole join.
        /// </summary>
        public Quizzes_Documents_DocumentID() {
            _Quizzes = new EVVOZO.Bll.QuizzesEntity();
            _Documents = new EVVOZO.Bll.DocumentsEntity();
        }
        /// <summary>
        /// Forwards an empty orderByField to loadData(string). The filters still come only from the
        /// raised flags.
        /// </summary>
        public void loadData() { loadData(""); }
        /// <summary>
        /// Converts one raw DataRow value into the boxed form that the caller then casts to the
        /// property type, choosing by a type-name string. In the shown code every caller first
        /// skips DBNull values, so this method only sees real column values.
        /// </summary>
        private object assignVar( object fromValue, string expectedType )
        {
            object toValue = null;
            switch (expectedType)
            {
                case "bool":
                    // The value is true when its text is exactly "1" or equals "true" ignoring
                    // case, and false for any other text. For example, a boxed bool true prints
                    // "True", which lowers to "true" and gives true. An int 1 gives "1", so true.
                    // An int 2 gives false.
                    if (fromValue.ToString() == "1"|| fromValue.ToString().ToLower() == "true") { toValue = true;} else { toValue = false; }
                    break;
                case "DateTime?":
                    // The exact text "0/0/0000 0:00:00 AM" is treated as no date and yields null.
                    // Any other text goes through DateTime.Parse, which uses the current culture
                    // and throws FormatException if the text cannot be parsed. A boxed DateTime
                    // from the row is printed and reparsed in that same culture.
                    if (fromValue.ToString() == "0/0/0000 0:00:00 AM" ) { toValue = null; } else { toValue = DateTime.Parse(fromValue.ToString());}
                    break;
                default:
                    // "int" and "string" both land here, so the value comes back unchanged and the
                    // caller's cast must match the runtime type the data layer produced. Unboxing
                    // with (int) needs a boxed Int32 and (string) needs a String; any other type
                    // throws InvalidCastException.
                    toValue = fromValue;
                    break;
            }       
            return toValue;
        }
        /// <summary>
        /// Builds the WHERE clause from the raised flags, runs the join query and, if at least one
        /// row comes back, copies that row's non-null columns into the entities. When no row
        /// matches, nothing is assigned, and the entities keep the values they held before the
        /// call, including the values set as filters.
        /// </summary>
        public void loadData(string orderByField)
        {
            // Each raised flag appends one "column=value and " fragment, so a non-empty string
            // always ends in "and ". The trim step after the flag checks relies on that suffix.
            string whereStr = "";
            // Integer columns are formatted straight into the text without quotes. For example,
            // Quizzes_documentID = 42 adds "Quizzes.documentID=42 and ".
            if (Quizzes_documentIDChanged) { whereStr += string.Format("Quizzes.documentID={0} and ", _Quizzes.documentID); } 
            // Bool filters are not symmetric: false also matches rows where the column is null,
            // while true matches only 1. For example, Quizzes_inactive = false adds
            // "(Quizzes.inactive=0 or Quizzes.inactive is null) and ", while true adds
            // "Quizzes.inactive=1 and ". Convert.ToInt32 turns the bool into 0 or 1.
            if (Quizzes_inactiveChanged) { if (!_Quizzes.inactive) { whereStr += string.Format("(Quizzes.inactive={0} or Quizzes.inactive is null) and ", Convert.ToInt32(_Quizzes.inactive)); } else { whereStr += string.Format("Quizzes.inactive={0} and ", Convert.ToInt32(_Quizzes.inactive)); } } 
            if (Quizzes_intervalMonthsChanged) { whereStr += string.Format("Quizzes.intervalMonths={0} and ", _Quizzes.intervalMonths); } 
            if (Quizzes_passingPercentChanged) { whereStr += string.Format("Quizzes.passingPercent={0} and ", _Quizzes.passingPercent); } 
            if (Quizzes_quizIDChanged) { whereStr += string.Format("Quizzes.quizID={0} and ", _Quizzes.quizID); } 
            // Documents_archived = false therefore also keeps documents whose archived column was
            // never filled in.
            if (Documents_archivedChanged) { if (!_Documents.archived) { whereStr += string.Format("(Documents.archived={0} or Documents.archived is null) and ", Convert.ToInt32(_Documents.archived)); } else { whereStr += string.Format("Documents.archived={0} and ", Convert.ToInt32(_Documents.archived)); } } 
            // Dates and text go through DB.fixQuotes, and its output is placed after the equals
            // sign as is. The format string adds no quotes of its own, so any quoting the SQL
            // value needs must come from that helper.
            if (Documents_checkedOutDateTimeChanged) { whereStr += string.Format("Documents.checkedOutDateTime={0} and ", DB.fixQuotes(_Documents.checkedOutDateTime)); } 
            if (Documents_checkedOutTypeChanged) { whereStr += string.Format("Documents.checkedOutType={0} and ", DB.fixQuotes(_Documents.checkedOutType)); } 
            if (Documents_checkedOutUserIDChanged) { whereStr += string.Format("Documents.checkedOutUserID={0} and ", _Documents.checkedOutUserID); } 
            if (Documents_createdByUserIDChanged) { whereStr += string.Format("Documents.createdByUserID={0} and ", _Documents.createdByUserID); } 
            if (Documents_currentProcessLevelChanged) { whereStr += string.Format("Documents.currentProcessLevel={0} and ", _Documents.currentProcessLevel); } 
            if (Documents_dataFilenameChanged) { whereStr += string.Format("Documents.dataFilename={0} and ", DB.fixQuotes(_Documents.dataFilename)); } 
            if (Documents_dataFilenameExtChanged) { whereStr += string.Format("Documents.dataFilenameExt={0} and ", DB.fixQuotes(_Documents.dataFilenameExt)); } 
            if (Documents_dataIsPopulatedChanged) { if (!_Documents.dataIsPopulated) { whereStr += string.Format("(Documents.dataIsPopulated={0} or Documents.dataIsPopulated is null) and ", Convert.ToInt32(_Documents.dataIsPopulated)); } else { whereStr += string.Format("Documents.dataIsPopulated={0} and ", Convert.ToInt32(_Documents.dataIsPopulated)); } } 
            if (Documents_dataLengthChanged) { whereStr += string.Format("Documents.dataLength={0} and ", DB.fixQuotes(_Documents.dataLength)); } 
            if (Documents_dataTextChanged) { whereStr += string.Format("Documents.dataText={0} and ", DB.fixQuotes(_Documents.dataText)); } 
            if (Documents_dataTypeChanged) { whereStr += string.Format("Documents.dataType={0} and ", DB.fixQuotes(_Documents.dataType)); } 
            if (Documents_dateApprovedChanged) { whereStr += string.Format("Documents.dateApproved={0} and ", DB.fixQuotes(_Documents.dateApproved)); } 
            if (Documents_dateArchivedChanged) { whereStr += string.Format("Documents.dateArchived={0} and ", DB.fixQuotes(_Documents.dateArchived)); } 
            if (Documents_dateCreatedChanged) { whereStr += string.Format("Documents.dateCreated={0} and ", DB.fixQuotes(_Documents.dateCreated)); } 
            if (Documents_dateExpireChanged) { whereStr += string.Format("Documents.dateExpire={0} and ", DB.fixQuotes(_Documents.dateExpire)); } 
            if (Documents_dateStateChangedChanged) { whereStr += string.Format("Documents.dateStateChanged={0} and ", DB.fixQuotes(_Documents.dateStateChanged)); } 
            if (Documents_dateSubmitChanged) { whereStr += string.Format("Documents.dateSubmit={0} and ", DB.fixQuotes(_Documents.dateSubmit)); } 
            // The deleted filter uses the same false-or-null rule, so filtering on deleted = false
            // keeps rows whose deleted column is null.
            if (Documents_deletedChanged) { if (!_Documents.deleted) { whereStr += string.Format("(Documents.deleted={0} or Documents.deleted is null) and ", Convert.ToInt32(_Documents.deleted)); } else { whereStr += string.Format("Documents.deleted={0} and ", Convert.ToInt32(_Documents.deleted)); } } 
            // Filtering on Documents_documentID selects by document, and through the join by the
            // quizzes attached to that document.
            if (Documents_documentIDChanged) { whereStr += string.Format("Documents.documentID={0} and ", _Documents.documentID); } 
            if (Documents_effectiveDateChanged) { whereStr += string.Format("Documents.effectiveDate={0} and ", DB.fixQuotes(_Documents.effectiveDate)); } 
            if (Documents_inactiveChanged) { if (!_Documents.inactive) { whereStr += string.Format("(Documents.inactive={0} or Documents.inactive is null) and ", Convert.ToInt32(_Documents.inactive)); } else { whereStr += string.Format("Documents.inactive={0} and ", Convert.ToInt32(_Documents.inactive)); } } 
            if (Documents_internalProcessNumberChanged) { whereStr += string.Format("Documents.internalProcessNumber={0} and ", _Documents.internalProcessNumber); } 
            if (Documents_isJTDeptSpecificChanged) { if (!_Documents.isJTDeptSpecific) { whereStr += string.Format("(Documents.isJTDeptSpecific={0} or Documents.isJTDeptSpecific is null) and ", Convert.ToInt32(_Documents.isJTDeptSpecific)); } else { whereStr += string.Format("Documents.isJTDeptSpecific={0} and ", Convert.ToInt32(_Documents.isJTDeptSpecific)); } } 
            if (Documents_isTemplateChanged) { if (!_Documents.isTemplate) { whereStr += string.Format("(Documents.isTemplate={0} or Documents.isTemplate is null) and ", Convert.ToInt32(_Documents.isTemplate)); } else { whereStr += string.Format("Documents.isTemplate={0} and ", Convert.ToInt32(_Documents.isTemplate)); } }
            if (Documents_keywordsChanged) { whereStr += string.Format("Documents.keywords={0} and ", DB.fixQuotes(_Documents.keywords)); } 
            if (Documents_ownerUserIDChanged) { whereStr += string.Format("Documents.ownerUserID={0} and ", _Documents.ownerUserID); } 
            if (Documents_parentDocumentIDChanged) { whereStr += string.Format("Documents.parentDocumentID={0} and ", _Documents.parentDocumentID); } 
            if (Documents_pDFUpdatedChanged) { whereStr += string.Format("Documents.pDFUpdated={0} and ", DB.fixQuotes(_Documents.pDFUpdated)); } 
            if (Documents_readIntervalChanged) { whereStr += string.Format("Documents.readInterval={0} and ", _Documents.readInterval); } 
            if (Documents_refNumIntChanged) { whereStr += string.Format("Documents.refNumInt={0} and ", _Documents.refNumInt); } 
            if (Documents_refNumPostChanged) { whereStr += string.Format("Documents.refNumPost={0} and ", DB.fixQuotes(_Documents.refNumPost)); } 
            if (Documents_refNumPreChanged) { whereStr += string.Format("Documents.refNumPre={0} and ", DB.fixQuotes(_Documents.refNumPre)); } 
            if (Documents_reminderEmailSentChanged) { whereStr += string.Format("Documents.reminderEmailSent={0} and ", DB.fixQuotes(_Documents.reminderEmailSent)); } 
            if (Documents_reviewIntervalChanged) { whereStr += string.Format("Documents.reviewInterval={0} and ", _Documents.reviewInterval); } 
            if (Documents_statusChanged) { whereStr += string.Format("Documents.status={0} and ", DB.fixQuotes(_Documents.status)); } 
            if (Documents_templateIDChanged) { whereStr += string.Format("Documents.templateID={0} and ", _Documents.templateID); } 
            if (Documents_titleChanged) { whereStr += string.Format("Documents.title={0} and ", DB.fixQuotes(_Documents.title)); } 
            if (Documents_updateWordChanged) { if (!_Documents.updateWord) { whereStr += string.Format("(Documents.updateWord={0} or Documents.updateWord is null) and ", Convert.ToInt32(_Documents.updateWord)); } else { whereStr += string.Format("Documents.updateWord={0} and ", Convert.ToInt32(_Documents.updateWord)); } } 
            if (Documents_useFileForDataChanged) { if (!_Documents.useFileForData) { whereStr += string.Format("(Documents.useFileForData={0} or Documents.useFileForData is null) and ", Convert.ToInt32(_Documents.useFileForData)); } else { whereStr += string.Format("Documents.useFileForData={0} and ", Convert.ToInt32(_Documents.useFileForData)); } } 
            if (Documents_versionChanged) { whereStr += string.Format("Documents.version={0} and ", _Documents.version); } 
            if (Documents_versionChangeSummaryChanged) { whereStr += string.Format("Documents.versionChangeSummary={0} and ", DB.fixQuotes(_Documents.versionChangeSummary)); } 
            // This is the last fragment; the order of the checks only decides the order of the
            // conditions, since they are all joined by "and".
            if (Documents_viewTypeChanged) { whereStr += string.Format("Documents.viewType={0} and ", DB.fixQuotes(_Documents.viewType)); } 

            // Removes the trailing "and " (4 characters) and puts " where " in front. For example,
            // "Quizzes.quizID=7 and " (21 characters) becomes "Quizzes.quizID=7 ", giving " where
            // Quizzes.quizID=7 ". With no flags raised the string is empty, the test fails, and
            // the query runs with no WHERE, returning every joined pair. Every fragment is longer
            // than 4 characters, so any single raised flag passes the test.
            if (whereStr.Length > 4) { whereStr = " where " + whereStr.Substring(0, whereStr.Length - 4); }
            // Each column is aliased as Table_column, so both tables' documentID, inactive and
            // other shared names can sit in one row without clashing. The copy step reads these
            // aliases, so renaming one here requires renaming it there too. The inner join keeps
            // only quizzes whose document row exists, and the filter text goes in at {0}.
            string sqlStr = string.Format("select Quizzes.documentID as Quizzes_documentID,Quizzes.inactive as Quizzes_inactive,Quizzes.intervalMonths as Quizzes_intervalMonths,Quizzes.passingPercent as Quizzes_passingPercent,Quizzes.quizID as Quizzes_quizID,Documents.archived as Documents_archived,Documents.checkedOutDateTime as Documents_checkedOutDateTime,Documents.checkedOutType as Documents_checkedOutType,Documents.checkedOutUserID as Documents_checkedOutUserID,Documents.createdByUserID as Documents_createdByUserID,Documents.currentProcessLevel as Documents_currentProcessLevel,Documents.dataFilename as Documents_dataFilename,Documents.dataFilenameExt as Documents_dataFilenameExt,Documents.dataIsPopulated as Documents_dataIsPopulated,Documents.dataLength as Documents_dataLength,Documents.dataText as Documents_dataText,Documents.dataType as Documents_dataType,Documents.dateApproved as Documents_dateApproved,Documents.dateArchived as Documents_dateArchived,Documents.dateCreated as Documents_dateCreated,Documents.dateExpire as Documents_dateExpire,Documents.dateStateChanged as Documents_dateStateChanged,Documents.dateSubmit as Documents_dateSubmit,Documents.deleted as Documents_deleted,Documents.documentID as Documents_documentID,Documents.effectiveDate as Documents_effectiveDate,Documents.inactive as Documents_inactive,Documents.internalProcessNumber as Documents_internalProcessNumber,Documents.isJTDeptSpecific as Documents_isJTDeptSpecific,Documents.isTemplate as Documents_isTemplate,Documents.keywords as Documents_keywords,Documents.ownerUserID as Documents_ownerUserID,Documents.parentDocumentID as Documents_parentDocumentID,Documents.pDFUpdated as Documents_pDFUpdated,Documents.readInterval as Documents_readInterval,Documents.refNumInt as Documents_refNumInt,Documents.refNumPost as Documents_refNumPost,Documents.refNumPre as Documents_refNumPre,Documents.reminderEmailSent as Documents_reminderEmailSent,Documents.reviewInterval as Documents_reviewInterval,Documents.status as Documents_status,Documents.templateID as Documents_templateID,Documents.title as Documents_title,Documents.updateWord as Documents_updateWord,Documents.useFileForData as Documents_useFileForData,Documents.version as Documents_version,Documents.versionChangeSummary as Documents_versionChangeSummary,Documents.viewType as Documents_viewType from Quizzes inner join Documents on Quizzes.DocumentID = Documents.DocumentID {0}", whereStr);
            // The lookups that follow read a table named "ds" from the returned DataSet, so this
            // call must produce a table with that name.
            System.Data.DataSet ds = DB.getDataSet(sqlStr);
            // Only row 0 is read. If the filters match several rows, the others are ignored, and
            // the query text has no ordering clause to decide which row comes first.
            if (ds.Tables["ds"].Rows.Count > 0) {
                // Each column is copied only when it is not DBNull. A null column leaves the
                // entity field at its previous value instead of resetting it, so a reused instance
                // can keep a value from an earlier load or from a filter. Values are written to
                // the entity fields directly, bypassing the setters, so no flag is raised and the
                // next query's filters stay as the caller left them.
                if (ds.Tables["ds"].Rows[0]["Quizzes_documentID"] != System.DBNull.Value) { _Quizzes.documentID = (int)assignVar(ds.Tables["ds"].Rows[0]["Quizzes_documentID"], "int");}
                // Bool columns go through assignVar's "bool" branch, so a bit read as a boxed bool
                // or as 0/1 both come out right.
                if (ds.Tables["ds"].Rows[0]["Quizzes_inactive"] != System.DBNull.Value) { _Quizzes.inactive = (bool)assignVar(ds.Tables["ds"].Rows[0]["Quizzes_inactive"], "bool");}
                if (ds.Tables["ds"].Rows[0]["Quizzes_intervalMonths"] != System.DBNull.Value) { _Quizzes.intervalMonths = (int)assignVar(ds.Tables["ds"].Rows[0]["Quizzes_intervalMonths"], "int");}
                if (ds.Tables["ds"].Rows[0]["Quizzes_passingPercent"] != System.DBNull.Value) { _Quizzes.passingPercent = (int)assignVar(ds.Tables["ds"].Rows[0]["Quizzes_passingPercent"], "int");}
                if (ds.Tables["ds"].Rows[0]["Quizzes_quizID"] != System.DBNull.Value) { _Quizzes.quizID = (int)assignVar(ds.Tables["ds"].Rows[0]["Quizzes_quizID"], "int");}
                if (ds.Tables["ds"].Rows[0]["Documents_archived"] != System.DBNull.Value) { _Documents.archived = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_archived"], "bool");}
                // Date columns go through assignVar's "DateTime?" branch, which reparses the
                // value's text. The cast to DateTime? accepts both the parsed DateTime and the
                // null that the sentinel text produces.
                if (ds.Tables["ds"].Rows[0]["Documents_checkedOutDateTime"] != System.DBNull.Value) {_Documents.checkedOutDateTime = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_checkedOutDateTime"], "DateTime?");}
                // String columns take assignVar's default branch and are cast as they are, so the
                // column must come back as text.
                if (ds.Tables["ds"].Rows[0]["Documents_checkedOutType"] != System.DBNull.Value) { _Documents.checkedOutType = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_checkedOutType"], "string");}
                if (ds.Tables["ds"].Rows[0]["Documents_checkedOutUserID"] != System.DBNull.Value) { _Documents.checkedOutUserID = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_checkedOutUserID"], "int");}
                if (ds.Tables["ds"].Rows[0]["Documents_createdByUserID"] != System.DBNull.Value) { _Documents.createdByUserID = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_createdByUserID"], "int");}
                if (ds.Tables["ds"].Rows[0]["Documents_currentProcessLevel"] != System.DBNull.Value) { _Documents.currentProcessLevel = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_currentProcessLevel"], "int");}
                if (ds.Tables["ds"].Rows[0]["Documents_dataFilename"] != System.DBNull.Value) { _Documents.dataFilename = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataFilename"], "string");}
                if (ds.Tables["ds"].Rows[0]["Documents_dataFilenameExt"] != System.DBNull.Value) { _Documents.dataFilenameExt = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataFilenameExt"], "string");}
                if (ds.Tables["ds"].Rows[0]["Documents_dataIsPopulated"] != System.DBNull.Value) { _Documents.dataIsPopulated = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataIsPopulated"], "bool");}
                // dataLength is cast to string here, matching its string property, so the column
                // must arrive as text rather than as a number for this cast to succeed.
                if (ds.Tables["ds"].Rows[0]["Documents_dataLength"] != System.DBNull.Value) { _Documents.dataLength = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataLength"], "string");}
                if (ds.Tables["ds"].Rows[0]["Documents_dataText"] != System.DBNull.Value) { _Documents.dataText = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataText"], "string");}
                if (ds.Tables["ds"].Rows[0]["Documents_dataType"] != System.DBNull.Value) { _Documents.dataType = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataType"], "string");}
                if (ds.Tables["ds"].Rows[0]["Documents_dateApproved"] != System.DBNull.Value) {_Documents.dateApproved = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateApproved"], "DateTime?");}
                if (ds.Tables["ds"].Rows[0]["Documents_dateArchived"] != System.DBNull.Value) {_Documents.dateArchived = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateArchived"], "DateTime?");}
                if (ds.Tables["ds"].Rows[0]["Documents_dateCreated"] != System.DBNull.Value) {_Documents.dateCreated = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateCreated"], "DateTime?");}
                if (ds.Tables["ds"].Rows[0]["Documents_dateExpire"] != System.DBNull.Value) {_Documents.dateExpire = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateExpire"], "DateTime?");}
                if (ds.Tables["ds"].Rows[0]["Documents_dateStateChanged"] != System.DBNull.Value) {_Documents.dateStateChanged = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateStateChanged"], "DateTime?");}
                if (ds.Tables["ds"].Rows[0]["Documents_dateSubmit"] != System.DBNull.Value) {_Documents.dateSubmit = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateSubmit"], "DateTime?");}
                if (ds.Tables["ds"].Rows[0]["Documents_deleted"] != System.DBNull.Value) { _Documents.deleted = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_deleted"], "bool");}
                // After a load this equals Quizzes_documentID from the same row, because of the
                // join condition.
                if (ds.Tables["ds"].Rows[0]["Documents_documentID"] != System.DBNull.Value) { _Documents.documentID = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_documentID"], "int");}
                if (ds.Tables["ds"].Rows[0]["Documents_effectiveDate"] != System.DBNull.Value) {_Documents.effectiveDate = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_effectiveDate"], "DateTime?");}
                if (ds.Tables["ds"].Rows[0]["Documents_inactive"] != System.DBNull.Value) { _Documents.inactive = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_inactive"], "bool");}
                if (ds.Tables["ds"].Rows[0]["Documents_internalProcessNumber"] != System.DBNull.Value) { _Documents.internalProcessNumber = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_internalProcessNumber"], "int");}
                if (ds.Tables["ds"].Rows[0]["Documents_isJTDeptSpecific"] != System.DBNull.Value) { _Documents.isJTDeptSpecific = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_isJTDeptSpecific"], "bool");}
                // isTemplate is read like the other bool columns, true only for "1" or "true".
                if (ds.Tables["ds"].Rows[0]["Documents_isTemplate"] != System.DBNull.Value) { _Documents.isTemplate = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_isTemplate"], "bool"); }
                if (ds.Tables["ds"].Rows[0]["Documents_keywords"] != System.DBNull.Value) { _Documents.keywords = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_keywords"], "string");}
                if (ds.Tables["ds"].Rows[0]["Documents_ownerUserID"] != System.DBNull.Value) { _Documents.ownerUserID = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_ownerUserID"], "int");}
                if (ds.Tables["ds"].Rows[0]["Documents_parentDocumentID"] != System.DBNull.Value) { _Documents.parentDocumentID = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_parentDocumentID"], "int");}
                if (ds.Tables["ds"].Rows[0]["Documents_pDFUpdated"] != System.DBNull.Value) {_Documents.pDFUpdated = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_pDFUpdated"], "DateTime?");}
                if (ds.Tables["ds"].Rows[0]["Documents_readInterval"] != System.DBNull.Value) { _Documents.readInterval = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_readInterval"], "int");}
                if (ds.Tables["ds"].Rows[0]["Documents_refNumInt"] != System.DBNull.Value) { _Documents.refNumInt = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_refNumInt"], "int");}
                if (ds.Tables["ds"].Rows[0]["Documents_refNumPost"] != System.DBNull.Value) { _Documents.refNumPost = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_refNumPost"], "string");}
                if (ds.Tables["ds"].Rows[0]["Documents_refNumPre"] != System.DBNull.Value) { _Documents.refNumPre = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_refNumPre"], "string");}
                if (ds.Tables["ds"].Rows[0]["Documents_reminderEmailSent"] != System.DBNull.Value) {_Documents.reminderEmailSent = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_reminderEmailSent"], "DateTime?");}
                if (ds.Tables["ds"].Rows[0]["Documents_reviewInterval"] != System.DBNull.Value) { _Documents.reviewInterval = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_reviewInterval"], "int");}
                if (ds.Tables["ds"].Rows[0]["Documents_status"] != System.DBNull.Value) { _Documents.status = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_status"], "string");}
                if (ds.Tables["ds"].Rows[0]["Documents_templateID"] != System.DBNull.Value) { _Documents.templateID = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_templateID"], "int");}
                if (ds.Tables["ds"].Rows[0]["Documents_title"] != System.DBNull.Value) { _Documents.title = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_title"], "string");}
                if (ds.Tables["ds"].Rows[0]["Documents_updateWord"] != System.DBNull.Value) { _Documents.updateWord = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_updateWord"], "bool");}
                if (ds.Tables["ds"].Rows[0]["Documents_useFileForData"] != System.DBNull.Value) { _Documents.useFileForData = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_useFileForData"], "bool");}
                if (ds.Tables["ds"].Rows[0]["Documents_version"] != System.DBNull.Value) { _Documents.version = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_version"], "int");}
                if (ds.Tables["ds"].Rows[0]["Documents_versionChangeSummary"] != System.DBNull.Value) { _Documents.versionChangeSummary = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_versionChangeSummary"], "string");}
                if (ds.Tables["ds"].Rows[0]["Documents_viewType"] != System.DBNull.Value) { _Documents.viewType = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_viewType"], "string");}
            }
        }



        /// <summary>
        /// Returns the live entity, not a copy. Later loadData calls change the object the caller
        /// holds, and the caller's changes to it show through the properties without raising any
        /// filter flag.
        /// </summary>
        public EVVOZO.Bll.DocumentsEntity getDocumentsObject() { return _Documents; }
        /// <summary>
        /// Returns the live Quizzes entity with the same sharing as the Documents one: a load
        /// updates it in place, and edits made through it raise no flag.
        /// </summary>
        public EVVOZO.Bll.QuizzesEntity getQuizzesObject() { return _Quizzes; }
    }
}
