namespace EVVOZO.Dal
{

	using System;
	using EVVOZO.Bll;

/// <summary>
/// This class is the base class for PPM.Bll.QuestionsEntity.
/// This class is where all the standard methods, queries and
/// general logic should be.
/// 
/// How to use this base file:
/// 1- Do not make changes to this class. If this gets regenerated all changes you made will be lost
/// 2- Make a file in PPM.Dal called xxx.cs that inherits from this
///    class and add your own methods there
/// 
/// 
/// This is the behavior:
/// Metodos disponibles todo el tiempo:
/// BLL.loadData
/// BLL.save 
/// BLL.delete
/// 
/// cuestion: si no existe: save el INSERT
/// cuestion: si existe: save el UPDATE
/// 
/// Tabla de la applicacion: Questions
/// </summary>
    public class Questions {
	#region members
		private bool isNew;
		private System.String _explanation;
		private bool explanationChanged;
		private int _objectiveID;
		private bool objectiveIDChanged;
		private int _questionID;
		private bool questionIDChanged;
		private System.String _questionText;
		private bool questionTextChanged;
		private System.String _selectionType;
		private bool selectionTypeChanged;

	#endregion members
	#region properties
		public System.String explanation {
			get{ return _explanation;}
			set {
				_explanation=value;
				explanationChanged=true;
			}
		}
		public int objectiveID {
			get{ return _objectiveID;}
			set {
				_objectiveID=value;
				objectiveIDChanged=true;
			}
		}
		public int questionID {
			get{ return _questionID;}
			set {
				_questionID=value;
				questionIDChanged=true;
			}
		}
		public System.String questionText {
			get{ return _questionText;}
			set {
				_questionText=value;
				questionTextChanged=true;
			}
		}
		public System.String selectionType {
			get{ return _selectionType;}
			set {
				_selectionType=value;
				selectionTypeChanged=true;
			}
		}
	#endregion properties

/// <summary>
/// The constructor requires all the primary keys of the object.
/// </summary>
		public Questions(int questionID) {
			// Assigning through the property flags questionID, so loadData filters on it alone.
			this.questionID = questionID;
			loadData();
		} //end of special constructor

/// <summary>
/// Creates a new Business Entity
/// </summary>
		public Questions() {
			isNew = true;
		}

	#region load_methods

/// <summary>
/// Reads from Database and loads variables from one row in Questions 
/// This method loads its data with the following query:
/// select Questions.Explanation,Questions.ObjectiveID,Questions.QuestionID,Questions.QuestionText,Questions.SelectionType from Questions where  Questions.questionID={0} 
/// </summary>
		public void loadData(){
			// The filter joins every flagged column with "and". loadData then reads the first
			// matching row.
			string where = generateWhereClause();

			//Gets Data
			string SQL = string.Format("select Questions.Explanation,Questions.ObjectiveID,Questions.QuestionID,Questions.QuestionText,Questions.SelectionType from Questions where {0}", where);
			System.Data.DataSet ds = DB.getDataSet(SQL);

			assignClassVarsFromDataSet(ds);
			// The setters used while loading flag each non-null column. Clearing them stops a
			// later save from writing the loaded values back.
			cleanVars();
		}

	#endregion load_methods

	#region insert_update

/// <summary>
/// Deletes from Database
/// </summary>
		public void delete(){
			//Removes record from database
			string SQL = string.Format("delete from Questions where  questionID=" + questionID + " " );
			// Deletes by the current questionID. isNew and the changed flags are left as they are.
			DB.execute(SQL);
		}

/// <summary>
/// Saves to Database
/// </summary>
		public void save() {
			// Only flagged columns go into the insert; unset columns are left out of the
			// statement.
			if (isNew) {
				//update the underlying table
				string fields = "";
				string values = "";

				if (explanationChanged) {
					fields += "explanation,";
					values += string.Format("{0},", DB.fixQuotes(explanation));
				}
				if (objectiveIDChanged) {
					fields += "objectiveID,";
					values += string.Format("{0},", System.Convert.ToInt32(objectiveID));
				}
				//Doesn't save a identity/primary key
				if (questionTextChanged) {
					fields += "questionText,";
					values += string.Format("{0},", DB.fixQuotes(questionText));
				}
				if (selectionTypeChanged) {
					fields += "selectionType,";
					values += string.Format("{0},", DB.fixQuotes(selectionType));
				}
				// Strips the trailing comma, e.g. "explanation,objectiveID," becomes
				// "explanation,objectiveID".
				fields = fields.Trim(',');
				values = values.Trim(',');
				string SQL = string.Format("insert into Questions ({0}) values ({1}) ", fields, values);
				//This table has a Identity column
				questionID = DB.executeWithIdentity(SQL);

				cleanVars();
				// After the insert the object holds its identity value, and the next save issues
				// an update.
				isNew = false;
			} else {
				//update the underlying table
				string fields = "";
				if (explanationChanged) {
					fields += string.Format("explanation={0},", DB.fixQuotes(explanation));
				}
				if (objectiveIDChanged) {
					fields += string.Format("objectiveID={0},", objectiveID);
				}
				if (questionIDChanged) {
					fields += string.Format("questionID={0},", questionID);
				}
				if (questionTextChanged) {
					fields += string.Format("questionText={0},", DB.fixQuotes(questionText));
				}
				if (selectionTypeChanged) {
					fields += string.Format("selectionType={0},", DB.fixQuotes(selectionType));
				}
				fields = fields.Trim(',');
				string SQL = string.Format("update Questions set {0} ", fields);
				string where = string.Format("questionID={0} ", questionID);
				// The statement is skipped when nothing was flagged, but the flags are still
				// cleared below.
				if (fields.Length > 0) DB.execute(string.Format("{0} where {1}", SQL, where));

				cleanVars();
			}
		}

/// <summary>
/// Indicates that nothing has been changed on this object
/// </summary>
		private void cleanVars(){
			explanationChanged=false;
			objectiveIDChanged=false;
			questionIDChanged=false;
			questionTextChanged=false;
			selectionTypeChanged=false;
		}

	#endregion insert_update

/// <summary>
/// Generates where clause
/// </summary>
/// <returns></returns>
		private string generateWhereClause(){
			// The trailing "and " is cut by removing four characters, e.g.
			// "Questions.questionID=12 and " becomes "Questions.questionID=12 ". With no flags an
			// empty string is returned.
			string where = "";
			if (explanationChanged) {
				//Char is not numeric
				where += string.Format("Questions.explanation={0} and ", DB.fixQuotes(explanation));
			}
			if (objectiveIDChanged) {
				//it is numeric
				where += string.Format("Questions.objectiveID={0} and ", objectiveID);
			}
			if (questionIDChanged) {
				//it is numeric
				where += string.Format("Questions.questionID={0} and ", questionID);
			}
			if (questionTextChanged) {
				//Char is not numeric
				where += string.Format("Questions.questionText={0} and ", DB.fixQuotes(questionText));
			}
			if (selectionTypeChanged) {
				//Char is not numeric
				where += string.Format("Questions.selectionType={0} and ", DB.fixQuotes(selectionType));
			}
			//Limpiando el Where
			if (where.Length > 4){
				where = where.Substring(0,where.Length - 4);
			} 
			return where;
		} //end of generateWhereClause()

/// <summary>
/// Assigns a value using the expected type
/// </summary>
/// <param name="fromValue">Value to assign from</param>
/// <param name="expectedType">Returned type expected</param>
/// <returns></returns>
		private System.Object assignVar(System.Object fromValue, string expectedType){
			System.Object toValue = null;
			switch(expectedType){
				case "bool":
					if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true"){
						toValue = true;
					}else{
						toValue = false;
					}
					break;
				case "DateTime?":
					if (fromValue.ToString() == "0/0/0000 0:00:00 AM") {
						toValue = null;
					}else{
						toValue = System.DateTime.Parse(fromValue.ToString());
					}
					break;
				default:
					toValue = fromValue;
					break;
			}
			return toValue;
		}

/// <summary>
/// Assigns local variables from a select clause sql execution
/// </summary>
/// <param name="ds">DataSet with data</param>
		private void assignClassVarsFromDataSet(System.Data.DataSet ds){
			// With no matching row the object is marked new, so a later save inserts. Rows after
			// the first are ignored.
			if (ds.Tables["ds"].Rows.Count > 0){
				isNew=false;
				// DBNull columns are skipped, which leaves the field at its previous value and
				// unflagged.
				if (ds.Tables["ds"].Rows[0]["explanation"] != System.DBNull.Value){
					explanation = (System.String)assignVar(ds.Tables["ds"].Rows[0]["explanation"], "string");
				}

				if (ds.Tables["ds"].Rows[0]["objectiveID"] != System.DBNull.Value){
					objectiveID = (int)assignVar(ds.Tables["ds"].Rows[0]["objectiveID"], "int");
				}

				if (ds.Tables["ds"].Rows[0]["questionID"] != System.DBNull.Value){
					questionID = (int)assignVar(ds.Tables["ds"].Rows[0]["questionID"], "int");
				}

				if (ds.Tables["ds"].Rows[0]["questionText"] != System.DBNull.Value){
					questionText = (System.String)assignVar(ds.Tables["ds"].Rows[0]["questionText"], "string");
				}

				if (ds.Tables["ds"].Rows[0]["selectionType"] != System.DBNull.Value){
					selectionType = (System.String)assignVar(ds.Tables["ds"].Rows[0]["selectionType"], "string");
				}
			}else{
				isNew = true;
			}
		} //end of assignClassVarsFromDataSet()
	} //end of class
} //end of namespace
