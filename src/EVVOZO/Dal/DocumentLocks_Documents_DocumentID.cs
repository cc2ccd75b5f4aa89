/*
 * Reads one row from an inner join of the DocumentLocks and Documents tables into a pair of entity
 * objects, using the fields the caller has assigned as equality filters. Each public property
 * writes into one of the two entities and raises a change flag for that field. loadData turns each
 * raised flag into a term of a where clause, runs the query through DB.getDataSet and copies the
 * first row's non-null columns back into the entities through assignVar. The intended order is:
 * construct, assign the filter properties, call loadData, then read the properties or take the
 * entities from getDocumentsObject and getDocumentLocksObject.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using EVVOZO.Bll;

//joined_Entity namespace
namespace EVVOZO.Dal
{
	/// <summary>
	/// Holds one DocumentLocks entity and one Documents entity side by side. Every property name
	/// carries a table prefix that matches a column alias in the select built by loadData, so
	/// Documents_title is filled from the result column aliased Documents_title.
	/// </summary>
	public class DocumentLocks_Documents_DocumentID //joined_entity
	{
		#region "Variables for joined entity fields"
		/// <summary>
		/// Change flags for the DocumentLocks fields start false and are set only by the property
		/// setters below. No code here clears them, so once a field is assigned it stays a filter
		/// for every later loadData call on the same instance, now using whatever value the entity
		/// holds at that time.
		/// </summary>
		private EVVOZO.Bll.DocumentLocksEntity _DocumentLocks;							private bool DocumentLocks_documentIDChanged = false;		private bool DocumentLocks_lockReasonChanged = false;		private bool DocumentLocks_updateDateTimeChanged = false;		private bool DocumentLocks_userIDChanged = false;		
		/// <summary>
		/// One flag per Documents column. A column must appear in six places to work end to end: a
		/// flag here, a property, a filter step in loadData, an alias in the select text, and a
		/// copy step after the query. Leaving out any one means that field is not filtered, not
		/// read, or not written back.
		/// </summary>
		private EVVOZO.Bll.DocumentsEntity _Documents;							private bool Documents_archivedChanged = false;		private bool Documents_checkedOutDateTimeChanged = false;		private bool Documents_checkedOutTypeChanged = false;		private bool Documents_checkedOutUserIDChanged = false;		private bool Documents_createdByUserIDChanged = false;		private bool Documents_currentProcessLevelChanged = false;		private bool Documents_dataFilenameChanged = false;		private bool Documents_dataFilenameExtChanged = false;		private bool Documents_dataIsPopulatedChanged = false;		private bool Documents_dataLengthChanged = false;		private bool Documents_dataTextChanged = false;		private bool Documents_dataTypeChanged = false;		private bool Documents_dateApprovedChanged = false;		private bool Documents_dateArchivedChanged = false;		private bool Documents_dateCreatedChanged = false;		private bool Documents_dateExpireChanged = false;		private bool Documents_dateStateChangedChanged = false;		private bool Documents_dateSubmitChanged = false;		private bool Documents_deletedChanged = false;		private bool Documents_documentIDChanged = false;		private bool Documents_effectiveDateChanged = false;		private bool Documents_inactiveChanged = false;		private bool Documents_internalProcessNumberChanged = false;		private bool Documents_isJTDeptSpecificChanged = false;		private bool Documents_isTemplateChanged = false;		private bool Documents_keywordsChanged = false;		private bool Documents_ownerUserIDChanged = false;		private bool Documents_parentDocumentIDChanged = false;		private bool Documents_pDFUpdatedChanged = false;		private bool Documents_readIntervalChanged = false;		private bool Documents_refNumIntChanged = false;		private bool Documents_refNumPostChanged = false;		private bool Documents_refNumPreChanged = false;		private bool Documents_reminderEmailSentChanged = false;		private bool Documents_reviewIntervalChanged = false;		private bool Documents_statusChanged = false;		private bool Documents_templateIDChanged = false;		private bool Documents_titleChanged = false;		private bool Documents_updateWordChanged = false;		private bool Documents_useFileForDataChanged = false;		private bool Documents_versionChanged = false;		private bool Documents_versionChangeSummaryChanged = false;		private bool Documents_viewTypeChanged = false;		
		#endregion
		
		#region "Public Fields"
		
		#region "Fields for DocumentLocks"
		/// <summary>
		/// Assigning this both stores the value and marks it as a filter for the next loadData.
		/// Reading only returns what the entity holds: before loading that is the assigned or
		/// default value, and after a successful load it is the loaded value. The int is written
		/// into the SQL as a bare number.
		/// </summary>
		public int DocumentLocks_documentID{
			set{_DocumentLocks.documentID = value;DocumentLocks_documentIDChanged=true;}
			get{return _DocumentLocks.documentID;}
		}
		/// <summary>
		/// The lock reason is placed in the where clause as the text that DB.fixQuotes returns for
		/// it. The filter is an exact = comparison, not a pattern match, so the stored reason must
		/// equal the assigned text.
		/// </summary>
		public string DocumentLocks_lockReason{
			set{_DocumentLocks.lockReason = value;DocumentLocks_lockReasonChanged=true;}
			get{return _DocumentLocks.lockReason;}
		}
		/// <summary>
		/// Nullable date. Assigning null still raises the flag, so the filter term is built from
		/// whatever DB.fixQuotes returns for a null value rather than being skipped.
		/// </summary>
		public System.DateTime? DocumentLocks_updateDateTime{
			set{_DocumentLocks.updateDateTime = value;DocumentLocks_updateDateTimeChanged=true;}
			get{return _DocumentLocks.updateDateTime;}
		}
		/// <summary>
		/// Filters on the user that holds the lock when assigned. Like the other int fields, the
		/// number goes straight into the where clause.
		/// </summary>
		public int DocumentLocks_userID{
			set{_DocumentLocks.userID = value;DocumentLocks_userIDChanged=true;}
			get{return _DocumentLocks.userID;}
		}
		#endregion
		#region "Fields for Documents"
		/// <summary>
		/// Boolean filter with special handling in loadData. Assigning false matches rows where the
		/// column is 0 or NULL. Assigning true matches only rows where the column is 1. Reading
		/// after a load gives false when the stored value is anything other than "1" or "true".
		/// </summary>
		public bool Documents_archived{
			set{_Documents.archived = value;Documents_archivedChanged=true;}
			get{return _Documents.archived;}
		}
		/// <summary>
		/// Nullable dates in Documents follow the same pattern as DocumentLocks_updateDateTime.
		/// When loading, a NULL column leaves the entity's previous value in place instead of
		/// setting null.
		/// </summary>
		public System.DateTime? Documents_checkedOutDateTime{
			set{_Documents.checkedOutDateTime = value;Documents_checkedOutDateTimeChanged=true;}
			get{return _Documents.checkedOutDateTime;}
		}
		public string Documents_checkedOutType{
			set{_Documents.checkedOutType = value;Documents_checkedOutTypeChanged=true;}
			get{return _Documents.checkedOutType;}
		}
		public int Documents_checkedOutUserID{
			set{_Documents.checkedOutUserID = value;Documents_checkedOutUserIDChanged=true;}
			get{return _Documents.checkedOutUserID;}
		}
		public int Documents_createdByUserID{
			set{_Documents.createdByUserID = value;Documents_createdByUserIDChanged=true;}
			get{return _Documents.createdByUserID;}
		}
		public int Documents_currentProcessLevel{
			set{_Documents.currentProcessLevel = value;Documents_currentProcessLevelChanged=true;}
			get{return _Documents.currentProcessLevel;}
		}
		public string Documents_dataFilename{
			set{_Documents.dataFilename = value;Documents_dataFilenameChanged=true;}
			get{return _Documents.dataFilename;}
		}
		public string Documents_dataFilenameExt{
			set{_Documents.dataFilenameExt = value;Documents_dataFilenameExtChanged=true;}
			get{return _Documents.dataFilenameExt;}
		}
		/// <summary>
		/// Another boolean handled by the 0-or-NULL rule in loadData when set to false.
		/// </summary>
		public bool Documents_dataIsPopulated{
			set{_Documents.dataIsPopulated = value;Documents_dataIsPopulatedChanged=true;}
			get{return _Documents.dataIsPopulated;}
		}
		/// <summary>
		/// Typed as string, so it is filtered through DB.fixQuotes and compared with =, and it is
		/// loaded with a string cast.
		/// </summary>
		public string Documents_dataLength{
			set{_Documents.dataLength = value;Documents_dataLengthChanged=true;}
			get{return _Documents.dataLength;}
		}
		public string Documents_dataText{
			set{_Documents.dataText = value;Documents_dataTextChanged=true;}
			get{return _Documents.dataText;}
		}
		public string Documents_dataType{
			set{_Documents.dataType = value;Documents_dataTypeChanged=true;}
			get{return _Documents.dataType;}
		}
		public System.DateTime? Documents_dateApproved{
			set{_Documents.dateApproved = value;Documents_dateApprovedChanged=true;}
			get{return _Documents.dateApproved;}
		}
		public System.DateTime? Documents_dateArchived{
			set{_Documents.dateArchived = value;Documents_dateArchivedChanged=true;}
			get{return _Documents.dateArchived;}
		}
		public System.DateTime? Documents_dateCreated{
			set{_Documents.dateCreated = value;Documents_dateCreatedChanged=true;}
			get{return _Documents.dateCreated;}
		}
		public System.DateTime? Documents_dateExpire{
			set{_Documents.dateExpire = value;Documents_dateExpireChanged=true;}
			get{return _Documents.dateExpire;}
		}
		public System.DateTime? Documents_dateStateChanged{
			set{_Documents.dateStateChanged = value;Documents_dateStateChangedChanged=true;}
			get{return _Documents.dateStateChanged;}
		}
		public System.DateTime? Documents_dateSubmit{
			set{_Documents.dateSubmit = value;Documents_dateSubmitChanged=true;}
			get{return _Documents.dateSubmit;}
		}
		public bool Documents_deleted{
			set{_Documents.deleted = value;Documents_deletedChanged=true;}
			get{return _Documents.deleted;}
		}
		/// <summary>
		/// The join condition already requires Documents.DocumentID to equal
		/// DocumentLocks.DocumentID, so filtering on either ID selects the same rows. Assigning
		/// both to different values produces an empty result, and loadData then leaves both
		/// entities unchanged.
		/// </summary>
		public int Documents_documentID{
			set{_Documents.documentID = value;Documents_documentIDChanged=true;}
			get{return _Documents.documentID;}
		}
		public System.DateTime? Documents_effectiveDate{
			set{_Documents.effectiveDate = value;Documents_effectiveDateChanged=true;}
			get{return _Documents.effectiveDate;}
		}
		public bool Documents_inactive{
			set{_Documents.inactive = value;Documents_inactiveChanged=true;}
			get{return _Documents.inactive;}
		}
		public int Documents_internalProcessNumber{
			set{_Documents.internalProcessNumber = value;Documents_internalProcessNumberChanged=true;}
			get{return _Documents.internalProcessNumber;}
		}
		public bool Documents_isJTDeptSpecific{
			set{_Documents.isJTDeptSpecific = value;Documents_isJTDeptSpecificChanged=true;}
			get{return _Documents.isJTDeptSpecific;}
		}
		public bool Documents_isTemplate{
			set{_Documents.isTemplate = value;Documents_isTemplateChanged=true;}
			get{return _Documents.isTemplate;}
		}
		public string Documents_keywords{
			set{_Documents.keywords = value;Documents_keywordsChanged=true;}
			get{return _Documents.keywords;}
		}
		public int Documents_ownerUserID{
			set{_Documents.ownerUserID = value;Documents_ownerUserIDChanged=true;}
			get{return _Documents.ownerUserID;}
		}
		/// <summary>
		/// Int fields that are never assigned keep the entity's default and add no filter term. A
		/// zero is therefore filtered only when it is assigned explicitly.
		/// </summary>
		public int Documents_parentDocumentID{
			set{_Documents.parentDocumentID = value;Documents_parentDocumentIDChanged=true;}
			get{return _Documents.parentDocumentID;}
		}
		public System.DateTime? Documents_pDFUpdated{
			set{_Documents.pDFUpdated = value;Documents_pDFUpdatedChanged=true;}
			get{return _Documents.pDFUpdated;}
		}
		public int Documents_readInterval{
			set{_Documents.readInterval = value;Documents_readIntervalChanged=true;}
			get{return _Documents.readInterval;}
		}
		public int Documents_refNumInt{
			set{_Documents.refNumInt = value;Documents_refNumIntChanged=true;}
			get{return _Documents.refNumInt;}
		}
		public string Documents_refNumPost{
			set{_Documents.refNumPost = value;Documents_refNumPostChanged=true;}
			get{return _Documents.refNumPost;}
		}
		public string Documents_refNumPre{
			set{_Documents.refNumPre = value;Documents_refNumPreChanged=true;}
			get{return _Documents.refNumPre;}
		}
		public System.DateTime? Documents_reminderEmailSent{
			set{_Documents.reminderEmailSent = value;Documents_reminderEmailSentChanged=true;}
			get{return _Documents.reminderEmailSent;}
		}
		public int Documents_reviewInterval{
			set{_Documents.reviewInterval = value;Documents_reviewIntervalChanged=true;}
			get{return _Documents.reviewInterval;}
		}
		public string Documents_status{
			set{_Documents.status = value;Documents_statusChanged=true;}
			get{return _Documents.status;}
		}
		public int Documents_templateID{
			set{_Documents.templateID = value;Documents_templateIDChanged=true;}
			get{return _Documents.templateID;}
		}
		public string Documents_title{
			set{_Documents.title = value;Documents_titleChanged=true;}
			get{return _Documents.title;}
		}
		public bool Documents_updateWord{
			set{_Documents.updateWord = value;Documents_updateWordChanged=true;}
			get{return _Documents.updateWord;}
		}
		public bool Documents_useFileForData{
			set{_Documents.useFileForData = value;Documents_useFileForDataChanged=true;}
			get{return _Documents.useFileForData;}
		}
		public int Documents_version{
			set{_Documents.version = value;Documents_versionChanged=true;}
			get{return _Documents.version;}
		}
		public string Documents_versionChangeSummary{
			set{_Documents.versionChangeSummary = value;Documents_versionChangeSummaryChanged=true;}
			get{return _Documents.versionChangeSummary;}
		}
		public string Documents_viewType{
			set{_Documents.viewType = value;Documents_viewTypeChanged=true;}
			get{return _Documents.viewType;}
		}
		#endregion
		#endregion
		//constructor
		public DocumentLocks_Documents_DocumentID(){
			// Both entities are created before any property can be used, because every getter and
			// setter dereferences them directly. Any starting values come from the entity
			// constructors.
			_DocumentLocks = new EVVOZO.Bll.DocumentLocksEntity();
			// The Documents entity is filled by the same loadData call as the lock entity, from
			// the same joined row.
			_Documents = new EVVOZO.Bll.DocumentsEntity();
		}
		
		#region "Load data methods"
		//Loads data that has been set in the entity fields.
		public void loadData(){
			// Delegates to the overload that builds and runs the query, so both entry points
			// filter and load in the same way.
			loadData("");
		}
		/// <summary>
		/// Converts one raw column value according to a type tag chosen by the caller in loadData.
		/// Only "bool" and "DateTime?" are converted. Any other tag, including "int" and "string",
		/// returns the object unchanged. In those cases the cast in loadData works only when the
		/// provider returns a value of exactly that boxed type. Callers never pass DBNull here,
		/// because loadData checks for it first.
		/// </summary>
		object assignVar(object fromValue, string expectedType){
			object val = null;
			switch(expectedType){
				case "bool":
					// Only the text "1" or a case-insensitive "true" counts as true. For example,
					// "1" and "True" give true, while "0", "false" or "yes" all give false.
					if(fromValue.ToString()=="1" || fromValue.ToString().ToLower()=="true")						val = true;
					else
						val = false;
					break;
				case "DateTime?":					
					// Exactly the text "0/0/0000 0:00:00 AM" maps to null. Anything else goes
					// through DateTime.Parse using the current culture, which throws
					// FormatException for text it cannot read, and that exception escapes
					// loadData.
					if(fromValue.ToString() == "0/0/0000 0:00:00 AM"){						val = null;						}else{						val = DateTime.Parse(fromValue.ToString());					}
					break;
				default:
					// Pass-through branch. The result is cast in loadData with an unboxing cast,
					// so an int column read back as another numeric type would throw
					// InvalidCastException there.
					val = fromValue;
					break;
			}
			return val;
		}
		//Loads data that has been set in the entity fields.
		public void loadData(string orderByField){
			// Each raised flag appends a term ending in " and ". The trailing joiner is removed
			// once after all fields have been visited, so the order of the steps below only
			// affects the order of the terms.
			string sql ="";			string whereclause = "";
			// Int filters are formatted straight into the text. For example, documentID 42 appends
			// "DocumentLocks.documentID=42 and ".
			if(DocumentLocks_documentIDChanged){ whereclause += String.Format("DocumentLocks.documentID={0} and ", _DocumentLocks.documentID);}
			// Text and date filters go through DB.fixQuotes, and its result is placed right after
			// the = sign. Each such term depends on that helper's output for the value type.
			if(DocumentLocks_lockReasonChanged){ whereclause += String.Format("DocumentLocks.lockReason={0} and ", DB.fixQuotes(_DocumentLocks.lockReason));}
			if(DocumentLocks_updateDateTimeChanged){ whereclause += String.Format("DocumentLocks.updateDateTime={0} and ", DB.fixQuotes(_DocumentLocks.updateDateTime));}
			if(DocumentLocks_userIDChanged){ whereclause += String.Format("DocumentLocks.userID={0} and ", _DocumentLocks.userID);}
			// For false the term accepts NULL as well as 0. For example, archived=false appends
			// "(Documents.archived=0 or Documents.archived is null) and ", while true appends
			// "Documents.archived=1 and ". Convert.ToInt32 turns the bool into 0 or 1.
			if(Documents_archivedChanged){ 
				if(!_Documents.archived){
					whereclause += String.Format("(Documents.archived={0} or Documents.archived is null) and ", Convert.ToInt32(_Documents.archived));				}else{
					whereclause += String.Format("Documents.archived={0} and ", Convert.ToInt32(_Documents.archived));				}
			}
			if(Documents_checkedOutDateTimeChanged){ whereclause += String.Format("Documents.checkedOutDateTime={0} and ", DB.fixQuotes(_Documents.checkedOutDateTime));}
			if(Documents_checkedOutTypeChanged){ whereclause += String.Format("Documents.checkedOutType={0} and ", DB.fixQuotes(_Documents.checkedOutType));}
			if(Documents_checkedOutUserIDChanged){ whereclause += String.Format("Documents.checkedOutUserID={0} and ", _Documents.checkedOutUserID);}
			if(Documents_createdByUserIDChanged){ whereclause += String.Format("Documents.createdByUserID={0} and ", _Documents.createdByUserID);}
			if(Documents_currentProcessLevelChanged){ whereclause += String.Format("Documents.currentProcessLevel={0} and ", _Documents.currentProcessLevel);}
			if(Documents_dataFilenameChanged){ whereclause += String.Format("Documents.dataFilename={0} and ", DB.fixQuotes(_Documents.dataFilename));}
			if(Documents_dataFilenameExtChanged){ whereclause += String.Format("Documents.dataFilenameExt={0} and ", DB.fixQuotes(_Documents.dataFilenameExt));}
			// Same false-also-matches-NULL rule as archived. This keeps rows with an unset flag
			// column in results filtered on false.
			if(Documents_dataIsPopulatedChanged){ 
				if(!_Documents.dataIsPopulated){
					whereclause += String.Format("(Documents.dataIsPopulated={0} or Documents.dataIsPopulated is null) and ", Convert.ToInt32(_Documents.dataIsPopulated));				}else{
					whereclause += String.Format("Documents.dataIsPopulated={0} and ", Convert.ToInt32(_Documents.dataIsPopulated));				}
			}
			if(Documents_dataLengthChanged){ whereclause += String.Format("Documents.dataLength={0} and ", DB.fixQuotes(_Documents.dataLength));}
			if(Documents_dataTextChanged){ whereclause += String.Format("Documents.dataText={0} and ", DB.fixQuotes(_Documents.dataText));}
			if(Documents_dataTypeChanged){ whereclause += String.Format("Documents.dataType={0} and ", DB.fixQuotes(_Documents.dataType));}
			if(Documents_dateApprovedChanged){ whereclause += String.Format("Documents.dateApproved={0} and ", DB.fixQuotes(_Documents.dateApproved));}
			if(Documents_dateArchivedChanged){ whereclause += String.Format("Documents.dateArchived={0} and ", DB.fixQuotes(_Documents.dateArchived));}
			if(Documents_dateCreatedChanged){ whereclause += String.Format("Documents.dateCreated={0} and ", DB.fixQuotes(_Documents.dateCreated));}
			if(Documents_dateExpireChanged){ whereclause += String.Format("Documents.dateExpire={0} and ", DB.fixQuotes(_Documents.dateExpire));}
			if(Documents_dateStateChangedChanged){ whereclause += String.Format("Documents.dateStateChanged={0} and ", DB.fixQuotes(_Documents.dateStateChanged));}
			if(Documents_dateSubmitChanged){ whereclause += String.Format("Documents.dateSubmit={0} and ", DB.fixQuotes(_Documents.dateSubmit));}
			if(Documents_deletedChanged){ 
				if(!_Documents.deleted){
					whereclause += String.Format("(Documents.deleted={0} or Documents.deleted is null) and ", Convert.ToInt32(_Documents.deleted));				}else{
					whereclause += String.Format("Documents.deleted={0} and ", Convert.ToInt32(_Documents.deleted));				}
			}
			// Filters on the Documents side of the join key. See the note on the
			// Documents_documentID property for how it interacts with DocumentLocks_documentID.
			if(Documents_documentIDChanged){ whereclause += String.Format("Documents.documentID={0} and ", _Documents.documentID);}
			if(Documents_effectiveDateChanged){ whereclause += String.Format("Documents.effectiveDate={0} and ", DB.fixQuotes(_Documents.effectiveDate));}
			if(Documents_inactiveChanged){ 
				if(!_Documents.inactive){
					whereclause += String.Format("(Documents.inactive={0} or Documents.inactive is null) and ", Convert.ToInt32(_Documents.inactive));				}else{
					whereclause += String.Format("Documents.inactive={0} and ", Convert.ToInt32(_Documents.inactive));				}
			}
			if(Documents_internalProcessNumberChanged){ whereclause += String.Format("Documents.internalProcessNumber={0} and ", _Documents.internalProcessNumber);}
			// Each remaining boolean filter repeats the two-branch pattern: a parenthesised OR for
			// false and a plain equality for true.
			if(Documents_isJTDeptSpecificChanged){ 
				if(!_Documents.isJTDeptSpecific){
					whereclause += String.Format("(Documents.isJTDeptSpecific={0} or Documents.isJTDeptSpecific is null) and ", Convert.ToInt32(_Documents.isJTDeptSpecific));				}else{
					whereclause += String.Format("Documents.isJTDeptSpecific={0} and ", Convert.ToInt32(_Documents.isJTDeptSpecific));				}
			}
			if(Documents_isTemplateChanged){ 
				if(!_Documents.isTemplate){
					whereclause += String.Format("(Documents.isTemplate={0} or Documents.isTemplate is null) and ", Convert.ToInt32(_Documents.isTemplate));				}else{
					whereclause += String.Format("Documents.isTemplate={0} and ", Convert.ToInt32(_Documents.isTemplate));				}
			}
			if(Documents_keywordsChanged){ whereclause += String.Format("Documents.keywords={0} and ", DB.fixQuotes(_Documents.keywords));}
			if(Documents_ownerUserIDChanged){ whereclause += String.Format("Documents.ownerUserID={0} and ", _Documents.ownerUserID);}
			if(Documents_parentDocumentIDChanged){ whereclause += String.Format("Documents.parentDocumentID={0} and ", _Documents.parentDocumentID);}
			if(Documents_pDFUpdatedChanged){ whereclause += String.Format("Documents.pDFUpdated={0} and ", DB.fixQuotes(_Documents.pDFUpdated));}
			if(Documents_readIntervalChanged){ whereclause += String.Format("Documents.readInterval={0} and ", _Documents.readInterval);}
			if(Documents_refNumIntChanged){ whereclause += String.Format("Documents.refNumInt={0} and ", _Documents.refNumInt);}
			if(Documents_refNumPostChanged){ whereclause += String.Format("Documents.refNumPost={0} and ", DB.fixQuotes(_Documents.refNumPost));}
			if(Documents_refNumPreChanged){ whereclause += String.Format("Documents.refNumPre={0} and ", DB.fixQuotes(_Documents.refNumPre));}
			if(Documents_reminderEmailSentChanged){ whereclause += String.Format("Documents.reminderEmailSent={0} and ", DB.fixQuotes(_Documents.reminderEmailSent));}
			if(Documents_reviewIntervalChanged){ whereclause += String.Format("Documents.reviewInterval={0} and ", _Documents.reviewInterval);}
			if(Documents_statusChanged){ whereclause += String.Format("Documents.status={0} and ", DB.fixQuotes(_Documents.status));}
			if(Documents_templateIDChanged){ whereclause += String.Format("Documents.templateID={0} and ", _Documents.templateID);}
			if(Documents_titleChanged){ whereclause += String.Format("Documents.title={0} and ", DB.fixQuotes(_Documents.title));}
			if(Documents_updateWordChanged){ 
				if(!_Documents.updateWord){
					whereclause += String.Format("(Documents.updateWord={0} or Documents.updateWord is null) and ", Convert.ToInt32(_Documents.updateWord));				}else{
					whereclause += String.Format("Documents.updateWord={0} and ", Convert.ToInt32(_Documents.updateWord));				}
			}
			if(Documents_useFileForDataChanged){ 
				if(!_Documents.useFileForData){
					whereclause += String.Format("(Documents.useFileForData={0} or Documents.useFileForData is null) and ", Convert.ToInt32(_Documents.useFileForData));				}else{
					whereclause += String.Format("Documents.useFileForData={0} and ", Convert.ToInt32(_Documents.useFileForData));				}
			}
			// The remaining int and text filters after this point follow the same formats as
			// above.
			if(Documents_versionChanged){ whereclause += String.Format("Documents.version={0} and ", _Documents.version);}
			if(Documents_versionChangeSummaryChanged){ whereclause += String.Format("Documents.versionChangeSummary={0} and ", DB.fixQuotes(_Documents.versionChangeSummary));}
			if(Documents_viewTypeChanged){ whereclause += String.Format("Documents.viewType={0} and ", DB.fixQuotes(_Documents.viewType));}
			
			// Strips the last four characters, which are the final "and ", leaving one trailing
			// space. For example, "DocumentLocks.userID=7 and " becomes " where
			// DocumentLocks.userID=7 ". With no flags raised the clause stays empty, and the query
			// returns every joined row.
			if(whereclause.Length>4){
				// Prefixing " where " here lets the format placeholder in the select take either
				// this clause or nothing.
				whereclause = " where " + whereclause.Substring(0,whereclause.Length-4);
			}
			// The inner join drops locks with no matching document. Every column is aliased as
			// Table_column so the copy step can find it by the same name as the property. The
			// result is read from the table named "ds". If no row matches, neither entity is
			// touched.
			sql = String.Format("select DocumentLocks.documentID as DocumentLocks_documentID,DocumentLocks.lockReason as DocumentLocks_lockReason,DocumentLocks.updateDateTime as DocumentLocks_updateDateTime,DocumentLocks.userID as DocumentLocks_userID,Documents.archived as Documents_archived,Documents.checkedOutDateTime as Documents_checkedOutDateTime,Documents.checkedOutType as Documents_checkedOutType,Documents.checkedOutUserID as Documents_checkedOutUserID,Documents.createdByUserID as Documents_createdByUserID,Documents.currentProcessLevel as Documents_currentProcessLevel,Documents.dataFilename as Documents_dataFilename,Documents.dataFilenameExt as Documents_dataFilenameExt,Documents.dataIsPopulated as Documents_dataIsPopulated,Documents.dataLength as Documents_dataLength,Documents.dataText as Documents_dataText,Documents.dataType as Documents_dataType,Documents.dateApproved as Documents_dateApproved,Documents.dateArchived as Documents_dateArchived,Documents.dateCreated as Documents_dateCreated,Documents.dateExpire as Documents_dateExpire,Documents.dateStateChanged as Documents_dateStateChanged,Documents.dateSubmit as Documents_dateSubmit,Documents.deleted as Documents_deleted,Documents.documentID as Documents_documentID,Documents.effectiveDate as Documents_effectiveDate,Documents.inactive as Documents_inactive,Documents.internalProcessNumber as Documents_internalProcessNumber,Documents.isJTDeptSpecific as Documents_isJTDeptSpecific,Documents.isTemplate as Documents_isTemplate,Documents.keywords as Documents_keywords,Documents.ownerUserID as Documents_ownerUserID,Documents.parentDocumentID as Documents_parentDocumentID,Documents.pDFUpdated as Documents_pDFUpdated,Documents.readInterval as Documents_readInterval,Documents.refNumInt as Documents_refNumInt,Documents.refNumPost as Documents_refNumPost,Documents.refNumPre as Documents_refNumPre,Documents.reminderEmailSent as Documents_reminderEmailSent,Documents.reviewInterval as Documents_reviewInterval,Documents.status as Documents_status,Documents.templateID as Documents_templateID,Documents.title as Documents_title,Documents.updateWord as Documents_updateWord,Documents.useFileForData as Documents_useFileForData,Documents.version as Documents_version,Documents.versionChangeSummary as Documents_versionChangeSummary,Documents.viewType as Documents_viewType from DocumentLocks inner join Documents on DocumentLocks.DocumentID = Documents.DocumentID {0}",whereclause);			DataSet ds = DB.getDataSet(sql);			if(ds.Tables["ds"].Rows.Count>0){
				// Copies only row 0. Any further matching rows are ignored, and their order is not
				// controlled by the query. Each column is checked against DBNull first, so a NULL
				// leaves the entity's previous value in place. Conversion goes through assignVar
				// with the type tag written beside each field.
				if(ds.Tables["ds"].Rows[0]["DocumentLocks_documentID"]!=System.DBNull.Value){ _DocumentLocks.documentID = (int)assignVar(ds.Tables["ds"].Rows[0]["DocumentLocks_documentID"], "int"); } 				if(ds.Tables["ds"].Rows[0]["DocumentLocks_lockReason"]!=System.DBNull.Value){ _DocumentLocks.lockReason = (string)assignVar(ds.Tables["ds"].Rows[0]["DocumentLocks_lockReason"], "string"); } 				if(ds.Tables["ds"].Rows[0]["DocumentLocks_updateDateTime"]!=System.DBNull.Value){ _DocumentLocks.updateDateTime = (System.DateTime?)assignVar(ds.Tables["ds"].Rows[0]["DocumentLocks_updateDateTime"], "DateTime?"); } 				if(ds.Tables["ds"].Rows[0]["DocumentLocks_userID"]!=System.DBNull.Value){ _DocumentLocks.userID = (int)assignVar(ds.Tables["ds"].Rows[0]["DocumentLocks_userID"], "int"); } 				if(ds.Tables["ds"].Rows[0]["Documents_archived"]!=System.DBNull.Value){ _Documents.archived = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_archived"], "bool"); } 				if(ds.Tables["ds"].Rows[0]["Documents_checkedOutDateTime"]!=System.DBNull.Value){ _Documents.checkedOutDateTime = (System.DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_checkedOutDateTime"], "DateTime?"); } 				if(ds.Tables["ds"].Rows[0]["Documents_checkedOutType"]!=System.DBNull.Value){ _Documents.checkedOutType = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_checkedOutType"], "string"); } 				if(ds.Tables["ds"].Rows[0]["Documents_checkedOutUserID"]!=System.DBNull.Value){ _Documents.checkedOutUserID = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_checkedOutUserID"], "int"); } 				if(ds.Tables["ds"].Rows[0]["Documents_createdByUserID"]!=System.DBNull.Value){ _Documents.createdByUserID = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_createdByUserID"], "int"); } 				if(ds.Tables["ds"].Rows[0]["Documents_currentProcessLevel"]!=System.DBNull.Value){ _Documents.currentProcessLevel = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_currentProcessLevel"], "int"); } 				if(ds.Tables["ds"].Rows[0]["Documents_dataFilename"]!=System.DBNull.Value){ _Documents.dataFilename = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataFilename"], "string"); } 				if(ds.Tables["ds"].Rows[0]["Documents_dataFilenameExt"]!=System.DBNull.Value){ _Documents.dataFilenameExt = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataFilenameExt"], "string"); } 				if(ds.Tables["ds"].Rows[0]["Documents_dataIsPopulated"]!=System.DBNull.Value){ _Documents.dataIsPopulated = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataIsPopulated"], "bool"); } 				if(ds.Tables["ds"].Rows[0]["Documents_dataLength"]!=System.DBNull.Value){ _Documents.dataLength = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataLength"], "string"); } 				if(ds.Tables["ds"].Rows[0]["Documents_dataText"]!=System.DBNull.Value){ _Documents.dataText = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataText"], "string"); } 				if(ds.Tables["ds"].Rows[0]["Documents_dataType"]!=System.DBNull.Value){ _Documents.dataType = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataType"], "string"); } 				if(ds.Tables["ds"].Rows[0]["Documents_dateApproved"]!=System.DBNull.Value){ _Documents.dateApproved = (System.DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateApproved"], "DateTime?"); } 				if(ds.Tables["ds"].Rows[0]["Documents_dateArchived"]!=System.DBNull.Value){ _Documents.dateArchived = (System.DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateArchived"], "DateTime?"); } 				if(ds.Tables["ds"].Rows[0]["Documents_dateCreated"]!=System.DBNull.Value){ _Documents.dateCreated = (System.DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateCreated"], "DateTime?"); } 				if(ds.Tables["ds"].Rows[0]["Documents_dateExpire"]!=System.DBNull.Value){ _Documents.dateExpire = (System.DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateExpire"], "DateTime?"); } 				if(ds.Tables["ds"].Rows[0]["Documents_dateStateChanged"]!=System.DBNull.Value){ _Documents.dateStateChanged = (System.DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateStateChanged"], "DateTime?"); } 				if(ds.Tables["ds"].Rows[0]["Documents_dateSubmit"]!=System.DBNull.Value){ _Documents.dateSubmit = (System.DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateSubmit"], "DateTime?"); } 				if(ds.Tables["ds"].Rows[0]["Documents_deleted"]!=System.DBNull.Value){ _Documents.deleted = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_deleted"], "bool"); } 				if(ds.Tables["ds"].Rows[0]["Documents_documentID"]!=System.DBNull.Value){ _Documents.documentID = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_documentID"], "int"); } 				if(ds.Tables["ds"].Rows[0]["Documents_effectiveDate"]!=System.DBNull.Value){ _Documents.effectiveDate = (System.DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_effectiveDate"], "DateTime?"); } 				if(ds.Tables["ds"].Rows[0]["Documents_inactive"]!=System.DBNull.Value){ _Documents.inactive = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_inactive"], "bool"); } 				if(ds.Tables["ds"].Rows[0]["Documents_internalProcessNumber"]!=System.DBNull.Value){ _Documents.internalProcessNumber = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_internalProcessNumber"], "int"); } 				if(ds.Tables["ds"].Rows[0]["Documents_isJTDeptSpecific"]!=System.DBNull.Value){ _Documents.isJTDeptSpecific = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_isJTDeptSpecific"], "bool"); } 				if(ds.Tables["ds"].Rows[0]["Documents_isTemplate"]!=System.DBNull.Value){ _Documents.isTemplate = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_isTemplate"], "bool"); } 				if(ds.Tables["ds"].Rows[0]["Documents_keywords"]!=System.DBNull.Value){ _Documents.keywords = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_keywords"], "string"); } 				if(ds.Tables["ds"].Rows[0]["Documents_ownerUserID"]!=System.DBNull.Value){ _Documents.ownerUserID = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_ownerUserID"], "int"); } 				if(ds.Tables["ds"].Rows[0]["Documents_parentDocumentID"]!=System.DBNull.Value){ _Documents.parentDocumentID = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_parentDocumentID"], "int"); } 				if(ds.Tables["ds"].Rows[0]["Documents_pDFUpdated"]!=System.DBNull.Value){ _Documents.pDFUpdated = (System.DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_pDFUpdated"], "DateTime?"); } 				if(ds.Tables["ds"].Rows[0]["Documents_readInterval"]!=System.DBNull.Value){ _Documents.readInterval = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_readInterval"], "int"); } 				if(ds.Tables["ds"].Rows[0]["Documents_refNumInt"]!=System.DBNull.Value){ _Documents.refNumInt = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_refNumInt"], "int"); } 				if(ds.Tables["ds"].Rows[0]["Documents_refNumPost"]!=System.DBNull.Value){ _Documents.refNumPost = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_refNumPost"], "string"); } 				if(ds.Tables["ds"].Rows[0]["Documents_refNumPre"]!=System.DBNull.Value){ _Documents.refNumPre = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_refNumPre"], "string"); } 				if(ds.Tables["ds"].Rows[0]["Documents_reminderEmailSent"]!=System.DBNull.Value){ _Documents.reminderEmailSent = (System.DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_reminderEmailSent"], "DateTime?"); } 				if(ds.Tables["ds"].Rows[0]["Documents_reviewInterval"]!=System.DBNull.Value){ _Documents.reviewInterval = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_reviewInterval"], "int"); } 				if(ds.Tables["ds"].Rows[0]["Documents_status"]!=System.DBNull.Value){ _Documents.status = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_status"], "string"); } 				if(ds.Tables["ds"].Rows[0]["Documents_templateID"]!=System.DBNull.Value){ _Documents.templateID = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_templateID"], "int"); } 				if(ds.Tables["ds"].Rows[0]["Documents_title"]!=System.DBNull.Value){ _Documents.title = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_title"], "string"); } 				if(ds.Tables["ds"].Rows[0]["Documents_updateWord"]!=System.DBNull.Value){ _Documents.updateWord = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_updateWord"], "bool"); } 				if(ds.Tables["ds"].Rows[0]["Documents_useFileForData"]!=System.DBNull.Value){ _Documents.useFileForData = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_useFileForData"], "bool"); } 				if(ds.Tables["ds"].Rows[0]["Documents_version"]!=System.DBNull.Value){ _Documents.version = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_version"], "int"); } 				if(ds.Tables["ds"].Rows[0]["Documents_versionChangeSummary"]!=System.DBNull.Value){ _Documents.versionChangeSummary = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_versionChangeSummary"], "string"); } 				if(ds.Tables["ds"].Rows[0]["Documents_viewType"]!=System.DBNull.Value){ _Documents.viewType = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_viewType"], "string"); } 				
			}
		}
		#endregion
		#region "Populate business Entity methods"
		/// <summary>
		/// Exposes the Documents entity that the properties read and write and that loadData fills.
		/// Assigning its fields directly does not raise the change flags, so such values are not
		/// used as filters.
		/// </summary>
		public EVVOZO.Bll.DocumentsEntity getDocumentsObject(){			return _Documents;		}
		/// <summary>
		/// Exposes the DocumentLocks entity in the same way. Only assignments through this class's
		/// properties become filter terms in loadData.
		/// </summary>
		public EVVOZO.Bll.DocumentLocksEntity getDocumentLocksObject(){			return _DocumentLocks;		}
		#endregion
		
	}
}
