/*
 * Loads one joined row of a document and the user who owns it, picked by whichever properties the
 * caller has assigned. Each public property reads or writes a field of the held DocumentsEntity or
 * UsersEntity, and every setter also raises a matching private flag. loadData turns each raised
 * flag into an equality condition, runs a select over Documents inner-joined to Users on the owner
 * id, and copies the non-null columns of the first returned row back into both entities. Callers
 * set filter properties first, then call loadData, then read results through the same properties
 * or the two getter methods.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;

using EVVOZO.Bll;

namespace EVVOZO.Dal
{
    /// <summary>
    /// Keeps one DocumentsEntity and one UsersEntity side by side and exposes their fields as
    /// Documents_ and Users_ prefixed properties. These names match the column aliases in
    /// loadData's select, so a property, its flag, its where condition and its result column all
    /// share one spelling. Adding a column means touching all four places in step.
    /// </summary>
    public class Documents_Users_OwnerUserID
    {//************** Variable(s) and Object(s) ***********************
        
        /// <summary>
        /// Dirty flags for the Documents half. Each flag is false until its property setter runs,
        /// and then it stays true for the life of the instance, because nothing in this class sets
        /// a flag back to false. loadData adds one condition per true flag, so a filter assigned
        /// before one load still applies to every later load on the same object.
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
        /// Dirty flags for the Users half, working the same way as the Documents flags. Each is
        /// named after its property plus Changed, which is why the flag for the Users_titleChanged
        /// property is Users_titleChangedChanged.
        /// </summary>
        private bool Users_alwaysApproverChanged;
        private bool Users_alwaysReviewerChanged;
        private bool Users_archivedChanged;
        private bool Users_changePasswordAuthStringChanged;
        private bool Users_customUniqueIDChanged;
        private bool Users_dateFormatChanged;
        private bool Users_dateImportedChanged;
        private bool Users_defaultFilterChanged;
        private bool Users_defaultSortChanged;
        private bool Users_deletedChanged;
        private bool Users_emailChanged;
        private bool Users_failedLoginCtChanged;
        private bool Users_failedLoginDateTimeChanged;
        private bool Users_firstNameChanged;
        private bool Users_inactiveChanged;
        private bool Users_isApproverChanged;
        private bool Users_isDocumentOwnerChanged;
        private bool Users_isLoggedInChanged;
        private bool Users_isReviewerChanged;
        private bool Users_languageCodeChanged;
        private bool Users_lastNameChanged;
        private bool Users_lastPasswordUpdatedChanged;
        private bool Users_lockoutChanged;
        private bool Users_loggedInSessionIDChanged;
        private bool Users_loginDateTimeChanged;
        private bool Users_manualInputChanged;
        private bool Users_middleNameChanged;
        private bool Users_pageAccessDateTimeChanged;
        private bool Users_passwordChanged;
        private bool Users_reminderEmailSentChanged;
        private bool Users_timeFormatChanged;
        private bool Users_timeZoneChanged;
        private bool Users_titleChangedChanged;
        private bool Users_userIDChanged;
        private bool Users_usernameChanged;
        
        /// <summary>
        /// Backing store for every Documents_ property. Setters write filter values here; loadData
        /// reads these fields to build its where clause and then overwrites them with the columns
        /// of the first matching row.
        /// </summary>
        private DocumentsEntity _Documents;
        /// <summary>
        /// Backing store for every Users_ property, used the same way as _Documents. After a load
        /// that copies a row, its userID comes from the same joined row as the document and so
        /// equals _Documents.ownerUserID.
        /// </summary>
        private UsersEntity _Users;
        
        //************** Public Property(s) ******************************
        
        public bool Documents_archived
        {
            // Getters only read the entity field and never touch a flag, so reading a property has
            // no effect on the next query. Before any load they return whatever value the entity
            // was created with.
            get { return _Documents.archived; }
            // Assigning marks the column as a filter even when the new value equals the old one.
            // For example, setting Documents_archived = false on a fresh object still makes
            // loadData emit (Documents.archived=0 or Documents.archived is null).
            set { _Documents.archived = value; Documents_archivedChanged = true; }
        }
        
        public Nullable<System.DateTime> Documents_checkedOutDateTime
        {
            get { return _Documents.checkedOutDateTime; }
            // A nullable date can be assigned null here. The flag is still raised, and loadData
            // then passes that null to DB.fixQuotes when it builds the checkedOutDateTime
            // condition.
            set { _Documents.checkedOutDateTime = value; Documents_checkedOutDateTimeChanged = true; }
        }
        
        public string Documents_checkedOutType
        {
            get { return _Documents.checkedOutType; }
            // Text filters compare with = rather than LIKE, so a partial value such as the first
            // few letters of checkedOutType does not select a row.
            set { _Documents.checkedOutType = value; Documents_checkedOutTypeChanged = true; }
        }
        
        public int Documents_checkedOutUserID
        {
            get { return _Documents.checkedOutUserID; }
            // Integer filters are written into the where clause as plain digits, so assigning 0
            // produces Documents.checkedOutUserID=0 instead of leaving the condition out.
            set { _Documents.checkedOutUserID = value; Documents_checkedOutUserIDChanged = true; }
        }
        
        public int Documents_createdByUserID
        {
            get { return _Documents.createdByUserID; }
            // An int filter has no value that means no filter. The only way to keep
            // createdByUserID out of the query is never to assign it on this instance.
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
            // Assigning false here produces a condition that also accepts NULL. Assigning true
            // requires the stored value 1.
            set { _Documents.dataIsPopulated = value; Documents_dataIsPopulatedChanged = true; }
        }
        
        public string Documents_dataLength
        {
            get { return _Documents.dataLength; }
            // Although the name reads like a number, dataLength is a string on the entity. Its
            // condition goes through DB.fixQuotes like the other text columns, and the loaded
            // value is cast to string.
            set { _Documents.dataLength = value; Documents_dataLengthChanged = true; }
        }
        
        public string Documents_dataText
        {
            get { return _Documents.dataText; }
            // dataText is compared with = as one whole value, so the filter only matches when the
            // entire stored text equals the assigned text.
            set { _Documents.dataText = value; Documents_dataTextChanged = true; }
        }
        
        public string Documents_dataType
        {
            get { return _Documents.dataType; }
            set { _Documents.dataType = value; Documents_dataTypeChanged = true; }
        }
        
        public Nullable<System.DateTime> Documents_dateApproved
        {
            get { return _Documents.dateApproved; }
            set { _Documents.dateApproved = value; Documents_dateApprovedChanged = true; }
        }
        
        public Nullable<System.DateTime> Documents_dateArchived
        {
            get { return _Documents.dateArchived; }
            set { _Documents.dateArchived = value; Documents_dateArchivedChanged = true; }
        }
        
        public Nullable<System.DateTime> Documents_dateCreated
        {
            get { return _Documents.dateCreated; }
            set { _Documents.dateCreated = value; Documents_dateCreatedChanged = true; }
        }
        
        public Nullable<System.DateTime> Documents_dateExpire
        {
            get { return _Documents.dateExpire; }
            set { _Documents.dateExpire = value; Documents_dateExpireChanged = true; }
        }
        
        public Nullable<System.DateTime> Documents_dateStateChanged
        {
            get { return _Documents.dateStateChanged; }
            // The flag for this property is Documents_dateStateChangedChanged: the property name
            // already ends in Changed and the flag adds another. Keep the two apart when editing.
            set { _Documents.dateStateChanged = value; Documents_dateStateChangedChanged = true; }
        }
        
        public Nullable<System.DateTime> Documents_dateSubmit
        {
            get { return _Documents.dateSubmit; }
            set { _Documents.dateSubmit = value; Documents_dateSubmitChanged = true; }
        }
        
        public bool Documents_deleted
        {
            get { return _Documents.deleted; }
            // With Documents_deleted set to false, loadData keeps rows whose deleted column is 0
            // or NULL and drops rows holding 1. Set to true, only rows holding 1 remain.
            set { _Documents.deleted = value; Documents_deletedChanged = true; }
        }
        
        public int Documents_documentID
        {
            get { return _Documents.documentID; }
            // With only this property set to 42, loadData emits where Documents.documentID=42 and
            // copies the first joined row whose document carries that id.
            set { _Documents.documentID = value; Documents_documentIDChanged = true; }
        }
        
        public Nullable<System.DateTime> Documents_effectiveDate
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
            // isTemplate follows the bool rule: false matches 0 or NULL, true matches 1 only. The
            // loaded value is converted by assignVar's bool branch.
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
            // ownerUserID is also the join key, since Documents rows are paired with Users on
            // Documents.OwnerUserID = Users.UserID. Filtering here and on Users_userID with the
            // same value therefore selects the same joined rows.
            set { _Documents.ownerUserID = value; Documents_ownerUserIDChanged = true; }
        }
        
        public int Documents_parentDocumentID
        {
            get { return _Documents.parentDocumentID; }
            // parentDocumentID is an int filter, so it is inserted unquoted. Assigning it adds one
            // more and-ed condition to any others already raised.
            set { _Documents.parentDocumentID = value; Documents_parentDocumentIDChanged = true; }
        }
        
        public Nullable<System.DateTime> Documents_pDFUpdated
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
        
        public Nullable<System.DateTime> Documents_reminderEmailSent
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
            // status is stored as text, so its filter is formatted through DB.fixQuotes and the
            // loaded value is cast to string without conversion.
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
            // version is compared as a bare integer. A loaded row carries whatever version number
            // the database holds for the matched document.
            set { _Documents.version = value; Documents_versionChanged = true; }
        }
        
        public string Documents_versionChangeSummary
        {
            get { return _Documents.versionChangeSummary; }
            set { _Documents.versionChangeSummary = value; Documents_versionChangeSummaryChanged = true; }
        }
        
        public string Documents_viewType
        {
            get { return _Documents.viewType; }
            set { _Documents.viewType = value; Documents_viewTypeChanged = true; }
        }
        
        public bool Users_alwaysApprover
        {
            get { return _Users.alwaysApprover; }
            // The Users bool properties use the same zero-or-null filter rule as the Documents
            // ones. Setting alwaysApprover to false therefore also matches users whose column was
            // never filled.
            set { _Users.alwaysApprover = value; Users_alwaysApproverChanged = true; }
        }
        
        public bool Users_alwaysReviewer
        {
            get { return _Users.alwaysReviewer; }
            set { _Users.alwaysReviewer = value; Users_alwaysReviewerChanged = true; }
        }
        
        public bool Users_archived
        {
            get { return _Users.archived; }
            set { _Users.archived = value; Users_archivedChanged = true; }
        }
        
        public string Users_changePasswordAuthString
        {
            get { return _Users.changePasswordAuthString; }
            set { _Users.changePasswordAuthString = value; Users_changePasswordAuthStringChanged = true; }
        }
        
        public string Users_customUniqueID
        {
            get { return _Users.customUniqueID; }
            set { _Users.customUniqueID = value; Users_customUniqueIDChanged = true; }
        }
        
        public string Users_dateFormat
        {
            get { return _Users.dateFormat; }
            set { _Users.dateFormat = value; Users_dateFormatChanged = true; }
        }
        
        public Nullable<System.DateTime> Users_dateImported
        {
            get { return _Users.dateImported; }
            set { _Users.dateImported = value; Users_dateImportedChanged = true; }
        }
        
        public string Users_defaultFilter
        {
            get { return _Users.defaultFilter; }
            set { _Users.defaultFilter = value; Users_defaultFilterChanged = true; }
        }
        
        public string Users_defaultSort
        {
            get { return _Users.defaultSort; }
            set { _Users.defaultSort = value; Users_defaultSortChanged = true; }
        }
        
        public bool Users_deleted
        {
            get { return _Users.deleted; }
            set { _Users.deleted = value; Users_deletedChanged = true; }
        }
        
        public string Users_email
        {
            get { return _Users.email; }
            // email is a text filter, so the condition is Users.email= followed by the
            // DB.fixQuotes result. Combined with Documents filters, it selects documents owned by
            // that address.
            set { _Users.email = value; Users_emailChanged = true; }
        }
        
        public int Users_failedLoginCt
        {
            get { return _Users.failedLoginCt; }
            // failedLoginCt is an int filter and is copied back through the default branch of
            // assignVar. This requires the column to arrive as Int32 for the unbox to succeed.
            set { _Users.failedLoginCt = value; Users_failedLoginCtChanged = true; }
        }
        
        public Nullable<System.DateTime> Users_failedLoginDateTime
        {
            get { return _Users.failedLoginDateTime; }
            set { _Users.failedLoginDateTime = value; Users_failedLoginDateTimeChanged = true; }
        }
        
        public string Users_firstName
        {
            get { return _Users.firstName; }
            set { _Users.firstName = value; Users_firstNameChanged = true; }
        }
        
        public bool Users_inactive
        {
            get { return _Users.inactive; }
            set { _Users.inactive = value; Users_inactiveChanged = true; }
        }
        
        public bool Users_isApprover
        {
            get { return _Users.isApprover; }
            set { _Users.isApprover = value; Users_isApproverChanged = true; }
        }
        
        public bool Users_isDocumentOwner
        {
            get { return _Users.isDocumentOwner; }
            set { _Users.isDocumentOwner = value; Users_isDocumentOwnerChanged = true; }
        }
        
        public bool Users_isLoggedIn
        {
            get { return _Users.isLoggedIn; }
            set { _Users.isLoggedIn = value; Users_isLoggedInChanged = true; }
        }
        
        public bool Users_isReviewer
        {
            get { return _Users.isReviewer; }
            set { _Users.isReviewer = value; Users_isReviewerChanged = true; }
        }
        
        public string Users_languageCode
        {
            get { return _Users.languageCode; }
            set { _Users.languageCode = value; Users_languageCodeChanged = true; }
        }
        
        public string Users_lastName
        {
            get { return _Users.lastName; }
            set { _Users.lastName = value; Users_lastNameChanged = true; }
        }
        
        public Nullable<System.DateTime> Users_lastPasswordUpdated
        {
            get { return _Users.lastPasswordUpdated; }
            set { _Users.lastPasswordUpdated = value; Users_lastPasswordUpdatedChanged = true; }
        }
        
        public bool Users_lockout
        {
            get { return _Users.lockout; }
            // lockout follows the bool rule. Setting true filters to users stored with 1; setting
            // false keeps 0 and NULL.
            set { _Users.lockout = value; Users_lockoutChanged = true; }
        }
        
        public string Users_loggedInSessionID
        {
            get { return _Users.loggedInSessionID; }
            set { _Users.loggedInSessionID = value; Users_loggedInSessionIDChanged = true; }
        }
        
        public Nullable<System.DateTime> Users_loginDateTime
        {
            get { return _Users.loginDateTime; }
            set { _Users.loginDateTime = value; Users_loginDateTimeChanged = true; }
        }
        
        public bool Users_manualInput
        {
            get { return _Users.manualInput; }
            set { _Users.manualInput = value; Users_manualInputChanged = true; }
        }
        
        public string Users_middleName
        {
            get { return _Users.middleName; }
            set { _Users.middleName = value; Users_middleNameChanged = true; }
        }
        
        public Nullable<System.DateTime> Users_pageAccessDateTime
        {
            get { return _Users.pageAccessDateTime; }
            set { _Users.pageAccessDateTime = value; Users_pageAccessDateTimeChanged = true; }
        }
        
        public string Users_password
        {
            get { return _Users.password; }
            // Filtering on this property compares Users.password for equality with the assigned
            // text after DB.fixQuotes. The loaded value is copied as a plain string like the other
            // text columns.
            set { _Users.password = value; Users_passwordChanged = true; }
        }
        
        public Nullable<System.DateTime> Users_reminderEmailSent
        {
            get { return _Users.reminderEmailSent; }
            set { _Users.reminderEmailSent = value; Users_reminderEmailSentChanged = true; }
        }
        
        public string Users_timeFormat
        {
            get { return _Users.timeFormat; }
            set { _Users.timeFormat = value; Users_timeFormatChanged = true; }
        }
        
        public string Users_timeZone
        {
            get { return _Users.timeZone; }
            set { _Users.timeZone = value; Users_timeZoneChanged = true; }
        }
        
        public bool Users_titleChanged
        {
            get { return _Users.titleChanged; }
            // This is a Users column named titleChanged, not a change flag for Documents_title.
            // Its dirty flag is Users_titleChangedChanged, and as a bool it gets the same
            // zero-or-null filter when set to false.
            set { _Users.titleChanged = value; Users_titleChangedChanged = true; }
        }
        
        public int Users_userID
        {
            get { return _Users.userID; }
            // Users.userID is the other side of the join key, so assigning it selects the same
            // rows as assigning Documents_ownerUserID to that value.
            set { _Users.userID = value; Users_userIDChanged = true; }
        }
        
        public string Users_username
        {
            get { return _Users.username; }
            set { _Users.username = value; Users_usernameChanged = true; }
        }
        
        //************** CONSTRUCTOR(s) ***********************************
        public Documents_Users_OwnerUserID() { _Documents = new DocumentsEntity(); _Users = new UsersEntity(); }
        
        //************** PUBLIC METHOD(s) *********************************

        /// <summary>
        ///  The load method will build the required where clause, and load the data into the appropriate structure.  
        /// </summary>
        public void loadData()
        {
            // The parameterless overload only forwards to loadData(String). Both entry points
            // build the same where clause from the raised flags and fill the entities the same
            // way.
            loadData("");
        }

        /// <summary>
        /// Converts one non-DBNull column value into the shape its entity field needs, chosen by
        /// the expectedType label each caller passes. Only the labels bool and DateTime? trigger a
        /// conversion. The int and string labels used by callers fall to the default branch and
        /// return the value unchanged, so the caller's cast does the unboxing.
        /// </summary>
        private object assignVar(Object fromValue, String expectedType)
        {
            object retValue = null;
            // The switch compares the label as exact, case-sensitive text. A label spelled Bool or
            // DateTime would fall to the default branch and return the raw value.
            switch (expectedType)
            {
                case "bool":
                    // Both checks work on the value's text. A bit column arrives as a boxed bool
                    // whose ToString is True or False, and lowering True gives true; a numeric 1
                    // also counts. Anything else, such as 0, False, 2 or an empty string, ends up
                    // false.
                    if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
                    {
                        retValue = true;
                    } else
                    {
                        retValue = false;
                    }
                    break;
                case "DateTime?":
                    // A value whose text is exactly this string becomes null instead of being
                    // parsed. The comparison is exact, so any other spelling goes on to
                    // DateTime.Parse.
                    if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
                    {
                        retValue = null;
                    } else
                    {
                        // The value is turned into text and parsed back with DateTime.Parse, which
                        // uses the current culture just as ToString does. Text that does not parse
                        // throws FormatException, which propagates out of loadData.
                        retValue = DateTime.Parse(fromValue.ToString());
                    }
                    break;
                default:
                    // For the int and string labels, the boxed column value is returned as is. The
                    // caller's (int) unbox then succeeds only when the column comes back as Int32,
                    // and the (string) cast only when it comes back as a string.
                    retValue = fromValue;
                    break;
            }

            return retValue;
        }

        /// <summary>
        ///  The load method will build the required where clause, and load the data into the appropriate structure.  
        /// </summary>
        public void loadData(String orderByField)
        {
            // Conditions are collected as text, each ending in ' and '. The trailing connector is
            // trimmed once, after every flag has been checked.
            string whereClause = "";
            // Bool columns get two shapes of condition. A false filter also accepts NULL, so rows
            // with no stored value count as false; a true filter matches only the value 1.
            if (Documents_archivedChanged) 
            { 
                if (!_Documents.archived)
                {
                    // Convert.ToInt32(false) is 0, giving for example (Documents.archived=0 or
                    // Documents.archived is null) and . The parentheses keep the or from mixing
                    // with the surrounding ands.
                    whereClause += String.Format("(Documents.archived={0} or Documents.archived is null) and ", Convert.ToInt32(_Documents.archived)); 
                } else
                {
                    // Convert.ToInt32(true) is 1, so this appends Documents.archived=1 and . Rows
                    // whose archived column is NULL are not matched.
                    whereClause += String.Format("Documents.archived={0} and ", Convert.ToInt32(_Documents.archived)); 
                }
            }

            // Date and text filters place the result of DB.fixQuotes directly after the equals
            // sign. The format string adds no quotes of its own, so the inserted text is exactly
            // what DB.fixQuotes returns for the nullable date.
            if (Documents_checkedOutDateTimeChanged) { whereClause += String.Format("Documents.checkedOutDateTime={0} and ", DB.fixQuotes(_Documents.checkedOutDateTime)); }

            if (Documents_checkedOutTypeChanged) { whereClause += String.Format("Documents.checkedOutType={0} and ", DB.fixQuotes(_Documents.checkedOutType)); }

            // Integer filters are formatted straight into the text with no quoting; for example, 7
            // gives Documents.checkedOutUserID=7 and .
            if (Documents_checkedOutUserIDChanged) { whereClause += String.Format("Documents.checkedOutUserID={0} and ", _Documents.checkedOutUserID); }

            if (Documents_createdByUserIDChanged) { whereClause += String.Format("Documents.createdByUserID={0} and ", _Documents.createdByUserID); }

            if (Documents_currentProcessLevelChanged) { whereClause += String.Format("Documents.currentProcessLevel={0} and ", _Documents.currentProcessLevel); }

            if (Documents_dataFilenameChanged) { whereClause += String.Format("Documents.dataFilename={0} and ", DB.fixQuotes(_Documents.dataFilename)); }

            if (Documents_dataFilenameExtChanged) { whereClause += String.Format("Documents.dataFilenameExt={0} and ", DB.fixQuotes(_Documents.dataFilenameExt)); }

            if (Documents_dataIsPopulatedChanged) 
            { 
                if (!_Documents.dataIsPopulated)
                {
                    whereClause += String.Format("(Documents.dataIsPopulated={0} or Documents.dataIsPopulated is null) and ", Convert.ToInt32(_Documents.dataIsPopulated)); 
                } else
                {
                    whereClause += String.Format("Documents.dataIsPopulated={0} and ", Convert.ToInt32(_Documents.dataIsPopulated)); 
                }
            }

            // dataLength is a string property, so unlike the integer columns around it, its value
            // goes through DB.fixQuotes.
            if (Documents_dataLengthChanged) { whereClause += String.Format("Documents.dataLength={0} and ", DB.fixQuotes(_Documents.dataLength)); }

            if (Documents_dataTextChanged) { whereClause += String.Format("Documents.dataText={0} and ", DB.fixQuotes(_Documents.dataText)); }

            if (Documents_dataTypeChanged) { whereClause += String.Format("Documents.dataType={0} and ", DB.fixQuotes(_Documents.dataType)); }

            if (Documents_dateApprovedChanged) { whereClause += String.Format("Documents.dateApproved={0} and ", DB.fixQuotes(_Documents.dateApproved)); }

            if (Documents_dateArchivedChanged) { whereClause += String.Format("Documents.dateArchived={0} and ", DB.fixQuotes(_Documents.dateArchived)); }

            if (Documents_dateCreatedChanged) { whereClause += String.Format("Documents.dateCreated={0} and ", DB.fixQuotes(_Documents.dateCreated)); }

            if (Documents_dateExpireChanged) { whereClause += String.Format("Documents.dateExpire={0} and ", DB.fixQuotes(_Documents.dateExpire)); }

            if (Documents_dateStateChangedChanged) { whereClause += String.Format("Documents.dateStateChanged={0} and ", DB.fixQuotes(_Documents.dateStateChanged)); }

            if (Documents_dateSubmitChanged) { whereClause += String.Format("Documents.dateSubmit={0} and ", DB.fixQuotes(_Documents.dateSubmit)); }

            if (Documents_deletedChanged) 
            { 
                if (!_Documents.deleted)
                {
                    whereClause += String.Format("(Documents.deleted={0} or Documents.deleted is null) and ", Convert.ToInt32(_Documents.deleted)); 
                } else
                {
                    whereClause += String.Format("Documents.deleted={0} and ", Convert.ToInt32(_Documents.deleted)); 
                }
            }

            if (Documents_documentIDChanged) { whereClause += String.Format("Documents.documentID={0} and ", _Documents.documentID); }

            if (Documents_effectiveDateChanged) { whereClause += String.Format("Documents.effectiveDate={0} and ", DB.fixQuotes(_Documents.effectiveDate)); }

            // inactive uses the bool pattern; false here matches stored 0 or NULL, so documents
            // whose inactive column was never set stay in the result.
            if (Documents_inactiveChanged) 
            { 
                if (!_Documents.inactive)
                {
                    whereClause += String.Format("(Documents.inactive={0} or Documents.inactive is null) and ", Convert.ToInt32(_Documents.inactive)); 
                } else
                {
                    whereClause += String.Format("Documents.inactive={0} and ", Convert.ToInt32(_Documents.inactive)); 
                }
            }

            if (Documents_internalProcessNumberChanged) { whereClause += String.Format("Documents.internalProcessNumber={0} and ", _Documents.internalProcessNumber); }

            if (Documents_isJTDeptSpecificChanged) 
            { 
                if (!_Documents.isJTDeptSpecific)
                {
                    whereClause += String.Format("(Documents.isJTDeptSpecific={0} or Documents.isJTDeptSpecific is null) and ", Convert.ToInt32(_Documents.isJTDeptSpecific)); 
                } else
                {
                    whereClause += String.Format("Documents.isJTDeptSpecific={0} and ", Convert.ToInt32(_Documents.isJTDeptSpecific)); 
                }
            }

            if (Documents_isTemplateChanged) 
            { 
                if (!_Documents.isTemplate)
                {
                    whereClause += String.Format("(Documents.isTemplate={0} or Documents.isTemplate is null) and ", Convert.ToInt32(_Documents.isTemplate)); 
                } else
                {
                    whereClause += String.Format("Documents.isTemplate={0} and ", Convert.ToInt32(_Documents.isTemplate)); 
                }
            }

            if (Documents_keywordsChanged) { whereClause += String.Format("Documents.keywords={0} and ", DB.fixQuotes(_Documents.keywords)); }

            // Filtering on the owner id here and on Users_userID below narrows the same joined
            // rows, because the join already requires the two values to be equal.
            if (Documents_ownerUserIDChanged) { whereClause += String.Format("Documents.ownerUserID={0} and ", _Documents.ownerUserID); }

            if (Documents_parentDocumentIDChanged) { whereClause += String.Format("Documents.parentDocumentID={0} and ", _Documents.parentDocumentID); }

            if (Documents_pDFUpdatedChanged) { whereClause += String.Format("Documents.pDFUpdated={0} and ", DB.fixQuotes(_Documents.pDFUpdated)); }

            if (Documents_readIntervalChanged) { whereClause += String.Format("Documents.readInterval={0} and ", _Documents.readInterval); }

            if (Documents_refNumIntChanged) { whereClause += String.Format("Documents.refNumInt={0} and ", _Documents.refNumInt); }

            if (Documents_refNumPostChanged) { whereClause += String.Format("Documents.refNumPost={0} and ", DB.fixQuotes(_Documents.refNumPost)); }

            if (Documents_refNumPreChanged) { whereClause += String.Format("Documents.refNumPre={0} and ", DB.fixQuotes(_Documents.refNumPre)); }

            if (Documents_reminderEmailSentChanged) { whereClause += String.Format("Documents.reminderEmailSent={0} and ", DB.fixQuotes(_Documents.reminderEmailSent)); }

            if (Documents_reviewIntervalChanged) { whereClause += String.Format("Documents.reviewInterval={0} and ", _Documents.reviewInterval); }

            if (Documents_statusChanged) { whereClause += String.Format("Documents.status={0} and ", DB.fixQuotes(_Documents.status)); }

            if (Documents_templateIDChanged) { whereClause += String.Format("Documents.templateID={0} and ", _Documents.templateID); }

            if (Documents_titleChanged) { whereClause += String.Format("Documents.title={0} and ", DB.fixQuotes(_Documents.title)); }

            // updateWord follows the same two-shape bool rule as the other Documents flags; only
            // the column name changes.
            if (Documents_updateWordChanged) 
            { 
                if (!_Documents.updateWord)
                {
                    whereClause += String.Format("(Documents.updateWord={0} or Documents.updateWord is null) and ", Convert.ToInt32(_Documents.updateWord)); 
                } else
                {
                    whereClause += String.Format("Documents.updateWord={0} and ", Convert.ToInt32(_Documents.updateWord)); 
                }
            }

            if (Documents_useFileForDataChanged) 
            { 
                if (!_Documents.useFileForData)
                {
                    whereClause += String.Format("(Documents.useFileForData={0} or Documents.useFileForData is null) and ", Convert.ToInt32(_Documents.useFileForData)); 
                } else
                {
                    whereClause += String.Format("Documents.useFileForData={0} and ", Convert.ToInt32(_Documents.useFileForData)); 
                }
            }

            if (Documents_versionChanged) { whereClause += String.Format("Documents.version={0} and ", _Documents.version); }

            if (Documents_versionChangeSummaryChanged) { whereClause += String.Format("Documents.versionChangeSummary={0} and ", DB.fixQuotes(_Documents.versionChangeSummary)); }

            if (Documents_viewTypeChanged) { whereClause += String.Format("Documents.viewType={0} and ", DB.fixQuotes(_Documents.viewType)); }

            // From here on, the conditions use the Users table prefix. They follow the same shapes
            // as the Documents ones, and all are joined with and, so the order of these checks
            // does not change which rows match.
            if (Users_alwaysApproverChanged) 
            { 
                if (!_Users.alwaysApprover)
                {
                    whereClause += String.Format("(Users.alwaysApprover={0} or Users.alwaysApprover is null) and ", Convert.ToInt32(_Users.alwaysApprover)); 
                } else
                {
                    whereClause += String.Format("Users.alwaysApprover={0} and ", Convert.ToInt32(_Users.alwaysApprover)); 
                }
            }

            if (Users_alwaysReviewerChanged) 
            { 
                if (!_Users.alwaysReviewer)
                {
                    whereClause += String.Format("(Users.alwaysReviewer={0} or Users.alwaysReviewer is null) and ", Convert.ToInt32(_Users.alwaysReviewer)); 
                } else
                {
                    whereClause += String.Format("Users.alwaysReviewer={0} and ", Convert.ToInt32(_Users.alwaysReviewer)); 
                }
            }

            if (Users_archivedChanged) 
            { 
                if (!_Users.archived)
                {
                    whereClause += String.Format("(Users.archived={0} or Users.archived is null) and ", Convert.ToInt32(_Users.archived)); 
                } else
                {
                    whereClause += String.Format("Users.archived={0} and ", Convert.ToInt32(_Users.archived)); 
                }
            }

            if (Users_changePasswordAuthStringChanged) { whereClause += String.Format("Users.changePasswordAuthString={0} and ", DB.fixQuotes(_Users.changePasswordAuthString)); }

            if (Users_customUniqueIDChanged) { whereClause += String.Format("Users.customUniqueID={0} and ", DB.fixQuotes(_Users.customUniqueID)); }

            if (Users_dateFormatChanged) { whereClause += String.Format("Users.dateFormat={0} and ", DB.fixQuotes(_Users.dateFormat)); }

            if (Users_dateImportedChanged) { whereClause += String.Format("Users.dateImported={0} and ", DB.fixQuotes(_Users.dateImported)); }

            if (Users_defaultFilterChanged) { whereClause += String.Format("Users.defaultFilter={0} and ", DB.fixQuotes(_Users.defaultFilter)); }

            if (Users_defaultSortChanged) { whereClause += String.Format("Users.defaultSort={0} and ", DB.fixQuotes(_Users.defaultSort)); }

            if (Users_deletedChanged) 
            { 
                if (!_Users.deleted)
                {
                    whereClause += String.Format("(Users.deleted={0} or Users.deleted is null) and ", Convert.ToInt32(_Users.deleted)); 
                } else
                {
                    whereClause += String.Format("Users.deleted={0} and ", Convert.ToInt32(_Users.deleted)); 
                }
            }

            if (Users_emailChanged) { whereClause += String.Format("Users.email={0} and ", DB.fixQuotes(_Users.email)); }

            if (Users_failedLoginCtChanged) { whereClause += String.Format("Users.failedLoginCt={0} and ", _Users.failedLoginCt); }

            if (Users_failedLoginDateTimeChanged) { whereClause += String.Format("Users.failedLoginDateTime={0} and ", DB.fixQuotes(_Users.failedLoginDateTime)); }

            if (Users_firstNameChanged) { whereClause += String.Format("Users.firstName={0} and ", DB.fixQuotes(_Users.firstName)); }

            if (Users_inactiveChanged) 
            { 
                if (!_Users.inactive)
                {
                    whereClause += String.Format("(Users.inactive={0} or Users.inactive is null) and ", Convert.ToInt32(_Users.inactive)); 
                } else
                {
                    whereClause += String.Format("Users.inactive={0} and ", Convert.ToInt32(_Users.inactive)); 
                }
            }

            if (Users_isApproverChanged) 
            { 
                if (!_Users.isApprover)
                {
                    whereClause += String.Format("(Users.isApprover={0} or Users.isApprover is null) and ", Convert.ToInt32(_Users.isApprover)); 
                } else
                {
                    whereClause += String.Format("Users.isApprover={0} and ", Convert.ToInt32(_Users.isApprover)); 
                }
            }

            if (Users_isDocumentOwnerChanged) 
            { 
                if (!_Users.isDocumentOwner)
                {
                    whereClause += String.Format("(Users.isDocumentOwner={0} or Users.isDocumentOwner is null) and ", Convert.ToInt32(_Users.isDocumentOwner)); 
                } else
                {
                    whereClause += String.Format("Users.isDocumentOwner={0} and ", Convert.ToInt32(_Users.isDocumentOwner)); 
                }
            }

            if (Users_isLoggedInChanged) 
            { 
                if (!_Users.isLoggedIn)
                {
                    whereClause += String.Format("(Users.isLoggedIn={0} or Users.isLoggedIn is null) and ", Convert.ToInt32(_Users.isLoggedIn)); 
                } else
                {
                    whereClause += String.Format("Users.isLoggedIn={0} and ", Convert.ToInt32(_Users.isLoggedIn)); 
                }
            }

            if (Users_isReviewerChanged) 
            { 
                if (!_Users.isReviewer)
                {
                    whereClause += String.Format("(Users.isReviewer={0} or Users.isReviewer is null) and ", Convert.ToInt32(_Users.isReviewer)); 
                } else
                {
                    whereClause += String.Format("Users.isReviewer={0} and ", Convert.ToInt32(_Users.isReviewer)); 
                }
            }

            if (Users_languageCodeChanged) { whereClause += String.Format("Users.languageCode={0} and ", DB.fixQuotes(_Users.languageCode)); }

            if (Users_lastNameChanged) { whereClause += String.Format("Users.lastName={0} and ", DB.fixQuotes(_Users.lastName)); }

            if (Users_lastPasswordUpdatedChanged) { whereClause += String.Format("Users.lastPasswordUpdated={0} and ", DB.fixQuotes(_Users.lastPasswordUpdated)); }

            if (Users_lockoutChanged) 
            { 
                if (!_Users.lockout)
                {
                    whereClause += String.Format("(Users.lockout={0} or Users.lockout is null) and ", Convert.ToInt32(_Users.lockout)); 
                } else
                {
                    whereClause += String.Format("Users.lockout={0} and ", Convert.ToInt32(_Users.lockout)); 
                }
            }

            // loggedInSessionID is a text filter passed through DB.fixQuotes, so it matches only
            // users whose stored session text equals the assigned value.
            if (Users_loggedInSessionIDChanged) { whereClause += String.Format("Users.loggedInSessionID={0} and ", DB.fixQuotes(_Users.loggedInSessionID)); }

            if (Users_loginDateTimeChanged) { whereClause += String.Format("Users.loginDateTime={0} and ", DB.fixQuotes(_Users.loginDateTime)); }

            if (Users_manualInputChanged) 
            { 
                if (!_Users.manualInput)
                {
                    whereClause += String.Format("(Users.manualInput={0} or Users.manualInput is null) and ", Convert.ToInt32(_Users.manualInput)); 
                } else
                {
                    whereClause += String.Format("Users.manualInput={0} and ", Convert.ToInt32(_Users.manualInput)); 
                }
            }

            if (Users_middleNameChanged) { whereClause += String.Format("Users.middleName={0} and ", DB.fixQuotes(_Users.middleName)); }

            if (Users_pageAccessDateTimeChanged) { whereClause += String.Format("Users.pageAccessDateTime={0} and ", DB.fixQuotes(_Users.pageAccessDateTime)); }

            if (Users_passwordChanged) { whereClause += String.Format("Users.password={0} and ", DB.fixQuotes(_Users.password)); }

            if (Users_reminderEmailSentChanged) { whereClause += String.Format("Users.reminderEmailSent={0} and ", DB.fixQuotes(_Users.reminderEmailSent)); }

            if (Users_timeFormatChanged) { whereClause += String.Format("Users.timeFormat={0} and ", DB.fixQuotes(_Users.timeFormat)); }

            if (Users_timeZoneChanged) { whereClause += String.Format("Users.timeZone={0} and ", DB.fixQuotes(_Users.timeZone)); }

            // Users.titleChanged is a stored bool column, so the zero-or-null rule applies here
            // too; it has no connection to the Documents_titleChanged flag.
            if (Users_titleChangedChanged) 
            { 
                if (!_Users.titleChanged)
                {
                    whereClause += String.Format("(Users.titleChanged={0} or Users.titleChanged is null) and ", Convert.ToInt32(_Users.titleChanged)); 
                } else
                {
                    whereClause += String.Format("Users.titleChanged={0} and ", Convert.ToInt32(_Users.titleChanged)); 
                }
            }

            // userID is formatted unquoted like every integer filter. On the joined rows it equals
            // Documents.ownerUserID.
            if (Users_userIDChanged) { whereClause += String.Format("Users.userID={0} and ", _Users.userID); }

            if (Users_usernameChanged) { whereClause += String.Format("Users.username={0} and ", DB.fixQuotes(_Users.username)); }

            // Removes the last four characters, the 'and ' of the final ' and ', and prefixes '
            // where '. For example, one documentID filter of 5 gives 'Documents.documentID=5 and
            // ', which becomes ' where Documents.documentID=5 '. With no flags raised, the string
            // stays empty, no where clause is added and every joined row qualifies.
            if (whereClause.Length > 4) { whereClause = " where " + whereClause.Substring(0, whereClause.Length - 4); }

            // Every column of both tables is selected and aliased as Table_column. These aliases
            // are exactly the names read from the row below, so renaming one on only one side
            // makes the DataRow indexer throw ArgumentException. The inner join leaves out
            // documents with no matching Users row.
            string sql = String.Format
            (@"select Documents.archived as Documents_archived,Documents.checkedOutDateTime as Documents_checkedOutDateTime,Documents.checkedOutType as Documents_checkedOutType,Documents.checkedOutUserID as Documents_checkedOutUserID,Documents.createdByUserID as Documents_createdByUserID,Documents.currentProcessLevel as Documents_currentProcessLevel,Documents.dataFilename as Documents_dataFilename,Documents.dataFilenameExt as Documents_dataFilenameExt,Documents.dataIsPopulated as Documents_dataIsPopulated,Documents.dataLength as Documents_dataLength,Documents.dataText as Documents_dataText,Documents.dataType as Documents_dataType,Documents.dateApproved as Documents_dateApproved,Documents.dateArchived as Documents_dateArchived,Documents.dateCreated as Documents_dateCreated,Documents.dateExpire as Documents_dateExpire,Documents.dateStateChanged as Documents_dateStateChanged,Documents.dateSubmit as Documents_dateSubmit,Documents.deleted as Documents_deleted,Documents.documentID as Documents_documentID,Documents.effectiveDate as Documents_effectiveDate,Documents.inactive as Documents_inactive,Documents.internalProcessNumber as Documents_internalProcessNumber,Documents.isJTDeptSpecific as Documents_isJTDeptSpecific,Documents.isTemplate as Documents_isTemplate,Documents.keywords as Documents_keywords,Documents.ownerUserID as Documents_ownerUserID,Documents.parentDocumentID as Documents_parentDocumentID,Documents.pDFUpdated as Documents_pDFUpdated,Documents.readInterval as Documents_readInterval,Documents.refNumInt as Documents_refNumInt,Documents.refNumPost as Documents_refNumPost,Documents.refNumPre as Documents_refNumPre,Documents.reminderEmailSent as Documents_reminderEmailSent,Documents.reviewInterval as Documents_reviewInterval,Documents.status as Documents_status,Documents.templateID as Documents_templateID,Documents.title as Documents_title,Documents.updateWord as Documents_updateWord,Documents.useFileForData as Documents_useFileForData,Documents.version as Documents_version,Documents.versionChangeSummary as Documents_versionChangeSummary,Documents.viewType as Documents_viewType,Users.alwaysApprover as Users_alwaysApprover,Users.alwaysReviewer as Users_alwaysReviewer,Users.archived as Users_archived,Users.changePasswordAuthString as Users_changePasswordAuthString,Users.customUniqueID as Users_customUniqueID,Users.dateFormat as Users_dateFormat,Users.dateImported as Users_dateImported,Users.defaultFilter as Users_defaultFilter,Users.defaultSort as Users_defaultSort,Users.deleted as Users_deleted,Users.email as Users_email,Users.failedLoginCt as Users_failedLoginCt,Users.failedLoginDateTime as Users_failedLoginDateTime,Users.firstName as Users_firstName,Users.inactive as Users_inactive,Users.isApprover as Users_isApprover,Users.isDocumentOwner as Users_isDocumentOwner,Users.isLoggedIn as Users_isLoggedIn,Users.isReviewer as Users_isReviewer,Users.languageCode as Users_languageCode,Users.lastName as Users_lastName,Users.lastPasswordUpdated as Users_lastPasswordUpdated,Users.lockout as Users_lockout,Users.loggedInSessionID as Users_loggedInSessionID,Users.loginDateTime as Users_loginDateTime,Users.manualInput as Users_manualInput,Users.middleName as Users_middleName,Users.pageAccessDateTime as Users_pageAccessDateTime,Users.password as Users_password,Users.reminderEmailSent as Users_reminderEmailSent,Users.timeFormat as Users_timeFormat,Users.timeZone as Users_timeZone,Users.titleChanged as Users_titleChanged,Users.userID as Users_userID,Users.username as Users_username from Documents inner join Users on Documents.OwnerUserID = Users.UserID {0}", whereClause);
            // The whole statement, with the where clause inserted at {0}, is handed to
            // DB.getDataSet. The code below expects the result to contain a table named ds.
            DataSet ds = DB.getDataSet(sql);
            
            // Only the first row is copied; any further joined rows are ignored. If the filters
            // match nothing, both entities keep the values they had, including the filter values
            // the caller set.
            if (ds.Tables["ds"].Rows.Count > 0)
            {
                // Each column is copied only when it is not DBNull, so a NULL column leaves the
                // entity field at its previous value rather than resetting it. Bool columns pass
                // through assignVar's bool branch.
                if (ds.Tables["ds"].Rows[0]["Documents_archived"] != DBNull.Value){ _Documents.archived = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_archived"], "bool"); }
                // Date columns go through assignVar's DateTime? branch, which yields null for its
                // special text and a parsed DateTime otherwise. The result is then unboxed into
                // the nullable field.
                if (ds.Tables["ds"].Rows[0]["Documents_checkedOutDateTime"] != DBNull.Value){ _Documents.checkedOutDateTime = (Nullable<System.DateTime>)assignVar(ds.Tables["ds"].Rows[0]["Documents_checkedOutDateTime"], "DateTime?"); }
                if (ds.Tables["ds"].Rows[0]["Documents_checkedOutType"] != DBNull.Value){ _Documents.checkedOutType = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_checkedOutType"], "string"); }
                // Integer columns use assignVar's default branch, so this cast is a direct unbox
                // of whatever the database returned for the column.
                if (ds.Tables["ds"].Rows[0]["Documents_checkedOutUserID"] != DBNull.Value){ _Documents.checkedOutUserID = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_checkedOutUserID"], "int"); }
                if (ds.Tables["ds"].Rows[0]["Documents_createdByUserID"] != DBNull.Value){ _Documents.createdByUserID = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_createdByUserID"], "int"); }
                if (ds.Tables["ds"].Rows[0]["Documents_currentProcessLevel"] != DBNull.Value){ _Documents.currentProcessLevel = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_currentProcessLevel"], "int"); }
                if (ds.Tables["ds"].Rows[0]["Documents_dataFilename"] != DBNull.Value){ _Documents.dataFilename = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataFilename"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Documents_dataFilenameExt"] != DBNull.Value){ _Documents.dataFilenameExt = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataFilenameExt"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Documents_dataIsPopulated"] != DBNull.Value){ _Documents.dataIsPopulated = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataIsPopulated"], "bool"); }
                // dataLength is read as a string, matching its property type, through the default
                // branch.
                if (ds.Tables["ds"].Rows[0]["Documents_dataLength"] != DBNull.Value){ _Documents.dataLength = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataLength"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Documents_dataText"] != DBNull.Value){ _Documents.dataText = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataText"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Documents_dataType"] != DBNull.Value){ _Documents.dataType = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataType"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Documents_dateApproved"] != DBNull.Value){ _Documents.dateApproved = (Nullable<System.DateTime>)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateApproved"], "DateTime?"); }
                if (ds.Tables["ds"].Rows[0]["Documents_dateArchived"] != DBNull.Value){ _Documents.dateArchived = (Nullable<System.DateTime>)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateArchived"], "DateTime?"); }
                if (ds.Tables["ds"].Rows[0]["Documents_dateCreated"] != DBNull.Value){ _Documents.dateCreated = (Nullable<System.DateTime>)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateCreated"], "DateTime?"); }
                if (ds.Tables["ds"].Rows[0]["Documents_dateExpire"] != DBNull.Value){ _Documents.dateExpire = (Nullable<System.DateTime>)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateExpire"], "DateTime?"); }
                if (ds.Tables["ds"].Rows[0]["Documents_dateStateChanged"] != DBNull.Value){ _Documents.dateStateChanged = (Nullable<System.DateTime>)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateStateChanged"], "DateTime?"); }
                if (ds.Tables["ds"].Rows[0]["Documents_dateSubmit"] != DBNull.Value){ _Documents.dateSubmit = (Nullable<System.DateTime>)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateSubmit"], "DateTime?"); }
                if (ds.Tables["ds"].Rows[0]["Documents_deleted"] != DBNull.Value){ _Documents.deleted = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_deleted"], "bool"); }
                // documentID is reloaded from the row. After a load filtered on other fields, it
                // tells the caller which document was picked.
                if (ds.Tables["ds"].Rows[0]["Documents_documentID"] != DBNull.Value){ _Documents.documentID = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_documentID"], "int"); }
                if (ds.Tables["ds"].Rows[0]["Documents_effectiveDate"] != DBNull.Value){ _Documents.effectiveDate = (Nullable<System.DateTime>)assignVar(ds.Tables["ds"].Rows[0]["Documents_effectiveDate"], "DateTime?"); }
                if (ds.Tables["ds"].Rows[0]["Documents_inactive"] != DBNull.Value){ _Documents.inactive = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_inactive"], "bool"); }
                if (ds.Tables["ds"].Rows[0]["Documents_internalProcessNumber"] != DBNull.Value){ _Documents.internalProcessNumber = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_internalProcessNumber"], "int"); }
                if (ds.Tables["ds"].Rows[0]["Documents_isJTDeptSpecific"] != DBNull.Value){ _Documents.isJTDeptSpecific = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_isJTDeptSpecific"], "bool"); }
                if (ds.Tables["ds"].Rows[0]["Documents_isTemplate"] != DBNull.Value){ _Documents.isTemplate = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_isTemplate"], "bool"); }
                if (ds.Tables["ds"].Rows[0]["Documents_keywords"] != DBNull.Value){ _Documents.keywords = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_keywords"], "string"); }
                // The loaded ownerUserID and the Users_userID read below come from the same joined
                // row and therefore agree.
                if (ds.Tables["ds"].Rows[0]["Documents_ownerUserID"] != DBNull.Value){ _Documents.ownerUserID = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_ownerUserID"], "int"); }
                if (ds.Tables["ds"].Rows[0]["Documents_parentDocumentID"] != DBNull.Value){ _Documents.parentDocumentID = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_parentDocumentID"], "int"); }
                if (ds.Tables["ds"].Rows[0]["Documents_pDFUpdated"] != DBNull.Value){ _Documents.pDFUpdated = (Nullable<System.DateTime>)assignVar(ds.Tables["ds"].Rows[0]["Documents_pDFUpdated"], "DateTime?"); }
                if (ds.Tables["ds"].Rows[0]["Documents_readInterval"] != DBNull.Value){ _Documents.readInterval = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_readInterval"], "int"); }
                if (ds.Tables["ds"].Rows[0]["Documents_refNumInt"] != DBNull.Value){ _Documents.refNumInt = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_refNumInt"], "int"); }
                if (ds.Tables["ds"].Rows[0]["Documents_refNumPost"] != DBNull.Value){ _Documents.refNumPost = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_refNumPost"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Documents_refNumPre"] != DBNull.Value){ _Documents.refNumPre = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_refNumPre"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Documents_reminderEmailSent"] != DBNull.Value){ _Documents.reminderEmailSent = (Nullable<System.DateTime>)assignVar(ds.Tables["ds"].Rows[0]["Documents_reminderEmailSent"], "DateTime?"); }
                if (ds.Tables["ds"].Rows[0]["Documents_reviewInterval"] != DBNull.Value){ _Documents.reviewInterval = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_reviewInterval"], "int"); }
                if (ds.Tables["ds"].Rows[0]["Documents_status"] != DBNull.Value){ _Documents.status = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_status"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Documents_templateID"] != DBNull.Value){ _Documents.templateID = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_templateID"], "int"); }
                if (ds.Tables["ds"].Rows[0]["Documents_title"] != DBNull.Value){ _Documents.title = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_title"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Documents_updateWord"] != DBNull.Value){ _Documents.updateWord = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_updateWord"], "bool"); }
                if (ds.Tables["ds"].Rows[0]["Documents_useFileForData"] != DBNull.Value){ _Documents.useFileForData = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_useFileForData"], "bool"); }
                if (ds.Tables["ds"].Rows[0]["Documents_version"] != DBNull.Value){ _Documents.version = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_version"], "int"); }
                if (ds.Tables["ds"].Rows[0]["Documents_versionChangeSummary"] != DBNull.Value){ _Documents.versionChangeSummary = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_versionChangeSummary"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Documents_viewType"] != DBNull.Value){ _Documents.viewType = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_viewType"], "string"); }
                // Users columns are copied with the same DBNull and assignVar rules as the
                // Documents columns. Both entities are filled from one row, so the user columns
                // describe the owner of the document in that row.
                if (ds.Tables["ds"].Rows[0]["Users_alwaysApprover"] != DBNull.Value){ _Users.alwaysApprover = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_alwaysApprover"], "bool"); }
                if (ds.Tables["ds"].Rows[0]["Users_alwaysReviewer"] != DBNull.Value){ _Users.alwaysReviewer = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_alwaysReviewer"], "bool"); }
                if (ds.Tables["ds"].Rows[0]["Users_archived"] != DBNull.Value){ _Users.archived = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_archived"], "bool"); }
                if (ds.Tables["ds"].Rows[0]["Users_changePasswordAuthString"] != DBNull.Value){ _Users.changePasswordAuthString = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_changePasswordAuthString"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Users_customUniqueID"] != DBNull.Value){ _Users.customUniqueID = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_customUniqueID"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Users_dateFormat"] != DBNull.Value){ _Users.dateFormat = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_dateFormat"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Users_dateImported"] != DBNull.Value){ _Users.dateImported = (Nullable<System.DateTime>)assignVar(ds.Tables["ds"].Rows[0]["Users_dateImported"], "DateTime?"); }
                if (ds.Tables["ds"].Rows[0]["Users_defaultFilter"] != DBNull.Value){ _Users.defaultFilter = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_defaultFilter"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Users_defaultSort"] != DBNull.Value){ _Users.defaultSort = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_defaultSort"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Users_deleted"] != DBNull.Value){ _Users.deleted = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_deleted"], "bool"); }
                if (ds.Tables["ds"].Rows[0]["Users_email"] != DBNull.Value){ _Users.email = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_email"], "string"); }
                // failedLoginCt is unboxed straight to int, so a NULL here keeps the earlier value
                // instead of becoming 0.
                if (ds.Tables["ds"].Rows[0]["Users_failedLoginCt"] != DBNull.Value){ _Users.failedLoginCt = (int)assignVar(ds.Tables["ds"].Rows[0]["Users_failedLoginCt"], "int"); }
                if (ds.Tables["ds"].Rows[0]["Users_failedLoginDateTime"] != DBNull.Value){ _Users.failedLoginDateTime = (Nullable<System.DateTime>)assignVar(ds.Tables["ds"].Rows[0]["Users_failedLoginDateTime"], "DateTime?"); }
                if (ds.Tables["ds"].Rows[0]["Users_firstName"] != DBNull.Value){ _Users.firstName = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_firstName"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Users_inactive"] != DBNull.Value){ _Users.inactive = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_inactive"], "bool"); }
                if (ds.Tables["ds"].Rows[0]["Users_isApprover"] != DBNull.Value){ _Users.isApprover = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_isApprover"], "bool"); }
                if (ds.Tables["ds"].Rows[0]["Users_isDocumentOwner"] != DBNull.Value){ _Users.isDocumentOwner = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_isDocumentOwner"], "bool"); }
                if (ds.Tables["ds"].Rows[0]["Users_isLoggedIn"] != DBNull.Value){ _Users.isLoggedIn = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_isLoggedIn"], "bool"); }
                if (ds.Tables["ds"].Rows[0]["Users_isReviewer"] != DBNull.Value){ _Users.isReviewer = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_isReviewer"], "bool"); }
                if (ds.Tables["ds"].Rows[0]["Users_languageCode"] != DBNull.Value){ _Users.languageCode = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_languageCode"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Users_lastName"] != DBNull.Value){ _Users.lastName = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_lastName"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Users_lastPasswordUpdated"] != DBNull.Value){ _Users.lastPasswordUpdated = (Nullable<System.DateTime>)assignVar(ds.Tables["ds"].Rows[0]["Users_lastPasswordUpdated"], "DateTime?"); }
                // lockout is read as a bool through assignVar, so both a stored 1 and a boxed True
                // give true.
                if (ds.Tables["ds"].Rows[0]["Users_lockout"] != DBNull.Value){ _Users.lockout = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_lockout"], "bool"); }
                if (ds.Tables["ds"].Rows[0]["Users_loggedInSessionID"] != DBNull.Value){ _Users.loggedInSessionID = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_loggedInSessionID"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Users_loginDateTime"] != DBNull.Value){ _Users.loginDateTime = (Nullable<System.DateTime>)assignVar(ds.Tables["ds"].Rows[0]["Users_loginDateTime"], "DateTime?"); }
                if (ds.Tables["ds"].Rows[0]["Users_manualInput"] != DBNull.Value){ _Users.manualInput = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_manualInput"], "bool"); }
                if (ds.Tables["ds"].Rows[0]["Users_middleName"] != DBNull.Value){ _Users.middleName = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_middleName"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Users_pageAccessDateTime"] != DBNull.Value){ _Users.pageAccessDateTime = (Nullable<System.DateTime>)assignVar(ds.Tables["ds"].Rows[0]["Users_pageAccessDateTime"], "DateTime?"); }
                if (ds.Tables["ds"].Rows[0]["Users_password"] != DBNull.Value){ _Users.password = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_password"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Users_reminderEmailSent"] != DBNull.Value){ _Users.reminderEmailSent = (Nullable<System.DateTime>)assignVar(ds.Tables["ds"].Rows[0]["Users_reminderEmailSent"], "DateTime?"); }
                if (ds.Tables["ds"].Rows[0]["Users_timeFormat"] != DBNull.Value){ _Users.timeFormat = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_timeFormat"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Users_timeZone"] != DBNull.Value){ _Users.timeZone = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_timeZone"], "string"); }
                if (ds.Tables["ds"].Rows[0]["Users_titleChanged"] != DBNull.Value){ _Users.titleChanged = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_titleChanged"], "bool"); }
                // Because of the join condition, this value equals the ownerUserID copied above
                // from the same row.
                if (ds.Tables["ds"].Rows[0]["Users_userID"] != DBNull.Value){ _Users.userID = (int)assignVar(ds.Tables["ds"].Rows[0]["Users_userID"], "int"); }
                // This is the last column copied. After it, both entities reflect the first row,
                // except for fields whose column was NULL.
                if (ds.Tables["ds"].Rows[0]["Users_username"] != DBNull.Value){ _Users.username = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_username"], "string"); }
            }
        }

/// <summary>
        ///  Generic Method to get the object for the repective Table's Entity
        /// </summary>
        public UsersEntity getUsersObject()
        {
            // Returns the held _Users field, which shows both the caller's filter values and
            // whatever the last loadData copied in.
            return (_Users);
        }

/// <summary>
        ///  Generic Method to get the object for the repective Table's Entity
        /// </summary>
        public DocumentsEntity getDocumentsObject()
        {
            // Returns the held _Documents field, which reflects property assignments and the last
            // loadData in the same way as getUsersObject.
            return (_Documents);
        }
        
    } //End of class Documents_Users_OwnerUserID

} //End of namespace
