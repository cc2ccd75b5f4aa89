/*
 * Builds and runs one filtered select over xDocumentsDocuments joined to Documents, and gathers
 * the matching rows into a list. A caller sets any of the paired properties on a fresh instance.
 * Each setter writes into one of two private holder objects and raises its own "Changed" flag.
 * loadData then turns every flagged property into an equality condition, joins the conditions with
 * "and", adds an optional checked order-by and runs the query through DB.getDataSet. Each returned
 * row is converted through assignVar into a new xDocumentsDocuments_Documents_ParentDocumentID and
 * appended to collectionItems, which getArrayList returns. Calls must come in that order: set
 * filters, call loadData, then read the list.
 */
using System;
using System.Web;
using System.Data;
using System.Text.RegularExpressions;


namespace EVVOZO.Dal
{
	/// <summary>
	/// Query-by-example loader: the properties are search criteria rather than record data, and the
	/// results are separate objects collected in collectionItems.
	/// </summary>
	public class xDocumentsDocuments_Documents_ParentDocumentID_Collections
	{
		/// <summary>
		/// One flag per property, false until its setter runs. loadData adds a WHERE condition only
		/// for flagged properties, so a property that is never assigned places no limit on the
		/// results, whatever its holder field contains. Nothing in this class clears a flag once it
		/// is set.
		/// </summary>
		private bool xDocumentsDocuments_childDocumentIDChanged = false;
		private bool xDocumentsDocuments_occuredDateTimeChanged = false;
		private bool xDocumentsDocuments_parentDocumentIDChanged = false;
		private bool xDocumentsDocuments_typeChanged = false;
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
		/// Holder for the criteria on the link table. It is created in the constructor, so the
		/// property getters and setters can rely on it being non-null.
		/// </summary>
		private xDocumentsDocuments _xDocumentsDocuments = null;
		/// <summary>
		/// Holder for the criteria on the joined Documents row. It is also created in the
		/// constructor, and loadData reads its fields directly when it builds the conditions.
		/// </summary>
		private Documents _Documents = null;
		
		/// <summary>
		/// Every property follows the same pattern: the getter reads the holder field, and the
		/// setter writes the field and sets the matching flag. Assigning a value that equals the
		/// current one still turns the filter on. For example, setting this to 0 adds
		/// "xDocumentsDocuments.childDocumentID=0" to the query.
		/// </summary>
		public int xDocumentsDocuments_childDocumentID
		{
			get{ return _xDocumentsDocuments.childDocumentID; }
			set{ _xDocumentsDocuments.childDocumentID = value; xDocumentsDocuments_childDocumentIDChanged = true;}
		}

		public DateTime? xDocumentsDocuments_occuredDateTime
		{
			get{ return _xDocumentsDocuments.occuredDateTime; }
			set{ _xDocumentsDocuments.occuredDateTime = value; xDocumentsDocuments_occuredDateTimeChanged = true;}
		}

		/// <summary>
		/// This filters the link table's parent column. The join condition requires it to equal
		/// Documents.DocumentID, so setting both this and Documents_documentID to different values
		/// yields no rows.
		/// </summary>
		public int xDocumentsDocuments_parentDocumentID
		{
			get{ return _xDocumentsDocuments.parentDocumentID; }
			set{ _xDocumentsDocuments.parentDocumentID = value; xDocumentsDocuments_parentDocumentIDChanged = true;}
		}

		public string xDocumentsDocuments_type
		{
			get{ return _xDocumentsDocuments.type; }
			set{ _xDocumentsDocuments.type = value; xDocumentsDocuments_typeChanged = true;}
		}

		/// <summary>
		/// For bool criteria, loadData treats false specially: a false value matches rows whose
		/// column is 0 or NULL, while true matches only 1.
		/// </summary>
		public bool Documents_archived
		{
			get{ return _Documents.archived; }
			set{ _Documents.archived = value; Documents_archivedChanged = true;}
		}

		public DateTime? Documents_checkedOutDateTime
		{
			get{ return _Documents.checkedOutDateTime; }
			set{ _Documents.checkedOutDateTime = value; Documents_checkedOutDateTimeChanged = true;}
		}

		public string Documents_checkedOutType
		{
			get{ return _Documents.checkedOutType; }
			set{ _Documents.checkedOutType = value; Documents_checkedOutTypeChanged = true;}
		}

		public int Documents_checkedOutUserID
		{
			get{ return _Documents.checkedOutUserID; }
			set{ _Documents.checkedOutUserID = value; Documents_checkedOutUserIDChanged = true;}
		}

		public int Documents_createdByUserID
		{
			get{ return _Documents.createdByUserID; }
			set{ _Documents.createdByUserID = value; Documents_createdByUserIDChanged = true;}
		}

		public int Documents_currentProcessLevel
		{
			get{ return _Documents.currentProcessLevel; }
			set{ _Documents.currentProcessLevel = value; Documents_currentProcessLevelChanged = true;}
		}

		public string Documents_dataFilename
		{
			get{ return _Documents.dataFilename; }
			set{ _Documents.dataFilename = value; Documents_dataFilenameChanged = true;}
		}

		public string Documents_dataFilenameExt
		{
			get{ return _Documents.dataFilenameExt; }
			set{ _Documents.dataFilenameExt = value; Documents_dataFilenameExtChanged = true;}
		}

		public bool Documents_dataIsPopulated
		{
			get{ return _Documents.dataIsPopulated; }
			set{ _Documents.dataIsPopulated = value; Documents_dataIsPopulatedChanged = true;}
		}

		/// <summary>
		/// Although it is called a length, this value is a string. loadData passes it through
		/// DB.fixQuotes like the other text criteria rather than joining it in as a number.
		/// </summary>
		public string Documents_dataLength
		{
			get{ return _Documents.dataLength; }
			set{ _Documents.dataLength = value; Documents_dataLengthChanged = true;}
		}

		public string Documents_dataText
		{
			get{ return _Documents.dataText; }
			set{ _Documents.dataText = value; Documents_dataTextChanged = true;}
		}

		public string Documents_dataType
		{
			get{ return _Documents.dataType; }
			set{ _Documents.dataType = value; Documents_dataTypeChanged = true;}
		}

		public DateTime? Documents_dateApproved
		{
			get{ return _Documents.dateApproved; }
			set{ _Documents.dateApproved = value; Documents_dateApprovedChanged = true;}
		}

		public DateTime? Documents_dateArchived
		{
			get{ return _Documents.dateArchived; }
			set{ _Documents.dateArchived = value; Documents_dateArchivedChanged = true;}
		}

		public DateTime? Documents_dateCreated
		{
			get{ return _Documents.dateCreated; }
			set{ _Documents.dateCreated = value; Documents_dateCreatedChanged = true;}
		}

		public DateTime? Documents_dateExpire
		{
			get{ return _Documents.dateExpire; }
			set{ _Documents.dateExpire = value; Documents_dateExpireChanged = true;}
		}

		public DateTime? Documents_dateStateChanged
		{
			get{ return _Documents.dateStateChanged; }
			set{ _Documents.dateStateChanged = value; Documents_dateStateChangedChanged = true;}
		}

		public DateTime? Documents_dateSubmit
		{
			get{ return _Documents.dateSubmit; }
			set{ _Documents.dateSubmit = value; Documents_dateSubmitChanged = true;}
		}

		public bool Documents_deleted
		{
			get{ return _Documents.deleted; }
			set{ _Documents.deleted = value; Documents_deletedChanged = true;}
		}

		/// <summary>
		/// This is the join key on the Documents side. Filtering on it selects the link rows whose
		/// parent is this document.
		/// </summary>
		public int Documents_documentID
		{
			get{ return _Documents.documentID; }
			set{ _Documents.documentID = value; Documents_documentIDChanged = true;}
		}

		public DateTime? Documents_effectiveDate
		{
			get{ return _Documents.effectiveDate; }
			set{ _Documents.effectiveDate = value; Documents_effectiveDateChanged = true;}
		}

		public bool Documents_inactive
		{
			get{ return _Documents.inactive; }
			set{ _Documents.inactive = value; Documents_inactiveChanged = true;}
		}

		public int Documents_internalProcessNumber
		{
			get{ return _Documents.internalProcessNumber; }
			set{ _Documents.internalProcessNumber = value; Documents_internalProcessNumberChanged = true;}
		}

		public bool Documents_isJTDeptSpecific
		{
			get{ return _Documents.isJTDeptSpecific; }
			set{ _Documents.isJTDeptSpecific = value; Documents_isJTDeptSpecificChanged = true;}
		}

		public bool Documents_isTemplate
		{
			get{ return _Documents.isTemplate; }
			set{ _Documents.isTemplate = value; Documents_isTemplateChanged = true;}
		}

		public string Documents_keywords
		{
			get{ return _Documents.keywords; }
			set{ _Documents.keywords = value; Documents_keywordsChanged = true;}
		}

		public int Documents_ownerUserID
		{
			get{ return _Documents.ownerUserID; }
			set{ _Documents.ownerUserID = value; Documents_ownerUserIDChanged = true;}
		}

		/// <summary>
		/// This is Documents' own parent column, which is a different column from
		/// xDocumentsDocuments_parentDocumentID. It filters on the joined document's parent, not on
		/// the link row's parent.
		/// </summary>
		public int Documents_parentDocumentID
		{
			get{ return _Documents.parentDocumentID; }
			set{ _Documents.parentDocumentID = value; Documents_parentDocumentIDChanged = true;}
		}

		public DateTime? Documents_pDFUpdated
		{
			get{ return _Documents.pDFUpdated; }
			set{ _Documents.pDFUpdated = value; Documents_pDFUpdatedChanged = true;}
		}

		public int Documents_readInterval
		{
			get{ return _Documents.readInterval; }
			set{ _Documents.readInterval = value; Documents_readIntervalChanged = true;}
		}

		public int Documents_refNumInt
		{
			get{ return _Documents.refNumInt; }
			set{ _Documents.refNumInt = value; Documents_refNumIntChanged = true;}
		}

		public string Documents_refNumPost
		{
			get{ return _Documents.refNumPost; }
			set{ _Documents.refNumPost = value; Documents_refNumPostChanged = true;}
		}

		public string Documents_refNumPre
		{
			get{ return _Documents.refNumPre; }
			set{ _Documents.refNumPre = value; Documents_refNumPreChanged = true;}
		}

		public DateTime? Documents_reminderEmailSent
		{
			get{ return _Documents.reminderEmailSent; }
			set{ _Documents.reminderEmailSent = value; Documents_reminderEmailSentChanged = true;}
		}

		public int Documents_reviewInterval
		{
			get{ return _Documents.reviewInterval; }
			set{ _Documents.reviewInterval = value; Documents_reviewIntervalChanged = true;}
		}

		public string Documents_status
		{
			get{ return _Documents.status; }
			set{ _Documents.status = value; Documents_statusChanged = true;}
		}

		public int Documents_templateID
		{
			get{ return _Documents.templateID; }
			set{ _Documents.templateID = value; Documents_templateIDChanged = true;}
		}

		public string Documents_title
		{
			get{ return _Documents.title; }
			set{ _Documents.title = value; Documents_titleChanged = true;}
		}

		public bool Documents_updateWord
		{
			get{ return _Documents.updateWord; }
			set{ _Documents.updateWord = value; Documents_updateWordChanged = true;}
		}

		public bool Documents_useFileForData
		{
			get{ return _Documents.useFileForData; }
			set{ _Documents.useFileForData = value; Documents_useFileForDataChanged = true;}
		}

		public int Documents_version
		{
			get{ return _Documents.version; }
			set{ _Documents.version = value; Documents_versionChanged = true;}
		}

		public string Documents_versionChangeSummary
		{
			get{ return _Documents.versionChangeSummary; }
			set{ _Documents.versionChangeSummary = value; Documents_versionChangeSummaryChanged = true;}
		}

		public string Documents_viewType
		{
			get{ return _Documents.viewType; }
			set{ _Documents.viewType = value; Documents_viewTypeChanged = true;}
		}

		/// <summary>
		/// The results of loadData. It is filled only by loadData and is never cleared, so calling
		/// loadData twice on one instance appends the second result set after the first.
		/// </summary>
		System.Collections.ArrayList collectionItems = new System.Collections.ArrayList();

		/// <summary>
		/// Creates both criteria holders up front. Every property accessor dereferences them, so
		/// reading or writing any property before this point would fail.
		/// </summary>
		public xDocumentsDocuments_Documents_ParentDocumentID_Collections()
		{
			_xDocumentsDocuments = new xDocumentsDocuments();
			_Documents = new Documents();
		}

		/// <summary>
		/// Runs the query with no ordering. The empty string fails the IsNullOrEmpty check in the
		/// overload below, so no order-by clause is added.
		/// </summary>
		public void loadData()
		{
			loadData("");
		}

		/// <summary>
		/// Converts one raw cell value into the boxed form that the caller's cast expects. Only
		/// "bool" and "DateTime?" are transformed. Any other type name, including the "int" and
		/// "string" used by loadData, returns the object unchanged. For those, the caller's cast
		/// succeeds only if the provider already returned that exact type, such as a boxed Int32
		/// for an (int) unbox.
		/// </summary>
		private object assignVar(object fromValue,string expectedType)
		{
			object tmpValue = null;

			switch (expectedType)
			{
				// A value counts as true when its text is "1" or, ignoring case, "true";
				// everything else becomes false. For example, a bit column read as a boxed Boolean
				// has the text "True", which lowercases to "true" and gives true. A value of 2
				// would give false.
				case "bool":
					if(fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
		            	tmpValue = true;
		            else
		            	tmpValue = false;
					break;
				// That exact text maps to null. Any other value is turned into text and parsed
				// back with DateTime.Parse, which follows the current culture, so unparseable text
				// throws a FormatException.
				case "DateTime?":
		            if(fromValue.ToString() == "0/0/0000 0:00:00 AM")
		            	tmpValue = null;
		            else
		            	tmpValue = DateTime.Parse(fromValue.ToString());
					break;
				// Pass-through for every other type name. The caller performs the type conversion
				// through its cast.
				default:
					tmpValue = fromValue;
					break;
			}
			return tmpValue;
		}

		/// <summary>
		/// Builds the SQL in three parts: the conditions from the flagged properties, an optional
		/// order-by, and the fixed column list with the join. It then maps each result row into a
		/// new item. Conditions are always joined with "and", so the flagged properties narrow the
		/// results together. With no flags set, the query returns every joined row.
		/// </summary>
		public void loadData(string orderByField)
		{
			string whereStr = "";
			// Integer criteria are concatenated as bare numbers with no quoting. For example,
			// childDocumentID 42 contributes "xDocumentsDocuments.childDocumentID=42 and ".
			if (xDocumentsDocuments_childDocumentIDChanged)
			{
				whereStr += "xDocumentsDocuments.childDocumentID=" + _xDocumentsDocuments.childDocumentID + " and "; 
			}
			// Date and text criteria go through DB.fixQuotes, which supplies the literal form that
			// is placed after the equals sign. Every fragment ends in " and " so the next fragment
			// can follow it, and the trailing connector is trimmed after the last one.
			if (xDocumentsDocuments_occuredDateTimeChanged)
			{
				whereStr += "xDocumentsDocuments.occuredDateTime=" + DB.fixQuotes(_xDocumentsDocuments.occuredDateTime) + " and "; 
			}
			if (xDocumentsDocuments_parentDocumentIDChanged)
			{
				whereStr += "xDocumentsDocuments.parentDocumentID=" + _xDocumentsDocuments.parentDocumentID + " and "; 
			}
			if (xDocumentsDocuments_typeChanged)
			{
				whereStr += "xDocumentsDocuments.type=" + DB.fixQuotes(_xDocumentsDocuments.type) + " and "; 
			}
			// The bool pattern writes the flag as 0 or 1 through Convert.ToInt32. The false branch
			// also accepts NULL, so rows whose column has never been set count as false.
			if (Documents_archivedChanged)
			{
				if(!_Documents.archived)
				{
					// The parentheses keep the "or" from binding to the neighbouring "and"
					// conditions. For example, archived=false gives "(Documents.archived=0 or
					// Documents.archived is null) and ".
					whereStr += "(Documents.archived=" + Convert.ToInt32(_Documents.archived) + " or Documents.archived is " + "null" + ") and "; 
				}else{
					whereStr += "Documents.archived=" + Convert.ToInt32(_Documents.archived) + " and "; 				}
			}
			if (Documents_checkedOutDateTimeChanged)
			{
				whereStr += "Documents.checkedOutDateTime=" + DB.fixQuotes(_Documents.checkedOutDateTime) + " and "; 
			}
			if (Documents_checkedOutTypeChanged)
			{
				whereStr += "Documents.checkedOutType=" + DB.fixQuotes(_Documents.checkedOutType) + " and "; 
			}
			if (Documents_checkedOutUserIDChanged)
			{
				whereStr += "Documents.checkedOutUserID=" + _Documents.checkedOutUserID + " and "; 
			}
			if (Documents_createdByUserIDChanged)
			{
				whereStr += "Documents.createdByUserID=" + _Documents.createdByUserID + " and "; 
			}
			if (Documents_currentProcessLevelChanged)
			{
				whereStr += "Documents.currentProcessLevel=" + _Documents.currentProcessLevel + " and "; 
			}
			if (Documents_dataFilenameChanged)
			{
				whereStr += "Documents.dataFilename=" + DB.fixQuotes(_Documents.dataFilename) + " and "; 
			}
			if (Documents_dataFilenameExtChanged)
			{
				whereStr += "Documents.dataFilenameExt=" + DB.fixQuotes(_Documents.dataFilenameExt) + " and "; 
			}
			// The bool pattern is the same for dataIsPopulated, deleted, inactive,
			// isJTDeptSpecific, isTemplate, updateWord and useFileForData: false matches 0 or
			// NULL, and true matches 1 only.
			if (Documents_dataIsPopulatedChanged)
			{
				if(!_Documents.dataIsPopulated)
				{
					whereStr += "(Documents.dataIsPopulated=" + Convert.ToInt32(_Documents.dataIsPopulated) + " or Documents.dataIsPopulated is " + "null" + ") and "; 
				}else{
					whereStr += "Documents.dataIsPopulated=" + Convert.ToInt32(_Documents.dataIsPopulated) + " and "; 				}
			}
			if (Documents_dataLengthChanged)
			{
				whereStr += "Documents.dataLength=" + DB.fixQuotes(_Documents.dataLength) + " and "; 
			}
			if (Documents_dataTextChanged)
			{
				whereStr += "Documents.dataText=" + DB.fixQuotes(_Documents.dataText) + " and "; 
			}
			if (Documents_dataTypeChanged)
			{
				whereStr += "Documents.dataType=" + DB.fixQuotes(_Documents.dataType) + " and "; 
			}
			if (Documents_dateApprovedChanged)
			{
				whereStr += "Documents.dateApproved=" + DB.fixQuotes(_Documents.dateApproved) + " and "; 
			}
			if (Documents_dateArchivedChanged)
			{
				whereStr += "Documents.dateArchived=" + DB.fixQuotes(_Documents.dateArchived) + " and "; 
			}
			if (Documents_dateCreatedChanged)
			{
				whereStr += "Documents.dateCreated=" + DB.fixQuotes(_Documents.dateCreated) + " and "; 
			}
			if (Documents_dateExpireChanged)
			{
				whereStr += "Documents.dateExpire=" + DB.fixQuotes(_Documents.dateExpire) + " and "; 
			}
			if (Documents_dateStateChangedChanged)
			{
				whereStr += "Documents.dateStateChanged=" + DB.fixQuotes(_Documents.dateStateChanged) + " and "; 
			}
			if (Documents_dateSubmitChanged)
			{
				whereStr += "Documents.dateSubmit=" + DB.fixQuotes(_Documents.dateSubmit) + " and "; 
			}
			// For example, setting Documents_deleted to false keeps rows whose deleted column is 0
			// or NULL. Setting it to true keeps only the rows marked 1.
			if (Documents_deletedChanged)
			{
				if(!_Documents.deleted)
				{
					whereStr += "(Documents.deleted=" + Convert.ToInt32(_Documents.deleted) + " or Documents.deleted is " + "null" + ") and "; 
				}else{
					whereStr += "Documents.deleted=" + Convert.ToInt32(_Documents.deleted) + " and "; 				}
			}
			if (Documents_documentIDChanged)
			{
				whereStr += "Documents.documentID=" + _Documents.documentID + " and "; 
			}
			if (Documents_effectiveDateChanged)
			{
				whereStr += "Documents.effectiveDate=" + DB.fixQuotes(_Documents.effectiveDate) + " and "; 
			}
			if (Documents_inactiveChanged)
			{
				if(!_Documents.inactive)
				{
					whereStr += "(Documents.inactive=" + Convert.ToInt32(_Documents.inactive) + " or Documents.inactive is " + "null" + ") and "; 
				}else{
					whereStr += "Documents.inactive=" + Convert.ToInt32(_Documents.inactive) + " and "; 				}
			}
			if (Documents_internalProcessNumberChanged)
			{
				whereStr += "Documents.internalProcessNumber=" + _Documents.internalProcessNumber + " and "; 
			}
			if (Documents_isJTDeptSpecificChanged)
			{
				if(!_Documents.isJTDeptSpecific)
				{
					whereStr += "(Documents.isJTDeptSpecific=" + Convert.ToInt32(_Documents.isJTDeptSpecific) + " or Documents.isJTDeptSpecific is " + "null" + ") and "; 
				}else{
					whereStr += "Documents.isJTDeptSpecific=" + Convert.ToInt32(_Documents.isJTDeptSpecific) + " and "; 				}
			}
			if (Documents_isTemplateChanged)
			{
				if(!_Documents.isTemplate)
				{
					whereStr += "(Documents.isTemplate=" + Convert.ToInt32(_Documents.isTemplate) + " or Documents.isTemplate is " + "null" + ") and "; 
				}else{
					whereStr += "Documents.isTemplate=" + Convert.ToInt32(_Documents.isTemplate) + " and "; 				}
			}
			// Text conditions are exact equality, so keywords, titles and other text fields must
			// match the whole stored value, not a part of it.
			if (Documents_keywordsChanged)
			{
				whereStr += "Documents.keywords=" + DB.fixQuotes(_Documents.keywords) + " and "; 
			}
			if (Documents_ownerUserIDChanged)
			{
				whereStr += "Documents.ownerUserID=" + _Documents.ownerUserID + " and "; 
			}
			if (Documents_parentDocumentIDChanged)
			{
				whereStr += "Documents.parentDocumentID=" + _Documents.parentDocumentID + " and "; 
			}
			if (Documents_pDFUpdatedChanged)
			{
				whereStr += "Documents.pDFUpdated=" + DB.fixQuotes(_Documents.pDFUpdated) + " and "; 
			}
			if (Documents_readIntervalChanged)
			{
				whereStr += "Documents.readInterval=" + _Documents.readInterval + " and "; 
			}
			if (Documents_refNumIntChanged)
			{
				whereStr += "Documents.refNumInt=" + _Documents.refNumInt + " and "; 
			}
			if (Documents_refNumPostChanged)
			{
				whereStr += "Documents.refNumPost=" + DB.fixQuotes(_Documents.refNumPost) + " and "; 
			}
			if (Documents_refNumPreChanged)
			{
				whereStr += "Documents.refNumPre=" + DB.fixQuotes(_Documents.refNumPre) + " and "; 
			}
			if (Documents_reminderEmailSentChanged)
			{
				whereStr += "Documents.reminderEmailSent=" + DB.fixQuotes(_Documents.reminderEmailSent) + " and "; 
			}
			if (Documents_reviewIntervalChanged)
			{
				whereStr += "Documents.reviewInterval=" + _Documents.reviewInterval + " and "; 
			}
			if (Documents_statusChanged)
			{
				whereStr += "Documents.status=" + DB.fixQuotes(_Documents.status) + " and "; 
			}
			if (Documents_templateIDChanged)
			{
				whereStr += "Documents.templateID=" + _Documents.templateID + " and "; 
			}
			if (Documents_titleChanged)
			{
				whereStr += "Documents.title=" + DB.fixQuotes(_Documents.title) + " and "; 
			}
			if (Documents_updateWordChanged)
			{
				if(!_Documents.updateWord)
				{
					whereStr += "(Documents.updateWord=" + Convert.ToInt32(_Documents.updateWord) + " or Documents.updateWord is " + "null" + ") and "; 
				}else{
					whereStr += "Documents.updateWord=" + Convert.ToInt32(_Documents.updateWord) + " and "; 				}
			}
			if (Documents_useFileForDataChanged)
			{
				if(!_Documents.useFileForData)
				{
					whereStr += "(Documents.useFileForData=" + Convert.ToInt32(_Documents.useFileForData) + " or Documents.useFileForData is " + "null" + ") and "; 
				}else{
					whereStr += "Documents.useFileForData=" + Convert.ToInt32(_Documents.useFileForData) + " and "; 				}
			}
			if (Documents_versionChanged)
			{
				whereStr += "Documents.version=" + _Documents.version + " and "; 
			}
			if (Documents_versionChangeSummaryChanged)
			{
				whereStr += "Documents.versionChangeSummary=" + DB.fixQuotes(_Documents.versionChangeSummary) + " and "; 
			}
			if (Documents_viewTypeChanged)
			{
				whereStr += "Documents.viewType=" + DB.fixQuotes(_Documents.viewType) + " and "; 
			}
			// Every fragment ends in " and ", which is five characters. Removing the last four
			// characters leaves a trailing space, and the space keeps the SQL valid. For example,
			// "Documents.version=3 and " becomes " where Documents.version=3 ". When no flag is
			// set, the string stays empty and no WHERE clause is emitted.
			if(whereStr.Length > 4)
			{
				whereStr = " where " + whereStr.Substring(0,whereStr.Length-4);
			}


			// The ordering text is appended after the WHERE clause, or after the join when no
			// filter is set.
			string OrderBy = "";
			// The order-by is used only when it consists entirely of letters, digits, underscores,
			// dots, commas and whitespace. For example, "Documents.title, Documents.version"
			// passes, but "title desc;" is rejected and the query runs unordered without any
			// error.
			if(!string.IsNullOrEmpty(orderByField) && Regex.IsMatch(orderByField, @"^[A-Za-z0-9_.,\s]+$"))
			{
				OrderBy = "order by " + orderByField;
			}

			string sqlSelect = "";
			// Each column is aliased as Table_column so the row reader can find it by the same
			// name as the matching property. Adding a column therefore means adding it here,
			// adding a property and flag, and adding a row-mapping block, all with the same alias.
			// The inner join keeps only link rows whose ParentDocumentID matches a
			// Documents.DocumentID.
			sqlSelect = "select xDocumentsDocuments.childDocumentID as xDocumentsDocuments_childDocumentID,xDocumentsDocuments.occuredDateTime as xDocumentsDocuments_occuredDateTime,xDocumentsDocuments.parentDocumentID as xDocumentsDocuments_parentDocumentID,xDocumentsDocuments.type as xDocumentsDocuments_type,Documents.archived as Documents_archived,Documents.checkedOutDateTime as Documents_checkedOutDateTime,Documents.checkedOutType as Documents_checkedOutType,Documents.checkedOutUserID as Documents_checkedOutUserID,Documents.createdByUserID as Documents_createdByUserID,Documents.currentProcessLevel as Documents_currentProcessLevel,Documents.dataFilename as Documents_dataFilename,Documents.dataFilenameExt as Documents_dataFilenameExt,Documents.dataIsPopulated as Documents_dataIsPopulated,Documents.dataLength as Documents_dataLength,Documents.dataText as Documents_dataText,Documents.dataType as Documents_dataType,Documents.dateApproved as Documents_dateApproved,Documents.dateArchived as Documents_dateArchived,Documents.dateCreated as Documents_dateCreated,Documents.dateExpire as Documents_dateExpire,Documents.dateStateChanged as Documents_dateStateChanged,Documents.dateSubmit as Documents_dateSubmit,Documents.deleted as Documents_deleted,Documents.documentID as Documents_documentID,Documents.effectiveDate as Documents_effectiveDate,Documents.inactive as Documents_inactive,Documents.internalProcessNumber as Documents_internalProcessNumber,Documents.isJTDeptSpecific as Documents_isJTDeptSpecific,Documents.isTemplate as Documents_isTemplate,Documents.keywords as Documents_keywords,Documents.ownerUserID as Documents_ownerUserID,Documents.parentDocumentID as Documents_parentDocumentID,Documents.pDFUpdated as Documents_pDFUpdated,Documents.readInterval as Documents_readInterval,Documents.refNumInt as Documents_refNumInt,Documents.refNumPost as Documents_refNumPost,Documents.refNumPre as Documents_refNumPre,Documents.reminderEmailSent as Documents_reminderEmailSent,Documents.reviewInterval as Documents_reviewInterval,Documents.status as Documents_status,Documents.templateID as Documents_templateID,Documents.title as Documents_title,Documents.updateWord as Documents_updateWord,Documents.useFileForData as Documents_useFileForData,Documents.version as Documents_version,Documents.versionChangeSummary as Documents_versionChangeSummary,Documents.viewType as Documents_viewType from xDocumentsDocuments inner join Documents on xDocumentsDocuments.ParentDocumentID = Documents.DocumentID " + whereStr + " " + OrderBy + "";
			// DB.getDataSet runs the finished text. The result is read from the table named "ds",
			// so an empty result only means the loop below adds nothing.
			DataSet DS = DB.getDataSet(sqlSelect);
			
			// One item is created for each joined row, in the order the query returns them. That
			// order is set by the order-by when one was accepted.
			foreach(DataRow row in DS.Tables["ds"].Rows)
			{
				// A new result object is created for each row. The setters used below belong to
				// that type, so they do not touch this instance's criteria or flags.
				xDocumentsDocuments_Documents_ParentDocumentID tmpItem = new xDocumentsDocuments_Documents_ParentDocumentID();
				// Columns that are NULL are skipped, so the matching property of the item keeps
				// whatever value the item starts with. This prevents DBNull from reaching
				// assignVar and the cast that follows it.
				if(row["xDocumentsDocuments_childDocumentID"] != DBNull.Value)
				{
					// With "int", assignVar returns the cell unchanged, so this unbox works only
					// when the provider returns a boxed Int32. A long or decimal column would
					// throw an InvalidCastException here.
					tmpItem.xDocumentsDocuments_childDocumentID = (int)assignVar(row["xDocumentsDocuments_childDocumentID"],"int"); 
				}
				if(row["xDocumentsDocuments_occuredDateTime"] != DBNull.Value)
				{
					// The date passes through assignVar's text round trip. The DBNull check above
					// already handles database NULLs, so the special text is the only other way to
					// end up with null.
					tmpItem.xDocumentsDocuments_occuredDateTime = (DateTime?)assignVar(row["xDocumentsDocuments_occuredDateTime"],"DateTime?"); 
				}
				if(row["xDocumentsDocuments_parentDocumentID"] != DBNull.Value)
				{
					tmpItem.xDocumentsDocuments_parentDocumentID = (int)assignVar(row["xDocumentsDocuments_parentDocumentID"],"int"); 
				}
				if(row["xDocumentsDocuments_type"] != DBNull.Value)
				{
					tmpItem.xDocumentsDocuments_type = (string)assignVar(row["xDocumentsDocuments_type"],"string"); 
				}
				if(row["Documents_archived"] != DBNull.Value)
				{
					// A bool column arrives boxed as Boolean and is reduced to true or false by
					// assignVar's text comparison.
					tmpItem.Documents_archived = (bool)assignVar(row["Documents_archived"],"bool"); 
				}
				if(row["Documents_checkedOutDateTime"] != DBNull.Value)
				{
					tmpItem.Documents_checkedOutDateTime = (DateTime?)assignVar(row["Documents_checkedOutDateTime"],"DateTime?"); 
				}
				if(row["Documents_checkedOutType"] != DBNull.Value)
				{
					tmpItem.Documents_checkedOutType = (string)assignVar(row["Documents_checkedOutType"],"string"); 
				}
				if(row["Documents_checkedOutUserID"] != DBNull.Value)
				{
					tmpItem.Documents_checkedOutUserID = (int)assignVar(row["Documents_checkedOutUserID"],"int"); 
				}
				if(row["Documents_createdByUserID"] != DBNull.Value)
				{
					tmpItem.Documents_createdByUserID = (int)assignVar(row["Documents_createdByUserID"],"int"); 
				}
				if(row["Documents_currentProcessLevel"] != DBNull.Value)
				{
					tmpItem.Documents_currentProcessLevel = (int)assignVar(row["Documents_currentProcessLevel"],"int"); 
				}
				if(row["Documents_dataFilename"] != DBNull.Value)
				{
					tmpItem.Documents_dataFilename = (string)assignVar(row["Documents_dataFilename"],"string"); 
				}
				if(row["Documents_dataFilenameExt"] != DBNull.Value)
				{
					tmpItem.Documents_dataFilenameExt = (string)assignVar(row["Documents_dataFilenameExt"],"string"); 
				}
				if(row["Documents_dataIsPopulated"] != DBNull.Value)
				{
					tmpItem.Documents_dataIsPopulated = (bool)assignVar(row["Documents_dataIsPopulated"],"bool"); 
				}
				if(row["Documents_dataLength"] != DBNull.Value)
				{
					// The column is read as a string, which matches the string type of the
					// dataLength criterion, so the (string) cast requires the provider to return
					// text for it.
					tmpItem.Documents_dataLength = (string)assignVar(row["Documents_dataLength"],"string"); 
				}
				if(row["Documents_dataText"] != DBNull.Value)
				{
					tmpItem.Documents_dataText = (string)assignVar(row["Documents_dataText"],"string"); 
				}
				if(row["Documents_dataType"] != DBNull.Value)
				{
					tmpItem.Documents_dataType = (string)assignVar(row["Documents_dataType"],"string"); 
				}
				if(row["Documents_dateApproved"] != DBNull.Value)
				{
					tmpItem.Documents_dateApproved = (DateTime?)assignVar(row["Documents_dateApproved"],"DateTime?"); 
				}
				if(row["Documents_dateArchived"] != DBNull.Value)
				{
					tmpItem.Documents_dateArchived = (DateTime?)assignVar(row["Documents_dateArchived"],"DateTime?"); 
				}
				if(row["Documents_dateCreated"] != DBNull.Value)
				{
					tmpItem.Documents_dateCreated = (DateTime?)assignVar(row["Documents_dateCreated"],"DateTime?"); 
				}
				if(row["Documents_dateExpire"] != DBNull.Value)
				{
					tmpItem.Documents_dateExpire = (DateTime?)assignVar(row["Documents_dateExpire"],"DateTime?"); 
				}
				if(row["Documents_dateStateChanged"] != DBNull.Value)
				{
					tmpItem.Documents_dateStateChanged = (DateTime?)assignVar(row["Documents_dateStateChanged"],"DateTime?"); 
				}
				if(row["Documents_dateSubmit"] != DBNull.Value)
				{
					tmpItem.Documents_dateSubmit = (DateTime?)assignVar(row["Documents_dateSubmit"],"DateTime?"); 
				}
				if(row["Documents_deleted"] != DBNull.Value)
				{
					tmpItem.Documents_deleted = (bool)assignVar(row["Documents_deleted"],"bool"); 
				}
				if(row["Documents_documentID"] != DBNull.Value)
				{
					// The item's document ID comes from the Documents side of the join, so it
					// equals the link row's parentDocumentID read earlier in this loop.
					tmpItem.Documents_documentID = (int)assignVar(row["Documents_documentID"],"int"); 
				}
				if(row["Documents_effectiveDate"] != DBNull.Value)
				{
					tmpItem.Documents_effectiveDate = (DateTime?)assignVar(row["Documents_effectiveDate"],"DateTime?"); 
				}
				if(row["Documents_inactive"] != DBNull.Value)
				{
					tmpItem.Documents_inactive = (bool)assignVar(row["Documents_inactive"],"bool"); 
				}
				if(row["Documents_internalProcessNumber"] != DBNull.Value)
				{
					tmpItem.Documents_internalProcessNumber = (int)assignVar(row["Documents_internalProcessNumber"],"int"); 
				}
				if(row["Documents_isJTDeptSpecific"] != DBNull.Value)
				{
					tmpItem.Documents_isJTDeptSpecific = (bool)assignVar(row["Documents_isJTDeptSpecific"],"bool"); 
				}
				if(row["Documents_isTemplate"] != DBNull.Value)
				{
					tmpItem.Documents_isTemplate = (bool)assignVar(row["Documents_isTemplate"],"bool"); 
				}
				if(row["Documents_keywords"] != DBNull.Value)
				{
					tmpItem.Documents_keywords = (string)assignVar(row["Documents_keywords"],"string"); 
				}
				if(row["Documents_ownerUserID"] != DBNull.Value)
				{
					tmpItem.Documents_ownerUserID = (int)assignVar(row["Documents_ownerUserID"],"int"); 
				}
				if(row["Documents_parentDocumentID"] != DBNull.Value)
				{
					// This is the Documents table's own parent column, mapped separately from
					// xDocumentsDocuments_parentDocumentID above. The two can differ.
					tmpItem.Documents_parentDocumentID = (int)assignVar(row["Documents_parentDocumentID"],"int"); 
				}
				if(row["Documents_pDFUpdated"] != DBNull.Value)
				{
					tmpItem.Documents_pDFUpdated = (DateTime?)assignVar(row["Documents_pDFUpdated"],"DateTime?"); 
				}
				if(row["Documents_readInterval"] != DBNull.Value)
				{
					tmpItem.Documents_readInterval = (int)assignVar(row["Documents_readInterval"],"int"); 
				}
				if(row["Documents_refNumInt"] != DBNull.Value)
				{
					tmpItem.Documents_refNumInt = (int)assignVar(row["Documents_refNumInt"],"int"); 
				}
				if(row["Documents_refNumPost"] != DBNull.Value)
				{
					tmpItem.Documents_refNumPost = (string)assignVar(row["Documents_refNumPost"],"string"); 
				}
				if(row["Documents_refNumPre"] != DBNull.Value)
				{
					tmpItem.Documents_refNumPre = (string)assignVar(row["Documents_refNumPre"],"string"); 
				}
				if(row["Documents_reminderEmailSent"] != DBNull.Value)
				{
					tmpItem.Documents_reminderEmailSent = (DateTime?)assignVar(row["Documents_reminderEmailSent"],"DateTime?"); 
				}
				if(row["Documents_reviewInterval"] != DBNull.Value)
				{
					tmpItem.Documents_reviewInterval = (int)assignVar(row["Documents_reviewInterval"],"int"); 
				}
				if(row["Documents_status"] != DBNull.Value)
				{
					tmpItem.Documents_status = (string)assignVar(row["Documents_status"],"string"); 
				}
				if(row["Documents_templateID"] != DBNull.Value)
				{
					tmpItem.Documents_templateID = (int)assignVar(row["Documents_templateID"],"int"); 
				}
				if(row["Documents_title"] != DBNull.Value)
				{
					tmpItem.Documents_title = (string)assignVar(row["Documents_title"],"string"); 
				}
				if(row["Documents_updateWord"] != DBNull.Value)
				{
					tmpItem.Documents_updateWord = (bool)assignVar(row["Documents_updateWord"],"bool"); 
				}
				if(row["Documents_useFileForData"] != DBNull.Value)
				{
					tmpItem.Documents_useFileForData = (bool)assignVar(row["Documents_useFileForData"],"bool"); 
				}
				if(row["Documents_version"] != DBNull.Value)
				{
					tmpItem.Documents_version = (int)assignVar(row["Documents_version"],"int"); 
				}
				if(row["Documents_versionChangeSummary"] != DBNull.Value)
				{
					tmpItem.Documents_versionChangeSummary = (string)assignVar(row["Documents_versionChangeSummary"],"string"); 
				}
				if(row["Documents_viewType"] != DBNull.Value)
				{
					// This is the last column in the select list. Every alias read in this loop
					// must also appear in the select text, otherwise the row indexer throws for
					// the missing column.
					tmpItem.Documents_viewType = (string)assignVar(row["Documents_viewType"],"string"); 
				}
				// Items are added only after all of their columns have been copied, so a cast or
				// parse failure on any column ends loadData before that row's item is added.
				collectionItems.Add(tmpItem);
			}
		}

		/// <summary>
		/// Returns the live list itself, not a copy. Changes made by the caller, and rows appended
		/// by later loadData calls, show up through the same reference. The list stays empty until
		/// loadData has run.
		/// </summary>
		public System.Collections.ArrayList getArrayList()
		{
			return collectionItems;
		}
	}
}
