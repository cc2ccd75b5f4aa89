/*
 * Maps two database tables, QuizResults and xDocumentsUsers, onto row objects that track which
 * fields have changed, and reads sets of QuizResults rows into entity objects. Each property
 * setter raises a changed flag for its field. Those flags drive every statement the classes build:
 * the lookup condition in loadData, the column list of an insert and the set list of an update.
 * Loading always runs in one order: build the condition from the flagged fields, fetch a DataSet
 * through DB, copy the first row's non-null columns through the setters, then clear the flags with
 * cleanVars. The isNew flag decides whether save inserts or updates.
 */
namespace EVVOZO.Dal
{
    using System;
    using System.Data;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Represents one QuizResults row keyed by quizResultID. Loading matches on whichever
    /// properties are flagged. Save either inserts the flagged columns and takes the new key from
    /// DB.executeWithIdentity, or updates the flagged columns on the row with the current
    /// quizResultID.
    /// </summary>
    public class QuizResults
    {
        /// <summary>
        /// True when save must insert rather than update. The parameterless constructor and a load
        /// that finds no row set it. A load that finds a row and a completed insert clear it.
        /// </summary>
        private bool isNew;
        /// <summary>
        /// Each value field is paired with a Changed flag that its property setter raises; only
        /// cleanVars lowers the flags again.
        /// </summary>
        private int _answerID;
        private bool answerIDChanged;
        private string _answerInput;
        private bool answerInputChanged;
        private System.Nullable<DateTime> _examTime;
        private bool examTimeChanged;
        private int _questionID;
        private bool questionIDChanged;
        private int _quizAttemptID;
        private bool quizAttemptIDChanged;
        private int _quizResultID;
        private bool quizResultIDChanged;
        /// <summary>
        /// Every setter flags its field, including setters called while copying a loaded row, so
        /// these assignments decide which columns later statements mention.
        /// </summary>
        public int answerID
        {
            get
            {
                return this._answerID;
            }
            set
            {
                this._answerID = value;
                this.answerIDChanged = true;
            }
        }

        public string answerInput
        {
            get
            {
                return this._answerInput;
            }
            set
            {
                this._answerInput = value;
                this.answerInputChanged = true;
            }
        }

        public System.Nullable<DateTime> examTime
        {
            get
            {
                return this._examTime;
            }
            set
            {
                this._examTime = value;
                this.examTimeChanged = true;
            }
        }

        public int questionID
        {
            get
            {
                return this._questionID;
            }
            set
            {
                this._questionID = value;
                this.questionIDChanged = true;
            }
        }

        public int quizAttemptID
        {
            get
            {
                return this._quizAttemptID;
            }
            set
            {
                this._quizAttemptID = value;
                this.quizAttemptIDChanged = true;
            }
        }

        public int quizResultID
        {
            get
            {
                return this._quizResultID;
            }
            set
            {
                this._quizResultID = value;
                this.quizResultIDChanged = true;
            }
        }

        /// <summary>
        /// Setting quizResultID through its property flags only that field, so loadData looks the
        /// row up by key alone. isNew keeps its default of false unless no row is found.
        /// </summary>
        public QuizResults(int quizResultID)
        {
            this.quizResultID = quizResultID;
            this.loadData();
        }

        /// <summary>
        /// Starts a record to be inserted. No field is flagged yet, so save writes only the
        /// properties assigned after this point.
        /// </summary>
        public QuizResults()
        {
            this.isNew = true;
        }

        /// <summary>
        /// Fetches the row that matches every flagged field and copies it into the properties. At
        /// least one property must be set first, or nothing follows the where keyword. Example:
        /// after new QuizResults(9), the query ends in where QuizResults.quizResultID=9 followed by
        /// a space.
        /// </summary>
        public void loadData()
        {
            // Built from the fields flagged at this moment. After the id constructor that is only
            // quizResultID, but properties set beforehand on a parameterless instance also join
            // the test.
            string whereClause = generateWhereClause();
            string query = string.Format("select QuizResults.AnswerID,QuizResults.AnswerInput,QuizResults.ExamTime,QuizResults.QuestionID,QuizResults.QuizAttemptID,QuizResults.QuizResultID from QuizResults where {0}", whereClause);
            // The returned DataSet is expected to hold a table named ds, and
            // assignClassVarsFromDataSet reads only the first row of that table.
            DataSet ds = DB.getDataSet(query);
            this.assignClassVarsFromDataSet(ds);
            // Must run after the copy. The copy goes through the setters and flags every non-null
            // column, so without this reset a later save would write every loaded field back.
            this.cleanVars();
        }

        /// <summary>
        /// Deletes by the current quizResultID value. The object's fields and its isNew flag are
        /// left as they are.
        /// </summary>
        public void delete()
        {
            string query = string.Format("delete from QuizResults where  quizResultID={0} ", this.quizResultID);
            DB.execute(query);
        }

        /// <summary>
        /// Writes only flagged fields. A new record becomes an insert whose returned key replaces
        /// quizResultID; an existing one becomes an update. Both branches end with cleanVars, so
        /// the next save sends only properties assigned after this one.
        /// </summary>
        public void save()
        {
            if (this.isNew)
            {
                string fieldsToInsert = "";
                string values = "";
                // Columns and values are appended in the same order, one pair per flagged field,
                // each followed by a comma that is trimmed later. quizResultID is never inserted,
                // because the key is taken from DB.executeWithIdentity below.
                if (this.answerIDChanged)
                {
                    fieldsToInsert = fieldsToInsert + "answerID,";
                    // Convert.ToInt32 on an int returns it unchanged, and the number is written
                    // without quotes.
                    values = values + string.Format("{0},", Convert.ToInt32(this.answerID));
                }

                if (this.answerInputChanged)
                {
                    fieldsToInsert = fieldsToInsert + "answerInput,";
                    // The string from DB.fixQuotes is placed as it is, with no quotes added by
                    // this code. The same holds wherever DB.fixQuotes appears below.
                    values = values + string.Format("{0},", DB.fixQuotes(this.answerInput));
                }

                if (this.examTimeChanged)
                {
                    fieldsToInsert = fieldsToInsert + "examTime,";
                    // The date goes in exactly as DB.getDateFormat produces it, with nothing added
                    // here.
                    values = values + string.Format("{0},", DB.getDateFormat(this.examTime));
                }

                if (this.questionIDChanged)
                {
                    fieldsToInsert = fieldsToInsert + "questionID,";
                    values = values + string.Format("{0},", Convert.ToInt32(this.questionID));
                }

                if (this.quizAttemptIDChanged)
                {
                    fieldsToInsert = fieldsToInsert + "quizAttemptID,";
                    values = values + string.Format("{0},", Convert.ToInt32(this.quizAttemptID));
                }

                // Trim removes commas at both ends, so answerID,questionID, becomes
                // answerID,questionID. With no flagged field, both lists stay empty.
                fieldsToInsert = fieldsToInsert.Trim(new[] { ',' });
                values = values.Trim(new[] { ',' });
                // Example: with answerID 4 and questionID 12 flagged, this gives insert into
                // QuizResults (answerID,questionID) values (4,12).
                var query = string.Format("insert into QuizResults ({0}) values ({1}) ", fieldsToInsert, values);
                // The integer returned here becomes the key. Assigning it through the property
                // flags quizResultIDChanged, and the cleanVars call that follows clears that flag.
                this.quizResultID = DB.executeWithIdentity(query);
                this.cleanVars();
                // Cleared last, so the next save on this object takes the update branch and
                // targets the key just assigned.
                this.isNew = false;
            }
            else
            {
                // Builds col=value pairs from the flagged fields in a fixed order. Values are
                // formatted as in the insert, except that integers are written without
                // Convert.ToInt32.
                var setClause = "";
                if (this.answerIDChanged)
                {
                    setClause = setClause + string.Format("answerID={0},", this.answerID);
                }

                if (this.answerInputChanged)
                {
                    setClause = setClause + string.Format("answerInput={0},", DB.fixQuotes(this.answerInput));
                }

                if (this.examTimeChanged)
                {
                    setClause = setClause + string.Format("examTime={0},", DB.getDateFormat(this.examTime));
                }

                if (this.questionIDChanged)
                {
                    setClause = setClause + string.Format("questionID={0},", this.questionID);
                }

                if (this.quizAttemptIDChanged)
                {
                    setClause = setClause + string.Format("quizAttemptID={0},", this.quizAttemptID);
                }

                if (this.quizResultIDChanged)
                {
                    setClause = setClause + string.Format("quizResultID={0},", this.quizResultID);
                }

                // Example: with only answerID flagged and set to 4, answerID=4, trims to
                // answerID=4, and the final text is update QuizResults set answerID=4 where
                // quizResultID=9.
                setClause = setClause.Trim(new[] { ',' });
                var query = string.Format("update QuizResults set {0} ", setClause);
                // The row is found by the current quizResultID, not by a value remembered at load
                // time.
                var whereClause = string.Format("quizResultID={0} ", this.quizResultID);
                DB.execute(string.Format("{0} where {1}", query, whereClause));
                this.cleanVars();
            }
        }

        /// <summary>
        /// Lowers every changed flag. It runs after load, insert and update, so each later
        /// statement includes only fields assigned since then. Unlike the xDocumentsUsers version,
        /// it keeps no copy of the key.
        /// </summary>
        private void cleanVars()
        {
            this.answerIDChanged = false;
            this.answerInputChanged = false;
            this.examTimeChanged = false;
            this.questionIDChanged = false;
            this.quizAttemptIDChanged = false;
            this.quizResultIDChanged = false;
        }

        /// <summary>
        /// Joins one table-qualified equality test per flagged field with and. Strings and dates
        /// are formatted through DB.fixQuotes and DB.getDateFormat, as in save.
        /// </summary>
        private string generateWhereClause()
        {
            string whereClause = "";
            if (this.answerIDChanged)
            {
                whereClause = whereClause + string.Format("QuizResults.answerID={0} and ", this.answerID);
            }

            if (this.answerInputChanged)
            {
                whereClause = whereClause + string.Format("QuizResults.answerInput={0} and ", DB.fixQuotes(this.answerInput));
            }

            if (this.examTimeChanged)
            {
                whereClause = whereClause + string.Format("QuizResults.examTime={0} and ", DB.getDateFormat(this.examTime));
            }

            if (this.questionIDChanged)
            {
                whereClause = whereClause + string.Format("QuizResults.questionID={0} and ", this.questionID);
            }

            if (this.quizAttemptIDChanged)
            {
                whereClause = whereClause + string.Format("QuizResults.quizAttemptID={0} and ", this.quizAttemptID);
            }

            if (this.quizResultIDChanged)
            {
                whereClause = whereClause + string.Format("QuizResults.quizResultID={0} and ", this.quizResultID);
            }

            // Each test ends with a space, and, then a space. Cutting the last four characters
            // removes the final and with its space and leaves one trailing space. Example: with
            // answerID=5 and quizResultID=9 flagged, the result is QuizResults.answerID=5 and
            // QuizResults.quizResultID=9 with a space at the end. An empty clause is returned
            // empty.
            if (whereClause.Length > 4)
            {
                whereClause = whereClause.Substring(0, whereClause.Length - 4);
            }

            return whereClause;
        }

        /// <summary>
        /// Converts a raw column value for a named target type. Only bool and DateTime? are
        /// transformed; any other name, such as int or string, returns the object unchanged.
        /// Callers pass only values already checked against DBNull.
        /// </summary>
        private object assignVar(object fromValue, string expectedType)
        {
            object returnObject = null;
            switch (expectedType)
            {
                case "bool":
                    // Example: a boxed true prints as True, which lowercases to true and maps to
                    // true. The text 1 also maps to true, and any other text, such as 0 or False,
                    // maps to false.
                    if ((fromValue.ToString() == "1") || (fromValue.ToString().ToLower() == "true"))
                    {
                        returnObject = true;
                    }
                    else
                    {
                        returnObject = false;
                    }

                    break;
                case "DateTime?":
                    // The exact text 0/0/0000 0:00:00 AM is treated as no date and yields null.
                    // Any other value is parsed from its string form with DateTime.Parse under the
                    // current culture, and text that does not parse throws.
                    if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
                    {
                        returnObject = null;
                    }
                    else
                    {
                        returnObject = DateTime.Parse(fromValue.ToString());
                    }

                    break;
                default:
                    // The int and string cases land here, and the caller's cast does the work. An
                    // (int) cast unboxes, so it succeeds only when the column holds a boxed Int32;
                    // a (string) cast needs an actual string.
                    returnObject = fromValue;
                    break;
            }

            return returnObject;
        }

        /// <summary>
        /// Copies the first row of table ds into the properties and skips DBNull columns, so those
        /// properties keep their current values. Any further rows are ignored. Columns are looked
        /// up by name, so the result must contain every column named here.
        /// </summary>
        private void assignClassVarsFromDataSet(DataSet ds)
        {
            // A matching row means the record exists and save will update it. No row marks the
            // record as new.
            if (ds.Tables["ds"].Rows.Count > 0)
            {
                this.isNew = false;
                if (ds.Tables["ds"].Rows[0]["answerID"] != DBNull.Value)
                {
                    this.answerID = (int)this.assignVar(ds.Tables["ds"].Rows[0]["answerID"], "int");
                }

                if (ds.Tables["ds"].Rows[0]["answerInput"] != DBNull.Value)
                {
                    this.answerInput = (string)this.assignVar(ds.Tables["ds"].Rows[0]["answerInput"], "string");
                }

                if (ds.Tables["ds"].Rows[0]["examTime"] != DBNull.Value)
                {
                    this.examTime = (System.Nullable<DateTime>)this.assignVar(ds.Tables["ds"].Rows[0]["examTime"], "DateTime?");
                }

                if (ds.Tables["ds"].Rows[0]["questionID"] != DBNull.Value)
                {
                    this.questionID = (int)this.assignVar(ds.Tables["ds"].Rows[0]["questionID"], "int");
                }

                if (ds.Tables["ds"].Rows[0]["quizAttemptID"] != DBNull.Value)
                {
                    this.quizAttemptID = (int)this.assignVar(ds.Tables["ds"].Rows[0]["quizAttemptID"], "int");
                }

                if (ds.Tables["ds"].Rows[0]["quizResultID"] != DBNull.Value)
                {
                    this.quizResultID = (int)this.assignVar(ds.Tables["ds"].Rows[0]["quizResultID"], "int");
                }
            }
            else
            {
                // With no row, the properties keep what the caller set. The cleanVars call in
                // loadData still clears their flags, so a following insert contains only
                // properties assigned after the load.
                this.isNew = true;
            }
        }
    }

    /// <summary>
    /// Loads many QuizResults rows at once. Properties set on the collection act as filters, and
    /// each matching row becomes an EVVOZO.Bll.QuizResultsEntity in an ArrayList.
    /// </summary>
    public class QuizResultsCollection
    {
        /// <summary>
        /// Holds the loaded entities. loadData appends to it and never clears it, so a second call
        /// keeps the first results and adds the new rows after them.
        /// </summary>
        private System.Collections.ArrayList collectionItems = new System.Collections.ArrayList();
        private bool isNew;
        private int _answerID;
        private bool answerIDChanged;
        private string _answerInput;
        private bool answerInputChanged;
        private System.Nullable<DateTime> _examTime;
        private bool examTimeChanged;
        private int _questionID;
        private bool questionIDChanged;
        private int _quizAttemptID;
        private bool quizAttemptIDChanged;
        private int _quizResultID;
        private bool quizResultIDChanged;
        /// <summary>
        /// These setters only record filters; nothing is read until loadData is called.
        /// </summary>
        public int answerID
        {
            get
            {
                return this._answerID;
            }
            set
            {
                this._answerID = value;
                this.answerIDChanged = true;
            }
        }

        public string answerInput
        {
            get
            {
                return this._answerInput;
            }
            set
            {
                this._answerInput = value;
                this.answerInputChanged = true;
            }
        }

        public System.Nullable<DateTime> examTime
        {
            get
            {
                return this._examTime;
            }
            set
            {
                this._examTime = value;
                this.examTimeChanged = true;
            }
        }

        public int questionID
        {
            get
            {
                return this._questionID;
            }
            set
            {
                this._questionID = value;
                this.questionIDChanged = true;
            }
        }

        public int quizAttemptID
        {
            get
            {
                return this._quizAttemptID;
            }
            set
            {
                this._quizAttemptID = value;
                this.quizAttemptIDChanged = true;
            }
        }

        public int quizResultID
        {
            get
            {
                return this._quizResultID;
            }
            set
            {
                this._quizResultID = value;
                this.quizResultIDChanged = true;
            }
        }

        /// <summary>
        /// Same conversion rules as QuizResults.assignVar: bool from 1 or true, DateTime? from
        /// parsed text with the 0/0/0000 0:00:00 AM text as null, and any other type unchanged.
        /// </summary>
        private object assignVar(object fromValue, string expectedType)
        {
            object returnObject = null;
            switch (expectedType)
            {
                case "bool":
                    if ((fromValue.ToString() == "1") || (fromValue.ToString().ToLower() == "true"))
                    {
                        returnObject = true;
                    }
                    else
                    {
                        returnObject = false;
                    }

                    break;
                case "DateTime?":
                    if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
                    {
                        returnObject = null;
                    }
                    else
                    {
                        returnObject = DateTime.Parse(fromValue.ToString());
                    }

                    break;
                default:
                    returnObject = fromValue;
                    break;
            }

            return returnObject;
        }

        /// <summary>
        /// Loads without ordering, because the empty string fails the first test of the
        /// orderByField check.
        /// </summary>
        public void loadData()
        {
            this.loadData("");
        }

        /// <summary>
        /// Builds an optional filter and an optional ordering, runs one select and turns each row
        /// into an entity. With no flagged property, the where part stays empty and every
        /// QuizResults row is read.
        /// </summary>
        public void loadData(string orderByField)
        {
            string whereClause = "";
            if (this.answerIDChanged)
            {
                whereClause = whereClause + string.Format("answerID={0} and ", this.answerID);
            }

            if (this.answerInputChanged)
            {
                whereClause = whereClause + string.Format("answerInput={0} and ", DB.fixQuotes(this.answerInput));
            }

            if (this.examTimeChanged)
            {
                // examTime is put inside single quotes in its default string form rather than
                // through DB.getDateFormat. A null value formats as an empty string, which gives
                // examTime=''.
                whereClause = whereClause + string.Format("examTime='{0}' and ", this.examTime);
            }

            if (this.questionIDChanged)
            {
                whereClause = whereClause + string.Format("questionID={0} and ", this.questionID);
            }

            if (this.quizAttemptIDChanged)
            {
                whereClause = whereClause + string.Format("quizAttemptID={0} and ", this.quizAttemptID);
            }

            if (this.quizResultIDChanged)
            {
                whereClause = whereClause + string.Format("quizResultID={0} and ", this.quizResultID);
            }

            // Here the where keyword is added, and only when at least one test exists. The same
            // four-character cut drops the last and.
            if (whereClause.Length > 4)
            {
                whereClause = " where " + whereClause.Substring(0, whereClause.Length - 4);
            }

            string orderClause = "";
            // The field list is used only when it is non-empty, not null, and made solely of
            // letters, digits, underscores, dots, commas and spaces; anything else is silently
            // ignored and the rows come back unordered. Example: QuestionID desc, QuizResultID
            // passes, while QuestionID; fails because of the semicolon. The null test must come
            // before Regex.IsMatch, which throws on a null input.
            if (orderByField != "" && orderByField != null && Regex.IsMatch(orderByField, @"^[A-Za-z0-9_., ]+$"))
            {
                orderClause = "order by " + orderByField;
            }

            // Columns are not table-qualified here, because only one table is read.
            string query = string.Format("select AnswerID,AnswerInput,ExamTime,QuestionID,QuizAttemptID,QuizResultID from QuizResults {0} {1}", 
                whereClause, orderClause);

            DataSet ds = DB.getDataSet(query);
            // As in the single-row loaders, the DataSet is expected to contain a table named ds.
            foreach (DataRow dr in ds.Tables["ds"].Rows)
            {
                // A new entity is made for each row. Columns holding DBNull are skipped, so those
                // members keep whatever the new entity starts with.
                EVVOZO.Bll.QuizResultsEntity qrItem = new EVVOZO.Bll.QuizResultsEntity();
                if (dr["answerID"] != DBNull.Value)
                {
                    qrItem.answerID = (int)this.assignVar(dr["answerID"], "int");
                }

                if (dr["answerInput"] != DBNull.Value)
                {
                    qrItem.answerInput = (string)this.assignVar(dr["answerInput"], "string");
                }

                if (dr["examTime"] != DBNull.Value)
                {
                    qrItem.examTime = (System.Nullable<DateTime>)this.assignVar(dr["examTime"], "DateTime?");
                }

                if (dr["questionID"] != DBNull.Value)
                {
                    qrItem.questionID = (int)this.assignVar(dr["questionID"], "int");
                }

                if (dr["quizAttemptID"] != DBNull.Value)
                {
                    qrItem.quizAttemptID = (int)this.assignVar(dr["quizAttemptID"], "int");
                }

                if (dr["quizResultID"] != DBNull.Value)
                {
                    qrItem.quizResultID = (int)this.assignVar(dr["quizResultID"], "int");
                }

                // Each entity is added even when every one of its columns was DBNull.
                this.collectionItems.Add(qrItem);
            }
        }

        /// <summary>
        /// Returns the internal list itself, so items the caller adds or removes change this
        /// collection's contents.
        /// </summary>
        public System.Collections.ArrayList getArrayList()
        {
            return this.collectionItems;
        }
    }

    /// <summary>
    /// Represents one xDocumentsUsers row identified by five columns together: documentID,
    /// internalProcessNumber, processLevel, type and userID. It follows the same flagged-field
    /// pattern as QuizResults. Its inserts read no key back, and its updates find the row by the
    /// key values remembered at the last load or save.
    /// </summary>
    public class xDocumentsUsers
    {
        private bool isNew;
        private string _comments;
        private bool commentsChanged;
        private int _documentID;
        private bool documentIDChanged;
        private int _grade;
        private bool gradeChanged;
        private int _internalProcessNumber;
        private bool internalProcessNumberChanged;
        private bool _isAccepted;
        private bool isAcceptedChanged;
        private bool _isSticky;
        private bool isStickyChanged;
        private System.Nullable<DateTime> _occuredDateTime;
        private bool occuredDateTimeChanged;
        private int _processLevel;
        private bool processLevelChanged;
        private string _type;
        private bool typeChanged;
        private int _userID;
        private bool userIDChanged;
        private int _userRevised;
        private bool userRevisedChanged;
        /// <summary>
        /// A snapshot of the five key fields, taken by cleanVars. The update's where clause uses
        /// these, so changing a key property rewrites the stored row instead of searching for the
        /// new values. Example: loaded with userID 3, then set to 7, save runs set userID=7 and
        /// matches on userID=3.
        /// </summary>
        private int origDocumentID;
        private int origInternalProcessNumber;
        private int origProcessLevel;
        private string origType;
        private int origUserID;
        public string comments
        {
            get
            {
                return this._comments;
            }
            set
            {
                this._comments = value;
                this.commentsChanged = true;
            }
        }

        public int documentID
        {
            get
            {
                return this._documentID;
            }
            set
            {
                this._documentID = value;
                this.documentIDChanged = true;
            }
        }

        public int grade
        {
            get
            {
                return this._grade;
            }
            set
            {
                this._grade = value;
                this.gradeChanged = true;
            }
        }

        public int internalProcessNumber
        {
            get
            {
                return this._internalProcessNumber;
            }
            set
            {
                this._internalProcessNumber = value;
                this.internalProcessNumberChanged = true;
            }
        }

        public bool isAccepted
        {
            get
            {
                return this._isAccepted;
            }
            set
            {
                this._isAccepted = value;
                this.isAcceptedChanged = true;
            }
        }

        public bool isSticky
        {
            get
            {
                return this._isSticky;
            }
            set
            {
                this._isSticky = value;
                this.isStickyChanged = true;
            }
        }

        public System.Nullable<DateTime> occuredDateTime
        {
            get
            {
                return this._occuredDateTime;
            }
            set
            {
                this._occuredDateTime = value;
                this.occuredDateTimeChanged = true;
            }
        }

        public int processLevel
        {
            get
            {
                return this._processLevel;
            }
            set
            {
                this._processLevel = value;
                this.processLevelChanged = true;
            }
        }

        public string type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
                this.typeChanged = true;
            }
        }

        public int userID
        {
            get
            {
                return this._userID;
            }
            set
            {
                this._userID = value;
                this.userIDChanged = true;
            }
        }

        public int userRevised
        {
            get
            {
                return this._userRevised;
            }
            set
            {
                this._userRevised = value;
                this.userRevisedChanged = true;
            }
        }

        /// <summary>
        /// All five key properties are set through their setters, so loadData's condition tests
        /// exactly these five columns.
        /// </summary>
        public xDocumentsUsers(int documentID, int internalProcessNumber, int processLevel, string type, int userID)
        {
            this.documentID = documentID;
            this.internalProcessNumber = internalProcessNumber;
            this.processLevel = processLevel;
            this.type = type;
            this.userID = userID;
            this.loadData();
        }

        /// <summary>
        /// Starts a row to insert; save writes only the properties assigned after this point.
        /// </summary>
        public xDocumentsUsers()
        {
            this.isNew = true;
        }

        /// <summary>
        /// Runs the same sequence as QuizResults.loadData. The flagged fields form the condition,
        /// the first matching row is copied, and cleanVars clears the flags and records the key
        /// snapshot.
        /// </summary>
        public void loadData()
        {
            string whereClause = generateWhereClause();
            string query = string.Format("select xDocumentsUsers.Comments,xDocumentsUsers.DocumentID,xDocumentsUsers.Grade,xDocumentsUsers.InternalProcessNumber,xDocumentsUsers.IsAccepted,xDocumentsUsers.IsSticky,xDocumentsUsers.OccuredDateTime,xDocumentsUsers.ProcessLevel,xDocumentsUsers.Type,xDocumentsUsers.UserID,xDocumentsUsers.UserRevised from xDocumentsUsers where {0}", whereClause);
            DataSet ds = DB.getDataSet(query);
            this.assignClassVarsFromDataSet(ds);
            this.cleanVars();
        }

        /// <summary>
        /// Deletes by the current key property values, not by the snapshot that save uses. A key
        /// property changed since the last load or save therefore makes this target the row with
        /// the new values.
        /// </summary>
        public void delete()
        {
            string query = string.Format("delete from xDocumentsUsers where  documentID={0} and  internalProcessNumber={1} and  processLevel={2} and  type={3} and  userID={4} ", this.documentID, this.internalProcessNumber, this.processLevel, DB.fixQuotes(this.type), this.userID);
            DB.execute(query);
        }

        /// <summary>
        /// Insert and update follow QuizResults.save, with bool fields written as 1 or 0. The
        /// caller supplies the key, so the insert runs through DB.execute and reads nothing back.
        /// </summary>
        public void save()
        {
            if (this.isNew)
            {
                string fieldsToInsert = "";
                string values = "";
                if (this.commentsChanged)
                {
                    fieldsToInsert = fieldsToInsert + "comments,";
                    values = values + string.Format("{0},", DB.fixQuotes(this.comments));
                }

                if (this.documentIDChanged)
                {
                    fieldsToInsert = fieldsToInsert + "documentID,";
                    values = values + string.Format("{0},", Convert.ToInt32(this.documentID));
                }

                if (this.gradeChanged)
                {
                    fieldsToInsert = fieldsToInsert + "grade,";
                    values = values + string.Format("{0},", Convert.ToInt32(this.grade));
                }

                if (this.internalProcessNumberChanged)
                {
                    fieldsToInsert = fieldsToInsert + "internalProcessNumber,";
                    values = values + string.Format("{0},", Convert.ToInt32(this.internalProcessNumber));
                }

                if (this.isAcceptedChanged)
                {
                    fieldsToInsert = fieldsToInsert + "isAccepted,";
                    // Convert.ToInt32 turns true into 1 and false into 0, which matches the 1 that
                    // assignVar reads back as true.
                    values = values + string.Format("{0},", Convert.ToInt32(this.isAccepted));
                }

                if (this.isStickyChanged)
                {
                    fieldsToInsert = fieldsToInsert + "isSticky,";
                    values = values + string.Format("{0},", Convert.ToInt32(this.isSticky));
                }

                if (this.occuredDateTimeChanged)
                {
                    fieldsToInsert = fieldsToInsert + "occuredDateTime,";
                    values = values + string.Format("{0},", DB.getDateFormat(this.occuredDateTime));
                }

                if (this.processLevelChanged)
                {
                    fieldsToInsert = fieldsToInsert + "processLevel,";
                    values = values + string.Format("{0},", Convert.ToInt32(this.processLevel));
                }

                if (this.typeChanged)
                {
                    fieldsToInsert = fieldsToInsert + "type,";
                    values = values + string.Format("{0},", DB.fixQuotes(this.type));
                }

                if (this.userIDChanged)
                {
                    fieldsToInsert = fieldsToInsert + "userID,";
                    values = values + string.Format("{0},", Convert.ToInt32(this.userID));
                }

                if (this.userRevisedChanged)
                {
                    fieldsToInsert = fieldsToInsert + "userRevised,";
                    values = values + string.Format("{0},", Convert.ToInt32(this.userRevised));
                }

                fieldsToInsert = fieldsToInsert.Trim(new[] { ',' });
                values = values.Trim(new[] { ',' });
                var query = string.Format("insert into xDocumentsUsers ({0}) values ({1}) ", fieldsToInsert, values);
                DB.execute(query);
                // Besides clearing flags, this copies the inserted key values into the snapshot
                // that the next update's where clause needs.
                this.cleanVars();
                this.isNew = false;
            }
            else
            {
                // Every flagged field, key columns included, becomes a col=value pair. A changed
                // key is written with its new value, while the where clause below still finds the
                // row by the old one.
                string setClause = "";
                if (this.commentsChanged)
                {
                    setClause = setClause + string.Format("comments={0},", DB.fixQuotes(this.comments));
                }

                if (this.documentIDChanged)
                {
                    setClause = setClause + string.Format("documentID={0},", this.documentID);
                }

                if (this.gradeChanged)
                {
                    setClause = setClause + string.Format("grade={0},", this.grade);
                }

                if (this.internalProcessNumberChanged)
                {
                    setClause = setClause + string.Format("internalProcessNumber={0},", this.internalProcessNumber);
                }

                if (this.isAcceptedChanged)
                {
                    setClause = setClause + string.Format("isAccepted={0},", Convert.ToInt32(this.isAccepted));
                }

                if (this.isStickyChanged)
                {
                    setClause = setClause + string.Format("isSticky={0},", Convert.ToInt32(this.isSticky));
                }

                if (this.occuredDateTimeChanged)
                {
                    setClause = setClause + string.Format("occuredDateTime={0},", DB.getDateFormat(this.occuredDateTime));
                }

                if (this.processLevelChanged)
                {
                    setClause = setClause + string.Format("processLevel={0},", this.processLevel);
                }

                if (this.typeChanged)
                {
                    setClause = setClause + string.Format("type={0},", DB.fixQuotes(this.type));
                }

                if (this.userIDChanged)
                {
                    setClause = setClause + string.Format("userID={0},", this.userID);
                }

                if (this.userRevisedChanged)
                {
                    setClause = setClause + string.Format("userRevised={0},", this.userRevised);
                }

                setClause = setClause.Trim(new[] { ',' });
                var query = string.Format("update xDocumentsUsers set {0} ", setClause);
                // Built from the orig fields, not from the properties. type goes through
                // DB.fixQuotes like the other string columns.
                var whereClause = string.Format("documentID={0} and internalProcessNumber={1} and processLevel={2} and type={3} and userID={4} ", this.origDocumentID, this.origInternalProcessNumber, this.origProcessLevel, DB.fixQuotes(this.origType), this.origUserID);
                DB.execute(string.Format("{0} where {1}", query, whereClause));
                this.cleanVars();
            }
        }

        /// <summary>
        /// Lowers every flag and refreshes the key snapshot from the current properties. It must
        /// run after each load and each write; a stale snapshot would point the next update at the
        /// wrong row or at none.
        /// </summary>
        private void cleanVars()
        {
            this.commentsChanged = false;
            this.documentIDChanged = false;
            this.gradeChanged = false;
            this.internalProcessNumberChanged = false;
            this.isAcceptedChanged = false;
            this.isStickyChanged = false;
            this.occuredDateTimeChanged = false;
            this.processLevelChanged = false;
            this.typeChanged = false;
            this.userIDChanged = false;
            this.userRevisedChanged = false;
            // Only the five key fields are kept, because updates search on nothing else.
            this.origDocumentID = this.documentID;
            this.origInternalProcessNumber = this.internalProcessNumber;
            this.origProcessLevel = this.processLevel;
            this.origType = this.type;
            this.origUserID = this.userID;
        }

        /// <summary>
        /// Built the same way as QuizResults.generateWhereClause, and every flagged field is
        /// tested, whether or not it is part of the key.
        /// </summary>
        private string generateWhereClause()
        {
            string whereClause = "";
            if (this.commentsChanged)
            {
                whereClause = whereClause + string.Format("xDocumentsUsers.comments={0} and ", DB.fixQuotes(this.comments));
            }

            if (this.documentIDChanged)
            {
                whereClause = whereClause + string.Format("xDocumentsUsers.documentID={0} and ", this.documentID);
            }

            if (this.gradeChanged)
            {
                whereClause = whereClause + string.Format("xDocumentsUsers.grade={0} and ", this.grade);
            }

            if (this.internalProcessNumberChanged)
            {
                whereClause = whereClause + string.Format("xDocumentsUsers.internalProcessNumber={0} and ", this.internalProcessNumber);
            }

            // A false value matches a stored 0 or NULL, so rows that never received a value count
            // as not accepted; true matches only 1. Example: isAccepted=false adds (
            // xDocumentsUsers.isAccepted=0 or xDocumentsUsers.isAccepted is null ) and.
            if (this.isAcceptedChanged)
            {
                if (!this.isAccepted)
                {
                    whereClause = whereClause + string.Format("( xDocumentsUsers.isAccepted={0} or xDocumentsUsers.isAccepted is null ) and ", Convert.ToInt32(this.isAccepted));
                }
                else
                {
                    whereClause = whereClause + string.Format("xDocumentsUsers.isAccepted={0} and ", Convert.ToInt32(this.isAccepted));
                }
            }

            // isSticky follows the same rule: false also matches NULL, and true matches only 1.
            if (this.isStickyChanged)
            {
                if (!this.isSticky)
                {
                    whereClause = whereClause + string.Format("( xDocumentsUsers.isSticky={0} or xDocumentsUsers.isSticky is null ) and ", Convert.ToInt32(this.isSticky));
                }
                else
                {
                    whereClause = whereClause + string.Format("xDocumentsUsers.isSticky={0} and ", Convert.ToInt32(this.isSticky));
                }
            }

            if (this.occuredDateTimeChanged)
            {
                whereClause = whereClause + string.Format("xDocumentsUsers.occuredDateTime={0} and ", DB.getDateFormat(this.occuredDateTime));
            }

            if (this.processLevelChanged)
            {
                whereClause = whereClause + string.Format("xDocumentsUsers.processLevel={0} and ", this.processLevel);
            }

            if (this.typeChanged)
            {
                whereClause = whereClause + string.Format("xDocumentsUsers.type={0} and ", DB.fixQuotes(this.type));
            }

            if (this.userIDChanged)
            {
                whereClause = whereClause + string.Format("xDocumentsUsers.userID={0} and ", this.userID);
            }

            if (this.userRevisedChanged)
            {
                whereClause = whereClause + string.Format("xDocumentsUsers.userRevised={0} and ", this.userRevised);
            }

            // Cutting the last four characters drops the final and with its trailing space, as in
            // QuizResults.
            if (whereClause.Length > 4)
            {
                whereClause = whereClause.Substring(0, whereClause.Length - 4);
            }

            return whereClause;
        }

        /// <summary>
        /// Identical to QuizResults.assignVar, and here the bool case is used for the two flag
        /// columns.
        /// </summary>
        private object assignVar(object fromValue, string expectedType)
        {
            object returnObject = null;
            switch (expectedType)
            {
                case "bool":
                    if ((fromValue.ToString() == "1") || (fromValue.ToString().ToLower() == "true"))
                    {
                        returnObject = true;
                    }
                    else
                    {
                        returnObject = false;
                    }

                    break;
                case "DateTime?":
                    if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
                    {
                        returnObject = null;
                    }
                    else
                    {
                        returnObject = DateTime.Parse(fromValue.ToString());
                    }

                    break;
                default:
                    returnObject = fromValue;
                    break;
            }

            return returnObject;
        }

        /// <summary>
        /// Copies the first row of table ds through the setters and skips DBNull columns.
        /// isAccepted and isSticky go through the bool case, so a stored 1 or true becomes true and
        /// anything else false.
        /// </summary>
        private void assignClassVarsFromDataSet(DataSet ds)
        {
            if (ds.Tables["ds"].Rows.Count > 0)
            {
                this.isNew = false;
                if (ds.Tables["ds"].Rows[0]["comments"] != DBNull.Value)
                {
                    this.comments = (string)this.assignVar(ds.Tables["ds"].Rows[0]["comments"], "string");
                }

                if (ds.Tables["ds"].Rows[0]["documentID"] != DBNull.Value)
                {
                    this.documentID = (int)this.assignVar(ds.Tables["ds"].Rows[0]["documentID"], "int");
                }

                if (ds.Tables["ds"].Rows[0]["grade"] != DBNull.Value)
                {
                    this.grade = (int)this.assignVar(ds.Tables["ds"].Rows[0]["grade"], "int");
                }

                if (ds.Tables["ds"].Rows[0]["internalProcessNumber"] != DBNull.Value)
                {
                    this.internalProcessNumber = (int)this.assignVar(ds.Tables["ds"].Rows[0]["internalProcessNumber"], "int");
                }

                if (ds.Tables["ds"].Rows[0]["isAccepted"] != DBNull.Value)
                {
                    this.isAccepted = (bool)this.assignVar(ds.Tables["ds"].Rows[0]["isAccepted"], "bool");
                }

                if (ds.Tables["ds"].Rows[0]["isSticky"] != DBNull.Value)
                {
                    this.isSticky = (bool)this.assignVar(ds.Tables["ds"].Rows[0]["isSticky"], "bool");
                }

                if (ds.Tables["ds"].Rows[0]["occuredDateTime"] != DBNull.Value)
                {
                    this.occuredDateTime = (System.Nullable<DateTime>)this.assignVar(ds.Tables["ds"].Rows[0]["occuredDateTime"], "DateTime?");
                }

                if (ds.Tables["ds"].Rows[0]["processLevel"] != DBNull.Value)
                {
                    this.processLevel = (int)this.assignVar(ds.Tables["ds"].Rows[0]["processLevel"], "int");
                }

                if (ds.Tables["ds"].Rows[0]["type"] != DBNull.Value)
                {
                    this.type = (string)this.assignVar(ds.Tables["ds"].Rows[0]["type"], "string");
                }

                if (ds.Tables["ds"].Rows[0]["userID"] != DBNull.Value)
                {
                    this.userID = (int)this.assignVar(ds.Tables["ds"].Rows[0]["userID"], "int");
                }

                if (ds.Tables["ds"].Rows[0]["userRevised"] != DBNull.Value)
                {
                    this.userRevised = (int)this.assignVar(ds.Tables["ds"].Rows[0]["userRevised"], "int");
                }
            }
            else
            {
                // On a miss, the key values from the constructor stay in the properties. The
                // cleanVars call in loadData clears their flags and records them as the snapshot,
                // so a following save inserts only properties assigned after the load.
                this.isNew = true;
            }
        }
    }
}
