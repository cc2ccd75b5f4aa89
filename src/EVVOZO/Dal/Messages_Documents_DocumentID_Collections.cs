/*
 * Reads rows of the Messages table inner-joined to Documents on DocumentID and returns each row as
 * a Messages_Documents_DocumentID object. Callers first assign any of the filter properties. Each
 * setter writes into a private Messages or Documents instance and sets its own changed flag.
 * loadData turns every set flag into an equality test in the SQL WHERE clause and runs the query
 * through DB.getDataSet. It converts each column with assignVar and appends the result objects to
 * collectionItems, which getArrayList hands back. Nothing here lowers a flag or clears the list,
 * so later loadData calls keep earlier filters and add to earlier results.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using Microsoft.Win32;
using MySql.Data;
using MySql.Data.MySqlClient;

namespace EVVOZO.Dal
{
	/// <summary>
	/// The collections to populate the realted tables
	/// </summary>
    public class Messages_Documents_DocumentID_Collections
	{
		/// <summary>
		/// Each property pairs a private changed flag with a pass-through accessor. The getter
		/// reads the matching field of _Messages or _Documents, and the setter stores into it and
		/// sets the flag to true. Only a flagged property becomes a filter in loadData, so
		/// assigning a value is what adds the column to the WHERE clause, even if the value equals
		/// the current one. Nothing in this class sets a flag back to false.
		/// </summary>
		private bool Messages_bodyChanged = false; public string  Messages_body{get{ return  _Messages.body;}set{_Messages.body = value ; Messages_bodyChanged= true;}}
		private bool Messages_dateTimeSentChanged = false; public DateTime?  Messages_dateTimeSent{get{ return  _Messages.dateTimeSent;}set{_Messages.dateTimeSent = value ; Messages_dateTimeSentChanged= true;}}
		/// <summary>
		/// Messages.deleted and Messages.unread are int here, so loadData compares them with a
		/// plain number. Unlike the bool columns of Documents, it adds no "is null" alternative, so
		/// a row holding NULL never matches such a filter.
		/// </summary>
		private bool Messages_deletedChanged = false; public int  Messages_deleted{get{ return  _Messages.deleted;}set{_Messages.deleted = value ; Messages_deletedChanged= true;}}
		private bool Messages_documentIDChanged = false; public int  Messages_documentID{get{ return  _Messages.documentID;}set{_Messages.documentID = value ; Messages_documentIDChanged= true;}}
		private bool Messages_messageIDChanged = false; public int  Messages_messageID{get{ return  _Messages.messageID;}set{_Messages.messageID = value ; Messages_messageIDChanged= true;}}
		/// <summary>
		/// String properties such as sendStatus go through DB.fixQuotes before being concatenated
		/// into the WHERE clause. Int properties are appended as their decimal text; for example,
		/// Messages_userID = 42 gives "Messages.userID=42 and ".
		/// </summary>
		private bool Messages_sendStatusChanged = false; public string  Messages_sendStatus{get{ return  _Messages.sendStatus;}set{_Messages.sendStatus = value ; Messages_sendStatusChanged= true;}}
		private bool Messages_subjectChanged = false; public string  Messages_subject{get{ return  _Messages.subject;}set{_Messages.subject = value ; Messages_subjectChanged= true;}}
		private bool Messages_unreadChanged = false; public int  Messages_unread{get{ return  _Messages.unread;}set{_Messages.unread = value ; Messages_unreadChanged= true;}}
		private bool Messages_userIDChanged = false; public int  Messages_userID{get{ return  _Messages.userID;}set{_Messages.userID = value ; Messages_userIDChanged= true;}}
		/// <summary>
		/// The bool Documents properties (archived, dataIsPopulated, deleted, inactive,
		/// isJTDeptSpecific, isTemplate, updateWord, useFileForData) are handled differently in
		/// loadData. A filter for false also accepts NULL in the column, while a filter for true
		/// matches only 1.
		/// </summary>
		private bool Documents_archivedChanged = false; public bool  Documents_archived{get{ return  _Documents.archived;}set{_Documents.archived = value ; Documents_archivedChanged= true;}}
		/// <summary>
		/// Nullable DateTime properties are filtered by exact equality through DB.fixQuotes. A
		/// property set to null is still flagged and still produces a condition, and its SQL text
		/// is whatever fixQuotes returns for a null object.
		/// </summary>
		private bool Documents_checkedOutDateTimeChanged = false; public DateTime?  Documents_checkedOutDateTime{get{ return  _Documents.checkedOutDateTime;}set{_Documents.checkedOutDateTime = value ; Documents_checkedOutDateTimeChanged= true;}}
		private bool Documents_checkedOutTypeChanged = false; public string  Documents_checkedOutType{get{ return  _Documents.checkedOutType;}set{_Documents.checkedOutType = value ; Documents_checkedOutTypeChanged= true;}}
		private bool Documents_checkedOutUserIDChanged = false; public int  Documents_checkedOutUserID{get{ return  _Documents.checkedOutUserID;}set{_Documents.checkedOutUserID = value ; Documents_checkedOutUserIDChanged= true;}}
		private bool Documents_createdByUserIDChanged = false; public int  Documents_createdByUserID{get{ return  _Documents.createdByUserID;}set{_Documents.createdByUserID = value ; Documents_createdByUserIDChanged= true;}}
		private bool Documents_currentProcessLevelChanged = false; public int  Documents_currentProcessLevel{get{ return  _Documents.currentProcessLevel;}set{_Documents.currentProcessLevel = value ; Documents_currentProcessLevelChanged= true;}}
		private bool Documents_dataFilenameChanged = false; public string  Documents_dataFilename{get{ return  _Documents.dataFilename;}set{_Documents.dataFilename = value ; Documents_dataFilenameChanged= true;}}
		private bool Documents_dataFilenameExtChanged = false; public string  Documents_dataFilenameExt{get{ return  _Documents.dataFilenameExt;}set{_Documents.dataFilenameExt = value ; Documents_dataFilenameExtChanged= true;}}
		private bool Documents_dataIsPopulatedChanged = false; public bool  Documents_dataIsPopulated{get{ return  _Documents.dataIsPopulated;}set{_Documents.dataIsPopulated = value ; Documents_dataIsPopulatedChanged= true;}}
		/// <summary>
		/// dataLength is a string, so its filter goes through DB.fixQuotes like the text columns
		/// rather than being appended as a number. When reading rows, the (string) cast after
		/// assignVar succeeds only if the column arrives as a string.
		/// </summary>
		private bool Documents_dataLengthChanged = false; public string  Documents_dataLength{get{ return  _Documents.dataLength;}set{_Documents.dataLength = value ; Documents_dataLengthChanged= true;}}
		private bool Documents_dataTextChanged = false; public string  Documents_dataText{get{ return  _Documents.dataText;}set{_Documents.dataText = value ; Documents_dataTextChanged= true;}}
		private bool Documents_dataTypeChanged = false; public string  Documents_dataType{get{ return  _Documents.dataType;}set{_Documents.dataType = value ; Documents_dataTypeChanged= true;}}
		private bool Documents_dateApprovedChanged = false; public DateTime?  Documents_dateApproved{get{ return  _Documents.dateApproved;}set{_Documents.dateApproved = value ; Documents_dateApprovedChanged= true;}}
		private bool Documents_dateArchivedChanged = false; public DateTime?  Documents_dateArchived{get{ return  _Documents.dateArchived;}set{_Documents.dateArchived = value ; Documents_dateArchivedChanged= true;}}
		private bool Documents_dateCreatedChanged = false; public DateTime?  Documents_dateCreated{get{ return  _Documents.dateCreated;}set{_Documents.dateCreated = value ; Documents_dateCreatedChanged= true;}}
		private bool Documents_dateExpireChanged = false; public DateTime?  Documents_dateExpire{get{ return  _Documents.dateExpire;}set{_Documents.dateExpire = value ; Documents_dateExpireChanged= true;}}
		private bool Documents_dateStateChangedChanged = false; public DateTime?  Documents_dateStateChanged{get{ return  _Documents.dateStateChanged;}set{_Documents.dateStateChanged = value ; Documents_dateStateChangedChanged= true;}}
		private bool Documents_dateSubmitChanged = false; public DateTime?  Documents_dateSubmit{get{ return  _Documents.dateSubmit;}set{_Documents.dateSubmit = value ; Documents_dateSubmitChanged= true;}}
		private bool Documents_deletedChanged = false; public bool  Documents_deleted{get{ return  _Documents.deleted;}set{_Documents.deleted = value ; Documents_deletedChanged= true;}}
		/// <summary>
		/// Documents_documentID and Messages_documentID both filter on the join key. Because the
		/// join requires Messages.DocumentID = Documents.DocumentID, setting either one selects the
		/// same rows.
		/// </summary>
		private bool Documents_documentIDChanged = false; public int  Documents_documentID{get{ return  _Documents.documentID;}set{_Documents.documentID = value ; Documents_documentIDChanged= true;}}
		private bool Documents_effectiveDateChanged = false; public DateTime?  Documents_effectiveDate{get{ return  _Documents.effectiveDate;}set{_Documents.effectiveDate = value ; Documents_effectiveDateChanged= true;}}
		private bool Documents_inactiveChanged = false; public bool  Documents_inactive{get{ return  _Documents.inactive;}set{_Documents.inactive = value ; Documents_inactiveChanged= true;}}
		private bool Documents_internalProcessNumberChanged = false; public int  Documents_internalProcessNumber{get{ return  _Documents.internalProcessNumber;}set{_Documents.internalProcessNumber = value ; Documents_internalProcessNumberChanged= true;}}
		private bool Documents_isJTDeptSpecificChanged = false; public bool  Documents_isJTDeptSpecific{get{ return  _Documents.isJTDeptSpecific;}set{_Documents.isJTDeptSpecific = value ; Documents_isJTDeptSpecificChanged= true;}}
		private bool Documents_isTemplateChanged = false; public bool  Documents_isTemplate{get{ return  _Documents.isTemplate;}set{_Documents.isTemplate = value ; Documents_isTemplateChanged= true;}}
		/// <summary>
		/// keywords, title and the other text filters compare with "=", so they match the whole
		/// stored value, not a part of it.
		/// </summary>
		private bool Documents_keywordsChanged = false; public string  Documents_keywords{get{ return  _Documents.keywords;}set{_Documents.keywords = value ; Documents_keywordsChanged= true;}}
		private bool Documents_ownerUserIDChanged = false; public int  Documents_ownerUserID{get{ return  _Documents.ownerUserID;}set{_Documents.ownerUserID = value ; Documents_ownerUserIDChanged= true;}}
		private bool Documents_parentDocumentIDChanged = false; public int  Documents_parentDocumentID{get{ return  _Documents.parentDocumentID;}set{_Documents.parentDocumentID = value ; Documents_parentDocumentIDChanged= true;}}
		private bool Documents_pDFUpdatedChanged = false; public DateTime?  Documents_pDFUpdated{get{ return  _Documents.pDFUpdated;}set{_Documents.pDFUpdated = value ; Documents_pDFUpdatedChanged= true;}}
		private bool Documents_readIntervalChanged = false; public int  Documents_readInterval{get{ return  _Documents.readInterval;}set{_Documents.readInterval = value ; Documents_readIntervalChanged= true;}}
		private bool Documents_refNumIntChanged = false; public int  Documents_refNumInt{get{ return  _Documents.refNumInt;}set{_Documents.refNumInt = value ; Documents_refNumIntChanged= true;}}
		private bool Documents_refNumPostChanged = false; public string  Documents_refNumPost{get{ return  _Documents.refNumPost;}set{_Documents.refNumPost = value ; Documents_refNumPostChanged= true;}}
		private bool Documents_refNumPreChanged = false; public string  Documents_refNumPre{get{ return  _Documents.refNumPre;}set{_Documents.refNumPre = value ; Documents_refNumPreChanged= true;}}
		private bool Documents_reminderEmailSentChanged = false; public DateTime?  Documents_reminderEmailSent{get{ return  _Documents.reminderEmailSent;}set{_Documents.reminderEmailSent = value ; Documents_reminderEmailSentChanged= true;}}
		private bool Documents_reviewIntervalChanged = false; public int  Documents_reviewInterval{get{ return  _Documents.reviewInterval;}set{_Documents.reviewInterval = value ; Documents_reviewIntervalChanged= true;}}
		private bool Documents_statusChanged = false; public string  Documents_status{get{ return  _Documents.status;}set{_Documents.status = value ; Documents_statusChanged= true;}}
		private bool Documents_templateIDChanged = false; public int  Documents_templateID{get{ return  _Documents.templateID;}set{_Documents.templateID = value ; Documents_templateIDChanged= true;}}
		private bool Documents_titleChanged = false; public string  Documents_title{get{ return  _Documents.title;}set{_Documents.title = value ; Documents_titleChanged= true;}}
		private bool Documents_updateWordChanged = false; public bool  Documents_updateWord{get{ return  _Documents.updateWord;}set{_Documents.updateWord = value ; Documents_updateWordChanged= true;}}
		private bool Documents_useFileForDataChanged = false; public bool  Documents_useFileForData{get{ return  _Documents.useFileForData;}set{_Documents.useFileForData = value ; Documents_useFileForDataChanged= true;}}
		private bool Documents_versionChanged = false; public int  Documents_version{get{ return  _Documents.version;}set{_Documents.version = value ; Documents_versionChanged= true;}}
		private bool Documents_versionChangeSummaryChanged = false; public string  Documents_versionChangeSummary{get{ return  _Documents.versionChangeSummary;}set{_Documents.versionChangeSummary = value ; Documents_versionChangeSummaryChanged= true;}}
		private bool Documents_viewTypeChanged = false; public string  Documents_viewType{get{ return  _Documents.viewType;}set{_Documents.viewType = value ; Documents_viewTypeChanged= true;}}
                		/// <summary>
                		/// Holds one Messages_Documents_DocumentID per result row, across all
                		/// loadData calls on this instance; getArrayList returns it.
                		/// </summary>
                		private ArrayList collectionItems = new ArrayList();
				/// <summary>
				/// Backing objects for the filter properties. Their fields hold the values loadData
				/// reads when building conditions, and the class uses them for nothing else.
				/// </summary>
				private Messages _Messages;
		private Documents _Documents;
        /// <summary>
        /// Creates the two backing objects up front. Every property getter and setter dereferences
        /// them, so without these assignments any property access would throw
        /// NullReferenceException.
        /// </summary>
        public Messages_Documents_DocumentID_Collections()
		{
						_Messages = new Messages();
			_Documents = new Documents();
		}

		/// <summary>
		/// To Load Data
		/// </summary>
		public void loadData()
		{
			// Passes an empty string, which loadData(string) treats as "no ordering", so rows come
			// back in whatever order the database returns them.
			loadData("");
		}

		/// <summary>
		/// To Assign Value
		/// </summary>
		private object assignVar(object fromValue,string expectedType)
		{
			// Converts one column value to the form the caller will cast to, chosen by the
			// type-name text. "bool" and "DateTime?" are reinterpreted; every other name,
			// including "int" and "string", returns the object unchanged. Every call in loadData
			// first rules out DBNull; a null fromValue would throw at ToString.
			object toValue = null;
			// The case labels are exact strings, so a name such as "DateTime" without the question
			// mark would fall to the default branch and skip date parsing.
			switch(expectedType)
			{
				case "bool":
					// A bool is true only when the value's text is "1" or, ignoring case, "true".
					// A tinyint 1 or a boxed true (text "True") both qualify, while "0", "2" or
					// "False" all give false.
					if(fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true"){toValue = true;} else {toValue = false;}
					break;
				case "DateTime?":
					// Dates are converted through their text: the value's ToString output is
					// parsed back with DateTime.Parse under the current culture. The one exception
					// is the exact text "0/0/0000 0:00:00 AM", which maps to null. Any other text
					// that does not parse throws FormatException out of loadData.
					if(fromValue.ToString() == "0/0/0000 0:00:00 AM"){toValue = null;}else{toValue = DateTime.Parse(fromValue.ToString());}
					break;
				default:
					// For "int" and "string" the boxed value is returned as is, so the caller's
					// cast is an unboxing or reference cast. It succeeds only if the provider
					// delivered exactly that type; a column arriving as long or decimal would make
					// "(int)" throw InvalidCastException.
					toValue = fromValue;
					break;
			}
			return toValue;
		}

		/// <summary>
		/// To Load Data and Order By
		/// </summary>
		public void loadData(string orderByField)
		{
			// Each flagged property appends "column=value and " in a fixed order, Messages columns
			// first. The trailing "and " after the last condition is trimmed below.
			string whereStr = "";
			if(Messages_bodyChanged){whereStr += "Messages.body="+DB.fixQuotes(_Messages.body)+" and ";}
			// Date filters hand DB.fixQuotes the value boxed as object, so a null date reaches it
			// as a null reference.
			if(Messages_dateTimeSentChanged){whereStr += "Messages.dateTimeSent="+DB.fixQuotes((object)_Messages.dateTimeSent)+" and ";}
			if(Messages_deletedChanged){whereStr += "Messages.deleted="+_Messages.deleted+" and ";}
			if(Messages_documentIDChanged){whereStr += "Messages.documentID="+_Messages.documentID+" and ";}
			if(Messages_messageIDChanged){whereStr += "Messages.messageID="+_Messages.messageID+" and ";}
			if(Messages_sendStatusChanged){whereStr += "Messages.sendStatus="+DB.fixQuotes(_Messages.sendStatus)+" and ";}
			if(Messages_subjectChanged){whereStr += "Messages.subject="+DB.fixQuotes(_Messages.subject)+" and ";}
			if(Messages_unreadChanged){whereStr += "Messages.unread="+_Messages.unread+" and ";}
			if(Messages_userIDChanged){whereStr += "Messages.userID="+_Messages.userID+" and ";}
			// Bool filters write the value as 1 or 0 via Convert.ToInt32. Setting
			// Documents_archived = false yields "(Documents.archived=0 or Documents.archived is
			// null) and ", so documents with no archived value count as not archived. Setting it
			// to true yields "Documents.archived=1 and ". The parentheses keep the "or" from
			// binding to the neighbouring "and" conditions.
			if(Documents_archivedChanged){if(!_Documents.archived){ whereStr += "(Documents.archived="+Convert.ToInt32(_Documents.archived)+" or Documents.archived is null) and ";}else{ whereStr += "Documents.archived="+Convert.ToInt32(_Documents.archived)+" and ";}}
			if(Documents_checkedOutDateTimeChanged){whereStr += "Documents.checkedOutDateTime="+DB.fixQuotes((object)_Documents.checkedOutDateTime)+" and ";}
			if(Documents_checkedOutTypeChanged){whereStr += "Documents.checkedOutType="+DB.fixQuotes(_Documents.checkedOutType)+" and ";}
			if(Documents_checkedOutUserIDChanged){whereStr += "Documents.checkedOutUserID="+_Documents.checkedOutUserID+" and ";}
			if(Documents_createdByUserIDChanged){whereStr += "Documents.createdByUserID="+_Documents.createdByUserID+" and ";}
			if(Documents_currentProcessLevelChanged){whereStr += "Documents.currentProcessLevel="+_Documents.currentProcessLevel+" and ";}
			if(Documents_dataFilenameChanged){whereStr += "Documents.dataFilename="+DB.fixQuotes(_Documents.dataFilename)+" and ";}
			if(Documents_dataFilenameExtChanged){whereStr += "Documents.dataFilenameExt="+DB.fixQuotes(_Documents.dataFilenameExt)+" and ";}
			if(Documents_dataIsPopulatedChanged){if(!_Documents.dataIsPopulated){ whereStr += "(Documents.dataIsPopulated="+Convert.ToInt32(_Documents.dataIsPopulated)+" or Documents.dataIsPopulated is null) and ";}else{ whereStr += "Documents.dataIsPopulated="+Convert.ToInt32(_Documents.dataIsPopulated)+" and ";}}
			if(Documents_dataLengthChanged){whereStr += "Documents.dataLength="+DB.fixQuotes(_Documents.dataLength)+" and ";}
			if(Documents_dataTextChanged){whereStr += "Documents.dataText="+DB.fixQuotes(_Documents.dataText)+" and ";}
			if(Documents_dataTypeChanged){whereStr += "Documents.dataType="+DB.fixQuotes(_Documents.dataType)+" and ";}
			if(Documents_dateApprovedChanged){whereStr += "Documents.dateApproved="+DB.fixQuotes((object)_Documents.dateApproved)+" and ";}
			if(Documents_dateArchivedChanged){whereStr += "Documents.dateArchived="+DB.fixQuotes((object)_Documents.dateArchived)+" and ";}
			if(Documents_dateCreatedChanged){whereStr += "Documents.dateCreated="+DB.fixQuotes((object)_Documents.dateCreated)+" and ";}
			if(Documents_dateExpireChanged){whereStr += "Documents.dateExpire="+DB.fixQuotes((object)_Documents.dateExpire)+" and ";}
			if(Documents_dateStateChangedChanged){whereStr += "Documents.dateStateChanged="+DB.fixQuotes((object)_Documents.dateStateChanged)+" and ";}
			if(Documents_dateSubmitChanged){whereStr += "Documents.dateSubmit="+DB.fixQuotes((object)_Documents.dateSubmit)+" and ";}
			if(Documents_deletedChanged){if(!_Documents.deleted){ whereStr += "(Documents.deleted="+Convert.ToInt32(_Documents.deleted)+" or Documents.deleted is null) and ";}else{ whereStr += "Documents.deleted="+Convert.ToInt32(_Documents.deleted)+" and ";}}
			if(Documents_documentIDChanged){whereStr += "Documents.documentID="+_Documents.documentID+" and ";}
			if(Documents_effectiveDateChanged){whereStr += "Documents.effectiveDate="+DB.fixQuotes((object)_Documents.effectiveDate)+" and ";}
			if(Documents_inactiveChanged){if(!_Documents.inactive){ whereStr += "(Documents.inactive="+Convert.ToInt32(_Documents.inactive)+" or Documents.inactive is null) and ";}else{ whereStr += "Documents.inactive="+Convert.ToInt32(_Documents.inactive)+" and ";}}
			if(Documents_internalProcessNumberChanged){whereStr += "Documents.internalProcessNumber="+_Documents.internalProcessNumber+" and ";}
			if(Documents_isJTDeptSpecificChanged){if(!_Documents.isJTDeptSpecific){ whereStr += "(Documents.isJTDeptSpecific="+Convert.ToInt32(_Documents.isJTDeptSpecific)+" or Documents.isJTDeptSpecific is null) and ";}else{ whereStr += "Documents.isJTDeptSpecific="+Convert.ToInt32(_Documents.isJTDeptSpecific)+" and ";}}
			if(Documents_isTemplateChanged){if(!_Documents.isTemplate){ whereStr += "(Documents.isTemplate="+Convert.ToInt32(_Documents.isTemplate)+" or Documents.isTemplate is null) and ";}else{ whereStr += "Documents.isTemplate="+Convert.ToInt32(_Documents.isTemplate)+" and ";}}
			if(Documents_keywordsChanged){whereStr += "Documents.keywords="+DB.fixQuotes(_Documents.keywords)+" and ";}
			if(Documents_ownerUserIDChanged){whereStr += "Documents.ownerUserID="+_Documents.ownerUserID+" and ";}
			if(Documents_parentDocumentIDChanged){whereStr += "Documents.parentDocumentID="+_Documents.parentDocumentID+" and ";}
			if(Documents_pDFUpdatedChanged){whereStr += "Documents.pDFUpdated="+DB.fixQuotes((object)_Documents.pDFUpdated)+" and ";}
			if(Documents_readIntervalChanged){whereStr += "Documents.readInterval="+_Documents.readInterval+" and ";}
			if(Documents_refNumIntChanged){whereStr += "Documents.refNumInt="+_Documents.refNumInt+" and ";}
			if(Documents_refNumPostChanged){whereStr += "Documents.refNumPost="+DB.fixQuotes(_Documents.refNumPost)+" and ";}
			if(Documents_refNumPreChanged){whereStr += "Documents.refNumPre="+DB.fixQuotes(_Documents.refNumPre)+" and ";}
			if(Documents_reminderEmailSentChanged){whereStr += "Documents.reminderEmailSent="+DB.fixQuotes((object)_Documents.reminderEmailSent)+" and ";}
			if(Documents_reviewIntervalChanged){whereStr += "Documents.reviewInterval="+_Documents.reviewInterval+" and ";}
			if(Documents_statusChanged){whereStr += "Documents.status="+DB.fixQuotes(_Documents.status)+" and ";}
			if(Documents_templateIDChanged){whereStr += "Documents.templateID="+_Documents.templateID+" and ";}
			if(Documents_titleChanged){whereStr += "Documents.title="+DB.fixQuotes(_Documents.title)+" and ";}
			if(Documents_updateWordChanged){if(!_Documents.updateWord){ whereStr += "(Documents.updateWord="+Convert.ToInt32(_Documents.updateWord)+" or Documents.updateWord is null) and ";}else{ whereStr += "Documents.updateWord="+Convert.ToInt32(_Documents.updateWord)+" and ";}}
			if(Documents_useFileForDataChanged){if(!_Documents.useFileForData){ whereStr += "(Documents.useFileForData="+Convert.ToInt32(_Documents.useFileForData)+" or Documents.useFileForData is null) and ";}else{ whereStr += "Documents.useFileForData="+Convert.ToInt32(_Documents.useFileForData)+" and ";}}
			// version and the other int filters are appended as plain numbers with no quoting and
			// no null alternative.
			if(Documents_versionChanged){whereStr += "Documents.version="+_Documents.version+" and ";}
			if(Documents_versionChangeSummaryChanged){whereStr += "Documents.versionChangeSummary="+DB.fixQuotes(_Documents.versionChangeSummary)+" and ";}
			if(Documents_viewTypeChanged){whereStr += "Documents.viewType="+DB.fixQuotes(_Documents.viewType)+" and ";}
			// Removes the last four characters, "and ", leaving the final condition plus a space,
			// and prefixes " where ". With only Messages_userID = 5 set, "Messages.userID=5 and "
			// (22 characters) becomes " where Messages.userID=5 ". With no flags set, whereStr
			// stays empty, the test fails, and the query returns every joined row.
			if(whereStr.Length > 4)
			{whereStr = " where " + whereStr.Substring(0,whereStr.Length - 4);}
			string orderByStr = "";
			// orderByField is inserted verbatim after "order by ", so it may name a column such as
			// Documents.title or a select-list alias such as Documents_title, optionally followed
			// by desc. A null value is not equal to "" and leaves a bare "order by " at the end of
			// the query.
			if(orderByField != "")
			{orderByStr = "order by "+orderByField;}
			// Every column is aliased as Table_column, and these aliases are exactly the keys read
			// from each DataRow below. Adding or renaming a column therefore needs matching edits
			// in the select list, the row mapping and the properties. The inner join drops
			// messages whose DocumentID has no document. A document with several messages appears
			// once per message, with its Documents values repeated.
			string sql = "select Messages.body as Messages_body,Messages.dateTimeSent as Messages_dateTimeSent,Messages.deleted as Messages_deleted,Messages.documentID as Messages_documentID,Messages.messageID as Messages_messageID,Messages.sendStatus as Messages_sendStatus,Messages.subject as Messages_subject,Messages.unread as Messages_unread,Messages.userID as Messages_userID,Documents.archived as Documents_archived,Documents.checkedOutDateTime as Documents_checkedOutDateTime,Documents.checkedOutType as Documents_checkedOutType,Documents.checkedOutUserID as Documents_checkedOutUserID,Documents.createdByUserID as Documents_createdByUserID,Documents.currentProcessLevel as Documents_currentProcessLevel,Documents.dataFilename as Documents_dataFilename,Documents.dataFilenameExt as Documents_dataFilenameExt,Documents.dataIsPopulated as Documents_dataIsPopulated,Documents.dataLength as Documents_dataLength,Documents.dataText as Documents_dataText,Documents.dataType as Documents_dataType,Documents.dateApproved as Documents_dateApproved,Documents.dateArchived as Documents_dateArchived,Documents.dateCreated as Documents_dateCreated,Documents.dateExpire as Documents_dateExpire,Documents.dateStateChanged as Documents_dateStateChanged,Documents.dateSubmit as Documents_dateSubmit,Documents.deleted as Documents_deleted,Documents.documentID as Documents_documentID,Documents.effectiveDate as Documents_effectiveDate,Documents.inactive as Documents_inactive,Documents.internalProcessNumber as Documents_internalProcessNumber,Documents.isJTDeptSpecific as Documents_isJTDeptSpecific,Documents.isTemplate as Documents_isTemplate,Documents.keywords as Documents_keywords,Documents.ownerUserID as Documents_ownerUserID,Documents.parentDocumentID as Documents_parentDocumentID,Documents.pDFUpdated as Documents_pDFUpdated,Documents.readInterval as Documents_readInterval,Documents.refNumInt as Documents_refNumInt,Documents.refNumPost as Documents_refNumPost,Documents.refNumPre as Documents_refNumPre,Documents.reminderEmailSent as Documents_reminderEmailSent,Documents.reviewInterval as Documents_reviewInterval,Documents.status as Documents_status,Documents.templateID as Documents_templateID,Documents.title as Documents_title,Documents.updateWord as Documents_updateWord,Documents.useFileForData as Documents_useFileForData,Documents.version as Documents_version,Documents.versionChangeSummary as Documents_versionChangeSummary,Documents.viewType as Documents_viewType from Messages inner join Documents on Messages.DocumentID = Documents.DocumentID " +whereStr+ " " + orderByStr;
			// The loop reads the table named "ds" from the returned DataSet, so it depends on
			// DB.getDataSet naming its result table that way. An empty result adds nothing to
			// collectionItems.
			DataSet ds = DB.getDataSet(sql);
			Messages_Documents_DocumentID aData;
			foreach(DataRow dr in ds.Tables["ds"].Rows)
			{
				// A new object per row. A column that is DBNull is skipped, so the matching
				// property is never assigned for that row.
				aData = new Messages_Documents_DocumentID();
				// Every column follows the same pattern: check for DBNull, pass the raw value and
				// a type name to assignVar, then cast. The type name picks the conversion branch,
				// so it has to agree with the cast that follows.
				if(dr["Messages_body"] != DBNull.Value)	{ aData.Messages_body = (string)assignVar(dr["Messages_body"],"string");}
				// Whatever object the column holds is turned into text and parsed back by
				// assignVar, then unboxed as DateTime?. The round trip uses the current culture's
				// default date format, which has whole seconds only, so any fractional seconds are
				// dropped.
				if(dr["Messages_dateTimeSent"] != DBNull.Value)	{ aData.Messages_dateTimeSent = (DateTime?)assignVar(dr["Messages_dateTimeSent"],"DateTime?");}
				// An unboxing cast, which succeeds only if the column value is boxed as Int32.
				if(dr["Messages_deleted"] != DBNull.Value)	{ aData.Messages_deleted = (int)assignVar(dr["Messages_deleted"],"int");}
				if(dr["Messages_documentID"] != DBNull.Value)	{ aData.Messages_documentID = (int)assignVar(dr["Messages_documentID"],"int");}
				if(dr["Messages_messageID"] != DBNull.Value)	{ aData.Messages_messageID = (int)assignVar(dr["Messages_messageID"],"int");}
				if(dr["Messages_sendStatus"] != DBNull.Value)	{ aData.Messages_sendStatus = (string)assignVar(dr["Messages_sendStatus"],"string");}
				if(dr["Messages_subject"] != DBNull.Value)	{ aData.Messages_subject = (string)assignVar(dr["Messages_subject"],"string");}
				if(dr["Messages_unread"] != DBNull.Value)	{ aData.Messages_unread = (int)assignVar(dr["Messages_unread"],"int");}
				if(dr["Messages_userID"] != DBNull.Value)	{ aData.Messages_userID = (int)assignVar(dr["Messages_userID"],"int");}
				// Bool columns go through assignVar's text test, so numeric and boolean
				// representations are both accepted, and only "1" or "true" read as true.
				if(dr["Documents_archived"] != DBNull.Value)	{ aData.Documents_archived = (bool)assignVar(dr["Documents_archived"],"bool");}
				if(dr["Documents_checkedOutDateTime"] != DBNull.Value)	{ aData.Documents_checkedOutDateTime = (DateTime?)assignVar(dr["Documents_checkedOutDateTime"],"DateTime?");}
				if(dr["Documents_checkedOutType"] != DBNull.Value)	{ aData.Documents_checkedOutType = (string)assignVar(dr["Documents_checkedOutType"],"string");}
				if(dr["Documents_checkedOutUserID"] != DBNull.Value)	{ aData.Documents_checkedOutUserID = (int)assignVar(dr["Documents_checkedOutUserID"],"int");}
				if(dr["Documents_createdByUserID"] != DBNull.Value)	{ aData.Documents_createdByUserID = (int)assignVar(dr["Documents_createdByUserID"],"int");}
				if(dr["Documents_currentProcessLevel"] != DBNull.Value)	{ aData.Documents_currentProcessLevel = (int)assignVar(dr["Documents_currentProcessLevel"],"int");}
				if(dr["Documents_dataFilename"] != DBNull.Value)	{ aData.Documents_dataFilename = (string)assignVar(dr["Documents_dataFilename"],"string");}
				if(dr["Documents_dataFilenameExt"] != DBNull.Value)	{ aData.Documents_dataFilenameExt = (string)assignVar(dr["Documents_dataFilenameExt"],"string");}
				if(dr["Documents_dataIsPopulated"] != DBNull.Value)	{ aData.Documents_dataIsPopulated = (bool)assignVar(dr["Documents_dataIsPopulated"],"bool");}
				if(dr["Documents_dataLength"] != DBNull.Value)	{ aData.Documents_dataLength = (string)assignVar(dr["Documents_dataLength"],"string");}
				if(dr["Documents_dataText"] != DBNull.Value)	{ aData.Documents_dataText = (string)assignVar(dr["Documents_dataText"],"string");}
				if(dr["Documents_dataType"] != DBNull.Value)	{ aData.Documents_dataType = (string)assignVar(dr["Documents_dataType"],"string");}
				if(dr["Documents_dateApproved"] != DBNull.Value)	{ aData.Documents_dateApproved = (DateTime?)assignVar(dr["Documents_dateApproved"],"DateTime?");}
				if(dr["Documents_dateArchived"] != DBNull.Value)	{ aData.Documents_dateArchived = (DateTime?)assignVar(dr["Documents_dateArchived"],"DateTime?");}
				if(dr["Documents_dateCreated"] != DBNull.Value)	{ aData.Documents_dateCreated = (DateTime?)assignVar(dr["Documents_dateCreated"],"DateTime?");}
				if(dr["Documents_dateExpire"] != DBNull.Value)	{ aData.Documents_dateExpire = (DateTime?)assignVar(dr["Documents_dateExpire"],"DateTime?");}
				if(dr["Documents_dateStateChanged"] != DBNull.Value)	{ aData.Documents_dateStateChanged = (DateTime?)assignVar(dr["Documents_dateStateChanged"],"DateTime?");}
				if(dr["Documents_dateSubmit"] != DBNull.Value)	{ aData.Documents_dateSubmit = (DateTime?)assignVar(dr["Documents_dateSubmit"],"DateTime?");}
				// Documents.deleted is read as a bool while Messages.deleted above is read as an
				// int, so the two same-named columns go through different conversions.
				if(dr["Documents_deleted"] != DBNull.Value)	{ aData.Documents_deleted = (bool)assignVar(dr["Documents_deleted"],"bool");}
				if(dr["Documents_documentID"] != DBNull.Value)	{ aData.Documents_documentID = (int)assignVar(dr["Documents_documentID"],"int");}
				if(dr["Documents_effectiveDate"] != DBNull.Value)	{ aData.Documents_effectiveDate = (DateTime?)assignVar(dr["Documents_effectiveDate"],"DateTime?");}
				if(dr["Documents_inactive"] != DBNull.Value)	{ aData.Documents_inactive = (bool)assignVar(dr["Documents_inactive"],"bool");}
				if(dr["Documents_internalProcessNumber"] != DBNull.Value)	{ aData.Documents_internalProcessNumber = (int)assignVar(dr["Documents_internalProcessNumber"],"int");}
				if(dr["Documents_isJTDeptSpecific"] != DBNull.Value)	{ aData.Documents_isJTDeptSpecific = (bool)assignVar(dr["Documents_isJTDeptSpecific"],"bool");}
				if(dr["Documents_isTemplate"] != DBNull.Value)	{ aData.Documents_isTemplate = (bool)assignVar(dr["Documents_isTemplate"],"bool");}
				if(dr["Documents_keywords"] != DBNull.Value)	{ aData.Documents_keywords = (string)assignVar(dr["Documents_keywords"],"string");}
				if(dr["Documents_ownerUserID"] != DBNull.Value)	{ aData.Documents_ownerUserID = (int)assignVar(dr["Documents_ownerUserID"],"int");}
				if(dr["Documents_parentDocumentID"] != DBNull.Value)	{ aData.Documents_parentDocumentID = (int)assignVar(dr["Documents_parentDocumentID"],"int");}
				if(dr["Documents_pDFUpdated"] != DBNull.Value)	{ aData.Documents_pDFUpdated = (DateTime?)assignVar(dr["Documents_pDFUpdated"],"DateTime?");}
				if(dr["Documents_readInterval"] != DBNull.Value)	{ aData.Documents_readInterval = (int)assignVar(dr["Documents_readInterval"],"int");}
				if(dr["Documents_refNumInt"] != DBNull.Value)	{ aData.Documents_refNumInt = (int)assignVar(dr["Documents_refNumInt"],"int");}
				if(dr["Documents_refNumPost"] != DBNull.Value)	{ aData.Documents_refNumPost = (string)assignVar(dr["Documents_refNumPost"],"string");}
				if(dr["Documents_refNumPre"] != DBNull.Value)	{ aData.Documents_refNumPre = (string)assignVar(dr["Documents_refNumPre"],"string");}
				if(dr["Documents_reminderEmailSent"] != DBNull.Value)	{ aData.Documents_reminderEmailSent = (DateTime?)assignVar(dr["Documents_reminderEmailSent"],"DateTime?");}
				if(dr["Documents_reviewInterval"] != DBNull.Value)	{ aData.Documents_reviewInterval = (int)assignVar(dr["Documents_reviewInterval"],"int");}
				if(dr["Documents_status"] != DBNull.Value)	{ aData.Documents_status = (string)assignVar(dr["Documents_status"],"string");}
				if(dr["Documents_templateID"] != DBNull.Value)	{ aData.Documents_templateID = (int)assignVar(dr["Documents_templateID"],"int");}
				if(dr["Documents_title"] != DBNull.Value)	{ aData.Documents_title = (string)assignVar(dr["Documents_title"],"string");}
				if(dr["Documents_updateWord"] != DBNull.Value)	{ aData.Documents_updateWord = (bool)assignVar(dr["Documents_updateWord"],"bool");}
				if(dr["Documents_useFileForData"] != DBNull.Value)	{ aData.Documents_useFileForData = (bool)assignVar(dr["Documents_useFileForData"],"bool");}
				if(dr["Documents_version"] != DBNull.Value)	{ aData.Documents_version = (int)assignVar(dr["Documents_version"],"int");}
				if(dr["Documents_versionChangeSummary"] != DBNull.Value)	{ aData.Documents_versionChangeSummary = (string)assignVar(dr["Documents_versionChangeSummary"],"string");}
				if(dr["Documents_viewType"] != DBNull.Value)	{ aData.Documents_viewType = (string)assignVar(dr["Documents_viewType"],"string");}
				// Appended to the shared list; results from earlier loadData calls are not removed
				// first.
				collectionItems.Add(aData);
			}
		}
        /// <summary>
        /// Return the Array List
        /// </summary>
        public ArrayList getArrayList()
        {
            // Returns the internal list itself, not a copy, so changes the caller makes are seen
            // by this instance, and later loadData calls append to the same list the caller holds.
            return collectionItems;
        }

	}
}
