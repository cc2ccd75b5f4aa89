/*
 * Maps one row of the xGroupsPermissions table, keyed by group ID and permission code, to an
 * object that tracks which properties were set. The two-argument constructor sets both keys and
 * then loads the matching row, while the parameterless one starts a new record. save inserts or
 * updates depending on whether a row was found or already inserted. Dirty flags and the original
 * key values are shared by the loader and save: cleanVars clears the flags and snapshots the keys
 * after a load or save, so a later update targets the row as last read or written.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace EVVOZO.Dal
{
    public class xGroupsPermissions
    {
        #region Private vars

        /// <summary>
        /// True while no stored row is known for this object; save uses it to choose between INSERT
        /// and UPDATE.
        /// </summary>
        private bool isNew;
        private int _groupID;
        /// <summary>
        /// Set by the property setter; decides whether groupID enters the WHERE, INSERT or UPDATE
        /// text.
        /// </summary>
        private bool groupIDChanged;
        private string _permissionCode;
        private bool permissionCodeChanged;
        /// <summary>
        /// Key values as last loaded or saved; the UPDATE filters on these, so changing a key moves
        /// the existing row rather than matching nothing.
        /// </summary>
        private int _origGroupID;
        private string _origPermissionCode;

        #endregion
        #region Getter and Setter
        /// <summary>
        /// Assigning through the property marks the column changed even when the value is the same.
        /// </summary>
        public int groupID { get { return _groupID; } set { _groupID = value; groupIDChanged = true; } }
        public string permissionCode { get { return _permissionCode; } set { _permissionCode = value; permissionCodeChanged = true; } }
        #endregion

        #region Constructors
        /// <summary>
        /// Assigning through the properties marks both keys changed, so loadData filters on both.
        /// </summary>
        public xGroupsPermissions(int groupID, string permissionCode)
        {
        this.groupID = groupID;
        this.permissionCode = permissionCode;
                    loadData();
                }

            /// <summary>
            /// Only isNew is set; the keys stay at 0 and null until assigned.
            /// </summary>
            public xGroupsPermissions() {
                isNew = true;
            }

            #endregion
        #region Public methods
            /// <summary>
            /// The filter comes from the changed flags; when no row matches, isNew stays true and
            /// the flags are kept, so a later save inserts the assigned columns.
            /// </summary>
            public void loadData() {
                string whereClause = generateWhereClause();
                string sql = string.Format("select xGroupsPermissions.GroupID,xGroupsPermissions.PermissionCode from xGroupsPermissions " +
                                        "where {0}",
                                        whereClause);
                DataSet ds = DB.getDataSet(sql);
                assignClassVarsFromDataSet(ds);
                // assignClassVarsFromDataSet assigns through the setters, which mark both columns
                // changed again; cleanVars clears them and records the loaded keys.
                if (!isNew)
                    cleanVars();
            }
            /// <summary>
            /// Matches on the current key values, not the originals.
            /// </summary>
            public void delete() {
                string sql = string.Format("delete from xGroupsPermissions " +
                                           "where  groupID={0} and  permissionCode={1} ", groupID, DB.fixQuotes(permissionCode));
                DB.execute(sql);
            }
            /// <summary>
            /// INSERT lists only flagged columns; with only groupID=5 set, it becomes "insert into
            /// xGroupsPermissions (groupID) values (5)".
            /// </summary>
            public void save() {
                if (isNew) {
                    string sqlColumns = "";
                    string sqlValues = "";
                    if (groupIDChanged) {
                        sqlColumns += "groupID,";
                        sqlValues += string.Format("{0},", Convert.ToInt32(groupID));
                    }
                    if (permissionCodeChanged) {
                        sqlColumns += "permissionCode,";
                        sqlValues += string.Format("{0},", DB.fixQuotes(permissionCode));
                    }
                    sqlColumns = sqlColumns.Trim(new char[] { ',' });
                    sqlValues = sqlValues.Trim(new char[] { ',' });
                    string sql = string.Format("insert into xGroupsPermissions ({0}) values ({1}) ",
                        sqlColumns, sqlValues);
                    DB.execute(sql);
                    cleanVars();
                    isNew = false;
                } else {
                    //update
                    string sqlIntro = "";
                    if (groupIDChanged) {
                        sqlIntro += string.Format("groupID={0},", groupID);
                    }
                    if (permissionCodeChanged) {
                        sqlIntro += string.Format("permissionCode={0},", DB.fixQuotes(permissionCode));
                    }
                    sqlIntro = sqlIntro.Trim(new char[] { ',' });
                    // Nothing changed since the last load or save, so no statement runs.
                    if (sqlIntro.Length == 0)
                        return;
                    string sql = string.Format("update xGroupsPermissions set {0} ", sqlIntro);
                    // Uses the keys snapshot by cleanVars, not the possibly edited current ones.
                    string sqlWhere = string.Format("groupID={0} and permissionCode={1} ", _origGroupID, DB.fixQuotes(_origPermissionCode));
                    DB.execute(string.Format("{0} where {1}", sql, sqlWhere));
                    cleanVars();
                }

            }
            #endregion


        private void cleanVars() {
            groupIDChanged = false;
            permissionCodeChanged = false;
            _origGroupID = _groupID;
            _origPermissionCode = _permissionCode;
        
        }
            #region Common methods
            /// <summary>
            /// Joins the conditions for flagged keys and drops the last four characters "and ", so
            /// groupID 3 alone gives "xGroupsPermissions.groupID=3 ".
            /// </summary>
            private string generateWhereClause() {
                string retVal = "";
                if (groupIDChanged) {
                        retVal += string.Format("xGroupsPermissions.groupID={0} and ", groupID);
                }
                if (permissionCodeChanged) {
                        retVal += string.Format("xGroupsPermissions.permissionCode={0} and ", DB.fixQuotes(permissionCode));
                }
                if (retVal.Length > 4)
                    retVal = retVal.Substring(0, retVal.Length - 4);

                    return retVal;
                }
            /// <summary>
            /// "bool" accepts "1" or "true" in any case; "DateTime?" turns the all-zero date text
            /// into null and parses anything else; other names return the value unchanged, so the
            /// caller's cast must match the column type.
            /// </summary>
            private object assignVar(object fromValue, string expectedType) {
                object retVal=null;
                switch(expectedType){
                case "bool":
                    if (fromValue.ToString() == "1" || fromValue.ToString().ToLower()=="true")
                        retVal = true;
                    else
                        retVal = false;
                    break;
                case "DateTime?":
                    if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
                        retVal = (DateTime?)null;
                    else
                        retVal = (DateTime)DateTime.Parse(fromValue.ToString());
                    break;
                default:
                    retVal = fromValue;
                    break;
                }
                    return retVal;
                
            }
            /// <summary>
            /// Reads only the first row of the table named "ds"; a null column leaves that property
            /// and its flag untouched.
            /// </summary>
            private void assignClassVarsFromDataSet(DataSet ds) {
                if (ds.Tables["ds"].Rows.Count > 0) {
                    isNew = false;
                    if (ds.Tables["ds"].Rows[0]["groupID"] != DBNull.Value)
                        groupID = (int)assignVar(ds.Tables["ds"].Rows[0]["groupID"], "int");
                    if (ds.Tables["ds"].Rows[0]["permissionCode"] != DBNull.Value)
                        permissionCode = (string)assignVar(ds.Tables["ds"].Rows[0]["permissionCode"], "string");
                } else {
                    isNew = true;
                }
            }
            #endregion

        }
}
