/*
 * Reads, inserts, updates and deletes one sessions row, keyed by sessionID and varName, through
 * SQL text built for DB. Setters raise changed flags that choose the columns loadData filters on
 * and save writes. cleanVars lowers the flags and copies the current key into _origSessionID and
 * _origVarName. Updates find the row by that remembered key, so either key column can be changed
 * and saved.
 */
using System;
using System.Data;
namespace EVVOZO.Dal{
public class sessions{
	bool isNew=false;
	/// <summary>
	/// Key as of the last cleanVars; save's where clause uses these, not the live properties.
	/// </summary>
	string _origSessionID;
	string _origVarName;
	DateTime? _sessionDatetime;
	bool sessionDatetimeChanged=false;
	public DateTime? sessionDatetime{
		get{
			return _sessionDatetime;
		}
		set{
			_sessionDatetime=value;
			sessionDatetimeChanged=true;
		}
	}
	string _sessionID;
	bool sessionIDChanged=false;
	public string sessionID{
		get{
			return _sessionID;
		}
		set{
			_sessionID=value;
			sessionIDChanged=true;
		}
	}
	string _varName;
	bool varNameChanged=false;
	public string varName{
		get{
			return _varName;
		}
		set{
			_varName=value;
			varNameChanged=true;
		}
	}
	string _varValue;
	bool varValueChanged=false;
	public string varValue{
		get{
			return _varValue;
		}
		set{
			_varValue=value;
			varValueChanged=true;
		}
	}
	/// <summary>
	/// Both key setters raise flags, so the load filters on sessionID and varName together.
	/// </summary>
	public sessions(string sessionID, string varName){
		this.sessionID=sessionID;
		this.varName=varName;
		loadData();
	}
	public sessions(){
		isNew=true;
	}
	public void loadData(){
		string whereClause=generateWhereClause();
		string sql=string.Format("select sessions.SessionDatetime,sessions.SessionID,sessions.VarName,sessions.VarValue from sessions where {0}",whereClause);
		DataSet ds=DB.getDataSet(sql);
		assignClassVarsFromDataSet(ds);
		// Flags are lowered only when a row came back. Otherwise sessionID and varName stay
		// flagged with isNew true, so a later save inserts them along with any other assigned
		// fields.
		if(!isNew) cleanVars();
	}
	public void delete(){
		// Deletes by the current key values, not the remembered ones.
		string cmd=string.Format("delete from sessions where  sessionID={0} and  varName={1} ",DB.fixQuotes(sessionID),DB.fixQuotes(varName));
		DB.execute(cmd);
	}
	public void save(){
		if(isNew==true){
			string fields="";
			string vals="";
			if(sessionDatetimeChanged){
				fields+="sessionDatetime,";
				vals+=string.Format("{0},",DB.getDateFormat(sessionDatetime));
			}
			if(sessionIDChanged){
				fields+="sessionID,";
				vals+=string.Format("{0},",DB.fixQuotes(sessionID));
			}
			if(varNameChanged){
				fields+="varName,";
				vals+=string.Format("{0},",DB.fixQuotes(varName));
			}
			if(varValueChanged){
				fields+="varValue,";
				vals+=string.Format("{0},",DB.fixQuotes(varValue));
			}
			fields=fields.Trim(','); vals=vals.Trim(',');
			string sql=string.Format("insert into sessions ({0}) values ({1}) ",fields,vals);
			// Both key columns come from the caller, so the insert reads nothing back.
			DB.execute(sql);
			cleanVars(); isNew=false; return;
		}
		string updateClause="";
		if(sessionDatetimeChanged){
			updateClause+=string.Format("sessionDatetime={0},",DB.getDateFormat(sessionDatetime));
		}
		if(sessionIDChanged){
			updateClause+=string.Format("sessionID={0},",DB.fixQuotes(sessionID));
		}
		if(varNameChanged){
			updateClause+=string.Format("varName={0},",DB.fixQuotes(varName));
		}
		if(varValueChanged){
			updateClause+=string.Format("varValue={0},",DB.fixQuotes(varValue));
		}
		updateClause=updateClause.Trim(',');
		if(updateClause=="") return;
		string cmd=string.Format("update sessions set {0} ",updateClause);
		// Example: a row loaded with varName a and then given varName b is updated where varName
		// matches a, so the row is renamed rather than missed.
		string condClause=string.Format("sessionID={0} and varName={1} ",DB.fixQuotes(_origSessionID),DB.fixQuotes(_origVarName));
		DB.execute(cmd+" where "+condClause);
		cleanVars();
	}
	/// <summary>
	/// Runs after a load that found a row, an insert or an update, so the remembered key follows
	/// the row as last stored.
	/// </summary>
	private void cleanVars(){
		sessionDatetimeChanged=false;
		sessionIDChanged=false;
		varNameChanged=false;
		varValueChanged=false;
		_origSessionID=_sessionID;
		_origVarName=_varName;
	}
	/// <summary>
	/// Same and-joined equality tests as the other where builders; sessionDatetime is compared
	/// through DB.getDateFormat.
	/// </summary>
	private string generateWhereClause(){
		string whereClause="";
		if(sessionDatetimeChanged){
			whereClause+=string.Format("sessions.sessionDatetime={0} and ",DB.getDateFormat(sessionDatetime));
		}
		if(sessionIDChanged){
			whereClause+=string.Format("sessions.sessionID={0} and ",DB.fixQuotes(sessionID));
		}
		if(varNameChanged){
			whereClause+=string.Format("sessions.varName={0} and ",DB.fixQuotes(varName));
		}
		if(varValueChanged){
			whereClause+=string.Format("sessions.varValue={0} and ",DB.fixQuotes(varValue));
		}
		if ( whereClause.Length > 4 )
			whereClause=whereClause.Substring(0,whereClause.Length-4);
		return whereClause;
		}
		/// <summary>
		/// Only sessionDatetime uses the DateTime? branch: the text 0/0/0000 0:00:00 AM yields null
		/// and other text goes through DateTime.Parse.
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
	/// Uses the first row of table ds and skips DBNull columns; when there is no row, the object is
	/// marked new.
	/// </summary>
	private void assignClassVarsFromDataSet(DataSet ds){
		if(ds.Tables["ds"].Rows.Count>0){
			isNew=false;
			if (ds.Tables["ds"].Rows[0]["sessionDatetime"] != System.DBNull.Value){
				sessionDatetime=(DateTime?)assignVar(ds.Tables["ds"].Rows[0]["sessionDatetime"],"DateTime?");
			}
			if (ds.Tables["ds"].Rows[0]["sessionID"] != System.DBNull.Value){
				sessionID=(string)assignVar(ds.Tables["ds"].Rows[0]["sessionID"],"string");
			}
			if (ds.Tables["ds"].Rows[0]["varName"] != System.DBNull.Value){
				varName=(string)assignVar(ds.Tables["ds"].Rows[0]["varName"],"string");
			}
			if (ds.Tables["ds"].Rows[0]["varValue"] != System.DBNull.Value){
				varValue=(string)assignVar(ds.Tables["ds"].Rows[0]["varValue"],"string");
			}
		} else {
			isNew=true;
			}
	}
}
}
