/*
 * Loads rows from an inner join of xUsersGroups and Groups into a list of
 * xUsersGroups_Groups_GroupID items, filtered by whatever fields the caller set beforehand. Each
 * property setter writes into one of two backing objects and raises a matching Changed flag. Each
 * of the three load methods turns every raised flag into an "and"-joined condition, drops the
 * trailing "and ", prefixes " where ", runs the query through DB.getDataSet and appends one item
 * per returned row to collectionItems. Filters must therefore be set before a load call; flags are
 * never cleared and the list is never emptied, so repeated loads reuse the same filters and
 * accumulate items.
 */
namespace EVVOZO.Dal
{
	using System;
	using System.Data;
	using System.Collections;
	using System.Data.OleDb;
	using System.Data.SqlClient;
	using System.Text.RegularExpressions;

	public class xUsersGroups_Groups_GroupID_Collections
	{
		#region property bools
		/// <summary>
		/// Each flag starts false and only its own property setter sets it true. A true flag adds a
		/// condition on that column even when the assigned value equals the default, so setting
		/// Groups_listOrder to 0 still filters on listOrder=0.
		/// </summary>
		private bool xUsersGroups_commentsChanged=false;
		private bool xUsersGroups_groupIDChanged=false;
		private bool xUsersGroups_groupTypeIDChanged=false;
		private bool xUsersGroups_occuredDateTimeChanged=false;
		private bool xUsersGroups_typeChanged=false;
		private bool xUsersGroups_userIDChanged=false;
		private bool Groups_archivedChanged=false;
		private bool Groups_commentsChanged=false;
		private bool Groups_dateFormatChanged=false;
		private bool Groups_defaultSortChanged=false;
		private bool Groups_deletedChanged=false;
		private bool Groups_groupIDChanged=false;
		private bool Groups_groupNameChanged=false;
		private bool Groups_groupTypeIDChanged=false;
		private bool Groups_inactiveChanged=false;
		private bool Groups_languageCodeChanged=false;
		private bool Groups_listOrderChanged=false;
		private bool Groups_selectionTypeChanged=false;
		private bool Groups_timeFormatChanged=false;
		private bool Groups_timeZoneChanged=false;
		#endregion

		#region property accessors
		/// <summary>
		/// Getters read straight from the backing objects, so before any set they return whatever
		/// the xUsersGroups and Groups constructors leave in those fields, and that value is not
		/// used as a filter.
		/// </summary>
		public string xUsersGroups_comments
		{
			get { return _xUsersGroups.comments; }
			set { _xUsersGroups.comments=value; xUsersGroups_commentsChanged=true; }
		}
		public int xUsersGroups_groupID
		{
			get { return _xUsersGroups.groupID; }
			set { _xUsersGroups.groupID=value; xUsersGroups_groupIDChanged=true; }
		}
		public int xUsersGroups_groupTypeID
		{
			get { return _xUsersGroups.groupTypeID; }
			set { _xUsersGroups.groupTypeID=value; xUsersGroups_groupTypeIDChanged=true; }
		}
		public DateTime? xUsersGroups_occuredDateTime
		{
			get { return _xUsersGroups.occuredDateTime; }
			set { _xUsersGroups.occuredDateTime=value; xUsersGroups_occuredDateTimeChanged=true; }
		}
		public string xUsersGroups_type
		{
			get { return _xUsersGroups.type; }
			set { _xUsersGroups.type=value; xUsersGroups_typeChanged=true; }
		}
		public int xUsersGroups_userID
		{
			get { return _xUsersGroups.userID; }
			set { _xUsersGroups.userID=value; xUsersGroups_userIDChanged=true; }
		}
		/// <summary>
		/// In loadData a false value here also matches rows where Groups.archived is null; the two
		/// ById loaders match the stored 0 or 1 only.
		/// </summary>
		public bool Groups_archived
		{
			get { return _Groups.archived; }
			set { _Groups.archived=value; Groups_archivedChanged=true; }
		}
		public string Groups_comments
		{
			get { return _Groups.comments; }
			set { _Groups.comments=value; Groups_commentsChanged=true; }
		}
		public string Groups_dateFormat
		{
			get { return _Groups.dateFormat; }
			set { _Groups.dateFormat=value; Groups_dateFormatChanged=true; }
		}
		public string Groups_defaultSort
		{
			get { return _Groups.defaultSort; }
			set { _Groups.defaultSort=value; Groups_defaultSortChanged=true; }
		}
		public bool Groups_deleted
		{
			get { return _Groups.deleted; }
			set { _Groups.deleted=value; Groups_deletedChanged=true; }
		}
		public int Groups_groupID
		{
			get { return _Groups.groupID; }
			set { _Groups.groupID=value; Groups_groupIDChanged=true; }
		}
		public string Groups_groupName
		{
			get { return _Groups.groupName; }
			set { _Groups.groupName=value; Groups_groupNameChanged=true; }
		}
		public int Groups_groupTypeID
		{
			get { return _Groups.groupTypeID; }
			set { _Groups.groupTypeID=value; Groups_groupTypeIDChanged=true; }
		}
		public bool Groups_inactive
		{
			get { return _Groups.inactive; }
			set { _Groups.inactive=value; Groups_inactiveChanged=true; }
		}
		public string Groups_languageCode
		{
			get { return _Groups.languageCode; }
			set { _Groups.languageCode=value; Groups_languageCodeChanged=true; }
		}
		public int Groups_listOrder
		{
			get { return _Groups.listOrder; }
			set { _Groups.listOrder=value; Groups_listOrderChanged=true; }
		}
		public string Groups_selectionType
		{
			get { return _Groups.selectionType; }
			set { _Groups.selectionType=value; Groups_selectionTypeChanged=true; }
		}
		public string Groups_timeFormat
		{
			get { return _Groups.timeFormat; }
			set { _Groups.timeFormat=value; Groups_timeFormatChanged=true; }
		}
		public string Groups_timeZone
		{
			get { return _Groups.timeZone; }
			set { _Groups.timeZone=value; Groups_timeZoneChanged=true; }
		}
		#endregion

		#region internal class variables
		/// <summary>
		/// Shared by all three load methods and only ever added to, so a second load call appends
		/// after the items of the first.
		/// </summary>
		private ArrayList collectionItems=new ArrayList();
		/// <summary>
		/// Holds the xUsersGroups-side filter values that the setters write and the loaders read;
		/// it is not filled from query results.
		/// </summary>
		private xUsersGroups _xUsersGroups;
		/// <summary>
		/// Holds the Groups-side filter values, used the same way as _xUsersGroups.
		/// </summary>
		private Groups _Groups;
		#endregion

		#region constructor
		/// <summary>
		/// Both backing objects are created here so that the property getters and setters can be
		/// used immediately without a null reference.
		/// </summary>
		public xUsersGroups_Groups_GroupID_Collections()
		{
			_xUsersGroups=new xUsersGroups();
			_Groups=new Groups();
		}
		#endregion

		/// <summary>
		/// Passing an empty string makes the overload skip the order by clause entirely.
		/// </summary>
		public void loadData()
		{
			this.loadData("");
		}

		/// <summary>
		/// Converts a raw column value according to a type name. "bool" gives true only when the
		/// text is "1" or "true" in any case, so "0", "yes" or "False" all give false. "DateTime?"
		/// maps one literal text to null and parses anything else. Every other name returns the
		/// value unchanged, so the caller's cast is a plain unbox and must match the column's
		/// runtime type exactly; for example (int) on a boxed long throws InvalidCastException.
		/// </summary>
		private object assignVar(Object fromValue, string expectedType)
		{
			Object toValue=new Object();
			switch (expectedType)
			{
				case "bool":
					if (fromValue.ToString()=="1" || fromValue.ToString().ToLower()=="true")
					{
						toValue=true;
					}
					else
					{
						toValue=false;
					}
					break;
				case "DateTime?":
					// The match is on the value's ToString text, so it depends on how the
					// provider's value formats in the current culture.
					if (fromValue.ToString()=="0/0/0000 0:00:00 AM")
					{
						toValue=null;
					}
					else
					{
						// DateTime.Parse uses the current culture and throws FormatException when
						// the text cannot be read as a date.
						toValue=System.DateTime.Parse(fromValue.ToString());
					}
					break;
				default:
					toValue=fromValue;
					break;
			}
			return(toValue);
		}

		/// <summary>
		/// Doubles every single quote so the value can sit inside quotes the caller writes around
		/// it: "O'Brien" becomes "O''Brien". A null input is returned as null, not as an empty
		/// string.
		/// </summary>
		private static string escapeSql(string value)
		{
			if (value==null)
			{
				return null;
			}
			return value.Replace("'","''");
		}

		/// <summary>
		/// Applies the single-value version to each element and returns a new array of the same
		/// length; a null array gives null.
		/// </summary>
		private static string[] escapeSql(string[] values)
		{
			if (values==null)
			{
				return null;
			}
			string[] escaped=new string[values.Length];
			for (int i=0; i<values.Length; i++)
			{
				escaped[i]=escapeSql(values[i]);
			}
			return escaped;
		}

		/// <summary>
		/// Accepts only a non-empty string made of letters, digits, underscore, dot, whitespace,
		/// comma, square brackets and backticks. "Groups.listOrder, Groups.groupName" and
		/// "listOrder desc" pass; "x;y", "len(a)" and the empty string fail because of the
		/// character class and the + quantifier.
		/// </summary>
		private static bool isSafeOrderBy(string orderByField)
		{
			if (orderByField==null)
			{
				return false;
			}
			return Regex.IsMatch(orderByField,@"^[A-Za-z0-9_\.\s,\[\]`]+$");
		}

		/// <summary>
		/// String and date filters are passed through DB.fixQuotes and placed without surrounding
		/// quotes here, unlike the two ById loaders, which add quotes themselves around escapeSql
		/// output. Numeric filters are formatted directly into the text.
		/// </summary>
		public void loadData(string orderByField)
		{

			// custom
			string customQuery="";
			if (this.xUsersGroups_commentsChanged==true)
			{
				customQuery+=string.Format("xUsersGroups.comments={0} and ",DB.fixQuotes(_xUsersGroups.comments));
			}
			if (this.xUsersGroups_groupIDChanged==true)
			{
				customQuery+=string.Format("xUsersGroups.groupID={0} and ",_xUsersGroups.groupID);
			}
			if (this.xUsersGroups_groupTypeIDChanged==true)
			{
				customQuery+=string.Format("xUsersGroups.groupTypeID={0} and ",_xUsersGroups.groupTypeID);
			}
			if (this.xUsersGroups_occuredDateTimeChanged==true)
			{
				customQuery+=string.Format("xUsersGroups.occuredDateTime={0} and ",DB.fixQuotes(_xUsersGroups.occuredDateTime));
			}
			if (this.xUsersGroups_typeChanged==true)
			{
				customQuery+=string.Format("xUsersGroups.type={0} and ",DB.fixQuotes(_xUsersGroups.type));
			}
			if (this.xUsersGroups_userIDChanged==true)
			{
				customQuery+=string.Format("xUsersGroups.userID={0} and ",_xUsersGroups.userID);
			}
			// A false filter also accepts null rows; Convert.ToInt32 turns false into 0 and true
			// into 1, so the two branches produce "(Groups.archived=0 or Groups.archived is null)
			// and " or "Groups.archived=1 and ".
			if (this.Groups_archivedChanged==true)
			{
				if (_Groups.archived==false)
				{
					customQuery+=string.Format("(Groups.archived={0} or Groups.archived is null) and ",Convert.ToInt32(_Groups.archived));
				}
				else
				{
					customQuery+=string.Format("Groups.archived={0} and ",Convert.ToInt32(_Groups.archived));
				}
			}
			if (this.Groups_commentsChanged==true)
			{
				customQuery+=string.Format("Groups.comments={0} and ",DB.fixQuotes(_Groups.comments));
			}
			if (this.Groups_dateFormatChanged==true)
			{
				customQuery+=string.Format("Groups.dateFormat={0} and ",DB.fixQuotes(_Groups.dateFormat));
			}
			if (this.Groups_defaultSortChanged==true)
			{
				customQuery+=string.Format("Groups.defaultSort={0} and ",DB.fixQuotes(_Groups.defaultSort));
			}
			// Same null-tolerant treatment as archived: false matches 0 or null, true matches 1
			// only.
			if (this.Groups_deletedChanged==true)
			{
				if (_Groups.deleted==false)
				{
					customQuery+=string.Format("(Groups.deleted={0} or Groups.deleted is null) and ",Convert.ToInt32(_Groups.deleted));
				}
				else
				{
					customQuery+=string.Format("Groups.deleted={0} and ",Convert.ToInt32(_Groups.deleted));
				}
			}
			if (this.Groups_groupIDChanged==true)
			{
				customQuery+=string.Format("Groups.groupID={0} and ",_Groups.groupID);
			}
			if (this.Groups_groupNameChanged==true)
			{
				customQuery+=string.Format("Groups.groupName={0} and ",DB.fixQuotes(_Groups.groupName));
			}
			if (this.Groups_groupTypeIDChanged==true)
			{
				customQuery+=string.Format("Groups.groupTypeID={0} and ",_Groups.groupTypeID);
			}
			// Same pattern again for inactive, so an unset inactive value stored as null counts as
			// not inactive.
			if (this.Groups_inactiveChanged==true)
			{
				if (_Groups.inactive==false)
				{
					customQuery+=string.Format("(Groups.inactive={0} or Groups.inactive is null) and ",Convert.ToInt32(_Groups.inactive));
				}
				else
				{
					customQuery+=string.Format("Groups.inactive={0} and ",Convert.ToInt32(_Groups.inactive));
				}
			}
			if (this.Groups_languageCodeChanged==true)
			{
				customQuery+=string.Format("Groups.languageCode={0} and ",DB.fixQuotes(_Groups.languageCode));
			}
			if (this.Groups_listOrderChanged==true)
			{
				customQuery+=string.Format("Groups.listOrder={0} and ",_Groups.listOrder);
			}
			if (this.Groups_selectionTypeChanged==true)
			{
				customQuery+=string.Format("Groups.selectionType={0} and ",DB.fixQuotes(_Groups.selectionType));
			}
			if (this.Groups_timeFormatChanged==true)
			{
				customQuery+=string.Format("Groups.timeFormat={0} and ",DB.fixQuotes(_Groups.timeFormat));
			}
			if (this.Groups_timeZoneChanged==true)
			{
				customQuery+=string.Format("Groups.timeZone={0} and ",DB.fixQuotes(_Groups.timeZone));
			}
			// Every condition ends in "and " (four characters), so cutting four removes the last
			// connector and leaves its leading space. For example "Groups.groupID=5 and " becomes
			// " where Groups.groupID=5 ". An empty string fails the length test and no where
			// clause is added.
			if (customQuery.Length > 4)
			{
				customQuery = " where " + customQuery.Substring(0,customQuery.Length - 4);
			}


			string orderByClause = "";
			// A null argument passes the first test but isSafeOrderBy returns false for it. Any
			// rejected value is dropped without an error, and the query then runs unordered.
			if (orderByField != "" && isSafeOrderBy(orderByField))
			{
				orderByClause = "order by " + orderByField;
			}

			// The column aliases are the keys the row loop reads below, so renaming an alias here
			// requires the same change in each row lookup.
			string sqlCommand=string.Format("select xUsersGroups.comments as xUsersGroups_comments,xUsersGroups.groupID as xUsersGroups_groupID,xUsersGroups.groupTypeID as xUsersGroups_groupTypeID,xUsersGroups.occuredDateTime as xUsersGroups_occuredDateTime,xUsersGroups.type as xUsersGroups_type,xUsersGroups.userID as xUsersGroups_userID,Groups.archived as Groups_archived,Groups.comments as Groups_comments,Groups.dateFormat as Groups_dateFormat,Groups.defaultSort as Groups_defaultSort,Groups.deleted as Groups_deleted,Groups.groupID as Groups_groupID,Groups.groupName as Groups_groupName,Groups.groupTypeID as Groups_groupTypeID,Groups.inactive as Groups_inactive,Groups.languageCode as Groups_languageCode,Groups.listOrder as Groups_listOrder,Groups.selectionType as Groups_selectionType,Groups.timeFormat as Groups_timeFormat,Groups.timeZone as Groups_timeZone from xUsersGroups inner join Groups on xUsersGroups.GroupID = Groups.GroupID {0} {1}",customQuery,orderByClause);
			DataSet ds=DB.getDataSet(sqlCommand);
			xUsersGroups_Groups_GroupID cur;
			// The result is read from the table named "ds" in the returned DataSet; each row
			// becomes a new item.
			foreach (DataRow row in ds.Tables["ds"].Rows)
			{
				cur=new xUsersGroups_Groups_GroupID();

				// A DBNull column is skipped, so the item keeps whatever default its own
				// constructor gives that property.
				if (row["xUsersGroups_comments"] != System.DBNull.Value)
				{
					// "string" and "int" fall through to the default branch of assignVar, so these
					// casts are direct unboxes of the provider's value.
					cur.xUsersGroups_comments=(string)assignVar(row["xUsersGroups_comments"],"string");
				}
				if (row["xUsersGroups_groupID"] != System.DBNull.Value)
				{
					cur.xUsersGroups_groupID=(int)assignVar(row["xUsersGroups_groupID"],"int");
				}
				if (row["xUsersGroups_groupTypeID"] != System.DBNull.Value)
				{
					cur.xUsersGroups_groupTypeID=(int)assignVar(row["xUsersGroups_groupTypeID"],"int");
				}
				if (row["xUsersGroups_occuredDateTime"] != System.DBNull.Value)
				{
					cur.xUsersGroups_occuredDateTime=(DateTime?)assignVar(row["xUsersGroups_occuredDateTime"],"DateTime?");
				}
				if (row["xUsersGroups_type"] != System.DBNull.Value)
				{
					cur.xUsersGroups_type=(string)assignVar(row["xUsersGroups_type"],"string");
				}
				if (row["xUsersGroups_userID"] != System.DBNull.Value)
				{
					cur.xUsersGroups_userID=(int)assignVar(row["xUsersGroups_userID"],"int");
				}
				if (row["Groups_archived"] != System.DBNull.Value)
				{
					// Booleans go through assignVar, so a value whose text is "1" or "True" gives
					// true and any other value gives false.
					cur.Groups_archived=(bool)assignVar(row["Groups_archived"],"bool");
				}
				if (row["Groups_comments"] != System.DBNull.Value)
				{
					cur.Groups_comments=(string)assignVar(row["Groups_comments"],"string");
				}
				if (row["Groups_dateFormat"] != System.DBNull.Value)
				{
					cur.Groups_dateFormat=(string)assignVar(row["Groups_dateFormat"],"string");
				}
				if (row["Groups_defaultSort"] != System.DBNull.Value)
				{
					cur.Groups_defaultSort=(string)assignVar(row["Groups_defaultSort"],"string");
				}
				if (row["Groups_deleted"] != System.DBNull.Value)
				{
					cur.Groups_deleted=(bool)assignVar(row["Groups_deleted"],"bool");
				}
				if (row["Groups_groupID"] != System.DBNull.Value)
				{
					cur.Groups_groupID=(int)assignVar(row["Groups_groupID"],"int");
				}
				if (row["Groups_groupName"] != System.DBNull.Value)
				{
					cur.Groups_groupName=(string)assignVar(row["Groups_groupName"],"string");
				}
				if (row["Groups_groupTypeID"] != System.DBNull.Value)
				{
					cur.Groups_groupTypeID=(int)assignVar(row["Groups_groupTypeID"],"int");
				}
				if (row["Groups_inactive"] != System.DBNull.Value)
				{
					cur.Groups_inactive=(bool)assignVar(row["Groups_inactive"],"bool");
				}
				if (row["Groups_languageCode"] != System.DBNull.Value)
				{
					cur.Groups_languageCode=(string)assignVar(row["Groups_languageCode"],"string");
				}
				if (row["Groups_listOrder"] != System.DBNull.Value)
				{
					cur.Groups_listOrder=(int)assignVar(row["Groups_listOrder"],"int");
				}
				if (row["Groups_selectionType"] != System.DBNull.Value)
				{
					cur.Groups_selectionType=(string)assignVar(row["Groups_selectionType"],"string");
				}
				if (row["Groups_timeFormat"] != System.DBNull.Value)
				{
					cur.Groups_timeFormat=(string)assignVar(row["Groups_timeFormat"],"string");
				}
				if (row["Groups_timeZone"] != System.DBNull.Value)
				{
					cur.Groups_timeZone=(string)assignVar(row["Groups_timeZone"],"string");
				}

				// Added after all columns are copied, appending to whatever earlier loads left in
				// the list.
				collectionItems.Add(cur);
			}
		}

		/// <summary>
		/// Returns the internal list itself, so the caller sees items appended by later loads and
		/// any changes the caller makes affect this object's list.
		/// </summary>
		public ArrayList getArrayList()
		{
			return collectionItems;
		}

		/// <summary>
		/// Unlike loadData, the groupTypeID and type conditions are always added from the two
		/// arrays, and the xUsersGroups_groupTypeID and xUsersGroups_type properties are ignored
		/// here. Values are read through the public getters, string values are quoted here around
		/// escapeSql output, boolean filters match 0 or 1 exactly without the null allowance, and
		/// no order by clause is added.
		/// </summary>
		public void loadDataByGroupTypeIds(int[] groupTypeIds, string[] assnTypes)
		{
			string customQuery="";
			if (this.xUsersGroups_commentsChanged==true)
			{
				customQuery+=string.Format("xUsersGroups.comments='{0}' and ",escapeSql(xUsersGroups_comments));
			}
			if (this.xUsersGroups_groupIDChanged==true)
			{
				customQuery+=string.Format("xUsersGroups.groupID={0} and ",xUsersGroups_groupID);
			}

				// Joins the ids with commas: {3, 7} gives "xUsersGroups.groupTypeID IN (3,7) and
				// ".
				customQuery+=string.Format("xUsersGroups.groupTypeID IN ({0}) and ",Array_Extended.implode(groupTypeIds, ","));

			if (this.xUsersGroups_occuredDateTimeChanged==true)
			{
				// The date goes into quotes using its default ToString text, which follows the
				// current culture.
				customQuery+=string.Format("xUsersGroups.occuredDateTime='{0}' and ",xUsersGroups_occuredDateTime);
			}

			// Each type value is escaped before joining, so a quote inside a value cannot end the
			// quoted list early.
			string[] _assnTypes=escapeSql(assnTypes);

				// Joining with "','" and adding an outer quote on each side wraps every element:
				// {"a", "b'c"} gives "xUsersGroups.type IN ('a','b''c') and ".
				customQuery+=string.Format("xUsersGroups.type IN ({0}) and ","'" + Array_Extended.implode(_assnTypes, "','") + "'");

			if (this.xUsersGroups_userIDChanged==true)
			{
				customQuery+=string.Format("xUsersGroups.userID={0} and ",xUsersGroups_userID);
			}
			// Exact match on 0 or 1; rows whose archived column is null do not match either value
			// here.
			if (this.Groups_archivedChanged==true)
			{
				customQuery+=string.Format("Groups.archived={0} and ",Convert.ToInt32(Groups_archived));
			}
			if (this.Groups_commentsChanged==true)
			{
				customQuery+=string.Format("Groups.comments='{0}' and ",escapeSql(Groups_comments));
			}
			if (this.Groups_dateFormatChanged==true)
			{
				customQuery+=string.Format("Groups.dateFormat='{0}' and ",escapeSql(Groups_dateFormat));
			}
			if (this.Groups_defaultSortChanged==true)
			{
				customQuery+=string.Format("Groups.defaultSort='{0}' and ",escapeSql(Groups_defaultSort));
			}
			if (this.Groups_deletedChanged==true)
			{
				customQuery+=string.Format("Groups.deleted={0} and ",Convert.ToInt32(Groups_deleted));
			}
			if (this.Groups_groupIDChanged==true)
			{
				customQuery+=string.Format("Groups.groupID={0} and ",Groups_groupID);
			}
			if (this.Groups_groupNameChanged==true)
			{
				customQuery+=string.Format("Groups.groupName='{0}' and ",escapeSql(Groups_groupName));
			}
			if (this.Groups_groupTypeIDChanged==true)
			{
				customQuery+=string.Format("Groups.groupTypeID={0} and ",Groups_groupTypeID);
			}
			if (this.Groups_inactiveChanged==true)
			{
				customQuery+=string.Format("Groups.inactive={0} and ",Convert.ToInt32(Groups_inactive));
			}
			if (this.Groups_languageCodeChanged==true)
			{
				customQuery+=string.Format("Groups.languageCode='{0}' and ",escapeSql(Groups_languageCode));
			}
			if (this.Groups_listOrderChanged==true)
			{
				customQuery+=string.Format("Groups.listOrder={0} and ",Groups_listOrder);
			}
			if (this.Groups_selectionTypeChanged==true)
			{
				customQuery+=string.Format("Groups.selectionType='{0}' and ",escapeSql(Groups_selectionType));
			}
			if (this.Groups_timeFormatChanged==true)
			{
				customQuery+=string.Format("Groups.timeFormat='{0}' and ",escapeSql(Groups_timeFormat));
			}
			if (this.Groups_timeZoneChanged==true)
			{
				customQuery+=string.Format("Groups.timeZone='{0}' and ",escapeSql(Groups_timeZone));
			}
			// Same four-character trim as loadData; because the two IN conditions are always
			// present, this branch always runs here.
			if (customQuery.Length > 4)
			{
				customQuery = " where " + customQuery.Substring(0,customQuery.Length - 4);
			}

			// Same column list and aliases as loadData, but without an order by clause.
			string sqlCommand=string.Format("select xUsersGroups.comments as xUsersGroups_comments,xUsersGroups.groupID as xUsersGroups_groupID,xUsersGroups.groupTypeID as xUsersGroups_groupTypeID,xUsersGroups.occuredDateTime as xUsersGroups_occuredDateTime,xUsersGroups.type as xUsersGroups_type,xUsersGroups.userID as xUsersGroups_userID,Groups.archived as Groups_archived,Groups.comments as Groups_comments,Groups.dateFormat as Groups_dateFormat,Groups.defaultSort as Groups_defaultSort,Groups.deleted as Groups_deleted,Groups.groupID as Groups_groupID,Groups.groupName as Groups_groupName,Groups.groupTypeID as Groups_groupTypeID,Groups.inactive as Groups_inactive,Groups.languageCode as Groups_languageCode,Groups.listOrder as Groups_listOrder,Groups.selectionType as Groups_selectionType,Groups.timeFormat as Groups_timeFormat,Groups.timeZone as Groups_timeZone from xUsersGroups inner join Groups on xUsersGroups.GroupID = Groups.GroupID {0}",customQuery);
			DataSet ds=DB.getDataSet(sqlCommand);
			xUsersGroups_Groups_GroupID cur;
			// Rows are copied with assignVar exactly as in loadData, so the same bool and date
			// rules apply.
			foreach (DataRow row in ds.Tables["ds"].Rows)
			{
				cur=new xUsersGroups_Groups_GroupID();

				if (row["xUsersGroups_comments"] != System.DBNull.Value)
				{
					cur.xUsersGroups_comments=(string)assignVar(row["xUsersGroups_comments"],"string");
				}
				if (row["xUsersGroups_groupID"] != System.DBNull.Value)
				{
					cur.xUsersGroups_groupID=(int)assignVar(row["xUsersGroups_groupID"],"int");
				}
				if (row["xUsersGroups_groupTypeID"] != System.DBNull.Value)
				{
					cur.xUsersGroups_groupTypeID=(int)assignVar(row["xUsersGroups_groupTypeID"],"int");
				}
				if (row["xUsersGroups_occuredDateTime"] != System.DBNull.Value)
				{
					cur.xUsersGroups_occuredDateTime=(DateTime?)assignVar(row["xUsersGroups_occuredDateTime"],"DateTime?");
				}
				if (row["xUsersGroups_type"] != System.DBNull.Value)
				{
					cur.xUsersGroups_type=(string)assignVar(row["xUsersGroups_type"],"string");
				}
				if (row["xUsersGroups_userID"] != System.DBNull.Value)
				{
					cur.xUsersGroups_userID=(int)assignVar(row["xUsersGroups_userID"],"int");
				}
				if (row["Groups_archived"] != System.DBNull.Value)
				{
					cur.Groups_archived=(bool)assignVar(row["Groups_archived"],"bool");
				}
				if (row["Groups_comments"] != System.DBNull.Value)
				{
					cur.Groups_comments=(string)assignVar(row["Groups_comments"],"string");
				}
				if (row["Groups_dateFormat"] != System.DBNull.Value)
				{
					cur.Groups_dateFormat=(string)assignVar(row["Groups_dateFormat"],"string");
				}
				if (row["Groups_defaultSort"] != System.DBNull.Value)
				{
					cur.Groups_defaultSort=(string)assignVar(row["Groups_defaultSort"],"string");
				}
				if (row["Groups_deleted"] != System.DBNull.Value)
				{
					cur.Groups_deleted=(bool)assignVar(row["Groups_deleted"],"bool");
				}
				if (row["Groups_groupID"] != System.DBNull.Value)
				{
					cur.Groups_groupID=(int)assignVar(row["Groups_groupID"],"int");
				}
				if (row["Groups_groupName"] != System.DBNull.Value)
				{
					cur.Groups_groupName=(string)assignVar(row["Groups_groupName"],"string");
				}
				if (row["Groups_groupTypeID"] != System.DBNull.Value)
				{
					cur.Groups_groupTypeID=(int)assignVar(row["Groups_groupTypeID"],"int");
				}
				if (row["Groups_inactive"] != System.DBNull.Value)
				{
					cur.Groups_inactive=(bool)assignVar(row["Groups_inactive"],"bool");
				}
				if (row["Groups_languageCode"] != System.DBNull.Value)
				{
					cur.Groups_languageCode=(string)assignVar(row["Groups_languageCode"],"string");
				}
				if (row["Groups_listOrder"] != System.DBNull.Value)
				{
					cur.Groups_listOrder=(int)assignVar(row["Groups_listOrder"],"int");
				}
				if (row["Groups_selectionType"] != System.DBNull.Value)
				{
					cur.Groups_selectionType=(string)assignVar(row["Groups_selectionType"],"string");
				}
				if (row["Groups_timeFormat"] != System.DBNull.Value)
				{
					cur.Groups_timeFormat=(string)assignVar(row["Groups_timeFormat"],"string");
				}
				if (row["Groups_timeZone"] != System.DBNull.Value)
				{
					cur.Groups_timeZone=(string)assignVar(row["Groups_timeZone"],"string");
				}

				// Appends to the shared list, so combining this with other loaders collects all
				// their rows together.
				collectionItems.Add(cur);
			}

		}
		/// <summary>
		/// Like loadDataByGroupTypeIds except that groupTypeID is filtered only when its property
		/// was set, while the type IN list is always added from assnTypes. Rows are read with
		/// direct casts instead of assignVar, so each column's runtime type must match the cast
		/// exactly and no date text is turned into null.
		/// </summary>
		public void loadDataByAssnTypeIds(string[] assnTypes)
		{
			string customQuery="";
			if (this.xUsersGroups_commentsChanged==true)
			{
				customQuery+=string.Format("xUsersGroups.comments='{0}' and ",escapeSql(xUsersGroups_comments));
			}
			if (this.xUsersGroups_groupIDChanged==true)
			{
				customQuery+=string.Format("xUsersGroups.groupID={0} and ",xUsersGroups_groupID);
			}
			if (this.xUsersGroups_groupTypeIDChanged==true)
			{
				customQuery+=string.Format("xUsersGroups.groupTypeID={0} and ",xUsersGroups_groupTypeID);
			}
			if (this.xUsersGroups_occuredDateTimeChanged==true)
			{
				customQuery+=string.Format("xUsersGroups.occuredDateTime='{0}' and ",xUsersGroups_occuredDateTime);
			}

			string[] _assnTypes=escapeSql(assnTypes);

				// Built the same way as in loadDataByGroupTypeIds: {"a", "b"} gives
				// "xUsersGroups.type IN ('a','b') and ".
				customQuery+=string.Format("xUsersGroups.type IN ({0}) and ","'" + Array_Extended.implode(_assnTypes, "','") + "'");

			if (this.xUsersGroups_userIDChanged==true)
			{
				customQuery+=string.Format("xUsersGroups.userID={0} and ",xUsersGroups_userID);
			}
			if (this.Groups_archivedChanged==true)
			{
				customQuery+=string.Format("Groups.archived={0} and ",Convert.ToInt32(Groups_archived));
			}
			if (this.Groups_commentsChanged==true)
			{
				customQuery+=string.Format("Groups.comments='{0}' and ",escapeSql(Groups_comments));
			}
			if (this.Groups_dateFormatChanged==true)
			{
				customQuery+=string.Format("Groups.dateFormat='{0}' and ",escapeSql(Groups_dateFormat));
			}
			if (this.Groups_defaultSortChanged==true)
			{
				customQuery+=string.Format("Groups.defaultSort='{0}' and ",escapeSql(Groups_defaultSort));
			}
			if (this.Groups_deletedChanged==true)
			{
				customQuery+=string.Format("Groups.deleted={0} and ",Convert.ToInt32(Groups_deleted));
			}
			if (this.Groups_groupIDChanged==true)
			{
				customQuery+=string.Format("Groups.groupID={0} and ",Groups_groupID);
			}
			if (this.Groups_groupNameChanged==true)
			{
				customQuery+=string.Format("Groups.groupName='{0}' and ",escapeSql(Groups_groupName));
			}
			if (this.Groups_groupTypeIDChanged==true)
			{
				customQuery+=string.Format("Groups.groupTypeID={0} and ",Groups_groupTypeID);
			}
			if (this.Groups_inactiveChanged==true)
			{
				customQuery+=string.Format("Groups.inactive={0} and ",Convert.ToInt32(Groups_inactive));
			}
			if (this.Groups_languageCodeChanged==true)
			{
				customQuery+=string.Format("Groups.languageCode='{0}' and ",escapeSql(Groups_languageCode));
			}
			if (this.Groups_listOrderChanged==true)
			{
				customQuery+=string.Format("Groups.listOrder={0} and ",Groups_listOrder);
			}
			if (this.Groups_selectionTypeChanged==true)
			{
				customQuery+=string.Format("Groups.selectionType='{0}' and ",escapeSql(Groups_selectionType));
			}
			if (this.Groups_timeFormatChanged==true)
			{
				customQuery+=string.Format("Groups.timeFormat='{0}' and ",escapeSql(Groups_timeFormat));
			}
			if (this.Groups_timeZoneChanged==true)
			{
				customQuery+=string.Format("Groups.timeZone='{0}' and ",escapeSql(Groups_timeZone));
			}
			// Always true here because the type IN condition is always present, so the query
			// always has a where clause.
			if (customQuery.Length > 4)
			{
				customQuery = " where " + customQuery.Substring(0,customQuery.Length - 4);
			}
			string sqlCommand=string.Format("select xUsersGroups.comments as xUsersGroups_comments,xUsersGroups.groupID as xUsersGroups_groupID,xUsersGroups.groupTypeID as xUsersGroups_groupTypeID,xUsersGroups.occuredDateTime as xUsersGroups_occuredDateTime,xUsersGroups.type as xUsersGroups_type,xUsersGroups.userID as xUsersGroups_userID,Groups.archived as Groups_archived,Groups.comments as Groups_comments,Groups.dateFormat as Groups_dateFormat,Groups.defaultSort as Groups_defaultSort,Groups.deleted as Groups_deleted,Groups.groupID as Groups_groupID,Groups.groupName as Groups_groupName,Groups.groupTypeID as Groups_groupTypeID,Groups.inactive as Groups_inactive,Groups.languageCode as Groups_languageCode,Groups.listOrder as Groups_listOrder,Groups.selectionType as Groups_selectionType,Groups.timeFormat as Groups_timeFormat,Groups.timeZone as Groups_timeZone from xUsersGroups inner join Groups on xUsersGroups.GroupID = Groups.GroupID {0}",customQuery);
			DataSet ds=DB.getDataSet(sqlCommand);
			xUsersGroups_Groups_GroupID cur;
			foreach (DataRow row in ds.Tables["ds"].Rows)
			{
				cur=new xUsersGroups_Groups_GroupID();

				// Direct casts throw InvalidCastException when the provider returns a different
				// type, for example a decimal for an int column.
				if (row["xUsersGroups_comments"] != System.DBNull.Value)
				{
					cur.xUsersGroups_comments=(string)row["xUsersGroups_comments"];
				}
				if (row["xUsersGroups_groupID"] != System.DBNull.Value)
				{
					cur.xUsersGroups_groupID=(int)row["xUsersGroups_groupID"];
				}
				if (row["xUsersGroups_groupTypeID"] != System.DBNull.Value)
				{
					cur.xUsersGroups_groupTypeID=(int)row["xUsersGroups_groupTypeID"];
				}
				if (row["xUsersGroups_occuredDateTime"] != System.DBNull.Value)
				{
					// A boxed DateTime casts to DateTime? directly; no text comparison or parsing
					// is done in this method.
					cur.xUsersGroups_occuredDateTime=(DateTime?)row["xUsersGroups_occuredDateTime"];
				}
				if (row["xUsersGroups_type"] != System.DBNull.Value)
				{
					cur.xUsersGroups_type=(string)row["xUsersGroups_type"];
				}
				if (row["xUsersGroups_userID"] != System.DBNull.Value)
				{
					cur.xUsersGroups_userID=(int)row["xUsersGroups_userID"];
				}
				if (row["Groups_archived"] != System.DBNull.Value)
				{
					// The column must come back as a Boolean; a numeric 1 or 0 makes this cast
					// throw, where assignVar in the other loaders would map it by its text.
					cur.Groups_archived=(bool)row["Groups_archived"];
				}
				if (row["Groups_comments"] != System.DBNull.Value)
				{
					cur.Groups_comments=(string)row["Groups_comments"];
				}
				if (row["Groups_dateFormat"] != System.DBNull.Value)
				{
					cur.Groups_dateFormat=(string)row["Groups_dateFormat"];
				}
				if (row["Groups_defaultSort"] != System.DBNull.Value)
				{
					cur.Groups_defaultSort=(string)row["Groups_defaultSort"];
				}
				if (row["Groups_deleted"] != System.DBNull.Value)
				{
					cur.Groups_deleted=(bool)row["Groups_deleted"];
				}
				if (row["Groups_groupID"] != System.DBNull.Value)
				{
					cur.Groups_groupID=(int)row["Groups_groupID"];
				}
				if (row["Groups_groupName"] != System.DBNull.Value)
				{
					cur.Groups_groupName=(string)row["Groups_groupName"];
				}
				if (row["Groups_groupTypeID"] != System.DBNull.Value)
				{
					cur.Groups_groupTypeID=(int)row["Groups_groupTypeID"];
				}
				if (row["Groups_inactive"] != System.DBNull.Value)
				{
					cur.Groups_inactive=(bool)row["Groups_inactive"];
				}
				if (row["Groups_languageCode"] != System.DBNull.Value)
				{
					cur.Groups_languageCode=(string)row["Groups_languageCode"];
				}
				if (row["Groups_listOrder"] != System.DBNull.Value)
				{
					cur.Groups_listOrder=(int)row["Groups_listOrder"];
				}
				if (row["Groups_selectionType"] != System.DBNull.Value)
				{
					cur.Groups_selectionType=(string)row["Groups_selectionType"];
				}
				if (row["Groups_timeFormat"] != System.DBNull.Value)
				{
					cur.Groups_timeFormat=(string)row["Groups_timeFormat"];
				}
				if (row["Groups_timeZone"] != System.DBNull.Value)
				{
					cur.Groups_timeZone=(string)row["Groups_timeZone"];
				}

				// Appended to the same shared list as the other loaders.
				collectionItems.Add(cur);
			}

		}
	}
}
