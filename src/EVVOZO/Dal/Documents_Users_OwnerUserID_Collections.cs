/*
 * Queries documents joined with the user who owns them and turns each result row into a
 * Documents_Users_OwnerUserID object. A caller first sets any of the Documents_ or Users_
 * properties to build a filter: each setter stores the value in the held Documents or Users
 * instance and raises a matching flag. loadData then turns every flagged property into an equality
 * condition, joins them with AND into a WHERE clause, optionally adds an ORDER BY, and runs the
 * query through DB.getDataSet. Each returned row is copied column by column, through assignVar,
 * into a new row object that is appended to an ArrayList handed back by getArrayList. Flags and
 * the list last for the object's lifetime, so repeated loads reuse the same filter and add to the
 * same list.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace EVVOZO.Dal
{
	/// <summary>
	/// Auto gen class for Documents Object..------- (joined with Users on OwnerUserID)
	/// </summary>
	public class Documents_Users_OwnerUserID_Collections
	{
		/// <summary>
		/// One flag per filterable column, named after its property with Changed appended. Each
		/// flag starts false and only that property's setter sets it to true. loadData adds a
		/// condition for exactly the columns whose flag is true, and nothing in this class sets a
		/// flag back to false. So once a property is assigned, it stays part of every later load on
		/// the same instance, even if it was assigned a default value such as 0, false or null.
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
		/// <summary>
		/// The documentID flag is the usual way to narrow a load to a single document, because its
		/// condition compares the key directly with no quoting.
		/// </summary>
		private bool Documents_documentIDChanged;
		private bool Documents_effectiveDateChanged;
		private bool Documents_inactiveChanged;
		private bool Documents_internalProcessNumberChanged;
		private bool Documents_isJTDeptSpecificChanged;
		private bool Documents_isTemplateChanged;
		private bool Documents_keywordsChanged;
		/// <summary>
		/// The ownerUserID flag filters on the same column the join uses. Raising it and the
		/// Users_userID flag together tests one value twice.
		/// </summary>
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
		/// <summary>
		/// This flag belongs to the Users column titleChanged. Like every other flag here, its name
		/// is the column name with Changed appended, which is why the word appears twice.
		/// </summary>
		private bool Users_titleChangedChanged;
		private bool Users_userIDChanged;
		private bool Users_usernameChanged;
		
		/// <summary>
		/// Holds the filter values for the Documents columns. The Documents_ properties read and
		/// write its members directly, and loadData reads those members back when building
		/// conditions. This object is therefore the only place the Documents half of the filter is
		/// stored, and the flags decide which of its members count.
		/// </summary>
		private Documents _Documents;
		/// <summary>
		/// Holds the filter values for the Users columns. It works the same way as _Documents: the
		/// Users_ properties write here, and loadData reads from here, but only for the columns
		/// whose Users_ flag is raised.
		/// </summary>
		private Users _Users;
		
		/// <summary>
		/// Every Documents_ and Users_ property has this shape: the setter writes through to the
		/// held object and raises its flag, and the getter only reads the held object. Assigning a
		/// property therefore both records the value and adds that column to the filter, while
		/// reading never changes the filter. These properties do not expose loaded rows; results
		/// come from getArrayList.
		/// </summary>
		public bool Documents_archived
		{
			set{_Documents.archived = value; Documents_archivedChanged = true;}
			get{ return _Documents.archived;}
		}
		/// <summary>
		/// For a DateTime? column, assigning null still raises the flag, so the column enters the
		/// filter. What the condition then compares against is whatever DB.fixQuotes returns for
		/// that value. To leave a date column out of the filter, never assign it.
		/// </summary>
		public DateTime? Documents_checkedOutDateTime
		{
			set{_Documents.checkedOutDateTime = value; Documents_checkedOutDateTimeChanged = true;}
			get{ return _Documents.checkedOutDateTime;}
		}
		/// <summary>
		/// String values pass through DB.fixQuotes before they are placed into the condition text.
		/// Assigning any string, including an empty one, raises the flag; only never assigning the
		/// property leaves the column unfiltered.
		/// </summary>
		public string Documents_checkedOutType
		{
			set{_Documents.checkedOutType = value; Documents_checkedOutTypeChanged = true;}
			get{ return _Documents.checkedOutType;}
		}
		/// <summary>
		/// Integer properties go into the condition as the bare number, formatted by string.Format.
		/// For example, setting 42 adds Documents.checkedOutUserID=42 with no quoting. Any int,
		/// including 0 or a negative value, is used exactly as given once the setter runs.
		/// </summary>
		public int Documents_checkedOutUserID
		{
			set{_Documents.checkedOutUserID = value; Documents_checkedOutUserIDChanged = true;}
			get{ return _Documents.checkedOutUserID;}
		}
		public int Documents_createdByUserID
		{
			set{_Documents.createdByUserID = value; Documents_createdByUserIDChanged = true;}
			get{ return _Documents.createdByUserID;}
		}
		public int Documents_currentProcessLevel
		{
			set{_Documents.currentProcessLevel = value; Documents_currentProcessLevelChanged = true;}
			get{ return _Documents.currentProcessLevel;}
		}
		public string Documents_dataFilename
		{
			set{_Documents.dataFilename = value; Documents_dataFilenameChanged = true;}
			get{ return _Documents.dataFilename;}
		}
		public string Documents_dataFilenameExt
		{
			set{_Documents.dataFilenameExt = value; Documents_dataFilenameExtChanged = true;}
			get{ return _Documents.dataFilenameExt;}
		}
		public bool Documents_dataIsPopulated
		{
			set{_Documents.dataIsPopulated = value; Documents_dataIsPopulatedChanged = true;}
			get{ return _Documents.dataIsPopulated;}
		}
		/// <summary>
		/// This column is typed string here. The filter therefore quotes it through DB.fixQuotes,
		/// and the row reader casts it to string. The database must return it as text, or that cast
		/// throws InvalidCastException.
		/// </summary>
		public string Documents_dataLength
		{
			set{_Documents.dataLength = value; Documents_dataLengthChanged = true;}
			get{ return _Documents.dataLength;}
		}
		public string Documents_dataText
		{
			set{_Documents.dataText = value; Documents_dataTextChanged = true;}
			get{ return _Documents.dataText;}
		}
		public string Documents_dataType
		{
			set{_Documents.dataType = value; Documents_dataTypeChanged = true;}
			get{ return _Documents.dataType;}
		}
		public DateTime? Documents_dateApproved
		{
			set{_Documents.dateApproved = value; Documents_dateApprovedChanged = true;}
			get{ return _Documents.dateApproved;}
		}
		public DateTime? Documents_dateArchived
		{
			set{_Documents.dateArchived = value; Documents_dateArchivedChanged = true;}
			get{ return _Documents.dateArchived;}
		}
		public DateTime? Documents_dateCreated
		{
			set{_Documents.dateCreated = value; Documents_dateCreatedChanged = true;}
			get{ return _Documents.dateCreated;}
		}
		public DateTime? Documents_dateExpire
		{
			set{_Documents.dateExpire = value; Documents_dateExpireChanged = true;}
			get{ return _Documents.dateExpire;}
		}
		public DateTime? Documents_dateStateChanged
		{
			set{_Documents.dateStateChanged = value; Documents_dateStateChangedChanged = true;}
			get{ return _Documents.dateStateChanged;}
		}
		public DateTime? Documents_dateSubmit
		{
			set{_Documents.dateSubmit = value; Documents_dateSubmitChanged = true;}
			get{ return _Documents.dateSubmit;}
		}
		public bool Documents_deleted
		{
			set{_Documents.deleted = value; Documents_deletedChanged = true;}
			get{ return _Documents.deleted;}
		}
		/// <summary>
		/// Setting a document ID makes loadData fetch that document and its owner. For example, 15
		/// adds Documents.documentID=15. Because all conditions are joined with AND, any other
		/// raised flag can only narrow the result further, possibly to nothing.
		/// </summary>
		public int Documents_documentID
		{
			set{_Documents.documentID = value; Documents_documentIDChanged = true;}
			get{ return _Documents.documentID;}
		}
		public DateTime? Documents_effectiveDate
		{
			set{_Documents.effectiveDate = value; Documents_effectiveDateChanged = true;}
			get{ return _Documents.effectiveDate;}
		}
		public bool Documents_inactive
		{
			set{_Documents.inactive = value; Documents_inactiveChanged = true;}
			get{ return _Documents.inactive;}
		}
		public int Documents_internalProcessNumber
		{
			set{_Documents.internalProcessNumber = value; Documents_internalProcessNumberChanged = true;}
			get{ return _Documents.internalProcessNumber;}
		}
		public bool Documents_isJTDeptSpecific
		{
			set{_Documents.isJTDeptSpecific = value; Documents_isJTDeptSpecificChanged = true;}
			get{ return _Documents.isJTDeptSpecific;}
		}
		public bool Documents_isTemplate
		{
			set{_Documents.isTemplate = value; Documents_isTemplateChanged = true;}
			get{ return _Documents.isTemplate;}
		}
		public string Documents_keywords
		{
			set{_Documents.keywords = value; Documents_keywordsChanged = true;}
			get{ return _Documents.keywords;}
		}
		/// <summary>
		/// Every joined row has this column equal to Users.UserID. Filtering here therefore
		/// restricts the same pairing as Users_userID, and giving the two different numbers yields
		/// no rows.
		/// </summary>
		public int Documents_ownerUserID
		{
			set{_Documents.ownerUserID = value; Documents_ownerUserIDChanged = true;}
			get{ return _Documents.ownerUserID;}
		}
		public int Documents_parentDocumentID
		{
			set{_Documents.parentDocumentID = value; Documents_parentDocumentIDChanged = true;}
			get{ return _Documents.parentDocumentID;}
		}
		public DateTime? Documents_pDFUpdated
		{
			set{_Documents.pDFUpdated = value; Documents_pDFUpdatedChanged = true;}
			get{ return _Documents.pDFUpdated;}
		}
		public int Documents_readInterval
		{
			set{_Documents.readInterval = value; Documents_readIntervalChanged = true;}
			get{ return _Documents.readInterval;}
		}
		public int Documents_refNumInt
		{
			set{_Documents.refNumInt = value; Documents_refNumIntChanged = true;}
			get{ return _Documents.refNumInt;}
		}
		public string Documents_refNumPost
		{
			set{_Documents.refNumPost = value; Documents_refNumPostChanged = true;}
			get{ return _Documents.refNumPost;}
		}
		public string Documents_refNumPre
		{
			set{_Documents.refNumPre = value; Documents_refNumPreChanged = true;}
			get{ return _Documents.refNumPre;}
		}
		public DateTime? Documents_reminderEmailSent
		{
			set{_Documents.reminderEmailSent = value; Documents_reminderEmailSentChanged = true;}
			get{ return _Documents.reminderEmailSent;}
		}
		public int Documents_reviewInterval
		{
			set{_Documents.reviewInterval = value; Documents_reviewIntervalChanged = true;}
			get{ return _Documents.reviewInterval;}
		}
		public string Documents_status
		{
			set{_Documents.status = value; Documents_statusChanged = true;}
			get{ return _Documents.status;}
		}
		public int Documents_templateID
		{
			set{_Documents.templateID = value; Documents_templateIDChanged = true;}
			get{ return _Documents.templateID;}
		}
		public string Documents_title
		{
			set{_Documents.title = value; Documents_titleChanged = true;}
			get{ return _Documents.title;}
		}
		public bool Documents_updateWord
		{
			set{_Documents.updateWord = value; Documents_updateWordChanged = true;}
			get{ return _Documents.updateWord;}
		}
		public bool Documents_useFileForData
		{
			set{_Documents.useFileForData = value; Documents_useFileForDataChanged = true;}
			get{ return _Documents.useFileForData;}
		}
		public int Documents_version
		{
			set{_Documents.version = value; Documents_versionChanged = true;}
			get{ return _Documents.version;}
		}
		public string Documents_versionChangeSummary
		{
			set{_Documents.versionChangeSummary = value; Documents_versionChangeSummaryChanged = true;}
			get{ return _Documents.versionChangeSummary;}
		}
		public string Documents_viewType
		{
			set{_Documents.viewType = value; Documents_viewTypeChanged = true;}
			get{ return _Documents.viewType;}
		}
		/// <summary>
		/// The Users_ properties mirror the Documents_ ones but write to the held Users object.
		/// Their conditions are prefixed with Users. and test the owner that the inner join
		/// attaches to each document.
		/// </summary>
		public bool Users_alwaysApprover
		{
			set{_Users.alwaysApprover = value; Users_alwaysApproverChanged = true;}
			get{ return _Users.alwaysApprover;}
		}
		public bool Users_alwaysReviewer
		{
			set{_Users.alwaysReviewer = value; Users_alwaysReviewerChanged = true;}
			get{ return _Users.alwaysReviewer;}
		}
		public bool Users_archived
		{
			set{_Users.archived = value; Users_archivedChanged = true;}
			get{ return _Users.archived;}
		}
		public string Users_changePasswordAuthString
		{
			set{_Users.changePasswordAuthString = value; Users_changePasswordAuthStringChanged = true;}
			get{ return _Users.changePasswordAuthString;}
		}
		public string Users_customUniqueID
		{
			set{_Users.customUniqueID = value; Users_customUniqueIDChanged = true;}
			get{ return _Users.customUniqueID;}
		}
		public string Users_dateFormat
		{
			set{_Users.dateFormat = value; Users_dateFormatChanged = true;}
			get{ return _Users.dateFormat;}
		}
		public DateTime? Users_dateImported
		{
			set{_Users.dateImported = value; Users_dateImportedChanged = true;}
			get{ return _Users.dateImported;}
		}
		public string Users_defaultFilter
		{
			set{_Users.defaultFilter = value; Users_defaultFilterChanged = true;}
			get{ return _Users.defaultFilter;}
		}
		public string Users_defaultSort
		{
			set{_Users.defaultSort = value; Users_defaultSortChanged = true;}
			get{ return _Users.defaultSort;}
		}
		public bool Users_deleted
		{
			set{_Users.deleted = value; Users_deletedChanged = true;}
			get{ return _Users.deleted;}
		}
		public string Users_email
		{
			set{_Users.email = value; Users_emailChanged = true;}
			get{ return _Users.email;}
		}
		public int Users_failedLoginCt
		{
			set{_Users.failedLoginCt = value; Users_failedLoginCtChanged = true;}
			get{ return _Users.failedLoginCt;}
		}
		public DateTime? Users_failedLoginDateTime
		{
			set{_Users.failedLoginDateTime = value; Users_failedLoginDateTimeChanged = true;}
			get{ return _Users.failedLoginDateTime;}
		}
		public string Users_firstName
		{
			set{_Users.firstName = value; Users_firstNameChanged = true;}
			get{ return _Users.firstName;}
		}
		public bool Users_inactive
		{
			set{_Users.inactive = value; Users_inactiveChanged = true;}
			get{ return _Users.inactive;}
		}
		public bool Users_isApprover
		{
			set{_Users.isApprover = value; Users_isApproverChanged = true;}
			get{ return _Users.isApprover;}
		}
		public bool Users_isDocumentOwner
		{
			set{_Users.isDocumentOwner = value; Users_isDocumentOwnerChanged = true;}
			get{ return _Users.isDocumentOwner;}
		}
		public bool Users_isLoggedIn
		{
			set{_Users.isLoggedIn = value; Users_isLoggedInChanged = true;}
			get{ return _Users.isLoggedIn;}
		}
		public bool Users_isReviewer
		{
			set{_Users.isReviewer = value; Users_isReviewerChanged = true;}
			get{ return _Users.isReviewer;}
		}
		public string Users_languageCode
		{
			set{_Users.languageCode = value; Users_languageCodeChanged = true;}
			get{ return _Users.languageCode;}
		}
		public string Users_lastName
		{
			set{_Users.lastName = value; Users_lastNameChanged = true;}
			get{ return _Users.lastName;}
		}
		public DateTime? Users_lastPasswordUpdated
		{
			set{_Users.lastPasswordUpdated = value; Users_lastPasswordUpdatedChanged = true;}
			get{ return _Users.lastPasswordUpdated;}
		}
		public bool Users_lockout
		{
			set{_Users.lockout = value; Users_lockoutChanged = true;}
			get{ return _Users.lockout;}
		}
		public string Users_loggedInSessionID
		{
			set{_Users.loggedInSessionID = value; Users_loggedInSessionIDChanged = true;}
			get{ return _Users.loggedInSessionID;}
		}
		public DateTime? Users_loginDateTime
		{
			set{_Users.loginDateTime = value; Users_loginDateTimeChanged = true;}
			get{ return _Users.loginDateTime;}
		}
		public bool Users_manualInput
		{
			set{_Users.manualInput = value; Users_manualInputChanged = true;}
			get{ return _Users.manualInput;}
		}
		public string Users_middleName
		{
			set{_Users.middleName = value; Users_middleNameChanged = true;}
			get{ return _Users.middleName;}
		}
		public DateTime? Users_pageAccessDateTime
		{
			set{_Users.pageAccessDateTime = value; Users_pageAccessDateTimeChanged = true;}
			get{ return _Users.pageAccessDateTime;}
		}
		/// <summary>
		/// Like the other string columns, a value set here becomes an equality test against
		/// Users.password on the text produced by DB.fixQuotes. The row reader copies the stored
		/// column back as it comes from the database.
		/// </summary>
		public string Users_password
		{
			set{_Users.password = value; Users_passwordChanged = true;}
			get{ return _Users.password;}
		}
		public DateTime? Users_reminderEmailSent
		{
			set{_Users.reminderEmailSent = value; Users_reminderEmailSentChanged = true;}
			get{ return _Users.reminderEmailSent;}
		}
		public string Users_timeFormat
		{
			set{_Users.timeFormat = value; Users_timeFormatChanged = true;}
			get{ return _Users.timeFormat;}
		}
		public string Users_timeZone
		{
			set{_Users.timeZone = value; Users_timeZoneChanged = true;}
			get{ return _Users.timeZone;}
		}
		/// <summary>
		/// A bool column of the Users table. Its flag is Users_titleChangedChanged, and its filter
		/// uses the same false-or-NULL rule as the other bool columns.
		/// </summary>
		public bool Users_titleChanged
		{
			set{_Users.titleChanged = value; Users_titleChangedChanged = true;}
			get{ return _Users.titleChanged;}
		}
		/// <summary>
		/// Filters on the owner's key. Since the join equates it with Documents.OwnerUserID,
		/// setting it selects every document that user owns.
		/// </summary>
		public int Users_userID
		{
			set{_Users.userID = value; Users_userIDChanged = true;}
			get{ return _Users.userID;}
		}
		public string Users_username
		{
			set{_Users.username = value; Users_usernameChanged = true;}
			get{ return _Users.username;}
		}

		/// <summary>
		/// Result rows collected by loadData, each one a Documents_Users_OwnerUserID. The list is
		/// created once per instance and is only ever appended to. A second loadData call therefore
		/// adds its rows after the first call's rows instead of replacing them.
		/// </summary>
		private ArrayList collectionItems = new ArrayList();
		
		/// <summary>
		/// Creates the two holder objects up front. Every property accessor dereferences them, so
		/// without this any get or set would throw NullReferenceException. No flags are raised
		/// here, so a fresh instance with no properties set loads every joined row.
		/// </summary>
		public Documents_Users_OwnerUserID_Collections()
		{
			_Documents = new Documents();
			_Users = new Users();
		}
		
		/// <summary>
		/// Loads with no ordering. The empty string fails the orderByField != "" test in the
		/// overload, so no ORDER BY is added and rows arrive in whatever order the database
		/// returns.
		/// </summary>
		public void loadData()
		{
			loadData("");
		}
		
		/// <summary>
		/// Converts one raw column value to the form a property expects, keyed by a type-name
		/// string. Callers pass only non-DBNull values. The "bool" and "DateTime?" cases convert
		/// from the value's text form. Every other name, including "int" and "string", returns the
		/// object unchanged, so the caller's cast must match the value's actual runtime type; for
		/// example, casting a boxed Int64 to int throws InvalidCastException.
		/// </summary>
		private object assignVar(object fromValue, string expectedType)
		{
			object returnValue = null;
			
		    switch (expectedType)
            {

                case ("bool"):
					// The test works on ToString text. A SQL bit read as Boolean gives "True",
					// which lowercases to "true", and an integer 1 gives "1". Any other value,
					// such as 0, 2 or "yes", becomes false instead of failing.
					if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
					{
						returnValue = true;
					}
					else
					{
						returnValue = false;
					}
                    break;
                    
                case ("DateTime?"):
					// This exact text is treated as an empty date and returned as null. The test
					// compares ToString output, so it matches only a value whose text form is
					// exactly that string.
					if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
					{
						returnValue = null;
					}
					else
					{
						// Every other value goes to text and back through DateTime.Parse, which
						// follows the current culture and throws FormatException if the text is
						// not a date. The default text form has no fractional seconds, so a stored
						// 10:15:30.500 comes back as 10:15:30.
						returnValue = DateTime.Parse(fromValue.ToString());
					}
					break;
					
				default:
					// The "int" and "string" cases land here, and the value is handed back boxed
					// as it came from the DataRow.
					returnValue = fromValue;
					break;
            }

		    return returnValue;
		}
		
		/// <summary>
		/// Builds and runs the query, then appends the results to collectionItems. orderByField
		/// goes into the ORDER BY text only if it passes the pattern check further down. It can
		/// name several columns separated by commas and can include words such as desc, since those
		/// are letters and spaces.
		/// </summary>
		public void loadData(string orderByField)
		{
			// Conditions are appended in a fixed order, Documents columns first and then Users
			// columns. Each one ends in " and ", and that trailing text is cut off once all
			// conditions have been added.
			string whereClause = "";
			
			if (Documents_archivedChanged)
			{
				// A false bool also matches NULL. Convert.ToInt32(false) gives 0, so setting
				// Documents_archived = false adds "(Documents.archived=0 or Documents.archived is
				// null) and ". The parentheses stop the or from binding to the neighbouring and
				// terms.
				if (!_Documents.archived)
				{
					whereClause += string.Format("(Documents.archived={0} or Documents.archived is null) and ", Convert.ToInt32(_Documents.archived));
				}
				else
				{
					// With true, Convert.ToInt32 gives 1, so only rows stored as 1 match. Unlike
					// the false case, NULL rows are excluded.
					whereClause += string.Format("Documents.archived={0} and ", Convert.ToInt32(_Documents.archived));
				}
			}
			if (Documents_checkedOutDateTimeChanged)
			{
				// The result of DB.fixQuotes goes straight after the equals sign with no quotes
				// added here. That call's output must therefore already be a complete SQL literal
				// for the date.
				whereClause += string.Format("Documents.checkedOutDateTime={0} and ", DB.fixQuotes(_Documents.checkedOutDateTime));
			}
			if (Documents_checkedOutTypeChanged)
			{
				// String conditions follow the same rule: whatever DB.fixQuotes returns is
				// inserted verbatim after the equals sign.
				whereClause += string.Format("Documents.checkedOutType={0} and ", DB.fixQuotes(_Documents.checkedOutType));
			}
			if (Documents_checkedOutUserIDChanged)
			{
				// Integer conditions use the plain number, for example
				// "Documents.checkedOutUserID=7 and ".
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
				if (!_Documents.dataIsPopulated)
				{
					whereClause += string.Format("(Documents.dataIsPopulated={0} or Documents.dataIsPopulated is null) and ", Convert.ToInt32(_Documents.dataIsPopulated));
				}
				else
				{
					whereClause += string.Format("Documents.dataIsPopulated={0} and ", Convert.ToInt32(_Documents.dataIsPopulated));
				}
			}
			if (Documents_dataLengthChanged)
			{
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
				if (!_Documents.deleted)
				{
					whereClause += string.Format("(Documents.deleted={0} or Documents.deleted is null) and ", Convert.ToInt32(_Documents.deleted));
				}
				else
				{
					whereClause += string.Format("Documents.deleted={0} and ", Convert.ToInt32(_Documents.deleted));
				}
			}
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
				if (!_Documents.inactive)
				{
					whereClause += string.Format("(Documents.inactive={0} or Documents.inactive is null) and ", Convert.ToInt32(_Documents.inactive));
				}
				else
				{
					whereClause += string.Format("Documents.inactive={0} and ", Convert.ToInt32(_Documents.inactive));
				}
			}
			if (Documents_internalProcessNumberChanged)
			{
				whereClause += string.Format("Documents.internalProcessNumber={0} and ", _Documents.internalProcessNumber);
			}
			if (Documents_isJTDeptSpecificChanged)
			{
				if (!_Documents.isJTDeptSpecific)
				{
					whereClause += string.Format("(Documents.isJTDeptSpecific={0} or Documents.isJTDeptSpecific is null) and ", Convert.ToInt32(_Documents.isJTDeptSpecific));
				}
				else
				{
					whereClause += string.Format("Documents.isJTDeptSpecific={0} and ", Convert.ToInt32(_Documents.isJTDeptSpecific));
				}
			}
			if (Documents_isTemplateChanged)
			{
				if (!_Documents.isTemplate)
				{
					whereClause += string.Format("(Documents.isTemplate={0} or Documents.isTemplate is null) and ", Convert.ToInt32(_Documents.isTemplate));
				}
				else
				{
					whereClause += string.Format("Documents.isTemplate={0} and ", Convert.ToInt32(_Documents.isTemplate));
				}
			}
			if (Documents_keywordsChanged)
			{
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
				whereClause += string.Format("Documents.title={0} and ", DB.fixQuotes(_Documents.title));
			}
			if (Documents_updateWordChanged)
			{
				if (!_Documents.updateWord)
				{
					whereClause += string.Format("(Documents.updateWord={0} or Documents.updateWord is null) and ", Convert.ToInt32(_Documents.updateWord));
				}
				else
				{
					whereClause += string.Format("Documents.updateWord={0} and ", Convert.ToInt32(_Documents.updateWord));
				}
			}
			if (Documents_useFileForDataChanged)
			{
				if (!_Documents.useFileForData)
				{
					whereClause += string.Format("(Documents.useFileForData={0} or Documents.useFileForData is null) and ", Convert.ToInt32(_Documents.useFileForData));
				}
				else
				{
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
			// From here on, conditions test the joined owner's columns. Because the join is inner,
			// a failing Users condition removes the whole document row from the result.
			if (Users_alwaysApproverChanged)
			{
				if (!_Users.alwaysApprover)
				{
					whereClause += string.Format("(Users.alwaysApprover={0} or Users.alwaysApprover is null) and ", Convert.ToInt32(_Users.alwaysApprover));
				}
				else
				{
					whereClause += string.Format("Users.alwaysApprover={0} and ", Convert.ToInt32(_Users.alwaysApprover));
				}
			}
			if (Users_alwaysReviewerChanged)
			{
				if (!_Users.alwaysReviewer)
				{
					whereClause += string.Format("(Users.alwaysReviewer={0} or Users.alwaysReviewer is null) and ", Convert.ToInt32(_Users.alwaysReviewer));
				}
				else
				{
					whereClause += string.Format("Users.alwaysReviewer={0} and ", Convert.ToInt32(_Users.alwaysReviewer));
				}
			}
			if (Users_archivedChanged)
			{
				if (!_Users.archived)
				{
					whereClause += string.Format("(Users.archived={0} or Users.archived is null) and ", Convert.ToInt32(_Users.archived));
				}
				else
				{
					whereClause += string.Format("Users.archived={0} and ", Convert.ToInt32(_Users.archived));
				}
			}
			if (Users_changePasswordAuthStringChanged)
			{
				whereClause += string.Format("Users.changePasswordAuthString={0} and ", DB.fixQuotes(_Users.changePasswordAuthString));
			}
			if (Users_customUniqueIDChanged)
			{
				whereClause += string.Format("Users.customUniqueID={0} and ", DB.fixQuotes(_Users.customUniqueID));
			}
			if (Users_dateFormatChanged)
			{
				whereClause += string.Format("Users.dateFormat={0} and ", DB.fixQuotes(_Users.dateFormat));
			}
			if (Users_dateImportedChanged)
			{
				whereClause += string.Format("Users.dateImported={0} and ", DB.fixQuotes(_Users.dateImported));
			}
			if (Users_defaultFilterChanged)
			{
				whereClause += string.Format("Users.defaultFilter={0} and ", DB.fixQuotes(_Users.defaultFilter));
			}
			if (Users_defaultSortChanged)
			{
				whereClause += string.Format("Users.defaultSort={0} and ", DB.fixQuotes(_Users.defaultSort));
			}
			if (Users_deletedChanged)
			{
				if (!_Users.deleted)
				{
					whereClause += string.Format("(Users.deleted={0} or Users.deleted is null) and ", Convert.ToInt32(_Users.deleted));
				}
				else
				{
					whereClause += string.Format("Users.deleted={0} and ", Convert.ToInt32(_Users.deleted));
				}
			}
			if (Users_emailChanged)
			{
				whereClause += string.Format("Users.email={0} and ", DB.fixQuotes(_Users.email));
			}
			if (Users_failedLoginCtChanged)
			{
				whereClause += string.Format("Users.failedLoginCt={0} and ", _Users.failedLoginCt);
			}
			if (Users_failedLoginDateTimeChanged)
			{
				whereClause += string.Format("Users.failedLoginDateTime={0} and ", DB.fixQuotes(_Users.failedLoginDateTime));
			}
			if (Users_firstNameChanged)
			{
				whereClause += string.Format("Users.firstName={0} and ", DB.fixQuotes(_Users.firstName));
			}
			if (Users_inactiveChanged)
			{
				if (!_Users.inactive)
				{
					whereClause += string.Format("(Users.inactive={0} or Users.inactive is null) and ", Convert.ToInt32(_Users.inactive));
				}
				else
				{
					whereClause += string.Format("Users.inactive={0} and ", Convert.ToInt32(_Users.inactive));
				}
			}
			if (Users_isApproverChanged)
			{
				if (!_Users.isApprover)
				{
					whereClause += string.Format("(Users.isApprover={0} or Users.isApprover is null) and ", Convert.ToInt32(_Users.isApprover));
				}
				else
				{
					whereClause += string.Format("Users.isApprover={0} and ", Convert.ToInt32(_Users.isApprover));
				}
			}
			if (Users_isDocumentOwnerChanged)
			{
				if (!_Users.isDocumentOwner)
				{
					whereClause += string.Format("(Users.isDocumentOwner={0} or Users.isDocumentOwner is null) and ", Convert.ToInt32(_Users.isDocumentOwner));
				}
				else
				{
					whereClause += string.Format("Users.isDocumentOwner={0} and ", Convert.ToInt32(_Users.isDocumentOwner));
				}
			}
			if (Users_isLoggedInChanged)
			{
				if (!_Users.isLoggedIn)
				{
					whereClause += string.Format("(Users.isLoggedIn={0} or Users.isLoggedIn is null) and ", Convert.ToInt32(_Users.isLoggedIn));
				}
				else
				{
					whereClause += string.Format("Users.isLoggedIn={0} and ", Convert.ToInt32(_Users.isLoggedIn));
				}
			}
			if (Users_isReviewerChanged)
			{
				if (!_Users.isReviewer)
				{
					whereClause += string.Format("(Users.isReviewer={0} or Users.isReviewer is null) and ", Convert.ToInt32(_Users.isReviewer));
				}
				else
				{
					whereClause += string.Format("Users.isReviewer={0} and ", Convert.ToInt32(_Users.isReviewer));
				}
			}
			if (Users_languageCodeChanged)
			{
				whereClause += string.Format("Users.languageCode={0} and ", DB.fixQuotes(_Users.languageCode));
			}
			if (Users_lastNameChanged)
			{
				whereClause += string.Format("Users.lastName={0} and ", DB.fixQuotes(_Users.lastName));
			}
			if (Users_lastPasswordUpdatedChanged)
			{
				whereClause += string.Format("Users.lastPasswordUpdated={0} and ", DB.fixQuotes(_Users.lastPasswordUpdated));
			}
			if (Users_lockoutChanged)
			{
				if (!_Users.lockout)
				{
					whereClause += string.Format("(Users.lockout={0} or Users.lockout is null) and ", Convert.ToInt32(_Users.lockout));
				}
				else
				{
					whereClause += string.Format("Users.lockout={0} and ", Convert.ToInt32(_Users.lockout));
				}
			}
			if (Users_loggedInSessionIDChanged)
			{
				whereClause += string.Format("Users.loggedInSessionID={0} and ", DB.fixQuotes(_Users.loggedInSessionID));
			}
			if (Users_loginDateTimeChanged)
			{
				whereClause += string.Format("Users.loginDateTime={0} and ", DB.fixQuotes(_Users.loginDateTime));
			}
			if (Users_manualInputChanged)
			{
				if (!_Users.manualInput)
				{
					whereClause += string.Format("(Users.manualInput={0} or Users.manualInput is null) and ", Convert.ToInt32(_Users.manualInput));
				}
				else
				{
					whereClause += string.Format("Users.manualInput={0} and ", Convert.ToInt32(_Users.manualInput));
				}
			}
			if (Users_middleNameChanged)
			{
				whereClause += string.Format("Users.middleName={0} and ", DB.fixQuotes(_Users.middleName));
			}
			if (Users_pageAccessDateTimeChanged)
			{
				whereClause += string.Format("Users.pageAccessDateTime={0} and ", DB.fixQuotes(_Users.pageAccessDateTime));
			}
			if (Users_passwordChanged)
			{
				whereClause += string.Format("Users.password={0} and ", DB.fixQuotes(_Users.password));
			}
			if (Users_reminderEmailSentChanged)
			{
				whereClause += string.Format("Users.reminderEmailSent={0} and ", DB.fixQuotes(_Users.reminderEmailSent));
			}
			if (Users_timeFormatChanged)
			{
				whereClause += string.Format("Users.timeFormat={0} and ", DB.fixQuotes(_Users.timeFormat));
			}
			if (Users_timeZoneChanged)
			{
				whereClause += string.Format("Users.timeZone={0} and ", DB.fixQuotes(_Users.timeZone));
			}
			if (Users_titleChangedChanged)
			{
				if (!_Users.titleChanged)
				{
					whereClause += string.Format("(Users.titleChanged={0} or Users.titleChanged is null) and ", Convert.ToInt32(_Users.titleChanged));
				}
				else
				{
					whereClause += string.Format("Users.titleChanged={0} and ", Convert.ToInt32(_Users.titleChanged));
				}
			}
			if (Users_userIDChanged)
			{
				// Users.userID equals Documents.OwnerUserID on every joined row, so this condition
				// picks out the documents of one owner, just as the ownerUserID condition does.
				whereClause += string.Format("Users.userID={0} and ", _Users.userID);
			}
			if (Users_usernameChanged)
			{
				whereClause += string.Format("Users.username={0} and ", DB.fixQuotes(_Users.username));
			}

			// Each condition ends in " and " (five characters), and removing the last four leaves
			// a trailing space. For example, "Documents.documentID=7 and " becomes " where
			// Documents.documentID=7 ". With no flags the string is empty, fails the length test,
			// and no WHERE clause is added.
			if (whereClause.Length > 4){ whereClause = " where " + whereClause.Substring(0, whereClause.Length - 4);}
			// Stays empty unless a usable order field was passed, so the query's {1} slot then
			// adds nothing.
			string orderByClause = "";
			// The pattern allows only word characters (letters, digits and underscore), dots,
			// commas, whitespace and backticks. For example, "Documents.title, Users.lastName
			// desc" passes. Text containing a quote, parenthesis, semicolon or hyphen fails and
			// quietly produces no ORDER BY instead of an error. An empty string skips the test
			// entirely.
			if (orderByField!="" && (orderByField == null || Regex.IsMatch(orderByField, @"^[\w\.,\s`]+$")))
			{
				// The field text is used verbatim after "order by". The query format supplies the
				// space between the WHERE and ORDER BY slots.
				orderByClause = "order by " + orderByField;
			}

			// Selects every column of both tables under aliases of the form Table_column. This
			// gives distinct names to archived, deleted, inactive and reminderEmailSent, which
			// exist in both tables, and the row reader looks columns up by these aliases. The
			// inner join drops documents whose OwnerUserID matches no user. Unused slots are empty
			// strings, leaving only trailing spaces.
			string sqlQuery = string.Format("select Documents.archived as Documents_archived,Documents.checkedOutDateTime as Documents_checkedOutDateTime,Documents.checkedOutType as Documents_checkedOutType,Documents.checkedOutUserID as Documents_checkedOutUserID,Documents.createdByUserID as Documents_createdByUserID,Documents.currentProcessLevel as Documents_currentProcessLevel,Documents.dataFilename as Documents_dataFilename,Documents.dataFilenameExt as Documents_dataFilenameExt,Documents.dataIsPopulated as Documents_dataIsPopulated,Documents.dataLength as Documents_dataLength,Documents.dataText as Documents_dataText,Documents.dataType as Documents_dataType,Documents.dateApproved as Documents_dateApproved,Documents.dateArchived as Documents_dateArchived,Documents.dateCreated as Documents_dateCreated,Documents.dateExpire as Documents_dateExpire,Documents.dateStateChanged as Documents_dateStateChanged,Documents.dateSubmit as Documents_dateSubmit,Documents.deleted as Documents_deleted,Documents.documentID as Documents_documentID,Documents.effectiveDate as Documents_effectiveDate,Documents.inactive as Documents_inactive,Documents.internalProcessNumber as Documents_internalProcessNumber,Documents.isJTDeptSpecific as Documents_isJTDeptSpecific,Documents.isTemplate as Documents_isTemplate,Documents.keywords as Documents_keywords,Documents.ownerUserID as Documents_ownerUserID,Documents.parentDocumentID as Documents_parentDocumentID,Documents.pDFUpdated as Documents_pDFUpdated,Documents.readInterval as Documents_readInterval,Documents.refNumInt as Documents_refNumInt,Documents.refNumPost as Documents_refNumPost,Documents.refNumPre as Documents_refNumPre,Documents.reminderEmailSent as Documents_reminderEmailSent,Documents.reviewInterval as Documents_reviewInterval,Documents.status as Documents_status,Documents.templateID as Documents_templateID,Documents.title as Documents_title,Documents.updateWord as Documents_updateWord,Documents.useFileForData as Documents_useFileForData,Documents.version as Documents_version,Documents.versionChangeSummary as Documents_versionChangeSummary,Documents.viewType as Documents_viewType,Users.alwaysApprover as Users_alwaysApprover,Users.alwaysReviewer as Users_alwaysReviewer,Users.archived as Users_archived,Users.changePasswordAuthString as Users_changePasswordAuthString,Users.customUniqueID as Users_customUniqueID,Users.dateFormat as Users_dateFormat,Users.dateImported as Users_dateImported,Users.defaultFilter as Users_defaultFilter,Users.defaultSort as Users_defaultSort,Users.deleted as Users_deleted,Users.email as Users_email,Users.failedLoginCt as Users_failedLoginCt,Users.failedLoginDateTime as Users_failedLoginDateTime,Users.firstName as Users_firstName,Users.inactive as Users_inactive,Users.isApprover as Users_isApprover,Users.isDocumentOwner as Users_isDocumentOwner,Users.isLoggedIn as Users_isLoggedIn,Users.isReviewer as Users_isReviewer,Users.languageCode as Users_languageCode,Users.lastName as Users_lastName,Users.lastPasswordUpdated as Users_lastPasswordUpdated,Users.lockout as Users_lockout,Users.loggedInSessionID as Users_loggedInSessionID,Users.loginDateTime as Users_loginDateTime,Users.manualInput as Users_manualInput,Users.middleName as Users_middleName,Users.pageAccessDateTime as Users_pageAccessDateTime,Users.password as Users_password,Users.reminderEmailSent as Users_reminderEmailSent,Users.timeFormat as Users_timeFormat,Users.timeZone as Users_timeZone,Users.titleChanged as Users_titleChanged,Users.userID as Users_userID,Users.username as Users_username from Documents inner join Users on Documents.OwnerUserID = Users.UserID {0} {1}", whereClause, orderByClause);
			// Runs the finished query text. The loop reads the table named "ds" from the returned
			// set; if no table has that name, the indexer returns null and the loop throws.
			DataSet ds = DB.getDataSet(sqlQuery);
			// Reassigned for every row, so each object added to the list is distinct.
			Documents_Users_OwnerUserID documents_Users_OwnerUserId;
			// One result object is built per returned row, in the order the rows come back.
			foreach(DataRow dr in ds.Tables["ds"].Rows)
			{
				// A fresh instance per row, so filter state on this collection never leaks into
				// the results and no two results share values.
				documents_Users_OwnerUserId = new Documents_Users_OwnerUserID();
				// Every column uses this guard. A DBNull value leaves the property unassigned, so
				// it keeps whatever the new object starts with. Any other value passes through
				// assignVar and is cast to the property's type.
				if (dr["Documents_archived"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_archived = (bool)assignVar(dr["Documents_archived"], "bool");}
				// Date columns pass through the DateTime? case of assignVar. They can come back
				// null for the special empty-date text, and otherwise they are parsed from text.
				if (dr["Documents_checkedOutDateTime"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_checkedOutDateTime = (DateTime?)assignVar(dr["Documents_checkedOutDateTime"], "DateTime?");}
				// String columns come back unchanged from assignVar, so the direct cast needs the
				// value to already be a string.
				if (dr["Documents_checkedOutType"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_checkedOutType = (string)assignVar(dr["Documents_checkedOutType"], "string");}
				// Integer columns also come back unchanged. The unboxing cast to int succeeds only
				// if the database returned an Int32.
				if (dr["Documents_checkedOutUserID"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_checkedOutUserID = (int)assignVar(dr["Documents_checkedOutUserID"], "int");}
				if (dr["Documents_createdByUserID"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_createdByUserID = (int)assignVar(dr["Documents_createdByUserID"], "int");}
				if (dr["Documents_currentProcessLevel"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_currentProcessLevel = (int)assignVar(dr["Documents_currentProcessLevel"], "int");}
				if (dr["Documents_dataFilename"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_dataFilename = (string)assignVar(dr["Documents_dataFilename"], "string");}
				if (dr["Documents_dataFilenameExt"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_dataFilenameExt = (string)assignVar(dr["Documents_dataFilenameExt"], "string");}
				if (dr["Documents_dataIsPopulated"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_dataIsPopulated = (bool)assignVar(dr["Documents_dataIsPopulated"], "bool");}
				if (dr["Documents_dataLength"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_dataLength = (string)assignVar(dr["Documents_dataLength"], "string");}
				if (dr["Documents_dataText"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_dataText = (string)assignVar(dr["Documents_dataText"], "string");}
				if (dr["Documents_dataType"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_dataType = (string)assignVar(dr["Documents_dataType"], "string");}
				if (dr["Documents_dateApproved"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_dateApproved = (DateTime?)assignVar(dr["Documents_dateApproved"], "DateTime?");}
				if (dr["Documents_dateArchived"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_dateArchived = (DateTime?)assignVar(dr["Documents_dateArchived"], "DateTime?");}
				if (dr["Documents_dateCreated"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_dateCreated = (DateTime?)assignVar(dr["Documents_dateCreated"], "DateTime?");}
				if (dr["Documents_dateExpire"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_dateExpire = (DateTime?)assignVar(dr["Documents_dateExpire"], "DateTime?");}
				if (dr["Documents_dateStateChanged"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_dateStateChanged = (DateTime?)assignVar(dr["Documents_dateStateChanged"], "DateTime?");}
				if (dr["Documents_dateSubmit"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_dateSubmit = (DateTime?)assignVar(dr["Documents_dateSubmit"], "DateTime?");}
				if (dr["Documents_deleted"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_deleted = (bool)assignVar(dr["Documents_deleted"], "bool");}
				if (dr["Documents_documentID"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_documentID = (int)assignVar(dr["Documents_documentID"], "int");}
				if (dr["Documents_effectiveDate"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_effectiveDate = (DateTime?)assignVar(dr["Documents_effectiveDate"], "DateTime?");}
				if (dr["Documents_inactive"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_inactive = (bool)assignVar(dr["Documents_inactive"], "bool");}
				if (dr["Documents_internalProcessNumber"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_internalProcessNumber = (int)assignVar(dr["Documents_internalProcessNumber"], "int");}
				if (dr["Documents_isJTDeptSpecific"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_isJTDeptSpecific = (bool)assignVar(dr["Documents_isJTDeptSpecific"], "bool");}
				if (dr["Documents_isTemplate"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_isTemplate = (bool)assignVar(dr["Documents_isTemplate"], "bool");}
				if (dr["Documents_keywords"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_keywords = (string)assignVar(dr["Documents_keywords"], "string");}
				if (dr["Documents_ownerUserID"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_ownerUserID = (int)assignVar(dr["Documents_ownerUserID"], "int");}
				if (dr["Documents_parentDocumentID"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_parentDocumentID = (int)assignVar(dr["Documents_parentDocumentID"], "int");}
				if (dr["Documents_pDFUpdated"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_pDFUpdated = (DateTime?)assignVar(dr["Documents_pDFUpdated"], "DateTime?");}
				if (dr["Documents_readInterval"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_readInterval = (int)assignVar(dr["Documents_readInterval"], "int");}
				if (dr["Documents_refNumInt"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_refNumInt = (int)assignVar(dr["Documents_refNumInt"], "int");}
				if (dr["Documents_refNumPost"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_refNumPost = (string)assignVar(dr["Documents_refNumPost"], "string");}
				if (dr["Documents_refNumPre"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_refNumPre = (string)assignVar(dr["Documents_refNumPre"], "string");}
				if (dr["Documents_reminderEmailSent"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_reminderEmailSent = (DateTime?)assignVar(dr["Documents_reminderEmailSent"], "DateTime?");}
				if (dr["Documents_reviewInterval"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_reviewInterval = (int)assignVar(dr["Documents_reviewInterval"], "int");}
				if (dr["Documents_status"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_status = (string)assignVar(dr["Documents_status"], "string");}
				if (dr["Documents_templateID"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_templateID = (int)assignVar(dr["Documents_templateID"], "int");}
				if (dr["Documents_title"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_title = (string)assignVar(dr["Documents_title"], "string");}
				if (dr["Documents_updateWord"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_updateWord = (bool)assignVar(dr["Documents_updateWord"], "bool");}
				if (dr["Documents_useFileForData"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_useFileForData = (bool)assignVar(dr["Documents_useFileForData"], "bool");}
				if (dr["Documents_version"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_version = (int)assignVar(dr["Documents_version"], "int");}
				if (dr["Documents_versionChangeSummary"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_versionChangeSummary = (string)assignVar(dr["Documents_versionChangeSummary"], "string");}
				if (dr["Documents_viewType"] != DBNull.Value) {documents_Users_OwnerUserId.Documents_viewType = (string)assignVar(dr["Documents_viewType"], "string");}
				// The Users columns describe the row's owner. Every document with the same owner
				// therefore repeats identical Users values across its result objects.
				if (dr["Users_alwaysApprover"] != DBNull.Value) {documents_Users_OwnerUserId.Users_alwaysApprover = (bool)assignVar(dr["Users_alwaysApprover"], "bool");}
				if (dr["Users_alwaysReviewer"] != DBNull.Value) {documents_Users_OwnerUserId.Users_alwaysReviewer = (bool)assignVar(dr["Users_alwaysReviewer"], "bool");}
				if (dr["Users_archived"] != DBNull.Value) {documents_Users_OwnerUserId.Users_archived = (bool)assignVar(dr["Users_archived"], "bool");}
				if (dr["Users_changePasswordAuthString"] != DBNull.Value) {documents_Users_OwnerUserId.Users_changePasswordAuthString = (string)assignVar(dr["Users_changePasswordAuthString"], "string");}
				if (dr["Users_customUniqueID"] != DBNull.Value) {documents_Users_OwnerUserId.Users_customUniqueID = (string)assignVar(dr["Users_customUniqueID"], "string");}
				if (dr["Users_dateFormat"] != DBNull.Value) {documents_Users_OwnerUserId.Users_dateFormat = (string)assignVar(dr["Users_dateFormat"], "string");}
				if (dr["Users_dateImported"] != DBNull.Value) {documents_Users_OwnerUserId.Users_dateImported = (DateTime?)assignVar(dr["Users_dateImported"], "DateTime?");}
				if (dr["Users_defaultFilter"] != DBNull.Value) {documents_Users_OwnerUserId.Users_defaultFilter = (string)assignVar(dr["Users_defaultFilter"], "string");}
				if (dr["Users_defaultSort"] != DBNull.Value) {documents_Users_OwnerUserId.Users_defaultSort = (string)assignVar(dr["Users_defaultSort"], "string");}
				if (dr["Users_deleted"] != DBNull.Value) {documents_Users_OwnerUserId.Users_deleted = (bool)assignVar(dr["Users_deleted"], "bool");}
				if (dr["Users_email"] != DBNull.Value) {documents_Users_OwnerUserId.Users_email = (string)assignVar(dr["Users_email"], "string");}
				if (dr["Users_failedLoginCt"] != DBNull.Value) {documents_Users_OwnerUserId.Users_failedLoginCt = (int)assignVar(dr["Users_failedLoginCt"], "int");}
				if (dr["Users_failedLoginDateTime"] != DBNull.Value) {documents_Users_OwnerUserId.Users_failedLoginDateTime = (DateTime?)assignVar(dr["Users_failedLoginDateTime"], "DateTime?");}
				if (dr["Users_firstName"] != DBNull.Value) {documents_Users_OwnerUserId.Users_firstName = (string)assignVar(dr["Users_firstName"], "string");}
				if (dr["Users_inactive"] != DBNull.Value) {documents_Users_OwnerUserId.Users_inactive = (bool)assignVar(dr["Users_inactive"], "bool");}
				if (dr["Users_isApprover"] != DBNull.Value) {documents_Users_OwnerUserId.Users_isApprover = (bool)assignVar(dr["Users_isApprover"], "bool");}
				if (dr["Users_isDocumentOwner"] != DBNull.Value) {documents_Users_OwnerUserId.Users_isDocumentOwner = (bool)assignVar(dr["Users_isDocumentOwner"], "bool");}
				if (dr["Users_isLoggedIn"] != DBNull.Value) {documents_Users_OwnerUserId.Users_isLoggedIn = (bool)assignVar(dr["Users_isLoggedIn"], "bool");}
				if (dr["Users_isReviewer"] != DBNull.Value) {documents_Users_OwnerUserId.Users_isReviewer = (bool)assignVar(dr["Users_isReviewer"], "bool");}
				if (dr["Users_languageCode"] != DBNull.Value) {documents_Users_OwnerUserId.Users_languageCode = (string)assignVar(dr["Users_languageCode"], "string");}
				if (dr["Users_lastName"] != DBNull.Value) {documents_Users_OwnerUserId.Users_lastName = (string)assignVar(dr["Users_lastName"], "string");}
				if (dr["Users_lastPasswordUpdated"] != DBNull.Value) {documents_Users_OwnerUserId.Users_lastPasswordUpdated = (DateTime?)assignVar(dr["Users_lastPasswordUpdated"], "DateTime?");}
				if (dr["Users_lockout"] != DBNull.Value) {documents_Users_OwnerUserId.Users_lockout = (bool)assignVar(dr["Users_lockout"], "bool");}
				if (dr["Users_loggedInSessionID"] != DBNull.Value) {documents_Users_OwnerUserId.Users_loggedInSessionID = (string)assignVar(dr["Users_loggedInSessionID"], "string");}
				if (dr["Users_loginDateTime"] != DBNull.Value) {documents_Users_OwnerUserId.Users_loginDateTime = (DateTime?)assignVar(dr["Users_loginDateTime"], "DateTime?");}
				if (dr["Users_manualInput"] != DBNull.Value) {documents_Users_OwnerUserId.Users_manualInput = (bool)assignVar(dr["Users_manualInput"], "bool");}
				if (dr["Users_middleName"] != DBNull.Value) {documents_Users_OwnerUserId.Users_middleName = (string)assignVar(dr["Users_middleName"], "string");}
				if (dr["Users_pageAccessDateTime"] != DBNull.Value) {documents_Users_OwnerUserId.Users_pageAccessDateTime = (DateTime?)assignVar(dr["Users_pageAccessDateTime"], "DateTime?");}
				if (dr["Users_password"] != DBNull.Value) {documents_Users_OwnerUserId.Users_password = (string)assignVar(dr["Users_password"], "string");}
				if (dr["Users_reminderEmailSent"] != DBNull.Value) {documents_Users_OwnerUserId.Users_reminderEmailSent = (DateTime?)assignVar(dr["Users_reminderEmailSent"], "DateTime?");}
				if (dr["Users_timeFormat"] != DBNull.Value) {documents_Users_OwnerUserId.Users_timeFormat = (string)assignVar(dr["Users_timeFormat"], "string");}
				if (dr["Users_timeZone"] != DBNull.Value) {documents_Users_OwnerUserId.Users_timeZone = (string)assignVar(dr["Users_timeZone"], "string");}
				if (dr["Users_titleChanged"] != DBNull.Value) {documents_Users_OwnerUserId.Users_titleChanged = (bool)assignVar(dr["Users_titleChanged"], "bool");}
				// On every joined row this equals Documents_ownerUserID, read a few lines above.
				if (dr["Users_userID"] != DBNull.Value) {documents_Users_OwnerUserId.Users_userID = (int)assignVar(dr["Users_userID"], "int");}
				if (dr["Users_username"] != DBNull.Value) {documents_Users_OwnerUserId.Users_username = (string)assignVar(dr["Users_username"], "string");}
				// Appended after any rows from earlier loads, in the order the query returned
				// them.
				collectionItems.Add(documents_Users_OwnerUserId);
			}
		}
		
		/// <summary>
		/// Returns the live list, not a copy, so changes a caller makes to it are seen by this
		/// object and kept through later loadData calls. Before any load the list is empty.
		/// </summary>
		public ArrayList getArrayList()
		{
			return collectionItems;
		}		
	}
}
