/*
 * Reads one joined row of xGroupsGroups and GroupTypes, matched on the parent group type ID, into
 * two entity objects. Each property setter writes through to its entity and raises a changed flag.
 * loadData turns each raised flag into an equality test in the where clause, runs the query
 * through DB.getDataSet and copies the first row's non-null columns back into the entities. A
 * caller sets the values to match, calls loadData, and then reads the result from the same
 * properties or from the two getter methods.
 */
using System;
using System.Data;
using System.Web;

namespace EVVOZO.Dal {
    public class xGroupsGroups_GroupTypes_ParentGroupTypeID {

        /// <summary>
        /// There is one flag per property. Only the setters raise a flag and nothing clears one, so
        /// a filter set before one loadData call still applies to every later call on the same
        /// object.
        /// </summary>
        private bool xGroupsGroups_childGroupIDChanged;
        private bool xGroupsGroups_childGroupTypeIDChanged;
        private bool xGroupsGroups_occuredDateTimeChanged;
        private bool xGroupsGroups_parentGroupIDChanged;
        private bool xGroupsGroups_parentGroupTypeIDChanged;
        private bool GroupTypes_groupNameChanged;
        private bool GroupTypes_groupTypeIDChanged;


        /// <summary>
        /// Holds the five link columns. The properties and loadData read and write its fields
        /// directly.
        /// </summary>
        private EVVOZO.Bll.xGroupsGroupsEntity _xGroupsGroups;
        private EVVOZO.Bll.GroupTypesEntity _GroupTypes;


        /// <summary>
        /// Like the other six properties, the getter reads straight from the entity. The setter
        /// also raises the matching flag, so loadData will filter on this column even when the
        /// value assigned equals the current one.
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
        /// Both entities are created here, so the properties and getters can be used before any
        /// load.
        /// </summary>
        public xGroupsGroups_GroupTypes_ParentGroupTypeID() {
            _xGroupsGroups = new EVVOZO.Bll.xGroupsGroupsEntity();
            _GroupTypes = new EVVOZO.Bll.GroupTypesEntity();
}

        /// <summary>
        /// Passes an empty order string. The filter comes only from the changed flags.
        /// </summary>
        public void loadData() {
            loadData("");
        }

        /// <summary>
        /// Converts a column value by the type name given. For "bool", the text "1" or any casing
        /// of "true" gives true, and anything else gives false. For "DateTime?", one fixed
        /// zero-date text maps to null; anything else goes through DateTime.Parse, which uses the
        /// current culture and throws FormatException on text it cannot read. Any other name,
        /// including "int" and "string", returns the value unchanged.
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

        // Each raised flag appends "column=value and ". Numbers are formatted in as they are,
        // while the text and date values go through DB.fixQuotes first.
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
            // Cuts the trailing four characters "and " and keeps the space before them. For
            // example, "xGroupsGroups.parentGroupID=7 and " becomes " where
            // xGroupsGroups.parentGroupID=7 ". With no flag raised, the string stays empty and
            // every joined row is selected.
            if (queryWhere.Length > 4) {
                queryWhere = " where " + queryWhere.Substring(0,queryWhere.Length-4);
            }

            // Each column is aliased as table_column so the lookups below can tell the two tables'
            // fields apart in the single result table.
            string query = string.Format("select xGroupsGroups.childGroupID as xGroupsGroups_childGroupID,xGroupsGroups.childGroupTypeID as xGroupsGroups_childGroupTypeID,xGroupsGroups.occuredDateTime as xGroupsGroups_occuredDateTime,xGroupsGroups.parentGroupID as xGroupsGroups_parentGroupID,xGroupsGroups.parentGroupTypeID as xGroupsGroups_parentGroupTypeID,GroupTypes.groupName as GroupTypes_groupName,GroupTypes.groupTypeID as GroupTypes_groupTypeID from xGroupsGroups inner join GroupTypes on xGroupsGroups.ParentGroupTypeID = GroupTypes.GroupTypeID {0}", queryWhere);

            DataSet ds = DB.getDataSet(query);

            // Only the first row is kept, and the query has no order by, so when several rows
            // match, the database decides which row that is. With no rows, nothing is copied and
            // the entities keep the values set for the filter.
            if(ds.Tables["ds"].Rows.Count > 0) {
               // A DBNull column is skipped, leaving that field as it was. Writing the entity
               // fields directly raises no changed flag.
               if(ds.Tables["ds"].Rows[0]["xGroupsGroups_childGroupID"] != System.DBNull.Value) {
                  // The "int" name passes the boxed value through unchanged, so this cast needs
                  // the column to arrive as Int32; any other numeric type throws
                  // InvalidCastException.
                  _xGroupsGroups.childGroupID = (int)assignVar(ds.Tables["ds"].Rows[0]["xGroupsGroups_childGroupID"],"int");
               }
               if(ds.Tables["ds"].Rows[0]["xGroupsGroups_childGroupTypeID"] != System.DBNull.Value) {
                  _xGroupsGroups.childGroupTypeID = (int)assignVar(ds.Tables["ds"].Rows[0]["xGroupsGroups_childGroupTypeID"],"int");
               }
               if(ds.Tables["ds"].Rows[0]["xGroupsGroups_occuredDateTime"] != System.DBNull.Value) {
                  _xGroupsGroups.occuredDateTime = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["xGroupsGroups_occuredDateTime"],"DateTime?");
               }
               if(ds.Tables["ds"].Rows[0]["xGroupsGroups_parentGroupID"] != System.DBNull.Value) {
                  _xGroupsGroups.parentGroupID = (int)assignVar(ds.Tables["ds"].Rows[0]["xGroupsGroups_parentGroupID"],"int");
               }
               if(ds.Tables["ds"].Rows[0]["xGroupsGroups_parentGroupTypeID"] != System.DBNull.Value) {
                  _xGroupsGroups.parentGroupTypeID = (int)assignVar(ds.Tables["ds"].Rows[0]["xGroupsGroups_parentGroupTypeID"],"int");
               }
               if(ds.Tables["ds"].Rows[0]["GroupTypes_groupName"] != System.DBNull.Value) {
                  _GroupTypes.groupName = (string)assignVar(ds.Tables["ds"].Rows[0]["GroupTypes_groupName"],"string");
               }
               if(ds.Tables["ds"].Rows[0]["GroupTypes_groupTypeID"] != System.DBNull.Value) {
                  _GroupTypes.groupTypeID = (int)assignVar(ds.Tables["ds"].Rows[0]["GroupTypes_groupTypeID"],"int");
               }
            } 
        } 



        /// <summary>
        /// Changes made through the returned entity bypass the setters, so they raise no changed
        /// flag and do not affect the next filter.
        /// </summary>
        public EVVOZO.Bll.GroupTypesEntity getGroupTypesObject() {
            return _GroupTypes;
        }

        public EVVOZO.Bll.xGroupsGroupsEntity getxGroupsGroupsObject() {
            return _xGroupsGroups;
        }
    }
}
