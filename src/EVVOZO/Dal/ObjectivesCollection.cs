/*
 * Queries the Objectives table by example, in the same way as the other collection classes.
 * Setting a property raises its Changed flag. loadData turns the flagged properties into where
 * conditions, checks any sort list with checkOrderBy, and appends one EVVOZO.Bll.ObjectivesEntity
 * per returned row to the list that getArrayList returns. Flags and results persist across calls.
 */
using System;
using System.Data;
using System.Collections;

namespace EVVOZO.Dal
{
	public class ObjectivesCollection
	{
		ArrayList collectionItems = new ArrayList();
		bool isNew;
		
		/// <summary>
		/// The flag, not the value, decides filtering, so quizID set to 0 still filters on
		/// quizID=0.
		/// </summary>
		int _listOrder;
		bool listOrderChanged;
		string _objectiveDesc;
		bool objectiveDescChanged;
		int _objectiveID;
		bool objectiveIDChanged;
		int _questionCnt;
		bool questionCntChanged;
		int _quizID;
		bool quizIDChanged;
		
		public int listOrder
		{
			set
			{
				_listOrder = value;
				listOrderChanged = true;
			}
			get
			{
				return _listOrder;
			}
		}
		
		public string objectiveDesc
		{
			set
			{
				_objectiveDesc = value;
				objectiveDescChanged = true;
			}
			get
			{
				return _objectiveDesc;
			}
		}
		
		public int objectiveID
		{
			set
			{
				_objectiveID = value;
				objectiveIDChanged = true;
			}
			get
			{
				return _objectiveID;
			}
		}
		
		public int questionCnt
		{
			set
			{
				_questionCnt = value;
				questionCntChanged = true;
			}
			get
			{
				return _questionCnt;
			}
		}
		
		public int quizID
		{
			set
			{
				_quizID = value;
				quizIDChanged = true;
			}
			get
			{
				return _quizID;
			}
		}
		/// <summary>
		/// Only the default branch is reached from this class, because loadData asks only for "int"
		/// and "string", so values come back unchanged.
		/// </summary>
		private object assignVar(object fromValue, string expectedType)
		{
			object toValue = null;
			switch (expectedType)
			{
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
					if (fromValue.ToString() == "0/0/0000 0:00:00 AM") toValue = null;
					else toValue = DateTime.Parse(fromValue.ToString());
					break;
				default:
					toValue = fromValue;
					break;
			}
			return toValue;
		}
		
		public void loadData()
		{
			loadData("");
		}
		
		public void loadData(string orderByField)
		{
			string whereClause = "";
			// With only quizID=3 set, the clause builds as "quizID=3 and ", and the trim below
			// turns it into " where quizID=3 ".
			if (listOrderChanged)
			{
				whereClause += String.Format("listOrder={0} and ", listOrder);
			}
			if (objectiveDescChanged)
			{
				whereClause += String.Format("objectiveDesc={0} and ", DB.fixQuotes(objectiveDesc));
			}
			if (objectiveIDChanged)
			{
				whereClause += String.Format("objectiveID={0} and ", objectiveID);
			}
			if (questionCntChanged)
			{
				whereClause += String.Format("questionCnt={0} and ", questionCnt);
			}
			if (quizIDChanged)
			{
				whereClause += String.Format("quizID={0} and ", quizID);
			}
			
			if (whereClause.Length > 4)
			{
				whereClause = " where " + whereClause.Substring(0,whereClause.Length-4);
			}
			
			string orderBy = "";
			if (orderByField != "")
			{
				// An empty sort string skips validation; otherwise an invalid part throws
				// ArgumentException before any SQL runs.
				orderBy = "order by " + checkOrderBy(orderByField);
			}
			
			string sql = String.Format(@"select ListOrder
,ObjectiveDesc
,ObjectiveID
,QuestionCnt
,QuizID from Objectives {0} {1}",whereClause,orderBy);
			DataSet ds = DB.getDataSet(sql);
			// Reads the "ds" table; name lookups on the row fall back to a case-insensitive match
			// against the selected columns.
			foreach (DataRow dr in ds.Tables["ds"].Rows)
			{
				EVVOZO.Bll.ObjectivesEntity b = new EVVOZO.Bll.ObjectivesEntity();
				if (dr["listOrder"] != System.DBNull.Value)
				{
					// The (int) cast unboxes, so it throws InvalidCastException if the column
					// arrives as any type other than Int32.
					b.listOrder = (int)assignVar(dr["listOrder"], "int");
				}
				if (dr["objectiveDesc"] != System.DBNull.Value)
				{
					b.objectiveDesc = (string)assignVar(dr["objectiveDesc"], "string");
				}
				if (dr["objectiveID"] != System.DBNull.Value)
				{
					b.objectiveID = (int)assignVar(dr["objectiveID"], "int");
				}
				if (dr["questionCnt"] != System.DBNull.Value)
				{
					b.questionCnt = (int)assignVar(dr["questionCnt"], "int");
				}
				if (dr["quizID"] != System.DBNull.Value)
				{
					b.quizID = (int)assignVar(dr["quizID"], "int");
				}
				// Appended after any rows from earlier calls, because the list is never cleared.
				collectionItems.Add(b);
			}
		}
		/// <summary>
		/// Same rules as the other sort checkers: each comma-separated part is one of the five
		/// columns, optionally prefixed with "Objectives." and optionally followed by asc or desc.
		/// For example, "QuizID, Objectives.ListOrder desc" passes, while "QuizID asc desc" throws.
		/// </summary>
		private static string checkOrderBy(string orderByField)
		{
			string[] columns = { "ListOrder", "ObjectiveDesc", "ObjectiveID", "QuestionCnt", "QuizID" };
			foreach (string part in orderByField.Split(','))
			{
				string[] words = part.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				bool valid = words.Length == 1 || (words.Length == 2 && (String.Equals(words[1], "asc", StringComparison.OrdinalIgnoreCase) || String.Equals(words[1], "desc", StringComparison.OrdinalIgnoreCase)));
				if (valid)
				{
					string column = words[0];
					if (column.StartsWith("Objectives.", StringComparison.OrdinalIgnoreCase)) column = column.Substring("Objectives.".Length);
					valid = Array.Exists(columns, delegate(string c) { return String.Equals(c, column, StringComparison.OrdinalIgnoreCase); });
				}
				if (!valid) throw new ArgumentException("Invalid sort field: " + part, "orderByField");
			}
			return orderByField;
		}
		/// <summary>
		/// Returns the internal list itself, not a copy.
		/// </summary>
		public ArrayList getArrayList()
		{
			return collectionItems;
		}
	}
}
