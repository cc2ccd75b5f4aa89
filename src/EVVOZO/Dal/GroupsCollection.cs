/*
 * Loads rows of the Groups table into an ArrayList, filtered by whichever properties a caller sets
 * before calling loadData. Each property setter raises a matching Changed flag, and loadData turns
 * every flagged property into an equality test joined with "and". It then runs the select through
 * DB.getDataSet, converts each row's columns with assignVar, and appends one object per row to
 * collectionItems, which getArrayList returns. Nothing resets the flags or clears the list, so
 * filters stay in force and repeated loads append. One overload accepts a checked sort expression;
 * the other takes a row range and uses a fixed order.
 */
using System;
using System.Collections;
using System.Data;
using System.Text.RegularExpressions;
using EVVOZO.Bll;

namespace EVVOZO.Dal
{
    public class GroupsCollection
    {
        /// <summary>
        /// Holds the loaded group objects in load order; both loadData overloads add to it and
        /// getArrayList hands out this same list.
        /// </summary>
        private ArrayList collectionItems = new ArrayList();		
		private bool isNew;

		//private fields
		private bool _archived;
/// <summary>
/// Each Changed flag below marks its property as a filter for loadData; the setters raise the flag
/// and nothing in this class lowers it, so a property set once stays a filter for every later load.
/// </summary>
private bool archivedChanged;
private string _comments;
private bool commentsChanged;
private string _dateFormat;
private bool dateFormatChanged;
private string _defaultSort;
private bool defaultSortChanged;
private bool _deleted;
private bool deletedChanged;
private int _groupID;
private bool groupIDChanged;
private string _groupName;
private bool groupNameChanged;
private int _groupTypeID;
private bool groupTypeIDChanged;
private bool _inactive;
private bool inactiveChanged;
private string _languageCode;
private bool languageCodeChanged;
private int _listOrder;
private bool listOrderChanged;
private string _selectionType;
private bool selectionTypeChanged;
private string _timeFormat;
private bool timeFormatChanged;
private string _timeZone;
private bool timeZoneChanged;

			//public properties
			public bool archived
{
get{ return _archived; }
set{ _archived = value; archivedChanged = true; }
}
public string comments
{
get{ return _comments; }
set{ _comments = value; commentsChanged = true; }
}
public string dateFormat
{
get{ return _dateFormat; }
set{ _dateFormat = value; dateFormatChanged = true; }
}
public string defaultSort
{
get{ return _defaultSort; }
set{ _defaultSort = value; defaultSortChanged = true; }
}
public bool deleted
{
get{ return _deleted; }
set{ _deleted = value; deletedChanged = true; }
}
public int groupID
{
get{ return _groupID; }
set{ _groupID = value; groupIDChanged = true; }
}
public string groupName
{
get{ return _groupName; }
set{ _groupName = value; groupNameChanged = true; }
}
public int groupTypeID
{
get{ return _groupTypeID; }
set{ _groupTypeID = value; groupTypeIDChanged = true; }
}
public bool inactive
{
get{ return _inactive; }
set{ _inactive = value; inactiveChanged = true; }
}
public string languageCode
{
get{ return _languageCode; }
set{ _languageCode = value; languageCodeChanged = true; }
}
public int listOrder
{
get{ return _listOrder; }
set{ _listOrder = value; listOrderChanged = true; }
}
public string selectionType
{
get{ return _selectionType; }
set{ _selectionType = value; selectionTypeChanged = true; }
}
public string timeFormat
{
get{ return _timeFormat; }
set{ _timeFormat = value; timeFormatChanged = true; }
}
public string timeZone
{
get{ return _timeZone; }
set{ _timeZone = value; timeZoneChanged = true; }
}

/// <summary>
/// Converts a raw column value by the type name given. "bool" maps "1" or any casing of "true" to
/// true and anything else to false. "DateTime?" maps one fixed text to null and parses everything
/// else. Any other name, including "int" and "string", returns the value as it came, so the
/// caller's cast needs the column to hold that exact CLR type already.
/// </summary>
private object assignVar(object fromValue, string expectedType)
		{
			object toValue = null;
			switch(expectedType)
				{
					case "bool":
					// Comparing ToString() output lets both numeric bit columns ("1"/"0") and
					// boolean text ("True"/"False") convert the same way.
					if(fromValue.ToString()=="1" || fromValue.ToString().ToLower()=="true")
						toValue = true;
					else
						toValue = false;
					break;
					
					case "DateTime?":
					// DateTime.Parse uses the current culture, so any other text that culture
					// can't read throws FormatException here.
					if(fromValue.ToString()=="0/0/0000 0:00:00 AM")toValue = null;
					else toValue = DateTime.Parse(fromValue.ToString());
					break;
					
					default:
					toValue = fromValue; 
					break;
				}
			return toValue;
		}

		/// <summary>
		/// Same as passing an empty sort expression: no "order by" is added and rows come back in
		/// whatever order the database gives.
		/// </summary>
		public void loadData()
		{
			this.loadData("");
		}
		
		/// <summary>
		/// Builds "select ... from Groups where ... order by ..." from the flagged properties, then
		/// fills collectionItems with GroupsEntity objects. With no flags set, it selects the whole
		/// table.
		/// </summary>
		public void loadData(string orderByField)
		{
			string whereClause = "";
			if(archivedChanged)
{
// A false filter also matches NULL, so setting archived = false adds "(archived=0 or archived is
// null)", while true adds only "archived=1".
if(!archived)whereClause += string.Format("(archived={0} or archived is null) and ",Convert.ToInt32(archived));
else  whereClause += string.Format("archived={0} and ",Convert.ToInt32(archived));
}
if(commentsChanged)
{
// String filters are written into the SQL text as whatever DB.fixQuotes returns for the value;
// numeric ones such as groupID go in through plain formatting.
whereClause += string.Format("comments={0} and ",DB.fixQuotes(comments));
}
if(dateFormatChanged)
{
whereClause += string.Format("dateFormat={0} and ",DB.fixQuotes(dateFormat));
}
if(defaultSortChanged)
{
whereClause += string.Format("defaultSort={0} and ",DB.fixQuotes(defaultSort));
}
if(deletedChanged)
{
if(!deleted)whereClause += string.Format("(deleted={0} or deleted is null) and ",Convert.ToInt32(deleted));
else  whereClause += string.Format("deleted={0} and ",Convert.ToInt32(deleted));
}
if(groupIDChanged)
{
whereClause += string.Format("groupID={0} and ",groupID);
}
if(groupNameChanged)
{
whereClause += string.Format("groupName={0} and ",DB.fixQuotes(groupName));
}
if(groupTypeIDChanged)
{
whereClause += string.Format("groupTypeID={0} and ",groupTypeID);
}
if(inactiveChanged)
{
if(!inactive)whereClause += string.Format("(inactive={0} or inactive is null) and ",Convert.ToInt32(inactive));
else  whereClause += string.Format("inactive={0} and ",Convert.ToInt32(inactive));
}
if(languageCodeChanged)
{
whereClause += string.Format("languageCode={0} and ",DB.fixQuotes(languageCode));
}
if(listOrderChanged)
{
whereClause += string.Format("listOrder={0} and ",listOrder);
}
if(selectionTypeChanged)
{
whereClause += string.Format("selectionType={0} and ",DB.fixQuotes(selectionType));
}
if(timeFormatChanged)
{
whereClause += string.Format("timeFormat={0} and ",DB.fixQuotes(timeFormat));
}
if(timeZoneChanged)
{
whereClause += string.Format("timeZone={0} and ",DB.fixQuotes(timeZone));
}

			// Every clause ends in " and ", so dropping the last four characters leaves a trailing
			// space. For example, "groupID=3 and " becomes " where groupID=3 ". An empty string
			// fails the length check, and the query then has no where part.
			if(whereClause.Length >4)whereClause= " where "  + whereClause.Substring(0, whereClause.Length - 4);
			string order = "";
			if(orderByField != "")
			{
				// Accepts only a comma-separated list of names that start with a letter or
				// underscore and may contain letters, digits, underscores and dots, each with an
				// optional asc or desc in any case. For example, "groupName desc, groupID" passes;
				// anything with quotes, semicolons or parentheses throws ArgumentException before
				// any SQL runs.
				if(!Regex.IsMatch(orderByField, @"^\s*[A-Za-z_][A-Za-z0-9_.]*(\s+(asc|desc))?\s*(,\s*[A-Za-z_][A-Za-z0-9_.]*(\s+(asc|desc))?\s*)*$", RegexOptions.IgnoreCase))
					throw new ArgumentException("Invalid sort expression.", "orderByField");
				order = "order by " + orderByField;
			}
						
			// The column list is fixed; the two format slots take the where text and the order
			// text, and either may be empty.
			string sql = string.Format("select Archived,Comments,DateFormat,DefaultSort,Deleted,GroupID,GroupName,GroupTypeID,Inactive,LanguageCode,ListOrder,SelectionType,TimeFormat,TimeZone from Groups {0} {1}",
						whereClause,
						order);
			
			DataSet ds = DB.getDataSet(sql);
			
			// Reads the result table named "ds". DataRow lookup by name ignores case, so
			// "archived" finds the selected column "Archived".
			foreach(DataRow dr in ds.Tables["ds"].Rows)
			{
				GroupsEntity  thisGroups = new GroupsEntity();
				
				
// NULL columns are skipped and leave the new object's field at its default. Assigning through the
// property also raises that item's own Changed flag.
if(dr["archived"] !=  DBNull.Value) thisGroups.archived = (bool)assignVar(dr["archived"],"bool");
if(dr["comments"] !=  DBNull.Value) thisGroups.comments = (string)assignVar(dr["comments"],"string");
if(dr["dateFormat"] !=  DBNull.Value) thisGroups.dateFormat = (string)assignVar(dr["dateFormat"],"string");
if(dr["defaultSort"] !=  DBNull.Value) thisGroups.defaultSort = (string)assignVar(dr["defaultSort"],"string");
if(dr["deleted"] !=  DBNull.Value) thisGroups.deleted = (bool)assignVar(dr["deleted"],"bool");
// assignVar passes int values through unchanged, so this cast succeeds only when the column
// arrives as a boxed Int32.
if(dr["groupID"] !=  DBNull.Value) thisGroups.groupID = (int)assignVar(dr["groupID"],"int");
if(dr["groupName"] !=  DBNull.Value) thisGroups.groupName = (string)assignVar(dr["groupName"],"string");
if(dr["groupTypeID"] !=  DBNull.Value) thisGroups.groupTypeID = (int)assignVar(dr["groupTypeID"],"int");
if(dr["inactive"] !=  DBNull.Value) thisGroups.inactive = (bool)assignVar(dr["inactive"],"bool");
if(dr["languageCode"] !=  DBNull.Value) thisGroups.languageCode = (string)assignVar(dr["languageCode"],"string");
if(dr["listOrder"] !=  DBNull.Value) thisGroups.listOrder = (int)assignVar(dr["listOrder"],"int");
if(dr["selectionType"] !=  DBNull.Value) thisGroups.selectionType = (string)assignVar(dr["selectionType"],"string");
if(dr["timeFormat"] !=  DBNull.Value) thisGroups.timeFormat = (string)assignVar(dr["timeFormat"],"string");
if(dr["timeZone"] !=  DBNull.Value) thisGroups.timeZone = (string)assignVar(dr["timeZone"],"string");

				// Items are appended to whatever is already in the list, so calling loadData twice
				// returns both result sets together.
				collectionItems.Add(thisGroups);
			}
		}
		
		/// <summary>
		/// Returns the live list, not a copy, so changes a caller makes to it are seen by the
		/// collection and later loads add to it.
		/// </summary>
		public ArrayList getArrayList()
		{
			return collectionItems;
		}
		
		
		/// <summary>
		/// Uses the same filter building as loadData(orderByField) but always orders by GroupName,
		/// then GroupID. That gives the row bounds passed to DB.getDataSet a stable sequence to
		/// apply to. It takes no caller sort and builds Groups objects rather than GroupsEntity
		/// objects.
		/// </summary>
		public void loadData(int startRow, int endRow)
		{
			string whereClause = "";
			if(archivedChanged)
{
if(!archived)whereClause += string.Format("(archived={0} or archived is null) and ",Convert.ToInt32(archived));
else  whereClause += string.Format("archived={0} and ",Convert.ToInt32(archived));
}
if(commentsChanged)
{
whereClause += string.Format("comments={0} and ",DB.fixQuotes(comments));
}
if(dateFormatChanged)
{
whereClause += string.Format("dateFormat={0} and ",DB.fixQuotes(dateFormat));
}
if(defaultSortChanged)
{
whereClause += string.Format("defaultSort={0} and ",DB.fixQuotes(defaultSort));
}
if(deletedChanged)
{
if(!deleted)whereClause += string.Format("(deleted={0} or deleted is null) and ",Convert.ToInt32(deleted));
else  whereClause += string.Format("deleted={0} and ",Convert.ToInt32(deleted));
}
if(groupIDChanged)
{
whereClause += string.Format("groupID={0} and ",groupID);
}
if(groupNameChanged)
{
whereClause += string.Format("groupName={0} and ",DB.fixQuotes(groupName));
}
if(groupTypeIDChanged)
{
whereClause += string.Format("groupTypeID={0} and ",groupTypeID);
}
if(inactiveChanged)
{
if(!inactive)whereClause += string.Format("(inactive={0} or inactive is null) and ",Convert.ToInt32(inactive));
else  whereClause += string.Format("inactive={0} and ",Convert.ToInt32(inactive));
}
if(languageCodeChanged)
{
whereClause += string.Format("languageCode={0} and ",DB.fixQuotes(languageCode));
}
if(listOrderChanged)
{
whereClause += string.Format("listOrder={0} and ",listOrder);
}
if(selectionTypeChanged)
{
whereClause += string.Format("selectionType={0} and ",DB.fixQuotes(selectionType));
}
if(timeFormatChanged)
{
whereClause += string.Format("timeFormat={0} and ",DB.fixQuotes(timeFormat));
}
if(timeZoneChanged)
{
whereClause += string.Format("timeZone={0} and ",DB.fixQuotes(timeZone));
}

			if(whereClause.Length >4)whereClause= " where "  + whereClause.Substring(0, whereClause.Length -4);

			// GroupID follows GroupName in the sort so groups with equal names keep a fixed
			// relative order between calls.
			string sql = string.Format("select Archived,Comments,DateFormat,DefaultSort,Deleted,GroupID,GroupName,GroupTypeID,Inactive,LanguageCode,ListOrder,SelectionType,TimeFormat,TimeZone from Groups {0} ORDER BY GroupName, GroupID",
						whereClause);
			
			// startRow and endRow are handed to DB.getDataSet unchanged; this method does no range
			// checking of its own.
			DataSet ds = DB.getDataSet(sql,startRow,endRow);
			
			foreach(DataRow dr in ds.Tables["ds"].Rows)
			{
				Groups  thisGroups = new Groups();
				
				
if(dr["archived"] !=  DBNull.Value) thisGroups.archived = (bool)assignVar(dr["archived"],"bool");
if(dr["comments"] !=  DBNull.Value) thisGroups.comments = (string)assignVar(dr["comments"],"string");
if(dr["dateFormat"] !=  DBNull.Value) thisGroups.dateFormat = (string)assignVar(dr["dateFormat"],"string");
if(dr["defaultSort"] !=  DBNull.Value) thisGroups.defaultSort = (string)assignVar(dr["defaultSort"],"string");
if(dr["deleted"] !=  DBNull.Value) thisGroups.deleted = (bool)assignVar(dr["deleted"],"bool");
if(dr["groupID"] !=  DBNull.Value) thisGroups.groupID = (int)assignVar(dr["groupID"],"int");
if(dr["groupName"] !=  DBNull.Value) thisGroups.groupName = (string)assignVar(dr["groupName"],"string");
if(dr["groupTypeID"] !=  DBNull.Value) thisGroups.groupTypeID = (int)assignVar(dr["groupTypeID"],"int");
if(dr["inactive"] !=  DBNull.Value) thisGroups.inactive = (bool)assignVar(dr["inactive"],"bool");
if(dr["languageCode"] !=  DBNull.Value) thisGroups.languageCode = (string)assignVar(dr["languageCode"],"string");
if(dr["listOrder"] !=  DBNull.Value) thisGroups.listOrder = (int)assignVar(dr["listOrder"],"int");
if(dr["selectionType"] !=  DBNull.Value) thisGroups.selectionType = (string)assignVar(dr["selectionType"],"string");
if(dr["timeFormat"] !=  DBNull.Value) thisGroups.timeFormat = (string)assignVar(dr["timeFormat"],"string");
if(dr["timeZone"] !=  DBNull.Value) thisGroups.timeZone = (string)assignVar(dr["timeZone"],"string");

				collectionItems.Add(thisGroups);
			}
		}
    }
}
