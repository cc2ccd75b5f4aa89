/*
 * Query-by-example readers over two SQL join pairs: attached files with their data rows, and quiz
 * results with their answers. Setting a public property stores the value in a wrapped table object
 * and raises a matching flag. loadData turns every flagged field into an equality condition, joins
 * the two tables on their shared ID, runs the text through DB.getDataSet and maps columns back
 * through assignVar. The Collections classes append one new item per result row to an ArrayList
 * returned by getArrayList, while QuizResults_Answers_AnswerID copies only the first row into its
 * own two entities. Set filters first, then call loadData, then read the results.
 */
using System;
using System.Data;
using System.Collections;
using System.Text.RegularExpressions;

namespace EVVOZO.Dal
{
	/// <summary>
	/// Collects joined AttachedFileData and AttachedFiles rows that match whichever properties were
	/// set before loadData, with each row becoming a new
	/// AttachedFileData_AttachedFiles_AttachedFileID item.
	/// </summary>
	public class AttachedFileData_AttachedFiles_AttachedFileID_Collections
	{

		#region Private Globals
		/// <summary>
		/// One flag per column, false until that property's setter runs. loadData adds a condition
		/// only for flagged columns, and nothing here resets them, so a filter set once applies to
		/// every later load on this instance.
		/// </summary>
		private bool AttachedFileData_attachedFileIDChanged;
private bool AttachedFileData_dataChanged;
private bool AttachedFileData_segmentIDChanged;
private bool AttachedFiles_attachedFileIDChanged;
private bool AttachedFiles_dataFilenameChanged;
private bool AttachedFiles_dataFilenameExtChanged;
private bool AttachedFiles_dataLengthChanged;
private bool AttachedFiles_dataTypeChanged;
private bool AttachedFiles_dateSubmitChanged;
private bool AttachedFiles_descriptionChanged;
private bool AttachedFiles_documentIDChanged;
private bool AttachedFiles_useFileForDataChanged;
private bool AttachedFiles_userFileNameChanged;
/// <summary>
/// These hold the filter values only; loaded rows go into new items, not into these objects.
/// </summary>
private AttachedFileData _AttachedFileData;
private AttachedFiles _AttachedFiles;
		#endregion Private Globals
		#region Public Properties
		/// <summary>
		/// Each property reads and writes straight through to the wrapped table object, and only
		/// the setter raises the flag. Assigning a value equal to the default, such as 0, still
		/// becomes a filter like AttachedFileData.attachedFileID=0.
		/// </summary>
		public int AttachedFileData_attachedFileID
		{
			get { return _AttachedFileData.attachedFileID; }
			set { _AttachedFileData.attachedFileID = value; AttachedFileData_attachedFileIDChanged = true; }
		}
public Byte[] AttachedFileData_data
		{
			get { return _AttachedFileData.data; }
			set { _AttachedFileData.data = value; AttachedFileData_dataChanged = true; }
		}
public int AttachedFileData_segmentID
		{
			get { return _AttachedFileData.segmentID; }
			set { _AttachedFileData.segmentID = value; AttachedFileData_segmentIDChanged = true; }
		}
public int AttachedFiles_attachedFileID
		{
			get { return _AttachedFiles.attachedFileID; }
			set { _AttachedFiles.attachedFileID = value; AttachedFiles_attachedFileIDChanged = true; }
		}
public string AttachedFiles_dataFilename
		{
			get { return _AttachedFiles.dataFilename; }
			set { _AttachedFiles.dataFilename = value; AttachedFiles_dataFilenameChanged = true; }
		}
public string AttachedFiles_dataFilenameExt
		{
			get { return _AttachedFiles.dataFilenameExt; }
			set { _AttachedFiles.dataFilenameExt = value; AttachedFiles_dataFilenameExtChanged = true; }
		}
/// <summary>
/// dataLength is a string, so a filter on it goes through DB.fixQuotes like the other text columns
/// instead of being written as a bare number.
/// </summary>
public string AttachedFiles_dataLength
		{
			get { return _AttachedFiles.dataLength; }
			set { _AttachedFiles.dataLength = value; AttachedFiles_dataLengthChanged = true; }
		}
public string AttachedFiles_dataType
		{
			get { return _AttachedFiles.dataType; }
			set { _AttachedFiles.dataType = value; AttachedFiles_dataTypeChanged = true; }
		}
/// <summary>
/// A dateSubmit filter reaches the SQL as whatever DB.fixQuotes produces for a DateTime? value.
/// </summary>
public DateTime? AttachedFiles_dateSubmit
		{
			get { return _AttachedFiles.dateSubmit; }
			set { _AttachedFiles.dateSubmit = value; AttachedFiles_dateSubmitChanged = true; }
		}
public string AttachedFiles_description
		{
			get { return _AttachedFiles.description; }
			set { _AttachedFiles.description = value; AttachedFiles_descriptionChanged = true; }
		}
public int AttachedFiles_documentID
		{
			get { return _AttachedFiles.documentID; }
			set { _AttachedFiles.documentID = value; AttachedFiles_documentIDChanged = true; }
		}
public bool AttachedFiles_useFileForData
		{
			get { return _AttachedFiles.useFileForData; }
			set { _AttachedFiles.useFileForData = value; AttachedFiles_useFileForDataChanged = true; }
		}
public string AttachedFiles_userFileName
		{
			get { return _AttachedFiles.userFileName; }
			set { _AttachedFiles.userFileName = value; AttachedFiles_userFileNameChanged = true; }
		}
		#endregion Public Properties
		#region Constructors
		/// <summary>
		/// Both wrapped objects are created here so getters and setters work before any load;
		/// nothing later replaces them.
		/// </summary>
		public AttachedFileData_AttachedFiles_AttachedFileID_Collections()
        {
			_AttachedFileData = new AttachedFileData();
			_AttachedFiles = new AttachedFiles();
        }
		#endregion Constructors
		/// <summary>
		/// An empty string fails the IsNullOrEmpty test in the overload, so no order by clause is
		/// added.
		/// </summary>
		public void loadData()
		{
			loadData("");
		}
		/// <summary>
		/// Converts a raw column value by the given type name. Only "bool" and "DateTime?" are
		/// transformed; every other name returns the value unchanged and leaves the caller's cast
		/// to do the work. For example, (int) needs the column to hold a boxed Int32 exactly, or
		/// the unboxing throws InvalidCastException. Callers filter out DBNull before calling.
		/// </summary>
		private object assignVar(object fromValue, string expectedType)
		{
			object toValue = null;
			switch (expectedType)
			{
				case "bool":
					// A bit column's boxed bool gives "True", which lowercases to "true"; "1" is
					// also accepted. Anything else, such as "0", "yes" or "-1", becomes false.
					if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
						toValue = true;
					else
						toValue = false;
					break;
				case "DateTime?":
					// That exact zero-date text maps to null. Any other text goes through
					// DateTime.Parse with the current culture, which throws FormatException on
					// unreadable text. A boxed DateTime is turned into text and parsed back, so
					// its milliseconds are dropped, because the default text form carries whole
					// seconds only.
					if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
						toValue = null;
						else
						toValue = DateTime.Parse(fromValue.ToString());
					break;
				default:
					toValue = fromValue;
					break;
			}
			return toValue;
		}
		/// <summary>
		/// Builds the statement in one string: the flagged filters joined with and, then the fixed
		/// select and join, then the optional order by. It appends one item per returned row to
		/// collectionItems without clearing it first, so two calls leave both result sets in the
		/// list.
		/// </summary>
		public void loadData(string orderByField)
		{	
			string where = "";
			#region Create order by statement
			string orderBy = "";
			// orderByField is used only if it is non-empty and made solely of letters, digits,
			// underscores, dots, commas and whitespace. For example, "AttachedFiles.dateSubmit
			// desc, AttachedFiles.userFileName" passes. A value with quotes, parentheses or
			// semicolons is dropped silently, and the rows come back unordered.
			if (!string.IsNullOrEmpty(orderByField) && Regex.IsMatch(orderByField, @"^[A-Za-z0-9_.,\s]+$"))
				orderBy = "order by " + orderByField;
			#endregion
			// Numeric columns are formatted straight into the text with {0}, while text and date
			// columns go through DB.fixQuotes.
			if (AttachedFileData_attachedFileIDChanged) {
				where += string.Format("AttachedFileData.attachedFileID={0} and ", _AttachedFileData.attachedFileID);
			}
			if (AttachedFileData_dataChanged) {
				where += string.Format("AttachedFileData.data={0} and ", _AttachedFileData.data);
			}
			if (AttachedFileData_segmentIDChanged) {
				where += string.Format("AttachedFileData.segmentID={0} and ", _AttachedFileData.segmentID);
			}
			if (AttachedFiles_attachedFileIDChanged) {
				where += string.Format("AttachedFiles.attachedFileID={0} and ", _AttachedFiles.attachedFileID);
			}
			if (AttachedFiles_dataFilenameChanged) {
				where += string.Format("AttachedFiles.dataFilename={0} and ", DB.fixQuotes(_AttachedFiles.dataFilename));
			}
			if (AttachedFiles_dataFilenameExtChanged) {
				where += string.Format("AttachedFiles.dataFilenameExt={0} and ", DB.fixQuotes(_AttachedFiles.dataFilenameExt));
			}
			if (AttachedFiles_dataLengthChanged) {
				where += string.Format("AttachedFiles.dataLength={0} and ", DB.fixQuotes(_AttachedFiles.dataLength));
			}
			if (AttachedFiles_dataTypeChanged) {
				where += string.Format("AttachedFiles.dataType={0} and ", DB.fixQuotes(_AttachedFiles.dataType));
			}
			if (AttachedFiles_dateSubmitChanged) {
				where += string.Format("AttachedFiles.dateSubmit={0} and ", DB.fixQuotes(_AttachedFiles.dateSubmit));
			}
			if (AttachedFiles_descriptionChanged) {
				where += string.Format("AttachedFiles.description={0} and ", DB.fixQuotes(_AttachedFiles.description));
			}
			if (AttachedFiles_documentIDChanged) {
				where += string.Format("AttachedFiles.documentID={0} and ", _AttachedFiles.documentID);
			}
			if (AttachedFiles_useFileForDataChanged) {
				// false matches both 0 and NULL, while true matches only 1, because
				// Convert.ToInt32 turns the bool into 0 or 1. For example, false yields
				// "(AttachedFiles.useFileForData=0 or AttachedFiles.useFileForData is null) and ".
				if (_AttachedFiles.useFileForData == false) {
					where += string.Format("(AttachedFiles.useFileForData={0} or AttachedFiles.useFileForData is null) and ", Convert.ToInt32(_AttachedFiles.useFileForData));
				} else {
					where += string.Format("AttachedFiles.useFileForData={0} and ", Convert.ToInt32(_AttachedFiles.useFileForData));
				}
			}
			if (AttachedFiles_userFileNameChanged) {
				where += string.Format("AttachedFiles.userFileName={0} and ", DB.fixQuotes(_AttachedFiles.userFileName));
			}
			#region Attach Where to select statement
			// Every condition ends in "and ", so cutting the last four characters removes the
			// dangling keyword and leaves a trailing space. For example,
			// "AttachedFiles.documentID=7 and " becomes " where AttachedFiles.documentID=7 ". With
			// no flags set the string stays empty, and the select runs unfiltered.
			if (where.Length > 4)
				where = " where " + where.Substring(0, where.Length - 4);
			#endregion
			// Each column is aliased as Table_column so the reader below can look values up under
			// the same names as the properties. The inner join drops rows without a partner in the
			// other table, and a file with several AttachedFileData rows appears once per row.
			string SQL = string.Format("select AttachedFileData.attachedFileID as AttachedFileData_attachedFileID,AttachedFileData.data as AttachedFileData_data,AttachedFileData.segmentID as AttachedFileData_segmentID,AttachedFiles.attachedFileID as AttachedFiles_attachedFileID,AttachedFiles.dataFilename as AttachedFiles_dataFilename,AttachedFiles.dataFilenameExt as AttachedFiles_dataFilenameExt,AttachedFiles.dataLength as AttachedFiles_dataLength,AttachedFiles.dataType as AttachedFiles_dataType,AttachedFiles.dateSubmit as AttachedFiles_dateSubmit,AttachedFiles.description as AttachedFiles_description,AttachedFiles.documentID as AttachedFiles_documentID,AttachedFiles.useFileForData as AttachedFiles_useFileForData,AttachedFiles.userFileName as AttachedFiles_userFileName from AttachedFileData inner join AttachedFiles on AttachedFileData.AttachedFileID = AttachedFiles.AttachedFileID {0} {1}", where, orderBy);
			// Results are read from the table named "ds" in the returned DataSet; an empty result
			// adds nothing to the list.
			DataSet ds = DB.getDataSet(SQL);
			foreach (DataRow dr in ds.Tables["ds"].Rows)
			{
				AttachedFileData_AttachedFiles_AttachedFileID obj = new AttachedFileData_AttachedFiles_AttachedFileID();
				// A NULL column is skipped, leaving the item's default value, such as 0 for an int
				// or null for a string.
				if (dr["AttachedFileData_attachedFileID"] != System.DBNull.Value)
				{
					obj.AttachedFileData_attachedFileID = (int)assignVar(dr["AttachedFileData_attachedFileID"], "int");
				}
				if (dr["AttachedFileData_data"] != System.DBNull.Value)
				{
					// byte[] passes through assignVar unchanged, so the cast needs the column to
					// come back as a byte array.
					obj.AttachedFileData_data = (Byte[])assignVar(dr["AttachedFileData_data"], "byte[]");
				}
				if (dr["AttachedFileData_segmentID"] != System.DBNull.Value)
				{
					obj.AttachedFileData_segmentID = (int)assignVar(dr["AttachedFileData_segmentID"], "int");
				}
				if (dr["AttachedFiles_attachedFileID"] != System.DBNull.Value)
				{
					obj.AttachedFiles_attachedFileID = (int)assignVar(dr["AttachedFiles_attachedFileID"], "int");
				}
				if (dr["AttachedFiles_dataFilename"] != System.DBNull.Value)
				{
					obj.AttachedFiles_dataFilename = (string)assignVar(dr["AttachedFiles_dataFilename"], "string");
				}
				if (dr["AttachedFiles_dataFilenameExt"] != System.DBNull.Value)
				{
					obj.AttachedFiles_dataFilenameExt = (string)assignVar(dr["AttachedFiles_dataFilenameExt"], "string");
				}
				if (dr["AttachedFiles_dataLength"] != System.DBNull.Value)
				{
					obj.AttachedFiles_dataLength = (string)assignVar(dr["AttachedFiles_dataLength"], "string");
				}
				if (dr["AttachedFiles_dataType"] != System.DBNull.Value)
				{
					obj.AttachedFiles_dataType = (string)assignVar(dr["AttachedFiles_dataType"], "string");
				}
				if (dr["AttachedFiles_dateSubmit"] != System.DBNull.Value)
				{
					obj.AttachedFiles_dateSubmit = (DateTime?)assignVar(dr["AttachedFiles_dateSubmit"], "DateTime?");
				}
				if (dr["AttachedFiles_description"] != System.DBNull.Value)
				{
					obj.AttachedFiles_description = (string)assignVar(dr["AttachedFiles_description"], "string");
				}
				if (dr["AttachedFiles_documentID"] != System.DBNull.Value)
				{
					obj.AttachedFiles_documentID = (int)assignVar(dr["AttachedFiles_documentID"], "int");
				}
				if (dr["AttachedFiles_useFileForData"] != System.DBNull.Value)
				{
					obj.AttachedFiles_useFileForData = (bool)assignVar(dr["AttachedFiles_useFileForData"], "bool");
				}
				if (dr["AttachedFiles_userFileName"] != System.DBNull.Value)
				{
					obj.AttachedFiles_userFileName = (string)assignVar(dr["AttachedFiles_userFileName"], "string");
				}
				// Items are added in the order the database returns them, which is defined only
				// when the order by clause was accepted.
				collectionItems.Add(obj);
			}
		}
		/// <summary>
		/// Shared by every loadData call on this instance and handed out by reference from
		/// getArrayList, so callers see, and can modify, the same list.
		/// </summary>
		private ArrayList collectionItems = new ArrayList();
		public ArrayList getArrayList()
		{ 
			return collectionItems;
		}  
	}
	/// <summary>
	/// Single-record form of the QuizResults and Answers join: the same two entity objects carry
	/// the filter before loadData and the first matching row after it.
	/// </summary>
	public class QuizResults_Answers_AnswerID
	{
		#region Private Globals
		/// <summary>
		/// Flags work as in the Collections classes: only the public setters raise them, and they
		/// survive loadData. A second call therefore filters on whatever values the first call
		/// loaded into the flagged fields.
		/// </summary>
		private bool QuizResults_answerIDChanged;
private bool QuizResults_answerInputChanged;
private bool QuizResults_examTimeChanged;
private bool QuizResults_questionIDChanged;
private bool QuizResults_quizAttemptIDChanged;
private bool QuizResults_quizResultIDChanged;
private bool Answers_answerIDChanged;
private bool Answers_answerTextChanged;
private bool Answers_isCorrectChanged;
private bool Answers_questionIDChanged;
/// <summary>
/// Business-layer entities, unlike the data-layer objects held by the quiz Collections class;
/// getQuizResultsObject and getAnswersObject return these.
/// </summary>
private EVVOZO.Bll.QuizResultsEntity _QuizResults;
private EVVOZO.Bll.AnswersEntity _Answers;
		#endregion Private Globals
		#region Public Properties
		public int QuizResults_answerID
		{
			get { return _QuizResults.answerID; }
			set { _QuizResults.answerID = value; QuizResults_answerIDChanged = true; }
		}
public string QuizResults_answerInput
		{
			get { return _QuizResults.answerInput; }
			set { _QuizResults.answerInput = value; QuizResults_answerInputChanged = true; }
		}
public DateTime? QuizResults_examTime
		{
			get { return _QuizResults.examTime; }
			set { _QuizResults.examTime = value; QuizResults_examTimeChanged = true; }
		}
public int QuizResults_questionID
		{
			get { return _QuizResults.questionID; }
			set { _QuizResults.questionID = value; QuizResults_questionIDChanged = true; }
		}
public int QuizResults_quizAttemptID
		{
			get { return _QuizResults.quizAttemptID; }
			set { _QuizResults.quizAttemptID = value; QuizResults_quizAttemptIDChanged = true; }
		}
public int QuizResults_quizResultID
		{
			get { return _QuizResults.quizResultID; }
			set { _QuizResults.quizResultID = value; QuizResults_quizResultIDChanged = true; }
		}
public int Answers_answerID
		{
			get { return _Answers.answerID; }
			set { _Answers.answerID = value; Answers_answerIDChanged = true; }
		}
public string Answers_answerText
		{
			get { return _Answers.answerText; }
			set { _Answers.answerText = value; Answers_answerTextChanged = true; }
		}
public bool Answers_isCorrect
		{
			get { return _Answers.isCorrect; }
			set { _Answers.isCorrect = value; Answers_isCorrectChanged = true; }
		}
public int Answers_questionID
		{
			get { return _Answers.questionID; }
			set { _Answers.questionID = value; Answers_questionIDChanged = true; }
		}
		#endregion Public Properties
		#region Constructors
		public QuizResults_Answers_AnswerID()
        {
			_QuizResults = new EVVOZO.Bll.QuizResultsEntity();
			_Answers = new EVVOZO.Bll.AnswersEntity();
        }
		#endregion Constructors
		public void loadData()
		{
			loadData("");
		}
		/// <summary>
		/// Same conversions as in the Collections classes: only bool and DateTime? values are
		/// changed, and the rest pass through for the caller's cast.
		/// </summary>
		private object assignVar(object fromValue, string expectedType)
		{
			object toValue = null;
			switch (expectedType)
			{
				case "bool":
					if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
						toValue = true;
					else
						toValue = false;
					break;
				case "DateTime?":
					if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
						toValue = null;
						else
						toValue = DateTime.Parse(fromValue.ToString());
					break;
				default:
					toValue = fromValue;
					break;
			}
			return toValue;
		}
		/// <summary>
		/// The statement has no order by, so when several rows match, which one lands in the
		/// entities depends on the database.
		/// </summary>
		public void loadData(string orderByField)
		{	
			string where = "";
			// Conditions are built exactly as in the Collections classes, one "column=value and "
			// per flagged property.
			if (QuizResults_answerIDChanged) {
				where += string.Format("QuizResults.answerID={0} and ", _QuizResults.answerID);
			}
			if (QuizResults_answerInputChanged) {
				where += string.Format("QuizResults.answerInput={0} and ", DB.fixQuotes(_QuizResults.answerInput));
			}
			if (QuizResults_examTimeChanged) {
				where += string.Format("QuizResults.examTime={0} and ", DB.fixQuotes(_QuizResults.examTime));
			}
			if (QuizResults_questionIDChanged) {
				where += string.Format("QuizResults.questionID={0} and ", _QuizResults.questionID);
			}
			if (QuizResults_quizAttemptIDChanged) {
				where += string.Format("QuizResults.quizAttemptID={0} and ", _QuizResults.quizAttemptID);
			}
			if (QuizResults_quizResultIDChanged) {
				where += string.Format("QuizResults.quizResultID={0} and ", _QuizResults.quizResultID);
			}
			if (Answers_answerIDChanged) {
				where += string.Format("Answers.answerID={0} and ", _Answers.answerID);
			}
			if (Answers_answerTextChanged) {
				where += string.Format("Answers.answerText={0} and ", DB.fixQuotes(_Answers.answerText));
			}
			if (Answers_isCorrectChanged) {
				if (_Answers.isCorrect == false) {
					where += string.Format("(Answers.isCorrect={0} or Answers.isCorrect is null) and ", Convert.ToInt32(_Answers.isCorrect));
				} else {
					where += string.Format("Answers.isCorrect={0} and ", Convert.ToInt32(_Answers.isCorrect));
				}
			}
			if (Answers_questionIDChanged) {
				where += string.Format("Answers.questionID={0} and ", _Answers.questionID);
			}
			#region Attach Where to select statement
			if (where.Length > 4)
				where = " where " + where.Substring(0, where.Length - 4);
			#endregion
			string SQL = string.Format("select QuizResults.answerID as QuizResults_answerID,QuizResults.answerInput as QuizResults_answerInput,QuizResults.examTime as QuizResults_examTime,QuizResults.questionID as QuizResults_questionID,QuizResults.quizAttemptID as QuizResults_quizAttemptID,QuizResults.quizResultID as QuizResults_quizResultID,Answers.answerID as Answers_answerID,Answers.answerText as Answers_answerText,Answers.isCorrect as Answers_isCorrect,Answers.questionID as Answers_questionID from QuizResults inner join Answers on QuizResults.AnswerID = Answers.AnswerID {0}", where);
			DataSet ds = DB.getDataSet(SQL);
			// With no matching row nothing is overwritten, so the entities keep their filter
			// values and defaults; a miss shows only as unchanged fields.
			if (ds.Tables["ds"].Rows.Count > 0)
			{
				// Values are written straight into the entity fields, not through the properties,
				// so loading raises no flags of its own. A NULL column keeps whatever value that
				// field had before the call.
				if (ds.Tables["ds"].Rows[0]["QuizResults_answerID"] != System.DBNull.Value)
				{
					_QuizResults.answerID = (int)assignVar(ds.Tables["ds"].Rows[0]["QuizResults_answerID"], "int");
				}
				if (ds.Tables["ds"].Rows[0]["QuizResults_answerInput"] != System.DBNull.Value)
				{
					_QuizResults.answerInput = (string)assignVar(ds.Tables["ds"].Rows[0]["QuizResults_answerInput"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["QuizResults_examTime"] != System.DBNull.Value)
				{
					_QuizResults.examTime = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["QuizResults_examTime"], "DateTime?");
				}
				if (ds.Tables["ds"].Rows[0]["QuizResults_questionID"] != System.DBNull.Value)
				{
					_QuizResults.questionID = (int)assignVar(ds.Tables["ds"].Rows[0]["QuizResults_questionID"], "int");
				}
				if (ds.Tables["ds"].Rows[0]["QuizResults_quizAttemptID"] != System.DBNull.Value)
				{
					_QuizResults.quizAttemptID = (int)assignVar(ds.Tables["ds"].Rows[0]["QuizResults_quizAttemptID"], "int");
				}
				if (ds.Tables["ds"].Rows[0]["QuizResults_quizResultID"] != System.DBNull.Value)
				{
					_QuizResults.quizResultID = (int)assignVar(ds.Tables["ds"].Rows[0]["QuizResults_quizResultID"], "int");
				}
				if (ds.Tables["ds"].Rows[0]["Answers_answerID"] != System.DBNull.Value)
				{
					_Answers.answerID = (int)assignVar(ds.Tables["ds"].Rows[0]["Answers_answerID"], "int");
				}
				if (ds.Tables["ds"].Rows[0]["Answers_answerText"] != System.DBNull.Value)
				{
					_Answers.answerText = (string)assignVar(ds.Tables["ds"].Rows[0]["Answers_answerText"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["Answers_isCorrect"] != System.DBNull.Value)
				{
					// isCorrect goes through assignVar's text test, so a bit column's True or a 1
					// gives true, and anything else gives false.
					_Answers.isCorrect = (bool)assignVar(ds.Tables["ds"].Rows[0]["Answers_isCorrect"], "bool");
				}
				if (ds.Tables["ds"].Rows[0]["Answers_questionID"] != System.DBNull.Value)
				{
					_Answers.questionID = (int)assignVar(ds.Tables["ds"].Rows[0]["Answers_questionID"], "int");
				}
			}
		}
		/// <summary>
		/// Returns the Answers entity that loadData fills. Writing to its members directly sets no
		/// flag, so such changes do not join the next filter.
		/// </summary>
		public EVVOZO.Bll.AnswersEntity getAnswersObject()
		{
			return _Answers;
		}
		/// <summary>
		/// Returns the QuizResults half of the loaded row, on the same terms as getAnswersObject.
		/// </summary>
		public EVVOZO.Bll.QuizResultsEntity getQuizResultsObject()
		{
			return _QuizResults;
		}
	}	public class QuizResults_Answers_AnswerID_Collections
	{

		#region Private Globals
		/// <summary>
		/// Collection form of the quiz join: flags and setters work as in
		/// QuizResults_Answers_AnswerID, but results go into new QuizResults_Answers_AnswerID items
		/// instead of these fields.
		/// </summary>
		private bool QuizResults_answerIDChanged;
private bool QuizResults_answerInputChanged;
private bool QuizResults_examTimeChanged;
private bool QuizResults_questionIDChanged;
private bool QuizResults_quizAttemptIDChanged;
private bool QuizResults_quizResultIDChanged;
private bool Answers_answerIDChanged;
private bool Answers_answerTextChanged;
private bool Answers_isCorrectChanged;
private bool Answers_questionIDChanged;
/// <summary>
/// Data-layer QuizResults and Answers objects that hold only the filter values; loaded rows never
/// touch them.
/// </summary>
private QuizResults _QuizResults;
private Answers _Answers;
		#endregion Private Globals
		#region Public Properties
		public int QuizResults_answerID
		{
			get { return _QuizResults.answerID; }
			set { _QuizResults.answerID = value; QuizResults_answerIDChanged = true; }
		}
public string QuizResults_answerInput
		{
			get { return _QuizResults.answerInput; }
			set { _QuizResults.answerInput = value; QuizResults_answerInputChanged = true; }
		}
public DateTime? QuizResults_examTime
		{
			get { return _QuizResults.examTime; }
			set { _QuizResults.examTime = value; QuizResults_examTimeChanged = true; }
		}
public int QuizResults_questionID
		{
			get { return _QuizResults.questionID; }
			set { _QuizResults.questionID = value; QuizResults_questionIDChanged = true; }
		}
public int QuizResults_quizAttemptID
		{
			get { return _QuizResults.quizAttemptID; }
			set { _QuizResults.quizAttemptID = value; QuizResults_quizAttemptIDChanged = true; }
		}
public int QuizResults_quizResultID
		{
			get { return _QuizResults.quizResultID; }
			set { _QuizResults.quizResultID = value; QuizResults_quizResultIDChanged = true; }
		}
public int Answers_answerID
		{
			get { return _Answers.answerID; }
			set { _Answers.answerID = value; Answers_answerIDChanged = true; }
		}
public string Answers_answerText
		{
			get { return _Answers.answerText; }
			set { _Answers.answerText = value; Answers_answerTextChanged = true; }
		}
public bool Answers_isCorrect
		{
			get { return _Answers.isCorrect; }
			set { _Answers.isCorrect = value; Answers_isCorrectChanged = true; }
		}
public int Answers_questionID
		{
			get { return _Answers.questionID; }
			set { _Answers.questionID = value; Answers_questionIDChanged = true; }
		}
		#endregion Public Properties
		#region Constructors
		/// <summary>
		/// Creates both data-layer objects so the properties are usable at once; nothing later
		/// replaces them.
		/// </summary>
		public QuizResults_Answers_AnswerID_Collections()
        {
			_QuizResults = new QuizResults();
			_Answers = new Answers();
        }
		#endregion Constructors
		public void loadData()
		{
			loadData("");
		}
		private object assignVar(object fromValue, string expectedType)
		{
			object toValue = null;
			switch (expectedType)
			{
				case "bool":
					if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
						toValue = true;
					else
						toValue = false;
					break;
				case "DateTime?":
					if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
						toValue = null;
						else
						toValue = DateTime.Parse(fromValue.ToString());
					break;
				default:
					toValue = fromValue;
					break;
			}
			return toValue;
		}
		/// <summary>
		/// Same flow as the attached-file Collections load, including the order by whitelist, and
		/// it likewise appends to collectionItems without clearing it.
		/// </summary>
		public void loadData(string orderByField)
		{	
			string where = "";
			#region Create order by statement
			string orderBy = "";
			if (!string.IsNullOrEmpty(orderByField) && Regex.IsMatch(orderByField, @"^[A-Za-z0-9_.,\s]+$"))
				orderBy = "order by " + orderByField;
			#endregion
			if (QuizResults_answerIDChanged) {
				where += string.Format("QuizResults.answerID={0} and ", _QuizResults.answerID);
			}
			if (QuizResults_answerInputChanged) {
				where += string.Format("QuizResults.answerInput={0} and ", DB.fixQuotes(_QuizResults.answerInput));
			}
			if (QuizResults_examTimeChanged) {
				where += string.Format("QuizResults.examTime={0} and ", DB.fixQuotes(_QuizResults.examTime));
			}
			if (QuizResults_questionIDChanged) {
				where += string.Format("QuizResults.questionID={0} and ", _QuizResults.questionID);
			}
			if (QuizResults_quizAttemptIDChanged) {
				where += string.Format("QuizResults.quizAttemptID={0} and ", _QuizResults.quizAttemptID);
			}
			if (QuizResults_quizResultIDChanged) {
				where += string.Format("QuizResults.quizResultID={0} and ", _QuizResults.quizResultID);
			}
			if (Answers_answerIDChanged) {
				where += string.Format("Answers.answerID={0} and ", _Answers.answerID);
			}
			if (Answers_answerTextChanged) {
				where += string.Format("Answers.answerText={0} and ", DB.fixQuotes(_Answers.answerText));
			}
			// Same false-or-NULL rule: false yields "(Answers.isCorrect=0 or Answers.isCorrect is
			// null) and ", while true yields "Answers.isCorrect=1 and ".
			if (Answers_isCorrectChanged) {
				if (_Answers.isCorrect == false) {
					where += string.Format("(Answers.isCorrect={0} or Answers.isCorrect is null) and ", Convert.ToInt32(_Answers.isCorrect));
				} else {
					where += string.Format("Answers.isCorrect={0} and ", Convert.ToInt32(_Answers.isCorrect));
				}
			}
			if (Answers_questionIDChanged) {
				where += string.Format("Answers.questionID={0} and ", _Answers.questionID);
			}
			#region Attach Where to select statement
			if (where.Length > 4)
				where = " where " + where.Substring(0, where.Length - 4);
			#endregion
			// The select and join match QuizResults_Answers_AnswerID with the order by clause
			// appended, so each item carries the same columns a single-record load would.
			string SQL = string.Format("select QuizResults.answerID as QuizResults_answerID,QuizResults.answerInput as QuizResults_answerInput,QuizResults.examTime as QuizResults_examTime,QuizResults.questionID as QuizResults_questionID,QuizResults.quizAttemptID as QuizResults_quizAttemptID,QuizResults.quizResultID as QuizResults_quizResultID,Answers.answerID as Answers_answerID,Answers.answerText as Answers_answerText,Answers.isCorrect as Answers_isCorrect,Answers.questionID as Answers_questionID from QuizResults inner join Answers on QuizResults.AnswerID = Answers.AnswerID {0} {1}", where, orderBy);
			DataSet ds = DB.getDataSet(SQL);
			foreach (DataRow dr in ds.Tables["ds"].Rows)
			{
				// Each item is filled through its public setters, so every non-NULL column also
				// raises that item's flag. Calling loadData on an item would then filter by all of
				// those columns at once.
				QuizResults_Answers_AnswerID obj = new QuizResults_Answers_AnswerID();
				if (dr["QuizResults_answerID"] != System.DBNull.Value)
				{
					obj.QuizResults_answerID = (int)assignVar(dr["QuizResults_answerID"], "int");
				}
				if (dr["QuizResults_answerInput"] != System.DBNull.Value)
				{
					obj.QuizResults_answerInput = (string)assignVar(dr["QuizResults_answerInput"], "string");
				}
				if (dr["QuizResults_examTime"] != System.DBNull.Value)
				{
					obj.QuizResults_examTime = (DateTime?)assignVar(dr["QuizResults_examTime"], "DateTime?");
				}
				if (dr["QuizResults_questionID"] != System.DBNull.Value)
				{
					obj.QuizResults_questionID = (int)assignVar(dr["QuizResults_questionID"], "int");
				}
				if (dr["QuizResults_quizAttemptID"] != System.DBNull.Value)
				{
					obj.QuizResults_quizAttemptID = (int)assignVar(dr["QuizResults_quizAttemptID"], "int");
				}
				if (dr["QuizResults_quizResultID"] != System.DBNull.Value)
				{
					obj.QuizResults_quizResultID = (int)assignVar(dr["QuizResults_quizResultID"], "int");
				}
				if (dr["Answers_answerID"] != System.DBNull.Value)
				{
					obj.Answers_answerID = (int)assignVar(dr["Answers_answerID"], "int");
				}
				if (dr["Answers_answerText"] != System.DBNull.Value)
				{
					obj.Answers_answerText = (string)assignVar(dr["Answers_answerText"], "string");
				}
				if (dr["Answers_isCorrect"] != System.DBNull.Value)
				{
					obj.Answers_isCorrect = (bool)assignVar(dr["Answers_isCorrect"], "bool");
				}
				if (dr["Answers_questionID"] != System.DBNull.Value)
				{
					obj.Answers_questionID = (int)assignVar(dr["Answers_questionID"], "int");
				}
				// Each item owns its own entity objects, so later changes to one item do not
				// affect the others or this collector's filter.
				collectionItems.Add(obj);
			}
		}
		private ArrayList collectionItems = new ArrayList();
		/// <summary>
		/// Returns the accumulated list itself; its elements are QuizResults_Answers_AnswerID
		/// objects and need a cast when read from the ArrayList.
		/// </summary>
		public ArrayList getArrayList()
		{ 
			return collectionItems;
		}  
	}
}
