using System;
using System.Data;
using System.Collections;
using System.Text.RegularExpressions;
using EVVOZO.Bll;

namespace EVVOZO.Dal
{
    /// <summary>
    /// Query-by-example collection over xGroupsPermissions. Set groupID and/or permissionCode
    /// first, then call loadData to fill the list.
    /// </summary>
    public class xGroupsPermissionsCollection
    {
        /// <summary>
        /// Rows from loadData are appended here. Nothing clears it, so calling loadData twice on
        /// one instance accumulates both result sets.
        /// </summary>
        private ArrayList collectionItems = new ArrayList();

        private Boolean isNew = false;
        /// <summary>
        /// Starts at 0. The changed flag, not the value, decides whether groupID filters the query,
        /// so groupID = 0 still adds "groupID=0" once it is set.
        /// </summary>
        private Int32 _groupID = new Int32();
        private Boolean groupIDChanged = false;

        public Int32 groupID
        {
            get
            {
                return _groupID;
            }
            set
            {
                // Any assignment, even of the current value, marks groupID as a filter for
                // loadData; the flag is never cleared.
                _groupID = value;
                groupIDChanged = true;
            }
        }


        private String _permissionCode;
        private Boolean permissionCodeChanged = false;

        public String permissionCode
        {
            get
            {
                return _permissionCode;
            }
            set
            {
                // Assigning raises the flag that makes loadData add a permissionCode term, quoted
                // through DB.fixQuotes.
                _permissionCode = value;
                permissionCodeChanged = true;
            }
        }


        /// <summary>
        /// Converts a raw column value to the type a caller will cast to. Only "bool" and
        /// "DateTime?" are converted; every other expectedType, including "int" and "string",
        /// returns the input unchanged. The caller's cast therefore has to match the provider's
        /// runtime type. fromValue must not be null, because ToString is called on it.
        /// </summary>
        private Object assignVar(Object fromValue, String expectedType)
        {
            Object toValue = null;
            switch (expectedType)
            {

                case "bool":
                    // "1" or any casing of "true" gives true; every other text, such as "0", "yes"
                    // or "", gives false.
                    if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
                    {
                        toValue = (bool)true;
                    }
                    else
                    {
                        toValue = (bool)false;
                    }
                    break;
                case "DateTime?":
                    // This exact text is treated as an empty date and becomes null. Any other text
                    // goes to DateTime.Parse, which throws on text it cannot read.
                    if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
                    {
                        toValue = (DateTime?)null;
                    }
                    else
                    {
                        toValue = DateTime.Parse(fromValue.ToString());
                    }
                    break;

                default:

                    toValue = fromValue;
                    break;
            }
            return toValue;
        }

        /// <summary>
        /// Loads with no ordering; same as loadData("").
        /// </summary>
        public void loadData()
        {
            loadData("");
        }

        /// <summary>
        /// Builds "select ... from xGroupsPermissions" with a where term for each flagged property,
        /// joined by "and". If no property was set, every row is returned.
        /// </summary>
        public void loadData(String orderByField)
        {

            //where clause
            String whereClause = "";
            if (groupIDChanged)
            {
                whereClause += String.Format("groupID={0} and ", groupID);
            }


            if (permissionCodeChanged)
            {
                whereClause += String.Format("permissionCode={0} and ", DB.fixQuotes(permissionCode));
            }



            // Each term ends in "and ", so the last four characters are cut. "groupID=5 and "
            // becomes " where groupID=5 ". A string of length four or less means no terms, and
            // then no where clause is added.
            if (whereClause.Length > 4)
            {
                whereClause = " where " + whereClause.Substring(0, whereClause.Length - 4);
            }


            String orderByClause = "";
            // The ordering text is used only if it is non-empty and made solely of word
            // characters, dots, commas and whitespace. "groupID desc" passes, but anything with
            // quotes, semicolons or parentheses is silently dropped, and the query then runs
            // unordered.
            if (orderByField != "" && orderByField != null && Regex.IsMatch(orderByField, @"^[\w\.,\s]+$"))
            {
                orderByClause = "order by " + orderByField;
            }
            String sql = String.Format("select GroupID,PermissionCode from xGroupsPermissions {0} {1}", whereClause, orderByClause);


            // Rows are read from the table named "ds" in the returned DataSet.
            DataSet ds = DB.getDataSet(sql);
            foreach (DataRow dr in ds.Tables["ds"].Rows)
            {
                xGroupsPermissionsEntity entity = new xGroupsPermissionsEntity();
                // Column lookup on a DataRow ignores case, so "groupID" finds the selected
                // "GroupID". Null columns are skipped and keep the entity's default value.
                if (dr["groupID"] != System.DBNull.Value)
                {
                    // "int" passes the value through, so this cast works only if the provider
                    // returns an Int32 for the column.
                    entity.groupID = (Int32)assignVar(dr["groupID"], "int");
                }

                if (dr["permissionCode"] != System.DBNull.Value)
                {
                    entity.permissionCode = (String)assignVar(dr["permissionCode"], "string");
                }

                // One new entity per row, in the order the database returned them.
                collectionItems.Add(entity);
            }
        }


        public ArrayList getArrayList()
        {
            return collectionItems;
        }


    }
    /// <summary>
    /// Wraps one row of xUsersGroups joined to Groups on GroupID. It holds an xUsersGroupsEntity
    /// and a GroupsEntity, and each prefixed property forwards to one of them. As in the collection
    /// above, setting a property also marks it as a filter for loadData.
    /// </summary>
    public class xUsersGroups_Groups_GroupID
    {
        /// <summary>
        /// One flag per column, raised only by that column's property setter and never lowered.
        /// Once set, a column stays in every later where clause.
        /// </summary>
        private Boolean xUsersGroups_commentsChanged = false;
        private Boolean xUsersGroups_groupIDChanged = false;
        private Boolean xUsersGroups_groupTypeIDChanged = false;
        private Boolean xUsersGroups_occuredDateTimeChanged = false;
        private Boolean xUsersGroups_typeChanged = false;
        private Boolean xUsersGroups_userIDChanged = false;
        private Boolean Groups_archivedChanged = false;
        private Boolean Groups_commentsChanged = false;
        private Boolean Groups_dateFormatChanged = false;
        private Boolean Groups_defaultSortChanged = false;
        private Boolean Groups_deletedChanged = false;
        private Boolean Groups_groupIDChanged = false;
        private Boolean Groups_groupNameChanged = false;
        private Boolean Groups_groupTypeIDChanged = false;
        private Boolean Groups_inactiveChanged = false;
        private Boolean Groups_languageCodeChanged = false;
        private Boolean Groups_listOrderChanged = false;
        private Boolean Groups_selectionTypeChanged = false;
        private Boolean Groups_timeFormatChanged = false;
        private Boolean Groups_timeZoneChanged = false;


        /// <summary>
        /// Both entities are created by the constructor and never replaced, so the getters below
        /// never see null on an instance built through it.
        /// </summary>
        private xUsersGroupsEntity _xUsersGroups;
        private GroupsEntity _Groups;

        /// <summary>
        /// The property stores into the wrapped entity rather than a private field, so the filter
        /// value and the loaded value share one slot. loadData overwrites it with the column from
        /// the first row unless that column is null.
        /// </summary>
        public String xUsersGroups_comments
        {
            get
            {
                return _xUsersGroups.comments;
            }
            set
            {
                _xUsersGroups.comments = value;
                xUsersGroups_commentsChanged = true;
            }
        }


        public Int32 xUsersGroups_groupID
        {
            get
            {
                return _xUsersGroups.groupID;
            }
            set
            {
                _xUsersGroups.groupID = value;
                xUsersGroups_groupIDChanged = true;
            }
        }


        public Int32 xUsersGroups_groupTypeID
        {
            get
            {
                return _xUsersGroups.groupTypeID;
            }
            set
            {
                _xUsersGroups.groupTypeID = value;
                xUsersGroups_groupTypeIDChanged = true;
            }
        }


        public DateTime? xUsersGroups_occuredDateTime
        {
            get
            {
                return _xUsersGroups.occuredDateTime;
            }
            set
            {
                _xUsersGroups.occuredDateTime = value;
                xUsersGroups_occuredDateTimeChanged = true;
            }
        }


        public String xUsersGroups_type
        {
            get
            {
                return _xUsersGroups.type;
            }
            set
            {
                _xUsersGroups.type = value;
                xUsersGroups_typeChanged = true;
            }
        }


        public Int32 xUsersGroups_userID
        {
            get
            {
                return _xUsersGroups.userID;
            }
            set
            {
                _xUsersGroups.userID = value;
                xUsersGroups_userIDChanged = true;
            }
        }


        /// <summary>
        /// The setter flags archived for filtering; loadData treats false as "0 or null" and true
        /// as "1".
        /// </summary>
        public Boolean Groups_archived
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


        public String Groups_comments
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


        public String Groups_dateFormat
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


        public String Groups_defaultSort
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


        public Boolean Groups_deleted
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


        public Int32 Groups_groupID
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


        public String Groups_groupName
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


        public Int32 Groups_groupTypeID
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


        public Boolean Groups_inactive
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


        public String Groups_languageCode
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


        public Int32 Groups_listOrder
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


        public String Groups_selectionType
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


        public String Groups_timeFormat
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


        public String Groups_timeZone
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
        /// The only constructor; it gives each instance fresh, empty inner entities.
        /// </summary>
        public xUsersGroups_Groups_GroupID()
        {
            _xUsersGroups = new xUsersGroupsEntity();
            _Groups = new GroupsEntity();
        }

        /// <summary>
        /// Loads without passing an order. This overload of loadData ignores orderByField in any
        /// case.
        /// </summary>
        public void loadData()
        {
            loadData("");
        }

        /// <summary>
        /// Same conversion rules as the collection class: "1" or "true" gives true, the sentinel
        /// date text gives null, and "int" or "string" pass through unchanged.
        /// </summary>
        private Object assignVar(Object fromValue, String expectedType)
        {
            Object toValue = null;
            switch (expectedType)
            {

                case "bool":
                    if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
                    {
                        toValue = (bool)true;
                    }
                    else
                    {
                        toValue = (bool)false;
                    }
                    break;
                case "DateTime?":
                    if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
                    {
                        toValue = (DateTime?)null;
                    }
                    else
                    {
                        toValue = DateTime.Parse(fromValue.ToString());
                    }
                    break;
                default:

                    toValue = fromValue;
                    break;
            }
            return toValue;
        }

        /// <summary>
        /// Selects every column of both tables through an inner join, so assignments whose group
        /// row is missing are not returned. Column aliases join table and column with an
        /// underscore. orderByField is accepted but not used in the SQL.
        /// </summary>
        public void loadData(String orderByField)
        {

            //where clause
            String whereClause = "";
            // Terms follow the property order. Text and date values go through DB.fixQuotes, and
            // numbers are written in directly.
            if (xUsersGroups_commentsChanged)
            {
                whereClause += String.Format("xUsersGroups.comments={0} and ", DB.fixQuotes(_xUsersGroups.comments));
            }

            if (xUsersGroups_groupIDChanged)
            {
                whereClause += String.Format("xUsersGroups.groupID={0} and ", _xUsersGroups.groupID);
            }

            if (xUsersGroups_groupTypeIDChanged)
            {
                whereClause += String.Format("xUsersGroups.groupTypeID={0} and ", _xUsersGroups.groupTypeID);
            }

            if (xUsersGroups_occuredDateTimeChanged)
            {
                whereClause += String.Format("xUsersGroups.occuredDateTime={0} and ", DB.fixQuotes(_xUsersGroups.occuredDateTime));
            }

            if (xUsersGroups_typeChanged)
            {
                whereClause += String.Format("xUsersGroups.type={0} and ", DB.fixQuotes(_xUsersGroups.type));
            }

            if (xUsersGroups_userIDChanged)
            {
                whereClause += String.Format("xUsersGroups.userID={0} and ", _xUsersGroups.userID);
            }

            if (Groups_archivedChanged)
            {
                // A false filter also matches null, so rows where archived was never set count as
                // not archived. With archived = false the term is "(Groups.archived=0 or
                // Groups.archived is null) and ".
                if (!_Groups.archived)
                {
                    whereClause += String.Format("(Groups.archived={0} or Groups.archived is null) and ", Convert.ToInt32(_Groups.archived));
                }
                else
                {
                    // Convert.ToInt32(true) is 1, so a true filter gives "Groups.archived=1 and ",
                    // with no null case.
                    whereClause += String.Format("Groups.archived={0} and ", Convert.ToInt32(_Groups.archived));
                }
            }

            if (Groups_commentsChanged)
            {
                whereClause += String.Format("Groups.comments={0} and ", DB.fixQuotes(_Groups.comments));
            }

            if (Groups_dateFormatChanged)
            {
                whereClause += String.Format("Groups.dateFormat={0} and ", DB.fixQuotes(_Groups.dateFormat));
            }

            if (Groups_defaultSortChanged)
            {
                whereClause += String.Format("Groups.defaultSort={0} and ", DB.fixQuotes(_Groups.defaultSort));
            }

            if (Groups_deletedChanged)
            {
                // Same as archived: deleted = false also matches null, and true matches only 1.
                if (!_Groups.deleted)
                {
                    whereClause += String.Format("(Groups.deleted={0} or Groups.deleted is null) and ", Convert.ToInt32(_Groups.deleted));
                }
                else
                {
                    whereClause += String.Format("Groups.deleted={0} and ", Convert.ToInt32(_Groups.deleted));
                }
            }

            if (Groups_groupIDChanged)
            {
                whereClause += String.Format("Groups.groupID={0} and ", _Groups.groupID);
            }

            if (Groups_groupNameChanged)
            {
                whereClause += String.Format("Groups.groupName={0} and ", DB.fixQuotes(_Groups.groupName));
            }

            if (Groups_groupTypeIDChanged)
            {
                whereClause += String.Format("Groups.groupTypeID={0} and ", _Groups.groupTypeID);
            }

            if (Groups_inactiveChanged)
            {
                // inactive follows the same rule: false also matches null, and true matches only
                // 1.
                if (!_Groups.inactive)
                {
                    whereClause += String.Format("(Groups.inactive={0} or Groups.inactive is null) and ", Convert.ToInt32(_Groups.inactive));
                }
                else
                {
                    whereClause += String.Format("Groups.inactive={0} and ", Convert.ToInt32(_Groups.inactive));
                }
            }

            if (Groups_languageCodeChanged)
            {
                whereClause += String.Format("Groups.languageCode={0} and ", DB.fixQuotes(_Groups.languageCode));
            }

            if (Groups_listOrderChanged)
            {
                whereClause += String.Format("Groups.listOrder={0} and ", _Groups.listOrder);
            }

            if (Groups_selectionTypeChanged)
            {
                whereClause += String.Format("Groups.selectionType={0} and ", DB.fixQuotes(_Groups.selectionType));
            }

            if (Groups_timeFormatChanged)
            {
                whereClause += String.Format("Groups.timeFormat={0} and ", DB.fixQuotes(_Groups.timeFormat));
            }

            if (Groups_timeZoneChanged)
            {
                whereClause += String.Format("Groups.timeZone={0} and ", DB.fixQuotes(_Groups.timeZone));
            }

            // Cuts the trailing "and " just as the collection class does. With no flags set, no
            // where clause is added and the whole join is queried.
            if (whereClause.Length > 4)
            {
                whereClause = " where " + whereClause.Substring(0, whereClause.Length - 4);
            }

            String sql = String.Format("select xUsersGroups.comments as xUsersGroups_comments,xUsersGroups.groupID as xUsersGroups_groupID,xUsersGroups.groupTypeID as xUsersGroups_groupTypeID,xUsersGroups.occuredDateTime as xUsersGroups_occuredDateTime,xUsersGroups.type as xUsersGroups_type,xUsersGroups.userID as xUsersGroups_userID,Groups.archived as Groups_archived,Groups.comments as Groups_comments,Groups.dateFormat as Groups_dateFormat,Groups.defaultSort as Groups_defaultSort,Groups.deleted as Groups_deleted,Groups.groupID as Groups_groupID,Groups.groupName as Groups_groupName,Groups.groupTypeID as Groups_groupTypeID,Groups.inactive as Groups_inactive,Groups.languageCode as Groups_languageCode,Groups.listOrder as Groups_listOrder,Groups.selectionType as Groups_selectionType,Groups.timeFormat as Groups_timeFormat,Groups.timeZone as Groups_timeZone from xUsersGroups inner join Groups on xUsersGroups.GroupID = Groups.GroupID {0}", whereClause);


            DataSet ds = DB.getDataSet(sql);
            // Only the first row is copied, even if the filter matches many. With no rows, both
            // entities keep the values they had before the call, including any filter values set
            // beforehand.
            if (ds.Tables["ds"].Rows.Count > 0)
            {
                // Each column is copied only when it is not null, so a null column leaves whatever
                // the entity already held.
                if (ds.Tables["ds"].Rows[0]["xUsersGroups_comments"] != System.DBNull.Value)
                {
                    _xUsersGroups.comments = (String)assignVar(ds.Tables["ds"].Rows[0]["xUsersGroups_comments"], "string");
                }

                if (ds.Tables["ds"].Rows[0]["xUsersGroups_groupID"] != System.DBNull.Value)
                {
                    _xUsersGroups.groupID = (Int32)assignVar(ds.Tables["ds"].Rows[0]["xUsersGroups_groupID"], "int");
                }

                if (ds.Tables["ds"].Rows[0]["xUsersGroups_groupTypeID"] != System.DBNull.Value)
                {
                    _xUsersGroups.groupTypeID = (Int32)assignVar(ds.Tables["ds"].Rows[0]["xUsersGroups_groupTypeID"], "int");
                }

                if (ds.Tables["ds"].Rows[0]["xUsersGroups_occuredDateTime"] != System.DBNull.Value)
                {
                    // A date read back as the sentinel text becomes null, and any other text is
                    // parsed as a date.
                    _xUsersGroups.occuredDateTime = (DateTime?)assignVar(ds.Tables["ds"].Rows[0]["xUsersGroups_occuredDateTime"], "DateTime?");
                }

                if (ds.Tables["ds"].Rows[0]["xUsersGroups_type"] != System.DBNull.Value)
                {
                    _xUsersGroups.type = (String)assignVar(ds.Tables["ds"].Rows[0]["xUsersGroups_type"], "string");
                }

                if (ds.Tables["ds"].Rows[0]["xUsersGroups_userID"] != System.DBNull.Value)
                {
                    _xUsersGroups.userID = (Int32)assignVar(ds.Tables["ds"].Rows[0]["xUsersGroups_userID"], "int");
                }

                if (ds.Tables["ds"].Rows[0]["Groups_archived"] != System.DBNull.Value)
                {
                    // "1" or "true" gives true, anything else false, so the column may come back
                    // as a number or as a boolean.
                    _Groups.archived = (Boolean)assignVar(ds.Tables["ds"].Rows[0]["Groups_archived"], "bool");
                }

                if (ds.Tables["ds"].Rows[0]["Groups_comments"] != System.DBNull.Value)
                {
                    _Groups.comments = (String)assignVar(ds.Tables["ds"].Rows[0]["Groups_comments"], "string");
                }

                if (ds.Tables["ds"].Rows[0]["Groups_dateFormat"] != System.DBNull.Value)
                {
                    _Groups.dateFormat = (String)assignVar(ds.Tables["ds"].Rows[0]["Groups_dateFormat"], "string");
                }

                if (ds.Tables["ds"].Rows[0]["Groups_defaultSort"] != System.DBNull.Value)
                {
                    _Groups.defaultSort = (String)assignVar(ds.Tables["ds"].Rows[0]["Groups_defaultSort"], "string");
                }

                if (ds.Tables["ds"].Rows[0]["Groups_deleted"] != System.DBNull.Value)
                {
                    _Groups.deleted = (Boolean)assignVar(ds.Tables["ds"].Rows[0]["Groups_deleted"], "bool");
                }

                if (ds.Tables["ds"].Rows[0]["Groups_groupID"] != System.DBNull.Value)
                {
                    _Groups.groupID = (Int32)assignVar(ds.Tables["ds"].Rows[0]["Groups_groupID"], "int");
                }

                if (ds.Tables["ds"].Rows[0]["Groups_groupName"] != System.DBNull.Value)
                {
                    _Groups.groupName = (String)assignVar(ds.Tables["ds"].Rows[0]["Groups_groupName"], "string");
                }

                if (ds.Tables["ds"].Rows[0]["Groups_groupTypeID"] != System.DBNull.Value)
                {
                    _Groups.groupTypeID = (Int32)assignVar(ds.Tables["ds"].Rows[0]["Groups_groupTypeID"], "int");
                }

                if (ds.Tables["ds"].Rows[0]["Groups_inactive"] != System.DBNull.Value)
                {
                    _Groups.inactive = (Boolean)assignVar(ds.Tables["ds"].Rows[0]["Groups_inactive"], "bool");
                }

                if (ds.Tables["ds"].Rows[0]["Groups_languageCode"] != System.DBNull.Value)
                {
                    _Groups.languageCode = (String)assignVar(ds.Tables["ds"].Rows[0]["Groups_languageCode"], "string");
                }

                if (ds.Tables["ds"].Rows[0]["Groups_listOrder"] != System.DBNull.Value)
                {
                    _Groups.listOrder = (Int32)assignVar(ds.Tables["ds"].Rows[0]["Groups_listOrder"], "int");
                }

                if (ds.Tables["ds"].Rows[0]["Groups_selectionType"] != System.DBNull.Value)
                {
                    _Groups.selectionType = (String)assignVar(ds.Tables["ds"].Rows[0]["Groups_selectionType"], "string");
                }

                if (ds.Tables["ds"].Rows[0]["Groups_timeFormat"] != System.DBNull.Value)
                {
                    _Groups.timeFormat = (String)assignVar(ds.Tables["ds"].Rows[0]["Groups_timeFormat"], "string");
                }

                if (ds.Tables["ds"].Rows[0]["Groups_timeZone"] != System.DBNull.Value)
                {
                    _Groups.timeZone = (String)assignVar(ds.Tables["ds"].Rows[0]["Groups_timeZone"], "string");
                }
            }
        }

        /// <summary>
        /// Returns the wrapped instance itself, not a copy, so changes made through it show up in
        /// the Groups_ properties. Those changes do not raise any filter flag.
        /// </summary>
        public GroupsEntity getGroupsObject()
        {
            return _Groups;
        }

        /// <summary>
        /// Returns the wrapped instance itself. Its changes show up in the xUsersGroups_ properties
        /// but do not raise filter flags.
        /// </summary>
        public xUsersGroupsEntity getxUsersGroupsObject()
        {
            return _xUsersGroups;
        }
    }

}
