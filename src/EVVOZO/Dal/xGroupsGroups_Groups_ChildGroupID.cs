/*
 * Queries the database for one link row from xGroupsGroups, joined to the Groups row whose GroupID
 * equals the link's ChildGroupID, and exposes both rows' columns as flat properties. Each property
 * setter writes into one of two entity objects and raises a matching change flag. loadData turns
 * every raised flag into an equality condition, runs the joined select through DB.getDataSet, and
 * copies the first returned row's non-null columns back into the same two entities. Callers set
 * the properties they want to filter on, call loadData, then read the properties or take the
 * entities from the two getters.
 */
using System;
using System.Data;
using System.Data.Common;
using EVVOZO.Bll;

namespace EVVOZO.Dal
{
	/// <summary>
	/// Take a xGroupsGroupsEntity and return a  GroupsEntity.
	/// </summary>
	public class xGroupsGroups_Groups_ChildGroupID
	{
		/// <summary>
		/// One flag per property, all starting false, so an unassigned property adds no condition
		/// even though its entity field holds a default value such as 0. Only the setters raise a
		/// flag and nothing here lowers one, so a property once assigned stays in the filter for
		/// every later loadData call on this instance.
		/// </summary>
		private bool xGroupsGroups_childGroupIDChanged = false;
		private bool xGroupsGroups_childGroupTypeIDChanged = false;
		private bool xGroupsGroups_occuredDateTimeChanged = false;
		private bool xGroupsGroups_parentGroupIDChanged = false;
		private bool xGroupsGroups_parentGroupTypeIDChanged = false;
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
		/// Both entities are created by the constructor and shared by the properties, loadData and
		/// the getters. Property reads, filter values and loaded results all live in these two
		/// objects.
		/// </summary>
		private EVVOZO.Bll.xGroupsGroupsEntity _xGroupsGroups;
		private EVVOZO.Bll.GroupsEntity _Groups;

		/// <summary>
		/// Property for childGroupID mapped to field xGroupsGroups.childGroupID.
		/// </summary>
		public int xGroupsGroups_childGroupID
		{
			get
			{
				return _xGroupsGroups.childGroupID;
			}
			set
			{
				// The flag records that the property was assigned, not that its value differs from
				// before, so setting childGroupID to 0 still adds the condition childGroupID=0.
				_xGroupsGroups.childGroupID = value;
				xGroupsGroups_childGroupIDChanged = true;
			}
		}
		/// <summary>
		/// Property for childGroupTypeID mapped to field xGroupsGroups.childGroupTypeID.
		/// </summary>
		public int xGroupsGroups_childGroupTypeID
		{
			get
			{
				return _xGroupsGroups.childGroupTypeID;
			}
			set
			{
				_xGroupsGroups.childGroupTypeID = value;
				xGroupsGroups_childGroupTypeIDChanged = true;
			}
		}
		/// <summary>
		/// Property for occuredDateTime mapped to field xGroupsGroups.occuredDateTime.
		/// </summary>
		public Nullable<DateTime> xGroupsGroups_occuredDateTime
		{
			get
			{
				return _xGroupsGroups.occuredDateTime;
			}
			set
			{
				_xGroupsGroups.occuredDateTime = value;
				xGroupsGroups_occuredDateTimeChanged = true;
			}
		}
		/// <summary>
		/// Property for parentGroupID mapped to field xGroupsGroups.parentGroupID.
		/// </summary>
		public int xGroupsGroups_parentGroupID
		{
			get
			{
				return _xGroupsGroups.parentGroupID;
			}
			set
			{
				_xGroupsGroups.parentGroupID = value;
				xGroupsGroups_parentGroupIDChanged = true;
			}
		}
		/// <summary>
		/// Property for parentGroupTypeID mapped to field xGroupsGroups.parentGroupTypeID.
		/// </summary>
		public int xGroupsGroups_parentGroupTypeID
		{
			get
			{
				return _xGroupsGroups.parentGroupTypeID;
			}
			set
			{
				_xGroupsGroups.parentGroupTypeID = value;
				xGroupsGroups_parentGroupTypeIDChanged = true;
			}
		}
		/// <summary>
		/// Property for archived mapped to field Groups.archived.
		/// </summary>
		public bool Groups_archived
		{
			get
			{
				return _Groups.archived;
			}
			set
			{
				_Groups.archived = value;
				Groups_archivedChanged = true;
			}
		}
		/// <summary>
		/// Property for comments mapped to field Groups.comments.
		/// </summary>
		public string Groups_comments
		{
			get
			{
				return _Groups.comments;
			}
			set
			{
				_Groups.comments = value;
				Groups_commentsChanged = true;
			}
		}
		/// <summary>
		/// Property for dateFormat mapped to field Groups.dateFormat.
		/// </summary>
		public string Groups_dateFormat
		{
			get
			{
				return _Groups.dateFormat;
			}
			set
			{
				_Groups.dateFormat = value;
				Groups_dateFormatChanged = true;
			}
		}
		/// <summary>
		/// Property for defaultSort mapped to field Groups.defaultSort.
		/// </summary>
		public string Groups_defaultSort
		{
			get
			{
				return _Groups.defaultSort;
			}
			set
			{
				_Groups.defaultSort = value;
				Groups_defaultSortChanged = true;
			}
		}
		/// <summary>
		/// Property for deleted mapped to field Groups.deleted.
		/// </summary>
		public bool Groups_deleted
		{
			get
			{
				return _Groups.deleted;
			}
			set
			{
				_Groups.deleted = value;
				Groups_deletedChanged = true;
			}
		}
		/// <summary>
		/// Property for groupID mapped to field Groups.groupID.
		/// </summary>
		public int Groups_groupID
		{
			get
			{
				return _Groups.groupID;
			}
			set
			{
				_Groups.groupID = value;
				Groups_groupIDChanged = true;
			}
		}
		/// <summary>
		/// Property for groupName mapped to field Groups.groupName.
		/// </summary>
		public string Groups_groupName
		{
			get
			{
				return _Groups.groupName;
			}
			set
			{
				_Groups.groupName = value;
				Groups_groupNameChanged = true;
			}
		}
		/// <summary>
		/// Property for groupTypeID mapped to field Groups.groupTypeID.
		/// </summary>
		public int Groups_groupTypeID
		{
			get
			{
				return _Groups.groupTypeID;
			}
			set
			{
				_Groups.groupTypeID = value;
				Groups_groupTypeIDChanged = true;
			}
		}
		/// <summary>
		/// Property for inactive mapped to field Groups.inactive.
		/// </summary>
		public bool Groups_inactive
		{
			get
			{
				return _Groups.inactive;
			}
			set
			{
				_Groups.inactive = value;
				Groups_inactiveChanged = true;
			}
		}
		/// <summary>
		/// Property for languageCode mapped to field Groups.languageCode.
		/// </summary>
		public string Groups_languageCode
		{
			get
			{
				return _Groups.languageCode;
			}
			set
			{
				_Groups.languageCode = value;
				Groups_languageCodeChanged = true;
			}
		}
		/// <summary>
		/// Property for listOrder mapped to field Groups.listOrder.
		/// </summary>
		public int Groups_listOrder
		{
			get
			{
				return _Groups.listOrder;
			}
			set
			{
				_Groups.listOrder = value;
				Groups_listOrderChanged = true;
			}
		}
		/// <summary>
		/// Property for selectionType mapped to field Groups.selectionType.
		/// </summary>
		public string Groups_selectionType
		{
			get
			{
				return _Groups.selectionType;
			}
			set
			{
				_Groups.selectionType = value;
				Groups_selectionTypeChanged = true;
			}
		}
		/// <summary>
		/// Property for timeFormat mapped to field Groups.timeFormat.
		/// </summary>
		public string Groups_timeFormat
		{
			get
			{
				return _Groups.timeFormat;
			}
			set
			{
				_Groups.timeFormat = value;
				Groups_timeFormatChanged = true;
			}
		}
		/// <summary>
		/// Property for timeZone mapped to field Groups.timeZone.
		/// </summary>
		public string Groups_timeZone
		{
			get
			{
				return _Groups.timeZone;
			}
			set
			{
				_Groups.timeZone = value;
				Groups_timeZoneChanged = true;
			}
		}

		/// <summary>
		/// Creates an empty xGroupsGroupsEntity and GroupsEntity.
		/// </summary>
		public xGroupsGroups_Groups_ChildGroupID()
		{
			// Creating both entities up front means every getter works before loadData runs;
			// unloaded fields return whatever the entity constructors give them.
			_xGroupsGroups = new EVVOZO.Bll.xGroupsGroupsEntity();
			_Groups = new EVVOZO.Bll.GroupsEntity();
		}
		/// <summary>
		/// Loads a GroupsEntity via the unique keys as defined by the interface table...
		///</summary>
		/// <returns>Nothing.</returns>
		public void loadData()
		{
			// Forwards to the overload with an empty string; the filter still comes only from the
			// change flags.
			loadData("");
		}

		/// <summary>
		/// Converts a raw column value according to a type tag. "bool" gives true only for text "1"
		/// or "true" in any case, so "True" and 1 give true while "0" or "yes" give false.
		/// "DateTime?" maps one fixed zero-date text to null and parses anything else. Every other
		/// tag returns the object unchanged, so for "int" and "string" the caller's cast must match
		/// the boxed runtime type. A null fromValue would throw on ToString; the callers pass only
		/// values they have checked are not DBNull.
		/// </summary>
		private object assignVar(object fromValue, string expectedType)
		{
			object toValue = null;
			switch(expectedType)
			{
				case "bool": 
				{
					if (fromValue.ToString()=="1" || fromValue.ToString().ToLower()=="true")
					{
						toValue = true;
					}
					else
					{
						toValue = false;
					}
					break;
				}
				case "DateTime?":
				{
					if (fromValue.ToString()=="0/0/0000 0:00:00 AM")
					{
						toValue = null;
					}
					else
					{
						// DateTime.Parse uses the current culture and throws FormatException on
						// text it cannot read, which stops loadData.
						toValue = DateTime.Parse(fromValue.ToString());
					}
					break;
				}
				default:
				{
					toValue = fromValue;
					break;
				}
			}
			
			return toValue;
		}
		/// <summary>
		/// Loads a GroupsEntity via the unique keys as defined by the interface table...
		///</summary>
		/// <returns>Nothing.</returns>
		public void loadData(string orderByField)
		{
			// Every condition is appended with a trailing "and " so the clauses chain; the final
			// one is trimmed after all flags are checked.
			string where = "";
			if (xGroupsGroups_childGroupIDChanged)
			{
				where += string.Format("xGroupsGroups.childGroupID={0} and ",_xGroupsGroups.childGroupID);
			}
			if (xGroupsGroups_childGroupTypeIDChanged)
			{
				where += string.Format("xGroupsGroups.childGroupTypeID={0} and ",_xGroupsGroups.childGroupTypeID);
			}
			// Strings and the date go through DB.fixQuotes before being placed in the SQL text,
			// while integer fields are formatted straight in as numbers.
			if (xGroupsGroups_occuredDateTimeChanged)
			{
				where += string.Format("xGroupsGroups.occuredDateTime={0} and ",DB.fixQuotes((object)_xGroupsGroups.occuredDateTime));
			}
			if (xGroupsGroups_parentGroupIDChanged)
			{
				where += string.Format("xGroupsGroups.parentGroupID={0} and ",_xGroupsGroups.parentGroupID);
			}
			if (xGroupsGroups_parentGroupTypeIDChanged)
			{
				where += string.Format("xGroupsGroups.parentGroupTypeID={0} and ",_xGroupsGroups.parentGroupTypeID);
			}
			if (Groups_archivedChanged)
			{
				// A false filter also matches NULL, so rows where the column was never set count
				// as false; a true filter matches only 1. Convert.ToInt32 turns false into 0 and
				// true into 1.
				if (_Groups.archived == false)
				{
					where += string.Format("(Groups.archived={0} or Groups.archived is null) and ", System.Convert.ToInt32(_Groups.archived));
				}
				else
				{
					where += string.Format("Groups.archived={0} and ", System.Convert.ToInt32(_Groups.archived));
				}
			}
			// Equality against a string compares the value exactly as fixQuotes formats it, so a
			// null comments value is passed on to fixQuotes as is.
			if (Groups_commentsChanged)
			{
				where += string.Format("Groups.comments={0} and ",DB.fixQuotes(_Groups.comments));
			}
			if (Groups_dateFormatChanged)
			{
				where += string.Format("Groups.dateFormat={0} and ",DB.fixQuotes(_Groups.dateFormat));
			}
			if (Groups_defaultSortChanged)
			{
				where += string.Format("Groups.defaultSort={0} and ",DB.fixQuotes(_Groups.defaultSort));
			}
			if (Groups_deletedChanged)
			{
				// Same rule as archived: false matches 0 or NULL, true matches 1 only.
				if (_Groups.deleted == false)
				{
					where += string.Format("(Groups.deleted={0} or Groups.deleted is null) and ", System.Convert.ToInt32(_Groups.deleted));
				}
				else
				{
					where += string.Format("Groups.deleted={0} and ", System.Convert.ToInt32(_Groups.deleted));
				}
			}
			if (Groups_groupIDChanged)
			{
				where += string.Format("Groups.groupID={0} and ",_Groups.groupID);
			}
			if (Groups_groupNameChanged)
			{
				where += string.Format("Groups.groupName={0} and ",DB.fixQuotes(_Groups.groupName));
			}
			if (Groups_groupTypeIDChanged)
			{
				where += string.Format("Groups.groupTypeID={0} and ",_Groups.groupTypeID);
			}
			if (Groups_inactiveChanged)
			{
				// Same rule again for inactive, so an unset inactive column counts as not
				// inactive.
				if (_Groups.inactive == false)
				{
					where += string.Format("(Groups.inactive={0} or Groups.inactive is null) and ", System.Convert.ToInt32(_Groups.inactive));
				}
				else
				{
					where += string.Format("Groups.inactive={0} and ", System.Convert.ToInt32(_Groups.inactive));
				}
			}
			if (Groups_languageCodeChanged)
			{
				where += string.Format("Groups.languageCode={0} and ",DB.fixQuotes(_Groups.languageCode));
			}
			if (Groups_listOrderChanged)
			{
				where += string.Format("Groups.listOrder={0} and ",_Groups.listOrder);
			}
			if (Groups_selectionTypeChanged)
			{
				where += string.Format("Groups.selectionType={0} and ",DB.fixQuotes(_Groups.selectionType));
			}
			if (Groups_timeFormatChanged)
			{
				where += string.Format("Groups.timeFormat={0} and ",DB.fixQuotes(_Groups.timeFormat));
			}
			if (Groups_timeZoneChanged)
			{
				where += string.Format("Groups.timeZone={0} and ",DB.fixQuotes(_Groups.timeZone));
			}
			// Cuts the last four characters, "and ", and prefixes " where ". Example:
			// "Groups.groupID=5 and " becomes " where Groups.groupID=5 ". With no flags raised,
			// where stays empty and the query returns every joined row.
			if (where.Length > 4)
			{
				where = " where " + where.Substring(0, where.Length - 4);
			}
			
			// Each column is aliased as table_field so the row reads below can find it by that
			// name. The inner join keeps only link rows whose ChildGroupID has a matching
			// Groups.GroupID.
			string sql = string.Format("select xGroupsGroups.childGroupID as xGroupsGroups_childGroupID,xGroupsGroups.childGroupTypeID as xGroupsGroups_childGroupTypeID,xGroupsGroups.occuredDateTime as xGroupsGroups_occuredDateTime,xGroupsGroups.parentGroupID as xGroupsGroups_parentGroupID,xGroupsGroups.parentGroupTypeID as xGroupsGroups_parentGroupTypeID,Groups.archived as Groups_archived,Groups.comments as Groups_comments,Groups.dateFormat as Groups_dateFormat,Groups.defaultSort as Groups_defaultSort,Groups.deleted as Groups_deleted,Groups.groupID as Groups_groupID,Groups.groupName as Groups_groupName,Groups.groupTypeID as Groups_groupTypeID,Groups.inactive as Groups_inactive,Groups.languageCode as Groups_languageCode,Groups.listOrder as Groups_listOrder,Groups.selectionType as Groups_selectionType,Groups.timeFormat as Groups_timeFormat,Groups.timeZone as Groups_timeZone from xGroupsGroups inner join Groups on xGroupsGroups.ChildGroupID = Groups.GroupID {0}", where);
			
			// The result is read from a table named "ds" inside the returned DataSet.
			DataSet ds = DB.getDataSet(sql);
			// Only the first row is used. With several matches the rest are ignored, and since the
			// query has no ORDER BY which row comes first is not fixed. With no rows both entities
			// keep their current values, including any filter values set before the call.
			if (ds.Tables["ds"].Rows.Count > 0)
			{
				// xGroupsGroups
				if (ds.Tables["ds"].Rows[0]["xGroupsGroups_childGroupID"] != System.DBNull.Value)
				{
					// A DBNull column is skipped, leaving the entity's existing value in place.
					// The (int) cast unboxes, so the column must come back as Int32; a value boxed
					// as another numeric type would raise InvalidCastException.
					_xGroupsGroups.childGroupID = (int)assignVar(ds.Tables["ds"].Rows[0]["xGroupsGroups_childGroupID"],"int");
				}
				if (ds.Tables["ds"].Rows[0]["xGroupsGroups_childGroupTypeID"] != System.DBNull.Value)
				{
					_xGroupsGroups.childGroupTypeID = (int)assignVar(ds.Tables["ds"].Rows[0]["xGroupsGroups_childGroupTypeID"],"int");
				}
				if (ds.Tables["ds"].Rows[0]["xGroupsGroups_occuredDateTime"] != System.DBNull.Value)
				{
					// The date takes a round trip through text: the boxed value's ToString output
					// is parsed again by assignVar.
					_xGroupsGroups.occuredDateTime = (Nullable<DateTime>)assignVar(ds.Tables["ds"].Rows[0]["xGroupsGroups_occuredDateTime"],"DateTime?");
				}
				if (ds.Tables["ds"].Rows[0]["xGroupsGroups_parentGroupID"] != System.DBNull.Value)
				{
					_xGroupsGroups.parentGroupID = (int)assignVar(ds.Tables["ds"].Rows[0]["xGroupsGroups_parentGroupID"],"int");
				}
				if (ds.Tables["ds"].Rows[0]["xGroupsGroups_parentGroupTypeID"] != System.DBNull.Value)
				{
					_xGroupsGroups.parentGroupTypeID = (int)assignVar(ds.Tables["ds"].Rows[0]["xGroupsGroups_parentGroupTypeID"],"int");
				}
				// Groups
				if (ds.Tables["ds"].Rows[0]["Groups_archived"] != System.DBNull.Value)
				{
					// A bit column boxed as bool prints "True" and an integer column prints "1";
					// assignVar turns either into true.
					_Groups.archived = (bool)assignVar(ds.Tables["ds"].Rows[0]["Groups_archived"],"bool");
				}
				if (ds.Tables["ds"].Rows[0]["Groups_comments"] != System.DBNull.Value)
				{
					// Strings pass through assignVar unchanged, so the cast needs the column to
					// arrive as string.
					_Groups.comments = (string)assignVar(ds.Tables["ds"].Rows[0]["Groups_comments"],"string");
				}
				if (ds.Tables["ds"].Rows[0]["Groups_dateFormat"] != System.DBNull.Value)
				{
					_Groups.dateFormat = (string)assignVar(ds.Tables["ds"].Rows[0]["Groups_dateFormat"],"string");
				}
				if (ds.Tables["ds"].Rows[0]["Groups_defaultSort"] != System.DBNull.Value)
				{
					_Groups.defaultSort = (string)assignVar(ds.Tables["ds"].Rows[0]["Groups_defaultSort"],"string");
				}
				if (ds.Tables["ds"].Rows[0]["Groups_deleted"] != System.DBNull.Value)
				{
					_Groups.deleted = (bool)assignVar(ds.Tables["ds"].Rows[0]["Groups_deleted"],"bool");
				}
				if (ds.Tables["ds"].Rows[0]["Groups_groupID"] != System.DBNull.Value)
				{
					// groupID here equals childGroupID above in any returned row, because the join
					// condition makes them match.
					_Groups.groupID = (int)assignVar(ds.Tables["ds"].Rows[0]["Groups_groupID"],"int");
				}
				if (ds.Tables["ds"].Rows[0]["Groups_groupName"] != System.DBNull.Value)
				{
					_Groups.groupName = (string)assignVar(ds.Tables["ds"].Rows[0]["Groups_groupName"],"string");
				}
				if (ds.Tables["ds"].Rows[0]["Groups_groupTypeID"] != System.DBNull.Value)
				{
					_Groups.groupTypeID = (int)assignVar(ds.Tables["ds"].Rows[0]["Groups_groupTypeID"],"int");
				}
				if (ds.Tables["ds"].Rows[0]["Groups_inactive"] != System.DBNull.Value)
				{
					_Groups.inactive = (bool)assignVar(ds.Tables["ds"].Rows[0]["Groups_inactive"],"bool");
				}
				if (ds.Tables["ds"].Rows[0]["Groups_languageCode"] != System.DBNull.Value)
				{
					_Groups.languageCode = (string)assignVar(ds.Tables["ds"].Rows[0]["Groups_languageCode"],"string");
				}
				if (ds.Tables["ds"].Rows[0]["Groups_listOrder"] != System.DBNull.Value)
				{
					_Groups.listOrder = (int)assignVar(ds.Tables["ds"].Rows[0]["Groups_listOrder"],"int");
				}
				if (ds.Tables["ds"].Rows[0]["Groups_selectionType"] != System.DBNull.Value)
				{
					_Groups.selectionType = (string)assignVar(ds.Tables["ds"].Rows[0]["Groups_selectionType"],"string");
				}
				if (ds.Tables["ds"].Rows[0]["Groups_timeFormat"] != System.DBNull.Value)
				{
					_Groups.timeFormat = (string)assignVar(ds.Tables["ds"].Rows[0]["Groups_timeFormat"],"string");
				}
				if (ds.Tables["ds"].Rows[0]["Groups_timeZone"] != System.DBNull.Value)
				{
					_Groups.timeZone = (string)assignVar(ds.Tables["ds"].Rows[0]["Groups_timeZone"],"string");
				}
			}
		}
		/// <summary>
		/// Get the GroupsEntity
		/// </summary>
		/// <returns>GroupsEntity.</returns>
		public EVVOZO.Bll.GroupsEntity getGroupsObject()
		{
			// Returns the Groups entity this instance reads and writes, holding loaded values
			// after a successful loadData.
			return _Groups;
		}
		/// <summary>
		/// Get the xGroupsGroupsEntity
		/// </summary>
		/// <returns>xGroupsGroupsEntity.</returns>
		public EVVOZO.Bll.xGroupsGroupsEntity getxGroupsGroupsObject()
		{
			// Returns the xGroupsGroups entity held by this instance, filled by loadData in the
			// same way as the Groups entity.
			return _xGroupsGroups;
		}
	}
}
