/*
 * Queries the Log table inner-joined to Documents on the log's documentID2, filters by whichever
 * properties the caller has set, and turns each result row into a Log_Documents_DocumentID2 object
 * kept in an internal list. Each property setter writes into one of two template objects and
 * raises a matching flag. loadData turns every raised flag into an equality condition, adds an
 * optional checked order-by, runs the SQL through DB.getDataSet and converts each non-null column
 * with assignVar. Set filter properties first, then call loadData, then read the results with
 * getArrayList.
 */
using System;
using System.Data;
namespace EVVOZO.Dal
{
	public class Log_Documents_DocumentID2_Collections 
 {

  /// <summary>
  /// One flag per property, raised only by that property's setter and never lowered in this class.
  /// loadData adds a WHERE condition for each raised flag, so a property that was never set does
  /// not filter, whatever value its template field holds. Because nothing resets the flags, a
  /// filter set before one loadData call still applies to later calls on the same instance.
  /// </summary>
  private bool Log_actionChanged;
  private bool Log_assnTypeChanged;
  private bool Log_documentID1Changed;
  private bool Log_documentID2Changed;
  private bool Log_doneByUserIDChanged;
  private bool Log_groupID1Changed;
  private bool Log_groupID2Changed;
  private bool Log_logIDChanged;
  private bool Log_occuredDateTimeChanged;
  private bool Log_relationshipChanged;
  private bool Log_textValueChanged;
  private bool Log_userID1Changed;
  private bool Log_userID2Changed;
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
  /// Holds the Log-side filter values. It is written by the Log_ setters and read by the Log_
  /// getters and by loadData when it builds the WHERE clause. Result rows are never copied into it.
  /// </summary>
  private Log _Log;
  /// <summary>
  /// Holds the Documents-side filter values in the same way as _Log. Each flagged field becomes a
  /// "Documents.column=value" condition in loadData.
  /// </summary>
  private Documents _Documents;
  /// <summary>
  /// Every property follows this pattern: the getter reads the template field, and the setter
  /// writes the field and raises its flag. Setting a property to an empty or default value still
  /// counts as a filter. For example, setting Log_action to "" adds a Log.action condition built
  /// from the empty string.
  /// </summary>
  public string Log_action
  {
   get { return _Log.action; }
   set { _Log.action = value; Log_actionChanged = true; }
  }
  public string Log_assnType
  {
   get { return _Log.assnType; }
   set { _Log.assnType = value; Log_assnTypeChanged = true; }
  }
  /// <summary>
  /// Integer properties are written into the WHERE clause with plain string.Format, without
  /// DB.fixQuotes. For example, setting Log_documentID1 = 42 yields "Log.documentID1=42 and ".
  /// </summary>
  public int Log_documentID1
  {
   get { return _Log.documentID1; }
   set { _Log.documentID1 = value; Log_documentID1Changed = true; }
  }
  public int Log_documentID2
  {
   get { return _Log.documentID2; }
   set { _Log.documentID2 = value; Log_documentID2Changed = true; }
  }
  public int Log_doneByUserID
  {
   get { return _Log.doneByUserID; }
   set { _Log.doneByUserID = value; Log_doneByUserIDChanged = true; }
  }
  public int Log_groupID1
  {
   get { return _Log.groupID1; }
   set { _Log.groupID1 = value; Log_groupID1Changed = true; }
  }
  public int Log_groupID2
  {
   get { return _Log.groupID2; }
   set { _Log.groupID2 = value; Log_groupID2Changed = true; }
  }
  public int Log_logID
  {
   get { return _Log.logID; }
   set { _Log.logID = value; Log_logIDChanged = true; }
  }
  /// <summary>
  /// A nullable date. loadData casts it to object before passing it to DB.fixQuotes, so a null here
  /// still becomes a condition. What text that produces depends on DB.fixQuotes.
  /// </summary>
  public DateTime? Log_occuredDateTime
  {
   get { return _Log.occuredDateTime; }
   set { _Log.occuredDateTime = value; Log_occuredDateTimeChanged = true; }
  }
  public string Log_relationship
  {
   get { return _Log.relationship; }
   set { _Log.relationship = value; Log_relationshipChanged = true; }
  }
  public string Log_textValue
  {
   get { return _Log.textValue; }
   set { _Log.textValue = value; Log_textValueChanged = true; }
  }
  public int Log_userID1
  {
   get { return _Log.userID1; }
   set { _Log.userID1 = value; Log_userID1Changed = true; }
  }
  public int Log_userID2
  {
   get { return _Log.userID2; }
   set { _Log.userID2 = value; Log_userID2Changed = true; }
  }
  /// <summary>
  /// Boolean properties get special WHERE handling. Setting false also matches NULL in the column,
  /// while setting true matches only 1. See the archived block in loadData.
  /// </summary>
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
  /// Filters on the joined document's own ID. Because the join is Log.DocumentID2 =
  /// Documents.DocumentID, this selects the same rows as Log_documentID2 set to the same value.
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
  /// Last of the mapped columns. Any new column needs a matching flag, property, WHERE block,
  /// select alias and row assignment in loadData, or it will be silently skipped.
  /// </summary>
  public string Documents_viewType
  {
   get { return _Documents.viewType; }
   set { _Documents.viewType = value; Documents_viewTypeChanged = true; }
  }


  /// <summary>
  /// Result objects built by loadData. Rows are only ever added to this list, so calling loadData
  /// twice on the same instance leaves both result sets in it, one after the other.
  /// </summary>
  System.Collections.ArrayList collectionItems = new System.Collections.ArrayList();

  /// <summary>
  /// Creates both template objects up front, so getters and setters can touch _Log and _Documents
  /// before any query runs.
  /// </summary>
  public Log_Documents_DocumentID2_Collections()
  {
   _Log = new Log();
   _Documents = new Documents();
  }

  /// <summary>
  /// Runs the query with no ordering. The empty string fails the orderByField != "" test in the
  /// overload, so no order-by clause is added.
  /// </summary>
  public void loadData()
  {
   loadData(""); // blank order by field
  }

  /// <summary>
  /// Converts a raw column value to the shape the result property needs, chosen by a type-name
  /// string. It is called only with values already checked against DBNull, since ToString would
  /// throw on a null fromValue. Type names other than "bool" and "DateTime?", such as "int" and
  /// "string", return the value unchanged, and the caller's cast does the conversion.
  /// </summary>
  private object assignVar(object fromValue, string expectedType)
  {
   object vReturn = null;
   // The value counts as true when its text is "1" or, ignoring case, "true". Any other text is
   // false. For example, a bit column boxed as True gives "True", which lowercases to "true" and
   // returns true. An int 0 gives "0" and returns false. The text "yes" also returns false.
   if ( expectedType == "bool")
   {
    if ( ( fromValue.ToString() == "1" )||( fromValue.ToString().ToLower() == "true" ) )
    {
     vReturn = true; 
    }
    else
    {
     vReturn = false;
    }
   }
   else if ( expectedType == "DateTime?")
   {
    // One exact date text is treated as "no date" and mapped to null. Any other text goes to
    // DateTime.Parse, which uses the current culture and throws FormatException if the text cannot
    // be parsed.
    if ( fromValue.ToString() != "0/0/0000 0:00:00 AM" )
    { 
     vReturn = DateTime.Parse(fromValue.ToString());
    }
    else
    {
     vReturn = null;
    }
   }
   else
   {
    // This branch passes the object through as it came from the DataRow. The unboxing cast at the
    // call site, such as (int), then needs the column to arrive as that exact CLR type. A 64-bit
    // or 16-bit integer column would throw InvalidCastException there.
    vReturn = fromValue;
   }
   return vReturn;
  }

  /// <summary>
  /// Builds the SQL from the raised flags and the order-by text, runs it, and appends one result
  /// object per row to collectionItems. Nothing is cleared first, and filter values are read from
  /// the templates at the moment of the call.
  /// </summary>
  public void loadData(string orderByField)
  {
   string whereClause = "";

   // String values go through DB.fixQuotes, and its output is placed directly after the "=" with
   // no quotes added here. Any quoting the SQL needs must come from DB.fixQuotes.
   if ( Log_actionChanged ) { whereClause = whereClause + string.Format("Log.action={0} and ", DB.fixQuotes(_Log.action)); }
   if ( Log_assnTypeChanged ) { whereClause = whereClause + string.Format("Log.assnType={0} and ", DB.fixQuotes(_Log.assnType)); }
   if ( Log_documentID1Changed ) { whereClause = whereClause + string.Format("Log.documentID1={0} and ", _Log.documentID1); }
   if ( Log_documentID2Changed ) { whereClause = whereClause + string.Format("Log.documentID2={0} and ", _Log.documentID2); }
   if ( Log_doneByUserIDChanged ) { whereClause = whereClause + string.Format("Log.doneByUserID={0} and ", _Log.doneByUserID); }
   if ( Log_groupID1Changed ) { whereClause = whereClause + string.Format("Log.groupID1={0} and ", _Log.groupID1); }
   if ( Log_groupID2Changed ) { whereClause = whereClause + string.Format("Log.groupID2={0} and ", _Log.groupID2); }
   if ( Log_logIDChanged ) { whereClause = whereClause + string.Format("Log.logID={0} and ", _Log.logID); }
   // The nullable date is boxed to object so the object overload of DB.fixQuotes is chosen. The
   // same cast appears on every DateTime? filter below.
   if ( Log_occuredDateTimeChanged ) { whereClause = whereClause + string.Format("Log.occuredDateTime={0} and ", DB.fixQuotes((object)_Log.occuredDateTime)); }
   if ( Log_relationshipChanged ) { whereClause = whereClause + string.Format("Log.relationship={0} and ", DB.fixQuotes(_Log.relationship)); }
   if ( Log_textValueChanged ) { whereClause = whereClause + string.Format("Log.textValue={0} and ", DB.fixQuotes(_Log.textValue)); }
   if ( Log_userID1Changed ) { whereClause = whereClause + string.Format("Log.userID1={0} and ", _Log.userID1); }
   if ( Log_userID2Changed ) { whereClause = whereClause + string.Format("Log.userID2={0} and ", _Log.userID2); }
   // When a boolean filter is false, the condition is widened to also accept NULL, so rows that
   // never had the column set are treated as false. When it is true, the condition requires
   // exactly 1. Convert.ToInt32 turns false into 0 and true into 1. This pattern repeats for
   // dataIsPopulated, deleted, inactive, isJTDeptSpecific, isTemplate, updateWord and
   // useFileForData.
   if ( Documents_archivedChanged ) { 
    if ( ! _Documents.archived )
    {
     // The parentheses keep the OR local to this column, so it cannot loosen the other conditions
     // joined by "and". For example, with archived false this gives "(Documents.archived=0 or
     // Documents.archived is null) and ".
     whereClause = whereClause + string.Format("(Documents.archived={0} or Documents.archived is null) and ", Convert.ToInt32(_Documents.archived)); 
    }
    else
    {
     // True matches only rows storing 1. NULL rows are excluded here.
     whereClause = whereClause + string.Format("Documents.archived={0} and ", Convert.ToInt32(_Documents.archived));
    }
   }
   if ( Documents_checkedOutDateTimeChanged ) { whereClause = whereClause + string.Format("Documents.checkedOutDateTime={0} and ", DB.fixQuotes((object)_Documents.checkedOutDateTime)); }
   if ( Documents_checkedOutTypeChanged ) { whereClause = whereClause + string.Format("Documents.checkedOutType={0} and ", DB.fixQuotes(_Documents.checkedOutType)); }
   if ( Documents_checkedOutUserIDChanged ) { whereClause = whereClause + string.Format("Documents.checkedOutUserID={0} and ", _Documents.checkedOutUserID); }
   if ( Documents_createdByUserIDChanged ) { whereClause = whereClause + string.Format("Documents.createdByUserID={0} and ", _Documents.createdByUserID); }
   if ( Documents_currentProcessLevelChanged ) { whereClause = whereClause + string.Format("Documents.currentProcessLevel={0} and ", _Documents.currentProcessLevel); }
   if ( Documents_dataFilenameChanged ) { whereClause = whereClause + string.Format("Documents.dataFilename={0} and ", DB.fixQuotes(_Documents.dataFilename)); }
   if ( Documents_dataFilenameExtChanged ) { whereClause = whereClause + string.Format("Documents.dataFilenameExt={0} and ", DB.fixQuotes(_Documents.dataFilenameExt)); }
   if ( Documents_dataIsPopulatedChanged ) { 
    if ( ! _Documents.dataIsPopulated )
    {
     whereClause = whereClause + string.Format("(Documents.dataIsPopulated={0} or Documents.dataIsPopulated is null) and ", Convert.ToInt32(_Documents.dataIsPopulated)); 
    }
    else
    {
     whereClause = whereClause + string.Format("Documents.dataIsPopulated={0} and ", Convert.ToInt32(_Documents.dataIsPopulated));
    }
   }
   if ( Documents_dataLengthChanged ) { whereClause = whereClause + string.Format("Documents.dataLength={0} and ", DB.fixQuotes(_Documents.dataLength)); }
   if ( Documents_dataTextChanged ) { whereClause = whereClause + string.Format("Documents.dataText={0} and ", DB.fixQuotes(_Documents.dataText)); }
   if ( Documents_dataTypeChanged ) { whereClause = whereClause + string.Format("Documents.dataType={0} and ", DB.fixQuotes(_Documents.dataType)); }
   if ( Documents_dateApprovedChanged ) { whereClause = whereClause + string.Format("Documents.dateApproved={0} and ", DB.fixQuotes((object)_Documents.dateApproved)); }
   if ( Documents_dateArchivedChanged ) { whereClause = whereClause + string.Format("Documents.dateArchived={0} and ", DB.fixQuotes((object)_Documents.dateArchived)); }
   if ( Documents_dateCreatedChanged ) { whereClause = whereClause + string.Format("Documents.dateCreated={0} and ", DB.fixQuotes((object)_Documents.dateCreated)); }
   if ( Documents_dateExpireChanged ) { whereClause = whereClause + string.Format("Documents.dateExpire={0} and ", DB.fixQuotes((object)_Documents.dateExpire)); }
   if ( Documents_dateStateChangedChanged ) { whereClause = whereClause + string.Format("Documents.dateStateChanged={0} and ", DB.fixQuotes((object)_Documents.dateStateChanged)); }
   if ( Documents_dateSubmitChanged ) { whereClause = whereClause + string.Format("Documents.dateSubmit={0} and ", DB.fixQuotes((object)_Documents.dateSubmit)); }
   if ( Documents_deletedChanged ) { 
    if ( ! _Documents.deleted )
    {
     whereClause = whereClause + string.Format("(Documents.deleted={0} or Documents.deleted is null) and ", Convert.ToInt32(_Documents.deleted)); 
    }
    else
    {
     whereClause = whereClause + string.Format("Documents.deleted={0} and ", Convert.ToInt32(_Documents.deleted));
    }
   }
   if ( Documents_documentIDChanged ) { whereClause = whereClause + string.Format("Documents.documentID={0} and ", _Documents.documentID); }
   if ( Documents_effectiveDateChanged ) { whereClause = whereClause + string.Format("Documents.effectiveDate={0} and ", DB.fixQuotes((object)_Documents.effectiveDate)); }
   if ( Documents_inactiveChanged ) { 
    if ( ! _Documents.inactive )
    {
     whereClause = whereClause + string.Format("(Documents.inactive={0} or Documents.inactive is null) and ", Convert.ToInt32(_Documents.inactive)); 
    }
    else
    {
     whereClause = whereClause + string.Format("Documents.inactive={0} and ", Convert.ToInt32(_Documents.inactive));
    }
   }
   if ( Documents_internalProcessNumberChanged ) { whereClause = whereClause + string.Format("Documents.internalProcessNumber={0} and ", _Documents.internalProcessNumber); }
   if ( Documents_isJTDeptSpecificChanged ) { 
    if ( ! _Documents.isJTDeptSpecific )
    {
     whereClause = whereClause + string.Format("(Documents.isJTDeptSpecific={0} or Documents.isJTDeptSpecific is null) and ", Convert.ToInt32(_Documents.isJTDeptSpecific)); 
    }
    else
    {
     whereClause = whereClause + string.Format("Documents.isJTDeptSpecific={0} and ", Convert.ToInt32(_Documents.isJTDeptSpecific));
    }
   }
   if ( Documents_isTemplateChanged ) { 
    if ( ! _Documents.isTemplate )
    {
     whereClause = whereClause + string.Format("(Documents.isTemplate={0} or Documents.isTemplate is null) and ", Convert.ToInt32(_Documents.isTemplate)); 
    }
    else
    {
     whereClause = whereClause + string.Format("Documents.isTemplate={0} and ", Convert.ToInt32(_Documents.isTemplate));
    }
   }
   if ( Documents_keywordsChanged ) { whereClause = whereClause + string.Format("Documents.keywords={0} and ", DB.fixQuotes(_Documents.keywords)); }
   if ( Documents_ownerUserIDChanged ) { whereClause = whereClause + string.Format("Documents.ownerUserID={0} and ", _Documents.ownerUserID); }
   if ( Documents_parentDocumentIDChanged ) { whereClause = whereClause + string.Format("Documents.parentDocumentID={0} and ", _Documents.parentDocumentID); }
   if ( Documents_pDFUpdatedChanged ) { whereClause = whereClause + string.Format("Documents.pDFUpdated={0} and ", DB.fixQuotes((object)_Documents.pDFUpdated)); }
   if ( Documents_readIntervalChanged ) { whereClause = whereClause + string.Format("Documents.readInterval={0} and ", _Documents.readInterval); }
   if ( Documents_refNumIntChanged ) { whereClause = whereClause + string.Format("Documents.refNumInt={0} and ", _Documents.refNumInt); }
   if ( Documents_refNumPostChanged ) { whereClause = whereClause + string.Format("Documents.refNumPost={0} and ", DB.fixQuotes(_Documents.refNumPost)); }
   if ( Documents_refNumPreChanged ) { whereClause = whereClause + string.Format("Documents.refNumPre={0} and ", DB.fixQuotes(_Documents.refNumPre)); }
   if ( Documents_reminderEmailSentChanged ) { whereClause = whereClause + string.Format("Documents.reminderEmailSent={0} and ", DB.fixQuotes((object)_Documents.reminderEmailSent)); }
   if ( Documents_reviewIntervalChanged ) { whereClause = whereClause + string.Format("Documents.reviewInterval={0} and ", _Documents.reviewInterval); }
   if ( Documents_statusChanged ) { whereClause = whereClause + string.Format("Documents.status={0} and ", DB.fixQuotes(_Documents.status)); }
   if ( Documents_templateIDChanged ) { whereClause = whereClause + string.Format("Documents.templateID={0} and ", _Documents.templateID); }
   if ( Documents_titleChanged ) { whereClause = whereClause + string.Format("Documents.title={0} and ", DB.fixQuotes(_Documents.title)); }
   if ( Documents_updateWordChanged ) { 
    if ( ! _Documents.updateWord )
    {
     whereClause = whereClause + string.Format("(Documents.updateWord={0} or Documents.updateWord is null) and ", Convert.ToInt32(_Documents.updateWord)); 
    }
    else
    {
     whereClause = whereClause + string.Format("Documents.updateWord={0} and ", Convert.ToInt32(_Documents.updateWord));
    }
   }
   if ( Documents_useFileForDataChanged ) { 
    if ( ! _Documents.useFileForData )
    {
     whereClause = whereClause + string.Format("(Documents.useFileForData={0} or Documents.useFileForData is null) and ", Convert.ToInt32(_Documents.useFileForData)); 
    }
    else
    {
     whereClause = whereClause + string.Format("Documents.useFileForData={0} and ", Convert.ToInt32(_Documents.useFileForData));
    }
   }
   if ( Documents_versionChanged ) { whereClause = whereClause + string.Format("Documents.version={0} and ", _Documents.version); }
   if ( Documents_versionChangeSummaryChanged ) { whereClause = whereClause + string.Format("Documents.versionChangeSummary={0} and ", DB.fixQuotes(_Documents.versionChangeSummary)); }
   if ( Documents_viewTypeChanged ) { whereClause = whereClause + string.Format("Documents.viewType={0} and ", DB.fixQuotes(_Documents.viewType)); }

   // Every condition is at least as long as "x=1 and ", so the clause is either empty or well over
   // 4 characters. An empty clause leaves the query unfiltered, which returns every joined row.
   if ( whereClause.Length > 4 )
   {
    // Cuts the last 4 characters, which are "and " from the final " and ", and keeps the space
    // before it. For example, "Log.logID=5 and " (16 chars) becomes " where Log.logID=5 ".
    whereClause = " where " + whereClause.Substring(0, whereClause.Length - 4);
   }
   // build order by clause
   string orderBy = "";
   // The order-by text is used only when it is not empty and every character is a letter, digit,
   // underscore, dot, comma or whitespace. For example, "Documents.title, Log.logID" passes. Text
   // containing a quote, parenthesis or minus sign fails, and the query then runs unordered
   // without any error. The text is not matched against the column aliases, so an unknown column
   // name passes here and fails at the database.
   if ( orderByField != "" && System.Text.RegularExpressions.Regex.IsMatch(orderByField ?? "", @"^[A-Za-z0-9_.,\s]+$") )
   {
    orderBy = "order by " + orderByField;
   }

   // Each column is aliased as Table_column. The DataRow lookups below depend on these exact
   // aliases. The inner join drops log rows whose documentID2 has no matching document. Slot {0}
   // takes the where clause, or nothing, and slot {1} takes the order-by, or nothing.
   string sqlStr = string.Format("select Log.action as Log_action,Log.assnType as Log_assnType,Log.documentID1 as Log_documentID1,Log.documentID2 as Log_documentID2,Log.doneByUserID as Log_doneByUserID,Log.groupID1 as Log_groupID1,Log.groupID2 as Log_groupID2,Log.logID as Log_logID,Log.occuredDateTime as Log_occuredDateTime,Log.relationship as Log_relationship,Log.textValue as Log_textValue,Log.userID1 as Log_userID1,Log.userID2 as Log_userID2,Documents.archived as Documents_archived,Documents.checkedOutDateTime as Documents_checkedOutDateTime,Documents.checkedOutType as Documents_checkedOutType,Documents.checkedOutUserID as Documents_checkedOutUserID,Documents.createdByUserID as Documents_createdByUserID,Documents.currentProcessLevel as Documents_currentProcessLevel,Documents.dataFilename as Documents_dataFilename,Documents.dataFilenameExt as Documents_dataFilenameExt,Documents.dataIsPopulated as Documents_dataIsPopulated,Documents.dataLength as Documents_dataLength,Documents.dataText as Documents_dataText,Documents.dataType as Documents_dataType,Documents.dateApproved as Documents_dateApproved,Documents.dateArchived as Documents_dateArchived,Documents.dateCreated as Documents_dateCreated,Documents.dateExpire as Documents_dateExpire,Documents.dateStateChanged as Documents_dateStateChanged,Documents.dateSubmit as Documents_dateSubmit,Documents.deleted as Documents_deleted,Documents.documentID as Documents_documentID,Documents.effectiveDate as Documents_effectiveDate,Documents.inactive as Documents_inactive,Documents.internalProcessNumber as Documents_internalProcessNumber,Documents.isJTDeptSpecific as Documents_isJTDeptSpecific,Documents.isTemplate as Documents_isTemplate,Documents.keywords as Documents_keywords,Documents.ownerUserID as Documents_ownerUserID,Documents.parentDocumentID as Documents_parentDocumentID,Documents.pDFUpdated as Documents_pDFUpdated,Documents.readInterval as Documents_readInterval,Documents.refNumInt as Documents_refNumInt,Documents.refNumPost as Documents_refNumPost,Documents.refNumPre as Documents_refNumPre,Documents.reminderEmailSent as Documents_reminderEmailSent,Documents.reviewInterval as Documents_reviewInterval,Documents.status as Documents_status,Documents.templateID as Documents_templateID,Documents.title as Documents_title,Documents.updateWord as Documents_updateWord,Documents.useFileForData as Documents_useFileForData,Documents.version as Documents_version,Documents.versionChangeSummary as Documents_versionChangeSummary,Documents.viewType as Documents_viewType from Log inner join Documents on Log.DocumentID2 = Documents.DocumentID {0} {1}",whereClause, orderBy);
   DataSet ds = DB.getDataSet(sqlStr);
   // Reads the table named "ds" from the returned DataSet. If the query returns no rows, the loop
   // does nothing and collectionItems is unchanged.
   foreach (DataRow r in ds.Tables["ds"].Rows)
   {
    // A fresh object per row. Columns that are DBNull are skipped, so the matching property keeps
    // whatever default Log_Documents_DocumentID2 gives it rather than being set to null.
    Log_Documents_DocumentID2 rObj = new Log_Documents_DocumentID2();
    // Each column is checked against DBNull before conversion, which is why assignVar can call
    // ToString on its argument.
    if ( r["Log_action"] != System.DBNull.Value ) {rObj.Log_action = (string)assignVar(r["Log_action"],"string");}
    if ( r["Log_assnType"] != System.DBNull.Value ) {rObj.Log_assnType = (string)assignVar(r["Log_assnType"],"string");}
    // assignVar returns the boxed value unchanged for "int", so this unboxing cast succeeds only
    // if the column arrives as Int32.
    if ( r["Log_documentID1"] != System.DBNull.Value ) {rObj.Log_documentID1 = (int)assignVar(r["Log_documentID1"],"int");}
    if ( r["Log_documentID2"] != System.DBNull.Value ) {rObj.Log_documentID2 = (int)assignVar(r["Log_documentID2"],"int");}
    if ( r["Log_doneByUserID"] != System.DBNull.Value ) {rObj.Log_doneByUserID = (int)assignVar(r["Log_doneByUserID"],"int");}
    if ( r["Log_groupID1"] != System.DBNull.Value ) {rObj.Log_groupID1 = (int)assignVar(r["Log_groupID1"],"int");}
    if ( r["Log_groupID2"] != System.DBNull.Value ) {rObj.Log_groupID2 = (int)assignVar(r["Log_groupID2"],"int");}
    if ( r["Log_logID"] != System.DBNull.Value ) {rObj.Log_logID = (int)assignVar(r["Log_logID"],"int");}
    // A date column can still end up null after this check, when its text equals the sentinel that
    // assignVar maps to null.
    if ( r["Log_occuredDateTime"] != System.DBNull.Value ) {rObj.Log_occuredDateTime = (DateTime?)assignVar(r["Log_occuredDateTime"],"DateTime?");}
    if ( r["Log_relationship"] != System.DBNull.Value ) {rObj.Log_relationship = (string)assignVar(r["Log_relationship"],"string");}
    if ( r["Log_textValue"] != System.DBNull.Value ) {rObj.Log_textValue = (string)assignVar(r["Log_textValue"],"string");}
    if ( r["Log_userID1"] != System.DBNull.Value ) {rObj.Log_userID1 = (int)assignVar(r["Log_userID1"],"int");}
    if ( r["Log_userID2"] != System.DBNull.Value ) {rObj.Log_userID2 = (int)assignVar(r["Log_userID2"],"int");}
    // Boolean columns go through the "1"/"true" text test in assignVar, so an int 1 and a bit True
    // both become true.
    if ( r["Documents_archived"] != System.DBNull.Value ) {rObj.Documents_archived = (bool)assignVar(r["Documents_archived"],"bool");}
    if ( r["Documents_checkedOutDateTime"] != System.DBNull.Value ) {rObj.Documents_checkedOutDateTime = (DateTime?)assignVar(r["Documents_checkedOutDateTime"],"DateTime?");}
    if ( r["Documents_checkedOutType"] != System.DBNull.Value ) {rObj.Documents_checkedOutType = (string)assignVar(r["Documents_checkedOutType"],"string");}
    if ( r["Documents_checkedOutUserID"] != System.DBNull.Value ) {rObj.Documents_checkedOutUserID = (int)assignVar(r["Documents_checkedOutUserID"],"int");}
    if ( r["Documents_createdByUserID"] != System.DBNull.Value ) {rObj.Documents_createdByUserID = (int)assignVar(r["Documents_createdByUserID"],"int");}
    if ( r["Documents_currentProcessLevel"] != System.DBNull.Value ) {rObj.Documents_currentProcessLevel = (int)assignVar(r["Documents_currentProcessLevel"],"int");}
    if ( r["Documents_dataFilename"] != System.DBNull.Value ) {rObj.Documents_dataFilename = (string)assignVar(r["Documents_dataFilename"],"string");}
    if ( r["Documents_dataFilenameExt"] != System.DBNull.Value ) {rObj.Documents_dataFilenameExt = (string)assignVar(r["Documents_dataFilenameExt"],"string");}
    if ( r["Documents_dataIsPopulated"] != System.DBNull.Value ) {rObj.Documents_dataIsPopulated = (bool)assignVar(r["Documents_dataIsPopulated"],"bool");}
    // dataLength is read and filtered as a string, so the column must arrive as a string for this
    // (string) cast to succeed.
    if ( r["Documents_dataLength"] != System.DBNull.Value ) {rObj.Documents_dataLength = (string)assignVar(r["Documents_dataLength"],"string");}
    if ( r["Documents_dataText"] != System.DBNull.Value ) {rObj.Documents_dataText = (string)assignVar(r["Documents_dataText"],"string");}
    if ( r["Documents_dataType"] != System.DBNull.Value ) {rObj.Documents_dataType = (string)assignVar(r["Documents_dataType"],"string");}
    if ( r["Documents_dateApproved"] != System.DBNull.Value ) {rObj.Documents_dateApproved = (DateTime?)assignVar(r["Documents_dateApproved"],"DateTime?");}
    if ( r["Documents_dateArchived"] != System.DBNull.Value ) {rObj.Documents_dateArchived = (DateTime?)assignVar(r["Documents_dateArchived"],"DateTime?");}
    if ( r["Documents_dateCreated"] != System.DBNull.Value ) {rObj.Documents_dateCreated = (DateTime?)assignVar(r["Documents_dateCreated"],"DateTime?");}
    if ( r["Documents_dateExpire"] != System.DBNull.Value ) {rObj.Documents_dateExpire = (DateTime?)assignVar(r["Documents_dateExpire"],"DateTime?");}
    if ( r["Documents_dateStateChanged"] != System.DBNull.Value ) {rObj.Documents_dateStateChanged = (DateTime?)assignVar(r["Documents_dateStateChanged"],"DateTime?");}
    if ( r["Documents_dateSubmit"] != System.DBNull.Value ) {rObj.Documents_dateSubmit = (DateTime?)assignVar(r["Documents_dateSubmit"],"DateTime?");}
    if ( r["Documents_deleted"] != System.DBNull.Value ) {rObj.Documents_deleted = (bool)assignVar(r["Documents_deleted"],"bool");}
    // Populated from the Documents side of the join. For every returned row it equals
    // Log_documentID2 because of the join condition.
    if ( r["Documents_documentID"] != System.DBNull.Value ) {rObj.Documents_documentID = (int)assignVar(r["Documents_documentID"],"int");}
    if ( r["Documents_effectiveDate"] != System.DBNull.Value ) {rObj.Documents_effectiveDate = (DateTime?)assignVar(r["Documents_effectiveDate"],"DateTime?");}
    if ( r["Documents_inactive"] != System.DBNull.Value ) {rObj.Documents_inactive = (bool)assignVar(r["Documents_inactive"],"bool");}
    if ( r["Documents_internalProcessNumber"] != System.DBNull.Value ) {rObj.Documents_internalProcessNumber = (int)assignVar(r["Documents_internalProcessNumber"],"int");}
    if ( r["Documents_isJTDeptSpecific"] != System.DBNull.Value ) {rObj.Documents_isJTDeptSpecific = (bool)assignVar(r["Documents_isJTDeptSpecific"],"bool");}
    if ( r["Documents_isTemplate"] != System.DBNull.Value ) {rObj.Documents_isTemplate = (bool)assignVar(r["Documents_isTemplate"],"bool");}
    if ( r["Documents_keywords"] != System.DBNull.Value ) {rObj.Documents_keywords = (string)assignVar(r["Documents_keywords"],"string");}
    if ( r["Documents_ownerUserID"] != System.DBNull.Value ) {rObj.Documents_ownerUserID = (int)assignVar(r["Documents_ownerUserID"],"int");}
    if ( r["Documents_parentDocumentID"] != System.DBNull.Value ) {rObj.Documents_parentDocumentID = (int)assignVar(r["Documents_parentDocumentID"],"int");}
    if ( r["Documents_pDFUpdated"] != System.DBNull.Value ) {rObj.Documents_pDFUpdated = (DateTime?)assignVar(r["Documents_pDFUpdated"],"DateTime?");}
    if ( r["Documents_readInterval"] != System.DBNull.Value ) {rObj.Documents_readInterval = (int)assignVar(r["Documents_readInterval"],"int");}
    if ( r["Documents_refNumInt"] != System.DBNull.Value ) {rObj.Documents_refNumInt = (int)assignVar(r["Documents_refNumInt"],"int");}
    if ( r["Documents_refNumPost"] != System.DBNull.Value ) {rObj.Documents_refNumPost = (string)assignVar(r["Documents_refNumPost"],"string");}
    if ( r["Documents_refNumPre"] != System.DBNull.Value ) {rObj.Documents_refNumPre = (string)assignVar(r["Documents_refNumPre"],"string");}
    if ( r["Documents_reminderEmailSent"] != System.DBNull.Value ) {rObj.Documents_reminderEmailSent = (DateTime?)assignVar(r["Documents_reminderEmailSent"],"DateTime?");}
    if ( r["Documents_reviewInterval"] != System.DBNull.Value ) {rObj.Documents_reviewInterval = (int)assignVar(r["Documents_reviewInterval"],"int");}
    if ( r["Documents_status"] != System.DBNull.Value ) {rObj.Documents_status = (string)assignVar(r["Documents_status"],"string");}
    if ( r["Documents_templateID"] != System.DBNull.Value ) {rObj.Documents_templateID = (int)assignVar(r["Documents_templateID"],"int");}
    if ( r["Documents_title"] != System.DBNull.Value ) {rObj.Documents_title = (string)assignVar(r["Documents_title"],"string");}
    if ( r["Documents_updateWord"] != System.DBNull.Value ) {rObj.Documents_updateWord = (bool)assignVar(r["Documents_updateWord"],"bool");}
    if ( r["Documents_useFileForData"] != System.DBNull.Value ) {rObj.Documents_useFileForData = (bool)assignVar(r["Documents_useFileForData"],"bool");}
    if ( r["Documents_version"] != System.DBNull.Value ) {rObj.Documents_version = (int)assignVar(r["Documents_version"],"int");}
    if ( r["Documents_versionChangeSummary"] != System.DBNull.Value ) {rObj.Documents_versionChangeSummary = (string)assignVar(r["Documents_versionChangeSummary"],"string");}
    if ( r["Documents_viewType"] != System.DBNull.Value ) {rObj.Documents_viewType = (string)assignVar(r["Documents_viewType"],"string");}
    // Appended to the same list that earlier loadData calls filled. getArrayList exposes the
    // growing result.
    collectionItems.Add(rObj);
   }
  }

  /// <summary>
  /// Returns the list object itself. Callers that add or remove items change what this instance
  /// holds. Items are Log_Documents_DocumentID2 objects and must be cast when read, since ArrayList
  /// stores object.
  /// </summary>
  public System.Collections.ArrayList getArrayList()
  {
   return collectionItems;
  }
 }
}
