/*
 * Builds a filtered query over the inner join of the xDocumentsGroups and Documents tables and
 * turns each returned row into an xDocumentsGroups_Documents_DocumentID item. Each filter property
 * writes into one of two private template objects and raises its own change flag. loadData then
 * adds one equality condition per raised flag, in a fixed order, and joins them with "and". Rows
 * come back as a DataSet from DB.getDataSet, and each non-null column is converted by assignVar
 * and copied onto a new item, which is appended to a list kept on the instance. Callers set the
 * filter properties first, then call loadData, then read the results through getArrayList; flags,
 * template values and loaded items all stay on the instance between calls.
 */
using System;
using System.Data;
namespace EVVOZO.Dal
{
	/// <summary>
	/// Holds a query filter spread over two template objects, plus the list of items that this
	/// instance's loadData calls have produced. A fresh instance with no property set loads every
	/// joined row, because no flag is raised and so no where clause is built.
	/// </summary>
	public  class xDocumentsGroups_Documents_DocumentID_Collections
	{
		/// <summary>
		/// Each ...Changed flag starts false and is raised only by its own property's setter;
		/// loadData reads it to decide whether that column enters the where clause. No shown code
		/// lowers a flag again, so a filter once set stays in force for every later loadData call
		/// on this instance. Setting a property to the value it already holds still raises the flag
		/// and still adds the condition.
		/// </summary>
		private bool xDocumentsGroups_commentsChanged = false;
/// <summary>
/// Every property below follows this pattern: the getter reads the matching member of
/// _xDocumentsGroups or _Documents, and the setter writes that member and raises the flag declared
/// just above it. Reading a property never raises a flag, so reading alone adds no filter.
/// </summary>
public string xDocumentsGroups_comments { 
				get { return _xDocumentsGroups.comments;} 
				set { _xDocumentsGroups.comments = value ;
   xDocumentsGroups_commentsChanged = true;
					}
				  }
private bool xDocumentsGroups_documentIDChanged = false;
/// <summary>
/// Integer properties such as this one are formatted straight into the where clause, without
/// DB.fixQuotes. For example, setting this to 42 adds "xDocumentsGroups.documentID=42 and " to the
/// filter.
/// </summary>
public int xDocumentsGroups_documentID { 
				get { return _xDocumentsGroups.documentID;} 
				set { _xDocumentsGroups.documentID = value ;
   xDocumentsGroups_documentIDChanged = true;
					}
				  }
private bool xDocumentsGroups_groupIDChanged = false;
public int xDocumentsGroups_groupID { 
				get { return _xDocumentsGroups.groupID;} 
				set { _xDocumentsGroups.groupID = value ;
   xDocumentsGroups_groupIDChanged = true;
					}
				  }
/// <summary>
/// The flag name is always the property name followed by Changed, and loadData tests the flags by
/// these exact names, so renaming a property means renaming its flag and its test in loadData
/// together.
/// </summary>
private bool xDocumentsGroups_groupTypeIDChanged = false;
public int xDocumentsGroups_groupTypeID { 
				get { return _xDocumentsGroups.groupTypeID;} 
				set { _xDocumentsGroups.groupTypeID = value ;
   xDocumentsGroups_groupTypeIDChanged = true;
					}
				  }
private bool xDocumentsGroups_isStickyChanged = false;
/// <summary>
/// Boolean properties are handled specially in loadData: setting this to false matches rows holding
/// 0 or NULL in the column, while setting it to true matches only rows holding 1.
/// </summary>
public bool xDocumentsGroups_isSticky { 
				get { return _xDocumentsGroups.isSticky;} 
				set { _xDocumentsGroups.isSticky = value ;
   xDocumentsGroups_isStickyChanged = true;
					}
				  }
private bool xDocumentsGroups_processLevelChanged = false;
public int xDocumentsGroups_processLevel { 
				get { return _xDocumentsGroups.processLevel;} 
				set { _xDocumentsGroups.processLevel = value ;
   xDocumentsGroups_processLevelChanged = true;
					}
				  }
private bool xDocumentsGroups_typeChanged = false;
public string xDocumentsGroups_type { 
				get { return _xDocumentsGroups.type;} 
				set { _xDocumentsGroups.type = value ;
   xDocumentsGroups_typeChanged = true;
					}
				  }
/// <summary>
/// The Documents_ properties below write into _Documents rather than _xDocumentsGroups, and their
/// conditions are qualified with the Documents table name in the query.
/// </summary>
private bool Documents_archivedChanged = false;
public bool Documents_archived { 
				get { return _Documents.archived;} 
				set { _Documents.archived = value ;
   Documents_archivedChanged = true;
					}
				  }
private bool Documents_checkedOutDateTimeChanged = false;
/// <summary>
/// Nullable date properties are passed to DB.fixQuotes as a Nullable&lt;DateTime&gt; when building
/// the filter. Assigning null still raises the flag, so a condition is still added for this column.
/// </summary>
public Nullable<System.DateTime> Documents_checkedOutDateTime { 
				get { return _Documents.checkedOutDateTime;} 
				set { _Documents.checkedOutDateTime = value ;
   Documents_checkedOutDateTimeChanged = true;
					}
				  }
private bool Documents_checkedOutTypeChanged = false;
public string Documents_checkedOutType { 
				get { return _Documents.checkedOutType;} 
				set { _Documents.checkedOutType = value ;
   Documents_checkedOutTypeChanged = true;
					}
				  }
private bool Documents_checkedOutUserIDChanged = false;
public int Documents_checkedOutUserID { 
				get { return _Documents.checkedOutUserID;} 
				set { _Documents.checkedOutUserID = value ;
   Documents_checkedOutUserIDChanged = true;
					}
				  }
private bool Documents_createdByUserIDChanged = false;
public int Documents_createdByUserID { 
				get { return _Documents.createdByUserID;} 
				set { _Documents.createdByUserID = value ;
   Documents_createdByUserIDChanged = true;
					}
				  }
private bool Documents_currentProcessLevelChanged = false;
public int Documents_currentProcessLevel { 
				get { return _Documents.currentProcessLevel;} 
				set { _Documents.currentProcessLevel = value ;
   Documents_currentProcessLevelChanged = true;
					}
				  }
private bool Documents_dataFilenameChanged = false;
public string Documents_dataFilename { 
				get { return _Documents.dataFilename;} 
				set { _Documents.dataFilename = value ;
   Documents_dataFilenameChanged = true;
					}
				  }
private bool Documents_dataFilenameExtChanged = false;
public string Documents_dataFilenameExt { 
				get { return _Documents.dataFilenameExt;} 
				set { _Documents.dataFilenameExt = value ;
   Documents_dataFilenameExtChanged = true;
					}
				  }
private bool Documents_dataIsPopulatedChanged = false;
public bool Documents_dataIsPopulated { 
				get { return _Documents.dataIsPopulated;} 
				set { _Documents.dataIsPopulated = value ;
   Documents_dataIsPopulatedChanged = true;
					}
				  }
private bool Documents_dataLengthChanged = false;
/// <summary>
/// dataLength is typed as string here. Its filter therefore goes through DB.fixQuotes like the text
/// columns, and its loaded value is cast with (string), which needs the column to arrive as a
/// string object.
/// </summary>
public string Documents_dataLength { 
				get { return _Documents.dataLength;} 
				set { _Documents.dataLength = value ;
   Documents_dataLengthChanged = true;
					}
				  }
private bool Documents_dataTextChanged = false;
public string Documents_dataText { 
				get { return _Documents.dataText;} 
				set { _Documents.dataText = value ;
   Documents_dataTextChanged = true;
					}
				  }
private bool Documents_dataTypeChanged = false;
public string Documents_dataType { 
				get { return _Documents.dataType;} 
				set { _Documents.dataType = value ;
   Documents_dataTypeChanged = true;
					}
				  }
private bool Documents_dateApprovedChanged = false;
public Nullable<System.DateTime> Documents_dateApproved { 
				get { return _Documents.dateApproved;} 
				set { _Documents.dateApproved = value ;
   Documents_dateApprovedChanged = true;
					}
				  }
private bool Documents_dateArchivedChanged = false;
public Nullable<System.DateTime> Documents_dateArchived { 
				get { return _Documents.dateArchived;} 
				set { _Documents.dateArchived = value ;
   Documents_dateArchivedChanged = true;
					}
				  }
private bool Documents_dateCreatedChanged = false;
public Nullable<System.DateTime> Documents_dateCreated { 
				get { return _Documents.dateCreated;} 
				set { _Documents.dateCreated = value ;
   Documents_dateCreatedChanged = true;
					}
				  }
private bool Documents_dateExpireChanged = false;
public Nullable<System.DateTime> Documents_dateExpire { 
				get { return _Documents.dateExpire;} 
				set { _Documents.dateExpire = value ;
   Documents_dateExpireChanged = true;
					}
				  }
private bool Documents_dateStateChangedChanged = false;
/// <summary>
/// The flag name is formed by appending Changed to the property name, which gives the doubled
/// suffix on this flag.
/// </summary>
public Nullable<System.DateTime> Documents_dateStateChanged { 
				get { return _Documents.dateStateChanged;} 
				set { _Documents.dateStateChanged = value ;
   Documents_dateStateChangedChanged = true;
					}
				  }
private bool Documents_dateSubmitChanged = false;
public Nullable<System.DateTime> Documents_dateSubmit { 
				get { return _Documents.dateSubmit;} 
				set { _Documents.dateSubmit = value ;
   Documents_dateSubmitChanged = true;
					}
				  }
private bool Documents_deletedChanged = false;
public bool Documents_deleted { 
				get { return _Documents.deleted;} 
				set { _Documents.deleted = value ;
   Documents_deletedChanged = true;
					}
				  }
private bool Documents_documentIDChanged = false;
/// <summary>
/// This flag is separate from xDocumentsGroups_documentIDChanged, so setting this property adds a
/// condition on Documents.documentID only, not on the xDocumentsGroups column.
/// </summary>
public int Documents_documentID { 
				get { return _Documents.documentID;} 
				set { _Documents.documentID = value ;
   Documents_documentIDChanged = true;
					}
				  }
private bool Documents_effectiveDateChanged = false;
public Nullable<System.DateTime> Documents_effectiveDate { 
				get { return _Documents.effectiveDate;} 
				set { _Documents.effectiveDate = value ;
   Documents_effectiveDateChanged = true;
					}
				  }
private bool Documents_inactiveChanged = false;
public bool Documents_inactive { 
				get { return _Documents.inactive;} 
				set { _Documents.inactive = value ;
   Documents_inactiveChanged = true;
					}
				  }
private bool Documents_internalProcessNumberChanged = false;
public int Documents_internalProcessNumber { 
				get { return _Documents.internalProcessNumber;} 
				set { _Documents.internalProcessNumber = value ;
   Documents_internalProcessNumberChanged = true;
					}
				  }
private bool Documents_isJTDeptSpecificChanged = false;
public bool Documents_isJTDeptSpecific { 
				get { return _Documents.isJTDeptSpecific;} 
				set { _Documents.isJTDeptSpecific = value ;
   Documents_isJTDeptSpecificChanged = true;
					}
				  }
private bool Documents_isTemplateChanged = false;
public bool Documents_isTemplate { 
				get { return _Documents.isTemplate;} 
				set { _Documents.isTemplate = value ;
   Documents_isTemplateChanged = true;
					}
				  }
private bool Documents_keywordsChanged = false;
public string Documents_keywords { 
				get { return _Documents.keywords;} 
				set { _Documents.keywords = value ;
   Documents_keywordsChanged = true;
					}
				  }
private bool Documents_ownerUserIDChanged = false;
public int Documents_ownerUserID { 
				get { return _Documents.ownerUserID;} 
				set { _Documents.ownerUserID = value ;
   Documents_ownerUserIDChanged = true;
					}
				  }
private bool Documents_parentDocumentIDChanged = false;
public int Documents_parentDocumentID { 
				get { return _Documents.parentDocumentID;} 
				set { _Documents.parentDocumentID = value ;
   Documents_parentDocumentIDChanged = true;
					}
				  }
private bool Documents_pDFUpdatedChanged = false;
public Nullable<System.DateTime> Documents_pDFUpdated { 
				get { return _Documents.pDFUpdated;} 
				set { _Documents.pDFUpdated = value ;
   Documents_pDFUpdatedChanged = true;
					}
				  }
private bool Documents_readIntervalChanged = false;
public int Documents_readInterval { 
				get { return _Documents.readInterval;} 
				set { _Documents.readInterval = value ;
   Documents_readIntervalChanged = true;
					}
				  }
private bool Documents_refNumIntChanged = false;
public int Documents_refNumInt { 
				get { return _Documents.refNumInt;} 
				set { _Documents.refNumInt = value ;
   Documents_refNumIntChanged = true;
					}
				  }
private bool Documents_refNumPostChanged = false;
public string Documents_refNumPost { 
				get { return _Documents.refNumPost;} 
				set { _Documents.refNumPost = value ;
   Documents_refNumPostChanged = true;
					}
				  }
private bool Documents_refNumPreChanged = false;
public string Documents_refNumPre { 
				get { return _Documents.refNumPre;} 
				set { _Documents.refNumPre = value ;
   Documents_refNumPreChanged = true;
					}
				  }
private bool Documents_reminderEmailSentChanged = false;
public Nullable<System.DateTime> Documents_reminderEmailSent { 
				get { return _Documents.reminderEmailSent;} 
				set { _Documents.reminderEmailSent = value ;
   Documents_reminderEmailSentChanged = true;
					}
				  }
private bool Documents_reviewIntervalChanged = false;
public int Documents_reviewInterval { 
				get { return _Documents.reviewInterval;} 
				set { _Documents.reviewInterval = value ;
   Documents_reviewIntervalChanged = true;
					}
				  }
private bool Documents_statusChanged = false;
public string Documents_status { 
				get { return _Documents.status;} 
				set { _Documents.status = value ;
   Documents_statusChanged = true;
					}
				  }
private bool Documents_templateIDChanged = false;
public int Documents_templateID { 
				get { return _Documents.templateID;} 
				set { _Documents.templateID = value ;
   Documents_templateIDChanged = true;
					}
				  }
private bool Documents_titleChanged = false;
public string Documents_title { 
				get { return _Documents.title;} 
				set { _Documents.title = value ;
   Documents_titleChanged = true;
					}
				  }
private bool Documents_updateWordChanged = false;
public bool Documents_updateWord { 
				get { return _Documents.updateWord;} 
				set { _Documents.updateWord = value ;
   Documents_updateWordChanged = true;
					}
				  }
private bool Documents_useFileForDataChanged = false;
public bool Documents_useFileForData { 
				get { return _Documents.useFileForData;} 
				set { _Documents.useFileForData = value ;
   Documents_useFileForDataChanged = true;
					}
				  }
private bool Documents_versionChanged = false;
public int Documents_version { 
				get { return _Documents.version;} 
				set { _Documents.version = value ;
   Documents_versionChanged = true;
					}
				  }
private bool Documents_versionChangeSummaryChanged = false;
public string Documents_versionChangeSummary { 
				get { return _Documents.versionChangeSummary;} 
				set { _Documents.versionChangeSummary = value ;
   Documents_versionChangeSummaryChanged = true;
					}
				  }
private bool Documents_viewTypeChanged = false;
public string Documents_viewType { 
				get { return _Documents.viewType;} 
				set { _Documents.viewType = value ;
   Documents_viewTypeChanged = true;
					}
				  }
			/// <summary>
			/// Template objects whose members the properties read and write, and which loadData
			/// formats into the where clause. Each is created once in the constructor and never
			/// replaced, so values set before one load remain in place for later loads.
			/// </summary>
			private xDocumentsGroups _xDocumentsGroups;
			private Documents _Documents;
			/// <summary>
			/// Accumulates one item per loaded row. The list is created with the instance and never
			/// cleared in this class, so after two loadData calls it holds the second call's rows
			/// appended after the first call's rows.
			/// </summary>
			private System.Collections.ArrayList collectionItems = new System.Collections.ArrayList();
			/// <summary>
			/// Every getter and setter dereferences both templates, so they are created here;
			/// without them, the first property access would throw a NullReferenceException.
			/// </summary>
			public xDocumentsGroups_Documents_DocumentID_Collections()
			{
				_xDocumentsGroups = new xDocumentsGroups();
				_Documents = new Documents();
			}
			/// <summary>
			/// Loads without ordering. It passes the empty string, which loadData(string) treats as
			/// "no order by clause".
			/// </summary>
			public  void loadData() 
			{
				loadData("");
			}

			/// <summary>
			/// Converts one raw column value into the object the caller then casts, choosing the
			/// rule by the expectedType label. The labels "string" and "int" have no case of their
			/// own and fall through to default. The shown callers only pass values already checked
			/// against DBNull.
			/// </summary>
			private object assignVar(object fromValue, string expectedType)
			{
			object returnObject = null;
			switch(expectedType)
			{
				case "bool":
					// Accepts "1" or any casing of "true" as true; every other text, such as "0",
					// "False" or "yes", becomes false. A value boxed as bool true prints "True",
					// which lowercases to "true" and matches.
					if(fromValue.ToString() =="1" || fromValue.ToString().ToLower() =="true")
					{
						returnObject = true;
						// This break leaves the whole switch, so the false assignment below runs
						// only when neither test matched.
						break;
					}
					returnObject = false;
					break;
				case "DateTime?":
					// Text equal to the literal sentinel becomes null. Any other text goes to
					// DateTime.Parse under the current culture, which throws FormatException when
					// the text is not a recognisable date.
					if (fromValue.ToString() =="0/0/0000 0:00:00 AM") { returnObject = null; }else{returnObject = DateTime.Parse(fromValue.ToString());}
					break;
				default:
					 // Returns the object unchanged, so the caller's cast does the conversion. A
					 // (string) cast needs a string object, and an (int) cast needs exactly a
					 // boxed int; a boxed long or short would throw InvalidCastException on
					 // unboxing.
					 returnObject = fromValue;
					break;
			}
			return returnObject;
			}
			/// <summary>
			/// Builds the query from the raised flags, runs it, and appends one item per returned
			/// row to collectionItems. orderByField is placed verbatim after "order by", so it must
			/// be an expression valid in this joined query; for example, "Documents.title" gives
			/// "order by Documents.title".
			/// </summary>
			public  void loadData(string orderByField) 
			{
			// Each condition appended below ends in " and ", and that tail is trimmed after the
			// last check. Conditions appear in the fixed order of these checks, not in the order
			// the properties were set.
			string myWhere = "";
			if(xDocumentsGroups_commentsChanged == true)
			{
				// Text values go through DB.fixQuotes before formatting, and the helper's result
				// is placed after the equals sign as it is; this format string adds no quotes of
				// its own.
				myWhere += String.Format("xDocumentsGroups.comments={0} and ",DB.fixQuotes(_xDocumentsGroups.comments));
			}
			if(xDocumentsGroups_documentIDChanged == true)
			{
				// Integers use int's default formatting. For example, 7 gives
				// "xDocumentsGroups.documentID=7 and ".
				myWhere += String.Format("xDocumentsGroups.documentID={0} and ",_xDocumentsGroups.documentID);
			}
			if(xDocumentsGroups_groupIDChanged == true)
			{
				myWhere += String.Format("xDocumentsGroups.groupID={0} and ",_xDocumentsGroups.groupID);
			}
			if(xDocumentsGroups_groupTypeIDChanged == true)
			{
				myWhere += String.Format("xDocumentsGroups.groupTypeID={0} and ",_xDocumentsGroups.groupTypeID);
			}
			if(xDocumentsGroups_isStickyChanged == true)
			{
				// False is widened to also accept NULL, so rows where isSticky was never set count
				// as not sticky. Convert.ToInt32(false) is 0, which gives
				// "(xDocumentsGroups.isSticky=0 or xDocumentsGroups.isSticky is null) and ". The
				// parentheses keep the "or" from mixing with the surrounding "and" chain.
				if(_xDocumentsGroups.isSticky ==false)
				{
					myWhere += String.Format("(xDocumentsGroups.isSticky={0} or xDocumentsGroups.isSticky is null) and ",Convert.ToInt32(_xDocumentsGroups.isSticky));
				}
				else
				{
					// Convert.ToInt32(true) is 1, so only rows holding 1 match; rows holding NULL
					// are excluded.
					myWhere += String.Format("xDocumentsGroups.isSticky={0} and ",Convert.ToInt32(_xDocumentsGroups.isSticky));
				}
			}
			if(xDocumentsGroups_processLevelChanged == true)
			{
				myWhere += String.Format("xDocumentsGroups.processLevel={0} and ",_xDocumentsGroups.processLevel);
			}
			if(xDocumentsGroups_typeChanged == true)
			{
				myWhere += String.Format("xDocumentsGroups.type={0} and ",DB.fixQuotes(_xDocumentsGroups.type));
			}
			// The same false-or-null rule applies to every boolean column of Documents: archived,
			// dataIsPopulated, deleted, inactive, isJTDeptSpecific, isTemplate, updateWord and
			// useFileForData.
			if(Documents_archivedChanged == true)
			{
				if(_Documents.archived ==false)
				{
					myWhere += String.Format("(Documents.archived={0} or Documents.archived is null) and ",Convert.ToInt32(_Documents.archived));
				}
				else
				{
					myWhere += String.Format("Documents.archived={0} and ",Convert.ToInt32(_Documents.archived));
				}
			}
			if(Documents_checkedOutDateTimeChanged == true)
			{
				// Date filters hand the Nullable<DateTime> to DB.fixQuotes, so the text that
				// appears in the condition, including for a null value, is whatever that helper
				// returns.
				myWhere += String.Format("Documents.checkedOutDateTime={0} and ",DB.fixQuotes(_Documents.checkedOutDateTime));
			}
			if(Documents_checkedOutTypeChanged == true)
			{
				myWhere += String.Format("Documents.checkedOutType={0} and ",DB.fixQuotes(_Documents.checkedOutType));
			}
			if(Documents_checkedOutUserIDChanged == true)
			{
				myWhere += String.Format("Documents.checkedOutUserID={0} and ",_Documents.checkedOutUserID);
			}
			if(Documents_createdByUserIDChanged == true)
			{
				myWhere += String.Format("Documents.createdByUserID={0} and ",_Documents.createdByUserID);
			}
			if(Documents_currentProcessLevelChanged == true)
			{
				myWhere += String.Format("Documents.currentProcessLevel={0} and ",_Documents.currentProcessLevel);
			}
			if(Documents_dataFilenameChanged == true)
			{
				myWhere += String.Format("Documents.dataFilename={0} and ",DB.fixQuotes(_Documents.dataFilename));
			}
			if(Documents_dataFilenameExtChanged == true)
			{
				myWhere += String.Format("Documents.dataFilenameExt={0} and ",DB.fixQuotes(_Documents.dataFilenameExt));
			}
			if(Documents_dataIsPopulatedChanged == true)
			{
				if(_Documents.dataIsPopulated ==false)
				{
					myWhere += String.Format("(Documents.dataIsPopulated={0} or Documents.dataIsPopulated is null) and ",Convert.ToInt32(_Documents.dataIsPopulated));
				}
				else
				{
					myWhere += String.Format("Documents.dataIsPopulated={0} and ",Convert.ToInt32(_Documents.dataIsPopulated));
				}
			}
			if(Documents_dataLengthChanged == true)
			{
				myWhere += String.Format("Documents.dataLength={0} and ",DB.fixQuotes(_Documents.dataLength));
			}
			if(Documents_dataTextChanged == true)
			{
				myWhere += String.Format("Documents.dataText={0} and ",DB.fixQuotes(_Documents.dataText));
			}
			if(Documents_dataTypeChanged == true)
			{
				myWhere += String.Format("Documents.dataType={0} and ",DB.fixQuotes(_Documents.dataType));
			}
			if(Documents_dateApprovedChanged == true)
			{
				myWhere += String.Format("Documents.dateApproved={0} and ",DB.fixQuotes(_Documents.dateApproved));
			}
			if(Documents_dateArchivedChanged == true)
			{
				myWhere += String.Format("Documents.dateArchived={0} and ",DB.fixQuotes(_Documents.dateArchived));
			}
			if(Documents_dateCreatedChanged == true)
			{
				myWhere += String.Format("Documents.dateCreated={0} and ",DB.fixQuotes(_Documents.dateCreated));
			}
			if(Documents_dateExpireChanged == true)
			{
				myWhere += String.Format("Documents.dateExpire={0} and ",DB.fixQuotes(_Documents.dateExpire));
			}
			if(Documents_dateStateChangedChanged == true)
			{
				myWhere += String.Format("Documents.dateStateChanged={0} and ",DB.fixQuotes(_Documents.dateStateChanged));
			}
			if(Documents_dateSubmitChanged == true)
			{
				myWhere += String.Format("Documents.dateSubmit={0} and ",DB.fixQuotes(_Documents.dateSubmit));
			}
			if(Documents_deletedChanged == true)
			{
				if(_Documents.deleted ==false)
				{
					myWhere += String.Format("(Documents.deleted={0} or Documents.deleted is null) and ",Convert.ToInt32(_Documents.deleted));
				}
				else
				{
					myWhere += String.Format("Documents.deleted={0} and ",Convert.ToInt32(_Documents.deleted));
				}
			}
			// This condition is on the Documents side of the join and is independent of the
			// xDocumentsGroups.documentID condition above, so either one, or both, may be added.
			if(Documents_documentIDChanged == true)
			{
				myWhere += String.Format("Documents.documentID={0} and ",_Documents.documentID);
			}
			if(Documents_effectiveDateChanged == true)
			{
				myWhere += String.Format("Documents.effectiveDate={0} and ",DB.fixQuotes(_Documents.effectiveDate));
			}
			if(Documents_inactiveChanged == true)
			{
				if(_Documents.inactive ==false)
				{
					myWhere += String.Format("(Documents.inactive={0} or Documents.inactive is null) and ",Convert.ToInt32(_Documents.inactive));
				}
				else
				{
					myWhere += String.Format("Documents.inactive={0} and ",Convert.ToInt32(_Documents.inactive));
				}
			}
			if(Documents_internalProcessNumberChanged == true)
			{
				myWhere += String.Format("Documents.internalProcessNumber={0} and ",_Documents.internalProcessNumber);
			}
			if(Documents_isJTDeptSpecificChanged == true)
			{
				if(_Documents.isJTDeptSpecific ==false)
				{
					myWhere += String.Format("(Documents.isJTDeptSpecific={0} or Documents.isJTDeptSpecific is null) and ",Convert.ToInt32(_Documents.isJTDeptSpecific));
				}
				else
				{
					myWhere += String.Format("Documents.isJTDeptSpecific={0} and ",Convert.ToInt32(_Documents.isJTDeptSpecific));
				}
			}
			if(Documents_isTemplateChanged == true)
			{
				if(_Documents.isTemplate ==false)
				{
					myWhere += String.Format("(Documents.isTemplate={0} or Documents.isTemplate is null) and ",Convert.ToInt32(_Documents.isTemplate));
				}
				else
				{
					myWhere += String.Format("Documents.isTemplate={0} and ",Convert.ToInt32(_Documents.isTemplate));
				}
			}
			if(Documents_keywordsChanged == true)
			{
				myWhere += String.Format("Documents.keywords={0} and ",DB.fixQuotes(_Documents.keywords));
			}
			if(Documents_ownerUserIDChanged == true)
			{
				myWhere += String.Format("Documents.ownerUserID={0} and ",_Documents.ownerUserID);
			}
			if(Documents_parentDocumentIDChanged == true)
			{
				myWhere += String.Format("Documents.parentDocumentID={0} and ",_Documents.parentDocumentID);
			}
			if(Documents_pDFUpdatedChanged == true)
			{
				myWhere += String.Format("Documents.pDFUpdated={0} and ",DB.fixQuotes(_Documents.pDFUpdated));
			}
			if(Documents_readIntervalChanged == true)
			{
				myWhere += String.Format("Documents.readInterval={0} and ",_Documents.readInterval);
			}
			if(Documents_refNumIntChanged == true)
			{
				myWhere += String.Format("Documents.refNumInt={0} and ",_Documents.refNumInt);
			}
			if(Documents_refNumPostChanged == true)
			{
				myWhere += String.Format("Documents.refNumPost={0} and ",DB.fixQuotes(_Documents.refNumPost));
			}
			if(Documents_refNumPreChanged == true)
			{
				myWhere += String.Format("Documents.refNumPre={0} and ",DB.fixQuotes(_Documents.refNumPre));
			}
			if(Documents_reminderEmailSentChanged == true)
			{
				myWhere += String.Format("Documents.reminderEmailSent={0} and ",DB.fixQuotes(_Documents.reminderEmailSent));
			}
			if(Documents_reviewIntervalChanged == true)
			{
				myWhere += String.Format("Documents.reviewInterval={0} and ",_Documents.reviewInterval);
			}
			if(Documents_statusChanged == true)
			{
				myWhere += String.Format("Documents.status={0} and ",DB.fixQuotes(_Documents.status));
			}
			if(Documents_templateIDChanged == true)
			{
				myWhere += String.Format("Documents.templateID={0} and ",_Documents.templateID);
			}
			if(Documents_titleChanged == true)
			{
				myWhere += String.Format("Documents.title={0} and ",DB.fixQuotes(_Documents.title));
			}
			if(Documents_updateWordChanged == true)
			{
				if(_Documents.updateWord ==false)
				{
					myWhere += String.Format("(Documents.updateWord={0} or Documents.updateWord is null) and ",Convert.ToInt32(_Documents.updateWord));
				}
				else
				{
					myWhere += String.Format("Documents.updateWord={0} and ",Convert.ToInt32(_Documents.updateWord));
				}
			}
			if(Documents_useFileForDataChanged == true)
			{
				if(_Documents.useFileForData ==false)
				{
					myWhere += String.Format("(Documents.useFileForData={0} or Documents.useFileForData is null) and ",Convert.ToInt32(_Documents.useFileForData));
				}
				else
				{
					myWhere += String.Format("Documents.useFileForData={0} and ",Convert.ToInt32(_Documents.useFileForData));
				}
			}
			if(Documents_versionChanged == true)
			{
				myWhere += String.Format("Documents.version={0} and ",_Documents.version);
			}
			if(Documents_versionChangeSummaryChanged == true)
			{
				myWhere += String.Format("Documents.versionChangeSummary={0} and ",DB.fixQuotes(_Documents.versionChangeSummary));
			}
			if(Documents_viewTypeChanged == true)
			{
				myWhere += String.Format("Documents.viewType={0} and ",DB.fixQuotes(_Documents.viewType));
			}
			// Trims the trailing "and " (four characters) and prefixes " where ". For example,
			// "Documents.version=3 and " becomes " where Documents.version=3 ", keeping the space
			// that came before the removed word. An empty string has length 0 and stays empty, so
			// no where clause is emitted. Any non-empty value here holds at least one full
			// condition, so the length test only separates "none" from "some".
			if(myWhere.Length > 4) { myWhere = " where " + myWhere.Substring(0, myWhere.Length - 4); }
			string myOrderBy="";
			// Any non-empty orderByField adds an order by clause, while the empty string passed by
			// loadData() omits it. A null argument is not equal to "" and is not treated as empty
			// here.
			if(orderByField !="") {myOrderBy = "order by " + orderByField; }
			// Selects every column of both tables under an alias of the form Table_column, and
			// these aliases are exactly the names the row loop reads. The inner join keeps only
			// xDocumentsGroups rows whose DocumentID has a matching Documents row, and a document
			// linked from several group rows appears once per link. {0} receives the where clause
			// and {1} the order by clause; either may be empty.
			string mySQL = string.Format("select xDocumentsGroups.comments as xDocumentsGroups_comments,xDocumentsGroups.documentID as xDocumentsGroups_documentID,xDocumentsGroups.groupID as xDocumentsGroups_groupID,xDocumentsGroups.groupTypeID as xDocumentsGroups_groupTypeID,xDocumentsGroups.isSticky as xDocumentsGroups_isSticky,xDocumentsGroups.processLevel as xDocumentsGroups_processLevel,xDocumentsGroups.type as xDocumentsGroups_type,Documents.archived as Documents_archived,Documents.checkedOutDateTime as Documents_checkedOutDateTime,Documents.checkedOutType as Documents_checkedOutType,Documents.checkedOutUserID as Documents_checkedOutUserID,Documents.createdByUserID as Documents_createdByUserID,Documents.currentProcessLevel as Documents_currentProcessLevel,Documents.dataFilename as Documents_dataFilename,Documents.dataFilenameExt as Documents_dataFilenameExt,Documents.dataIsPopulated as Documents_dataIsPopulated,Documents.dataLength as Documents_dataLength,Documents.dataText as Documents_dataText,Documents.dataType as Documents_dataType,Documents.dateApproved as Documents_dateApproved,Documents.dateArchived as Documents_dateArchived,Documents.dateCreated as Documents_dateCreated,Documents.dateExpire as Documents_dateExpire,Documents.dateStateChanged as Documents_dateStateChanged,Documents.dateSubmit as Documents_dateSubmit,Documents.deleted as Documents_deleted,Documents.documentID as Documents_documentID,Documents.effectiveDate as Documents_effectiveDate,Documents.inactive as Documents_inactive,Documents.internalProcessNumber as Documents_internalProcessNumber,Documents.isJTDeptSpecific as Documents_isJTDeptSpecific,Documents.isTemplate as Documents_isTemplate,Documents.keywords as Documents_keywords,Documents.ownerUserID as Documents_ownerUserID,Documents.parentDocumentID as Documents_parentDocumentID,Documents.pDFUpdated as Documents_pDFUpdated,Documents.readInterval as Documents_readInterval,Documents.refNumInt as Documents_refNumInt,Documents.refNumPost as Documents_refNumPost,Documents.refNumPre as Documents_refNumPre,Documents.reminderEmailSent as Documents_reminderEmailSent,Documents.reviewInterval as Documents_reviewInterval,Documents.status as Documents_status,Documents.templateID as Documents_templateID,Documents.title as Documents_title,Documents.updateWord as Documents_updateWord,Documents.useFileForData as Documents_useFileForData,Documents.version as Documents_version,Documents.versionChangeSummary as Documents_versionChangeSummary,Documents.viewType as Documents_viewType from xDocumentsGroups inner join Documents on xDocumentsGroups.DocumentID = Documents.DocumentID {0} {1}",myWhere, myOrderBy);
			// The loop reads the table named "ds" from the returned DataSet, so the result rows
			// are expected under that table name.
			DataSet myds = DB.getDataSet(mySQL);
			xDocumentsGroups_Documents_DocumentID myCollectionItem;
			// Rows are appended in the order the DataSet holds them, which follows myOrderBy when
			// one is given. Zero rows leave collectionItems unchanged.
			foreach(DataRow dr in myds.Tables["ds"].Rows )
			{
				// Columns that hold DBNull are skipped below, so those members keep whatever value
				// a new item starts with rather than being set to null.
				myCollectionItem =new xDocumentsGroups_Documents_DocumentID();
				// Each line tests for DBNull first, converts through assignVar with a label
				// matching the property's type, and then casts. The label and the cast must change
				// together if a column's type changes.
				if(dr["xDocumentsGroups_comments"]!= System.DBNull.Value) myCollectionItem.xDocumentsGroups_comments = (string)assignVar(dr["xDocumentsGroups_comments"],"string");
				if(dr["xDocumentsGroups_documentID"]!= System.DBNull.Value) myCollectionItem.xDocumentsGroups_documentID = (int)assignVar(dr["xDocumentsGroups_documentID"],"int");
				if(dr["xDocumentsGroups_groupID"]!= System.DBNull.Value) myCollectionItem.xDocumentsGroups_groupID = (int)assignVar(dr["xDocumentsGroups_groupID"],"int");
				if(dr["xDocumentsGroups_groupTypeID"]!= System.DBNull.Value) myCollectionItem.xDocumentsGroups_groupTypeID = (int)assignVar(dr["xDocumentsGroups_groupTypeID"],"int");
				// Boolean columns use the "bool" case, so a stored 1 or true becomes true and any
				// other non-null value becomes false.
				if(dr["xDocumentsGroups_isSticky"]!= System.DBNull.Value) myCollectionItem.xDocumentsGroups_isSticky = (bool)assignVar(dr["xDocumentsGroups_isSticky"],"bool");
				if(dr["xDocumentsGroups_processLevel"]!= System.DBNull.Value) myCollectionItem.xDocumentsGroups_processLevel = (int)assignVar(dr["xDocumentsGroups_processLevel"],"int");
				if(dr["xDocumentsGroups_type"]!= System.DBNull.Value) myCollectionItem.xDocumentsGroups_type = (string)assignVar(dr["xDocumentsGroups_type"],"string");
				if(dr["Documents_archived"]!= System.DBNull.Value) myCollectionItem.Documents_archived = (bool)assignVar(dr["Documents_archived"],"bool");
				// Date columns use the "DateTime?" case: the sentinel text yields null, and any
				// other value is converted to its string form and parsed back with DateTime.Parse.
				if(dr["Documents_checkedOutDateTime"]!= System.DBNull.Value) myCollectionItem.Documents_checkedOutDateTime = (Nullable<System.DateTime>)assignVar(dr["Documents_checkedOutDateTime"],"DateTime?");
				if(dr["Documents_checkedOutType"]!= System.DBNull.Value) myCollectionItem.Documents_checkedOutType = (string)assignVar(dr["Documents_checkedOutType"],"string");
				if(dr["Documents_checkedOutUserID"]!= System.DBNull.Value) myCollectionItem.Documents_checkedOutUserID = (int)assignVar(dr["Documents_checkedOutUserID"],"int");
				if(dr["Documents_createdByUserID"]!= System.DBNull.Value) myCollectionItem.Documents_createdByUserID = (int)assignVar(dr["Documents_createdByUserID"],"int");
				if(dr["Documents_currentProcessLevel"]!= System.DBNull.Value) myCollectionItem.Documents_currentProcessLevel = (int)assignVar(dr["Documents_currentProcessLevel"],"int");
				if(dr["Documents_dataFilename"]!= System.DBNull.Value) myCollectionItem.Documents_dataFilename = (string)assignVar(dr["Documents_dataFilename"],"string");
				if(dr["Documents_dataFilenameExt"]!= System.DBNull.Value) myCollectionItem.Documents_dataFilenameExt = (string)assignVar(dr["Documents_dataFilenameExt"],"string");
				if(dr["Documents_dataIsPopulated"]!= System.DBNull.Value) myCollectionItem.Documents_dataIsPopulated = (bool)assignVar(dr["Documents_dataIsPopulated"],"bool");
				if(dr["Documents_dataLength"]!= System.DBNull.Value) myCollectionItem.Documents_dataLength = (string)assignVar(dr["Documents_dataLength"],"string");
				if(dr["Documents_dataText"]!= System.DBNull.Value) myCollectionItem.Documents_dataText = (string)assignVar(dr["Documents_dataText"],"string");
				if(dr["Documents_dataType"]!= System.DBNull.Value) myCollectionItem.Documents_dataType = (string)assignVar(dr["Documents_dataType"],"string");
				if(dr["Documents_dateApproved"]!= System.DBNull.Value) myCollectionItem.Documents_dateApproved = (Nullable<System.DateTime>)assignVar(dr["Documents_dateApproved"],"DateTime?");
				if(dr["Documents_dateArchived"]!= System.DBNull.Value) myCollectionItem.Documents_dateArchived = (Nullable<System.DateTime>)assignVar(dr["Documents_dateArchived"],"DateTime?");
				if(dr["Documents_dateCreated"]!= System.DBNull.Value) myCollectionItem.Documents_dateCreated = (Nullable<System.DateTime>)assignVar(dr["Documents_dateCreated"],"DateTime?");
				if(dr["Documents_dateExpire"]!= System.DBNull.Value) myCollectionItem.Documents_dateExpire = (Nullable<System.DateTime>)assignVar(dr["Documents_dateExpire"],"DateTime?");
				if(dr["Documents_dateStateChanged"]!= System.DBNull.Value) myCollectionItem.Documents_dateStateChanged = (Nullable<System.DateTime>)assignVar(dr["Documents_dateStateChanged"],"DateTime?");
				if(dr["Documents_dateSubmit"]!= System.DBNull.Value) myCollectionItem.Documents_dateSubmit = (Nullable<System.DateTime>)assignVar(dr["Documents_dateSubmit"],"DateTime?");
				if(dr["Documents_deleted"]!= System.DBNull.Value) myCollectionItem.Documents_deleted = (bool)assignVar(dr["Documents_deleted"],"bool");
				if(dr["Documents_documentID"]!= System.DBNull.Value) myCollectionItem.Documents_documentID = (int)assignVar(dr["Documents_documentID"],"int");
				if(dr["Documents_effectiveDate"]!= System.DBNull.Value) myCollectionItem.Documents_effectiveDate = (Nullable<System.DateTime>)assignVar(dr["Documents_effectiveDate"],"DateTime?");
				if(dr["Documents_inactive"]!= System.DBNull.Value) myCollectionItem.Documents_inactive = (bool)assignVar(dr["Documents_inactive"],"bool");
				if(dr["Documents_internalProcessNumber"]!= System.DBNull.Value) myCollectionItem.Documents_internalProcessNumber = (int)assignVar(dr["Documents_internalProcessNumber"],"int");
				if(dr["Documents_isJTDeptSpecific"]!= System.DBNull.Value) myCollectionItem.Documents_isJTDeptSpecific = (bool)assignVar(dr["Documents_isJTDeptSpecific"],"bool");
				if(dr["Documents_isTemplate"]!= System.DBNull.Value) myCollectionItem.Documents_isTemplate = (bool)assignVar(dr["Documents_isTemplate"],"bool");
				if(dr["Documents_keywords"]!= System.DBNull.Value) myCollectionItem.Documents_keywords = (string)assignVar(dr["Documents_keywords"],"string");
				if(dr["Documents_ownerUserID"]!= System.DBNull.Value) myCollectionItem.Documents_ownerUserID = (int)assignVar(dr["Documents_ownerUserID"],"int");
				if(dr["Documents_parentDocumentID"]!= System.DBNull.Value) myCollectionItem.Documents_parentDocumentID = (int)assignVar(dr["Documents_parentDocumentID"],"int");
				if(dr["Documents_pDFUpdated"]!= System.DBNull.Value) myCollectionItem.Documents_pDFUpdated = (Nullable<System.DateTime>)assignVar(dr["Documents_pDFUpdated"],"DateTime?");
				if(dr["Documents_readInterval"]!= System.DBNull.Value) myCollectionItem.Documents_readInterval = (int)assignVar(dr["Documents_readInterval"],"int");
				if(dr["Documents_refNumInt"]!= System.DBNull.Value) myCollectionItem.Documents_refNumInt = (int)assignVar(dr["Documents_refNumInt"],"int");
				if(dr["Documents_refNumPost"]!= System.DBNull.Value) myCollectionItem.Documents_refNumPost = (string)assignVar(dr["Documents_refNumPost"],"string");
				if(dr["Documents_refNumPre"]!= System.DBNull.Value) myCollectionItem.Documents_refNumPre = (string)assignVar(dr["Documents_refNumPre"],"string");
				if(dr["Documents_reminderEmailSent"]!= System.DBNull.Value) myCollectionItem.Documents_reminderEmailSent = (Nullable<System.DateTime>)assignVar(dr["Documents_reminderEmailSent"],"DateTime?");
				if(dr["Documents_reviewInterval"]!= System.DBNull.Value) myCollectionItem.Documents_reviewInterval = (int)assignVar(dr["Documents_reviewInterval"],"int");
				if(dr["Documents_status"]!= System.DBNull.Value) myCollectionItem.Documents_status = (string)assignVar(dr["Documents_status"],"string");
				if(dr["Documents_templateID"]!= System.DBNull.Value) myCollectionItem.Documents_templateID = (int)assignVar(dr["Documents_templateID"],"int");
				if(dr["Documents_title"]!= System.DBNull.Value) myCollectionItem.Documents_title = (string)assignVar(dr["Documents_title"],"string");
				if(dr["Documents_updateWord"]!= System.DBNull.Value) myCollectionItem.Documents_updateWord = (bool)assignVar(dr["Documents_updateWord"],"bool");
				if(dr["Documents_useFileForData"]!= System.DBNull.Value) myCollectionItem.Documents_useFileForData = (bool)assignVar(dr["Documents_useFileForData"],"bool");
				if(dr["Documents_version"]!= System.DBNull.Value) myCollectionItem.Documents_version = (int)assignVar(dr["Documents_version"],"int");
				if(dr["Documents_versionChangeSummary"]!= System.DBNull.Value) myCollectionItem.Documents_versionChangeSummary = (string)assignVar(dr["Documents_versionChangeSummary"],"string");
				if(dr["Documents_viewType"]!= System.DBNull.Value) myCollectionItem.Documents_viewType = (string)assignVar(dr["Documents_viewType"],"string");
				// Appends to the list kept on the instance without clearing it first, so items
				// from earlier loads stay ahead of these.
				collectionItems.Add(myCollectionItem);
			}
			}
			/// <summary>
			/// Returns the instance's own list, not a copy, so changes a caller makes to it are
			/// seen by later callers, and later loadData calls append to the same list the caller
			/// holds. ArrayList stores items as object, so each one needs a cast to
			/// xDocumentsGroups_Documents_DocumentID.
			/// </summary>
			public System.Collections.ArrayList getArrayList()
			{
			return collectionItems;
			}
	}
}
