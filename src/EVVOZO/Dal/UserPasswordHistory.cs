/*
 * Maps one row of the UserPasswordHistory table, holding lastPassword and userID under the key
 * passwordHistoryID, to an object that can be loaded, inserted, updated or deleted. Every setter
 * raises a Changed flag, and the SQL builders include only flagged columns, so a query filters on,
 * and a save writes, just what the caller assigned. Loading goes through the same setters, so
 * cleanVars follows each load and save. isNew is set by the constructor or by whether a load found
 * a row, and it decides whether save inserts or updates.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using EVVOZO.Bll;

namespace EVVOZO.Dal
{
    public class UserPasswordHistory
    {
        /// <summary>
        /// True sends save down the INSERT path; it is cleared when a load finds a row or an insert
        /// returns its identity.
        /// </summary>
        private bool isNew;
        #region Variables And Properties Declaration

        private string _lastPassword;
        private bool lastPasswordChanged;
        private int _passwordHistoryID;
        private bool passwordHistoryIDChanged;
        private int _userID;
        private bool userIDChanged;

        public string lastPassword
        {
            get
            {
                return _lastPassword;
            }
            set
            {
                _lastPassword = value;
                lastPasswordChanged = true;
            }
        }

        public int passwordHistoryID
        {
            get
            {
                return _passwordHistoryID;
            }
            set
            {
                _passwordHistoryID = value;
                passwordHistoryIDChanged = true;
            }
        }

        public int userID
        {
            get
            {
                return _userID;
            }
            set
            {
                _userID = value;
                userIDChanged = true;
            }
        }

        #endregion

        /// <summary>
        /// Setting the key through its property raises its flag, so loadData filters on that ID
        /// only, e.g. "where UserPasswordHistory.passwordHistoryID=12 ".
        /// </summary>
        public UserPasswordHistory(int passwordHistoryID)
        {
            this.passwordHistoryID = passwordHistoryID;
            loadData();
        }

        public UserPasswordHistory()
        {
            this.isNew = true;
        }

        public void loadData()
        {
            string whereClause = generateWhereClause();
            string query = string.Format("select {2}.{3},{2}.{4},{2}.{5} from {2} where {0}",
                        whereClause,
                        "","UserPasswordHistory","LastPassword","PasswordHistoryID","UserID");
            DataSet ds = DB.getDataSet(query);
            assignClassVarsFromDataSet(ds);
            // Lowers the flags the load raised, so a following save does not rewrite unchanged
            // columns.
            cleanVars();
        }

        /// <summary>
        /// Deletes by the current passwordHistoryID; the object keeps its values and its isNew
        /// state.
        /// </summary>
        public void delete()
        {
            string cmd = string.Format(@"delete from {0} where {1}={2} ",
                                "UserPasswordHistory",
                                " passwordHistoryID",passwordHistoryID);
            DB.execute(cmd);
        }

        public void save()
        {
            if (isNew)
            {

                // The insert lists columns and values in the same order and leaves
                // passwordHistoryID out for the database to assign. Example: lastPassword and
                // userID 4 set give "insert into UserPasswordHistory (lastPassword,userID) values
                // (<fixQuotes of lastPassword>,4) ".
                string col = "";
                string values = "";
                if (lastPasswordChanged)
                {
                    col += string.Format("{0},", "lastPassword");
                    values += string.Format("{0},", DB.fixQuotes(lastPassword));
                }
                if (userIDChanged)
                {
                    col += string.Format("{0},", "userID");
                    values += string.Format("{0},", Convert.ToInt32(userID));
                }
                col = col.Trim(',');
                values = values.Trim(',');

                string cmd = string.Format(@"insert into {0} ({1}) values ({2}) ",
                                    "UserPasswordHistory", col, values);
                // Storing the new identity raises its flag; cleanVars then lowers it, and isNew
                // turns false so later saves update this row.
                passwordHistoryID = DB.executeWithIdentity(cmd);
                cleanVars();
                isNew = false;
                return;
            }

            string columns = "";
            if (lastPasswordChanged)
                columns += string.Format("{0}={1},", "lastPassword", DB.fixQuotes(lastPassword));
            if (passwordHistoryIDChanged)
                columns += string.Format("{0}={1},", "passwordHistoryID", passwordHistoryID);
            if (userIDChanged)
                columns += string.Format("{0}={1},", "userID", userID);
            columns = columns.Trim(',');
            // With nothing flagged there is nothing to set, so no statement is sent and the method
            // returns before cleanVars.
            if (columns.Length == 0)
                return;

            string upd = string.Format(@"update {0} set {1} ", "UserPasswordHistory", columns);
            string where = string.Format("{0}={1} ", "passwordHistoryID", passwordHistoryID);

            DB.execute(string.Format("{0} where {1}", upd, where));
            cleanVars();

        }

        private void cleanVars()
        {
            lastPasswordChanged = false;
            passwordHistoryIDChanged = false;
            userIDChanged = false;
        }

        /// <summary>
        /// Prefixes each flagged column with the table name and joins the terms with "and", then
        /// cuts the trailing 4 characters; the length test keeps Substring away from an empty
        /// string.
        /// </summary>
        private string generateWhereClause()
        {

            string w = "";
            if (lastPasswordChanged)
                w += string.Format("{2}.{0}={1} and ", "lastPassword", DB.fixQuotes(lastPassword),"UserPasswordHistory");
            if (passwordHistoryIDChanged)
                w += string.Format("{2}.{0}={1} and ", "passwordHistoryID", passwordHistoryID,"UserPasswordHistory");
            if (userIDChanged)
                w += string.Format("{2}.{0}={1} and ", "userID", userID,"UserPasswordHistory");

            if (w.Length > 4)
            {
                w = w.Substring(0, w.Length - 4);
            }
            return w;

        }

        #region Assign Objects functions

        /// <summary>
        /// Type-tag conversion as in CustomArrangeBy; the "int" and "string" tags used below fall
        /// to the default branch and are cast by the caller.
        /// </summary>
        private object assignVar(object fromValue, String expectedType)
        {
            object toValue = null;
            switch (expectedType)
            {
                case "bool":
                #region bool
                {
                    if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
                        toValue = true;
                    else
                        toValue = false;

                    break;
                }
                #endregion
                case "DateTime?":
                #region DateTime
                {
                    if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
                        toValue = null;
                    else
                        toValue = DateTime.Parse(fromValue.ToString());
                    break;
                }
                #endregion
                default:
                {
                    toValue = fromValue;
                    break;
                }
            }

            return toValue;

        }

        /// <summary>
        /// Copies the first row only and skips DBNull columns; the (int) unboxing needs Int32
        /// columns. When no row comes back, isNew is set so that save inserts.
        /// </summary>
        private void assignClassVarsFromDataSet(DataSet ds)
        {

            if (ds.Tables["ds"].Rows.Count > 0)
            {
                isNew = false;
                if (ds.Tables["ds"].Rows[0]["lastPassword"] != System.DBNull.Value)

                    lastPassword = (string)assignVar(ds.Tables["ds"].Rows[0]["lastPassword"], "string");

                if (ds.Tables["ds"].Rows[0]["passwordHistoryID"] != System.DBNull.Value)

                    passwordHistoryID = (int)assignVar(ds.Tables["ds"].Rows[0]["passwordHistoryID"], "int");

                if (ds.Tables["ds"].Rows[0]["userID"] != System.DBNull.Value)

                    userID = (int)assignVar(ds.Tables["ds"].Rows[0]["userID"], "int");

            }
            else
            {
                isNew = true;
            }
        }

        #endregion


    }

}
