/*
 * Loads one joined row from the DocumentData and Documents tables into two entity objects, using
 * the properties assigned beforehand as equality filters. Each public property reads and writes a
 * field of one entity, and its setter also raises a matching change flag. loadData turns each
 * raised flag into a condition of a where clause and runs one select over the inner join on
 * DocumentID through DB.getDataSet. It then copies the non-null columns of the first returned row
 * back into the entities, converting each value through assignVar. Callers assign filter
 * properties first, then call loadData, then read the properties or take the entities from the two
 * getters.
 */
using System;
using System.Data;
using System.Linq;
using EVVOZO.Bll;
namespace EVVOZO.Dal
{
	/// <summary>
	/// Pairs one DocumentDataEntity with one DocumentsEntity and exposes each of their columns as a
	/// property named table_column, matching the column aliases used in the select so a loaded row
	/// maps back field by field.
	/// </summary>
	public class DocumentData_Documents_DocumentID
	{
		// Table Names
		// DocumentData
		// Documents
		private bool DocumentData_dataChanged=false;
		/// <summary>
		/// Like every flag here, this is set only by its property's setter and never cleared in
		/// this class. Once DocumentData_documentID has been assigned, every later loadData call
		/// still filters on it, even after loadData has overwritten the value with the loaded one.
		/// </summary>
		private bool DocumentData_documentIDChanged=false;
		private bool DocumentData_segmentIDChanged=false;
		// Documents
		private bool Documents_archivedChanged=false;
		/// <summary>
		/// The Documents flags are independent of each other. Each raised flag adds one condition,
		/// and all conditions are joined with "and", so setting two properties narrows the match to
		/// rows that satisfy both.
		/// </summary>
		private bool Documents_checkedOutDateTimeChanged=false;
		private bool Documents_checkedOutTypeChanged=false;
		private bool Documents_checkedOutUserIDChanged=false;
		private bool Documents_createdByUserIDChanged=false;
		private bool Documents_currentProcessLevelChanged=false;
		private bool Documents_dataFilenameChanged=false;
		private bool Documents_dataFilenameExtChanged=false;
		private bool Documents_dataIsPopulatedChanged=false;
		private bool Documents_dataLengthChanged=false;
		private bool Documents_dataTextChanged=false;
		private bool Documents_dataTypeChanged=false;
		private bool Documents_dateApprovedChanged=false;
		private bool Documents_dateArchivedChanged=false;
		private bool Documents_dateCreatedChanged=false;
		private bool Documents_dateExpireChanged=false;
		private bool Documents_dateStateChangedChanged=false;
		private bool Documents_dateSubmitChanged=false;
		private bool Documents_deletedChanged=false;
		private bool Documents_documentIDChanged=false;
		private bool Documents_effectiveDateChanged=false;
		private bool Documents_inactiveChanged=false;
		private bool Documents_internalProcessNumberChanged=false;
		private bool Documents_isJTDeptSpecificChanged=false;
		private bool Documents_isTemplateChanged=false;
		private bool Documents_keywordsChanged=false;
		private bool Documents_ownerUserIDChanged=false;
		private bool Documents_parentDocumentIDChanged=false;
		private bool Documents_pDFUpdatedChanged=false;
		private bool Documents_readIntervalChanged=false;
		private bool Documents_refNumIntChanged=false;
		private bool Documents_refNumPostChanged=false;
		private bool Documents_refNumPreChanged=false;
		private bool Documents_reminderEmailSentChanged=false;
		private bool Documents_reviewIntervalChanged=false;
		private bool Documents_statusChanged=false;
		private bool Documents_templateIDChanged=false;
		private bool Documents_titleChanged=false;
		private bool Documents_updateWordChanged=false;
		private bool Documents_useFileForDataChanged=false;
		private bool Documents_versionChanged=false;
		private bool Documents_versionChangeSummaryChanged=false;
		private bool Documents_viewTypeChanged=false;
		/// <summary>
		/// Both entities are created in the constructor and not replaced anywhere in this class.
		/// Each one holds the values used as filters before loadData runs and the loaded values
		/// after it, so a filter value is overwritten whenever the matching column comes back
		/// non-null.
		/// </summary>
		private DocumentDataEntity _DocumentData;
		private DocumentsEntity _Documents;

		/// <summary>
		/// Raises the flag for the binary column. Like the other properties, this property only
		/// forwards to the entity field, and the flag is what makes loadData include the column in
		/// the where clause.
		/// </summary>
		public byte[] DocumentData_data
		{
			get { return _DocumentData.data; }
			set { _DocumentData.data = value; DocumentData_dataChanged = true; }
		}
		/// <summary>
		/// DocumentData and Documents each carry their own documentID property. Setting one adds a
		/// condition only on that table's column; because the join matches on DocumentID, both are
		/// normally equal in a loaded row.
		/// </summary>
		public int DocumentData_documentID
		{
			get { return _DocumentData.documentID; }
			set { _DocumentData.documentID = value; DocumentData_documentIDChanged = true; }
		}
		public int DocumentData_segmentID
		{
			get { return _DocumentData.segmentID; }
			set { _DocumentData.segmentID = value; DocumentData_segmentIDChanged = true; }
		}
		/// <summary>
		/// For this and the other bool properties, assigning false makes loadData match a stored 0
		/// or a null. Assigning true matches only a stored 1.
		/// </summary>
		public bool Documents_archived
		{
			get { return _Documents.archived; }
			set { _Documents.archived = value; Documents_archivedChanged = true; }
		}
		/// <summary>
		/// For the nullable date properties, loadData fills the value from assignVar's "DateTime?"
		/// case. That case turns the text "0/0/0000 0:00:00 AM" into null and parses any other text
		/// with DateTime.Parse.
		/// </summary>
		public DateTime? Documents_checkedOutDateTime
		{
			get { return _Documents.checkedOutDateTime; }
			set { _Documents.checkedOutDateTime = value; Documents_checkedOutDateTimeChanged = true; }
		}
		public String Documents_checkedOutType
		{
			get { return _Documents.checkedOutType; }
			set { _Documents.checkedOutType = value; Documents_checkedOutTypeChanged = true; }
		}
		/// <summary>
		/// For int properties, the value is written into the SQL text by string.Format without
		/// passing through DB.fixQuotes. For example, checkedOutUserID 7 becomes
		/// "Documents.checkedOutUserID=7 and ".
		/// </summary>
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
		public String Documents_dataFilename
		{
			get { return _Documents.dataFilename; }
			set { _Documents.dataFilename = value; Documents_dataFilenameChanged = true; }
		}
		public String Documents_dataFilenameExt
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
		/// dataLength is typed as a string here. Its filter therefore goes through DB.fixQuotes
		/// like the other text columns, and the loaded value is cast to string rather than to a
		/// number.
		/// </summary>
		public String Documents_dataLength
		{
			get { return _Documents.dataLength; }
			set { _Documents.dataLength = value; Documents_dataLengthChanged = true; }
		}
		public String Documents_dataText
		{
			get { return _Documents.dataText; }
			set { _Documents.dataText = value; Documents_dataTextChanged = true; }
		}
		public String Documents_dataType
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
		/// Assigning this property adds "Documents.documentID=n" to the filter, which is the usual
		/// way to select a single document's joined rows.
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
		public String Documents_keywords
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
		public String Documents_refNumPost
		{
			get { return _Documents.refNumPost; }
			set { _Documents.refNumPost = value; Documents_refNumPostChanged = true; }
		}
		public String Documents_refNumPre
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
		public String Documents_status
		{
			get { return _Documents.status; }
			set { _Documents.status = value; Documents_statusChanged = true; }
		}
		public int Documents_templateID
		{
			get { return _Documents.templateID; }
			set { _Documents.templateID = value; Documents_templateIDChanged = true; }
		}
		public String Documents_title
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
		public String Documents_versionChangeSummary
		{
			get { return _Documents.versionChangeSummary; }
			set { _Documents.versionChangeSummary = value; Documents_versionChangeSummaryChanged = true; }
		}
		public String Documents_viewType
		{
			get { return _Documents.viewType; }
			set { _Documents.viewType = value; Documents_viewTypeChanged = true; }
		}

		/// <summary>
		/// Starts with two new, empty entities and all flags false. If loadData runs before any
		/// setter, it builds no where clause and reads the first row of the whole join.
		/// </summary>
		public DocumentData_Documents_DocumentID()
		{
			_DocumentData = new EVVOZO.Bll.DocumentDataEntity();
			_Documents = new EVVOZO.Bll.DocumentsEntity();
		}

		/// <summary>
		/// Passes an empty string, which the IsNullOrEmpty check in the other overload treats as no
		/// ordering, so the SQL gets no order by clause.
		/// </summary>
		public void loadData()
		{
			loadData("");
		}
		/// <summary>
		/// Converts one raw column value according to a type name given as text. Only "bool" and
		/// "DateTime?" are transformed; every other name, including "int", "string" and "byte[]",
		/// returns the object unchanged. For those, the caller's cast succeeds only if the column's
		/// runtime type already matches the target type.
		/// </summary>
		private object assignVar(object fromValue, string expectedType)
		{
			object obj=null;
			switch (expectedType)
			{
				// Compares the value's text form, so a numeric 1, the string "1" and "True" in any
				// letter case all give true. Anything else, such as 0, "0" or "no", gives false.
				case "bool":
					if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true") { obj = true; }
					else { obj = false; }
					break;
				// The text "0/0/0000 0:00:00 AM" is mapped to null before parsing. Any other text
				// goes to DateTime.Parse, which uses the current culture and throws on text it
				// cannot read.
				case "DateTime?":
					if (fromValue.ToString() == "0/0/0000 0:00:00 AM") { obj = null; }
					else { obj = DateTime.Parse(fromValue.ToString()); }
					break;
				// Returns the same object it was given.
				default:
					obj = fromValue;
					break;
			}
			return obj;
		}
		/// <summary>
		/// Builds the where clause from the raised flags in a fixed column order, appends an
		/// optional order by, runs the query, and fills the entities from row 0 only. Further rows
		/// are ignored. With zero rows the entities keep whatever values they held before,
		/// including the filter values.
		/// </summary>
		public void loadData(string orderByField)
		{
			// Every condition appended below ends in " and ". The trailing connector is stripped
			// once after all flags have been checked.
			string strWhereClause="";
			// The byte array is inserted by string.Format without DB.fixQuotes, so its text form
			// lands directly in the SQL.
			if (DocumentData_dataChanged) { strWhereClause += string.Format("DocumentData.data={0} and ", _DocumentData.data); }
			if (DocumentData_documentIDChanged) { strWhereClause += string.Format("DocumentData.documentID={0} and ", _DocumentData.documentID); }
			if (DocumentData_segmentIDChanged) { strWhereClause += string.Format("DocumentData.segmentID={0} and ", _DocumentData.segmentID); }
			// Applies the same pattern as every bool column. With archived false this appends
			// "(Documents.archived=0 or Documents.archived is null) and "; with true it appends
			// "Documents.archived=1 and ". Convert.ToInt32 turns the bool into 0 or 1.
			if (Documents_archivedChanged) { if (!_Documents.archived) {strWhereClause += string.Format("(Documents.archived={0} or Documents.archived is null) and ", Convert.ToInt32(_Documents.archived));} else { strWhereClause += string.Format("Documents.archived={0} and ", Convert.ToInt32(_Documents.archived)); }  }
			// Casting the nullable date to object before calling DB.fixQuotes hands that method a
			// boxed value, or null when the property holds no date. Whatever text it returns is
			// placed after the equals sign as is.
			if (Documents_checkedOutDateTimeChanged) { strWhereClause += string.Format("Documents.checkedOutDateTime={0} and ", DB.fixQuotes((object)_Documents.checkedOutDateTime)); }
			// Text columns are inserted through DB.fixQuotes with no quote marks added in the
			// format string, so any quoting of the value comes from the text that call returns.
			if (Documents_checkedOutTypeChanged) { strWhereClause += string.Format("Documents.checkedOutType={0} and ", DB.fixQuotes(_Documents.checkedOutType)); }
			// Plain int formatting. A value of 0 still produces a condition, because the flag, not
			// the value, decides whether the column is filtered.
			if (Documents_checkedOutUserIDChanged) { strWhereClause += string.Format("Documents.checkedOutUserID={0} and ", _Documents.checkedOutUserID); }
			if (Documents_createdByUserIDChanged) { strWhereClause += string.Format("Documents.createdByUserID={0} and ", _Documents.createdByUserID); }
			if (Documents_currentProcessLevelChanged) { strWhereClause += string.Format("Documents.currentProcessLevel={0} and ", _Documents.currentProcessLevel); }
			if (Documents_dataFilenameChanged) { strWhereClause += string.Format("Documents.dataFilename={0} and ", DB.fixQuotes(_Documents.dataFilename)); }
			if (Documents_dataFilenameExtChanged) { strWhereClause += string.Format("Documents.dataFilenameExt={0} and ", DB.fixQuotes(_Documents.dataFilenameExt)); }
			if (Documents_dataIsPopulatedChanged) { if (!_Documents.dataIsPopulated) {strWhereClause += string.Format("(Documents.dataIsPopulated={0} or Documents.dataIsPopulated is null) and ", Convert.ToInt32(_Documents.dataIsPopulated));} else { strWhereClause += string.Format("Documents.dataIsPopulated={0} and ", Convert.ToInt32(_Documents.dataIsPopulated)); }  }
			if (Documents_dataLengthChanged) { strWhereClause += string.Format("Documents.dataLength={0} and ", DB.fixQuotes(_Documents.dataLength)); }
			if (Documents_dataTextChanged) { strWhereClause += string.Format("Documents.dataText={0} and ", DB.fixQuotes(_Documents.dataText)); }
			if (Documents_dataTypeChanged) { strWhereClause += string.Format("Documents.dataType={0} and ", DB.fixQuotes(_Documents.dataType)); }
			if (Documents_dateApprovedChanged) { strWhereClause += string.Format("Documents.dateApproved={0} and ", DB.fixQuotes((object)_Documents.dateApproved)); }
			if (Documents_dateArchivedChanged) { strWhereClause += string.Format("Documents.dateArchived={0} and ", DB.fixQuotes((object)_Documents.dateArchived)); }
			if (Documents_dateCreatedChanged) { strWhereClause += string.Format("Documents.dateCreated={0} and ", DB.fixQuotes((object)_Documents.dateCreated)); }
			if (Documents_dateExpireChanged) { strWhereClause += string.Format("Documents.dateExpire={0} and ", DB.fixQuotes((object)_Documents.dateExpire)); }
			if (Documents_dateStateChangedChanged) { strWhereClause += string.Format("Documents.dateStateChanged={0} and ", DB.fixQuotes((object)_Documents.dateStateChanged)); }
			if (Documents_dateSubmitChanged) { strWhereClause += string.Format("Documents.dateSubmit={0} and ", DB.fixQuotes((object)_Documents.dateSubmit)); }
			if (Documents_deletedChanged) { if (!_Documents.deleted) {strWhereClause += string.Format("(Documents.deleted={0} or Documents.deleted is null) and ", Convert.ToInt32(_Documents.deleted));} else { strWhereClause += string.Format("Documents.deleted={0} and ", Convert.ToInt32(_Documents.deleted)); }  }
			if (Documents_documentIDChanged) { strWhereClause += string.Format("Documents.documentID={0} and ", _Documents.documentID); }
			if (Documents_effectiveDateChanged) { strWhereClause += string.Format("Documents.effectiveDate={0} and ", DB.fixQuotes((object)_Documents.effectiveDate)); }
			if (Documents_inactiveChanged) { if (!_Documents.inactive) {strWhereClause += string.Format("(Documents.inactive={0} or Documents.inactive is null) and ", Convert.ToInt32(_Documents.inactive));} else { strWhereClause += string.Format("Documents.inactive={0} and ", Convert.ToInt32(_Documents.inactive)); }  }
			if (Documents_internalProcessNumberChanged) { strWhereClause += string.Format("Documents.internalProcessNumber={0} and ", _Documents.internalProcessNumber); }
			if (Documents_isJTDeptSpecificChanged) { if (!_Documents.isJTDeptSpecific) {strWhereClause += string.Format("(Documents.isJTDeptSpecific={0} or Documents.isJTDeptSpecific is null) and ", Convert.ToInt32(_Documents.isJTDeptSpecific));} else { strWhereClause += string.Format("Documents.isJTDeptSpecific={0} and ", Convert.ToInt32(_Documents.isJTDeptSpecific)); }  }
			if (Documents_isTemplateChanged) { if (!_Documents.isTemplate) {strWhereClause += string.Format("(Documents.isTemplate={0} or Documents.isTemplate is null) and ", Convert.ToInt32(_Documents.isTemplate));} else { strWhereClause += string.Format("Documents.isTemplate={0} and ", Convert.ToInt32(_Documents.isTemplate)); }  }
			if (Documents_keywordsChanged) { strWhereClause += string.Format("Documents.keywords={0} and ", DB.fixQuotes(_Documents.keywords)); }
			if (Documents_ownerUserIDChanged) { strWhereClause += string.Format("Documents.ownerUserID={0} and ", _Documents.ownerUserID); }
			if (Documents_parentDocumentIDChanged) { strWhereClause += string.Format("Documents.parentDocumentID={0} and ", _Documents.parentDocumentID); }
			if (Documents_pDFUpdatedChanged) { strWhereClause += string.Format("Documents.pDFUpdated={0} and ", DB.fixQuotes((object)_Documents.pDFUpdated)); }
			if (Documents_readIntervalChanged) { strWhereClause += string.Format("Documents.readInterval={0} and ", _Documents.readInterval); }
			if (Documents_refNumIntChanged) { strWhereClause += string.Format("Documents.refNumInt={0} and ", _Documents.refNumInt); }
			if (Documents_refNumPostChanged) { strWhereClause += string.Format("Documents.refNumPost={0} and ", DB.fixQuotes(_Documents.refNumPost)); }
			if (Documents_refNumPreChanged) { strWhereClause += string.Format("Documents.refNumPre={0} and ", DB.fixQuotes(_Documents.refNumPre)); }
			if (Documents_reminderEmailSentChanged) { strWhereClause += string.Format("Documents.reminderEmailSent={0} and ", DB.fixQuotes((object)_Documents.reminderEmailSent)); }
			if (Documents_reviewIntervalChanged) { strWhereClause += string.Format("Documents.reviewInterval={0} and ", _Documents.reviewInterval); }
			if (Documents_statusChanged) { strWhereClause += string.Format("Documents.status={0} and ", DB.fixQuotes(_Documents.status)); }
			if (Documents_templateIDChanged) { strWhereClause += string.Format("Documents.templateID={0} and ", _Documents.templateID); }
			if (Documents_titleChanged) { strWhereClause += string.Format("Documents.title={0} and ", DB.fixQuotes(_Documents.title)); }
			if (Documents_updateWordChanged) { if (!_Documents.updateWord) {strWhereClause += string.Format("(Documents.updateWord={0} or Documents.updateWord is null) and ", Convert.ToInt32(_Documents.updateWord));} else { strWhereClause += string.Format("Documents.updateWord={0} and ", Convert.ToInt32(_Documents.updateWord)); }  }
			if (Documents_useFileForDataChanged) { if (!_Documents.useFileForData) {strWhereClause += string.Format("(Documents.useFileForData={0} or Documents.useFileForData is null) and ", Convert.ToInt32(_Documents.useFileForData));} else { strWhereClause += string.Format("Documents.useFileForData={0} and ", Convert.ToInt32(_Documents.useFileForData)); }  }
			if (Documents_versionChanged) { strWhereClause += string.Format("Documents.version={0} and ", _Documents.version); }
			if (Documents_versionChangeSummaryChanged) { strWhereClause += string.Format("Documents.versionChangeSummary={0} and ", DB.fixQuotes(_Documents.versionChangeSummary)); }
			if (Documents_viewTypeChanged) { strWhereClause += string.Format("Documents.viewType={0} and ", DB.fixQuotes(_Documents.viewType)); }
			// Removes the last four characters, which are the final "and ", and prefixes " where
			// ". For example, "Documents.documentID=5 and " becomes " where Documents.documentID=5
			// ". An empty clause fails the length test and stays empty, so no where keyword is
			// emitted.
			if (strWhereClause.Length > 4) { strWhereClause = " where " + strWhereClause.Substring(0, strWhereClause.Length - 4); }
			// orderByField is appended verbatim after the where clause, or after nothing when no
			// flag is set. It must therefore be valid SQL in this query's context, such as
			// "Documents.version desc".
			if (!string.IsNullOrEmpty(orderByField)) { strWhereClause += " order by " + orderByField; }
			// Selects every column of both tables under table_column aliases. These aliases are
			// the names the row-reading code below looks up, so renaming one here requires the
			// same change in the matching line below.
			string strSQL = String.Format("select DocumentData.data as DocumentData_data,DocumentData.documentID as DocumentData_documentID,DocumentData.segmentID as DocumentData_segmentID,Documents.archived as Documents_archived,Documents.checkedOutDateTime as Documents_checkedOutDateTime,Documents.checkedOutType as Documents_checkedOutType,Documents.checkedOutUserID as Documents_checkedOutUserID,Documents.createdByUserID as Documents_createdByUserID,Documents.currentProcessLevel as Documents_currentProcessLevel,Documents.dataFilename as Documents_dataFilename,Documents.dataFilenameExt as Documents_dataFilenameExt,Documents.dataIsPopulated as Documents_dataIsPopulated,Documents.dataLength as Documents_dataLength,Documents.dataText as Documents_dataText,Documents.dataType as Documents_dataType,Documents.dateApproved as Documents_dateApproved,Documents.dateArchived as Documents_dateArchived,Documents.dateCreated as Documents_dateCreated,Documents.dateExpire as Documents_dateExpire,Documents.dateStateChanged as Documents_dateStateChanged,Documents.dateSubmit as Documents_dateSubmit,Documents.deleted as Documents_deleted,Documents.documentID as Documents_documentID,Documents.effectiveDate as Documents_effectiveDate,Documents.inactive as Documents_inactive,Documents.internalProcessNumber as Documents_internalProcessNumber,Documents.isJTDeptSpecific as Documents_isJTDeptSpecific,Documents.isTemplate as Documents_isTemplate,Documents.keywords as Documents_keywords,Documents.ownerUserID as Documents_ownerUserID,Documents.parentDocumentID as Documents_parentDocumentID,Documents.pDFUpdated as Documents_pDFUpdated,Documents.readInterval as Documents_readInterval,Documents.refNumInt as Documents_refNumInt,Documents.refNumPost as Documents_refNumPost,Documents.refNumPre as Documents_refNumPre,Documents.reminderEmailSent as Documents_reminderEmailSent,Documents.reviewInterval as Documents_reviewInterval,Documents.status as Documents_status,Documents.templateID as Documents_templateID,Documents.title as Documents_title,Documents.updateWord as Documents_updateWord,Documents.useFileForData as Documents_useFileForData,Documents.version as Documents_version,Documents.versionChangeSummary as Documents_versionChangeSummary,Documents.viewType as Documents_viewType from DocumentData inner join Documents on DocumentData.DocumentID = Documents.DocumentID {0}", strWhereClause);
			// The result is read from a table named "ds" inside the returned DataSet. The
			// row-count check below is the only guard before row 0 is accessed.
			DataSet ds = DB.getDataSet(strSQL);
			// Only row 0 is read. With several matches, which row comes first depends on the order
			// by passed in, or on the database when none is given.
			if (ds.Tables["ds"].Rows.Count > 0)
			{
				// A DBNull column is skipped, so the entity field keeps its previous value instead
				// of being reset. These assignments go to the entity fields directly, not through
				// the properties, so loading raises no change flags.
				if (ds.Tables["ds"].Rows[0]["DocumentData_data"] != DBNull.Value) { _DocumentData.data = (byte[])assignVar(ds.Tables["ds"].Rows[0]["DocumentData_data"],"byte[]"); }
				// The "int" name falls through to assignVar's default case. The unboxing cast to
				// int therefore needs the column to come back as a 32-bit integer; any other
				// numeric type would throw here.
				if (ds.Tables["ds"].Rows[0]["DocumentData_documentID"] != DBNull.Value) { _DocumentData.documentID = (int)assignVar(ds.Tables["ds"].Rows[0]["DocumentData_documentID"],"int"); }
				if (ds.Tables["ds"].Rows[0]["DocumentData_segmentID"] != DBNull.Value) { _DocumentData.segmentID = (int)assignVar(ds.Tables["ds"].Rows[0]["DocumentData_segmentID"],"int"); }
				// The bool case compares text, so a bit column read as true or a numeric 1 both
				// become true. Because DBNull is filtered out first, a null column never reaches
				// assignVar.
				if (ds.Tables["ds"].Rows[0]["Documents_archived"] != DBNull.Value) { _Documents.archived = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_archived"],"bool"); }
				// A null date column is skipped by the DBNull check, so the sentinel text in
				// assignVar is the only other route to a null value.
				if (ds.Tables["ds"].Rows[0]["Documents_checkedOutDateTime"] != DBNull.Value) { _Documents.checkedOutDateTime = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_checkedOutDateTime"],"DateTime?"); }
				if (ds.Tables["ds"].Rows[0]["Documents_checkedOutType"] != DBNull.Value) { _Documents.checkedOutType = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_checkedOutType"],"string"); }
				if (ds.Tables["ds"].Rows[0]["Documents_checkedOutUserID"] != DBNull.Value) { _Documents.checkedOutUserID = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_checkedOutUserID"],"int"); }
				if (ds.Tables["ds"].Rows[0]["Documents_createdByUserID"] != DBNull.Value) { _Documents.createdByUserID = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_createdByUserID"],"int"); }
				if (ds.Tables["ds"].Rows[0]["Documents_currentProcessLevel"] != DBNull.Value) { _Documents.currentProcessLevel = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_currentProcessLevel"],"int"); }
				if (ds.Tables["ds"].Rows[0]["Documents_dataFilename"] != DBNull.Value) { _Documents.dataFilename = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataFilename"],"string"); }
				if (ds.Tables["ds"].Rows[0]["Documents_dataFilenameExt"] != DBNull.Value) { _Documents.dataFilenameExt = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataFilenameExt"],"string"); }
				if (ds.Tables["ds"].Rows[0]["Documents_dataIsPopulated"] != DBNull.Value) { _Documents.dataIsPopulated = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataIsPopulated"],"bool"); }
				// dataLength is read through the "string" name. The cast succeeds only if the
				// column itself arrives as a string, since assignVar returns non-bool, non-date
				// values unchanged.
				if (ds.Tables["ds"].Rows[0]["Documents_dataLength"] != DBNull.Value) { _Documents.dataLength = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataLength"],"string"); }
				if (ds.Tables["ds"].Rows[0]["Documents_dataText"] != DBNull.Value) { _Documents.dataText = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataText"],"string"); }
				if (ds.Tables["ds"].Rows[0]["Documents_dataType"] != DBNull.Value) { _Documents.dataType = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataType"],"string"); }
				if (ds.Tables["ds"].Rows[0]["Documents_dateApproved"] != DBNull.Value) { _Documents.dateApproved = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateApproved"],"DateTime?"); }
				if (ds.Tables["ds"].Rows[0]["Documents_dateArchived"] != DBNull.Value) { _Documents.dateArchived = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateArchived"],"DateTime?"); }
				if (ds.Tables["ds"].Rows[0]["Documents_dateCreated"] != DBNull.Value) { _Documents.dateCreated = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateCreated"],"DateTime?"); }
				if (ds.Tables["ds"].Rows[0]["Documents_dateExpire"] != DBNull.Value) { _Documents.dateExpire = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateExpire"],"DateTime?"); }
				if (ds.Tables["ds"].Rows[0]["Documents_dateStateChanged"] != DBNull.Value) { _Documents.dateStateChanged = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateStateChanged"],"DateTime?"); }
				if (ds.Tables["ds"].Rows[0]["Documents_dateSubmit"] != DBNull.Value) { _Documents.dateSubmit = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateSubmit"],"DateTime?"); }
				if (ds.Tables["ds"].Rows[0]["Documents_deleted"] != DBNull.Value) { _Documents.deleted = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_deleted"],"bool"); }
				if (ds.Tables["ds"].Rows[0]["Documents_documentID"] != DBNull.Value) { _Documents.documentID = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_documentID"],"int"); }
				if (ds.Tables["ds"].Rows[0]["Documents_effectiveDate"] != DBNull.Value) { _Documents.effectiveDate = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_effectiveDate"],"DateTime?"); }
				if (ds.Tables["ds"].Rows[0]["Documents_inactive"] != DBNull.Value) { _Documents.inactive = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_inactive"],"bool"); }
				if (ds.Tables["ds"].Rows[0]["Documents_internalProcessNumber"] != DBNull.Value) { _Documents.internalProcessNumber = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_internalProcessNumber"],"int"); }
				if (ds.Tables["ds"].Rows[0]["Documents_isJTDeptSpecific"] != DBNull.Value) { _Documents.isJTDeptSpecific = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_isJTDeptSpecific"],"bool"); }
				if (ds.Tables["ds"].Rows[0]["Documents_isTemplate"] != DBNull.Value) { _Documents.isTemplate = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_isTemplate"],"bool"); }
				if (ds.Tables["ds"].Rows[0]["Documents_keywords"] != DBNull.Value) { _Documents.keywords = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_keywords"],"string"); }
				if (ds.Tables["ds"].Rows[0]["Documents_ownerUserID"] != DBNull.Value) { _Documents.ownerUserID = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_ownerUserID"],"int"); }
				if (ds.Tables["ds"].Rows[0]["Documents_parentDocumentID"] != DBNull.Value) { _Documents.parentDocumentID = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_parentDocumentID"],"int"); }
				if (ds.Tables["ds"].Rows[0]["Documents_pDFUpdated"] != DBNull.Value) { _Documents.pDFUpdated = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_pDFUpdated"],"DateTime?"); }
				if (ds.Tables["ds"].Rows[0]["Documents_readInterval"] != DBNull.Value) { _Documents.readInterval = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_readInterval"],"int"); }
				if (ds.Tables["ds"].Rows[0]["Documents_refNumInt"] != DBNull.Value) { _Documents.refNumInt = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_refNumInt"],"int"); }
				if (ds.Tables["ds"].Rows[0]["Documents_refNumPost"] != DBNull.Value) { _Documents.refNumPost = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_refNumPost"],"string"); }
				if (ds.Tables["ds"].Rows[0]["Documents_refNumPre"] != DBNull.Value) { _Documents.refNumPre = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_refNumPre"],"string"); }
				if (ds.Tables["ds"].Rows[0]["Documents_reminderEmailSent"] != DBNull.Value) { _Documents.reminderEmailSent = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_reminderEmailSent"],"DateTime?"); }
				if (ds.Tables["ds"].Rows[0]["Documents_reviewInterval"] != DBNull.Value) { _Documents.reviewInterval = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_reviewInterval"],"int"); }
				if (ds.Tables["ds"].Rows[0]["Documents_status"] != DBNull.Value) { _Documents.status = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_status"],"string"); }
				if (ds.Tables["ds"].Rows[0]["Documents_templateID"] != DBNull.Value) { _Documents.templateID = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_templateID"],"int"); }
				if (ds.Tables["ds"].Rows[0]["Documents_title"] != DBNull.Value) { _Documents.title = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_title"],"string"); }
				if (ds.Tables["ds"].Rows[0]["Documents_updateWord"] != DBNull.Value) { _Documents.updateWord = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_updateWord"],"bool"); }
				if (ds.Tables["ds"].Rows[0]["Documents_useFileForData"] != DBNull.Value) { _Documents.useFileForData = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_useFileForData"],"bool"); }
				if (ds.Tables["ds"].Rows[0]["Documents_version"] != DBNull.Value) { _Documents.version = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_version"],"int"); }
				if (ds.Tables["ds"].Rows[0]["Documents_versionChangeSummary"] != DBNull.Value) { _Documents.versionChangeSummary = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_versionChangeSummary"],"string"); }
				// This is the last column copied. After this line, every property whose column was
				// non-null reflects row 0 of the result.
				if (ds.Tables["ds"].Rows[0]["Documents_viewType"] != DBNull.Value) { _Documents.viewType = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_viewType"],"string"); }
			}
		}

		/// <summary>
		/// Returns the Documents entity this object reads and writes. It holds either the assigned
		/// filter values or, after a successful loadData, the loaded row.
		/// </summary>
		public DocumentsEntity getDocumentsObject()
		{
			return _Documents;
		}
		/// <summary>
		/// Returns the DocumentData entity. It is filled by the same loadData call from the same
		/// joined row as the Documents entity.
		/// </summary>
		public DocumentDataEntity getDocumentDataObject()
		{
			return _DocumentData;
		}
	}
}
