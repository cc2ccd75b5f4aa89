/*
 * Loads every Answers row that matches the assigned properties, optionally sorted, into a list of
 * AnswersEntity objects. Each setter flags its field, and loadData turns the flagged fields into
 * an and-joined where clause. It then validates any sort expression, runs one select and converts
 * each row through assignVar. The list is read back with getArrayList.
 */
using System;
using System.Data;
using System.Collections;
using System.Text.RegularExpressions;

namespace EVVOZO.Dal
{
	public class AnswersCollection 
	{
		/// <summary>
		/// Filled by loadData; each call appends to it without clearing it, and getArrayList hands
		/// out this same instance.
		/// </summary>
		private ArrayList collectionItems = new ArrayList();

		private bool isNew;

		private int _answerID;
		private bool answerIDChanged;
		public int answerID  {
			set { 
				_answerID=value; 
				this.answerIDChanged=true; 
			}
			get{ return _answerID;}
		}

		private string _answerText;
		private bool answerTextChanged;
		public string answerText  {
			set { 
				_answerText=value; 
				this.answerTextChanged=true; 
			}
			get{ return _answerText;}
		}

		private bool _isCorrect;
		private bool isCorrectChanged;
		public bool isCorrect  {
			set { 
				_isCorrect=value; 
				this.isCorrectChanged=true; 
			}
			get{ return _isCorrect;}
		}

		private int _questionID;
		private bool questionIDChanged;
		public int questionID  {
			set { 
				_questionID=value; 
				this.questionIDChanged=true; 
			}
			get{ return _questionID;}
		}


		/// <summary>
		/// Works like the single-row classes: 1 or true becomes true, the placeholder date becomes
		/// null, and other types pass through unchanged for the caller's cast.
		/// </summary>
		private object assignVar(Object fromValue, string expectedType) {
			object result=null;
			switch (expectedType){
				case "bool":{
					if (fromValue.ToString()=="1" || fromValue.ToString().ToLower()=="true") { 
						result=true;
					} else {
						result=false;
					}
					break;
				}
				case "DateTime?":{
					if (fromValue.ToString() == "0/0/0000 0:00:00 AM") {  
						result=null;
					} else {
						result=DateTime.Parse(fromValue.ToString());
					}
					break;
				}
				default:{
					result=fromValue;
					break;		
				}
			}
			return result;
		}

		public  void loadData()	{
			loadData("");
		}

		/// <summary>
		/// With no flagged field the where clause stays empty and the select returns the whole
		/// table.
		/// </summary>
		public void loadData(string orderByField)	{
			string whereClause="";
			if (this.answerIDChanged) {
				whereClause+=String.Format("answerID={0} and ",this.answerID);
			}
			if (this.answerTextChanged) {
				whereClause+=String.Format("answerText={0} and ",DB.fixQuotes(this.answerText));
			}
			if (this.isCorrectChanged) {
				if(!this.isCorrect) { // For elements that are 0, null is counted as 0
					whereClause+=String.Format("(isCorrect={0} or isCorrect is null) and ",Convert.ToInt32(this.isCorrect));
				} else { // For elements that are 1, null is properly treated as null
					whereClause+=String.Format("isCorrect={0} and ",Convert.ToInt32(this.isCorrect));
				}
			}
			if (this.questionIDChanged) {
				whereClause+=String.Format("questionID={0} and ",this.questionID);
			}
			// Removes the final "and " and adds the where keyword, so "questionID=7 and " becomes
			// "where questionID=7".
			if (whereClause.Length>4) {
				whereClause=" where " + whereClause.Substring(0, whereClause.Length-4);
			}
			string orderBySQL="";
			// The sort text goes straight into the SQL, so it must pass checkOrderBy first; a null
			// argument is not equal to the empty string, so it reaches checkOrderBy, which throws.
			if (orderByField!="") {
				checkOrderBy(orderByField);
				orderBySQL="order by " + orderByField;
			}
			
			string sql=String.Format("select {1},{2},{3},{4} from {0} {5} {6}", 
					"Answers",
					"AnswerID",
					"AnswerText",
					"IsCorrect",
					"QuestionID",
					whereClause,
					orderBySQL);
			DataSet ds = DB.getDataSet(sql);
			foreach (DataRow dr in ds.Tables["ds"].Rows) {
				EVVOZO.Bll.AnswersEntity item = new EVVOZO.Bll.AnswersEntity();
				if (dr["answerID"]!=System.DBNull.Value) { item.answerID=(System.Int32) assignVar(dr["answerID"], "System.Int32"); }
				if (dr["answerText"]!=System.DBNull.Value) { item.answerText=(string) assignVar(dr["answerText"], "string"); }
				if (dr["isCorrect"]!=System.DBNull.Value) { item.isCorrect=(bool) assignVar(dr["isCorrect"], "bool"); }
				if (dr["questionID"]!=System.DBNull.Value) { item.questionID=(System.Int32) assignVar(dr["questionID"], "System.Int32"); }
				collectionItems.Add(item);	 
			}
		}

		/// <summary>
		/// Accepts, ignoring case, a comma-separated list of column names, each optionally
		/// table-qualified, optionally in square brackets and optionally followed by asc or desc.
		/// For example, Answers.AnswerID desc, [QuestionID] passes, while text with parentheses,
		/// quotes or semicolons throws ArgumentException.
		/// </summary>
		private static void checkOrderBy(string orderByField) {
			const string term = @"(\[?\w+\]?\.)?\[?\w+\]?(\s+(asc|desc))?";
			if (orderByField == null || !Regex.IsMatch(orderByField, @"^\s*" + term + @"\s*(,\s*" + term + @"\s*)*$", RegexOptions.IgnoreCase)) {
				throw new ArgumentException("Invalid order by expression.", "orderByField");
			}
		}

		public System.Collections.ArrayList getArrayList() {
			return this.collectionItems;
		}
	}
}
