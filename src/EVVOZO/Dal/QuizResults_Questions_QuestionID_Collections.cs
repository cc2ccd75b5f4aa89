using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;

namespace EVVOZO.Dal
{
	/// <summary>
	/// Provides an object representation of the result for stored procs
	/// and methods for selecting the data. It is
	/// designed for use in data bound collection objects.
	/// </summary>
	/// <remarks>
	/// Use this class or derivitives of it when you need to perform a select
	/// that will return multiple rows. The resulting dataset will be transformed
	/// into a entity of the type loaded into this object.
	/// </remarks>
	public class QuizResults_Questions_QuestionID_Collections
	{
		/// <summary>
		/// This list is never cleared, so each loadData call appends its rows after those from
		/// earlier calls.
		/// </summary>
		private ArrayList collectionItems = new ArrayList();

		#region Local Variables
		/// <summary>
		/// Each flag is set only by its property setter and is never reset. Setting a property,
		/// even to 0 or null, turns that field into a filter for every later loadData call.
		/// </summary>
		private bool QuizResults_answerIDChanged;
		private bool QuizResults_answerInputChanged;
		private bool QuizResults_examTimeChanged;
		private bool QuizResults_questionIDChanged;
		private bool QuizResults_quizAttemptIDChanged;
		private bool QuizResults_quizResultIDChanged;
		private bool Questions_explanationChanged;
		private bool Questions_objectiveIDChanged;
		private bool Questions_questionIDChanged;
		private bool Questions_questionTextChanged;
		private bool Questions_selectionTypeChanged;

		/// <summary>
		/// Both objects are created in the constructor and only hold the filter values. Until a
		/// property is set, its getter returns that object's default.
		/// </summary>
		private QuizResults _QuizResults;
		private Questions _Questions;

		#endregion

		#region Class Properties
		/// <summary>
		///	Int32 answerID [required: true] ;
		/// </summary>
      	public int QuizResults_answerID {
        	get {	
        		return _QuizResults.answerID;
        	}
        	set {
        		_QuizResults.answerID=value; 
				QuizResults_answerIDChanged = true;
        	}
		}
		/// <summary>
		///	String answerInput [required: false] ;
		/// </summary>
      	public string QuizResults_answerInput {
        	get {	
        		return _QuizResults.answerInput;
        	}
        	set {
        		_QuizResults.answerInput=value; 
				QuizResults_answerInputChanged = true;
        	}
		}
		/// <summary>
		///	DateTime examTime [required: false] ;
		/// </summary>
      	public System.DateTime? QuizResults_examTime {
        	get {	
        		return _QuizResults.examTime;
        	}
        	set {
        		_QuizResults.examTime=value; 
				QuizResults_examTimeChanged = true;
        	}
		}
		/// <summary>
		///	Int32 questionID [required: true] ;
		/// </summary>
      	public int QuizResults_questionID {
        	get {	
        		return _QuizResults.questionID;
        	}
        	set {
        		_QuizResults.questionID=value; 
				QuizResults_questionIDChanged = true;
        	}
		}
		/// <summary>
		///	Int32 quizAttemptID [required: true] ;
		/// </summary>
      	public int QuizResults_quizAttemptID {
        	get {	
        		return _QuizResults.quizAttemptID;
        	}
        	set {
        		_QuizResults.quizAttemptID=value; 
				QuizResults_quizAttemptIDChanged = true;
        	}
		}
		/// <summary>
		///	Int32 quizResultID [key, required: true] ;
		/// </summary>
      	public int QuizResults_quizResultID {
        	get {	
        		return _QuizResults.quizResultID;
        	}
        	set {
        		_QuizResults.quizResultID=value; 
				QuizResults_quizResultIDChanged = true;
        	}
		}
		/// <summary>
		///	String explanation [required: false] ;
		/// </summary>
      	public string Questions_explanation {
        	get {	
        		return _Questions.explanation;
        	}
        	set {
        		_Questions.explanation=value; 
				Questions_explanationChanged = true;
        	}
		}
		/// <summary>
		///	Int32 objectiveID [required: true] ;
		/// </summary>
      	public int Questions_objectiveID {
        	get {	
        		return _Questions.objectiveID;
        	}
        	set {
        		_Questions.objectiveID=value; 
				Questions_objectiveIDChanged = true;
        	}
		}
		/// <summary>
		///	Int32 questionID [key, required: true] ;
		/// </summary>
      	public int Questions_questionID {
        	get {	
        		return _Questions.questionID;
        	}
        	set {
        		_Questions.questionID=value; 
				Questions_questionIDChanged = true;
        	}
		}
		/// <summary>
		///	String questionText [required: false] ;
		/// </summary>
      	public string Questions_questionText {
        	get {	
        		return _Questions.questionText;
        	}
        	set {
        		_Questions.questionText=value; 
				Questions_questionTextChanged = true;
        	}
		}
		/// <summary>
		///	String selectionType [required: true] ;
		/// </summary>
      	public string Questions_selectionType {
        	get {	
        		return _Questions.selectionType;
        	}
        	set {
        		_Questions.selectionType=value; 
				Questions_selectionTypeChanged = true;
        	}
		}
		#endregion
		/// <summary>
		/// Creates a new QuizResults_Questions_QuestionID_Collections object. Set the
		/// fields to filter on and call the loadData method to fill the collection.
		/// </summary>
		public QuizResults_Questions_QuestionID_Collections()
		{
			_QuizResults = new QuizResults();
			_Questions = new Questions();
		}
		public void loadData()
		{
			loadData("");
		}
		/// <summary>
		/// Only "bool" and "DateTime?" are converted. "int" and "string" fall to default and come
		/// back unchanged, so the caller's cast must match the column's runtime type. fromValue
		/// must not be null; the callers skip DBNull before calling.
		/// </summary>
		private object assignVar(object fromValue,string expectedType)
		{
			object assignValue;
			switch (expectedType)
			{
				case "bool":
					// "1" or "true" in any letter case gives true. Any other text, including "0"
					// or "yes", gives false.
					if(fromValue.ToString()=="1" || fromValue.ToString().ToLower()=="true")
					{
						assignValue=true;
					}
					else
					{
						assignValue=false;
					}
					break;
				case "DateTime?":
					// This is an exact text match. Any other text is parsed by DateTime.Parse
					// under the current culture and throws if it is not a date.
					if(fromValue.ToString()=="0/0/0000 0:00:00 AM")
					{
						assignValue=null; //date was null in DB.  We need to return that value.
					}
					else
					{
						assignValue=DateTime.Parse(fromValue.ToString());
					}
					break;
				default:
					assignValue=fromValue;
					break;
			}
			return assignValue;
		}
		public void loadData(string orderByField)
		{
			//
			// Generates a where clause (not including the keyword 'where')
			// based on the local variables. This is used by the loadData method.
			//

			string whereClause="";
			// Each changed field adds "condition and ". A later step trims the trailing "and ".
			if(QuizResults_answerIDChanged)
			{
				// Numeric fields are formatted directly, with no quoting.
				whereClause+=string.Format("QuizResults.answerID={0} and ",_QuizResults.answerID);
			}
			if(QuizResults_answerInputChanged)
			{
				// No quotes are added here. The text returned by DB.fixQuotes goes straight after
				// "=".
				whereClause+=string.Format("QuizResults.answerInput={0} and ",DB.fixQuotes(_QuizResults.answerInput));
			}
			if(QuizResults_examTimeChanged)
			{
				whereClause+=string.Format("QuizResults.examTime={0} and ",DB.fixQuotes(_QuizResults.examTime));
			}
			if(QuizResults_questionIDChanged)
			{
				whereClause+=string.Format("QuizResults.questionID={0} and ",_QuizResults.questionID);
			}
			if(QuizResults_quizAttemptIDChanged)
			{
				whereClause+=string.Format("QuizResults.quizAttemptID={0} and ",_QuizResults.quizAttemptID);
			}
			if(QuizResults_quizResultIDChanged)
			{
				whereClause+=string.Format("QuizResults.quizResultID={0} and ",_QuizResults.quizResultID);
			}
			if(Questions_explanationChanged)
			{
				whereClause+=string.Format("Questions.explanation={0} and ",DB.fixQuotes(_Questions.explanation));
			}
			if(Questions_objectiveIDChanged)
			{
				whereClause+=string.Format("Questions.objectiveID={0} and ",_Questions.objectiveID);
			}
			if(Questions_questionIDChanged)
			{
				whereClause+=string.Format("Questions.questionID={0} and ",_Questions.questionID);
			}
			if(Questions_questionTextChanged)
			{
				whereClause+=string.Format("Questions.questionText={0} and ",DB.fixQuotes(_Questions.questionText));
			}
			if(Questions_selectionTypeChanged)
			{
				whereClause+=string.Format("Questions.selectionType={0} and ",DB.fixQuotes(_Questions.selectionType));
			}

			// The last 4 characters, "and ", are cut off. For one filter,
			// "QuizResults.questionID=7 and " becomes " where QuizResults.questionID=7 ". With no
			// filters the string stays empty, and every joined row is returned.
			if(whereClause.Length>4) whereClause=" where " + whereClause.Substring(0,whereClause.Length-4);

			string orderByClause="";
			// orderByField is appended verbatim. An empty string means no ordering. Pass a
			// selected column or alias, e.g. "QuizResults_examTime".
			if(orderByField!="") orderByClause="order by " + orderByField;
			// Because of the inner join, quiz results with no matching question are left out. Each
			// "Table_column" alias must match the name read from the DataRow below.
			string cmdText=string.Format("select QuizResults.answerID as QuizResults_answerID,QuizResults.answerInput as QuizResults_answerInput,QuizResults.examTime as QuizResults_examTime,QuizResults.questionID as QuizResults_questionID,QuizResults.quizAttemptID as QuizResults_quizAttemptID,QuizResults.quizResultID as QuizResults_quizResultID,Questions.explanation as Questions_explanation,Questions.objectiveID as Questions_objectiveID,Questions.questionID as Questions_questionID,Questions.questionText as Questions_questionText,Questions.selectionType as Questions_selectionType from QuizResults inner join Questions on QuizResults.QuestionID = Questions.QuestionID {0} {1}" ,whereClause,orderByClause);

			DataSet ds=DB.getDataSet(cmdText);
			// Rows are read only from the table named "ds" in the returned DataSet.
			foreach(DataRow dr in ds.Tables["ds"].Rows)
			{
				QuizResults_Questions_QuestionID tempEntity;
				// Items are QuizResults_Questions_QuestionID objects, not this collection type.
				// Callers of getArrayList cast to that type.
				tempEntity=new QuizResults_Questions_QuestionID();
				// A DBNull column is skipped, so that field keeps the new entity's default (0 or
				// null).
				if(dr["QuizResults_answerID"]!=System.DBNull.Value) tempEntity.QuizResults_answerID=(int)assignVar(dr["QuizResults_answerID"],"int");
				if(dr["QuizResults_answerInput"]!=System.DBNull.Value) tempEntity.QuizResults_answerInput=(string)assignVar(dr["QuizResults_answerInput"],"string");
				if(dr["QuizResults_examTime"]!=System.DBNull.Value) tempEntity.QuizResults_examTime=(System.DateTime?)assignVar(dr["QuizResults_examTime"],"DateTime?");
				if(dr["QuizResults_questionID"]!=System.DBNull.Value) tempEntity.QuizResults_questionID=(int)assignVar(dr["QuizResults_questionID"],"int");
				if(dr["QuizResults_quizAttemptID"]!=System.DBNull.Value) tempEntity.QuizResults_quizAttemptID=(int)assignVar(dr["QuizResults_quizAttemptID"],"int");
				if(dr["QuizResults_quizResultID"]!=System.DBNull.Value) tempEntity.QuizResults_quizResultID=(int)assignVar(dr["QuizResults_quizResultID"],"int");
				if(dr["Questions_explanation"]!=System.DBNull.Value) tempEntity.Questions_explanation=(string)assignVar(dr["Questions_explanation"],"string");
				if(dr["Questions_objectiveID"]!=System.DBNull.Value) tempEntity.Questions_objectiveID=(int)assignVar(dr["Questions_objectiveID"],"int");
				if(dr["Questions_questionID"]!=System.DBNull.Value) tempEntity.Questions_questionID=(int)assignVar(dr["Questions_questionID"],"int");
				if(dr["Questions_questionText"]!=System.DBNull.Value) tempEntity.Questions_questionText=(string)assignVar(dr["Questions_questionText"],"string");
				if(dr["Questions_selectionType"]!=System.DBNull.Value) tempEntity.Questions_selectionType=(string)assignVar(dr["Questions_selectionType"],"string");
				collectionItems.Add(tempEntity);
			}
		}
		/// <summary>
		/// Returns the internal list itself. Changes a caller makes to it show up in this
		/// collection.
		/// </summary>
		public ArrayList getArrayList()
		{
			return collectionItems;
		}
	}
}
