/*
 * Loads rows of the UserSettings table into an ArrayList, filtered by whichever of its four
 * properties a caller sets before calling loadData. Setters raise Changed flags. loadData turns
 * each flagged property into an "and" condition, adds an optional checked sort, runs the query
 * through DB.getDataSet and appends one UserSettingsEntity per row. Nothing clears the flags or
 * the list, so filters persist and repeated loads append.
 */
using System;
using System.Collections;
using System.Data;
using System.Text.RegularExpressions;
using EVVOZO.Bll;

namespace EVVOZO.Dal
{
    public class UserSettingsCollection
    {
        private ArrayList collectionItems = new ArrayList();		
		private bool isNew;

		//private fields
		private bool _publicViewer;
/// <summary>
/// Each Changed flag marks its property as a loadData filter; the setters raise it and no method in
/// this class clears it.
/// </summary>
private bool publicViewerChanged;
private string _settingName;
private bool settingNameChanged;
private string _settingValue;
private bool settingValueChanged;
private int _userID;
private bool userIDChanged;

			//public properties
			public bool publicViewer
{
get{ return _publicViewer; }
set{ _publicViewer = value; publicViewerChanged = true; }
}
public string settingName
{
get{ return _settingName; }
set{ _settingName = value; settingNameChanged = true; }
}
public string settingValue
{
get{ return _settingValue; }
set{ _settingValue = value; settingValueChanged = true; }
}
public int userID
{
get{ return _userID; }
set{ _userID = value; userIDChanged = true; }
}

/// <summary>
/// "bool" maps "1" or "true" in any casing to true; "int" and "string" fall to the default and
/// return the value unconverted, so the caller's cast needs the exact CLR type.
/// </summary>
private object assignVar(object fromValue, string expectedType)
		{
			object toValue = null;
			switch(expectedType)
				{
					case "bool":
					if(fromValue.ToString()=="1" || fromValue.ToString().ToLower()=="true")
						toValue = true;
					else
						toValue = false;
					break;
					
					case "DateTime?":
					if(fromValue.ToString()=="0/0/0000 0:00:00 AM")toValue = null;
					else toValue = DateTime.Parse(fromValue.ToString());
					break;
					
					default:
					toValue = fromValue; 
					break;
				}
			return toValue;
		}

		public void loadData()
		{
			this.loadData("");
		}
		
		/// <summary>
		/// With an empty orderByField, no "order by" is added; with no properties set, every
		/// UserSettings row is loaded.
		/// </summary>
		public void loadData(string orderByField)
		{
			string whereClause = "";
			if(publicViewerChanged)
{
// A false filter also matches NULL, so publicViewer = false adds "(publicViewer=0 or publicViewer
// is null)".
if(!publicViewer)whereClause += string.Format("(publicViewer={0} or publicViewer is null) and ",Convert.ToInt32(publicViewer));
else  whereClause += string.Format("publicViewer={0} and ",Convert.ToInt32(publicViewer));
}
if(settingNameChanged)
{
whereClause += string.Format("settingName={0} and ",DB.fixQuotes(settingName));
}
if(settingValueChanged)
{
whereClause += string.Format("settingValue={0} and ",DB.fixQuotes(settingValue));
}
if(userIDChanged)
{
whereClause += string.Format("userID={0} and ",userID);
}

			// Clauses end with " and "; removing four characters turns "userID=5 and " into "
			// where userID=5 ". An empty clause list adds no where part.
			if(whereClause.Length >4)whereClause= " where "  + whereClause.Substring(0, whereClause.Length - 4);
			string order = "";
			if(orderByField != "")
			{
				// Allows only comma-separated names made of letters, digits, underscores and dots,
				// each optionally followed by asc or desc; anything else throws ArgumentException
				// before the query is built.
				if(!Regex.IsMatch(orderByField, @"^\s*[A-Za-z_][A-Za-z0-9_.]*(\s+(asc|desc))?\s*(,\s*[A-Za-z_][A-Za-z0-9_.]*(\s+(asc|desc))?\s*)*$", RegexOptions.IgnoreCase))
					throw new ArgumentException("Invalid sort expression.", "orderByField");
				order = "order by " + orderByField;
			}
						
			string sql = string.Format("select PublicViewer,SettingName,SettingValue,UserID from UserSettings {0} {1}",
						whereClause,
						order);
			
			DataSet ds = DB.getDataSet(sql);
			
			// Reads the table named "ds"; column lookup by name ignores case, so "publicViewer"
			// matches the selected PublicViewer.
			foreach(DataRow dr in ds.Tables["ds"].Rows)
			{
				UserSettingsEntity  thisUserSettings = new UserSettingsEntity();
				
				
if(dr["publicViewer"] !=  DBNull.Value) thisUserSettings.publicViewer = (bool)assignVar(dr["publicViewer"],"bool");
if(dr["settingName"] !=  DBNull.Value) thisUserSettings.settingName = (string)assignVar(dr["settingName"],"string");
if(dr["settingValue"] !=  DBNull.Value) thisUserSettings.settingValue = (string)assignVar(dr["settingValue"],"string");
// The cast needs userID to arrive as a boxed Int32, because assignVar returns "int" values
// unchanged.
if(dr["userID"] !=  DBNull.Value) thisUserSettings.userID = (int)assignVar(dr["userID"],"int");

				collectionItems.Add(thisUserSettings);
			}
		}
		
		/// <summary>
		/// Returns the same list the loads append to, not a copy.
		/// </summary>
		public ArrayList getArrayList()
		{
			return collectionItems;
		}
    }
}
