/*
 * Query two joined tables using a filter-by-example pattern and turn the result into objects. Each
 * public property setter writes its value into an inner entity and raises a matching flag.
 * loadData then turns every flagged field into an equality test, joins the tests with "and", runs
 * one aliased select through DB.getDataSet, and maps the columns back by their "Table_field"
 * aliases. Set the filter properties first, then call loadData, then read the results. The
 * Log/Groups class gathers every row into a list of new items, while the AttachedFiles class
 * copies only the first row back into the same entities that held the filter.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Data;
using System.Data.SqlClient;
using System.Web.Configuration;

namespace EVVOZO.Dal
{
	/// <summary>
	/// Filters Log rows joined to Groups on Log.GroupID2 = Groups.GroupID. The results are built as
	/// new Log_Groups_GroupID2 items, so the _Log and _Groups entities here only ever hold filter
	/// values.
	/// </summary>
	public class Log_Groups_GroupID2_Collections
	{
		/// <summary>
		/// One flag per exposed column. A flag turns true on the first set and is never reset, so a
		/// field stays in the WHERE clause for every later loadData call on this instance.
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
		private bool Groups_archivedChanged = false;
		private bool Groups_commentsChanged = false;
		private bool Groups_dateFormatChanged = false;
		private bool Groups_defaultSortChanged = false;
		private bool Groups_deletedChanged = false;
		private bool Groups_groupIDChanged = false;
		private bool Groups_groupNameChanged = false;
		private bool Groups_groupTypeIDChanged = false;
		private bool Groups_inactiveChanged = false;
		private bool Groups_languageCodeChanged = false;
		private bool Groups_listOrderChanged = false;
		private bool Groups_selectionTypeChanged = false;
		private bool Groups_timeFormatChanged = false;
		private bool Groups_timeZoneChanged = false;		
		/// <summary>
		/// These hold only the filter values written by the setters below. loadData reads them but
		/// never writes query results into them.
		/// </summary>
		private EVVOZO.Dal.Log _Log;
		private EVVOZO.Dal.Groups _Groups;

		/// <summary>
		/// Every property follows the same pattern: the getter reads the entity and the setter both
		/// stores the value and marks it as a filter. Setting a default value still filters on it,
		/// so setting Log_documentID1 = 0 adds "Log.documentID1=0".
		/// </summary>
		public string Log_action {
			get { return _Log.action; }
			set { 
				_Log.action = value; 
				Log_actionChanged = true;
			}
		}
		public string Log_assnType {
			get { return _Log.assnType; }
			set { 
				_Log.assnType = value; 
				Log_assnTypeChanged = true;
			}
		}
		public int Log_documentID1 {
			get { return _Log.documentID1; }
			set { 
				_Log.documentID1 = value; 
				Log_documentID1Changed = true;
			}
		}
		public int Log_documentID2 {
			get { return _Log.documentID2; }
			set { 
				_Log.documentID2 = value; 
				Log_documentID2Changed = true;
			}
		}
		public int Log_doneByUserID {
			get { return _Log.doneByUserID; }
			set { 
				_Log.doneByUserID = value; 
				Log_doneByUserIDChanged = true;
			}
		}
		public int Log_groupID1 {
			get { return _Log.groupID1; }
			set { 
				_Log.groupID1 = value; 
				Log_groupID1Changed = true;
			}
		}
		public int Log_groupID2 {
			get { return _Log.groupID2; }
			set { 
				_Log.groupID2 = value; 
				Log_groupID2Changed = true;
			}
		}
		public int Log_logID {
			get { return _Log.logID; }
			set { 
				_Log.logID = value; 
				Log_logIDChanged = true;
			}
		}
		public DateTime? Log_occuredDateTime {
			get { return _Log.occuredDateTime; }
			set { 
				_Log.occuredDateTime = value; 
				Log_occuredDateTimeChanged = true;
			}
		}
		public string Log_relationship {
			get { return _Log.relationship; }
			set { 
				_Log.relationship = value; 
				Log_relationshipChanged = true;
			}
		}
		public string Log_textValue {
			get { return _Log.textValue; }
			set { 
				_Log.textValue = value; 
				Log_textValueChanged = true;
			}
		}
		public int Log_userID1 {
			get { return _Log.userID1; }
			set { 
				_Log.userID1 = value; 
				Log_userID1Changed = true;
			}
		}
		public int Log_userID2 {
			get { return _Log.userID2; }
			set { 
				_Log.userID2 = value; 
				Log_userID2Changed = true;
			}
		}
		public bool Groups_archived {
			get { return _Groups.archived; }
			set { 
				_Groups.archived = value; 
				Groups_archivedChanged = true;
			}
		}
		public string Groups_comments {
			get { return _Groups.comments; }
			set { 
				_Groups.comments = value; 
				Groups_commentsChanged = true;
			}
		}
		public string Groups_dateFormat {
			get { return _Groups.dateFormat; }
			set { 
				_Groups.dateFormat = value; 
				Groups_dateFormatChanged = true;
			}
		}
		public string Groups_defaultSort {
			get { return _Groups.defaultSort; }
			set { 
				_Groups.defaultSort = value; 
				Groups_defaultSortChanged = true;
			}
		}
		public bool Groups_deleted {
			get { return _Groups.deleted; }
			set { 
				_Groups.deleted = value; 
				Groups_deletedChanged = true;
			}
		}
		public int Groups_groupID {
			get { return _Groups.groupID; }
			set { 
				_Groups.groupID = value; 
				Groups_groupIDChanged = true;
			}
		}
		public string Groups_groupName {
			get { return _Groups.groupName; }
			set { 
				_Groups.groupName = value; 
				Groups_groupNameChanged = true;
			}
		}
		public int Groups_groupTypeID {
			get { return _Groups.groupTypeID; }
			set { 
				_Groups.groupTypeID = value; 
				Groups_groupTypeIDChanged = true;
			}
		}
		public bool Groups_inactive {
			get { return _Groups.inactive; }
			set { 
				_Groups.inactive = value; 
				Groups_inactiveChanged = true;
			}
		}
		public string Groups_languageCode {
			get { return _Groups.languageCode; }
			set { 
				_Groups.languageCode = value; 
				Groups_languageCodeChanged = true;
			}
		}
		public int Groups_listOrder {
			get { return _Groups.listOrder; }
			set { 
				_Groups.listOrder = value; 
				Groups_listOrderChanged = true;
			}
		}
		public string Groups_selectionType {
			get { return _Groups.selectionType; }
			set { 
				_Groups.selectionType = value; 
				Groups_selectionTypeChanged = true;
			}
		}
		public string Groups_timeFormat {
			get { return _Groups.timeFormat; }
			set { 
				_Groups.timeFormat = value; 
				Groups_timeFormatChanged = true;
			}
		}
		public string Groups_timeZone {
			get { return _Groups.timeZone; }
			set { 
				_Groups.timeZone = value; 
				Groups_timeZoneChanged = true;
			}
		}
		
		/// <summary>
		/// Rows from every loadData call are appended here. The list is never cleared, so calling
		/// loadData twice holds both result sets one after the other.
		/// </summary>
		ArrayList collectionItems = new ArrayList();
		
		/// <summary>
		/// Both entities exist from construction, so the getters can be read before any setter
		/// runs.
		/// </summary>
		public Log_Groups_GroupID2_Collections()
		{
			_Log = new EVVOZO.Dal.Log();
			_Groups = new EVVOZO.Dal.Groups();
		}

		/// <summary>
		/// Loads with no ordering. The empty string fails the non-empty check in the overload, so
		/// no order by clause is added.
		/// </summary>
		public void loadData()
		{
			loadData("");
		}

		/// <summary>
		/// Converts a raw DataRow value according to a type tag. Only "DateTime?" and "bool" change
		/// the value; any other tag, such as "int" or "string", returns the object unchanged.
		/// </summary>
		private object assignVar(object fromValue, string expectedType) {
			object returnValue = null;
			switch (expectedType) {
				// The exact text "0/0/0000 0:00:00 AM" becomes null. Any other value is rendered
				// with ToString and parsed back with DateTime.Parse under the current culture.
				case "DateTime?":
					if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
						returnValue = null;
					else
						returnValue = DateTime.Parse(fromValue.ToString());
					break;
				// "1", or "true" in any letter case, gives true. Everything else gives false,
				// including "0", "yes" and "-1".
				case "bool":
					if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
						returnValue = true;
					else
						returnValue = false;
					break;
				// The value comes back still boxed, so the caller's cast must match its runtime
				// type exactly. By C# unboxing rules, (int) on a boxed long throws
				// InvalidCastException.
				default:
					returnValue = fromValue;
					break;
			}
			return returnValue;
		}
		
		/// <summary>
		/// Builds the WHERE clause from the flagged fields in declaration order, adds an optional
		/// order by, runs the join and appends one new item per returned row.
		/// </summary>
		public void loadData(string orderByField)
		{
			// Each flagged field appends "column=value and ". Numbers are inserted through
			// string.Format. Strings and the date are passed through DB.fixQuotes before
			// insertion.
			string whereClause = "";
			
			if (Log_actionChanged)
				whereClause += string.Format("Log.action={0} and ", DB.fixQuotes(_Log.action));
			if (Log_assnTypeChanged)
				whereClause += string.Format("Log.assnType={0} and ", DB.fixQuotes(_Log.assnType));
			if (Log_documentID1Changed)
				whereClause += string.Format("Log.documentID1={0} and ", _Log.documentID1);
			if (Log_documentID2Changed)
				whereClause += string.Format("Log.documentID2={0} and ", _Log.documentID2);
			if (Log_doneByUserIDChanged)
				whereClause += string.Format("Log.doneByUserID={0} and ", _Log.doneByUserID);
			if (Log_groupID1Changed)
				whereClause += string.Format("Log.groupID1={0} and ", _Log.groupID1);
			if (Log_groupID2Changed)
				whereClause += string.Format("Log.groupID2={0} and ", _Log.groupID2);
			if (Log_logIDChanged)
				whereClause += string.Format("Log.logID={0} and ", _Log.logID);
			if (Log_occuredDateTimeChanged)
				whereClause += string.Format("Log.occuredDateTime={0} and ", DB.fixQuotes(_Log.occuredDateTime));
			if (Log_relationshipChanged)
				whereClause += string.Format("Log.relationship={0} and ", DB.fixQuotes(_Log.relationship));
			if (Log_textValueChanged)
				whereClause += string.Format("Log.textValue={0} and ", DB.fixQuotes(_Log.textValue));
			if (Log_userID1Changed)
				whereClause += string.Format("Log.userID1={0} and ", _Log.userID1);
			if (Log_userID2Changed)
				whereClause += string.Format("Log.userID2={0} and ", _Log.userID2);
			// Bool filters are asymmetric. false matches 0 or NULL, for example
			// "(Groups.archived=0 or Groups.archived is null) and ", while true matches only 1,
			// because Convert.ToInt32 maps false to 0 and true to 1.
			if (Groups_archivedChanged)
				if (! _Groups.archived)
					whereClause += string.Format("(Groups.archived={0} or Groups.archived is null) and ", Convert.ToInt32(_Groups.archived));
				else
					whereClause += string.Format("Groups.archived={0} and ", Convert.ToInt32(_Groups.archived));
			if (Groups_commentsChanged)
				whereClause += string.Format("Groups.comments={0} and ", DB.fixQuotes(_Groups.comments));
			if (Groups_dateFormatChanged)
				whereClause += string.Format("Groups.dateFormat={0} and ", DB.fixQuotes(_Groups.dateFormat));
			if (Groups_defaultSortChanged)
				whereClause += string.Format("Groups.defaultSort={0} and ", DB.fixQuotes(_Groups.defaultSort));
			if (Groups_deletedChanged)
				if (! _Groups.deleted)
					whereClause += string.Format("(Groups.deleted={0} or Groups.deleted is null) and ", Convert.ToInt32(_Groups.deleted));
				else
					whereClause += string.Format("Groups.deleted={0} and ", Convert.ToInt32(_Groups.deleted));
			if (Groups_groupIDChanged)
				whereClause += string.Format("Groups.groupID={0} and ", _Groups.groupID);
			if (Groups_groupNameChanged)
				whereClause += string.Format("Groups.groupName={0} and ", DB.fixQuotes(_Groups.groupName));
			if (Groups_groupTypeIDChanged)
				whereClause += string.Format("Groups.groupTypeID={0} and ", _Groups.groupTypeID);
			if (Groups_inactiveChanged)
				if (! _Groups.inactive)
					whereClause += string.Format("(Groups.inactive={0} or Groups.inactive is null) and ", Convert.ToInt32(_Groups.inactive));
				else
					whereClause += string.Format("Groups.inactive={0} and ", Convert.ToInt32(_Groups.inactive));
			if (Groups_languageCodeChanged)
				whereClause += string.Format("Groups.languageCode={0} and ", DB.fixQuotes(_Groups.languageCode));
			if (Groups_listOrderChanged)
				whereClause += string.Format("Groups.listOrder={0} and ", _Groups.listOrder);
			if (Groups_selectionTypeChanged)
				whereClause += string.Format("Groups.selectionType={0} and ", DB.fixQuotes(_Groups.selectionType));
			if (Groups_timeFormatChanged)
				whereClause += string.Format("Groups.timeFormat={0} and ", DB.fixQuotes(_Groups.timeFormat));
			if (Groups_timeZoneChanged)
				whereClause += string.Format("Groups.timeZone={0} and ", DB.fixQuotes(_Groups.timeZone));
			// Cuts the trailing "and " (4 characters) and prefixes " where ". Example:
			// "Log.logID=5 and " (16 characters) becomes " where Log.logID=5 ". An empty clause
			// stays empty, so every joined row is selected.
			if (whereClause.Length > 4)
				whereClause = " where " + whereClause.Substring(0, whereClause.Length - 4);
				
			string orderByClause = "";
			// Ordering is added only when orderByField is non-null, non-empty and made entirely of
			// letters, digits, underscores, dots, commas and whitespace. "Groups.groupName desc,
			// Log.logID" passes. "name-1" fails because of the hyphen and leaves the query
			// unordered, with no error raised.
			if (orderByField != "" && orderByField != null && Regex.IsMatch(orderByField, @"^[A-Za-z0-9_.,\s]+$"))
				orderByClause = "order by " + orderByField;
			
			// The inner join drops Log rows whose GroupID2 has no matching Groups row. Each column
			// is aliased "Table_field", and the reading loop below depends on those exact names.
			string sql = string.Format("select Log.action as Log_action,Log.assnType as Log_assnType,Log.documentID1 as Log_documentID1,Log.documentID2 as Log_documentID2,Log.doneByUserID as Log_doneByUserID,Log.groupID1 as Log_groupID1,Log.groupID2 as Log_groupID2,Log.logID as Log_logID,Log.occuredDateTime as Log_occuredDateTime,Log.relationship as Log_relationship,Log.textValue as Log_textValue,Log.userID1 as Log_userID1,Log.userID2 as Log_userID2,Groups.archived as Groups_archived,Groups.comments as Groups_comments,Groups.dateFormat as Groups_dateFormat,Groups.defaultSort as Groups_defaultSort,Groups.deleted as Groups_deleted,Groups.groupID as Groups_groupID,Groups.groupName as Groups_groupName,Groups.groupTypeID as Groups_groupTypeID,Groups.inactive as Groups_inactive,Groups.languageCode as Groups_languageCode,Groups.listOrder as Groups_listOrder,Groups.selectionType as Groups_selectionType,Groups.timeFormat as Groups_timeFormat,Groups.timeZone as Groups_timeZone from Log inner join Groups on Log.GroupID2 = Groups.GroupID {0} {1}", whereClause, orderByClause);
			// The loop below reads the table named "ds", so DB.getDataSet must return its rows
			// under that table name.
			DataSet ds = DB.getDataSet(sql);
			
			// Each returned row produces exactly one new item, even when every column in it is
			// NULL.
			foreach (DataRow dr in ds.Tables["ds"].Rows) {
				// A fresh item for each row keeps the filter entities untouched and the items
				// independent of one another.
				EVVOZO.Dal.Log_Groups_GroupID2 item = new EVVOZO.Dal.Log_Groups_GroupID2();
				
				// NULL columns are skipped, so the item keeps whatever value its own constructor
				// gave that property.
				if (dr["Log_action"] != DBNull.Value)
					item.Log_action = (string) this.assignVar(dr["Log_action"], "string");
				if (dr["Log_assnType"] != DBNull.Value)
					item.Log_assnType = (string) this.assignVar(dr["Log_assnType"], "string");
				if (dr["Log_documentID1"] != DBNull.Value)
					item.Log_documentID1 = (int) this.assignVar(dr["Log_documentID1"], "int");
				if (dr["Log_documentID2"] != DBNull.Value)
					item.Log_documentID2 = (int) this.assignVar(dr["Log_documentID2"], "int");
				if (dr["Log_doneByUserID"] != DBNull.Value)
					item.Log_doneByUserID = (int) this.assignVar(dr["Log_doneByUserID"], "int");
				if (dr["Log_groupID1"] != DBNull.Value)
					item.Log_groupID1 = (int) this.assignVar(dr["Log_groupID1"], "int");
				if (dr["Log_groupID2"] != DBNull.Value)
					item.Log_groupID2 = (int) this.assignVar(dr["Log_groupID2"], "int");
				if (dr["Log_logID"] != DBNull.Value)
					item.Log_logID = (int) this.assignVar(dr["Log_logID"], "int");
				// A non-NULL date goes through assignVar's text round trip, ToString followed by
				// DateTime.Parse.
				if (dr["Log_occuredDateTime"] != DBNull.Value)
					item.Log_occuredDateTime = (DateTime?) this.assignVar(dr["Log_occuredDateTime"], "DateTime?");
				if (dr["Log_relationship"] != DBNull.Value)
					item.Log_relationship = (string) this.assignVar(dr["Log_relationship"], "string");
				if (dr["Log_textValue"] != DBNull.Value)
					item.Log_textValue = (string) this.assignVar(dr["Log_textValue"], "string");
				if (dr["Log_userID1"] != DBNull.Value)
					item.Log_userID1 = (int) this.assignVar(dr["Log_userID1"], "int");
				if (dr["Log_userID2"] != DBNull.Value)
					item.Log_userID2 = (int) this.assignVar(dr["Log_userID2"], "int");
				// Bool columns are read by their text. A bit column renders as "True" or "False",
				// and an integer column is true only when its value is 1.
				if (dr["Groups_archived"] != DBNull.Value)
					item.Groups_archived = (bool) this.assignVar(dr["Groups_archived"], "bool");
				if (dr["Groups_comments"] != DBNull.Value)
					item.Groups_comments = (string) this.assignVar(dr["Groups_comments"], "string");
				if (dr["Groups_dateFormat"] != DBNull.Value)
					item.Groups_dateFormat = (string) this.assignVar(dr["Groups_dateFormat"], "string");
				if (dr["Groups_defaultSort"] != DBNull.Value)
					item.Groups_defaultSort = (string) this.assignVar(dr["Groups_defaultSort"], "string");
				if (dr["Groups_deleted"] != DBNull.Value)
					item.Groups_deleted = (bool) this.assignVar(dr["Groups_deleted"], "bool");
				if (dr["Groups_groupID"] != DBNull.Value)
					item.Groups_groupID = (int) this.assignVar(dr["Groups_groupID"], "int");
				if (dr["Groups_groupName"] != DBNull.Value)
					item.Groups_groupName = (string) this.assignVar(dr["Groups_groupName"], "string");
				if (dr["Groups_groupTypeID"] != DBNull.Value)
					item.Groups_groupTypeID = (int) this.assignVar(dr["Groups_groupTypeID"], "int");
				if (dr["Groups_inactive"] != DBNull.Value)
					item.Groups_inactive = (bool) this.assignVar(dr["Groups_inactive"], "bool");
				if (dr["Groups_languageCode"] != DBNull.Value)
					item.Groups_languageCode = (string) this.assignVar(dr["Groups_languageCode"], "string");
				if (dr["Groups_listOrder"] != DBNull.Value)
					item.Groups_listOrder = (int) this.assignVar(dr["Groups_listOrder"], "int");
				if (dr["Groups_selectionType"] != DBNull.Value)
					item.Groups_selectionType = (string) this.assignVar(dr["Groups_selectionType"], "string");
				if (dr["Groups_timeFormat"] != DBNull.Value)
					item.Groups_timeFormat = (string) this.assignVar(dr["Groups_timeFormat"], "string");
				if (dr["Groups_timeZone"] != DBNull.Value)
					item.Groups_timeZone = (string) this.assignVar(dr["Groups_timeZone"], "string");

				// The item is appended to the list that getArrayList hands out.
				this.collectionItems.Add(item);
			}
		}
		
		/// <summary>
		/// Returns the live list rather than a copy, so later loadData calls keep adding to a list
		/// the caller already holds.
		/// </summary>
		public ArrayList getArrayList()
		{
			return collectionItems;
		}
	}

	/// <summary>
	/// Filters AttachedFileData rows joined to AttachedFiles on AttachedFileID and loads a single
	/// match. That match lands in the same two entities that carry the filter, and the caller reads
	/// them back through the two getter methods.
	/// </summary>
	public class AttachedFileData_AttachedFiles_AttachedFileID
	{
		/// <summary>
		/// One flag per column. A flag is raised by the first set and is never cleared for the life
		/// of the instance.
		/// </summary>
		private bool AttachedFileData_attachedFileIDChanged = false;
		private bool AttachedFileData_dataChanged = false;
		private bool AttachedFileData_segmentIDChanged = false;
		private bool AttachedFiles_attachedFileIDChanged = false;
		private bool AttachedFiles_dataFilenameChanged = false;
		private bool AttachedFiles_dataFilenameExtChanged = false;
		private bool AttachedFiles_dataLengthChanged = false;
		private bool AttachedFiles_dataTypeChanged = false;
		private bool AttachedFiles_dateSubmitChanged = false;
		private bool AttachedFiles_descriptionChanged = false;
		private bool AttachedFiles_documentIDChanged = false;
		private bool AttachedFiles_useFileForDataChanged = false;
		private bool AttachedFiles_userFileNameChanged = false;		
		/// <summary>
		/// These entities hold the filter values before loadData runs and the loaded row
		/// afterwards. When no row matches, they still contain the filter values and constructor
		/// defaults.
		/// </summary>
		private EVVOZO.Bll.AttachedFileDataEntity _AttachedFileData;
		private EVVOZO.Bll.AttachedFilesEntity _AttachedFiles;

		/// <summary>
		/// Same pattern as the first class: each setter writes the entity and marks the field as a
		/// filter, even when the value is a default such as 0.
		/// </summary>
		public int AttachedFileData_attachedFileID {
			get { return _AttachedFileData.attachedFileID; }
			set { 
				_AttachedFileData.attachedFileID = value; 
				AttachedFileData_attachedFileIDChanged = true;
			}
		}
		public byte[] AttachedFileData_data {
			get { return _AttachedFileData.data; }
			set { 
				_AttachedFileData.data = value; 
				AttachedFileData_dataChanged = true;
			}
		}
		public int AttachedFileData_segmentID {
			get { return _AttachedFileData.segmentID; }
			set { 
				_AttachedFileData.segmentID = value; 
				AttachedFileData_segmentIDChanged = true;
			}
		}
		public int AttachedFiles_attachedFileID {
			get { return _AttachedFiles.attachedFileID; }
			set { 
				_AttachedFiles.attachedFileID = value; 
				AttachedFiles_attachedFileIDChanged = true;
			}
		}
		public string AttachedFiles_dataFilename {
			get { return _AttachedFiles.dataFilename; }
			set { 
				_AttachedFiles.dataFilename = value; 
				AttachedFiles_dataFilenameChanged = true;
			}
		}
		public string AttachedFiles_dataFilenameExt {
			get { return _AttachedFiles.dataFilenameExt; }
			set { 
				_AttachedFiles.dataFilenameExt = value; 
				AttachedFiles_dataFilenameExtChanged = true;
			}
		}
		public string AttachedFiles_dataLength {
			get { return _AttachedFiles.dataLength; }
			set { 
				_AttachedFiles.dataLength = value; 
				AttachedFiles_dataLengthChanged = true;
			}
		}
		public string AttachedFiles_dataType {
			get { return _AttachedFiles.dataType; }
			set { 
				_AttachedFiles.dataType = value; 
				AttachedFiles_dataTypeChanged = true;
			}
		}
		public DateTime? AttachedFiles_dateSubmit {
			get { return _AttachedFiles.dateSubmit; }
			set { 
				_AttachedFiles.dateSubmit = value; 
				AttachedFiles_dateSubmitChanged = true;
			}
		}
		public string AttachedFiles_description {
			get { return _AttachedFiles.description; }
			set { 
				_AttachedFiles.description = value; 
				AttachedFiles_descriptionChanged = true;
			}
		}
		public int AttachedFiles_documentID {
			get { return _AttachedFiles.documentID; }
			set { 
				_AttachedFiles.documentID = value; 
				AttachedFiles_documentIDChanged = true;
			}
		}
		public bool AttachedFiles_useFileForData {
			get { return _AttachedFiles.useFileForData; }
			set { 
				_AttachedFiles.useFileForData = value; 
				AttachedFiles_useFileForDataChanged = true;
			}
		}
		public string AttachedFiles_userFileName {
			get { return _AttachedFiles.userFileName; }
			set { 
				_AttachedFiles.userFileName = value; 
				AttachedFiles_userFileNameChanged = true;
			}
		}
		
		
		/// <summary>
		/// Both entities are created up front, so the setters and the two object getters never see
		/// null.
		/// </summary>
		public AttachedFileData_AttachedFiles_AttachedFileID()
		{
			_AttachedFileData = new EVVOZO.Bll.AttachedFileDataEntity();
			_AttachedFiles = new EVVOZO.Bll.AttachedFilesEntity();
		}

		/// <summary>
		/// Delegates with an empty string. This class ignores the ordering argument either way.
		/// </summary>
		public void loadData()
		{
			loadData("");
		}

		/// <summary>
		/// Same conversion rules as the first class's assignVar. Only the "DateTime?" and "bool"
		/// tags change the value; any other tag returns the raw object.
		/// </summary>
		private object assignVar(object fromValue, string expectedType) {
			object returnValue = null;
			switch (expectedType) {
				case "DateTime?":
					if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
						returnValue = null;
					else
						returnValue = DateTime.Parse(fromValue.ToString());
					break;
				case "bool":
					if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
						returnValue = true;
					else
						returnValue = false;
					break;
				default:
					returnValue = fromValue;
					break;
			}
			return returnValue;
		}
		
		/// <summary>
		/// This overload never reads orderByField. The query has no order by, so the row that ends
		/// up first is whatever the database returns first.
		/// </summary>
		public void loadData(string orderByField)
		{
			string whereClause = "";
			
			// Flagged fields become "column=value and " terms in declaration order. Text and date
			// values go through DB.fixQuotes; integers are inserted as formatted.
			if (AttachedFileData_attachedFileIDChanged)
				whereClause += string.Format("AttachedFileData.attachedFileID={0} and ", _AttachedFileData.attachedFileID);
			if (AttachedFileData_dataChanged)
				whereClause += string.Format("AttachedFileData.data={0} and ", _AttachedFileData.data);
			if (AttachedFileData_segmentIDChanged)
				whereClause += string.Format("AttachedFileData.segmentID={0} and ", _AttachedFileData.segmentID);
			if (AttachedFiles_attachedFileIDChanged)
				whereClause += string.Format("AttachedFiles.attachedFileID={0} and ", _AttachedFiles.attachedFileID);
			if (AttachedFiles_dataFilenameChanged)
				whereClause += string.Format("AttachedFiles.dataFilename={0} and ", DB.fixQuotes(_AttachedFiles.dataFilename));
			if (AttachedFiles_dataFilenameExtChanged)
				whereClause += string.Format("AttachedFiles.dataFilenameExt={0} and ", DB.fixQuotes(_AttachedFiles.dataFilenameExt));
			if (AttachedFiles_dataLengthChanged)
				whereClause += string.Format("AttachedFiles.dataLength={0} and ", DB.fixQuotes(_AttachedFiles.dataLength));
			if (AttachedFiles_dataTypeChanged)
				whereClause += string.Format("AttachedFiles.dataType={0} and ", DB.fixQuotes(_AttachedFiles.dataType));
			if (AttachedFiles_dateSubmitChanged)
				whereClause += string.Format("AttachedFiles.dateSubmit={0} and ", DB.fixQuotes(_AttachedFiles.dateSubmit));
			if (AttachedFiles_descriptionChanged)
				whereClause += string.Format("AttachedFiles.description={0} and ", DB.fixQuotes(_AttachedFiles.description));
			if (AttachedFiles_documentIDChanged)
				whereClause += string.Format("AttachedFiles.documentID={0} and ", _AttachedFiles.documentID);
			// false matches 0 or NULL, and true matches only 1, the same rule the first class
			// applies to its bool columns.
			if (AttachedFiles_useFileForDataChanged)
				if (! _AttachedFiles.useFileForData)
					whereClause += string.Format("(AttachedFiles.useFileForData={0} or AttachedFiles.useFileForData is null) and ", Convert.ToInt32(_AttachedFiles.useFileForData));
				else
					whereClause += string.Format("AttachedFiles.useFileForData={0} and ", Convert.ToInt32(_AttachedFiles.useFileForData));
			if (AttachedFiles_userFileNameChanged)
				whereClause += string.Format("AttachedFiles.userFileName={0} and ", DB.fixQuotes(_AttachedFiles.userFileName));
			// Removes the trailing "and " and prefixes " where ". With no flags set the clause
			// stays empty and the join is unfiltered.
			if (whereClause.Length > 4)
				whereClause = " where " + whereClause.Substring(0, whereClause.Length - 4);
				
			// The column aliases here must match the names read back below, and the table name
			// "ds" must match what DB.getDataSet produces.
			string sql = string.Format("select AttachedFileData.attachedFileID as AttachedFileData_attachedFileID,AttachedFileData.data as AttachedFileData_data,AttachedFileData.segmentID as AttachedFileData_segmentID,AttachedFiles.attachedFileID as AttachedFiles_attachedFileID,AttachedFiles.dataFilename as AttachedFiles_dataFilename,AttachedFiles.dataFilenameExt as AttachedFiles_dataFilenameExt,AttachedFiles.dataLength as AttachedFiles_dataLength,AttachedFiles.dataType as AttachedFiles_dataType,AttachedFiles.dateSubmit as AttachedFiles_dateSubmit,AttachedFiles.description as AttachedFiles_description,AttachedFiles.documentID as AttachedFiles_documentID,AttachedFiles.useFileForData as AttachedFiles_useFileForData,AttachedFiles.userFileName as AttachedFiles_userFileName from AttachedFileData inner join AttachedFiles on AttachedFileData.AttachedFileID = AttachedFiles.AttachedFileID {0}", whereClause);
			DataSet ds = DB.getDataSet(sql);
			
			// Only row 0 is used; any further rows are ignored. With zero rows nothing is
			// assigned, and the call still completes without an error.
			if (ds.Tables["ds"].Rows.Count > 0)
			{
				// Each non-NULL column overwrites the shared entity. A NULL column leaves the
				// previous value in place, which may be the filter value the caller set.
				if (ds.Tables["ds"].Rows[0]["AttachedFileData_attachedFileID"] != DBNull.Value)
					_AttachedFileData.attachedFileID = (int) this.assignVar(ds.Tables["ds"].Rows[0]["AttachedFileData_attachedFileID"], "int");
				// The "byte[]" tag falls through to assignVar's default case, so the raw column
				// object is cast straight to a byte array.
				if (ds.Tables["ds"].Rows[0]["AttachedFileData_data"] != DBNull.Value)
					_AttachedFileData.data = (byte[]) this.assignVar(ds.Tables["ds"].Rows[0]["AttachedFileData_data"], "byte[]");
				if (ds.Tables["ds"].Rows[0]["AttachedFileData_segmentID"] != DBNull.Value)
					_AttachedFileData.segmentID = (int) this.assignVar(ds.Tables["ds"].Rows[0]["AttachedFileData_segmentID"], "int");
				if (ds.Tables["ds"].Rows[0]["AttachedFiles_attachedFileID"] != DBNull.Value)
					_AttachedFiles.attachedFileID = (int) this.assignVar(ds.Tables["ds"].Rows[0]["AttachedFiles_attachedFileID"], "int");
				if (ds.Tables["ds"].Rows[0]["AttachedFiles_dataFilename"] != DBNull.Value)
					_AttachedFiles.dataFilename = (string) this.assignVar(ds.Tables["ds"].Rows[0]["AttachedFiles_dataFilename"], "string");
				if (ds.Tables["ds"].Rows[0]["AttachedFiles_dataFilenameExt"] != DBNull.Value)
					_AttachedFiles.dataFilenameExt = (string) this.assignVar(ds.Tables["ds"].Rows[0]["AttachedFiles_dataFilenameExt"], "string");
				if (ds.Tables["ds"].Rows[0]["AttachedFiles_dataLength"] != DBNull.Value)
					_AttachedFiles.dataLength = (string) this.assignVar(ds.Tables["ds"].Rows[0]["AttachedFiles_dataLength"], "string");
				if (ds.Tables["ds"].Rows[0]["AttachedFiles_dataType"] != DBNull.Value)
					_AttachedFiles.dataType = (string) this.assignVar(ds.Tables["ds"].Rows[0]["AttachedFiles_dataType"], "string");
				// The date is rendered with ToString and parsed back with DateTime.Parse; only the
				// exact all-zero text shown in assignVar becomes null.
				if (ds.Tables["ds"].Rows[0]["AttachedFiles_dateSubmit"] != DBNull.Value)
					_AttachedFiles.dateSubmit = (DateTime?) this.assignVar(ds.Tables["ds"].Rows[0]["AttachedFiles_dateSubmit"], "DateTime?");
				if (ds.Tables["ds"].Rows[0]["AttachedFiles_description"] != DBNull.Value)
					_AttachedFiles.description = (string) this.assignVar(ds.Tables["ds"].Rows[0]["AttachedFiles_description"], "string");
				if (ds.Tables["ds"].Rows[0]["AttachedFiles_documentID"] != DBNull.Value)
					_AttachedFiles.documentID = (int) this.assignVar(ds.Tables["ds"].Rows[0]["AttachedFiles_documentID"], "int");
				// Becomes true only for "1" or a case-insensitive "true"; any other text gives
				// false.
				if (ds.Tables["ds"].Rows[0]["AttachedFiles_useFileForData"] != DBNull.Value)
					_AttachedFiles.useFileForData = (bool) this.assignVar(ds.Tables["ds"].Rows[0]["AttachedFiles_useFileForData"], "bool");
				if (ds.Tables["ds"].Rows[0]["AttachedFiles_userFileName"] != DBNull.Value)
					_AttachedFiles.userFileName = (string) this.assignVar(ds.Tables["ds"].Rows[0]["AttachedFiles_userFileName"], "string");
			}
		}
		
		/// <summary>
		/// Returns the same instance that the setters write and loadData fills, not a copy, so
		/// changes on either side are shared.
		/// </summary>
		public EVVOZO.Bll.AttachedFilesEntity getAttachedFilesObject() {
			return this._AttachedFiles;
		}
		/// <summary>
		/// Also returns the shared instance. After a successful load it holds the first row's data
		/// columns.
		/// </summary>
		public EVVOZO.Bll.AttachedFileDataEntity getAttachedFileDataObject() {
			return this._AttachedFileData;
		}
	}
}
