/*
 * Queries the xUsersUsers table for child/parent user pairs and collects each row as an
 * xUsersUsersEntity in an ArrayList. The three properties double as filters: each setter flags its
 * field, and loadData turns the flagged ones into a where clause, appends an optional order by,
 * and adds one entity per returned row. The list lives across calls and is exposed by
 * getArrayList.
 */
using EVVOZO.Bll;
using System;
using System.Collections;
using System.Data;
using EVVOZO.Dal;

namespace EVVOZO.Dal
{
    public class xUsersUsersCollection
    {

        private bool isNew = false;

        private int _childUserID;
        private bool childUserIDChanged = false;

        private int _parentUserID;
        private bool parentUserIDChanged = false;

        private string _type;
        private bool typeChanged = false;

        public int childUserID
        {
            get { return this._childUserID; }
            set
            {
                this._childUserID = value;
                this.childUserIDChanged = true;
            }
        }

        public int parentUserID
        {
            get { return this._parentUserID; }
            set
            {
                this._parentUserID = value;
                this.parentUserIDChanged = true;
            }
        }

        public string type
        {
            get { return this._type; }
            set
            {
                this._type = value;
                this.typeChanged = true;
            }
        }
        /// <summary>
        /// Only "bool" and "DateTime?" are transformed; every other type name returns the value
        /// unchanged for the caller to cast.
        /// </summary>
        private object assignVar(object fromValue, string expectedType)
        {

            object val = null;

            switch (expectedType)
            {
                case "bool":
                    if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
                        val = true;
                    else
                        val = false;

                    break;

                case "DateTime?":
                    if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
                        val = null;
                    else
                        val = DateTime.Parse(fromValue.ToString());
                    break;

                default:
                    val = fromValue;
                    break;
            }

            return val;
        }

        public void loadData()
        {
            this.loadData("");
        }

        public void loadData(String orderByField)
        {
            string whereClause = "";
            if (this.childUserIDChanged == true)
            {
                whereClause += String.Format("childUserID={0} and ", this.childUserID);
            }
            if (this.parentUserIDChanged == true)
            {
                whereClause += String.Format("parentUserID={0} and ", this.parentUserID);
            }
            if (this.typeChanged == true)
            {
                // The type text is quoted and escaped: null becomes empty, backslashes and single
                // quotes are doubled, e.g. it's becomes 'it''s'.
                whereClause += String.Format("type='{0}' and ", (this.type ?? "").Replace("\\", "\\\\").Replace("'", "''"));
            }

            // Cuts the last "and "; e.g. parentUserID=5 alone gives " where parentUserID=5 ".
            if (whereClause.Length > 4) { whereClause = " where " + whereClause.Substring(0, whereClause.Length - 4); }
            string orderByClause = "";
            if (orderByField != "") { orderByClause = "order by " + orderByField; }

            // Selected names differ in case from the ones read below; the DataRow lookups still
            // resolve because DataTable column lookup falls back to a case-insensitive match.
            string qry = String.Format("select ChildUserID,ParentUserID,Type from xUsersUsers {0} {1}", whereClause, orderByClause);
            DataSet ds = DB.getDataSet(qry);
            foreach (DataRow dRow in ds.Tables["ds"].Rows)
            {
                // Each row becomes a fresh entity filled through its setters; a null column leaves
                // that property unset.
                EVVOZO.Bll.xUsersUsersEntity obj = new xUsersUsersEntity();
                if (dRow["childUserID"] != DBNull.Value)
                {
                    obj.childUserID = (int)this.assignVar(dRow["childUserID"], "int");
                }
                if (dRow["parentUserID"] != DBNull.Value)
                {
                    obj.parentUserID = (int)this.assignVar(dRow["parentUserID"], "int");
                }
                if (dRow["type"] != DBNull.Value)
                {
                    obj.type = (string)this.assignVar(dRow["type"], "string");
                }

                // Appended to the list kept from earlier calls; nothing clears it, so repeated
                // loads accumulate rows.
                this.collectionItems.Add(obj);

            }
        }
        /// <summary>
        /// Returns the internal list itself, not a copy.
        /// </summary>
        public ArrayList getArrayList()
        {
            return this.collectionItems;
        }

        private ArrayList collectionItems = new ArrayList();
    }
}
