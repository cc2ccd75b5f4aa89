using System;
using System.Linq;
using System.Web;
using System.Data;
using EVVOZO.Bll;
namespace EVVOZO.Dal
{
    /// <summary>
    /// Class to help build a custom object 
    /// </summary>
    public class xDocumentsGroups_Documents_DocumentID
    {
        /// <summary>
        /// Allow troller to auto set these properties
        /// and make this less code intensive. 
        /// On a select this should only consider things that were changed 
        /// </summary>
        private bool xDocumentsGroups_commentsChanged = false;

        /// <summary>
        /// Each ...Changed flag starts false and is set only by its property setter. No code in
        /// this class clears one, so once a property is set, its column stays in every later
        /// loadData filter on this object.
        /// </summary>
        private bool xDocumentsGroups_documentIDChanged = false;

        private bool xDocumentsGroups_groupIDChanged = false;

        private bool xDocumentsGroups_groupTypeIDChanged = false;

        private bool xDocumentsGroups_isStickyChanged = false;

        private bool xDocumentsGroups_processLevelChanged = false;

        private bool xDocumentsGroups_typeChanged = false;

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
        /// Declare a separate business object for each table joined 
        /// </summary>
        private xDocumentsGroupsEntity _xDocumentsGroups;

        /// <summary>
        /// Both entities are created in the constructor and filled in place by loadData. Callers
        /// reach them through the properties below or the get...Object methods.
        /// </summary>
        private DocumentsEntity _Documents;
        /// <summary>
        /// Create one property for each column, with getter/setter 
        /// that uses the corresponding tables bo
        /// </summary>

        // getter/setter for the column called comments in the db of the table called xDocumentsGroups 
        public String xDocumentsGroups_comments
        {
            get
            {
                // The getter reads straight from the entity, so after a load it returns the loaded
                // value, or the entity's own default when no row or a NULL column came back.
                return _xDocumentsGroups.comments;
            }
            set
            {
                _xDocumentsGroups.comments = value;
                // Any set marks the column for filtering, even when the new value equals the old
                // one. Assigning 0 or null on purpose therefore adds a "column=0" or null-valued
                // term to the next loadData.
                xDocumentsGroups_commentsChanged = true;
            }
        }

        // getter/setter for the column called documentID in the db of the table called xDocumentsGroups 
        public Int32 xDocumentsGroups_documentID
        {
            get
            {
                return _xDocumentsGroups.documentID;
            }
            set
            {
                // The join makes this equal to Documents_documentID on every returned row, so
                // setting either one narrows the result the same way. Setting both adds two terms.
                _xDocumentsGroups.documentID = value;
                xDocumentsGroups_documentIDChanged = true;
            }
        }

        // getter/setter for the column called groupID in the db of the table called xDocumentsGroups 
        public Int32 xDocumentsGroups_groupID
        {
            get
            {
                return _xDocumentsGroups.groupID;
            }
            set
            {
                _xDocumentsGroups.groupID = value;
                xDocumentsGroups_groupIDChanged = true;
            }
        }

        // getter/setter for the column called groupTypeID in the db of the table called xDocumentsGroups 
        public Int32 xDocumentsGroups_groupTypeID
        {
            get
            {
                return _xDocumentsGroups.groupTypeID;
            }
            set
            {
                _xDocumentsGroups.groupTypeID = value;
                xDocumentsGroups_groupTypeIDChanged = true;
            }
        }

        // getter/setter for the column called isSticky in the db of the table called xDocumentsGroups 
        public Boolean xDocumentsGroups_isSticky
        {
            get
            {
                return _xDocumentsGroups.isSticky;
            }
            set
            {
                _xDocumentsGroups.isSticky = value;
                xDocumentsGroups_isStickyChanged = true;
            }
        }

        // getter/setter for the column called processLevel in the db of the table called xDocumentsGroups 
        public Int32 xDocumentsGroups_processLevel
        {
            get
            {
                return _xDocumentsGroups.processLevel;
            }
            set
            {
                _xDocumentsGroups.processLevel = value;
                xDocumentsGroups_processLevelChanged = true;
            }
        }

        // getter/setter for the column called type in the db of the table called xDocumentsGroups 
        public String xDocumentsGroups_type
        {
            get
            {
                return _xDocumentsGroups.type;
            }
            set
            {
                _xDocumentsGroups.type = value;
                xDocumentsGroups_typeChanged = true;
            }
        }

        // getter/setter for the column called archived in the db of the table called Documents 
        public Boolean Documents_archived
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

        // getter/setter for the column called checkedOutDateTime in the db of the table called Documents 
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

        // getter/setter for the column called checkedOutType in the db of the table called Documents 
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

        // getter/setter for the column called checkedOutUserID in the db of the table called Documents 
        public Int32 Documents_checkedOutUserID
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

        // getter/setter for the column called createdByUserID in the db of the table called Documents 
        public Int32 Documents_createdByUserID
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

        // getter/setter for the column called currentProcessLevel in the db of the table called Documents 
        public Int32 Documents_currentProcessLevel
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

        // getter/setter for the column called dataFilename in the db of the table called Documents 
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

        // getter/setter for the column called dataFilenameExt in the db of the table called Documents 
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

        // getter/setter for the column called dataIsPopulated in the db of the table called Documents 
        public Boolean Documents_dataIsPopulated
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

        // getter/setter for the column called dataLength in the db of the table called Documents 
        public String Documents_dataLength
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

        // getter/setter for the column called dataText in the db of the table called Documents 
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

        // getter/setter for the column called dataType in the db of the table called Documents 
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

        // getter/setter for the column called dateApproved in the db of the table called Documents 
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

        // getter/setter for the column called dateArchived in the db of the table called Documents 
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

        // getter/setter for the column called dateCreated in the db of the table called Documents 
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

        // getter/setter for the column called dateExpire in the db of the table called Documents 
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

        // getter/setter for the column called dateStateChanged in the db of the table called Documents 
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

        // getter/setter for the column called dateSubmit in the db of the table called Documents 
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

        // getter/setter for the column called deleted in the db of the table called Documents 
        public Boolean Documents_deleted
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

        // getter/setter for the column called documentID in the db of the table called Documents 
        public Int32 Documents_documentID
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

        // getter/setter for the column called effectiveDate in the db of the table called Documents 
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

        // getter/setter for the column called inactive in the db of the table called Documents 
        public Boolean Documents_inactive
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

        // getter/setter for the column called internalProcessNumber in the db of the table called Documents 
        public Int32 Documents_internalProcessNumber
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

        // getter/setter for the column called isJTDeptSpecific in the db of the table called Documents 
        public Boolean Documents_isJTDeptSpecific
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

        // getter/setter for the column called isTemplate in the db of the table called Documents 
        public Boolean Documents_isTemplate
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

        // getter/setter for the column called keywords in the db of the table called Documents 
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

        // getter/setter for the column called ownerUserID in the db of the table called Documents 
        public Int32 Documents_ownerUserID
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

        // getter/setter for the column called parentDocumentID in the db of the table called Documents 
        public Int32 Documents_parentDocumentID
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

        // getter/setter for the column called pDFUpdated in the db of the table called Documents 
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

        // getter/setter for the column called readInterval in the db of the table called Documents 
        public Int32 Documents_readInterval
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

        // getter/setter for the column called refNumInt in the db of the table called Documents 
        public Int32 Documents_refNumInt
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

        // getter/setter for the column called refNumPost in the db of the table called Documents 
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

        // getter/setter for the column called refNumPre in the db of the table called Documents 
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

        // getter/setter for the column called reminderEmailSent in the db of the table called Documents 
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

        // getter/setter for the column called reviewInterval in the db of the table called Documents 
        public Int32 Documents_reviewInterval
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

        // getter/setter for the column called status in the db of the table called Documents 
        public String Documents_status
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

        // getter/setter for the column called templateID in the db of the table called Documents 
        public Int32 Documents_templateID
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

        // getter/setter for the column called title in the db of the table called Documents 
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

        // getter/setter for the column called updateWord in the db of the table called Documents 
        public Boolean Documents_updateWord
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

        // getter/setter for the column called useFileForData in the db of the table called Documents 
        public Boolean Documents_useFileForData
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

        // getter/setter for the column called version in the db of the table called Documents 
        public Int32 Documents_version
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

        // getter/setter for the column called versionChangeSummary in the db of the table called Documents 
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

        // getter/setter for the column called viewType in the db of the table called Documents 
        public String Documents_viewType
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



        //This is the constructor 
        public xDocumentsGroups_Documents_DocumentID()
        {
            //create the main tables business contract
            _xDocumentsGroups = new xDocumentsGroupsEntity();
            // Both entities exist from construction, so the property getters can be read before
            // any loadData without a null reference.
            _Documents = new DocumentsEntity();
        }

        /// <summary>
        /// These functions allow data to be loaded via single items or multiple items 
        /// and assigned to their respecive business objects and returned fully populated 
        /// </summary>
        public void loadData()
        {
            // Runs the same load with an empty orderByField. The filter still comes only from the
            // changed flags.
            loadData("");
        }
        /// <summary>
        /// Turns one raw column value into the shape the matching entity field expects, chosen by a
        /// type name string. Callers check for DBNull first, so fromValue is never DBNull here. A
        /// null reference would throw at ToString in the bool and DateTime? cases.
        /// </summary>
        private object assignVar(object fromValue, string expectedType)
        {
            object ret = null;
            // Only "string", "bool" and "DateTime?" have cases. Callers also pass "int", which
            // lands in default and comes back as the unchanged boxed column value.
            switch (expectedType)
            {
                case "string": ret = fromValue; break;
                case "bool":
                    // Only the text "1" or "true" in any letter case gives true. Every other
                    // value, such as "0", "false" or "2", gives false.
                    if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
                    {
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                    }
                    break;
                case "DateTime?":
                    // The all-zero date text becomes null instead of reaching DateTime.Parse,
                    // which cannot read a month or day of 0.
                    if (fromValue.ToString()== "0/0/0000 0:00:00 AM")
                        {ret=null;}
                    else
                        ret = DateTime.Parse(fromValue.ToString()); break;
                // Values pass through untouched here. The caller's cast must match the runtime
                // type the data provider boxed.
                default: ret = fromValue; break;
            }

            return ret;
        }
        /// <summary>
        /// Builds a where clause from every property whose setter has run, then copies the first
        /// matching joined row into both entities.
        /// </summary>
        public void loadData(string orderByField)
        {
            // If no property has been set, the filter stays empty, no where clause is added, and
            // the first row of the whole join is loaded.
            String sqlFilter = "";
            //BEGIN - Check to see if any properties have been changed, and if they
            //have then we need to include them in our filter  
            if (xDocumentsGroups_commentsChanged)
            {
                // The format string adds no quotes around {0}, so any quoting a text value needs
                // in the SQL has to come from DB.fixQuotes.
                sqlFilter = sqlFilter + string.Format(@"xDocumentsGroups.comments={0} and ", DB.fixQuotes(_xDocumentsGroups.comments));
            }
            if (xDocumentsGroups_documentIDChanged)
            {
                // Integer columns go in as plain Int32 text, for example
                // "xDocumentsGroups.documentID=42 and ". That is only digits and an optional minus
                // sign, so no quoting is applied.
                sqlFilter = sqlFilter + string.Format(@"xDocumentsGroups.documentID={0} and ", _xDocumentsGroups.documentID);
            }
            if (xDocumentsGroups_groupIDChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"xDocumentsGroups.groupID={0} and ", _xDocumentsGroups.groupID);
            }
            if (xDocumentsGroups_groupTypeIDChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"xDocumentsGroups.groupTypeID={0} and ", _xDocumentsGroups.groupTypeID);
            }
            // For false this adds "(xDocumentsGroups.isSticky=0 or xDocumentsGroups.isSticky is
            // null) and ". For true it adds "xDocumentsGroups.isSticky=1 and ". Convert.ToInt32
            // turns false into 0 and true into 1.
            if (xDocumentsGroups_isStickyChanged)
            {
            //put in a statement to say if the value is false or NULL (because thats how the true false works in
            //the DB)
                if (_xDocumentsGroups.isSticky==false)
                     sqlFilter = sqlFilter + string.Format(@"(xDocumentsGroups.isSticky={0} or xDocumentsGroups.isSticky is null) and ", Convert.ToInt32(_xDocumentsGroups.isSticky));
                else
                     sqlFilter = sqlFilter + string.Format(@"xDocumentsGroups.isSticky={0} and ", Convert.ToInt32(_xDocumentsGroups.isSticky));
           }
            if (xDocumentsGroups_processLevelChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"xDocumentsGroups.processLevel={0} and ", _xDocumentsGroups.processLevel);
            }
            if (xDocumentsGroups_typeChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"xDocumentsGroups.type={0} and ", DB.fixQuotes(_xDocumentsGroups.type));
            }
            // Same false-or-NULL rule as isSticky: archived=false also matches rows where the
            // column is NULL.
            if (Documents_archivedChanged)
            {
            //put in a statement to say if the value is false or NULL (because thats how the true false works in
            //the DB)
                if (_Documents.archived==false)
                     sqlFilter = sqlFilter + string.Format(@"(Documents.archived={0} or Documents.archived is null) and ", Convert.ToInt32(_Documents.archived));
                else
                     sqlFilter = sqlFilter + string.Format(@"Documents.archived={0} and ", Convert.ToInt32(_Documents.archived));
           }
            if (Documents_checkedOutDateTimeChanged)
            {
                // Boxing a DateTime? that has no value gives a null reference, and that null is
                // what DB.fixQuotes receives. Date terms compare for exact equality, so the time
                // part must match as well.
                sqlFilter = sqlFilter + string.Format(@"Documents.checkedOutDateTime={0} and ", DB.fixQuotes((object)_Documents.checkedOutDateTime));
            }
            if (Documents_checkedOutTypeChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"Documents.checkedOutType={0} and ", DB.fixQuotes(_Documents.checkedOutType));
            }
            if (Documents_checkedOutUserIDChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"Documents.checkedOutUserID={0} and ", _Documents.checkedOutUserID);
            }
            if (Documents_createdByUserIDChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"Documents.createdByUserID={0} and ", _Documents.createdByUserID);
            }
            if (Documents_currentProcessLevelChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"Documents.currentProcessLevel={0} and ", _Documents.currentProcessLevel);
            }
            if (Documents_dataFilenameChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"Documents.dataFilename={0} and ", DB.fixQuotes(_Documents.dataFilename));
            }
            if (Documents_dataFilenameExtChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"Documents.dataFilenameExt={0} and ", DB.fixQuotes(_Documents.dataFilenameExt));
            }
            if (Documents_dataIsPopulatedChanged)
            {
            //put in a statement to say if the value is false or NULL (because thats how the true false works in
            //the DB)
                if (_Documents.dataIsPopulated==false)
                     sqlFilter = sqlFilter + string.Format(@"(Documents.dataIsPopulated={0} or Documents.dataIsPopulated is null) and ", Convert.ToInt32(_Documents.dataIsPopulated));
                else
                     sqlFilter = sqlFilter + string.Format(@"Documents.dataIsPopulated={0} and ", Convert.ToInt32(_Documents.dataIsPopulated));
           }
            if (Documents_dataLengthChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"Documents.dataLength={0} and ", DB.fixQuotes(_Documents.dataLength));
            }
            if (Documents_dataTextChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"Documents.dataText={0} and ", DB.fixQuotes(_Documents.dataText));
            }
            if (Documents_dataTypeChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"Documents.dataType={0} and ", DB.fixQuotes(_Documents.dataType));
            }
            if (Documents_dateApprovedChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"Documents.dateApproved={0} and ", DB.fixQuotes((object)_Documents.dateApproved));
            }
            if (Documents_dateArchivedChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"Documents.dateArchived={0} and ", DB.fixQuotes((object)_Documents.dateArchived));
            }
            if (Documents_dateCreatedChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"Documents.dateCreated={0} and ", DB.fixQuotes((object)_Documents.dateCreated));
            }
            if (Documents_dateExpireChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"Documents.dateExpire={0} and ", DB.fixQuotes((object)_Documents.dateExpire));
            }
            if (Documents_dateStateChangedChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"Documents.dateStateChanged={0} and ", DB.fixQuotes((object)_Documents.dateStateChanged));
            }
            if (Documents_dateSubmitChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"Documents.dateSubmit={0} and ", DB.fixQuotes((object)_Documents.dateSubmit));
            }
            if (Documents_deletedChanged)
            {
            //put in a statement to say if the value is false or NULL (because thats how the true false works in
            //the DB)
                if (_Documents.deleted==false)
                     sqlFilter = sqlFilter + string.Format(@"(Documents.deleted={0} or Documents.deleted is null) and ", Convert.ToInt32(_Documents.deleted));
                else
                     sqlFilter = sqlFilter + string.Format(@"Documents.deleted={0} and ", Convert.ToInt32(_Documents.deleted));
           }
            // Documents.documentID and xDocumentsGroups.documentID are the same join key. See the
            // note on xDocumentsGroups_documentID.
            if (Documents_documentIDChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"Documents.documentID={0} and ", _Documents.documentID);
            }
            if (Documents_effectiveDateChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"Documents.effectiveDate={0} and ", DB.fixQuotes((object)_Documents.effectiveDate));
            }
            if (Documents_inactiveChanged)
            {
            //put in a statement to say if the value is false or NULL (because thats how the true false works in
            //the DB)
                if (_Documents.inactive==false)
                     sqlFilter = sqlFilter + string.Format(@"(Documents.inactive={0} or Documents.inactive is null) and ", Convert.ToInt32(_Documents.inactive));
                else
                     sqlFilter = sqlFilter + string.Format(@"Documents.inactive={0} and ", Convert.ToInt32(_Documents.inactive));
           }
            if (Documents_internalProcessNumberChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"Documents.internalProcessNumber={0} and ", _Documents.internalProcessNumber);
            }
            if (Documents_isJTDeptSpecificChanged)
            {
            //put in a statement to say if the value is false or NULL (because thats how the true false works in
            //the DB)
                if (_Documents.isJTDeptSpecific==false)
                     sqlFilter = sqlFilter + string.Format(@"(Documents.isJTDeptSpecific={0} or Documents.isJTDeptSpecific is null) and ", Convert.ToInt32(_Documents.isJTDeptSpecific));
                else
                     sqlFilter = sqlFilter + string.Format(@"Documents.isJTDeptSpecific={0} and ", Convert.ToInt32(_Documents.isJTDeptSpecific));
           }
            if (Documents_isTemplateChanged)
            {
            //put in a statement to say if the value is false or NULL (because thats how the true false works in
            //the DB)
                if (_Documents.isTemplate==false)
                     sqlFilter = sqlFilter + string.Format(@"(Documents.isTemplate={0} or Documents.isTemplate is null) and ", Convert.ToInt32(_Documents.isTemplate));
                else
                     sqlFilter = sqlFilter + string.Format(@"Documents.isTemplate={0} and ", Convert.ToInt32(_Documents.isTemplate));
           }
            if (Documents_keywordsChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"Documents.keywords={0} and ", DB.fixQuotes(_Documents.keywords));
            }
            if (Documents_ownerUserIDChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"Documents.ownerUserID={0} and ", _Documents.ownerUserID);
            }
            if (Documents_parentDocumentIDChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"Documents.parentDocumentID={0} and ", _Documents.parentDocumentID);
            }
            if (Documents_pDFUpdatedChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"Documents.pDFUpdated={0} and ", DB.fixQuotes((object)_Documents.pDFUpdated));
            }
            if (Documents_readIntervalChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"Documents.readInterval={0} and ", _Documents.readInterval);
            }
            if (Documents_refNumIntChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"Documents.refNumInt={0} and ", _Documents.refNumInt);
            }
            if (Documents_refNumPostChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"Documents.refNumPost={0} and ", DB.fixQuotes(_Documents.refNumPost));
            }
            if (Documents_refNumPreChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"Documents.refNumPre={0} and ", DB.fixQuotes(_Documents.refNumPre));
            }
            if (Documents_reminderEmailSentChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"Documents.reminderEmailSent={0} and ", DB.fixQuotes((object)_Documents.reminderEmailSent));
            }
            if (Documents_reviewIntervalChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"Documents.reviewInterval={0} and ", _Documents.reviewInterval);
            }
            if (Documents_statusChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"Documents.status={0} and ", DB.fixQuotes(_Documents.status));
            }
            if (Documents_templateIDChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"Documents.templateID={0} and ", _Documents.templateID);
            }
            if (Documents_titleChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"Documents.title={0} and ", DB.fixQuotes(_Documents.title));
            }
            if (Documents_updateWordChanged)
            {
            //put in a statement to say if the value is false or NULL (because thats how the true false works in
            //the DB)
                if (_Documents.updateWord==false)
                     sqlFilter = sqlFilter + string.Format(@"(Documents.updateWord={0} or Documents.updateWord is null) and ", Convert.ToInt32(_Documents.updateWord));
                else
                     sqlFilter = sqlFilter + string.Format(@"Documents.updateWord={0} and ", Convert.ToInt32(_Documents.updateWord));
           }
            if (Documents_useFileForDataChanged)
            {
            //put in a statement to say if the value is false or NULL (because thats how the true false works in
            //the DB)
                if (_Documents.useFileForData==false)
                     sqlFilter = sqlFilter + string.Format(@"(Documents.useFileForData={0} or Documents.useFileForData is null) and ", Convert.ToInt32(_Documents.useFileForData));
                else
                     sqlFilter = sqlFilter + string.Format(@"Documents.useFileForData={0} and ", Convert.ToInt32(_Documents.useFileForData));
           }
            if (Documents_versionChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"Documents.version={0} and ", _Documents.version);
            }
            if (Documents_versionChangeSummaryChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"Documents.versionChangeSummary={0} and ", DB.fixQuotes(_Documents.versionChangeSummary));
            }
            if (Documents_viewTypeChanged)
            {
                sqlFilter = sqlFilter + string.Format(@"Documents.viewType={0} and ", DB.fixQuotes(_Documents.viewType));
            }
            //now snip off the last 4 chars (' and ') from our filter
            //No need for a where, just do this 
            if (sqlFilter.Length > 4)
            {
                // The leading space keeps "where" apart from the join condition it is appended
                // after.
                sqlFilter = " where " + sqlFilter.Substring(0, sqlFilter.Length - 4);
            }
            //END - Check to see if any properties have been changed
            // NB. If you are joining two tables, and you include a column with the
            // same name in both tables, you will need to prefix that columns name 
            // with the tablename in the sql command below and the column will NOT come back as tablename_column 
            String sqlCommand = String.Format(@"select xDocumentsGroups.comments as xDocumentsGroups_comments,xDocumentsGroups.documentID as xDocumentsGroups_documentID,xDocumentsGroups.groupID as xDocumentsGroups_groupID,xDocumentsGroups.groupTypeID as xDocumentsGroups_groupTypeID,xDocumentsGroups.isSticky as xDocumentsGroups_isSticky,xDocumentsGroups.processLevel as xDocumentsGroups_processLevel,xDocumentsGroups.type as xDocumentsGroups_type,Documents.archived as Documents_archived,Documents.checkedOutDateTime as Documents_checkedOutDateTime,Documents.checkedOutType as Documents_checkedOutType,Documents.checkedOutUserID as Documents_checkedOutUserID,Documents.createdByUserID as Documents_createdByUserID,Documents.currentProcessLevel as Documents_currentProcessLevel,Documents.dataFilename as Documents_dataFilename,Documents.dataFilenameExt as Documents_dataFilenameExt,Documents.dataIsPopulated as Documents_dataIsPopulated,Documents.dataLength as Documents_dataLength,Documents.dataText as Documents_dataText,Documents.dataType as Documents_dataType,Documents.dateApproved as Documents_dateApproved,Documents.dateArchived as Documents_dateArchived,Documents.dateCreated as Documents_dateCreated,Documents.dateExpire as Documents_dateExpire,Documents.dateStateChanged as Documents_dateStateChanged,Documents.dateSubmit as Documents_dateSubmit,Documents.deleted as Documents_deleted,Documents.documentID as Documents_documentID,Documents.effectiveDate as Documents_effectiveDate,Documents.inactive as Documents_inactive,Documents.internalProcessNumber as Documents_internalProcessNumber,Documents.isJTDeptSpecific as Documents_isJTDeptSpecific,Documents.isTemplate as Documents_isTemplate,Documents.keywords as Documents_keywords,Documents.ownerUserID as Documents_ownerUserID,Documents.parentDocumentID as Documents_parentDocumentID,Documents.pDFUpdated as Documents_pDFUpdated,Documents.readInterval as Documents_readInterval,Documents.refNumInt as Documents_refNumInt,Documents.refNumPost as Documents_refNumPost,Documents.refNumPre as Documents_refNumPre,Documents.reminderEmailSent as Documents_reminderEmailSent,Documents.reviewInterval as Documents_reviewInterval,Documents.status as Documents_status,Documents.templateID as Documents_templateID,Documents.title as Documents_title,Documents.updateWord as Documents_updateWord,Documents.useFileForData as Documents_useFileForData,Documents.version as Documents_version,Documents.versionChangeSummary as Documents_versionChangeSummary,Documents.viewType as Documents_viewType from xDocumentsGroups inner join Documents on xDocumentsGroups.DocumentID = Documents.DocumentID {0}", sqlFilter);
            // The select list renames every column to Table_column, and the row reads below look
            // columns up by exactly those names. Renaming one side without the other makes the
            // DataRow indexer throw for a missing column.
            DataSet ds = DB.getDataSet(sqlCommand);
            //populate the object from the first result
            if (ds.Tables["ds"].Rows.Count > 0)
            {
                // The results are read from the table named "ds". If DB.getDataSet returns no
                // table by that name, the indexer returns null and Rows throws. Only Rows[0] is
                // used, and the query has no ORDER BY, so when several rows match, which one comes
                // first is up to the database. A NULL column is skipped and the entity keeps
                // whatever value it held before the load.
                if (ds.Tables["ds"].Rows[0]["xDocumentsGroups_comments"] != DBNull.Value)
                {
                    // Fields are written on the entities directly, not through the properties, so
                    // loading never sets a ...Changed flag. Calling loadData again repeats the
                    // same filter.
                    _xDocumentsGroups.comments = (String)assignVar(ds.Tables["ds"].Rows[0]["xDocumentsGroups_comments"], "string");
                }
                if (ds.Tables["ds"].Rows[0]["xDocumentsGroups_documentID"] != DBNull.Value)
                {
                    // "int" passes through assignVar unchanged, so this cast is an unbox. It
                    // succeeds only when the column arrives as a boxed Int32. A value boxed as
                    // Int16 or Int64 throws InvalidCastException here.
                    _xDocumentsGroups.documentID = (Int32)assignVar(ds.Tables["ds"].Rows[0]["xDocumentsGroups_documentID"], "int");
                }
                if (ds.Tables["ds"].Rows[0]["xDocumentsGroups_groupID"] != DBNull.Value)
                {
                    _xDocumentsGroups.groupID = (Int32)assignVar(ds.Tables["ds"].Rows[0]["xDocumentsGroups_groupID"], "int");
                }
                if (ds.Tables["ds"].Rows[0]["xDocumentsGroups_groupTypeID"] != DBNull.Value)
                {
                    _xDocumentsGroups.groupTypeID = (Int32)assignVar(ds.Tables["ds"].Rows[0]["xDocumentsGroups_groupTypeID"], "int");
                }
                if (ds.Tables["ds"].Rows[0]["xDocumentsGroups_isSticky"] != DBNull.Value)
                {
                    // A bit column comes back as a Boolean, whose ToString is "True". Lowercased,
                    // it matches the "true" test in assignVar, so it keeps its value.
                    _xDocumentsGroups.isSticky = (Boolean)assignVar(ds.Tables["ds"].Rows[0]["xDocumentsGroups_isSticky"], "bool");
                }
                if (ds.Tables["ds"].Rows[0]["xDocumentsGroups_processLevel"] != DBNull.Value)
                {
                    _xDocumentsGroups.processLevel = (Int32)assignVar(ds.Tables["ds"].Rows[0]["xDocumentsGroups_processLevel"], "int");
                }
                if (ds.Tables["ds"].Rows[0]["xDocumentsGroups_type"] != DBNull.Value)
                {
                    _xDocumentsGroups.type = (String)assignVar(ds.Tables["ds"].Rows[0]["xDocumentsGroups_type"], "string");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_archived"] != DBNull.Value)
                {
                    _Documents.archived = (Boolean)assignVar(ds.Tables["ds"].Rows[0]["Documents_archived"], "bool");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_checkedOutDateTime"] != DBNull.Value)
                {
                    // A date arrives already typed as DateTime and is turned into text and parsed
                    // back with the current culture. The round trip keeps whole seconds, but any
                    // fraction of a second is lost.
                    _Documents.checkedOutDateTime = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_checkedOutDateTime"], "DateTime?");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_checkedOutType"] != DBNull.Value)
                {
                    _Documents.checkedOutType = (String)assignVar(ds.Tables["ds"].Rows[0]["Documents_checkedOutType"], "string");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_checkedOutUserID"] != DBNull.Value)
                {
                    _Documents.checkedOutUserID = (Int32)assignVar(ds.Tables["ds"].Rows[0]["Documents_checkedOutUserID"], "int");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_createdByUserID"] != DBNull.Value)
                {
                    _Documents.createdByUserID = (Int32)assignVar(ds.Tables["ds"].Rows[0]["Documents_createdByUserID"], "int");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_currentProcessLevel"] != DBNull.Value)
                {
                    _Documents.currentProcessLevel = (Int32)assignVar(ds.Tables["ds"].Rows[0]["Documents_currentProcessLevel"], "int");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_dataFilename"] != DBNull.Value)
                {
                    _Documents.dataFilename = (String)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataFilename"], "string");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_dataFilenameExt"] != DBNull.Value)
                {
                    _Documents.dataFilenameExt = (String)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataFilenameExt"], "string");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_dataIsPopulated"] != DBNull.Value)
                {
                    _Documents.dataIsPopulated = (Boolean)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataIsPopulated"], "bool");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_dataLength"] != DBNull.Value)
                {
                    _Documents.dataLength = (String)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataLength"], "string");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_dataText"] != DBNull.Value)
                {
                    _Documents.dataText = (String)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataText"], "string");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_dataType"] != DBNull.Value)
                {
                    _Documents.dataType = (String)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataType"], "string");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_dateApproved"] != DBNull.Value)
                {
                    _Documents.dateApproved = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateApproved"], "DateTime?");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_dateArchived"] != DBNull.Value)
                {
                    _Documents.dateArchived = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateArchived"], "DateTime?");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_dateCreated"] != DBNull.Value)
                {
                    _Documents.dateCreated = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateCreated"], "DateTime?");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_dateExpire"] != DBNull.Value)
                {
                    _Documents.dateExpire = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateExpire"], "DateTime?");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_dateStateChanged"] != DBNull.Value)
                {
                    _Documents.dateStateChanged = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateStateChanged"], "DateTime?");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_dateSubmit"] != DBNull.Value)
                {
                    _Documents.dateSubmit = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateSubmit"], "DateTime?");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_deleted"] != DBNull.Value)
                {
                    // A NULL here is skipped, which fits the filter treating false and NULL alike:
                    // the entity keeps its default instead of a loaded value.
                    _Documents.deleted = (Boolean)assignVar(ds.Tables["ds"].Rows[0]["Documents_deleted"], "bool");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_documentID"] != DBNull.Value)
                {
                    _Documents.documentID = (Int32)assignVar(ds.Tables["ds"].Rows[0]["Documents_documentID"], "int");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_effectiveDate"] != DBNull.Value)
                {
                    _Documents.effectiveDate = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_effectiveDate"], "DateTime?");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_inactive"] != DBNull.Value)
                {
                    _Documents.inactive = (Boolean)assignVar(ds.Tables["ds"].Rows[0]["Documents_inactive"], "bool");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_internalProcessNumber"] != DBNull.Value)
                {
                    _Documents.internalProcessNumber = (Int32)assignVar(ds.Tables["ds"].Rows[0]["Documents_internalProcessNumber"], "int");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_isJTDeptSpecific"] != DBNull.Value)
                {
                    _Documents.isJTDeptSpecific = (Boolean)assignVar(ds.Tables["ds"].Rows[0]["Documents_isJTDeptSpecific"], "bool");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_isTemplate"] != DBNull.Value)
                {
                    _Documents.isTemplate = (Boolean)assignVar(ds.Tables["ds"].Rows[0]["Documents_isTemplate"], "bool");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_keywords"] != DBNull.Value)
                {
                    _Documents.keywords = (String)assignVar(ds.Tables["ds"].Rows[0]["Documents_keywords"], "string");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_ownerUserID"] != DBNull.Value)
                {
                    _Documents.ownerUserID = (Int32)assignVar(ds.Tables["ds"].Rows[0]["Documents_ownerUserID"], "int");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_parentDocumentID"] != DBNull.Value)
                {
                    _Documents.parentDocumentID = (Int32)assignVar(ds.Tables["ds"].Rows[0]["Documents_parentDocumentID"], "int");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_pDFUpdated"] != DBNull.Value)
                {
                    _Documents.pDFUpdated = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_pDFUpdated"], "DateTime?");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_readInterval"] != DBNull.Value)
                {
                    _Documents.readInterval = (Int32)assignVar(ds.Tables["ds"].Rows[0]["Documents_readInterval"], "int");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_refNumInt"] != DBNull.Value)
                {
                    _Documents.refNumInt = (Int32)assignVar(ds.Tables["ds"].Rows[0]["Documents_refNumInt"], "int");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_refNumPost"] != DBNull.Value)
                {
                    _Documents.refNumPost = (String)assignVar(ds.Tables["ds"].Rows[0]["Documents_refNumPost"], "string");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_refNumPre"] != DBNull.Value)
                {
                    _Documents.refNumPre = (String)assignVar(ds.Tables["ds"].Rows[0]["Documents_refNumPre"], "string");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_reminderEmailSent"] != DBNull.Value)
                {
                    _Documents.reminderEmailSent = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_reminderEmailSent"], "DateTime?");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_reviewInterval"] != DBNull.Value)
                {
                    _Documents.reviewInterval = (Int32)assignVar(ds.Tables["ds"].Rows[0]["Documents_reviewInterval"], "int");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_status"] != DBNull.Value)
                {
                    _Documents.status = (String)assignVar(ds.Tables["ds"].Rows[0]["Documents_status"], "string");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_templateID"] != DBNull.Value)
                {
                    _Documents.templateID = (Int32)assignVar(ds.Tables["ds"].Rows[0]["Documents_templateID"], "int");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_title"] != DBNull.Value)
                {
                    _Documents.title = (String)assignVar(ds.Tables["ds"].Rows[0]["Documents_title"], "string");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_updateWord"] != DBNull.Value)
                {
                    _Documents.updateWord = (Boolean)assignVar(ds.Tables["ds"].Rows[0]["Documents_updateWord"], "bool");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_useFileForData"] != DBNull.Value)
                {
                    _Documents.useFileForData = (Boolean)assignVar(ds.Tables["ds"].Rows[0]["Documents_useFileForData"], "bool");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_version"] != DBNull.Value)
                {
                    _Documents.version = (Int32)assignVar(ds.Tables["ds"].Rows[0]["Documents_version"], "int");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_versionChangeSummary"] != DBNull.Value)
                {
                    _Documents.versionChangeSummary = (String)assignVar(ds.Tables["ds"].Rows[0]["Documents_versionChangeSummary"], "string");
                }
                if (ds.Tables["ds"].Rows[0]["Documents_viewType"] != DBNull.Value)
                {
                    _Documents.viewType = (String)assignVar(ds.Tables["ds"].Rows[0]["Documents_viewType"], "string");
                }
            }
        }



        /// <summary>
        /// Return the Business Object 
        /// of each table joined 
        /// </summary>
        public DocumentsEntity getDocumentsObject()
        {
            // Edits on the returned entity skip the property setters, so they set no ...Changed
            // flag and add nothing to the next loadData filter.
            return _Documents;
}
public xDocumentsGroupsEntity getxDocumentsGroupsObject()
        {
            // Same as getDocumentsObject: changes made through this entity are not tracked for
            // filtering.
            return _xDocumentsGroups;
}

    }

}
