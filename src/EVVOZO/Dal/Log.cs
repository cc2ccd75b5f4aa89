/*
 * Maps one row of the Log table to an object and reads, inserts, updates or deletes it using SQL
 * text built by string formatting. Each property setter raises a matching changed flag, and those
 * flags drive the rest. generateWhereClause turns them into the lookup filter for loadData, save
 * lists only flagged columns in its insert or update, and cleanVars clears them after each load or
 * save. isNew chooses between insert and update: it starts true for the parameterless constructor
 * and is then set by whether loadData found a row.
 */
using System;
using EVVOZO.Bll;
using System.Data;

namespace EVVOZO.Dal{
	public class Log{
		/// <summary>
		/// True until a row is loaded or inserted; save reads it to choose the insert path over the
		/// update path.
		/// </summary>
		private bool isNew;
		
		private string _action;
		/// <summary>
		/// Each Changed flag pairs with the field above it and is raised only by the property
		/// setter. Assigning a backing field directly would leave that column out of filters and
		/// saves.
		/// </summary>
		private bool actionChanged = false;
		private string _assnType;
		private bool assnTypeChanged = false;
		private int _documentID1;
		private bool documentID1Changed = false;
		private int _documentID2;
		private bool documentID2Changed = false;
		private int _doneByUserID;
		private bool doneByUserIDChanged = false;
		private int _groupID1;
		private bool groupID1Changed = false;
		private int _groupID2;
		private bool groupID2Changed = false;
		private int _logID;
		private bool logIDChanged = false;
		private DateTime? _occuredDateTime;
		private bool occuredDateTimeChanged = false;
		private string _relationship;
		private bool relationshipChanged = false;
		private string _textValue;
		private bool textValueChanged = false;
		private int _userID1;
		private bool userID1Changed = false;
		private int _userID2;
		private bool userID2Changed = false;
		
		public string action{
			get{return _action;}
			set {this._action = value;
				actionChanged = true;
			}
		}
		public string assnType{
			get{return _assnType;}
			set {this._assnType = value;
				assnTypeChanged = true;
			}
		}
		public int documentID1{
			get{return _documentID1;}
			set {this._documentID1 = value;
				documentID1Changed = true;
			}
		}
		public int documentID2{
			get{return _documentID2;}
			set {this._documentID2 = value;
				documentID2Changed = true;
			}
		}
		public int doneByUserID{
			get{return _doneByUserID;}
			set {this._doneByUserID = value;
				doneByUserIDChanged = true;
			}
		}
		public int groupID1{
			get{return _groupID1;}
			set {this._groupID1 = value;
				groupID1Changed = true;
			}
		}
		public int groupID2{
			get{return _groupID2;}
			set {this._groupID2 = value;
				groupID2Changed = true;
			}
		}
		public int logID{
			get{return _logID;}
			set {this._logID = value;
				logIDChanged = true;
			}
		}
		public DateTime? occuredDateTime{
			get{return _occuredDateTime;}
			set {this._occuredDateTime = value;
				occuredDateTimeChanged = true;
			}
		}
		public string relationship{
			get{return _relationship;}
			set {this._relationship = value;
				relationshipChanged = true;
			}
		}
		public string textValue{
			get{return _textValue;}
			set {this._textValue = value;
				textValueChanged = true;
			}
		}
		public int userID1{
			get{return _userID1;}
			set {this._userID1 = value;
				userID1Changed = true;
			}
		}
		public int userID2{
			get{return _userID2;}
			set {this._userID2 = value;
				userID2Changed = true;
			}
		}

		/// <summary>
		/// Setting logID raises its flag, so loadData filters on that id alone. For example, 42
		/// gives the filter Log.logID=42.
		/// </summary>
		public Log(int logID){
			this.logID=logID;
			loadData();
		}

		/// <summary>
		/// No flags are set, so only the properties the caller assigns afterwards reach the insert.
		/// </summary>
		public Log(){
			isNew = true;
		}
		
		/// <summary>
		/// Filters on every currently flagged column and copies the first matching row into the
		/// properties. It then clears the flags that copying raised, so a following save does not
		/// rewrite unchanged columns.
		/// </summary>
		public void loadData(){
			string whereClause = generateWhereClause();
			string SQL = String.Format("select Log.Action,Log.AssnType,Log.DocumentID1,Log.DocumentID2,Log.DoneByUserID,Log.GroupID1,Log.GroupID2,Log.LogID,Log.OccuredDateTime,Log.Relationship,Log.TextValue,Log.UserID1,Log.UserID2 from Log where {0}",whereClause);
			DataSet ds = DB.getDataSet(SQL);
			assignClassVarsFromDataSet(ds);
			cleanVars();
		}
		
		/// <summary>
		/// Deletes by the current logID only; the other fields and the flags play no part.
		/// </summary>
		public void delete(){
			string SQL = String.Format("delete from Log where " +  
			" logID="+logID+" " + 
			"",new object[] {});
			DB.execute(SQL);
		}
		
		/// <summary>
		/// Inserts when isNew and otherwise updates only the flagged columns. Flags are cleared
		/// afterwards either way, so a second save with no new assignments returns early on the
		/// update path.
		/// </summary>
		public void save(){
			if(isNew){
				string cols = "";
				string vals = "";
				if(actionChanged==true)
				{
					cols += "action,";
					// Text values pass through DB.fixQuotes and are spliced into the SQL as it
					// returns them; integer values are formatted directly.
					vals += String.Format("{0},",DB.fixQuotes(action));
				}
				if(assnTypeChanged==true)
				{
					cols += "assnType,";
					vals += String.Format("{0},",DB.fixQuotes(assnType));
				}
				if(documentID1Changed==true)
				{
					cols += "documentID1,";
					vals += String.Format("{0},",Convert.ToInt32(documentID1));
				}
				if(documentID2Changed==true)
				{
					cols += "documentID2,";
					vals += String.Format("{0},",Convert.ToInt32(documentID2));
				}
				if(doneByUserIDChanged==true)
				{
					cols += "doneByUserID,";
					vals += String.Format("{0},",Convert.ToInt32(doneByUserID));
				}
				if(groupID1Changed==true)
				{
					cols += "groupID1,";
					vals += String.Format("{0},",Convert.ToInt32(groupID1));
				}
				if(groupID2Changed==true)
				{
					cols += "groupID2,";
					vals += String.Format("{0},",Convert.ToInt32(groupID2));
				}
				if(occuredDateTimeChanged==true)
				{
					cols += "occuredDateTime,";
					// DB.getDateFormat receives the nullable value as is and supplies the literal
					// for the date column.
					vals += String.Format("{0},",DB.getDateFormat(occuredDateTime));
				}
				if(relationshipChanged==true)
				{
					cols += "relationship,";
					vals += String.Format("{0},",DB.fixQuotes(relationship));
				}
				if(textValueChanged==true)
				{
					cols += "textValue,";
					vals += String.Format("{0},",DB.fixQuotes(textValue));
				}
				if(userID1Changed==true)
				{
					cols += "userID1,";
					vals += String.Format("{0},",Convert.ToInt32(userID1));
				}
				if(userID2Changed==true)
				{
					cols += "userID2,";
					vals += String.Format("{0},",Convert.ToInt32(userID2));
				}
				// Removes the comma left after the last column and value. For example,
				// "action,relationship," becomes "action,relationship".
				cols = cols.Trim(new char[]{','});
				vals = vals.Trim(new char[]{','});
				string SQL = String.Format("insert into Log ({0}) values ({1}) ",cols,vals);
				// logID is never listed in the insert; the int returned by DB.executeWithIdentity
				// becomes logID. That assignment raises logIDChanged, which is why cleanVars must
				// come after it.
				logID = DB.executeWithIdentity(SQL);
				cleanVars();
				isNew = false;
				return;
			}
			
			// Update path: unlike the insert, it also writes logID when its flag is set.
			string setClause = "";
			
			if(actionChanged==true)
			{
				setClause += String.Format("action={0},",DB.fixQuotes(action));
			}
			if(assnTypeChanged==true)
			{
				setClause += String.Format("assnType={0},",DB.fixQuotes(assnType));
			}
			if(documentID1Changed==true)
			{
				setClause += String.Format("documentID1={0},",documentID1);
			}
			if(documentID2Changed==true)
			{
				setClause += String.Format("documentID2={0},",documentID2);
			}
			if(doneByUserIDChanged==true)
			{
				setClause += String.Format("doneByUserID={0},",doneByUserID);
			}
			if(groupID1Changed==true)
			{
				setClause += String.Format("groupID1={0},",groupID1);
			}
			if(groupID2Changed==true)
			{
				setClause += String.Format("groupID2={0},",groupID2);
			}
			if(logIDChanged==true)
			{
				setClause += String.Format("logID={0},",logID);
			}
			if(occuredDateTimeChanged==true)
			{
				setClause += String.Format("occuredDateTime={0},",DB.getDateFormat(occuredDateTime));
			}
			if(relationshipChanged==true)
			{
				setClause += String.Format("relationship={0},",DB.fixQuotes(relationship));
			}
			if(textValueChanged==true)
			{
				setClause += String.Format("textValue={0},",DB.fixQuotes(textValue));
			}
			if(userID1Changed==true)
			{
				setClause += String.Format("userID1={0},",userID1);
			}
			if(userID2Changed==true)
			{
				setClause += String.Format("userID2={0},",userID2);
			}
			setClause = setClause.Trim(new char[]{','});
			// With nothing flagged there is no statement to run, so the method returns without
			// touching the database.
			if(setClause.Length==0)
				return;
		
			string sql = String.Format("update Log set {0} ",setClause);
			// The row is located by the current logID value.
			string whereClause = String.Format("logID={0} ",logID);
		
	        DB.execute(String.Format("{0} where {1}",sql,whereClause));

			cleanVars();
		}
		
		/// <summary>
		/// Clears every changed flag without touching any value, so after a load or save the flags
		/// mean "changed since the last database read or write".
		/// </summary>
		private void cleanVars(){
			actionChanged = false;
			
			assnTypeChanged = false;
			
			documentID1Changed = false;
			
			documentID2Changed = false;
			
			doneByUserIDChanged = false;
			
			groupID1Changed = false;
			
			groupID2Changed = false;
			
			logIDChanged = false;
			
			occuredDateTimeChanged = false;
			
			relationshipChanged = false;
			
			textValueChanged = false;
			
			userID1Changed = false;
			
			userID2Changed = false;
			
		}
		
		/// <summary>
		/// Builds an AND of column=value tests from the flagged columns. For logID 42 alone the
		/// text "Log.logID=42 and " is built, and the final step cuts it to "Log.logID=42 ".
		/// </summary>
		private string generateWhereClause(){
			string whereClause = "";
			
			if(actionChanged==true)
			{
				whereClause += String.Format("Log.action={0} and ",DB.fixQuotes(action));	
			}
			if(assnTypeChanged==true)
			{
				whereClause += String.Format("Log.assnType={0} and ",DB.fixQuotes(assnType));	
			}
			if(documentID1Changed==true)
			{
				whereClause += String.Format("Log.documentID1={0} and ",documentID1);	
			}
			if(documentID2Changed==true)
			{
				whereClause += String.Format("Log.documentID2={0} and ",documentID2);	
			}
			if(doneByUserIDChanged==true)
			{
				whereClause += String.Format("Log.doneByUserID={0} and ",doneByUserID);	
			}
			if(groupID1Changed==true)
			{
				whereClause += String.Format("Log.groupID1={0} and ",groupID1);	
			}
			if(groupID2Changed==true)
			{
				whereClause += String.Format("Log.groupID2={0} and ",groupID2);	
			}
			if(logIDChanged==true)
			{
				whereClause += String.Format("Log.logID={0} and ",logID);	
			}
			if(occuredDateTimeChanged==true)
			{
				whereClause += String.Format("Log.occuredDateTime={0} and ",DB.getDateFormat(occuredDateTime));	
			}
			if(relationshipChanged==true)
			{
				whereClause += String.Format("Log.relationship={0} and ",DB.fixQuotes(relationship));	
			}
			if(textValueChanged==true)
			{
				whereClause += String.Format("Log.textValue={0} and ",DB.fixQuotes(textValue));	
			}
			if(userID1Changed==true)
			{
				whereClause += String.Format("Log.userID1={0} and ",userID1);	
			}
			if(userID2Changed==true)
			{
				whereClause += String.Format("Log.userID2={0} and ",userID2);	
			}
			
			// Drops the last four characters, which are the trailing "and " after the final test,
			// leaving a space behind the last value.
			if(whereClause.Length>4) // strip the " and" off the end
				whereClause = whereClause.Substring(0,whereClause.Length-4);
			return whereClause;
		}
		
		/// <summary>
		/// Converts a raw DataRow value by type name. "bool" accepts 1 or true in any case.
		/// "DateTime?" maps the fixed sentinel text to null and parses anything else. Every other
		/// name, including string and int here, returns the value unchanged for the caller to cast.
		/// </summary>
		private object assignVar(object fromValue, string expectedType){
			object toValue = null;
			switch(expectedType){
				case "bool":
					if(fromValue.ToString()=="1" || fromValue.ToString().ToLower()=="true")
					{
						toValue = true;
					}
					else
					{
						toValue = false;
					}
					break;
				case "DateTime?":
					if(fromValue.ToString()=="0/0/0000 0:00:00 AM")
						toValue = null;
					else 
						toValue = (DateTime)DateTime.Parse(fromValue.ToString());
					break;
				default:
					toValue = fromValue;
					break;
			}
			return toValue;
		}
		
		/// <summary>
		/// Reads only the first row of the table named "ds"; columns holding DBNull are skipped and
		/// keep their current values. The assignments go through the setters and so raise flags,
		/// which loadData clears afterwards.
		/// </summary>
		private void assignClassVarsFromDataSet(DataSet ds){
			if(ds.Tables["ds"].Rows.Count>0){
				isNew = false;
				if(ds.Tables["ds"].Rows[0]["action"]!=System.DBNull.Value)
				{
					action=(string)assignVar(ds.Tables["ds"].Rows[0]["action"],"string");
				}
				if(ds.Tables["ds"].Rows[0]["assnType"]!=System.DBNull.Value)
				{
					assnType=(string)assignVar(ds.Tables["ds"].Rows[0]["assnType"],"string");
				}
				if(ds.Tables["ds"].Rows[0]["documentID1"]!=System.DBNull.Value)
				{
					documentID1=(int)assignVar(ds.Tables["ds"].Rows[0]["documentID1"],"int");
				}
				if(ds.Tables["ds"].Rows[0]["documentID2"]!=System.DBNull.Value)
				{
					documentID2=(int)assignVar(ds.Tables["ds"].Rows[0]["documentID2"],"int");
				}
				if(ds.Tables["ds"].Rows[0]["doneByUserID"]!=System.DBNull.Value)
				{
					doneByUserID=(int)assignVar(ds.Tables["ds"].Rows[0]["doneByUserID"],"int");
				}
				if(ds.Tables["ds"].Rows[0]["groupID1"]!=System.DBNull.Value)
				{
					groupID1=(int)assignVar(ds.Tables["ds"].Rows[0]["groupID1"],"int");
				}
				if(ds.Tables["ds"].Rows[0]["groupID2"]!=System.DBNull.Value)
				{
					groupID2=(int)assignVar(ds.Tables["ds"].Rows[0]["groupID2"],"int");
				}
				if(ds.Tables["ds"].Rows[0]["logID"]!=System.DBNull.Value)
				{
					logID=(int)assignVar(ds.Tables["ds"].Rows[0]["logID"],"int");
				}
				if(ds.Tables["ds"].Rows[0]["occuredDateTime"]!=System.DBNull.Value)
				{
					occuredDateTime=(DateTime?)assignVar(ds.Tables["ds"].Rows[0]["occuredDateTime"],"DateTime?");
				}
				if(ds.Tables["ds"].Rows[0]["relationship"]!=System.DBNull.Value)
				{
					relationship=(string)assignVar(ds.Tables["ds"].Rows[0]["relationship"],"string");
				}
				if(ds.Tables["ds"].Rows[0]["textValue"]!=System.DBNull.Value)
				{
					textValue=(string)assignVar(ds.Tables["ds"].Rows[0]["textValue"],"string");
				}
				if(ds.Tables["ds"].Rows[0]["userID1"]!=System.DBNull.Value)
				{
					userID1=(int)assignVar(ds.Tables["ds"].Rows[0]["userID1"],"int");
				}
				if(ds.Tables["ds"].Rows[0]["userID2"]!=System.DBNull.Value)
				{
					userID2=(int)assignVar(ds.Tables["ds"].Rows[0]["userID2"],"int");
				}
			}
			else{
				// No matching row marks the object new, so the next save takes the insert path.
				isNew = true;
			}
		}

	}
}
