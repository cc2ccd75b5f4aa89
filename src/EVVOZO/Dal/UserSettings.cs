/*
 * Maps one row of UserSettings, keyed by settingName and userID together, to an object whose
 * setters flag each assigned field. loadData filters on the flagged fields and copies the first
 * row in. save inserts or updates the flagged fields, and both update and delete match on the
 * pair. The insert supplies the key itself and reads nothing back.
 */
using System;
using System.Data;
namespace EVVOZO.Dal{
public class UserSettings{
	bool isNew=false;
	bool _publicViewer;
	bool publicViewerChanged=false;
	public bool publicViewer{
		get{
			return _publicViewer;
		}
		set{
			_publicViewer=value;
			publicViewerChanged=true;
		}
	}
	string _settingName;
	bool settingNameChanged=false;
	public string settingName{
		get{
			return _settingName;
		}
		set{
			_settingName=value;
			settingNameChanged=true;
		}
	}
	string _settingValue;
	bool settingValueChanged=false;
	public string settingValue{
		get{
			return _settingValue;
		}
		set{
			_settingValue=value;
			settingValueChanged=true;
		}
	}
	int _userID;
	bool userIDChanged=false;
	public int userID{
		get{
			return _userID;
		}
		set{
			_userID=value;
			userIDChanged=true;
		}
	}
	/// <summary>
	/// Both parts of the key are set through the setters before loading, so the where clause
	/// matches on the pair.
	/// </summary>
	public UserSettings(string settingName, int userID){
		this.settingName=settingName;
		this.userID=userID;
		loadData();
	}
	public UserSettings(){
		isNew=true;
	}
	public void loadData(){
		string whereClause=generateWhereClause();
		string sql=string.Format("select UserSettings.PublicViewer,UserSettings.SettingName,UserSettings.SettingValue,UserSettings.UserID from UserSettings where {0}",whereClause);
		DataSet ds=DB.getDataSet(sql);
		assignClassVarsFromDataSet(ds);
		// Flags are cleared only when a row was found. When none was found, settingName and userID
		// stay flagged, so a following save inserts them along with any value set later.
		if(!isNew) cleanVars();
	}
	public void delete(){
		// The setting name goes through DB.fixQuotes, while userID is written as a plain number.
		string cmd=string.Format("delete from UserSettings where  settingName={0} and  userID={1} ",DB.fixQuotes(settingName),userID);
		DB.execute(cmd);
	}
	public void save(){
		if(isNew==true){
			string fields="";
			string vals="";
			if(publicViewerChanged){
				fields+="publicViewer,";
				vals+=string.Format("{0},",Convert.ToInt32(publicViewer));
			}
			if(settingNameChanged){
				fields+="settingName,";
				vals+=string.Format("{0},",DB.fixQuotes(settingName));
			}
			if(settingValueChanged){
				fields+="settingValue,";
				vals+=string.Format("{0},",DB.fixQuotes(settingValue));
			}
			if(userIDChanged){
				fields+="userID,";
				vals+=string.Format("{0},",Convert.ToInt32(userID));
			}
			fields=fields.Trim(','); vals=vals.Trim(',');
			string sql=string.Format("insert into UserSettings ({0}) values ({1}) ",fields,vals);
			// Uses DB.execute rather than executeWithIdentity because the caller supplies the
			// whole key. An insert without settingName or userID flagged leaves those columns out.
			DB.execute(sql);
			cleanVars(); isNew=false; return;
		}
		string updateClause="";
		if(publicViewerChanged){
			updateClause+=string.Format("publicViewer={0},",Convert.ToInt32(publicViewer));
		}
		if(settingNameChanged){
			updateClause+=string.Format("settingName={0},",DB.fixQuotes(settingName));
		}
		if(settingValueChanged){
			updateClause+=string.Format("settingValue={0},",DB.fixQuotes(settingValue));
		}
		if(userIDChanged){
			updateClause+=string.Format("userID={0},",userID);
		}
		updateClause=updateClause.Trim(',');
		string cmd=string.Format("update UserSettings set {0} ",updateClause);
		// The where clause is built from the values held now. If settingName or userID were
		// changed, it matches the row that carries the new values, not the loaded ones.
		string condClause=string.Format("settingName={0} and userID={1} ",DB.fixQuotes(settingName),userID);
		DB.execute(cmd+" where "+condClause);
		cleanVars();
	}
	private void cleanVars(){
		publicViewerChanged=false;
		settingNameChanged=false;
		settingValueChanged=false;
		userIDChanged=false;
	}
	private string generateWhereClause(){
		string whereClause="";
		// For false, rows whose publicViewer is null match as well. For true, only 1 matches.
		if(publicViewerChanged){
			if(!publicViewer)
				whereClause+=string.Format("(UserSettings.publicViewer={0} or UserSettings.publicViewer is null) and ",Convert.ToInt32(publicViewer));
			else
				whereClause+=string.Format("UserSettings.publicViewer={0} and ",Convert.ToInt32(publicViewer));
		}
		if(settingNameChanged){
			whereClause+=string.Format("UserSettings.settingName={0} and ",DB.fixQuotes(settingName));
		}
		if(settingValueChanged){
			whereClause+=string.Format("UserSettings.settingValue={0} and ",DB.fixQuotes(settingValue));
		}
		if(userIDChanged){
			whereClause+=string.Format("UserSettings.userID={0} and ",userID);
		}
		if ( whereClause.Length > 4 )
			whereClause=whereClause.Substring(0,whereClause.Length-4);
		return whereClause;
		}
		/// <summary>
		/// Turns a raw value into the type named. Under bool, "1" or any casing of "true" gives
		/// true. Other names return the value unchanged for the caller's cast.
		/// </summary>
		private object assignVar(object fromValue, string expectedType)
		{
			object retVal = null;
			switch (expectedType){
				case "bool":
					if(fromValue.ToString()=="1" || fromValue.ToString().ToLower()=="true") {
						retVal=true;
					}else{
						retVal=false;
					}
			break;
			case "DateTime?":
				if ( fromValue.ToString() == "0/0/0000 0:00:00 AM" )
					retVal = null;
				else
					retVal=DateTime.Parse(fromValue.ToString());
			break;
			default:
				retVal=fromValue;
				break;
		}
		return retVal;
	}
	/// <summary>
	/// Only row 0 is read. DBNull columns are skipped, leaving those properties as they were.
	/// </summary>
	private void assignClassVarsFromDataSet(DataSet ds){
		if(ds.Tables["ds"].Rows.Count>0){
			isNew=false;
			if (ds.Tables["ds"].Rows[0]["publicViewer"] != System.DBNull.Value){
				publicViewer=(bool)assignVar(ds.Tables["ds"].Rows[0]["publicViewer"],"bool");
			}
			if (ds.Tables["ds"].Rows[0]["settingName"] != System.DBNull.Value){
				settingName=(string)assignVar(ds.Tables["ds"].Rows[0]["settingName"],"string");
			}
			if (ds.Tables["ds"].Rows[0]["settingValue"] != System.DBNull.Value){
				settingValue=(string)assignVar(ds.Tables["ds"].Rows[0]["settingValue"],"string");
			}
			if (ds.Tables["ds"].Rows[0]["userID"] != System.DBNull.Value){
				userID=(int)assignVar(ds.Tables["ds"].Rows[0]["userID"],"int");
			}
		} else {
			isNew=true;
			}
	}
}
}
