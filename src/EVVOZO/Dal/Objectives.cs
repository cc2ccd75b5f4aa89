/*
 * Reads, inserts, updates and deletes one Objectives row by building SQL text for DB. Each
 * property setter raises a changed flag. loadData turns the raised flags into a where clause, save
 * turns them into an insert column list or an update set list, and cleanVars lowers them once the
 * fields match the row. isNew picks insert or update; the parameterless constructor, each load and
 * each insert set it.
 */
using System;
using System.Data;
namespace EVVOZO.Dal{
public class Objectives{
	bool isNew=false;
	int _listOrder;
	/// <summary>
	/// Each Changed flag marks a field assigned since the last cleanVars, and only marked fields
	/// reach a where, insert or update clause.
	/// </summary>
	bool listOrderChanged=false;
	public int listOrder{
		get{
			return _listOrder;
		}
		set{
			_listOrder=value;
			listOrderChanged=true;
		}
	}
	string _objectiveDesc;
	bool objectiveDescChanged=false;
	public string objectiveDesc{
		get{
			return _objectiveDesc;
		}
		set{
			_objectiveDesc=value;
			objectiveDescChanged=true;
		}
	}
	int _objectiveID;
	bool objectiveIDChanged=false;
	public int objectiveID{
		get{
			return _objectiveID;
		}
		set{
			_objectiveID=value;
			objectiveIDChanged=true;
		}
	}
	int _questionCnt;
	bool questionCntChanged=false;
	public int questionCnt{
		get{
			return _questionCnt;
		}
		set{
			_questionCnt=value;
			questionCntChanged=true;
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
	/// The setter raises objectiveIDChanged, so the load filters on the key alone: id 5 gives the
	/// condition Objectives.objectiveID=5.
	/// </summary>
	public Objectives(int objectiveID){
		this.objectiveID=objectiveID;
		loadData();
	}
	public Objectives(){
		isNew=true;
	}
	/// <summary>
	/// Copying the row goes through the setters and raises their flags again. The cleanVars at the
	/// end lowers them, so a save right after a successful load sends no update.
	/// </summary>
	public void loadData(){
		string whereClause=generateWhereClause();
		string sql=string.Format("select Objectives.ListOrder,Objectives.ObjectiveDesc,Objectives.ObjectiveID,Objectives.QuestionCnt,Objectives.QuizID from Objectives where {0}",whereClause);
		DataSet ds=DB.getDataSet(sql);
		assignClassVarsFromDataSet(ds);
		cleanVars();
	}
	public void delete(){
		string cmd=string.Format("delete from Objectives where  objectiveID="+objectiveID+" ");
		DB.execute(cmd);
	}
	public void save(){
		// Insert branch: only assigned fields are listed, and objectiveID is not, because its
		// value comes back from executeWithIdentity.
		if(isNew==true){
			string fields="";
			string vals="";
			if(listOrderChanged){
				fields+="listOrder,";
				vals+=string.Format("{0},",Convert.ToInt32(listOrder));
			}
			if(objectiveDescChanged){
				fields+="objectiveDesc,";
				vals+=string.Format("{0},",DB.fixQuotes(objectiveDesc));
			}
			if(questionCntChanged){
				fields+="questionCnt,";
				vals+=string.Format("{0},",Convert.ToInt32(questionCnt));
			}
			if(quizIDChanged){
				fields+="quizID,";
				vals+=string.Format("{0},",Convert.ToInt32(quizID));
			}
			// Each value carries a trailing comma and trimming drops the last one, so listOrder=3
			// and quizID=7 give (listOrder,quizID) and (3,7).
			fields=fields.Trim(','); vals=vals.Trim(',');
			string sql=string.Format("insert into Objectives ({0}) values ({1}) ",fields,vals);
			// Storing the returned key through the setter raises objectiveIDChanged. The cleanVars
			// that follows lowers it, which keeps objectiveID out of the next update.
			objectiveID=DB.executeWithIdentity(sql);
			cleanVars(); isNew=false; return;
		}
		string updateClause="";
		if(listOrderChanged){
			updateClause+=string.Format("listOrder={0},",listOrder);
		}
		if(objectiveDescChanged){
			updateClause+=string.Format("objectiveDesc={0},",DB.fixQuotes(objectiveDesc));
		}
		if(objectiveIDChanged){
			updateClause+=string.Format("objectiveID={0},",objectiveID);
		}
		if(questionCntChanged){
			updateClause+=string.Format("questionCnt={0},",questionCnt);
		}
		if(quizIDChanged){
			updateClause+=string.Format("quizID={0},",quizID);
		}
		updateClause=updateClause.Trim(',');
		// With nothing flagged, no statement is sent.
		if(updateClause.Length==0) return;
		string cmd=string.Format("update Objectives set {0} ",updateClause);
		string condClause=string.Format("objectiveID={0} ",objectiveID);
		DB.execute(cmd+" where "+condClause);
		cleanVars();
	}
	private void cleanVars(){
		listOrderChanged=false;
		objectiveDescChanged=false;
		objectiveIDChanged=false;
		questionCntChanged=false;
		quizIDChanged=false;
	}
	/// <summary>
	/// Joins one equality test per flagged field. Removing the last four characters strips the
	/// final 'and ' and leaves one space; no flags give an empty string.
	/// </summary>
	private string generateWhereClause(){
		string whereClause="";
		if(listOrderChanged){
			whereClause+=string.Format("Objectives.listOrder={0} and ",listOrder);
		}
		if(objectiveDescChanged){
			whereClause+=string.Format("Objectives.objectiveDesc={0} and ",DB.fixQuotes(objectiveDesc));
		}
		if(objectiveIDChanged){
			whereClause+=string.Format("Objectives.objectiveID={0} and ",objectiveID);
		}
		if(questionCntChanged){
			whereClause+=string.Format("Objectives.questionCnt={0} and ",questionCnt);
		}
		if(quizIDChanged){
			whereClause+=string.Format("Objectives.quizID={0} and ",quizID);
		}
		if ( whereClause.Length > 4 )
			whereClause=whereClause.Substring(0,whereClause.Length-4);
		return whereClause;
		}
		/// <summary>
		/// Converts a column value by type name. bool accepts 1 or true in any case, DateTime?
		/// turns 0/0/0000 0:00:00 AM into null and parses other text, and other names return the
		/// value unchanged, so each caller's unboxing cast must match the column's runtime type.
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
	/// Reads only the first row of table ds and skips DBNull columns; when there is no row, isNew
	/// is set so a following save inserts.
	/// </summary>
	private void assignClassVarsFromDataSet(DataSet ds){
		if(ds.Tables["ds"].Rows.Count>0){
			isNew=false;
			if (ds.Tables["ds"].Rows[0]["listOrder"] != System.DBNull.Value){
				listOrder=(int)assignVar(ds.Tables["ds"].Rows[0]["listOrder"],"int");
			}
			if (ds.Tables["ds"].Rows[0]["objectiveDesc"] != System.DBNull.Value){
				objectiveDesc=(string)assignVar(ds.Tables["ds"].Rows[0]["objectiveDesc"],"string");
			}
			if (ds.Tables["ds"].Rows[0]["objectiveID"] != System.DBNull.Value){
				objectiveID=(int)assignVar(ds.Tables["ds"].Rows[0]["objectiveID"],"int");
			}
			if (ds.Tables["ds"].Rows[0]["questionCnt"] != System.DBNull.Value){
				questionCnt=(int)assignVar(ds.Tables["ds"].Rows[0]["questionCnt"],"int");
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
