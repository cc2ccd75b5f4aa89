/*
 * Maps rows of the QuizAttempts table to objects, with all SQL text built by string formatting and
 * run through the static DB helpers. QuizAttempts holds one row. Each property setter raises a
 * matching changed flag, and those flags decide which columns go into the where clause of loadData
 * and into the column lists that save writes; cleanVars clears them after each load or save. isNew
 * chooses between insert and update. It is set by the constructor that is used, by whether
 * loadData found a row, and after an insert. QuizAttemptsCollection uses the same
 * flag-per-property scheme as a filter and loads every matching row into a list of
 * QuizAttemptsEntity objects.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using EVVOZO.Dal;
using EVVOZO.Bll;

	namespace EVVOZO.Dal
	{
		/// <summary>
		/// One QuizAttempts row that tracks which columns have been assigned since the last load or
		/// save.
		/// </summary>
		public class QuizAttempts
		{
			/// <summary>
			/// True until the object is known to match a stored row; save inserts when it is true
			/// and updates otherwise.
			/// </summary>
			private	bool isNew;
                      
			#region attributes

			private DateTime? _dateFinished;
			/// <summary>
			/// Each flag of this kind is raised by its property's setter even when the new value
			/// equals the old one, is read by generateWhereClause and save, and is reset only by
			/// cleanVars.
			/// </summary>
			private bool dateFinishedChanged;
			public DateTime? dateFinished 
			{
				get {return _dateFinished;}
				set 
				{ 
					_dateFinished = value;
					dateFinishedChanged = true;
				}
			}

			private DateTime? _dateStarted;
			private bool dateStartedChanged;
			public DateTime? dateStarted 
			{
				get {return _dateStarted;}
				set 
				{ 
					_dateStarted = value;
					dateStartedChanged = true;
				}
			}

			private int _grade;
			private bool gradeChanged;
			public int grade 
			{
				get {return _grade;}
				set 
				{ 
					_grade = value;
					gradeChanged = true;
				}
			}

			private int _internalProcessNumber;
			private bool internalProcessNumberChanged;
			public int internalProcessNumber 
			{
				get {return _internalProcessNumber;}
				set 
				{ 
					_internalProcessNumber = value;
					internalProcessNumberChanged = true;
				}
			}

			private int _quizAttemptID;
			private bool quizAttemptIDChanged;
			public int quizAttemptID 
			{
				get {return _quizAttemptID;}
				set 
				{ 
					_quizAttemptID = value;
					quizAttemptIDChanged = true;
				}
			}

			private int _quizID;
			private bool quizIDChanged;
			public int quizID 
			{
				get {return _quizID;}
				set 
				{ 
					_quizID = value;
					quizIDChanged = true;
				}
			}

			private int _userID;
			private bool userIDChanged;
			public int userID 
			{
				get {return _userID;}
				set 
				{ 
					_userID = value;
					userIDChanged = true;
				}
			}

			#endregion

			#region "constructors"
			/// <summary>
			/// Sets the key through the property so that its changed flag is raised, which makes
			/// generateWhereClause filter on quizAttemptID alone; loadData then fills the fields,
			/// or leaves isNew true if no row has that key.
			/// </summary>
			public QuizAttempts(int quizAttemptID) 
			{
				this.quizAttemptID = quizAttemptID;
                loadData();
			}
			
			/// <summary>
			/// A new, unsaved attempt: set the wanted properties, then call save to insert only
			/// those columns.
			/// </summary>
			public QuizAttempts() 
			{
				isNew = true;
			}
			#endregion

			#region "public methods"
			/// <summary>
			/// Selects the rows matching every flagged column and copies the first row's values
			/// into the properties. Those setters raise the flags again, so cleanVars must run
			/// after the copy; otherwise a following save would write every loaded column back.
			/// </summary>
			public void loadData() 
			{
				
				string whereClause = generateWhereClause();
                
				string sqlq = 
					string.Format("select QuizAttempts.DateFinished,QuizAttempts.DateStarted,QuizAttempts.Grade,QuizAttempts.InternalProcessNumber,QuizAttempts.QuizAttemptID,QuizAttempts.QuizID,QuizAttempts.UserID from QuizAttempts where {0}",whereClause);
                

				DataSet ds = DB.getDataSet(sqlq);
				assignClassVarsFromDataSet(ds);
				
				cleanVars();
			}

			/// <summary>
			/// Deletes by the current quizAttemptID, whatever the flags or isNew say.
			/// </summary>
			public void delete() 
			{
				string sqlq = 
					string.Format("delete from QuizAttempts where {0}",
						string.Concat(" quizAttemptID=",quizAttemptID,' '));
				DB.execute(sqlq);
			}

			public void save() 
			{
				string paramList;
				string quotedParamsList;
				string sqlq;
				string whereClause;

				// Example: with grade 80 and userID 7 set, the lists become grade,userID and 80,7
				// once the trailing commas are trimmed, giving insert into QuizAttempts
				// (grade,userID) values (80,7). quizAttemptID never appears in the insert list.
				if (isNew)
				{	
					paramList = "";
					quotedParamsList = "";
					if (dateFinishedChanged) 
					{
						paramList += "dateFinished,";
						quotedParamsList += string.Format("{0},",DB.getDateFormat(dateFinished));
					}
					if (dateStartedChanged) 
					{
						paramList += "dateStarted,";
						quotedParamsList += string.Format("{0},",DB.getDateFormat(dateStarted));
					}
					if (gradeChanged) 
					{
						paramList += "grade,";
						quotedParamsList += string.Format("{0},",Convert.ToInt32(grade));
					}
					if (internalProcessNumberChanged) 
					{
						paramList += "internalProcessNumber,";
						quotedParamsList += string.Format("{0},",Convert.ToInt32(internalProcessNumber));
					}
					if (quizIDChanged) 
					{
						paramList += "quizID,";
						quotedParamsList += string.Format("{0},",Convert.ToInt32(quizID));
					}
					if (userIDChanged) 
					{
						paramList += "userID,";
						quotedParamsList += string.Format("{0},",Convert.ToInt32(userID));
					}
					paramList = paramList.Trim(new char[]{','});
					quotedParamsList = quotedParamsList.Trim(new char[]{','});

					sqlq = string.Format("insert into QuizAttempts ({0}) values ({1}) ",
						paramList,quotedParamsList);
                    // Assigning the returned identity raises quizAttemptIDChanged, so cleanVars
                    // has to come after it; isNew is then cleared so the next save updates this
                    // row.
                    quizAttemptID = DB.executeWithIdentity(sqlq);
					cleanVars();
					isNew = false;
				}
				else
				{
					// The set list can include quizAttemptID itself, and the where clause uses its
					// current value. Example: only grade set to 90 on attempt 12 gives update
					// QuizAttempts set grade=90 where quizAttemptID=12.
					string paramsUpdate = "";
					if (dateFinishedChanged) 
					{
						paramsUpdate += string.Format("dateFinished={0},",DB.getDateFormat(dateFinished));
					}
					if (dateStartedChanged) 
					{
						paramsUpdate += string.Format("dateStarted={0},",DB.getDateFormat(dateStarted));
					}
					if (gradeChanged) 
					{
						paramsUpdate += string.Format("grade={0},",grade);
					}
					if (internalProcessNumberChanged) 
					{
						paramsUpdate += string.Format("internalProcessNumber={0},",internalProcessNumber);
					}
					if (quizAttemptIDChanged) 
					{
						paramsUpdate += string.Format("quizAttemptID={0},",quizAttemptID);
					}
					if (quizIDChanged) 
					{
						paramsUpdate += string.Format("quizID={0},",quizID);
					}
					if (userIDChanged) 
					{
						paramsUpdate += string.Format("userID={0},",userID);
					}
					paramsUpdate = paramsUpdate.Trim(new char[]{','});
					// When no column is flagged there is nothing to write, and no statement is
					// sent.
					if (paramsUpdate.Length == 0) return;
					sqlq = string.Format("update QuizAttempts set {0} ",paramsUpdate);
					whereClause = string.Format("quizAttemptID={0} ",quizAttemptID);

					DB.execute(string.Format("{0} where {1}",sqlq,whereClause));
					cleanVars();
				}
			}
			#endregion

			#region "private methods"
			/// <summary>
			/// Called after a load and after each successful save, so the flags show only the
			/// changes made since then.
			/// </summary>
			private void cleanVars()
			{
				dateFinishedChanged = false;
				dateStartedChanged = false;
				gradeChanged = false;
				internalProcessNumberChanged = false;
				quizAttemptIDChanged = false;
				quizIDChanged = false;
				userIDChanged = false;
			}

			/// <summary>
			/// Joins one equality condition per flagged column, each followed by and; dates go
			/// through DB.getDateFormat, so they appear in the same literal form that save writes.
			/// </summary>
			private string generateWhereClause()
			{
				string whereClause = "";

				if (dateFinishedChanged) 
				{
					whereClause += string.Format("QuizAttempts.dateFinished={0} and ",DB.getDateFormat(dateFinished));
				}
				if (dateStartedChanged) 
				{
					whereClause += string.Format("QuizAttempts.dateStarted={0} and ",DB.getDateFormat(dateStarted));
				}
				if (gradeChanged) 
				{
					whereClause += string.Format("QuizAttempts.grade={0} and ",grade);
				}
				if (internalProcessNumberChanged) 
				{
					whereClause += string.Format("QuizAttempts.internalProcessNumber={0} and ",internalProcessNumber);
				}
				if (quizAttemptIDChanged) 
				{
					whereClause += string.Format("QuizAttempts.quizAttemptID={0} and ",quizAttemptID);
				}
				if (quizIDChanged) 
				{
					whereClause += string.Format("QuizAttempts.quizID={0} and ",quizID);
				}
				if (userIDChanged) 
				{
					whereClause += string.Format("QuizAttempts.userID={0} and ",userID);
				}
				// Drops the final "and " (four characters) and leaves the space before it, so
				// "QuizAttempts.grade=5 and " becomes "QuizAttempts.grade=5 ". The length check
				// keeps Substring from running on an empty clause.
				if (whereClause.Length > 4) 
				{
					whereClause = whereClause.Substring(0,whereClause.Length - 4);
				}
				return whereClause;
			}


			/// <summary>
			/// Converts a raw column value according to a type name. bool accepts 1 or true in any
			/// case. DateTime? maps the exact text 0/0/0000 0:00:00 AM to null and otherwise parses
			/// with the current culture. Any other name returns the value unchanged, so int columns
			/// depend on the cast at the call site.
			/// </summary>
			private object assignVar(object fromValue,string expectedType) 
			{
				object toValue = null;
				switch(expectedType) {
					case "bool":
						if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true") 
						{
							toValue = true;
						} 
						else 
						{
							toValue = false;
						}
						break;
					case "DateTime?":
						if (fromValue.ToString() == "0/0/0000 0:00:00 AM") 
						{
							toValue = null;
						}
						else 
						{
							toValue = DateTime.Parse(fromValue.ToString());
						}
						break;
					default:
						toValue = fromValue;
						break;
				}
				return toValue;		 
			}

			/// <summary>
			/// Reads only the first row of the table named ds; DBNull columns are skipped and keep
			/// their earlier values. An empty result marks the object as new.
			/// </summary>
			private void assignClassVarsFromDataSet(DataSet ds)
			{
				if (ds.Tables["ds"].Rows.Count > 0) 
				{
					isNew = false;
					
					if (ds.Tables["ds"].Rows[0]["dateFinished"] != System.DBNull.Value) 
					{
						dateFinished = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["dateFinished"],"DateTime?");
					}
					if (ds.Tables["ds"].Rows[0]["dateStarted"] != System.DBNull.Value) 
					{
						dateStarted = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["dateStarted"],"DateTime?");
					}
					if (ds.Tables["ds"].Rows[0]["grade"] != System.DBNull.Value) 
					{
						// The (int) cast unboxes, so it succeeds only if the column value arrives
						// as a boxed Int32; the same holds for each int column below.
						grade = (int)assignVar(ds.Tables["ds"].Rows[0]["grade"],"int");
					}
					if (ds.Tables["ds"].Rows[0]["internalProcessNumber"] != System.DBNull.Value) 
					{
						internalProcessNumber = (int)assignVar(ds.Tables["ds"].Rows[0]["internalProcessNumber"],"int");
					}
					if (ds.Tables["ds"].Rows[0]["quizAttemptID"] != System.DBNull.Value) 
					{
						quizAttemptID = (int)assignVar(ds.Tables["ds"].Rows[0]["quizAttemptID"],"int");
					}
					if (ds.Tables["ds"].Rows[0]["quizID"] != System.DBNull.Value) 
					{
						quizID = (int)assignVar(ds.Tables["ds"].Rows[0]["quizID"],"int");
					}
					if (ds.Tables["ds"].Rows[0]["userID"] != System.DBNull.Value) 
					{
						userID = (int)assignVar(ds.Tables["ds"].Rows[0]["userID"],"int");
					}
				} 
				else 
				{
					isNew = true;
				}
			}
			#endregion
		}
	}

namespace EVVOZO.Dal
{
	/// <summary>
	/// Query object for QuizAttempts: properties set on it act as equality filters, and loadData
	/// fills an internal list with one QuizAttemptsEntity per matching row.
	/// </summary>
	public class QuizAttemptsCollection 
	{
		private bool isNew;

		#region attributes

		private DateTime? _dateFinished;
		private bool dateFinishedChanged;
		public DateTime? dateFinished 
		{
			get {return _dateFinished;}
			set 
			{ 
				_dateFinished = value;
				dateFinishedChanged = true;
			}
		}

		private DateTime? _dateStarted;
		private bool dateStartedChanged;
		public DateTime? dateStarted 
		{
			get {return _dateStarted;}
			set 
			{ 
				_dateStarted = value;
				dateStartedChanged = true;
			}
		}

		private int _grade;
		private bool gradeChanged;
		public int grade 
		{
			get {return _grade;}
			set 
			{ 
				_grade = value;
				gradeChanged = true;
			}
		}

		private int _internalProcessNumber;
		private bool internalProcessNumberChanged;
		public int internalProcessNumber 
		{
			get {return _internalProcessNumber;}
			set 
			{ 
				_internalProcessNumber = value;
				internalProcessNumberChanged = true;
			}
		}

		private int _quizAttemptID;
		private bool quizAttemptIDChanged;
		public int quizAttemptID 
		{
			get {return _quizAttemptID;}
			set 
			{ 
				_quizAttemptID = value;
				quizAttemptIDChanged = true;
			}
		}

		private int _quizID;
		private bool quizIDChanged;
		public int quizID 
		{
			get {return _quizID;}
			set 
			{ 
				_quizID = value;
				quizIDChanged = true;
			}
		}

		private int _userID;
		private bool userIDChanged;
		public int userID 
		{
			get {return _userID;}
			set 
			{ 
				_userID = value;
				userIDChanged = true;
			}
		}

		#endregion

		/// <summary>
		/// Applies the same conversion rules as QuizAttempts.assignVar.
		/// </summary>
		private object assignVar(object fromValue,string expectedType) 
		{
			object toValue = null;
			switch(expectedType) {
				case "bool":
					if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true") 
					{
						toValue = true;
					} 
					else 
					{
						toValue = false;
					}
					break;
				case "DateTime?":
					if (fromValue.ToString() == "0/0/0000 0:00:00 AM") 
					{
						toValue = null;
					}
					else 
					{
						toValue = DateTime.Parse(fromValue.ToString());
					}
					break;
				default:
					toValue = fromValue;
					break;
			}
			return toValue;		 
		}

		/// <summary>
		/// Loads without an order by clause.
		/// </summary>
		public void loadData() 
		{
			loadData("");
		}

		//Load data with a different order by column
		public void loadData(string orderByField) 
		{
			// Conditions here use unqualified column names, unlike the QuizAttempts-prefixed ones
			// in the single-row class.
			string whereClause = "";

			if (dateFinishedChanged) 
			{
				whereClause += string.Format("dateFinished={0} and ",DB.getDateFormat(dateFinished));
			}
			if (dateStartedChanged) 
			{
				whereClause += string.Format("dateStarted={0} and ",DB.getDateFormat(dateStarted));
			}
			if (gradeChanged) 
			{
				whereClause += string.Format("grade={0} and ",grade);
			}
			if (internalProcessNumberChanged) 
			{
				whereClause += string.Format("internalProcessNumber={0} and ",internalProcessNumber);
			}
			if (quizAttemptIDChanged) 
			{
				whereClause += string.Format("quizAttemptID={0} and ",quizAttemptID);
			}
			if (quizIDChanged) 
			{
				whereClause += string.Format("quizID={0} and ",quizID);
			}
			if (userIDChanged) 
			{
				whereClause += string.Format("userID={0} and ",userID);
			}
			// The where keyword is added only when a condition exists; with no flags set, the
			// query returns the whole table.
			if (whereClause.Length > 4) 
			{
				whereClause = " where " + whereClause.Substring(0,whereClause.Length - 4);
			}
				
			string orderStmt = "";
			// An order field that fails the pattern is dropped without notice, and the query then
			// runs with no order by clause.
			if (orderByField != "" && isValidOrderBy(orderByField)) 
			{
				orderStmt = "order by " + orderByField;
			}

			string sqlq = 
				string.Format("select DateFinished,DateStarted,Grade,InternalProcessNumber,QuizAttemptID,QuizID,UserID from QuizAttempts {0} {1}",whereClause,orderStmt);
                

			DataSet ds = DB.getDataSet(sqlq);
		
			// Each matching row is appended to collectionItems, which loadData never clears, so a
			// second call adds the same matches again.
			foreach (DataRow dr in ds.Tables["ds"].Rows) 
			{
				QuizAttemptsEntity e = new QuizAttemptsEntity();
				
				if (dr["dateFinished"] != System.DBNull.Value) 
				{
					e.dateFinished = (DateTime?)assignVar(dr["dateFinished"],"DateTime?");
				}
				if (dr["dateStarted"] != System.DBNull.Value) 
				{
					e.dateStarted = (DateTime?)assignVar(dr["dateStarted"],"DateTime?");
				}
				if (dr["grade"] != System.DBNull.Value) 
				{
					e.grade = (int)assignVar(dr["grade"],"int");
				}
				if (dr["internalProcessNumber"] != System.DBNull.Value) 
				{
					e.internalProcessNumber = (int)assignVar(dr["internalProcessNumber"],"int");
				}
				if (dr["quizAttemptID"] != System.DBNull.Value) 
				{
					e.quizAttemptID = (int)assignVar(dr["quizAttemptID"],"int");
				}
				if (dr["quizID"] != System.DBNull.Value) 
				{
					e.quizID = (int)assignVar(dr["quizID"],"int");
				}
				if (dr["userID"] != System.DBNull.Value) 
				{
					e.userID = (int)assignVar(dr["userID"],"int");
				}
				collectionItems.Add(e);
			}
		}

		/// <summary>
		/// Allows only word characters, whitespace, commas and dots, so grade desc,
		/// QuizAttempts.userID passes, while anything with a quote, a parenthesis or a semicolon
		/// fails; null also fails.
		/// </summary>
		private static bool isValidOrderBy(string orderByField)
		{
			return orderByField != null && Regex.IsMatch(orderByField, @"^[\w\s,\.]*$");
		}

		/// <summary>
		/// getArrayList returns this same list and not a copy, so changes the caller makes show up
		/// here.
		/// </summary>
		private System.Collections.ArrayList collectionItems = new System.Collections.ArrayList();

		public System.Collections.ArrayList getArrayList()
		{
			return collectionItems;
		}
	}
}
