/*
 * Loads every joined Questions–Objectives row that matches the assigned filter properties into a
 * list of Questions_Objectives_ObjectiveID objects. Each property writes into a private Questions
 * or Objectives object and raises a flag, and loadData turns the raised flags into a where clause
 * over the inner join on ObjectiveID. loadData also accepts an ordering argument. Each result row
 * becomes a new item appended to collectionItems, and getArrayList hands that list back.
 */
using System;
using System.Collections;
using System.Data;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.SessionState;

namespace EVVOZO.Dal {
	/// <summary>
	/// Questions_Objectives_ObjectiveID_Collections Class.
	/// </summary>
	public class Questions_Objectives_ObjectiveID_Collections{
		/// <summary>
		/// Only the setters below raise these flags, and nothing resets them, so a filter stays in
		/// force for every later loadData call on this instance.
		/// </summary>
		private bool Questions_explanationChanged = false;
		private bool Questions_objectiveIDChanged = false;
		private bool Questions_questionIDChanged = false;
		private bool Questions_questionTextChanged = false;
		private bool Questions_selectionTypeChanged = false;
		private bool Objectives_listOrderChanged = false;
		private bool Objectives_objectiveDescChanged = false;
		private bool Objectives_objectiveIDChanged = false;
		private bool Objectives_questionCntChanged = false;
		private bool Objectives_quizIDChanged = false;

		/// <summary>
		/// These objects hold only filter values. Loaded rows go into new items, never into these
		/// two objects.
		/// </summary>
		private Questions _Questions;
		private Objectives _Objectives;

		public string Questions_explanation {
			get { return _Questions.explanation; }
			set {
				_Questions.explanation = value;
				Questions_explanationChanged = true;
			}
		}
		public int Questions_objectiveID {
			get { return _Questions.objectiveID; }
			set {
				_Questions.objectiveID = value;
				Questions_objectiveIDChanged = true;
			}
		}
		public int Questions_questionID {
			get { return _Questions.questionID; }
			set {
				_Questions.questionID = value;
				Questions_questionIDChanged = true;
			}
		}
		public string Questions_questionText {
			get { return _Questions.questionText; }
			set {
				_Questions.questionText = value;
				Questions_questionTextChanged = true;
			}
		}
		public string Questions_selectionType {
			get { return _Questions.selectionType; }
			set {
				_Questions.selectionType = value;
				Questions_selectionTypeChanged = true;
			}
		}
		public int Objectives_listOrder {
			get { return _Objectives.listOrder; }
			set {
				_Objectives.listOrder = value;
				Objectives_listOrderChanged = true;
			}
		}
		public string Objectives_objectiveDesc {
			get { return _Objectives.objectiveDesc; }
			set {
				_Objectives.objectiveDesc = value;
				Objectives_objectiveDescChanged = true;
			}
		}
		public int Objectives_objectiveID {
			get { return _Objectives.objectiveID; }
			set {
				_Objectives.objectiveID = value;
				Objectives_objectiveIDChanged = true;
			}
		}
		public int Objectives_questionCnt {
			get { return _Objectives.questionCnt; }
			set {
				_Objectives.questionCnt = value;
				Objectives_questionCntChanged = true;
			}
		}
		public int Objectives_quizID {
			get { return _Objectives.quizID; }
			set {
				_Objectives.quizID = value;
				Objectives_quizIDChanged = true;
			}
		}

		/// <summary>
		/// Items accumulate here across calls and the list is never cleared. A second loadData
		/// therefore appends its rows after the first call's rows, including rows already loaded.
		/// </summary>
		private ArrayList collectionItems = new ArrayList();

		/// <summary>
		/// Constructor. 
		/// </summary>
		public Questions_Objectives_ObjectiveID_Collections() {
			_Questions = new Questions();
			_Objectives = new Objectives();
		}//constructor

		public void loadData() {
			loadData("");
		}

		/// <summary>
		/// Only the "bool" and "DateTime?" tags convert; any other tag returns the value unchanged.
		/// loadData passes only "int" and "string", so each cast after the call must match the
		/// column's runtime type exactly.
		/// </summary>
		private object assignVar(object fromValue, string expectedType) {
			object to = null;
			switch (expectedType) {
				case "bool":
					// "1" or any casing of "true" gives true; all other text gives false.
					if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true") {
						to = true;
					}else {
						to = false;
					}
					break;
				case "DateTime?":
					// The exact text "0/0/0000 0:00:00 AM" gives null. Any other value is parsed
					// from its text with DateTime.Parse under the current culture, which throws
					// FormatException on text it cannot read.
					if (fromValue.ToString() == "0/0/0000 0:00:00 AM") {
						to = null;
					}else {
						to = DateTime.Parse(fromValue.ToString());
					}
					break;
				default:
					to = fromValue;
					break;
			}
			return to;
		}
		/// <summary>
		/// Loads data into objects based upon the provided where clause parameters in the setter methods.
		/// </summary>
		/// <param name="orderByField">Pass in valid order by SQL syntax</param>
		public void loadData(string orderByField) {
			// Stays empty when no property was assigned, which gives an unfiltered query over the
			// whole join.
			string whereClause = "";

			// Text columns go through DB.fixQuotes, while int columns are formatted as bare
			// numbers. Conditions are added in the order of these checks.
			if (Questions_explanationChanged) { 
				whereClause += string.Format("Questions.explanation={0} and ", DB.fixQuotes(_Questions.explanation)); 
			}
			if (Questions_objectiveIDChanged) { 
				whereClause += string.Format("Questions.objectiveID={0} and ", _Questions.objectiveID); 
			}
			if (Questions_questionIDChanged) { 
				whereClause += string.Format("Questions.questionID={0} and ", _Questions.questionID); 
			}
			if (Questions_questionTextChanged) { 
				whereClause += string.Format("Questions.questionText={0} and ", DB.fixQuotes(_Questions.questionText)); 
			}
			if (Questions_selectionTypeChanged) { 
				whereClause += string.Format("Questions.selectionType={0} and ", DB.fixQuotes(_Questions.selectionType)); 
			}
			if (Objectives_listOrderChanged) { 
				whereClause += string.Format("Objectives.listOrder={0} and ", _Objectives.listOrder); 
			}
			if (Objectives_objectiveDescChanged) { 
				whereClause += string.Format("Objectives.objectiveDesc={0} and ", DB.fixQuotes(_Objectives.objectiveDesc)); 
			}
			if (Objectives_objectiveIDChanged) { 
				whereClause += string.Format("Objectives.objectiveID={0} and ", _Objectives.objectiveID); 
			}
			if (Objectives_questionCntChanged) { 
				whereClause += string.Format("Objectives.questionCnt={0} and ", _Objectives.questionCnt); 
			}
			if (Objectives_quizIDChanged) { 
				whereClause += string.Format("Objectives.quizID={0} and ", _Objectives.quizID); 
			}
			// Removes the final "and ". Example: with Objectives_quizID set to 3 and
			// Objectives_listOrder set to 1, listOrder is checked first, so the clause becomes "
			// where Objectives.listOrder=1 and Objectives.quizID=3 ".
			if (whereClause.Length > 4) { 
				whereClause = " where " + whereClause.Substring(0, whereClause.Length - 4); 
			}


			string orderClause = "";
			// Ordering is added only when the argument is non-empty and consists solely of word
			// characters, dots, whitespace and commas. "Objectives.listOrder, Questions.questionID
			// desc" passes. Text containing a semicolon, quote or parenthesis is dropped without
			// error, and the query then has no order by clause.
			if(!string.IsNullOrEmpty(orderByField) && Regex.IsMatch(orderByField, @"^[\w\.\s,]+$")) {
				orderClause = "order by " + orderByField;
			}

			// The Table_column aliases are the names the row loop reads back. The where clause
			// comes before the order clause, as SQL requires.
			string sql = string.Format("select " + 
				"Questions.explanation as Questions_explanation," + 
				"Questions.objectiveID as Questions_objectiveID," + 
				"Questions.questionID as Questions_questionID," + 
				"Questions.questionText as Questions_questionText," + 
				"Questions.selectionType as Questions_selectionType," + 
				"Objectives.listOrder as Objectives_listOrder," + 
				"Objectives.objectiveDesc as Objectives_objectiveDesc," + 
				"Objectives.objectiveID as Objectives_objectiveID," + 
				"Objectives.questionCnt as Objectives_questionCnt," + 
				"Objectives.quizID as Objectives_quizID from Questions inner join Objectives " + 
				"on Questions.ObjectiveID = Objectives.ObjectiveID {0} {1}", 
				whereClause, orderClause);

			DataSet ds = DB.getDataSet(sql);
			// Creates one new item per row of the table named "ds". An empty result adds nothing.
			foreach(DataRow dr in ds.Tables["ds"].Rows) {
				Questions_Objectives_ObjectiveID dalQuestions_Objectives_ObjectiveID = new Questions_Objectives_ObjectiveID();

				// Values are copied through the item's public setters, so every non-DBNull column
				// raises that item's flag. A later loadData on that item would filter on all of
				// those columns. DBNull columns are skipped and keep the item's constructor-time
				// values.
				if (dr["Questions_explanation"] != System.DBNull.Value) {
					dalQuestions_Objectives_ObjectiveID.Questions_explanation = (string)assignVar(dr["Questions_explanation"], "string");
				}
				if (dr["Questions_objectiveID"] != System.DBNull.Value) {
					dalQuestions_Objectives_ObjectiveID.Questions_objectiveID = (int)assignVar(dr["Questions_objectiveID"], "int");
				}
				if (dr["Questions_questionID"] != System.DBNull.Value) {
					dalQuestions_Objectives_ObjectiveID.Questions_questionID = (int)assignVar(dr["Questions_questionID"], "int");
				}
				if (dr["Questions_questionText"] != System.DBNull.Value) {
					dalQuestions_Objectives_ObjectiveID.Questions_questionText = (string)assignVar(dr["Questions_questionText"], "string");
				}
				if (dr["Questions_selectionType"] != System.DBNull.Value) {
					dalQuestions_Objectives_ObjectiveID.Questions_selectionType = (string)assignVar(dr["Questions_selectionType"], "string");
				}
				if (dr["Objectives_listOrder"] != System.DBNull.Value) {
					dalQuestions_Objectives_ObjectiveID.Objectives_listOrder = (int)assignVar(dr["Objectives_listOrder"], "int");
				}
				if (dr["Objectives_objectiveDesc"] != System.DBNull.Value) {
					dalQuestions_Objectives_ObjectiveID.Objectives_objectiveDesc = (string)assignVar(dr["Objectives_objectiveDesc"], "string");
				}
				if (dr["Objectives_objectiveID"] != System.DBNull.Value) {
					dalQuestions_Objectives_ObjectiveID.Objectives_objectiveID = (int)assignVar(dr["Objectives_objectiveID"], "int");
				}
				if (dr["Objectives_questionCnt"] != System.DBNull.Value) {
					dalQuestions_Objectives_ObjectiveID.Objectives_questionCnt = (int)assignVar(dr["Objectives_questionCnt"], "int");
				}
				if (dr["Objectives_quizID"] != System.DBNull.Value) {
					dalQuestions_Objectives_ObjectiveID.Objectives_quizID = (int)assignVar(dr["Objectives_quizID"], "int");
				}
				collectionItems.Add(dalQuestions_Objectives_ObjectiveID);
			}
		}//loadData

		/// <summary>
		/// Returns the list instance itself, so callers see items added by later loads and can
		/// change the list this object keeps.
		/// </summary>
		public ArrayList getArrayList() {
			return collectionItems;
		}
	}//end Questions_Objectives_ObjectiveID_Collections Class

}//end namespace
