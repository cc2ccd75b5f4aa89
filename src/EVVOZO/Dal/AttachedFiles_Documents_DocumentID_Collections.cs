/*
 * Loads the rows of an inner join between AttachedFiles and Documents on DocumentID, narrowed by
 * whatever criteria a caller has set beforehand. Each public property reads and writes a field of
 * one of two private objects, an AttachedFiles and a Documents, which the constructor creates.
 * Each setter also raises a matching Changed flag. loadData turns every raised flag into an
 * equality test in a SQL where clause and runs the query through DB.getDataSet. It then converts
 * each column with assignVar and appends one AttachedFiles_Documents_DocumentID per row to an
 * ArrayList. The expected order of calls is: set criteria properties, call loadData, then read the
 * results through getArrayList.
 */
namespace EVVOZO.Dal
{
    using EVVOZO.Dal;
    using System;
    using System.Collections;
    using System.Data;
    
    /// <summary>
    /// Typical use is to create an instance, set one or more properties as filters, call loadData,
    /// and read getArrayList. For example, setting AttachedFiles_documentID to 42 and calling
    /// loadData() leaves one entry per attachment row whose DocumentID is 42 and which has a
    /// matching Documents row. The properties describe the search and never hold results; results
    /// are separate objects in the list.
    /// </summary>
    public class AttachedFiles_Documents_DocumentID_Collections
    {
        /// <summary>
        /// There is one flag per property, and each is false until that property's setter runs.
        /// loadData adds a where condition for each flag that is true. Nothing in the class resets
        /// a flag, so once a property is set on an instance it stays a filter for every later
        /// loadData call on that instance. Assigning a value that equals a type default, such as 0,
        /// false or null, still raises the flag and still filters.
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
        /// These are the flags for the Documents columns. They follow the same rules as the
        /// AttachedFiles flags, and loadData checks them after those.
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
        /// Holds the criteria values for the AttachedFiles side, and the AttachedFiles_ properties
        /// read and write its fields directly. Query results are never copied back into it; they go
        /// into new items in collectionItems instead.
        /// </summary>
        private AttachedFiles _AttachedFiles;
        /// <summary>
        /// Holds the criteria values for the Documents side, and the Documents_ properties read and
        /// write its fields directly. Like the AttachedFiles object, it is filled only by setters
        /// and read only by the getters and by loadData.
        /// </summary>
        private Documents _Documents;
        
        /// <summary>
        /// Setting this filters on AttachedFiles.attachedFileID. The value is written as a plain
        /// integer with no quoting, so 17 yields the fragment AttachedFiles.attachedFileID=17.
        /// </summary>
        public int AttachedFiles_attachedFileID
        {
            get
            {
                return _AttachedFiles.attachedFileID;
            }
            set
            {
                _AttachedFiles.attachedFileID = value;
                AttachedFiles_attachedFileIDChanged = true;
            }
        }
        
        /// <summary>
        /// Setting this filters on AttachedFiles.dataFilename. loadData passes the value through
        /// DB.fixQuotes and places the result into the where clause exactly as returned, so the
        /// whole stored filename must match.
        /// </summary>
        public string AttachedFiles_dataFilename
        {
            get
            {
                return _AttachedFiles.dataFilename;
            }
            set
            {
                _AttachedFiles.dataFilename = value;
                AttachedFiles_dataFilenameChanged = true;
            }
        }
        
        /// <summary>
        /// Filters on AttachedFiles.dataFilenameExt by exact equality, going through DB.fixQuotes
        /// like the other text criteria.
        /// </summary>
        public string AttachedFiles_dataFilenameExt
        {
            get
            {
                return _AttachedFiles.dataFilenameExt;
            }
            set
            {
                _AttachedFiles.dataFilenameExt = value;
                AttachedFiles_dataFilenameExtChanged = true;
            }
        }
        
        /// <summary>
        /// This is typed as string even though it is named for a length. loadData therefore filters
        /// it through DB.fixQuotes like the other text columns, and the row reader casts the column
        /// to string, not to a number.
        /// </summary>
        public string AttachedFiles_dataLength
        {
            get
            {
                return _AttachedFiles.dataLength;
            }
            set
            {
                _AttachedFiles.dataLength = value;
                AttachedFiles_dataLengthChanged = true;
            }
        }
        
        /// <summary>
        /// Filters on AttachedFiles.dataType by exact equality after DB.fixQuotes.
        /// </summary>
        public string AttachedFiles_dataType
        {
            get
            {
                return _AttachedFiles.dataType;
            }
            set
            {
                _AttachedFiles.dataType = value;
                AttachedFiles_dataTypeChanged = true;
            }
        }
        
        /// <summary>
        /// This is a nullable date. Its criterion is built from DB.fixQuotes of the nullable value,
        /// so how a date or a null ends up written in SQL depends on that method. When the value is
        /// read back, the column goes through the DateTime? branch of assignVar.
        /// </summary>
        public System.Nullable<System.DateTime> AttachedFiles_dateSubmit
        {
            get
            {
                return _AttachedFiles.dateSubmit;
            }
            set
            {
                _AttachedFiles.dateSubmit = value;
                AttachedFiles_dateSubmitChanged = true;
            }
        }
        
        /// <summary>
        /// Filters on AttachedFiles.description by exact equality after DB.fixQuotes. Only the
        /// AttachedFiles table has a description column, so the select has no Documents counterpart
        /// for it.
        /// </summary>
        public string AttachedFiles_description
        {
            get
            {
                return _AttachedFiles.description;
            }
            set
            {
                _AttachedFiles.description = value;
                AttachedFiles_descriptionChanged = true;
            }
        }
        
        /// <summary>
        /// This is the join key on the AttachedFiles side, and setting it is the plain way to list
        /// the attachments of one document. The join already requires AttachedFiles.DocumentID =
        /// Documents.DocumentID, so setting Documents_documentID to the same number selects the
        /// same rows.
        /// </summary>
        public int AttachedFiles_documentID
        {
            get
            {
                return _AttachedFiles.documentID;
            }
            set
            {
                _AttachedFiles.documentID = value;
                AttachedFiles_documentIDChanged = true;
            }
        }
        
        /// <summary>
        /// Setting false matches rows whose column is 0 or NULL, while setting true matches only 1,
        /// because loadData writes the bool as Convert.ToInt32, which gives 0 or 1. This flag is
        /// independent of Documents_useFileForData, which tests the column of the same name in the
        /// other table.
        /// </summary>
        public bool AttachedFiles_useFileForData
        {
            get
            {
                return _AttachedFiles.useFileForData;
            }
            set
            {
                _AttachedFiles.useFileForData = value;
                AttachedFiles_useFileForDataChanged = true;
            }
        }
        
        /// <summary>
        /// Filters on AttachedFiles.userFileName by exact equality after DB.fixQuotes. This column
        /// is separate from dataFilename, and each has its own flag.
        /// </summary>
        public string AttachedFiles_userFileName
        {
            get
            {
                return _AttachedFiles.userFileName;
            }
            set
            {
                _AttachedFiles.userFileName = value;
                AttachedFiles_userFileNameChanged = true;
            }
        }
        
        /// <summary>
        /// As with every bool criterion here, false also accepts NULL in the database, so archived
        /// = false returns documents where archived is 0 or has never been set.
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
        /// A nullable date criterion, compared with = through DB.fixQuotes. A match therefore needs
        /// the stored value to equal the given date and time exactly, with no range.
        /// </summary>
        public System.Nullable<System.DateTime> Documents_checkedOutDateTime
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
        /// Filters on Documents.checkedOutType by exact equality after DB.fixQuotes.
        /// </summary>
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
        /// This is an int criterion written unquoted. A default of 0 is a real filter once set,
        /// giving Documents.checkedOutUserID=0, and it does not mean "any user".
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
        
        /// <summary>
        /// Filters on Documents.createdByUserID as an unquoted integer.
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
        /// Filters on Documents.currentProcessLevel as an unquoted integer, by exact match, never
        /// as a range.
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
        /// This filters the Documents copy of dataFilename and is independent of
        /// AttachedFiles_dataFilename. Setting both requires both columns to match.
        /// </summary>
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
        
        /// <summary>
        /// Filters on Documents.dataFilenameExt by exact equality after DB.fixQuotes.
        /// </summary>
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
        
        /// <summary>
        /// This is a bool criterion: false matches 0 or NULL, and true matches only 1.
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
        /// Like AttachedFiles_dataLength, this is a string criterion filtered through DB.fixQuotes
        /// and read back with a string cast.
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
        /// This is a string criterion compared with = against the whole stored text, so only an
        /// exact full-text match is returned and partial text finds nothing.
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
        
        /// <summary>
        /// Filters on Documents.dataType by exact equality after DB.fixQuotes.
        /// </summary>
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
        
        /// <summary>
        /// This is a nullable date criterion built with DB.fixQuotes. When the value is read back,
        /// assignVar maps the fixed placeholder text to null.
        /// </summary>
        public System.Nullable<System.DateTime> Documents_dateApproved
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
        /// This is a nullable date criterion, compared with = against Documents.dateArchived.
        /// </summary>
        public System.Nullable<System.DateTime> Documents_dateArchived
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
        /// This is a nullable date criterion, compared with = against Documents.dateCreated, so it
        /// matches one exact timestamp rather than a whole day.
        /// </summary>
        public System.Nullable<System.DateTime> Documents_dateCreated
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
        /// This is a nullable date criterion, compared with = against Documents.dateExpire.
        /// </summary>
        public System.Nullable<System.DateTime> Documents_dateExpire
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
        /// This is a nullable date criterion on Documents.dateStateChanged. The property name ends
        /// in Changed because the column name does, so its flag is
        /// Documents_dateStateChangedChanged.
        /// </summary>
        public System.Nullable<System.DateTime> Documents_dateStateChanged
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
        /// This filters the Documents copy of dateSubmit and is independent of
        /// AttachedFiles_dateSubmit.
        /// </summary>
        public System.Nullable<System.DateTime> Documents_dateSubmit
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
        /// Setting false produces "(Documents.deleted=0 or Documents.deleted is null) and ", which
        /// keeps rows never marked. Setting true produces "Documents.deleted=1 and ".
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
        /// This is the join key on the Documents side and is written unquoted. Because of the inner
        /// join it selects the same rows as AttachedFiles_documentID with the same number.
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
        
        /// <summary>
        /// This is a nullable date criterion, compared with = against Documents.effectiveDate.
        /// </summary>
        public System.Nullable<System.DateTime> Documents_effectiveDate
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
        /// This is a bool criterion: false matches 0 or NULL, and true matches only 1.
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
                Documents_inactiveChanged = true;
            }
        }
        
        /// <summary>
        /// Filters on Documents.internalProcessNumber as an unquoted integer.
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
        /// This is a bool criterion with the same 0-or-NULL rule for false as the other flags.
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
        /// This is a bool criterion: false matches 0 or NULL, and true matches only 1.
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
        
        /// <summary>
        /// This is compared with = after DB.fixQuotes, so it matches only an identical keywords
        /// value and not a single keyword within it.
        /// </summary>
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
        
        /// <summary>
        /// Filters on Documents.ownerUserID as an unquoted integer.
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
        /// This is an int criterion: setting 0 filters for parentDocumentID=0 and does not match
        /// NULL parents, because no NULL alternative is added for int columns.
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
        /// This is a nullable date criterion, compared with = against Documents.pDFUpdated.
        /// </summary>
        public System.Nullable<System.DateTime> Documents_pDFUpdated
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
        /// Filters on Documents.readInterval as an unquoted integer.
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
                Documents_readIntervalChanged = true;
            }
        }
        
        /// <summary>
        /// This is an int criterion, separate from the string criteria refNumPre and refNumPost.
        /// Each of the three parts is matched independently when set.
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
        /// Filters on Documents.refNumPost by exact equality after DB.fixQuotes.
        /// </summary>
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
        
        /// <summary>
        /// Filters on Documents.refNumPre by exact equality after DB.fixQuotes.
        /// </summary>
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
        
        /// <summary>
        /// This is a nullable date criterion, compared with = against Documents.reminderEmailSent.
        /// </summary>
        public System.Nullable<System.DateTime> Documents_reminderEmailSent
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
        /// Filters on Documents.reviewInterval as an unquoted integer.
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
        /// This is a string criterion compared with = after DB.fixQuotes, so case and spacing
        /// follow the database's comparison rules.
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
        
        /// <summary>
        /// Filters on Documents.templateID as an unquoted integer.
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
        /// This is a string criterion, matched in full with = after DB.fixQuotes.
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
        
        /// <summary>
        /// This is a bool criterion: false matches 0 or NULL, and true matches only 1.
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
                Documents_updateWordChanged = true;
            }
        }
        
        /// <summary>
        /// This tests Documents.useFileForData and is separate from AttachedFiles_useFileForData,
        /// with the same 0-or-NULL rule for false.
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
        /// Filters on Documents.version as an unquoted integer, so 3 yields Documents.version=3.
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
        
        /// <summary>
        /// Filters on Documents.versionChangeSummary by exact equality after DB.fixQuotes.
        /// </summary>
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
        /// This is the last criterion property. It filters on Documents.viewType by exact equality
        /// after DB.fixQuotes.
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
        /// Holds the results of loadData, one AttachedFiles_Documents_DocumentID per row, in the
        /// order the query returned them. The list is created once with the instance and only ever
        /// added to, so each loadData call appends to any earlier results.
        /// </summary>
        ArrayList collectionItems = new ArrayList();

        /// <summary>
        /// Creates the two criteria objects that every property getter and setter dereferences. All
        /// Changed flags start false, so a fresh instance with no properties set makes loadData
        /// return every joined row.
        /// </summary>
        public AttachedFiles_Documents_DocumentID_Collections()
        {
            _AttachedFiles = new AttachedFiles();
            _Documents = new Documents();
        }
        
        /// <summary>
        /// Loads with no ordering. The empty string fails the orderByField != "" test, so no order
        /// by clause is added and row order is whatever the database returns.
        /// </summary>
        public void loadData()
        {
            loadData("");
        }
        
        /// <summary>
        /// Converts a column value that is not DBNull into the form the caller casts it to,
        /// choosing by the type name passed in. Callers check DBNull first, so fromValue reaching
        /// here is not a database null.
        /// </summary>
        private object assignVar(object fromValue, string expectedType)
        {
            object toValue = null;
            switch (expectedType)
            {
                // For bool, the text "1" or "true" in any letter case gives true. Any other text,
                // such as "0", "False" or "yes", gives false.
                case "bool":
                    if ((fromValue.ToString() == "1") || (fromValue.ToString().ToLower() == "true"))
                    {
                        toValue = true;
                        break;
                    }
                    toValue = false;
                    break;
                case "DateTime?":
                    // This is an exact text comparison against one fixed placeholder, which maps
                    // to null instead of being parsed. Any other text goes to DateTime.Parse.
                    if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
                    {
                        toValue = null;
                    }
                    else
                    {
                        // This parses with the current culture's date rules. Text that can't be
                        // parsed throws FormatException out of loadData and stops filling the list
                        // partway.
                        toValue = DateTime.Parse(fromValue.ToString());
                    }
                    break;
                default:
                    // For any other type name, such as "int" or "string", the value comes back
                    // unchanged. The caller's cast to int then succeeds only if the column arrived
                    // as a boxed Int32; another numeric type throws InvalidCastException.
                    toValue = fromValue;
                    break;
            }
            return toValue;
        }
        
        /// <summary>
        /// Builds one select over the join, adding a where test for every raised Changed flag and
        /// an optional order by, then runs it. It appends one item per returned row to
        /// collectionItems. All conditions are joined with and, so each added criterion can only
        /// narrow the result.
        /// </summary>
        public void loadData(string orderByField)
        {
            // Every fragment appended below ends in "and " with a trailing space. The step after
            // the last fragment trims that off.
            string sqlWhere = "";
            if (AttachedFiles_attachedFileIDChanged)
            {
                // Int criteria are formatted straight into the text with no quoting or escaping,
                // for example AttachedFiles.attachedFileID=17.
                sqlWhere += (string.Format("AttachedFiles.attachedFileID={0} and ", _AttachedFiles.attachedFileID));
            }
            if (AttachedFiles_dataFilenameChanged)
            {
                // String criteria go through DB.fixQuotes, and whatever it returns is inserted as
                // the right-hand side of the = test.
                sqlWhere += (string.Format("AttachedFiles.dataFilename={0} and ", DB.fixQuotes(_AttachedFiles.dataFilename)));
            }
            if (AttachedFiles_dataFilenameExtChanged)
            {
                sqlWhere += (string.Format("AttachedFiles.dataFilenameExt={0} and ", DB.fixQuotes(_AttachedFiles.dataFilenameExt)));
            }
            if (AttachedFiles_dataLengthChanged)
            {
                sqlWhere += (string.Format("AttachedFiles.dataLength={0} and ", DB.fixQuotes(_AttachedFiles.dataLength)));
            }
            if (AttachedFiles_dataTypeChanged)
            {
                sqlWhere += (string.Format("AttachedFiles.dataType={0} and ", DB.fixQuotes(_AttachedFiles.dataType)));
            }
            if (AttachedFiles_dateSubmitChanged)
            {
                // Date criteria also go through DB.fixQuotes, with the nullable DateTime as the
                // argument.
                sqlWhere += (string.Format("AttachedFiles.dateSubmit={0} and ", DB.fixQuotes(_AttachedFiles.dateSubmit)));
            }
            if (AttachedFiles_descriptionChanged)
            {
                sqlWhere += (string.Format("AttachedFiles.description={0} and ", DB.fixQuotes(_AttachedFiles.description)));
            }
            if (AttachedFiles_documentIDChanged)
            {
                sqlWhere += (string.Format("AttachedFiles.documentID={0} and ", _AttachedFiles.documentID));
            }
            if (AttachedFiles_useFileForDataChanged)
            {
                // For a bool flag the value is written as 0 or 1. The false case is wrapped in
                // parentheses with an is null alternative so that rows left NULL count as false,
                // and the parentheses keep that or from mixing with the surrounding ands.
                if ((_AttachedFiles.useFileForData == false))
                {
                    sqlWhere += (string.Format("(AttachedFiles.useFileForData={0} or AttachedFiles.useFileForData is null) and ", System.Convert.ToInt32(_AttachedFiles.useFileForData)));
                }
                else
                {
                    // The true case matches only the value 1, so NULL rows are excluded.
                    sqlWhere += (string.Format("AttachedFiles.useFileForData={0} and ", System.Convert.ToInt32(_AttachedFiles.useFileForData)));
                }
            }
            if (AttachedFiles_userFileNameChanged)
            {
                sqlWhere += (string.Format("AttachedFiles.userFileName={0} and ", DB.fixQuotes(_AttachedFiles.userFileName)));
            }
            // This branch follows the same pattern as AttachedFiles.useFileForData, and every bool
            // column in the Documents table below repeats it.
            if (Documents_archivedChanged)
            {
                if ((_Documents.archived == false))
                {
                    sqlWhere += (string.Format("(Documents.archived={0} or Documents.archived is null) and ", System.Convert.ToInt32(_Documents.archived)));
                }
                else
                {
                    sqlWhere += (string.Format("Documents.archived={0} and ", System.Convert.ToInt32(_Documents.archived)));
                }
            }
            if (Documents_checkedOutDateTimeChanged)
            {
                // Each table's criteria are qualified with the table name. This is needed because
                // both tables share several column names, and an unqualified name would be
                // ambiguous in the join.
                sqlWhere += (string.Format("Documents.checkedOutDateTime={0} and ", DB.fixQuotes(_Documents.checkedOutDateTime)));
            }
            if (Documents_checkedOutTypeChanged)
            {
                sqlWhere += (string.Format("Documents.checkedOutType={0} and ", DB.fixQuotes(_Documents.checkedOutType)));
            }
            if (Documents_checkedOutUserIDChanged)
            {
                sqlWhere += (string.Format("Documents.checkedOutUserID={0} and ", _Documents.checkedOutUserID));
            }
            if (Documents_createdByUserIDChanged)
            {
                sqlWhere += (string.Format("Documents.createdByUserID={0} and ", _Documents.createdByUserID));
            }
            if (Documents_currentProcessLevelChanged)
            {
                sqlWhere += (string.Format("Documents.currentProcessLevel={0} and ", _Documents.currentProcessLevel));
            }
            if (Documents_dataFilenameChanged)
            {
                sqlWhere += (string.Format("Documents.dataFilename={0} and ", DB.fixQuotes(_Documents.dataFilename)));
            }
            if (Documents_dataFilenameExtChanged)
            {
                sqlWhere += (string.Format("Documents.dataFilenameExt={0} and ", DB.fixQuotes(_Documents.dataFilenameExt)));
            }
            if (Documents_dataIsPopulatedChanged)
            {
                if ((_Documents.dataIsPopulated == false))
                {
                    sqlWhere += (string.Format("(Documents.dataIsPopulated={0} or Documents.dataIsPopulated is null) and ", System.Convert.ToInt32(_Documents.dataIsPopulated)));
                }
                else
                {
                    sqlWhere += (string.Format("Documents.dataIsPopulated={0} and ", System.Convert.ToInt32(_Documents.dataIsPopulated)));
                }
            }
            if (Documents_dataLengthChanged)
            {
                sqlWhere += (string.Format("Documents.dataLength={0} and ", DB.fixQuotes(_Documents.dataLength)));
            }
            if (Documents_dataTextChanged)
            {
                sqlWhere += (string.Format("Documents.dataText={0} and ", DB.fixQuotes(_Documents.dataText)));
            }
            if (Documents_dataTypeChanged)
            {
                sqlWhere += (string.Format("Documents.dataType={0} and ", DB.fixQuotes(_Documents.dataType)));
            }
            if (Documents_dateApprovedChanged)
            {
                sqlWhere += (string.Format("Documents.dateApproved={0} and ", DB.fixQuotes(_Documents.dateApproved)));
            }
            if (Documents_dateArchivedChanged)
            {
                sqlWhere += (string.Format("Documents.dateArchived={0} and ", DB.fixQuotes(_Documents.dateArchived)));
            }
            if (Documents_dateCreatedChanged)
            {
                sqlWhere += (string.Format("Documents.dateCreated={0} and ", DB.fixQuotes(_Documents.dateCreated)));
            }
            if (Documents_dateExpireChanged)
            {
                sqlWhere += (string.Format("Documents.dateExpire={0} and ", DB.fixQuotes(_Documents.dateExpire)));
            }
            if (Documents_dateStateChangedChanged)
            {
                sqlWhere += (string.Format("Documents.dateStateChanged={0} and ", DB.fixQuotes(_Documents.dateStateChanged)));
            }
            if (Documents_dateSubmitChanged)
            {
                sqlWhere += (string.Format("Documents.dateSubmit={0} and ", DB.fixQuotes(_Documents.dateSubmit)));
            }
            // For example, with only Documents_deleted set to false, the clause so far is
            // "(Documents.deleted=0 or Documents.deleted is null) and ".
            if (Documents_deletedChanged)
            {
                if ((_Documents.deleted == false))
                {
                    sqlWhere += (string.Format("(Documents.deleted={0} or Documents.deleted is null) and ", System.Convert.ToInt32(_Documents.deleted)));
                }
                else
                {
                    sqlWhere += (string.Format("Documents.deleted={0} and ", System.Convert.ToInt32(_Documents.deleted)));
                }
            }
            // Setting this together with AttachedFiles_documentID to different numbers can return
            // no rows, since the join already forces the two columns to be equal.
            if (Documents_documentIDChanged)
            {
                sqlWhere += (string.Format("Documents.documentID={0} and ", _Documents.documentID));
            }
            if (Documents_effectiveDateChanged)
            {
                sqlWhere += (string.Format("Documents.effectiveDate={0} and ", DB.fixQuotes(_Documents.effectiveDate)));
            }
            if (Documents_inactiveChanged)
            {
                if ((_Documents.inactive == false))
                {
                    sqlWhere += (string.Format("(Documents.inactive={0} or Documents.inactive is null) and ", System.Convert.ToInt32(_Documents.inactive)));
                }
                else
                {
                    sqlWhere += (string.Format("Documents.inactive={0} and ", System.Convert.ToInt32(_Documents.inactive)));
                }
            }
            if (Documents_internalProcessNumberChanged)
            {
                sqlWhere += (string.Format("Documents.internalProcessNumber={0} and ", _Documents.internalProcessNumber));
            }
            if (Documents_isJTDeptSpecificChanged)
            {
                if ((_Documents.isJTDeptSpecific == false))
                {
                    sqlWhere += (string.Format("(Documents.isJTDeptSpecific={0} or Documents.isJTDeptSpecific is null) and ", System.Convert.ToInt32(_Documents.isJTDeptSpecific)));
                }
                else
                {
                    sqlWhere += (string.Format("Documents.isJTDeptSpecific={0} and ", System.Convert.ToInt32(_Documents.isJTDeptSpecific)));
                }
            }
            if (Documents_isTemplateChanged)
            {
                if ((_Documents.isTemplate == false))
                {
                    sqlWhere += (string.Format("(Documents.isTemplate={0} or Documents.isTemplate is null) and ", System.Convert.ToInt32(_Documents.isTemplate)));
                }
                else
                {
                    sqlWhere += (string.Format("Documents.isTemplate={0} and ", System.Convert.ToInt32(_Documents.isTemplate)));
                }
            }
            if (Documents_keywordsChanged)
            {
                sqlWhere += (string.Format("Documents.keywords={0} and ", DB.fixQuotes(_Documents.keywords)));
            }
            if (Documents_ownerUserIDChanged)
            {
                sqlWhere += (string.Format("Documents.ownerUserID={0} and ", _Documents.ownerUserID));
            }
            if (Documents_parentDocumentIDChanged)
            {
                sqlWhere += (string.Format("Documents.parentDocumentID={0} and ", _Documents.parentDocumentID));
            }
            if (Documents_pDFUpdatedChanged)
            {
                sqlWhere += (string.Format("Documents.pDFUpdated={0} and ", DB.fixQuotes(_Documents.pDFUpdated)));
            }
            if (Documents_readIntervalChanged)
            {
                sqlWhere += (string.Format("Documents.readInterval={0} and ", _Documents.readInterval));
            }
            if (Documents_refNumIntChanged)
            {
                sqlWhere += (string.Format("Documents.refNumInt={0} and ", _Documents.refNumInt));
            }
            if (Documents_refNumPostChanged)
            {
                sqlWhere += (string.Format("Documents.refNumPost={0} and ", DB.fixQuotes(_Documents.refNumPost)));
            }
            if (Documents_refNumPreChanged)
            {
                sqlWhere += (string.Format("Documents.refNumPre={0} and ", DB.fixQuotes(_Documents.refNumPre)));
            }
            if (Documents_reminderEmailSentChanged)
            {
                sqlWhere += (string.Format("Documents.reminderEmailSent={0} and ", DB.fixQuotes(_Documents.reminderEmailSent)));
            }
            if (Documents_reviewIntervalChanged)
            {
                sqlWhere += (string.Format("Documents.reviewInterval={0} and ", _Documents.reviewInterval));
            }
            if (Documents_statusChanged)
            {
                sqlWhere += (string.Format("Documents.status={0} and ", DB.fixQuotes(_Documents.status)));
            }
            if (Documents_templateIDChanged)
            {
                sqlWhere += (string.Format("Documents.templateID={0} and ", _Documents.templateID));
            }
            if (Documents_titleChanged)
            {
                sqlWhere += (string.Format("Documents.title={0} and ", DB.fixQuotes(_Documents.title)));
            }
            if (Documents_updateWordChanged)
            {
                if ((_Documents.updateWord == false))
                {
                    sqlWhere += (string.Format("(Documents.updateWord={0} or Documents.updateWord is null) and ", System.Convert.ToInt32(_Documents.updateWord)));
                }
                else
                {
                    sqlWhere += (string.Format("Documents.updateWord={0} and ", System.Convert.ToInt32(_Documents.updateWord)));
                }
            }
            // This second useFileForData test uses the Documents column and is added independently
            // of the AttachedFiles one above.
            if (Documents_useFileForDataChanged)
            {
                if ((_Documents.useFileForData == false))
                {
                    sqlWhere += (string.Format("(Documents.useFileForData={0} or Documents.useFileForData is null) and ", System.Convert.ToInt32(_Documents.useFileForData)));
                }
                else
                {
                    sqlWhere += (string.Format("Documents.useFileForData={0} and ", System.Convert.ToInt32(_Documents.useFileForData)));
                }
            }
            if (Documents_versionChanged)
            {
                sqlWhere += (string.Format("Documents.version={0} and ", _Documents.version));
            }
            if (Documents_versionChangeSummaryChanged)
            {
                sqlWhere += (string.Format("Documents.versionChangeSummary={0} and ", DB.fixQuotes(_Documents.versionChangeSummary)));
            }
            // This is the last fragment. After it, sqlWhere holds every active condition in the
            // order the flags are checked, and that order does not change which rows match.
            if (Documents_viewTypeChanged)
            {
                sqlWhere += (string.Format("Documents.viewType={0} and ", DB.fixQuotes(_Documents.viewType)));
            }
            // Drops the final "and ", which is 4 characters, and prefixes " where ". For example,
            // with only Documents_version set to 3, "Documents.version=3 and " becomes " where
            // Documents.version=3 ". An empty string, meaning no flag is raised, stays empty, so
            // the query has no where clause.
            if ((sqlWhere.Length > 4))
            {
                sqlWhere = (" where " + sqlWhere.Substring(0, (sqlWhere.Length - 4)));
            }
            string orderBy = "";
            // A non-empty orderByField is used only if every character is a word character, a dot,
            // whitespace or a comma. "Documents.title, AttachedFiles.dateSubmit" or
            // "Documents.title desc" pass. A value containing quotes, parentheses or dashes is
            // dropped silently, and the query then runs unordered.
            if ((orderByField != "") && ((orderByField == null) || System.Text.RegularExpressions.Regex.IsMatch(orderByField, @"^[\w\.\s,]+$")))
            {
                orderBy = ("order by " + orderByField);
            }
            // Every column is aliased as Table_column. That keeps the seven columns both tables
            // share (dataFilename, dataFilenameExt, dataLength, dataType, dateSubmit, documentID
            // and useFileForData) apart in the result, and the row reader below looks them up by
            // these aliases. The inner join leaves out any attachment whose DocumentID has no
            // matching document.
            string strSQL = string.Format("select AttachedFiles.attachedFileID as AttachedFiles_attachedFileID,AttachedFiles.dataFilename as AttachedFiles_dataFilename,AttachedFiles.dataFilenameExt as AttachedFiles_dataFilenameExt,AttachedFiles.dataLength as AttachedFiles_dataLength,AttachedFiles.dataType as AttachedFiles_dataType,AttachedFiles.dateSubmit as AttachedFiles_dateSubmit,AttachedFiles.description as AttachedFiles_description,AttachedFiles.documentID as AttachedFiles_documentID,AttachedFiles.useFileForData as AttachedFiles_useFileForData,AttachedFiles.userFileName as AttachedFiles_userFileName,Documents.archived as Documents_archived,Documents.checkedOutDateTime as Documents_checkedOutDateTime,Documents.checkedOutType as Documents_checkedOutType,Documents.checkedOutUserID as Documents_checkedOutUserID,Documents.createdByUserID as Documents_createdByUserID,Documents.currentProcessLevel as Documents_currentProcessLevel,Documents.dataFilename as Documents_dataFilename,Documents.dataFilenameExt as Documents_dataFilenameExt,Documents.dataIsPopulated as Documents_dataIsPopulated,Documents.dataLength as Documents_dataLength,Documents.dataText as Documents_dataText,Documents.dataType as Documents_dataType,Documents.dateApproved as Documents_dateApproved,Documents.dateArchived as Documents_dateArchived,Documents.dateCreated as Documents_dateCreated,Documents.dateExpire as Documents_dateExpire,Documents.dateStateChanged as Documents_dateStateChanged,Documents.dateSubmit as Documents_dateSubmit,Documents.deleted as Documents_deleted,Documents.documentID as Documents_documentID,Documents.effectiveDate as Documents_effectiveDate,Documents.inactive as Documents_inactive,Documents.internalProcessNumber as Documents_internalProcessNumber,Documents.isJTDeptSpecific as Documents_isJTDeptSpecific,Documents.isTemplate as Documents_isTemplate,Documents.keywords as Documents_keywords,Documents.ownerUserID as Documents_ownerUserID,Documents.parentDocumentID as Documents_parentDocumentID,Documents.pDFUpdated as Documents_pDFUpdated,Documents.readInterval as Documents_readInterval,Documents.refNumInt as Documents_refNumInt,Documents.refNumPost as Documents_refNumPost,Documents.refNumPre as Documents_refNumPre,Documents.reminderEmailSent as Documents_reminderEmailSent,Documents.reviewInterval as Documents_reviewInterval,Documents.status as Documents_status,Documents.templateID as Documents_templateID,Documents.title as Documents_title,Documents.updateWord as Documents_updateWord,Documents.useFileForData as Documents_useFileForData,Documents.version as Documents_version,Documents.versionChangeSummary as Documents_versionChangeSummary,Documents.viewType as Documents_viewType from AttachedFiles inner join Documents on AttachedFiles.DocumentID = Documents.DocumentID {0} {1}", sqlWhere, orderBy);
            // Rows are read from the table named "ds" in the returned DataSet. If no table has
            // that name, the DataTableCollection indexer gives null and the foreach throws.
            DataSet ds = DB.getDataSet(strSQL);
            foreach (System.Data.DataRow dr in ds.Tables["ds"].Rows)
            {
                // A new item is made per row. Any column that is NULL is skipped, so that property
                // keeps whatever value the new item starts with, and a NULL bool does not become
                // false.
                AttachedFiles_Documents_DocumentID tempItem = new AttachedFiles_Documents_DocumentID();
                if ((dr["AttachedFiles_attachedFileID"] != System.DBNull.Value))
                {
                    // Int columns take the default branch of assignVar and are then unboxed. The
                    // cast needs the column to come back as Int32.
                    tempItem.AttachedFiles_attachedFileID = ((int)(assignVar(dr["AttachedFiles_attachedFileID"], "int")));
                }
                if ((dr["AttachedFiles_dataFilename"] != System.DBNull.Value))
                {
                    tempItem.AttachedFiles_dataFilename = ((string)(assignVar(dr["AttachedFiles_dataFilename"], "string")));
                }
                if ((dr["AttachedFiles_dataFilenameExt"] != System.DBNull.Value))
                {
                    tempItem.AttachedFiles_dataFilenameExt = ((string)(assignVar(dr["AttachedFiles_dataFilenameExt"], "string")));
                }
                if ((dr["AttachedFiles_dataLength"] != System.DBNull.Value))
                {
                    tempItem.AttachedFiles_dataLength = ((string)(assignVar(dr["AttachedFiles_dataLength"], "string")));
                }
                if ((dr["AttachedFiles_dataType"] != System.DBNull.Value))
                {
                    tempItem.AttachedFiles_dataType = ((string)(assignVar(dr["AttachedFiles_dataType"], "string")));
                }
                if ((dr["AttachedFiles_dateSubmit"] != System.DBNull.Value))
                {
                    // Date columns go through the DateTime? branch, where the placeholder text
                    // becomes null and anything else is parsed.
                    tempItem.AttachedFiles_dateSubmit = ((System.Nullable<System.DateTime>)(assignVar(dr["AttachedFiles_dateSubmit"], "DateTime?")));
                }
                if ((dr["AttachedFiles_description"] != System.DBNull.Value))
                {
                    tempItem.AttachedFiles_description = ((string)(assignVar(dr["AttachedFiles_description"], "string")));
                }
                if ((dr["AttachedFiles_documentID"] != System.DBNull.Value))
                {
                    tempItem.AttachedFiles_documentID = ((int)(assignVar(dr["AttachedFiles_documentID"], "int")));
                }
                if ((dr["AttachedFiles_useFileForData"] != System.DBNull.Value))
                {
                    // Bool columns go through the bool branch, which compares the value's text.
                    // Both a numeric 1 and a boolean true therefore read as true.
                    tempItem.AttachedFiles_useFileForData = ((bool)(assignVar(dr["AttachedFiles_useFileForData"], "bool")));
                }
                if ((dr["AttachedFiles_userFileName"] != System.DBNull.Value))
                {
                    tempItem.AttachedFiles_userFileName = ((string)(assignVar(dr["AttachedFiles_userFileName"], "string")));
                }
                // Documents columns are read in the same way, each by its Documents_ alias, so the
                // two useFileForData values and the other shared columns land in separate
                // properties of the item.
                if ((dr["Documents_archived"] != System.DBNull.Value))
                {
                    tempItem.Documents_archived = ((bool)(assignVar(dr["Documents_archived"], "bool")));
                }
                if ((dr["Documents_checkedOutDateTime"] != System.DBNull.Value))
                {
                    tempItem.Documents_checkedOutDateTime = ((System.Nullable<System.DateTime>)(assignVar(dr["Documents_checkedOutDateTime"], "DateTime?")));
                }
                if ((dr["Documents_checkedOutType"] != System.DBNull.Value))
                {
                    tempItem.Documents_checkedOutType = ((string)(assignVar(dr["Documents_checkedOutType"], "string")));
                }
                if ((dr["Documents_checkedOutUserID"] != System.DBNull.Value))
                {
                    tempItem.Documents_checkedOutUserID = ((int)(assignVar(dr["Documents_checkedOutUserID"], "int")));
                }
                if ((dr["Documents_createdByUserID"] != System.DBNull.Value))
                {
                    tempItem.Documents_createdByUserID = ((int)(assignVar(dr["Documents_createdByUserID"], "int")));
                }
                if ((dr["Documents_currentProcessLevel"] != System.DBNull.Value))
                {
                    tempItem.Documents_currentProcessLevel = ((int)(assignVar(dr["Documents_currentProcessLevel"], "int")));
                }
                if ((dr["Documents_dataFilename"] != System.DBNull.Value))
                {
                    tempItem.Documents_dataFilename = ((string)(assignVar(dr["Documents_dataFilename"], "string")));
                }
                if ((dr["Documents_dataFilenameExt"] != System.DBNull.Value))
                {
                    tempItem.Documents_dataFilenameExt = ((string)(assignVar(dr["Documents_dataFilenameExt"], "string")));
                }
                if ((dr["Documents_dataIsPopulated"] != System.DBNull.Value))
                {
                    // dataIsPopulated is read with the same text test, so a stored 0 or false
                    // gives false and only 1 or true gives true.
                    tempItem.Documents_dataIsPopulated = ((bool)(assignVar(dr["Documents_dataIsPopulated"], "bool")));
                }
                if ((dr["Documents_dataLength"] != System.DBNull.Value))
                {
                    tempItem.Documents_dataLength = ((string)(assignVar(dr["Documents_dataLength"], "string")));
                }
                if ((dr["Documents_dataText"] != System.DBNull.Value))
                {
                    tempItem.Documents_dataText = ((string)(assignVar(dr["Documents_dataText"], "string")));
                }
                if ((dr["Documents_dataType"] != System.DBNull.Value))
                {
                    tempItem.Documents_dataType = ((string)(assignVar(dr["Documents_dataType"], "string")));
                }
                if ((dr["Documents_dateApproved"] != System.DBNull.Value))
                {
                    tempItem.Documents_dateApproved = ((System.Nullable<System.DateTime>)(assignVar(dr["Documents_dateApproved"], "DateTime?")));
                }
                if ((dr["Documents_dateArchived"] != System.DBNull.Value))
                {
                    tempItem.Documents_dateArchived = ((System.Nullable<System.DateTime>)(assignVar(dr["Documents_dateArchived"], "DateTime?")));
                }
                if ((dr["Documents_dateCreated"] != System.DBNull.Value))
                {
                    tempItem.Documents_dateCreated = ((System.Nullable<System.DateTime>)(assignVar(dr["Documents_dateCreated"], "DateTime?")));
                }
                if ((dr["Documents_dateExpire"] != System.DBNull.Value))
                {
                    tempItem.Documents_dateExpire = ((System.Nullable<System.DateTime>)(assignVar(dr["Documents_dateExpire"], "DateTime?")));
                }
                if ((dr["Documents_dateStateChanged"] != System.DBNull.Value))
                {
                    tempItem.Documents_dateStateChanged = ((System.Nullable<System.DateTime>)(assignVar(dr["Documents_dateStateChanged"], "DateTime?")));
                }
                if ((dr["Documents_dateSubmit"] != System.DBNull.Value))
                {
                    tempItem.Documents_dateSubmit = ((System.Nullable<System.DateTime>)(assignVar(dr["Documents_dateSubmit"], "DateTime?")));
                }
                if ((dr["Documents_deleted"] != System.DBNull.Value))
                {
                    tempItem.Documents_deleted = ((bool)(assignVar(dr["Documents_deleted"], "bool")));
                }
                if ((dr["Documents_documentID"] != System.DBNull.Value))
                {
                    // Both documentID columns are read separately. Because of the join condition
                    // they hold the same number on every returned row.
                    tempItem.Documents_documentID = ((int)(assignVar(dr["Documents_documentID"], "int")));
                }
                if ((dr["Documents_effectiveDate"] != System.DBNull.Value))
                {
                    tempItem.Documents_effectiveDate = ((System.Nullable<System.DateTime>)(assignVar(dr["Documents_effectiveDate"], "DateTime?")));
                }
                if ((dr["Documents_inactive"] != System.DBNull.Value))
                {
                    tempItem.Documents_inactive = ((bool)(assignVar(dr["Documents_inactive"], "bool")));
                }
                if ((dr["Documents_internalProcessNumber"] != System.DBNull.Value))
                {
                    tempItem.Documents_internalProcessNumber = ((int)(assignVar(dr["Documents_internalProcessNumber"], "int")));
                }
                if ((dr["Documents_isJTDeptSpecific"] != System.DBNull.Value))
                {
                    tempItem.Documents_isJTDeptSpecific = ((bool)(assignVar(dr["Documents_isJTDeptSpecific"], "bool")));
                }
                if ((dr["Documents_isTemplate"] != System.DBNull.Value))
                {
                    tempItem.Documents_isTemplate = ((bool)(assignVar(dr["Documents_isTemplate"], "bool")));
                }
                if ((dr["Documents_keywords"] != System.DBNull.Value))
                {
                    tempItem.Documents_keywords = ((string)(assignVar(dr["Documents_keywords"], "string")));
                }
                if ((dr["Documents_ownerUserID"] != System.DBNull.Value))
                {
                    tempItem.Documents_ownerUserID = ((int)(assignVar(dr["Documents_ownerUserID"], "int")));
                }
                if ((dr["Documents_parentDocumentID"] != System.DBNull.Value))
                {
                    tempItem.Documents_parentDocumentID = ((int)(assignVar(dr["Documents_parentDocumentID"], "int")));
                }
                if ((dr["Documents_pDFUpdated"] != System.DBNull.Value))
                {
                    tempItem.Documents_pDFUpdated = ((System.Nullable<System.DateTime>)(assignVar(dr["Documents_pDFUpdated"], "DateTime?")));
                }
                if ((dr["Documents_readInterval"] != System.DBNull.Value))
                {
                    tempItem.Documents_readInterval = ((int)(assignVar(dr["Documents_readInterval"], "int")));
                }
                if ((dr["Documents_refNumInt"] != System.DBNull.Value))
                {
                    tempItem.Documents_refNumInt = ((int)(assignVar(dr["Documents_refNumInt"], "int")));
                }
                if ((dr["Documents_refNumPost"] != System.DBNull.Value))
                {
                    tempItem.Documents_refNumPost = ((string)(assignVar(dr["Documents_refNumPost"], "string")));
                }
                if ((dr["Documents_refNumPre"] != System.DBNull.Value))
                {
                    tempItem.Documents_refNumPre = ((string)(assignVar(dr["Documents_refNumPre"], "string")));
                }
                // reminderEmailSent is read as a nullable date. A value whose text equals the
                // placeholder is stored as null, and any other non-NULL value must parse.
                if ((dr["Documents_reminderEmailSent"] != System.DBNull.Value))
                {
                    tempItem.Documents_reminderEmailSent = ((System.Nullable<System.DateTime>)(assignVar(dr["Documents_reminderEmailSent"], "DateTime?")));
                }
                if ((dr["Documents_reviewInterval"] != System.DBNull.Value))
                {
                    tempItem.Documents_reviewInterval = ((int)(assignVar(dr["Documents_reviewInterval"], "int")));
                }
                if ((dr["Documents_status"] != System.DBNull.Value))
                {
                    tempItem.Documents_status = ((string)(assignVar(dr["Documents_status"], "string")));
                }
                if ((dr["Documents_templateID"] != System.DBNull.Value))
                {
                    tempItem.Documents_templateID = ((int)(assignVar(dr["Documents_templateID"], "int")));
                }
                if ((dr["Documents_title"] != System.DBNull.Value))
                {
                    tempItem.Documents_title = ((string)(assignVar(dr["Documents_title"], "string")));
                }
                if ((dr["Documents_updateWord"] != System.DBNull.Value))
                {
                    tempItem.Documents_updateWord = ((bool)(assignVar(dr["Documents_updateWord"], "bool")));
                }
                if ((dr["Documents_useFileForData"] != System.DBNull.Value))
                {
                    tempItem.Documents_useFileForData = ((bool)(assignVar(dr["Documents_useFileForData"], "bool")));
                }
                if ((dr["Documents_version"] != System.DBNull.Value))
                {
                    tempItem.Documents_version = ((int)(assignVar(dr["Documents_version"], "int")));
                }
                if ((dr["Documents_versionChangeSummary"] != System.DBNull.Value))
                {
                    tempItem.Documents_versionChangeSummary = ((string)(assignVar(dr["Documents_versionChangeSummary"], "string")));
                }
                if ((dr["Documents_viewType"] != System.DBNull.Value))
                {
                    // This is the last column read. Every one of the select's aliases has a
                    // matching block above, so adding a column means changing the select list,
                    // this reader and the criteria together.
                    tempItem.Documents_viewType = ((string)(assignVar(dr["Documents_viewType"], "string")));
                }
                // The item is appended only after all columns are read. An exception in assignVar
                // therefore leaves the rows before it in the list and stops the loop.
                collectionItems.Add(tempItem);
            }
        }
        
        /// <summary>
        /// Returns the list itself, not a copy. Changes the caller makes to it show up in this
        /// instance, and later loadData calls keep appending to the same list the caller holds. The
        /// elements are AttachedFiles_Documents_DocumentID objects and need a cast when read from
        /// the ArrayList.
        /// </summary>
        public ArrayList getArrayList()
        {
            return collectionItems;
        }
    }
}
