/*
 * Maps one row of the Answers table to an object whose property setters record which fields were
 * assigned. Those change flags drive everything: loadData filters on the flagged fields and copies
 * the first matching row back, and save inserts only flagged fields when the object is new or
 * otherwise updates only flagged fields by answerID. Both clear the flags afterwards. Values are
 * written into the SQL text directly, with strings passed through DB.fixQuotes.
 */
using System;
using System.Data;

namespace EVVOZO.Dal
{
	public class Answers 
	{
// private member variables

		private bool isNew;

		private int _answerID;
		private bool answerIDChanged;
		/// <summary>
		/// Like every property here, the setter flags the field as changed even when the value is
		/// the same; the flag, not the value, decides whether the field becomes a filter or is
		/// written by save.
		/// </summary>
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

// constructors

		public Answers(int answerID) {
			// Assigning through the property flags answerID, so loadData filters on it alone and
			// fetches that single row.
			this.answerID = answerID;
			loadData();
		}

		public Answers() {
			isNew=true;
		}

// public member functions

		public void loadData() {
		
			string whereClause = generateWhereClause();

			string sql=String.Format("select Answers.AnswerID,Answers.AnswerText,Answers.IsCorrect,Answers.QuestionID from Answers where {0}",whereClause);
			DataSet ds = DB.getDataSet(sql);
			
			// The setters used while copying the row mark fields as changed, so cleanVars must run
			// after the copy or the next save would rewrite every loaded column.
			assignClassVarsFromDataSet(ds);
			
			cleanVars();

		}

		public void delete() {
			// Produces delete from Answers where answerID=N; the extra placeholders are filled
			// with empty strings, and isNew is not checked.
			string sql = String.Format(
				"delete from Answers where {0} {1} {2} {3} ",
				" answerID=" + this.answerID + " ",
				"",
				"",
				"");
			DB.execute(sql);
		}

		public void save () {
			if (this.isNew) {
				//do insert
				string fields="";
				string values="";

				// Only assigned fields go into the insert, so unassigned columns take the
				// database's defaults; answerID is not inserted because it comes back from
				// executeWithIdentity.
				if (this.answerTextChanged) {
					fields+="answerText,";
					values+=string.Format("{0},",DB.fixQuotes(this.answerText));
				}
				if (this.isCorrectChanged) {
					fields+="isCorrect,";
					values+=string.Format("{0},",Convert.ToInt32(this.isCorrect));
				}
				if (this.questionIDChanged) {
					fields+="questionID,";
					values+=string.Format("{0},",Convert.ToInt32(this.questionID));
				}

				// Strips the comma left after the last item; with answerText and questionID 7 set,
				// this gives fields answerText,questionID and values of the quoted text followed
				// by 7.
				fields=fields.Trim(new char[]{','});
				values=values.Trim(new char[]{','});

				string sql = String.Format("insert into Answers "+
							"({0}) values ({1}) ",fields,values);

				// The new identity is assigned through the setter, which flags answerID; the
				// cleanVars call that follows clears it.
				this.answerID=DB.executeWithIdentity(sql);

				this.cleanVars();
				this.isNew=false;
			} else {
				//do update
				string fieldValuePairs="";
				// Because cleanVars runs after load and save, answerID is written here only when
				// it was set again afterwards, and the where clause below then uses that new value
				// as well.
				if (this.answerIDChanged) {
					fieldValuePairs+=String.Format("answerID={0},",(int) answerID);
				}
				if (this.answerTextChanged) {
					fieldValuePairs+=String.Format("answerText={0},",DB.fixQuotes(answerText));
				}
				if (this.isCorrectChanged) {
					fieldValuePairs+=String.Format("isCorrect={0},",Convert.ToInt32(isCorrect));
				}
				if (this.questionIDChanged) {
					fieldValuePairs+=String.Format("questionID={0},",(int) questionID);
				}

				fieldValuePairs=fieldValuePairs.Trim(new char[]{','});

				string sql = String.Format(
					"update Answers set {0} ",
					fieldValuePairs);

				string whereClause=String.Format("answerID={0} ",answerID);

				// With no flagged fields no statement is executed, but the flags are still
				// cleared.
				if (fieldValuePairs.Length>0) {
					DB.execute(String.Format("{0} where {1}",sql, whereClause));
				}

				this.cleanVars();
			}
		}

		// This method doesnt change the isNew value. 
		private void cleanVars() {			
			this.answerIDChanged=false;
			this.answerTextChanged=false;
			this.isCorrectChanged=false;
			this.questionIDChanged=false;
		}

		/// <summary>
		/// Builds one condition per flagged field, each ending in "and ", and then removes the last
		/// one; answerID 3 and questionID 7 give Answers.answerID=3 and Answers.questionID=7. With
		/// nothing flagged it returns an empty string.
		/// </summary>
		private string generateWhereClause() {
			string whereClause = "";

			if (this.answerIDChanged) {
				whereClause+=String.Format("Answers.answerID={0} and ",this.answerID);
			}
			if (this.answerTextChanged) {
				whereClause+=String.Format("Answers.answerText={0} and ",DB.fixQuotes(this.answerText));
			}
			if (this.isCorrectChanged) {

				// A false filter also matches rows where isCorrect is NULL, while a true filter
				// matches only 1.
				if(!this.isCorrect) { // For elements that are 0, null is counted as 0
					whereClause+=String.Format("(Answers.isCorrect={0} or Answers.isCorrect is null) and ",Convert.ToInt32(this.isCorrect));
				} else { // For elements that are 1, null is properly treated as null
					whereClause+=String.Format("Answers.isCorrect={0} and ",Convert.ToInt32(this.isCorrect));
				}
			}
			if (this.questionIDChanged) {
				whereClause+=String.Format("Answers.questionID={0} and ",this.questionID);
			}


			if (whereClause.Length>4) {
				whereClause=whereClause.Substring(0, whereClause.Length-4);
			}
			return whereClause;
		}
		/// <summary>
		/// Converts a raw column value. For bool, 1 or true in any case gives true and anything
		/// else gives false. For DateTime?, the placeholder text gives null and any other text is
		/// parsed. Any other type name returns the value unchanged, so the caller's cast unboxes it
		/// and the column must come back as exactly that type.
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


		private void assignClassVarsFromDataSet(DataSet ds) {
			// Reads only the first row of the table named ds; with no rows the object is marked
			// new, so a later save inserts instead of updating.
			if (ds.Tables["ds"].Rows.Count>0) {
				this.isNew=false;
				// NULL columns are skipped, leaving whatever the property held before.
				if (ds.Tables["ds"].Rows[0]["answerID"]!=System.DBNull.Value) { answerID=(System.Int32) assignVar(ds.Tables["ds"].Rows[0]["answerID"], "System.Int32"); } 
				if (ds.Tables["ds"].Rows[0]["answerText"]!=System.DBNull.Value) { answerText=(string) assignVar(ds.Tables["ds"].Rows[0]["answerText"], "string"); } 
				if (ds.Tables["ds"].Rows[0]["isCorrect"]!=System.DBNull.Value) { isCorrect=(bool) assignVar(ds.Tables["ds"].Rows[0]["isCorrect"], "bool"); } 
				if (ds.Tables["ds"].Rows[0]["questionID"]!=System.DBNull.Value) { questionID=(System.Int32) assignVar(ds.Tables["ds"].Rows[0]["questionID"], "System.Int32"); } 
			} else {
				this.isNew=true;
			}
		}

	}
}
