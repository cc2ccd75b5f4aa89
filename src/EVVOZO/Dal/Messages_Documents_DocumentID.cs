/*
 * Wraps one Messages entity and one Documents entity behind flat pass-through properties, and uses
 * them as a query-by-example over the inner join of the two tables on DocumentID. Each property
 * setter writes the value into its entity and raises a matching change flag. loadData turns every
 * raised flag into an equality filter and joins the filters with and. It then runs the join and
 * copies the first returned row's non-null columns back into both entities. Flags are never
 * cleared, so criteria set before one load still apply on later loads, using whatever values the
 * entities hold at that time.
 */
using System;
using System.Data;

namespace EVVOZO.Dal
{
	/// <summary>
	/// This object represents the properties and methods for both the Messages and Documents tables. It uses the DocumentID field to join to the tables.
	/// </summary>
	public  class Messages_Documents_DocumentID
	{
		/// <summary>
		/// Created once in the constructor and not reassigned anywhere in this class. Every
		/// Messages_ property reads and writes this entity. loadData builds its Messages filters
		/// from the values held here and writes the loaded row back into it.
		/// </summary>
		private EVVOZO.Bll.MessagesEntity _Messages;
		/// <summary>
		/// Counterpart of _Messages for the Documents side. It is the source of every Documents
		/// filter in loadData and the target of every Documents column that load copies back.
		/// </summary>
		private EVVOZO.Bll.DocumentsEntity _Documents;

		/// <summary>
		/// Only the Messages_body setter sets this to true, and this class never sets it back to
		/// false. Once body is assigned, every later loadData call filters on Messages.body. Each
		/// ...Changed flag below follows the same rule: the flag, not the value, decides whether a
		/// column becomes a filter, so assigning null, an empty string or zero still adds a filter
		/// for that column.
		/// </summary>
		private bool Messages_bodyChanged;
		/// <summary>
		/// Pass-through to the entity's body. The getter only reads the entity, so reading a
		/// property never adds a filter.
		/// </summary>
		public string Messages_body
		{
			get
			{
				return _Messages.body ;
			}
			set
			{
				// The value is stored in the entity before the flag is raised. loadData takes the
				// filter value back from the entity field, not from this property, when it builds
				// the clause.
				_Messages.body =value;
				Messages_bodyChanged=true;
			}
		}

		private bool Messages_dateTimeSentChanged;
		/// <summary>
		/// Nullable date. loadData passes the value through DB.fixQuotes when it builds the clause.
		/// A loaded value goes through assignVar, which turns one fixed text form into null and
		/// parses everything else.
		/// </summary>
		public DateTime? Messages_dateTimeSent
		{
			get
			{
				return _Messages.dateTimeSent ;
			}
			set
			{
				_Messages.dateTimeSent =value;
				Messages_dateTimeSentChanged=true;
			}
		}

		private bool Messages_deletedChanged;
		/// <summary>
		/// Stored as an int, not a bool, so a filter on it is a plain equality such as
		/// Messages.deleted=1, with no extra match for NULL. Compare Documents_deleted, where a
		/// false filter also matches rows whose column is NULL.
		/// </summary>
		public int Messages_deleted
		{
			get
			{
				return _Messages.deleted ;
			}
			set
			{
				_Messages.deleted =value;
				Messages_deletedChanged=true;
			}
		}

		private bool Messages_documentIDChanged;
		/// <summary>
		/// Messages_documentID and Documents_documentID sit over different entities. The join makes
		/// them equal in any loaded row, but setting one neither changes the other nor raises its
		/// flag. Filtering on either one narrows the join to that document's messages.
		/// </summary>
		public int Messages_documentID
		{
			get
			{
				return _Messages.documentID ;
			}
			set
			{
				_Messages.documentID =value;
				Messages_documentIDChanged=true;
			}
		}

		private bool Messages_messageIDChanged;
		/// <summary>
		/// Setting this gives an equality clause, e.g. Messages_messageID = 42 produces
		/// Messages.messageID=42. If more than one joined row still matches, only the first row
		/// returned is loaded.
		/// </summary>
		public int Messages_messageID
		{
			get
			{
				return _Messages.messageID ;
			}
			set
			{
				_Messages.messageID =value;
				Messages_messageIDChanged=true;
			}
		}

		private bool Messages_sendStatusChanged;
		/// <summary>
		/// Text column. It is filtered through DB.fixQuotes and loaded with a string cast, like the
		/// other string properties.
		/// </summary>
		public string Messages_sendStatus
		{
			get
			{
				return _Messages.sendStatus ;
			}
			set
			{
				_Messages.sendStatus =value;
				Messages_sendStatusChanged=true;
			}
		}

		private bool Messages_subjectChanged;
		public string Messages_subject
		{
			get
			{
				return _Messages.subject ;
			}
			set
			{
				_Messages.subject =value;
				Messages_subjectChanged=true;
			}
		}

		private bool Messages_unreadChanged;
		/// <summary>
		/// Integer like Messages_deleted. It is filtered with plain equality and loaded by unboxing
		/// to int, so the column must come back from the query as a 32-bit integer.
		/// </summary>
		public int Messages_unread
		{
			get
			{
				return _Messages.unread ;
			}
			set
			{
				_Messages.unread =value;
				Messages_unreadChanged=true;
			}
		}

		private bool Messages_userIDChanged;
		/// <summary>
		/// Integer filter. Combined with other flags it is and-ed, so the result must satisfy every
		/// set criterion at once.
		/// </summary>
		public int Messages_userID
		{
			get
			{
				return _Messages.userID ;
			}
			set
			{
				_Messages.userID =value;
				Messages_userIDChanged=true;
			}
		}

		private bool Documents_archivedChanged;
		/// <summary>
		/// One of eight Documents bool properties that share a rule. Setting false makes loadData
		/// filter (Documents.archived=0 or Documents.archived is null), so rows with no value count
		/// as false. Setting true gives Documents.archived=1. Loaded values pass through
		/// assignVar's bool test.
		/// </summary>
		public bool Documents_archived
		{
			get
			{
				return _Documents.archived ;
			}
			set
			{
				_Documents.archived =value;
				Documents_archivedChanged=true;
			}
		}

		private bool Documents_checkedOutDateTimeChanged;
		/// <summary>
		/// Nullable date. A filter compares the column with the text produced for the stored value.
		/// On load, the fixed marker text becomes null instead of a date.
		/// </summary>
		public DateTime? Documents_checkedOutDateTime
		{
			get
			{
				return _Documents.checkedOutDateTime ;
			}
			set
			{
				_Documents.checkedOutDateTime =value;
				Documents_checkedOutDateTimeChanged=true;
			}
		}

		private bool Documents_checkedOutTypeChanged;
		public string Documents_checkedOutType
		{
			get
			{
				return _Documents.checkedOutType ;
			}
			set
			{
				_Documents.checkedOutType =value;
				Documents_checkedOutTypeChanged=true;
			}
		}

		private bool Documents_checkedOutUserIDChanged;
		/// <summary>
		/// Integer key-like value. It is filtered by plain equality and loaded by an int unboxing
		/// cast.
		/// </summary>
		public int Documents_checkedOutUserID
		{
			get
			{
				return _Documents.checkedOutUserID ;
			}
			set
			{
				_Documents.checkedOutUserID =value;
				Documents_checkedOutUserIDChanged=true;
			}
		}

		private bool Documents_createdByUserIDChanged;
		public int Documents_createdByUserID
		{
			get
			{
				return _Documents.createdByUserID ;
			}
			set
			{
				_Documents.createdByUserID =value;
				Documents_createdByUserIDChanged=true;
			}
		}

		private bool Documents_currentProcessLevelChanged;
		public int Documents_currentProcessLevel
		{
			get
			{
				return _Documents.currentProcessLevel ;
			}
			set
			{
				_Documents.currentProcessLevel =value;
				Documents_currentProcessLevelChanged=true;
			}
		}

		private bool Documents_dataFilenameChanged;
		/// <summary>
		/// String filters compare the whole column value for equality, so a partial name does not
		/// match.
		/// </summary>
		public string Documents_dataFilename
		{
			get
			{
				return _Documents.dataFilename ;
			}
			set
			{
				_Documents.dataFilename =value;
				Documents_dataFilenameChanged=true;
			}
		}

		private bool Documents_dataFilenameExtChanged;
		public string Documents_dataFilenameExt
		{
			get
			{
				return _Documents.dataFilenameExt ;
			}
			set
			{
				_Documents.dataFilenameExt =value;
				Documents_dataFilenameExtChanged=true;
			}
		}

		private bool Documents_dataIsPopulatedChanged;
		/// <summary>
		/// Bool with the false-or-NULL filter rule described at Documents_archived.
		/// </summary>
		public bool Documents_dataIsPopulated
		{
			get
			{
				return _Documents.dataIsPopulated ;
			}
			set
			{
				_Documents.dataIsPopulated =value;
				Documents_dataIsPopulatedChanged=true;
			}
		}

		private bool Documents_dataLengthChanged;
		/// <summary>
		/// Typed as string, not a number. It is filtered through DB.fixQuotes like the text columns
		/// and loaded with a string cast, so the column must come back as a string or the cast
		/// throws InvalidCastException.
		/// </summary>
		public string Documents_dataLength
		{
			get
			{
				return _Documents.dataLength ;
			}
			set
			{
				_Documents.dataLength =value;
				Documents_dataLengthChanged=true;
			}
		}

		private bool Documents_dataTextChanged;
		public string Documents_dataText
		{
			get
			{
				return _Documents.dataText ;
			}
			set
			{
				_Documents.dataText =value;
				Documents_dataTextChanged=true;
			}
		}

		private bool Documents_dataTypeChanged;
		public string Documents_dataType
		{
			get
			{
				return _Documents.dataType ;
			}
			set
			{
				_Documents.dataType =value;
				Documents_dataTypeChanged=true;
			}
		}

		private bool Documents_dateApprovedChanged;
		/// <summary>
		/// Nullable date, handled like the other DateTime? properties when filtering and loading.
		/// </summary>
		public DateTime? Documents_dateApproved
		{
			get
			{
				return _Documents.dateApproved ;
			}
			set
			{
				_Documents.dateApproved =value;
				Documents_dateApprovedChanged=true;
			}
		}

		private bool Documents_dateArchivedChanged;
		public DateTime? Documents_dateArchived
		{
			get
			{
				return _Documents.dateArchived ;
			}
			set
			{
				_Documents.dateArchived =value;
				Documents_dateArchivedChanged=true;
			}
		}

		private bool Documents_dateCreatedChanged;
		public DateTime? Documents_dateCreated
		{
			get
			{
				return _Documents.dateCreated ;
			}
			set
			{
				_Documents.dateCreated =value;
				Documents_dateCreatedChanged=true;
			}
		}

		private bool Documents_dateExpireChanged;
		public DateTime? Documents_dateExpire
		{
			get
			{
				return _Documents.dateExpire ;
			}
			set
			{
				_Documents.dateExpire =value;
				Documents_dateExpireChanged=true;
			}
		}

		private bool Documents_dateStateChangedChanged;
		public DateTime? Documents_dateStateChanged
		{
			get
			{
				return _Documents.dateStateChanged ;
			}
			set
			{
				_Documents.dateStateChanged =value;
				Documents_dateStateChangedChanged=true;
			}
		}

		private bool Documents_dateSubmitChanged;
		public DateTime? Documents_dateSubmit
		{
			get
			{
				return _Documents.dateSubmit ;
			}
			set
			{
				_Documents.dateSubmit =value;
				Documents_dateSubmitChanged=true;
			}
		}

		private bool Documents_deletedChanged;
		/// <summary>
		/// Bool version of a deleted column. Filtering on false also matches NULL, unlike the int
		/// Messages_deleted, which matches only the exact number.
		/// </summary>
		public bool Documents_deleted
		{
			get
			{
				return _Documents.deleted ;
			}
			set
			{
				_Documents.deleted =value;
				Documents_deletedChanged=true;
			}
		}

		private bool Documents_documentIDChanged;
		/// <summary>
		/// Shares its value with Messages_documentID in any joined row. Setting both to different
		/// values, with both flags raised, leaves no row that can match.
		/// </summary>
		public int Documents_documentID
		{
			get
			{
				return _Documents.documentID ;
			}
			set
			{
				_Documents.documentID =value;
				Documents_documentIDChanged=true;
			}
		}

		private bool Documents_effectiveDateChanged;
		public DateTime? Documents_effectiveDate
		{
			get
			{
				return _Documents.effectiveDate ;
			}
			set
			{
				_Documents.effectiveDate =value;
				Documents_effectiveDateChanged=true;
			}
		}

		private bool Documents_inactiveChanged;
		/// <summary>
		/// Bool with the false-or-NULL filter rule.
		/// </summary>
		public bool Documents_inactive
		{
			get
			{
				return _Documents.inactive ;
			}
			set
			{
				_Documents.inactive =value;
				Documents_inactiveChanged=true;
			}
		}

		private bool Documents_internalProcessNumberChanged;
		public int Documents_internalProcessNumber
		{
			get
			{
				return _Documents.internalProcessNumber ;
			}
			set
			{
				_Documents.internalProcessNumber =value;
				Documents_internalProcessNumberChanged=true;
			}
		}

		private bool Documents_isJTDeptSpecificChanged;
		/// <summary>
		/// Bool with the false-or-NULL filter rule. The name is used as it stands.
		/// </summary>
		public bool Documents_isJTDeptSpecific
		{
			get
			{
				return _Documents.isJTDeptSpecific ;
			}
			set
			{
				_Documents.isJTDeptSpecific =value;
				Documents_isJTDeptSpecificChanged=true;
			}
		}

		private bool Documents_isTemplateChanged;
		/// <summary>
		/// Bool with the false-or-NULL filter rule.
		/// </summary>
		public bool Documents_isTemplate
		{
			get
			{
				return _Documents.isTemplate ;
			}
			set
			{
				_Documents.isTemplate =value;
				Documents_isTemplateChanged=true;
			}
		}

		private bool Documents_keywordsChanged;
		public string Documents_keywords
		{
			get
			{
				return _Documents.keywords ;
			}
			set
			{
				_Documents.keywords =value;
				Documents_keywordsChanged=true;
			}
		}

		private bool Documents_ownerUserIDChanged;
		public int Documents_ownerUserID
		{
			get
			{
				return _Documents.ownerUserID ;
			}
			set
			{
				_Documents.ownerUserID =value;
				Documents_ownerUserIDChanged=true;
			}
		}

		private bool Documents_parentDocumentIDChanged;
		/// <summary>
		/// Integer filtered by plain equality. Assigning 0 raises the flag and filters for 0, not
		/// for a missing value.
		/// </summary>
		public int Documents_parentDocumentID
		{
			get
			{
				return _Documents.parentDocumentID ;
			}
			set
			{
				_Documents.parentDocumentID =value;
				Documents_parentDocumentIDChanged=true;
			}
		}

		private bool Documents_pDFUpdatedChanged;
		public DateTime? Documents_pDFUpdated
		{
			get
			{
				return _Documents.pDFUpdated ;
			}
			set
			{
				_Documents.pDFUpdated =value;
				Documents_pDFUpdatedChanged=true;
			}
		}

		private bool Documents_readIntervalChanged;
		public int Documents_readInterval
		{
			get
			{
				return _Documents.readInterval ;
			}
			set
			{
				_Documents.readInterval =value;
				Documents_readIntervalChanged=true;
			}
		}

		private bool Documents_refNumIntChanged;
		/// <summary>
		/// Integer column, filtered by equality. Its neighbours refNumPre and refNumPost are
		/// separate text columns with their own flags.
		/// </summary>
		public int Documents_refNumInt
		{
			get
			{
				return _Documents.refNumInt ;
			}
			set
			{
				_Documents.refNumInt =value;
				Documents_refNumIntChanged=true;
			}
		}

		private bool Documents_refNumPostChanged;
		public string Documents_refNumPost
		{
			get
			{
				return _Documents.refNumPost ;
			}
			set
			{
				_Documents.refNumPost =value;
				Documents_refNumPostChanged=true;
			}
		}

		private bool Documents_refNumPreChanged;
		/// <summary>
		/// Text column, filtered by exact equality through DB.fixQuotes.
		/// </summary>
		public string Documents_refNumPre
		{
			get
			{
				return _Documents.refNumPre ;
			}
			set
			{
				_Documents.refNumPre =value;
				Documents_refNumPreChanged=true;
			}
		}

		private bool Documents_reminderEmailSentChanged;
		/// <summary>
		/// Nullable date, filtered and loaded like the other DateTime? properties.
		/// </summary>
		public DateTime? Documents_reminderEmailSent
		{
			get
			{
				return _Documents.reminderEmailSent ;
			}
			set
			{
				_Documents.reminderEmailSent =value;
				Documents_reminderEmailSentChanged=true;
			}
		}

		private bool Documents_reviewIntervalChanged;
		public int Documents_reviewInterval
		{
			get
			{
				return _Documents.reviewInterval ;
			}
			set
			{
				_Documents.reviewInterval =value;
				Documents_reviewIntervalChanged=true;
			}
		}

		private bool Documents_statusChanged;
		/// <summary>
		/// Text filter by exact equality, so case and spacing count as far as the database
		/// comparison does.
		/// </summary>
		public string Documents_status
		{
			get
			{
				return _Documents.status ;
			}
			set
			{
				_Documents.status =value;
				Documents_statusChanged=true;
			}
		}

		private bool Documents_templateIDChanged;
		public int Documents_templateID
		{
			get
			{
				return _Documents.templateID ;
			}
			set
			{
				_Documents.templateID =value;
				Documents_templateIDChanged=true;
			}
		}

		private bool Documents_titleChanged;
		public string Documents_title
		{
			get
			{
				return _Documents.title ;
			}
			set
			{
				_Documents.title =value;
				Documents_titleChanged=true;
			}
		}

		private bool Documents_updateWordChanged;
		/// <summary>
		/// Bool with the false-or-NULL filter rule.
		/// </summary>
		public bool Documents_updateWord
		{
			get
			{
				return _Documents.updateWord ;
			}
			set
			{
				_Documents.updateWord =value;
				Documents_updateWordChanged=true;
			}
		}

		private bool Documents_useFileForDataChanged;
		/// <summary>
		/// Bool with the false-or-NULL filter rule.
		/// </summary>
		public bool Documents_useFileForData
		{
			get
			{
				return _Documents.useFileForData ;
			}
			set
			{
				_Documents.useFileForData =value;
				Documents_useFileForDataChanged=true;
			}
		}

		private bool Documents_versionChanged;
		/// <summary>
		/// Integer filter by equality. Only one row is loaded even when several versions match the
		/// other criteria.
		/// </summary>
		public int Documents_version
		{
			get
			{
				return _Documents.version ;
			}
			set
			{
				_Documents.version =value;
				Documents_versionChanged=true;
			}
		}

		private bool Documents_versionChangeSummaryChanged;
		public string Documents_versionChangeSummary
		{
			get
			{
				return _Documents.versionChangeSummary ;
			}
			set
			{
				_Documents.versionChangeSummary =value;
				Documents_versionChangeSummaryChanged=true;
			}
		}

		private bool Documents_viewTypeChanged;
		/// <summary>
		/// Last of the pass-through properties. Like all the others, it writes the Documents entity
		/// and raises its own flag.
		/// </summary>
		public string Documents_viewType
		{
			get
			{
				return _Documents.viewType ;
			}
			set
			{
				_Documents.viewType =value;
				Documents_viewTypeChanged=true;
			}
		}

		/// <summary>
		/// The constructor for the Messages_Documents_DocumentID class
		/// </summary>
		public  Messages_Documents_DocumentID()
		{
			// Both entities are built here so every property can be read before any load. Until a
			// row is loaded, the getters return whatever the entity types start with. No flag is
			// raised here, so loadData on a fresh object runs with no where clause and takes the
			// first joined row returned.
			_Messages= new EVVOZO.Bll.MessagesEntity();
			_Documents= new EVVOZO.Bll.DocumentsEntity();
		}

		/// <summary>
		/// This method takes the criteria you provide and requeries the object with that information.
		/// </summary>
		public void loadData()
		{
			// Passes an empty sort expression, so both overloads run the same filtered query.
			loadData("");
		}

		/// <summary>
		/// Converts one non-null column value into the shape its caller casts to, chosen by a type
		/// name given as text. Only "DateTime?" and "bool" are converted. Every other name,
		/// including "int" and "string", returns the object unchanged, so the caller's cast
		/// decides, and it throws InvalidCastException when the boxed type differs, e.g. a long
		/// column cast to int.
		/// </summary>
		private object  assignVar(object fromValue, string expectedType)
		{
			object returnValue;

			switch (expectedType)
			{
				// Compares the value's text form with one fixed string and returns null on a
				// match. Any other value is turned into text and reparsed by DateTime.Parse under
				// the current culture. Text that does not parse throws FormatException, which ends
				// the load partway, with earlier columns already written.
				case "DateTime?":
					if (fromValue.ToString()=="0/0/0000 0:00:00 AM")
						returnValue=null;
					else
						returnValue=DateTime.Parse(fromValue.ToString());
					break;
				case "bool":
					// True only for the text "1" or, ignoring case, "true". A boolean true prints
					// as True and matches, and a numeric 1 matches. Every other value, such as 2
					// or "yes", becomes false.
					if (fromValue.ToString()=="1" || fromValue.ToString().ToLower()=="true")
						returnValue=true;
					else
						returnValue=false;
					break;
				default:
					// Used for "int", "string" and any other name: the boxed value goes back
					// untouched for the caller to cast.
					returnValue=fromValue;
					break;
			}
			return returnValue;
		}

		/// <summary>
		/// This method takes the criteria you provide and requeries the object with that information.
		/// </summary>
		/// <param name="orderByField">
		/// A sort expression; it is not applied to the query
		/// </param>
		public  void loadData(string orderByField)
		{
			// Clauses are added in the fixed order of the checks below, each ending in " and ",
			// whatever order the properties were set in.
			string whereCondition="";
			// Text and date values go through DB.fixQuotes before being placed into the clause.
			// Integer values are formatted into it directly.
			if (Messages_bodyChanged)
				whereCondition+=string.Format("Messages.body={0} and ",DB.fixQuotes(_Messages.body));
			if (Messages_dateTimeSentChanged)
				whereCondition+=string.Format("Messages.dateTimeSent={0} and ",DB.fixQuotes(_Messages.dateTimeSent));
			// Integers use their plain text, e.g. Messages_deleted = 1 adds "Messages.deleted=1
			// and ".
			if (Messages_deletedChanged)
				whereCondition+=string.Format("Messages.deleted={0} and ",_Messages.deleted);
			if (Messages_documentIDChanged)
				whereCondition+=string.Format("Messages.documentID={0} and ",_Messages.documentID);
			if (Messages_messageIDChanged)
				whereCondition+=string.Format("Messages.messageID={0} and ",_Messages.messageID);
			if (Messages_sendStatusChanged)
				whereCondition+=string.Format("Messages.sendStatus={0} and ",DB.fixQuotes(_Messages.sendStatus));
			if (Messages_subjectChanged)
				whereCondition+=string.Format("Messages.subject={0} and ",DB.fixQuotes(_Messages.subject));
			if (Messages_unreadChanged)
				whereCondition+=string.Format("Messages.unread={0} and ",_Messages.unread);
			if (Messages_userIDChanged)
				whereCondition+=string.Format("Messages.userID={0} and ",_Messages.userID);
			// Convert.ToInt32 turns false into 0 and true into 1. For false the clause also
			// accepts NULL, e.g. Documents_archived = false adds "(Documents.archived=0 or
			// Documents.archived is null) and ". For true only a stored 1 matches.
			if (Documents_archivedChanged)
			{
				 if (_Documents.archived==false)
					whereCondition+=string.Format("(Documents.archived={0} or Documents.archived is null) and ",Convert.ToInt32(_Documents.archived));
				 else
					whereCondition+=string.Format("Documents.archived={0} and ",Convert.ToInt32(_Documents.archived));
			}
			if (Documents_checkedOutDateTimeChanged)
				whereCondition+=string.Format("Documents.checkedOutDateTime={0} and ",DB.fixQuotes(_Documents.checkedOutDateTime));
			if (Documents_checkedOutTypeChanged)
				whereCondition+=string.Format("Documents.checkedOutType={0} and ",DB.fixQuotes(_Documents.checkedOutType));
			if (Documents_checkedOutUserIDChanged)
				whereCondition+=string.Format("Documents.checkedOutUserID={0} and ",_Documents.checkedOutUserID);
			if (Documents_createdByUserIDChanged)
				whereCondition+=string.Format("Documents.createdByUserID={0} and ",_Documents.createdByUserID);
			if (Documents_currentProcessLevelChanged)
				whereCondition+=string.Format("Documents.currentProcessLevel={0} and ",_Documents.currentProcessLevel);
			if (Documents_dataFilenameChanged)
				whereCondition+=string.Format("Documents.dataFilename={0} and ",DB.fixQuotes(_Documents.dataFilename));
			if (Documents_dataFilenameExtChanged)
				whereCondition+=string.Format("Documents.dataFilenameExt={0} and ",DB.fixQuotes(_Documents.dataFilenameExt));
			// Same false-or-NULL branch as archived. The deleted, inactive, isJTDeptSpecific,
			// isTemplate, updateWord and useFileForData checks below repeat it.
			if (Documents_dataIsPopulatedChanged)
			{
				 if (_Documents.dataIsPopulated==false)
					whereCondition+=string.Format("(Documents.dataIsPopulated={0} or Documents.dataIsPopulated is null) and ",Convert.ToInt32(_Documents.dataIsPopulated));
				 else
					whereCondition+=string.Format("Documents.dataIsPopulated={0} and ",Convert.ToInt32(_Documents.dataIsPopulated));
			}
			// dataLength is a string property, so its value goes through DB.fixQuotes like text
			// rather than being formatted as a number.
			if (Documents_dataLengthChanged)
				whereCondition+=string.Format("Documents.dataLength={0} and ",DB.fixQuotes(_Documents.dataLength));
			if (Documents_dataTextChanged)
				whereCondition+=string.Format("Documents.dataText={0} and ",DB.fixQuotes(_Documents.dataText));
			if (Documents_dataTypeChanged)
				whereCondition+=string.Format("Documents.dataType={0} and ",DB.fixQuotes(_Documents.dataType));
			if (Documents_dateApprovedChanged)
				whereCondition+=string.Format("Documents.dateApproved={0} and ",DB.fixQuotes(_Documents.dateApproved));
			if (Documents_dateArchivedChanged)
				whereCondition+=string.Format("Documents.dateArchived={0} and ",DB.fixQuotes(_Documents.dateArchived));
			if (Documents_dateCreatedChanged)
				whereCondition+=string.Format("Documents.dateCreated={0} and ",DB.fixQuotes(_Documents.dateCreated));
			if (Documents_dateExpireChanged)
				whereCondition+=string.Format("Documents.dateExpire={0} and ",DB.fixQuotes(_Documents.dateExpire));
			if (Documents_dateStateChangedChanged)
				whereCondition+=string.Format("Documents.dateStateChanged={0} and ",DB.fixQuotes(_Documents.dateStateChanged));
			if (Documents_dateSubmitChanged)
				whereCondition+=string.Format("Documents.dateSubmit={0} and ",DB.fixQuotes(_Documents.dateSubmit));
			if (Documents_deletedChanged)
			{
				 if (_Documents.deleted==false)
					whereCondition+=string.Format("(Documents.deleted={0} or Documents.deleted is null) and ",Convert.ToInt32(_Documents.deleted));
				 else
					whereCondition+=string.Format("Documents.deleted={0} and ",Convert.ToInt32(_Documents.deleted));
			}
			// If Messages.documentID is also filtered with a different number, the join's equality
			// on DocumentID leaves nothing to return.
			if (Documents_documentIDChanged)
				whereCondition+=string.Format("Documents.documentID={0} and ",_Documents.documentID);
			if (Documents_effectiveDateChanged)
				whereCondition+=string.Format("Documents.effectiveDate={0} and ",DB.fixQuotes(_Documents.effectiveDate));
			if (Documents_inactiveChanged)
			{
				 if (_Documents.inactive==false)
					whereCondition+=string.Format("(Documents.inactive={0} or Documents.inactive is null) and ",Convert.ToInt32(_Documents.inactive));
				 else
					whereCondition+=string.Format("Documents.inactive={0} and ",Convert.ToInt32(_Documents.inactive));
			}
			if (Documents_internalProcessNumberChanged)
				whereCondition+=string.Format("Documents.internalProcessNumber={0} and ",_Documents.internalProcessNumber);
			if (Documents_isJTDeptSpecificChanged)
			{
				 if (_Documents.isJTDeptSpecific==false)
					whereCondition+=string.Format("(Documents.isJTDeptSpecific={0} or Documents.isJTDeptSpecific is null) and ",Convert.ToInt32(_Documents.isJTDeptSpecific));
				 else
					whereCondition+=string.Format("Documents.isJTDeptSpecific={0} and ",Convert.ToInt32(_Documents.isJTDeptSpecific));
			}
			if (Documents_isTemplateChanged)
			{
				 if (_Documents.isTemplate==false)
					whereCondition+=string.Format("(Documents.isTemplate={0} or Documents.isTemplate is null) and ",Convert.ToInt32(_Documents.isTemplate));
				 else
					whereCondition+=string.Format("Documents.isTemplate={0} and ",Convert.ToInt32(_Documents.isTemplate));
			}
			if (Documents_keywordsChanged)
				whereCondition+=string.Format("Documents.keywords={0} and ",DB.fixQuotes(_Documents.keywords));
			if (Documents_ownerUserIDChanged)
				whereCondition+=string.Format("Documents.ownerUserID={0} and ",_Documents.ownerUserID);
			if (Documents_parentDocumentIDChanged)
				whereCondition+=string.Format("Documents.parentDocumentID={0} and ",_Documents.parentDocumentID);
			if (Documents_pDFUpdatedChanged)
				whereCondition+=string.Format("Documents.pDFUpdated={0} and ",DB.fixQuotes(_Documents.pDFUpdated));
			if (Documents_readIntervalChanged)
				whereCondition+=string.Format("Documents.readInterval={0} and ",_Documents.readInterval);
			if (Documents_refNumIntChanged)
				whereCondition+=string.Format("Documents.refNumInt={0} and ",_Documents.refNumInt);
			if (Documents_refNumPostChanged)
				whereCondition+=string.Format("Documents.refNumPost={0} and ",DB.fixQuotes(_Documents.refNumPost));
			if (Documents_refNumPreChanged)
				whereCondition+=string.Format("Documents.refNumPre={0} and ",DB.fixQuotes(_Documents.refNumPre));
			if (Documents_reminderEmailSentChanged)
				whereCondition+=string.Format("Documents.reminderEmailSent={0} and ",DB.fixQuotes(_Documents.reminderEmailSent));
			if (Documents_reviewIntervalChanged)
				whereCondition+=string.Format("Documents.reviewInterval={0} and ",_Documents.reviewInterval);
			if (Documents_statusChanged)
				whereCondition+=string.Format("Documents.status={0} and ",DB.fixQuotes(_Documents.status));
			if (Documents_templateIDChanged)
				whereCondition+=string.Format("Documents.templateID={0} and ",_Documents.templateID);
			if (Documents_titleChanged)
				whereCondition+=string.Format("Documents.title={0} and ",DB.fixQuotes(_Documents.title));
			if (Documents_updateWordChanged)
			{
				 if (_Documents.updateWord==false)
					whereCondition+=string.Format("(Documents.updateWord={0} or Documents.updateWord is null) and ",Convert.ToInt32(_Documents.updateWord));
				 else
					whereCondition+=string.Format("Documents.updateWord={0} and ",Convert.ToInt32(_Documents.updateWord));
			}
			if (Documents_useFileForDataChanged)
			{
				 if (_Documents.useFileForData==false)
					whereCondition+=string.Format("(Documents.useFileForData={0} or Documents.useFileForData is null) and ",Convert.ToInt32(_Documents.useFileForData));
				 else
					whereCondition+=string.Format("Documents.useFileForData={0} and ",Convert.ToInt32(_Documents.useFileForData));
			}
			if (Documents_versionChanged)
				whereCondition+=string.Format("Documents.version={0} and ",_Documents.version);
			if (Documents_versionChangeSummaryChanged)
				whereCondition+=string.Format("Documents.versionChangeSummary={0} and ",DB.fixQuotes(_Documents.versionChangeSummary));
			if (Documents_viewTypeChanged)
				whereCondition+=string.Format("Documents.viewType={0} and ",DB.fixQuotes(_Documents.viewType));
			// Strips the final "and " left by the last clause. Every clause is longer than 4
			// characters, so only an empty condition skips this step and gets no where. Example:
			// messageID 7 and userID 5 produce "Messages.messageID=7 and Messages.userID=5 and ".
			// That becomes " where Messages.messageID=7 and Messages.userID=5 ", with one trailing
			// space left.
			if (whereCondition.Length>4)
				whereCondition=" where "+whereCondition.Substring(0,whereCondition.Length-4);
		
			// Each column is aliased as Table_column so the reads below can find it by that name.
			// The inner join keeps only messages whose DocumentID matches a document, so a message
			// with no document is never loaded. The where text, or an empty string, fills the {0}
			// slot. No order by is added, so which row comes first when several match is left to
			// the database.
			string sqlSelect=string.Format(@"select Messages.body as Messages_body,Messages.dateTimeSent as Messages_dateTimeSent,Messages.deleted as Messages_deleted,Messages.documentID as Messages_documentID,Messages.messageID as Messages_messageID,Messages.sendStatus as Messages_sendStatus,Messages.subject as Messages_subject,Messages.unread as Messages_unread,Messages.userID as Messages_userID,Documents.archived as Documents_archived,Documents.checkedOutDateTime as Documents_checkedOutDateTime,Documents.checkedOutType as Documents_checkedOutType,Documents.checkedOutUserID as Documents_checkedOutUserID,Documents.createdByUserID as Documents_createdByUserID,Documents.currentProcessLevel as Documents_currentProcessLevel,Documents.dataFilename as Documents_dataFilename,Documents.dataFilenameExt as Documents_dataFilenameExt,Documents.dataIsPopulated as Documents_dataIsPopulated,Documents.dataLength as Documents_dataLength,Documents.dataText as Documents_dataText,Documents.dataType as Documents_dataType,Documents.dateApproved as Documents_dateApproved,Documents.dateArchived as Documents_dateArchived,Documents.dateCreated as Documents_dateCreated,Documents.dateExpire as Documents_dateExpire,Documents.dateStateChanged as Documents_dateStateChanged,Documents.dateSubmit as Documents_dateSubmit,Documents.deleted as Documents_deleted,Documents.documentID as Documents_documentID,Documents.effectiveDate as Documents_effectiveDate,Documents.inactive as Documents_inactive,Documents.internalProcessNumber as Documents_internalProcessNumber,Documents.isJTDeptSpecific as Documents_isJTDeptSpecific,Documents.isTemplate as Documents_isTemplate,Documents.keywords as Documents_keywords,Documents.ownerUserID as Documents_ownerUserID,Documents.parentDocumentID as Documents_parentDocumentID,Documents.pDFUpdated as Documents_pDFUpdated,Documents.readInterval as Documents_readInterval,Documents.refNumInt as Documents_refNumInt,Documents.refNumPost as Documents_refNumPost,Documents.refNumPre as Documents_refNumPre,Documents.reminderEmailSent as Documents_reminderEmailSent,Documents.reviewInterval as Documents_reviewInterval,Documents.status as Documents_status,Documents.templateID as Documents_templateID,Documents.title as Documents_title,Documents.updateWord as Documents_updateWord,Documents.useFileForData as Documents_useFileForData,Documents.version as Documents_version,Documents.versionChangeSummary as Documents_versionChangeSummary,Documents.viewType as Documents_viewType from Messages inner join Documents on Messages.DocumentID = Documents.DocumentID {0}",whereCondition);
			// The reads below look up a table named "ds" in the returned DataSet, so the result
			// must carry that table name.
			DataSet ds=DB.getDataSet(sqlSelect);
			// With no matching row, both entities keep their current values, including any set as
			// criteria, and the caller gets no sign that nothing was found.
			if (ds.Tables["ds"].Rows.Count>0)
			{
				// Only row 0 is read, and further matches are ignored. A DBNull column is skipped
				// rather than written, so the entity keeps its earlier value instead of being
				// cleared to null.
				if (ds.Tables["ds"].Rows[0]["Messages_body"]!=System.DBNull.Value)
					_Messages.body=(string)assignVar(ds.Tables["ds"].Rows[0]["Messages_body"],"string");
				// Dates go through assignVar's DateTime? branch, so the fixed marker text loads as
				// null and anything else is reparsed.
				if (ds.Tables["ds"].Rows[0]["Messages_dateTimeSent"]!=System.DBNull.Value)
					_Messages.dateTimeSent=(DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Messages_dateTimeSent"],"DateTime?");
				// The int cast unboxes the raw value, so this column must come back as a 32-bit
				// integer.
				if (ds.Tables["ds"].Rows[0]["Messages_deleted"]!=System.DBNull.Value)
					_Messages.deleted=(int)assignVar(ds.Tables["ds"].Rows[0]["Messages_deleted"],"int");
				if (ds.Tables["ds"].Rows[0]["Messages_documentID"]!=System.DBNull.Value)
					_Messages.documentID=(int)assignVar(ds.Tables["ds"].Rows[0]["Messages_documentID"],"int");
				if (ds.Tables["ds"].Rows[0]["Messages_messageID"]!=System.DBNull.Value)
					_Messages.messageID=(int)assignVar(ds.Tables["ds"].Rows[0]["Messages_messageID"],"int");
				if (ds.Tables["ds"].Rows[0]["Messages_sendStatus"]!=System.DBNull.Value)
					_Messages.sendStatus=(string)assignVar(ds.Tables["ds"].Rows[0]["Messages_sendStatus"],"string");
				if (ds.Tables["ds"].Rows[0]["Messages_subject"]!=System.DBNull.Value)
					_Messages.subject=(string)assignVar(ds.Tables["ds"].Rows[0]["Messages_subject"],"string");
				if (ds.Tables["ds"].Rows[0]["Messages_unread"]!=System.DBNull.Value)
					_Messages.unread=(int)assignVar(ds.Tables["ds"].Rows[0]["Messages_unread"],"int");
				if (ds.Tables["ds"].Rows[0]["Messages_userID"]!=System.DBNull.Value)
					_Messages.userID=(int)assignVar(ds.Tables["ds"].Rows[0]["Messages_userID"],"int");
				// Bool columns go through assignVar's text test before the cast, so a stored 1 or
				// a boolean true loads as true.
				if (ds.Tables["ds"].Rows[0]["Documents_archived"]!=System.DBNull.Value)
					_Documents.archived=(bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_archived"],"bool");
				if (ds.Tables["ds"].Rows[0]["Documents_checkedOutDateTime"]!=System.DBNull.Value)
					_Documents.checkedOutDateTime=(DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_checkedOutDateTime"],"DateTime?");
				if (ds.Tables["ds"].Rows[0]["Documents_checkedOutType"]!=System.DBNull.Value)
					_Documents.checkedOutType=(string)assignVar(ds.Tables["ds"].Rows[0]["Documents_checkedOutType"],"string");
				if (ds.Tables["ds"].Rows[0]["Documents_checkedOutUserID"]!=System.DBNull.Value)
					_Documents.checkedOutUserID=(int)assignVar(ds.Tables["ds"].Rows[0]["Documents_checkedOutUserID"],"int");
				if (ds.Tables["ds"].Rows[0]["Documents_createdByUserID"]!=System.DBNull.Value)
					_Documents.createdByUserID=(int)assignVar(ds.Tables["ds"].Rows[0]["Documents_createdByUserID"],"int");
				if (ds.Tables["ds"].Rows[0]["Documents_currentProcessLevel"]!=System.DBNull.Value)
					_Documents.currentProcessLevel=(int)assignVar(ds.Tables["ds"].Rows[0]["Documents_currentProcessLevel"],"int");
				if (ds.Tables["ds"].Rows[0]["Documents_dataFilename"]!=System.DBNull.Value)
					_Documents.dataFilename=(string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataFilename"],"string");
				if (ds.Tables["ds"].Rows[0]["Documents_dataFilenameExt"]!=System.DBNull.Value)
					_Documents.dataFilenameExt=(string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataFilenameExt"],"string");
				if (ds.Tables["ds"].Rows[0]["Documents_dataIsPopulated"]!=System.DBNull.Value)
					_Documents.dataIsPopulated=(bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataIsPopulated"],"bool");
				// Loaded with a string cast, matching the property's string type.
				if (ds.Tables["ds"].Rows[0]["Documents_dataLength"]!=System.DBNull.Value)
					_Documents.dataLength=(string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataLength"],"string");
				if (ds.Tables["ds"].Rows[0]["Documents_dataText"]!=System.DBNull.Value)
					_Documents.dataText=(string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataText"],"string");
				if (ds.Tables["ds"].Rows[0]["Documents_dataType"]!=System.DBNull.Value)
					_Documents.dataType=(string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataType"],"string");
				if (ds.Tables["ds"].Rows[0]["Documents_dateApproved"]!=System.DBNull.Value)
					_Documents.dateApproved=(DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateApproved"],"DateTime?");
				if (ds.Tables["ds"].Rows[0]["Documents_dateArchived"]!=System.DBNull.Value)
					_Documents.dateArchived=(DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateArchived"],"DateTime?");
				if (ds.Tables["ds"].Rows[0]["Documents_dateCreated"]!=System.DBNull.Value)
					_Documents.dateCreated=(DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateCreated"],"DateTime?");
				if (ds.Tables["ds"].Rows[0]["Documents_dateExpire"]!=System.DBNull.Value)
					_Documents.dateExpire=(DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateExpire"],"DateTime?");
				if (ds.Tables["ds"].Rows[0]["Documents_dateStateChanged"]!=System.DBNull.Value)
					_Documents.dateStateChanged=(DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateStateChanged"],"DateTime?");
				if (ds.Tables["ds"].Rows[0]["Documents_dateSubmit"]!=System.DBNull.Value)
					_Documents.dateSubmit=(DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_dateSubmit"],"DateTime?");
				if (ds.Tables["ds"].Rows[0]["Documents_deleted"]!=System.DBNull.Value)
					_Documents.deleted=(bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_deleted"],"bool");
				// Loading writes the entity fields directly, not through the properties, so a load
				// raises no change flag. The next loadData filters only on flags raised before it.
				if (ds.Tables["ds"].Rows[0]["Documents_documentID"]!=System.DBNull.Value)
					_Documents.documentID=(int)assignVar(ds.Tables["ds"].Rows[0]["Documents_documentID"],"int");
				if (ds.Tables["ds"].Rows[0]["Documents_effectiveDate"]!=System.DBNull.Value)
					_Documents.effectiveDate=(DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_effectiveDate"],"DateTime?");
				if (ds.Tables["ds"].Rows[0]["Documents_inactive"]!=System.DBNull.Value)
					_Documents.inactive=(bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_inactive"],"bool");
				if (ds.Tables["ds"].Rows[0]["Documents_internalProcessNumber"]!=System.DBNull.Value)
					_Documents.internalProcessNumber=(int)assignVar(ds.Tables["ds"].Rows[0]["Documents_internalProcessNumber"],"int");
				if (ds.Tables["ds"].Rows[0]["Documents_isJTDeptSpecific"]!=System.DBNull.Value)
					_Documents.isJTDeptSpecific=(bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_isJTDeptSpecific"],"bool");
				if (ds.Tables["ds"].Rows[0]["Documents_isTemplate"]!=System.DBNull.Value)
					_Documents.isTemplate=(bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_isTemplate"],"bool");
				if (ds.Tables["ds"].Rows[0]["Documents_keywords"]!=System.DBNull.Value)
					_Documents.keywords=(string)assignVar(ds.Tables["ds"].Rows[0]["Documents_keywords"],"string");
				if (ds.Tables["ds"].Rows[0]["Documents_ownerUserID"]!=System.DBNull.Value)
					_Documents.ownerUserID=(int)assignVar(ds.Tables["ds"].Rows[0]["Documents_ownerUserID"],"int");
				if (ds.Tables["ds"].Rows[0]["Documents_parentDocumentID"]!=System.DBNull.Value)
					_Documents.parentDocumentID=(int)assignVar(ds.Tables["ds"].Rows[0]["Documents_parentDocumentID"],"int");
				if (ds.Tables["ds"].Rows[0]["Documents_pDFUpdated"]!=System.DBNull.Value)
					_Documents.pDFUpdated=(DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_pDFUpdated"],"DateTime?");
				if (ds.Tables["ds"].Rows[0]["Documents_readInterval"]!=System.DBNull.Value)
					_Documents.readInterval=(int)assignVar(ds.Tables["ds"].Rows[0]["Documents_readInterval"],"int");
				if (ds.Tables["ds"].Rows[0]["Documents_refNumInt"]!=System.DBNull.Value)
					_Documents.refNumInt=(int)assignVar(ds.Tables["ds"].Rows[0]["Documents_refNumInt"],"int");
				if (ds.Tables["ds"].Rows[0]["Documents_refNumPost"]!=System.DBNull.Value)
					_Documents.refNumPost=(string)assignVar(ds.Tables["ds"].Rows[0]["Documents_refNumPost"],"string");
				if (ds.Tables["ds"].Rows[0]["Documents_refNumPre"]!=System.DBNull.Value)
					_Documents.refNumPre=(string)assignVar(ds.Tables["ds"].Rows[0]["Documents_refNumPre"],"string");
				if (ds.Tables["ds"].Rows[0]["Documents_reminderEmailSent"]!=System.DBNull.Value)
					_Documents.reminderEmailSent=(DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_reminderEmailSent"],"DateTime?");
				if (ds.Tables["ds"].Rows[0]["Documents_reviewInterval"]!=System.DBNull.Value)
					_Documents.reviewInterval=(int)assignVar(ds.Tables["ds"].Rows[0]["Documents_reviewInterval"],"int");
				if (ds.Tables["ds"].Rows[0]["Documents_status"]!=System.DBNull.Value)
					_Documents.status=(string)assignVar(ds.Tables["ds"].Rows[0]["Documents_status"],"string");
				if (ds.Tables["ds"].Rows[0]["Documents_templateID"]!=System.DBNull.Value)
					_Documents.templateID=(int)assignVar(ds.Tables["ds"].Rows[0]["Documents_templateID"],"int");
				if (ds.Tables["ds"].Rows[0]["Documents_title"]!=System.DBNull.Value)
					_Documents.title=(string)assignVar(ds.Tables["ds"].Rows[0]["Documents_title"],"string");
				if (ds.Tables["ds"].Rows[0]["Documents_updateWord"]!=System.DBNull.Value)
					_Documents.updateWord=(bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_updateWord"],"bool");
				if (ds.Tables["ds"].Rows[0]["Documents_useFileForData"]!=System.DBNull.Value)
					_Documents.useFileForData=(bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_useFileForData"],"bool");
				if (ds.Tables["ds"].Rows[0]["Documents_version"]!=System.DBNull.Value)
					_Documents.version=(int)assignVar(ds.Tables["ds"].Rows[0]["Documents_version"],"int");
				if (ds.Tables["ds"].Rows[0]["Documents_versionChangeSummary"]!=System.DBNull.Value)
					_Documents.versionChangeSummary=(string)assignVar(ds.Tables["ds"].Rows[0]["Documents_versionChangeSummary"],"string");
				// Last column copied. If any earlier conversion or cast throws, the columns
				// already copied stay written and the rest keep their old values.
				if (ds.Tables["ds"].Rows[0]["Documents_viewType"]!=System.DBNull.Value)
					_Documents.viewType=(string)assignVar(ds.Tables["ds"].Rows[0]["Documents_viewType"],"string");
			}
		}

		/// <summary>
		/// This method will return the PPM.Bll.DocumentsEntity object that contains its own properties and methods. Using this you can break down the joined fields and save separately.
		/// </summary>
		public EVVOZO.Bll.DocumentsEntity getDocumentsObject()
		{
			// Hands out the Documents entity. Values set on it directly, instead of through this
			// class's properties, raise no change flag, so loadData does not filter on that column
			// unless its flag was raised earlier.
			return this._Documents;
		}
		
		/// <summary>
		/// This method will return the PPM.Bll.MessagesEntity object that contains its own properties and methods. Using this you can break down the joined fields and save separately.
		/// </summary>
		public EVVOZO.Bll.MessagesEntity getMessagesObject()
		{
			// Hands out the Messages entity. The same flag rule as getDocumentsObject applies:
			// setting a column here instead of through a Messages_ property does not make it a
			// loadData filter.
			return this._Messages;
		}
		
		
	}
}
