/*
 * Loads one row of a Documents-to-Users inner join into a pair of entity objects, joined where the
 * document's creator id equals the user's id. The properties the caller set beforehand act as
 * equality filters. Each public property wraps a field of either the DocumentsEntity or the
 * UsersEntity instance, and setting it raises a matching private flag. loadData reads those flags
 * to build the where clause, runs the query through DB.getDataSet, and copies the first returned
 * row back into the same two entities, converting bool and date cells through assignVar. Callers
 * therefore set filter properties first, then call loadData, then read the properties or the
 * entity getters.
 */
using System;
using EVVOZO.Bll;

namespace EVVOZO.Dal
{
	public class Documents_Users_CreatedByUserID
	{
		/// <summary>
		/// There is one flag per wrapped column, and all are false after construction. A setter
		/// turns its flag on and nothing in the class turns it off. A value set once therefore
		/// stays a filter for every later loadData call on this instance, even if it is set back to
		/// false, zero or null. Assigning fields directly on the entity returned by
		/// getDocumentsObject or getUsersObject bypasses these flags and never adds a filter.
		/// </summary>
		bool Documents_archivedChanged;
		bool Documents_checkedOutDateTimeChanged;
		bool Documents_checkedOutTypeChanged;
		bool Documents_checkedOutUserIDChanged;
		bool Documents_createdByUserIDChanged;
		bool Documents_currentProcessLevelChanged;
		bool Documents_dataFilenameChanged;
		bool Documents_dataFilenameExtChanged;
		bool Documents_dataIsPopulatedChanged;
		bool Documents_dataLengthChanged;
		bool Documents_dataTextChanged;
		bool Documents_dataTypeChanged;
		bool Documents_dateApprovedChanged;
		bool Documents_dateArchivedChanged;
		bool Documents_dateCreatedChanged;
		bool Documents_dateExpireChanged;
		bool Documents_dateStateChangedChanged;
		bool Documents_dateSubmitChanged;
		bool Documents_deletedChanged;
		bool Documents_documentIDChanged;
		bool Documents_effectiveDateChanged;
		bool Documents_inactiveChanged;
		bool Documents_internalProcessNumberChanged;
		bool Documents_isJTDeptSpecificChanged;
		bool Documents_isTemplateChanged;
		bool Documents_keywordsChanged;
		bool Documents_ownerUserIDChanged;
		bool Documents_parentDocumentIDChanged;
		bool Documents_pDFUpdatedChanged;
		bool Documents_readIntervalChanged;
		bool Documents_refNumIntChanged;
		bool Documents_refNumPostChanged;
		bool Documents_refNumPreChanged;
		bool Documents_reminderEmailSentChanged;
		bool Documents_reviewIntervalChanged;
		bool Documents_statusChanged;
		bool Documents_templateIDChanged;
		bool Documents_titleChanged;
		bool Documents_updateWordChanged;
		bool Documents_useFileForDataChanged;
		bool Documents_versionChanged;
		bool Documents_versionChangeSummaryChanged;
		bool Documents_viewTypeChanged;
		bool Users_alwaysApproverChanged;
		bool Users_alwaysReviewerChanged;
		bool Users_archivedChanged;
		bool Users_changePasswordAuthStringChanged;
		bool Users_customUniqueIDChanged;
		bool Users_dateFormatChanged;
		bool Users_dateImportedChanged;
		bool Users_defaultFilterChanged;
		bool Users_defaultSortChanged;
		bool Users_deletedChanged;
		bool Users_emailChanged;
		bool Users_failedLoginCtChanged;
		bool Users_failedLoginDateTimeChanged;
		bool Users_firstNameChanged;
		bool Users_inactiveChanged;
		bool Users_isApproverChanged;
		bool Users_isDocumentOwnerChanged;
		bool Users_isLoggedInChanged;
		bool Users_isReviewerChanged;
		bool Users_languageCodeChanged;
		bool Users_lastNameChanged;
		bool Users_lastPasswordUpdatedChanged;
		bool Users_lockoutChanged;
		bool Users_loggedInSessionIDChanged;
		bool Users_loginDateTimeChanged;
		bool Users_manualInputChanged;
		bool Users_middleNameChanged;
		bool Users_pageAccessDateTimeChanged;
		bool Users_passwordChanged;
		bool Users_reminderEmailSentChanged;
		bool Users_timeFormatChanged;
		bool Users_timeZoneChanged;
		bool Users_titleChangedChanged;
		bool Users_userIDChanged;
		bool Users_usernameChanged;

		/// <summary>
		/// Holds the Documents half of the joined row. It carries the filter values before loadData
		/// and the loaded values after it. It is assigned only in the constructor, so the property
		/// getters never see it null.
		/// </summary>
		DocumentsEntity _Documents;
		/// <summary>
		/// Every Documents_ and Users_ property has this shape: the getter reads straight from the
		/// entity field, and the setter writes the field and marks the column as a filter. For bool
		/// columns, true later filters with "=1", while false filters with "=0 or ... is null".
		/// Setting Documents_archived = false therefore also matches rows whose archived column is
		/// null.
		/// </summary>
		public bool Documents_archived
		{
			get { return _Documents.archived; }
			set
			{
				_Documents.archived = value;
				Documents_archivedChanged = true;
			}
		}

		/// <summary>
		/// Nullable date properties are matched by equality. Setting one to null still sets its
		/// flag, so a null value becomes a filter too, in whatever text DB.fixQuotes produces for a
		/// null object.
		/// </summary>
		public DateTime? Documents_checkedOutDateTime
		{
			get { return _Documents.checkedOutDateTime; }
			set
			{
				_Documents.checkedOutDateTime = value;
				Documents_checkedOutDateTimeChanged = true;
			}
		}

		/// <summary>
		/// String columns are filtered with a plain "=" against the value after it passes through
		/// DB.fixQuotes. This class does no partial or case-insensitive matching, so whether a row
		/// matches depends on the database's comparison rules for "=".
		/// </summary>
		public string Documents_checkedOutType
		{
			get { return _Documents.checkedOutType; }
			set
			{
				_Documents.checkedOutType = value;
				Documents_checkedOutTypeChanged = true;
			}
		}

		/// <summary>
		/// Integer columns go into the where clause as bare numbers through string concatenation,
		/// with no quoting. For example, 42 becomes "Documents.checkedOutUserID=42".
		/// </summary>
		public int Documents_checkedOutUserID
		{
			get { return _Documents.checkedOutUserID; }
			set
			{
				_Documents.checkedOutUserID = value;
				Documents_checkedOutUserIDChanged = true;
			}
		}

		/// <summary>
		/// This column is the join key, because the query joins on Documents.CreatedByUserID =
		/// Users.UserID. Filtering here by 7 keeps only documents joined to the user whose userID
		/// is 7, the same rows that Users_userID = 7 selects.
		/// </summary>
		public int Documents_createdByUserID
		{
			get { return _Documents.createdByUserID; }
			set
			{
				_Documents.createdByUserID = value;
				Documents_createdByUserIDChanged = true;
			}
		}

		public int Documents_currentProcessLevel
		{
			get { return _Documents.currentProcessLevel; }
			set
			{
				_Documents.currentProcessLevel = value;
				Documents_currentProcessLevelChanged = true;
			}
		}

		public string Documents_dataFilename
		{
			get { return _Documents.dataFilename; }
			set
			{
				_Documents.dataFilename = value;
				Documents_dataFilenameChanged = true;
			}
		}

		public string Documents_dataFilenameExt
		{
			get { return _Documents.dataFilenameExt; }
			set
			{
				_Documents.dataFilenameExt = value;
				Documents_dataFilenameExtChanged = true;
			}
		}

		public bool Documents_dataIsPopulated
		{
			get { return _Documents.dataIsPopulated; }
			set
			{
				_Documents.dataIsPopulated = value;
				Documents_dataIsPopulatedChanged = true;
			}
		}

		/// <summary>
		/// This is typed as string, so a filter on it takes the quoting path used by text columns,
		/// not the bare-number path used by int columns.
		/// </summary>
		public string Documents_dataLength
		{
			get { return _Documents.dataLength; }
			set
			{
				_Documents.dataLength = value;
				Documents_dataLengthChanged = true;
			}
		}

		public string Documents_dataText
		{
			get { return _Documents.dataText; }
			set
			{
				_Documents.dataText = value;
				Documents_dataTextChanged = true;
			}
		}

		public string Documents_dataType
		{
			get { return _Documents.dataType; }
			set
			{
				_Documents.dataType = value;
				Documents_dataTypeChanged = true;
			}
		}

		public DateTime? Documents_dateApproved
		{
			get { return _Documents.dateApproved; }
			set
			{
				_Documents.dateApproved = value;
				Documents_dateApprovedChanged = true;
			}
		}

		public DateTime? Documents_dateArchived
		{
			get { return _Documents.dateArchived; }
			set
			{
				_Documents.dateArchived = value;
				Documents_dateArchivedChanged = true;
			}
		}

		public DateTime? Documents_dateCreated
		{
			get { return _Documents.dateCreated; }
			set
			{
				_Documents.dateCreated = value;
				Documents_dateCreatedChanged = true;
			}
		}

		public DateTime? Documents_dateExpire
		{
			get { return _Documents.dateExpire; }
			set
			{
				_Documents.dateExpire = value;
				Documents_dateExpireChanged = true;
			}
		}

		public DateTime? Documents_dateStateChanged
		{
			get { return _Documents.dateStateChanged; }
			set
			{
				_Documents.dateStateChanged = value;
				Documents_dateStateChangedChanged = true;
			}
		}

		public DateTime? Documents_dateSubmit
		{
			get { return _Documents.dateSubmit; }
			set
			{
				_Documents.dateSubmit = value;
				Documents_dateSubmitChanged = true;
			}
		}

		public bool Documents_deleted
		{
			get { return _Documents.deleted; }
			set
			{
				_Documents.deleted = value;
				Documents_deletedChanged = true;
			}
		}

		/// <summary>
		/// When the filters match several rows, only the first is loaded. Which row comes first is
		/// up to the database unless loadData is given an order-by field.
		/// </summary>
		public int Documents_documentID
		{
			get { return _Documents.documentID; }
			set
			{
				_Documents.documentID = value;
				Documents_documentIDChanged = true;
			}
		}

		public DateTime? Documents_effectiveDate
		{
			get { return _Documents.effectiveDate; }
			set
			{
				_Documents.effectiveDate = value;
				Documents_effectiveDateChanged = true;
			}
		}

		public bool Documents_inactive
		{
			get { return _Documents.inactive; }
			set
			{
				_Documents.inactive = value;
				Documents_inactiveChanged = true;
			}
		}

		public int Documents_internalProcessNumber
		{
			get { return _Documents.internalProcessNumber; }
			set
			{
				_Documents.internalProcessNumber = value;
				Documents_internalProcessNumberChanged = true;
			}
		}

		public bool Documents_isJTDeptSpecific
		{
			get { return _Documents.isJTDeptSpecific; }
			set
			{
				_Documents.isJTDeptSpecific = value;
				Documents_isJTDeptSpecificChanged = true;
			}
		}

		public bool Documents_isTemplate
		{
			get { return _Documents.isTemplate; }
			set
			{
				_Documents.isTemplate = value;
				Documents_isTemplateChanged = true;
			}
		}

		/// <summary>
		/// The comparison is a whole-value equality. A filter here matches only rows whose entire
		/// keywords text equals the set value, not rows that merely contain it.
		/// </summary>
		public string Documents_keywords
		{
			get { return _Documents.keywords; }
			set
			{
				_Documents.keywords = value;
				Documents_keywordsChanged = true;
			}
		}

		public int Documents_ownerUserID
		{
			get { return _Documents.ownerUserID; }
			set
			{
				_Documents.ownerUserID = value;
				Documents_ownerUserIDChanged = true;
			}
		}

		public int Documents_parentDocumentID
		{
			get { return _Documents.parentDocumentID; }
			set
			{
				_Documents.parentDocumentID = value;
				Documents_parentDocumentIDChanged = true;
			}
		}

		public DateTime? Documents_pDFUpdated
		{
			get { return _Documents.pDFUpdated; }
			set
			{
				_Documents.pDFUpdated = value;
				Documents_pDFUpdatedChanged = true;
			}
		}

		public int Documents_readInterval
		{
			get { return _Documents.readInterval; }
			set
			{
				_Documents.readInterval = value;
				Documents_readIntervalChanged = true;
			}
		}

		public int Documents_refNumInt
		{
			get { return _Documents.refNumInt; }
			set
			{
				_Documents.refNumInt = value;
				Documents_refNumIntChanged = true;
			}
		}

		public string Documents_refNumPost
		{
			get { return _Documents.refNumPost; }
			set
			{
				_Documents.refNumPost = value;
				Documents_refNumPostChanged = true;
			}
		}

		public string Documents_refNumPre
		{
			get { return _Documents.refNumPre; }
			set
			{
				_Documents.refNumPre = value;
				Documents_refNumPreChanged = true;
			}
		}

		public DateTime? Documents_reminderEmailSent
		{
			get { return _Documents.reminderEmailSent; }
			set
			{
				_Documents.reminderEmailSent = value;
				Documents_reminderEmailSentChanged = true;
			}
		}

		public int Documents_reviewInterval
		{
			get { return _Documents.reviewInterval; }
			set
			{
				_Documents.reviewInterval = value;
				Documents_reviewIntervalChanged = true;
			}
		}

		public string Documents_status
		{
			get { return _Documents.status; }
			set
			{
				_Documents.status = value;
				Documents_statusChanged = true;
			}
		}

		public int Documents_templateID
		{
			get { return _Documents.templateID; }
			set
			{
				_Documents.templateID = value;
				Documents_templateIDChanged = true;
			}
		}

		public string Documents_title
		{
			get { return _Documents.title; }
			set
			{
				_Documents.title = value;
				Documents_titleChanged = true;
			}
		}

		public bool Documents_updateWord
		{
			get { return _Documents.updateWord; }
			set
			{
				_Documents.updateWord = value;
				Documents_updateWordChanged = true;
			}
		}

		public bool Documents_useFileForData
		{
			get { return _Documents.useFileForData; }
			set
			{
				_Documents.useFileForData = value;
				Documents_useFileForDataChanged = true;
			}
		}

		public int Documents_version
		{
			get { return _Documents.version; }
			set
			{
				_Documents.version = value;
				Documents_versionChanged = true;
			}
		}

		public string Documents_versionChangeSummary
		{
			get { return _Documents.versionChangeSummary; }
			set
			{
				_Documents.versionChangeSummary = value;
				Documents_versionChangeSummaryChanged = true;
			}
		}

		public string Documents_viewType
		{
			get { return _Documents.viewType; }
			set
			{
				_Documents.viewType = value;
				Documents_viewTypeChanged = true;
			}
		}

		/// <summary>
		/// Holds the Users half of the joined row, which is the user matched through the document's
		/// creator id. Like _Documents, it is created once in the constructor, filled by loadData
		/// and handed out as-is by getUsersObject.
		/// </summary>
		UsersEntity _Users;
		/// <summary>
		/// Users bool properties filter the same way as the Documents ones, under the Users table
		/// prefix. For example, Users_alwaysApprover = false yields "(Users.alwaysApprover=0 or
		/// Users.alwaysApprover is null)".
		/// </summary>
		public bool Users_alwaysApprover
		{
			get { return _Users.alwaysApprover; }
			set
			{
				_Users.alwaysApprover = value;
				Users_alwaysApproverChanged = true;
			}
		}

		public bool Users_alwaysReviewer
		{
			get { return _Users.alwaysReviewer; }
			set
			{
				_Users.alwaysReviewer = value;
				Users_alwaysReviewerChanged = true;
			}
		}

		public bool Users_archived
		{
			get { return _Users.archived; }
			set
			{
				_Users.archived = value;
				Users_archivedChanged = true;
			}
		}

		public string Users_changePasswordAuthString
		{
			get { return _Users.changePasswordAuthString; }
			set
			{
				_Users.changePasswordAuthString = value;
				Users_changePasswordAuthStringChanged = true;
			}
		}

		public string Users_customUniqueID
		{
			get { return _Users.customUniqueID; }
			set
			{
				_Users.customUniqueID = value;
				Users_customUniqueIDChanged = true;
			}
		}

		public string Users_dateFormat
		{
			get { return _Users.dateFormat; }
			set
			{
				_Users.dateFormat = value;
				Users_dateFormatChanged = true;
			}
		}

		public DateTime? Users_dateImported
		{
			get { return _Users.dateImported; }
			set
			{
				_Users.dateImported = value;
				Users_dateImportedChanged = true;
			}
		}

		public string Users_defaultFilter
		{
			get { return _Users.defaultFilter; }
			set
			{
				_Users.defaultFilter = value;
				Users_defaultFilterChanged = true;
			}
		}

		public string Users_defaultSort
		{
			get { return _Users.defaultSort; }
			set
			{
				_Users.defaultSort = value;
				Users_defaultSortChanged = true;
			}
		}

		public bool Users_deleted
		{
			get { return _Users.deleted; }
			set
			{
				_Users.deleted = value;
				Users_deletedChanged = true;
			}
		}

		public string Users_email
		{
			get { return _Users.email; }
			set
			{
				_Users.email = value;
				Users_emailChanged = true;
			}
		}

		/// <summary>
		/// Int columns have no null fallback. Set to 0, the filter is "Users.failedLoginCt=0",
		/// which, unlike the bool false case, does not also match rows where the column is null.
		/// </summary>
		public int Users_failedLoginCt
		{
			get { return _Users.failedLoginCt; }
			set
			{
				_Users.failedLoginCt = value;
				Users_failedLoginCtChanged = true;
			}
		}

		public DateTime? Users_failedLoginDateTime
		{
			get { return _Users.failedLoginDateTime; }
			set
			{
				_Users.failedLoginDateTime = value;
				Users_failedLoginDateTimeChanged = true;
			}
		}

		public string Users_firstName
		{
			get { return _Users.firstName; }
			set
			{
				_Users.firstName = value;
				Users_firstNameChanged = true;
			}
		}

		public bool Users_inactive
		{
			get { return _Users.inactive; }
			set
			{
				_Users.inactive = value;
				Users_inactiveChanged = true;
			}
		}

		public bool Users_isApprover
		{
			get { return _Users.isApprover; }
			set
			{
				_Users.isApprover = value;
				Users_isApproverChanged = true;
			}
		}

		public bool Users_isDocumentOwner
		{
			get { return _Users.isDocumentOwner; }
			set
			{
				_Users.isDocumentOwner = value;
				Users_isDocumentOwnerChanged = true;
			}
		}

		public bool Users_isLoggedIn
		{
			get { return _Users.isLoggedIn; }
			set
			{
				_Users.isLoggedIn = value;
				Users_isLoggedInChanged = true;
			}
		}

		public bool Users_isReviewer
		{
			get { return _Users.isReviewer; }
			set
			{
				_Users.isReviewer = value;
				Users_isReviewerChanged = true;
			}
		}

		public string Users_languageCode
		{
			get { return _Users.languageCode; }
			set
			{
				_Users.languageCode = value;
				Users_languageCodeChanged = true;
			}
		}

		public string Users_lastName
		{
			get { return _Users.lastName; }
			set
			{
				_Users.lastName = value;
				Users_lastNameChanged = true;
			}
		}

		public DateTime? Users_lastPasswordUpdated
		{
			get { return _Users.lastPasswordUpdated; }
			set
			{
				_Users.lastPasswordUpdated = value;
				Users_lastPasswordUpdatedChanged = true;
			}
		}

		public bool Users_lockout
		{
			get { return _Users.lockout; }
			set
			{
				_Users.lockout = value;
				Users_lockoutChanged = true;
			}
		}

		public string Users_loggedInSessionID
		{
			get { return _Users.loggedInSessionID; }
			set
			{
				_Users.loggedInSessionID = value;
				Users_loggedInSessionIDChanged = true;
			}
		}

		public DateTime? Users_loginDateTime
		{
			get { return _Users.loginDateTime; }
			set
			{
				_Users.loginDateTime = value;
				Users_loginDateTimeChanged = true;
			}
		}

		public bool Users_manualInput
		{
			get { return _Users.manualInput; }
			set
			{
				_Users.manualInput = value;
				Users_manualInputChanged = true;
			}
		}

		public string Users_middleName
		{
			get { return _Users.middleName; }
			set
			{
				_Users.middleName = value;
				Users_middleNameChanged = true;
			}
		}

		public DateTime? Users_pageAccessDateTime
		{
			get { return _Users.pageAccessDateTime; }
			set
			{
				_Users.pageAccessDateTime = value;
				Users_pageAccessDateTimeChanged = true;
			}
		}

		public string Users_password
		{
			get { return _Users.password; }
			set
			{
				_Users.password = value;
				Users_passwordChanged = true;
			}
		}

		public DateTime? Users_reminderEmailSent
		{
			get { return _Users.reminderEmailSent; }
			set
			{
				_Users.reminderEmailSent = value;
				Users_reminderEmailSentChanged = true;
			}
		}

		public string Users_timeFormat
		{
			get { return _Users.timeFormat; }
			set
			{
				_Users.timeFormat = value;
				Users_timeFormatChanged = true;
			}
		}

		public string Users_timeZone
		{
			get { return _Users.timeZone; }
			set
			{
				_Users.timeZone = value;
				Users_timeZoneChanged = true;
			}
		}

		/// <summary>
		/// This wraps an ordinary bool column named titleChanged. Its change-tracking flag is
		/// Users_titleChangedChanged, so the column itself must not be mistaken for one of the
		/// flags.
		/// </summary>
		public bool Users_titleChanged
		{
			get { return _Users.titleChanged; }
			set
			{
				_Users.titleChanged = value;
				Users_titleChangedChanged = true;
			}
		}

		/// <summary>
		/// Filtering on Users_userID gives the same join rows as filtering on
		/// Documents_createdByUserID with the same number, since the join requires the two to be
		/// equal.
		/// </summary>
		public int Users_userID
		{
			get { return _Users.userID; }
			set
			{
				_Users.userID = value;
				Users_userIDChanged = true;
			}
		}

		public string Users_username
		{
			get { return _Users.username; }
			set
			{
				_Users.username = value;
				Users_usernameChanged = true;
			}
		}


		/// <summary>
		/// Creates empty entities and leaves every flag false. A loadData call straight after
		/// construction therefore has no where clause and loads the first row of the whole join.
		/// </summary>
		public Documents_Users_CreatedByUserID()
		{
			_Documents = new DocumentsEntity();
			_Users = new UsersEntity();
		}

		/// <summary>
		/// Loads without ordering. Passing an empty string makes loadData(string) skip the order by
		/// clause, because it appends one only for a non-empty field.
		/// </summary>
		public void loadData()
		{
			loadData("");
		}

		/// <summary>
		/// Converts a non-DBNull cell to the form the entity field expects, and callers then cast
		/// the returned object. The "bool" branch must return a boxed bool, and the "DateTime?"
		/// branch a boxed DateTime or null. Every other type name returns the cell unchanged,
		/// leaving the caller's cast to accept or reject it. fromValue is never null here because
		/// every caller first checks for DBNull.
		/// </summary>
		object assignVar(object fromValue, string expectedType)
		{
			object toValue = null;

			switch (expectedType)
			{
				// This is a text test, not a type conversion. A boxed true prints "True", which
				// lowers to "true", and an integer 1 prints "1", so both give true. Anything else,
				// such as 0, "False" or "yes", gives false.
				case "bool":
					toValue = (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true") ? true : false;
					break;
				// The cell is turned into text and parsed back, so both steps use the current
				// culture. Text that DateTime.Parse cannot read throws FormatException, which
				// propagates out of loadData.
				case "DateTime?":
					// Only a cell whose text equals this string exactly becomes null. Any other
					// text is handed to DateTime.Parse.
					if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
						toValue = null;
					else
						toValue = DateTime.Parse(fromValue.ToString());
					break;
				// The cell comes back untouched, so the caller's cast does the checking. A
				// (string) cast needs a string cell, and an (int) cast unboxes, which needs a
				// boxed Int32 exactly. A cell boxed as Int16 or Int64 throws InvalidCastException
				// rather than converting.
				default:
					toValue = fromValue;
					break;
			}

			return toValue;
		}

		/// <summary>
		/// Builds the filter from the flagged properties, runs one select and copies at most one
		/// row back into the entities. The method returns nothing, so a caller cannot tell from the
		/// call whether a row was found. On no match, the entities keep exactly the values they
		/// had, including the filter values.
		/// </summary>
		public void loadData(string orderByField)
		{
			// Each flagged column appends "condition and " in the fixed order of the checks below,
			// not in the order the setters were called. The trailing "and " is cut off after the
			// last check.
			string whereStr = "";

			// A true value gives "Documents.archived=1", and Convert.ToInt32 turns the bool into 1
			// or 0. A false value is wrapped in parentheses as "(Documents.archived=0 or
			// Documents.archived is null)", and the parentheses keep the "or" from binding with
			// the surrounding "and"s.
			if (Documents_archivedChanged)
				if (_Documents.archived)
					whereStr += "Documents." + "archived" + "=" + System.Convert.ToInt32(_Documents.archived) + " and ";
				else
					whereStr += "(" + "Documents." + "archived" + "=" + System.Convert.ToInt32(_Documents.archived) + " or " + "Documents." + "archived" + " is null) and ";
			// The date is boxed to object before the call, so a null date reaches DB.fixQuotes as
			// a null reference. The text that call returns is placed after the equals sign
			// unchanged.
			if (Documents_checkedOutDateTimeChanged)
				whereStr += "Documents." + "checkedOutDateTime" + "=" + DB.fixQuotes((object)_Documents.checkedOutDateTime) + " and ";
			if (Documents_checkedOutTypeChanged)
				whereStr += "Documents." + "checkedOutType" + "=" + DB.fixQuotes(_Documents.checkedOutType) + " and ";
			// A flagged int always filters on the current field value, so an int flag set before
			// any meaningful value was assigned filters on whatever the entity field holds.
			if (Documents_checkedOutUserIDChanged)
				whereStr += "Documents." + "checkedOutUserID" + "=" + _Documents.checkedOutUserID + " and ";
			if (Documents_createdByUserIDChanged)
				whereStr += "Documents." + "createdByUserID" + "=" + _Documents.createdByUserID + " and ";
			if (Documents_currentProcessLevelChanged)
				whereStr += "Documents." + "currentProcessLevel" + "=" + _Documents.currentProcessLevel + " and ";
			if (Documents_dataFilenameChanged)
				whereStr += "Documents." + "dataFilename" + "=" + DB.fixQuotes(_Documents.dataFilename) + " and ";
			if (Documents_dataFilenameExtChanged)
				whereStr += "Documents." + "dataFilenameExt" + "=" + DB.fixQuotes(_Documents.dataFilenameExt) + " and ";
			if (Documents_dataIsPopulatedChanged)
				if (_Documents.dataIsPopulated)
					whereStr += "Documents." + "dataIsPopulated" + "=" + System.Convert.ToInt32(_Documents.dataIsPopulated) + " and ";
				else
					whereStr += "(" + "Documents." + "dataIsPopulated" + "=" + System.Convert.ToInt32(_Documents.dataIsPopulated) + " or " + "Documents." + "dataIsPopulated" + " is null) and ";
			if (Documents_dataLengthChanged)
				whereStr += "Documents." + "dataLength" + "=" + DB.fixQuotes(_Documents.dataLength) + " and ";
			if (Documents_dataTextChanged)
				whereStr += "Documents." + "dataText" + "=" + DB.fixQuotes(_Documents.dataText) + " and ";
			if (Documents_dataTypeChanged)
				whereStr += "Documents." + "dataType" + "=" + DB.fixQuotes(_Documents.dataType) + " and ";
			if (Documents_dateApprovedChanged)
				whereStr += "Documents." + "dateApproved" + "=" + DB.fixQuotes((object)_Documents.dateApproved) + " and ";
			if (Documents_dateArchivedChanged)
				whereStr += "Documents." + "dateArchived" + "=" + DB.fixQuotes((object)_Documents.dateArchived) + " and ";
			if (Documents_dateCreatedChanged)
				whereStr += "Documents." + "dateCreated" + "=" + DB.fixQuotes((object)_Documents.dateCreated) + " and ";
			if (Documents_dateExpireChanged)
				whereStr += "Documents." + "dateExpire" + "=" + DB.fixQuotes((object)_Documents.dateExpire) + " and ";
			if (Documents_dateStateChangedChanged)
				whereStr += "Documents." + "dateStateChanged" + "=" + DB.fixQuotes((object)_Documents.dateStateChanged) + " and ";
			if (Documents_dateSubmitChanged)
				whereStr += "Documents." + "dateSubmit" + "=" + DB.fixQuotes((object)_Documents.dateSubmit) + " and ";
			if (Documents_deletedChanged)
				if (_Documents.deleted)
					whereStr += "Documents." + "deleted" + "=" + System.Convert.ToInt32(_Documents.deleted) + " and ";
				else
					whereStr += "(" + "Documents." + "deleted" + "=" + System.Convert.ToInt32(_Documents.deleted) + " or " + "Documents." + "deleted" + " is null) and ";
			if (Documents_documentIDChanged)
				whereStr += "Documents." + "documentID" + "=" + _Documents.documentID + " and ";
			if (Documents_effectiveDateChanged)
				whereStr += "Documents." + "effectiveDate" + "=" + DB.fixQuotes((object)_Documents.effectiveDate) + " and ";
			if (Documents_inactiveChanged)
				if (_Documents.inactive)
					whereStr += "Documents." + "inactive" + "=" + System.Convert.ToInt32(_Documents.inactive) + " and ";
				else
					whereStr += "(" + "Documents." + "inactive" + "=" + System.Convert.ToInt32(_Documents.inactive) + " or " + "Documents." + "inactive" + " is null) and ";
			if (Documents_internalProcessNumberChanged)
				whereStr += "Documents." + "internalProcessNumber" + "=" + _Documents.internalProcessNumber + " and ";
			if (Documents_isJTDeptSpecificChanged)
				if (_Documents.isJTDeptSpecific)
					whereStr += "Documents." + "isJTDeptSpecific" + "=" + System.Convert.ToInt32(_Documents.isJTDeptSpecific) + " and ";
				else
					whereStr += "(" + "Documents." + "isJTDeptSpecific" + "=" + System.Convert.ToInt32(_Documents.isJTDeptSpecific) + " or " + "Documents." + "isJTDeptSpecific" + " is null) and ";
			if (Documents_isTemplateChanged)
				if (_Documents.isTemplate)
					whereStr += "Documents." + "isTemplate" + "=" + System.Convert.ToInt32(_Documents.isTemplate) + " and ";
				else
					whereStr += "(" + "Documents." + "isTemplate" + "=" + System.Convert.ToInt32(_Documents.isTemplate) + " or " + "Documents." + "isTemplate" + " is null) and ";
			if (Documents_keywordsChanged)
				whereStr += "Documents." + "keywords" + "=" + DB.fixQuotes(_Documents.keywords) + " and ";
			if (Documents_ownerUserIDChanged)
				whereStr += "Documents." + "ownerUserID" + "=" + _Documents.ownerUserID + " and ";
			if (Documents_parentDocumentIDChanged)
				whereStr += "Documents." + "parentDocumentID" + "=" + _Documents.parentDocumentID + " and ";
			if (Documents_pDFUpdatedChanged)
				whereStr += "Documents." + "pDFUpdated" + "=" + DB.fixQuotes((object)_Documents.pDFUpdated) + " and ";
			if (Documents_readIntervalChanged)
				whereStr += "Documents." + "readInterval" + "=" + _Documents.readInterval + " and ";
			if (Documents_refNumIntChanged)
				whereStr += "Documents." + "refNumInt" + "=" + _Documents.refNumInt + " and ";
			if (Documents_refNumPostChanged)
				whereStr += "Documents." + "refNumPost" + "=" + DB.fixQuotes(_Documents.refNumPost) + " and ";
			if (Documents_refNumPreChanged)
				whereStr += "Documents." + "refNumPre" + "=" + DB.fixQuotes(_Documents.refNumPre) + " and ";
			if (Documents_reminderEmailSentChanged)
				whereStr += "Documents." + "reminderEmailSent" + "=" + DB.fixQuotes((object)_Documents.reminderEmailSent) + " and ";
			if (Documents_reviewIntervalChanged)
				whereStr += "Documents." + "reviewInterval" + "=" + _Documents.reviewInterval + " and ";
			if (Documents_statusChanged)
				whereStr += "Documents." + "status" + "=" + DB.fixQuotes(_Documents.status) + " and ";
			if (Documents_templateIDChanged)
				whereStr += "Documents." + "templateID" + "=" + _Documents.templateID + " and ";
			if (Documents_titleChanged)
				whereStr += "Documents." + "title" + "=" + DB.fixQuotes(_Documents.title) + " and ";
			if (Documents_updateWordChanged)
				if (_Documents.updateWord)
					whereStr += "Documents." + "updateWord" + "=" + System.Convert.ToInt32(_Documents.updateWord) + " and ";
				else
					whereStr += "(" + "Documents." + "updateWord" + "=" + System.Convert.ToInt32(_Documents.updateWord) + " or " + "Documents." + "updateWord" + " is null) and ";
			if (Documents_useFileForDataChanged)
				if (_Documents.useFileForData)
					whereStr += "Documents." + "useFileForData" + "=" + System.Convert.ToInt32(_Documents.useFileForData) + " and ";
				else
					whereStr += "(" + "Documents." + "useFileForData" + "=" + System.Convert.ToInt32(_Documents.useFileForData) + " or " + "Documents." + "useFileForData" + " is null) and ";
			if (Documents_versionChanged)
				whereStr += "Documents." + "version" + "=" + _Documents.version + " and ";
			if (Documents_versionChangeSummaryChanged)
				whereStr += "Documents." + "versionChangeSummary" + "=" + DB.fixQuotes(_Documents.versionChangeSummary) + " and ";
			if (Documents_viewTypeChanged)
				whereStr += "Documents." + "viewType" + "=" + DB.fixQuotes(_Documents.viewType) + " and ";
			// From here the same three patterns repeat for the Users table: bool with a null
			// fallback, quoted text and dates, and bare ints. Each is prefixed with "Users.", so
			// columns that exist in both tables, such as archived or deleted, stay unambiguous.
			if (Users_alwaysApproverChanged)
				if (_Users.alwaysApprover)
					whereStr += "Users." + "alwaysApprover" + "=" + System.Convert.ToInt32(_Users.alwaysApprover) + " and ";
				else
					whereStr += "(" + "Users." + "alwaysApprover" + "=" + System.Convert.ToInt32(_Users.alwaysApprover) + " or " + "Users." + "alwaysApprover" + " is null) and ";
			if (Users_alwaysReviewerChanged)
				if (_Users.alwaysReviewer)
					whereStr += "Users." + "alwaysReviewer" + "=" + System.Convert.ToInt32(_Users.alwaysReviewer) + " and ";
				else
					whereStr += "(" + "Users." + "alwaysReviewer" + "=" + System.Convert.ToInt32(_Users.alwaysReviewer) + " or " + "Users." + "alwaysReviewer" + " is null) and ";
			if (Users_archivedChanged)
				if (_Users.archived)
					whereStr += "Users." + "archived" + "=" + System.Convert.ToInt32(_Users.archived) + " and ";
				else
					whereStr += "(" + "Users." + "archived" + "=" + System.Convert.ToInt32(_Users.archived) + " or " + "Users." + "archived" + " is null) and ";
			if (Users_changePasswordAuthStringChanged)
				whereStr += "Users." + "changePasswordAuthString" + "=" + DB.fixQuotes(_Users.changePasswordAuthString) + " and ";
			if (Users_customUniqueIDChanged)
				whereStr += "Users." + "customUniqueID" + "=" + DB.fixQuotes(_Users.customUniqueID) + " and ";
			if (Users_dateFormatChanged)
				whereStr += "Users." + "dateFormat" + "=" + DB.fixQuotes(_Users.dateFormat) + " and ";
			if (Users_dateImportedChanged)
				whereStr += "Users." + "dateImported" + "=" + DB.fixQuotes((object)_Users.dateImported) + " and ";
			if (Users_defaultFilterChanged)
				whereStr += "Users." + "defaultFilter" + "=" + DB.fixQuotes(_Users.defaultFilter) + " and ";
			if (Users_defaultSortChanged)
				whereStr += "Users." + "defaultSort" + "=" + DB.fixQuotes(_Users.defaultSort) + " and ";
			if (Users_deletedChanged)
				if (_Users.deleted)
					whereStr += "Users." + "deleted" + "=" + System.Convert.ToInt32(_Users.deleted) + " and ";
				else
					whereStr += "(" + "Users." + "deleted" + "=" + System.Convert.ToInt32(_Users.deleted) + " or " + "Users." + "deleted" + " is null) and ";
			if (Users_emailChanged)
				whereStr += "Users." + "email" + "=" + DB.fixQuotes(_Users.email) + " and ";
			if (Users_failedLoginCtChanged)
				whereStr += "Users." + "failedLoginCt" + "=" + _Users.failedLoginCt + " and ";
			if (Users_failedLoginDateTimeChanged)
				whereStr += "Users." + "failedLoginDateTime" + "=" + DB.fixQuotes((object)_Users.failedLoginDateTime) + " and ";
			if (Users_firstNameChanged)
				whereStr += "Users." + "firstName" + "=" + DB.fixQuotes(_Users.firstName) + " and ";
			if (Users_inactiveChanged)
				if (_Users.inactive)
					whereStr += "Users." + "inactive" + "=" + System.Convert.ToInt32(_Users.inactive) + " and ";
				else
					whereStr += "(" + "Users." + "inactive" + "=" + System.Convert.ToInt32(_Users.inactive) + " or " + "Users." + "inactive" + " is null) and ";
			if (Users_isApproverChanged)
				if (_Users.isApprover)
					whereStr += "Users." + "isApprover" + "=" + System.Convert.ToInt32(_Users.isApprover) + " and ";
				else
					whereStr += "(" + "Users." + "isApprover" + "=" + System.Convert.ToInt32(_Users.isApprover) + " or " + "Users." + "isApprover" + " is null) and ";
			if (Users_isDocumentOwnerChanged)
				if (_Users.isDocumentOwner)
					whereStr += "Users." + "isDocumentOwner" + "=" + System.Convert.ToInt32(_Users.isDocumentOwner) + " and ";
				else
					whereStr += "(" + "Users." + "isDocumentOwner" + "=" + System.Convert.ToInt32(_Users.isDocumentOwner) + " or " + "Users." + "isDocumentOwner" + " is null) and ";
			if (Users_isLoggedInChanged)
				if (_Users.isLoggedIn)
					whereStr += "Users." + "isLoggedIn" + "=" + System.Convert.ToInt32(_Users.isLoggedIn) + " and ";
				else
					whereStr += "(" + "Users." + "isLoggedIn" + "=" + System.Convert.ToInt32(_Users.isLoggedIn) + " or " + "Users." + "isLoggedIn" + " is null) and ";
			if (Users_isReviewerChanged)
				if (_Users.isReviewer)
					whereStr += "Users." + "isReviewer" + "=" + System.Convert.ToInt32(_Users.isReviewer) + " and ";
				else
					whereStr += "(" + "Users." + "isReviewer" + "=" + System.Convert.ToInt32(_Users.isReviewer) + " or " + "Users." + "isReviewer" + " is null) and ";
			if (Users_languageCodeChanged)
				whereStr += "Users." + "languageCode" + "=" + DB.fixQuotes(_Users.languageCode) + " and ";
			if (Users_lastNameChanged)
				whereStr += "Users." + "lastName" + "=" + DB.fixQuotes(_Users.lastName) + " and ";
			if (Users_lastPasswordUpdatedChanged)
				whereStr += "Users." + "lastPasswordUpdated" + "=" + DB.fixQuotes((object)_Users.lastPasswordUpdated) + " and ";
			if (Users_lockoutChanged)
				if (_Users.lockout)
					whereStr += "Users." + "lockout" + "=" + System.Convert.ToInt32(_Users.lockout) + " and ";
				else
					whereStr += "(" + "Users." + "lockout" + "=" + System.Convert.ToInt32(_Users.lockout) + " or " + "Users." + "lockout" + " is null) and ";
			if (Users_loggedInSessionIDChanged)
				whereStr += "Users." + "loggedInSessionID" + "=" + DB.fixQuotes(_Users.loggedInSessionID) + " and ";
			if (Users_loginDateTimeChanged)
				whereStr += "Users." + "loginDateTime" + "=" + DB.fixQuotes((object)_Users.loginDateTime) + " and ";
			if (Users_manualInputChanged)
				if (_Users.manualInput)
					whereStr += "Users." + "manualInput" + "=" + System.Convert.ToInt32(_Users.manualInput) + " and ";
				else
					whereStr += "(" + "Users." + "manualInput" + "=" + System.Convert.ToInt32(_Users.manualInput) + " or " + "Users." + "manualInput" + " is null) and ";
			if (Users_middleNameChanged)
				whereStr += "Users." + "middleName" + "=" + DB.fixQuotes(_Users.middleName) + " and ";
			if (Users_pageAccessDateTimeChanged)
				whereStr += "Users." + "pageAccessDateTime" + "=" + DB.fixQuotes((object)_Users.pageAccessDateTime) + " and ";
			if (Users_passwordChanged)
				whereStr += "Users." + "password" + "=" + DB.fixQuotes(_Users.password) + " and ";
			if (Users_reminderEmailSentChanged)
				whereStr += "Users." + "reminderEmailSent" + "=" + DB.fixQuotes((object)_Users.reminderEmailSent) + " and ";
			if (Users_timeFormatChanged)
				whereStr += "Users." + "timeFormat" + "=" + DB.fixQuotes(_Users.timeFormat) + " and ";
			if (Users_timeZoneChanged)
				whereStr += "Users." + "timeZone" + "=" + DB.fixQuotes(_Users.timeZone) + " and ";
			if (Users_titleChangedChanged)
				if (_Users.titleChanged)
					whereStr += "Users." + "titleChanged" + "=" + System.Convert.ToInt32(_Users.titleChanged) + " and ";
				else
					whereStr += "(" + "Users." + "titleChanged" + "=" + System.Convert.ToInt32(_Users.titleChanged) + " or " + "Users." + "titleChanged" + " is null) and ";
			// If both this and Documents_createdByUserID are flagged with different numbers, no
			// row can match. For example, 5 and 6 fail the join's equality, so no row is returned
			// and the entities stay unchanged.
			if (Users_userIDChanged)
				whereStr += "Users." + "userID" + "=" + _Users.userID + " and ";
			if (Users_usernameChanged)
				whereStr += "Users." + "username" + "=" + DB.fixQuotes(_Users.username) + " and ";

			// Every appended condition ends in " and ", so any non-empty whereStr is longer than 4
			// characters. Substring drops the last four characters, "and ", and leaves a trailing
			// space: "Users.userID=3 and " becomes "Users.userID=3 ", and then " where " is put in
			// front. With no flags set, whereStr stays empty and no where clause is added.
			if (whereStr.Length > 4)
				whereStr = " where " + whereStr.Substring(0, whereStr.Length - 4);
			// The order-by text is appended as given, after the where clause if there is one. It
			// must be a valid SQL ordering that the query accepts, for example
			// "Documents.dateCreated desc".
			if (!string.IsNullOrEmpty(orderByField))
				whereStr += " order by " + orderByField;
			
			
			// The select lists every wrapped column of both tables under an alias of the form
			// Table_column, and these aliases are exactly the names read back below. Renaming an
			// alias here without changing the matching Rows[0] lookup makes that lookup throw at
			// runtime. whereStr enters through string.Format's {0} as an argument, so braces
			// inside filter values do not disturb the formatting.
			string cmdText = string.Format(@"select Documents.archived as Documents_archived,Documents.checkedOutDateTime as Documents_checkedOutDateTime,Documents.checkedOutType as Documents_checkedOutType,Documents.checkedOutUserID as Documents_checkedOutUserID,Documents.createdByUserID as Documents_createdByUserID,Documents.currentProcessLevel as Documents_currentProcessLevel,Documents.dataFilename as Documents_dataFilename,Documents.dataFilenameExt as Documents_dataFilenameExt,Documents.dataIsPopulated as Documents_dataIsPopulated,Documents.dataLength as Documents_dataLength,Documents.dataText as Documents_dataText,Documents.dataType as Documents_dataType,Documents.dateApproved as Documents_dateApproved,Documents.dateArchived as Documents_dateArchived,Documents.dateCreated as Documents_dateCreated,Documents.dateExpire as Documents_dateExpire,Documents.dateStateChanged as Documents_dateStateChanged,Documents.dateSubmit as Documents_dateSubmit,Documents.deleted as Documents_deleted,Documents.documentID as Documents_documentID,Documents.effectiveDate as Documents_effectiveDate,Documents.inactive as Documents_inactive,Documents.internalProcessNumber as Documents_internalProcessNumber,Documents.isJTDeptSpecific as Documents_isJTDeptSpecific,Documents.isTemplate as Documents_isTemplate,Documents.keywords as Documents_keywords,Documents.ownerUserID as Documents_ownerUserID,Documents.parentDocumentID as Documents_parentDocumentID,Documents.pDFUpdated as Documents_pDFUpdated,Documents.readInterval as Documents_readInterval,Documents.refNumInt as Documents_refNumInt,Documents.refNumPost as Documents_refNumPost,Documents.refNumPre as Documents_refNumPre,Documents.reminderEmailSent as Documents_reminderEmailSent,Documents.reviewInterval as Documents_reviewInterval,Documents.status as Documents_status,Documents.templateID as Documents_templateID,Documents.title as Documents_title,Documents.updateWord as Documents_updateWord,Documents.useFileForData as Documents_useFileForData,Documents.version as Documents_version,Documents.versionChangeSummary as Documents_versionChangeSummary,Documents.viewType as Documents_viewType,Users.alwaysApprover as Users_alwaysApprover,Users.alwaysReviewer as Users_alwaysReviewer,Users.archived as Users_archived,Users.changePasswordAuthString as Users_changePasswordAuthString,Users.customUniqueID as Users_customUniqueID,Users.dateFormat as Users_dateFormat,Users.dateImported as Users_dateImported,Users.defaultFilter as Users_defaultFilter,Users.defaultSort as Users_defaultSort,Users.deleted as Users_deleted,Users.email as Users_email,Users.failedLoginCt as Users_failedLoginCt,Users.failedLoginDateTime as Users_failedLoginDateTime,Users.firstName as Users_firstName,Users.inactive as Users_inactive,Users.isApprover as Users_isApprover,Users.isDocumentOwner as Users_isDocumentOwner,Users.isLoggedIn as Users_isLoggedIn,Users.isReviewer as Users_isReviewer,Users.languageCode as Users_languageCode,Users.lastName as Users_lastName,Users.lastPasswordUpdated as Users_lastPasswordUpdated,Users.lockout as Users_lockout,Users.loggedInSessionID as Users_loggedInSessionID,Users.loginDateTime as Users_loginDateTime,Users.manualInput as Users_manualInput,Users.middleName as Users_middleName,Users.pageAccessDateTime as Users_pageAccessDateTime,Users.password as Users_password,Users.reminderEmailSent as Users_reminderEmailSent,Users.timeFormat as Users_timeFormat,Users.timeZone as Users_timeZone,Users.titleChanged as Users_titleChanged,Users.userID as Users_userID,Users.username as Users_username from Documents inner join Users on Documents.CreatedByUserID = Users.UserID {0}", whereStr);

			// The result is read from a table named "ds" inside the returned DataSet, so this code
			// depends on DB.getDataSet giving its table that name.
			System.Data.DataSet ds = DB.getDataSet(cmdText);
			// Only Rows[0] is used, and any further matching rows are ignored. A zero-row result
			// skips the whole block, leaving every field as it was.
			if (ds.Tables["ds"].Rows.Count > 0)
			{
				// Each column is copied only when it is not DBNull. A null in the database leaves
				// the entity's previous value in place, whether that is the filter value the
				// caller set or what an earlier loadData stored. For example, a false bool filter
				// that matched a null column leaves that field at false.
				if (ds.Tables["ds"].Rows[0]["Documents_archived"] != System.DBNull.Value)
					_Documents.archived = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_archived"], "bool");
				// Dates go through assignVar's "DateTime?" branch and come back as a boxed
				// DateTime or null, both of which the (DateTime?) cast accepts.
				if (ds.Tables["ds"].Rows[0]["Documents_checkedOutDateTime"] != System.DBNull.Value)
					_Documents.checkedOutDateTime = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Documents_checkedOutDateTime"], "DateTime?");
				if (ds.Tables["ds"].Rows[0]["Documents_checkedOutType"] != System.DBNull.Value)
					_Documents.checkedOutType = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_checkedOutType"], "string");
				// Ints use assignVar's default branch, so the (int) cast unboxes the raw cell and
				// needs it to hold an Int32.
				if (ds.Tables["ds"].Rows[0]["Documents_checkedOutUserID"] != System.DBNull.Value)
					_Documents.checkedOutUserID = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_checkedOutUserID"], "int");
				if (ds.Tables["ds"].Rows[0]["Documents_createdByUserID"] != System.DBNull.Value)
					_Documents.createdByUserID = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_createdByUserID"], "int");
				if (ds.Tables["ds"].Rows[0]["Documents_currentProcessLevel"] != System.DBNull.Value)
					_Documents.currentProcessLevel = (int)assignVar(ds.Tables["ds"].Rows[0]["Documents_currentProcessLevel"], "int");
				// Strings also use the default branch and the (string) cast. An empty string is
				// stored as is, and only DBNull is skipped.
				if (ds.Tables["ds"].Rows[0]["Documents_dataFilename"] != System.DBNull.Value)
					_Documents.dataFilename = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataFilename"], "string");
				if (ds.Tables["ds"].Rows[0]["Documents_dataFilenameExt"] != System.DBNull.Value)
					_Documents.dataFilenameExt = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataFilenameExt"], "string");
				if (ds.Tables["ds"].Rows[0]["Documents_dataIsPopulated"] != System.DBNull.Value)
					_Documents.dataIsPopulated = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_dataIsPopulated"], "bool");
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
				// Whether the cell arrives as a boxed bool or as a number, assignVar's text test
				// maps it: True or 1 becomes true, and anything else becomes false.
				if (ds.Tables["ds"].Rows[0]["Documents_deleted"] != System.DBNull.Value)
					_Documents.deleted = (bool)assignVar(ds.Tables["ds"].Rows[0]["Documents_deleted"], "bool");
				// documentID is read like any other column. After a load with loose or no filters,
				// this field shows which document was actually taken as the first row.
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
				if (ds.Tables["ds"].Rows[0]["Documents_viewType"] != System.DBNull.Value)
					_Documents.viewType = (string)assignVar(ds.Tables["ds"].Rows[0]["Documents_viewType"], "string");
				// Users columns are read the same way. Because of the join, these are the values
				// of the user matched to the first document row through its creator id.
				if (ds.Tables["ds"].Rows[0]["Users_alwaysApprover"] != System.DBNull.Value)
					_Users.alwaysApprover = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_alwaysApprover"], "bool");
				if (ds.Tables["ds"].Rows[0]["Users_alwaysReviewer"] != System.DBNull.Value)
					_Users.alwaysReviewer = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_alwaysReviewer"], "bool");
				if (ds.Tables["ds"].Rows[0]["Users_archived"] != System.DBNull.Value)
					_Users.archived = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_archived"], "bool");
				if (ds.Tables["ds"].Rows[0]["Users_changePasswordAuthString"] != System.DBNull.Value)
					_Users.changePasswordAuthString = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_changePasswordAuthString"], "string");
				if (ds.Tables["ds"].Rows[0]["Users_customUniqueID"] != System.DBNull.Value)
					_Users.customUniqueID = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_customUniqueID"], "string");
				if (ds.Tables["ds"].Rows[0]["Users_dateFormat"] != System.DBNull.Value)
					_Users.dateFormat = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_dateFormat"], "string");
				if (ds.Tables["ds"].Rows[0]["Users_dateImported"] != System.DBNull.Value)
					_Users.dateImported = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Users_dateImported"], "DateTime?");
				if (ds.Tables["ds"].Rows[0]["Users_defaultFilter"] != System.DBNull.Value)
					_Users.defaultFilter = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_defaultFilter"], "string");
				if (ds.Tables["ds"].Rows[0]["Users_defaultSort"] != System.DBNull.Value)
					_Users.defaultSort = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_defaultSort"], "string");
				if (ds.Tables["ds"].Rows[0]["Users_deleted"] != System.DBNull.Value)
					_Users.deleted = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_deleted"], "bool");
				if (ds.Tables["ds"].Rows[0]["Users_email"] != System.DBNull.Value)
					_Users.email = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_email"], "string");
				if (ds.Tables["ds"].Rows[0]["Users_failedLoginCt"] != System.DBNull.Value)
					_Users.failedLoginCt = (int)assignVar(ds.Tables["ds"].Rows[0]["Users_failedLoginCt"], "int");
				if (ds.Tables["ds"].Rows[0]["Users_failedLoginDateTime"] != System.DBNull.Value)
					_Users.failedLoginDateTime = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Users_failedLoginDateTime"], "DateTime?");
				if (ds.Tables["ds"].Rows[0]["Users_firstName"] != System.DBNull.Value)
					_Users.firstName = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_firstName"], "string");
				if (ds.Tables["ds"].Rows[0]["Users_inactive"] != System.DBNull.Value)
					_Users.inactive = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_inactive"], "bool");
				if (ds.Tables["ds"].Rows[0]["Users_isApprover"] != System.DBNull.Value)
					_Users.isApprover = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_isApprover"], "bool");
				if (ds.Tables["ds"].Rows[0]["Users_isDocumentOwner"] != System.DBNull.Value)
					_Users.isDocumentOwner = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_isDocumentOwner"], "bool");
				if (ds.Tables["ds"].Rows[0]["Users_isLoggedIn"] != System.DBNull.Value)
					_Users.isLoggedIn = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_isLoggedIn"], "bool");
				if (ds.Tables["ds"].Rows[0]["Users_isReviewer"] != System.DBNull.Value)
					_Users.isReviewer = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_isReviewer"], "bool");
				if (ds.Tables["ds"].Rows[0]["Users_languageCode"] != System.DBNull.Value)
					_Users.languageCode = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_languageCode"], "string");
				if (ds.Tables["ds"].Rows[0]["Users_lastName"] != System.DBNull.Value)
					_Users.lastName = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_lastName"], "string");
				if (ds.Tables["ds"].Rows[0]["Users_lastPasswordUpdated"] != System.DBNull.Value)
					_Users.lastPasswordUpdated = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Users_lastPasswordUpdated"], "DateTime?");
				if (ds.Tables["ds"].Rows[0]["Users_lockout"] != System.DBNull.Value)
					_Users.lockout = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_lockout"], "bool");
				if (ds.Tables["ds"].Rows[0]["Users_loggedInSessionID"] != System.DBNull.Value)
					_Users.loggedInSessionID = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_loggedInSessionID"], "string");
				if (ds.Tables["ds"].Rows[0]["Users_loginDateTime"] != System.DBNull.Value)
					_Users.loginDateTime = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Users_loginDateTime"], "DateTime?");
				if (ds.Tables["ds"].Rows[0]["Users_manualInput"] != System.DBNull.Value)
					_Users.manualInput = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_manualInput"], "bool");
				if (ds.Tables["ds"].Rows[0]["Users_middleName"] != System.DBNull.Value)
					_Users.middleName = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_middleName"], "string");
				if (ds.Tables["ds"].Rows[0]["Users_pageAccessDateTime"] != System.DBNull.Value)
					_Users.pageAccessDateTime = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Users_pageAccessDateTime"], "DateTime?");
				if (ds.Tables["ds"].Rows[0]["Users_password"] != System.DBNull.Value)
					_Users.password = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_password"], "string");
				if (ds.Tables["ds"].Rows[0]["Users_reminderEmailSent"] != System.DBNull.Value)
					_Users.reminderEmailSent = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["Users_reminderEmailSent"], "DateTime?");
				if (ds.Tables["ds"].Rows[0]["Users_timeFormat"] != System.DBNull.Value)
					_Users.timeFormat = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_timeFormat"], "string");
				if (ds.Tables["ds"].Rows[0]["Users_timeZone"] != System.DBNull.Value)
					_Users.timeZone = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_timeZone"], "string");
				if (ds.Tables["ds"].Rows[0]["Users_titleChanged"] != System.DBNull.Value)
					_Users.titleChanged = (bool)assignVar(ds.Tables["ds"].Rows[0]["Users_titleChanged"], "bool");
				if (ds.Tables["ds"].Rows[0]["Users_userID"] != System.DBNull.Value)
					_Users.userID = (int)assignVar(ds.Tables["ds"].Rows[0]["Users_userID"], "int");
				// After this last column, the entities hold the first row's values wherever that
				// row had non-null data. The change flags stay set, so the next loadData filters
				// again on the same columns, now using the loaded values.
				if (ds.Tables["ds"].Rows[0]["Users_username"] != System.DBNull.Value)
					_Users.username = (string)assignVar(ds.Tables["ds"].Rows[0]["Users_username"], "string");
			}
		}

		/// <summary>
		/// Returns the same UsersEntity this object keeps, so later loadData calls change what the
		/// caller holds. Edits made through it show up in these properties but set no filter flag.
		/// </summary>
		public UsersEntity getUsersObject()
		{
			return _Users;
		}

		/// <summary>
		/// Returns the same DocumentsEntity this object keeps, with the same sharing as
		/// getUsersObject. Fields changed through it are read by the properties and by loadData's
		/// where clause only if the matching property setter was also used.
		/// </summary>
		public DocumentsEntity getDocumentsObject()
		{
			return _Documents;
		}
	}
}
