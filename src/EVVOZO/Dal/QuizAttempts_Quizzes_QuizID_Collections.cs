/*
 * Loads every joined QuizAttempts and Quizzes row that matches a filter into a list. The
 * properties and changed flags work as in QuizAttempts_Quizzes_QuizID, here over QuizAttempts and
 * Quizzes objects, and loadData builds the same ANDed where clause from the flagged fields. A
 * requested ordering is first checked term by term against the twelve selected columns, and the
 * whole request is rejected with an ArgumentException if any term fails. Each result row becomes a
 * new QuizAttempts_Quizzes_QuizID appended to collectionItems, which getArrayList returns.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace EVVOZO.Dal
{
    public class QuizAttempts_Quizzes_QuizID_Collections
    {
        /// <summary>
        /// Holds the filter values only; results go into separate QuizAttempts_Quizzes_QuizID
        /// items, not into these two objects.
        /// </summary>
        private QuizAttempts _QuizAttempts;
        private Quizzes _Quizzes;
        
        /// <summary>
        /// Raised by the matching setter and never lowered, so a value set once filters every later
        /// loadData.
        /// </summary>
        private bool QuizAttempts_dateFinishedChanged;
        private bool QuizAttempts_dateStartedChanged;
        private bool QuizAttempts_gradeChanged;
        private bool QuizAttempts_internalProcessNumberChanged;
        private bool QuizAttempts_quizAttemptIDChanged;
        private bool QuizAttempts_quizIDChanged;
        private bool QuizAttempts_userIDChanged;
        private bool Quizzes_documentIDChanged;
        private bool Quizzes_inactiveChanged;
        private bool Quizzes_intervalMonthsChanged;
        private bool Quizzes_passingPercentChanged;
        private bool Quizzes_quizIDChanged;

        /// <summary>
        /// Each property reads from the held object and, when set, stores the value and marks the
        /// field for the where clause.
        /// </summary>
        public DateTime? QuizAttempts_dateFinished
        {
            get { return _QuizAttempts.dateFinished; }
            set 
            {
                _QuizAttempts.dateFinished = value;
                QuizAttempts_dateFinishedChanged = true;
            }
        }
        public DateTime? QuizAttempts_dateStarted
        {
            get { return _QuizAttempts.dateStarted; }
            set 
            {
                _QuizAttempts.dateStarted = value;
                QuizAttempts_dateStartedChanged = true;
            }
        }
        public int QuizAttempts_grade
        {
            get { return _QuizAttempts.grade; }
            set 
            {
                _QuizAttempts.grade = value;
                QuizAttempts_gradeChanged = true;
            }
        }
        public int QuizAttempts_internalProcessNumber
        {
            get { return _QuizAttempts.internalProcessNumber; }
            set 
            {
                _QuizAttempts.internalProcessNumber = value;
                QuizAttempts_internalProcessNumberChanged = true;
            }
        }
        public int QuizAttempts_quizAttemptID
        {
            get { return _QuizAttempts.quizAttemptID; }
            set 
            {
                _QuizAttempts.quizAttemptID = value;
                QuizAttempts_quizAttemptIDChanged = true;
            }
        }
        public int QuizAttempts_quizID
        {
            get { return _QuizAttempts.quizID; }
            set 
            {
                _QuizAttempts.quizID = value;
                QuizAttempts_quizIDChanged = true;
            }
        }
        public int QuizAttempts_userID
        {
            get { return _QuizAttempts.userID; }
            set 
            {
                _QuizAttempts.userID = value;
                QuizAttempts_userIDChanged = true;
            }
        }
        public int Quizzes_documentID
        {
            get { return _Quizzes.documentID; }
            set 
            {
                _Quizzes.documentID = value;
                Quizzes_documentIDChanged = true;
            }
        }
        /// <summary>
        /// False filters for 0 or NULL, true for 1 only.
        /// </summary>
        public bool Quizzes_inactive
        {
            get { return _Quizzes.inactive; }
            set 
            {
                _Quizzes.inactive = value;
                Quizzes_inactiveChanged = true;
            }
        }
        public int Quizzes_intervalMonths
        {
            get { return _Quizzes.intervalMonths; }
            set 
            {
                _Quizzes.intervalMonths = value;
                Quizzes_intervalMonthsChanged = true;
            }
        }
        public int Quizzes_passingPercent
        {
            get { return _Quizzes.passingPercent; }
            set 
            {
                _Quizzes.passingPercent = value;
                Quizzes_passingPercentChanged = true;
            }
        }
        public int Quizzes_quizID
        {
            get { return _Quizzes.quizID; }
            set 
            {
                _Quizzes.quizID = value;
                Quizzes_quizIDChanged = true;
            }
        }
     
        /// <summary>
        /// Starts with fresh QuizAttempts and Quizzes objects and no flags raised, so loadData
        /// before any setter selects every joined row.
        /// </summary>
        public QuizAttempts_Quizzes_QuizID_Collections()
        {
            _QuizAttempts = new QuizAttempts();
            _Quizzes = new Quizzes();
        }

        /// <summary>
        /// Loads unsorted; the empty string skips buildOrderBy.
        /// </summary>
        public void loadData()
        {
            loadData("");
        }

        /// <summary>
        /// Converts a non-DBNull column value. "bool" is true only for "1" or "true" in any case.
        /// "DateTime?" is null for one fixed text and otherwise uses DateTime.Parse, which throws
        /// on unreadable text. Any other type name returns the value boxed as it came, so an (int)
        /// cast needs a 32-bit integer column.
        /// </summary>
        private object assignVar(object fromValue, string expectedType)
        {
            object returnObject = null;
            switch (expectedType)
            {
                case "bool":
                    {
                        if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
                        {
                            returnObject = true;
                        }
                        else
                        {
                            returnObject = false;
                        }
                        break;
                    }
                case "DateTime?":
                    {
                        if(fromValue.ToString() == "0/0/0000 0:00:00 AM")
                        {
                            returnObject = null;
                        }
                        else
                        {
                            returnObject = DateTime.Parse(fromValue.ToString());
                        }
                        break;
                    }
                default:
                    returnObject = fromValue;
                    break;
            }
            return returnObject;
        }
        
        /// <summary>
        /// The twelve columns the select returns, in table.field form; any sort term must name one
        /// of them.
        /// </summary>
        private static readonly string[] orderableColumns = {
            "QuizAttempts.dateFinished", "QuizAttempts.dateStarted", "QuizAttempts.grade",
            "QuizAttempts.internalProcessNumber", "QuizAttempts.quizAttemptID", "QuizAttempts.quizID",
            "QuizAttempts.userID", "Quizzes.documentID", "Quizzes.inactive", "Quizzes.intervalMonths",
            "Quizzes.passingPercent", "Quizzes.quizID" };

        /// <summary>
        /// Accepts, ignoring case, a name that matches a listed column in any of three spellings:
        /// "Quizzes.passingPercent", "Quizzes_passingPercent" or just "passingPercent". A bare
        /// field present in both tables, such as "quizID", is accepted because it matches the first
        /// entry that has it.
        /// </summary>
        private static bool isOrderableColumn(string name)
        {
            foreach (string column in orderableColumns)
            {
                string field = column.Substring(column.IndexOf('.') + 1);
                if (string.Equals(name, column, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(name, column.Replace('.', '_'), StringComparison.OrdinalIgnoreCase)
                    || string.Equals(name, field, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks each comma-separated term and, if all pass, returns "order by " plus the input
        /// unchanged. A term must be one word, or a word followed by asc or desc. For example
        /// "grade desc, Quizzes.quizID" passes and yields "order by grade desc, Quizzes.quizID",
        /// while "grade descending" or "grade desc nulls" throws.
        /// </summary>
        private static string buildOrderBy(string orderByField)
        {
            foreach (string term in orderByField.Split(','))
            {
                // A null separator splits on whitespace, and dropping empty entries lets extra
                // spaces around a term through.
                string[] parts = term.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                bool valid = parts.Length == 1
                    || (parts.Length == 2
                        && (string.Equals(parts[1], "asc", StringComparison.OrdinalIgnoreCase)
                            || string.Equals(parts[1], "desc", StringComparison.OrdinalIgnoreCase)));
                // An empty term, as in "grade,,userID" or a trailing comma, has no parts and fails
                // valid. The || stops before parts[0] is read, so it throws ArgumentException
                // rather than IndexOutOfRangeException.
                if (!valid || !isOrderableColumn(parts[0]))
                {
                    throw new ArgumentException("Invalid sort field.", "orderByField");
                }
            }
            return "order by " + orderByField;
        }
        
        /// <summary>
        /// Builds the where clause from the raised flags, validates and adds any ordering, runs the
        /// joined select, and appends one item per row to collectionItems. Nothing clears the list,
        /// so calling this twice keeps the first results and adds the second set after them.
        /// </summary>
        public void loadData(string orderByField)
        {
            string whereClause = "";
            
            // Dates pass through DB.fixQuotes; the numeric fields below are formatted in directly.
            if (QuizAttempts_dateFinishedChanged)
            {
                whereClause += string.Format("QuizAttempts.dateFinished={0} and ", DB.fixQuotes(_QuizAttempts.dateFinished));
            }
            if (QuizAttempts_dateStartedChanged)
            {
                whereClause += string.Format("QuizAttempts.dateStarted={0} and ", DB.fixQuotes(_QuizAttempts.dateStarted));
            }
            if (QuizAttempts_gradeChanged)
            {
                whereClause += string.Format("QuizAttempts.grade={0} and ", _QuizAttempts.grade);
            }
            if (QuizAttempts_internalProcessNumberChanged)
            {
                whereClause += string.Format("QuizAttempts.internalProcessNumber={0} and ", _QuizAttempts.internalProcessNumber);
            }
            if (QuizAttempts_quizAttemptIDChanged)
            {
                whereClause += string.Format("QuizAttempts.quizAttemptID={0} and ", _QuizAttempts.quizAttemptID);
            }
            if (QuizAttempts_quizIDChanged)
            {
                whereClause += string.Format("QuizAttempts.quizID={0} and ", _QuizAttempts.quizID);
            }
            if (QuizAttempts_userIDChanged)
            {
                whereClause += string.Format("QuizAttempts.userID={0} and ", _QuizAttempts.userID);
            }
            if (Quizzes_documentIDChanged)
            {
                whereClause += string.Format("Quizzes.documentID={0} and ", _Quizzes.documentID);
            }
            // Convert.ToInt32 turns false into 0 and true into 1; false also matches NULL.
            if (Quizzes_inactiveChanged)
            {
                if (_Quizzes.inactive == false)
                {
                    whereClause += string.Format("(Quizzes.inactive={0} or Quizzes.inactive is null) and ", Convert.ToInt32(_Quizzes.inactive));
                }
                else
                {
                    whereClause += string.Format("Quizzes.inactive={0} and ", Convert.ToInt32(_Quizzes.inactive));
                }
            }
            if (Quizzes_intervalMonthsChanged)
            {
                whereClause += string.Format("Quizzes.intervalMonths={0} and ", _Quizzes.intervalMonths);
            }
            if (Quizzes_passingPercentChanged)
            {
                whereClause += string.Format("Quizzes.passingPercent={0} and ", _Quizzes.passingPercent);
            }
            if (Quizzes_quizIDChanged)
            {
                whereClause += string.Format("Quizzes.quizID={0} and ", _Quizzes.quizID);
            }
            // Removes the last "and " of the final " and ", leaving a trailing space; an empty
            // clause stays empty.
            if (whereClause.Length > 4)
            {
                whereClause = " where " + whereClause.Substring(0, whereClause.Length - 4);
            }

            string orderBy = "";
            // Only the empty string skips validation; a null orderByField reaches buildOrderBy,
            // whose Split call then throws NullReferenceException.
            if (orderByField != "")
            {
                orderBy = buildOrderBy(orderByField);
            }

            // With no filter or ordering, the two placeholders leave only spaces after the join.
            string sql = string.Format("select QuizAttempts.dateFinished as QuizAttempts_dateFinished,QuizAttempts.dateStarted as QuizAttempts_dateStarted,QuizAttempts.grade as QuizAttempts_grade,QuizAttempts.internalProcessNumber as QuizAttempts_internalProcessNumber,QuizAttempts.quizAttemptID as QuizAttempts_quizAttemptID,QuizAttempts.quizID as QuizAttempts_quizID,QuizAttempts.userID as QuizAttempts_userID,Quizzes.documentID as Quizzes_documentID,Quizzes.inactive as Quizzes_inactive,Quizzes.intervalMonths as Quizzes_intervalMonths,Quizzes.passingPercent as Quizzes_passingPercent,Quizzes.quizID as Quizzes_quizID from QuizAttempts inner join Quizzes on QuizAttempts.QuizID = Quizzes.QuizID {0} {1}", whereClause, orderBy);
            DataSet ds = DB.getDataSet(sql);
            // Reads the table named ds from the result; an empty table adds nothing.
            foreach(DataRow myRow in ds.Tables["ds"].Rows)
            {
                // Each row gets its own item, filled through its setters, so the item's changed
                // flags are raised for every non-NULL column and a later loadData on that item
                // would filter on them.
                QuizAttempts_Quizzes_QuizID myEntity = new QuizAttempts_Quizzes_QuizID();
            
                // NULL columns are skipped and leave the new item's defaults in place.
                if (myRow["QuizAttempts_dateFinished"] != DBNull.Value)
                {
                    myEntity.QuizAttempts_dateFinished = (DateTime?) assignVar(myRow["QuizAttempts_dateFinished"],"DateTime?");
                }
                if (myRow["QuizAttempts_dateStarted"] != DBNull.Value)
                {
                    myEntity.QuizAttempts_dateStarted = (DateTime?) assignVar(myRow["QuizAttempts_dateStarted"],"DateTime?");
                }
                if (myRow["QuizAttempts_grade"] != DBNull.Value)
                {
                    myEntity.QuizAttempts_grade = (int) assignVar(myRow["QuizAttempts_grade"],"int");
                }
                if (myRow["QuizAttempts_internalProcessNumber"] != DBNull.Value)
                {
                    myEntity.QuizAttempts_internalProcessNumber = (int) assignVar(myRow["QuizAttempts_internalProcessNumber"],"int");
                }
                if (myRow["QuizAttempts_quizAttemptID"] != DBNull.Value)
                {
                    myEntity.QuizAttempts_quizAttemptID = (int) assignVar(myRow["QuizAttempts_quizAttemptID"],"int");
                }
                if (myRow["QuizAttempts_quizID"] != DBNull.Value)
                {
                    myEntity.QuizAttempts_quizID = (int) assignVar(myRow["QuizAttempts_quizID"],"int");
                }
                if (myRow["QuizAttempts_userID"] != DBNull.Value)
                {
                    myEntity.QuizAttempts_userID = (int) assignVar(myRow["QuizAttempts_userID"],"int");
                }
                if (myRow["Quizzes_documentID"] != DBNull.Value)
                {
                    myEntity.Quizzes_documentID = (int) assignVar(myRow["Quizzes_documentID"],"int");
                }
                if (myRow["Quizzes_inactive"] != DBNull.Value)
                {
                    myEntity.Quizzes_inactive = (bool) assignVar(myRow["Quizzes_inactive"],"bool");
                }
                if (myRow["Quizzes_intervalMonths"] != DBNull.Value)
                {
                    myEntity.Quizzes_intervalMonths = (int) assignVar(myRow["Quizzes_intervalMonths"],"int");
                }
                if (myRow["Quizzes_passingPercent"] != DBNull.Value)
                {
                    myEntity.Quizzes_passingPercent = (int) assignVar(myRow["Quizzes_passingPercent"],"int");
                }
                if (myRow["Quizzes_quizID"] != DBNull.Value)
                {
                    myEntity.Quizzes_quizID = (int) assignVar(myRow["Quizzes_quizID"],"int");
                }
             
                collectionItems.Add(myEntity);
            }
        }
        /// <summary>
        /// Shared across calls to loadData and returned directly by getArrayList.
        /// </summary>
        private ArrayList collectionItems = new ArrayList();
        /// <summary>
        /// Returns the list object itself, so the caller sees the rows that later loads add.
        /// </summary>
        public ArrayList getArrayList()
        {
            return collectionItems;
        }
    }
}
