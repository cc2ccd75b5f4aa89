/*
 * Exposes one Log record and one Groups record as a single flat set of prefixed properties, and
 * lets the same object act as both a query filter and the loaded result. Each property setter
 * writes through to the backing entity and raises a matching flag. loadData turns every raised
 * flag into an "and" condition, runs a Log-to-Groups inner join on Log.GroupID1 = Groups.GroupID,
 * and copies the first returned row back into both entities. So the call order is: set filter
 * properties, call loadData, then read the properties or take the entities via getLogObject and
 * getGroupsObject.
 */
using System;
using System.Data;
using System.Web;
using EVVOZO.Bll;

namespace EVVOZO.Dal
{
	/// <summary>
	/// Each property reads and writes straight through to _Log or _Groups, so the getters show
	/// whatever was last set or loaded.
	/// </summary>
	public class Log_Groups_GroupID1
	{
		#region Private Attributes

		/// <summary>
		/// Each *Changed flag starts false and is only ever set to true, by its own property
		/// setter. Nothing in this class resets them, so a field once set stays a filter in every
		/// later loadData call on this instance.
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
		/// Both entities are created in the constructor and never replaced, so every property
		/// accessor can dereference them without a null check.
		/// </summary>
		EVVOZO.Bll.LogEntity _Log = null;
		EVVOZO.Bll.GroupsEntity _Groups = null;

		#endregion
	
		#region Public Properties

		/// <summary>
		/// Every setter works this way: it stores the value and marks the field as a filter.
		/// Assigning the value the field already holds still adds a condition.
		/// </summary>
		public String Log_action
		{
			get { return _Log.action; }
			set { _Log.action = value; Log_actionChanged = true; }
		}


		public String Log_assnType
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
		/// Assigning null still raises the flag. loadData then passes the null through DB.fixQuotes
		/// like any other date value.
		/// </summary>
		public DateTime? Log_occuredDateTime
		{
			get { return _Log.occuredDateTime; }
			set { _Log.occuredDateTime = value; Log_occuredDateTimeChanged = true; }
		}


		public String Log_relationship
		{
			get { return _Log.relationship; }
			set { _Log.relationship = value; Log_relationshipChanged = true; }
		}


		public String Log_textValue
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
		/// Setting false here builds a condition that also matches rows where the column is null.
		/// The three bool filters (archived, deleted, inactive) all share this rule.
		/// </summary>
		public bool Groups_archived
		{
			get { return _Groups.archived; }
			set { _Groups.archived = value; Groups_archivedChanged = true; }
		}


		public String Groups_comments
		{
			get { return _Groups.comments; }
			set { _Groups.comments = value; Groups_commentsChanged = true; }
		}


		public String Groups_dateFormat
		{
			get { return _Groups.dateFormat; }
			set { _Groups.dateFormat = value; Groups_dateFormatChanged = true; }
		}


		public String Groups_defaultSort
		{
			get { return _Groups.defaultSort; }
			set { _Groups.defaultSort = value; Groups_defaultSortChanged = true; }
		}


		public bool Groups_deleted
		{
			get { return _Groups.deleted; }
			set { _Groups.deleted = value; Groups_deletedChanged = true; }
		}


		/// <summary>
		/// Example: Groups_groupID = 5 makes loadData add "Groups.groupID=5 and " to the where
		/// clause.
		/// </summary>
		public int Groups_groupID
		{
			get { return _Groups.groupID; }
			set { _Groups.groupID = value; Groups_groupIDChanged = true; }
		}


		public String Groups_groupName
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


		public String Groups_languageCode
		{
			get { return _Groups.languageCode; }
			set { _Groups.languageCode = value; Groups_languageCodeChanged = true; }
		}


		public int Groups_listOrder
		{
			get { return _Groups.listOrder; }
			set { _Groups.listOrder = value; Groups_listOrderChanged = true; }
		}


		public String Groups_selectionType
		{
			get { return _Groups.selectionType; }
			set { _Groups.selectionType = value; Groups_selectionTypeChanged = true; }
		}


		public String Groups_timeFormat
		{
			get { return _Groups.timeFormat; }
			set { _Groups.timeFormat = value; Groups_timeFormatChanged = true; }
		}


		public String Groups_timeZone
		{
			get { return _Groups.timeZone; }
			set { _Groups.timeZone = value; Groups_timeZoneChanged = true; }
		}

		#endregion
		
		#region Public Methods

		/// <summary>
		/// Creating empty entities up front lets the properties be set before any load. With no
		/// setter called, loadData runs without a where clause.
		/// </summary>
		public Log_Groups_GroupID1()
		{
		_Log = new EVVOZO.Bll.LogEntity();
		_Groups = new EVVOZO.Bll.GroupsEntity();

		}

		/// <summary>
		/// Forwards an empty string to the one-argument overload.
		/// </summary>
		public void loadData()
		{
			this.loadData("");
		}

		/// <summary>
		/// Converts a raw column value according to a type name. For "bool", the result is true
		/// only when the text is "1" or "true" in any letter case, so 1 gives true while 0 and
		/// "False" give false. For "DateTime?", the value's text is handed to DateTime.Parse, which
		/// uses the current culture and throws FormatException on text it cannot read. Any other
		/// type name, such as "string" or "int", returns the input unchanged. Callers check for
		/// DBNull first, so a null column never reaches this method.
		/// </summary>
		private object assignVar(object fromValue, string expectedType)
		{
			object toValue = null;
			switch(expectedType) {
				case "bool":
					if(fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
						toValue = true;
					else
					toValue = false;
					break;
				case "DateTime?":
					// This exact zero-date text is mapped to null rather than parsed.
					if(fromValue.ToString() == "0/0/0000 0:00:00 AM")
						toValue = null;
					else
						toValue = DateTime.Parse(fromValue.ToString());
					break;
				default:
					toValue = fromValue;
					break;
			}
			return toValue;
		}

		/// <summary>
		/// Conditions are appended in a fixed order: Log fields first, then Groups fields. Text and
		/// date values go through DB.fixQuotes before being placed in the clause. Integers are
		/// formatted directly, and bools become 1 or 0 via Convert.ToInt32.
		/// </summary>
		public void loadData(string orderByField)
		{
			// Every condition ends in " and ". This keeps appends uniform; the trailing connector
			// is cut once all conditions are added.
			string whereClause = "";
			if(Log_actionChanged == true)
				whereClause += string.Format("Log.action={0} and ", DB.fixQuotes(_Log.action));
			if(Log_assnTypeChanged == true)
				whereClause += string.Format("Log.assnType={0} and ", DB.fixQuotes(_Log.assnType));
			if(Log_documentID1Changed == true)
				whereClause += string.Format("Log.documentID1={0} and ", _Log.documentID1);
			if(Log_documentID2Changed == true)
				whereClause += string.Format("Log.documentID2={0} and ", _Log.documentID2);
			if(Log_doneByUserIDChanged == true)
				whereClause += string.Format("Log.doneByUserID={0} and ", _Log.doneByUserID);
			if(Log_groupID1Changed == true)
				whereClause += string.Format("Log.groupID1={0} and ", _Log.groupID1);
			if(Log_groupID2Changed == true)
				whereClause += string.Format("Log.groupID2={0} and ", _Log.groupID2);
			if(Log_logIDChanged == true)
				whereClause += string.Format("Log.logID={0} and ", _Log.logID);
			if(Log_occuredDateTimeChanged == true)
				whereClause += string.Format("Log.occuredDateTime={0} and ", DB.fixQuotes((object)_Log.occuredDateTime));
			if(Log_relationshipChanged == true)
				whereClause += string.Format("Log.relationship={0} and ", DB.fixQuotes(_Log.relationship));
			if(Log_textValueChanged == true)
				whereClause += string.Format("Log.textValue={0} and ", DB.fixQuotes(_Log.textValue));
			if(Log_userID1Changed == true)
				whereClause += string.Format("Log.userID1={0} and ", _Log.userID1);
			if(Log_userID2Changed == true)
				whereClause += string.Format("Log.userID2={0} and ", _Log.userID2);
			// Example: archived = true gives "Groups.archived=1 and ", while false gives
			// "(Groups.archived=0 or Groups.archived is null) and ". That way a row with a null
			// column counts as false.
			if(Groups_archivedChanged == true) {
				if(_Groups.archived == false) //needed for mysql/mssql compatibility
				whereClause += string.Format("(Groups.archived={0} or Groups.archived is null) and ", Convert.ToInt32(_Groups.archived));
				else
				whereClause += string.Format("Groups.archived={0} and ", Convert.ToInt32(_Groups.archived));
			}
			if(Groups_commentsChanged == true)
				whereClause += string.Format("Groups.comments={0} and ", DB.fixQuotes(_Groups.comments));
			if(Groups_dateFormatChanged == true)
				whereClause += string.Format("Groups.dateFormat={0} and ", DB.fixQuotes(_Groups.dateFormat));
			if(Groups_defaultSortChanged == true)
				whereClause += string.Format("Groups.defaultSort={0} and ", DB.fixQuotes(_Groups.defaultSort));
			if(Groups_deletedChanged == true) {
				if(_Groups.deleted == false) //needed for mysql/mssql compatibility
				whereClause += string.Format("(Groups.deleted={0} or Groups.deleted is null) and ", Convert.ToInt32(_Groups.deleted));
				else
				whereClause += string.Format("Groups.deleted={0} and ", Convert.ToInt32(_Groups.deleted));
			}
			if(Groups_groupIDChanged == true)
				whereClause += string.Format("Groups.groupID={0} and ", _Groups.groupID);
			if(Groups_groupNameChanged == true)
				whereClause += string.Format("Groups.groupName={0} and ", DB.fixQuotes(_Groups.groupName));
			if(Groups_groupTypeIDChanged == true)
				whereClause += string.Format("Groups.groupTypeID={0} and ", _Groups.groupTypeID);
			if(Groups_inactiveChanged == true) {
				if(_Groups.inactive == false) //needed for mysql/mssql compatibility
				whereClause += string.Format("(Groups.inactive={0} or Groups.inactive is null) and ", Convert.ToInt32(_Groups.inactive));
				else
				whereClause += string.Format("Groups.inactive={0} and ", Convert.ToInt32(_Groups.inactive));
			}
			if(Groups_languageCodeChanged == true)
				whereClause += string.Format("Groups.languageCode={0} and ", DB.fixQuotes(_Groups.languageCode));
			if(Groups_listOrderChanged == true)
				whereClause += string.Format("Groups.listOrder={0} and ", _Groups.listOrder);
			if(Groups_selectionTypeChanged == true)
				whereClause += string.Format("Groups.selectionType={0} and ", DB.fixQuotes(_Groups.selectionType));
			if(Groups_timeFormatChanged == true)
				whereClause += string.Format("Groups.timeFormat={0} and ", DB.fixQuotes(_Groups.timeFormat));
			if(Groups_timeZoneChanged == true)
				whereClause += string.Format("Groups.timeZone={0} and ", DB.fixQuotes(_Groups.timeZone));
			// Cuts the last four characters, "and ", and prefixes " where ". Example:
			// "Groups.groupID=5 and " (21 chars) becomes " where Groups.groupID=5 ". With no flags
			// set, the string is empty, this step is skipped, and the query returns every joined
			// row.
			if(whereClause.Length > 4)
				whereClause = " where " + whereClause.Substring(0, whereClause.Length - 4);
			// Each column is aliased as Table_field so the row lookups below can find it under the
			// same name as its property. Because this is an inner join, a Log row whose GroupID1
			// has no matching Groups.GroupID is never returned.
			string jSQL = string.Format("select Log.action as Log_action,Log.assnType as Log_assnType,Log.documentID1 as Log_documentID1,Log.documentID2 as Log_documentID2,Log.doneByUserID as Log_doneByUserID,Log.groupID1 as Log_groupID1,Log.groupID2 as Log_groupID2,Log.logID as Log_logID,Log.occuredDateTime as Log_occuredDateTime,Log.relationship as Log_relationship,Log.textValue as Log_textValue,Log.userID1 as Log_userID1,Log.userID2 as Log_userID2,Groups.archived as Groups_archived,Groups.comments as Groups_comments,Groups.dateFormat as Groups_dateFormat,Groups.defaultSort as Groups_defaultSort,Groups.deleted as Groups_deleted,Groups.groupID as Groups_groupID,Groups.groupName as Groups_groupName,Groups.groupTypeID as Groups_groupTypeID,Groups.inactive as Groups_inactive,Groups.languageCode as Groups_languageCode,Groups.listOrder as Groups_listOrder,Groups.selectionType as Groups_selectionType,Groups.timeFormat as Groups_timeFormat,Groups.timeZone as Groups_timeZone from Log inner join Groups on Log.GroupID1 = Groups.GroupID {0}", whereClause);
				// Results are read from the table named "ds" in the returned DataSet.
				DataSet myDS = DB.getDataSet(jSQL);
				// Only row 0 is copied, and the query has no ORDER BY, so when several rows match,
				// the database decides which one is used. With no rows, both entities keep their
				// current values, including the filter values the caller set.
				if(myDS.Tables["ds"].Rows.Count > 0) {
				// Loading writes the entity fields directly, not through the properties, so it
				// leaves the *Changed flags untouched. A DBNull column is skipped, leaving the
				// earlier value in place. The direct String and int casts require the data
				// provider to return exactly those types for these columns; any other type raises
				// InvalidCastException.
				if(myDS.Tables["ds"].Rows[0]["Log_action"] != DBNull.Value)
					_Log.action = (String)this.assignVar((String)myDS.Tables["ds"].Rows[0]["Log_action"],"string");
				if(myDS.Tables["ds"].Rows[0]["Log_assnType"] != DBNull.Value)
					_Log.assnType = (String)this.assignVar((String)myDS.Tables["ds"].Rows[0]["Log_assnType"],"string");
				if(myDS.Tables["ds"].Rows[0]["Log_documentID1"] != DBNull.Value)
					_Log.documentID1 = (int)this.assignVar((int)myDS.Tables["ds"].Rows[0]["Log_documentID1"],"int");
				if(myDS.Tables["ds"].Rows[0]["Log_documentID2"] != DBNull.Value)
					_Log.documentID2 = (int)this.assignVar((int)myDS.Tables["ds"].Rows[0]["Log_documentID2"],"int");
				if(myDS.Tables["ds"].Rows[0]["Log_doneByUserID"] != DBNull.Value)
					_Log.doneByUserID = (int)this.assignVar((int)myDS.Tables["ds"].Rows[0]["Log_doneByUserID"],"int");
				if(myDS.Tables["ds"].Rows[0]["Log_groupID1"] != DBNull.Value)
					_Log.groupID1 = (int)this.assignVar((int)myDS.Tables["ds"].Rows[0]["Log_groupID1"],"int");
				if(myDS.Tables["ds"].Rows[0]["Log_groupID2"] != DBNull.Value)
					_Log.groupID2 = (int)this.assignVar((int)myDS.Tables["ds"].Rows[0]["Log_groupID2"],"int");
				if(myDS.Tables["ds"].Rows[0]["Log_logID"] != DBNull.Value)
					_Log.logID = (int)this.assignVar((int)myDS.Tables["ds"].Rows[0]["Log_logID"],"int");
				// The date is passed uncast as an object, so assignVar can compare its text to the
				// zero date and otherwise parse it.
				if(myDS.Tables["ds"].Rows[0]["Log_occuredDateTime"] != DBNull.Value)
					_Log.occuredDateTime = (DateTime?)this.assignVar(myDS.Tables["ds"].Rows[0]["Log_occuredDateTime"],"DateTime?");
				if(myDS.Tables["ds"].Rows[0]["Log_relationship"] != DBNull.Value)
					_Log.relationship = (String)this.assignVar((String)myDS.Tables["ds"].Rows[0]["Log_relationship"],"string");
				if(myDS.Tables["ds"].Rows[0]["Log_textValue"] != DBNull.Value)
					_Log.textValue = (String)this.assignVar((String)myDS.Tables["ds"].Rows[0]["Log_textValue"],"string");
				if(myDS.Tables["ds"].Rows[0]["Log_userID1"] != DBNull.Value)
					_Log.userID1 = (int)this.assignVar((int)myDS.Tables["ds"].Rows[0]["Log_userID1"],"int");
				if(myDS.Tables["ds"].Rows[0]["Log_userID2"] != DBNull.Value)
					_Log.userID2 = (int)this.assignVar((int)myDS.Tables["ds"].Rows[0]["Log_userID2"],"int");
				// Bool columns are also passed raw. assignVar then accepts either a numeric 1/0 or
				// a true/false value, whichever the database returns.
				if(myDS.Tables["ds"].Rows[0]["Groups_archived"] != DBNull.Value)
					_Groups.archived = (bool)this.assignVar(myDS.Tables["ds"].Rows[0]["Groups_archived"],"bool");
				if(myDS.Tables["ds"].Rows[0]["Groups_comments"] != DBNull.Value)
					_Groups.comments = (String)this.assignVar((String)myDS.Tables["ds"].Rows[0]["Groups_comments"],"string");
				if(myDS.Tables["ds"].Rows[0]["Groups_dateFormat"] != DBNull.Value)
					_Groups.dateFormat = (String)this.assignVar((String)myDS.Tables["ds"].Rows[0]["Groups_dateFormat"],"string");
				if(myDS.Tables["ds"].Rows[0]["Groups_defaultSort"] != DBNull.Value)
					_Groups.defaultSort = (String)this.assignVar((String)myDS.Tables["ds"].Rows[0]["Groups_defaultSort"],"string");
				if(myDS.Tables["ds"].Rows[0]["Groups_deleted"] != DBNull.Value)
					_Groups.deleted = (bool)this.assignVar(myDS.Tables["ds"].Rows[0]["Groups_deleted"],"bool");
				if(myDS.Tables["ds"].Rows[0]["Groups_groupID"] != DBNull.Value)
					_Groups.groupID = (int)this.assignVar((int)myDS.Tables["ds"].Rows[0]["Groups_groupID"],"int");
				if(myDS.Tables["ds"].Rows[0]["Groups_groupName"] != DBNull.Value)
					_Groups.groupName = (String)this.assignVar((String)myDS.Tables["ds"].Rows[0]["Groups_groupName"],"string");
				if(myDS.Tables["ds"].Rows[0]["Groups_groupTypeID"] != DBNull.Value)
					_Groups.groupTypeID = (int)this.assignVar((int)myDS.Tables["ds"].Rows[0]["Groups_groupTypeID"],"int");
				if(myDS.Tables["ds"].Rows[0]["Groups_inactive"] != DBNull.Value)
					_Groups.inactive = (bool)this.assignVar(myDS.Tables["ds"].Rows[0]["Groups_inactive"],"bool");
				if(myDS.Tables["ds"].Rows[0]["Groups_languageCode"] != DBNull.Value)
					_Groups.languageCode = (String)this.assignVar((String)myDS.Tables["ds"].Rows[0]["Groups_languageCode"],"string");
				if(myDS.Tables["ds"].Rows[0]["Groups_listOrder"] != DBNull.Value)
					_Groups.listOrder = (int)this.assignVar((int)myDS.Tables["ds"].Rows[0]["Groups_listOrder"],"int");
				if(myDS.Tables["ds"].Rows[0]["Groups_selectionType"] != DBNull.Value)
					_Groups.selectionType = (String)this.assignVar((String)myDS.Tables["ds"].Rows[0]["Groups_selectionType"],"string");
				if(myDS.Tables["ds"].Rows[0]["Groups_timeFormat"] != DBNull.Value)
					_Groups.timeFormat = (String)this.assignVar((String)myDS.Tables["ds"].Rows[0]["Groups_timeFormat"],"string");
				if(myDS.Tables["ds"].Rows[0]["Groups_timeZone"] != DBNull.Value)
					_Groups.timeZone = (String)this.assignVar((String)myDS.Tables["ds"].Rows[0]["Groups_timeZone"],"string");
				}
			}

		/// <summary>
		/// Returns the instance held internally, not a copy. Changes made through it skip the
		/// *Changed flags, so they are not used as filters by a later loadData.
		/// </summary>
		public EVVOZO.Bll.GroupsEntity getGroupsObject()
		{
			return _Groups;
		}
		/// <summary>
		/// Same as getGroupsObject: returns the held LogEntity itself, and edits made through it
		/// raise no filter flags.
		/// </summary>
		public EVVOZO.Bll.LogEntity getLogObject()
		{
			return _Log;
		}

		#endregion

	}
}
