/*
 * Loads rows of the Settings table into a list of SettingsEntity objects. Setting settingName or
 * settingValue turns that property into an equality filter for the next loadData call. loadData
 * builds the SELECT text, runs it through DB.getDataSet, copies each row into a new entity and
 * appends it to an internal list, which getArrayList returns. Properties never assigned add no
 * filter, so a fresh instance loads every row.
 */
using System;
using System.Collections;
using System.Data;

namespace EVVOZO.Dal
{ 
	/// <summary>
	/// A collection of Settings
	/// </summary>
	public class SettingsCollection
	{
		public string settingName 
		{
			get
			{ 
				return _settingName;				
			}
			set
			{
				_settingName = value;
				// This flag, not the value, decides whether loadData filters on the name, so
				// setting it to null still filters, comparing against an empty string.
				settingNameChanged = true;
			}
		}
		public string settingValue 
		{
			get
			{ 
				return _settingValue;				
			}
			set
			{
				_settingValue = value;
				settingValueChanged = true;
			}
		}
        public void loadData()
        {
            loadData("");
        }
        /// <summary>
        /// An empty orderByField adds no ORDER BY clause; any other value is inserted into the SQL
        /// as given.
        /// </summary>
        public void loadData(string orderByField)
        {
        	string	whereClause	="";
        	if (settingNameChanged)
        	{
        		// Single quotes are doubled for SQL, so a value of it's becomes 'it''s'. Each
        		// clause ends in " and " so clauses can be chained.
        		whereClause += string.Format("settingName='{0}' and ", (settingName ?? "").Replace("'", "''"));
        	}
        	if (settingValueChanged)
        	{
        		whereClause += string.Format("settingValue='{0}' and ", (settingValue ?? "").Replace("'", "''"));
        	}
            if (whereClause.Length > 4)
            {
                // Cutting the last 4 characters removes the trailing "and " left by the last
                // clause; for "settingName='x' and " this leaves "settingName='x' ". The length
                // test is true only when at least one filter was added.
                whereClause = " where " + whereClause.Substring(0, whereClause.Length - 4);
            }
            string orderByPhrase = "";
            if (orderByField != "")
            {
                orderByPhrase = "order by " + orderByField;
            }

            string sql = string.Format("select SettingName,SettingValue from Settings {0} {1}", whereClause, orderByPhrase);
            DataSet ds = DB.getDataSet(sql);
           
        	// Rows are appended without clearing the list first, so calling loadData again on the
        	// same instance adds to the earlier results.
        	foreach(DataRow row in ds.Tables["ds"].Rows)
        	{
        		SettingsEntity tSettings = new SettingsEntity();
				// A NULL column leaves that property of the new entity unassigned.
				if (row["settingName"] != DBNull.Value)
				{
					tSettings.settingName = (string) assignVar(row["settingName"],"string");
				}
				if (row["settingValue"] != DBNull.Value)
				{
					tSettings.settingValue = (string) assignVar(row["settingValue"],"string");
				}
        		collectionItems.Add(tSettings);
        	} 
        }
        public ArrayList getArrayList()
        {
            return collectionItems;
        }

	#region private and protected variables
		private bool isNew;
		private string _settingName;
		private bool settingNameChanged;
		private string _settingValue;
		private bool settingValueChanged;

		private ArrayList collectionItems = new ArrayList();
	#endregion
        
    #region Utility Functions
		/// <summary>
		/// Converts a column value by type name: "bool" gives true for "1" or any casing of "true",
		/// "DateTime?" gives null for the fixed zero-date text and otherwise parses the text, and
		/// any other name, including the "string" used here, returns the value unchanged.
		/// </summary>
		private object assignVar(object fromValue, string expectedType)
		{
			object toValue = null;
			
			switch (expectedType)
			{
				case "bool":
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
					if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
					{
						toValue = null;
					}
					else
					{
						toValue = DateTime.Parse(fromValue.ToString());
					}
					break;
				default:
					toValue = fromValue;
					break;
			}
			return toValue;
		}

		#endregion


	}
}
