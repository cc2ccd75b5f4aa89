/*
 * Maps rows of the CustomArrangeBy table to objects: CustomArrangeBy reads, inserts, updates or
 * deletes one row, and CustomArrangeByCollection loads many rows into CustomArrangeByEntity
 * objects. Both classes pair each property with a Changed flag that its setter raises. SQL text is
 * built only from flagged properties, so a WHERE, INSERT or UPDATE names just the columns a caller
 * has assigned. Loading writes through the same setters, so cleanVars runs after each load and
 * save to keep fetched values from counting as edits. Every statement is a plain string sent to
 * the DB helper, and results are read from a table named "ds".
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using EVVOZO.Bll;

namespace EVVOZO.Dal
{
    public class CustomArrangeBy
    {
        /// <summary>
        /// Chooses the branch in save: true sends an INSERT, false an UPDATE keyed on
        /// customArrangeByID. The parameterless constructor and a load that finds no row set it; a
        /// load that finds a row or a finished insert clears it.
        /// </summary>
        private bool isNew;
        #region Variables And Properties Declaration

        private int _customArrangeByID;
        /// <summary>
        /// Each ...Changed flag is raised by its setter and lowered only by cleanVars;
        /// generateWhereClause and save include a column only while its flag is up.
        /// </summary>
        private bool customArrangeByIDChanged;
        private string _givenName;
        private bool givenNameChanged;
        private string _level1;
        private bool level1Changed;
        private string _level2;
        private bool level2Changed;
        private string _level3;
        private bool level3Changed;
        private int _userID;
        private bool userIDChanged;

        public int customArrangeByID
        {
            get
            {
                return _customArrangeByID;
            }
            set
            {
                _customArrangeByID = value;
                customArrangeByIDChanged = true;
            }
        }

        public string givenName
        {
            get
            {
                return _givenName;
            }
            set
            {
                _givenName = value;
                givenNameChanged = true;
            }
        }

        public string level1
        {
            get
            {
                return _level1;
            }
            set
            {
                _level1 = value;
                level1Changed = true;
            }
        }

        public string level2
        {
            get
            {
                return _level2;
            }
            set
            {
                _level2 = value;
                level2Changed = true;
            }
        }

        public string level3
        {
            get
            {
                return _level3;
            }
            set
            {
                _level3 = value;
                level3Changed = true;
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
        /// Setting the ID through the property raises its flag, so the loadData that follows
        /// filters on that ID alone; if no row matches, isNew ends up true and a later save
        /// inserts.
        /// </summary>
        public CustomArrangeBy(int customArrangeByID)
        {
            this.customArrangeByID = customArrangeByID;
            loadData();
        }

        /// <summary>
        /// Starts with no flags raised; whatever properties are assigned before the first save
        /// become the columns of its INSERT.
        /// </summary>
        public CustomArrangeBy()
        {
            this.isNew = true;
        }

        /// <summary>
        /// Builds the WHERE from the flagged properties, reads the matching rows and copies the
        /// first into this object. Example: after new CustomArrangeBy(7) the query ends with "where
        /// CustomArrangeBy.customArrangeByID=7 ".
        /// </summary>
        public void loadData()
        {
            string whereClause = generateWhereClause();
            string query = string.Format("select {2}.{3},{2}.{4},{2}.{5},{2}.{6},{2}.{7},{2}.{8} from {2} where {0}",
                        whereClause,
                        "","CustomArrangeBy","CustomArrangeByID","GivenName","Level1","Level2","Level3","UserID");
            DataSet ds = DB.getDataSet(query);
            assignClassVarsFromDataSet(ds);
            // The copy in assignClassVarsFromDataSet goes through the setters and raises the flag
            // of every non-null column; clearing them here stops a later save from writing all
            // loaded columns back.
            cleanVars();
        }

        /// <summary>
        /// Removes the row whose key equals the current customArrangeByID; the object's fields and
        /// isNew are left as they were.
        /// </summary>
        public void delete()
        {
            string cmd = string.Format(@"delete from {0} where {1}={2} ",
                                "CustomArrangeBy",
                                " customArrangeByID",customArrangeByID);
            DB.execute(cmd);
        }

        /// <summary>
        /// An INSERT of the flagged columns when isNew is true; otherwise an UPDATE of the flagged
        /// columns for the row with the current customArrangeByID.
        /// </summary>
        public void save()
        {
            if (isNew)
            {

                // Column names and values are built side by side, each item followed by a comma,
                // so both lists stay in the same order; customArrangeByID is never part of an
                // insert. Example: givenName set and userID set to 5 give "(givenName,userID)" and
                // "(<fixQuotes of givenName>,5)".
                string col = "";
                string values = "";
                if (givenNameChanged)
                {
                    col += string.Format("{0},", "givenName");
                    // String values go through DB.fixQuotes before being placed in the SQL text;
                    // numeric values are written as their digits.
                    values += string.Format("{0},", DB.fixQuotes(givenName));
                }
                if (level1Changed)
                {
                    col += string.Format("{0},", "level1");
                    values += string.Format("{0},", DB.fixQuotes(level1));
                }
                if (level2Changed)
                {
                    col += string.Format("{0},", "level2");
                    values += string.Format("{0},", DB.fixQuotes(level2));
                }
                if (level3Changed)
                {
                    col += string.Format("{0},", "level3");
                    values += string.Format("{0},", DB.fixQuotes(level3));
                }
                if (userIDChanged)
                {
                    col += string.Format("{0},", "userID");
                    values += string.Format("{0},", Convert.ToInt32(userID));
                }
                // Trim(',') strips the final comma, and any leading one, from each list.
                col = col.Trim(',');
                values = values.Trim(',');

                string cmd = string.Format(@"insert into {0} ({1}) values ({2}) ",
                                    "CustomArrangeBy", col, values);
                // The identity returned for the new row is stored through the setter, which raises
                // its flag. The cleanVars call that follows lowers it again, and isNew turns false
                // so the next save updates this row.
                customArrangeByID = DB.executeWithIdentity(cmd);
                cleanVars();
                isNew = false;
                return;
            }

            // Each flagged property becomes a "column=value," pair. Example: with only level1
            // changed on row 7, the statement is "update CustomArrangeBy set level1=<fixQuotes of
            // level1>  where customArrangeByID=7 ".
            string columns = "";
            if (customArrangeByIDChanged)
                columns += string.Format("{0}={1},", "customArrangeByID", customArrangeByID);
            if (givenNameChanged)
                columns += string.Format("{0}={1},", "givenName", DB.fixQuotes(givenName));
            if (level1Changed)
                columns += string.Format("{0}={1},", "level1", DB.fixQuotes(level1));
            if (level2Changed)
                columns += string.Format("{0}={1},", "level2", DB.fixQuotes(level2));
            if (level3Changed)
                columns += string.Format("{0}={1},", "level3", DB.fixQuotes(level3));
            if (userIDChanged)
                columns += string.Format("{0}={1},", "userID", userID);
            columns = columns.Trim(',');

            string upd = string.Format(@"update {0} set {1} ", "CustomArrangeBy", columns);
            string where = string.Format("{0}={1} ", "customArrangeByID", customArrangeByID);

            DB.execute(string.Format("{0} where {1}", upd, where));
            // Flags are lowered only after DB.execute returns, so if the call throws they stay up
            // and a retry sends the same columns.
            cleanVars();

        }

        /// <summary>
        /// Lowers every Changed flag; the values themselves stay in their fields.
        /// </summary>
        private void cleanVars()
        {
            customArrangeByIDChanged = false;
            givenNameChanged = false;
            level1Changed = false;
            level2Changed = false;
            level3Changed = false;
            userIDChanged = false;
        }

        /// <summary>
        /// Appends one "CustomArrangeBy.column=value and " term per flagged property, then cuts the
        /// trailing 4 characters "and ". Example: customArrangeByID 7 and userID 3 flagged give
        /// "CustomArrangeBy.customArrangeByID=7 and CustomArrangeBy.userID=3 ". With no flags it
        /// returns an empty string.
        /// </summary>
        private string generateWhereClause()
        {

            string w = "";
            if (customArrangeByIDChanged)
                w += string.Format("{2}.{0}={1} and ", "customArrangeByID", customArrangeByID,"CustomArrangeBy");
            if (givenNameChanged)
                w += string.Format("{2}.{0}={1} and ", "givenName", DB.fixQuotes(givenName),"CustomArrangeBy");
            if (level1Changed)
                w += string.Format("{2}.{0}={1} and ", "level1", DB.fixQuotes(level1),"CustomArrangeBy");
            if (level2Changed)
                w += string.Format("{2}.{0}={1} and ", "level2", DB.fixQuotes(level2),"CustomArrangeBy");
            if (level3Changed)
                w += string.Format("{2}.{0}={1} and ", "level3", DB.fixQuotes(level3),"CustomArrangeBy");
            if (userIDChanged)
                w += string.Format("{2}.{0}={1} and ", "userID", userID,"CustomArrangeBy");

            // The length test keeps Substring from running on an empty string, where the length of
            // -4 would throw ArgumentOutOfRangeException.
            if (w.Length > 4)
            {
                w = w.Substring(0, w.Length - 4);
            }
            return w;

        }

        #region Assign Objects functions

        /// <summary>
        /// Converts a raw column value according to a type tag. "bool" gives true only for the text
        /// "1" or "true" in any case. "DateTime?" is parsed with DateTime.Parse unless its text is
        /// exactly the zero-date string shown, which gives null. Any other tag, including the "int"
        /// and "string" used in this class, returns the value unchanged for the caller to cast.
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
        /// Copies only the first row of table "ds". DBNull columns are skipped, so their fields
        /// keep what they held before. The (int) casts unbox, so the int columns must come back as
        /// Int32 or an InvalidCastException is thrown.
        /// </summary>
        private void assignClassVarsFromDataSet(DataSet ds)
        {

            // The row count decides isNew: a found row means a later save updates, and no row
            // means it inserts.
            if (ds.Tables["ds"].Rows.Count > 0)
            {
                isNew = false;
                if (ds.Tables["ds"].Rows[0]["customArrangeByID"] != System.DBNull.Value)

                    customArrangeByID = (int)assignVar(ds.Tables["ds"].Rows[0]["customArrangeByID"], "int");

                if (ds.Tables["ds"].Rows[0]["givenName"] != System.DBNull.Value)

                    givenName = (string)assignVar(ds.Tables["ds"].Rows[0]["givenName"], "string");

                if (ds.Tables["ds"].Rows[0]["level1"] != System.DBNull.Value)

                    level1 = (string)assignVar(ds.Tables["ds"].Rows[0]["level1"], "string");

                if (ds.Tables["ds"].Rows[0]["level2"] != System.DBNull.Value)

                    level2 = (string)assignVar(ds.Tables["ds"].Rows[0]["level2"], "string");

                if (ds.Tables["ds"].Rows[0]["level3"] != System.DBNull.Value)

                    level3 = (string)assignVar(ds.Tables["ds"].Rows[0]["level3"], "string");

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

    /// <summary>
    /// Query object for many CustomArrangeBy rows: properties set before loadData become equality
    /// filters, and each matching row is appended to collectionItems as a CustomArrangeByEntity.
    /// </summary>
    public class CustomArrangeByCollection
    {
        #region collection
        /// <summary>
        /// Filled only by loadData, which appends without clearing, so a second call adds the rows
        /// again after the first set.
        /// </summary>
        private ArrayList collectionItems = new ArrayList();
        #endregion

        #region Variables And Properties Declaration

        private int _customArrangeByID;
        /// <summary>
        /// Same flag scheme as CustomArrangeBy, but nothing here lowers the flags, so every filter
        /// assigned stays in force for each later loadData.
        /// </summary>
        private bool customArrangeByIDChanged;
        private string _givenName;
        private bool givenNameChanged;
        private string _level1;
        private bool level1Changed;
        private string _level2;
        private bool level2Changed;
        private string _level3;
        private bool level3Changed;
        private int _userID;
        private bool userIDChanged;

        public int customArrangeByID
        {
            get
            {
                return _customArrangeByID;
            }
            set
            {
                _customArrangeByID = value;
                customArrangeByIDChanged = true;
            }
        }

        public string givenName
        {
            get
            {
                return _givenName;
            }
            set
            {
                _givenName = value;
                givenNameChanged = true;
            }
        }

        public string level1
        {
            get
            {
                return _level1;
            }
            set
            {
                _level1 = value;
                level1Changed = true;
            }
        }

        public string level2
        {
            get
            {
                return _level2;
            }
            set
            {
                _level2 = value;
                level2Changed = true;
            }
        }

        public string level3
        {
            get
            {
                return _level3;
            }
            set
            {
                _level3 = value;
                level3Changed = true;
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

        #region Assign Objects functions

        /// <summary>
        /// Same conversion as CustomArrangeBy.assignVar; the "int" and "string" tags used in
        /// loadData reach only the default branch.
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


        #endregion

        /// <summary>
        /// Loads with no ORDER BY, leaving row order to the database.
        /// </summary>
        public void loadData()
        {
            loadData("");
        }

        /// <summary>
        /// Builds an optional WHERE from the flagged filters using unqualified column names, adds
        /// an optional ORDER BY, and runs one SELECT. Example: userID set to 3 and orderByField
        /// "level1 desc" give "... from CustomArrangeBy  where userID=3  order by level1 desc".
        /// With no filters the WHERE is omitted and every row is read.
        /// </summary>
        public void loadData (string orderByField)
        {
            string w = "";
            if (customArrangeByIDChanged)
                w += string.Format("customArrangeByID={0} and ", customArrangeByID);
            if (givenNameChanged)
                w += string.Format("givenName={0} and ", DB.fixQuotes(givenName));
            if (level1Changed)
                w += string.Format("level1={0} and ", DB.fixQuotes(level1));
            if (level2Changed)
                w += string.Format("level2={0} and ", DB.fixQuotes(level2));
            if (level3Changed)
                w += string.Format("level3={0} and ", DB.fixQuotes(level3));
            if (userIDChanged)
                w += string.Format("userID={0} and ", userID);


            if (w.Length > 4)
                w = " where " + w.Substring(0, w.Length - 4);

            string order = "";
            // An empty string means no ordering. Any other text must pass isValidOrderBy, or an
            // ArgumentException naming orderByField is thrown before any query runs.
            if (orderByField != "")
            {
                if (!isValidOrderBy(orderByField))
                    throw new ArgumentException("Invalid sort field.", "orderByField");
                order = "order by " + orderByField;
            }

            string query = string.Format("select CustomArrangeByID,GivenName,Level1,Level2,Level3,UserID from CustomArrangeBy {0} {1}"
                ,w,order);

            DataSet ds = DB.getDataSet(query);

            // Each row gets a fresh entity filled through its setters; DBNull columns are skipped
            // and leave that entity's defaults.
            foreach (DataRow dataRow in ds.Tables["ds"].Rows)
            {
                CustomArrangeByEntity obj = new CustomArrangeByEntity();

                if (dataRow["customArrangeByID"] != System.DBNull.Value)
                    obj.customArrangeByID = (int)assignVar(dataRow["customArrangeByID"], "int");

                if (dataRow["givenName"] != System.DBNull.Value)
                    obj.givenName = (string)assignVar(dataRow["givenName"], "string");

                if (dataRow["level1"] != System.DBNull.Value)
                    obj.level1 = (string)assignVar(dataRow["level1"], "string");

                if (dataRow["level2"] != System.DBNull.Value)
                    obj.level2 = (string)assignVar(dataRow["level2"], "string");

                if (dataRow["level3"] != System.DBNull.Value)
                    obj.level3 = (string)assignVar(dataRow["level3"], "string");

                if (dataRow["userID"] != System.DBNull.Value)
                    obj.userID = (int)assignVar(dataRow["userID"], "int");


                collectionItems.Add(obj);
            }
        }

        /// <summary>
        /// Accepts a comma-separated list of terms, each an identifier or table.identifier,
        /// optionally followed by whitespace and asc or desc in any case, with spaces allowed
        /// around each term. Example: "level1 desc, CustomArrangeBy.userID" matches. "level1 desc
        /// nulls", "1" and "a,,b" do not.
        /// </summary>
        private static bool isValidOrderBy(string orderByField)
        {
            const string term = @"\s*[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)?(\s+(asc|desc))?\s*";
            return Regex.IsMatch(orderByField, "^" + term + "(," + term + ")*$", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Returns the internal list itself, so changes a caller makes to it show up in this
        /// collection.
        /// </summary>
        public ArrayList getArrayList()
        {
            return collectionItems;
        }
    }

}
