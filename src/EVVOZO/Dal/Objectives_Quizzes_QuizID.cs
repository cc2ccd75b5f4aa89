/*
 * Loads one joined Objectives–Quizzes row into two entity objects, using query-by-example
 * filtering. Callers set any of the public properties. Each setter writes through to the matching
 * entity and raises a private flag. loadData then turns every raised flag into an equality test in
 * a WHERE clause over the inner join on QuizID. The first returned row is copied back into the
 * same entities, replacing the filter values for each non-null column, and getObjectivesObject and
 * getQuizzesObject hand those entities to callers; properties must be set before loadData, and the
 * flags stay raised after it runs.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.Security;
using System.Web.Configuration;
using System.Data.Sql;



using EVVOZO.Bll;

namespace EVVOZO.Dal
{    
    /// <summary>
    /// auto-generated class
    /// </summary>
    public class Objectives_Quizzes_QuizID
    {
        #region private variables
        /// <summary>
        /// One flag per mapped column, raised only by the matching property setter. A raised flag
        /// is what makes loadData add that column to the WHERE clause, and loadData never clears
        /// them, so repeated loads reuse the same filters.
        /// </summary>
        private bool Objectives_listOrderChanged;
        private bool Objectives_objectiveDescChanged;
        private bool Objectives_objectiveIDChanged;
        private bool Objectives_questionCntChanged;
        private bool Objectives_quizIDChanged;
        private bool Quizzes_documentIDChanged;
        private bool Quizzes_inactiveChanged;
        private bool Quizzes_intervalMonthsChanged;
        private bool Quizzes_passingPercentChanged;
        private bool Quizzes_quizIDChanged;
        /// <summary>
        /// Backing entities for all ten properties. They hold the filter values before loadData and
        /// the loaded values after it, and they are created in the constructor so every getter and
        /// setter can use them at once.
        /// </summary>
        EVVOZO.Bll.ObjectivesEntity _Objectives;
        EVVOZO.Bll.QuizzesEntity _Quizzes;
        #endregion
        #region public fields
        /// <summary>
        /// listOrder (int) mapped to database field Objectives.listOrder.
        /// </summary>
        public int Objectives_listOrder
        {
            get
            {
                return _Objectives.listOrder;
            }
            // Any assignment stores the value and marks the column as a filter, even the current
            // or default value such as 0. Every property below follows the same pattern.
            set 
            { 
                _Objectives.listOrder = value;
                Objectives_listOrderChanged = true;
            }            
        }
        
        /// <summary>
        /// objectiveDesc (string) mapped to database field Objectives.objectiveDesc.
        /// </summary>
        public string Objectives_objectiveDesc
        {
            get
            {
                return _Objectives.objectiveDesc;
            }
            set 
            { 
                _Objectives.objectiveDesc = value;
                Objectives_objectiveDescChanged = true;
            }            
        }
        
        /// <summary>
        /// objectiveID (int) mapped to database field Objectives.objectiveID.
        /// </summary>
        public int Objectives_objectiveID
        {
            get
            {
                return _Objectives.objectiveID;
            }
            set 
            { 
                _Objectives.objectiveID = value;
                Objectives_objectiveIDChanged = true;
            }            
        }
        
        /// <summary>
        /// questionCnt (int) mapped to database field Objectives.questionCnt.
        /// </summary>
        public int Objectives_questionCnt
        {
            get
            {
                return _Objectives.questionCnt;
            }
            set 
            { 
                _Objectives.questionCnt = value;
                Objectives_questionCntChanged = true;
            }            
        }
        
        /// <summary>
        /// quizID (int) mapped to database field Objectives.quizID.
        /// </summary>
        public int Objectives_quizID
        {
            get
            {
                return _Objectives.quizID;
            }
            set 
            { 
                _Objectives.quizID = value;
                Objectives_quizIDChanged = true;
            }            
        }
        
        /// <summary>
        /// documentID (int) mapped to database field Quizzes.documentID.
        /// </summary>
        public int Quizzes_documentID
        {
            get
            {
                return _Quizzes.documentID;
            }
            set 
            { 
                _Quizzes.documentID = value;
                Quizzes_documentIDChanged = true;
            }            
        }
        
        /// <summary>
        /// inactive (bool) mapped to database field Quizzes.inactive.
        /// allows NULLs: true.
        /// </summary>
        public bool Quizzes_inactive
        {
            get
            {
                return _Quizzes.inactive;
            }
            // This is the one column documented as allowing NULLs, and loadData treats a false
            // filter here as also matching NULL.
            set 
            { 
                _Quizzes.inactive = value;
                Quizzes_inactiveChanged = true;
            }            
        }
        
        /// <summary>
        /// intervalMonths (int) mapped to database field Quizzes.intervalMonths.
        /// </summary>
        public int Quizzes_intervalMonths
        {
            get
            {
                return _Quizzes.intervalMonths;
            }
            set 
            { 
                _Quizzes.intervalMonths = value;
                Quizzes_intervalMonthsChanged = true;
            }            
        }
        
        /// <summary>
        /// passingPercent (int) mapped to database field Quizzes.passingPercent.
        /// </summary>
        public int Quizzes_passingPercent
        {
            get
            {
                return _Quizzes.passingPercent;
            }
            set 
            { 
                _Quizzes.passingPercent = value;
                Quizzes_passingPercentChanged = true;
            }            
        }
        
        /// <summary>
        /// quizID (int) mapped to database field Quizzes.quizID.
        /// </summary>
        public int Quizzes_quizID
        {
            get
            {
                return _Quizzes.quizID;
            }
            set 
            { 
                _Quizzes.quizID = value;
                Quizzes_quizIDChanged = true;
            }            
        }
        #endregion
        #region client-callable methods
        #region empty constructor
        /// <summary>
        ///  empty  constructor
        /// </summary>
        public Objectives_Quizzes_QuizID()
        {
            // Both entities must exist before any property is read or written, because every
            // accessor dereferences them.
            _Objectives = new EVVOZO.Bll.ObjectivesEntity();
            _Quizzes = new EVVOZO.Bll.QuizzesEntity();
        }
        #endregion
    	#region query functionality
        /// <summary>
        /// populate with constraints.
        /// </summary>
        public void loadData ()
        {
            loadData("");
        }
        /// <summary>
        /// converts sql data types to c# compatible types
        /// </summary>
        /// <param name="fromValue">the sql value</param>
        /// <param name="expectedType">the target expected data type</param>
        /// <returns></returns>
        private object assignVar(object fromValue, string expectedType)
        {
            object returnValue = null;
            // Converts a raw DataRow value by a type name. "bool" maps the text "1" or any casing
            // of "true" to true and everything else to false. "DateTime?" returns null for one
            // exact text form and otherwise parses the text. Every other name, including "int" and
            // "string", returns the object unchanged, so the caller's cast must match the column's
            // CLR type.
            switch (expectedType)
            {
                case "bool":
                    // Example: a bit column read as True gives the text "True", which lowercases
                    // to "true" and yields true; a value of 0 gives "0" and yields false.
                    if (fromValue.ToString()=="1" || fromValue.ToString().ToLower()=="true")
                        returnValue = true;
                    else
                        returnValue = false;
                    break;
                case "DateTime?":
                    if (fromValue.ToString() == "0/0/0000 0:00:00 AM") returnValue = null;
                    else
                        returnValue = DateTime.Parse(fromValue.ToString());
                    break;
                default:
                    returnValue = fromValue;
                    break;
            }
            return returnValue;    
        }
        /// <summary>
        /// populate with constraints and ordering.
        /// </summary>
        public void loadData (string orderByField)
        {
            // The clause is built as a run of "column=value and " pieces in a fixed column order,
            // one piece per raised flag.
            string sqlstr = "";
            if (Objectives_listOrderChanged)
            {
                sqlstr = sqlstr + string.Format("Objectives.listOrder={0} and ", _Objectives.listOrder);
            }
            if (Objectives_objectiveDescChanged)
            {
                // The format adds no quote marks around {0}. Whatever DB.fixQuotes returns is
                // placed into the clause as it is.
                sqlstr = sqlstr + string.Format("Objectives.objectiveDesc={0} and ", DB.fixQuotes(_Objectives.objectiveDesc));
            }
            if (Objectives_objectiveIDChanged)
            {
                sqlstr = sqlstr + string.Format("Objectives.objectiveID={0} and ", _Objectives.objectiveID);
            }
            if (Objectives_questionCntChanged)
            {
                sqlstr = sqlstr + string.Format("Objectives.questionCnt={0} and ", _Objectives.questionCnt);
            }
            if (Objectives_quizIDChanged)
            {
                sqlstr = sqlstr + string.Format("Objectives.quizID={0} and ", _Objectives.quizID);
            }
            if (Quizzes_documentIDChanged)
            {
                sqlstr = sqlstr + string.Format("Quizzes.documentID={0} and ", _Quizzes.documentID);
            }
            if (Quizzes_inactiveChanged)
            {
                // A false filter also matches NULL, because the column allows NULLs.
                // Convert.ToInt32 turns false into 0 and true into 1. Example: inactive=false
                // yields "(Quizzes.inactive=0 or Quizzes.inactive is null)" and inactive=true
                // yields "Quizzes.inactive=1".
                if (_Quizzes.inactive == false)
                {
                    sqlstr = sqlstr + string.Format("(Quizzes.inactive={0} or Quizzes.inactive is null) and ",  System.Convert.ToInt32(_Quizzes.inactive));
                }
                else
                {
                    sqlstr = sqlstr + string.Format("Quizzes.inactive={0} and ", System.Convert.ToInt32(_Quizzes.inactive));
                }
            }
            if (Quizzes_intervalMonthsChanged)
            {
                sqlstr = sqlstr + string.Format("Quizzes.intervalMonths={0} and ", _Quizzes.intervalMonths);
            }
            if (Quizzes_passingPercentChanged)
            {
                sqlstr = sqlstr + string.Format("Quizzes.passingPercent={0} and ", _Quizzes.passingPercent);
            }
            if (Quizzes_quizIDChanged)
            {
                sqlstr = sqlstr + string.Format("Quizzes.quizID={0} and ", _Quizzes.quizID);
            }
            // Removes the last four characters, the trailing "and ", and prefixes WHERE. Example:
            // with listOrder=3 and quizID=7 set, the result is " where Objectives.listOrder=3 and
            // Objectives.quizID=7 ". With no flags raised the string is empty, no WHERE is added
            // and the query covers every joined row.
            if (sqlstr.Length > 4) sqlstr = " where " + sqlstr.Substring(0,sqlstr.Length-4);

            // Each column is aliased as Table_column so the result columns carry the same names as
            // this class's properties. The reads below depend on those aliases.
            string query = string.Format("select Objectives.listOrder as Objectives_listOrder,Objectives.objectiveDesc as Objectives_objectiveDesc,Objectives.objectiveID as Objectives_objectiveID,Objectives.questionCnt as Objectives_questionCnt,Objectives.quizID as Objectives_quizID,Quizzes.documentID as Quizzes_documentID,Quizzes.inactive as Quizzes_inactive,Quizzes.intervalMonths as Quizzes_intervalMonths,Quizzes.passingPercent as Quizzes_passingPercent,Quizzes.quizID as Quizzes_quizID from Objectives inner join Quizzes on Objectives.QuizID = Quizzes.QuizID {0}",sqlstr);
            DataSet ds = DB.getDataSet(query);
            // Only the first row is used. With no rows, the entities keep whatever the caller set.
            // The code expects DB.getDataSet to return a table named "ds".
            if (ds.Tables["ds"].Rows.Count > 0)
            {
                // A NULL column leaves the current entity value in place, which may still be the
                // caller's filter value. Values go straight into the entity fields rather than
                // through the properties, so no flag changes.
                if (ds.Tables["ds"].Rows[0]["Objectives_listOrder"] != DBNull.Value)
                {
                    // The (int) cast unboxes directly. It succeeds only if the column comes back
                    // as a boxed Int32; another numeric type, such as a long, throws
                    // InvalidCastException.
                    _Objectives.listOrder = (int)assignVar(ds.Tables["ds"].Rows[0]["Objectives_listOrder"], "int");
                }
                if (ds.Tables["ds"].Rows[0]["Objectives_objectiveDesc"] != DBNull.Value)
                {
                    _Objectives.objectiveDesc = (string)assignVar(ds.Tables["ds"].Rows[0]["Objectives_objectiveDesc"], "string");
                }
                if (ds.Tables["ds"].Rows[0]["Objectives_objectiveID"] != DBNull.Value)
                {
                    _Objectives.objectiveID = (int)assignVar(ds.Tables["ds"].Rows[0]["Objectives_objectiveID"], "int");
                }
                if (ds.Tables["ds"].Rows[0]["Objectives_questionCnt"] != DBNull.Value)
                {
                    _Objectives.questionCnt = (int)assignVar(ds.Tables["ds"].Rows[0]["Objectives_questionCnt"], "int");
                }
                if (ds.Tables["ds"].Rows[0]["Objectives_quizID"] != DBNull.Value)
                {
                    _Objectives.quizID = (int)assignVar(ds.Tables["ds"].Rows[0]["Objectives_quizID"], "int");
                }
                if (ds.Tables["ds"].Rows[0]["Quizzes_documentID"] != DBNull.Value)
                {
                    _Quizzes.documentID = (int)assignVar(ds.Tables["ds"].Rows[0]["Quizzes_documentID"], "int");
                }
                if (ds.Tables["ds"].Rows[0]["Quizzes_inactive"] != DBNull.Value)
                {
                    // The bool column goes through assignVar's text test rather than a direct
                    // cast.
                    _Quizzes.inactive = (bool)assignVar(ds.Tables["ds"].Rows[0]["Quizzes_inactive"], "bool");
                }
                if (ds.Tables["ds"].Rows[0]["Quizzes_intervalMonths"] != DBNull.Value)
                {
                    _Quizzes.intervalMonths = (int)assignVar(ds.Tables["ds"].Rows[0]["Quizzes_intervalMonths"], "int");
                }
                if (ds.Tables["ds"].Rows[0]["Quizzes_passingPercent"] != DBNull.Value)
                {
                    _Quizzes.passingPercent = (int)assignVar(ds.Tables["ds"].Rows[0]["Quizzes_passingPercent"], "int");
                }
                if (ds.Tables["ds"].Rows[0]["Quizzes_quizID"] != DBNull.Value)
                {
                    _Quizzes.quizID = (int)assignVar(ds.Tables["ds"].Rows[0]["Quizzes_quizID"], "int");
                }
            }
        }
        #endregion
        #region Exec functionality
        /// <summary>
        /// Returns the Quizzes entity that holds the filter values and, after loadData, the loaded
        /// row. Change flags are tracked only through this class's properties.
        /// </summary>
        public EVVOZO.Bll.QuizzesEntity getQuizzesObject()
        {
            return _Quizzes;
        }
        /// <summary>
        /// Counterpart for the Objectives side of the join.
        /// </summary>
        public EVVOZO.Bll.ObjectivesEntity getObjectivesObject()
        {
            return _Objectives;
        }
        #endregion
        #endregion
    }
}
