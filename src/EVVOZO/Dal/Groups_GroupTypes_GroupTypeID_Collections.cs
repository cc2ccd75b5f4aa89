/*
 * Runs the same inner-join query-by-example search over Groups and GroupTypes as the single-row
 * loader, but turns every returned row into a Groups_GroupTypes_GroupTypeID and collects them.
 * Callers set the properties they want to match, call loadData, then read the results through
 * getArrayList. Setters record Changed flags, loadData builds the where clause from them, checks
 * the ordering text against a pattern, runs DB.getDataSet and appends one object per row.
 */
using System;
using System.Collections;
using System.Data;
using System.Text.RegularExpressions;
namespace EVVOZO.Dal
{
	public class Groups_GroupTypes_GroupTypeID_Collections
	{
		/// <summary>
		/// Filter flags, each set by its setter and never cleared, so every later loadData call
		/// keeps applying them.
		/// </summary>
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
		private bool GroupTypes_groupNameChanged = false;
		private bool GroupTypes_groupTypeIDChanged = false;
		/// <summary>
		/// Holders for filter values only; unlike in the single-row class, loaded rows are never
		/// written into them.
		/// </summary>
		private Groups _Groups;
		private GroupTypes _GroupTypes;
		/// <summary>
		/// Setting a property makes that field an equality filter for loadData; reading it returns
		/// the filter value, not result data.
		/// </summary>
		public bool Groups_archived { 
			get { return _Groups.archived; }
			set { _Groups.archived = value; Groups_archivedChanged = true; }
		}
		public string Groups_comments { 
			get { return _Groups.comments; }
			set { _Groups.comments = value; Groups_commentsChanged = true; }
		}
		public string Groups_dateFormat { 
			get { return _Groups.dateFormat; }
			set { _Groups.dateFormat = value; Groups_dateFormatChanged = true; }
		}
		public string Groups_defaultSort { 
			get { return _Groups.defaultSort; }
			set { _Groups.defaultSort = value; Groups_defaultSortChanged = true; }
		}
		public bool Groups_deleted { 
			get { return _Groups.deleted; }
			set { _Groups.deleted = value; Groups_deletedChanged = true; }
		}
		public int Groups_groupID { 
			get { return _Groups.groupID; }
			set { _Groups.groupID = value; Groups_groupIDChanged = true; }
		}
		public string Groups_groupName { 
			get { return _Groups.groupName; }
			set { _Groups.groupName = value; Groups_groupNameChanged = true; }
		}
		public int Groups_groupTypeID { 
			get { return _Groups.groupTypeID; }
			set { _Groups.groupTypeID = value; Groups_groupTypeIDChanged = true; }
		}
		public bool Groups_inactive { 
			get { return _Groups.inactive; }
			set { _Groups.inactive = value; Groups_inactiveChanged = true; }
		}
		public string Groups_languageCode { 
			get { return _Groups.languageCode; }
			set { _Groups.languageCode = value; Groups_languageCodeChanged = true; }
		}
		public int Groups_listOrder { 
			get { return _Groups.listOrder; }
			set { _Groups.listOrder = value; Groups_listOrderChanged = true; }
		}
		public string Groups_selectionType { 
			get { return _Groups.selectionType; }
			set { _Groups.selectionType = value; Groups_selectionTypeChanged = true; }
		}
		public string Groups_timeFormat { 
			get { return _Groups.timeFormat; }
			set { _Groups.timeFormat = value; Groups_timeFormatChanged = true; }
		}
		public string Groups_timeZone { 
			get { return _Groups.timeZone; }
			set { _Groups.timeZone = value; Groups_timeZoneChanged = true; }
		}
		public string GroupTypes_groupName { 
			get { return _GroupTypes.groupName; }
			set { _GroupTypes.groupName = value; GroupTypes_groupNameChanged = true; }
		}
		public int GroupTypes_groupTypeID { 
			get { return _GroupTypes.groupTypeID; }
			set { _GroupTypes.groupTypeID = value; GroupTypes_groupTypeIDChanged = true; }
		}
		/// <summary>
		/// Result list; loadData appends to it and nothing here clears it, so calling loadData
		/// twice holds each matching row twice.
		/// </summary>
		private ArrayList collectionItems = new ArrayList();
		/// <summary>
		/// Creates both filter holders, which every property and loadData dereference.
		/// </summary>
		public Groups_GroupTypes_GroupTypeID_Collections()
		{
			_Groups = new Groups();
			_GroupTypes = new GroupTypes();
		}
		/// <summary>
		/// Loads without ordering, so collectionItems follows whatever order the database returns.
		/// </summary>
		public void loadData()
		{
			loadData("");
		}
		
		/// <summary>
		/// Same conversion as the single-row class: for bool, "1" or any casing of "true" gives
		/// true and everything else false; for DateTime?, the zero-date string gives null and other
		/// values are parsed; other type names pass the value through unchanged.
		/// </summary>
		private object assignVar(object fromValue,string expectedType)
	{
			object functionReturnValue = null;
	switch(expectedType) { 
	case "bool":
	{
			if(fromValue.ToString()=="1" || fromValue.ToString().ToLower()=="true") functionReturnValue = true; else functionReturnValue = false;
			break;
			}

		case "DateTime?":
	{
				if(fromValue.ToString()=="0/0/0000 0:00:00 AM") functionReturnValue = null; else functionReturnValue = DateTime.Parse(fromValue.ToString());
				break;
				}

			default: {
			functionReturnValue = fromValue;
			break;
				}	}
			return functionReturnValue;
	}
		/// <summary>
		/// Builds the where clause from the flagged fields, adds ordering only when it passes the
		/// pattern check, runs the query and appends one new object per row, in result order.
		/// </summary>
		public void loadData(string orderByField)
		{
			string strWhere = "";
			// false matches 0 or NULL, while true matches only 1, so a NULL archived column counts
			// as false.
			if(Groups_archivedChanged)
			{
				if(!_Groups.archived) strWhere += "(Groups.archived="+ Convert.ToInt32(_Groups.archived) + " or Groups.archived is null) and "; else  strWhere += "Groups.archived="+ Convert.ToInt32(_Groups.archived) + " and ";
			}
			if(Groups_commentsChanged)
			{
				strWhere += "Groups.comments="+ DB.fixQuotes(_Groups.comments) + " and ";
			}
			if(Groups_dateFormatChanged)
			{
				strWhere += "Groups.dateFormat="+ DB.fixQuotes(_Groups.dateFormat) + " and ";
			}
			if(Groups_defaultSortChanged)
			{
				strWhere += "Groups.defaultSort="+ DB.fixQuotes(_Groups.defaultSort) + " and ";
			}
			if(Groups_deletedChanged)
			{
				if(!_Groups.deleted) strWhere += "(Groups.deleted="+ Convert.ToInt32(_Groups.deleted) + " or Groups.deleted is null) and "; else  strWhere += "Groups.deleted="+ Convert.ToInt32(_Groups.deleted) + " and ";
			}
			if(Groups_groupIDChanged)
			{
				strWhere += "Groups.groupID="+ Convert.ToInt32(_Groups.groupID) + " and ";
			}
			if(Groups_groupNameChanged)
			{
				strWhere += "Groups.groupName="+ DB.fixQuotes(_Groups.groupName) + " and ";
			}
			if(Groups_groupTypeIDChanged)
			{
				strWhere += "Groups.groupTypeID="+ Convert.ToInt32(_Groups.groupTypeID) + " and ";
			}
			if(Groups_inactiveChanged)
			{
				if(!_Groups.inactive) strWhere += "(Groups.inactive="+ Convert.ToInt32(_Groups.inactive) + " or Groups.inactive is null) and "; else  strWhere += "Groups.inactive="+ Convert.ToInt32(_Groups.inactive) + " and ";
			}
			if(Groups_languageCodeChanged)
			{
				strWhere += "Groups.languageCode="+ DB.fixQuotes(_Groups.languageCode) + " and ";
			}
			if(Groups_listOrderChanged)
			{
				strWhere += "Groups.listOrder="+ Convert.ToInt32(_Groups.listOrder) + " and ";
			}
			if(Groups_selectionTypeChanged)
			{
				strWhere += "Groups.selectionType="+ DB.fixQuotes(_Groups.selectionType) + " and ";
			}
			if(Groups_timeFormatChanged)
			{
				strWhere += "Groups.timeFormat="+ DB.fixQuotes(_Groups.timeFormat) + " and ";
			}
			if(Groups_timeZoneChanged)
			{
				strWhere += "Groups.timeZone="+ DB.fixQuotes(_Groups.timeZone) + " and ";
			}
			if(GroupTypes_groupNameChanged)
			{
				strWhere += "GroupTypes.groupName="+ DB.fixQuotes(_GroupTypes.groupName) + " and ";
			}
			if(GroupTypes_groupTypeIDChanged)
			{
				strWhere += "GroupTypes.groupTypeID="+ Convert.ToInt32(_GroupTypes.groupTypeID) + " and ";
			}
			// Trims the final "and " in one step. With groupTypeID 3 and listOrder 1 set, the text
			// ends "Groups.listOrder=1 and " and becomes " where Groups.groupTypeID=3 and
			// Groups.listOrder=1 ".
			if(strWhere.Length > 4) strWhere = " where " + strWhere.Substring(0, strWhere.Length - 4);
			
				string strOrderBy = "";
				// orderByField is used only if every character is a word character, dot,
				// whitespace, comma, square bracket or backtick. "Groups.listOrder desc,
				// Groups.groupName" passes. Text with a quote, semicolon, dash or parenthesis
				// fails, and the query then runs unordered instead of raising an error.
				if(!string.IsNullOrEmpty(orderByField) && Regex.IsMatch(orderByField, @"^[\w\.\s,\[\]`]+$")) strOrderBy = "order by " + orderByField;
			string strSql;
			// Column aliases match the row keys read below. strWhere and strOrderBy may each be
			// empty, which only leaves extra spaces in the SQL.
			strSql = "select Groups.archived as Groups_archived,Groups.comments as Groups_comments,Groups.dateFormat as Groups_dateFormat,Groups.defaultSort as Groups_defaultSort,Groups.deleted as Groups_deleted,Groups.groupID as Groups_groupID,Groups.groupName as Groups_groupName,Groups.groupTypeID as Groups_groupTypeID,Groups.inactive as Groups_inactive,Groups.languageCode as Groups_languageCode,Groups.listOrder as Groups_listOrder,Groups.selectionType as Groups_selectionType,Groups.timeFormat as Groups_timeFormat,Groups.timeZone as Groups_timeZone,GroupTypes.groupName as GroupTypes_groupName,GroupTypes.groupTypeID as GroupTypes_groupTypeID from Groups inner join GroupTypes on Groups.GroupTypeID = GroupTypes.GroupTypeID " + strWhere + " " + strOrderBy;

			DataSet ds = DB.getDataSet(strSql);
			// An empty result leaves collectionItems unchanged.
			foreach(DataRow dr in ds.Tables["ds"].Rows)
			{
				// Each row gets its own object, filled through its public setters, so every
				// non-null column also raises that object's Changed flag. Calling loadData on one
				// of these items later would search by all of those values.
				Groups_GroupTypes_GroupTypeID obj = new Groups_GroupTypes_GroupTypeID();
				// NULL columns are skipped, and the object keeps its constructor defaults for
				// them.
				if(dr["Groups_archived"] != System.DBNull.Value) obj.Groups_archived = (bool)assignVar(dr["Groups_archived"],"bool");
				if(dr["Groups_comments"] != System.DBNull.Value) obj.Groups_comments = (string)assignVar(dr["Groups_comments"],"string");
				if(dr["Groups_dateFormat"] != System.DBNull.Value) obj.Groups_dateFormat = (string)assignVar(dr["Groups_dateFormat"],"string");
				if(dr["Groups_defaultSort"] != System.DBNull.Value) obj.Groups_defaultSort = (string)assignVar(dr["Groups_defaultSort"],"string");
				if(dr["Groups_deleted"] != System.DBNull.Value) obj.Groups_deleted = (bool)assignVar(dr["Groups_deleted"],"bool");
				// The (int) cast unboxes the untouched value, so integer columns must come back as
				// 32-bit integers.
				if(dr["Groups_groupID"] != System.DBNull.Value) obj.Groups_groupID = (int)assignVar(dr["Groups_groupID"],"int");
				if(dr["Groups_groupName"] != System.DBNull.Value) obj.Groups_groupName = (string)assignVar(dr["Groups_groupName"],"string");
				if(dr["Groups_groupTypeID"] != System.DBNull.Value) obj.Groups_groupTypeID = (int)assignVar(dr["Groups_groupTypeID"],"int");
				if(dr["Groups_inactive"] != System.DBNull.Value) obj.Groups_inactive = (bool)assignVar(dr["Groups_inactive"],"bool");
				if(dr["Groups_languageCode"] != System.DBNull.Value) obj.Groups_languageCode = (string)assignVar(dr["Groups_languageCode"],"string");
				if(dr["Groups_listOrder"] != System.DBNull.Value) obj.Groups_listOrder = (int)assignVar(dr["Groups_listOrder"],"int");
				if(dr["Groups_selectionType"] != System.DBNull.Value) obj.Groups_selectionType = (string)assignVar(dr["Groups_selectionType"],"string");
				if(dr["Groups_timeFormat"] != System.DBNull.Value) obj.Groups_timeFormat = (string)assignVar(dr["Groups_timeFormat"],"string");
				if(dr["Groups_timeZone"] != System.DBNull.Value) obj.Groups_timeZone = (string)assignVar(dr["Groups_timeZone"],"string");
				if(dr["GroupTypes_groupName"] != System.DBNull.Value) obj.GroupTypes_groupName = (string)assignVar(dr["GroupTypes_groupName"],"string");
				if(dr["GroupTypes_groupTypeID"] != System.DBNull.Value) obj.GroupTypes_groupTypeID = (int)assignVar(dr["GroupTypes_groupTypeID"],"int");
				collectionItems.Add(obj);

			}
		} // end of load Data
		/// <summary>
		/// Returns the list itself, so items the caller adds or removes change this collection, and
		/// a later loadData appends to the same list.
		/// </summary>
		public ArrayList getArrayList()
		{
			return collectionItems;
		}
	}
}
