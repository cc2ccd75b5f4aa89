/*
 * Reads one row of the inner join between xDocumentsDocuments and Documents, matched on
 * ChildDocumentID = DocumentID, into two entity objects, using the values a caller has set as a
 * query-by-example filter. Each property setter writes into an entity and raises a matching change
 * flag. loadData turns every flagged field into a where condition, runs the select through
 * DB.getDataSet, and copies each non-null column of the first result row back into the entities
 * via assignVar. Callers set the filter properties first, call loadData, then read the properties
 * or the two entity getters. The flags are never cleared, so a later load reuses the same filter.
 */
using System;
using EVVOZO.Bll;

namespace EVVOZO.Dal
{
	/// <summary>
	/// Each public property passes straight through to one field of one of the two entities, and
	/// its name is the same as a column alias in loadData's select list. A property and its result
	/// column can therefore be found by one name, with the prefix telling which table and entity it
	/// belongs to.
	/// </summary>
	public class xDocumentsDocuments_Documents_ChildDocumentID
	{

        /// <summary>
        /// One flag per property, all false at construction and raised only by that property's
        /// setter. loadData adds a where condition for exactly the raised flags. Nothing in this
        /// class sets a flag back to false, so a field once set stays in every later filter.
        /// </summary>
        private bool xDocumentsDocuments_childDocumentIDChanged = false, xDocumentsDocuments_occuredDateTimeChanged = false, xDocumentsDocuments_parentDocumentIDChanged = false, xDocumentsDocuments_typeChanged = false, Documents_archivedChanged = false, Documents_checkedOutDateTimeChanged = false, Documents_checkedOutTypeChanged = false, Documents_checkedOutUserIDChanged = false, Documents_createdByUserIDChanged = false, Documents_currentProcessLevelChanged = false, Documents_dataFilenameChanged = false, Documents_dataFilenameExtChanged = false, Documents_dataIsPopulatedChanged = false, Documents_dataLengthChanged = false, Documents_dataTextChanged = false, Documents_dataTypeChanged = false, Documents_dateApprovedChanged = false, Documents_dateArchivedChanged = false, Documents_dateCreatedChanged = false, Documents_dateExpireChanged = false, Documents_dateStateChangedChanged = false, Documents_dateSubmitChanged = false, Documents_deletedChanged = false, Documents_documentIDChanged = false, Documents_effectiveDateChanged = false, Documents_inactiveChanged = false, Documents_internalProcessNumberChanged = false, Documents_isJTDeptSpecificChanged = false, Documents_isTemplateChanged = false, Documents_keywordsChanged = false, Documents_ownerUserIDChanged = false, Documents_parentDocumentIDChanged = false, Documents_pDFUpdatedChanged = false, Documents_readIntervalChanged = false, Documents_refNumIntChanged = false, Documents_refNumPostChanged = false, Documents_refNumPreChanged = false, Documents_reminderEmailSentChanged = false, Documents_reviewIntervalChanged = false, Documents_statusChanged = false, Documents_templateIDChanged = false, Documents_titleChanged = false, Documents_updateWordChanged = false, Documents_useFileForDataChanged = false, Documents_versionChanged = false, Documents_versionChangeSummaryChanged = false, Documents_viewTypeChanged = false;

        /// <summary>
        /// Holds the join-table fields, both as filter values before a load and as loaded values
        /// after it. The constructor assigns it once and nothing reassigns it, so the getters and
        /// setters can dereference it without a null check.
        /// </summary>
        private xDocumentsDocumentsEntity _xDocumentsDocuments;

        /// <summary>
        /// Holds the document fields that every Documents_ property reads and writes. Like the
        /// join-table entity, it is created in the constructor and never replaced.
        /// </summary>
        private DocumentsEntity _Documents;

        /// <summary>
        /// The join condition ties this column to Documents.DocumentID, so after a row loads it
        /// holds the same number as Documents_documentID.
        /// </summary>
        public int xDocumentsDocuments_childDocumentID
        {
            get {return _xDocumentsDocuments.childDocumentID;}
            // The flag is raised on any assignment, including assigning the current or default
            // value. Setting 0, for example, still adds "xDocumentsDocuments.childDocumentID=0 and
            // " to the filter.
            set {_xDocumentsDocuments.childDocumentID = value; xDocumentsDocuments_childDocumentIDChanged = true;}
        }

        /// <summary>
        /// Nullable date. As a filter its text comes from DB.fixQuotes, so the form of the literal,
        /// including for a null value, is decided there.
        /// </summary>
        public DateTime? xDocumentsDocuments_occuredDateTime
        {
            get {return _xDocumentsDocuments.occuredDateTime;}
            set {_xDocumentsDocuments.occuredDateTime = value; xDocumentsDocuments_occuredDateTimeChanged = true;}
        }

        /// <summary>
        /// This is the join row's own parent column. It is filtered and loaded independently of
        /// Documents_parentDocumentID.
        /// </summary>
        public int xDocumentsDocuments_parentDocumentID
        {
            get {return _xDocumentsDocuments.parentDocumentID;}
            set {_xDocumentsDocuments.parentDocumentID = value; xDocumentsDocuments_parentDocumentIDChanged = true;}
        }

        /// <summary>
        /// String filter values are passed through DB.fixQuotes before they are inserted, unlike
        /// the int fields, which are formatted directly.
        /// </summary>
        public string xDocumentsDocuments_type
        {
            get {return _xDocumentsDocuments.type;}
            set {_xDocumentsDocuments.type = value; xDocumentsDocuments_typeChanged = true;}
        }

        /// <summary>
        /// First of the bool columns. Setting false makes loadData match 0 or null, while setting
        /// true matches only 1.
        /// </summary>
        public bool Documents_archived
        {
            get {return _Documents.archived;}
            set {_Documents.archived = value; Documents_archivedChanged = true;}
        }

        /// <summary>
        /// Date filter, handled like the other DateTime? fields: inserted through DB.fixQuotes and,
        /// on load, read through assignVar's date branch.
        /// </summary>
        public DateTime? Documents_checkedOutDateTime
        {
            get {return _Documents.checkedOutDateTime;}
            set {_Documents.checkedOutDateTime = value; Documents_checkedOutDateTimeChanged = true;}
        }

        public string Documents_checkedOutType
        {
            get {return _Documents.checkedOutType;}
            set {_Documents.checkedOutType = value; Documents_checkedOutTypeChanged = true;}
        }

        /// <summary>
        /// Int filter, inserted as bare digits through string.Format, with no quoting.
        /// </summary>
        public int Documents_checkedOutUserID
        {
            get {return _Documents.checkedOutUserID;}
            set {_Documents.checkedOutUserID = value; Documents_checkedOutUserIDChanged = true;}
        }

        public int Documents_createdByUserID
        {
            get {return _Documents.createdByUserID;}
            set {_Documents.createdByUserID = value; Documents_createdByUserIDChanged = true;}
        }

        public int Documents_currentProcessLevel
        {
            get {return _Documents.currentProcessLevel;}
            set {_Documents.currentProcessLevel = value; Documents_currentProcessLevelChanged = true;}
        }

        public string Documents_dataFilename
        {
            get {return _Documents.dataFilename;}
            set {_Documents.dataFilename = value; Documents_dataFilenameChanged = true;}
        }

        public string Documents_dataFilenameExt
        {
            get {return _Documents.dataFilenameExt;}
            set {_Documents.dataFilenameExt = value; Documents_dataFilenameExtChanged = true;}
        }

        /// <summary>
        /// Bool with the false-or-null matching rule described for Documents_archived.
        /// </summary>
        public bool Documents_dataIsPopulated
        {
            get {return _Documents.dataIsPopulated;}
            set {_Documents.dataIsPopulated = value; Documents_dataIsPopulatedChanged = true;}
        }

        /// <summary>
        /// Typed string here, so its filter goes through DB.fixQuotes and the loaded column is cast
        /// to string. A column that comes back as any other runtime type makes that cast throw.
        /// </summary>
        public string Documents_dataLength
        {
            get {return _Documents.dataLength;}
            set {_Documents.dataLength = value; Documents_dataLengthChanged = true;}
        }

        public string Documents_dataText
        {
            get {return _Documents.dataText;}
            set {_Documents.dataText = value; Documents_dataTextChanged = true;}
        }

        public string Documents_dataType
        {
            get {return _Documents.dataType;}
            set {_Documents.dataType = value; Documents_dataTypeChanged = true;}
        }

        public DateTime? Documents_dateApproved
        {
            get {return _Documents.dateApproved;}
            set {_Documents.dateApproved = value; Documents_dateApprovedChanged = true;}
        }

        public DateTime? Documents_dateArchived
        {
            get {return _Documents.dateArchived;}
            set {_Documents.dateArchived = value; Documents_dateArchivedChanged = true;}
        }

        public DateTime? Documents_dateCreated
        {
            get {return _Documents.dateCreated;}
            set {_Documents.dateCreated = value; Documents_dateCreatedChanged = true;}
        }

        public DateTime? Documents_dateExpire
        {
            get {return _Documents.dateExpire;}
            set {_Documents.dateExpire = value; Documents_dateExpireChanged = true;}
        }

        public DateTime? Documents_dateStateChanged
        {
            get {return _Documents.dateStateChanged;}
            set {_Documents.dateStateChanged = value; Documents_dateStateChangedChanged = true;}
        }

        public DateTime? Documents_dateSubmit
        {
            get {return _Documents.dateSubmit;}
            set {_Documents.dateSubmit = value; Documents_dateSubmitChanged = true;}
        }

        public bool Documents_deleted
        {
            get {return _Documents.deleted;}
            set {_Documents.deleted = value; Documents_deletedChanged = true;}
        }

        /// <summary>
        /// The Documents side of the join key. Filtering on it picks one document, and every join
        /// row whose ChildDocumentID points at it also matches.
        /// </summary>
        public int Documents_documentID
        {
            get {return _Documents.documentID;}
            set {_Documents.documentID = value; Documents_documentIDChanged = true;}
        }

        public DateTime? Documents_effectiveDate
        {
            get {return _Documents.effectiveDate;}
            set {_Documents.effectiveDate = value; Documents_effectiveDateChanged = true;}
        }

        public bool Documents_inactive
        {
            get {return _Documents.inactive;}
            set {_Documents.inactive = value; Documents_inactiveChanged = true;}
        }

        public int Documents_internalProcessNumber
        {
            get {return _Documents.internalProcessNumber;}
            set {_Documents.internalProcessNumber = value; Documents_internalProcessNumberChanged = true;}
        }

        public bool Documents_isJTDeptSpecific
        {
            get {return _Documents.isJTDeptSpecific;}
            set {_Documents.isJTDeptSpecific = value; Documents_isJTDeptSpecificChanged = true;}
        }

        public bool Documents_isTemplate
        {
            get {return _Documents.isTemplate;}
            set {_Documents.isTemplate = value; Documents_isTemplateChanged = true;}
        }

        public string Documents_keywords
        {
            get {return _Documents.keywords;}
            set {_Documents.keywords = value; Documents_keywordsChanged = true;}
        }

        public int Documents_ownerUserID
        {
            get {return _Documents.ownerUserID;}
            set {_Documents.ownerUserID = value; Documents_ownerUserIDChanged = true;}
        }

        /// <summary>
        /// Distinct from xDocumentsDocuments_parentDocumentID. The two are separate columns in the
        /// select list and separate conditions in the filter.
        /// </summary>
        public int Documents_parentDocumentID
        {
            get {return _Documents.parentDocumentID;}
            set {_Documents.parentDocumentID = value; Documents_parentDocumentIDChanged = true;}
        }

        public DateTime? Documents_pDFUpdated
        {
            get {return _Documents.pDFUpdated;}
            set {_Documents.pDFUpdated = value; Documents_pDFUpdatedChanged = true;}
        }

        /// <summary>
        /// Int column, filtered unquoted and loaded by unboxing, so the column must come back as a
        /// boxed int.
        /// </summary>
        public int Documents_readInterval
        {
            get {return _Documents.readInterval;}
            set {_Documents.readInterval = value; Documents_readIntervalChanged = true;}
        }

        public int Documents_refNumInt
        {
            get {return _Documents.refNumInt;}
            set {_Documents.refNumInt = value; Documents_refNumIntChanged = true;}
        }

        public string Documents_refNumPost
        {
            get {return _Documents.refNumPost;}
            set {_Documents.refNumPost = value; Documents_refNumPostChanged = true;}
        }

        public string Documents_refNumPre
        {
            get {return _Documents.refNumPre;}
            set {_Documents.refNumPre = value; Documents_refNumPreChanged = true;}
        }

        public DateTime? Documents_reminderEmailSent
        {
            get {return _Documents.reminderEmailSent;}
            set {_Documents.reminderEmailSent = value; Documents_reminderEmailSentChanged = true;}
        }

        public int Documents_reviewInterval
        {
            get {return _Documents.reviewInterval;}
            set {_Documents.reviewInterval = value; Documents_reviewIntervalChanged = true;}
        }

        /// <summary>
        /// String column, quoted through DB.fixQuotes when used as a filter.
        /// </summary>
        public string Documents_status
        {
            get {return _Documents.status;}
            set {_Documents.status = value; Documents_statusChanged = true;}
        }

        public int Documents_templateID
        {
            get {return _Documents.templateID;}
            set {_Documents.templateID = value; Documents_templateIDChanged = true;}
        }

        public string Documents_title
        {
            get {return _Documents.title;}
            set {_Documents.title = value; Documents_titleChanged = true;}
        }

        public bool Documents_updateWord
        {
            get {return _Documents.updateWord;}
            set {_Documents.updateWord = value; Documents_updateWordChanged = true;}
        }

        public bool Documents_useFileForData
        {
            get {return _Documents.useFileForData;}
            set {_Documents.useFileForData = value; Documents_useFileForDataChanged = true;}
        }

        /// <summary>
        /// Int column. As with every int property, a filter value of 0 is still emitted once the
        /// setter has run.
        /// </summary>
        public int Documents_version
        {
            get {return _Documents.version;}
            set {_Documents.version = value; Documents_versionChanged = true;}
        }

        public string Documents_versionChangeSummary
        {
            get {return _Documents.versionChangeSummary;}
            set {_Documents.versionChangeSummary = value; Documents_versionChangeSummaryChanged = true;}
        }

        public string Documents_viewType
        {
            get {return _Documents.viewType;}
            set {_Documents.viewType = value; Documents_viewTypeChanged = true;}
        }

		//constructor
		public xDocumentsDocuments_Documents_ChildDocumentID()
		{
            // Both entities must exist before any property is touched, because every getter and
            // setter dereferences them directly.
            _xDocumentsDocuments = new xDocumentsDocumentsEntity();

            _Documents = new DocumentsEntity();
        }
		#region loadData
		/// <summary>
		/// Loads without ordering. The empty string fails the IsNullOrEmpty test in the overload,
		/// so no order by clause is added.
		/// </summary>
		public void loadData()
		{
			loadData("");
		}

        /// <summary>
        /// Converts one non-DBNull cell to the shape the caller casts to. Only "bool" and
        /// "DateTime?" are transformed; "int" and "string" pass through untouched. The caller then
        /// applies the cast, so the boxed type returned must match it exactly.
        /// </summary>
        private object assignVar(object fromValue, string expectedType)
        {
            // Every branch assigns toValue, so null is returned only by the date branch when it
            // meets its placeholder text.
            object toValue = null;
            switch (expectedType)
            {
                case "bool":
                    // Accepts "1" or any casing of "true" and treats everything else as false. A
                    // boxed bool True gives "True", which lowers to "true" and so yields true.
                    // "0", "False" or "2" all yield false.
                    if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
                        toValue = true;
                    else
                        toValue = false;
                    break;

                case "DateTime?":
                    // The exact placeholder text shown is mapped to null. Any other text is parsed
                    // with DateTime.Parse under the current culture, which throws FormatException
                    // if the text is not a date.
                    if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
                        toValue = null;
                    else
                        toValue = System.DateTime.Parse(fromValue.ToString());
                    // Without this break the bool branch would be the only exit, and C# rejects
                    // fall-through between cases, so each case must end here.
                    break;
                default:
                    // The int and string columns land here unchanged. The (int) cast at the call
                    // site is an unboxing, so a boxed long or short from the database would throw
                    // InvalidCastException rather than convert.
                    toValue = fromValue;
                    break;
            }

            return toValue;
        }

		/// <summary>
		/// Builds the where clause from the raised flags, in the fixed order of the checks below,
		/// appends an optional order by, and loads at most one row. orderByField is inserted as
		/// written, so it must be valid text for the joined query.
		/// </summary>
		public void loadData(string orderByField)
		{
            // Collects fragments of the form "condition and ", one per raised flag. An empty
            // string at the end means no filter at all.
            string s = "";

            // Ints are formatted straight into the text. For example, childDocumentID 42 gives
            // "xDocumentsDocuments.childDocumentID=42 and ".
            if (xDocumentsDocuments_childDocumentIDChanged)
                s += string.Format("xDocumentsDocuments.childDocumentID={0} and ", _xDocumentsDocuments.childDocumentID);

            // The date value is passed to DB.fixQuotes and whatever that returns is inserted after
            // the equals sign.
            if (xDocumentsDocuments_occuredDateTimeChanged)
                s += string.Format("xDocumentsDocuments.occuredDateTime={0} and ", DB.fixQuotes(_xDocumentsDocuments.occuredDateTime));

            if (xDocumentsDocuments_parentDocumentIDChanged)
                s += string.Format("xDocumentsDocuments.parentDocumentID={0} and ", _xDocumentsDocuments.parentDocumentID);

            if (xDocumentsDocuments_typeChanged)
                s += string.Format("xDocumentsDocuments.type={0} and ", DB.fixQuotes(_xDocumentsDocuments.type));

            // Bools are written as 0 or 1 through Convert.ToInt32.
            if (Documents_archivedChanged)
            {
                // False also accepts null, so rows whose flag column was never filled still match
                // a "not archived" filter. Convert.ToInt32(false) is 0, giving
                // "(Documents.archived=0 or Documents.archived is null) and ". The parentheses
                // keep the or from escaping the surrounding and chain.
                if (_Documents.archived == false)
                    s += string.Format("(Documents.archived={0} or Documents.archived is null) and ", Convert.ToInt32(_Documents.archived));
                else
                    s += string.Format("Documents.archived={0} and ", Convert.ToInt32(_Documents.archived));
            }

            if (Documents_checkedOutDateTimeChanged)
                s += string.Format("Documents.checkedOutDateTime={0} and ", DB.fixQuotes(_Documents.checkedOutDateTime));

            if (Documents_checkedOutTypeChanged)
                s += string.Format("Documents.checkedOutType={0} and ", DB.fixQuotes(_Documents.checkedOutType));

            if (Documents_checkedOutUserIDChanged)
                s += string.Format("Documents.checkedOutUserID={0} and ", _Documents.checkedOutUserID);

            if (Documents_createdByUserIDChanged)
                s += string.Format("Documents.createdByUserID={0} and ", _Documents.createdByUserID);

            if (Documents_currentProcessLevelChanged)
                s += string.Format("Documents.currentProcessLevel={0} and ", _Documents.currentProcessLevel);

            if (Documents_dataFilenameChanged)
                s += string.Format("Documents.dataFilename={0} and ", DB.fixQuotes(_Documents.dataFilename));

            if (Documents_dataFilenameExtChanged)
                s += string.Format("Documents.dataFilenameExt={0} and ", DB.fixQuotes(_Documents.dataFilenameExt));

            // Same false-or-null rule as archived, applied to dataIsPopulated.
            if (Documents_dataIsPopulatedChanged)
            {
                if (_Documents.dataIsPopulated == false)
                    s += string.Format("(Documents.dataIsPopulated={0} or Documents.dataIsPopulated is null) and ", Convert.ToInt32(_Documents.dataIsPopulated));
                else
                    s += string.Format("Documents.dataIsPopulated={0} and ", Convert.ToInt32(_Documents.dataIsPopulated));
            }

            // dataLength is a string here, so it is compared through DB.fixQuotes, not as a
            // number.
            if (Documents_dataLengthChanged)
                s += string.Format("Documents.dataLength={0} and ", DB.fixQuotes(_Documents.dataLength));

            if (Documents_dataTextChanged)
                s += string.Format("Documents.dataText={0} and ", DB.fixQuotes(_Documents.dataText));

            if (Documents_dataTypeChanged)
                s += string.Format("Documents.dataType={0} and ", DB.fixQuotes(_Documents.dataType));

            if (Documents_dateApprovedChanged)
                s += string.Format("Documents.dateApproved={0} and ", DB.fixQuotes(_Documents.dateApproved));

            if (Documents_dateArchivedChanged)
                s += string.Format("Documents.dateArchived={0} and ", DB.fixQuotes(_Documents.dateArchived));

            if (Documents_dateCreatedChanged)
                s += string.Format("Documents.dateCreated={0} and ", DB.fixQuotes(_Documents.dateCreated));

            if (Documents_dateExpireChanged)
                s += string.Format("Documents.dateExpire={0} and ", DB.fixQuotes(_Documents.dateExpire));

            if (Documents_dateStateChangedChanged)
                s += string.Format("Documents.dateStateChanged={0} and ", DB.fixQuotes(_Documents.dateStateChanged));

            if (Documents_dateSubmitChanged)
                s += string.Format("Documents.dateSubmit={0} and ", DB.fixQuotes(_Documents.dateSubmit));

            // With deleted set to false and documentID set to 5, the fragments accumulate in check
            // order: "(Documents.deleted=0 or Documents.deleted is null) and
            // Documents.documentID=5 and ".
            if (Documents_deletedChanged)
            {
                if (_Documents.deleted == false)
                    s += string.Format("(Documents.deleted={0} or Documents.deleted is null) and ", Convert.ToInt32(_Documents.deleted));
                else
                    s += string.Format("Documents.deleted={0} and ", Convert.ToInt32(_Documents.deleted));
            }

            // Filtering on the join key on the Documents side.
            if (Documents_documentIDChanged)
                s += string.Format("Documents.documentID={0} and ", _Documents.documentID);

            if (Documents_effectiveDateChanged)
                s += string.Format("Documents.effectiveDate={0} and ", DB.fixQuotes(_Documents.effectiveDate));

            // Same false-or-null rule, for inactive.
            if (Documents_inactiveChanged)
            {
                if (_Documents.inactive == false)
                    s += string.Format("(Documents.inactive={0} or Documents.inactive is null) and ", Convert.ToInt32(_Documents.inactive));
                else
                    s += string.Format("Documents.inactive={0} and ", Convert.ToInt32(_Documents.inactive));
            }

            if (Documents_internalProcessNumberChanged)
                s += string.Format("Documents.internalProcessNumber={0} and ", _Documents.internalProcessNumber);

            // Same false-or-null rule, for isJTDeptSpecific.
            if (Documents_isJTDeptSpecificChanged)
            {
                if (_Documents.isJTDeptSpecific == false)
                    s += string.Format("(Documents.isJTDeptSpecific={0} or Documents.isJTDeptSpecific is null) and ", Convert.ToInt32(_Documents.isJTDeptSpecific));
                else
                    s += string.Format("Documents.isJTDeptSpecific={0} and ", Convert.ToInt32(_Documents.isJTDeptSpecific));
            }

            // Same false-or-null rule, for isTemplate.
            if (Documents_isTemplateChanged)
            {
                if (_Documents.isTemplate == false)
                    s += string.Format("(Documents.isTemplate={0} or Documents.isTemplate is null) and ", Convert.ToInt32(_Documents.isTemplate));
                else
                    s += string.Format("Documents.isTemplate={0} and ", Convert.ToInt32(_Documents.isTemplate));
            }

            if (Documents_keywordsChanged)
                s += string.Format("Documents.keywords={0} and ", DB.fixQuotes(_Documents.keywords));

            if (Documents_ownerUserIDChanged)
                s += string.Format("Documents.ownerUserID={0} and ", _Documents.ownerUserID);

            // The Documents-side parent column. Its condition is independent of the
            // xDocumentsDocuments.parentDocumentID check above, and both can be present at once.
            if (Documents_parentDocumentIDChanged)
                s += string.Format("Documents.parentDocumentID={0} and ", _Documents.parentDocumentID);

            if (Documents_pDFUpdatedChanged)
                s += string.Format("Documents.pDFUpdated={0} and ", DB.fixQuotes(_Documents.pDFUpdated));

            if (Documents_readIntervalChanged)
                s += string.Format("Documents.readInterval={0} and ", _Documents.readInterval);

            if (Documents_refNumIntChanged)
                s += string.Format("Documents.refNumInt={0} and ", _Documents.refNumInt);

            if (Documents_refNumPostChanged)
                s += string.Format("Documents.refNumPost={0} and ", DB.fixQuotes(_Documents.refNumPost));

            if (Documents_refNumPreChanged)
                s += string.Format("Documents.refNumPre={0} and ", DB.fixQuotes(_Documents.refNumPre));

            if (Documents_reminderEmailSentChanged)
                s += string.Format("Documents.reminderEmailSent={0} and ", DB.fixQuotes(_Documents.reminderEmailSent));

            if (Documents_reviewIntervalChanged)
                s += string.Format("Documents.reviewInterval={0} and ", _Documents.reviewInterval);

            if (Documents_statusChanged)
                s += string.Format("Documents.status={0} and ", DB.fixQuotes(_Documents.status));

            if (Documents_templateIDChanged)
                s += string.Format("Documents.templateID={0} and ", _Documents.templateID);

            if (Documents_titleChanged)
                s += string.Format("Documents.title={0} and ", DB.fixQuotes(_Documents.title));

            // Same false-or-null rule, for updateWord.
            if (Documents_updateWordChanged)
            {
                if (_Documents.updateWord == false)
                    s += string.Format("(Documents.updateWord={0} or Documents.updateWord is null) and ", Convert.ToInt32(_Documents.updateWord));
                else
                    s += string.Format("Documents.updateWord={0} and ", Convert.ToInt32(_Documents.updateWord));
            }

            // Same false-or-null rule, for useFileForData. This is the last bool check.
            if (Documents_useFileForDataChanged)
            {
                if (_Documents.useFileForData == false)
                    s += string.Format("(Documents.useFileForData={0} or Documents.useFileForData is null) and ", Convert.ToInt32(_Documents.useFileForData));
                else
                    s += string.Format("Documents.useFileForData={0} and ", Convert.ToInt32(_Documents.useFileForData));
            }

            if (Documents_versionChanged)
                s += string.Format("Documents.version={0} and ", _Documents.version);

            if (Documents_versionChangeSummaryChanged)
                s += string.Format("Documents.versionChangeSummary={0} and ", DB.fixQuotes(_Documents.versionChangeSummary));

            // The last fragment, like every other, ends in " and ". The trim below depends on that
            // shared ending.
            if (Documents_viewTypeChanged)
                s += string.Format("Documents.viewType={0} and ", DB.fixQuotes(_Documents.viewType));

			// Every fragment is longer than 4 characters, so this test is true exactly when at
			// least one flag was raised. Cutting the last 4 characters drops the trailing "and "
			// and leaves one space. For example, "Documents.version=3 and " becomes " where
			// Documents.version=3 ".
			if (s.Length > 4)
				s = " where " + s.Substring(0, s.Length - 4);
			// Appended after the where clause, or on its own when there is no filter. For example,
			// "Documents.dateCreated desc" adds " order by Documents.dateCreated desc". The order
			// decides which row becomes Rows[0] below.
			if (!string.IsNullOrEmpty(orderByField))
				s += " order by " + orderByField;

			// Each column is aliased as Table_column, so the two parentDocumentID columns stay
			// distinct and the row reader below can address them by the property names. The inner
			// join drops join rows that have no matching document. The filter text fills the {0}
			// placeholder after the join condition.
			string selectStatement = string.Format("select xDocumentsDocuments.childDocumentID as xDocumentsDocuments_childDocumentID,xDocumentsDocuments.occuredDateTime as xDocumentsDocuments_occuredDateTime,xDocumentsDocuments.parentDocumentID as xDocumentsDocuments_parentDocumentID,xDocumentsDocuments.type as xDocumentsDocuments_type,Documents.archived as Documents_archived,Documents.checkedOutDateTime as Documents_checkedOutDateTime,Documents.checkedOutType as Documents_checkedOutType,Documents.checkedOutUserID as Documents_checkedOutUserID,Documents.createdByUserID as Documents_createdByUserID,Documents.currentProcessLevel as Documents_currentProcessLevel,Documents.dataFilename as Documents_dataFilename,Documents.dataFilenameExt as Documents_dataFilenameExt,Documents.dataIsPopulated as Documents_dataIsPopulated,Documents.dataLength as Documents_dataLength,Documents.dataText as Documents_dataText,Documents.dataType as Documents_dataType,Documents.dateApproved as Documents_dateApproved,Documents.dateArchived as Documents_dateArchived,Documents.dateCreated as Documents_dateCreated,Documents.dateExpire as Documents_dateExpire,Documents.dateStateChanged as Documents_dateStateChanged,Documents.dateSubmit as Documents_dateSubmit,Documents.deleted as Documents_deleted,Documents.documentID as Documents_documentID,Documents.effectiveDate as Documents_effectiveDate,Documents.inactive as Documents_inactive,Documents.internalProcessNumber as Documents_internalProcessNumber,Documents.isJTDeptSpecific as Documents_isJTDeptSpecific,Documents.isTemplate as Documents_isTemplate,Documents.keywords as Documents_keywords,Documents.ownerUserID as Documents_ownerUserID,Documents.parentDocumentID as Documents_parentDocumentID,Documents.pDFUpdated as Documents_pDFUpdated,Documents.readInterval as Documents_readInterval,Documents.refNumInt as Documents_refNumInt,Documents.refNumPost as Documents_refNumPost,Documents.refNumPre as Documents_refNumPre,Documents.reminderEmailSent as Documents_reminderEmailSent,Documents.reviewInterval as Documents_reviewInterval,Documents.status as Documents_status,Documents.templateID as Documents_templateID,Documents.title as Documents_title,Documents.updateWord as Documents_updateWord,Documents.useFileForData as Documents_useFileForData,Documents.version as Documents_version,Documents.versionChangeSummary as Documents_versionChangeSummary,Documents.viewType as Documents_viewType from xDocumentsDocuments inner join Documents on xDocumentsDocuments.ChildDocumentID = Documents.DocumentID {0}", s);
	        // The result is read from a table named "ds", so DB.getDataSet must return its rows
	        // under that table name.
	        System.Data.DataSet ds = DB.getDataSet(selectStatement);

	        // With no rows, nothing is copied and no signal is returned: the entities keep
	        // whatever filter values and defaults they held. With several rows, only the first is
	        // read, and without an order by the database decides which one that is.
	        if (ds.Tables["ds"].Rows.Count > 0)
            {
                // Each column is copied only when it is not DBNull. A null column leaves the
                // entity field at its previous value, which may be the filter value or the
                // entity's default. This check also means assignVar never receives DBNull.
                if (ds.Tables["ds"].Rows[0]["xDocumentsDocuments_childDocumentID"] != System.DBNull.Value)
                    _xDocumentsDocuments.childDocumentID = (int)assignVar(ds.Tables["ds"].Rows[0]["xDocumentsDocuments_childDocumentID"], "int");

                // Dates go through assignVar's "DateTime?" branch, so the cell is turned into text
                // and parsed back rather than unboxed directly.
                if (ds.Tables["ds"].Rows[0]["xDocumentsDocuments_occuredDateTime"] != System.DBNull.Value)
                    _xDocumentsDocuments.occuredDateTime = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["xDocumentsDocuments_occuredDateTime"], "DateTime?");

                if (ds.Tables["ds"].Rows[0]["xDocumentsDocuments_parentDocumentID"] != System.DBNull.Value)
                    _xDocumentsDocuments.parentDocumentID = (int)assignVar(ds.Tables["ds"].Rows[0]["xDocumentsDocuments_parentDocumentID"], "int");

                // String columns pass through assignVar unchanged, and the (string) cast requires
                // the cell to already be a string.
                if (ds.Tables["ds"].Rows[0]["xDocumentsDocuments_type"] != System.DBNull.Value)
                    _xDocumentsDocuments.type = (string)assignVar(ds.Tables["ds"].Rows[0]["xDocumentsDocuments_type"], "string");

                // Bools go through assignVar's text test. A null bit column is skipped by the
                // DBNull check, so a row matched by the false-or-null filter keeps the false that
                // was set as the filter.
                if (ds.Tables["ds"].Rows[0]["Documents_archived"] != System.DBNull.Value)
                    _Documents.archived = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_archived"], "bool");

                if (ds.Tables["ds"].Rows[0]["Documents_checkedOutDateTime"] != System.DBNull.Value)
                    _Documents.checkedOutDateTime = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_checkedOutDateTime"], "DateTime?");

                if (ds.Tables["ds"].Rows[0]["Documents_checkedOutType"] != System.DBNull.Value)
                    _Documents.checkedOutType = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_checkedOutType"], "string");

                // Ints pass through assignVar unchanged and are then unboxed, so the cell must be
                // a boxed int.
                if (ds.Tables["ds"].Rows[0]["Documents_checkedOutUserID"] != System.DBNull.Value)
                    _Documents.checkedOutUserID = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_checkedOutUserID"], "int");

                if (ds.Tables["ds"].Rows[0]["Documents_createdByUserID"] != System.DBNull.Value)
                    _Documents.createdByUserID = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_createdByUserID"], "int");

                if (ds.Tables["ds"].Rows[0]["Documents_currentProcessLevel"] != System.DBNull.Value)
                    _Documents.currentProcessLevel = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_currentProcessLevel"], "int");

                if (ds.Tables["ds"].Rows[0]["Documents_dataFilename"] != System.DBNull.Value)
                    _Documents.dataFilename = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataFilename"], "string");

                if (ds.Tables["ds"].Rows[0]["Documents_dataFilenameExt"] != System.DBNull.Value)
                    _Documents.dataFilenameExt = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataFilenameExt"], "string");

                if (ds.Tables["ds"].Rows[0]["Documents_dataIsPopulated"] != System.DBNull.Value)
                    _Documents.dataIsPopulated = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataIsPopulated"], "bool");

                // Read as a string, matching the string type used for this column in the filter.
                if (ds.Tables["ds"].Rows[0]["Documents_dataLength"] != System.DBNull.Value)
                    _Documents.dataLength = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataLength"], "string");

                if (ds.Tables["ds"].Rows[0]["Documents_dataText"] != System.DBNull.Value)
                    _Documents.dataText = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataText"], "string");

                if (ds.Tables["ds"].Rows[0]["Documents_dataType"] != System.DBNull.Value)
                    _Documents.dataType = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataType"], "string");

                if (ds.Tables["ds"].Rows[0]["Documents_dateApproved"] != System.DBNull.Value)
                    _Documents.dateApproved = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateApproved"], "DateTime?");

                if (ds.Tables["ds"].Rows[0]["Documents_dateArchived"] != System.DBNull.Value)
                    _Documents.dateArchived = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateArchived"], "DateTime?");

                if (ds.Tables["ds"].Rows[0]["Documents_dateCreated"] != System.DBNull.Value)
                    _Documents.dateCreated = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateCreated"], "DateTime?");

                if (ds.Tables["ds"].Rows[0]["Documents_dateExpire"] != System.DBNull.Value)
                    _Documents.dateExpire = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateExpire"], "DateTime?");

                if (ds.Tables["ds"].Rows[0]["Documents_dateStateChanged"] != System.DBNull.Value)
                    _Documents.dateStateChanged = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateStateChanged"], "DateTime?");

                if (ds.Tables["ds"].Rows[0]["Documents_dateSubmit"] != System.DBNull.Value)
                    _Documents.dateSubmit = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateSubmit"], "DateTime?");

                if (ds.Tables["ds"].Rows[0]["Documents_deleted"] != System.DBNull.Value)
                    _Documents.deleted = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_deleted"], "bool");

                // After a load this matches xDocumentsDocuments_childDocumentID because of the
                // join condition.
                if (ds.Tables["ds"].Rows[0]["Documents_documentID"] != System.DBNull.Value)
                    _Documents.documentID = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_documentID"], "int");

                if (ds.Tables["ds"].Rows[0]["Documents_effectiveDate"] != System.DBNull.Value)
                    _Documents.effectiveDate = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_effectiveDate"], "DateTime?");

                if (ds.Tables["ds"].Rows[0]["Documents_inactive"] != System.DBNull.Value)
                    _Documents.inactive = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_inactive"], "bool");

                if (ds.Tables["ds"].Rows[0]["Documents_internalProcessNumber"] != System.DBNull.Value)
                    _Documents.internalProcessNumber = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_internalProcessNumber"], "int");

                if (ds.Tables["ds"].Rows[0]["Documents_isJTDeptSpecific"] != System.DBNull.Value)
                    _Documents.isJTDeptSpecific = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_isJTDeptSpecific"], "bool");

                if (ds.Tables["ds"].Rows[0]["Documents_isTemplate"] != System.DBNull.Value)
                    _Documents.isTemplate = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_isTemplate"], "bool");

                if (ds.Tables["ds"].Rows[0]["Documents_keywords"] != System.DBNull.Value)
                    _Documents.keywords = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_keywords"], "string");

                if (ds.Tables["ds"].Rows[0]["Documents_ownerUserID"] != System.DBNull.Value)
                    _Documents.ownerUserID = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_ownerUserID"], "int");

                if (ds.Tables["ds"].Rows[0]["Documents_parentDocumentID"] != System.DBNull.Value)
                    _Documents.parentDocumentID = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_parentDocumentID"], "int");

                if (ds.Tables["ds"].Rows[0]["Documents_pDFUpdated"] != System.DBNull.Value)
                    _Documents.pDFUpdated = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_pDFUpdated"], "DateTime?");

                if (ds.Tables["ds"].Rows[0]["Documents_readInterval"] != System.DBNull.Value)
                    _Documents.readInterval = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_readInterval"], "int");

                if (ds.Tables["ds"].Rows[0]["Documents_refNumInt"] != System.DBNull.Value)
                    _Documents.refNumInt = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_refNumInt"], "int");

                if (ds.Tables["ds"].Rows[0]["Documents_refNumPost"] != System.DBNull.Value)
                    _Documents.refNumPost = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_refNumPost"], "string");

                if (ds.Tables["ds"].Rows[0]["Documents_refNumPre"] != System.DBNull.Value)
                    _Documents.refNumPre = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_refNumPre"], "string");

                if (ds.Tables["ds"].Rows[0]["Documents_reminderEmailSent"] != System.DBNull.Value)
                    _Documents.reminderEmailSent = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_reminderEmailSent"], "DateTime?");

                if (ds.Tables["ds"].Rows[0]["Documents_reviewInterval"] != System.DBNull.Value)
                    _Documents.reviewInterval = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_reviewInterval"], "int");

                if (ds.Tables["ds"].Rows[0]["Documents_status"] != System.DBNull.Value)
                    _Documents.status = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_status"], "string");

                if (ds.Tables["ds"].Rows[0]["Documents_templateID"] != System.DBNull.Value)
                    _Documents.templateID = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_templateID"], "int");

                if (ds.Tables["ds"].Rows[0]["Documents_title"] != System.DBNull.Value)
                    _Documents.title = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_title"], "string");

                if (ds.Tables["ds"].Rows[0]["Documents_updateWord"] != System.DBNull.Value)
                    _Documents.updateWord = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_updateWord"], "bool");

                if (ds.Tables["ds"].Rows[0]["Documents_useFileForData"] != System.DBNull.Value)
                    _Documents.useFileForData = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_useFileForData"], "bool");

                if (ds.Tables["ds"].Rows[0]["Documents_version"] != System.DBNull.Value)
                    _Documents.version = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_version"], "int");

                if (ds.Tables["ds"].Rows[0]["Documents_versionChangeSummary"] != System.DBNull.Value)
                    _Documents.versionChangeSummary = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_versionChangeSummary"], "string");

                // Last column copied. The change flags are not touched while loading, so a repeat
                // call to loadData filters on the same fields, now holding the loaded row's
                // values.
                if (ds.Tables["ds"].Rows[0]["Documents_viewType"] != System.DBNull.Value)
                    _Documents.viewType = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_viewType"], "string");
            }
		}
		#endregion
		#region get functions
        /// <summary>
        /// Gives access to the document entity held by this object. Fields written directly on the
        /// returned object raise none of this class's change flags, so loadData does not filter on
        /// them.
        /// </summary>
        public DocumentsEntity getDocumentsObject()
        {
            return _Documents;
        }

        /// <summary>
        /// Gives access to the join-table entity. As with the document entity, assignments made on
        /// it bypass the change flags that loadData uses to build its filter.
        /// </summary>
        public xDocumentsDocumentsEntity getxDocumentsDocumentsObject()
        {
            return _xDocumentsDocuments;
        }
		#endregion
	}
}
