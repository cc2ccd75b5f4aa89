/*
 * Queries the join of xGroupsGroups to Groups, where each link's childGroupID equals a
 * Groups.groupID, and fills a list with one object per joined row. A caller first sets any of the
 * public properties. Each setter writes into one of two private backing records and raises a
 * matching "Changed" flag. A load method then turns every raised flag into an equality condition,
 * runs the SQL through DB.getDataSet and copies each returned row's columns into a new
 * xGroupsGroups_Groups_ChildGroupID. Results build up in collectionItems, which getArrayList hands
 * back. The four load methods differ in how they match booleans and dates, whether a type-ID list
 * is required, whether they sort, and whether they convert values through assignVar or cast them
 * directly.
 */
namespace EVVOZO.Dal
{
    using System;
    using System.Data;

    /// <summary>
    /// The instance holds filter state and accumulated results together, so one instance is meant
    /// to be configured, loaded and then read.
    /// </summary>
    public class xGroupsGroups_Groups_ChildGroupID_Collections
    {
        /// <summary>
        /// Each Changed flag is raised by its property setter and is never lowered anywhere in this
        /// class. Once a property has been assigned, even to its default value, it stays a filter
        /// for every later load on this instance.
        /// </summary>
        private bool xGroupsGroups_childGroupIDChanged;
        /// <summary>
        /// Like every property here, it stores nothing itself. It reads and writes the field of the
        /// same name on the private backing record, and the setter also raises the flag declared
        /// just above it.
        /// </summary>
        public int xGroupsGroups_childGroupID
        {
            get
            {
                return _xGroupsGroups.childGroupID;
            }
            set
            {
                _xGroupsGroups.childGroupID = value;
                xGroupsGroups_childGroupIDChanged = true;
            }
        }

        private bool xGroupsGroups_childGroupTypeIDChanged;
        public int xGroupsGroups_childGroupTypeID
        {
            get
            {
                return _xGroupsGroups.childGroupTypeID;
            }
            set
            {
                _xGroupsGroups.childGroupTypeID = value;
                xGroupsGroups_childGroupTypeIDChanged = true;
            }
        }

        /// <summary>
        /// Assigning null still raises the flag. loadData then builds its condition from whatever
        /// DB.fixQuotes returns for null, while the other loaders concatenate the nullable
        /// directly, which yields an empty string between quotes.
        /// </summary>
        private bool xGroupsGroups_occuredDateTimeChanged;
        public DateTime? xGroupsGroups_occuredDateTime
        {
            get
            {
                return _xGroupsGroups.occuredDateTime;
            }
            set
            {
                _xGroupsGroups.occuredDateTime = value;
                xGroupsGroups_occuredDateTimeChanged = true;
            }
        }

        private bool xGroupsGroups_parentGroupIDChanged;
        public int xGroupsGroups_parentGroupID
        {
            get
            {
                return _xGroupsGroups.parentGroupID;
            }
            set
            {
                _xGroupsGroups.parentGroupID = value;
                xGroupsGroups_parentGroupIDChanged = true;
            }
        }

        private bool xGroupsGroups_parentGroupTypeIDChanged;
        public int xGroupsGroups_parentGroupTypeID
        {
            get
            {
                return _xGroupsGroups.parentGroupTypeID;
            }
            set
            {
                _xGroupsGroups.parentGroupTypeID = value;
                xGroupsGroups_parentGroupTypeIDChanged = true;
            }
        }

        /// <summary>
        /// For false the loaders other than loadDataOld also accept rows whose column is NULL.
        /// Setting this to false therefore means "not archived" rather than strictly 0.
        /// </summary>
        private bool Groups_archivedChanged;
        public bool Groups_archived
        {
            get
            {
                return _Groups.archived;
            }
            set
            {
                _Groups.archived = value;
                Groups_archivedChanged = true;
            }
        }

        private bool Groups_commentsChanged;
        public string Groups_comments
        {
            get
            {
                return _Groups.comments;
            }
            set
            {
                _Groups.comments = value;
                Groups_commentsChanged = true;
            }
        }

        private bool Groups_dateFormatChanged;
        public string Groups_dateFormat
        {
            get
            {
                return _Groups.dateFormat;
            }
            set
            {
                _Groups.dateFormat = value;
                Groups_dateFormatChanged = true;
            }
        }

        private bool Groups_defaultSortChanged;
        public string Groups_defaultSort
        {
            get
            {
                return _Groups.defaultSort;
            }
            set
            {
                _Groups.defaultSort = value;
                Groups_defaultSortChanged = true;
            }
        }

        private bool Groups_deletedChanged;
        public bool Groups_deleted
        {
            get
            {
                return _Groups.deleted;
            }
            set
            {
                _Groups.deleted = value;
                Groups_deletedChanged = true;
            }
        }

        /// <summary>
        /// Filtering on groupID also pins the child side of the join, because the SQL joins on
        /// xGroupsGroups.ChildGroupID = Groups.GroupID.
        /// </summary>
        private bool Groups_groupIDChanged;
        public int Groups_groupID
        {
            get
            {
                return _Groups.groupID;
            }
            set
            {
                _Groups.groupID = value;
                Groups_groupIDChanged = true;
            }
        }

        private bool Groups_groupNameChanged;
        public string Groups_groupName
        {
            get
            {
                return _Groups.groupName;
            }
            set
            {
                _Groups.groupName = value;
                Groups_groupNameChanged = true;
            }
        }

        private bool Groups_groupTypeIDChanged;
        public int Groups_groupTypeID
        {
            get
            {
                return _Groups.groupTypeID;
            }
            set
            {
                _Groups.groupTypeID = value;
                Groups_groupTypeIDChanged = true;
            }
        }

        private bool Groups_inactiveChanged;
        public bool Groups_inactive
        {
            get
            {
                return _Groups.inactive;
            }
            set
            {
                _Groups.inactive = value;
                Groups_inactiveChanged = true;
            }
        }

        private bool Groups_languageCodeChanged;
        public string Groups_languageCode
        {
            get
            {
                return _Groups.languageCode;
            }
            set
            {
                _Groups.languageCode = value;
                Groups_languageCodeChanged = true;
            }
        }

        private bool Groups_listOrderChanged;
        public int Groups_listOrder
        {
            get
            {
                return _Groups.listOrder;
            }
            set
            {
                _Groups.listOrder = value;
                Groups_listOrderChanged = true;
            }
        }

        private bool Groups_selectionTypeChanged;
        public string Groups_selectionType
        {
            get
            {
                return _Groups.selectionType;
            }
            set
            {
                _Groups.selectionType = value;
                Groups_selectionTypeChanged = true;
            }
        }

        private bool Groups_timeFormatChanged;
        public string Groups_timeFormat
        {
            get
            {
                return _Groups.timeFormat;
            }
            set
            {
                _Groups.timeFormat = value;
                Groups_timeFormatChanged = true;
            }
        }

        private bool Groups_timeZoneChanged;
        public string Groups_timeZone
        {
            get
            {
                return _Groups.timeZone;
            }
            set
            {
                _Groups.timeZone = value;
                Groups_timeZoneChanged = true;
            }
        }

        /// <summary>
        /// These two records serve only as storage for filter values entered through the
        /// properties. Each loaded row gets its own new object rather than using these records.
        /// </summary>
        private xGroupsGroups _xGroupsGroups;
        private Groups _Groups;
        /// <summary>
        /// Every load method appends to this list and nothing clears it. Two loads on one instance
        /// therefore return the rows of both queries together, including duplicates.
        /// </summary>
        System.Collections.ArrayList collectionItems = new System.Collections.ArrayList();
        /// <summary>
        /// Both backing records are created up front so that every property getter and setter can
        /// dereference them without a null check.
        /// </summary>
        public xGroupsGroups_Groups_ChildGroupID_Collections()
        {
            _xGroupsGroups = new xGroupsGroups();
            _Groups = new Groups();
        }

        /// <summary>
        /// Passing an empty string makes the overload skip the order-by clause, so rows come back
        /// in whatever order the database returns them.
        /// </summary>
        public void loadData()
        {
            loadData("");
        }

        /// <summary>
        /// Converts a raw column value into the form the caller's cast expects, chosen by a
        /// type-name string. Callers check for DBNull before calling, so fromValue is expected to
        /// be non-null; a null would throw on ToString.
        /// </summary>
        object assignVar(object fromValue, string expectedType)
        {
            object functionReturnValue = null;

            switch (expectedType)
            {
                // Matching is on text, not type. A boxed bool true prints as "True", lowercases to
                // "true" and maps to true. An integer 1 prints as "1" and also maps to true. Any
                // other value, such as 0 or "yes", maps to false.
                case "bool" :
                    if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
                    {
                        functionReturnValue = true;
                    }
                    else
                    {
                        functionReturnValue = false;
                    }
                    break;
                case "DateTime?" :
                    // This exact zero-date text is read as "no value" and returned as null. Any
                    // other text is parsed with DateTime.Parse under the current culture, which
                    // throws on text it cannot read.
                    if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
                    {
                        functionReturnValue = null;
                    }
                    else
                    {
                        functionReturnValue = DateTime.Parse(fromValue.ToString());
                    }
                    break;
                // The "int" and "string" names passed by the callers land here and are returned
                // unchanged. The caller's (int) cast is an unboxing conversion, so it succeeds
                // only if the column already arrives as a boxed Int32.
                default :
                    functionReturnValue = fromValue;
                    break;
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Builds the filtered, optionally sorted join query. It runs the query and appends one
        /// result object per row to collectionItems. Booleans match NULL as false, dates go through
        /// DB.fixQuotes, and every value is converted through assignVar.
        /// </summary>
        public void loadData(string orderByField)
        {
            // Each raised flag appends "condition and ", so the clause always ends with a dangling
            // "and " that is trimmed off after all flags have been checked.
            string whereClause = "";

            if (xGroupsGroups_childGroupIDChanged)
            {
                // The integer is concatenated in its default string form, with no quoting, so it
                // becomes a numeric literal in the SQL.
                whereClause += "xGroupsGroups.childGroupID=" + _xGroupsGroups.childGroupID + " and ";
            }

            if (xGroupsGroups_childGroupTypeIDChanged)
            {
                whereClause += "xGroupsGroups.childGroupTypeID=" + _xGroupsGroups.childGroupTypeID + " and ";
            }

            if (xGroupsGroups_occuredDateTimeChanged)
            {
                whereClause += "xGroupsGroups.occuredDateTime=" + DB.fixQuotes(_xGroupsGroups.occuredDateTime) + " and ";
            }

            if (xGroupsGroups_parentGroupIDChanged)
            {
                whereClause += "xGroupsGroups.parentGroupID=" + _xGroupsGroups.parentGroupID + " and ";
            }

            if (xGroupsGroups_parentGroupTypeIDChanged)
            {
                whereClause += "xGroupsGroups.parentGroupTypeID=" + _xGroupsGroups.parentGroupTypeID + " and ";
            }

            // Convert.ToInt32 turns the bool into 0 or 1. With false the condition is wrapped in
            // parentheses so that its inner "or" cannot bind to the neighbouring "and" conditions.
            if (Groups_archivedChanged)
            {
                if (!_Groups.archived)
                {
                    whereClause += "(Groups.archived=" + Convert.ToInt32(_Groups.archived) + " or Groups.archived is null) and ";
                }
                else
                {
                    whereClause += "Groups.archived=" + Convert.ToInt32(_Groups.archived) + " and ";
                }
            }

            if (Groups_commentsChanged)
            {
                whereClause += "Groups.comments=" + DB.fixQuotes(_Groups.comments) + " and ";
            }

            if (Groups_dateFormatChanged)
            {
                whereClause += "Groups.dateFormat=" + DB.fixQuotes(_Groups.dateFormat) + " and ";
            }

            if (Groups_defaultSortChanged)
            {
                whereClause += "Groups.defaultSort=" + DB.fixQuotes(_Groups.defaultSort) + " and ";
            }

            if (Groups_deletedChanged)
            {
                if (!_Groups.deleted)
                {
                    whereClause += "(Groups.deleted=" + Convert.ToInt32(_Groups.deleted) + " or Groups.deleted is null) and ";
                }
                else
                {
                    whereClause += "Groups.deleted=" + Convert.ToInt32(_Groups.deleted) + " and ";
                }
            }

            if (Groups_groupIDChanged)
            {
                whereClause += "Groups.groupID=" + _Groups.groupID + " and ";
            }

            if (Groups_groupNameChanged)
            {
                whereClause += "Groups.groupName=" + DB.fixQuotes(_Groups.groupName) + " and ";
            }

            if (Groups_groupTypeIDChanged)
            {
                whereClause += "Groups.groupTypeID=" + _Groups.groupTypeID + " and ";
            }

            if (Groups_inactiveChanged)
            {
                if (!_Groups.inactive)
                {
                    whereClause += "(Groups.inactive=" + Convert.ToInt32(_Groups.inactive) + " or Groups.inactive is null) and ";
                }
                else
                {
                    whereClause += "Groups.inactive=" + Convert.ToInt32(_Groups.inactive) + " and ";
                }
            }

            if (Groups_languageCodeChanged)
            {
                whereClause += "Groups.languageCode=" + DB.fixQuotes(_Groups.languageCode) + " and ";
            }

            if (Groups_listOrderChanged)
            {
                whereClause += "Groups.listOrder=" + _Groups.listOrder + " and ";
            }

            if (Groups_selectionTypeChanged)
            {
                whereClause += "Groups.selectionType=" + DB.fixQuotes(_Groups.selectionType) + " and ";
            }

            if (Groups_timeFormatChanged)
            {
                whereClause += "Groups.timeFormat=" + DB.fixQuotes(_Groups.timeFormat) + " and ";
            }

            if (Groups_timeZoneChanged)
            {
                whereClause += "Groups.timeZone=" + DB.fixQuotes(_Groups.timeZone) + " and ";
            }

            // Cutting the last four characters removes "and " and leaves a trailing space. For
            // example, "Groups.groupID=5 and " becomes " where Groups.groupID=5 ". With no flags
            // raised the clause stays empty and the query returns every joined row.
            if (whereClause.Length > 4)
            {
                whereClause = " where " + whereClause.Substring(0, whereClause.Length - 4);
            }

            string orderBy = "";
            // orderByField is inserted as written, so it must be a valid column expression such as
            // "Groups.listOrder", without the words "order by".
            if (orderByField != "")
            {
                orderBy = "order by " + orderByField;
            }

            // Each column is aliased as Table_column. These aliases are the exact keys read from
            // each DataRow below, so renaming one here requires the matching row lookup to change
            // too.
            string SQL = "select xGroupsGroups.childGroupID as xGroupsGroups_childGroupID,xGroupsGroups.childGroupTypeID as xGroupsGroups_childGroupTypeID,xGroupsGroups.occuredDateTime as xGroupsGroups_occuredDateTime,xGroupsGroups.parentGroupID as xGroupsGroups_parentGroupID,xGroupsGroups.parentGroupTypeID as xGroupsGroups_parentGroupTypeID,Groups.archived as Groups_archived,Groups.comments as Groups_comments,Groups.dateFormat as Groups_dateFormat,Groups.defaultSort as Groups_defaultSort,Groups.deleted as Groups_deleted,Groups.groupID as Groups_groupID,Groups.groupName as Groups_groupName,Groups.groupTypeID as Groups_groupTypeID,Groups.inactive as Groups_inactive,Groups.languageCode as Groups_languageCode,Groups.listOrder as Groups_listOrder,Groups.selectionType as Groups_selectionType,Groups.timeFormat as Groups_timeFormat,Groups.timeZone as Groups_timeZone from xGroupsGroups inner join Groups on xGroupsGroups.ChildGroupID = Groups.GroupID " + whereClause + " " + orderBy;
            DataSet ds = DB.getDataSet(SQL);
            // Rows are taken from the DataSet table named "ds". A different table name from
            // DB.getDataSet would break every loader in this class.
            foreach (DataRow row in ds.Tables["ds"].Rows)
            {
                // A fresh object per row. Columns that are NULL are skipped, so the matching
                // properties keep whatever defaults that type's constructor gives them.
                xGroupsGroups_Groups_ChildGroupID obj = new xGroupsGroups_Groups_ChildGroupID();
                if (row["xGroupsGroups_childGroupID"]!=DBNull.Value) {
                    obj.xGroupsGroups_childGroupID = (int)(assignVar(row["xGroupsGroups_childGroupID"],"int"));
                }
                if (row["xGroupsGroups_childGroupTypeID"]!=DBNull.Value) {
                    obj.xGroupsGroups_childGroupTypeID = (int)(assignVar(row["xGroupsGroups_childGroupTypeID"],"int"));
                }
                if (row["xGroupsGroups_occuredDateTime"]!=DBNull.Value) {
                    // The cast to Nullable<DateTime> accepts the null that assignVar returns for
                    // the zero-date text as well as a parsed date.
                    obj.xGroupsGroups_occuredDateTime = (Nullable<DateTime>)(assignVar(row["xGroupsGroups_occuredDateTime"],"DateTime?"));
                }
                if (row["xGroupsGroups_parentGroupID"]!=DBNull.Value) {
                    obj.xGroupsGroups_parentGroupID = (int)(assignVar(row["xGroupsGroups_parentGroupID"],"int"));
                }
                if (row["xGroupsGroups_parentGroupTypeID"]!=DBNull.Value) {
                    obj.xGroupsGroups_parentGroupTypeID = (int)(assignVar(row["xGroupsGroups_parentGroupTypeID"],"int"));
                }
                // The column may arrive as a bool or as a number. Either way assignVar normalises
                // it to true only for "1" or "true".
                if (row["Groups_archived"]!=DBNull.Value) {
                    obj.Groups_archived = (bool)(assignVar(row["Groups_archived"],"bool"));
                }
                if (row["Groups_comments"]!=DBNull.Value) {
                    obj.Groups_comments = (string)(assignVar(row["Groups_comments"],"string"));
                }
                if (row["Groups_dateFormat"]!=DBNull.Value) {
                    obj.Groups_dateFormat = (string)(assignVar(row["Groups_dateFormat"],"string"));
                }
                if (row["Groups_defaultSort"]!=DBNull.Value) {
                    obj.Groups_defaultSort = (string)(assignVar(row["Groups_defaultSort"],"string"));
                }
                if (row["Groups_deleted"]!=DBNull.Value) {
                    obj.Groups_deleted = (bool)(assignVar(row["Groups_deleted"],"bool"));
                }
                if (row["Groups_groupID"]!=DBNull.Value) {
                    obj.Groups_groupID = (int)(assignVar(row["Groups_groupID"],"int"));
                }
                if (row["Groups_groupName"]!=DBNull.Value) {
                    obj.Groups_groupName = (string)(assignVar(row["Groups_groupName"],"string"));
                }
                if (row["Groups_groupTypeID"]!=DBNull.Value) {
                    obj.Groups_groupTypeID = (int)(assignVar(row["Groups_groupTypeID"],"int"));
                }
                if (row["Groups_inactive"]!=DBNull.Value) {
                    obj.Groups_inactive = (bool)(assignVar(row["Groups_inactive"],"bool"));
                }
                if (row["Groups_languageCode"]!=DBNull.Value) {
                    obj.Groups_languageCode = (string)(assignVar(row["Groups_languageCode"],"string"));
                }
                if (row["Groups_listOrder"]!=DBNull.Value) {
                    obj.Groups_listOrder = (int)(assignVar(row["Groups_listOrder"],"int"));
                }
                if (row["Groups_selectionType"]!=DBNull.Value) {
                    obj.Groups_selectionType = (string)(assignVar(row["Groups_selectionType"],"string"));
                }
                if (row["Groups_timeFormat"]!=DBNull.Value) {
                    obj.Groups_timeFormat = (string)(assignVar(row["Groups_timeFormat"],"string"));
                }
                if (row["Groups_timeZone"]!=DBNull.Value) {
                    obj.Groups_timeZone = (string)(assignVar(row["Groups_timeZone"],"string"));
                }
                // The ArrayList is untyped, so readers must cast each element back to
                // xGroupsGroups_Groups_ChildGroupID.
                collectionItems.Add(obj);
            }
        }

        /// <summary>
        /// Returns the live list rather than a copy. Changes the caller makes to it show up in this
        /// instance, and later loads keep appending to the same list the caller already holds.
        /// </summary>
        public System.Collections.ArrayList getArrayList()
        {
            return collectionItems;
        }

        /// <summary>
        /// Like loadData, but the parent type is always restricted to the given list of IDs. There
        /// is no sorting, and rows are mapped by direct casts instead of assignVar.
        /// </summary>
        public void loadDataByParentGroupTypeIDs(int[] groupTypeIds)
        {
            string whereClause = "";

            if (xGroupsGroups_childGroupIDChanged)
            {
                // This loader reads through the public getters rather than the backing fields. The
                // values are the same, since each getter just returns the backing field.
                whereClause += "xGroupsGroups.childGroupID=" + xGroupsGroups_childGroupID + " and ";
            }

            if (xGroupsGroups_childGroupTypeIDChanged)
            {
                whereClause += "xGroupsGroups.childGroupTypeID=" + xGroupsGroups_childGroupTypeID + " and ";
            }

            if (xGroupsGroups_occuredDateTimeChanged)
            {
                // The nullable date is concatenated in its default string form inside single
                // quotes. Its text therefore follows the current culture, and null gives ''.
                whereClause += "xGroupsGroups.occuredDateTime='" + xGroupsGroups_occuredDateTime + "' and ";
            }

            if (xGroupsGroups_parentGroupIDChanged)
            {
                whereClause += "xGroupsGroups.parentGroupID=" + xGroupsGroups_parentGroupID + " and ";
            }

            // This condition is added unconditionally, and the xGroupsGroups_parentGroupTypeID
            // property and its flag are not consulted here. Because the clause is never empty, the
            // query always has a where. For an array {2, 5}, implode is given a "," separator to
            // produce the list inside IN ( ).
            whereClause += "xGroupsGroups.parentGroupTypeID IN (" + Array_Extended.implode(groupTypeIds, ",") + ") and ";

            if (Groups_archivedChanged)
            {
                // The literal 1 or 0 is written directly. False also matches NULL, parenthesised
                // so the "or" stays local.
                whereClause += (Groups_archived ? "Groups.archived=1" : "(Groups.archived=0 or Groups.archived is null)") + " and ";
            }

            if (Groups_commentsChanged)
            {
                whereClause += "Groups.comments=" + DB.fixQuotes(Groups_comments) + " and ";
            }

            if (Groups_dateFormatChanged)
            {
                whereClause += "Groups.dateFormat=" + DB.fixQuotes(Groups_dateFormat) + " and ";
            }

            if (Groups_defaultSortChanged)
            {
                whereClause += "Groups.defaultSort=" + DB.fixQuotes(Groups_defaultSort) + " and ";
            }

            if (Groups_deletedChanged)
            {
                whereClause += (Groups_deleted ? "Groups.deleted=1" : "(Groups.deleted=0 or Groups.deleted is null)") + " and ";
            }

            if (Groups_groupIDChanged)
            {
                whereClause += "Groups.groupID=" + Groups_groupID + " and ";
            }

            if (Groups_groupNameChanged)
            {
                whereClause += "Groups.groupName=" + DB.fixQuotes(Groups_groupName) + " and ";
            }

            if (Groups_groupTypeIDChanged)
            {
                whereClause += "Groups.groupTypeID=" + Groups_groupTypeID + " and ";
            }

            if (Groups_inactiveChanged)
            {
                whereClause += (Groups_inactive ? "Groups.inactive=1" : "(Groups.inactive=0 or Groups.inactive is null)") + " and ";
            }

            if (Groups_languageCodeChanged)
            {
                whereClause += "Groups.languageCode=" + DB.fixQuotes(Groups_languageCode) + " and ";
            }

            if (Groups_listOrderChanged)
            {
                whereClause += "Groups.listOrder=" + Groups_listOrder + " and ";
            }

            if (Groups_selectionTypeChanged)
            {
                whereClause += "Groups.selectionType=" + DB.fixQuotes(Groups_selectionType) + " and ";
            }

            if (Groups_timeFormatChanged)
            {
                whereClause += "Groups.timeFormat=" + DB.fixQuotes(Groups_timeFormat) + " and ";
            }

            if (Groups_timeZoneChanged)
            {
                whereClause += "Groups.timeZone=" + DB.fixQuotes(Groups_timeZone) + " and ";
            }

            // The IN condition guarantees a length over four, so this trim always runs and always
            // yields a where clause.
            if (whereClause.Length > 4)
            {
                whereClause = " where " + whereClause.Substring(0, whereClause.Length - 4);
            }

            // The same select as loadData, with no order-by appended.
            string SQL = "select xGroupsGroups.childGroupID as xGroupsGroups_childGroupID,xGroupsGroups.childGroupTypeID as xGroupsGroups_childGroupTypeID,xGroupsGroups.occuredDateTime as xGroupsGroups_occuredDateTime,xGroupsGroups.parentGroupID as xGroupsGroups_parentGroupID,xGroupsGroups.parentGroupTypeID as xGroupsGroups_parentGroupTypeID,Groups.archived as Groups_archived,Groups.comments as Groups_comments,Groups.dateFormat as Groups_dateFormat,Groups.defaultSort as Groups_defaultSort,Groups.deleted as Groups_deleted,Groups.groupID as Groups_groupID,Groups.groupName as Groups_groupName,Groups.groupTypeID as Groups_groupTypeID,Groups.inactive as Groups_inactive,Groups.languageCode as Groups_languageCode,Groups.listOrder as Groups_listOrder,Groups.selectionType as Groups_selectionType,Groups.timeFormat as Groups_timeFormat,Groups.timeZone as Groups_timeZone from xGroupsGroups inner join Groups on xGroupsGroups.ChildGroupID = Groups.GroupID " + whereClause;
            DataSet ds = DB.getDataSet(SQL);
            foreach (DataRow row in ds.Tables["ds"].Rows)
            {
                xGroupsGroups_Groups_ChildGroupID obj = new xGroupsGroups_Groups_ChildGroupID();
                if (row["xGroupsGroups_childGroupID"]!=DBNull.Value) {
                    // Direct unboxing casts require each column's runtime type to match exactly:
                    // Int32 here, Boolean for the flags and String for the text columns. A
                    // mismatched column type throws InvalidCastException instead of being
                    // converted.
                    obj.xGroupsGroups_childGroupID = (int)(row["xGroupsGroups_childGroupID"]);
                }
                if (row["xGroupsGroups_childGroupTypeID"]!=DBNull.Value) {
                    obj.xGroupsGroups_childGroupTypeID = (int)(row["xGroupsGroups_childGroupTypeID"]);
                }
                if (row["xGroupsGroups_occuredDateTime"]!=DBNull.Value) {
                    // The cast gives a non-null DateTime, which is implicitly wrapped into the
                    // nullable property. No zero-date mapping happens on this path.
                    obj.xGroupsGroups_occuredDateTime = (DateTime)(row["xGroupsGroups_occuredDateTime"]);
                }
                if (row["xGroupsGroups_parentGroupID"]!=DBNull.Value) {
                    obj.xGroupsGroups_parentGroupID = (int)(row["xGroupsGroups_parentGroupID"]);
                }
                if (row["xGroupsGroups_parentGroupTypeID"]!=DBNull.Value) {
                    obj.xGroupsGroups_parentGroupTypeID = (int)(row["xGroupsGroups_parentGroupTypeID"]);
                }
                if (row["Groups_archived"]!=DBNull.Value) {
                    obj.Groups_archived = (bool)(row["Groups_archived"]);
                }
                if (row["Groups_comments"]!=DBNull.Value) {
                    obj.Groups_comments = (string)(row["Groups_comments"]);
                }
                if (row["Groups_dateFormat"]!=DBNull.Value) {
                    obj.Groups_dateFormat = (string)(row["Groups_dateFormat"]);
                }
                if (row["Groups_defaultSort"]!=DBNull.Value) {
                    obj.Groups_defaultSort = (string)(row["Groups_defaultSort"]);
                }
                if (row["Groups_deleted"]!=DBNull.Value) {
                    obj.Groups_deleted = (bool)(row["Groups_deleted"]);
                }
                if (row["Groups_groupID"]!=DBNull.Value) {
                    obj.Groups_groupID = (int)(row["Groups_groupID"]);
                }
                if (row["Groups_groupName"]!=DBNull.Value) {
                    obj.Groups_groupName = (string)(row["Groups_groupName"]);
                }
                if (row["Groups_groupTypeID"]!=DBNull.Value) {
                    obj.Groups_groupTypeID = (int)(row["Groups_groupTypeID"]);
                }
                if (row["Groups_inactive"]!=DBNull.Value) {
                    obj.Groups_inactive = (bool)(row["Groups_inactive"]);
                }
                if (row["Groups_languageCode"]!=DBNull.Value) {
                    obj.Groups_languageCode = (string)(row["Groups_languageCode"]);
                }
                if (row["Groups_listOrder"]!=DBNull.Value) {
                    obj.Groups_listOrder = (int)(row["Groups_listOrder"]);
                }
                if (row["Groups_selectionType"]!=DBNull.Value) {
                    obj.Groups_selectionType = (string)(row["Groups_selectionType"]);
                }
                if (row["Groups_timeFormat"]!=DBNull.Value) {
                    obj.Groups_timeFormat = (string)(row["Groups_timeFormat"]);
                }
                if (row["Groups_timeZone"]!=DBNull.Value) {
                    obj.Groups_timeZone = (string)(row["Groups_timeZone"]);
                }
                collectionItems.Add(obj);
            }
        }


        /// <summary>
        /// Mirror of loadDataByParentGroupTypeIDs, with the child type restricted to the given list
        /// of IDs. Unlike that method, it maps rows through assignVar as loadData does, so bool and
        /// zero-date handling follow assignVar's rules.
        /// </summary>
        public void loadDataByChildGroupTypeIDs(int[] groupTypeIds)
        {
            string whereClause = "";

            if (xGroupsGroups_childGroupIDChanged)
            {
                whereClause += "xGroupsGroups.childGroupID=" + xGroupsGroups_childGroupID + " and ";
            }

            // Added unconditionally, and the xGroupsGroups_childGroupTypeID property and its flag
            // are not consulted. Combined with a set childGroupID, this limits the result to that
            // child's rows among the listed child types.
            whereClause += "xGroupsGroups.childGroupTypeID IN (" + Array_Extended.implode(groupTypeIds, ",") + ") and ";

            if (xGroupsGroups_occuredDateTimeChanged)
            {
                // The date is quoted with its default, culture-dependent string form, as in the
                // parent-type loader, rather than passed through DB.fixQuotes.
                whereClause += "xGroupsGroups.occuredDateTime='" + xGroupsGroups_occuredDateTime + "' and ";
            }

            if (xGroupsGroups_parentGroupIDChanged)
            {
                whereClause += "xGroupsGroups.parentGroupID=" + xGroupsGroups_parentGroupID + " and ";
            }

            if (xGroupsGroups_parentGroupTypeIDChanged)
            {
                whereClause += "xGroupsGroups.parentGroupTypeID=" + xGroupsGroups_parentGroupTypeID + " and ";
            }

            if (Groups_archivedChanged)
            {
                whereClause += (Groups_archived ? "Groups.archived=1" : "(Groups.archived=0 or Groups.archived is null)") + " and ";
            }

            if (Groups_commentsChanged)
            {
                whereClause += "Groups.comments=" + DB.fixQuotes(Groups_comments) + " and ";
            }

            if (Groups_dateFormatChanged)
            {
                whereClause += "Groups.dateFormat=" + DB.fixQuotes(Groups_dateFormat) + " and ";
            }

            if (Groups_defaultSortChanged)
            {
                whereClause += "Groups.defaultSort=" + DB.fixQuotes(Groups_defaultSort) + " and ";
            }

            if (Groups_deletedChanged)
            {
                whereClause += (Groups_deleted ? "Groups.deleted=1" : "(Groups.deleted=0 or Groups.deleted is null)") + " and ";
            }

            if (Groups_groupIDChanged)
            {
                whereClause += "Groups.groupID=" + Groups_groupID + " and ";
            }

            if (Groups_groupNameChanged)
            {
                whereClause += "Groups.groupName=" + DB.fixQuotes(Groups_groupName) + " and ";
            }

            if (Groups_groupTypeIDChanged)
            {
                whereClause += "Groups.groupTypeID=" + Groups_groupTypeID + " and ";
            }

            if (Groups_inactiveChanged)
            {
                whereClause += (Groups_inactive ? "Groups.inactive=1" : "(Groups.inactive=0 or Groups.inactive is null)") + " and ";
            }

            if (Groups_languageCodeChanged)
            {
                whereClause += "Groups.languageCode=" + DB.fixQuotes(Groups_languageCode) + " and ";
            }

            if (Groups_listOrderChanged)
            {
                whereClause += "Groups.listOrder=" + Groups_listOrder + " and ";
            }

            if (Groups_selectionTypeChanged)
            {
                whereClause += "Groups.selectionType=" + DB.fixQuotes(Groups_selectionType) + " and ";
            }

            if (Groups_timeFormatChanged)
            {
                whereClause += "Groups.timeFormat=" + DB.fixQuotes(Groups_timeFormat) + " and ";
            }

            if (Groups_timeZoneChanged)
            {
                whereClause += "Groups.timeZone=" + DB.fixQuotes(Groups_timeZone) + " and ";
            }

            // As in the parent-type loader, the fixed IN condition means a where clause is always
            // produced.
            if (whereClause.Length > 4)
            {
                whereClause = " where " + whereClause.Substring(0, whereClause.Length - 4);
            }

            string SQL = "select xGroupsGroups.childGroupID as xGroupsGroups_childGroupID,xGroupsGroups.childGroupTypeID as xGroupsGroups_childGroupTypeID,xGroupsGroups.occuredDateTime as xGroupsGroups_occuredDateTime,xGroupsGroups.parentGroupID as xGroupsGroups_parentGroupID,xGroupsGroups.parentGroupTypeID as xGroupsGroups_parentGroupTypeID,Groups.archived as Groups_archived,Groups.comments as Groups_comments,Groups.dateFormat as Groups_dateFormat,Groups.defaultSort as Groups_defaultSort,Groups.deleted as Groups_deleted,Groups.groupID as Groups_groupID,Groups.groupName as Groups_groupName,Groups.groupTypeID as Groups_groupTypeID,Groups.inactive as Groups_inactive,Groups.languageCode as Groups_languageCode,Groups.listOrder as Groups_listOrder,Groups.selectionType as Groups_selectionType,Groups.timeFormat as Groups_timeFormat,Groups.timeZone as Groups_timeZone from xGroupsGroups inner join Groups on xGroupsGroups.ChildGroupID = Groups.GroupID " + whereClause;
            DataSet ds = DB.getDataSet(SQL);
            foreach (DataRow row in ds.Tables["ds"].Rows)
            {
                // This mapping matches loadData's. Boolean columns given as numbers or text are
                // converted, and the zero-date text becomes null.
                xGroupsGroups_Groups_ChildGroupID obj = new xGroupsGroups_Groups_ChildGroupID();
                if (row["xGroupsGroups_childGroupID"]!=DBNull.Value) {
                    obj.xGroupsGroups_childGroupID = (int)(assignVar(row["xGroupsGroups_childGroupID"],"int"));
                }
                if (row["xGroupsGroups_childGroupTypeID"]!=DBNull.Value) {
                    obj.xGroupsGroups_childGroupTypeID = (int)(assignVar(row["xGroupsGroups_childGroupTypeID"],"int"));
                }
                if (row["xGroupsGroups_occuredDateTime"]!=DBNull.Value) {
                    obj.xGroupsGroups_occuredDateTime = (Nullable<DateTime>)(assignVar(row["xGroupsGroups_occuredDateTime"],"DateTime?"));
                }
                if (row["xGroupsGroups_parentGroupID"]!=DBNull.Value) {
                    obj.xGroupsGroups_parentGroupID = (int)(assignVar(row["xGroupsGroups_parentGroupID"],"int"));
                }
                if (row["xGroupsGroups_parentGroupTypeID"]!=DBNull.Value) {
                    obj.xGroupsGroups_parentGroupTypeID = (int)(assignVar(row["xGroupsGroups_parentGroupTypeID"],"int"));
                }
                if (row["Groups_archived"]!=DBNull.Value) {
                    obj.Groups_archived = (bool)(assignVar(row["Groups_archived"],"bool"));
                }
                if (row["Groups_comments"]!=DBNull.Value) {
                    obj.Groups_comments = (string)(assignVar(row["Groups_comments"],"string"));
                }
                if (row["Groups_dateFormat"]!=DBNull.Value) {
                    obj.Groups_dateFormat = (string)(assignVar(row["Groups_dateFormat"],"string"));
                }
                if (row["Groups_defaultSort"]!=DBNull.Value) {
                    obj.Groups_defaultSort = (string)(assignVar(row["Groups_defaultSort"],"string"));
                }
                if (row["Groups_deleted"]!=DBNull.Value) {
                    obj.Groups_deleted = (bool)(assignVar(row["Groups_deleted"],"bool"));
                }
                if (row["Groups_groupID"]!=DBNull.Value) {
                    obj.Groups_groupID = (int)(assignVar(row["Groups_groupID"],"int"));
                }
                if (row["Groups_groupName"]!=DBNull.Value) {
                    obj.Groups_groupName = (string)(assignVar(row["Groups_groupName"],"string"));
                }
                if (row["Groups_groupTypeID"]!=DBNull.Value) {
                    obj.Groups_groupTypeID = (int)(assignVar(row["Groups_groupTypeID"],"int"));
                }
                if (row["Groups_inactive"]!=DBNull.Value) {
                    obj.Groups_inactive = (bool)(assignVar(row["Groups_inactive"],"bool"));
                }
                if (row["Groups_languageCode"]!=DBNull.Value) {
                    obj.Groups_languageCode = (string)(assignVar(row["Groups_languageCode"],"string"));
                }
                if (row["Groups_listOrder"]!=DBNull.Value) {
                    obj.Groups_listOrder = (int)(assignVar(row["Groups_listOrder"],"int"));
                }
                if (row["Groups_selectionType"]!=DBNull.Value) {
                    obj.Groups_selectionType = (string)(assignVar(row["Groups_selectionType"],"string"));
                }
                if (row["Groups_timeFormat"]!=DBNull.Value) {
                    obj.Groups_timeFormat = (string)(assignVar(row["Groups_timeFormat"],"string"));
                }
                if (row["Groups_timeZone"]!=DBNull.Value) {
                    obj.Groups_timeZone = (string)(assignVar(row["Groups_timeZone"],"string"));
                }
                collectionItems.Add(obj);
            }
        }

        /// <summary>
        /// Builds the same kind of query, but booleans must equal 0 or 1 exactly, so rows with a
        /// NULL flag do not match a false filter. The date is quoted directly, and rows are mapped
        /// by direct casts.
        /// </summary>
        public void loadDataOld(string orderByClause)
        {
            string whereClause = "";

            if (xGroupsGroups_childGroupIDChanged)
            {
                whereClause += "xGroupsGroups.childGroupID=" + _xGroupsGroups.childGroupID + " and ";
            }

            if (xGroupsGroups_childGroupTypeIDChanged)
            {
                whereClause += "xGroupsGroups.childGroupTypeID=" + _xGroupsGroups.childGroupTypeID + " and ";
            }

            if (xGroupsGroups_occuredDateTimeChanged)
            {
                // The nullable date is concatenated inside single quotes using its default string
                // form. A null value produces an empty quoted string.
                whereClause += "xGroupsGroups.occuredDateTime='" + _xGroupsGroups.occuredDateTime + "' and ";
            }

            if (xGroupsGroups_parentGroupIDChanged)
            {
                whereClause += "xGroupsGroups.parentGroupID=" + _xGroupsGroups.parentGroupID + " and ";
            }

            if (xGroupsGroups_parentGroupTypeIDChanged)
            {
                whereClause += "xGroupsGroups.parentGroupTypeID=" + _xGroupsGroups.parentGroupTypeID + " and ";
            }

            if (Groups_archivedChanged)
            {
                // Unlike loadData there is no "or ... is null" branch. Setting Groups_archived to
                // false excludes rows whose archived column is NULL.
                whereClause += "Groups.archived=" + Convert.ToInt32(_Groups.archived) + " and ";
            }

            if (Groups_commentsChanged)
            {
                whereClause += "Groups.comments=" + DB.fixQuotes(_Groups.comments) + " and ";
            }

            if (Groups_dateFormatChanged)
            {
                whereClause += "Groups.dateFormat=" + DB.fixQuotes(_Groups.dateFormat) + " and ";
            }

            if (Groups_defaultSortChanged)
            {
                whereClause += "Groups.defaultSort=" + DB.fixQuotes(_Groups.defaultSort) + " and ";
            }

            if (Groups_deletedChanged)
            {
                whereClause += "Groups.deleted=" + Convert.ToInt32(_Groups.deleted) + " and ";
            }

            if (Groups_groupIDChanged)
            {
                whereClause += "Groups.groupID=" + _Groups.groupID + " and ";
            }

            if (Groups_groupNameChanged)
            {
                whereClause += "Groups.groupName=" + DB.fixQuotes(_Groups.groupName) + " and ";
            }

            if (Groups_groupTypeIDChanged)
            {
                whereClause += "Groups.groupTypeID=" + _Groups.groupTypeID + " and ";
            }

            if (Groups_inactiveChanged)
            {
                whereClause += "Groups.inactive=" + Convert.ToInt32(_Groups.inactive) + " and ";
            }

            if (Groups_languageCodeChanged)
            {
                whereClause += "Groups.languageCode=" + DB.fixQuotes(_Groups.languageCode) + " and ";
            }

            if (Groups_listOrderChanged)
            {
                whereClause += "Groups.listOrder=" + _Groups.listOrder + " and ";
            }

            if (Groups_selectionTypeChanged)
            {
                whereClause += "Groups.selectionType=" + DB.fixQuotes(_Groups.selectionType) + " and ";
            }

            if (Groups_timeFormatChanged)
            {
                whereClause += "Groups.timeFormat=" + DB.fixQuotes(_Groups.timeFormat) + " and ";
            }

            if (Groups_timeZoneChanged)
            {
                whereClause += "Groups.timeZone=" + DB.fixQuotes(_Groups.timeZone) + " and ";
            }

            // Same trimming as loadData. For example, "Groups.deleted=0 and " becomes " where
            // Groups.deleted=0 ".
            if (whereClause.Length > 4)
            {
                whereClause = " where " + whereClause.Substring(0, whereClause.Length - 4);
            }

            // orderByClause is appended after the where clause as written. Callers must include
            // the "order by" keywords themselves, unlike loadData, which adds them.
            string SQL = "select xGroupsGroups.childGroupID as xGroupsGroups_childGroupID,xGroupsGroups.childGroupTypeID as xGroupsGroups_childGroupTypeID,xGroupsGroups.occuredDateTime as xGroupsGroups_occuredDateTime,xGroupsGroups.parentGroupID as xGroupsGroups_parentGroupID,xGroupsGroups.parentGroupTypeID as xGroupsGroups_parentGroupTypeID,Groups.archived as Groups_archived,Groups.comments as Groups_comments,Groups.dateFormat as Groups_dateFormat,Groups.defaultSort as Groups_defaultSort,Groups.deleted as Groups_deleted,Groups.groupID as Groups_groupID,Groups.groupName as Groups_groupName,Groups.groupTypeID as Groups_groupTypeID,Groups.inactive as Groups_inactive,Groups.languageCode as Groups_languageCode,Groups.listOrder as Groups_listOrder,Groups.selectionType as Groups_selectionType,Groups.timeFormat as Groups_timeFormat,Groups.timeZone as Groups_timeZone from xGroupsGroups inner join Groups on xGroupsGroups.ChildGroupID = Groups.GroupID " + whereClause + " " + orderByClause;
            DataSet ds = DB.getDataSet(SQL);
            foreach (DataRow row in ds.Tables["ds"].Rows)
            {
                xGroupsGroups_Groups_ChildGroupID obj = new xGroupsGroups_Groups_ChildGroupID();
                if (row["xGroupsGroups_childGroupID"]!=DBNull.Value) {
                    // Direct casts as in loadDataByParentGroupTypeIDs. Each column's runtime type
                    // must match the cast exactly or the row throws.
                    obj.xGroupsGroups_childGroupID = (int)(row["xGroupsGroups_childGroupID"]);
                }
                if (row["xGroupsGroups_childGroupTypeID"]!=DBNull.Value) {
                    obj.xGroupsGroups_childGroupTypeID = (int)(row["xGroupsGroups_childGroupTypeID"]);
                }
                if (row["xGroupsGroups_occuredDateTime"]!=DBNull.Value) {
                    obj.xGroupsGroups_occuredDateTime = (DateTime)(row["xGroupsGroups_occuredDateTime"]);
                }
                if (row["xGroupsGroups_parentGroupID"]!=DBNull.Value) {
                    obj.xGroupsGroups_parentGroupID = (int)(row["xGroupsGroups_parentGroupID"]);
                }
                if (row["xGroupsGroups_parentGroupTypeID"]!=DBNull.Value) {
                    obj.xGroupsGroups_parentGroupTypeID = (int)(row["xGroupsGroups_parentGroupTypeID"]);
                }
                if (row["Groups_archived"]!=DBNull.Value) {
                    // The column must already be a Boolean. A numeric 0 or 1 would fail this
                    // unboxing cast, where assignVar would have accepted it.
                    obj.Groups_archived = (bool)(row["Groups_archived"]);
                }
                if (row["Groups_comments"]!=DBNull.Value) {
                    obj.Groups_comments = (string)(row["Groups_comments"]);
                }
                if (row["Groups_dateFormat"]!=DBNull.Value) {
                    obj.Groups_dateFormat = (string)(row["Groups_dateFormat"]);
                }
                if (row["Groups_defaultSort"]!=DBNull.Value) {
                    obj.Groups_defaultSort = (string)(row["Groups_defaultSort"]);
                }
                if (row["Groups_deleted"]!=DBNull.Value) {
                    obj.Groups_deleted = (bool)(row["Groups_deleted"]);
                }
                if (row["Groups_groupID"]!=DBNull.Value) {
                    obj.Groups_groupID = (int)(row["Groups_groupID"]);
                }
                if (row["Groups_groupName"]!=DBNull.Value) {
                    obj.Groups_groupName = (string)(row["Groups_groupName"]);
                }
                if (row["Groups_groupTypeID"]!=DBNull.Value) {
                    obj.Groups_groupTypeID = (int)(row["Groups_groupTypeID"]);
                }
                if (row["Groups_inactive"]!=DBNull.Value) {
                    obj.Groups_inactive = (bool)(row["Groups_inactive"]);
                }
                if (row["Groups_languageCode"]!=DBNull.Value) {
                    obj.Groups_languageCode = (string)(row["Groups_languageCode"]);
                }
                if (row["Groups_listOrder"]!=DBNull.Value) {
                    obj.Groups_listOrder = (int)(row["Groups_listOrder"]);
                }
                if (row["Groups_selectionType"]!=DBNull.Value) {
                    obj.Groups_selectionType = (string)(row["Groups_selectionType"]);
                }
                if (row["Groups_timeFormat"]!=DBNull.Value) {
                    obj.Groups_timeFormat = (string)(row["Groups_timeFormat"]);
                }
                if (row["Groups_timeZone"]!=DBNull.Value) {
                    obj.Groups_timeZone = (string)(row["Groups_timeZone"]);
                }
                collectionItems.Add(obj);
            }
        }
    }
}
