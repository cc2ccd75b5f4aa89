/*
 * Selects the rows of an inner join of Quizzes and Documents on DocumentID, filtered by whichever
 * properties the caller has set, and turns each returned row into a Quizzes_Documents_DocumentID
 * item held in an ArrayList. Each property setter writes through to a private Quizzes or Documents
 * instance and raises a matching Changed flag. loadData then adds one equality term per raised
 * flag to a where clause, runs the select through DB, converts column values with assignVar and
 * appends the items. The expected order is to set filter properties, call loadData, then read the
 * results with getArrayList. The flags and the list both persist on the instance across calls.
 */
using System;
using System.Data;
namespace EVVOZO.Dal {public class Quizzes_Documents_DocumentID_Collections {
/// <summary>
/// Each flag is raised only by its property's setter and read only by loadData(string), where a
/// raised flag adds a filter term for that column. Nothing in this class lowers a flag, so a filter
/// set once stays in effect for later loadData calls on the same instance. Setting a default value
/// still raises it: Quizzes_quizID = 0 makes loadData filter on quizID=0.
/// </summary>
private bool Quizzes_documentIDChanged; 
private bool Quizzes_inactiveChanged; 
private bool Quizzes_intervalMonthsChanged; 
private bool Quizzes_passingPercentChanged; 
private bool Quizzes_quizIDChanged; 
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
    /// These hold the filter values. The constructor creates both, and each property reads and
    /// writes one field of them. loadData reads them back when building the where clause. They are
    /// never replaced after construction.
    /// </summary>
    Quizzes _Quizzes;
    Documents _Documents;

                
    /// <summary>
    /// Like every property below, the getter reads straight from the backing object, so reading
    /// never adds a filter, while the setter stores the value and marks the column as a filter. An
    /// int such as this one is formatted into the clause as a bare number.
    /// </summary>
    public int Quizzes_documentID {
        get { return _Quizzes.documentID; }
        set { _Quizzes.documentID = value; Quizzes_documentIDChanged = true;}
}
/// <summary>
/// Bool properties filter asymmetrically in loadData. Setting false also matches rows where the
/// column is null, while setting true matches only rows holding 1.
/// </summary>
public  bool Quizzes_inactive {
        get { return _Quizzes.inactive; }
        set { _Quizzes.inactive = value; Quizzes_inactiveChanged = true;}
}
public  int Quizzes_intervalMonths {
        get { return _Quizzes.intervalMonths; }
        set { _Quizzes.intervalMonths = value; Quizzes_intervalMonthsChanged = true;}
}
public  int Quizzes_passingPercent {
        get { return _Quizzes.passingPercent; }
        set { _Quizzes.passingPercent = value; Quizzes_passingPercentChanged = true;}
}
public  int Quizzes_quizID {
        get { return _Quizzes.quizID; }
        set { _Quizzes.quizID = value; Quizzes_quizIDChanged = true;}
}
public  bool Documents_archived {
        get { return _Documents.archived; }
        set { _Documents.archived = value; Documents_archivedChanged = true;}
}
/// <summary>
/// Nullable DateTime and string properties are passed through DB.fixQuotes before being placed in
/// the clause, unlike int columns, which are formatted directly. Assigning null still raises the
/// flag, so null is what reaches DB.fixQuotes.
/// </summary>
public  Nullable<DateTime> Documents_checkedOutDateTime {
        get { return _Documents.checkedOutDateTime; }
        set { _Documents.checkedOutDateTime = value; Documents_checkedOutDateTimeChanged = true;}
}
public  string Documents_checkedOutType {
        get { return _Documents.checkedOutType; }
        set { _Documents.checkedOutType = value; Documents_checkedOutTypeChanged = true;}
}
public  int Documents_checkedOutUserID {
        get { return _Documents.checkedOutUserID; }
        set { _Documents.checkedOutUserID = value; Documents_checkedOutUserIDChanged = true;}
}
public  int Documents_createdByUserID {
        get { return _Documents.createdByUserID; }
        set { _Documents.createdByUserID = value; Documents_createdByUserIDChanged = true;}
}
public  int Documents_currentProcessLevel {
        get { return _Documents.currentProcessLevel; }
        set { _Documents.currentProcessLevel = value; Documents_currentProcessLevelChanged = true;}
}
public  string Documents_dataFilename {
        get { return _Documents.dataFilename; }
        set { _Documents.dataFilename = value; Documents_dataFilenameChanged = true;}
}
public  string Documents_dataFilenameExt {
        get { return _Documents.dataFilenameExt; }
        set { _Documents.dataFilenameExt = value; Documents_dataFilenameExtChanged = true;}
}
public  bool Documents_dataIsPopulated {
        get { return _Documents.dataIsPopulated; }
        set { _Documents.dataIsPopulated = value; Documents_dataIsPopulatedChanged = true;}
}
/// <summary>
/// dataLength is typed as a string, so its filter goes through DB.fixQuotes like the text columns
/// rather than being written as a bare number.
/// </summary>
public  string Documents_dataLength {
        get { return _Documents.dataLength; }
        set { _Documents.dataLength = value; Documents_dataLengthChanged = true;}
}
public  string Documents_dataText {
        get { return _Documents.dataText; }
        set { _Documents.dataText = value; Documents_dataTextChanged = true;}
}
public  string Documents_dataType {
        get { return _Documents.dataType; }
        set { _Documents.dataType = value; Documents_dataTypeChanged = true;}
}
public  Nullable<DateTime> Documents_dateApproved {
        get { return _Documents.dateApproved; }
        set { _Documents.dateApproved = value; Documents_dateApprovedChanged = true;}
}
public  Nullable<DateTime> Documents_dateArchived {
        get { return _Documents.dateArchived; }
        set { _Documents.dateArchived = value; Documents_dateArchivedChanged = true;}
}
public  Nullable<DateTime> Documents_dateCreated {
        get { return _Documents.dateCreated; }
        set { _Documents.dateCreated = value; Documents_dateCreatedChanged = true;}
}
public  Nullable<DateTime> Documents_dateExpire {
        get { return _Documents.dateExpire; }
        set { _Documents.dateExpire = value; Documents_dateExpireChanged = true;}
}
public  Nullable<DateTime> Documents_dateStateChanged {
        get { return _Documents.dateStateChanged; }
        set { _Documents.dateStateChanged = value; Documents_dateStateChangedChanged = true;}
}
public  Nullable<DateTime> Documents_dateSubmit {
        get { return _Documents.dateSubmit; }
        set { _Documents.dateSubmit = value; Documents_dateSubmitChanged = true;}
}
public  bool Documents_deleted {
        get { return _Documents.deleted; }
        set { _Documents.deleted = value; Documents_deletedChanged = true;}
}
/// <summary>
/// This flags its own term on the Documents side. Setting both this and Quizzes_documentID adds two
/// separate terms joined by and.
/// </summary>
public  int Documents_documentID {
        get { return _Documents.documentID; }
        set { _Documents.documentID = value; Documents_documentIDChanged = true;}
}
public  Nullable<DateTime> Documents_effectiveDate {
        get { return _Documents.effectiveDate; }
        set { _Documents.effectiveDate = value; Documents_effectiveDateChanged = true;}
}
public  bool Documents_inactive {
        get { return _Documents.inactive; }
        set { _Documents.inactive = value; Documents_inactiveChanged = true;}
}
public  int Documents_internalProcessNumber {
        get { return _Documents.internalProcessNumber; }
        set { _Documents.internalProcessNumber = value; Documents_internalProcessNumberChanged = true;}
}
public  bool Documents_isJTDeptSpecific {
        get { return _Documents.isJTDeptSpecific; }
        set { _Documents.isJTDeptSpecific = value; Documents_isJTDeptSpecificChanged = true;}
}
public  bool Documents_isTemplate {
        get { return _Documents.isTemplate; }
        set { _Documents.isTemplate = value; Documents_isTemplateChanged = true;}
}
public  string Documents_keywords {
        get { return _Documents.keywords; }
        set { _Documents.keywords = value; Documents_keywordsChanged = true;}
}
public  int Documents_ownerUserID {
        get { return _Documents.ownerUserID; }
        set { _Documents.ownerUserID = value; Documents_ownerUserIDChanged = true;}
}
public  int Documents_parentDocumentID {
        get { return _Documents.parentDocumentID; }
        set { _Documents.parentDocumentID = value; Documents_parentDocumentIDChanged = true;}
}
public  Nullable<DateTime> Documents_pDFUpdated {
        get { return _Documents.pDFUpdated; }
        set { _Documents.pDFUpdated = value; Documents_pDFUpdatedChanged = true;}
}
public  int Documents_readInterval {
        get { return _Documents.readInterval; }
        set { _Documents.readInterval = value; Documents_readIntervalChanged = true;}
}
public  int Documents_refNumInt {
        get { return _Documents.refNumInt; }
        set { _Documents.refNumInt = value; Documents_refNumIntChanged = true;}
}
public  string Documents_refNumPost {
        get { return _Documents.refNumPost; }
        set { _Documents.refNumPost = value; Documents_refNumPostChanged = true;}
}
public  string Documents_refNumPre {
        get { return _Documents.refNumPre; }
        set { _Documents.refNumPre = value; Documents_refNumPreChanged = true;}
}
public  Nullable<DateTime> Documents_reminderEmailSent {
        get { return _Documents.reminderEmailSent; }
        set { _Documents.reminderEmailSent = value; Documents_reminderEmailSentChanged = true;}
}
public  int Documents_reviewInterval {
        get { return _Documents.reviewInterval; }
        set { _Documents.reviewInterval = value; Documents_reviewIntervalChanged = true;}
}
public  string Documents_status {
        get { return _Documents.status; }
        set { _Documents.status = value; Documents_statusChanged = true;}
}
public  int Documents_templateID {
        get { return _Documents.templateID; }
        set { _Documents.templateID = value; Documents_templateIDChanged = true;}
}
public  string Documents_title {
        get { return _Documents.title; }
        set { _Documents.title = value; Documents_titleChanged = true;}
}
public  bool Documents_updateWord {
        get { return _Documents.updateWord; }
        set { _Documents.updateWord = value; Documents_updateWordChanged = true;}
}
public  bool Documents_useFileForData {
        get { return _Documents.useFileForData; }
        set { _Documents.useFileForData = value; Documents_useFileForDataChanged = true;}
}
public  int Documents_version {
        get { return _Documents.version; }
        set { _Documents.version = value; Documents_versionChanged = true;}
}
public  string Documents_versionChangeSummary {
        get { return _Documents.versionChangeSummary; }
        set { _Documents.versionChangeSummary = value; Documents_versionChangeSummaryChanged = true;}
}
public  string Documents_viewType {
        get { return _Documents.viewType; }
        set { _Documents.viewType = value; Documents_viewTypeChanged = true;}
}
    
 /* Collection */
 System.Collections.ArrayList collectionItems = new System.Collections.ArrayList();

/* Constructors */ 
public  Quizzes_Documents_DocumentID_Collections(){
     // Both backing objects must exist before any property is touched, since every accessor
     // dereferences them without a null check.
     _Quizzes = new Quizzes();
     _Documents = new Documents();
    }

    /// <summary>
    /// Loads with no ordering. The empty string fails the order-by check in loadData(string), so
    /// rows come back in whatever order the database returns them.
    /// </summary>
    public void loadData()
    {
        loadData("");
    }
    /// <summary>
    /// Converts a raw, non-DBNull column value into the shape the caller then casts to, keyed by
    /// the type name the caller passes. Only "bool" and "DateTime?" are converted; "int", "string"
    /// and any other name fall to default and return the value unchanged. fromValue must not be
    /// null, since the bool and DateTime? branches call ToString on it. loadData only passes values
    /// already checked against DBNull.
    /// </summary>
    private object assignVar(object fromValue, string expectedType) {
        object actualValue = null;
        switch (expectedType) {
            case "bool":
                // Accepts either a numeric-style or a text-style flag. A bit column read as
                // Boolean true gives "True", which lowercases to "true"; a value stored as 1 gives
                // "1". Anything else, including "0", "False" or "yes", becomes false.
                if (fromValue.ToString() == "1" || (fromValue.ToString().ToLower() == "true"))
                {
                    actualValue = (bool)true;
                }
                else
                {
                    actualValue = (bool)false;
                }
                break;
            case "DateTime?":
                // Only an exact text match counts here. A value whose ToString equals this literal
                // becomes a null DateTime, and any other text, even a near variant, goes on to
                // DateTime.Parse.
                if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
                {
                    actualValue = (DateTime?)null;
                }
                else
                {
                    // DateTime.Parse reads the text with the current culture's date rules and
                    // throws FormatException when it cannot. That stops the loadData loop part
                    // way, with earlier rows already added to collectionItems.
                    actualValue = DateTime.Parse(fromValue.ToString());
                }
                break;
            default:
                // No conversion happens here. For "int", the caller's (int) cast is an unbox,
                // which succeeds only if the column arrived as a boxed Int32. A column returned as
                // any other numeric type throws InvalidCastException at the caller's cast.
                actualValue = fromValue;
               break;
         }
        return actualValue;
    }

    /// <summary>
    /// Builds one select over the Quizzes–Documents inner join, adds a where clause from the raised
    /// Changed flags and an optional order by, and runs it through DB.getDataSet. It then appends
    /// one Quizzes_Documents_DocumentID per returned row to collectionItems. Terms are added in the
    /// fixed column order below, each ending in " and ", and the trailing connective is cut off
    /// afterwards. collectionItems is not cleared first, so calling this twice on one instance
    /// leaves the rows of both calls in the list.
    /// </summary>
    public void loadData(string orderByField)
    {
        // Starts empty. If no flag is raised it stays empty, and the select returns every joined
        // row.
        string whereClause = "";
        if (Quizzes_documentIDChanged)
        {
            // Ints go in unquoted: with Quizzes_documentID = 42 this appends
            // "Quizzes.documentID=42 and ".
            whereClause += string.Format("Quizzes.documentID={0} and ", _Quizzes.documentID);
        }
        if (Quizzes_inactiveChanged)
        {
            // Convert.ToInt32 maps false to 0 and true to 1. With Quizzes_inactive = false this
            // appends "(Quizzes.inactive=0 or Quizzes.inactive is null) and ", so rows with a null
            // flag count as not inactive. With true it appends "Quizzes.inactive=1 and ", and null
            // rows are excluded. The parentheses keep the or from binding across the neighbouring
            // and terms.
            if(!_Quizzes.inactive){
                whereClause += string.Format("(Quizzes.inactive={0} or Quizzes.inactive is null) and ", Convert.ToInt32(_Quizzes.inactive));
            }else{
                whereClause += string.Format("Quizzes.inactive={0} and ", Convert.ToInt32(_Quizzes.inactive));
            }
                
        }
        if (Quizzes_intervalMonthsChanged)
        {
            whereClause += string.Format("Quizzes.intervalMonths={0} and ", _Quizzes.intervalMonths);
        }
        if (Quizzes_passingPercentChanged)
        {
            whereClause += string.Format("Quizzes.passingPercent={0} and ", _Quizzes.passingPercent);
        }
        if (Quizzes_quizIDChanged)
        {
            whereClause += string.Format("Quizzes.quizID={0} and ", _Quizzes.quizID);
        }
        // The same false-or-null rule as Quizzes.inactive, repeated for each bool column below.
        if (Documents_archivedChanged)
        {
            if(!_Documents.archived){
                whereClause += string.Format("(Documents.archived={0} or Documents.archived is null) and ", Convert.ToInt32(_Documents.archived));
            }else{
                whereClause += string.Format("Documents.archived={0} and ", Convert.ToInt32(_Documents.archived));
            }
                
        }
        if (Documents_checkedOutDateTimeChanged)
        {
            // The nullable DateTime itself is handed to DB.fixQuotes, and its result fills the {0}
            // slot exactly as returned. No quoting is added here.
            whereClause += string.Format("Documents.checkedOutDateTime={0} and ", DB.fixQuotes(_Documents.checkedOutDateTime));
        }
        if (Documents_checkedOutTypeChanged)
        {
            whereClause += string.Format("Documents.checkedOutType={0} and ", DB.fixQuotes(_Documents.checkedOutType));
        }
        if (Documents_checkedOutUserIDChanged)
        {
            whereClause += string.Format("Documents.checkedOutUserID={0} and ", _Documents.checkedOutUserID);
        }
        if (Documents_createdByUserIDChanged)
        {
            whereClause += string.Format("Documents.createdByUserID={0} and ", _Documents.createdByUserID);
        }
        if (Documents_currentProcessLevelChanged)
        {
            whereClause += string.Format("Documents.currentProcessLevel={0} and ", _Documents.currentProcessLevel);
        }
        if (Documents_dataFilenameChanged)
        {
            whereClause += string.Format("Documents.dataFilename={0} and ", DB.fixQuotes(_Documents.dataFilename));
        }
        if (Documents_dataFilenameExtChanged)
        {
            whereClause += string.Format("Documents.dataFilenameExt={0} and ", DB.fixQuotes(_Documents.dataFilenameExt));
        }
        if (Documents_dataIsPopulatedChanged)
        {
            if(!_Documents.dataIsPopulated){
                whereClause += string.Format("(Documents.dataIsPopulated={0} or Documents.dataIsPopulated is null) and ", Convert.ToInt32(_Documents.dataIsPopulated));
            }else{
                whereClause += string.Format("Documents.dataIsPopulated={0} and ", Convert.ToInt32(_Documents.dataIsPopulated));
            }
                
        }
        if (Documents_dataLengthChanged)
        {
            // Although named like a size, dataLength is compared as text through DB.fixQuotes.
            whereClause += string.Format("Documents.dataLength={0} and ", DB.fixQuotes(_Documents.dataLength));
        }
        if (Documents_dataTextChanged)
        {
            whereClause += string.Format("Documents.dataText={0} and ", DB.fixQuotes(_Documents.dataText));
        }
        if (Documents_dataTypeChanged)
        {
            whereClause += string.Format("Documents.dataType={0} and ", DB.fixQuotes(_Documents.dataType));
        }
        if (Documents_dateApprovedChanged)
        {
            whereClause += string.Format("Documents.dateApproved={0} and ", DB.fixQuotes(_Documents.dateApproved));
        }
        if (Documents_dateArchivedChanged)
        {
            whereClause += string.Format("Documents.dateArchived={0} and ", DB.fixQuotes(_Documents.dateArchived));
        }
        if (Documents_dateCreatedChanged)
        {
            whereClause += string.Format("Documents.dateCreated={0} and ", DB.fixQuotes(_Documents.dateCreated));
        }
        if (Documents_dateExpireChanged)
        {
            whereClause += string.Format("Documents.dateExpire={0} and ", DB.fixQuotes(_Documents.dateExpire));
        }
        if (Documents_dateStateChangedChanged)
        {
            whereClause += string.Format("Documents.dateStateChanged={0} and ", DB.fixQuotes(_Documents.dateStateChanged));
        }
        if (Documents_dateSubmitChanged)
        {
            whereClause += string.Format("Documents.dateSubmit={0} and ", DB.fixQuotes(_Documents.dateSubmit));
        }
        if (Documents_deletedChanged)
        {
            if(!_Documents.deleted){
                whereClause += string.Format("(Documents.deleted={0} or Documents.deleted is null) and ", Convert.ToInt32(_Documents.deleted));
            }else{
                whereClause += string.Format("Documents.deleted={0} and ", Convert.ToInt32(_Documents.deleted));
            }
                
        }
        // Filters Documents.documentID separately from Quizzes.documentID, even though the join
        // condition already equates DocumentID across the two tables.
        if (Documents_documentIDChanged)
        {
            whereClause += string.Format("Documents.documentID={0} and ", _Documents.documentID);
        }
        if (Documents_effectiveDateChanged)
        {
            whereClause += string.Format("Documents.effectiveDate={0} and ", DB.fixQuotes(_Documents.effectiveDate));
        }
        if (Documents_inactiveChanged)
        {
            if(!_Documents.inactive){
                whereClause += string.Format("(Documents.inactive={0} or Documents.inactive is null) and ", Convert.ToInt32(_Documents.inactive));
            }else{
                whereClause += string.Format("Documents.inactive={0} and ", Convert.ToInt32(_Documents.inactive));
            }
                
        }
        if (Documents_internalProcessNumberChanged)
        {
            whereClause += string.Format("Documents.internalProcessNumber={0} and ", _Documents.internalProcessNumber);
        }
        if (Documents_isJTDeptSpecificChanged)
        {
            if(!_Documents.isJTDeptSpecific){
                whereClause += string.Format("(Documents.isJTDeptSpecific={0} or Documents.isJTDeptSpecific is null) and ", Convert.ToInt32(_Documents.isJTDeptSpecific));
            }else{
                whereClause += string.Format("Documents.isJTDeptSpecific={0} and ", Convert.ToInt32(_Documents.isJTDeptSpecific));
            }
                
        }
        if (Documents_isTemplateChanged)
        {
            if(!_Documents.isTemplate){
                whereClause += string.Format("(Documents.isTemplate={0} or Documents.isTemplate is null) and ", Convert.ToInt32(_Documents.isTemplate));
            }else{
                whereClause += string.Format("Documents.isTemplate={0} and ", Convert.ToInt32(_Documents.isTemplate));
            }
                
        }
        if (Documents_keywordsChanged)
        {
            // A plain = comparison, so the whole stored keywords text must match; a single word
            // within it does not.
            whereClause += string.Format("Documents.keywords={0} and ", DB.fixQuotes(_Documents.keywords));
        }
        if (Documents_ownerUserIDChanged)
        {
            whereClause += string.Format("Documents.ownerUserID={0} and ", _Documents.ownerUserID);
        }
        if (Documents_parentDocumentIDChanged)
        {
            whereClause += string.Format("Documents.parentDocumentID={0} and ", _Documents.parentDocumentID);
        }
        if (Documents_pDFUpdatedChanged)
        {
            whereClause += string.Format("Documents.pDFUpdated={0} and ", DB.fixQuotes(_Documents.pDFUpdated));
        }
        if (Documents_readIntervalChanged)
        {
            whereClause += string.Format("Documents.readInterval={0} and ", _Documents.readInterval);
        }
        if (Documents_refNumIntChanged)
        {
            whereClause += string.Format("Documents.refNumInt={0} and ", _Documents.refNumInt);
        }
        if (Documents_refNumPostChanged)
        {
            whereClause += string.Format("Documents.refNumPost={0} and ", DB.fixQuotes(_Documents.refNumPost));
        }
        if (Documents_refNumPreChanged)
        {
            whereClause += string.Format("Documents.refNumPre={0} and ", DB.fixQuotes(_Documents.refNumPre));
        }
        if (Documents_reminderEmailSentChanged)
        {
            whereClause += string.Format("Documents.reminderEmailSent={0} and ", DB.fixQuotes(_Documents.reminderEmailSent));
        }
        if (Documents_reviewIntervalChanged)
        {
            whereClause += string.Format("Documents.reviewInterval={0} and ", _Documents.reviewInterval);
        }
        if (Documents_statusChanged)
        {
            whereClause += string.Format("Documents.status={0} and ", DB.fixQuotes(_Documents.status));
        }
        if (Documents_templateIDChanged)
        {
            whereClause += string.Format("Documents.templateID={0} and ", _Documents.templateID);
        }
        if (Documents_titleChanged)
        {
            // Like keywords, the title must equal the stored value in full.
            whereClause += string.Format("Documents.title={0} and ", DB.fixQuotes(_Documents.title));
        }
        if (Documents_updateWordChanged)
        {
            if(!_Documents.updateWord){
                whereClause += string.Format("(Documents.updateWord={0} or Documents.updateWord is null) and ", Convert.ToInt32(_Documents.updateWord));
            }else{
                whereClause += string.Format("Documents.updateWord={0} and ", Convert.ToInt32(_Documents.updateWord));
            }
                
        }
        if (Documents_useFileForDataChanged)
        {
            if(!_Documents.useFileForData){
                whereClause += string.Format("(Documents.useFileForData={0} or Documents.useFileForData is null) and ", Convert.ToInt32(_Documents.useFileForData));
            }else{
                whereClause += string.Format("Documents.useFileForData={0} and ", Convert.ToInt32(_Documents.useFileForData));
            }
                
        }
        if (Documents_versionChanged)
        {
            whereClause += string.Format("Documents.version={0} and ", _Documents.version);
        }
        if (Documents_versionChangeSummaryChanged)
        {
            whereClause += string.Format("Documents.versionChangeSummary={0} and ", DB.fixQuotes(_Documents.versionChangeSummary));
        }
        if (Documents_viewTypeChanged)
        {
            whereClause += string.Format("Documents.viewType={0} and ", DB.fixQuotes(_Documents.viewType));
        }
        // Every term ends in " and " (five characters), so any non-empty clause is longer than 4.
        // This test only skips the case where no flag was raised.
        if (whereClause.Length > 4)
        {
            // Drops the last four characters, "and ", and keeps the space before them. For
            // "Quizzes.quizID=7 and " (21 characters) the result is " where Quizzes.quizID=7 ".
            whereClause = " where " + whereClause.Substring(0, whereClause.Length - 4);
        }
        string orderByClause = "";
        // The field list is used only if it consists entirely of letters, digits, underscores,
        // dots, commas and whitespace, at least one character. "Documents.title, Quizzes.quizID"
        // passes, and so does "title desc", since spaces are allowed. "title;x" fails, and the
        // ordering is then dropped without any error. A null argument is turned into "", which the
        // + quantifier rejects, so null also means no ordering.
        if (orderByField != "" && System.Text.RegularExpressions.Regex.IsMatch(orderByField ?? "", @"^[A-Za-z0-9_.,\s]+$")) {
            orderByClause = "order by " + orderByField;
        }
        
        // Select rows
        string getValuesSql = string.Format("select Quizzes.documentID as Quizzes_documentID,Quizzes.inactive as Quizzes_inactive,Quizzes.intervalMonths as Quizzes_intervalMonths,Quizzes.passingPercent as Quizzes_passingPercent,Quizzes.quizID as Quizzes_quizID,Documents.archived as Documents_archived,Documents.checkedOutDateTime as Documents_checkedOutDateTime,Documents.checkedOutType as Documents_checkedOutType,Documents.checkedOutUserID as Documents_checkedOutUserID,Documents.createdByUserID as Documents_createdByUserID,Documents.currentProcessLevel as Documents_currentProcessLevel,Documents.dataFilename as Documents_dataFilename,Documents.dataFilenameExt as Documents_dataFilenameExt,Documents.dataIsPopulated as Documents_dataIsPopulated,Documents.dataLength as Documents_dataLength,Documents.dataText as Documents_dataText,Documents.dataType as Documents_dataType,Documents.dateApproved as Documents_dateApproved,Documents.dateArchived as Documents_dateArchived,Documents.dateCreated as Documents_dateCreated,Documents.dateExpire as Documents_dateExpire,Documents.dateStateChanged as Documents_dateStateChanged,Documents.dateSubmit as Documents_dateSubmit,Documents.deleted as Documents_deleted,Documents.documentID as Documents_documentID,Documents.effectiveDate as Documents_effectiveDate,Documents.inactive as Documents_inactive,Documents.internalProcessNumber as Documents_internalProcessNumber,Documents.isJTDeptSpecific as Documents_isJTDeptSpecific,Documents.isTemplate as Documents_isTemplate,Documents.keywords as Documents_keywords,Documents.ownerUserID as Documents_ownerUserID,Documents.parentDocumentID as Documents_parentDocumentID,Documents.pDFUpdated as Documents_pDFUpdated,Documents.readInterval as Documents_readInterval,Documents.refNumInt as Documents_refNumInt,Documents.refNumPost as Documents_refNumPost,Documents.refNumPre as Documents_refNumPre,Documents.reminderEmailSent as Documents_reminderEmailSent,Documents.reviewInterval as Documents_reviewInterval,Documents.status as Documents_status,Documents.templateID as Documents_templateID,Documents.title as Documents_title,Documents.updateWord as Documents_updateWord,Documents.useFileForData as Documents_useFileForData,Documents.version as Documents_version,Documents.versionChangeSummary as Documents_versionChangeSummary,Documents.viewType as Documents_viewType from Quizzes inner join Documents on Quizzes.DocumentID = Documents.DocumentID {0} {1}",whereClause,orderByClause);

       // The select gives every column a Table_column alias, and those aliases are the keys read
       // from each row below, so renaming one side needs the other renamed too. The returned
       // DataSet must hold its result in a table named "ds". Otherwise Tables["ds"] yields null
       // and the foreach throws.
       DataSet myDataSet = DB.getDataSet(getValuesSql);
       // Rows are processed in the order the result set delivers them. That follows the order by
       // only when the field list was accepted above.
       foreach (DataRow row in myDataSet.Tables["ds"].Rows)
       {
            // A fresh item is created per row, so items in the list share no state with each other
            // or with this instance's filter properties.
            Quizzes_Documents_DocumentID tempCollectionItem = new Quizzes_Documents_DocumentID ();

            // A DBNull column is skipped, leaving the item's own default for that property.
            // Without this check, the (int) cast of DBNull.Value would throw InvalidCastException.
            if (row["Quizzes_documentID"] != System.DBNull.Value){
                                tempCollectionItem.Quizzes_documentID = (int) assignVar(row["Quizzes_documentID"], "int");
            }
            if (row["Quizzes_inactive"] != System.DBNull.Value){
                                // Bool columns go through assignVar's text test, so a stored 1 or
                                // true gives true and any other non-null value gives false.
                                tempCollectionItem.Quizzes_inactive = (bool) assignVar(row["Quizzes_inactive"], "bool");
            }
            if (row["Quizzes_intervalMonths"] != System.DBNull.Value){
                                tempCollectionItem.Quizzes_intervalMonths = (int) assignVar(row["Quizzes_intervalMonths"], "int");
            }
            if (row["Quizzes_passingPercent"] != System.DBNull.Value){
                                tempCollectionItem.Quizzes_passingPercent = (int) assignVar(row["Quizzes_passingPercent"], "int");
            }
            if (row["Quizzes_quizID"] != System.DBNull.Value){
                                tempCollectionItem.Quizzes_quizID = (int) assignVar(row["Quizzes_quizID"], "int");
            }
            if (row["Documents_archived"] != System.DBNull.Value){
                                tempCollectionItem.Documents_archived = (bool) assignVar(row["Documents_archived"], "bool");
            }
            if (row["Documents_checkedOutDateTime"] != System.DBNull.Value){
                                // assignVar returns either null, for the sentinel text, or a boxed
                                // DateTime. The cast to Nullable<DateTime> accepts both.
                                tempCollectionItem.Documents_checkedOutDateTime = (Nullable<System.DateTime>) assignVar(row["Documents_checkedOutDateTime"], "DateTime?");
            }
            if (row["Documents_checkedOutType"] != System.DBNull.Value){
                                // Strings pass through assignVar unchanged. The (string) cast
                                // throws if the column arrives as another type.
                                tempCollectionItem.Documents_checkedOutType = (string) assignVar(row["Documents_checkedOutType"], "string");
            }
            if (row["Documents_checkedOutUserID"] != System.DBNull.Value){
                                tempCollectionItem.Documents_checkedOutUserID = (int) assignVar(row["Documents_checkedOutUserID"], "int");
            }
            if (row["Documents_createdByUserID"] != System.DBNull.Value){
                                tempCollectionItem.Documents_createdByUserID = (int) assignVar(row["Documents_createdByUserID"], "int");
            }
            if (row["Documents_currentProcessLevel"] != System.DBNull.Value){
                                tempCollectionItem.Documents_currentProcessLevel = (int) assignVar(row["Documents_currentProcessLevel"], "int");
            }
            if (row["Documents_dataFilename"] != System.DBNull.Value){
                                tempCollectionItem.Documents_dataFilename = (string) assignVar(row["Documents_dataFilename"], "string");
            }
            if (row["Documents_dataFilenameExt"] != System.DBNull.Value){
                                tempCollectionItem.Documents_dataFilenameExt = (string) assignVar(row["Documents_dataFilenameExt"], "string");
            }
            if (row["Documents_dataIsPopulated"] != System.DBNull.Value){
                                tempCollectionItem.Documents_dataIsPopulated = (bool) assignVar(row["Documents_dataIsPopulated"], "bool");
            }
            if (row["Documents_dataLength"] != System.DBNull.Value){
                                // dataLength is read back as a string, matching the string filter
                                // built above.
                                tempCollectionItem.Documents_dataLength = (string) assignVar(row["Documents_dataLength"], "string");
            }
            if (row["Documents_dataText"] != System.DBNull.Value){
                                tempCollectionItem.Documents_dataText = (string) assignVar(row["Documents_dataText"], "string");
            }
            if (row["Documents_dataType"] != System.DBNull.Value){
                                tempCollectionItem.Documents_dataType = (string) assignVar(row["Documents_dataType"], "string");
            }
            if (row["Documents_dateApproved"] != System.DBNull.Value){
                                tempCollectionItem.Documents_dateApproved = (Nullable<System.DateTime>) assignVar(row["Documents_dateApproved"], "DateTime?");
            }
            if (row["Documents_dateArchived"] != System.DBNull.Value){
                                tempCollectionItem.Documents_dateArchived = (Nullable<System.DateTime>) assignVar(row["Documents_dateArchived"], "DateTime?");
            }
            if (row["Documents_dateCreated"] != System.DBNull.Value){
                                tempCollectionItem.Documents_dateCreated = (Nullable<System.DateTime>) assignVar(row["Documents_dateCreated"], "DateTime?");
            }
            if (row["Documents_dateExpire"] != System.DBNull.Value){
                                tempCollectionItem.Documents_dateExpire = (Nullable<System.DateTime>) assignVar(row["Documents_dateExpire"], "DateTime?");
            }
            if (row["Documents_dateStateChanged"] != System.DBNull.Value){
                                tempCollectionItem.Documents_dateStateChanged = (Nullable<System.DateTime>) assignVar(row["Documents_dateStateChanged"], "DateTime?");
            }
            if (row["Documents_dateSubmit"] != System.DBNull.Value){
                                tempCollectionItem.Documents_dateSubmit = (Nullable<System.DateTime>) assignVar(row["Documents_dateSubmit"], "DateTime?");
            }
            if (row["Documents_deleted"] != System.DBNull.Value){
                                tempCollectionItem.Documents_deleted = (bool) assignVar(row["Documents_deleted"], "bool");
            }
            if (row["Documents_documentID"] != System.DBNull.Value){
                                // Both documentID columns are copied even though the join makes
                                // them match; each fills its own property on the item.
                                tempCollectionItem.Documents_documentID = (int) assignVar(row["Documents_documentID"], "int");
            }
            if (row["Documents_effectiveDate"] != System.DBNull.Value){
                                tempCollectionItem.Documents_effectiveDate = (Nullable<System.DateTime>) assignVar(row["Documents_effectiveDate"], "DateTime?");
            }
            if (row["Documents_inactive"] != System.DBNull.Value){
                                tempCollectionItem.Documents_inactive = (bool) assignVar(row["Documents_inactive"], "bool");
            }
            if (row["Documents_internalProcessNumber"] != System.DBNull.Value){
                                tempCollectionItem.Documents_internalProcessNumber = (int) assignVar(row["Documents_internalProcessNumber"], "int");
            }
            if (row["Documents_isJTDeptSpecific"] != System.DBNull.Value){
                                tempCollectionItem.Documents_isJTDeptSpecific = (bool) assignVar(row["Documents_isJTDeptSpecific"], "bool");
            }
            if (row["Documents_isTemplate"] != System.DBNull.Value){
                                tempCollectionItem.Documents_isTemplate = (bool) assignVar(row["Documents_isTemplate"], "bool");
            }
            if (row["Documents_keywords"] != System.DBNull.Value){
                                tempCollectionItem.Documents_keywords = (string) assignVar(row["Documents_keywords"], "string");
            }
            if (row["Documents_ownerUserID"] != System.DBNull.Value){
                                tempCollectionItem.Documents_ownerUserID = (int) assignVar(row["Documents_ownerUserID"], "int");
            }
            if (row["Documents_parentDocumentID"] != System.DBNull.Value){
                                tempCollectionItem.Documents_parentDocumentID = (int) assignVar(row["Documents_parentDocumentID"], "int");
            }
            if (row["Documents_pDFUpdated"] != System.DBNull.Value){
                                tempCollectionItem.Documents_pDFUpdated = (Nullable<System.DateTime>) assignVar(row["Documents_pDFUpdated"], "DateTime?");
            }
            if (row["Documents_readInterval"] != System.DBNull.Value){
                                tempCollectionItem.Documents_readInterval = (int) assignVar(row["Documents_readInterval"], "int");
            }
            if (row["Documents_refNumInt"] != System.DBNull.Value){
                                tempCollectionItem.Documents_refNumInt = (int) assignVar(row["Documents_refNumInt"], "int");
            }
            if (row["Documents_refNumPost"] != System.DBNull.Value){
                                tempCollectionItem.Documents_refNumPost = (string) assignVar(row["Documents_refNumPost"], "string");
            }
            if (row["Documents_refNumPre"] != System.DBNull.Value){
                                tempCollectionItem.Documents_refNumPre = (string) assignVar(row["Documents_refNumPre"], "string");
            }
            if (row["Documents_reminderEmailSent"] != System.DBNull.Value){
                                tempCollectionItem.Documents_reminderEmailSent = (Nullable<System.DateTime>) assignVar(row["Documents_reminderEmailSent"], "DateTime?");
            }
            if (row["Documents_reviewInterval"] != System.DBNull.Value){
                                tempCollectionItem.Documents_reviewInterval = (int) assignVar(row["Documents_reviewInterval"], "int");
            }
            if (row["Documents_status"] != System.DBNull.Value){
                                tempCollectionItem.Documents_status = (string) assignVar(row["Documents_status"], "string");
            }
            if (row["Documents_templateID"] != System.DBNull.Value){
                                tempCollectionItem.Documents_templateID = (int) assignVar(row["Documents_templateID"], "int");
            }
            if (row["Documents_title"] != System.DBNull.Value){
                                tempCollectionItem.Documents_title = (string) assignVar(row["Documents_title"], "string");
            }
            if (row["Documents_updateWord"] != System.DBNull.Value){
                                tempCollectionItem.Documents_updateWord = (bool) assignVar(row["Documents_updateWord"], "bool");
            }
            if (row["Documents_useFileForData"] != System.DBNull.Value){
                                tempCollectionItem.Documents_useFileForData = (bool) assignVar(row["Documents_useFileForData"], "bool");
            }
            if (row["Documents_version"] != System.DBNull.Value){
                                tempCollectionItem.Documents_version = (int) assignVar(row["Documents_version"], "int");
            }
            if (row["Documents_versionChangeSummary"] != System.DBNull.Value){
                                tempCollectionItem.Documents_versionChangeSummary = (string) assignVar(row["Documents_versionChangeSummary"], "string");
            }
            if (row["Documents_viewType"] != System.DBNull.Value){
                                tempCollectionItem.Documents_viewType = (string) assignVar(row["Documents_viewType"], "string");
            }
            // An item is added only after every column has been copied. An exception on any column
            // leaves this row out, while rows already processed stay in the list.
            collectionItems.Add(tempCollectionItem);
        }
    }
        
    /// <summary>
    /// Returns the live list, not a copy. Changes the caller makes show up in this instance, and a
    /// later loadData appends to the same list the caller holds. Before any load it is empty, never
    /// null.
    /// </summary>
    public System.Collections.ArrayList getArrayList()
    {
        return collectionItems;
    }

}
}
