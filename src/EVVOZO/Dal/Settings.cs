/*
 * Maps one row of the Settings table, keyed by settingName, to an object that can load, insert,
 * update and delete itself. Setters flag changed fields. loadData selects using the flagged fields
 * and copies the first matching row back, then cleanVars clears the flags and records the name as
 * loaded. save inserts the flagged fields when isNew is set. Otherwise it updates them in the row
 * found under the name last loaded or saved, so renaming a setting still reaches its row.
 */
using System;
using System.Data;

namespace EVVOZO.Dal
{
    public class Settings
    {
		private bool isNew;

		//private fields
		private string _settingName;
/// <summary>
/// The settingName value at the last load or save; updates locate the row by this, not by the
/// current settingName.
/// </summary>
private string _loadedSettingName;
private bool settingNameChanged;
private string _settingValue;
private bool settingValueChanged;

			//public properties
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

		//constructors
		public  Settings(string settingName)
		{
			this.settingName = settingName;
			// Setting the name first raises settingNameChanged, which makes the name the only
			// filter in loadData's where clause.
			this.loadData();
		}

		
		public Settings()
		{
			// With no load, save will always insert.
			this.isNew = true;
		}
        

        
		//public methods
		public void loadData()
		{
			// Only flagged fields become conditions, so after the named constructor the query is
			// "where Settings.settingName=<name> ".
			string whereClause = this.generateWhereClause();
			
			string sql = string.Format("select Settings.SettingName,Settings.SettingValue from Settings where {0}",whereClause);
			
			DataSet ds = DB.getDataSet(sql);
			
			// Copying the row goes through the property setters and raises the flags again;
			// cleanVars afterwards clears them, so a fresh load has nothing pending to save.
			assignClassVarsFromDataSet(ds);
			
			cleanVars();
		}
		
		public void delete()
		{
			// Deletes by the current settingName, not by the name last loaded.
			string sql = "delete from Settings where " +
			" settingName=" + DB.fixQuotes(this.settingName) + " ";
			DB.execute(sql);
		}

        
		public void save()
		{
			// isNew is true after the parameterless constructor or after a load that found no row.
			// The insert lists only flagged columns, so unset columns get the table's defaults.
			if(this.isNew)
			{
				string fields = "";
				string values = "";
				
				if(settingNameChanged)
				{
					fields += "settingName,";
					values += string.Format("{0},",DB.fixQuotes(this.settingName));
				}
				if(settingValueChanged)
				{
					fields += "settingValue,";
					values += string.Format("{0},",DB.fixQuotes(this.settingValue));
				}
				// Each field and value is written with a trailing comma; Trim removes the last
				// one, so "settingName,settingValue," becomes "settingName,settingValue".
				fields = fields.Trim(',');
				values = values.Trim(',');
				
				string sql = string.Format("insert into Settings ({0}) values ({1}) ",
				fields,values);

				DB.execute(sql);
				
				this.cleanVars();
				this.isNew = false;
			}
			else
			{
				string values = "";
				if(settingNameChanged)
				{
					values += string.Format("settingName={0},",DB.fixQuotes(this.settingName));
				}
				if(settingValueChanged)
				{
					values += string.Format("settingValue={0},",DB.fixQuotes(this.settingValue));
				}
				
				values = values.Trim(',');
				
				string sql = string.Format("update Settings set {0} ",
				values);
				
				// For example, after loading "A" and setting settingName = "B", this updates the
				// row named A to B. cleanVars then records B for the next save.
				string whereClause = string.Format(
"settingName={0} ",
DB.fixQuotes(this._loadedSettingName)
);

				
				DB.execute (sql + " where " + whereClause);
				
				this.cleanVars();
			}
		}

		private void cleanVars()
		{
			this.settingNameChanged = false;
			this.settingValueChanged = false;
			// Runs after every load and save, so the loaded name always matches what the table now
			// holds for this object.
			this._loadedSettingName = this._settingName;
		}
		
		private string generateWhereClause()
		{
			string whereClause = "";
			
				if(this.settingNameChanged)
				{
					whereClause += string.Format("Settings.settingName={0} and ",DB.fixQuotes(this.settingName));
				}
				if(this.settingValueChanged)
				{
					whereClause += string.Format("Settings.settingValue={0} and ",DB.fixQuotes(this.settingValue));
				}
				
				// Strips the final "and " but keeps its leading space; with no flags set, the
				// result is an empty string.
				if(whereClause.Length > 4)
					whereClause = whereClause.Substring(0,whereClause.Length - 4);
				
			return whereClause;
		}
		
		
		private object assignVar(object fromValue, string expectedType)
		{
			object toValue = null;
			switch(expectedType)
				{
					case "bool":
					// Same conversion rules as the copies in the collection classes: "1" or any
					// casing of "true" gives true.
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

		private void assignClassVarsFromDataSet(DataSet ds)
		{
			// Only the first row is used when several match; with no rows, the object stays
			// unsaved and the next save inserts.
			if(ds.Tables["ds"].Rows.Count > 0)
			{
				this.isNew = false;
				
				// The column is selected as SettingName, but name lookup on a DataRow ignores
				// case, so "settingName" finds it.
				if(ds.Tables["ds"].Rows[0]["settingName"] !=  DBNull.Value) 
					this.settingName = (string)assignVar(ds.Tables["ds"].Rows[0]["settingName"],"string");
				if(ds.Tables["ds"].Rows[0]["settingValue"] !=  DBNull.Value) 
					this.settingValue = (string)assignVar(ds.Tables["ds"].Rows[0]["settingValue"],"string");
				
			}
			else
			{
				this.isNew = true;
			}
		}	
	}
}
