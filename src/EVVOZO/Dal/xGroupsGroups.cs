/*
 * Maps rows of the xGroupsGroups table, keyed by the pair of child and parent group IDs, to
 * objects that track which properties were assigned. xGroupsGroups loads one row through its keyed
 * constructor. Its save() then inserts or updates only the fields set since the last load or save.
 * cleanVars clears the change flags and records the key pair that the next update targets.
 * xGroupsGroupsCollection treats its assigned properties as equality filters, runs one select and
 * turns each row into an xGroupsGroupsEntity kept in a list. Both classes send SQL text through DB
 * and convert column values with the same assignVar rules.
 */
using System;
using System.Text.RegularExpressions;
using System.Data;
using EVVOZO.Bll;

namespace EVVOZO.Dal
{
    /// <summary>
    /// One row of xGroupsGroups. Each public property setter raises a matching change flag, and
    /// those flags decide which columns appear in the where, insert and update statements.
    /// </summary>
    public class xGroupsGroups
    {
        /// <summary>
        /// True when save() must insert. It is set by the parameterless constructor and when a load
        /// finds no row, and cleared when a load finds a row or after an insert.
        /// </summary>
        private bool isNew;
        /// <summary>
        /// Key pair as last loaded or saved, written only in cleanVars. The update's where clause
        /// uses these, so assigning a new childGroupID or parentGroupID rewrites the key of the
        /// existing row instead of looking for the new pair.
        /// </summary>
        private Int32 _origChildGroupID;
        private Int32 _origParentGroupID;
        private Int32 _childGroupID;
        /// <summary>
        /// Change flags are raised by the property setters, including the setters called while a
        /// row is copied in, and all are cleared together in cleanVars.
        /// </summary>
        private bool childGroupIDChanged;
        private Int32 _childGroupTypeID;
        private bool childGroupTypeIDChanged;
        private DateTime? _occuredDateTime;
        private bool occuredDateTimeChanged;
        private Int32 _parentGroupID;
        private bool parentGroupIDChanged;
        private Int32 _parentGroupTypeID;
        private bool parentGroupTypeIDChanged;
        public Int32 childGroupID { get { return _childGroupID; } set { _childGroupID = value; childGroupIDChanged = true; } }
        public Int32 childGroupTypeID { get { return _childGroupTypeID; } set { _childGroupTypeID = value; childGroupTypeIDChanged = true; } }
        public DateTime? occuredDateTime { get { return _occuredDateTime; } set { _occuredDateTime = value; occuredDateTimeChanged = true; } }
        public Int32 parentGroupID { get { return _parentGroupID; } set { _parentGroupID = value; parentGroupIDChanged = true; } }
        public Int32 parentGroupTypeID { get { return _parentGroupTypeID; } set { _parentGroupTypeID = value; parentGroupTypeIDChanged = true; } }
        /// <summary>
        /// Assigning through the properties raises the two key flags, so loadData filters on this
        /// pair; e.g. (5, 7) selects the row with childGroupID=5 and parentGroupID=7.
        /// </summary>
        public xGroupsGroups(Int32 childGroupID, Int32 parentGroupID)
        {
            this.childGroupID = childGroupID;
            this.parentGroupID = parentGroupID;
            loadData();
        }
        /// <summary>
        /// Starts an unsaved record; only properties assigned after this go into the insert.
        /// </summary>
        public xGroupsGroups()
        {
            isNew = true;
        }
        public void loadData()
        {
            // The where clause is built from whatever flags are raised at this moment, so any
            // other property set before calling loadData narrows the match too.
            String where = generateWhereClause();
            String sql = String.Format(@"select xGroupsGroups.ChildGroupID,xGroupsGroups.ChildGroupTypeID,xGroupsGroups.OccuredDateTime,xGroupsGroups.ParentGroupID,xGroupsGroups.ParentGroupTypeID from xGroupsGroups where {0}", where);
            DataSet ds = DB.getDataSet(sql);
            // Copying the row goes through the setters, which raise the flags again. cleanVars
            // then clears them and stores the loaded key pair, so save() right after loading a
            // found row sends nothing.
            assignClassVarsFromDataSet(ds);
            cleanVars();
        }
        public void delete()
        {
            // Deletes by the current property values, not the pair stored at load time, so keys
            // changed and not yet saved select a different row.
            String sql = @"delete from xGroupsGroups where  childGroupID=" + childGroupID + @" and  parentGroupID=" + parentGroupID + @" ";
            DB.execute(sql);
        }
        public void save()
        {
            // The insert names only assigned columns; unassigned ones are left out of the
            // statement entirely.
            if (isNew == true)
            {
                String fields = "";
                String valuesClause = "";
                if (childGroupIDChanged == true)
                {
                    fields = fields + "childGroupID,";
                    valuesClause = valuesClause + String.Format("{0},", Convert.ToInt32(childGroupID));
                }
                if (childGroupTypeIDChanged == true)
                {
                    fields = fields + "childGroupTypeID,";
                    valuesClause = valuesClause + String.Format("{0},", Convert.ToInt32(childGroupTypeID));
                }
                if (occuredDateTimeChanged == true)
                {
                    fields = fields + "occuredDateTime,";
                    valuesClause = valuesClause + String.Format("{0},", DB.getDateFormat(occuredDateTime));
                }
                if (parentGroupIDChanged == true)
                {
                    fields = fields + "parentGroupID,";
                    valuesClause = valuesClause + String.Format("{0},", Convert.ToInt32(parentGroupID));
                }
                if (parentGroupTypeIDChanged == true)
                {
                    fields = fields + "parentGroupTypeID,";
                    valuesClause = valuesClause + String.Format("{0},", Convert.ToInt32(parentGroupTypeID));
                }
                // Each fragment ends in a comma, so trimming commas from both ends removes the
                // trailing one; e.g. 'childGroupID,parentGroupID,' becomes
                // 'childGroupID,parentGroupID'.
                fields = fields.Trim(',');
                valuesClause = valuesClause.Trim(',');
                String sql = String.Format(@"insert into xGroupsGroups ({0}) values ({1}) ", fields, valuesClause);
                DB.execute(sql);
                // Storing the key pair here makes later updates of this object target the row just
                // inserted.
                cleanVars();
                isNew = false;
            }
            else
            {
                String setClause = "";
                if (childGroupIDChanged == true)
                {
                    setClause = setClause + String.Format("childGroupID={0},", childGroupID);
                }
                if (childGroupTypeIDChanged == true)
                {
                    setClause = setClause + String.Format("childGroupTypeID={0},", childGroupTypeID);
                }
                if (occuredDateTimeChanged == true)
                {
                    setClause = setClause + String.Format("occuredDateTime={0},", DB.getDateFormat(occuredDateTime));
                }
                if (parentGroupIDChanged == true)
                {
                    setClause = setClause + String.Format("parentGroupID={0},", parentGroupID);
                }
                if (parentGroupTypeIDChanged == true)
                {
                    setClause = setClause + String.Format("parentGroupTypeID={0},", parentGroupTypeID);
                }
                setClause = setClause.Trim(',');
                // With nothing assigned since the last load or save, no statement is sent and the
                // flags stay as they are.
                if (setClause.Length == 0)
                {
                    return;
                }
                String qry = String.Format(@"update xGroupsGroups set {0} ", setClause);
                // The original keys locate the row, so a changed childGroupID or parentGroupID in
                // the set clause becomes that row's new key.
                String whereClause = String.Format("childGroupID={0} and parentGroupID={1} ", _origChildGroupID, _origParentGroupID);
                DB.execute(String.Format("{0} where {1}", qry, whereClause));
                // Records the updated key pair, so a second save() after more changes finds the
                // row under its new keys.
                cleanVars();
            }
        }
        /// <summary>
        /// Marks the object as matching the database: copies the current keys into the original-key
        /// fields and drops every change flag. It runs after a load, an insert and an update.
        /// </summary>
        private void cleanVars()
        {
            _origChildGroupID = _childGroupID;
            _origParentGroupID = _parentGroupID;
            childGroupIDChanged = false;
            childGroupTypeIDChanged = false;
            occuredDateTimeChanged = false;
            parentGroupIDChanged = false;
            parentGroupTypeIDChanged = false;
        }
        /// <summary>
        /// Joins one equality test per raised flag with 'and', then cuts the last four characters,
        /// which are the final 'and '. E.g. keys 5 and 7 give 'xGroupsGroups.childGroupID=5 and
        /// xGroupsGroups.parentGroupID=7 ' with a trailing space.
        /// </summary>
        private String generateWhereClause()
        {
            string whereClause = "";
            if (childGroupIDChanged == true)
            {
                whereClause = whereClause + String.Format("xGroupsGroups.childGroupID={0} and ", childGroupID);
            }
            if (childGroupTypeIDChanged == true)
            {
                whereClause = whereClause + String.Format("xGroupsGroups.childGroupTypeID={0} and ", childGroupTypeID);
            }
            if (occuredDateTimeChanged == true)
            {
                whereClause = whereClause + String.Format("xGroupsGroups.occuredDateTime={0} and ", DB.getDateFormat(occuredDateTime));
            }
            if (parentGroupIDChanged == true)
            {
                whereClause = whereClause + String.Format("xGroupsGroups.parentGroupID={0} and ", parentGroupID);
            }
            if (parentGroupTypeIDChanged == true)
            {
                whereClause = whereClause + String.Format("xGroupsGroups.parentGroupTypeID={0} and ", parentGroupTypeID);
            }
            if (whereClause.Length > 4)
            {
                whereClause = whereClause.Substring(0, whereClause.Length - 4);
            }
            return whereClause;
        }
        /// <summary>
        /// Converts a raw column value by a type name. 'bool' treats '1' or any casing of 'true' as
        /// true and anything else as false. 'DateTime?' maps the exact zero-date text below to null
        /// and parses the rest with DateTime.Parse under the current culture. Every other name,
        /// such as 'int', returns the value unchanged.
        /// </summary>
        private object assignVar(object fromValue, string expectedType)
        {
            object value = null;
            switch (expectedType)
            {
                case "bool":
                    if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
                    {
                        value = true;
                    }
                    else
                    {
                        value = false;
                    }
                    break;
                case "DateTime?":
                    if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
                    {
                        value = null;
                    }
                    else
                    {
                        value = DateTime.Parse(fromValue.ToString());
                    }
                    break;
                default:
                    value = fromValue;
                    break;
            }
            return value;
        }
        /// <summary>
        /// Reads only the first row of the table named 'ds'. Columns holding DBNull are skipped and
        /// keep the value the object already had.
        /// </summary>
        private void assignClassVarsFromDataSet(DataSet ds)
        {
            if (ds.Tables["ds"].Rows.Count > 0)
            {
                isNew = false;
                if (ds.Tables["ds"].Rows[0]["childGroupID"] != System.DBNull.Value)
                {
                    // With 'int' the boxed value comes back as is, so this unboxing cast succeeds
                    // only if the column arrives as a 32-bit integer; a boxed long or short would
                    // throw InvalidCastException.
                    childGroupID = (Int32)assignVar(ds.Tables["ds"].Rows[0]["childGroupID"], "int");
                }
                if (ds.Tables["ds"].Rows[0]["childGroupTypeID"] != System.DBNull.Value)
                {
                    childGroupTypeID = (Int32)assignVar(ds.Tables["ds"].Rows[0]["childGroupTypeID"], "int");
                }
                if (ds.Tables["ds"].Rows[0]["occuredDateTime"] != System.DBNull.Value)
                {
                    occuredDateTime = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["occuredDateTime"], "DateTime?");
                }
                if (ds.Tables["ds"].Rows[0]["parentGroupID"] != System.DBNull.Value)
                {
                    parentGroupID = (Int32)assignVar(ds.Tables["ds"].Rows[0]["parentGroupID"], "int");
                }
                if (ds.Tables["ds"].Rows[0]["parentGroupTypeID"] != System.DBNull.Value)
                {
                    parentGroupTypeID = (Int32)assignVar(ds.Tables["ds"].Rows[0]["parentGroupTypeID"], "int");
                }
            }
            else
            {
                // No matching row turns the object into a new record for the next save().
                isNew = true;
            }
        }
    }
    /// <summary>
    /// Loads every xGroupsGroups row matching the properties that were assigned, each as an
    /// xGroupsGroupsEntity.
    /// </summary>
    public class xGroupsGroupsCollection
    {
        /// <summary>
        /// Filled by loadData and handed out by getArrayList. loadData only appends, so a second
        /// call adds the rows again after the first set.
        /// </summary>
        private System.Collections.ArrayList collectionItems = new System.Collections.ArrayList();
        private bool isNew;
        private Int32 _childGroupID;
        private bool childGroupIDChanged;
        private Int32 _childGroupTypeID;
        private bool childGroupTypeIDChanged;
        private DateTime? _occuredDateTime;
        private bool occuredDateTimeChanged;
        private Int32 _parentGroupID;
        private bool parentGroupIDChanged;
        private Int32 _parentGroupTypeID;
        private bool parentGroupTypeIDChanged;
        public Int32 childGroupID { get { return _childGroupID; } set { _childGroupID = value; childGroupIDChanged = true; } }
        public Int32 childGroupTypeID { get { return _childGroupTypeID; } set { _childGroupTypeID = value; childGroupTypeIDChanged = true; } }
        public DateTime? occuredDateTime { get { return _occuredDateTime; } set { _occuredDateTime = value; occuredDateTimeChanged = true; } }
        public Int32 parentGroupID { get { return _parentGroupID; } set { _parentGroupID = value; parentGroupIDChanged = true; } }
        public Int32 parentGroupTypeID { get { return _parentGroupTypeID; } set { _parentGroupTypeID = value; parentGroupTypeIDChanged = true; } }
        /// <summary>
        /// Same conversion rules as the assignVar of xGroupsGroups.
        /// </summary>
        private object assignVar(object fromValue, string expectedType)
        {
            object value = null;
            switch (expectedType)
            {
                case "bool":
                    if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
                    {
                        value = true;
                    }
                    else
                    {
                        value = false;
                    }
                    break;
                case "DateTime?":
                    if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
                    {
                        value = null;
                    }
                    else
                    {
                        value = DateTime.Parse(fromValue.ToString());
                    }
                    break;
                default:
                    value = fromValue;
                    break;
            }
            return value;
        }
        public void loadData()
        {
            // Loads without ordering; the empty field name is dropped by the check in the
            // overload.
            loadData("");
        }
        public void loadData(string orderByField)
        {
            string where = "";
            if (childGroupIDChanged == true)
            {
                where = where + string.Format("childGroupID={0} and ", childGroupID);
            }
            if (childGroupTypeIDChanged == true)
            {
                where = where + string.Format("childGroupTypeID={0} and ", childGroupTypeID);
            }
            if (occuredDateTimeChanged == true)
            {
                where = where + string.Format("occuredDateTime='{0}' and ", occuredDateTime);
            }
            if (parentGroupIDChanged == true)
            {
                where = where + string.Format("parentGroupID={0} and ", parentGroupID);
            }
            if (parentGroupTypeIDChanged == true)
            {
                where = where + string.Format("parentGroupTypeID={0} and ", parentGroupTypeID);
            }
            // The four characters are the trailing 'and '. When no filter was assigned the string
            // stays empty, no where clause is added and the select reads the whole table.
            if (where.Length > 4)
            {
                where = " where " + where.Substring(0, where.Length - 4); ;
            }
            string orderBy = "";
            // The field list is used only if it consists of letters, digits, underscores, dots,
            // commas and whitespace. E.g. 'parentGroupID desc' passes, while 'a-b' fails, and then
            // the rows come back unordered with no error.
            if (!string.IsNullOrEmpty(orderByField) && Regex.IsMatch(orderByField, @"^[A-Za-z0-9_.,\s]+$"))
            {
                orderBy = "order by " + orderByField;
            }
            string sql = string.Format("select ChildGroupID,ChildGroupTypeID,OccuredDateTime,ParentGroupID,ParentGroupTypeID from xGroupsGroups {0} {1}", where, orderBy);
            DataSet ds = DB.getDataSet(sql);
            foreach (DataRow dr in ds.Tables["ds"].Rows)
            {
                // Each row becomes a separate entity. DBNull columns leave that entity's property
                // at its initial value.
                xGroupsGroupsEntity tmp = new xGroupsGroupsEntity();
                if (dr["childGroupID"] != System.DBNull.Value)
                {
                    tmp.childGroupID = (Int32)assignVar(dr["childGroupID"], "int");
                }
                if (dr["childGroupTypeID"] != System.DBNull.Value)
                {
                    tmp.childGroupTypeID = (Int32)assignVar(dr["childGroupTypeID"], "int");
                }
                if (dr["occuredDateTime"] != System.DBNull.Value)
                {
                    tmp.occuredDateTime = (DateTime?)assignVar(dr["occuredDateTime"], "DateTime?");
                }
                if (dr["parentGroupID"] != System.DBNull.Value)
                {
                    tmp.parentGroupID = (Int32)assignVar(dr["parentGroupID"], "int");
                }
                if (dr["parentGroupTypeID"] != System.DBNull.Value)
                {
                    tmp.parentGroupTypeID = (Int32)assignVar(dr["parentGroupTypeID"], "int");
                }
                collectionItems.Add(tmp);
            }
        }
        /// <summary>
        /// Returns the internal list itself, not a copy. Changes the caller makes show up in this
        /// collection, and later loadData calls add to the list the caller holds.
        /// </summary>
        public System.Collections.ArrayList getArrayList()
        {
            return collectionItems;
        }
    }
}
