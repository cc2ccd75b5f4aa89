/*
 * Queries parent-child group links joined to the parent group's record and turns each result row
 * into one flat item. A caller sets any of the wrapped properties first. Each setter stores the
 * value in the inner xGroupsGroups or Groups object and raises a matching changed flag. A later
 * load call turns every raised flag into a condition in the SQL where clause, runs the select
 * through DB.getDataSet and converts each row's values. It then appends one
 * xGroupsGroups_Groups_ParentGroupID per row to a shared list, which getArrayList returns. The two
 * type-ID loaders replace one of those filters with an IN test built from their argument.
 */
namespace EVVOZO.Dal {
	using System;
	using System.Data;
	using System.Collections;

	/// <summary>
	/// Summary description for xGroupsGroups_Groups_ParentGroupID_Collections.
	/// </summary>
	public class xGroupsGroups_Groups_ParentGroupID_Collections
	{
		/// <summary>
		/// One flag per wrapped property. A setter raises it and nothing in the class lowers it, so
		/// once a property is set it filters every later load on this instance. This holds even
		/// when the value equals the default: setting Groups_listOrder to 0 still adds
		/// "Groups.listOrder=0 and " to the condition.
		/// </summary>
		private bool xGroupsGroups_childGroupIDChanged;
		private bool xGroupsGroups_childGroupTypeIDChanged;
		private bool xGroupsGroups_occuredDateTimeChanged;
		private bool xGroupsGroups_parentGroupIDChanged;
		private bool xGroupsGroups_parentGroupTypeIDChanged;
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
		/// These hold only the filter values written through the properties below. Loaded rows
		/// never write back into them, so reading a property after a load returns the filter value,
		/// not a value from any row.
		/// </summary>
		private xGroupsGroups _xGroupsGroups;
		private Groups _Groups;

		/// <summary>
		/// Each property reads and writes straight through to an inner object, and its setter also
		/// marks that field as a filter for the next load.
		/// </summary>
		public int xGroupsGroups_childGroupID {
			get { return _xGroupsGroups.childGroupID; }
			set { _xGroupsGroups.childGroupID = value; this.xGroupsGroups_childGroupIDChanged = true;}
		}

		public int xGroupsGroups_childGroupTypeID {
			get { return _xGroupsGroups.childGroupTypeID; }
			set { _xGroupsGroups.childGroupTypeID = value; this.xGroupsGroups_childGroupTypeIDChanged = true;}
		}

		/// <summary>
		/// Nullable, unlike the other xGroupsGroups fields. loadData passes it through
		/// DB.fixQuotes, while the two type-ID loaders put its default string form inside single
		/// quotes.
		/// </summary>
		public System.DateTime? xGroupsGroups_occuredDateTime {
			get { return _xGroupsGroups.occuredDateTime; }
			set { _xGroupsGroups.occuredDateTime = value; this.xGroupsGroups_occuredDateTimeChanged = true;}
		}

		/// <summary>
		/// This filters on the link's parent; the join makes it pick the same rows as a
		/// Groups_groupID filter with the same value.
		/// </summary>
		public int xGroupsGroups_parentGroupID {
			get { return _xGroupsGroups.parentGroupID; }
			set { _xGroupsGroups.parentGroupID = value; this.xGroupsGroups_parentGroupIDChanged = true;}
		}

		/// <summary>
		/// loadDataByParentGroupTypeIDs ignores this filter and tests the column against its own ID
		/// list instead.
		/// </summary>
		public int xGroupsGroups_parentGroupTypeID {
			get { return _xGroupsGroups.parentGroupTypeID; }
			set { _xGroupsGroups.parentGroupTypeID = value; this.xGroupsGroups_parentGroupTypeIDChanged = true;}
		}

		/// <summary>
		/// In loadData and loadDataByParentGroupTypeIDs, a false value here also matches rows whose
		/// column is NULL, and a true value matches 1 only. The same applies to Groups_deleted and
		/// Groups_inactive.
		/// </summary>
		public bool Groups_archived {
			get { return _Groups.archived; }
			set { _Groups.archived = value; this.Groups_archivedChanged = true;}
		}

		public string Groups_comments {
			get { return _Groups.comments; }
			set { _Groups.comments = value; this.Groups_commentsChanged = true;}
		}

		public string Groups_dateFormat {
			get { return _Groups.dateFormat; }
			set { _Groups.dateFormat = value; this.Groups_dateFormatChanged = true;}
		}

		public string Groups_defaultSort {
			get { return _Groups.defaultSort; }
			set { _Groups.defaultSort = value; this.Groups_defaultSortChanged = true;}
		}

		public bool Groups_deleted {
			get { return _Groups.deleted; }
			set { _Groups.deleted = value; this.Groups_deletedChanged = true;}
		}

		/// <summary>
		/// The join is on xGroupsGroups.ParentGroupID = Groups.GroupID, so Groups.groupID=X selects
		/// the same rows as parentGroupID=X.
		/// </summary>
		public int Groups_groupID {
			get { return _Groups.groupID; }
			set { _Groups.groupID = value; this.Groups_groupIDChanged = true;}
		}

		public string Groups_groupName {
			get { return _Groups.groupName; }
			set { _Groups.groupName = value; this.Groups_groupNameChanged = true;}
		}

		public int Groups_groupTypeID {
			get { return _Groups.groupTypeID; }
			set { _Groups.groupTypeID = value; this.Groups_groupTypeIDChanged = true;}
		}

		public bool Groups_inactive {
			get { return _Groups.inactive; }
			set { _Groups.inactive = value; this.Groups_inactiveChanged = true;}
		}

		public string Groups_languageCode {
			get { return _Groups.languageCode; }
			set { _Groups.languageCode = value; this.Groups_languageCodeChanged = true;}
		}

		public int Groups_listOrder {
			get { return _Groups.listOrder; }
			set { _Groups.listOrder = value; this.Groups_listOrderChanged = true;}
		}

		public string Groups_selectionType {
			get { return _Groups.selectionType; }
			set { _Groups.selectionType = value; this.Groups_selectionTypeChanged = true;}
		}

		public string Groups_timeFormat {
			get { return _Groups.timeFormat; }
			set { _Groups.timeFormat = value; this.Groups_timeFormatChanged = true;}
		}

		public string Groups_timeZone {
			get { return _Groups.timeZone; }
			set { _Groups.timeZone = value; this.Groups_timeZoneChanged = true;}
		}

		/// <summary>
		/// Result list shared by all load methods. Each call appends and nothing clears it, so
		/// running two loaders, or one loader twice, on the same instance leaves both result sets
		/// in it, duplicates included.
		/// </summary>
		System.Collections.ArrayList collectionItems = new System.Collections.ArrayList();

		/// <summary>
		/// Creates empty inner objects so the getters and setters work before any value is set. No
		/// flags are raised yet, so a load straight after construction has no where clause and
		/// returns every joined row.
		/// </summary>
		public xGroupsGroups_Groups_ParentGroupID_Collections()
		{
			_xGroupsGroups = new xGroupsGroups();
			_Groups = new Groups();
		}

		/// <summary>
		/// Loads with no order by clause, so row order is whatever the database returns.
		/// </summary>
		public void loadData() {
			this.loadData("");
		}
		/// <summary>
		/// Converts a non-null column value according to the type name given. For "bool", the
		/// result is true only when the text is "1" or, ignoring case, "true": "1" or a boxed True
		/// (text "True") give true, while "0", "false" or "yes" give false. For "DateTime?", the
		/// exact text "0/0/0000 0:00:00 AM" gives null, and anything else goes through
		/// DateTime.Parse of its text, which throws if the text cannot be parsed. Any other name,
		/// including "int" and "string", returns the value unchanged, so the caller's cast needs
		/// the column's boxed type to match exactly.
		/// </summary>
		private object assignVar(object fromValue, string expectedType) {
			object toValue = null;
			switch(expectedType) {	
														case "bool":
								if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true") {
									toValue = true;
								} else {
									toValue = false;
								}
							
								break;
																			case "DateTime?":
																if (fromValue.ToString() == "0/0/0000 0:00:00 AM") {
										toValue = null;
								} else {
										toValue = DateTime.Parse(fromValue.ToString());
								}
								break;
														default:
								toValue = fromValue;
								break;
			}
			
			return toValue;
		}
		/// <summary>
		/// Builds the where clause from the raised flags in a fixed order, xGroupsGroups fields
		/// first and then Groups fields, each piece ending in " and ". orderByField is placed after
		/// "order by" exactly as given. An empty string means no ordering.
		/// </summary>
		public void loadData(string orderByField) {
			string whereCondition = "";

			// Numeric values are formatted directly. String and date values go through
			// DB.fixQuotes and are placed with no quotes added here.
			if (this.xGroupsGroups_childGroupIDChanged)
				whereCondition = whereCondition + string.Format("xGroupsGroups.childGroupID={0} and ", _xGroupsGroups.childGroupID);
			if (this.xGroupsGroups_childGroupTypeIDChanged)
				whereCondition = whereCondition + string.Format("xGroupsGroups.childGroupTypeID={0} and ", _xGroupsGroups.childGroupTypeID);
			if (this.xGroupsGroups_occuredDateTimeChanged)
				whereCondition = whereCondition + string.Format("xGroupsGroups.occuredDateTime={0} and ", DB.fixQuotes(_xGroupsGroups.occuredDateTime));
			if (this.xGroupsGroups_parentGroupIDChanged)
				whereCondition = whereCondition + string.Format("xGroupsGroups.parentGroupID={0} and ", _xGroupsGroups.parentGroupID);
			if (this.xGroupsGroups_parentGroupTypeIDChanged)
				whereCondition = whereCondition + string.Format("xGroupsGroups.parentGroupTypeID={0} and ", _xGroupsGroups.parentGroupTypeID);
			// Convert.ToInt32 turns the bool into 0 or 1. So archived=false gives
			// "(Groups.archived=0 or Groups.archived is null)", and archived=true gives
			// "Groups.archived=1".
			if (this.Groups_archivedChanged)
				if (!(_Groups.archived)) whereCondition = whereCondition + string.Format("(Groups.archived={0} or Groups.archived is null) and ", Convert.ToInt32(_Groups.archived));
				else whereCondition = whereCondition + string.Format("Groups.archived={0} and ", Convert.ToInt32(_Groups.archived));
			if (this.Groups_commentsChanged)
				whereCondition = whereCondition + string.Format("Groups.comments={0} and ", DB.fixQuotes(_Groups.comments));
			if (this.Groups_dateFormatChanged)
				whereCondition = whereCondition + string.Format("Groups.dateFormat={0} and ", DB.fixQuotes(_Groups.dateFormat));
			if (this.Groups_defaultSortChanged)
				whereCondition = whereCondition + string.Format("Groups.defaultSort={0} and ", DB.fixQuotes(_Groups.defaultSort));
			if (this.Groups_deletedChanged)
				if (!(_Groups.deleted)) whereCondition = whereCondition + string.Format("(Groups.deleted={0} or Groups.deleted is null) and ", Convert.ToInt32(_Groups.deleted));
				else whereCondition = whereCondition + string.Format("Groups.deleted={0} and ", Convert.ToInt32(_Groups.deleted));
			if (this.Groups_groupIDChanged)
				whereCondition = whereCondition + string.Format("Groups.groupID={0} and ", _Groups.groupID);
			if (this.Groups_groupNameChanged)
				whereCondition = whereCondition + string.Format("Groups.groupName={0} and ", DB.fixQuotes(_Groups.groupName));
			if (this.Groups_groupTypeIDChanged)
				whereCondition = whereCondition + string.Format("Groups.groupTypeID={0} and ", _Groups.groupTypeID);
			if (this.Groups_inactiveChanged)
				if (!(_Groups.inactive)) whereCondition = whereCondition + string.Format("(Groups.inactive={0} or Groups.inactive is null) and ", Convert.ToInt32(_Groups.inactive));
				else whereCondition = whereCondition + string.Format("Groups.inactive={0} and ", Convert.ToInt32(_Groups.inactive));
			if (this.Groups_languageCodeChanged)
				whereCondition = whereCondition + string.Format("Groups.languageCode={0} and ", DB.fixQuotes(_Groups.languageCode));
			if (this.Groups_listOrderChanged)
				whereCondition = whereCondition + string.Format("Groups.listOrder={0} and ", _Groups.listOrder);
			if (this.Groups_selectionTypeChanged)
				whereCondition = whereCondition + string.Format("Groups.selectionType={0} and ", DB.fixQuotes(_Groups.selectionType));
			if (this.Groups_timeFormatChanged)
				whereCondition = whereCondition + string.Format("Groups.timeFormat={0} and ", DB.fixQuotes(_Groups.timeFormat));
			if (this.Groups_timeZoneChanged)
				whereCondition = whereCondition + string.Format("Groups.timeZone={0} and ", DB.fixQuotes(_Groups.timeZone));
			
			// Drops the trailing "and " (4 characters) and prefixes " where ". For example,
			// "Groups.groupID=7 and " becomes " where Groups.groupID=7 ", and the leftover space
			// does not affect the SQL. With no flags raised the string is empty, it stays empty
			// and no where clause is added.
			if (whereCondition.Length > 4)
				whereCondition = " where " + whereCondition.Substring(0, whereCondition.Length - 4);
			string orderBy = "";
			if (orderByField != "")
				orderBy = "order by " + orderByField;
			
			// The column aliases equal the property names and are the keys the row loop reads, so
			// renaming one here means renaming its dr[...] lookup too. The inner join ties each
			// link row to the Groups row of its parent, so Groups_* values describe the parent
			// group. Links whose parent has no Groups row are left out.
			string commandText = string.Format("select " +
				"xGroupsGroups.childGroupID as xGroupsGroups_childGroupID," +
				"xGroupsGroups.childGroupTypeID as xGroupsGroups_childGroupTypeID," +
				"xGroupsGroups.occuredDateTime as xGroupsGroups_occuredDateTime," +
				"xGroupsGroups.parentGroupID as xGroupsGroups_parentGroupID," +
				"xGroupsGroups.parentGroupTypeID as xGroupsGroups_parentGroupTypeID," +
				"Groups.archived as Groups_archived," +
				"Groups.comments as Groups_comments," +
				"Groups.dateFormat as Groups_dateFormat," +
				"Groups.defaultSort as Groups_defaultSort," +
				"Groups.deleted as Groups_deleted," +
				"Groups.groupID as Groups_groupID," +
				"Groups.groupName as Groups_groupName," +
				"Groups.groupTypeID as Groups_groupTypeID," +
				"Groups.inactive as Groups_inactive," +
				"Groups.languageCode as Groups_languageCode," +
				"Groups.listOrder as Groups_listOrder," +
				"Groups.selectionType as Groups_selectionType," +
				"Groups.timeFormat as Groups_timeFormat," +
				"Groups.timeZone as Groups_timeZone" +
				" from xGroupsGroups inner join Groups on xGroupsGroups.ParentGroupID = Groups.GroupID {0} {1}",
				whereCondition, orderBy);

			// Rows are read from the table named "ds" in the returned DataSet.
			DataSet ds = DB.getDataSet(commandText);
			foreach(DataRow dr in ds.Tables["ds"].Rows) {
				// A fresh item is made per row. A column that is DBNull is skipped, and the item
				// keeps that property's default for it.
				xGroupsGroups_Groups_ParentGroupID _xGroupsGroups_Groups_ParentGroupID= new xGroupsGroups_Groups_ParentGroupID();
				// An int column passes through assignVar unchanged and is unboxed, so it must come
				// back as Int32.
				if (dr["xGroupsGroups_childGroupID"] != DBNull.Value)
										_xGroupsGroups_Groups_ParentGroupID.xGroupsGroups_childGroupID = (int)this.assignVar(dr["xGroupsGroups_childGroupID"], "int");
								if (dr["xGroupsGroups_childGroupTypeID"] != DBNull.Value)
										_xGroupsGroups_Groups_ParentGroupID.xGroupsGroups_childGroupTypeID = (int)this.assignVar(dr["xGroupsGroups_childGroupTypeID"], "int");
								// The "DateTime?" conversion can still yield null for the
								// placeholder text, which leaves the property null.
								if (dr["xGroupsGroups_occuredDateTime"] != DBNull.Value)
										_xGroupsGroups_Groups_ParentGroupID.xGroupsGroups_occuredDateTime = (System.DateTime?)this.assignVar(dr["xGroupsGroups_occuredDateTime"], "DateTime?");
								if (dr["xGroupsGroups_parentGroupID"] != DBNull.Value)
										_xGroupsGroups_Groups_ParentGroupID.xGroupsGroups_parentGroupID = (int)this.assignVar(dr["xGroupsGroups_parentGroupID"], "int");
								if (dr["xGroupsGroups_parentGroupTypeID"] != DBNull.Value)
										_xGroupsGroups_Groups_ParentGroupID.xGroupsGroups_parentGroupTypeID = (int)this.assignVar(dr["xGroupsGroups_parentGroupTypeID"], "int");
								// A bool column passes through assignVar's text test, so a stored
								// 1 or True becomes true and a stored 0 or False becomes false.
								if (dr["Groups_archived"] != DBNull.Value)
										_xGroupsGroups_Groups_ParentGroupID.Groups_archived = (bool)this.assignVar(dr["Groups_archived"], "bool");
								if (dr["Groups_comments"] != DBNull.Value)
										_xGroupsGroups_Groups_ParentGroupID.Groups_comments = (string)this.assignVar(dr["Groups_comments"], "string");
								if (dr["Groups_dateFormat"] != DBNull.Value)
										_xGroupsGroups_Groups_ParentGroupID.Groups_dateFormat = (string)this.assignVar(dr["Groups_dateFormat"], "string");
								if (dr["Groups_defaultSort"] != DBNull.Value)
										_xGroupsGroups_Groups_ParentGroupID.Groups_defaultSort = (string)this.assignVar(dr["Groups_defaultSort"], "string");
								if (dr["Groups_deleted"] != DBNull.Value)
										_xGroupsGroups_Groups_ParentGroupID.Groups_deleted = (bool)this.assignVar(dr["Groups_deleted"], "bool");
								if (dr["Groups_groupID"] != DBNull.Value)
										_xGroupsGroups_Groups_ParentGroupID.Groups_groupID = (int)this.assignVar(dr["Groups_groupID"], "int");
								if (dr["Groups_groupName"] != DBNull.Value)
										_xGroupsGroups_Groups_ParentGroupID.Groups_groupName = (string)this.assignVar(dr["Groups_groupName"], "string");
								if (dr["Groups_groupTypeID"] != DBNull.Value)
										_xGroupsGroups_Groups_ParentGroupID.Groups_groupTypeID = (int)this.assignVar(dr["Groups_groupTypeID"], "int");
								if (dr["Groups_inactive"] != DBNull.Value)
										_xGroupsGroups_Groups_ParentGroupID.Groups_inactive = (bool)this.assignVar(dr["Groups_inactive"], "bool");
								if (dr["Groups_languageCode"] != DBNull.Value)
										_xGroupsGroups_Groups_ParentGroupID.Groups_languageCode = (string)this.assignVar(dr["Groups_languageCode"], "string");
								if (dr["Groups_listOrder"] != DBNull.Value)
										_xGroupsGroups_Groups_ParentGroupID.Groups_listOrder = (int)this.assignVar(dr["Groups_listOrder"], "int");
								if (dr["Groups_selectionType"] != DBNull.Value)
										_xGroupsGroups_Groups_ParentGroupID.Groups_selectionType = (string)this.assignVar(dr["Groups_selectionType"], "string");
								if (dr["Groups_timeFormat"] != DBNull.Value)
										_xGroupsGroups_Groups_ParentGroupID.Groups_timeFormat = (string)this.assignVar(dr["Groups_timeFormat"], "string");
								if (dr["Groups_timeZone"] != DBNull.Value)
										_xGroupsGroups_Groups_ParentGroupID.Groups_timeZone = (string)this.assignVar(dr["Groups_timeZone"], "string");
								// The item is added only after all its columns have been copied.
								collectionItems.Add(_xGroupsGroups_Groups_ParentGroupID);
			}
		}
		/// <summary>
		/// Returns the list object itself, not a copy. It holds the items of every load done so far
		/// on this instance, and later loads add to the list the caller already holds.
		/// </summary>
		public System.Collections.ArrayList getArrayList() {
			return collectionItems;
		}
		/// <summary>
		/// Same query and row mapping as loadData, but the parentGroupTypeID filter is replaced by
		/// an IN test over groupTypeIds, and no ordering is applied. A raised
		/// xGroupsGroups_parentGroupTypeID flag is ignored here.
		/// </summary>
		public void loadDataByParentGroupTypeIDs(int[] groupTypeIds) {
			string whereCondition = "";

			if (this.xGroupsGroups_childGroupIDChanged)
				whereCondition = whereCondition + string.Format("xGroupsGroups.childGroupID={0} and ", _xGroupsGroups.childGroupID);
			if (this.xGroupsGroups_childGroupTypeIDChanged)
				whereCondition = whereCondition + string.Format("xGroupsGroups.childGroupTypeID={0} and ", _xGroupsGroups.childGroupTypeID);
			// Here the date goes inside single quotes in its default string form rather than
			// through DB.fixQuotes.
			if (this.xGroupsGroups_occuredDateTimeChanged)
				whereCondition = whereCondition + string.Format("xGroupsGroups.occuredDateTime='{0}' and ", _xGroupsGroups.occuredDateTime);
			if (this.xGroupsGroups_parentGroupIDChanged)
				whereCondition = whereCondition + string.Format("xGroupsGroups.parentGroupID={0} and ", _xGroupsGroups.parentGroupID);
			// This condition is always added, so this method always has a where clause. The list
			// inside the parentheses is whatever Array_Extended.implode produces from the ids and
			// a comma.
			whereCondition = whereCondition + string.Format("xGroupsGroups.parentGroupTypeID IN ({0}) and ", Array_Extended.implode(groupTypeIds, ","));
			if (this.Groups_archivedChanged)
				if (!(_Groups.archived)) whereCondition = whereCondition + string.Format("(Groups.archived={0} or Groups.archived is null) and ", Convert.ToInt32(_Groups.archived));
				else whereCondition = whereCondition + string.Format("Groups.archived={0} and ", Convert.ToInt32(_Groups.archived));
			if (this.Groups_commentsChanged)
				whereCondition = whereCondition + string.Format("Groups.comments={0} and ", DB.fixQuotes(_Groups.comments));
			if (this.Groups_dateFormatChanged)
				whereCondition = whereCondition + string.Format("Groups.dateFormat={0} and ", DB.fixQuotes(_Groups.dateFormat));
			if (this.Groups_defaultSortChanged)
				whereCondition = whereCondition + string.Format("Groups.defaultSort={0} and ", DB.fixQuotes(_Groups.defaultSort));
			if (this.Groups_deletedChanged)
				if (!(_Groups.deleted)) whereCondition = whereCondition + string.Format("(Groups.deleted={0} or Groups.deleted is null) and ", Convert.ToInt32(_Groups.deleted));
				else whereCondition = whereCondition + string.Format("Groups.deleted={0} and ", Convert.ToInt32(_Groups.deleted));
			if (this.Groups_groupIDChanged)
				whereCondition = whereCondition + string.Format("Groups.groupID={0} and ", _Groups.groupID);
			if (this.Groups_groupNameChanged)
				whereCondition = whereCondition + string.Format("Groups.groupName={0} and ", DB.fixQuotes(_Groups.groupName));
			if (this.Groups_groupTypeIDChanged)
				whereCondition = whereCondition + string.Format("Groups.groupTypeID={0} and ", _Groups.groupTypeID);
			if (this.Groups_inactiveChanged)
				if (!(_Groups.inactive)) whereCondition = whereCondition + string.Format("(Groups.inactive={0} or Groups.inactive is null) and ", Convert.ToInt32(_Groups.inactive));
				else whereCondition = whereCondition + string.Format("Groups.inactive={0} and ", Convert.ToInt32(_Groups.inactive));
			if (this.Groups_languageCodeChanged)
				whereCondition = whereCondition + string.Format("Groups.languageCode={0} and ", DB.fixQuotes(_Groups.languageCode));
			if (this.Groups_listOrderChanged)
				whereCondition = whereCondition + string.Format("Groups.listOrder={0} and ", _Groups.listOrder);
			if (this.Groups_selectionTypeChanged)
				whereCondition = whereCondition + string.Format("Groups.selectionType={0} and ", DB.fixQuotes(_Groups.selectionType));
			if (this.Groups_timeFormatChanged)
				whereCondition = whereCondition + string.Format("Groups.timeFormat={0} and ", DB.fixQuotes(_Groups.timeFormat));
			if (this.Groups_timeZoneChanged)
				whereCondition = whereCondition + string.Format("Groups.timeZone={0} and ", DB.fixQuotes(_Groups.timeZone));
			
			if (whereCondition.Length > 4)
				whereCondition = " where " + whereCondition.Substring(0, whereCondition.Length - 4);
			
			string commandText = string.Format("select " +
				"xGroupsGroups.childGroupID as xGroupsGroups_childGroupID," +
				"xGroupsGroups.childGroupTypeID as xGroupsGroups_childGroupTypeID," +
				"xGroupsGroups.occuredDateTime as xGroupsGroups_occuredDateTime," +
				"xGroupsGroups.parentGroupID as xGroupsGroups_parentGroupID," +
				"xGroupsGroups.parentGroupTypeID as xGroupsGroups_parentGroupTypeID," +
				"Groups.archived as Groups_archived," +
				"Groups.comments as Groups_comments," +
				"Groups.dateFormat as Groups_dateFormat," +
				"Groups.defaultSort as Groups_defaultSort," +
				"Groups.deleted as Groups_deleted," +
				"Groups.groupID as Groups_groupID," +
				"Groups.groupName as Groups_groupName," +
				"Groups.groupTypeID as Groups_groupTypeID," +
				"Groups.inactive as Groups_inactive," +
				"Groups.languageCode as Groups_languageCode," +
				"Groups.listOrder as Groups_listOrder," +
				"Groups.selectionType as Groups_selectionType," +
				"Groups.timeFormat as Groups_timeFormat," +
				"Groups.timeZone as Groups_timeZone" +
				" from xGroupsGroups inner join Groups on xGroupsGroups.ParentGroupID = Groups.GroupID {0}",
				whereCondition);

			// The rows are converted exactly as in loadData, through assignVar.
			DataSet ds = DB.getDataSet(commandText);
			foreach(DataRow dr in ds.Tables["ds"].Rows) {
				xGroupsGroups_Groups_ParentGroupID collectionItem = new xGroupsGroups_Groups_ParentGroupID();
				if (dr["xGroupsGroups_childGroupID"] != DBNull.Value)
					collectionItem.xGroupsGroups_childGroupID = (int)this.assignVar(dr["xGroupsGroups_childGroupID"], "int");
				if (dr["xGroupsGroups_childGroupTypeID"] != DBNull.Value)
					collectionItem.xGroupsGroups_childGroupTypeID = (int)this.assignVar(dr["xGroupsGroups_childGroupTypeID"], "int");
				if (dr["xGroupsGroups_occuredDateTime"] != DBNull.Value)
					collectionItem.xGroupsGroups_occuredDateTime = (System.DateTime?)this.assignVar(dr["xGroupsGroups_occuredDateTime"], "DateTime?");
				if (dr["xGroupsGroups_parentGroupID"] != DBNull.Value)
					collectionItem.xGroupsGroups_parentGroupID = (int)this.assignVar(dr["xGroupsGroups_parentGroupID"], "int");
				if (dr["xGroupsGroups_parentGroupTypeID"] != DBNull.Value)
					collectionItem.xGroupsGroups_parentGroupTypeID = (int)this.assignVar(dr["xGroupsGroups_parentGroupTypeID"], "int");
				if (dr["Groups_archived"] != DBNull.Value)
					collectionItem.Groups_archived = (bool)this.assignVar(dr["Groups_archived"], "bool");
				if (dr["Groups_comments"] != DBNull.Value)
					collectionItem.Groups_comments = (string)this.assignVar(dr["Groups_comments"], "string");
				if (dr["Groups_dateFormat"] != DBNull.Value)
					collectionItem.Groups_dateFormat = (string)this.assignVar(dr["Groups_dateFormat"], "string");
				if (dr["Groups_defaultSort"] != DBNull.Value)
					collectionItem.Groups_defaultSort = (string)this.assignVar(dr["Groups_defaultSort"], "string");
				if (dr["Groups_deleted"] != DBNull.Value)
					collectionItem.Groups_deleted = (bool)this.assignVar(dr["Groups_deleted"], "bool");
				if (dr["Groups_groupID"] != DBNull.Value)
					collectionItem.Groups_groupID = (int)this.assignVar(dr["Groups_groupID"], "int");
				if (dr["Groups_groupName"] != DBNull.Value)
					collectionItem.Groups_groupName = (string)this.assignVar(dr["Groups_groupName"], "string");
				if (dr["Groups_groupTypeID"] != DBNull.Value)
					collectionItem.Groups_groupTypeID = (int)this.assignVar(dr["Groups_groupTypeID"], "int");
				if (dr["Groups_inactive"] != DBNull.Value)
					collectionItem.Groups_inactive = (bool)this.assignVar(dr["Groups_inactive"], "bool");
				if (dr["Groups_languageCode"] != DBNull.Value)
					collectionItem.Groups_languageCode = (string)this.assignVar(dr["Groups_languageCode"], "string");
				if (dr["Groups_listOrder"] != DBNull.Value)
					collectionItem.Groups_listOrder = (int)this.assignVar(dr["Groups_listOrder"], "int");
				if (dr["Groups_selectionType"] != DBNull.Value)
					collectionItem.Groups_selectionType = (string)this.assignVar(dr["Groups_selectionType"], "string");
				if (dr["Groups_timeFormat"] != DBNull.Value)
					collectionItem.Groups_timeFormat = (string)this.assignVar(dr["Groups_timeFormat"], "string");
				if (dr["Groups_timeZone"] != DBNull.Value)
					collectionItem.Groups_timeZone = (string)this.assignVar(dr["Groups_timeZone"], "string");
				collectionItems.Add(collectionItem);
			}
		}
		/// <summary>
		/// Mirror of loadDataByParentGroupTypeIDs for child group types. The childGroupTypeID
		/// filter becomes an IN test over groupTypeIds, a raised xGroupsGroups_childGroupTypeID
		/// flag is ignored, and no ordering is applied.
		/// </summary>
		public void loadDataByChildGroupTypeIDs(int[] groupTypeIds) {
			string whereCondition = "";

			if (this.xGroupsGroups_childGroupIDChanged)
				whereCondition = whereCondition + string.Format("xGroupsGroups.childGroupID={0} and ", _xGroupsGroups.childGroupID);
			// Always added, so this method also always produces a where clause.
			whereCondition = whereCondition + string.Format("xGroupsGroups.childGroupTypeID IN ({0}) and ", Array_Extended.implode(groupTypeIds, ","));
			if (this.xGroupsGroups_occuredDateTimeChanged)
				whereCondition = whereCondition + string.Format("xGroupsGroups.occuredDateTime='{0}' and ", _xGroupsGroups.occuredDateTime);
			if (this.xGroupsGroups_parentGroupIDChanged)
				whereCondition = whereCondition + string.Format("xGroupsGroups.parentGroupID={0} and ", _xGroupsGroups.parentGroupID);
			if (this.xGroupsGroups_parentGroupTypeIDChanged)
				whereCondition = whereCondition + string.Format("xGroupsGroups.parentGroupTypeID={0} and ", _xGroupsGroups.parentGroupTypeID);
			// Unlike the other two loaders, bool filters here compare only to 0 or 1. So
			// archived=false gives "Groups.archived=0", and rows with a NULL archived value do not
			// match. The same holds for deleted and inactive below.
			if (this.Groups_archivedChanged)
				whereCondition = whereCondition + string.Format("Groups.archived={0} and ", Convert.ToInt32(_Groups.archived));
			if (this.Groups_commentsChanged)
				whereCondition = whereCondition + string.Format("Groups.comments={0} and ", DB.fixQuotes(_Groups.comments));
			if (this.Groups_dateFormatChanged)
				whereCondition = whereCondition + string.Format("Groups.dateFormat={0} and ", DB.fixQuotes(_Groups.dateFormat));
			if (this.Groups_defaultSortChanged)
				whereCondition = whereCondition + string.Format("Groups.defaultSort={0} and ", DB.fixQuotes(_Groups.defaultSort));
			if (this.Groups_deletedChanged)
				whereCondition = whereCondition + string.Format("Groups.deleted={0} and ", Convert.ToInt32(_Groups.deleted));
			if (this.Groups_groupIDChanged)
				whereCondition = whereCondition + string.Format("Groups.groupID={0} and ", _Groups.groupID);
			if (this.Groups_groupNameChanged)
				whereCondition = whereCondition + string.Format("Groups.groupName={0} and ", DB.fixQuotes(_Groups.groupName));
			if (this.Groups_groupTypeIDChanged)
				whereCondition = whereCondition + string.Format("Groups.groupTypeID={0} and ", _Groups.groupTypeID);
			if (this.Groups_inactiveChanged)
				whereCondition = whereCondition + string.Format("Groups.inactive={0} and ", Convert.ToInt32(_Groups.inactive));
			if (this.Groups_languageCodeChanged)
				whereCondition = whereCondition + string.Format("Groups.languageCode={0} and ", DB.fixQuotes(_Groups.languageCode));
			if (this.Groups_listOrderChanged)
				whereCondition = whereCondition + string.Format("Groups.listOrder={0} and ", _Groups.listOrder);
			if (this.Groups_selectionTypeChanged)
				whereCondition = whereCondition + string.Format("Groups.selectionType={0} and ", DB.fixQuotes(_Groups.selectionType));
			if (this.Groups_timeFormatChanged)
				whereCondition = whereCondition + string.Format("Groups.timeFormat={0} and ", DB.fixQuotes(_Groups.timeFormat));
			if (this.Groups_timeZoneChanged)
				whereCondition = whereCondition + string.Format("Groups.timeZone={0} and ", DB.fixQuotes(_Groups.timeZone));
			
			if (whereCondition.Length > 4)
				whereCondition = " where " + whereCondition.Substring(0, whereCondition.Length - 4);
			
			string commandText = string.Format("select " +
				"xGroupsGroups.childGroupID as xGroupsGroups_childGroupID," +
				"xGroupsGroups.childGroupTypeID as xGroupsGroups_childGroupTypeID," +
				"xGroupsGroups.occuredDateTime as xGroupsGroups_occuredDateTime," +
				"xGroupsGroups.parentGroupID as xGroupsGroups_parentGroupID," +
				"xGroupsGroups.parentGroupTypeID as xGroupsGroups_parentGroupTypeID," +
				"Groups.archived as Groups_archived," +
				"Groups.comments as Groups_comments," +
				"Groups.dateFormat as Groups_dateFormat," +
				"Groups.defaultSort as Groups_defaultSort," +
				"Groups.deleted as Groups_deleted," +
				"Groups.groupID as Groups_groupID," +
				"Groups.groupName as Groups_groupName," +
				"Groups.groupTypeID as Groups_groupTypeID," +
				"Groups.inactive as Groups_inactive," +
				"Groups.languageCode as Groups_languageCode," +
				"Groups.listOrder as Groups_listOrder," +
				"Groups.selectionType as Groups_selectionType," +
				"Groups.timeFormat as Groups_timeFormat," +
				"Groups.timeZone as Groups_timeZone" +
				" from xGroupsGroups inner join Groups on xGroupsGroups.ParentGroupID = Groups.GroupID {0}",
				whereCondition);

			DataSet ds = DB.getDataSet(commandText);
			// Row values are cast directly rather than through assignVar. Each column must come
			// back as exactly int, bool, DateTime or string, so a bool column stored as a number,
			// or a date stored as text, throws InvalidCastException. The "0/0/0000" placeholder is
			// not turned into null here.
			foreach(DataRow dr in ds.Tables["ds"].Rows) {
				xGroupsGroups_Groups_ParentGroupID collectionItem = new xGroupsGroups_Groups_ParentGroupID();
				if (dr["xGroupsGroups_childGroupID"] != DBNull.Value)
					collectionItem.xGroupsGroups_childGroupID = (int)dr["xGroupsGroups_childGroupID"];
				if (dr["xGroupsGroups_childGroupTypeID"] != DBNull.Value)
					collectionItem.xGroupsGroups_childGroupTypeID = (int)dr["xGroupsGroups_childGroupTypeID"];
				// The non-null DateTime is wrapped in a nullable, so this property is set for
				// every loaded row whose date column is not DBNull.
				if (dr["xGroupsGroups_occuredDateTime"] != DBNull.Value)
					collectionItem.xGroupsGroups_occuredDateTime = new System.DateTime?((DateTime)dr["xGroupsGroups_occuredDateTime"]);
				if (dr["xGroupsGroups_parentGroupID"] != DBNull.Value)
					collectionItem.xGroupsGroups_parentGroupID = (int)dr["xGroupsGroups_parentGroupID"];
				if (dr["xGroupsGroups_parentGroupTypeID"] != DBNull.Value)
					collectionItem.xGroupsGroups_parentGroupTypeID = (int)dr["xGroupsGroups_parentGroupTypeID"];
				if (dr["Groups_archived"] != DBNull.Value)
					collectionItem.Groups_archived = (bool)dr["Groups_archived"];
				if (dr["Groups_comments"] != DBNull.Value)
					collectionItem.Groups_comments = (string)dr["Groups_comments"];
				if (dr["Groups_dateFormat"] != DBNull.Value)
					collectionItem.Groups_dateFormat = (string)dr["Groups_dateFormat"];
				if (dr["Groups_defaultSort"] != DBNull.Value)
					collectionItem.Groups_defaultSort = (string)dr["Groups_defaultSort"];
				if (dr["Groups_deleted"] != DBNull.Value)
					collectionItem.Groups_deleted = (bool)dr["Groups_deleted"];
				if (dr["Groups_groupID"] != DBNull.Value)
					collectionItem.Groups_groupID = (int)dr["Groups_groupID"];
				if (dr["Groups_groupName"] != DBNull.Value)
					collectionItem.Groups_groupName = (string)dr["Groups_groupName"];
				if (dr["Groups_groupTypeID"] != DBNull.Value)
					collectionItem.Groups_groupTypeID = (int)dr["Groups_groupTypeID"];
				if (dr["Groups_inactive"] != DBNull.Value)
					collectionItem.Groups_inactive = (bool)dr["Groups_inactive"];
				if (dr["Groups_languageCode"] != DBNull.Value)
					collectionItem.Groups_languageCode = (string)dr["Groups_languageCode"];
				if (dr["Groups_listOrder"] != DBNull.Value)
					collectionItem.Groups_listOrder = (int)dr["Groups_listOrder"];
				if (dr["Groups_selectionType"] != DBNull.Value)
					collectionItem.Groups_selectionType = (string)dr["Groups_selectionType"];
				if (dr["Groups_timeFormat"] != DBNull.Value)
					collectionItem.Groups_timeFormat = (string)dr["Groups_timeFormat"];
				if (dr["Groups_timeZone"] != DBNull.Value)
					collectionItem.Groups_timeZone = (string)dr["Groups_timeZone"];
				// Appended to the same shared list the other loaders use.
				collectionItems.Add(collectionItem);
			}
		}
	}
}
