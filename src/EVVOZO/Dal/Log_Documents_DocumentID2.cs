/*
 * Fetches one Log row joined to its Documents row, matched on Log.DocumentID2 =
 * Documents.DocumentID, and copies it into a LogEntity and a DocumentsEntity that the instance
 * holds. Callers assign values through the Log_* and Documents_* properties. Each setter stores
 * the value in the matching entity and raises a per-column flag, and loadData turns every raised
 * flag into an equality test in the WHERE clause. The query result comes from DB.getDataSet;
 * assignVar converts each non-NULL cell of the first row, which is then written straight into the
 * entity fields without raising any flag. Flags are never lowered, so filters pile up across calls
 * on one instance, and getLogObject and getDocumentsObject hand out the same two entities that the
 * properties read and write.
 */
using System;
using EVVOZO.Bll;
using System.Data;

namespace EVVOZO.Dal {
    /// <summary>
    /// Data Access Layer object to work with the low level non-abstract data objects Log_Documents_DocumentID2
    /// DO NOT MODIFY THIS CLASS DIRECTLY!  It is the automatic code generated abstraction
    /// to work with the abstraction structure. To modify, change the data structure and
    /// rerun the generation tool.
    /// </summary>
    public class Log_Documents_DocumentID2
    {
        /// <summary>
        /// One flag per selected column, set to true only by the matching property setter and never
        /// set back to false anywhere in this class. A true flag tells loadData to filter on that
        /// column, using whatever value the entity holds when loadData runs. The flag records that
        /// the setter ran, not that the value differs: assigning 0, false or the value already held
        /// still adds a filter.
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
        /// Holds the Log values used both as filter inputs and as the loaded result. It is created
        /// in the constructor, so it is never null here, and getLogObject returns this same
        /// instance rather than a copy.
        /// </summary>
        private LogEntity _Log;
        /// <summary>
        /// Holds the Documents values, playing the same double role as _Log. getDocumentsObject
        /// returns this same instance, so outside changes to it are seen by the properties and by
        /// loadData.
        /// </summary>
        private DocumentsEntity _Documents;

        /// <summary>
        /// Data Access Layer object to work with the low level non-abstract data objects Log_Documents_DocumentID2
        /// </summary>
        public Log_Documents_DocumentID2()
        {
            // Both entities must exist before any property or loadData runs, because every getter,
            // setter and load step dereferences them. Until a load fills them, getters return
            // whatever defaults the entity constructors leave in their fields.
            _Log = new LogEntity();
            _Documents = new DocumentsEntity();
        }

        /// <summary>
        /// Load data into the Abstract object from the database using multiple query criteria.
        /// Setting the query value will automatically enable the query within the WHERE clause
        /// when the loadData method is called.
        /// </summary>
        public void loadData()
        {
            // Passes an empty order string to the overload, so calling this is the same as calling
            // loadData(""). With no property assigned beforehand, no flag is raised, the query has
            // no WHERE clause, and only the first joined row returned is copied.
            loadData("");
        }

        /// <summary>
        /// Automatic cast method to assign derived types to database data stored in DataRows.
        /// </summary>
        private object assignVar(object fromValue, String expectedType)
        {
            // Converts one DataRow cell to the runtime type that the caller then casts to;
            // expectedType is the C# type written as text. Only "bool" and "DateTime?" get special
            // handling, and every other name, including "int" and "String", falls to the default
            // branch. Every caller skips DBNull first, so fromValue is a real value here. The bool
            // and DateTime? branches call ToString on it and would throw on a null reference.
            object rtn = null;
            switch (expectedType)
            {
                // Accepts numeric or textual storage. An int 1 or the string "1" gives the text
                // "1", and a Boolean true gives "True", which is lowered to "true"; both yield
                // true. Any other value, such as 0, "0", "False", "yes" or 2, yields false instead
                // of failing.
                case "bool":
                    if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
                        rtn = true;
                    else
                        rtn = false;
                    break;
                case "DateTime?":
                    // A value whose text is exactly this zero-date literal becomes null, because
                    // DateTime.Parse cannot build day 0 and would throw. Any other value is turned
                    // into text and parsed back under the current culture. The default DateTime
                    // text carries whole seconds only, so a loaded value has no fraction of a
                    // second. Text that Parse cannot read throws FormatException out of loadData.
                    if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
                        rtn = null;
                    else
                        rtn = DateTime.Parse(fromValue.ToString());
                    break;
                default:
                    // Int and String cells pass through unchanged, so the caller's cast is an
                    // unboxing or reference cast. An (int) cast works only when the cell holds a
                    // boxed Int32, and a (String) cast only when it holds a string; any other
                    // stored type throws InvalidCastException in loadData.
                    rtn = fromValue;
                    break;
            }
            return rtn;
        }

        /// <summary>
        /// Load data into the Abstract object from the database using multiple query criteria.
        /// Setting the query value will automatically enable the query within the WHERE clause
        /// when the loadData method is called.
        /// </summary>
        /// <param name="orderByField">string value; not applied to the query.</param>
        public void loadData(String orderByField)
        {
            // Builds the body of the WHERE clause by appending one "condition and " fragment for
            // each raised flag, in the fixed order below. A column whose flag is down adds
            // nothing, whatever its value, so an unassigned property never narrows the query.
            String sqlWhere = "";
            if (Log_actionChanged)
            {
                // String and date values, and dataLength, go through DB.fixQuotes before being
                // placed after the equals sign. Integer values and boolean 0/1 values are
                // formatted straight into the SQL text.
                sqlWhere = sqlWhere + String.Format("Log.action={0} and ", DB.fixQuotes(_Log.action));
            }//end if query value

            // Every clause is a plain equality. No property can express a range, a LIKE pattern or
            // an OR between different columns.
            if (Log_assnTypeChanged)
            {
                sqlWhere = sqlWhere + String.Format("Log.assnType={0} and ", DB.fixQuotes(_Log.assnType));
            }//end if query value

            if (Log_documentID1Changed)
            {
                // Integers are written as bare digits by String.Format. For example, documentID1 =
                // 42 appends "Log.documentID1=42 and ", and -1 appends "Log.documentID1=-1 and ".
                sqlWhere = sqlWhere + String.Format("Log.documentID1={0} and ", _Log.documentID1);
            }//end if query value

            if (Log_documentID2Changed)
            {
                // Filtering on Log.documentID2 also fixes which document is joined, because the
                // join matches this same column to Documents.DocumentID.
                sqlWhere = sqlWhere + String.Format("Log.documentID2={0} and ", _Log.documentID2);
            }//end if query value

            if (Log_doneByUserIDChanged)
            {
                // When several flags are raised, their fragments are all joined with "and", so a
                // row must match every assigned column to be returned.
                sqlWhere = sqlWhere + String.Format("Log.doneByUserID={0} and ", _Log.doneByUserID);
            }//end if query value

            if (Log_groupID1Changed)
            {
                sqlWhere = sqlWhere + String.Format("Log.groupID1={0} and ", _Log.groupID1);
            }//end if query value

            if (Log_groupID2Changed)
            {
                sqlWhere = sqlWhere + String.Format("Log.groupID2={0} and ", _Log.groupID2);
            }//end if query value

            if (Log_logIDChanged)
            {
                // If logID is unique in Log, raising only this flag returns at most one joined
                // row, which makes the Rows[0] choice below unambiguous.
                sqlWhere = sqlWhere + String.Format("Log.logID={0} and ", _Log.logID);
            }//end if query value

            if (Log_occuredDateTimeChanged)
            {
                // A date filter is an equality test like the others, built from the nullable value
                // after DB.fixQuotes; this class has no way to ask for a range of dates.
                sqlWhere = sqlWhere + String.Format("Log.occuredDateTime={0} and ", DB.fixQuotes(_Log.occuredDateTime));
            }//end if query value

            if (Log_relationshipChanged)
            {
                sqlWhere = sqlWhere + String.Format("Log.relationship={0} and ", DB.fixQuotes(_Log.relationship));
            }//end if query value

            if (Log_textValueChanged)
            {
                sqlWhere = sqlWhere + String.Format("Log.textValue={0} and ", DB.fixQuotes(_Log.textValue));
            }//end if query value

            if (Log_userID1Changed)
            {
                // userID1 and userID2 are separate columns with separate flags, so assigning one
                // does not filter the other.
                sqlWhere = sqlWhere + String.Format("Log.userID1={0} and ", _Log.userID1);
            }//end if query value

            if (Log_userID2Changed)
            {
                sqlWhere = sqlWhere + String.Format("Log.userID2={0} and ", _Log.userID2);
            }//end if query value

            // Boolean filters compare against 1 or 0 from Convert.ToInt32, and the false case also
            // accepts NULL.
            if (Documents_archivedChanged)
            {
                // For example, archived = false appends "(Documents.archived=0 or
                // Documents.archived is null) and ", so rows with no value count as not archived.
                // archived = true appends "Documents.archived=1 and ", which leaves NULL rows out.
                if (!_Documents.archived)
                    sqlWhere = sqlWhere + String.Format("(Documents.archived={0} or Documents.archived is null) and ", Convert.ToInt32(_Documents.archived));
                else
                    sqlWhere = sqlWhere + String.Format("Documents.archived={0} and ", Convert.ToInt32(_Documents.archived));
            }//end if query value

            if (Documents_checkedOutDateTimeChanged)
            {
                // checkedOutDateTime is a DateTime? column: it is filtered through DB.fixQuotes
                // here and loaded through the DateTime? branch of assignVar.
                sqlWhere = sqlWhere + String.Format("Documents.checkedOutDateTime={0} and ", DB.fixQuotes(_Documents.checkedOutDateTime));
            }//end if query value

            if (Documents_checkedOutTypeChanged)
            {
                sqlWhere = sqlWhere + String.Format("Documents.checkedOutType={0} and ", DB.fixQuotes(_Documents.checkedOutType));
            }//end if query value

            if (Documents_checkedOutUserIDChanged)
            {
                // checkedOutUserID is held as a plain int, so a loaded NULL cannot be represented.
                // The load step skips the cell and the entity keeps its previous number.
                sqlWhere = sqlWhere + String.Format("Documents.checkedOutUserID={0} and ", _Documents.checkedOutUserID);
            }//end if query value

            if (Documents_createdByUserIDChanged)
            {
                sqlWhere = sqlWhere + String.Format("Documents.createdByUserID={0} and ", _Documents.createdByUserID);
            }//end if query value

            if (Documents_currentProcessLevelChanged)
            {
                sqlWhere = sqlWhere + String.Format("Documents.currentProcessLevel={0} and ", _Documents.currentProcessLevel);
            }//end if query value

            if (Documents_dataFilenameChanged)
            {
                sqlWhere = sqlWhere + String.Format("Documents.dataFilename={0} and ", DB.fixQuotes(_Documents.dataFilename));
            }//end if query value

            if (Documents_dataFilenameExtChanged)
            {
                sqlWhere = sqlWhere + String.Format("Documents.dataFilenameExt={0} and ", DB.fixQuotes(_Documents.dataFilenameExt));
            }//end if query value

            if (Documents_dataIsPopulatedChanged)
            {
                // dataIsPopulated follows the same boolean rule as archived: false also matches
                // NULL, true matches only 1.
                if (!_Documents.dataIsPopulated)
                    sqlWhere = sqlWhere + String.Format("(Documents.dataIsPopulated={0} or Documents.dataIsPopulated is null) and ", Convert.ToInt32(_Documents.dataIsPopulated));
                else
                    sqlWhere = sqlWhere + String.Format("Documents.dataIsPopulated={0} and ", Convert.ToInt32(_Documents.dataIsPopulated));
            }//end if query value

            if (Documents_dataLengthChanged)
            {
                // dataLength is held as a String, so unlike the integer columns it passes through
                // DB.fixQuotes, and the load step casts its cell to String.
                sqlWhere = sqlWhere + String.Format("Documents.dataLength={0} and ", DB.fixQuotes(_Documents.dataLength));
            }//end if query value

            if (Documents_dataTextChanged)
            {
                sqlWhere = sqlWhere + String.Format("Documents.dataText={0} and ", DB.fixQuotes(_Documents.dataText));
            }//end if query value

            if (Documents_dataTypeChanged)
            {
                sqlWhere = sqlWhere + String.Format("Documents.dataType={0} and ", DB.fixQuotes(_Documents.dataType));
            }//end if query value

            if (Documents_dateApprovedChanged)
            {
                // Every DateTime? column from dateApproved through dateSubmit takes this same
                // path: DB.fixQuotes on the nullable value in the filter, and the DateTime? branch
                // of assignVar on load.
                sqlWhere = sqlWhere + String.Format("Documents.dateApproved={0} and ", DB.fixQuotes(_Documents.dateApproved));
            }//end if query value

            if (Documents_dateArchivedChanged)
            {
                sqlWhere = sqlWhere + String.Format("Documents.dateArchived={0} and ", DB.fixQuotes(_Documents.dateArchived));
            }//end if query value

            if (Documents_dateCreatedChanged)
            {
                sqlWhere = sqlWhere + String.Format("Documents.dateCreated={0} and ", DB.fixQuotes(_Documents.dateCreated));
            }//end if query value

            if (Documents_dateExpireChanged)
            {
                sqlWhere = sqlWhere + String.Format("Documents.dateExpire={0} and ", DB.fixQuotes(_Documents.dateExpire));
            }//end if query value

            if (Documents_dateStateChangedChanged)
            {
                sqlWhere = sqlWhere + String.Format("Documents.dateStateChanged={0} and ", DB.fixQuotes(_Documents.dateStateChanged));
            }//end if query value

            if (Documents_dateSubmitChanged)
            {
                sqlWhere = sqlWhere + String.Format("Documents.dateSubmit={0} and ", DB.fixQuotes(_Documents.dateSubmit));
            }//end if query value

            if (Documents_deletedChanged)
            {
                // deleted uses the boolean rule: assigning false keeps rows whose deleted column
                // is 0 or NULL, so rows holding 1 are left out.
                if (!_Documents.deleted)
                    sqlWhere = sqlWhere + String.Format("(Documents.deleted={0} or Documents.deleted is null) and ", Convert.ToInt32(_Documents.deleted));
                else
                    sqlWhere = sqlWhere + String.Format("Documents.deleted={0} and ", Convert.ToInt32(_Documents.deleted));
            }//end if query value

            if (Documents_documentIDChanged)
            {
                // documentID is the other side of the join condition, so this filter selects the
                // same joined rows as filtering Log.documentID2 on the same number.
                sqlWhere = sqlWhere + String.Format("Documents.documentID={0} and ", _Documents.documentID);
            }//end if query value

            if (Documents_effectiveDateChanged)
            {
                sqlWhere = sqlWhere + String.Format("Documents.effectiveDate={0} and ", DB.fixQuotes(_Documents.effectiveDate));
            }//end if query value

            if (Documents_inactiveChanged)
            {
                // inactive = false matches 0 or NULL, and inactive = true matches only 1.
                if (!_Documents.inactive)
                    sqlWhere = sqlWhere + String.Format("(Documents.inactive={0} or Documents.inactive is null) and ", Convert.ToInt32(_Documents.inactive));
                else
                    sqlWhere = sqlWhere + String.Format("Documents.inactive={0} and ", Convert.ToInt32(_Documents.inactive));
            }//end if query value

            if (Documents_internalProcessNumberChanged)
            {
                sqlWhere = sqlWhere + String.Format("Documents.internalProcessNumber={0} and ", _Documents.internalProcessNumber);
            }//end if query value

            if (Documents_isJTDeptSpecificChanged)
            {
                // isJTDeptSpecific and isTemplate follow the same false-includes-NULL rule as the
                // other boolean columns.
                if (!_Documents.isJTDeptSpecific)
                    sqlWhere = sqlWhere + String.Format("(Documents.isJTDeptSpecific={0} or Documents.isJTDeptSpecific is null) and ", Convert.ToInt32(_Documents.isJTDeptSpecific));
                else
                    sqlWhere = sqlWhere + String.Format("Documents.isJTDeptSpecific={0} and ", Convert.ToInt32(_Documents.isJTDeptSpecific));
            }//end if query value

            if (Documents_isTemplateChanged)
            {
                if (!_Documents.isTemplate)
                    sqlWhere = sqlWhere + String.Format("(Documents.isTemplate={0} or Documents.isTemplate is null) and ", Convert.ToInt32(_Documents.isTemplate));
                else
                    sqlWhere = sqlWhere + String.Format("Documents.isTemplate={0} and ", Convert.ToInt32(_Documents.isTemplate));
            }//end if query value

            if (Documents_keywordsChanged)
            {
                // keywords is compared for exact equality after DB.fixQuotes, so a row matches
                // only when its whole keywords text equals the assigned value.
                sqlWhere = sqlWhere + String.Format("Documents.keywords={0} and ", DB.fixQuotes(_Documents.keywords));
            }//end if query value

            if (Documents_ownerUserIDChanged)
            {
                sqlWhere = sqlWhere + String.Format("Documents.ownerUserID={0} and ", _Documents.ownerUserID);
            }//end if query value

            if (Documents_parentDocumentIDChanged)
            {
                sqlWhere = sqlWhere + String.Format("Documents.parentDocumentID={0} and ", _Documents.parentDocumentID);
            }//end if query value

            if (Documents_pDFUpdatedChanged)
            {
                // pDFUpdated is a DateTime? column and takes the same date path as the other
                // dates.
                sqlWhere = sqlWhere + String.Format("Documents.pDFUpdated={0} and ", DB.fixQuotes(_Documents.pDFUpdated));
            }//end if query value

            if (Documents_readIntervalChanged)
            {
                // readInterval and reviewInterval are ints and are written unquoted, like the id
                // columns.
                sqlWhere = sqlWhere + String.Format("Documents.readInterval={0} and ", _Documents.readInterval);
            }//end if query value

            if (Documents_refNumIntChanged)
            {
                sqlWhere = sqlWhere + String.Format("Documents.refNumInt={0} and ", _Documents.refNumInt);
            }//end if query value

            if (Documents_refNumPostChanged)
            {
                // refNumPost and refNumPre are String columns, while refNumInt above is an int, so
                // they are quoted through DB.fixQuotes and it is not.
                sqlWhere = sqlWhere + String.Format("Documents.refNumPost={0} and ", DB.fixQuotes(_Documents.refNumPost));
            }//end if query value

            if (Documents_refNumPreChanged)
            {
                sqlWhere = sqlWhere + String.Format("Documents.refNumPre={0} and ", DB.fixQuotes(_Documents.refNumPre));
            }//end if query value

            if (Documents_reminderEmailSentChanged)
            {
                sqlWhere = sqlWhere + String.Format("Documents.reminderEmailSent={0} and ", DB.fixQuotes(_Documents.reminderEmailSent));
            }//end if query value

            if (Documents_reviewIntervalChanged)
            {
                sqlWhere = sqlWhere + String.Format("Documents.reviewInterval={0} and ", _Documents.reviewInterval);
            }//end if query value

            if (Documents_statusChanged)
            {
                // status is compared as text through DB.fixQuotes, so a match needs the exact
                // stored string.
                sqlWhere = sqlWhere + String.Format("Documents.status={0} and ", DB.fixQuotes(_Documents.status));
            }//end if query value

            if (Documents_templateIDChanged)
            {
                sqlWhere = sqlWhere + String.Format("Documents.templateID={0} and ", _Documents.templateID);
            }//end if query value

            if (Documents_titleChanged)
            {
                sqlWhere = sqlWhere + String.Format("Documents.title={0} and ", DB.fixQuotes(_Documents.title));
            }//end if query value

            if (Documents_updateWordChanged)
            {
                // updateWord and useFileForData close the list of boolean columns, each with the
                // same rule where false also matches NULL.
                if (!_Documents.updateWord)
                    sqlWhere = sqlWhere + String.Format("(Documents.updateWord={0} or Documents.updateWord is null) and ", Convert.ToInt32(_Documents.updateWord));
                else
                    sqlWhere = sqlWhere + String.Format("Documents.updateWord={0} and ", Convert.ToInt32(_Documents.updateWord));
            }//end if query value

            if (Documents_useFileForDataChanged)
            {
                if (!_Documents.useFileForData)
                    sqlWhere = sqlWhere + String.Format("(Documents.useFileForData={0} or Documents.useFileForData is null) and ", Convert.ToInt32(_Documents.useFileForData));
                else
                    sqlWhere = sqlWhere + String.Format("Documents.useFileForData={0} and ", Convert.ToInt32(_Documents.useFileForData));
            }//end if query value

            if (Documents_versionChanged)
            {
                // version is an int filter, so version = 3 appends "Documents.version=3 and ".
                sqlWhere = sqlWhere + String.Format("Documents.version={0} and ", _Documents.version);
            }//end if query value

            if (Documents_versionChangeSummaryChanged)
            {
                sqlWhere = sqlWhere + String.Format("Documents.versionChangeSummary={0} and ", DB.fixQuotes(_Documents.versionChangeSummary));
            }//end if query value

            if (Documents_viewTypeChanged)
            {
                sqlWhere = sqlWhere + String.Format("Documents.viewType={0} and ", DB.fixQuotes(_Documents.viewType));
            }//end if query value

            // Each fragment ends in "and ", which is four characters. Cutting four characters
            // removes the last connector and leaves a trailing space: a single logID = 5 filter
            // gives "Log.logID=5 and ", then " where Log.logID=5 ". With no flag raised, the text
            // stays empty, the length test fails, and no WHERE clause is added.
            if (sqlWhere.Length > 4)
            {
                sqlWhere = " where " + sqlWhere.Substring(0, sqlWhere.Length - 4);
            }
            // The inner join keeps only log rows whose documentID2 names an existing document.
            // Each column is aliased Table_column so the load step can read both tables by
            // distinct names. The prepared WHERE text, if any, is placed after the join.
            String sql = String.Format("select Log.action as Log_action,Log.assnType as Log_assnType,Log.documentID1 as Log_documentID1,Log.documentID2 as Log_documentID2,Log.doneByUserID as Log_doneByUserID,Log.groupID1 as Log_groupID1,Log.groupID2 as Log_groupID2,Log.logID as Log_logID,Log.occuredDateTime as Log_occuredDateTime,Log.relationship as Log_relationship,Log.textValue as Log_textValue,Log.userID1 as Log_userID1,Log.userID2 as Log_userID2,Documents.archived as Documents_archived,Documents.checkedOutDateTime as Documents_checkedOutDateTime,Documents.checkedOutType as Documents_checkedOutType,Documents.checkedOutUserID as Documents_checkedOutUserID,Documents.createdByUserID as Documents_createdByUserID,Documents.currentProcessLevel as Documents_currentProcessLevel,Documents.dataFilename as Documents_dataFilename,Documents.dataFilenameExt as Documents_dataFilenameExt,Documents.dataIsPopulated as Documents_dataIsPopulated,Documents.dataLength as Documents_dataLength,Documents.dataText as Documents_dataText,Documents.dataType as Documents_dataType,Documents.dateApproved as Documents_dateApproved,Documents.dateArchived as Documents_dateArchived,Documents.dateCreated as Documents_dateCreated,Documents.dateExpire as Documents_dateExpire,Documents.dateStateChanged as Documents_dateStateChanged,Documents.dateSubmit as Documents_dateSubmit,Documents.deleted as Documents_deleted,Documents.documentID as Documents_documentID,Documents.effectiveDate as Documents_effectiveDate,Documents.inactive as Documents_inactive,Documents.internalProcessNumber as Documents_internalProcessNumber,Documents.isJTDeptSpecific as Documents_isJTDeptSpecific,Documents.isTemplate as Documents_isTemplate,Documents.keywords as Documents_keywords,Documents.ownerUserID as Documents_ownerUserID,Documents.parentDocumentID as Documents_parentDocumentID,Documents.pDFUpdated as Documents_pDFUpdated,Documents.readInterval as Documents_readInterval,Documents.refNumInt as Documents_refNumInt,Documents.refNumPost as Documents_refNumPost,Documents.refNumPre as Documents_refNumPre,Documents.reminderEmailSent as Documents_reminderEmailSent,Documents.reviewInterval as Documents_reviewInterval,Documents.status as Documents_status,Documents.templateID as Documents_templateID,Documents.title as Documents_title,Documents.updateWord as Documents_updateWord,Documents.useFileForData as Documents_useFileForData,Documents.version as Documents_version,Documents.versionChangeSummary as Documents_versionChangeSummary,Documents.viewType as Documents_viewType from Log inner join Documents on Log.DocumentID2 = Documents.DocumentID {0}", sqlWhere);
            // The load step reads a table named "ds" from the DataSet returned here. The
            // DataTableCollection string indexer gives null for an unknown name, and the Rows
            // access would then throw NullReferenceException.
            DataSet ds = DB.getDataSet(sql);
            // Only Rows[0] is copied, even when the filters match several rows, and no ORDER BY is
            // written, so which row comes first is decided by the database. When nothing matches,
            // both entities stay exactly as they were, filter values included, and the method
            // returns no signal. Callers can only judge the outcome from the values.
            if (ds.Tables["ds"].Rows.Count > 0)
            {
                // A NULL cell is skipped instead of assigned, so the entity keeps its previous
                // value for that column. That value may be the constructor default, a filter value
                // the caller set, or a value from an earlier load.
                if (ds.Tables["ds"].Rows[0][@"Log_action"] != DBNull.Value)
                {
                    _Log.action = (String)assignVar(ds.Tables["ds"].Rows[0][@"Log_action"], "String");
				}
                if (ds.Tables["ds"].Rows[0][@"Log_assnType"] != DBNull.Value)
                {
                    _Log.assnType = (String)assignVar(ds.Tables["ds"].Rows[0][@"Log_assnType"], "String");
				}
                if (ds.Tables["ds"].Rows[0][@"Log_documentID1"] != DBNull.Value)
                {
                    // The (int) cast unboxes what assignVar returns, so documentID1 must come back
                    // from the database as a 32-bit integer.
                    _Log.documentID1 = (int)assignVar(ds.Tables["ds"].Rows[0][@"Log_documentID1"], "int");
				}
                if (ds.Tables["ds"].Rows[0][@"Log_documentID2"] != DBNull.Value)
                {
                    _Log.documentID2 = (int)assignVar(ds.Tables["ds"].Rows[0][@"Log_documentID2"], "int");
				}
                if (ds.Tables["ds"].Rows[0][@"Log_doneByUserID"] != DBNull.Value)
                {
                    _Log.doneByUserID = (int)assignVar(ds.Tables["ds"].Rows[0][@"Log_doneByUserID"], "int");
				}
                if (ds.Tables["ds"].Rows[0][@"Log_groupID1"] != DBNull.Value)
                {
                    _Log.groupID1 = (int)assignVar(ds.Tables["ds"].Rows[0][@"Log_groupID1"], "int");
				}
                if (ds.Tables["ds"].Rows[0][@"Log_groupID2"] != DBNull.Value)
                {
                    _Log.groupID2 = (int)assignVar(ds.Tables["ds"].Rows[0][@"Log_groupID2"], "int");
				}
                if (ds.Tables["ds"].Rows[0][@"Log_logID"] != DBNull.Value)
                {
                    _Log.logID = (int)assignVar(ds.Tables["ds"].Rows[0][@"Log_logID"], "int");
				}
                if (ds.Tables["ds"].Rows[0][@"Log_occuredDateTime"] != DBNull.Value)
                {
                    // Goes through the DateTime? branch, so zero-date text becomes null here. A
                    // true NULL cell has already been skipped above and leaves the old value in
                    // place.
                    _Log.occuredDateTime = (DateTime?)assignVar(ds.Tables["ds"].Rows[0][@"Log_occuredDateTime"], "DateTime?");
				}
                if (ds.Tables["ds"].Rows[0][@"Log_relationship"] != DBNull.Value)
                {
                    _Log.relationship = (String)assignVar(ds.Tables["ds"].Rows[0][@"Log_relationship"], "String");
				}
                if (ds.Tables["ds"].Rows[0][@"Log_textValue"] != DBNull.Value)
                {
                    _Log.textValue = (String)assignVar(ds.Tables["ds"].Rows[0][@"Log_textValue"], "String");
				}
                if (ds.Tables["ds"].Rows[0][@"Log_userID1"] != DBNull.Value)
                {
                    _Log.userID1 = (int)assignVar(ds.Tables["ds"].Rows[0][@"Log_userID1"], "int");
				}
                if (ds.Tables["ds"].Rows[0][@"Log_userID2"] != DBNull.Value)
                {
                    _Log.userID2 = (int)assignVar(ds.Tables["ds"].Rows[0][@"Log_userID2"], "int");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_archived"] != DBNull.Value)
                {
                    // The "bool" branch turns a stored 1 or true into true and any other non-NULL
                    // value, including 0, into false.
                    _Documents.archived = (bool)assignVar(ds.Tables["ds"].Rows[0][@"Documents_archived"], "bool");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_checkedOutDateTime"] != DBNull.Value)
                {
                    _Documents.checkedOutDateTime = (DateTime?)assignVar(ds.Tables["ds"].Rows[0][@"Documents_checkedOutDateTime"], "DateTime?");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_checkedOutType"] != DBNull.Value)
                {
                    _Documents.checkedOutType = (String)assignVar(ds.Tables["ds"].Rows[0][@"Documents_checkedOutType"], "String");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_checkedOutUserID"] != DBNull.Value)
                {
                    _Documents.checkedOutUserID = (int)assignVar(ds.Tables["ds"].Rows[0][@"Documents_checkedOutUserID"], "int");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_createdByUserID"] != DBNull.Value)
                {
                    _Documents.createdByUserID = (int)assignVar(ds.Tables["ds"].Rows[0][@"Documents_createdByUserID"], "int");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_currentProcessLevel"] != DBNull.Value)
                {
                    _Documents.currentProcessLevel = (int)assignVar(ds.Tables["ds"].Rows[0][@"Documents_currentProcessLevel"], "int");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_dataFilename"] != DBNull.Value)
                {
                    _Documents.dataFilename = (String)assignVar(ds.Tables["ds"].Rows[0][@"Documents_dataFilename"], "String");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_dataFilenameExt"] != DBNull.Value)
                {
                    _Documents.dataFilenameExt = (String)assignVar(ds.Tables["ds"].Rows[0][@"Documents_dataFilenameExt"], "String");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_dataIsPopulated"] != DBNull.Value)
                {
                    _Documents.dataIsPopulated = (bool)assignVar(ds.Tables["ds"].Rows[0][@"Documents_dataIsPopulated"], "bool");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_dataLength"] != DBNull.Value)
                {
                    // dataLength is cast to String, so this cell must arrive as text. A numeric
                    // column type would throw InvalidCastException here.
                    _Documents.dataLength = (String)assignVar(ds.Tables["ds"].Rows[0][@"Documents_dataLength"], "String");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_dataText"] != DBNull.Value)
                {
                    _Documents.dataText = (String)assignVar(ds.Tables["ds"].Rows[0][@"Documents_dataText"], "String");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_dataType"] != DBNull.Value)
                {
                    _Documents.dataType = (String)assignVar(ds.Tables["ds"].Rows[0][@"Documents_dataType"], "String");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_dateApproved"] != DBNull.Value)
                {
                    _Documents.dateApproved = (DateTime?)assignVar(ds.Tables["ds"].Rows[0][@"Documents_dateApproved"], "DateTime?");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_dateArchived"] != DBNull.Value)
                {
                    _Documents.dateArchived = (DateTime?)assignVar(ds.Tables["ds"].Rows[0][@"Documents_dateArchived"], "DateTime?");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_dateCreated"] != DBNull.Value)
                {
                    _Documents.dateCreated = (DateTime?)assignVar(ds.Tables["ds"].Rows[0][@"Documents_dateCreated"], "DateTime?");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_dateExpire"] != DBNull.Value)
                {
                    _Documents.dateExpire = (DateTime?)assignVar(ds.Tables["ds"].Rows[0][@"Documents_dateExpire"], "DateTime?");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_dateStateChanged"] != DBNull.Value)
                {
                    _Documents.dateStateChanged = (DateTime?)assignVar(ds.Tables["ds"].Rows[0][@"Documents_dateStateChanged"], "DateTime?");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_dateSubmit"] != DBNull.Value)
                {
                    _Documents.dateSubmit = (DateTime?)assignVar(ds.Tables["ds"].Rows[0][@"Documents_dateSubmit"], "DateTime?");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_deleted"] != DBNull.Value)
                {
                    _Documents.deleted = (bool)assignVar(ds.Tables["ds"].Rows[0][@"Documents_deleted"], "bool");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_documentID"] != DBNull.Value)
                {
                    // Because of the join condition, this value always equals Log_documentID2 in
                    // the same row, so both entities end up holding the same document id after a
                    // successful load.
                    _Documents.documentID = (int)assignVar(ds.Tables["ds"].Rows[0][@"Documents_documentID"], "int");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_effectiveDate"] != DBNull.Value)
                {
                    _Documents.effectiveDate = (DateTime?)assignVar(ds.Tables["ds"].Rows[0][@"Documents_effectiveDate"], "DateTime?");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_inactive"] != DBNull.Value)
                {
                    _Documents.inactive = (bool)assignVar(ds.Tables["ds"].Rows[0][@"Documents_inactive"], "bool");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_internalProcessNumber"] != DBNull.Value)
                {
                    _Documents.internalProcessNumber = (int)assignVar(ds.Tables["ds"].Rows[0][@"Documents_internalProcessNumber"], "int");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_isJTDeptSpecific"] != DBNull.Value)
                {
                    _Documents.isJTDeptSpecific = (bool)assignVar(ds.Tables["ds"].Rows[0][@"Documents_isJTDeptSpecific"], "bool");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_isTemplate"] != DBNull.Value)
                {
                    _Documents.isTemplate = (bool)assignVar(ds.Tables["ds"].Rows[0][@"Documents_isTemplate"], "bool");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_keywords"] != DBNull.Value)
                {
                    _Documents.keywords = (String)assignVar(ds.Tables["ds"].Rows[0][@"Documents_keywords"], "String");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_ownerUserID"] != DBNull.Value)
                {
                    _Documents.ownerUserID = (int)assignVar(ds.Tables["ds"].Rows[0][@"Documents_ownerUserID"], "int");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_parentDocumentID"] != DBNull.Value)
                {
                    _Documents.parentDocumentID = (int)assignVar(ds.Tables["ds"].Rows[0][@"Documents_parentDocumentID"], "int");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_pDFUpdated"] != DBNull.Value)
                {
                    // pDFUpdated and reminderEmailSent load through the same DateTime? conversion
                    // as the other date columns.
                    _Documents.pDFUpdated = (DateTime?)assignVar(ds.Tables["ds"].Rows[0][@"Documents_pDFUpdated"], "DateTime?");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_readInterval"] != DBNull.Value)
                {
                    _Documents.readInterval = (int)assignVar(ds.Tables["ds"].Rows[0][@"Documents_readInterval"], "int");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_refNumInt"] != DBNull.Value)
                {
                    _Documents.refNumInt = (int)assignVar(ds.Tables["ds"].Rows[0][@"Documents_refNumInt"], "int");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_refNumPost"] != DBNull.Value)
                {
                    _Documents.refNumPost = (String)assignVar(ds.Tables["ds"].Rows[0][@"Documents_refNumPost"], "String");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_refNumPre"] != DBNull.Value)
                {
                    _Documents.refNumPre = (String)assignVar(ds.Tables["ds"].Rows[0][@"Documents_refNumPre"], "String");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_reminderEmailSent"] != DBNull.Value)
                {
                    _Documents.reminderEmailSent = (DateTime?)assignVar(ds.Tables["ds"].Rows[0][@"Documents_reminderEmailSent"], "DateTime?");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_reviewInterval"] != DBNull.Value)
                {
                    _Documents.reviewInterval = (int)assignVar(ds.Tables["ds"].Rows[0][@"Documents_reviewInterval"], "int");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_status"] != DBNull.Value)
                {
                    _Documents.status = (String)assignVar(ds.Tables["ds"].Rows[0][@"Documents_status"], "String");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_templateID"] != DBNull.Value)
                {
                    _Documents.templateID = (int)assignVar(ds.Tables["ds"].Rows[0][@"Documents_templateID"], "int");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_title"] != DBNull.Value)
                {
                    _Documents.title = (String)assignVar(ds.Tables["ds"].Rows[0][@"Documents_title"], "String");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_updateWord"] != DBNull.Value)
                {
                    _Documents.updateWord = (bool)assignVar(ds.Tables["ds"].Rows[0][@"Documents_updateWord"], "bool");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_useFileForData"] != DBNull.Value)
                {
                    _Documents.useFileForData = (bool)assignVar(ds.Tables["ds"].Rows[0][@"Documents_useFileForData"], "bool");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_version"] != DBNull.Value)
                {
                    _Documents.version = (int)assignVar(ds.Tables["ds"].Rows[0][@"Documents_version"], "int");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_versionChangeSummary"] != DBNull.Value)
                {
                    _Documents.versionChangeSummary = (String)assignVar(ds.Tables["ds"].Rows[0][@"Documents_versionChangeSummary"], "String");
				}
                if (ds.Tables["ds"].Rows[0][@"Documents_viewType"] != DBNull.Value)
                {
                    // This is the last column copied. Writes here, as above, go straight to the
                    // entity fields, so loading never raises a flag or adds a filter for the next
                    // call.
                    _Documents.viewType = (String)assignVar(ds.Tables["ds"].Rows[0][@"Documents_viewType"], "String");
				}
            }//end if found row
        }//end method

        /// <summary>
        /// Return the 
        /// <see cref="DocumentsEntity">DocumentsEntity</see>
        /// object.
        /// </summary>
        public DocumentsEntity getDocumentsObject()
        {
            // Returns the live instance, not a copy. Changes made through it are read by the
            // Documents_* getters, but they never raise a flag, so they become filters only for
            // columns whose flag is already raised.
            return _Documents;
        }

        /// <summary>
        /// Return the 
        /// <see cref="LogEntity">LogEntity</see>
        /// object.
        /// </summary>
        public LogEntity getLogObject()
        {
            // Returns the live Log instance, with the same rule: edits made through it show up in
            // the getters and count as filters only for columns already flagged by a setter.
            return _Log;
        }


        /// <summary>
        /// Gets or sets the Log.action value.
        /// </summary>
		public String Log_action
        {
            get
            {
                return _Log.action;
            }
            set
            {
                _Log.action = value;
                // Every property follows this pattern: the getter reads the entity field directly,
                // and the setter writes the field and then raises the flag. Assigning through a
                // property is the only way a column becomes a loadData filter, and nothing on this
                // instance lowers the flag again.
                Log_actionChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Log.assnType value.
        /// </summary>
		public String Log_assnType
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
        /// Gets or sets the Log.documentID1 value.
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

        /// <summary>
        /// Gets or sets the Log.documentID2 value.
        /// </summary>
		public int Log_documentID2
        {
            get
            {
                return _Log.documentID2;
            }
            set
            {
                _Log.documentID2 = value;
                // Assigning this picks log rows that point at one document, and through the join
                // that is the same document as assigning Documents_documentID.
                Log_documentID2Changed = true;
            }
        }

        /// <summary>
        /// Gets or sets the Log.doneByUserID value.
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

        /// <summary>
        /// Gets or sets the Log.groupID1 value.
        /// </summary>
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

        /// <summary>
        /// Gets or sets the Log.groupID2 value.
        /// </summary>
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
        /// Gets or sets the Log.logID value.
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
                // After a load, the flag stays raised, so the next loadData on this instance
                // filters on whatever logID the entity then holds.
                Log_logIDChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Log.occuredDateTime value.
        /// </summary>
		public Nullable<DateTime> Log_occuredDateTime
        {
            get
            {
                return _Log.occuredDateTime;
            }
            set
            {
                _Log.occuredDateTime = value;
                // Assigning null still raises the flag, so the next loadData adds a clause built
                // from DB.fixQuotes applied to a null value.
                Log_occuredDateTimeChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Log.relationship value.
        /// </summary>
		public String Log_relationship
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

        /// <summary>
        /// Gets or sets the Log.textValue value.
        /// </summary>
		public String Log_textValue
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
        /// Gets or sets the Log.userID1 value.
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

        /// <summary>
        /// Gets or sets the Log.userID2 value.
        /// </summary>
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
        /// Gets or sets the Documents.archived value.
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
                // Assigning false makes loadData accept NULL as well as 0 for archived; assigning
                // true accepts only 1.
                Documents_archivedChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Documents.checkedOutDateTime value.
        /// </summary>
		public Nullable<DateTime> Documents_checkedOutDateTime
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

        /// <summary>
        /// Gets or sets the Documents.checkedOutType value.
        /// </summary>
		public String Documents_checkedOutType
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
        /// Gets or sets the Documents.checkedOutUserID value.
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
                // Integer setters cannot take null. Once assigned, the column is always filtered
                // on some number, including 0.
                Documents_checkedOutUserIDChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Documents.createdByUserID value.
        /// </summary>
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

        /// <summary>
        /// Gets or sets the Documents.currentProcessLevel value.
        /// </summary>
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

        /// <summary>
        /// Gets or sets the Documents.dataFilename value.
        /// </summary>
		public String Documents_dataFilename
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

        /// <summary>
        /// Gets or sets the Documents.dataFilenameExt value.
        /// </summary>
		public String Documents_dataFilenameExt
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

        /// <summary>
        /// Gets or sets the Documents.dataIsPopulated value.
        /// </summary>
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
        /// Gets or sets the Documents.dataLength value.
        /// </summary>
		public String Documents_dataLength
        {
            get
            {
                return _Documents.dataLength;
            }
            set
            {
                _Documents.dataLength = value;
                // A String column: the filter goes through DB.fixQuotes, and the load casts the
                // cell to String, not int.
                Documents_dataLengthChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Documents.dataText value.
        /// </summary>
		public String Documents_dataText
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

        /// <summary>
        /// Gets or sets the Documents.dataType value.
        /// </summary>
		public String Documents_dataType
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

        /// <summary>
        /// Gets or sets the Documents.dateApproved value.
        /// </summary>
		public Nullable<DateTime> Documents_dateApproved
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

        /// <summary>
        /// Gets or sets the Documents.dateArchived value.
        /// </summary>
		public Nullable<DateTime> Documents_dateArchived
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
        /// Gets or sets the Documents.dateCreated value.
        /// </summary>
		public Nullable<DateTime> Documents_dateCreated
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

        /// <summary>
        /// Gets or sets the Documents.dateExpire value.
        /// </summary>
		public Nullable<DateTime> Documents_dateExpire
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

        /// <summary>
        /// Gets or sets the Documents.dateStateChanged value.
        /// </summary>
		public Nullable<DateTime> Documents_dateStateChanged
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

        /// <summary>
        /// Gets or sets the Documents.dateSubmit value.
        /// </summary>
		public Nullable<DateTime> Documents_dateSubmit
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
        /// Gets or sets the Documents.deleted value.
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
                // Assigning false keeps rows whose deleted column is 0 or NULL. The flag then
                // stays raised, so the same condition applies to every later load on this
                // instance.
                Documents_deletedChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Documents.documentID value.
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
                // Filters on the join key. Combined with a Log_documentID2 filter on a different
                // number, the two conditions cannot both hold for a joined row, and nothing loads.
                Documents_documentIDChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Documents.effectiveDate value.
        /// </summary>
		public Nullable<DateTime> Documents_effectiveDate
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

        /// <summary>
        /// Gets or sets the Documents.inactive value.
        /// </summary>
		public bool Documents_inactive
        {
            get
            {
                return _Documents.inactive;
            }
            set
            {
                _Documents.inactive = value;
                // Follows the boolean rule: false matches 0 or NULL, and true matches only 1.
                Documents_inactiveChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Documents.internalProcessNumber value.
        /// </summary>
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
        /// Gets or sets the Documents.isJTDeptSpecific value.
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
        /// Gets or sets the Documents.isTemplate value.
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
                // Same boolean rule as the other flags: false also matches rows where isTemplate
                // is NULL.
                Documents_isTemplateChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Documents.keywords value.
        /// </summary>
		public String Documents_keywords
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

        /// <summary>
        /// Gets or sets the Documents.ownerUserID value.
        /// </summary>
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

        /// <summary>
        /// Gets or sets the Documents.parentDocumentID value.
        /// </summary>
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
        /// Gets or sets the Documents.pDFUpdated value.
        /// </summary>
		public Nullable<DateTime> Documents_pDFUpdated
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

        /// <summary>
        /// Gets or sets the Documents.readInterval value.
        /// </summary>
		public int Documents_readInterval
        {
            get
            {
                return _Documents.readInterval;
            }
            set
            {
                _Documents.readInterval = value;
                // Written unquoted in the filter and unboxed as int on load, so the column must be
                // a 32-bit integer in the result.
                Documents_readIntervalChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Documents.refNumInt value.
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

        /// <summary>
        /// Gets or sets the Documents.refNumPost value.
        /// </summary>
		public String Documents_refNumPost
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

        /// <summary>
        /// Gets or sets the Documents.refNumPre value.
        /// </summary>
		public String Documents_refNumPre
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

        /// <summary>
        /// Gets or sets the Documents.reminderEmailSent value.
        /// </summary>
		public Nullable<DateTime> Documents_reminderEmailSent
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

        /// <summary>
        /// Gets or sets the Documents.reviewInterval value.
        /// </summary>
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
        /// Gets or sets the Documents.status value.
        /// </summary>
		public String Documents_status
        {
            get
            {
                return _Documents.status;
            }
            set
            {
                _Documents.status = value;
                // Compared as exact text; a trailing space or a change of case in the stored value
                // can stop a match, depending on the database collation.
                Documents_statusChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Documents.templateID value.
        /// </summary>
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
        /// Gets or sets the Documents.title value.
        /// </summary>
		public String Documents_title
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

        /// <summary>
        /// Gets or sets the Documents.updateWord value.
        /// </summary>
		public bool Documents_updateWord
        {
            get
            {
                return _Documents.updateWord;
            }
            set
            {
                _Documents.updateWord = value;
                // Same false-includes-NULL rule as every boolean filter.
                Documents_updateWordChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Documents.useFileForData value.
        /// </summary>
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
        /// Gets or sets the Documents.version value.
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
                // An int filter: assigning 0 still adds "Documents.version=0" to the next query.
                Documents_versionChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the Documents.versionChangeSummary value.
        /// </summary>
		public String Documents_versionChangeSummary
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
        /// Gets or sets the Documents.viewType value.
        /// </summary>
		public String Documents_viewType
        {
            get
            {
                return _Documents.viewType;
            }
            set
            {
                _Documents.viewType = value;
                // Like every setter, this affects every later loadData on this instance, because
                // flags persist. To run a query with a different set of filter columns, use a new
                // instance.
                Documents_viewTypeChanged = true;
            }
        }
    }//end class
}//end namespace
