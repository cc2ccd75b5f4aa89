/*
 * Maps one row of the Quizzes table to an object whose setters flag each assigned field. loadData
 * filters on the flagged fields, copies the first row in through the setters and clears the flags.
 * save inserts or updates only the flagged fields, depending on isNew, and keeps the identity key
 * returned by an insert in quizID; delete removes the row by quizID. The bool inactive is written
 * to the database as 0 or 1.
 */
using System;
using System.Data;
namespace EVVOZO.Dal{
public class Quizzes{
	bool isNew=false;
	int _documentID;
	bool documentIDChanged=false;
	public int documentID{
		get{
			return _documentID;
		}
		set{
			_documentID=value;
			documentIDChanged=true;
		}
	}
	bool _inactive;
	bool inactiveChanged=false;
	public bool inactive{
		get{
			return _inactive;
		}
		set{
			_inactive=value;
			inactiveChanged=true;
		}
	}
	int _intervalMonths;
	bool intervalMonthsChanged=false;
	public int intervalMonths{
		get{
			return _intervalMonths;
		}
		set{
			_intervalMonths=value;
			intervalMonthsChanged=true;
		}
	}
	int _passingPercent;
	bool passingPercentChanged=false;
	public int passingPercent{
		get{
			return _passingPercent;
		}
		set{
			_passingPercent=value;
			passingPercentChanged=true;
		}
	}
	int _quizID;
	bool quizIDChanged=false;
	public int quizID{
		get{
			return _quizID;
		}
		set{
			_quizID=value;
			quizIDChanged=true;
		}
	}
	/// <summary>
	/// Setting quizID first flags it, so the load filters on Quizzes.quizID={key}. When there is no
	/// row, the object stays new and save will insert.
	/// </summary>
	public Quizzes(int quizID){
		this.quizID=quizID;
		loadData();
	}
	public Quizzes(){
		isNew=true;
	}
	public void loadData(){
		string whereClause=generateWhereClause();
		string sql=string.Format("select Quizzes.DocumentID,Quizzes.Inactive,Quizzes.IntervalMonths,Quizzes.PassingPercent,Quizzes.QuizID from Quizzes where {0}",whereClause);
		DataSet ds=DB.getDataSet(sql);
		assignClassVarsFromDataSet(ds);
		// Clears the flags raised while copying the row in, so a following save changes only the
		// fields set afterwards.
		cleanVars();
	}
	public void delete(){
		string cmd=string.Format("delete from Quizzes where  quizID="+quizID+" ");
		DB.execute(cmd);
	}
	public void save(){
		// On insert, only the four value columns that were set are listed, never quizID. For
		// example, inactive=true and passingPercent=80 give "insert into Quizzes
		// (inactive,passingPercent) values (1,80) ".
		if(isNew==true){
			string fields="";
			string vals="";
			if(documentIDChanged){
				fields+="documentID,";
				vals+=string.Format("{0},",Convert.ToInt32(documentID));
			}
			if(inactiveChanged){
				fields+="inactive,";
				vals+=string.Format("{0},",Convert.ToInt32(inactive));
			}
			if(intervalMonthsChanged){
				fields+="intervalMonths,";
				vals+=string.Format("{0},",Convert.ToInt32(intervalMonths));
			}
			if(passingPercentChanged){
				fields+="passingPercent,";
				vals+=string.Format("{0},",Convert.ToInt32(passingPercent));
			}
			fields=fields.Trim(','); vals=vals.Trim(',');
			string sql=string.Format("insert into Quizzes ({0}) values ({1}) ",fields,vals);
			quizID=DB.executeWithIdentity(sql);
			// cleanVars clears the flag raised by storing the new key, and isNew then goes false,
			// so the next save updates.
			cleanVars(); isNew=false; return;
		}
		// On update, only flagged fields go into the set list, and the row is matched by the
		// current quizID.
		string updateClause="";
		if(documentIDChanged){
			updateClause+=string.Format("documentID={0},",documentID);
		}
		if(inactiveChanged){
			updateClause+=string.Format("inactive={0},",Convert.ToInt32(inactive));
		}
		if(intervalMonthsChanged){
			updateClause+=string.Format("intervalMonths={0},",intervalMonths);
		}
		if(passingPercentChanged){
			updateClause+=string.Format("passingPercent={0},",passingPercent);
		}
		if(quizIDChanged){
			updateClause+=string.Format("quizID={0},",quizID);
		}
		updateClause=updateClause.Trim(',');
		string cmd=string.Format("update Quizzes set {0} ",updateClause);
		string condClause=string.Format("quizID={0} ",quizID);
		DB.execute(cmd+" where "+condClause);
		cleanVars();
	}
	private void cleanVars(){
		documentIDChanged=false;
		inactiveChanged=false;
		intervalMonthsChanged=false;
		passingPercentChanged=false;
		quizIDChanged=false;
	}
	private string generateWhereClause(){
		string whereClause="";
		if(documentIDChanged){
			whereClause+=string.Format("Quizzes.documentID={0} and ",documentID);
		}
		// For false the condition also accepts null, as in "(Quizzes.inactive=0 or
		// Quizzes.inactive is null) and ", so rows with no stored value match too. For true, only
		// 1 matches.
		if(inactiveChanged){
			if(!inactive)
				whereClause+=string.Format("(Quizzes.inactive={0} or Quizzes.inactive is null) and ",Convert.ToInt32(inactive));
			else
				whereClause+=string.Format("Quizzes.inactive={0} and ",Convert.ToInt32(inactive));
		}
		if(intervalMonthsChanged){
			whereClause+=string.Format("Quizzes.intervalMonths={0} and ",intervalMonths);
		}
		if(passingPercentChanged){
			whereClause+=string.Format("Quizzes.passingPercent={0} and ",passingPercent);
		}
		if(quizIDChanged){
			whereClause+=string.Format("Quizzes.quizID={0} and ",quizID);
		}
		// Cuts the final "and " left by the last condition. The clause stays empty when nothing is
		// flagged.
		if ( whereClause.Length > 4 )
			whereClause=whereClause.Substring(0,whereClause.Length-4);
		return whereClause;
		}
		/// <summary>
		/// Returns true for "1" or any casing of "true" under bool. Under DateTime? it returns null
		/// for the exact text 0/0/0000 0:00:00 AM and a parsed date otherwise. Any other type name
		/// returns the raw value.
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
	/// Copies the non-null columns of row 0 through the setters. inactive uses the bool rule, so a
	/// stored 1 or True becomes true and anything else false.
	/// </summary>
	private void assignClassVarsFromDataSet(DataSet ds){
		if(ds.Tables["ds"].Rows.Count>0){
			isNew=false;
			if (ds.Tables["ds"].Rows[0]["documentID"] != System.DBNull.Value){
				documentID=(int)assignVar(ds.Tables["ds"].Rows[0]["documentID"],"int");
			}
			if (ds.Tables["ds"].Rows[0]["inactive"] != System.DBNull.Value){
				inactive=(bool)assignVar(ds.Tables["ds"].Rows[0]["inactive"],"bool");
			}
			if (ds.Tables["ds"].Rows[0]["intervalMonths"] != System.DBNull.Value){
				intervalMonths=(int)assignVar(ds.Tables["ds"].Rows[0]["intervalMonths"],"int");
			}
			if (ds.Tables["ds"].Rows[0]["passingPercent"] != System.DBNull.Value){
				passingPercent=(int)assignVar(ds.Tables["ds"].Rows[0]["passingPercent"],"int");
			}
			if (ds.Tables["ds"].Rows[0]["quizID"] != System.DBNull.Value){
				quizID=(int)assignVar(ds.Tables["ds"].Rows[0]["quizID"],"int");
			}
		} else {
			isNew=true;
			}
	}
}
}
