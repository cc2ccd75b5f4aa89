/*
 * Loads rows of QuizResults inner-joined to QuizAttempts on QuizAttemptID into an in-memory list
 * of QuizResults_QuizAttempts_QuizAttemptID items. Callers first assign the filter properties they
 * care about; each setter stores the value in one of two backing objects and raises a matching
 * changed flag. loadData then builds an equality WHERE clause from only the flagged fields, runs
 * the query through DB.getDataSet, converts each row with assignVar and appends one item per row.
 * getArrayList hands back the accumulated list afterwards.
 */
namespace EVVOZO.Dal
{
	using System;
	using System.Data;
	using System.Text.RegularExpressions;
	/// <summary>
	/// Acts both as a query-by-example filter, through its properties, and as the holder of the
	/// loaded results.
	/// </summary>
	public class QuizResults_QuizAttempts_QuizAttemptID_Collections
	{
		//ACA COMIENZA LA CLASE INNER
		private bool QuizResults_answerIDChanged	= false;
		private bool QuizResults_answerInputChanged	= false;
		private bool QuizResults_examTimeChanged	= false;
		private bool QuizResults_questionIDChanged	= false;
		private bool QuizResults_quizAttemptIDChanged	= false;
		private bool QuizResults_quizResultIDChanged	= false;
		private bool QuizAttempts_dateFinishedChanged	= false;
		private bool QuizAttempts_dateStartedChanged	= false;
		private bool QuizAttempts_gradeChanged	= false;
		private bool QuizAttempts_internalProcessNumberChanged	= false;
		private bool QuizAttempts_quizAttemptIDChanged	= false;
		private bool QuizAttempts_quizIDChanged	= false;
		private bool QuizAttempts_userIDChanged	= false;

		/// <summary>
		/// Backing stores for the property values, created in the constructor; getters read
		/// straight through them, so an unassigned property returns whatever the new QuizResults or
		/// QuizAttempts holds by default.
		/// </summary>
		private QuizResults _QuizResults; 
		private QuizAttempts _QuizAttempts; 
		// aca termina la lista de miembros la lista de miembros

		public int QuizResults_answerID
		{
			get
			{
				return _QuizResults.answerID;
			}
			set
			{
				_QuizResults.answerID = value;
				QuizResults_answerIDChanged = true;
			}
		}
		public string QuizResults_answerInput
		{
			get
			{
				return _QuizResults.answerInput;
			}
			set
			{
				_QuizResults.answerInput = value;
				QuizResults_answerInputChanged = true;
			}
		}
		public DateTime? QuizResults_examTime
		{
			get
			{
				return _QuizResults.examTime;
			}
			set
			{
				_QuizResults.examTime = value;
				QuizResults_examTimeChanged = true;
			}
		}
		public int QuizResults_questionID
		{
			get
			{
				return _QuizResults.questionID;
			}
			set
			{
				_QuizResults.questionID = value;
				QuizResults_questionIDChanged = true;
			}
		}
		public int QuizResults_quizAttemptID
		{
			get
			{
				return _QuizResults.quizAttemptID;
			}
			set
			{
				_QuizResults.quizAttemptID = value;
				QuizResults_quizAttemptIDChanged = true;
			}
		}
		public int QuizResults_quizResultID
		{
			get
			{
				return _QuizResults.quizResultID;
			}
			set
			{
				_QuizResults.quizResultID = value;
				QuizResults_quizResultIDChanged = true;
			}
		}
		public DateTime? QuizAttempts_dateFinished
		{
			get
			{
				return _QuizAttempts.dateFinished;
			}
			set
			{
				_QuizAttempts.dateFinished = value;
				QuizAttempts_dateFinishedChanged = true;
			}
		}
		public DateTime? QuizAttempts_dateStarted
		{
			get
			{
				return _QuizAttempts.dateStarted;
			}
			set
			{
				_QuizAttempts.dateStarted = value;
				QuizAttempts_dateStartedChanged = true;
			}
		}
		public int QuizAttempts_grade
		{
			get
			{
				return _QuizAttempts.grade;
			}
			set
			{
				_QuizAttempts.grade = value;
				QuizAttempts_gradeChanged = true;
			}
		}
		public int QuizAttempts_internalProcessNumber
		{
			get
			{
				return _QuizAttempts.internalProcessNumber;
			}
			set
			{
				_QuizAttempts.internalProcessNumber = value;
				QuizAttempts_internalProcessNumberChanged = true;
			}
		}
		public int QuizAttempts_quizAttemptID
		{
			get
			{
				return _QuizAttempts.quizAttemptID;
			}
			set
			{
				_QuizAttempts.quizAttemptID = value;
				QuizAttempts_quizAttemptIDChanged = true;
			}
		}
		public int QuizAttempts_quizID
		{
			get
			{
				return _QuizAttempts.quizID;
			}
			set
			{
				_QuizAttempts.quizID = value;
				QuizAttempts_quizIDChanged = true;
			}
		}
		public int QuizAttempts_userID
		{
			get
			{
				return _QuizAttempts.userID;
			}
			set
			{
				_QuizAttempts.userID = value;
				QuizAttempts_userIDChanged = true;
			}
		}

		/// <summary>
		/// Receives one item per returned row; rows are appended and nothing here clears the list,
		/// so a second loadData call adds to the earlier results.
		/// </summary>
		private System.Collections.ArrayList collectionItems = new System.Collections.ArrayList();

		public QuizResults_QuizAttempts_QuizAttemptID_Collections()
		{
			_QuizResults = new QuizResults(); 
			_QuizAttempts = new QuizAttempts(); 
		}
		
		
		/// <summary>
		/// This method will load collection based on field/value properties set in the class
		///	This method will reset field to value changed flags to FALSE
		/// </summary>
		public void loadData()
		{
			// Passes an empty order field, which produces no order by clause.
			loadData("");
		}
		
		
		/// <summary>
		/// Converts a raw column value by a type-name tag; "bool" maps "1" or any casing of "true"
		/// to true and everything else to false, "DateTime?" parses the value's text, and any other
		/// tag returns the object unchanged so the caller's cast must match the column's real type.
		/// </summary>
		private Object assignVar(Object fromValue, string expectedType)
		{
			Object returnVar=null;
			switch(expectedType)
			{
				case "bool":
			
					if (fromValue.ToString() == "1" || fromValue.ToString().ToLower()=="true")
						returnVar = (bool)true;
					else
						returnVar = (bool)false;
						break;
					
				case "DateTime?":
					
					// A value whose text is exactly this string becomes null instead of being
					// parsed; any other text goes to DateTime.Parse and throws if it cannot be
					// read as a date.
					if(fromValue.ToString()=="0/0/0000 0:00:00 AM")
						returnVar = null;
					else
						returnVar=(DateTime)DateTime.Parse(fromValue.ToString());
					break;
						
				default:			
					returnVar = fromValue;
					break;
			}
			return returnVar;
		}
		
		/// <summary>
		/// Allows only letters, digits, underscore, dot, comma, whitespace and square brackets;
		/// "QuizAttempts.grade desc" passes, while "grade-1" fails on the hyphen.
		/// </summary>
		private static bool isSafeOrderBy(string orderByField)
		{
			return Regex.IsMatch(orderByField, @"^[A-Za-z0-9_.,\s\[\]]+$");
		}
		
		/// <summary>
		/// This method will load collection based on field/value properties set in the class.
		///	This method will reset field to value changed flags to FALSE
		/// </summary>
		/// <param name="orderByField">
		/// Field to be used to order query results
		/// </param>
		public void loadData(string orderByField)
		{
			// Each flagged field appends "column=value and ", so the clause always ends with a
			// trailing "and ".
			string sqlWhereClause="";
			
				
			
			
				
			
				
			
			
				
			
			if(QuizResults_answerIDChanged)
				sqlWhereClause += string.Format("QuizResults.answerID={0} and ",_QuizResults.answerID);
			
			
				
			
				
			// Text and date values go through DB.fixQuotes before being placed in the SQL; integer
			// values are formatted directly.
			if(QuizResults_answerInputChanged)
				sqlWhereClause += string.Format("QuizResults.answerInput={0} and ",DB.fixQuotes(_QuizResults.answerInput));
			
			
				
			
				
			if(QuizResults_examTimeChanged)
				sqlWhereClause += string.Format("QuizResults.examTime={0} and ",DB.fixQuotes(_QuizResults.examTime));
			
			
				
			
				
			if(QuizResults_questionIDChanged)
				sqlWhereClause += string.Format("QuizResults.questionID={0} and ",_QuizResults.questionID);
			
			
				
			
				
			if(QuizResults_quizAttemptIDChanged)
				sqlWhereClause += string.Format("QuizResults.quizAttemptID={0} and ",_QuizResults.quizAttemptID);
			
			
				
			
				
			if(QuizResults_quizResultIDChanged)
				sqlWhereClause += string.Format("QuizResults.quizResultID={0} and ",_QuizResults.quizResultID);
			
			
				
			
				
			
			
				
			
				
			
			
				
			
				
			
			
				
			
				
			if(QuizAttempts_dateFinishedChanged)
				sqlWhereClause += string.Format("QuizAttempts.dateFinished={0} and ",DB.fixQuotes(_QuizAttempts.dateFinished));
			
			
				
			
				
			if(QuizAttempts_dateStartedChanged)
				sqlWhereClause += string.Format("QuizAttempts.dateStarted={0} and ",DB.fixQuotes(_QuizAttempts.dateStarted));
			
			
				
			
				
			if(QuizAttempts_gradeChanged)
				sqlWhereClause += string.Format("QuizAttempts.grade={0} and ",_QuizAttempts.grade);
			
			
				
			
				
			if(QuizAttempts_internalProcessNumberChanged)
				sqlWhereClause += string.Format("QuizAttempts.internalProcessNumber={0} and ",_QuizAttempts.internalProcessNumber);
			
			
				
			
				
			if(QuizAttempts_quizAttemptIDChanged)
				sqlWhereClause += string.Format("QuizAttempts.quizAttemptID={0} and ",_QuizAttempts.quizAttemptID);
			
			
				
			
				
			if(QuizAttempts_quizIDChanged)
				sqlWhereClause += string.Format("QuizAttempts.quizID={0} and ",_QuizAttempts.quizID);
			
			
				
			
				
			if(QuizAttempts_userIDChanged)
				sqlWhereClause += string.Format("QuizAttempts.userID={0} and ",_QuizAttempts.userID);
			
			
				
				
			
			// Cuts the last four characters, the trailing "and ", and prefixes " where ":
			// "QuizAttempts.userID=7 and " becomes " where QuizAttempts.userID=7 ". With no flags
			// set the clause stays empty and every joined row is selected.
			if(sqlWhereClause.Length>4)
				sqlWhereClause = " where " + sqlWhereClause.Substring(0,sqlWhereClause.Length-4);
			
			
			
			string sqlOrderClause = "";
			// An order field that fails the character check is dropped silently and the query runs
			// unordered rather than raising an error.
			if(!string.IsNullOrEmpty(orderByField) && isSafeOrderBy(orderByField))
				sqlOrderClause = "order by " + orderByField;
				
			// Every column is aliased as Table_column so the two quizAttemptID columns stay
			// distinct and the row readers below can look them up by these names.
			string sqlStatement = string.Format("select QuizResults.answerID as QuizResults_answerID,QuizResults.answerInput as QuizResults_answerInput,QuizResults.examTime as QuizResults_examTime,QuizResults.questionID as QuizResults_questionID,QuizResults.quizAttemptID as QuizResults_quizAttemptID,QuizResults.quizResultID as QuizResults_quizResultID,QuizAttempts.dateFinished as QuizAttempts_dateFinished,QuizAttempts.dateStarted as QuizAttempts_dateStarted,QuizAttempts.grade as QuizAttempts_grade,QuizAttempts.internalProcessNumber as QuizAttempts_internalProcessNumber,QuizAttempts.quizAttemptID as QuizAttempts_quizAttemptID,QuizAttempts.quizID as QuizAttempts_quizID,QuizAttempts.userID as QuizAttempts_userID from QuizResults inner join QuizAttempts on QuizResults.QuizAttemptID = QuizAttempts.QuizAttemptID {0} {1}", sqlWhereClause, sqlOrderClause);
			
			
			DataSet ds = DB.getDataSet(sqlStatement);
			
			QuizResults_QuizAttempts_QuizAttemptID _item;
			
			// Reads the table named "ds" from the returned set; an empty result leaves the list
			// unchanged.
			foreach(DataRow _dr in ds.Tables["ds"].Rows)
			{
				// A fresh item per row, so no values carry over from the previous row.
				_item = new QuizResults_QuizAttempts_QuizAttemptID();
									
				// Each column is checked for DBNull first; a null column leaves that property of
				// the item at its default, and the check also keeps assignVar from calling
				// ToString on a DBNull.
				if(_dr["QuizResults_answerID"] != System.DBNull.Value)
					_item.QuizResults_answerID = (int) assignVar(_dr["QuizResults_answerID"], "int");
				
				
					
				
					
				
				if(_dr["QuizResults_answerInput"] != System.DBNull.Value)
					_item.QuizResults_answerInput = (string) assignVar(_dr["QuizResults_answerInput"], "string");
				
				
					
				
					
				
				// Date columns take the "DateTime?" branch, which re-parses the value's text
				// rather than casting the stored object.
				if(_dr["QuizResults_examTime"] != System.DBNull.Value)
					_item.QuizResults_examTime = (DateTime?) assignVar(_dr["QuizResults_examTime"], "DateTime?");
				
				
					
				
					
				
				if(_dr["QuizResults_questionID"] != System.DBNull.Value)
					_item.QuizResults_questionID = (int) assignVar(_dr["QuizResults_questionID"], "int");
				
				
					
				
					
				
				if(_dr["QuizResults_quizAttemptID"] != System.DBNull.Value)
					_item.QuizResults_quizAttemptID = (int) assignVar(_dr["QuizResults_quizAttemptID"], "int");
				
				
					
				
					
				
				if(_dr["QuizResults_quizResultID"] != System.DBNull.Value)
					_item.QuizResults_quizResultID = (int) assignVar(_dr["QuizResults_quizResultID"], "int");
				
				
					
				
					
				
					
				
					
				
					
				
					
				
					
				
					
				
					
				
					
				
				if(_dr["QuizAttempts_dateFinished"] != System.DBNull.Value)
					_item.QuizAttempts_dateFinished = (DateTime?) assignVar(_dr["QuizAttempts_dateFinished"], "DateTime?");
				
				
					
				
					
				
				if(_dr["QuizAttempts_dateStarted"] != System.DBNull.Value)
					_item.QuizAttempts_dateStarted = (DateTime?) assignVar(_dr["QuizAttempts_dateStarted"], "DateTime?");
				
				
					
				
					
				
				if(_dr["QuizAttempts_grade"] != System.DBNull.Value)
					_item.QuizAttempts_grade = (int) assignVar(_dr["QuizAttempts_grade"], "int");
				
				
					
				
					
				
				if(_dr["QuizAttempts_internalProcessNumber"] != System.DBNull.Value)
					_item.QuizAttempts_internalProcessNumber = (int) assignVar(_dr["QuizAttempts_internalProcessNumber"], "int");
				
				
					
				
					
				
				if(_dr["QuizAttempts_quizAttemptID"] != System.DBNull.Value)
					_item.QuizAttempts_quizAttemptID = (int) assignVar(_dr["QuizAttempts_quizAttemptID"], "int");
				
				
					
				
					
				
				if(_dr["QuizAttempts_quizID"] != System.DBNull.Value)
					_item.QuizAttempts_quizID = (int) assignVar(_dr["QuizAttempts_quizID"], "int");
				
				
					
				
					
				
				if(_dr["QuizAttempts_userID"] != System.DBNull.Value)
					_item.QuizAttempts_userID = (int) assignVar(_dr["QuizAttempts_userID"], "int");
				
				
					
				 			
					
				// Items are added in the order the reader returns them, which follows the order by
				// clause when one was accepted.
				collectionItems.Add(_item);
			}
		}
		
		/// <summary>
		/// Returns the list itself rather than a copy, so changes a caller makes to it are seen by
		/// this object and by later loadData appends.
		/// </summary>
		public System.Collections.ArrayList getArrayList()
		{
			return collectionItems;
		}
	}
}
