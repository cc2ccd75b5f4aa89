/*
 * Reads one joined row of xDocumentsGroups and Groups, linked on GroupID, into a pair of entity
 * objects that serve as both the filter and the result. Every public property reads and writes
 * straight through to one of the two entities, and each setter raises a Changed flag. loadData
 * builds a table-qualified where clause from the flagged properties, runs the join through
 * DB.getDataSet, and copies the first returned row's non-null columns back into the same two
 * entities, overwriting the filter values. Call order is: set the filter properties, call
 * loadData, then read the properties or take the entities from getGroupsObject and
 * getxDocumentsGroupsObject.
 */
using System;
using System.Data;

namespace EVVOZO.Dal
{
	public class xDocumentsGroups_Groups_GroupID
	{
		/// <summary>
		/// One flag per exposed column. A set flag puts that column into the where clause, whatever
		/// value it holds, and nothing ever resets it.
		/// </summary>
		bool xDocumentsGroups_commentsChanged;
		bool xDocumentsGroups_documentIDChanged;
		bool xDocumentsGroups_groupIDChanged;
		bool xDocumentsGroups_groupTypeIDChanged;
		bool xDocumentsGroups_isStickyChanged;
		bool xDocumentsGroups_processLevelChanged;
		bool xDocumentsGroups_typeChanged;
		bool Groups_archivedChanged;
		bool Groups_commentsChanged;
		bool Groups_dateFormatChanged;
		bool Groups_defaultSortChanged;
		bool Groups_deletedChanged;
		bool Groups_groupIDChanged;
		bool Groups_groupNameChanged;
		bool Groups_groupTypeIDChanged;
		bool Groups_inactiveChanged;
		bool Groups_languageCodeChanged;
		bool Groups_listOrderChanged;
		bool Groups_selectionTypeChanged;
		bool Groups_timeFormatChanged;
		bool Groups_timeZoneChanged;
		/// <summary>
		/// Created in the constructor and never replaced, so the objects handed out by the getters
		/// are the ones later loads write into.
		/// </summary>
		EVVOZO.Bll.xDocumentsGroupsEntity _xDocumentsGroups;
		EVVOZO.Bll.GroupsEntity _Groups;
		
		/// <summary>
		/// The setters write into the entity as well as raising the flag. After loadData, the
		/// getters return the loaded value, not the one the caller set.
		/// </summary>
		public string xDocumentsGroups_comments
		{
			set
			{
				_xDocumentsGroups.comments = value;
				xDocumentsGroups_commentsChanged = true;
			}
			get
			{
				return _xDocumentsGroups.comments;
			}
		}
		
		public int xDocumentsGroups_documentID
		{
			set
			{
				_xDocumentsGroups.documentID = value;
				xDocumentsGroups_documentIDChanged = true;
			}
			get
			{
				return _xDocumentsGroups.documentID;
			}
		}
		
		public int xDocumentsGroups_groupID
		{
			set
			{
				_xDocumentsGroups.groupID = value;
				xDocumentsGroups_groupIDChanged = true;
			}
			get
			{
				return _xDocumentsGroups.groupID;
			}
		}
		
		public int xDocumentsGroups_groupTypeID
		{
			set
			{
				_xDocumentsGroups.groupTypeID = value;
				xDocumentsGroups_groupTypeIDChanged = true;
			}
			get
			{
				return _xDocumentsGroups.groupTypeID;
			}
		}
		
		public bool xDocumentsGroups_isSticky
		{
			set
			{
				_xDocumentsGroups.isSticky = value;
				xDocumentsGroups_isStickyChanged = true;
			}
			get
			{
				return _xDocumentsGroups.isSticky;
			}
		}
		
		public int xDocumentsGroups_processLevel
		{
			set
			{
				_xDocumentsGroups.processLevel = value;
				xDocumentsGroups_processLevelChanged = true;
			}
			get
			{
				return _xDocumentsGroups.processLevel;
			}
		}
		
		public string xDocumentsGroups_type
		{
			set
			{
				_xDocumentsGroups.type = value;
				xDocumentsGroups_typeChanged = true;
			}
			get
			{
				return _xDocumentsGroups.type;
			}
		}
		
		/// <summary>
		/// Setting this to false still filters, and the filter matches rows where Groups.archived
		/// is 0 or NULL.
		/// </summary>
		public bool Groups_archived
		{
			set
			{
				_Groups.archived = value;
				Groups_archivedChanged = true;
			}
			get
			{
				return _Groups.archived;
			}
		}
		
		public string Groups_comments
		{
			set
			{
				_Groups.comments = value;
				Groups_commentsChanged = true;
			}
			get
			{
				return _Groups.comments;
			}
		}
		
		public string Groups_dateFormat
		{
			set
			{
				_Groups.dateFormat = value;
				Groups_dateFormatChanged = true;
			}
			get
			{
				return _Groups.dateFormat;
			}
		}
		
		public string Groups_defaultSort
		{
			set
			{
				_Groups.defaultSort = value;
				Groups_defaultSortChanged = true;
			}
			get
			{
				return _Groups.defaultSort;
			}
		}
		
		public bool Groups_deleted
		{
			set
			{
				_Groups.deleted = value;
				Groups_deletedChanged = true;
			}
			get
			{
				return _Groups.deleted;
			}
		}
		
		public int Groups_groupID
		{
			set
			{
				_Groups.groupID = value;
				Groups_groupIDChanged = true;
			}
			get
			{
				return _Groups.groupID;
			}
		}
		
		public string Groups_groupName
		{
			set
			{
				_Groups.groupName = value;
				Groups_groupNameChanged = true;
			}
			get
			{
				return _Groups.groupName;
			}
		}
		
		public int Groups_groupTypeID
		{
			set
			{
				_Groups.groupTypeID = value;
				Groups_groupTypeIDChanged = true;
			}
			get
			{
				return _Groups.groupTypeID;
			}
		}
		
		public bool Groups_inactive
		{
			set
			{
				_Groups.inactive = value;
				Groups_inactiveChanged = true;
			}
			get
			{
				return _Groups.inactive;
			}
		}
		
		public string Groups_languageCode
		{
			set
			{
				_Groups.languageCode = value;
				Groups_languageCodeChanged = true;
			}
			get
			{
				return _Groups.languageCode;
			}
		}
		
		public int Groups_listOrder
		{
			set
			{
				_Groups.listOrder = value;
				Groups_listOrderChanged = true;
			}
			get
			{
				return _Groups.listOrder;
			}
		}
		
		public string Groups_selectionType
		{
			set
			{
				_Groups.selectionType = value;
				Groups_selectionTypeChanged = true;
			}
			get
			{
				return _Groups.selectionType;
			}
		}
		
		public string Groups_timeFormat
		{
			set
			{
				_Groups.timeFormat = value;
				Groups_timeFormatChanged = true;
			}
			get
			{
				return _Groups.timeFormat;
			}
		}
		
		public string Groups_timeZone
		{
			set
			{
				_Groups.timeZone = value;
				Groups_timeZoneChanged = true;
			}
			get
			{
				return _Groups.timeZone;
			}
		}
		
		/// <summary>
		/// Both entities must exist before any property is touched, because every getter and setter
		/// dereferences them.
		/// </summary>
		public xDocumentsGroups_Groups_GroupID()
		{
			_xDocumentsGroups = new EVVOZO.Bll.xDocumentsGroupsEntity();
			_Groups = new EVVOZO.Bll.GroupsEntity();
		}
		public void loadData()
		{
			// Loads without an order by clause.
			loadData("");
		}
		/// <summary>
		/// Only "bool" is parsed here. loadData never asks for "DateTime?", and "int" and "string"
		/// pass through unchanged, so the casts at the call sites must match the runtime column
		/// types exactly or unboxing throws InvalidCastException.
		/// </summary>
		private object assignVar(object fromValue, string expectedType)
		{
			object toValue = null;
			switch (expectedType)
			{
				case "bool":
					// "1" or any casing of "true" gives true, and every other value gives false,
					// so a bit column read as a .NET Boolean becomes "True" and maps to true.
					if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
					{
						toValue = true;
					}
					else
					{
						toValue = false;
					}
					break;
				case "DateTime?":
					if (fromValue.ToString() == "0/0/0000 0:00:00 AM") toValue = null;
					else toValue = DateTime.Parse(fromValue.ToString());
					break;
				default:
					toValue = fromValue;
					break;
			}
			return toValue;
		}
		/// <summary>
		/// Columns are qualified with their table name, because both tables have comments, groupID
		/// and groupTypeID. Setting Groups_groupID adds Groups.groupID=… and leaves the
		/// xDocumentsGroups copy unfiltered.
		/// </summary>
		public void loadData(string orderByField)
		{
			string whereClause = "";
			if (xDocumentsGroups_commentsChanged)
			{
				// Text values go through DB.fixQuotes; numeric ones are formatted directly into
				// the SQL.
				whereClause += String.Format("xDocumentsGroups.comments={0} and ", DB.fixQuotes(_xDocumentsGroups.comments));
			}
			if (xDocumentsGroups_documentIDChanged)
			{
				whereClause += String.Format("xDocumentsGroups.documentID={0} and ", _xDocumentsGroups.documentID);
			}
			if (xDocumentsGroups_groupIDChanged)
			{
				whereClause += String.Format("xDocumentsGroups.groupID={0} and ", _xDocumentsGroups.groupID);
			}
			if (xDocumentsGroups_groupTypeIDChanged)
			{
				whereClause += String.Format("xDocumentsGroups.groupTypeID={0} and ", _xDocumentsGroups.groupTypeID);
			}
			if (xDocumentsGroups_isStickyChanged)
			{
				// A false filter matches 0 or NULL, and a true filter matches only 1; the same
				// pattern is used for the Groups bit columns below.
				if (!_xDocumentsGroups.isSticky)
				{
					whereClause += String.Format("(xDocumentsGroups.isSticky={0} or xDocumentsGroups.isSticky is null) and ", Convert.ToInt32(_xDocumentsGroups.isSticky));
				}
				else
				{
					whereClause += String.Format("xDocumentsGroups.isSticky={0} and ", Convert.ToInt32(_xDocumentsGroups.isSticky));
				}
			}
			if (xDocumentsGroups_processLevelChanged)
			{
				whereClause += String.Format("xDocumentsGroups.processLevel={0} and ", _xDocumentsGroups.processLevel);
			}
			if (xDocumentsGroups_typeChanged)
			{
				whereClause += String.Format("xDocumentsGroups.type={0} and ", DB.fixQuotes(_xDocumentsGroups.type));
			}
			if (Groups_archivedChanged)
			{
				if (!_Groups.archived)
				{
					whereClause += String.Format("(Groups.archived={0} or Groups.archived is null) and ", Convert.ToInt32(_Groups.archived));
				}
				else
				{
					whereClause += String.Format("Groups.archived={0} and ", Convert.ToInt32(_Groups.archived));
				}
			}
			if (Groups_commentsChanged)
			{
				whereClause += String.Format("Groups.comments={0} and ", DB.fixQuotes(_Groups.comments));
			}
			if (Groups_dateFormatChanged)
			{
				whereClause += String.Format("Groups.dateFormat={0} and ", DB.fixQuotes(_Groups.dateFormat));
			}
			if (Groups_defaultSortChanged)
			{
				whereClause += String.Format("Groups.defaultSort={0} and ", DB.fixQuotes(_Groups.defaultSort));
			}
			if (Groups_deletedChanged)
			{
				if (!_Groups.deleted)
				{
					whereClause += String.Format("(Groups.deleted={0} or Groups.deleted is null) and ", Convert.ToInt32(_Groups.deleted));
				}
				else
				{
					whereClause += String.Format("Groups.deleted={0} and ", Convert.ToInt32(_Groups.deleted));
				}
			}
			if (Groups_groupIDChanged)
			{
				whereClause += String.Format("Groups.groupID={0} and ", _Groups.groupID);
			}
			if (Groups_groupNameChanged)
			{
				whereClause += String.Format("Groups.groupName={0} and ", DB.fixQuotes(_Groups.groupName));
			}
			if (Groups_groupTypeIDChanged)
			{
				whereClause += String.Format("Groups.groupTypeID={0} and ", _Groups.groupTypeID);
			}
			if (Groups_inactiveChanged)
			{
				if (!_Groups.inactive)
				{
					whereClause += String.Format("(Groups.inactive={0} or Groups.inactive is null) and ", Convert.ToInt32(_Groups.inactive));
				}
				else
				{
					whereClause += String.Format("Groups.inactive={0} and ", Convert.ToInt32(_Groups.inactive));
				}
			}
			if (Groups_languageCodeChanged)
			{
				whereClause += String.Format("Groups.languageCode={0} and ", DB.fixQuotes(_Groups.languageCode));
			}
			if (Groups_listOrderChanged)
			{
				whereClause += String.Format("Groups.listOrder={0} and ", _Groups.listOrder);
			}
			if (Groups_selectionTypeChanged)
			{
				whereClause += String.Format("Groups.selectionType={0} and ", DB.fixQuotes(_Groups.selectionType));
			}
			if (Groups_timeFormatChanged)
			{
				whereClause += String.Format("Groups.timeFormat={0} and ", DB.fixQuotes(_Groups.timeFormat));
			}
			if (Groups_timeZoneChanged)
			{
				whereClause += String.Format("Groups.timeZone={0} and ", DB.fixQuotes(_Groups.timeZone));
			}
			
			// Removes the trailing four-character "and ". For example, "Groups.groupID=4 and
			// xDocumentsGroups.documentID=9 and " becomes " where Groups.groupID=4 and
			// xDocumentsGroups.documentID=9 ".
			if (whereClause.Length > 4)
			{
				whereClause = " where " + whereClause.Substring(0,whereClause.Length-4);
			}
			
			// Each column gets an alias of the form table_column, which the row reads below depend
			// on. A null or empty orderByField adds no order by. Otherwise the text is appended
			// after " order by " as given, with no checkOrderBy step in this class.
			string sql = String.Format(@"select xDocumentsGroups.comments as xDocumentsGroups_comments
,xDocumentsGroups.documentID as xDocumentsGroups_documentID
,xDocumentsGroups.groupID as xDocumentsGroups_groupID
,xDocumentsGroups.groupTypeID as xDocumentsGroups_groupTypeID
,xDocumentsGroups.isSticky as xDocumentsGroups_isSticky
,xDocumentsGroups.processLevel as xDocumentsGroups_processLevel
,xDocumentsGroups.type as xDocumentsGroups_type
,Groups.archived as Groups_archived
,Groups.comments as Groups_comments
,Groups.dateFormat as Groups_dateFormat
,Groups.defaultSort as Groups_defaultSort
,Groups.deleted as Groups_deleted
,Groups.groupID as Groups_groupID
,Groups.groupName as Groups_groupName
,Groups.groupTypeID as Groups_groupTypeID
,Groups.inactive as Groups_inactive
,Groups.languageCode as Groups_languageCode
,Groups.listOrder as Groups_listOrder
,Groups.selectionType as Groups_selectionType
,Groups.timeFormat as Groups_timeFormat
,Groups.timeZone as Groups_timeZone from xDocumentsGroups
 inner join Groups on xDocumentsGroups.GroupID = Groups.GroupID
{0}{1}",whereClause, String.IsNullOrEmpty(orderByField) ? "" : " order by " + orderByField);
			DataSet ds = DB.getDataSet(sql);
			// With no matching row, nothing is copied, and the entities keep whatever values the
			// caller set. With several rows, only the first in the returned order is used, so
			// without an order by the chosen row depends on the database.
			if (ds.Tables["ds"].Rows.Count > 0)
			{
				// DBNull columns are skipped, leaving the previous value in the entity, which may
				// be a filter value the caller set.
				if (ds.Tables["ds"].Rows[0]["xDocumentsGroups_comments"] != System.DBNull.Value)
				{
					_xDocumentsGroups.comments = (string)assignVar(ds.Tables["ds"].Rows[0]["xDocumentsGroups_comments"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["xDocumentsGroups_documentID"] != System.DBNull.Value)
				{
					_xDocumentsGroups.documentID = (int)assignVar(ds.Tables["ds"].Rows[0]["xDocumentsGroups_documentID"], "int");
				}
				if (ds.Tables["ds"].Rows[0]["xDocumentsGroups_groupID"] != System.DBNull.Value)
				{
					_xDocumentsGroups.groupID = (int)assignVar(ds.Tables["ds"].Rows[0]["xDocumentsGroups_groupID"], "int");
				}
				if (ds.Tables["ds"].Rows[0]["xDocumentsGroups_groupTypeID"] != System.DBNull.Value)
				{
					_xDocumentsGroups.groupTypeID = (int)assignVar(ds.Tables["ds"].Rows[0]["xDocumentsGroups_groupTypeID"], "int");
				}
				if (ds.Tables["ds"].Rows[0]["xDocumentsGroups_isSticky"] != System.DBNull.Value)
				{
					_xDocumentsGroups.isSticky = (bool)assignVar(ds.Tables["ds"].Rows[0]["xDocumentsGroups_isSticky"], "bool");
				}
				if (ds.Tables["ds"].Rows[0]["xDocumentsGroups_processLevel"] != System.DBNull.Value)
				{
					_xDocumentsGroups.processLevel = (int)assignVar(ds.Tables["ds"].Rows[0]["xDocumentsGroups_processLevel"], "int");
				}
				if (ds.Tables["ds"].Rows[0]["xDocumentsGroups_type"] != System.DBNull.Value)
				{
					_xDocumentsGroups.type = (string)assignVar(ds.Tables["ds"].Rows[0]["xDocumentsGroups_type"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["Groups_archived"] != System.DBNull.Value)
				{
					_Groups.archived = (bool)assignVar(ds.Tables["ds"].Rows[0]["Groups_archived"], "bool");
				}
				if (ds.Tables["ds"].Rows[0]["Groups_comments"] != System.DBNull.Value)
				{
					_Groups.comments = (string)assignVar(ds.Tables["ds"].Rows[0]["Groups_comments"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["Groups_dateFormat"] != System.DBNull.Value)
				{
					_Groups.dateFormat = (string)assignVar(ds.Tables["ds"].Rows[0]["Groups_dateFormat"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["Groups_defaultSort"] != System.DBNull.Value)
				{
					_Groups.defaultSort = (string)assignVar(ds.Tables["ds"].Rows[0]["Groups_defaultSort"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["Groups_deleted"] != System.DBNull.Value)
				{
					_Groups.deleted = (bool)assignVar(ds.Tables["ds"].Rows[0]["Groups_deleted"], "bool");
				}
				if (ds.Tables["ds"].Rows[0]["Groups_groupID"] != System.DBNull.Value)
				{
					_Groups.groupID = (int)assignVar(ds.Tables["ds"].Rows[0]["Groups_groupID"], "int");
				}
				if (ds.Tables["ds"].Rows[0]["Groups_groupName"] != System.DBNull.Value)
				{
					_Groups.groupName = (string)assignVar(ds.Tables["ds"].Rows[0]["Groups_groupName"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["Groups_groupTypeID"] != System.DBNull.Value)
				{
					_Groups.groupTypeID = (int)assignVar(ds.Tables["ds"].Rows[0]["Groups_groupTypeID"], "int");
				}
				if (ds.Tables["ds"].Rows[0]["Groups_inactive"] != System.DBNull.Value)
				{
					_Groups.inactive = (bool)assignVar(ds.Tables["ds"].Rows[0]["Groups_inactive"], "bool");
				}
				if (ds.Tables["ds"].Rows[0]["Groups_languageCode"] != System.DBNull.Value)
				{
					_Groups.languageCode = (string)assignVar(ds.Tables["ds"].Rows[0]["Groups_languageCode"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["Groups_listOrder"] != System.DBNull.Value)
				{
					_Groups.listOrder = (int)assignVar(ds.Tables["ds"].Rows[0]["Groups_listOrder"], "int");
				}
				if (ds.Tables["ds"].Rows[0]["Groups_selectionType"] != System.DBNull.Value)
				{
					_Groups.selectionType = (string)assignVar(ds.Tables["ds"].Rows[0]["Groups_selectionType"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["Groups_timeFormat"] != System.DBNull.Value)
				{
					_Groups.timeFormat = (string)assignVar(ds.Tables["ds"].Rows[0]["Groups_timeFormat"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["Groups_timeZone"] != System.DBNull.Value)
				{
					_Groups.timeZone = (string)assignVar(ds.Tables["ds"].Rows[0]["Groups_timeZone"], "string");
				}
			}
		}
		/// <summary>
		/// Returns the live entity rather than a copy, so changes made through it show up in the
		/// Groups_ properties and in the next load's filter values.
		/// </summary>
		public EVVOZO.Bll.GroupsEntity getGroupsObject()
		{
			return _Groups;
		}
		/// <summary>
		/// Returns the live xDocumentsGroups entity, shared with the xDocumentsGroups_ properties
		/// in the same way.
		/// </summary>
		public EVVOZO.Bll.xDocumentsGroupsEntity getxDocumentsGroupsObject()
		{
			return _xDocumentsGroups;
		}
	}
}
