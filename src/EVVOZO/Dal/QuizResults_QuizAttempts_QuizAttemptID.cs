/*
 * Loads one quiz result row joined on QuizAttemptID with its quiz attempt row into a
 * QuizResultsEntity and a QuizAttemptsEntity. Each property writes through to one of the two
 * entities and raises a per-column flag. loadData builds an equality where clause from the raised
 * flags and copies the first row's non-null columns back into the same entities. Three nullable
 * date columns pass through the "DateTime?" branch of assignVar on the way in and through
 * DB.fixQuotes when used as filters. Callers set filters, call loadData, then read the properties
 * or the entities from the getters.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;

namespace EVVOZO.Dal {
	/// <summary>
	/// QuizResults_QuizAttempts_QuizAttemptID Class.
	/// </summary>
	public class QuizResults_QuizAttempts_QuizAttemptID{
		/// <summary>
		/// Setters raise these flags and nothing clears them, so filters persist across loadData
		/// calls. QuizResults_quizAttemptIDChanged and QuizAttempts_quizAttemptIDChanged are
		/// separate, so the same ID can be filtered on either side of the join, or both.
		/// </summary>
		private bool QuizResults_answerIDChanged = false;
		private bool QuizResults_answerInputChanged = false;
		private bool QuizResults_examTimeChanged = false;
		private bool QuizResults_questionIDChanged = false;
		private bool QuizResults_quizAttemptIDChanged = false;
		private bool QuizResults_quizResultIDChanged = false;
		private bool QuizAttempts_dateFinishedChanged = false;
		private bool QuizAttempts_dateStartedChanged = false;
		private bool QuizAttempts_gradeChanged = false;
		private bool QuizAttempts_internalProcessNumberChanged = false;
		private bool QuizAttempts_quizAttemptIDChanged = false;
		private bool QuizAttempts_quizIDChanged = false;
		private bool QuizAttempts_userIDChanged = false;

		/// <summary>
		/// Both entities are created in the constructor and shared by the properties, loadData and
		/// the getters.
		/// </summary>
		private EVVOZO.Bll.QuizResultsEntity _QuizResults;
		private EVVOZO.Bll.QuizAttemptsEntity _QuizAttempts;

		public int QuizResults_answerID {
			get { return _QuizResults.answerID; }
			set {
				_QuizResults.answerID = value;
				QuizResults_answerIDChanged = true;
			}
		}
		public string QuizResults_answerInput {
			get { return _QuizResults.answerInput; }
			set {
				_QuizResults.answerInput = value;
				QuizResults_answerInputChanged = true;
			}
		}
		/// <summary>
		/// Accepts null. Assigning null still raises the flag, so loadData then passes the null
		/// value to DB.fixQuotes when building the condition.
		/// </summary>
		public DateTime? QuizResults_examTime {
			get { return _QuizResults.examTime; }
			set {
				_QuizResults.examTime = value;
				QuizResults_examTimeChanged = true;
			}
		}
		public int QuizResults_questionID {
			get { return _QuizResults.questionID; }
			set {
				_QuizResults.questionID = value;
				QuizResults_questionIDChanged = true;
			}
		}
		public int QuizResults_quizAttemptID {
			get { return _QuizResults.quizAttemptID; }
			set {
				_QuizResults.quizAttemptID = value;
				QuizResults_quizAttemptIDChanged = true;
			}
		}
		public int QuizResults_quizResultID {
			get { return _QuizResults.quizResultID; }
			set {
				_QuizResults.quizResultID = value;
				QuizResults_quizResultIDChanged = true;
			}
		}
		public DateTime? QuizAttempts_dateFinished {
			get { return _QuizAttempts.dateFinished; }
			set {
				_QuizAttempts.dateFinished = value;
				QuizAttempts_dateFinishedChanged = true;
			}
		}
		public DateTime? QuizAttempts_dateStarted {
			get { return _QuizAttempts.dateStarted; }
			set {
				_QuizAttempts.dateStarted = value;
				QuizAttempts_dateStartedChanged = true;
			}
		}
		/// <summary>
		/// Like the other int properties, a grade filter is written into the SQL as a bare number.
		/// </summary>
		public int QuizAttempts_grade {
			get { return _QuizAttempts.grade; }
			set {
				_QuizAttempts.grade = value;
				QuizAttempts_gradeChanged = true;
			}
		}
		public int QuizAttempts_internalProcessNumber {
			get { return _QuizAttempts.internalProcessNumber; }
			set {
				_QuizAttempts.internalProcessNumber = value;
				QuizAttempts_internalProcessNumberChanged = true;
			}
		}
		public int QuizAttempts_quizAttemptID {
			get { return _QuizAttempts.quizAttemptID; }
			set {
				_QuizAttempts.quizAttemptID = value;
				QuizAttempts_quizAttemptIDChanged = true;
			}
		}
		public int QuizAttempts_quizID {
			get { return _QuizAttempts.quizID; }
			set {
				_QuizAttempts.quizID = value;
				QuizAttempts_quizIDChanged = true;
			}
		}
		public int QuizAttempts_userID {
			get { return _QuizAttempts.userID; }
			set {
				_QuizAttempts.userID = value;
				QuizAttempts_userIDChanged = true;
			}
		}


		/// <summary>
		/// Constructor. 
		/// </summary>
		public QuizResults_QuizAttempts_QuizAttemptID() {
			_QuizResults = new EVVOZO.Bll.QuizResultsEntity();
			_QuizAttempts = new EVVOZO.Bll.QuizAttemptsEntity();
		}//constructor

		public void loadData() {
			loadData("");
		}

		/// <summary>
		/// Only the "bool" and "DateTime?" tags convert; "int" and "string" return the value
		/// unchanged. The caller's cast must therefore match the column's runtime type, for example
		/// Int32 for an (int) unbox.
		/// </summary>
		private object assignVar(object fromValue, string expectedType) {
			object to = null;
			switch (expectedType) {
				case "bool":
					// "1" or any casing of "true" gives true; anything else gives false. fromValue
					// must not be null, because ToString is called on it.
					if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true") {
						to = true;
					}else {
						to = false;
					}
					break;
				case "DateTime?":
					// This branch is used by the three date columns. The exact text "0/0/0000
					// 0:00:00 AM" gives null. Any other value is written out as text and parsed
					// back with DateTime.Parse under the current culture, so the result holds only
					// what that text shows.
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
			// Stays empty when no property was assigned, giving an unfiltered query over the whole
			// join.
			string whereClause = "";

			if (QuizResults_answerIDChanged) { 
				whereClause += string.Format("QuizResults.answerID={0} and ", _QuizResults.answerID); 
			}
			if (QuizResults_answerInputChanged) { 
				whereClause += string.Format("QuizResults.answerInput={0} and ", DB.fixQuotes(_QuizResults.answerInput)); 
			}
			// Date filters go through DB.fixQuotes like the text column. Int columns such as
			// answerID and grade are formatted as bare numbers.
			if (QuizResults_examTimeChanged) { 
				whereClause += string.Format("QuizResults.examTime={0} and ", DB.fixQuotes(_QuizResults.examTime)); 
			}
			if (QuizResults_questionIDChanged) { 
				whereClause += string.Format("QuizResults.questionID={0} and ", _QuizResults.questionID); 
			}
			if (QuizResults_quizAttemptIDChanged) { 
				whereClause += string.Format("QuizResults.quizAttemptID={0} and ", _QuizResults.quizAttemptID); 
			}
			if (QuizResults_quizResultIDChanged) { 
				whereClause += string.Format("QuizResults.quizResultID={0} and ", _QuizResults.quizResultID); 
			}
			if (QuizAttempts_dateFinishedChanged) { 
				whereClause += string.Format("QuizAttempts.dateFinished={0} and ", DB.fixQuotes(_QuizAttempts.dateFinished)); 
			}
			if (QuizAttempts_dateStartedChanged) { 
				whereClause += string.Format("QuizAttempts.dateStarted={0} and ", DB.fixQuotes(_QuizAttempts.dateStarted)); 
			}
			if (QuizAttempts_gradeChanged) { 
				whereClause += string.Format("QuizAttempts.grade={0} and ", _QuizAttempts.grade); 
			}
			if (QuizAttempts_internalProcessNumberChanged) { 
				whereClause += string.Format("QuizAttempts.internalProcessNumber={0} and ", _QuizAttempts.internalProcessNumber); 
			}
			if (QuizAttempts_quizAttemptIDChanged) { 
				whereClause += string.Format("QuizAttempts.quizAttemptID={0} and ", _QuizAttempts.quizAttemptID); 
			}
			if (QuizAttempts_quizIDChanged) { 
				whereClause += string.Format("QuizAttempts.quizID={0} and ", _QuizAttempts.quizID); 
			}
			if (QuizAttempts_userIDChanged) { 
				whereClause += string.Format("QuizAttempts.userID={0} and ", _QuizAttempts.userID); 
			}
			// Drops the final "and ". Example: QuizAttempts_userID set to 12 and
			// QuizAttempts_quizID set to 4 give " where QuizAttempts.quizID=4 and
			// QuizAttempts.userID=12 ", because quizID is checked first.
			if (whereClause.Length > 4) { 
				whereClause = " where " + whereClause.Substring(0, whereClause.Length - 4); 
			}


			// Both quizAttemptID columns are selected and kept apart by their table prefix in the
			// alias. Because this is an inner join, a result row with no matching attempt is never
			// returned.
			string sql = string.Format("select " + 
				"QuizResults.answerID as QuizResults_answerID," + 
				"QuizResults.answerInput as QuizResults_answerInput," + 
				"QuizResults.examTime as QuizResults_examTime," + 
				"QuizResults.questionID as QuizResults_questionID," + 
				"QuizResults.quizAttemptID as QuizResults_quizAttemptID," + 
				"QuizResults.quizResultID as QuizResults_quizResultID," + 
				"QuizAttempts.dateFinished as QuizAttempts_dateFinished," + 
				"QuizAttempts.dateStarted as QuizAttempts_dateStarted," + 
				"QuizAttempts.grade as QuizAttempts_grade," + 
				"QuizAttempts.internalProcessNumber as QuizAttempts_internalProcessNumber," + 
				"QuizAttempts.quizAttemptID as QuizAttempts_quizAttemptID," + 
				"QuizAttempts.quizID as QuizAttempts_quizID," + 
				"QuizAttempts.userID as QuizAttempts_userID from QuizResults inner join QuizAttempts " + 
				"on QuizResults.QuizAttemptID = QuizAttempts.QuizAttemptID {0}",
				whereClause);

			// If the table named "ds" in the returned DataSet is empty, both entities keep their
			// earlier values, including filter values.
			DataSet ds = DB.getDataSet(sql);
			if(ds.Tables["ds"].Rows.Count > 0) {
				// Only row 0 is copied, and any further matches are ignored. DBNull columns leave
				// their field untouched. The fields are written directly, so loading raises no
				// flags.
				if (ds.Tables["ds"].Rows[0]["QuizResults_answerID"] != System.DBNull.Value) {
					_QuizResults.answerID = (int)assignVar(ds.Tables["ds"].Rows[0]["QuizResults_answerID"], "int");
				}
				if (ds.Tables["ds"].Rows[0]["QuizResults_answerInput"] != System.DBNull.Value) {
					_QuizResults.answerInput = (string)assignVar(ds.Tables["ds"].Rows[0]["QuizResults_answerInput"], "string");
				}
				// The result of assignVar is cast to DateTime?. The sentinel text gives null, and
				// a value that DateTime.Parse cannot read throws FormatException here, partway
				// through the copy.
				if (ds.Tables["ds"].Rows[0]["QuizResults_examTime"] != System.DBNull.Value) {
					_QuizResults.examTime = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["QuizResults_examTime"], "DateTime?");
				}
				if (ds.Tables["ds"].Rows[0]["QuizResults_questionID"] != System.DBNull.Value) {
					_QuizResults.questionID = (int)assignVar(ds.Tables["ds"].Rows[0]["QuizResults_questionID"], "int");
				}
				if (ds.Tables["ds"].Rows[0]["QuizResults_quizAttemptID"] != System.DBNull.Value) {
					_QuizResults.quizAttemptID = (int)assignVar(ds.Tables["ds"].Rows[0]["QuizResults_quizAttemptID"], "int");
				}
				if (ds.Tables["ds"].Rows[0]["QuizResults_quizResultID"] != System.DBNull.Value) {
					_QuizResults.quizResultID = (int)assignVar(ds.Tables["ds"].Rows[0]["QuizResults_quizResultID"], "int");
				}
				if (ds.Tables["ds"].Rows[0]["QuizAttempts_dateFinished"] != System.DBNull.Value) {
					_QuizAttempts.dateFinished = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["QuizAttempts_dateFinished"], "DateTime?");
				}
				if (ds.Tables["ds"].Rows[0]["QuizAttempts_dateStarted"] != System.DBNull.Value) {
					_QuizAttempts.dateStarted = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["QuizAttempts_dateStarted"], "DateTime?");
				}
				if (ds.Tables["ds"].Rows[0]["QuizAttempts_grade"] != System.DBNull.Value) {
					_QuizAttempts.grade = (int)assignVar(ds.Tables["ds"].Rows[0]["QuizAttempts_grade"], "int");
				}
				if (ds.Tables["ds"].Rows[0]["QuizAttempts_internalProcessNumber"] != System.DBNull.Value) {
					_QuizAttempts.internalProcessNumber = (int)assignVar(ds.Tables["ds"].Rows[0]["QuizAttempts_internalProcessNumber"], "int");
				}
				if (ds.Tables["ds"].Rows[0]["QuizAttempts_quizAttemptID"] != System.DBNull.Value) {
					_QuizAttempts.quizAttemptID = (int)assignVar(ds.Tables["ds"].Rows[0]["QuizAttempts_quizAttemptID"], "int");
				}
				if (ds.Tables["ds"].Rows[0]["QuizAttempts_quizID"] != System.DBNull.Value) {
					_QuizAttempts.quizID = (int)assignVar(ds.Tables["ds"].Rows[0]["QuizAttempts_quizID"], "int");
				}
				if (ds.Tables["ds"].Rows[0]["QuizAttempts_userID"] != System.DBNull.Value) {
					_QuizAttempts.userID = (int)assignVar(ds.Tables["ds"].Rows[0]["QuizAttempts_userID"], "int");
				}
			}
		}//loadData

		/// <summary>
		/// Returns the shared attempt entity. Edits made through it show in the properties but mark
		/// no column as a filter.
		/// </summary>
		public EVVOZO.Bll.QuizAttemptsEntity getQuizAttemptsObject() {
			return _QuizAttempts;
		}

		/// <summary>
		/// Returns the shared result entity, under the same rule as getQuizAttemptsObject.
		/// </summary>
		public EVVOZO.Bll.QuizResultsEntity getQuizResultsObject() {
			return _QuizResults;
		}

	}//end QuizResults_QuizAttempts_QuizAttemptID Class

}//end namespace
