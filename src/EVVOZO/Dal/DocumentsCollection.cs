 /*
  * Queries the Documents table by example and turns each returned row into an
  * EVVOZO.Bll.DocumentsEntity kept in an in-memory list. A caller sets any of the public
  * properties, and each setter also raises a private changed flag. The caller then calls a
  * loadData overload, which turns every raised flag into one equality condition, joins them with
  * "and", runs the select through DB.getDataSet and appends one entity per row. Row values pass
  * through assignVar, which makes a bool, a nullable DateTime or leaves the raw value, before they
  * are copied across. getArrayList hands out the accumulated list, and the overload that takes
  * securitySQL and filterSQL adds raw SQL fragments to the same where clause.
  */
 using System;
using System.Collections;
using System.Data;

namespace EVVOZO.Dal {
/// <summary>
/// One instance is both the filter and the result holder: its properties describe which rows to
/// fetch and its list receives them. Reusing an instance for a second query therefore carries over
/// both the earlier filters and the earlier rows.
/// </summary>
public class DocumentsCollection {
    /// <summary>
    /// Receives one DocumentsEntity per returned row on every loadData call. Nothing in this class
    /// removes items, so loading twice on the same instance gives the rows of both queries in load
    /// order, duplicates included.
    /// </summary>
    private ArrayList collectionItems = new ArrayList();

    private bool isNew;

    /// <summary>
    /// Each column has a backing field plus a Changed flag. The flag, not the value, decides
    /// whether loadData filters on the column, because a default such as false, 0 or null cannot
    /// otherwise be told apart from a value set on purpose.
    /// </summary>
    private bool _archived;
    private bool archivedChanged;

    private DateTime? _checkedOutDateTime;
    private bool checkedOutDateTimeChanged;

    private String _checkedOutType;
    private bool checkedOutTypeChanged;

    private int _checkedOutUserID;
    private bool checkedOutUserIDChanged;

    private int _createdByUserID;
    private bool createdByUserIDChanged;

    private int _currentProcessLevel;
    private bool currentProcessLevelChanged;

    private String _dataFilename;
    private bool dataFilenameChanged;

    private String _dataFilenameExt;
    private bool dataFilenameExtChanged;

    private bool _dataIsPopulated;
    private bool dataIsPopulatedChanged;

    private String _dataLength;
    private bool dataLengthChanged;

    private String _dataText;
    private bool dataTextChanged;

    private String _dataType;
    private bool dataTypeChanged;

    private DateTime? _dateApproved;
    private bool dateApprovedChanged;

    private DateTime? _dateArchived;
    private bool dateArchivedChanged;

    private DateTime? _dateCreated;
    private bool dateCreatedChanged;

    private DateTime? _dateExpire;
    private bool dateExpireChanged;

    private DateTime? _dateStateChanged;
    private bool dateStateChangedChanged;

    private DateTime? _dateSubmit;
    private bool dateSubmitChanged;

    private bool _deleted;
    private bool deletedChanged;

    private int _documentID;
    private bool documentIDChanged;

    private DateTime? _effectiveDate;
    private bool effectiveDateChanged;

    private bool _inactive;
    private bool inactiveChanged;

    private int _internalProcessNumber;
    private bool internalProcessNumberChanged;

    private bool _isJTDeptSpecific;
    private bool isJTDeptSpecificChanged;

    private bool _isTemplate;
    private bool isTemplateChanged;

    private String _keywords;
    private bool keywordsChanged;

    private int _ownerUserID;
    private bool ownerUserIDChanged;

    private int _parentDocumentID;
    private bool parentDocumentIDChanged;

    private DateTime? _pDFUpdated;
    private bool pDFUpdatedChanged;

    private int _readInterval;
    private bool readIntervalChanged;

    private int _refNumInt;
    private bool refNumIntChanged;

    private String _refNumPost;
    private bool refNumPostChanged;

    private String _refNumPre;
    private bool refNumPreChanged;

    private DateTime? _reminderEmailSent;
    private bool reminderEmailSentChanged;

    private int _reviewInterval;
    private bool reviewIntervalChanged;

    private String _status;
    private bool statusChanged;

    private int _templateID;
    private bool templateIDChanged;

    private String _title;
    private bool titleChanged;

    private bool _updateWord;
    private bool updateWordChanged;

    private bool _useFileForData;
    private bool useFileForDataChanged;

    private int _version;
    private bool versionChanged;

    private String _versionChangeSummary;
    private bool versionChangeSummaryChanged;

    private String _viewType;
    private bool viewTypeChanged;

    /// <summary>
    /// Every setter stores the value and raises its flag even when the value equals the current
    /// one, so assigning archived = false still adds an archived condition. The flags are only ever
    /// set to true in this class, so a filter once set stays active for every later load on this
    /// instance.
    /// </summary>
    public bool archived { get { return _archived; } set { _archived = value; archivedChanged = true; } }
    public DateTime? checkedOutDateTime { get { return _checkedOutDateTime; } set { _checkedOutDateTime = value; checkedOutDateTimeChanged = true; } }
    public String checkedOutType { get { return _checkedOutType; } set { _checkedOutType = value; checkedOutTypeChanged = true; } }
    public int checkedOutUserID { get { return _checkedOutUserID; } set { _checkedOutUserID = value; checkedOutUserIDChanged = true; } }
    public int createdByUserID { get { return _createdByUserID; } set { _createdByUserID = value; createdByUserIDChanged = true; } }
    public int currentProcessLevel { get { return _currentProcessLevel; } set { _currentProcessLevel = value; currentProcessLevelChanged = true; } }
    public String dataFilename { get { return _dataFilename; } set { _dataFilename = value; dataFilenameChanged = true; } }
    public String dataFilenameExt { get { return _dataFilenameExt; } set { _dataFilenameExt = value; dataFilenameExtChanged = true; } }
    public bool dataIsPopulated { get { return _dataIsPopulated; } set { _dataIsPopulated = value; dataIsPopulatedChanged = true; } }
    public String dataLength { get { return _dataLength; } set { _dataLength = value; dataLengthChanged = true; } }
    public String dataText { get { return _dataText; } set { _dataText = value; dataTextChanged = true; } }
    public String dataType { get { return _dataType; } set { _dataType = value; dataTypeChanged = true; } }
    public DateTime? dateApproved { get { return _dateApproved; } set { _dateApproved = value; dateApprovedChanged = true; } }
    public DateTime? dateArchived { get { return _dateArchived; } set { _dateArchived = value; dateArchivedChanged = true; } }
    public DateTime? dateCreated { get { return _dateCreated; } set { _dateCreated = value; dateCreatedChanged = true; } }
    public DateTime? dateExpire { get { return _dateExpire; } set { _dateExpire = value; dateExpireChanged = true; } }
    public DateTime? dateStateChanged { get { return _dateStateChanged; } set { _dateStateChanged = value; dateStateChangedChanged = true; } }
    public DateTime? dateSubmit { get { return _dateSubmit; } set { _dateSubmit = value; dateSubmitChanged = true; } }
    public bool deleted { get { return _deleted; } set { _deleted = value; deletedChanged = true; } }
    public int documentID { get { return _documentID; } set { _documentID = value; documentIDChanged = true; } }
    public DateTime? effectiveDate { get { return _effectiveDate; } set { _effectiveDate = value; effectiveDateChanged = true; } }
    public bool inactive { get { return _inactive; } set { _inactive = value; inactiveChanged = true; } }
    public int internalProcessNumber { get { return _internalProcessNumber; } set { _internalProcessNumber = value; internalProcessNumberChanged = true; } }
    public bool isJTDeptSpecific { get { return _isJTDeptSpecific; } set { _isJTDeptSpecific = value; isJTDeptSpecificChanged = true; } }
    public bool isTemplate { get { return _isTemplate; } set { _isTemplate = value; isTemplateChanged = true; } }
    public String keywords { get { return _keywords; } set { _keywords = value; keywordsChanged = true; } }
    public int ownerUserID { get { return _ownerUserID; } set { _ownerUserID = value; ownerUserIDChanged = true; } }
    public int parentDocumentID { get { return _parentDocumentID; } set { _parentDocumentID = value; parentDocumentIDChanged = true; } }
    public DateTime? pDFUpdated { get { return _pDFUpdated; } set { _pDFUpdated = value; pDFUpdatedChanged = true; } }
    public int readInterval { get { return _readInterval; } set { _readInterval = value; readIntervalChanged = true; } }
    public int refNumInt { get { return _refNumInt; } set { _refNumInt = value; refNumIntChanged = true; } }
    public String refNumPost { get { return _refNumPost; } set { _refNumPost = value; refNumPostChanged = true; } }
    public String refNumPre { get { return _refNumPre; } set { _refNumPre = value; refNumPreChanged = true; } }
    public DateTime? reminderEmailSent { get { return _reminderEmailSent; } set { _reminderEmailSent = value; reminderEmailSentChanged = true; } }
    public int reviewInterval { get { return _reviewInterval; } set { _reviewInterval = value; reviewIntervalChanged = true; } }
    public String status { get { return _status; } set { _status = value; statusChanged = true; } }
    public int templateID { get { return _templateID; } set { _templateID = value; templateIDChanged = true; } }
    public String title { get { return _title; } set { _title = value; titleChanged = true; } }
    public bool updateWord { get { return _updateWord; } set { _updateWord = value; updateWordChanged = true; } }
    public bool useFileForData { get { return _useFileForData; } set { _useFileForData = value; useFileForDataChanged = true; } }
    public int version { get { return _version; } set { _version = value; versionChanged = true; } }
    public String versionChangeSummary { get { return _versionChangeSummary; } set { _versionChangeSummary = value; versionChangeSummaryChanged = true; } }
    public String viewType { get { return _viewType; } set { _viewType = value; viewTypeChanged = true; } }

    /// <summary>
    /// Converts a raw DataRow value according to a type label. Only the labels "bool" and
    /// "DateTime?" change anything; "string", "int" and any other label fall through to default and
    /// return the same object, leaving the caller's cast to do the typing. Callers check for DBNull
    /// first, so fromValue here is always a real column value.
    /// </summary>
    private object assignVar(object fromValue, string expectedType) {
        object toValue = null;

        switch (expectedType) {
            case "bool":
                // A SQL bit column normally arrives as a boxed bool whose text is "True" or
                // "False", which the lower-case comparison catches, and a numeric 1 arrives as
                // "1". Anything else, such as "0", "False" or "yes", yields false.
                if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true") {
                    toValue = true;
                } else {
                    toValue = false;
                }
                break;
            case "DateTime?":
                // Only text equal to this exact string becomes null. Every other value goes to
                // DateTime.Parse, which reads it with the current culture and throws a
                // FormatException for text it cannot read. A value that is already a DateTime is
                // turned into its default text and parsed back, and that general format carries no
                // fraction of a second.
                if (fromValue.ToString() == "0/0/0000 0:00:00 AM") {
                    toValue = null;
                } else {
                    toValue = DateTime.Parse(fromValue.ToString());
                }
                break;
            default:
                // Returned unchanged, so for "int" the caller's (int) cast is an unboxing. It
                // succeeds only when the provider hands back a boxed Int32; a column that arrives
                // as Int16 or Int64 throws InvalidCastException at that cast.
                toValue = fromValue;
                break;
        }

        return toValue;
    }

    /// <summary>
    /// Doubles each single quote so a string can sit inside a quoted SQL literal: it's becomes
    /// it''s. A null input gives null, which String.Format renders as nothing, so a filter set to
    /// null produces col='' and matches empty strings, not NULL columns.
    /// </summary>
    private static String sqlText(String value) {
        if (value == null) {
            return null;
        }
        return value.Replace("'", "''");
    }

    /// <summary>
    /// Runs the by-example query with no ordering; the empty string makes the overload below leave
    /// out the order by clause.
    /// </summary>
    public void loadData() {
        loadData("");
    }

    /// <summary>
    /// Builds the where clause from the raised flags in a fixed column order, with each condition
    /// ending in " and ". It then trims the last connector, appends an optional sort and loads the
    /// matching rows into collectionItems. orderByField is placed after "order by" without quoting,
    /// so it may be a column name or a list such as "title desc, version".
    /// </summary>
    public void loadData(string orderByField) {
        String whereClause = "";

        // In this overload a false bit filter also accepts NULL, so rows never given a value count
        // as false, while true must match 1 exactly. Convert.ToInt32 turns the bool into 1 or 0,
        // giving for example "(archived=0 or archived is null) and ".
        if(archivedChanged) {
            if(!archived) {
                whereClause += String.Format("(archived={0} or archived is null) and ", Convert.ToInt32(archived));
            } else {
                whereClause += String.Format("archived={0} and ", Convert.ToInt32(archived));
            }
        }
        
        if(checkedOutDateTimeChanged) {
            // A date filter compares against the DateTime's text in the current culture, wrapped
            // in quotes, so the database must be able to read that format. A null value renders as
            // an empty literal, giving checkedOutDateTime=''.
            whereClause += String.Format("checkedOutDateTime='{0}' and ", checkedOutDateTime);
        }
        
        if(checkedOutTypeChanged) {
            // Text filters use exact equality, not LIKE, after sqlText has doubled any quotes in
            // the value.
            whereClause += String.Format("checkedOutType='{0}' and ", sqlText(checkedOutType));
        }
        
        if(checkedOutUserIDChanged) {
            // Integer filters are written unquoted; an int's text holds only digits and an
            // optional minus sign, so nothing needs escaping.
            whereClause += String.Format("checkedOutUserID={0} and ", checkedOutUserID);
        }
        
        if(createdByUserIDChanged) {
            whereClause += String.Format("createdByUserID={0} and ", createdByUserID);
        }
        
        if(currentProcessLevelChanged) {
            whereClause += String.Format("currentProcessLevel={0} and ", currentProcessLevel);
        }
        
        if(dataFilenameChanged) {
            whereClause += String.Format("dataFilename='{0}' and ", sqlText(dataFilename));
        }
        
        if(dataFilenameExtChanged) {
            whereClause += String.Format("dataFilenameExt='{0}' and ", sqlText(dataFilenameExt));
        }
        
        if(dataIsPopulatedChanged) {
            if(!dataIsPopulated) {
                whereClause += String.Format("(dataIsPopulated={0} or dataIsPopulated is null) and ", Convert.ToInt32(dataIsPopulated));
            } else {
                whereClause += String.Format("dataIsPopulated={0} and ", Convert.ToInt32(dataIsPopulated));
            }
        }
        
        if(dataLengthChanged) {
            whereClause += String.Format("dataLength='{0}' and ", sqlText(dataLength));
        }
        
        if(dataTextChanged) {
            whereClause += String.Format("dataText='{0}' and ", sqlText(dataText));
        }
        
        if(dataTypeChanged) {
            whereClause += String.Format("dataType='{0}' and ", sqlText(dataType));
        }
        
        if(dateApprovedChanged) {
            whereClause += String.Format("dateApproved='{0}' and ", dateApproved);
        }
        
        if(dateArchivedChanged) {
            whereClause += String.Format("dateArchived='{0}' and ", dateArchived);
        }
        
        if(dateCreatedChanged) {
            whereClause += String.Format("dateCreated='{0}' and ", dateCreated);
        }
        
        if(dateExpireChanged) {
            whereClause += String.Format("dateExpire='{0}' and ", dateExpire);
        }
        
        if(dateStateChangedChanged) {
            whereClause += String.Format("dateStateChanged='{0}' and ", dateStateChanged);
        }
        
        if(dateSubmitChanged) {
            whereClause += String.Format("dateSubmit='{0}' and ", dateSubmit);
        }
        
        if(deletedChanged) {
            if(!deleted) {
                whereClause += String.Format("(deleted={0} or deleted is null) and ", Convert.ToInt32(deleted));
            } else {
                whereClause += String.Format("deleted={0} and ", Convert.ToInt32(deleted));
            }
        }
        
        if(documentIDChanged) {
            whereClause += String.Format("documentID={0} and ", documentID);
        }
        
        if(effectiveDateChanged) {
            whereClause += String.Format("effectiveDate='{0}' and ", effectiveDate);
        }
        
        if(inactiveChanged) {
            if(!inactive) {
                whereClause += String.Format("(inactive={0} or inactive is null) and ", Convert.ToInt32(inactive));
            } else {
                whereClause += String.Format("inactive={0} and ", Convert.ToInt32(inactive));
            }
        }
        
        if(internalProcessNumberChanged) {
            whereClause += String.Format("internalProcessNumber={0} and ", internalProcessNumber);
        }
        
        if(isJTDeptSpecificChanged) {
            if(!isJTDeptSpecific) {
                whereClause += String.Format("(isJTDeptSpecific={0} or isJTDeptSpecific is null) and ", Convert.ToInt32(isJTDeptSpecific));
            } else {
                whereClause += String.Format("isJTDeptSpecific={0} and ", Convert.ToInt32(isJTDeptSpecific));
            }
        }
        
        if(isTemplateChanged) {
            if(!isTemplate) {
                whereClause += String.Format("(isTemplate={0} or isTemplate is null) and ", Convert.ToInt32(isTemplate));
            } else {
                whereClause += String.Format("isTemplate={0} and ", Convert.ToInt32(isTemplate));
            }
        }
        
        if(keywordsChanged) {
            whereClause += String.Format("keywords='{0}' and ", sqlText(keywords));
        }
        
        if(ownerUserIDChanged) {
            whereClause += String.Format("ownerUserID={0} and ", ownerUserID);
        }
        
        if(parentDocumentIDChanged) {
            whereClause += String.Format("parentDocumentID={0} and ", parentDocumentID);
        }
        
        if(pDFUpdatedChanged) {
            whereClause += String.Format("pDFUpdated='{0}' and ", pDFUpdated);
        }
        
        if(readIntervalChanged) {
            whereClause += String.Format("readInterval={0} and ", readInterval);
        }
        
        if(refNumIntChanged) {
            whereClause += String.Format("refNumInt={0} and ", refNumInt);
        }
        
        if(refNumPostChanged) {
            whereClause += String.Format("refNumPost='{0}' and ", sqlText(refNumPost));
        }
        
        if(refNumPreChanged) {
            whereClause += String.Format("refNumPre='{0}' and ", sqlText(refNumPre));
        }
        
        if(reminderEmailSentChanged) {
            whereClause += String.Format("reminderEmailSent='{0}' and ", reminderEmailSent);
        }
        
        if(reviewIntervalChanged) {
            whereClause += String.Format("reviewInterval={0} and ", reviewInterval);
        }
        
        if(statusChanged) {
            whereClause += String.Format("status='{0}' and ", sqlText(status));
        }
        
        if(templateIDChanged) {
            whereClause += String.Format("templateID={0} and ", templateID);
        }
        
        if(titleChanged) {
            whereClause += String.Format("title='{0}' and ", sqlText(title));
        }
        
        // updateWord and useFileForData follow the same NULL-tolerant rule for false here, unlike
        // in the three-argument loadData.
        if(updateWordChanged) {
            if(!updateWord) {
                whereClause += String.Format("(updateWord={0} or updateWord is null) and ", Convert.ToInt32(updateWord));
            } else {
                whereClause += String.Format("updateWord={0} and ", Convert.ToInt32(updateWord));
            }
        }
        
        if(useFileForDataChanged) {
            if(!useFileForData) {
                whereClause += String.Format("(useFileForData={0} or useFileForData is null) and ", Convert.ToInt32(useFileForData));
            } else {
                whereClause += String.Format("useFileForData={0} and ", Convert.ToInt32(useFileForData));
            }
        }
        
        // An int filter is only applied when its flag is raised, so rows with version 0 are
        // matched only after version is set to 0 explicitly; an unset version does not filter at
        // all.
        if(versionChanged) {
            whereClause += String.Format("version={0} and ", version);
        }
        
        if(versionChangeSummaryChanged) {
            whereClause += String.Format("versionChangeSummary='{0}' and ", sqlText(versionChangeSummary));
        }
        
        if(viewTypeChanged) {
            whereClause += String.Format("viewType='{0}' and ", sqlText(viewType));
        }
        
        // Every appended condition ends in "and ", so cutting the last four characters leaves the
        // condition list with a trailing space. For example, "documentID=5 and " becomes " where
        // documentID=5 ". When no flag is raised the string is empty, the test fails and the query
        // has no where clause, so it returns the whole table.
        if (whereClause.Length > 4) {
          whereClause = " where " + whereClause.Substring(0, whereClause.Length - 4);
        }

        String orderByClause = "";
        // An empty field name means no sorting, and the rows come back in whatever order the
        // database returns them.
        if (orderByField != "") {
          orderByClause = "order by " + orderByField;
        }

        // The select list names every column the row loop reads. The loop indexes columns in lower
        // camel case, and a DataTable resolves those against these capitalised names because its
        // column lookup falls back to a case-insensitive match. Dropping a column here makes the
        // matching myRow lookup throw.
        String mySQL = String.Format(
                    "select Archived,CheckedOutDateTime,CheckedOutType,CheckedOutUserID,CreatedByUserID,CurrentProcessLevel,DataFilename,DataFilenameExt,DataIsPopulated,DataLength,DataText,DataType,DateApproved,DateArchived,DateCreated,DateExpire,DateStateChanged,DateSubmit,Deleted,DocumentID,EffectiveDate,Inactive,InternalProcessNumber,IsJTDeptSpecific,IsTemplate,Keywords,OwnerUserID,ParentDocumentID,PDFUpdated,ReadInterval,RefNumInt,RefNumPost,RefNumPre,ReminderEmailSent,ReviewInterval,Status,TemplateID,Title,UpdateWord,UseFileForData,Version,VersionChangeSummary,ViewType from Documents {0} {1}",
                              whereClause, orderByClause);
        // DB.getDataSet receives the full statement text. The loop then reads the table named "ds"
        // from the returned DataSet, so that name has to match what getDataSet produces, or the
        // Rows access fails.
        DataSet myDS = DB.getDataSet(mySQL);
        foreach (DataRow myRow in myDS.Tables["ds"].Rows) {
            // Creates a fresh entity for each row. NULL columns are skipped, so they keep whatever
            // default the entity starts with.
            EVVOZO.Bll.DocumentsEntity myEntity = new EVVOZO.Bll.DocumentsEntity();

            if (myRow["archived"] != System.DBNull.Value) {
                // Each bool column goes through assignVar so that both bit values and 1/0 numbers
                // become a bool before the unboxing cast.
                myEntity.archived = (bool)assignVar(myRow["archived"],"bool");
            }
            
            if (myRow["checkedOutDateTime"] != System.DBNull.Value) {
                // assignVar returns null when the sentinel text matches; the (DateTime?) cast
                // accepts both null and a boxed DateTime.
                myEntity.checkedOutDateTime = (DateTime?)assignVar(myRow["checkedOutDateTime"],"DateTime?");
            }
            
            if (myRow["checkedOutType"] != System.DBNull.Value) {
                // String columns pass straight through. The (String) cast throws
                // InvalidCastException if the provider returns some other type for this column.
                myEntity.checkedOutType = (String)assignVar(myRow["checkedOutType"],"string");
            }
            
            if (myRow["checkedOutUserID"] != System.DBNull.Value) {
                // Depends on the provider returning exactly Int32 for this column, as described at
                // assignVar's default branch.
                myEntity.checkedOutUserID = (int)assignVar(myRow["checkedOutUserID"],"int");
            }
            
            if (myRow["createdByUserID"] != System.DBNull.Value) {
                myEntity.createdByUserID = (int)assignVar(myRow["createdByUserID"],"int");
            }
            
            if (myRow["currentProcessLevel"] != System.DBNull.Value) {
                myEntity.currentProcessLevel = (int)assignVar(myRow["currentProcessLevel"],"int");
            }
            
            if (myRow["dataFilename"] != System.DBNull.Value) {
                myEntity.dataFilename = (String)assignVar(myRow["dataFilename"],"string");
            }
            
            if (myRow["dataFilenameExt"] != System.DBNull.Value) {
                myEntity.dataFilenameExt = (String)assignVar(myRow["dataFilenameExt"],"string");
            }
            
            if (myRow["dataIsPopulated"] != System.DBNull.Value) {
                myEntity.dataIsPopulated = (bool)assignVar(myRow["dataIsPopulated"],"bool");
            }
            
            if (myRow["dataLength"] != System.DBNull.Value) {
                myEntity.dataLength = (String)assignVar(myRow["dataLength"],"string");
            }
            
            if (myRow["dataText"] != System.DBNull.Value) {
                myEntity.dataText = (String)assignVar(myRow["dataText"],"string");
            }
            
            if (myRow["dataType"] != System.DBNull.Value) {
                myEntity.dataType = (String)assignVar(myRow["dataType"],"string");
            }
            
            if (myRow["dateApproved"] != System.DBNull.Value) {
                myEntity.dateApproved = (DateTime?)assignVar(myRow["dateApproved"],"DateTime?");
            }
            
            if (myRow["dateArchived"] != System.DBNull.Value) {
                myEntity.dateArchived = (DateTime?)assignVar(myRow["dateArchived"],"DateTime?");
            }
            
            if (myRow["dateCreated"] != System.DBNull.Value) {
                myEntity.dateCreated = (DateTime?)assignVar(myRow["dateCreated"],"DateTime?");
            }
            
            if (myRow["dateExpire"] != System.DBNull.Value) {
                myEntity.dateExpire = (DateTime?)assignVar(myRow["dateExpire"],"DateTime?");
            }
            
            if (myRow["dateStateChanged"] != System.DBNull.Value) {
                myEntity.dateStateChanged = (DateTime?)assignVar(myRow["dateStateChanged"],"DateTime?");
            }
            
            if (myRow["dateSubmit"] != System.DBNull.Value) {
                myEntity.dateSubmit = (DateTime?)assignVar(myRow["dateSubmit"],"DateTime?");
            }
            
            if (myRow["deleted"] != System.DBNull.Value) {
                myEntity.deleted = (bool)assignVar(myRow["deleted"],"bool");
            }
            
            if (myRow["documentID"] != System.DBNull.Value) {
                myEntity.documentID = (int)assignVar(myRow["documentID"],"int");
            }
            
            if (myRow["effectiveDate"] != System.DBNull.Value) {
                myEntity.effectiveDate = (DateTime?)assignVar(myRow["effectiveDate"],"DateTime?");
            }
            
            if (myRow["inactive"] != System.DBNull.Value) {
                myEntity.inactive = (bool)assignVar(myRow["inactive"],"bool");
            }
            
            if (myRow["internalProcessNumber"] != System.DBNull.Value) {
                myEntity.internalProcessNumber = (int)assignVar(myRow["internalProcessNumber"],"int");
            }
            
            if (myRow["isJTDeptSpecific"] != System.DBNull.Value) {
                myEntity.isJTDeptSpecific = (bool)assignVar(myRow["isJTDeptSpecific"],"bool");
            }
            
            if (myRow["isTemplate"] != System.DBNull.Value) {
                myEntity.isTemplate = (bool)assignVar(myRow["isTemplate"],"bool");
            }
            
            if (myRow["keywords"] != System.DBNull.Value) {
                myEntity.keywords = (String)assignVar(myRow["keywords"],"string");
            }
            
            if (myRow["ownerUserID"] != System.DBNull.Value) {
                myEntity.ownerUserID = (int)assignVar(myRow["ownerUserID"],"int");
            }
            
            if (myRow["parentDocumentID"] != System.DBNull.Value) {
                myEntity.parentDocumentID = (int)assignVar(myRow["parentDocumentID"],"int");
            }
            
            if (myRow["pDFUpdated"] != System.DBNull.Value) {
                myEntity.pDFUpdated = (DateTime?)assignVar(myRow["pDFUpdated"],"DateTime?");
            }
            
            if (myRow["readInterval"] != System.DBNull.Value) {
                myEntity.readInterval = (int)assignVar(myRow["readInterval"],"int");
            }
            
            if (myRow["refNumInt"] != System.DBNull.Value) {
                myEntity.refNumInt = (int)assignVar(myRow["refNumInt"],"int");
            }
            
            if (myRow["refNumPost"] != System.DBNull.Value) {
                myEntity.refNumPost = (String)assignVar(myRow["refNumPost"],"string");
            }
            
            if (myRow["refNumPre"] != System.DBNull.Value) {
                myEntity.refNumPre = (String)assignVar(myRow["refNumPre"],"string");
            }
            
            if (myRow["reminderEmailSent"] != System.DBNull.Value) {
                myEntity.reminderEmailSent = (DateTime?)assignVar(myRow["reminderEmailSent"],"DateTime?");
            }
            
            if (myRow["reviewInterval"] != System.DBNull.Value) {
                myEntity.reviewInterval = (int)assignVar(myRow["reviewInterval"],"int");
            }
            
            if (myRow["status"] != System.DBNull.Value) {
                myEntity.status = (String)assignVar(myRow["status"],"string");
            }
            
            if (myRow["templateID"] != System.DBNull.Value) {
                myEntity.templateID = (int)assignVar(myRow["templateID"],"int");
            }
            
            if (myRow["title"] != System.DBNull.Value) {
                myEntity.title = (String)assignVar(myRow["title"],"string");
            }
            
            if (myRow["updateWord"] != System.DBNull.Value) {
                myEntity.updateWord = (bool)assignVar(myRow["updateWord"],"bool");
            }
            
            if (myRow["useFileForData"] != System.DBNull.Value) {
                myEntity.useFileForData = (bool)assignVar(myRow["useFileForData"],"bool");
            }
            
            if (myRow["version"] != System.DBNull.Value) {
                myEntity.version = (int)assignVar(myRow["version"],"int");
            }
            
            if (myRow["versionChangeSummary"] != System.DBNull.Value) {
                myEntity.versionChangeSummary = (String)assignVar(myRow["versionChangeSummary"],"string");
            }
            
            if (myRow["viewType"] != System.DBNull.Value) {
                myEntity.viewType = (String)assignVar(myRow["viewType"],"string");
            }

            // add our entity to our arrayList
            collectionItems.Add(myEntity);
        }
    }


    /// <summary>
    /// Returns the live list, not a copy. Items a caller adds or removes change what later readers
    /// of this instance see, and a later loadData keeps appending to the same list the caller
    /// holds.
    /// </summary>
    public ArrayList getArrayList() {
        return collectionItems;
    }


//Loads data from a query for "In"
    private String _securitySQL;
    /// <summary>
    /// Holds a SQL fragment that the three-argument loadData places inside "documentID in (...)".
    /// It must be a comma-separated list of IDs or a select returning one column of document IDs.
    /// Set it before calling with includeSecuritySQL true; an empty string is allowed and adds no
    /// condition.
    /// </summary>
    public String securitySQL {
      get { return _securitySQL; } set { _securitySQL = value; }   
    }

    private String _filterSQL;
    /// <summary>
    /// Holds a raw SQL condition, for example status='Open', that the three-argument loadData
    /// inserts unescaped as one more and-joined term. It must be set before calling with
    /// includeFilterSQL true.
    /// </summary>
    public String filterSQL {
      get { return _filterSQL; } set { _filterSQL = value; }   
    }

    /// <summary>
    /// Same by-example load as above, with two optional raw fragments placed ahead of the property
    /// conditions. orderByClause goes into the statement exactly as given, so, unlike orderByField
    /// above, it must carry its own "order by" keyword, or be empty for no sorting.
    /// </summary>
    public void loadData(bool includeSecuritySQL,
                         bool includeFilterSQL, 
                         string orderByClause) {
        String whereClause = "";

        // Terms land in the text in this order: security fragment, filter fragment, then property
        // conditions. All of them are joined with "and", so a row must satisfy every one.
        if (includeSecuritySQL) {
          // Null means securitySQL was never assigned. Asking for it anyway fails here with a
          // plain Exception, before any SQL is sent.
          if (_securitySQL == null) {
            throw(new System.Exception("Must use set securitySQL when includeSecuritySQL is true."));
          }
          // An empty string skips the term entirely instead of producing "documentID in ()", which
          // SQL does not accept as syntax.
          if (securitySQL != "") {
            whereClause += String.Format("documentID in ({0}) and ", securitySQL);
          }
        }

        if (includeFilterSQL) {
          if (_filterSQL == null) {
            throw(new System.Exception("Must use set filterSQL when includeFilterSQL is true."));
          }
          // The fragment goes in verbatim, with no escaping. Because AND binds tighter than OR in
          // SQL, a fragment containing "or" needs its own parentheses to stay a single term next
          // to the other conditions.
          whereClause += String.Format("{0} and ", filterSQL);
        }
        
        
        // In this overload only archived, deleted and isTemplate treat a false filter as also
        // matching NULL. The other bit columns below compare to 0 or 1 exactly, so a false filter
        // on them leaves out rows where that column is NULL.
        if(archivedChanged) {
            if(archived) {
                whereClause += "archived=1 and ";
            } else {
                whereClause += "(archived=0 or archived IS NULL) and ";
            }
        }
        
        if(checkedOutDateTimeChanged) {
            whereClause += String.Format("checkedOutDateTime='{0}' and ", checkedOutDateTime);
        }
        
        if(checkedOutTypeChanged) {
            whereClause += String.Format("checkedOutType='{0}' and ", sqlText(checkedOutType));
        }
        
        if(checkedOutUserIDChanged) {
            whereClause += String.Format("checkedOutUserID={0} and ", checkedOutUserID);
        }
        
        if(createdByUserIDChanged) {
            whereClause += String.Format("createdByUserID={0} and ", createdByUserID);
        }
        
        if(currentProcessLevelChanged) {
            whereClause += String.Format("currentProcessLevel={0} and ", currentProcessLevel);
        }
        
        if(dataFilenameChanged) {
            whereClause += String.Format("dataFilename='{0}' and ", sqlText(dataFilename));
        }
        
        if(dataFilenameExtChanged) {
            whereClause += String.Format("dataFilenameExt='{0}' and ", sqlText(dataFilenameExt));
        }
        
        if(dataIsPopulatedChanged) {
            // Exact comparison: dataIsPopulated=false produces "dataIsPopulated=0 and ", and rows
            // holding NULL in that column do not match.
            whereClause += String.Format("dataIsPopulated={0} and ", Convert.ToInt32(dataIsPopulated));
        }
        
        if(dataLengthChanged) {
            whereClause += String.Format("dataLength='{0}' and ", sqlText(dataLength));
        }
        
        if(dataTextChanged) {
            whereClause += String.Format("dataText='{0}' and ", sqlText(dataText));
        }
        
        if(dataTypeChanged) {
            whereClause += String.Format("dataType='{0}' and ", sqlText(dataType));
        }
        
        if(dateApprovedChanged) {
            whereClause += String.Format("dateApproved='{0}' and ", dateApproved);
        }
        
        if(dateArchivedChanged) {
            whereClause += String.Format("dateArchived='{0}' and ", dateArchived);
        }
        
        if(dateCreatedChanged) {
            whereClause += String.Format("dateCreated='{0}' and ", dateCreated);
        }
        
        if(dateExpireChanged) {
            whereClause += String.Format("dateExpire='{0}' and ", dateExpire);
        }
        
        if(dateStateChangedChanged) {
            whereClause += String.Format("dateStateChanged='{0}' and ", dateStateChanged);
        }
        
        if(dateSubmitChanged) {
            whereClause += String.Format("dateSubmit='{0}' and ", dateSubmit);
        }
        
        if(deletedChanged) {
            if(deleted) {
                whereClause += "deleted=1 and ";
            } else {
                whereClause += "(deleted=0 or deleted IS NULL) and ";
            }
        }
        
        if(documentIDChanged) {
            whereClause += String.Format("documentID={0} and ", documentID);
        }
        
        if(effectiveDateChanged) {
            whereClause += String.Format("effectiveDate='{0}' and ", effectiveDate);
        }
        
        if(inactiveChanged) {
            // Same exact 0/1 rule: inactive=false returns only rows that store 0, so rows with
            // NULL are excluded.
            whereClause += String.Format("inactive={0} and ", Convert.ToInt32(inactive));
        }
        
        if(internalProcessNumberChanged) {
            whereClause += String.Format("internalProcessNumber={0} and ", internalProcessNumber);
        }
        
        if(isJTDeptSpecificChanged) {
            whereClause += String.Format("isJTDeptSpecific={0} and ", Convert.ToInt32(isJTDeptSpecific));
        }
        
        if(isTemplateChanged) {
            // Written as literal 1/0 text, which gives the same condition as the Convert.ToInt32
            // form in the first overload.
            if(isTemplate) {
                whereClause += "isTemplate=1 and ";
            } else {
                whereClause += "(isTemplate=0 or isTemplate IS NULL) and ";
            }
        }
        
        if(keywordsChanged) {
            whereClause += String.Format("keywords='{0}' and ", sqlText(keywords));
        }
        
        if(ownerUserIDChanged) {
            whereClause += String.Format("ownerUserID={0} and ", ownerUserID);
        }
        
        if(parentDocumentIDChanged) {
            whereClause += String.Format("parentDocumentID={0} and ", parentDocumentID);
        }
        
        if(pDFUpdatedChanged) {
            whereClause += String.Format("pDFUpdated='{0}' and ", pDFUpdated);
        }
        
        if(readIntervalChanged) {
            whereClause += String.Format("readInterval={0} and ", readInterval);
        }
        
        if(refNumIntChanged) {
            whereClause += String.Format("refNumInt={0} and ", refNumInt);
        }
        
        if(refNumPostChanged) {
            whereClause += String.Format("refNumPost='{0}' and ", sqlText(refNumPost));
        }
        
        if(refNumPreChanged) {
            whereClause += String.Format("refNumPre='{0}' and ", sqlText(refNumPre));
        }
        
        if(reminderEmailSentChanged) {
            whereClause += String.Format("reminderEmailSent='{0}' and ", reminderEmailSent);
        }
        
        if(reviewIntervalChanged) {
            whereClause += String.Format("reviewInterval={0} and ", reviewInterval);
        }
        
        if(statusChanged) {
            whereClause += String.Format("status='{0}' and ", sqlText(status));
        }
        
        if(templateIDChanged) {
            whereClause += String.Format("templateID={0} and ", templateID);
        }
        
        if(titleChanged) {
            whereClause += String.Format("title='{0}' and ", sqlText(title));
        }
        
        // updateWord and useFileForData are exact 0/1 matches here, so setting updateWord=false
        // returns only rows that store 0.
        if(updateWordChanged) {
            whereClause += String.Format("updateWord={0} and ", Convert.ToInt32(updateWord));
        }
        
        if(useFileForDataChanged) {
            whereClause += String.Format("useFileForData={0} and ", Convert.ToInt32(useFileForData));
        }
        
        if(versionChanged) {
            whereClause += String.Format("version={0} and ", version);
        }
        
        if(versionChangeSummaryChanged) {
            whereClause += String.Format("versionChangeSummary='{0}' and ", sqlText(versionChangeSummary));
        }
        
        if(viewTypeChanged) {
            whereClause += String.Format("viewType='{0}' and ", sqlText(viewType));
        }
                
        // Same trimming as in the first overload. With securitySQL "1,2" and no other term,
        // "documentID in (1,2) and " becomes " where documentID in (1,2) ".
        if (whereClause.Length > 4) {
          whereClause = " where " + whereClause.Substring(0, whereClause.Length - 4);
        }
        
        // This select list leaves out Archived, and the row loop reads no archived column.
        // Entities from this overload therefore keep the entity's default archived value, even
        // though archived can still be used as a filter.
        String mySQL = String.Format(
                    "select CheckedOutDateTime,CheckedOutType,CheckedOutUserID,CreatedByUserID,CurrentProcessLevel,DataFilename,DataFilenameExt,DataIsPopulated,DataLength,DataText,DataType,DateApproved,DateArchived,DateCreated,DateExpire,DateStateChanged,DateSubmit,Deleted,DocumentID,EffectiveDate,Inactive,InternalProcessNumber, IsJTDeptSpecific,IsTemplate,Keywords,OwnerUserID,ParentDocumentID,PDFUpdated,ReadInterval,RefNumInt,RefNumPost,RefNumPre,ReminderEmailSent,ReviewInterval,Status,TemplateID,Title,UpdateWord,UseFileForData,Version,VersionChangeSummary,ViewType from Documents {0} {1}",
                              whereClause, orderByClause);
        DataSet myDS = DB.getDataSet(mySQL);
        // Row mapping matches the first overload column for column, minus archived. Reading
        // myRow["archived"] here would throw, because that column is not in the result.
        foreach (DataRow myRow in myDS.Tables["ds"].Rows) {
            EVVOZO.Bll.DocumentsEntity myEntity = new EVVOZO.Bll.DocumentsEntity();

            // Null-checked like every column below, so a NULL leaves the entity property
            // untouched.
            if (myRow["checkedOutDateTime"] != System.DBNull.Value) {
                myEntity.checkedOutDateTime = (DateTime?)assignVar(myRow["checkedOutDateTime"],"DateTime?");
            }
            
            if (myRow["checkedOutType"] != System.DBNull.Value) {
                myEntity.checkedOutType = (String)assignVar(myRow["checkedOutType"],"string");
            }
            
            if (myRow["checkedOutUserID"] != System.DBNull.Value) {
                myEntity.checkedOutUserID = (int)assignVar(myRow["checkedOutUserID"],"int");
            }
            
            if (myRow["createdByUserID"] != System.DBNull.Value) {
                myEntity.createdByUserID = (int)assignVar(myRow["createdByUserID"],"int");
            }
            
            if (myRow["currentProcessLevel"] != System.DBNull.Value) {
                myEntity.currentProcessLevel = (int)assignVar(myRow["currentProcessLevel"],"int");
            }
            
            if (myRow["dataFilename"] != System.DBNull.Value) {
                myEntity.dataFilename = (String)assignVar(myRow["dataFilename"],"string");
            }
            
            if (myRow["dataFilenameExt"] != System.DBNull.Value) {
                myEntity.dataFilenameExt = (String)assignVar(myRow["dataFilenameExt"],"string");
            }
            
            if (myRow["dataIsPopulated"] != System.DBNull.Value) {
                // Bit values go through the same assignVar "bool" rule, so "True" or "1" become
                // true and every other value becomes false.
                myEntity.dataIsPopulated = (bool)assignVar(myRow["dataIsPopulated"],"bool");
            }
            
            if (myRow["dataLength"] != System.DBNull.Value) {
                myEntity.dataLength = (String)assignVar(myRow["dataLength"],"string");
            }
            
            if (myRow["dataText"] != System.DBNull.Value) {
                myEntity.dataText = (String)assignVar(myRow["dataText"],"string");
            }
            
            if (myRow["dataType"] != System.DBNull.Value) {
                myEntity.dataType = (String)assignVar(myRow["dataType"],"string");
            }
            
            if (myRow["dateApproved"] != System.DBNull.Value) {
                myEntity.dateApproved = (DateTime?)assignVar(myRow["dateApproved"],"DateTime?");
            }
            
            if (myRow["dateArchived"] != System.DBNull.Value) {
                myEntity.dateArchived = (DateTime?)assignVar(myRow["dateArchived"],"DateTime?");
            }
            
            if (myRow["dateCreated"] != System.DBNull.Value) {
                myEntity.dateCreated = (DateTime?)assignVar(myRow["dateCreated"],"DateTime?");
            }
            
            if (myRow["dateExpire"] != System.DBNull.Value) {
                myEntity.dateExpire = (DateTime?)assignVar(myRow["dateExpire"],"DateTime?");
            }
            
            if (myRow["dateStateChanged"] != System.DBNull.Value) {
                myEntity.dateStateChanged = (DateTime?)assignVar(myRow["dateStateChanged"],"DateTime?");
            }
            
            if (myRow["dateSubmit"] != System.DBNull.Value) {
                myEntity.dateSubmit = (DateTime?)assignVar(myRow["dateSubmit"],"DateTime?");
            }
            
            if (myRow["deleted"] != System.DBNull.Value) {
                myEntity.deleted = (bool)assignVar(myRow["deleted"],"bool");
            }
            
            if (myRow["documentID"] != System.DBNull.Value) {
                myEntity.documentID = (int)assignVar(myRow["documentID"],"int");
            }
            
            if (myRow["effectiveDate"] != System.DBNull.Value) {
                myEntity.effectiveDate = (DateTime?)assignVar(myRow["effectiveDate"],"DateTime?");
            }
            
            if (myRow["inactive"] != System.DBNull.Value) {
                myEntity.inactive = (bool)assignVar(myRow["inactive"],"bool");
            }
            
            if (myRow["internalProcessNumber"] != System.DBNull.Value) {
                myEntity.internalProcessNumber = (int)assignVar(myRow["internalProcessNumber"],"int");
            }
            
            if (myRow["isJTDeptSpecific"] != System.DBNull.Value) {
                myEntity.isJTDeptSpecific = (bool)assignVar(myRow["isJTDeptSpecific"],"bool");
            }
            
            if (myRow["isTemplate"] != System.DBNull.Value) {
                myEntity.isTemplate = (bool)assignVar(myRow["isTemplate"],"bool");
            }
            
            if (myRow["keywords"] != System.DBNull.Value) {
                myEntity.keywords = (String)assignVar(myRow["keywords"],"string");
            }
            
            if (myRow["ownerUserID"] != System.DBNull.Value) {
                myEntity.ownerUserID = (int)assignVar(myRow["ownerUserID"],"int");
            }
            
            if (myRow["parentDocumentID"] != System.DBNull.Value) {
                myEntity.parentDocumentID = (int)assignVar(myRow["parentDocumentID"],"int");
            }
            
            if (myRow["pDFUpdated"] != System.DBNull.Value) {
                myEntity.pDFUpdated = (DateTime?)assignVar(myRow["pDFUpdated"],"DateTime?");
            }
            
            if (myRow["readInterval"] != System.DBNull.Value) {
                myEntity.readInterval = (int)assignVar(myRow["readInterval"],"int");
            }
            
            if (myRow["refNumInt"] != System.DBNull.Value) {
                myEntity.refNumInt = (int)assignVar(myRow["refNumInt"],"int");
            }
            
            if (myRow["refNumPost"] != System.DBNull.Value) {
                myEntity.refNumPost = (String)assignVar(myRow["refNumPost"],"string");
            }
            
            if (myRow["refNumPre"] != System.DBNull.Value) {
                myEntity.refNumPre = (String)assignVar(myRow["refNumPre"],"string");
            }
            
            if (myRow["reminderEmailSent"] != System.DBNull.Value) {
                myEntity.reminderEmailSent = (DateTime?)assignVar(myRow["reminderEmailSent"],"DateTime?");
            }
            
            if (myRow["reviewInterval"] != System.DBNull.Value) {
                myEntity.reviewInterval = (int)assignVar(myRow["reviewInterval"],"int");
            }
            
            if (myRow["status"] != System.DBNull.Value) {
                myEntity.status = (String)assignVar(myRow["status"],"string");
            }
            
            if (myRow["templateID"] != System.DBNull.Value) {
                myEntity.templateID = (int)assignVar(myRow["templateID"],"int");
            }
            
            if (myRow["title"] != System.DBNull.Value) {
                myEntity.title = (String)assignVar(myRow["title"],"string");
            }
            
            if (myRow["updateWord"] != System.DBNull.Value) {
                myEntity.updateWord = (bool)assignVar(myRow["updateWord"],"bool");
            }
            
            if (myRow["useFileForData"] != System.DBNull.Value) {
                myEntity.useFileForData = (bool)assignVar(myRow["useFileForData"],"bool");
            }
            
            if (myRow["version"] != System.DBNull.Value) {
                myEntity.version = (int)assignVar(myRow["version"],"int");
            }
            
            if (myRow["versionChangeSummary"] != System.DBNull.Value) {
                myEntity.versionChangeSummary = (String)assignVar(myRow["versionChangeSummary"],"string");
            }
            
            if (myRow["viewType"] != System.DBNull.Value) {
                // This is the last mapped column. After it the entity is appended, so
                // collectionItems grows by exactly one entry per returned row.
                myEntity.viewType = (String)assignVar(myRow["viewType"],"string");
            }

            // add our entity to our arrayList
            collectionItems.Add(myEntity);
        }
    }
 }
 }
