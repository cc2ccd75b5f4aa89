/*
 * Loads one joined Log and Documents record by example. Callers set properties on a new instance,
 * and each setter writes into an owned LogEntity or DocumentsEntity and also raises a matching
 * flag. loadData turns every raised flag into an equality condition and runs a select over Log
 * inner-joined to Documents on Log.DocumentID1 = Documents.DocumentID. It then copies the first
 * returned row back into the same two entities through assignVar. Getters read straight from those
 * entities, and since no flag is ever cleared, every property set on an instance stays in the
 * filter for every later load on it.
 */
using System;
using System.Web;
using System.Data;

namespace EVVOZO.Dal
{
    /// <summary>
    /// Pairs one Log entity and one Documents entity with a flag per column. Each public property
    /// is named Table_column and matches exactly one column alias in loadData's select list, which
    /// is how the fetched row is read back into the right field.
    /// </summary>
    public class Log_Documents_DocumentID1
    {
        /// <summary>
        /// Flags for the Log columns start false and are raised only by the matching property
        /// setters. loadData adds one where condition for each flag that is true. Nothing in this
        /// class lowers a flag again, so a new instance is the only way to start a search with no
        /// filters.
        /// </summary>
        private bool Log_actionChanged = false;
        private bool Log_assnTypeChanged = false;
        private bool Log_documentID1Changed = false;
        private bool Log_documentID2Changed = false;
        private bool Log_doneByUserIDChanged = false;
        private bool Log_groupID1Changed = false;
        private bool Log_groupID2Changed = false;
        private bool Log_logIDChanged = false;
        private bool Log_occuredDateTimeChanged = false;
        private bool Log_relationshipChanged = false;
        private bool Log_textValueChanged = false;
        private bool Log_userID1Changed = false;
        private bool Log_userID2Changed = false;
        /// <summary>
        /// Same flag scheme for the Documents columns. Boolean columns among these produce a
        /// condition that also accepts NULL when the requested value is false; see the boolean
        /// branches in loadData.
        /// </summary>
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
        /// Created in the constructor and never reassigned, so the getters and setters can use it
        /// without a null check. loadData writes fetched values into this field, and getLogObject
        /// returns it.
        /// </summary>
        private EVVOZO.Bll.LogEntity _Log = null;
        /// <summary>
        /// Holds the Documents half of the joined row. The Documents_ properties read and write it,
        /// loadData fills it from the first result row, and getDocumentsObject returns it.
        /// </summary>
        private EVVOZO.Bll.DocumentsEntity _Documents = null;

        /// <summary>
        /// Setting a property both stores the value and marks the column as a filter, while reading
        /// never touches the flag. Text columns like this one are passed through DB.fixQuotes when
        /// the where clause is built; int columns are formatted in directly.
        /// </summary>
        public string Log_action
        {
            get
            {
                return _Log.action;
            }
            set
            {
                _Log.action = value;
                Log_actionChanged = true;
            }
        }
        /// <summary>
        /// Setting this to null still raises the flag, so the null value is what reaches
        /// DB.fixQuotes when loadData builds the condition for Log.assnType.
        /// </summary>
        public string Log_assnType
        {
            get
            {
                return _Log.assnType;
            }
            set
            {
                _Log.assnType = value;
                Log_assnTypeChanged = true;
            }
        }
        /// <summary>
        /// The join condition compares this column with Documents.DocumentID. Filtering on it
        /// therefore narrows the same rows as filtering on Documents_documentID, because every
        /// returned row has the two values equal.
        /// </summary>
        public int Log_documentID1
        {
            get
            {
                return _Log.documentID1;
            }
            set
            {
                _Log.documentID1 = value;
                Log_documentID1Changed = true;
            }
        }
        public int Log_documentID2
        {
            get
            {
                return _Log.documentID2;
            }
            set
            {
                _Log.documentID2 = value;
                Log_documentID2Changed = true;
            }
        }
        /// <summary>
        /// Int columns are put into the clause as their plain string form, e.g. 42 gives
        /// Log.doneByUserID=42. On load, the raw value must unbox as a 32-bit int for the cast in
        /// loadData to succeed.
        /// </summary>
        public int Log_doneByUserID
        {
            get
            {
                return _Log.doneByUserID;
            }
            set
            {
                _Log.doneByUserID = value;
                Log_doneByUserIDChanged = true;
            }
        }
        public int Log_groupID1
        {
            get
            {
                return _Log.groupID1;
            }
            set
            {
                _Log.groupID1 = value;
                Log_groupID1Changed = true;
            }
        }
        public int Log_groupID2
        {
            get
            {
                return _Log.groupID2;
            }
            set
            {
                _Log.groupID2 = value;
                Log_groupID2Changed = true;
            }
        }
        /// <summary>
        /// Example: a new instance with only Log_logID = 5 set produces the clause text Log.logID=5
        /// followed by " and ". loadData trims that text, so the query ends in " where Log.logID=5
        /// ".
        /// </summary>
        public int Log_logID
        {
            get
            {
                return _Log.logID;
            }
            set
            {
                _Log.logID = value;
                Log_logIDChanged = true;
            }
        }
        /// <summary>
        /// Nullable date. As a filter it is cast to object, passed through DB.fixQuotes and
        /// compared with =, so it matches only an equal stored value. On load it goes through
        /// assignVar, which maps one exact text form to null and parses any other.
        /// </summary>
        public DateTime? Log_occuredDateTime
        {
            get
            {
                return _Log.occuredDateTime;
            }
            set
            {
                _Log.occuredDateTime = value;
                Log_occuredDateTimeChanged = true;
            }
        }
        public string Log_relationship
        {
            get
            {
                return _Log.relationship;
            }
            set
            {
                _Log.relationship = value;
                Log_relationshipChanged = true;
            }
        }
        public string Log_textValue
        {
            get
            {
                return _Log.textValue;
            }
            set
            {
                _Log.textValue = value;
                Log_textValueChanged = true;
            }
        }
        /// <summary>
        /// Assigning 0 here is a real filter for userID1=0, not a way to drop the condition,
        /// because once the flag is raised it stays raised.
        /// </summary>
        public int Log_userID1
        {
            get
            {
                return _Log.userID1;
            }
            set
            {
                _Log.userID1 = value;
                Log_userID1Changed = true;
            }
        }
        public int Log_userID2
        {
            get
            {
                return _Log.userID2;
            }
            set
            {
                _Log.userID2 = value;
                Log_userID2Changed = true;
            }
        }
        /// <summary>
        /// Boolean filter. Setting false matches rows where archived is 0 or NULL, and setting true
        /// matches only 1, since Convert.ToInt32 maps false to 0 and true to 1.
        /// </summary>
        public bool Documents_archived
        {
            get
            {
                return _Documents.archived;
            }
            set
            {
                _Documents.archived = value;
                Documents_archivedChanged = true;
            }
        }
        /// <summary>
        /// Assigning any value here, null included, adds an equality test on
        /// Documents.checkedOutDateTime to every later loadData call on this instance.
        /// </summary>
        public DateTime? Documents_checkedOutDateTime
        {
            get
            {
                return _Documents.checkedOutDateTime;
            }
            set
            {
                _Documents.checkedOutDateTime = value;
                Documents_checkedOutDateTimeChanged = true;
            }
        }
        public string Documents_checkedOutType
        {
            get
            {
                return _Documents.checkedOutType;
            }
            set
            {
                _Documents.checkedOutType = value;
                Documents_checkedOutTypeChanged = true;
            }
        }
        /// <summary>
        /// Int filter, written into the clause as a bare number. On load, a NULL in this column
        /// leaves whatever value the entity already held rather than resetting it.
        /// </summary>
        public int Documents_checkedOutUserID
        {
            get
            {
                return _Documents.checkedOutUserID;
            }
            set
            {
                _Documents.checkedOutUserID = value;
                Documents_checkedOutUserIDChanged = true;
            }
        }
        public int Documents_createdByUserID
        {
            get
            {
                return _Documents.createdByUserID;
            }
            set
            {
                _Documents.createdByUserID = value;
                Documents_createdByUserIDChanged = true;
            }
        }
        public int Documents_currentProcessLevel
        {
            get
            {
                return _Documents.currentProcessLevel;
            }
            set
            {
                _Documents.currentProcessLevel = value;
                Documents_currentProcessLevelChanged = true;
            }
        }
        public string Documents_dataFilename
        {
            get
            {
                return _Documents.dataFilename;
            }
            set
            {
                _Documents.dataFilename = value;
                Documents_dataFilenameChanged = true;
            }
        }
        public string Documents_dataFilenameExt
        {
            get
            {
                return _Documents.dataFilenameExt;
            }
            set
            {
                _Documents.dataFilenameExt = value;
                Documents_dataFilenameExtChanged = true;
            }
        }
        public bool Documents_dataIsPopulated
        {
            get
            {
                return _Documents.dataIsPopulated;
            }
            set
            {
                _Documents.dataIsPopulated = value;
                Documents_dataIsPopulatedChanged = true;
            }
        }
        /// <summary>
        /// Held as a string rather than a number, so as a filter it goes through DB.fixQuotes like
        /// the other text columns. On load the raw value is cast to String, and a value that
        /// arrives as anything other than text makes that cast throw InvalidCastException.
        /// </summary>
        public string Documents_dataLength
        {
            get
            {
                return _Documents.dataLength;
            }
            set
            {
                _Documents.dataLength = value;
                Documents_dataLengthChanged = true;
            }
        }
        /// <summary>
        /// Text column compared with = in the filter, so it matches only rows whose stored text is
        /// equal to the whole assigned value.
        /// </summary>
        public string Documents_dataText
        {
            get
            {
                return _Documents.dataText;
            }
            set
            {
                _Documents.dataText = value;
                Documents_dataTextChanged = true;
            }
        }
        public string Documents_dataType
        {
            get
            {
                return _Documents.dataType;
            }
            set
            {
                _Documents.dataType = value;
                Documents_dataTypeChanged = true;
            }
        }
        public DateTime? Documents_dateApproved
        {
            get
            {
                return _Documents.dateApproved;
            }
            set
            {
                _Documents.dateApproved = value;
                Documents_dateApprovedChanged = true;
            }
        }
        public DateTime? Documents_dateArchived
        {
            get
            {
                return _Documents.dateArchived;
            }
            set
            {
                _Documents.dateArchived = value;
                Documents_dateArchivedChanged = true;
            }
        }
        /// <summary>
        /// Matches with = against the stored value. A date taken from an earlier load went through
        /// assignVar's ToString and Parse round trip, so it holds only what the general DateTime
        /// format prints, which has no fractional seconds.
        /// </summary>
        public DateTime? Documents_dateCreated
        {
            get
            {
                return _Documents.dateCreated;
            }
            set
            {
                _Documents.dateCreated = value;
                Documents_dateCreatedChanged = true;
            }
        }
        public DateTime? Documents_dateExpire
        {
            get
            {
                return _Documents.dateExpire;
            }
            set
            {
                _Documents.dateExpire = value;
                Documents_dateExpireChanged = true;
            }
        }
        public DateTime? Documents_dateStateChanged
        {
            get
            {
                return _Documents.dateStateChanged;
            }
            set
            {
                _Documents.dateStateChanged = value;
                Documents_dateStateChangedChanged = true;
            }
        }
        public DateTime? Documents_dateSubmit
        {
            get
            {
                return _Documents.dateSubmit;
            }
            set
            {
                _Documents.dateSubmit = value;
                Documents_dateSubmitChanged = true;
            }
        }
        /// <summary>
        /// Setting false keeps rows whose deleted column is 0 or NULL; setting true keeps only rows
        /// where it is 1.
        /// </summary>
        public bool Documents_deleted
        {
            get
            {
                return _Documents.deleted;
            }
            set
            {
                _Documents.deleted = value;
                Documents_deletedChanged = true;
            }
        }
        /// <summary>
        /// Setting this adds Documents.documentID={value} to the filter. Because of the inner join,
        /// it also fixes Log.DocumentID1 on every returned row.
        /// </summary>
        public int Documents_documentID
        {
            get
            {
                return _Documents.documentID;
            }
            set
            {
                _Documents.documentID = value;
                Documents_documentIDChanged = true;
            }
        }
        public DateTime? Documents_effectiveDate
        {
            get
            {
                return _Documents.effectiveDate;
            }
            set
            {
                _Documents.effectiveDate = value;
                Documents_effectiveDateChanged = true;
            }
        }
        public bool Documents_inactive
        {
            get
            {
                return _Documents.inactive;
            }
            set
            {
                _Documents.inactive = value;
                Documents_inactiveChanged = true;
            }
        }
        public int Documents_internalProcessNumber
        {
            get
            {
                return _Documents.internalProcessNumber;
            }
            set
            {
                _Documents.internalProcessNumber = value;
                Documents_internalProcessNumberChanged = true;
            }
        }
        /// <summary>
        /// Boolean filter with the same false-or-NULL rule as the other Documents flags of type
        /// bool.
        /// </summary>
        public bool Documents_isJTDeptSpecific
        {
            get
            {
                return _Documents.isJTDeptSpecific;
            }
            set
            {
                _Documents.isJTDeptSpecific = value;
                Documents_isJTDeptSpecificChanged = true;
            }
        }
        /// <summary>
        /// Setting true adds Documents.isTemplate=1. Setting false adds a condition that also
        /// accepts NULL, so rows with no stored value count as false.
        /// </summary>
        public bool Documents_isTemplate
        {
            get
            {
                return _Documents.isTemplate;
            }
            set
            {
                _Documents.isTemplate = value;
                Documents_isTemplateChanged = true;
            }
        }
        public string Documents_keywords
        {
            get
            {
                return _Documents.keywords;
            }
            set
            {
                _Documents.keywords = value;
                Documents_keywordsChanged = true;
            }
        }
        public int Documents_ownerUserID
        {
            get
            {
                return _Documents.ownerUserID;
            }
            set
            {
                _Documents.ownerUserID = value;
                Documents_ownerUserIDChanged = true;
            }
        }
        public int Documents_parentDocumentID
        {
            get
            {
                return _Documents.parentDocumentID;
            }
            set
            {
                _Documents.parentDocumentID = value;
                Documents_parentDocumentIDChanged = true;
            }
        }
        /// <summary>
        /// Nullable date, used as a filter through the object overload of DB.fixQuotes. It is
        /// loaded back through assignVar's "DateTime?" branch.
        /// </summary>
        public DateTime? Documents_pDFUpdated
        {
            get
            {
                return _Documents.pDFUpdated;
            }
            set
            {
                _Documents.pDFUpdated = value;
                Documents_pDFUpdatedChanged = true;
            }
        }
        public int Documents_readInterval
        {
            get
            {
                return _Documents.readInterval;
            }
            set
            {
                _Documents.readInterval = value;
                Documents_readIntervalChanged = true;
            }
        }
        /// <summary>
        /// Int filter written as a bare number; the related refNumPre and refNumPost columns are
        /// separate text properties with their own flags.
        /// </summary>
        public int Documents_refNumInt
        {
            get
            {
                return _Documents.refNumInt;
            }
            set
            {
                _Documents.refNumInt = value;
                Documents_refNumIntChanged = true;
            }
        }
        public string Documents_refNumPost
        {
            get
            {
                return _Documents.refNumPost;
            }
            set
            {
                _Documents.refNumPost = value;
                Documents_refNumPostChanged = true;
            }
        }
        public string Documents_refNumPre
        {
            get
            {
                return _Documents.refNumPre;
            }
            set
            {
                _Documents.refNumPre = value;
                Documents_refNumPreChanged = true;
            }
        }
        public DateTime? Documents_reminderEmailSent
        {
            get
            {
                return _Documents.reminderEmailSent;
            }
            set
            {
                _Documents.reminderEmailSent = value;
                Documents_reminderEmailSentChanged = true;
            }
        }
        public int Documents_reviewInterval
        {
            get
            {
                return _Documents.reviewInterval;
            }
            set
            {
                _Documents.reviewInterval = value;
                Documents_reviewIntervalChanged = true;
            }
        }
        /// <summary>
        /// Text filter through DB.fixQuotes. The entity value is overwritten by a load only when
        /// the fetched column is not DBNull.
        /// </summary>
        public string Documents_status
        {
            get
            {
                return _Documents.status;
            }
            set
            {
                _Documents.status = value;
                Documents_statusChanged = true;
            }
        }
        public int Documents_templateID
        {
            get
            {
                return _Documents.templateID;
            }
            set
            {
                _Documents.templateID = value;
                Documents_templateIDChanged = true;
            }
        }
        /// <summary>
        /// Compared with = against Documents.title, so partial or pattern matches are not produced
        /// by this class.
        /// </summary>
        public string Documents_title
        {
            get
            {
                return _Documents.title;
            }
            set
            {
                _Documents.title = value;
                Documents_titleChanged = true;
            }
        }
        public bool Documents_updateWord
        {
            get
            {
                return _Documents.updateWord;
            }
            set
            {
                _Documents.updateWord = value;
                Documents_updateWordChanged = true;
            }
        }
        public bool Documents_useFileForData
        {
            get
            {
                return _Documents.useFileForData;
            }
            set
            {
                _Documents.useFileForData = value;
                Documents_useFileForDataChanged = true;
            }
        }
        /// <summary>
        /// Int filter. After a load it holds the fetched row's value, or the previous value if that
        /// column came back as DBNull.
        /// </summary>
        public int Documents_version
        {
            get
            {
                return _Documents.version;
            }
            set
            {
                _Documents.version = value;
                Documents_versionChanged = true;
            }
        }
        public string Documents_versionChangeSummary
        {
            get
            {
                return _Documents.versionChangeSummary;
            }
            set
            {
                _Documents.versionChangeSummary = value;
                Documents_versionChangeSummaryChanged = true;
            }
        }
        /// <summary>
        /// Last of the Documents columns. Its condition is appended after all the others, because
        /// loadData checks the flags in declaration order, not in the order the properties were
        /// set.
        /// </summary>
        public string Documents_viewType
        {
            get
            {
                return _Documents.viewType;
            }
            set
            {
                _Documents.viewType = value;
                Documents_viewTypeChanged = true;
            }
        }

        /// <summary>
        /// Both entities are built here, so every property works immediately. Nothing is fetched
        /// until loadData runs, and until then the getters return whatever values the entity
        /// classes start with.
        /// </summary>
        public Log_Documents_DocumentID1()
        {
            _Log = new EVVOZO.Bll.LogEntity();
            _Documents = new EVVOZO.Bll.DocumentsEntity();
        }

        /// <summary>
        /// Loads with no ordering. The empty string fails the IsNullOrEmpty test in the overload,
        /// so no order by is appended and only the raised flags shape the query.
        /// </summary>
        public void loadData()
        {
            loadData("");
        }

        /// <summary>
        /// Converts one raw column value to the form its target field needs, keyed by a type name.
        /// Only "bool" and "DateTime?" are handled specially; every other name, including the "int"
        /// and "string" that loadData passes, returns the value unchanged. Callers skip DBNull
        /// before calling, and the special branches call ToString on the value.
        /// </summary>
        private Object assignVar(Object fromValue, String expectedType)
        {
            Object newValue = null;

            switch (expectedType)
            {
                case "bool":
                    // Accepts "1", or "true" in any casing because the text is lowered first, as
                    // true; every other text becomes false. For example, a boxed bool true prints
                    // as "True", which lowers to "true" and gives true, while "0", "False" or
                    // "yes" all give false.
                    if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
                        newValue = true;
                    else
                        newValue = false;
                    break;

                case "DateTime?":
                    // Only this exact text yields null. Any other text goes to DateTime.Parse,
                    // which reads it under the current culture and throws FormatException if it
                    // cannot. A value that is already a DateTime is turned into text and parsed
                    // back under that same culture.
                    if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
                        newValue = null;
                    else
                        newValue = DateTime.Parse(fromValue.ToString());
                    break;

                default:
                    // The caller's cast decides whether the value fits. (int) on a boxed value
                    // succeeds only if the column arrives as a 32-bit integer, and (String) only
                    // if it arrives as text; otherwise the cast throws InvalidCastException.
                    newValue = fromValue;
                    break;
            }

            return newValue;
        }

        /// <summary>
        /// Builds a where clause from every raised flag, runs the joined select, and copies the
        /// first result row into the two entities. orderByField is appended as given after " order
        /// by ", so it must be text the database accepts in that position, such as Log.logID.
        /// </summary>
        public void loadData(String orderByField)
        {
            // Each condition is appended with a trailing " and ", in the fixed order of the checks
            // below. The trailing text is trimmed once after the last check.
            String whereClause = "";

            // No quotes are added around the value here, so the literal placed after the = sign
            // comes entirely from what DB.fixQuotes returns.
            if (Log_actionChanged)
                whereClause += String.Format("Log.action={0} and ", DB.fixQuotes(_Log.action));
            if (Log_assnTypeChanged)
                whereClause += String.Format("Log.assnType={0} and ", DB.fixQuotes(_Log.assnType));
            // Ints go into the clause through String.Format as plain digits, e.g. documentID1 = 7
            // gives Log.documentID1=7.
            if (Log_documentID1Changed)
                whereClause += String.Format("Log.documentID1={0} and ", _Log.documentID1);
            if (Log_documentID2Changed)
                whereClause += String.Format("Log.documentID2={0} and ", _Log.documentID2);
            if (Log_doneByUserIDChanged)
                whereClause += String.Format("Log.doneByUserID={0} and ", _Log.doneByUserID);
            if (Log_groupID1Changed)
                whereClause += String.Format("Log.groupID1={0} and ", _Log.groupID1);
            if (Log_groupID2Changed)
                whereClause += String.Format("Log.groupID2={0} and ", _Log.groupID2);
            if (Log_logIDChanged)
                whereClause += String.Format("Log.logID={0} and ", _Log.logID);
            // The cast to object selects the DB.fixQuotes overload taking object for the nullable
            // date. The same pattern is used for every DateTime? column below.
            if (Log_occuredDateTimeChanged)
                whereClause += String.Format("Log.occuredDateTime={0} and ", DB.fixQuotes((object)_Log.occuredDateTime));
            if (Log_relationshipChanged)
                whereClause += String.Format("Log.relationship={0} and ", DB.fixQuotes(_Log.relationship));
            if (Log_textValueChanged)
                whereClause += String.Format("Log.textValue={0} and ", DB.fixQuotes(_Log.textValue));
            if (Log_userID1Changed)
                whereClause += String.Format("Log.userID1={0} and ", _Log.userID1);
            if (Log_userID2Changed)
                whereClause += String.Format("Log.userID2={0} and ", _Log.userID2);
            if (Documents_archivedChanged)
            {
                // For false the clause is (Documents.archived=0 or Documents.archived is null), so
                // rows with no stored value count as not archived. For true it is
                // Documents.archived=1, and NULL rows are left out.
                if (_Documents.archived == false)
                    whereClause += String.Format("(Documents.archived={0} or Documents.archived is null) and ", Convert.ToInt32(_Documents.archived));
                else
                    whereClause += String.Format("Documents.archived={0} and ", Convert.ToInt32(_Documents.archived));
            }
            if (Documents_checkedOutDateTimeChanged)
                whereClause += String.Format("Documents.checkedOutDateTime={0} and ", DB.fixQuotes((object)_Documents.checkedOutDateTime));
            if (Documents_checkedOutTypeChanged)
                whereClause += String.Format("Documents.checkedOutType={0} and ", DB.fixQuotes(_Documents.checkedOutType));
            if (Documents_checkedOutUserIDChanged)
                whereClause += String.Format("Documents.checkedOutUserID={0} and ", _Documents.checkedOutUserID);
            if (Documents_createdByUserIDChanged)
                whereClause += String.Format("Documents.createdByUserID={0} and ", _Documents.createdByUserID);
            if (Documents_currentProcessLevelChanged)
                whereClause += String.Format("Documents.currentProcessLevel={0} and ", _Documents.currentProcessLevel);
            if (Documents_dataFilenameChanged)
                whereClause += String.Format("Documents.dataFilename={0} and ", DB.fixQuotes(_Documents.dataFilename));
            if (Documents_dataFilenameExtChanged)
                whereClause += String.Format("Documents.dataFilenameExt={0} and ", DB.fixQuotes(_Documents.dataFilenameExt));
            if (Documents_dataIsPopulatedChanged)
            {
                // Same split as archived: false also admits NULL, and true requires exactly 1.
                if (_Documents.dataIsPopulated == false)
                    whereClause += String.Format("(Documents.dataIsPopulated={0} or Documents.dataIsPopulated is null) and ", Convert.ToInt32(_Documents.dataIsPopulated));
                else
                    whereClause += String.Format("Documents.dataIsPopulated={0} and ", Convert.ToInt32(_Documents.dataIsPopulated));
            }
            if (Documents_dataLengthChanged)
                whereClause += String.Format("Documents.dataLength={0} and ", DB.fixQuotes(_Documents.dataLength));
            if (Documents_dataTextChanged)
                whereClause += String.Format("Documents.dataText={0} and ", DB.fixQuotes(_Documents.dataText));
            if (Documents_dataTypeChanged)
                whereClause += String.Format("Documents.dataType={0} and ", DB.fixQuotes(_Documents.dataType));
            if (Documents_dateApprovedChanged)
                whereClause += String.Format("Documents.dateApproved={0} and ", DB.fixQuotes((object)_Documents.dateApproved));
            if (Documents_dateArchivedChanged)
                whereClause += String.Format("Documents.dateArchived={0} and ", DB.fixQuotes((object)_Documents.dateArchived));
            if (Documents_dateCreatedChanged)
                whereClause += String.Format("Documents.dateCreated={0} and ", DB.fixQuotes((object)_Documents.dateCreated));
            if (Documents_dateExpireChanged)
                whereClause += String.Format("Documents.dateExpire={0} and ", DB.fixQuotes((object)_Documents.dateExpire));
            if (Documents_dateStateChangedChanged)
                whereClause += String.Format("Documents.dateStateChanged={0} and ", DB.fixQuotes((object)_Documents.dateStateChanged));
            if (Documents_dateSubmitChanged)
                whereClause += String.Format("Documents.dateSubmit={0} and ", DB.fixQuotes((object)_Documents.dateSubmit));
            if (Documents_deletedChanged)
            {
                // Example: Documents_deleted = false yields (Documents.deleted=0 or
                // Documents.deleted is null), wrapped in parentheses so the or does not mix with
                // the surrounding and conditions.
                if (_Documents.deleted == false)
                    whereClause += String.Format("(Documents.deleted={0} or Documents.deleted is null) and ", Convert.ToInt32(_Documents.deleted));
                else
                    whereClause += String.Format("Documents.deleted={0} and ", Convert.ToInt32(_Documents.deleted));
            }
            // Equality on the document key, written as a bare number.
            if (Documents_documentIDChanged)
                whereClause += String.Format("Documents.documentID={0} and ", _Documents.documentID);
            if (Documents_effectiveDateChanged)
                whereClause += String.Format("Documents.effectiveDate={0} and ", DB.fixQuotes((object)_Documents.effectiveDate));
            if (Documents_inactiveChanged)
            {
                // The parentheses around the or are what keep the false case correct when other
                // conditions follow.
                if (_Documents.inactive == false)
                    whereClause += String.Format("(Documents.inactive={0} or Documents.inactive is null) and ", Convert.ToInt32(_Documents.inactive));
                else
                    whereClause += String.Format("Documents.inactive={0} and ", Convert.ToInt32(_Documents.inactive));
            }
            if (Documents_internalProcessNumberChanged)
                whereClause += String.Format("Documents.internalProcessNumber={0} and ", _Documents.internalProcessNumber);
            if (Documents_isJTDeptSpecificChanged)
            {
                // Boolean branch with the same false-or-NULL rule.
                if (_Documents.isJTDeptSpecific == false)
                    whereClause += String.Format("(Documents.isJTDeptSpecific={0} or Documents.isJTDeptSpecific is null) and ", Convert.ToInt32(_Documents.isJTDeptSpecific));
                else
                    whereClause += String.Format("Documents.isJTDeptSpecific={0} and ", Convert.ToInt32(_Documents.isJTDeptSpecific));
            }
            if (Documents_isTemplateChanged)
            {
                // Boolean branch with the same false-or-NULL rule.
                if (_Documents.isTemplate == false)
                    whereClause += String.Format("(Documents.isTemplate={0} or Documents.isTemplate is null) and ", Convert.ToInt32(_Documents.isTemplate));
                else
                    whereClause += String.Format("Documents.isTemplate={0} and ", Convert.ToInt32(_Documents.isTemplate));
            }
            if (Documents_keywordsChanged)
                whereClause += String.Format("Documents.keywords={0} and ", DB.fixQuotes(_Documents.keywords));
            if (Documents_ownerUserIDChanged)
                whereClause += String.Format("Documents.ownerUserID={0} and ", _Documents.ownerUserID);
            if (Documents_parentDocumentIDChanged)
                whereClause += String.Format("Documents.parentDocumentID={0} and ", _Documents.parentDocumentID);
            if (Documents_pDFUpdatedChanged)
                whereClause += String.Format("Documents.pDFUpdated={0} and ", DB.fixQuotes((object)_Documents.pDFUpdated));
            if (Documents_readIntervalChanged)
                whereClause += String.Format("Documents.readInterval={0} and ", _Documents.readInterval);
            if (Documents_refNumIntChanged)
                whereClause += String.Format("Documents.refNumInt={0} and ", _Documents.refNumInt);
            if (Documents_refNumPostChanged)
                whereClause += String.Format("Documents.refNumPost={0} and ", DB.fixQuotes(_Documents.refNumPost));
            if (Documents_refNumPreChanged)
                whereClause += String.Format("Documents.refNumPre={0} and ", DB.fixQuotes(_Documents.refNumPre));
            if (Documents_reminderEmailSentChanged)
                whereClause += String.Format("Documents.reminderEmailSent={0} and ", DB.fixQuotes((object)_Documents.reminderEmailSent));
            if (Documents_reviewIntervalChanged)
                whereClause += String.Format("Documents.reviewInterval={0} and ", _Documents.reviewInterval);
            if (Documents_statusChanged)
                whereClause += String.Format("Documents.status={0} and ", DB.fixQuotes(_Documents.status));
            if (Documents_templateIDChanged)
                whereClause += String.Format("Documents.templateID={0} and ", _Documents.templateID);
            if (Documents_titleChanged)
                whereClause += String.Format("Documents.title={0} and ", DB.fixQuotes(_Documents.title));
            if (Documents_updateWordChanged)
            {
                // Boolean branch with the same false-or-NULL rule.
                if (_Documents.updateWord == false)
                    whereClause += String.Format("(Documents.updateWord={0} or Documents.updateWord is null) and ", Convert.ToInt32(_Documents.updateWord));
                else
                    whereClause += String.Format("Documents.updateWord={0} and ", Convert.ToInt32(_Documents.updateWord));
            }
            if (Documents_useFileForDataChanged)
            {
                // Boolean branch with the same false-or-NULL rule.
                if (_Documents.useFileForData == false)
                    whereClause += String.Format("(Documents.useFileForData={0} or Documents.useFileForData is null) and ", Convert.ToInt32(_Documents.useFileForData));
                else
                    whereClause += String.Format("Documents.useFileForData={0} and ", Convert.ToInt32(_Documents.useFileForData));
            }
            if (Documents_versionChanged)
                whereClause += String.Format("Documents.version={0} and ", _Documents.version);
            if (Documents_versionChangeSummaryChanged)
                whereClause += String.Format("Documents.versionChangeSummary={0} and ", DB.fixQuotes(_Documents.versionChangeSummary));
            if (Documents_viewTypeChanged)
                whereClause += String.Format("Documents.viewType={0} and ", DB.fixQuotes(_Documents.viewType));

            // Any non-empty clause is longer than 4 characters, so this test only separates empty
            // from non-empty. Dropping the last 4 characters removes "and " and keeps a space. For
            // example, "Log.logID=5 and " (16 characters) becomes "Log.logID=5 ", and the result
            // is " where Log.logID=5 ".
            if (whereClause.Length > 4)
                whereClause = " where " + whereClause.Substring(0, whereClause.Length - 4);
            // Appended after the where part, or on its own when no flag is raised, giving text
            // like " order by Log.logID".
            if (!String.IsNullOrEmpty(orderByField))
                whereClause += " order by " + orderByField;

            // Every column is aliased as Table_column, so columns from both tables have distinct
            // names in the result and the copy step can read them by the same names the properties
            // use. The inner join drops log rows whose DocumentID1 has no matching document. The
            // prepared where and order text is the only part inserted.
            String q = String.Format("select Log.action as Log_action,Log.assnType as Log_assnType,Log.documentID1 as Log_documentID1,Log.documentID2 as Log_documentID2,Log.doneByUserID as Log_doneByUserID,Log.groupID1 as Log_groupID1,Log.groupID2 as Log_groupID2,Log.logID as Log_logID,Log.occuredDateTime as Log_occuredDateTime,Log.relationship as Log_relationship,Log.textValue as Log_textValue,Log.userID1 as Log_userID1,Log.userID2 as Log_userID2,Documents.archived as Documents_archived,Documents.checkedOutDateTime as Documents_checkedOutDateTime,Documents.checkedOutType as Documents_checkedOutType,Documents.checkedOutUserID as Documents_checkedOutUserID,Documents.createdByUserID as Documents_createdByUserID,Documents.currentProcessLevel as Documents_currentProcessLevel,Documents.dataFilename as Documents_dataFilename,Documents.dataFilenameExt as Documents_dataFilenameExt,Documents.dataIsPopulated as Documents_dataIsPopulated,Documents.dataLength as Documents_dataLength,Documents.dataText as Documents_dataText,Documents.dataType as Documents_dataType,Documents.dateApproved as Documents_dateApproved,Documents.dateArchived as Documents_dateArchived,Documents.dateCreated as Documents_dateCreated,Documents.dateExpire as Documents_dateExpire,Documents.dateStateChanged as Documents_dateStateChanged,Documents.dateSubmit as Documents_dateSubmit,Documents.deleted as Documents_deleted,Documents.documentID as Documents_documentID,Documents.effectiveDate as Documents_effectiveDate,Documents.inactive as Documents_inactive,Documents.internalProcessNumber as Documents_internalProcessNumber,Documents.isJTDeptSpecific as Documents_isJTDeptSpecific,Documents.isTemplate as Documents_isTemplate,Documents.keywords as Documents_keywords,Documents.ownerUserID as Documents_ownerUserID,Documents.parentDocumentID as Documents_parentDocumentID,Documents.pDFUpdated as Documents_pDFUpdated,Documents.readInterval as Documents_readInterval,Documents.refNumInt as Documents_refNumInt,Documents.refNumPost as Documents_refNumPost,Documents.refNumPre as Documents_refNumPre,Documents.reminderEmailSent as Documents_reminderEmailSent,Documents.reviewInterval as Documents_reviewInterval,Documents.status as Documents_status,Documents.templateID as Documents_templateID,Documents.title as Documents_title,Documents.updateWord as Documents_updateWord,Documents.useFileForData as Documents_useFileForData,Documents.version as Documents_version,Documents.versionChangeSummary as Documents_versionChangeSummary,Documents.viewType as Documents_viewType from Log inner join Documents on Log.DocumentID1 = Documents.DocumentID {0}", whereClause);
            // The code below expects the returned DataSet to contain a table named "ds". If that
            // table were absent, the indexer would return null and the next line would throw.
            DataSet myData = DB.getDataSet(q);

            // Only the first row is used, and any further matches are ignored; without
            // orderByField the query does not fix which row comes first. With zero rows nothing is
            // copied, and the properties still show the values that were set as filters.
            if (myData.Tables["ds"].Rows.Count > 0)
            {
                // A column is copied only when it is not DBNull, so a NULL leaves the field's
                // earlier value in place rather than clearing it. Values are written straight into
                // the entity fields, not through the properties, so loading never raises a flag or
                // adds to the next query's filter.
                if (myData.Tables["ds"].Rows[0]["Log_action"] != DBNull.Value)
                    _Log.action = (String)assignVar(myData.Tables["ds"].Rows[0]["Log_action"], "string");
                if (myData.Tables["ds"].Rows[0]["Log_assnType"] != DBNull.Value)
                    _Log.assnType = (String)assignVar(myData.Tables["ds"].Rows[0]["Log_assnType"], "string");
                // The "int" name falls through to assignVar's default branch, so this relies on
                // the column arriving as a boxed Int32 for the unboxing cast.
                if (myData.Tables["ds"].Rows[0]["Log_documentID1"] != DBNull.Value)
                    _Log.documentID1 = (int)assignVar(myData.Tables["ds"].Rows[0]["Log_documentID1"], "int");
                if (myData.Tables["ds"].Rows[0]["Log_documentID2"] != DBNull.Value)
                    _Log.documentID2 = (int)assignVar(myData.Tables["ds"].Rows[0]["Log_documentID2"], "int");
                if (myData.Tables["ds"].Rows[0]["Log_doneByUserID"] != DBNull.Value)
                    _Log.doneByUserID = (int)assignVar(myData.Tables["ds"].Rows[0]["Log_doneByUserID"], "int");
                if (myData.Tables["ds"].Rows[0]["Log_groupID1"] != DBNull.Value)
                    _Log.groupID1 = (int)assignVar(myData.Tables["ds"].Rows[0]["Log_groupID1"], "int");
                if (myData.Tables["ds"].Rows[0]["Log_groupID2"] != DBNull.Value)
                    _Log.groupID2 = (int)assignVar(myData.Tables["ds"].Rows[0]["Log_groupID2"], "int");
                if (myData.Tables["ds"].Rows[0]["Log_logID"] != DBNull.Value)
                    _Log.logID = (int)assignVar(myData.Tables["ds"].Rows[0]["Log_logID"], "int");
                // Dates take the "DateTime?" branch: the exact text assignVar checks for becomes
                // null, and other text is parsed under the current culture.
                if (myData.Tables["ds"].Rows[0]["Log_occuredDateTime"] != DBNull.Value)
                    _Log.occuredDateTime = (DateTime?)assignVar(myData.Tables["ds"].Rows[0]["Log_occuredDateTime"], "DateTime?");
                if (myData.Tables["ds"].Rows[0]["Log_relationship"] != DBNull.Value)
                    _Log.relationship = (String)assignVar(myData.Tables["ds"].Rows[0]["Log_relationship"], "string");
                if (myData.Tables["ds"].Rows[0]["Log_textValue"] != DBNull.Value)
                    _Log.textValue = (String)assignVar(myData.Tables["ds"].Rows[0]["Log_textValue"], "string");
                if (myData.Tables["ds"].Rows[0]["Log_userID1"] != DBNull.Value)
                    _Log.userID1 = (int)assignVar(myData.Tables["ds"].Rows[0]["Log_userID1"], "int");
                if (myData.Tables["ds"].Rows[0]["Log_userID2"] != DBNull.Value)
                    _Log.userID2 = (int)assignVar(myData.Tables["ds"].Rows[0]["Log_userID2"], "int");
                // Bool columns go through the "1"/"true" test in assignVar, so a value that prints
                // differently, such as "-1", loads as false.
                if (myData.Tables["ds"].Rows[0]["Documents_archived"] != DBNull.Value)
                    _Documents.archived = (bool)assignVar(myData.Tables["ds"].Rows[0]["Documents_archived"], "bool");
                if (myData.Tables["ds"].Rows[0]["Documents_checkedOutDateTime"] != DBNull.Value)
                    _Documents.checkedOutDateTime = (DateTime?)assignVar(myData.Tables["ds"].Rows[0]["Documents_checkedOutDateTime"], "DateTime?");
                if (myData.Tables["ds"].Rows[0]["Documents_checkedOutType"] != DBNull.Value)
                    _Documents.checkedOutType = (String)assignVar(myData.Tables["ds"].Rows[0]["Documents_checkedOutType"], "string");
                if (myData.Tables["ds"].Rows[0]["Documents_checkedOutUserID"] != DBNull.Value)
                    _Documents.checkedOutUserID = (int)assignVar(myData.Tables["ds"].Rows[0]["Documents_checkedOutUserID"], "int");
                if (myData.Tables["ds"].Rows[0]["Documents_createdByUserID"] != DBNull.Value)
                    _Documents.createdByUserID = (int)assignVar(myData.Tables["ds"].Rows[0]["Documents_createdByUserID"], "int");
                if (myData.Tables["ds"].Rows[0]["Documents_currentProcessLevel"] != DBNull.Value)
                    _Documents.currentProcessLevel = (int)assignVar(myData.Tables["ds"].Rows[0]["Documents_currentProcessLevel"], "int");
                if (myData.Tables["ds"].Rows[0]["Documents_dataFilename"] != DBNull.Value)
                    _Documents.dataFilename = (String)assignVar(myData.Tables["ds"].Rows[0]["Documents_dataFilename"], "string");
                if (myData.Tables["ds"].Rows[0]["Documents_dataFilenameExt"] != DBNull.Value)
                    _Documents.dataFilenameExt = (String)assignVar(myData.Tables["ds"].Rows[0]["Documents_dataFilenameExt"], "string");
                if (myData.Tables["ds"].Rows[0]["Documents_dataIsPopulated"] != DBNull.Value)
                    _Documents.dataIsPopulated = (bool)assignVar(myData.Tables["ds"].Rows[0]["Documents_dataIsPopulated"], "bool");
                if (myData.Tables["ds"].Rows[0]["Documents_dataLength"] != DBNull.Value)
                    _Documents.dataLength = (String)assignVar(myData.Tables["ds"].Rows[0]["Documents_dataLength"], "string");
                if (myData.Tables["ds"].Rows[0]["Documents_dataText"] != DBNull.Value)
                    _Documents.dataText = (String)assignVar(myData.Tables["ds"].Rows[0]["Documents_dataText"], "string");
                if (myData.Tables["ds"].Rows[0]["Documents_dataType"] != DBNull.Value)
                    _Documents.dataType = (String)assignVar(myData.Tables["ds"].Rows[0]["Documents_dataType"], "string");
                if (myData.Tables["ds"].Rows[0]["Documents_dateApproved"] != DBNull.Value)
                    _Documents.dateApproved = (DateTime?)assignVar(myData.Tables["ds"].Rows[0]["Documents_dateApproved"], "DateTime?");
                if (myData.Tables["ds"].Rows[0]["Documents_dateArchived"] != DBNull.Value)
                    _Documents.dateArchived = (DateTime?)assignVar(myData.Tables["ds"].Rows[0]["Documents_dateArchived"], "DateTime?");
                if (myData.Tables["ds"].Rows[0]["Documents_dateCreated"] != DBNull.Value)
                    _Documents.dateCreated = (DateTime?)assignVar(myData.Tables["ds"].Rows[0]["Documents_dateCreated"], "DateTime?");
                if (myData.Tables["ds"].Rows[0]["Documents_dateExpire"] != DBNull.Value)
                    _Documents.dateExpire = (DateTime?)assignVar(myData.Tables["ds"].Rows[0]["Documents_dateExpire"], "DateTime?");
                if (myData.Tables["ds"].Rows[0]["Documents_dateStateChanged"] != DBNull.Value)
                    _Documents.dateStateChanged = (DateTime?)assignVar(myData.Tables["ds"].Rows[0]["Documents_dateStateChanged"], "DateTime?");
                if (myData.Tables["ds"].Rows[0]["Documents_dateSubmit"] != DBNull.Value)
                    _Documents.dateSubmit = (DateTime?)assignVar(myData.Tables["ds"].Rows[0]["Documents_dateSubmit"], "DateTime?");
                if (myData.Tables["ds"].Rows[0]["Documents_deleted"] != DBNull.Value)
                    _Documents.deleted = (bool)assignVar(myData.Tables["ds"].Rows[0]["Documents_deleted"], "bool");
                // After this assignment the Documents key equals Log.documentID1 from the same
                // row, because the rows come from the inner join on those two columns.
                if (myData.Tables["ds"].Rows[0]["Documents_documentID"] != DBNull.Value)
                    _Documents.documentID = (int)assignVar(myData.Tables["ds"].Rows[0]["Documents_documentID"], "int");
                if (myData.Tables["ds"].Rows[0]["Documents_effectiveDate"] != DBNull.Value)
                    _Documents.effectiveDate = (DateTime?)assignVar(myData.Tables["ds"].Rows[0]["Documents_effectiveDate"], "DateTime?");
                if (myData.Tables["ds"].Rows[0]["Documents_inactive"] != DBNull.Value)
                    _Documents.inactive = (bool)assignVar(myData.Tables["ds"].Rows[0]["Documents_inactive"], "bool");
                if (myData.Tables["ds"].Rows[0]["Documents_internalProcessNumber"] != DBNull.Value)
                    _Documents.internalProcessNumber = (int)assignVar(myData.Tables["ds"].Rows[0]["Documents_internalProcessNumber"], "int");
                if (myData.Tables["ds"].Rows[0]["Documents_isJTDeptSpecific"] != DBNull.Value)
                    _Documents.isJTDeptSpecific = (bool)assignVar(myData.Tables["ds"].Rows[0]["Documents_isJTDeptSpecific"], "bool");
                if (myData.Tables["ds"].Rows[0]["Documents_isTemplate"] != DBNull.Value)
                    _Documents.isTemplate = (bool)assignVar(myData.Tables["ds"].Rows[0]["Documents_isTemplate"], "bool");
                if (myData.Tables["ds"].Rows[0]["Documents_keywords"] != DBNull.Value)
                    _Documents.keywords = (String)assignVar(myData.Tables["ds"].Rows[0]["Documents_keywords"], "string");
                if (myData.Tables["ds"].Rows[0]["Documents_ownerUserID"] != DBNull.Value)
                    _Documents.ownerUserID = (int)assignVar(myData.Tables["ds"].Rows[0]["Documents_ownerUserID"], "int");
                if (myData.Tables["ds"].Rows[0]["Documents_parentDocumentID"] != DBNull.Value)
                    _Documents.parentDocumentID = (int)assignVar(myData.Tables["ds"].Rows[0]["Documents_parentDocumentID"], "int");
                if (myData.Tables["ds"].Rows[0]["Documents_pDFUpdated"] != DBNull.Value)
                    _Documents.pDFUpdated = (DateTime?)assignVar(myData.Tables["ds"].Rows[0]["Documents_pDFUpdated"], "DateTime?");
                if (myData.Tables["ds"].Rows[0]["Documents_readInterval"] != DBNull.Value)
                    _Documents.readInterval = (int)assignVar(myData.Tables["ds"].Rows[0]["Documents_readInterval"], "int");
                if (myData.Tables["ds"].Rows[0]["Documents_refNumInt"] != DBNull.Value)
                    _Documents.refNumInt = (int)assignVar(myData.Tables["ds"].Rows[0]["Documents_refNumInt"], "int");
                if (myData.Tables["ds"].Rows[0]["Documents_refNumPost"] != DBNull.Value)
                    _Documents.refNumPost = (String)assignVar(myData.Tables["ds"].Rows[0]["Documents_refNumPost"], "string");
                if (myData.Tables["ds"].Rows[0]["Documents_refNumPre"] != DBNull.Value)
                    _Documents.refNumPre = (String)assignVar(myData.Tables["ds"].Rows[0]["Documents_refNumPre"], "string");
                if (myData.Tables["ds"].Rows[0]["Documents_reminderEmailSent"] != DBNull.Value)
                    _Documents.reminderEmailSent = (DateTime?)assignVar(myData.Tables["ds"].Rows[0]["Documents_reminderEmailSent"], "DateTime?");
                if (myData.Tables["ds"].Rows[0]["Documents_reviewInterval"] != DBNull.Value)
                    _Documents.reviewInterval = (int)assignVar(myData.Tables["ds"].Rows[0]["Documents_reviewInterval"], "int");
                if (myData.Tables["ds"].Rows[0]["Documents_status"] != DBNull.Value)
                    _Documents.status = (String)assignVar(myData.Tables["ds"].Rows[0]["Documents_status"], "string");
                if (myData.Tables["ds"].Rows[0]["Documents_templateID"] != DBNull.Value)
                    _Documents.templateID = (int)assignVar(myData.Tables["ds"].Rows[0]["Documents_templateID"], "int");
                if (myData.Tables["ds"].Rows[0]["Documents_title"] != DBNull.Value)
                    _Documents.title = (String)assignVar(myData.Tables["ds"].Rows[0]["Documents_title"], "string");
                if (myData.Tables["ds"].Rows[0]["Documents_updateWord"] != DBNull.Value)
                    _Documents.updateWord = (bool)assignVar(myData.Tables["ds"].Rows[0]["Documents_updateWord"], "bool");
                if (myData.Tables["ds"].Rows[0]["Documents_useFileForData"] != DBNull.Value)
                    _Documents.useFileForData = (bool)assignVar(myData.Tables["ds"].Rows[0]["Documents_useFileForData"], "bool");
                if (myData.Tables["ds"].Rows[0]["Documents_version"] != DBNull.Value)
                    _Documents.version = (int)assignVar(myData.Tables["ds"].Rows[0]["Documents_version"], "int");
                if (myData.Tables["ds"].Rows[0]["Documents_versionChangeSummary"] != DBNull.Value)
                    _Documents.versionChangeSummary = (String)assignVar(myData.Tables["ds"].Rows[0]["Documents_versionChangeSummary"], "string");
                // Last column copied. Every alias read in this block appears in the select list
                // above, so a renamed alias there must be renamed here as well.
                if (myData.Tables["ds"].Rows[0]["Documents_viewType"] != DBNull.Value)
                    _Documents.viewType = (String)assignVar(myData.Tables["ds"].Rows[0]["Documents_viewType"], "string");
            }
        }

        /// <summary>
        /// Returns the entity held in _Documents, the one that loadData fills. Setting fields on it
        /// directly raises none of this class's flags, so such values are never used as filters.
        /// </summary>
        public EVVOZO.Bll.DocumentsEntity getDocumentsObject()
        {
            return _Documents;
        }

        /// <summary>
        /// Returns the entity held in _Log. As with the Documents accessor, direct changes to its
        /// fields are not turned into where conditions by loadData.
        /// </summary>
        public EVVOZO.Bll.LogEntity getLogObject()
        {
            return _Log;
        }
    }
}
