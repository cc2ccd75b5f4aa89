/*
 * Loads one joined row of the xDocumentsUsers and Documents tables into two entity objects, using
 * whichever values a caller has set as equality filters. Each public property writes to a field of
 * _xDocumentsUsers or _Documents and raises a matching Changed flag. loadData turns every raised
 * flag into a WHERE condition, runs a single inner-join SELECT through DB.getDataSet, and copies
 * the first returned row back into the same two entities through assignVar. Callers set the filter
 * properties first, call loadData, and then read the result through the properties or the two
 * get...Object methods. The flags are never cleared, so on one instance the filters carry over
 * into every later load.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;

namespace EVVOZO.Dal
{
    /// <summary>
    /// The two entity fields are the whole data state. Each property name carries a table prefix
    /// that matches a column alias in the SELECT, and that match is how each loaded value reaches
    /// the right entity field.
    /// </summary>
    public class xDocumentsUsers_Documents_DocumentID
    {
        #region Variable Declarations

        // track which fields were set inside this object so only those filter the query.
		private bool xDocumentsUsers_commentsChanged, xDocumentsUsers_documentIDChanged, xDocumentsUsers_gradeChanged, xDocumentsUsers_internalProcessNumberChanged, xDocumentsUsers_isAcceptedChanged, xDocumentsUsers_isStickyChanged, xDocumentsUsers_occuredDateTimeChanged, xDocumentsUsers_processLevelChanged, xDocumentsUsers_typeChanged, xDocumentsUsers_userIDChanged, xDocumentsUsers_userRevisedChanged;
/// <summary>
/// One flag for each Documents_ property below, in the same pattern as the xDocumentsUsers flags.
/// All flags start false and only the setters raise them. Nothing in this class lowers a flag, so
/// once a property is assigned it filters every later loadData on this instance.
/// </summary>
private bool Documents_archivedChanged, Documents_checkedOutDateTimeChanged, Documents_checkedOutTypeChanged, Documents_checkedOutUserIDChanged, Documents_createdByUserIDChanged, Documents_currentProcessLevelChanged, Documents_dataFilenameChanged, Documents_dataFilenameExtChanged, Documents_dataIsPopulatedChanged, Documents_dataLengthChanged, Documents_dataTextChanged, Documents_dataTypeChanged, Documents_dateApprovedChanged, Documents_dateArchivedChanged, Documents_dateCreatedChanged, Documents_dateExpireChanged, Documents_dateStateChangedChanged, Documents_dateSubmitChanged, Documents_deletedChanged, Documents_documentIDChanged, Documents_effectiveDateChanged, Documents_inactiveChanged, Documents_internalProcessNumberChanged, Documents_isJTDeptSpecificChanged, Documents_isTemplateChanged, Documents_keywordsChanged, Documents_ownerUserIDChanged, Documents_parentDocumentIDChanged, Documents_pDFUpdatedChanged, Documents_readIntervalChanged, Documents_refNumIntChanged, Documents_refNumPostChanged, Documents_refNumPreChanged, Documents_reminderEmailSentChanged, Documents_reviewIntervalChanged, Documents_statusChanged, Documents_templateIDChanged, Documents_titleChanged, Documents_updateWordChanged, Documents_useFileForDataChanged, Documents_versionChanged, Documents_versionChangeSummaryChanged, Documents_viewTypeChanged;

        // class and member variable declaration for the xDocumentsUsers database table
		private EVVOZO.Bll.xDocumentsUsersEntity _xDocumentsUsers;

		// class and member variable declaration for the Documents database table
		private EVVOZO.Bll.DocumentsEntity _Documents;

		#endregion

		#region Property Definitions

		 /// <summary>
		 /// The setter stores into the entity and raises the flag even when the new value equals
		 /// the current one. Assigning null or an empty string therefore still adds a comments
		 /// condition. The getter reads the entity directly and ignores the flag.
		 /// </summary>
		 public string xDocumentsUsers_comments
        {
            get { return _xDocumentsUsers.comments; }
            set { _xDocumentsUsers.comments = value; xDocumentsUsers_commentsChanged = true; }
        }
		 /// <summary>
		 /// There is no sentinel value that means "not set", only the flag. Assigning 0 here adds
		 /// xDocumentsUsers.documentID=0 to the filter.
		 /// </summary>
		 public int xDocumentsUsers_documentID
        {
            get { return _xDocumentsUsers.documentID; }
            set { _xDocumentsUsers.documentID = value; xDocumentsUsers_documentIDChanged = true; }
        }
		 public int xDocumentsUsers_grade
        {
            get { return _xDocumentsUsers.grade; }
            set { _xDocumentsUsers.grade = value; xDocumentsUsers_gradeChanged = true; }
        }
		 public int xDocumentsUsers_internalProcessNumber
        {
            get { return _xDocumentsUsers.internalProcessNumber; }
            set { _xDocumentsUsers.internalProcessNumber = value; xDocumentsUsers_internalProcessNumberChanged = true; }
        }
		 /// <summary>
		 /// A bool filter set to false matches rows holding 0 or NULL, while true matches only rows
		 /// holding 1 (see the bool branches in loadData).
		 /// </summary>
		 public bool xDocumentsUsers_isAccepted
        {
            get { return _xDocumentsUsers.isAccepted; }
            set { _xDocumentsUsers.isAccepted = value; xDocumentsUsers_isAcceptedChanged = true; }
        }
		 public bool xDocumentsUsers_isSticky
        {
            get { return _xDocumentsUsers.isSticky; }
            set { _xDocumentsUsers.isSticky = value; xDocumentsUsers_isStickyChanged = true; }
        }
		 /// <summary>
		 /// After a load this is null if the column held the exact text that assignVar maps to
		 /// null. If the column was NULL, it keeps whatever value it had before the load.
		 /// </summary>
		 public DateTime? xDocumentsUsers_occuredDateTime
        {
            get { return _xDocumentsUsers.occuredDateTime; }
            set { _xDocumentsUsers.occuredDateTime = value; xDocumentsUsers_occuredDateTimeChanged = true; }
        }
		 /// <summary>
		 /// Setting 0 here is a real filter for processLevel=0, not a way to clear one. Because
		 /// flags are never lowered, a new instance is the only way to drop a filter.
		 /// </summary>
		 public int xDocumentsUsers_processLevel
        {
            get { return _xDocumentsUsers.processLevel; }
            set { _xDocumentsUsers.processLevel = value; xDocumentsUsers_processLevelChanged = true; }
        }
		 public string xDocumentsUsers_type
        {
            get { return _xDocumentsUsers.type; }
            set { _xDocumentsUsers.type = value; xDocumentsUsers_typeChanged = true; }
        }
		 public int xDocumentsUsers_userID
        {
            get { return _xDocumentsUsers.userID; }
            set { _xDocumentsUsers.userID = value; xDocumentsUsers_userIDChanged = true; }
        }
		 public int xDocumentsUsers_userRevised
        {
            get { return _xDocumentsUsers.userRevised; }
            set { _xDocumentsUsers.userRevised = value; xDocumentsUsers_userRevisedChanged = true; }
        }
		 public bool Documents_archived
        {
            get { return _Documents.archived; }
            set { _Documents.archived = value; Documents_archivedChanged = true; }
        }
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
		 /// This is typed as string, so its filter goes through DB.fixQuotes like the other strings
		 /// rather than being formatted directly like the int properties. Its load line also casts
		 /// to string.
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
		 /// Both tables expose a documentID, and the join makes them equal on every returned row.
		 /// Setting either this or xDocumentsUsers_documentID narrows the query to the same
		 /// document. Setting both to different values returns no rows, and the entities stay as
		 /// they were.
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
		 /// Last of the properties. Each column has four matching parts: a flag in the
		 /// declarations, an if in the WHERE builder, an alias in the SELECT and a copy line in the
		 /// row read. When a column is added or renamed, all four must change together.
		 /// </summary>
		 public string Documents_viewType
        {
            get { return _Documents.viewType; }
            set { _Documents.viewType = value; Documents_viewTypeChanged = true; }
        }

		#endregion

        #region Constructor

        /// <summary>
        /// Both entities must exist before any property is touched, because every getter and setter
        /// dereferences them. All flags start false, so a fresh instance loads with no WHERE clause
        /// at all.
        /// </summary>
        public xDocumentsUsers_Documents_DocumentID() 
		{
            // object instantiation that is referenced inside this object
			_xDocumentsUsers = new EVVOZO.Bll.xDocumentsUsersEntity();
_Documents = new EVVOZO.Bll.DocumentsEntity();

		}
		/// <summary>
		/// The empty string fails the IsNullOrEmpty check in loadData(string), so no ORDER BY is
		/// appended. Which row counts as first is then left to the database, because SQL gives no
		/// fixed row order without ORDER BY.
		/// </summary>
		public void loadData()
        {
            loadData("");
        }

        // convert the value to the type named by the second parameter ... used inside loadData methods
        private object assignVar(object fromValue, string expectedType)
        {
            // Every branch below overwrites this. Null comes back only from the DateTime? branch,
            // or from the default branch if fromValue itself is null.
            object toValue = null;
            // Only "bool" and "DateTime?" convert anything. loadData also passes "string" and
            // "int", and these fall to default and return the value unchanged. The caller's cast
            // must therefore match the column's runtime type exactly: unboxing with (int) throws
            // InvalidCastException if the value arrives boxed as a long or a short.
            switch (expectedType)
            {
                // Case labels are exact, case-sensitive strings. A caller passing "Bool", or
                // "DateTime" without the question mark, falls to default and gets the raw value
                // back.
                case "bool":
                    // The match is on text. A numeric 1 (ToString gives "1"), the strings "true"
                    // or "TRUE", and a boxed bool true (ToString gives "True") all give true. 0,
                    // "yes", "2" and anything else give false. A null fromValue would throw at
                    // ToString; loadData checks for DBNull before calling, so only real values
                    // arrive here.
                    if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true") 
                        toValue = true;
                    else
                        toValue = false;
                    break;
                case "DateTime?":
                    // Only this exact text becomes null. Any other value, including an already
                    // boxed DateTime, is turned into text and parsed back with DateTime.Parse
                    // under the current culture, which throws FormatException for text that is not
                    // a date. The round trip through the default ToString drops fractional
                    // seconds: 10:15:30.250 comes back as 10:15:30.
                    if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
                        toValue = null;
                    else
                        toValue = DateTime.Parse(fromValue.ToString());
                    break;
                default:
                    // Strings and ints pass through here untouched, so their type is whatever the
                    // data provider put in the DataRow.
                    toValue = fromValue;
                    break;
            }
            return toValue;
        }

   		/// <summary>
   		/// Builds the query from the raised flags, runs it, and copies the first row into both
   		/// entities. orderByField is appended as given after ORDER BY, so it must be a valid column
   		/// expression for this join, such as Documents.dateCreated desc.
   		/// </summary>
   		public void loadData(string orderByField)
        {
            // Collects one condition per raised flag, each ending in " and ". The order of the if
            // statements only fixes the order of the conditions in the text; it has no effect on
            // which rows match.
            string whereClause = "";
// where clause from the xDocumentsUsers database table.
if (xDocumentsUsers_commentsChanged) { whereClause +=  string.Format("xDocumentsUsers.comments={0} and ",DB.fixQuotes(_xDocumentsUsers.comments));}
// Integer filters are formatted straight into the text without quoting. String and date filters
// instead pass through DB.fixQuotes, and its result is placed as it is after the equals sign.
if (xDocumentsUsers_documentIDChanged) { whereClause +=  string.Format("xDocumentsUsers.documentID={0} and ",_xDocumentsUsers.documentID);}
if (xDocumentsUsers_gradeChanged) { whereClause +=  string.Format("xDocumentsUsers.grade={0} and ",_xDocumentsUsers.grade);}
if (xDocumentsUsers_internalProcessNumberChanged) { whereClause +=  string.Format("xDocumentsUsers.internalProcessNumber={0} and ",_xDocumentsUsers.internalProcessNumber);}
// Bool filters compare against 0 or 1 from Convert.ToInt32. False also matches NULL, so rows that
// were never written count as false, while true needs an explicit 1. For isAccepted set to false
// this adds "(xDocumentsUsers.isAccepted=0 or xDocumentsUsers.isAccepted is null) and ". The
// parentheses keep the "or" from escaping the chain of "and" conditions.
if (xDocumentsUsers_isAcceptedChanged) {if (!_xDocumentsUsers.isAccepted) {whereClause +=  string.Format("(xDocumentsUsers.isAccepted={0} or xDocumentsUsers.isAccepted is null) and ",Convert.ToInt32(_xDocumentsUsers.isAccepted));} else {whereClause +=  string.Format("xDocumentsUsers.isAccepted={0} and ",Convert.ToInt32(_xDocumentsUsers.isAccepted));}}
if (xDocumentsUsers_isStickyChanged) {if (!_xDocumentsUsers.isSticky) {whereClause +=  string.Format("(xDocumentsUsers.isSticky={0} or xDocumentsUsers.isSticky is null) and ",Convert.ToInt32(_xDocumentsUsers.isSticky));} else {whereClause +=  string.Format("xDocumentsUsers.isSticky={0} and ",Convert.ToInt32(_xDocumentsUsers.isSticky));}}
// Nullable dates go to DB.fixQuotes as DateTime? values. If the property was set to null, null is
// what is passed; the condition is not skipped.
if (xDocumentsUsers_occuredDateTimeChanged) { whereClause +=  string.Format("xDocumentsUsers.occuredDateTime={0} and ",DB.fixQuotes(_xDocumentsUsers.occuredDateTime));}
if (xDocumentsUsers_processLevelChanged) { whereClause +=  string.Format("xDocumentsUsers.processLevel={0} and ",_xDocumentsUsers.processLevel);}
if (xDocumentsUsers_typeChanged) { whereClause +=  string.Format("xDocumentsUsers.type={0} and ",DB.fixQuotes(_xDocumentsUsers.type));}
if (xDocumentsUsers_userIDChanged) { whereClause +=  string.Format("xDocumentsUsers.userID={0} and ",_xDocumentsUsers.userID);}
// This is the last xDocumentsUsers condition. The Documents conditions continue in the same
// string, so filters on both tables are combined with "and" and apply together to each joined row.
if (xDocumentsUsers_userRevisedChanged) { whereClause +=  string.Format("xDocumentsUsers.userRevised={0} and ",_xDocumentsUsers.userRevised);}

// where clause from the Documents database table.
if (Documents_archivedChanged) {if (!_Documents.archived) {whereClause +=  string.Format("(Documents.archived={0} or Documents.archived is null) and ",Convert.ToInt32(_Documents.archived));} else {whereClause +=  string.Format("Documents.archived={0} and ",Convert.ToInt32(_Documents.archived));}}
if (Documents_checkedOutDateTimeChanged) { whereClause +=  string.Format("Documents.checkedOutDateTime={0} and ",DB.fixQuotes(_Documents.checkedOutDateTime));}
if (Documents_checkedOutTypeChanged) { whereClause +=  string.Format("Documents.checkedOutType={0} and ",DB.fixQuotes(_Documents.checkedOutType));}
if (Documents_checkedOutUserIDChanged) { whereClause +=  string.Format("Documents.checkedOutUserID={0} and ",_Documents.checkedOutUserID);}
if (Documents_createdByUserIDChanged) { whereClause +=  string.Format("Documents.createdByUserID={0} and ",_Documents.createdByUserID);}
if (Documents_currentProcessLevelChanged) { whereClause +=  string.Format("Documents.currentProcessLevel={0} and ",_Documents.currentProcessLevel);}
if (Documents_dataFilenameChanged) { whereClause +=  string.Format("Documents.dataFilename={0} and ",DB.fixQuotes(_Documents.dataFilename));}
if (Documents_dataFilenameExtChanged) { whereClause +=  string.Format("Documents.dataFilenameExt={0} and ",DB.fixQuotes(_Documents.dataFilenameExt));}
if (Documents_dataIsPopulatedChanged) {if (!_Documents.dataIsPopulated) {whereClause +=  string.Format("(Documents.dataIsPopulated={0} or Documents.dataIsPopulated is null) and ",Convert.ToInt32(_Documents.dataIsPopulated));} else {whereClause +=  string.Format("Documents.dataIsPopulated={0} and ",Convert.ToInt32(_Documents.dataIsPopulated));}}
if (Documents_dataLengthChanged) { whereClause +=  string.Format("Documents.dataLength={0} and ",DB.fixQuotes(_Documents.dataLength));}
if (Documents_dataTextChanged) { whereClause +=  string.Format("Documents.dataText={0} and ",DB.fixQuotes(_Documents.dataText));}
if (Documents_dataTypeChanged) { whereClause +=  string.Format("Documents.dataType={0} and ",DB.fixQuotes(_Documents.dataType));}
if (Documents_dateApprovedChanged) { whereClause +=  string.Format("Documents.dateApproved={0} and ",DB.fixQuotes(_Documents.dateApproved));}
if (Documents_dateArchivedChanged) { whereClause +=  string.Format("Documents.dateArchived={0} and ",DB.fixQuotes(_Documents.dateArchived));}
if (Documents_dateCreatedChanged) { whereClause +=  string.Format("Documents.dateCreated={0} and ",DB.fixQuotes(_Documents.dateCreated));}
if (Documents_dateExpireChanged) { whereClause +=  string.Format("Documents.dateExpire={0} and ",DB.fixQuotes(_Documents.dateExpire));}
if (Documents_dateStateChangedChanged) { whereClause +=  string.Format("Documents.dateStateChanged={0} and ",DB.fixQuotes(_Documents.dateStateChanged));}
if (Documents_dateSubmitChanged) { whereClause +=  string.Format("Documents.dateSubmit={0} and ",DB.fixQuotes(_Documents.dateSubmit));}
if (Documents_deletedChanged) {if (!_Documents.deleted) {whereClause +=  string.Format("(Documents.deleted={0} or Documents.deleted is null) and ",Convert.ToInt32(_Documents.deleted));} else {whereClause +=  string.Format("Documents.deleted={0} and ",Convert.ToInt32(_Documents.deleted));}}
if (Documents_documentIDChanged) { whereClause +=  string.Format("Documents.documentID={0} and ",_Documents.documentID);}
if (Documents_effectiveDateChanged) { whereClause +=  string.Format("Documents.effectiveDate={0} and ",DB.fixQuotes(_Documents.effectiveDate));}
if (Documents_inactiveChanged) {if (!_Documents.inactive) {whereClause +=  string.Format("(Documents.inactive={0} or Documents.inactive is null) and ",Convert.ToInt32(_Documents.inactive));} else {whereClause +=  string.Format("Documents.inactive={0} and ",Convert.ToInt32(_Documents.inactive));}}
if (Documents_internalProcessNumberChanged) { whereClause +=  string.Format("Documents.internalProcessNumber={0} and ",_Documents.internalProcessNumber);}
if (Documents_isJTDeptSpecificChanged) {if (!_Documents.isJTDeptSpecific) {whereClause +=  string.Format("(Documents.isJTDeptSpecific={0} or Documents.isJTDeptSpecific is null) and ",Convert.ToInt32(_Documents.isJTDeptSpecific));} else {whereClause +=  string.Format("Documents.isJTDeptSpecific={0} and ",Convert.ToInt32(_Documents.isJTDeptSpecific));}}
if (Documents_isTemplateChanged) {if (!_Documents.isTemplate) {whereClause +=  string.Format("(Documents.isTemplate={0} or Documents.isTemplate is null) and ",Convert.ToInt32(_Documents.isTemplate));} else {whereClause +=  string.Format("Documents.isTemplate={0} and ",Convert.ToInt32(_Documents.isTemplate));}}
if (Documents_keywordsChanged) { whereClause +=  string.Format("Documents.keywords={0} and ",DB.fixQuotes(_Documents.keywords));}
if (Documents_ownerUserIDChanged) { whereClause +=  string.Format("Documents.ownerUserID={0} and ",_Documents.ownerUserID);}
if (Documents_parentDocumentIDChanged) { whereClause +=  string.Format("Documents.parentDocumentID={0} and ",_Documents.parentDocumentID);}
if (Documents_pDFUpdatedChanged) { whereClause +=  string.Format("Documents.pDFUpdated={0} and ",DB.fixQuotes(_Documents.pDFUpdated));}
if (Documents_readIntervalChanged) { whereClause +=  string.Format("Documents.readInterval={0} and ",_Documents.readInterval);}
if (Documents_refNumIntChanged) { whereClause +=  string.Format("Documents.refNumInt={0} and ",_Documents.refNumInt);}
if (Documents_refNumPostChanged) { whereClause +=  string.Format("Documents.refNumPost={0} and ",DB.fixQuotes(_Documents.refNumPost));}
if (Documents_refNumPreChanged) { whereClause +=  string.Format("Documents.refNumPre={0} and ",DB.fixQuotes(_Documents.refNumPre));}
if (Documents_reminderEmailSentChanged) { whereClause +=  string.Format("Documents.reminderEmailSent={0} and ",DB.fixQuotes(_Documents.reminderEmailSent));}
if (Documents_reviewIntervalChanged) { whereClause +=  string.Format("Documents.reviewInterval={0} and ",_Documents.reviewInterval);}
if (Documents_statusChanged) { whereClause +=  string.Format("Documents.status={0} and ",DB.fixQuotes(_Documents.status));}
if (Documents_templateIDChanged) { whereClause +=  string.Format("Documents.templateID={0} and ",_Documents.templateID);}
if (Documents_titleChanged) { whereClause +=  string.Format("Documents.title={0} and ",DB.fixQuotes(_Documents.title));}
if (Documents_updateWordChanged) {if (!_Documents.updateWord) {whereClause +=  string.Format("(Documents.updateWord={0} or Documents.updateWord is null) and ",Convert.ToInt32(_Documents.updateWord));} else {whereClause +=  string.Format("Documents.updateWord={0} and ",Convert.ToInt32(_Documents.updateWord));}}
if (Documents_useFileForDataChanged) {if (!_Documents.useFileForData) {whereClause +=  string.Format("(Documents.useFileForData={0} or Documents.useFileForData is null) and ",Convert.ToInt32(_Documents.useFileForData));} else {whereClause +=  string.Format("Documents.useFileForData={0} and ",Convert.ToInt32(_Documents.useFileForData));}}
if (Documents_versionChanged) { whereClause +=  string.Format("Documents.version={0} and ",_Documents.version);}
if (Documents_versionChangeSummaryChanged) { whereClause +=  string.Format("Documents.versionChangeSummary={0} and ",DB.fixQuotes(_Documents.versionChangeSummary));}
// After this final condition, whereClause is either empty or ends with " and ".
if (Documents_viewTypeChanged) { whereClause +=  string.Format("Documents.viewType={0} and ",DB.fixQuotes(_Documents.viewType));}
// Strips the trailing "and " (four characters) and prefixes " where ". For example, with only
// Documents.documentID set to 7, the text "Documents.documentID=7 and " becomes " where
// Documents.documentID=7 ", and the leftover space does no harm. Every condition is longer than
// four characters, so this test is in effect a not-empty check. With no flags raised, the query
// has no WHERE and returns every joined row.
if (whereClause.Length > 4) { whereClause = " where " + whereClause.Substring(0, whereClause.Length - 4); }
// ORDER BY is added after WHERE in the same string, which is then substituted at the end of the
// SELECT. With no filters it still yields a valid tail: "... = Documents.DocumentID order by x".
if (!string.IsNullOrEmpty(orderByField)) { whereClause += " order by " + orderByField; }

            // Every column is aliased as Table_field, and the row reads below look columns up by
            // exactly these aliases. A column renamed or added here must be renamed or added there
            // too. The inner join keeps only xDocumentsUsers rows that have a matching Documents
            // row.
            string mySQL = string.Format("select xDocumentsUsers.comments as xDocumentsUsers_comments,xDocumentsUsers.documentID as xDocumentsUsers_documentID,xDocumentsUsers.grade as xDocumentsUsers_grade,xDocumentsUsers.internalProcessNumber as xDocumentsUsers_internalProcessNumber,xDocumentsUsers.isAccepted as xDocumentsUsers_isAccepted,xDocumentsUsers.isSticky as xDocumentsUsers_isSticky,xDocumentsUsers.occuredDateTime as xDocumentsUsers_occuredDateTime,xDocumentsUsers.processLevel as xDocumentsUsers_processLevel,xDocumentsUsers.type as xDocumentsUsers_type,xDocumentsUsers.userID as xDocumentsUsers_userID,xDocumentsUsers.userRevised as xDocumentsUsers_userRevised,Documents.archived as Documents_archived,Documents.checkedOutDateTime as Documents_checkedOutDateTime,Documents.checkedOutType as Documents_checkedOutType,Documents.checkedOutUserID as Documents_checkedOutUserID,Documents.createdByUserID as Documents_createdByUserID,Documents.currentProcessLevel as Documents_currentProcessLevel,Documents.dataFilename as Documents_dataFilename,Documents.dataFilenameExt as Documents_dataFilenameExt,Documents.dataIsPopulated as Documents_dataIsPopulated,Documents.dataLength as Documents_dataLength,Documents.dataText as Documents_dataText,Documents.dataType as Documents_dataType,Documents.dateApproved as Documents_dateApproved,Documents.dateArchived as Documents_dateArchived,Documents.dateCreated as Documents_dateCreated,Documents.dateExpire as Documents_dateExpire,Documents.dateStateChanged as Documents_dateStateChanged,Documents.dateSubmit as Documents_dateSubmit,Documents.deleted as Documents_deleted,Documents.documentID as Documents_documentID,Documents.effectiveDate as Documents_effectiveDate,Documents.inactive as Documents_inactive,Documents.internalProcessNumber as Documents_internalProcessNumber,Documents.isJTDeptSpecific as Documents_isJTDeptSpecific,Documents.isTemplate as Documents_isTemplate,Documents.keywords as Documents_keywords,Documents.ownerUserID as Documents_ownerUserID,Documents.parentDocumentID as Documents_parentDocumentID,Documents.pDFUpdated as Documents_pDFUpdated,Documents.readInterval as Documents_readInterval,Documents.refNumInt as Documents_refNumInt,Documents.refNumPost as Documents_refNumPost,Documents.refNumPre as Documents_refNumPre,Documents.reminderEmailSent as Documents_reminderEmailSent,Documents.reviewInterval as Documents_reviewInterval,Documents.status as Documents_status,Documents.templateID as Documents_templateID,Documents.title as Documents_title,Documents.updateWord as Documents_updateWord,Documents.useFileForData as Documents_useFileForData,Documents.version as Documents_version,Documents.versionChangeSummary as Documents_versionChangeSummary,Documents.viewType as Documents_viewType from xDocumentsUsers inner join Documents on xDocumentsUsers.DocumentID = Documents.DocumentID {0}",whereClause);
            // The code below expects the returned DataSet to contain a table named "ds".
            DataSet dsData = DB.getDataSet(mySQL);
            // Only row 0 is ever read, and any further matches are ignored. With zero rows, both
            // entities keep whatever they already held, including the filter values the caller
            // set. An empty result therefore cannot be told apart from a match by looking at the
            // properties alone.
            if (dsData.Tables["ds"].Rows.Count > 0)
            {
// A column is copied only if it is not DBNull, so a NULL leaves the entity's previous value in
// place, whether that is a filter value or the value it had at construction. Writes go to the
// entity fields rather than the properties, so loading raises no flags and adds no filters for the
// next call.
if (dsData.Tables["ds"].Rows[0]["xDocumentsUsers_comments"] != DBNull.Value) {_xDocumentsUsers.comments = (string) assignVar(dsData.Tables["ds"].Rows[0]["xDocumentsUsers_comments"], "string");}
if (dsData.Tables["ds"].Rows[0]["xDocumentsUsers_documentID"] != DBNull.Value) {_xDocumentsUsers.documentID = (int) assignVar(dsData.Tables["ds"].Rows[0]["xDocumentsUsers_documentID"], "int");}
if (dsData.Tables["ds"].Rows[0]["xDocumentsUsers_grade"] != DBNull.Value) {_xDocumentsUsers.grade = (int) assignVar(dsData.Tables["ds"].Rows[0]["xDocumentsUsers_grade"], "int");}
if (dsData.Tables["ds"].Rows[0]["xDocumentsUsers_internalProcessNumber"] != DBNull.Value) {_xDocumentsUsers.internalProcessNumber = (int) assignVar(dsData.Tables["ds"].Rows[0]["xDocumentsUsers_internalProcessNumber"], "int");}
// Bool columns go through the text match in assignVar, so a bit column boxed as bool (text "True")
// and a numeric 1 both load as true.
if (dsData.Tables["ds"].Rows[0]["xDocumentsUsers_isAccepted"] != DBNull.Value) {_xDocumentsUsers.isAccepted = (bool) assignVar(dsData.Tables["ds"].Rows[0]["xDocumentsUsers_isAccepted"], "bool");}
if (dsData.Tables["ds"].Rows[0]["xDocumentsUsers_isSticky"] != DBNull.Value) {_xDocumentsUsers.isSticky = (bool) assignVar(dsData.Tables["ds"].Rows[0]["xDocumentsUsers_isSticky"], "bool");}
// Date columns make a round trip through text in assignVar, so the loaded value has no fractional
// seconds and its parsing depends on the current culture.
if (dsData.Tables["ds"].Rows[0]["xDocumentsUsers_occuredDateTime"] != DBNull.Value) {_xDocumentsUsers.occuredDateTime = (DateTime?) assignVar(dsData.Tables["ds"].Rows[0]["xDocumentsUsers_occuredDateTime"], "DateTime?");}
if (dsData.Tables["ds"].Rows[0]["xDocumentsUsers_processLevel"] != DBNull.Value) {_xDocumentsUsers.processLevel = (int) assignVar(dsData.Tables["ds"].Rows[0]["xDocumentsUsers_processLevel"], "int");}
if (dsData.Tables["ds"].Rows[0]["xDocumentsUsers_type"] != DBNull.Value) {_xDocumentsUsers.type = (string) assignVar(dsData.Tables["ds"].Rows[0]["xDocumentsUsers_type"], "string");}
if (dsData.Tables["ds"].Rows[0]["xDocumentsUsers_userID"] != DBNull.Value) {_xDocumentsUsers.userID = (int) assignVar(dsData.Tables["ds"].Rows[0]["xDocumentsUsers_userID"], "int");}
if (dsData.Tables["ds"].Rows[0]["xDocumentsUsers_userRevised"] != DBNull.Value) {_xDocumentsUsers.userRevised = (int) assignVar(dsData.Tables["ds"].Rows[0]["xDocumentsUsers_userRevised"], "int");}
// The Documents columns are read from the same row 0, so the loaded xDocumentsUsers and Documents
// values always come from one joined pair.
if (dsData.Tables["ds"].Rows[0]["Documents_archived"] != DBNull.Value) {_Documents.archived = (bool) assignVar(dsData.Tables["ds"].Rows[0]["Documents_archived"], "bool");}
if (dsData.Tables["ds"].Rows[0]["Documents_checkedOutDateTime"] != DBNull.Value) {_Documents.checkedOutDateTime = (DateTime?) assignVar(dsData.Tables["ds"].Rows[0]["Documents_checkedOutDateTime"], "DateTime?");}
if (dsData.Tables["ds"].Rows[0]["Documents_checkedOutType"] != DBNull.Value) {_Documents.checkedOutType = (string) assignVar(dsData.Tables["ds"].Rows[0]["Documents_checkedOutType"], "string");}
if (dsData.Tables["ds"].Rows[0]["Documents_checkedOutUserID"] != DBNull.Value) {_Documents.checkedOutUserID = (int) assignVar(dsData.Tables["ds"].Rows[0]["Documents_checkedOutUserID"], "int");}
if (dsData.Tables["ds"].Rows[0]["Documents_createdByUserID"] != DBNull.Value) {_Documents.createdByUserID = (int) assignVar(dsData.Tables["ds"].Rows[0]["Documents_createdByUserID"], "int");}
if (dsData.Tables["ds"].Rows[0]["Documents_currentProcessLevel"] != DBNull.Value) {_Documents.currentProcessLevel = (int) assignVar(dsData.Tables["ds"].Rows[0]["Documents_currentProcessLevel"], "int");}
if (dsData.Tables["ds"].Rows[0]["Documents_dataFilename"] != DBNull.Value) {_Documents.dataFilename = (string) assignVar(dsData.Tables["ds"].Rows[0]["Documents_dataFilename"], "string");}
if (dsData.Tables["ds"].Rows[0]["Documents_dataFilenameExt"] != DBNull.Value) {_Documents.dataFilenameExt = (string) assignVar(dsData.Tables["ds"].Rows[0]["Documents_dataFilenameExt"], "string");}
if (dsData.Tables["ds"].Rows[0]["Documents_dataIsPopulated"] != DBNull.Value) {_Documents.dataIsPopulated = (bool) assignVar(dsData.Tables["ds"].Rows[0]["Documents_dataIsPopulated"], "bool");}
// Because this is read on the string path, the cast requires the dataLength column to arrive as a
// string. Any other runtime type throws InvalidCastException at this cast.
if (dsData.Tables["ds"].Rows[0]["Documents_dataLength"] != DBNull.Value) {_Documents.dataLength = (string) assignVar(dsData.Tables["ds"].Rows[0]["Documents_dataLength"], "string");}
if (dsData.Tables["ds"].Rows[0]["Documents_dataText"] != DBNull.Value) {_Documents.dataText = (string) assignVar(dsData.Tables["ds"].Rows[0]["Documents_dataText"], "string");}
if (dsData.Tables["ds"].Rows[0]["Documents_dataType"] != DBNull.Value) {_Documents.dataType = (string) assignVar(dsData.Tables["ds"].Rows[0]["Documents_dataType"], "string");}
if (dsData.Tables["ds"].Rows[0]["Documents_dateApproved"] != DBNull.Value) {_Documents.dateApproved = (DateTime?) assignVar(dsData.Tables["ds"].Rows[0]["Documents_dateApproved"], "DateTime?");}
if (dsData.Tables["ds"].Rows[0]["Documents_dateArchived"] != DBNull.Value) {_Documents.dateArchived = (DateTime?) assignVar(dsData.Tables["ds"].Rows[0]["Documents_dateArchived"], "DateTime?");}
if (dsData.Tables["ds"].Rows[0]["Documents_dateCreated"] != DBNull.Value) {_Documents.dateCreated = (DateTime?) assignVar(dsData.Tables["ds"].Rows[0]["Documents_dateCreated"], "DateTime?");}
if (dsData.Tables["ds"].Rows[0]["Documents_dateExpire"] != DBNull.Value) {_Documents.dateExpire = (DateTime?) assignVar(dsData.Tables["ds"].Rows[0]["Documents_dateExpire"], "DateTime?");}
if (dsData.Tables["ds"].Rows[0]["Documents_dateStateChanged"] != DBNull.Value) {_Documents.dateStateChanged = (DateTime?) assignVar(dsData.Tables["ds"].Rows[0]["Documents_dateStateChanged"], "DateTime?");}
if (dsData.Tables["ds"].Rows[0]["Documents_dateSubmit"] != DBNull.Value) {_Documents.dateSubmit = (DateTime?) assignVar(dsData.Tables["ds"].Rows[0]["Documents_dateSubmit"], "DateTime?");}
if (dsData.Tables["ds"].Rows[0]["Documents_deleted"] != DBNull.Value) {_Documents.deleted = (bool) assignVar(dsData.Tables["ds"].Rows[0]["Documents_deleted"], "bool");}
// This is loaded separately from xDocumentsUsers_documentID, but the join condition makes both
// hold the same number after a load that found a row.
if (dsData.Tables["ds"].Rows[0]["Documents_documentID"] != DBNull.Value) {_Documents.documentID = (int) assignVar(dsData.Tables["ds"].Rows[0]["Documents_documentID"], "int");}
if (dsData.Tables["ds"].Rows[0]["Documents_effectiveDate"] != DBNull.Value) {_Documents.effectiveDate = (DateTime?) assignVar(dsData.Tables["ds"].Rows[0]["Documents_effectiveDate"], "DateTime?");}
if (dsData.Tables["ds"].Rows[0]["Documents_inactive"] != DBNull.Value) {_Documents.inactive = (bool) assignVar(dsData.Tables["ds"].Rows[0]["Documents_inactive"], "bool");}
if (dsData.Tables["ds"].Rows[0]["Documents_internalProcessNumber"] != DBNull.Value) {_Documents.internalProcessNumber = (int) assignVar(dsData.Tables["ds"].Rows[0]["Documents_internalProcessNumber"], "int");}
if (dsData.Tables["ds"].Rows[0]["Documents_isJTDeptSpecific"] != DBNull.Value) {_Documents.isJTDeptSpecific = (bool) assignVar(dsData.Tables["ds"].Rows[0]["Documents_isJTDeptSpecific"], "bool");}
if (dsData.Tables["ds"].Rows[0]["Documents_isTemplate"] != DBNull.Value) {_Documents.isTemplate = (bool) assignVar(dsData.Tables["ds"].Rows[0]["Documents_isTemplate"], "bool");}
if (dsData.Tables["ds"].Rows[0]["Documents_keywords"] != DBNull.Value) {_Documents.keywords = (string) assignVar(dsData.Tables["ds"].Rows[0]["Documents_keywords"], "string");}
if (dsData.Tables["ds"].Rows[0]["Documents_ownerUserID"] != DBNull.Value) {_Documents.ownerUserID = (int) assignVar(dsData.Tables["ds"].Rows[0]["Documents_ownerUserID"], "int");}
if (dsData.Tables["ds"].Rows[0]["Documents_parentDocumentID"] != DBNull.Value) {_Documents.parentDocumentID = (int) assignVar(dsData.Tables["ds"].Rows[0]["Documents_parentDocumentID"], "int");}
if (dsData.Tables["ds"].Rows[0]["Documents_pDFUpdated"] != DBNull.Value) {_Documents.pDFUpdated = (DateTime?) assignVar(dsData.Tables["ds"].Rows[0]["Documents_pDFUpdated"], "DateTime?");}
if (dsData.Tables["ds"].Rows[0]["Documents_readInterval"] != DBNull.Value) {_Documents.readInterval = (int) assignVar(dsData.Tables["ds"].Rows[0]["Documents_readInterval"], "int");}
if (dsData.Tables["ds"].Rows[0]["Documents_refNumInt"] != DBNull.Value) {_Documents.refNumInt = (int) assignVar(dsData.Tables["ds"].Rows[0]["Documents_refNumInt"], "int");}
if (dsData.Tables["ds"].Rows[0]["Documents_refNumPost"] != DBNull.Value) {_Documents.refNumPost = (string) assignVar(dsData.Tables["ds"].Rows[0]["Documents_refNumPost"], "string");}
if (dsData.Tables["ds"].Rows[0]["Documents_refNumPre"] != DBNull.Value) {_Documents.refNumPre = (string) assignVar(dsData.Tables["ds"].Rows[0]["Documents_refNumPre"], "string");}
if (dsData.Tables["ds"].Rows[0]["Documents_reminderEmailSent"] != DBNull.Value) {_Documents.reminderEmailSent = (DateTime?) assignVar(dsData.Tables["ds"].Rows[0]["Documents_reminderEmailSent"], "DateTime?");}
if (dsData.Tables["ds"].Rows[0]["Documents_reviewInterval"] != DBNull.Value) {_Documents.reviewInterval = (int) assignVar(dsData.Tables["ds"].Rows[0]["Documents_reviewInterval"], "int");}
if (dsData.Tables["ds"].Rows[0]["Documents_status"] != DBNull.Value) {_Documents.status = (string) assignVar(dsData.Tables["ds"].Rows[0]["Documents_status"], "string");}
if (dsData.Tables["ds"].Rows[0]["Documents_templateID"] != DBNull.Value) {_Documents.templateID = (int) assignVar(dsData.Tables["ds"].Rows[0]["Documents_templateID"], "int");}
if (dsData.Tables["ds"].Rows[0]["Documents_title"] != DBNull.Value) {_Documents.title = (string) assignVar(dsData.Tables["ds"].Rows[0]["Documents_title"], "string");}
if (dsData.Tables["ds"].Rows[0]["Documents_updateWord"] != DBNull.Value) {_Documents.updateWord = (bool) assignVar(dsData.Tables["ds"].Rows[0]["Documents_updateWord"], "bool");}
if (dsData.Tables["ds"].Rows[0]["Documents_useFileForData"] != DBNull.Value) {_Documents.useFileForData = (bool) assignVar(dsData.Tables["ds"].Rows[0]["Documents_useFileForData"], "bool");}
if (dsData.Tables["ds"].Rows[0]["Documents_version"] != DBNull.Value) {_Documents.version = (int) assignVar(dsData.Tables["ds"].Rows[0]["Documents_version"], "int");}
if (dsData.Tables["ds"].Rows[0]["Documents_versionChangeSummary"] != DBNull.Value) {_Documents.versionChangeSummary = (string) assignVar(dsData.Tables["ds"].Rows[0]["Documents_versionChangeSummary"], "string");}
// After the last copy, both entities reflect row 0. Nothing marks the object as loaded, so a
// caller that needs to know whether a row was found has to check some value itself.
if (dsData.Tables["ds"].Rows[0]["Documents_viewType"] != DBNull.Value) {_Documents.viewType = (string) assignVar(dsData.Tables["ds"].Rows[0]["Documents_viewType"], "string");}
            }
        }
        #endregion

        #region public class methods

		// returns the populated object for the Documents database table
		public EVVOZO.Bll.DocumentsEntity getDocumentsObject()
		{
			// Returns the entity field that loadData fills. Values set on the returned object
			// directly do not raise the Changed flags, so a later loadData does not use them as
			// filters.
			return _Documents;
		}
		// returns the populated object for the xDocumentsUsers database table
		public EVVOZO.Bll.xDocumentsUsersEntity getxDocumentsUsersObject()
		{
			// Reading this before loadData gives the entity as constructed, plus any values set
			// through the xDocumentsUsers_ properties.
			return _xDocumentsUsers;
		}
		
		#endregion
    }
}
