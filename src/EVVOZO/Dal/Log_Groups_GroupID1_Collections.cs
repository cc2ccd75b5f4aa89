/*
 * Runs a filtered SELECT over the Log table inner-joined to Groups on Log.GroupID1 =
 * Groups.GroupID and gathers each result row into a Log_Groups_GroupID1 item held in an ArrayList.
 * Callers first set any of the prefixed properties; each setter writes into a Log or Groups
 * instance and raises a matching changed flag. loadData turns every raised flag into an equality
 * condition in the WHERE clause, runs the query, converts each column through assignVar while
 * skipping NULLs, and appends the items to the list. getArrayList then hands that list back, so
 * the order of use is: construct, set filters, call loadData, read the list.
 */
using System;
using System.Data;
using System.Collections;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
// This is a collection class to hold Log and Groups objects for the purpose
// of allowing easy looping. This method is used because the
// SELECT command was built with a JOIN 
namespace EVVOZO.Dal
{
	public class Log_Groups_GroupID1_Collections
	{
  
		#region Class members and properties

		/// <summary>
		/// One flag per Log column: the matching setter raises it, and loadData adds that column to
		/// the WHERE clause. Nothing ever clears these flags, so a filter once set applies to every
		/// later load on this instance.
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

		/// <summary>
		/// One flag per Groups column, used the same way as the Log flags. For archived, deleted
		/// and inactive, a false filter also matches NULL in the database.
		/// </summary>
		private bool Groups_archivedChanged;
		private bool Groups_commentsChanged;
		private bool Groups_dateFormatChanged;
		private bool Groups_defaultSortChanged;
		private bool Groups_deletedChanged;
		private bool Groups_groupIDChanged;
		private bool Groups_groupNameChanged;
		private bool Groups_groupTypeIDChanged;
		private bool Groups_inactiveChanged;
		private bool Groups_languageCodeChanged;
		private bool Groups_listOrderChanged;
		private bool Groups_selectionTypeChanged;
		private bool Groups_timeFormatChanged;
		private bool Groups_timeZoneChanged;
		/// <summary>
		/// Holds the filter values written by the Log_ setters. The getters read from it as well,
		/// so before any set they return whatever new Log() left there, not data from a query.
		/// </summary>
		private Log _Log;
		/// <summary>
		/// Same role as _Log, but for the Groups_ properties.
		/// </summary>
		private Groups _Groups;
		/// <summary>
		/// Every property below follows one pattern: the getter passes through to the held object,
		/// and the setter stores the value and raises the flag that makes loadData filter on it.
		/// </summary>
		public string Log_action
		{
			get { return _Log.action; }
			set { _Log.action = value; Log_actionChanged = true; }
		}

		public string Log_assnType
		{
			get { return _Log.assnType; }
			set { _Log.assnType = value; Log_assnTypeChanged = true; }
		}

		public int Log_documentID1
		{
			get { return _Log.documentID1; }
			set { _Log.documentID1 = value; Log_documentID1Changed = true; }
		}

		public int Log_documentID2
		{
			get { return _Log.documentID2; }
			set { _Log.documentID2 = value; Log_documentID2Changed = true; }
		}

		public int Log_doneByUserID
		{
			get { return _Log.doneByUserID; }
			set { _Log.doneByUserID = value; Log_doneByUserIDChanged = true; }
		}

		public int Log_groupID1
		{
			get { return _Log.groupID1; }
			set { _Log.groupID1 = value; Log_groupID1Changed = true; }
		}

		public int Log_groupID2
		{
			get { return _Log.groupID2; }
			set { _Log.groupID2 = value; Log_groupID2Changed = true; }
		}

		public int Log_logID
		{
			get { return _Log.logID; }
			set { _Log.logID = value; Log_logIDChanged = true; }
		}

		/// <summary>
		/// Nullable, so a filter can be set to null. loadData casts it to object before passing it
		/// to DB.fixQuotes.
		/// </summary>
		public DateTime? Log_occuredDateTime
		{
			get { return _Log.occuredDateTime; }
			set { _Log.occuredDateTime = value; Log_occuredDateTimeChanged = true; }
		}

		public string Log_relationship
		{
			get { return _Log.relationship; }
			set { _Log.relationship = value; Log_relationshipChanged = true; }
		}

		public string Log_textValue
		{
			get { return _Log.textValue; }
			set { _Log.textValue = value; Log_textValueChanged = true; }
		}

		public int Log_userID1
		{
			get { return _Log.userID1; }
			set { _Log.userID1 = value; Log_userID1Changed = true; }
		}

		public int Log_userID2
		{
			get { return _Log.userID2; }
			set { _Log.userID2 = value; Log_userID2Changed = true; }
		}

		/// <summary>
		/// Setting false here filters on archived = 0 or NULL; setting true filters on archived = 1
		/// only.
		/// </summary>
		public bool Groups_archived
		{
			get { return _Groups.archived; }
			set { _Groups.archived = value; Groups_archivedChanged = true; }
		}

		public string Groups_comments
		{
			get { return _Groups.comments; }
			set { _Groups.comments = value; Groups_commentsChanged = true; }
		}

		public string Groups_dateFormat
		{
			get { return _Groups.dateFormat; }
			set { _Groups.dateFormat = value; Groups_dateFormatChanged = true; }
		}

		public string Groups_defaultSort
		{
			get { return _Groups.defaultSort; }
			set { _Groups.defaultSort = value; Groups_defaultSortChanged = true; }
		}

		public bool Groups_deleted
		{
			get { return _Groups.deleted; }
			set { _Groups.deleted = value; Groups_deletedChanged = true; }
		}

		public int Groups_groupID
		{
			get { return _Groups.groupID; }
			set { _Groups.groupID = value; Groups_groupIDChanged = true; }
		}

		public string Groups_groupName
		{
			get { return _Groups.groupName; }
			set { _Groups.groupName = value; Groups_groupNameChanged = true; }
		}

		public int Groups_groupTypeID
		{
			get { return _Groups.groupTypeID; }
			set { _Groups.groupTypeID = value; Groups_groupTypeIDChanged = true; }
		}

		public bool Groups_inactive
		{
			get { return _Groups.inactive; }
			set { _Groups.inactive = value; Groups_inactiveChanged = true; }
		}

		public string Groups_languageCode
		{
			get { return _Groups.languageCode; }
			set { _Groups.languageCode = value; Groups_languageCodeChanged = true; }
		}

		public int Groups_listOrder
		{
			get { return _Groups.listOrder; }
			set { _Groups.listOrder = value; Groups_listOrderChanged = true; }
		}

		public string Groups_selectionType
		{
			get { return _Groups.selectionType; }
			set { _Groups.selectionType = value; Groups_selectionTypeChanged = true; }
		}

		public string Groups_timeFormat
		{
			get { return _Groups.timeFormat; }
			set { _Groups.timeFormat = value; Groups_timeFormatChanged = true; }
		}

		public string Groups_timeZone
		{
			get { return _Groups.timeZone; }
			set { _Groups.timeZone = value; Groups_timeZoneChanged = true; }
		}

		/// <summary>
		/// loadData appends to this list and never clears it, so calling loadData twice on one
		/// instance leaves both result sets in it, one after the other.
		/// </summary>
		private ArrayList collectionItems = new ArrayList();
		#endregion

		// constructor. In this case, it will instantiate
		// the DAL classes, which will set all their vars
		public Log_Groups_GroupID1_Collections()
		{
			// Both objects must exist before any property is read or written, because every getter
			// and setter dereferences them.
			_Log = new Log();
			_Groups = new Groups();
		}

		// loadData() - load data and call the other overloaded function with blank
		public void loadData()
		{
			// An empty string fails the IsNullOrEmpty check in the overload, so no ORDER BY is
			// added and the row order is whatever the database returns.
			loadData("");
		}

		// convert a DB read object to a BLL var
		private object assignVar(object fromValue, string expectedType)
		{
			// Converts one non-NULL column value by a type name. Callers filter out DBNull first,
			// so fromValue here is never DBNull.
			object oReturn = null; 
			switch (expectedType)
			{
				case "bool":
					// Accepts "1", or "true" in any letter case, as true; anything else, such as
					// "0", "False" or "yes", becomes false.
					if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true") { oReturn = true;} else { oReturn = false;}
					break;
				case "DateTime?":
					// This exact text becomes null. Any other text is parsed with the current
					// culture, and DateTime.Parse throws FormatException on text it cannot read.
					if (fromValue.ToString() == "0/0/0000 0:00:00 AM") { oReturn = null;}
					else { oReturn = DateTime.Parse(fromValue.ToString()); }
					break;
				default:
					// Returns the boxed value unchanged. The caller's cast must match the boxed
					// type exactly: an Int32 column unboxes to int, but an Int64 or Int16 column
					// would throw InvalidCastException.
					oReturn = fromValue;
					break;
			}
			return oReturn;
		}

		// the main load function
		// Load the class objects and start the loop
		public void loadData(string orderByField)
		{
			// local var to build the WHERE clause
			string wc = "";
			// add on a field: does not work if it's a datetime
			if (Log_actionChanged == true) { wc += string.Format("Log.action={0} and ",DB.fixQuotes(_Log.action)); }
			if (Log_assnTypeChanged == true) { wc += string.Format("Log.assnType={0} and ",DB.fixQuotes(_Log.assnType)); }
			// Numeric filters are formatted straight into the SQL without quoting. String filters
			// above and below go through DB.fixQuotes instead.
			if (Log_documentID1Changed == true) { wc += string.Format("Log.documentID1={0} and ",_Log.documentID1); }
			if (Log_documentID2Changed == true) { wc += string.Format("Log.documentID2={0} and ",_Log.documentID2); }
			if (Log_doneByUserIDChanged == true) { wc += string.Format("Log.doneByUserID={0} and ",_Log.doneByUserID); }
			if (Log_groupID1Changed == true) { wc += string.Format("Log.groupID1={0} and ",_Log.groupID1); }
			if (Log_groupID2Changed == true) { wc += string.Format("Log.groupID2={0} and ",_Log.groupID2); }
			if (Log_logIDChanged == true) { wc += string.Format("Log.logID={0} and ",_Log.logID); }
			// The nullable date is cast to object so that this overload of DB.fixQuotes receives
			// it.
			if (Log_occuredDateTimeChanged == true) { wc += string.Format("Log.occuredDateTime={0} and ",DB.fixQuotes((object)_Log.occuredDateTime));}
			if (Log_relationshipChanged == true) { wc += string.Format("Log.relationship={0} and ",DB.fixQuotes(_Log.relationship)); }
			if (Log_textValueChanged == true) { wc += string.Format("Log.textValue={0} and ",DB.fixQuotes(_Log.textValue)); }
			if (Log_userID1Changed == true) { wc += string.Format("Log.userID1={0} and ",_Log.userID1); }
			if (Log_userID2Changed == true) { wc += string.Format("Log.userID2={0} and ",_Log.userID2); }
			if (Groups_archivedChanged == true) 
			{
				// Example: archived set to false adds "(Groups.archived=0 or Groups.archived is
				// null) and ". Convert.ToInt32 turns the bool into 0 or 1 for the SQL.
				if (_Groups.archived == false) { wc += string.Format("(Groups.archived={0} or Groups.archived is null) and ",Convert.ToInt32(_Groups.archived)); }
				else { wc += string.Format("Groups.archived={0} and ",Convert.ToInt32(_Groups.archived)); }
			}
			if (Groups_commentsChanged == true) { wc += string.Format("Groups.comments={0} and ",DB.fixQuotes(_Groups.comments)); }
			if (Groups_dateFormatChanged == true) { wc += string.Format("Groups.dateFormat={0} and ",DB.fixQuotes(_Groups.dateFormat)); }
			if (Groups_defaultSortChanged == true) { wc += string.Format("Groups.defaultSort={0} and ",DB.fixQuotes(_Groups.defaultSort)); }
			if (Groups_deletedChanged == true) 
			{
				if (_Groups.deleted == false) { wc += string.Format("(Groups.deleted={0} or Groups.deleted is null) and ",Convert.ToInt32(_Groups.deleted)); }
				else { wc += string.Format("Groups.deleted={0} and ",Convert.ToInt32(_Groups.deleted)); }
			}
			if (Groups_groupIDChanged == true) { wc += string.Format("Groups.groupID={0} and ",_Groups.groupID); }
			if (Groups_groupNameChanged == true) { wc += string.Format("Groups.groupName={0} and ",DB.fixQuotes(_Groups.groupName)); }
			if (Groups_groupTypeIDChanged == true) { wc += string.Format("Groups.groupTypeID={0} and ",_Groups.groupTypeID); }
			if (Groups_inactiveChanged == true) 
			{
				if (_Groups.inactive == false) { wc += string.Format("(Groups.inactive={0} or Groups.inactive is null) and ",Convert.ToInt32(_Groups.inactive)); }
				else { wc += string.Format("Groups.inactive={0} and ",Convert.ToInt32(_Groups.inactive)); }
			}
			if (Groups_languageCodeChanged == true) { wc += string.Format("Groups.languageCode={0} and ",DB.fixQuotes(_Groups.languageCode)); }
			if (Groups_listOrderChanged == true) { wc += string.Format("Groups.listOrder={0} and ",_Groups.listOrder); }
			if (Groups_selectionTypeChanged == true) { wc += string.Format("Groups.selectionType={0} and ",DB.fixQuotes(_Groups.selectionType)); }
			if (Groups_timeFormatChanged == true) { wc += string.Format("Groups.timeFormat={0} and ",DB.fixQuotes(_Groups.timeFormat)); }
			// Each condition ends in "and ", so the step below cuts the last 4 characters. With
			// logID=5 and deleted=false, this gives " where Log.logID=5 and (Groups.deleted=0 or
			// Groups.deleted is null) ". With no flags raised, wc stays empty and no WHERE is
			// added.
			if (Groups_timeZoneChanged == true) { wc += string.Format("Groups.timeZone={0} and ",DB.fixQuotes(_Groups.timeZone)); }
			// strip the last AND
			if (wc.Length > 4)
			{ wc = " where " + wc.Substring(0,wc.Length-4); }
			// now build the OrderBy; only plain field lists are accepted
			string ob = "";
			// Only letters, digits, underscores, dots, commas and whitespace pass, so
			// "Log.occuredDateTime desc, Groups.groupName" is used as given. Anything containing a
			// quote, parenthesis or semicolon is dropped silently, and the query runs unordered.
			if (!string.IsNullOrEmpty(orderByField) && Regex.IsMatch(orderByField, @"^[\w\.,\s]+$"))
			{ ob = "order by " + orderByField; }
			// SELECT from fields joined with local vars
			string q = string.Format("select Log.action as Log_action,Log.assnType as Log_assnType,Log.documentID1 as Log_documentID1,Log.documentID2 as Log_documentID2,Log.doneByUserID as Log_doneByUserID,Log.groupID1 as Log_groupID1,Log.groupID2 as Log_groupID2,Log.logID as Log_logID,Log.occuredDateTime as Log_occuredDateTime,Log.relationship as Log_relationship,Log.textValue as Log_textValue,Log.userID1 as Log_userID1,Log.userID2 as Log_userID2,Groups.archived as Groups_archived,Groups.comments as Groups_comments,Groups.dateFormat as Groups_dateFormat,Groups.defaultSort as Groups_defaultSort,Groups.deleted as Groups_deleted,Groups.groupID as Groups_groupID,Groups.groupName as Groups_groupName,Groups.groupTypeID as Groups_groupTypeID,Groups.inactive as Groups_inactive,Groups.languageCode as Groups_languageCode,Groups.listOrder as Groups_listOrder,Groups.selectionType as Groups_selectionType,Groups.timeFormat as Groups_timeFormat,Groups.timeZone as Groups_timeZone from Log inner join Groups on Log.GroupID1 = Groups.GroupID {0} {1}", wc, ob);
			// The rows are read from a table named "ds" inside the returned DataSet. The column
			// aliases in the SELECT above are the names the loop below looks up.
			DataSet ds = DB.getDataSet(q);
			// Reused for each row, but a new instance is created every time, so each list entry is
			// distinct.
			Log_Groups_GroupID1 item;

			// loop through the results and add to the main class collectionItems
			foreach (DataRow dr in ds.Tables["ds"].Rows)
			{
				// Because of the inner join, each row here has a Log entry with a matching Groups
				// row; Log rows whose GroupID1 has no group never reach this loop.
				item = new Log_Groups_GroupID1();
				// NULL columns are skipped, so the item keeps whatever value its own constructor
				// gave that property.
				if (dr["Log_action"] != System.DBNull.Value) { item.Log_action = (string) assignVar(dr["Log_action"], "string"); }
				if (dr["Log_assnType"] != System.DBNull.Value) { item.Log_assnType = (string) assignVar(dr["Log_assnType"], "string"); }
				if (dr["Log_documentID1"] != System.DBNull.Value) { item.Log_documentID1 = (int) assignVar(dr["Log_documentID1"], "int"); }
				if (dr["Log_documentID2"] != System.DBNull.Value) { item.Log_documentID2 = (int) assignVar(dr["Log_documentID2"], "int"); }
				if (dr["Log_doneByUserID"] != System.DBNull.Value) { item.Log_doneByUserID = (int) assignVar(dr["Log_doneByUserID"], "int"); }
				if (dr["Log_groupID1"] != System.DBNull.Value) { item.Log_groupID1 = (int) assignVar(dr["Log_groupID1"], "int"); }
				if (dr["Log_groupID2"] != System.DBNull.Value) { item.Log_groupID2 = (int) assignVar(dr["Log_groupID2"], "int"); }
				if (dr["Log_logID"] != System.DBNull.Value) { item.Log_logID = (int) assignVar(dr["Log_logID"], "int"); }
				// Passes through the sentinel check in assignVar, so a matching value leaves the
				// property null rather than a date.
				if (dr["Log_occuredDateTime"] != System.DBNull.Value) { item.Log_occuredDateTime = (DateTime?) assignVar(dr["Log_occuredDateTime"], "DateTime?"); }
				if (dr["Log_relationship"] != System.DBNull.Value) { item.Log_relationship = (string) assignVar(dr["Log_relationship"], "string"); }
				if (dr["Log_textValue"] != System.DBNull.Value) { item.Log_textValue = (string) assignVar(dr["Log_textValue"], "string"); }
				if (dr["Log_userID1"] != System.DBNull.Value) { item.Log_userID1 = (int) assignVar(dr["Log_userID1"], "int"); }
				if (dr["Log_userID2"] != System.DBNull.Value) { item.Log_userID2 = (int) assignVar(dr["Log_userID2"], "int"); }
				// The database value is read through its text form, so a bit column, a 0/1 integer
				// or a "True"/"False" string all convert here.
				if (dr["Groups_archived"] != System.DBNull.Value) { item.Groups_archived = (bool) assignVar(dr["Groups_archived"], "bool"); }
				if (dr["Groups_comments"] != System.DBNull.Value) { item.Groups_comments = (string) assignVar(dr["Groups_comments"], "string"); }
				if (dr["Groups_dateFormat"] != System.DBNull.Value) { item.Groups_dateFormat = (string) assignVar(dr["Groups_dateFormat"], "string"); }
				if (dr["Groups_defaultSort"] != System.DBNull.Value) { item.Groups_defaultSort = (string) assignVar(dr["Groups_defaultSort"], "string"); }
				if (dr["Groups_deleted"] != System.DBNull.Value) { item.Groups_deleted = (bool) assignVar(dr["Groups_deleted"], "bool"); }
				if (dr["Groups_groupID"] != System.DBNull.Value) { item.Groups_groupID = (int) assignVar(dr["Groups_groupID"], "int"); }
				if (dr["Groups_groupName"] != System.DBNull.Value) { item.Groups_groupName = (string) assignVar(dr["Groups_groupName"], "string"); }
				if (dr["Groups_groupTypeID"] != System.DBNull.Value) { item.Groups_groupTypeID = (int) assignVar(dr["Groups_groupTypeID"], "int"); }
				if (dr["Groups_inactive"] != System.DBNull.Value) { item.Groups_inactive = (bool) assignVar(dr["Groups_inactive"], "bool"); }
				if (dr["Groups_languageCode"] != System.DBNull.Value) { item.Groups_languageCode = (string) assignVar(dr["Groups_languageCode"], "string"); }
				if (dr["Groups_listOrder"] != System.DBNull.Value) { item.Groups_listOrder = (int) assignVar(dr["Groups_listOrder"], "int"); }
				if (dr["Groups_selectionType"] != System.DBNull.Value) { item.Groups_selectionType = (string) assignVar(dr["Groups_selectionType"], "string"); }
				if (dr["Groups_timeFormat"] != System.DBNull.Value) { item.Groups_timeFormat = (string) assignVar(dr["Groups_timeFormat"], "string"); }
				if (dr["Groups_timeZone"] != System.DBNull.Value) { item.Groups_timeZone = (string) assignVar(dr["Groups_timeZone"], "string"); }
				// Appended to the shared list, after any items left there by earlier loads.
				collectionItems.Add(item);
			}
		}

		// return the ArrayList
		public ArrayList getArrayList()
		{
			// Returns the field itself rather than a copy, so changes the caller makes to the list
			// also change this collection.
			return collectionItems;
		}
	}
}
