/*
 * Maps one row of the Groups table to an object that keeps a changed flag per column. Each
 * property setter raises its flag, and save writes only flagged columns: it inserts when the
 * object is new and otherwise updates by groupID, then clears the flags. loadData turns the
 * flagged fields into an AND-joined filter and copies the first matching row back through the
 * setters. isNew is set by the constructors, by loading and by inserting, and it decides between
 * insert and update.
 */
using System;
using System.Collections;
using System.Linq;
using System.Data;
using EVVOZO.Bll;
using EVVOZO.Dal;

namespace EVVOZO.Dal
{
	public class Groups 
	{
		/// <summary>
		/// True after the parameterless constructor or a load that finds no row, and false after a
		/// load finds a row or an insert runs; save uses it to choose between insert and update.
		/// </summary>
		bool isNew;

		#region Private Variables
		/// <summary>
		/// Each column has a backing field and a Changed flag. The setter raises the flag and
		/// cleanVars lowers them all. The flags alone decide which columns save writes and which
		/// conditions loadData filters on.
		/// </summary>
		private bool _archived;
		private bool archivedChanged;
		private string _comments;
		private bool commentsChanged;
		private string _dateFormat;
		private bool dateFormatChanged;
		private string _defaultSort;
		private bool defaultSortChanged;
		private bool _deleted;
		private bool deletedChanged;
		private Int32 _groupID;
		private bool groupIDChanged;
		private string _groupName;
		private bool groupNameChanged;
		private Int32 _groupTypeID;
		private bool groupTypeIDChanged;
		private bool _inactive;
		private bool inactiveChanged;
		private string _languageCode;
		private bool languageCodeChanged;
		private Int32 _listOrder;
		private bool listOrderChanged;
		private string _selectionType;
		private bool selectionTypeChanged;
		private string _timeFormat;
		private bool timeFormatChanged;
		private string _timeZone;
		private bool timeZoneChanged;
		#endregion
		
		#region Public Properties
		/// <summary>
		/// Setting a property to the value it already holds still marks it changed, so the next
		/// save writes it.
		/// </summary>
		public bool archived {
			get { return _archived; }
			set { _archived = value; archivedChanged = true; }
		}
		
		public string comments {
			get { return _comments; }
			set { _comments = value; commentsChanged = true; }
		}
		
		public string dateFormat {
			get { return _dateFormat; }
			set { _dateFormat = value; dateFormatChanged = true; }
		}
		
		public string defaultSort {
			get { return _defaultSort; }
			set { _defaultSort = value; defaultSortChanged = true; }
		}
		
		public bool deleted {
			get { return _deleted; }
			set { _deleted = value; deletedChanged = true; }
		}
		
		/// <summary>
		/// Assigning groupID raises its flag like any column; the insert branch ignores that flag,
		/// but the update branch writes it into SET.
		/// </summary>
		public Int32 groupID {
			get { return _groupID; }
			set { _groupID = value; groupIDChanged = true; }
		}
		
		public string groupName {
			get { return _groupName; }
			set { _groupName = value; groupNameChanged = true; }
		}
		
		public Int32 groupTypeID {
			get { return _groupTypeID; }
			set { _groupTypeID = value; groupTypeIDChanged = true; }
		}
		
		public bool inactive {
			get { return _inactive; }
			set { _inactive = value; inactiveChanged = true; }
		}
		
		public string languageCode {
			get { return _languageCode; }
			set { _languageCode = value; languageCodeChanged = true; }
		}
		
		public Int32 listOrder {
			get { return _listOrder; }
			set { _listOrder = value; listOrderChanged = true; }
		}
		
		public string selectionType {
			get { return _selectionType; }
			set { _selectionType = value; selectionTypeChanged = true; }
		}
		
		public string timeFormat {
			get { return _timeFormat; }
			set { _timeFormat = value; timeFormatChanged = true; }
		}
		
		public string timeZone {
			get { return _timeZone; }
			set { _timeZone = value; timeZoneChanged = true; }
		}
		
		#endregion
		
		/// <summary>
		/// groupID is set first, so it is the only flagged field and loadData filters on it alone;
		/// new Groups(5) queries where Groups.groupID=5. If no row matches, the object stays new
		/// and a later save inserts a row with an identity from the database, not 5.
		/// </summary>
		public Groups(Int32 groupID) {
			this.groupID = groupID;
			loadData();
		}
		
		public Groups() {
			isNew = true;
		}
		
		#region Data Methods
		/// <summary>
		/// Properties set before the call become filter conditions. The first matching row then
		/// overwrites the properties it has values for, and the flags are cleared afterwards
		/// because copying through the setters raises them again.
		/// </summary>
		public void loadData()
		{
			string whereClause = generateWhereClause();
			string sql = string.Format("select Groups.Archived,Groups.Comments,Groups.DateFormat,Groups.DefaultSort,Groups.Deleted,Groups.GroupID,Groups.GroupName,Groups.GroupTypeID,Groups.Inactive,Groups.LanguageCode,Groups.ListOrder,Groups.SelectionType,Groups.TimeFormat,Groups.TimeZone from Groups where {0}", whereClause);
			DataSet ds = DB.getDataSet(sql);
			assignClassVarsFromDataSet(ds);
			cleanVars();
		}
		
		/// <summary>
		/// Only the groupID condition is used; fields and isNew are left as they were, so a later
		/// save still takes the update branch.
		/// </summary>
		public void delete()
		{
			string sql = string.Format(@"delete from Groups where  groupID={0} ", this.groupID);
			DB.execute(sql);
		}

		/// <summary>
		/// Both branches build SQL only from flagged columns, so unflagged columns keep their
		/// stored values; bools and ints are written as numbers (true becomes 1), and strings go
		/// through DB.fixQuotes.
		/// </summary>
		public void save()
		{
			if (this.isNew)
			{
				// Fields and values are appended in the same order so each column lines up with
				// its value; groupID is never listed and comes back from DB.executeWithIdentity
				// instead.
				string fields = "";
				string values = "";
				if (archivedChanged) {
					fields += "archived,";
					values += string.Format("{0},",Convert.ToInt32(this.archived));
				}
				if (commentsChanged) {
					fields += "comments,";
					values += string.Format("{0},",DB.fixQuotes(this.comments));
				}
				if (dateFormatChanged) {
					fields += "dateFormat,";
					values += string.Format("{0},",DB.fixQuotes(this.dateFormat));
				}
				if (defaultSortChanged) {
					fields += "defaultSort,";
					values += string.Format("{0},",DB.fixQuotes(this.defaultSort));
				}
				if (deletedChanged) {
					fields += "deleted,";
					values += string.Format("{0},",Convert.ToInt32(this.deleted));
				}
				if (groupNameChanged) {
					fields += "groupName,";
					values += string.Format("{0},",DB.fixQuotes(this.groupName));
				}
				if (groupTypeIDChanged) {
					fields += "groupTypeID,";
					values += string.Format("{0},",Convert.ToInt32(this.groupTypeID));
				}
				if (inactiveChanged) {
					fields += "inactive,";
					values += string.Format("{0},",Convert.ToInt32(this.inactive));
				}
				if (languageCodeChanged) {
					fields += "languageCode,";
					values += string.Format("{0},",DB.fixQuotes(this.languageCode));
				}
				if (listOrderChanged) {
					fields += "listOrder,";
					values += string.Format("{0},",Convert.ToInt32(this.listOrder));
				}
				if (selectionTypeChanged) {
					fields += "selectionType,";
					values += string.Format("{0},",DB.fixQuotes(this.selectionType));
				}
				if (timeFormatChanged) {
					fields += "timeFormat,";
					values += string.Format("{0},",DB.fixQuotes(this.timeFormat));
				}
				if (timeZoneChanged) {
					fields += "timeZone,";
					values += string.Format("{0},",DB.fixQuotes(this.timeZone));
				}
				// Trimming drops the comma left after the last entry: "archived,groupName,"
				// becomes "archived,groupName".
				fields = fields.Trim(new char[] { ',' });
				values = values.Trim(new char[] { ',' });
				string sql = string.Format(@"insert into Groups ({0}) values ({1}) ", fields, values);
				// Storing the identity through the setter raises groupIDChanged, so cleanVars must
				// run after this line or the flag would carry into the next update.
				this.groupID = DB.executeWithIdentity(sql);
				cleanVars();
				isNew = false;

			}
			else
			{
				// Unlike the insert branch, a changed groupID is written here, and groupTypeID and
				// listOrder are formatted directly, which gives the same digits as Convert.ToInt32
				// for an Int32.
				string expressions = "";
				if (archivedChanged) {
					expressions +=  string.Format("archived={0},",Convert.ToInt32(this.archived));
				}
				if (commentsChanged) {
					expressions +=  string.Format("comments={0},",DB.fixQuotes(this.comments));
				}
				if (dateFormatChanged) {
					expressions +=  string.Format("dateFormat={0},",DB.fixQuotes(this.dateFormat));
				}
				if (defaultSortChanged) {
					expressions +=  string.Format("defaultSort={0},",DB.fixQuotes(this.defaultSort));
				}
				if (deletedChanged) {
					expressions +=  string.Format("deleted={0},",Convert.ToInt32(this.deleted));
				}
				if (groupIDChanged) {
					expressions +=  string.Format("groupID={0},",this.groupID);
				}
				if (groupNameChanged) {
					expressions +=  string.Format("groupName={0},",DB.fixQuotes(this.groupName));
				}
				if (groupTypeIDChanged) {
					expressions +=  string.Format("groupTypeID={0},",this.groupTypeID);
				}
				if (inactiveChanged) {
					expressions +=  string.Format("inactive={0},",Convert.ToInt32(this.inactive));
				}
				if (languageCodeChanged) {
					expressions +=  string.Format("languageCode={0},",DB.fixQuotes(this.languageCode));
				}
				if (listOrderChanged) {
					expressions +=  string.Format("listOrder={0},",this.listOrder);
				}
				if (selectionTypeChanged) {
					expressions +=  string.Format("selectionType={0},",DB.fixQuotes(this.selectionType));
				}
				if (timeFormatChanged) {
					expressions +=  string.Format("timeFormat={0},",DB.fixQuotes(this.timeFormat));
				}
				if (timeZoneChanged) {
					expressions +=  string.Format("timeZone={0},",DB.fixQuotes(this.timeZone));
				}
				expressions = expressions.Trim(new char[] { ',' });
				string sql = string.Format("update Groups set {0} ", expressions);
				// The WHERE uses the current groupID, so after a change of groupID both SET and
				// WHERE hold the new value.
				string whereClause = string.Format("groupID={0} ", this.groupID);
				DB.execute(string.Format("{0} where {1}", sql, whereClause));
				// Clearing after the write means the next save sends only the changes made since
				// this one.
				cleanVars();
			}
		}
		#endregion
		
		#region clean and assign private variables
		
		private void cleanVars()
		{
			this.archivedChanged = false;
			this.commentsChanged = false;
			this.dateFormatChanged = false;
			this.defaultSortChanged = false;
			this.deletedChanged = false;
			this.groupIDChanged = false;
			this.groupNameChanged = false;
			this.groupTypeIDChanged = false;
			this.inactiveChanged = false;
			this.languageCodeChanged = false;
			this.listOrderChanged = false;
			this.selectionTypeChanged = false;
			this.timeFormatChanged = false;
			this.timeZoneChanged = false;
		}

		/// <summary>
		/// Each flagged field adds a condition followed by " and "; strings go through DB.fixQuotes
		/// and numbers are written as they are.
		/// </summary>
		private string generateWhereClause()
		{
			string whereClause = "";
			if (archivedChanged) {
				// A false value matches 0 or NULL, so rows with no stored value count as false,
				// while true matches only 1; deleted and inactive follow the same rule.
				if(!this.archived)
					whereClause += string.Format("( Groups.archived={0} or Groups.archived is null ) and ", Convert.ToInt32(this.archived));
				else
					whereClause += string.Format("Groups.archived={0} and ", Convert.ToInt32(this.archived));
			}
			if (commentsChanged) {
				whereClause += string.Format("Groups.comments={0} and ", DB.fixQuotes(this.comments));
			}
			if (dateFormatChanged) {
				whereClause += string.Format("Groups.dateFormat={0} and ", DB.fixQuotes(this.dateFormat));
			}
			if (defaultSortChanged) {
				whereClause += string.Format("Groups.defaultSort={0} and ", DB.fixQuotes(this.defaultSort));
			}
			if (deletedChanged) {
				if(!this.deleted)
					whereClause += string.Format("( Groups.deleted={0} or Groups.deleted is null ) and ", Convert.ToInt32(this.deleted));
				else
					whereClause += string.Format("Groups.deleted={0} and ", Convert.ToInt32(this.deleted));
			}
			if (groupIDChanged) {
				whereClause += string.Format("Groups.groupID={0} and ", this.groupID);
			}
			if (groupNameChanged) {
				whereClause += string.Format("Groups.groupName={0} and ", DB.fixQuotes(this.groupName));
			}
			if (groupTypeIDChanged) {
				whereClause += string.Format("Groups.groupTypeID={0} and ", this.groupTypeID);
			}
			if (inactiveChanged) {
				if(!this.inactive)
					whereClause += string.Format("( Groups.inactive={0} or Groups.inactive is null ) and ", Convert.ToInt32(this.inactive));
				else
					whereClause += string.Format("Groups.inactive={0} and ", Convert.ToInt32(this.inactive));
			}
			if (languageCodeChanged) {
				whereClause += string.Format("Groups.languageCode={0} and ", DB.fixQuotes(this.languageCode));
			}
			if (listOrderChanged) {
				whereClause += string.Format("Groups.listOrder={0} and ", this.listOrder);
			}
			if (selectionTypeChanged) {
				whereClause += string.Format("Groups.selectionType={0} and ", DB.fixQuotes(this.selectionType));
			}
			if (timeFormatChanged) {
				whereClause += string.Format("Groups.timeFormat={0} and ", DB.fixQuotes(this.timeFormat));
			}
			if (timeZoneChanged) {
				whereClause += string.Format("Groups.timeZone={0} and ", DB.fixQuotes(this.timeZone));
			}
			// Cutting four characters removes the trailing "and " and keeps the space before it:
			// "Groups.groupID=5 and " becomes "Groups.groupID=5 ". An empty clause is returned as
			// it is.
			if(whereClause.Length > 4)
			{
				whereClause = whereClause.Substring(0, whereClause.Length - 4);
			}
			return whereClause;
		}
		
		/// <summary>
		/// Converts a raw column value by a type-name string; callers have already excluded DBNull.
		/// </summary>
		private object assignVar(object fromValue, string expectedType) {
			object returnValue;
			switch (expectedType)
			{
				case "bool":
					// Anything other than "1" or a case-insensitive "true" gives false, so "0" and
					// "False" both do.
					if(fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
						returnValue = true;
					else
						returnValue = false;
					break;
				// Only that exact literal text maps to null; any other text goes to
				// DateTime.Parse, which throws on text it cannot parse.
				case "DateTime?":
					if(fromValue.ToString() == "0/0/0000 0:00:00 AM")
						returnValue = null;
					else
                   		returnValue = DateTime.Parse(fromValue.ToString());
					break;
				default:
					// Other types pass through unchanged, so the (Int32) casts at the call sites
					// need the column to arrive boxed as Int32; any other boxed numeric type makes
					// that unboxing cast throw.
					returnValue = fromValue;
					break;
			}
			return returnValue;
		}
		
		/// <summary>
		/// Expects the result in a table named "ds" and reads only its first row.
		/// </summary>
		private void assignClassVarsFromDataSet(DataSet ds) {
			if (ds.Tables["ds"].Rows.Count > 0 ) {    
				isNew = false;
				// NULL columns are skipped, so the property keeps whatever it held before the
				// load, including a value the caller set as a filter.
				if (ds.Tables["ds"].Rows[0]["archived"] != System.DBNull.Value) {
					this.archived = (bool)assignVar(ds.Tables["ds"].Rows[0]["archived"], "bool");
				}
				if (ds.Tables["ds"].Rows[0]["comments"] != System.DBNull.Value) {
					this.comments = (string)assignVar(ds.Tables["ds"].Rows[0]["comments"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["dateFormat"] != System.DBNull.Value) {
					this.dateFormat = (string)assignVar(ds.Tables["ds"].Rows[0]["dateFormat"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["defaultSort"] != System.DBNull.Value) {
					this.defaultSort = (string)assignVar(ds.Tables["ds"].Rows[0]["defaultSort"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["deleted"] != System.DBNull.Value) {
					this.deleted = (bool)assignVar(ds.Tables["ds"].Rows[0]["deleted"], "bool");
				}
				if (ds.Tables["ds"].Rows[0]["groupID"] != System.DBNull.Value) {
					this.groupID = (Int32)assignVar(ds.Tables["ds"].Rows[0]["groupID"], "Int32");
				}
				if (ds.Tables["ds"].Rows[0]["groupName"] != System.DBNull.Value) {
					this.groupName = (string)assignVar(ds.Tables["ds"].Rows[0]["groupName"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["groupTypeID"] != System.DBNull.Value) {
					this.groupTypeID = (Int32)assignVar(ds.Tables["ds"].Rows[0]["groupTypeID"], "Int32");
				}
				if (ds.Tables["ds"].Rows[0]["inactive"] != System.DBNull.Value) {
					this.inactive = (bool)assignVar(ds.Tables["ds"].Rows[0]["inactive"], "bool");
				}
				if (ds.Tables["ds"].Rows[0]["languageCode"] != System.DBNull.Value) {
					this.languageCode = (string)assignVar(ds.Tables["ds"].Rows[0]["languageCode"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["listOrder"] != System.DBNull.Value) {
					this.listOrder = (Int32)assignVar(ds.Tables["ds"].Rows[0]["listOrder"], "Int32");
				}
				if (ds.Tables["ds"].Rows[0]["selectionType"] != System.DBNull.Value) {
					this.selectionType = (string)assignVar(ds.Tables["ds"].Rows[0]["selectionType"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["timeFormat"] != System.DBNull.Value) {
					this.timeFormat = (string)assignVar(ds.Tables["ds"].Rows[0]["timeFormat"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["timeZone"] != System.DBNull.Value) {
					this.timeZone = (string)assignVar(ds.Tables["ds"].Rows[0]["timeZone"], "string");
				}
			} else {
				// No match marks the object as new. loadData then clears the flags, so values that
				// were set only as filters are left out of the insert unless they are set again.
				isNew = true;
			}
		}
		#endregion

		/// <summary>
		/// Sets this group's ID as xGroupsGroups_childGroupID on the collection, loads it by the
		/// given parent group type IDs and returns its ArrayList; groupID must already hold the
		/// group's ID.
		/// </summary>
		public ArrayList getParents(int[] parentGroupTypeIds)
		{
			xGroupsGroups_Groups_ParentGroupID_Collections cols = new xGroupsGroups_Groups_ParentGroupID_Collections();

			cols.xGroupsGroups_childGroupID = this.groupID;
			cols.loadDataByParentGroupTypeIDs(parentGroupTypeIds);
			return cols.getArrayList();
		}

		/// <summary>
		/// Mirrors getParents, with this group's ID as xGroupsGroups_parentGroupID and the filter
		/// on child group type IDs.
		/// </summary>
		public ArrayList getChildren(int[] childGroupTypeIds)
		{
			xGroupsGroups_Groups_ChildGroupID_Collections cols = new xGroupsGroups_Groups_ChildGroupID_Collections();

			cols.xGroupsGroups_parentGroupID = this.groupID;
			cols.loadDataByChildGroupTypeIDs(childGroupTypeIds);
			return cols.getArrayList();
		}
	}
}
