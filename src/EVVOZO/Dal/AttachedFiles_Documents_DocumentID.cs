/*
 * Loads one joined attached-file and document record by example. Callers set any of the public
 * properties, and each setter writes into one of two entity objects and raises a matching flag.
 * loadData then turns every raised flag into an equality condition in a SQL where clause over
 * AttachedFiles inner-joined to Documents on DocumentID, and runs it through DB.getDataSet. The
 * first returned row, if there is one, is copied column by column back into the same two entities
 * through assignVar, skipping database nulls. Loaded values go straight into the entity fields, so
 * they never raise flags, and no shown code lowers a flag once it is raised.
 */
using System;
using System.Data;
using System.Web;
using C1.Win.C1Report;
using System.Security.Cryptography;
using System.Xml.Schema;
using System.Web.Mail;
using System.Security.Cryptography.X509Certificates;
using System.Security.AccessControl;
using System.Net.Sockets;

using EVVOZO.Dal;
using EVVOZO.Bll;
namespace EVVOZO.Dal
{
	/// <summary>
	/// Holds two entities created in the constructor. The private fields are assigned nowhere else
	/// in this class, so the properties, loadData and the two get...Object methods all work against
	/// the same pair.
	/// </summary>
	public class AttachedFiles_Documents_DocumentID
	{
		#region fields
		/// <summary>
		/// One flag per public property. Each is false by default and set to true only by that
		/// property's setter. loadData adds a where condition for every flag that is true, so a
		/// field becomes a filter as soon as it is assigned, even to its default value. Flags stay
		/// true across later loadData calls because nothing here resets them.
		/// </summary>
		private bool AttachedFiles_attachedFileIDChanged;
		private bool AttachedFiles_dataFilenameChanged;
		private bool AttachedFiles_dataFilenameExtChanged;
		private bool AttachedFiles_dataLengthChanged;
		private bool AttachedFiles_dataTypeChanged;
		private bool AttachedFiles_dateSubmitChanged;
		private bool AttachedFiles_descriptionChanged;
		private bool AttachedFiles_documentIDChanged;
		private bool AttachedFiles_useFileForDataChanged;
		private bool AttachedFiles_userFileNameChanged;
		/// <summary>
		/// The flags from here down guard Documents columns, and the ones above guard AttachedFiles
		/// columns. Each group is checked in this same order when the where clause is built.
		/// </summary>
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
		/// Target of every AttachedFiles_* setter and of the AttachedFiles columns copied in by
		/// loadData. getAttachedFilesObject returns it.
		/// </summary>
		private AttachedFilesEntity _AttachedFiles;
		/// <summary>
		/// Target of every Documents_* setter and of the Documents columns copied in by loadData.
		/// getDocumentsObject returns it.
		/// </summary>
		private DocumentsEntity _Documents;
		#endregion
		
		#region properties
		/// <summary>
		/// Each property below reads one entity field. On set it writes that field and raises its
		/// flag. Assigning a value is what makes the field part of the next loadData filter;
		/// reading never does.
		/// </summary>
		public int AttachedFiles_attachedFileID {
			get {
				return	 _AttachedFiles.attachedFileID;
			}
			set {
				 _AttachedFiles.attachedFileID = value;
				AttachedFiles_attachedFileIDChanged = true;
				}
		}

		public string AttachedFiles_dataFilename {
			get {
				return	 _AttachedFiles.dataFilename;
			}
			set {
				 _AttachedFiles.dataFilename = value;
				AttachedFiles_dataFilenameChanged = true;
				}
		}

		public string AttachedFiles_dataFilenameExt {
			get {
				return	 _AttachedFiles.dataFilenameExt;
			}
			set {
				 _AttachedFiles.dataFilenameExt = value;
				AttachedFiles_dataFilenameExtChanged = true;
				}
		}

		/// <summary>
		/// dataLength is typed as a string, so its filter value goes through DB.fixQuotes like the
		/// other text fields rather than being formatted as a bare number.
		/// </summary>
		public string AttachedFiles_dataLength {
			get {
				return	 _AttachedFiles.dataLength;
			}
			set {
				 _AttachedFiles.dataLength = value;
				AttachedFiles_dataLengthChanged = true;
				}
		}

		public string AttachedFiles_dataType {
			get {
				return	 _AttachedFiles.dataType;
			}
			set {
				 _AttachedFiles.dataType = value;
				AttachedFiles_dataTypeChanged = true;
				}
		}

		/// <summary>
		/// A DateTime? property. Setting it, even to null, raises the flag, and loadData then
		/// passes the nullable value to DB.fixQuotes to build the condition.
		/// </summary>
		public DateTime? AttachedFiles_dateSubmit {
			get {
				return	 _AttachedFiles.dateSubmit;
			}
			set {
				 _AttachedFiles.dateSubmit = value;
				AttachedFiles_dateSubmitChanged = true;
				}
		}

		public string AttachedFiles_description {
			get {
				return	 _AttachedFiles.description;
			}
			set {
				 _AttachedFiles.description = value;
				AttachedFiles_descriptionChanged = true;
				}
		}

		public int AttachedFiles_documentID {
			get {
				return	 _AttachedFiles.documentID;
			}
			set {
				 _AttachedFiles.documentID = value;
				AttachedFiles_documentIDChanged = true;
				}
		}

		/// <summary>
		/// A bool property. In loadData, false becomes a condition that also accepts a null column,
		/// while true matches only the value 1.
		/// </summary>
		public bool AttachedFiles_useFileForData {
			get {
				return	 _AttachedFiles.useFileForData;
			}
			set {
				 _AttachedFiles.useFileForData = value;
				AttachedFiles_useFileForDataChanged = true;
				}
		}

		public string AttachedFiles_userFileName {
			get {
				return	 _AttachedFiles.userFileName;
			}
			set {
				 _AttachedFiles.userFileName = value;
				AttachedFiles_userFileNameChanged = true;
				}
		}

		/// <summary>
		/// The Documents properties start here and follow the same write-and-flag pattern against
		/// _Documents.
		/// </summary>
		public bool Documents_archived {
			get {
				return	 _Documents.archived;
			}
			set {
				 _Documents.archived = value;
				Documents_archivedChanged = true;
				}
		}

		public DateTime? Documents_checkedOutDateTime {
			get {
				return	 _Documents.checkedOutDateTime;
			}
			set {
				 _Documents.checkedOutDateTime = value;
				Documents_checkedOutDateTimeChanged = true;
				}
		}

		public string Documents_checkedOutType {
			get {
				return	 _Documents.checkedOutType;
			}
			set {
				 _Documents.checkedOutType = value;
				Documents_checkedOutTypeChanged = true;
				}
		}

		public int Documents_checkedOutUserID {
			get {
				return	 _Documents.checkedOutUserID;
			}
			set {
				 _Documents.checkedOutUserID = value;
				Documents_checkedOutUserIDChanged = true;
				}
		}

		public int Documents_createdByUserID {
			get {
				return	 _Documents.createdByUserID;
			}
			set {
				 _Documents.createdByUserID = value;
				Documents_createdByUserIDChanged = true;
				}
		}

		public int Documents_currentProcessLevel {
			get {
				return	 _Documents.currentProcessLevel;
			}
			set {
				 _Documents.currentProcessLevel = value;
				Documents_currentProcessLevelChanged = true;
				}
		}

		public string Documents_dataFilename {
			get {
				return	 _Documents.dataFilename;
			}
			set {
				 _Documents.dataFilename = value;
				Documents_dataFilenameChanged = true;
				}
		}

		public string Documents_dataFilenameExt {
			get {
				return	 _Documents.dataFilenameExt;
			}
			set {
				 _Documents.dataFilenameExt = value;
				Documents_dataFilenameExtChanged = true;
				}
		}

		public bool Documents_dataIsPopulated {
			get {
				return	 _Documents.dataIsPopulated;
			}
			set {
				 _Documents.dataIsPopulated = value;
				Documents_dataIsPopulatedChanged = true;
				}
		}

		public string Documents_dataLength {
			get {
				return	 _Documents.dataLength;
			}
			set {
				 _Documents.dataLength = value;
				Documents_dataLengthChanged = true;
				}
		}

		public string Documents_dataText {
			get {
				return	 _Documents.dataText;
			}
			set {
				 _Documents.dataText = value;
				Documents_dataTextChanged = true;
				}
		}

		public string Documents_dataType {
			get {
				return	 _Documents.dataType;
			}
			set {
				 _Documents.dataType = value;
				Documents_dataTypeChanged = true;
				}
		}

		public DateTime? Documents_dateApproved {
			get {
				return	 _Documents.dateApproved;
			}
			set {
				 _Documents.dateApproved = value;
				Documents_dateApprovedChanged = true;
				}
		}

		public DateTime? Documents_dateArchived {
			get {
				return	 _Documents.dateArchived;
			}
			set {
				 _Documents.dateArchived = value;
				Documents_dateArchivedChanged = true;
				}
		}

		public DateTime? Documents_dateCreated {
			get {
				return	 _Documents.dateCreated;
			}
			set {
				 _Documents.dateCreated = value;
				Documents_dateCreatedChanged = true;
				}
		}

		public DateTime? Documents_dateExpire {
			get {
				return	 _Documents.dateExpire;
			}
			set {
				 _Documents.dateExpire = value;
				Documents_dateExpireChanged = true;
				}
		}

		public DateTime? Documents_dateStateChanged {
			get {
				return	 _Documents.dateStateChanged;
			}
			set {
				 _Documents.dateStateChanged = value;
				Documents_dateStateChangedChanged = true;
				}
		}

		public DateTime? Documents_dateSubmit {
			get {
				return	 _Documents.dateSubmit;
			}
			set {
				 _Documents.dateSubmit = value;
				Documents_dateSubmitChanged = true;
				}
		}

		public bool Documents_deleted {
			get {
				return	 _Documents.deleted;
			}
			set {
				 _Documents.deleted = value;
				Documents_deletedChanged = true;
				}
		}

		/// <summary>
		/// Separate from AttachedFiles_documentID, which lives in the other entity. After a load,
		/// each is filled from its own aliased column of the joined row.
		/// </summary>
		public int Documents_documentID {
			get {
				return	 _Documents.documentID;
			}
			set {
				 _Documents.documentID = value;
				Documents_documentIDChanged = true;
				}
		}

		public DateTime? Documents_effectiveDate {
			get {
				return	 _Documents.effectiveDate;
			}
			set {
				 _Documents.effectiveDate = value;
				Documents_effectiveDateChanged = true;
				}
		}

		public bool Documents_inactive {
			get {
				return	 _Documents.inactive;
			}
			set {
				 _Documents.inactive = value;
				Documents_inactiveChanged = true;
				}
		}

		public int Documents_internalProcessNumber {
			get {
				return	 _Documents.internalProcessNumber;
			}
			set {
				 _Documents.internalProcessNumber = value;
				Documents_internalProcessNumberChanged = true;
				}
		}

		public bool Documents_isJTDeptSpecific {
			get {
				return	 _Documents.isJTDeptSpecific;
			}
			set {
				 _Documents.isJTDeptSpecific = value;
				Documents_isJTDeptSpecificChanged = true;
				}
		}

		public bool Documents_isTemplate {
			get {
				return	 _Documents.isTemplate;
			}
			set {
				 _Documents.isTemplate = value;
				Documents_isTemplateChanged = true;
				}
		}

		public string Documents_keywords {
			get {
				return	 _Documents.keywords;
			}
			set {
				 _Documents.keywords = value;
				Documents_keywordsChanged = true;
				}
		}

		public int Documents_ownerUserID {
			get {
				return	 _Documents.ownerUserID;
			}
			set {
				 _Documents.ownerUserID = value;
				Documents_ownerUserIDChanged = true;
				}
		}

		public int Documents_parentDocumentID {
			get {
				return	 _Documents.parentDocumentID;
			}
			set {
				 _Documents.parentDocumentID = value;
				Documents_parentDocumentIDChanged = true;
				}
		}

		public DateTime? Documents_pDFUpdated {
			get {
				return	 _Documents.pDFUpdated;
			}
			set {
				 _Documents.pDFUpdated = value;
				Documents_pDFUpdatedChanged = true;
				}
		}

		public int Documents_readInterval {
			get {
				return	 _Documents.readInterval;
			}
			set {
				 _Documents.readInterval = value;
				Documents_readIntervalChanged = true;
				}
		}

		public int Documents_refNumInt {
			get {
				return	 _Documents.refNumInt;
			}
			set {
				 _Documents.refNumInt = value;
				Documents_refNumIntChanged = true;
				}
		}

		public string Documents_refNumPost {
			get {
				return	 _Documents.refNumPost;
			}
			set {
				 _Documents.refNumPost = value;
				Documents_refNumPostChanged = true;
				}
		}

		public string Documents_refNumPre {
			get {
				return	 _Documents.refNumPre;
			}
			set {
				 _Documents.refNumPre = value;
				Documents_refNumPreChanged = true;
				}
		}

		public DateTime? Documents_reminderEmailSent {
			get {
				return	 _Documents.reminderEmailSent;
			}
			set {
				 _Documents.reminderEmailSent = value;
				Documents_reminderEmailSentChanged = true;
				}
		}

		public int Documents_reviewInterval {
			get {
				return	 _Documents.reviewInterval;
			}
			set {
				 _Documents.reviewInterval = value;
				Documents_reviewIntervalChanged = true;
				}
		}

		public string Documents_status {
			get {
				return	 _Documents.status;
			}
			set {
				 _Documents.status = value;
				Documents_statusChanged = true;
				}
		}

		public int Documents_templateID {
			get {
				return	 _Documents.templateID;
			}
			set {
				 _Documents.templateID = value;
				Documents_templateIDChanged = true;
				}
		}

		public string Documents_title {
			get {
				return	 _Documents.title;
			}
			set {
				 _Documents.title = value;
				Documents_titleChanged = true;
				}
		}

		public bool Documents_updateWord {
			get {
				return	 _Documents.updateWord;
			}
			set {
				 _Documents.updateWord = value;
				Documents_updateWordChanged = true;
				}
		}

		public bool Documents_useFileForData {
			get {
				return	 _Documents.useFileForData;
			}
			set {
				 _Documents.useFileForData = value;
				Documents_useFileForDataChanged = true;
				}
		}

		public int Documents_version {
			get {
				return	 _Documents.version;
			}
			set {
				 _Documents.version = value;
				Documents_versionChanged = true;
				}
		}

		public string Documents_versionChangeSummary {
			get {
				return	 _Documents.versionChangeSummary;
			}
			set {
				 _Documents.versionChangeSummary = value;
				Documents_versionChangeSummaryChanged = true;
				}
		}

		public string Documents_viewType {
			get {
				return	 _Documents.viewType;
			}
			set {
				 _Documents.viewType = value;
				Documents_viewTypeChanged = true;
				}
		}

		#endregion
		
		#region constructors

		/// <summary>
		/// Creates both entities first, so every getter and setter has an entity to read and write.
		/// All flags start false, so a loadData call made right away builds no where clause.
		/// </summary>
		public AttachedFiles_Documents_DocumentID()
		{
			_AttachedFiles = new AttachedFilesEntity();
			_Documents = new DocumentsEntity();
		}
		
		#endregion

		/// <summary>
		/// Convenience overload that calls loadData(string) with an empty orderByField. The filter
		/// is still built from whatever flags are raised.
		/// </summary>
		public void loadData()
		{
			loadData("");
		}
		
		/// <summary>
		/// Converts a raw column value into the form the caller then casts to. Only "bool" and
		/// "DateTime?" are converted. Every other type name, including "int" and "string", returns
		/// the value unchanged, so the caller's cast needs the column's boxed type to match
		/// exactly; for example, casting a boxed Int64 to int throws InvalidCastException. Callers
		/// check DBNull first, so fromValue is expected to be non-null.
		/// </summary>
		object assignVar(object fromValue, string expectedType){
			object toValue = null;
			switch (expectedType){
				// Matches on the value's text. A numeric 1 (text "1") or a bit true (text "True",
				// lowercased to "true") gives true. A 0, "False" or any other text gives false
				// rather than throwing.
				case "bool":
					if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true"){
						toValue = true;
					} else {
						toValue = false;
					}
					break;
				// A value whose text equals this zero-date literal becomes null. Anything else is
				// parsed back from its ToString text with DateTime.Parse, which uses the current
				// culture and throws FormatException on text it cannot read.
				case "DateTime?":
					if (fromValue.ToString() == "0/0/0000 0:00:00 AM"){
						toValue = null;
					} else {
						toValue = DateTime.Parse(fromValue.ToString());
					}
					break;
				// Any other expectedType returns fromValue as it was passed in.
				default:
					toValue = fromValue;
					break;
			}
			
			return toValue;
			
		}

		/// <summary>
		/// Builds the filter from the raised flags, runs the join query, and copies the first row
		/// into the two entities. Each raised flag appends "column=value and ". Integers are
		/// formatted in directly, text and dates go through DB.fixQuotes, and bools use the 0/1
		/// pattern shown below.
		/// </summary>
		public void loadData(string orderByField)
		{
			// Conditions build up in a fixed order, AttachedFiles fields first and then Documents
			// fields. Each ends with "and ", and the last one is trimmed after the final check.
			string where = "";
			// Integer fields go straight into the text through string.Format. For example,
			// attachedFileID 42 appends "AttachedFiles.attachedFileID=42 and ".
			if (AttachedFiles_attachedFileIDChanged) 
			{
				where += string.Format ("AttachedFiles.attachedFileID={0} and ", _AttachedFiles.attachedFileID);
			}
			// String fields are wrapped by DB.fixQuotes before they are inserted. The text after
			// "=" is whatever that helper returns, because this code adds no quotes of its own.
			if (AttachedFiles_dataFilenameChanged) 
			{
				where += string.Format ("AttachedFiles.dataFilename={0} and ", DB.fixQuotes(_AttachedFiles.dataFilename));
			}
			if (AttachedFiles_dataFilenameExtChanged) 
			{
				where += string.Format ("AttachedFiles.dataFilenameExt={0} and ", DB.fixQuotes(_AttachedFiles.dataFilenameExt));
			}
			if (AttachedFiles_dataLengthChanged) 
			{
				where += string.Format ("AttachedFiles.dataLength={0} and ", DB.fixQuotes(_AttachedFiles.dataLength));
			}
			if (AttachedFiles_dataTypeChanged) 
			{
				where += string.Format ("AttachedFiles.dataType={0} and ", DB.fixQuotes(_AttachedFiles.dataType));
			}
			if (AttachedFiles_dateSubmitChanged) 
			{
				where += string.Format ("AttachedFiles.dateSubmit={0} and ", DB.fixQuotes(_AttachedFiles.dateSubmit));
			}
			if (AttachedFiles_descriptionChanged) 
			{
				where += string.Format ("AttachedFiles.description={0} and ", DB.fixQuotes(_AttachedFiles.description));
			}
			if (AttachedFiles_documentIDChanged) 
			{
				where += string.Format ("AttachedFiles.documentID={0} and ", _AttachedFiles.documentID);
			}
			// When the value is false, the condition is "(AttachedFiles.useFileForData=0 or
			// AttachedFiles.useFileForData is null)". Convert.ToInt32(false) is 0, and rows with
			// no value count as false. When it is true, only "=1" matches and null rows are left
			// out. Every bool field below repeats this split.
			if (AttachedFiles_useFileForDataChanged) 
			{
				if(!_AttachedFiles.useFileForData){
				where += string.Format("(AttachedFiles.useFileForData={0} or AttachedFiles.useFileForData is null) and ", Convert.ToInt32(_AttachedFiles.useFileForData));
				} else {
				where += string.Format("AttachedFiles.useFileForData={0} and ", Convert.ToInt32(_AttachedFiles.useFileForData));
				}
			}
			if (AttachedFiles_userFileNameChanged) 
			{
				where += string.Format ("AttachedFiles.userFileName={0} and ", DB.fixQuotes(_AttachedFiles.userFileName));
			}
			// First Documents condition. From here every Documents field is checked the same way,
			// so conditions on both tables can combine in one where clause joined by and.
			if (Documents_archivedChanged) 
			{
				if(!_Documents.archived){
				where += string.Format("(Documents.archived={0} or Documents.archived is null) and ", Convert.ToInt32(_Documents.archived));
				} else {
				where += string.Format("Documents.archived={0} and ", Convert.ToInt32(_Documents.archived));
				}
			}
			// Nullable dates are passed to DB.fixQuotes as DateTime?. What an assigned null
			// filters on depends on how that helper renders a null value.
			if (Documents_checkedOutDateTimeChanged) 
			{
				where += string.Format ("Documents.checkedOutDateTime={0} and ", DB.fixQuotes(_Documents.checkedOutDateTime));
			}
			if (Documents_checkedOutTypeChanged) 
			{
				where += string.Format ("Documents.checkedOutType={0} and ", DB.fixQuotes(_Documents.checkedOutType));
			}
			if (Documents_checkedOutUserIDChanged) 
			{
				where += string.Format ("Documents.checkedOutUserID={0} and ", _Documents.checkedOutUserID);
			}
			if (Documents_createdByUserIDChanged) 
			{
				where += string.Format ("Documents.createdByUserID={0} and ", _Documents.createdByUserID);
			}
			if (Documents_currentProcessLevelChanged) 
			{
				where += string.Format ("Documents.currentProcessLevel={0} and ", _Documents.currentProcessLevel);
			}
			if (Documents_dataFilenameChanged) 
			{
				where += string.Format ("Documents.dataFilename={0} and ", DB.fixQuotes(_Documents.dataFilename));
			}
			if (Documents_dataFilenameExtChanged) 
			{
				where += string.Format ("Documents.dataFilenameExt={0} and ", DB.fixQuotes(_Documents.dataFilenameExt));
			}
			if (Documents_dataIsPopulatedChanged) 
			{
				if(!_Documents.dataIsPopulated){
				where += string.Format("(Documents.dataIsPopulated={0} or Documents.dataIsPopulated is null) and ", Convert.ToInt32(_Documents.dataIsPopulated));
				} else {
				where += string.Format("Documents.dataIsPopulated={0} and ", Convert.ToInt32(_Documents.dataIsPopulated));
				}
			}
			if (Documents_dataLengthChanged) 
			{
				where += string.Format ("Documents.dataLength={0} and ", DB.fixQuotes(_Documents.dataLength));
			}
			// Text fields are compared with "=", so a row matches only when the stored text is
			// exactly equal, not when it merely contains the value.
			if (Documents_dataTextChanged) 
			{
				where += string.Format ("Documents.dataText={0} and ", DB.fixQuotes(_Documents.dataText));
			}
			if (Documents_dataTypeChanged) 
			{
				where += string.Format ("Documents.dataType={0} and ", DB.fixQuotes(_Documents.dataType));
			}
			if (Documents_dateApprovedChanged) 
			{
				where += string.Format ("Documents.dateApproved={0} and ", DB.fixQuotes(_Documents.dateApproved));
			}
			if (Documents_dateArchivedChanged) 
			{
				where += string.Format ("Documents.dateArchived={0} and ", DB.fixQuotes(_Documents.dateArchived));
			}
			if (Documents_dateCreatedChanged) 
			{
				where += string.Format ("Documents.dateCreated={0} and ", DB.fixQuotes(_Documents.dateCreated));
			}
			if (Documents_dateExpireChanged) 
			{
				where += string.Format ("Documents.dateExpire={0} and ", DB.fixQuotes(_Documents.dateExpire));
			}
			if (Documents_dateStateChangedChanged) 
			{
				where += string.Format ("Documents.dateStateChanged={0} and ", DB.fixQuotes(_Documents.dateStateChanged));
			}
			if (Documents_dateSubmitChanged) 
			{
				where += string.Format ("Documents.dateSubmit={0} and ", DB.fixQuotes(_Documents.dateSubmit));
			}
			if (Documents_deletedChanged) 
			{
				if(!_Documents.deleted){
				where += string.Format("(Documents.deleted={0} or Documents.deleted is null) and ", Convert.ToInt32(_Documents.deleted));
				} else {
				where += string.Format("Documents.deleted={0} and ", Convert.ToInt32(_Documents.deleted));
				}
			}
			// Added independently of the AttachedFiles_documentID condition. If both flags are
			// raised, both conditions appear, joined by and.
			if (Documents_documentIDChanged) 
			{
				where += string.Format ("Documents.documentID={0} and ", _Documents.documentID);
			}
			if (Documents_effectiveDateChanged) 
			{
				where += string.Format ("Documents.effectiveDate={0} and ", DB.fixQuotes(_Documents.effectiveDate));
			}
			if (Documents_inactiveChanged) 
			{
				if(!_Documents.inactive){
				where += string.Format("(Documents.inactive={0} or Documents.inactive is null) and ", Convert.ToInt32(_Documents.inactive));
				} else {
				where += string.Format("Documents.inactive={0} and ", Convert.ToInt32(_Documents.inactive));
				}
			}
			if (Documents_internalProcessNumberChanged) 
			{
				where += string.Format ("Documents.internalProcessNumber={0} and ", _Documents.internalProcessNumber);
			}
			if (Documents_isJTDeptSpecificChanged) 
			{
				if(!_Documents.isJTDeptSpecific){
				where += string.Format("(Documents.isJTDeptSpecific={0} or Documents.isJTDeptSpecific is null) and ", Convert.ToInt32(_Documents.isJTDeptSpecific));
				} else {
				where += string.Format("Documents.isJTDeptSpecific={0} and ", Convert.ToInt32(_Documents.isJTDeptSpecific));
				}
			}
			if (Documents_isTemplateChanged) 
			{
				if(!_Documents.isTemplate){
				where += string.Format("(Documents.isTemplate={0} or Documents.isTemplate is null) and ", Convert.ToInt32(_Documents.isTemplate));
				} else {
				where += string.Format("Documents.isTemplate={0} and ", Convert.ToInt32(_Documents.isTemplate));
				}
			}
			// keywords is compared for exact equality like the other text fields, so a single word
			// matches only a row whose whole keywords value is that word.
			if (Documents_keywordsChanged) 
			{
				where += string.Format ("Documents.keywords={0} and ", DB.fixQuotes(_Documents.keywords));
			}
			if (Documents_ownerUserIDChanged) 
			{
				where += string.Format ("Documents.ownerUserID={0} and ", _Documents.ownerUserID);
			}
			if (Documents_parentDocumentIDChanged) 
			{
				where += string.Format ("Documents.parentDocumentID={0} and ", _Documents.parentDocumentID);
			}
			if (Documents_pDFUpdatedChanged) 
			{
				where += string.Format ("Documents.pDFUpdated={0} and ", DB.fixQuotes(_Documents.pDFUpdated));
			}
			if (Documents_readIntervalChanged) 
			{
				where += string.Format ("Documents.readInterval={0} and ", _Documents.readInterval);
			}
			if (Documents_refNumIntChanged) 
			{
				where += string.Format ("Documents.refNumInt={0} and ", _Documents.refNumInt);
			}
			if (Documents_refNumPostChanged) 
			{
				where += string.Format ("Documents.refNumPost={0} and ", DB.fixQuotes(_Documents.refNumPost));
			}
			if (Documents_refNumPreChanged) 
			{
				where += string.Format ("Documents.refNumPre={0} and ", DB.fixQuotes(_Documents.refNumPre));
			}
			if (Documents_reminderEmailSentChanged) 
			{
				where += string.Format ("Documents.reminderEmailSent={0} and ", DB.fixQuotes(_Documents.reminderEmailSent));
			}
			if (Documents_reviewIntervalChanged) 
			{
				where += string.Format ("Documents.reviewInterval={0} and ", _Documents.reviewInterval);
			}
			if (Documents_statusChanged) 
			{
				where += string.Format ("Documents.status={0} and ", DB.fixQuotes(_Documents.status));
			}
			if (Documents_templateIDChanged) 
			{
				where += string.Format ("Documents.templateID={0} and ", _Documents.templateID);
			}
			if (Documents_titleChanged) 
			{
				where += string.Format ("Documents.title={0} and ", DB.fixQuotes(_Documents.title));
			}
			// Same false-or-null versus exactly-1 split as the other bool fields, applied to
			// updateWord.
			if (Documents_updateWordChanged) 
			{
				if(!_Documents.updateWord){
				where += string.Format("(Documents.updateWord={0} or Documents.updateWord is null) and ", Convert.ToInt32(_Documents.updateWord));
				} else {
				where += string.Format("Documents.updateWord={0} and ", Convert.ToInt32(_Documents.updateWord));
				}
			}
			if (Documents_useFileForDataChanged) 
			{
				if(!_Documents.useFileForData){
				where += string.Format("(Documents.useFileForData={0} or Documents.useFileForData is null) and ", Convert.ToInt32(_Documents.useFileForData));
				} else {
				where += string.Format("Documents.useFileForData={0} and ", Convert.ToInt32(_Documents.useFileForData));
				}
			}
			if (Documents_versionChanged) 
			{
				where += string.Format ("Documents.version={0} and ", _Documents.version);
			}
			if (Documents_versionChangeSummaryChanged) 
			{
				where += string.Format ("Documents.versionChangeSummary={0} and ", DB.fixQuotes(_Documents.versionChangeSummary));
			}
			// Last condition. Whenever any flag was raised, the accumulated text now ends in "and
			// ".
			if (Documents_viewTypeChanged) 
			{
				where += string.Format ("Documents.viewType={0} and ", DB.fixQuotes(_Documents.viewType));
			}
			
			// Every condition ends with "and " (four characters), so cutting the last four removes
			// that suffix and leaves a trailing space. For example, "Documents.documentID=7 and "
			// becomes " where Documents.documentID=7 ". With no flags raised, where stays empty
			// and the query returns every joined row. Every single condition is longer than four
			// characters, so this test only separates empty from non-empty.
			if (where.Length > 4){
				where = " where " + where.Substring(0,where.Length-4);
			}
			
			// Selects every column of both tables under aliases of the form Table_column, which
			// match the property names and the keys read below. The inner join keeps only attached
			// files whose DocumentID has a matching Documents row. The where text, possibly empty,
			// is placed after the join.
			string sql = string.Format(@"select AttachedFiles.attachedFileID as AttachedFiles_attachedFileID,AttachedFiles.dataFilename as AttachedFiles_dataFilename,AttachedFiles.dataFilenameExt as AttachedFiles_dataFilenameExt,AttachedFiles.dataLength as AttachedFiles_dataLength,AttachedFiles.dataType as AttachedFiles_dataType,AttachedFiles.dateSubmit as AttachedFiles_dateSubmit,AttachedFiles.description as AttachedFiles_description,AttachedFiles.documentID as AttachedFiles_documentID,AttachedFiles.useFileForData as AttachedFiles_useFileForData,AttachedFiles.userFileName as AttachedFiles_userFileName,Documents.archived as Documents_archived,Documents.checkedOutDateTime as Documents_checkedOutDateTime,Documents.checkedOutType as Documents_checkedOutType,Documents.checkedOutUserID as Documents_checkedOutUserID,Documents.createdByUserID as Documents_createdByUserID,Documents.currentProcessLevel as Documents_currentProcessLevel,Documents.dataFilename as Documents_dataFilename,Documents.dataFilenameExt as Documents_dataFilenameExt,Documents.dataIsPopulated as Documents_dataIsPopulated,Documents.dataLength as Documents_dataLength,Documents.dataText as Documents_dataText,Documents.dataType as Documents_dataType,Documents.dateApproved as Documents_dateApproved,Documents.dateArchived as Documents_dateArchived,Documents.dateCreated as Documents_dateCreated,Documents.dateExpire as Documents_dateExpire,Documents.dateStateChanged as Documents_dateStateChanged,Documents.dateSubmit as Documents_dateSubmit,Documents.deleted as Documents_deleted,Documents.documentID as Documents_documentID,Documents.effectiveDate as Documents_effectiveDate,Documents.inactive as Documents_inactive,Documents.internalProcessNumber as Documents_internalProcessNumber,Documents.isJTDeptSpecific as Documents_isJTDeptSpecific,Documents.isTemplate as Documents_isTemplate,Documents.keywords as Documents_keywords,Documents.ownerUserID as Documents_ownerUserID,Documents.parentDocumentID as Documents_parentDocumentID,Documents.pDFUpdated as Documents_pDFUpdated,Documents.readInterval as Documents_readInterval,Documents.refNumInt as Documents_refNumInt,Documents.refNumPost as Documents_refNumPost,Documents.refNumPre as Documents_refNumPre,Documents.reminderEmailSent as Documents_reminderEmailSent,Documents.reviewInterval as Documents_reviewInterval,Documents.status as Documents_status,Documents.templateID as Documents_templateID,Documents.title as Documents_title,Documents.updateWord as Documents_updateWord,Documents.useFileForData as Documents_useFileForData,Documents.version as Documents_version,Documents.versionChangeSummary as Documents_versionChangeSummary,Documents.viewType as Documents_viewType from AttachedFiles inner join Documents on AttachedFiles.DocumentID = Documents.DocumentID {0}", where);
			// The lookups below index the returned DataSet by the table name "ds". If
			// DB.getDataSet returns no table by that name, the indexer gives null and the first
			// access throws NullReferenceException.
			DataSet ds = DB.getDataSet(sql);
			// Only the first row is copied, and any further matching rows are ignored. The SQL has
			// no order by, so the database decides which row comes first. With no rows, both
			// entities keep their current values, including any filter values that were set.
			if (ds.Tables["ds"].Rows.Count > 0)
			{
				
				// Each column is copied only when it is not DBNull. A null column leaves the
				// entity field at its earlier value (the constructor default or an assigned filter
				// value) instead of clearing it. Values go straight into the entity fields rather
				// than through the properties, so loading raises no flags.
				if(ds.Tables["ds"].Rows[0]["AttachedFiles_attachedFileID"] != System.DBNull.Value ){
					// int columns pass through assignVar unchanged and are unboxed by this cast,
					// so the column must come back as a boxed Int32.
					_AttachedFiles.attachedFileID=(int)assignVar(ds.Tables["ds"].Rows[0]["AttachedFiles_attachedFileID"], "int");
				}
				
				if(ds.Tables["ds"].Rows[0]["AttachedFiles_dataFilename"] != System.DBNull.Value ){
					// String columns also pass through unchanged, and the cast requires the column
					// to come back as a string.
					_AttachedFiles.dataFilename=(string)assignVar(ds.Tables["ds"].Rows[0]["AttachedFiles_dataFilename"], "string");
				}
				
				if(ds.Tables["ds"].Rows[0]["AttachedFiles_dataFilenameExt"] != System.DBNull.Value ){
					_AttachedFiles.dataFilenameExt=(string)assignVar(ds.Tables["ds"].Rows[0]["AttachedFiles_dataFilenameExt"], "string");
				}
				
				if(ds.Tables["ds"].Rows[0]["AttachedFiles_dataLength"] != System.DBNull.Value ){
					_AttachedFiles.dataLength=(string)assignVar(ds.Tables["ds"].Rows[0]["AttachedFiles_dataLength"], "string");
				}
				
				if(ds.Tables["ds"].Rows[0]["AttachedFiles_dataType"] != System.DBNull.Value ){
					_AttachedFiles.dataType=(string)assignVar(ds.Tables["ds"].Rows[0]["AttachedFiles_dataType"], "string");
				}
				
				if(ds.Tables["ds"].Rows[0]["AttachedFiles_dateSubmit"] != System.DBNull.Value ){
					// Dates go through assignVar's DateTime? branch. The database value is turned
					// into text and parsed back, or set to null when it matches the zero-date
					// literal.
					_AttachedFiles.dateSubmit=(DateTime?)assignVar(ds.Tables["ds"].Rows[0]["AttachedFiles_dateSubmit"], "DateTime?");
				}
				
				if(ds.Tables["ds"].Rows[0]["AttachedFiles_description"] != System.DBNull.Value ){
					_AttachedFiles.description=(string)assignVar(ds.Tables["ds"].Rows[0]["AttachedFiles_description"], "string");
				}
				
				if(ds.Tables["ds"].Rows[0]["AttachedFiles_documentID"] != System.DBNull.Value ){
					_AttachedFiles.documentID=(int)assignVar(ds.Tables["ds"].Rows[0]["AttachedFiles_documentID"], "int");
				}
				
				if(ds.Tables["ds"].Rows[0]["AttachedFiles_useFileForData"] != System.DBNull.Value ){
					// Bools go through assignVar's bool branch. A bit column (text "True" or
					// "False") and a numeric 1 or 0 both map as expected, and any other value
					// becomes false.
					_AttachedFiles.useFileForData=(bool)assignVar(ds.Tables["ds"].Rows[0]["AttachedFiles_useFileForData"], "bool");
				}
				
				if(ds.Tables["ds"].Rows[0]["AttachedFiles_userFileName"] != System.DBNull.Value ){
					_AttachedFiles.userFileName=(string)assignVar(ds.Tables["ds"].Rows[0]["AttachedFiles_userFileName"], "string");
				}
				
				// The Documents columns are copied next in the same way, each with its own DBNull
				// check.
				if(ds.Tables["ds"].Rows[0]["Documents_archived"] != System.DBNull.Value ){
					_Documents.archived=(bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_archived"], "bool");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_checkedOutDateTime"] != System.DBNull.Value ){
					_Documents.checkedOutDateTime=(DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_checkedOutDateTime"], "DateTime?");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_checkedOutType"] != System.DBNull.Value ){
					_Documents.checkedOutType=(string)assignVar(ds.Tables["ds"].Rows[0]["Documents_checkedOutType"], "string");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_checkedOutUserID"] != System.DBNull.Value ){
					_Documents.checkedOutUserID=(int)assignVar(ds.Tables["ds"].Rows[0]["Documents_checkedOutUserID"], "int");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_createdByUserID"] != System.DBNull.Value ){
					_Documents.createdByUserID=(int)assignVar(ds.Tables["ds"].Rows[0]["Documents_createdByUserID"], "int");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_currentProcessLevel"] != System.DBNull.Value ){
					_Documents.currentProcessLevel=(int)assignVar(ds.Tables["ds"].Rows[0]["Documents_currentProcessLevel"], "int");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_dataFilename"] != System.DBNull.Value ){
					_Documents.dataFilename=(string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataFilename"], "string");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_dataFilenameExt"] != System.DBNull.Value ){
					_Documents.dataFilenameExt=(string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataFilenameExt"], "string");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_dataIsPopulated"] != System.DBNull.Value ){
					_Documents.dataIsPopulated=(bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataIsPopulated"], "bool");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_dataLength"] != System.DBNull.Value ){
					_Documents.dataLength=(string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataLength"], "string");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_dataText"] != System.DBNull.Value ){
					_Documents.dataText=(string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataText"], "string");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_dataType"] != System.DBNull.Value ){
					_Documents.dataType=(string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataType"], "string");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_dateApproved"] != System.DBNull.Value ){
					_Documents.dateApproved=(DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateApproved"], "DateTime?");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_dateArchived"] != System.DBNull.Value ){
					_Documents.dateArchived=(DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateArchived"], "DateTime?");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_dateCreated"] != System.DBNull.Value ){
					_Documents.dateCreated=(DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateCreated"], "DateTime?");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_dateExpire"] != System.DBNull.Value ){
					_Documents.dateExpire=(DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateExpire"], "DateTime?");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_dateStateChanged"] != System.DBNull.Value ){
					_Documents.dateStateChanged=(DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateStateChanged"], "DateTime?");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_dateSubmit"] != System.DBNull.Value ){
					_Documents.dateSubmit=(DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateSubmit"], "DateTime?");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_deleted"] != System.DBNull.Value ){
					_Documents.deleted=(bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_deleted"], "bool");
				}
				
				// Read from its own alias, separately from the AttachedFiles_documentID copied
				// above.
				if(ds.Tables["ds"].Rows[0]["Documents_documentID"] != System.DBNull.Value ){
					_Documents.documentID=(int)assignVar(ds.Tables["ds"].Rows[0]["Documents_documentID"], "int");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_effectiveDate"] != System.DBNull.Value ){
					_Documents.effectiveDate=(DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_effectiveDate"], "DateTime?");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_inactive"] != System.DBNull.Value ){
					_Documents.inactive=(bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_inactive"], "bool");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_internalProcessNumber"] != System.DBNull.Value ){
					_Documents.internalProcessNumber=(int)assignVar(ds.Tables["ds"].Rows[0]["Documents_internalProcessNumber"], "int");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_isJTDeptSpecific"] != System.DBNull.Value ){
					_Documents.isJTDeptSpecific=(bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_isJTDeptSpecific"], "bool");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_isTemplate"] != System.DBNull.Value ){
					_Documents.isTemplate=(bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_isTemplate"], "bool");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_keywords"] != System.DBNull.Value ){
					_Documents.keywords=(string)assignVar(ds.Tables["ds"].Rows[0]["Documents_keywords"], "string");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_ownerUserID"] != System.DBNull.Value ){
					_Documents.ownerUserID=(int)assignVar(ds.Tables["ds"].Rows[0]["Documents_ownerUserID"], "int");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_parentDocumentID"] != System.DBNull.Value ){
					_Documents.parentDocumentID=(int)assignVar(ds.Tables["ds"].Rows[0]["Documents_parentDocumentID"], "int");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_pDFUpdated"] != System.DBNull.Value ){
					_Documents.pDFUpdated=(DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_pDFUpdated"], "DateTime?");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_readInterval"] != System.DBNull.Value ){
					_Documents.readInterval=(int)assignVar(ds.Tables["ds"].Rows[0]["Documents_readInterval"], "int");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_refNumInt"] != System.DBNull.Value ){
					_Documents.refNumInt=(int)assignVar(ds.Tables["ds"].Rows[0]["Documents_refNumInt"], "int");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_refNumPost"] != System.DBNull.Value ){
					_Documents.refNumPost=(string)assignVar(ds.Tables["ds"].Rows[0]["Documents_refNumPost"], "string");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_refNumPre"] != System.DBNull.Value ){
					_Documents.refNumPre=(string)assignVar(ds.Tables["ds"].Rows[0]["Documents_refNumPre"], "string");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_reminderEmailSent"] != System.DBNull.Value ){
					_Documents.reminderEmailSent=(DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_reminderEmailSent"], "DateTime?");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_reviewInterval"] != System.DBNull.Value ){
					_Documents.reviewInterval=(int)assignVar(ds.Tables["ds"].Rows[0]["Documents_reviewInterval"], "int");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_status"] != System.DBNull.Value ){
					_Documents.status=(string)assignVar(ds.Tables["ds"].Rows[0]["Documents_status"], "string");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_templateID"] != System.DBNull.Value ){
					_Documents.templateID=(int)assignVar(ds.Tables["ds"].Rows[0]["Documents_templateID"], "int");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_title"] != System.DBNull.Value ){
					_Documents.title=(string)assignVar(ds.Tables["ds"].Rows[0]["Documents_title"], "string");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_updateWord"] != System.DBNull.Value ){
					_Documents.updateWord=(bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_updateWord"], "bool");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_useFileForData"] != System.DBNull.Value ){
					_Documents.useFileForData=(bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_useFileForData"], "bool");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_version"] != System.DBNull.Value ){
					_Documents.version=(int)assignVar(ds.Tables["ds"].Rows[0]["Documents_version"], "int");
				}
				
				if(ds.Tables["ds"].Rows[0]["Documents_versionChangeSummary"] != System.DBNull.Value ){
					_Documents.versionChangeSummary=(string)assignVar(ds.Tables["ds"].Rows[0]["Documents_versionChangeSummary"], "string");
				}
				
				// Last column. After this block, both entities hold the first row's value for
				// every column that was not null.
				if(ds.Tables["ds"].Rows[0]["Documents_viewType"] != System.DBNull.Value ){
					_Documents.viewType=(string)assignVar(ds.Tables["ds"].Rows[0]["Documents_viewType"], "string");
				}
				
			}

		}
		
		/// <summary>
		/// Returns the _Documents entity that loadData fills, so the loaded Documents values can be
		/// read as one object after a load.
		/// </summary>
		public DocumentsEntity getDocumentsObject(){
			return _Documents;
		}
		/// <summary>
		/// Returns the _AttachedFiles entity that loadData fills, the counterpart of
		/// getDocumentsObject for the AttachedFiles side of the joined row.
		/// </summary>
		public AttachedFilesEntity getAttachedFilesObject(){
			return _AttachedFiles;
		}
		
	}
}
