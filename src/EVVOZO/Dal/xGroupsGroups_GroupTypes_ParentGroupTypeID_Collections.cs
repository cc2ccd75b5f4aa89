/*
 * Loads every joined xGroupsGroups and GroupTypes row that matches a filter into a list of
 * xGroupsGroups_GroupTypes_ParentGroupTypeID objects. The caller sets filter values through the
 * properties, which raise changed flags, and then calls loadData, optionally with an order-by
 * list. loadData builds the where clause from the flags and checks the order-by text against the
 * seven selected columns. It then runs the query through DB.getDataSet and appends one new item
 * per row to the list that getArrayList returns. The filter values sit in their own objects, and a
 * load does not change them.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;

namespace EVVOZO.Dal {
    public class xGroupsGroups_GroupTypes_ParentGroupTypeID_Collections {

        /// <summary>
        /// Only the setters raise these flags and nothing clears them, so each later loadData call
        /// repeats the same filter.
        /// </summary>
        private bool xGroupsGroups_childGroupIDChanged;
        private bool xGroupsGroups_childGroupTypeIDChanged;
        private bool xGroupsGroups_occuredDateTimeChanged;
        private bool xGroupsGroups_parentGroupIDChanged;
        private bool xGroupsGroups_parentGroupTypeIDChanged;
        private bool GroupTypes_groupNameChanged;
        private bool GroupTypes_groupTypeIDChanged;


        /// <summary>
        /// These objects hold only the filter values. Results go into new items, not into these
        /// objects.
        /// </summary>
        private xGroupsGroups _xGroupsGroups;
        private GroupTypes _GroupTypes;


        /// <summary>
        /// Each of the seven setters also raises its flag, so loadData filters on that column
        /// whatever value was assigned.
        /// </summary>
        public int xGroupsGroups_childGroupID { 
            get {
                return _xGroupsGroups.childGroupID;
            }
            set {
                _xGroupsGroups.childGroupID=value;
                xGroupsGroups_childGroupIDChanged = true;
            }
        }

        public int xGroupsGroups_childGroupTypeID { 
            get {
                return _xGroupsGroups.childGroupTypeID;
            }
            set {
                _xGroupsGroups.childGroupTypeID=value;
                xGroupsGroups_childGroupTypeIDChanged = true;
            }
        }

        public DateTime? xGroupsGroups_occuredDateTime { 
            get {
                return _xGroupsGroups.occuredDateTime;
            }
            set {
                _xGroupsGroups.occuredDateTime=value;
                xGroupsGroups_occuredDateTimeChanged = true;
            }
        }

        public int xGroupsGroups_parentGroupID { 
            get {
                return _xGroupsGroups.parentGroupID;
            }
            set {
                _xGroupsGroups.parentGroupID=value;
                xGroupsGroups_parentGroupIDChanged = true;
            }
        }

        public int xGroupsGroups_parentGroupTypeID { 
            get {
                return _xGroupsGroups.parentGroupTypeID;
            }
            set {
                _xGroupsGroups.parentGroupTypeID=value;
                xGroupsGroups_parentGroupTypeIDChanged = true;
            }
        }

        public string GroupTypes_groupName { 
            get {
                return _GroupTypes.groupName;
            }
            set {
                _GroupTypes.groupName=value;
                GroupTypes_groupNameChanged = true;
            }
        }

        public int GroupTypes_groupTypeID { 
            get {
                return _GroupTypes.groupTypeID;
            }
            set {
                _GroupTypes.groupTypeID=value;
                GroupTypes_groupTypeIDChanged = true;
            }
        }


/// <summary>
/// Every loadData call shares this list and nothing clears it, so calling loadData twice appends
/// the second result after the first. getArrayList returns this same list.
/// </summary>
private System.Collections.ArrayList collectionItems = new System.Collections.ArrayList();

        public xGroupsGroups_GroupTypes_ParentGroupTypeID_Collections() {
            _xGroupsGroups = new xGroupsGroups();
            _GroupTypes = new GroupTypes();
}

        public void loadData() {
            loadData("");
        }

        /// <summary>
        /// Works the same way as in the single-row class. "bool" accepts "1" or any casing of
        /// "true". "DateTime?" maps one fixed zero-date text to null and passes anything else to
        /// the culture-dependent DateTime.Parse. Any other type name returns the value unchanged.
        /// </summary>
        private object assignVar(object fromValue, string expectedType) {
            object toValue = null;
            switch (expectedType) {
                case  "bool":
                    if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true") {
                        toValue = true;
                    } else {
                        toValue = false;
                    }
                    break;
                case  "DateTime?":
                    if(fromValue.ToString() == "0/0/0000 0:00:00 AM") { 
                        toValue = null;
                    } else { 
                        toValue = DateTime.Parse(fromValue.ToString()); 
                    }
                    break;
                default:
                    toValue = fromValue;
                    break;
            }
            return toValue;
        }

        public void loadData(string orderByField) {

            // Each raised flag appends "column=value and ". Text and date values are passed
            // through DB.fixQuotes, and numbers are formatted in directly.
            string queryWhere = "";

            if(xGroupsGroups_childGroupIDChanged) {
                queryWhere += string.Format("xGroupsGroups.childGroupID={0} and ", _xGroupsGroups.childGroupID);
            }
            if(xGroupsGroups_childGroupTypeIDChanged) {
                queryWhere += string.Format("xGroupsGroups.childGroupTypeID={0} and ", _xGroupsGroups.childGroupTypeID);
            }
            if(xGroupsGroups_occuredDateTimeChanged) {
                queryWhere += string.Format("xGroupsGroups.occuredDateTime={0} and ", DB.fixQuotes(_xGroupsGroups.occuredDateTime));
            }
            if(xGroupsGroups_parentGroupIDChanged) {
                queryWhere += string.Format("xGroupsGroups.parentGroupID={0} and ", _xGroupsGroups.parentGroupID);
            }
            if(xGroupsGroups_parentGroupTypeIDChanged) {
                queryWhere += string.Format("xGroupsGroups.parentGroupTypeID={0} and ", _xGroupsGroups.parentGroupTypeID);
            }
            if(GroupTypes_groupNameChanged) {
                queryWhere += string.Format("GroupTypes.groupName={0} and ", DB.fixQuotes(_GroupTypes.groupName));
            }
            if(GroupTypes_groupTypeIDChanged) {
                queryWhere += string.Format("GroupTypes.groupTypeID={0} and ", _GroupTypes.groupTypeID);
            }
            // Drops the final "and ". For example, "GroupTypes.groupTypeID=3 and " becomes " where
            // GroupTypes.groupTypeID=3 ". If no flag is set, there is no where clause and all
            // joined rows are returned.
            if (queryWhere.Length > 4) {
                queryWhere = " where " + queryWhere.Substring(0,queryWhere.Length-4);
            }

            string orderBy = "";
            // An empty string means no ordering. Any other text must pass checkOrderByField, which
            // throws before the query runs, so a bad order list never reaches the database.
            if (orderByField != "") {
                orderBy = "order by " + checkOrderByField(orderByField);
            }

            // The first placeholder takes the where clause and the second the order by. The
            // table_column aliases are the names read from each row below and one of the spellings
            // checkOrderByField accepts.
            string query = string.Format("select xGroupsGroups.childGroupID as xGroupsGroups_childGroupID,xGroupsGroups.childGroupTypeID as xGroupsGroups_childGroupTypeID,xGroupsGroups.occuredDateTime as xGroupsGroups_occuredDateTime,xGroupsGroups.parentGroupID as xGroupsGroups_parentGroupID,xGroupsGroups.parentGroupTypeID as xGroupsGroups_parentGroupTypeID,GroupTypes.groupName as GroupTypes_groupName,GroupTypes.groupTypeID as GroupTypes_groupTypeID from xGroupsGroups inner join GroupTypes on xGroupsGroups.ParentGroupTypeID = GroupTypes.GroupTypeID {0} {1}", queryWhere,orderBy);
            DataSet ds = DB.getDataSet(query);
            foreach(DataRow dr in ds.Tables["ds"].Rows) {
                // A fresh item is built for each row. Values are assigned through the item's
                // setters, so every non-null column loaded also raises that item's changed flag,
                // and calling loadData on the item later would filter on all of those columns.
                xGroupsGroups_GroupTypes_ParentGroupTypeID objxGroupsGroups_GroupTypes_ParentGroupTypeID = new xGroupsGroups_GroupTypes_ParentGroupTypeID();
               // A DBNull column is skipped, leaving the item's field at whatever its new entity
               // starts with.
               if(dr["xGroupsGroups_childGroupID"] != System.DBNull.Value) {
                  // The cast unboxes the value unchanged, so the column must come back as Int32;
                  // otherwise InvalidCastException is thrown.
                  objxGroupsGroups_GroupTypes_ParentGroupTypeID.xGroupsGroups_childGroupID = (int)assignVar(dr["xGroupsGroups_childGroupID"],"int");
               }
               if(dr["xGroupsGroups_childGroupTypeID"] != System.DBNull.Value) {
                  objxGroupsGroups_GroupTypes_ParentGroupTypeID.xGroupsGroups_childGroupTypeID = (int)assignVar(dr["xGroupsGroups_childGroupTypeID"],"int");
               }
               if(dr["xGroupsGroups_occuredDateTime"] != System.DBNull.Value) {
                  objxGroupsGroups_GroupTypes_ParentGroupTypeID.xGroupsGroups_occuredDateTime = (DateTime?)assignVar(dr["xGroupsGroups_occuredDateTime"],"DateTime?");
               }
               if(dr["xGroupsGroups_parentGroupID"] != System.DBNull.Value) {
                  objxGroupsGroups_GroupTypes_ParentGroupTypeID.xGroupsGroups_parentGroupID = (int)assignVar(dr["xGroupsGroups_parentGroupID"],"int");
               }
               if(dr["xGroupsGroups_parentGroupTypeID"] != System.DBNull.Value) {
                  objxGroupsGroups_GroupTypes_ParentGroupTypeID.xGroupsGroups_parentGroupTypeID = (int)assignVar(dr["xGroupsGroups_parentGroupTypeID"],"int");
               }
               if(dr["GroupTypes_groupName"] != System.DBNull.Value) {
                  objxGroupsGroups_GroupTypes_ParentGroupTypeID.GroupTypes_groupName = (string)assignVar(dr["GroupTypes_groupName"],"string");
               }
               if(dr["GroupTypes_groupTypeID"] != System.DBNull.Value) {
                  objxGroupsGroups_GroupTypes_ParentGroupTypeID.GroupTypes_groupTypeID = (int)assignVar(dr["GroupTypes_groupTypeID"],"int");
               }
                collectionItems.Add(objxGroupsGroups_GroupTypes_ParentGroupTypeID);
            }
        }
        public ArrayList getArrayList() {
            return collectionItems;
        }

        /// <summary>
        /// Splits the list on commas and accepts a term only if it is a known column, optionally
        /// followed by asc or desc in any casing. For example, "groupName DESC,
        /// xGroupsGroups_childGroupID" passes, while "groupName down" throws ArgumentException
        /// naming that term.
        /// </summary>
        private string checkOrderByField(string orderByField) {
            string[] columns = new string[] { "xGroupsGroups.childGroupID", "xGroupsGroups.childGroupTypeID", "xGroupsGroups.occuredDateTime", "xGroupsGroups.parentGroupID", "xGroupsGroups.parentGroupTypeID", "GroupTypes.groupName", "GroupTypes.groupTypeID" };
            foreach (string term in orderByField.Split(',')) {
                // Runs of spaces or tabs count as a single separator. An empty term, such as one
                // left by a trailing comma, splits into zero parts and so is rejected.
                string[] parts = term.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                bool known = false;
                // A term may have at most one word after the column, and that word must be a
                // direction; with three or more parts the term is rejected.
                if (parts.Length == 1 || (parts.Length == 2 && (string.Compare(parts[1], "asc", true) == 0 || string.Compare(parts[1], "desc", true) == 0))) {
                    foreach (string column in columns) {
                        string name = column.Substring(column.IndexOf('.') + 1);
                        // Three spellings match, all compared case-insensitively: Table.column,
                        // the Table_column alias used in the select, or the bare column name.
                        if (string.Compare(parts[0], column, true) == 0 || string.Compare(parts[0], column.Replace('.', '_'), true) == 0 || string.Compare(parts[0], name, true) == 0) {
                            known = true;
                        }
                    }
                }
                if (!known) {
                    throw new ArgumentException("Unknown order by field: " + term, "orderByField");
                }
            }
            // Returns the caller's text unchanged rather than a rebuilt list, so it goes into the
            // query with its own casing and spacing.
            return orderByField;
        }
    }
}
