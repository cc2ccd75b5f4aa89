/*
 * Loads every joined xUsersPermissions/Groups row matching the caller's filters into a list of
 * xUsersPermissions_Groups_GroupID objects. Setting a property stores the value on one of two
 * filter holders and raises its Changed flag. loadData(orderByField) turns the raised flags into
 * where-clause terms, runs the GroupID inner join through DB.getDataSet with optional ordering,
 * and builds one row object per returned row. Results accumulate in collectionItems, which
 * getArrayList hands out, so callers set filters, call loadData, then read the list.
 */
using System;
using System.Collections;
using System.Data;
namespace EVVOZO.Dal
{
    /// <summary>
    /// Unlike xUsersPermissions_Groups_GroupID, which keeps one row, this class only uses its own
    /// properties as filters. The rows themselves live in separate objects in collectionItems.
    /// </summary>
    public class xUsersPermissions_Groups_GroupID_Collections
    {
        /// <summary>
        /// Each flag is raised by its setter and not cleared here, so a filter, once set, applies
        /// to every later loadData call on this instance.
        /// </summary>
        private bool xUsersPermissions_groupIDChanged;
        private bool xUsersPermissions_permissionCodeChanged;
        private bool xUsersPermissions_userIDChanged;
        private bool xUsersPermissions_userPermissionIDChanged;
        private bool Groups_archivedChanged;
        private bool Groups_commentsChanged;
        private bool Groups_dateFormatChanged;
        private bool Groups_defaultSortChanged;
        private bool Groups_deletedChanged;
        private bool Groups_groupIDChanged;
        private bool Groups_groupNameChanged;
        private bool Groups_groupTypeIDChanged;
        private bool Groups_inactiveChanged;
        private bool Groups_languageCodeChanged;
        private bool Groups_listOrderChanged;
        private bool Groups_selectionTypeChanged;
        private bool Groups_timeFormatChanged;
        private bool Groups_timeZoneChanged;

        /// <summary>
        /// These filter holders are the Dal xUsersPermissions and Groups types, not the Bll
        /// entities used by the row objects. They are created in the constructor and only carry
        /// filter values.
        /// </summary>
        private xUsersPermissions _xUsersPermissions;
        private Groups _Groups;

        #region Properties
        /// <summary>
        /// The getter reads the filter holder. The setter also raises the flag even when the
        /// assigned value equals the current one, so setting 0 still adds groupID=0 to the query.
        /// </summary>
        public int xUsersPermissions_groupID
        {
             get
            {
                return this._xUsersPermissions.groupID; 
            }
            set
            {
                this._xUsersPermissions.groupID = value;
                xUsersPermissions_groupIDChanged=true;
            }
        }
        public string xUsersPermissions_permissionCode
        {
             get
            {
                return this._xUsersPermissions.permissionCode; 
            }
            set
            {
                this._xUsersPermissions.permissionCode = value;
                xUsersPermissions_permissionCodeChanged=true;
            }
        }
        public int xUsersPermissions_userID
        {
             get
            {
                return this._xUsersPermissions.userID; 
            }
            set
            {
                this._xUsersPermissions.userID = value;
                xUsersPermissions_userIDChanged=true;
            }
        }
        public int xUsersPermissions_userPermissionID
        {
             get
            {
                return this._xUsersPermissions.userPermissionID; 
            }
            set
            {
                this._xUsersPermissions.userPermissionID = value;
                xUsersPermissions_userPermissionIDChanged=true;
            }
        }
        /// <summary>
        /// A false value later filters as archived = 0 or NULL, a true value as archived = 1.
        /// </summary>
        public bool Groups_archived
        {
             get
            {
                return this._Groups.archived; 
            }
            set
            {
                this._Groups.archived = value;
                Groups_archivedChanged=true;
            }
        }
        public string Groups_comments
        {
             get
            {
                return this._Groups.comments; 
            }
            set
            {
                this._Groups.comments = value;
                Groups_commentsChanged=true;
            }
        }
        public string Groups_dateFormat
        {
             get
            {
                return this._Groups.dateFormat; 
            }
            set
            {
                this._Groups.dateFormat = value;
                Groups_dateFormatChanged=true;
            }
        }
        public string Groups_defaultSort
        {
             get
            {
                return this._Groups.defaultSort; 
            }
            set
            {
                this._Groups.defaultSort = value;
                Groups_defaultSortChanged=true;
            }
        }
        /// <summary>
        /// Groups_deleted false filters deleted = 0 or NULL; true filters deleted = 1 only.
        /// </summary>
        public bool Groups_deleted
        {
             get
            {
                return this._Groups.deleted; 
            }
            set
            {
                this._Groups.deleted = value;
                Groups_deletedChanged=true;
            }
        }
        /// <summary>
        /// Groups_groupID and xUsersPermissions_groupID filter the two sides of the join, which are
        /// equal in every result row, so either one selects a group.
        /// </summary>
        public int Groups_groupID
        {
             get
            {
                return this._Groups.groupID; 
            }
            set
            {
                this._Groups.groupID = value;
                Groups_groupIDChanged=true;
            }
        }
        public string Groups_groupName
        {
             get
            {
                return this._Groups.groupName; 
            }
            set
            {
                this._Groups.groupName = value;
                Groups_groupNameChanged=true;
            }
        }
        public int Groups_groupTypeID
        {
             get
            {
                return this._Groups.groupTypeID; 
            }
            set
            {
                this._Groups.groupTypeID = value;
                Groups_groupTypeIDChanged=true;
            }
        }
        public bool Groups_inactive
        {
             get
            {
                return this._Groups.inactive; 
            }
            set
            {
                this._Groups.inactive = value;
                Groups_inactiveChanged=true;
            }
        }
        public string Groups_languageCode
        {
             get
            {
                return this._Groups.languageCode; 
            }
            set
            {
                this._Groups.languageCode = value;
                Groups_languageCodeChanged=true;
            }
        }
        public int Groups_listOrder
        {
             get
            {
                return this._Groups.listOrder; 
            }
            set
            {
                this._Groups.listOrder = value;
                Groups_listOrderChanged=true;
            }
        }
        public string Groups_selectionType
        {
             get
            {
                return this._Groups.selectionType; 
            }
            set
            {
                this._Groups.selectionType = value;
                Groups_selectionTypeChanged=true;
            }
        }
        public string Groups_timeFormat
        {
             get
            {
                return this._Groups.timeFormat; 
            }
            set
            {
                this._Groups.timeFormat = value;
                Groups_timeFormatChanged=true;
            }
        }
        public string Groups_timeZone
        {
             get
            {
                return this._Groups.timeZone; 
            }
            set
            {
                this._Groups.timeZone = value;
                Groups_timeZoneChanged=true;
            }
        }
        #endregion
        /// <summary>
        /// Result list of xUsersPermissions_Groups_GroupID objects. It is created once and loadData
        /// only adds to it, so two calls on one instance hold both result sets, duplicates
        /// included.
        /// </summary>
        private System.Collections.ArrayList collectionItems=new System.Collections.ArrayList();
        #region Constructor
        /// <summary>
        /// Creates the two filter holders; with no property set, loadData selects every joined row.
        /// </summary>
        public xUsersPermissions_Groups_GroupID_Collections()
        {
            _xUsersPermissions = new xUsersPermissions();
            _Groups = new Groups();
        }
        #endregion
        #region Load
        /// <summary>
        /// Delegates with an empty ordering, which loadData(string) turns into no order by clause.
        /// </summary>
        public void loadData()
        {
            loadData("");
        }
        /// <summary>
        /// Same conversion as in xUsersPermissions_Groups_GroupID. Only "bool" and "DateTime?"
        /// change the value; the rest return it unchanged, so the caller's unbox must match the
        /// provider's runtime type, such as a boxed Int32 for (int).
        /// </summary>
        private object assignVar(object fromValue,string expectedType){
            object returnValue=null;
            switch(expectedType){
                case "string":
                    returnValue=fromValue;
                    break;
                case "int":
                    returnValue=fromValue;
                    break;
                case "long":
                    returnValue=fromValue;
                    break;
                case "double":
                    returnValue=fromValue;
                    break;
                case "bool":
                    // Numeric 1 or 0 and Boolean values both work here: 1 gives "1", and true
                    // gives "True", which lowercases to "true". Every other value maps to false.
                    if(fromValue.ToString()=="1" || fromValue.ToString().ToLower() =="true")
                        returnValue=true;
                    else
                        returnValue=false;
                    break;
                case "float":
                    returnValue=fromValue;
                    break;
                case "decimal":
                    returnValue=fromValue;
                    break;
                case "DateTime?":
                    // Exactly this text becomes null. Other text must parse under the current
                    // culture, or DateTime.Parse throws.
                    if(fromValue.ToString()=="0/0/0000 0:00:00 AM"){
                        returnValue=null;
                    }else{
                        returnValue = DateTime.Parse(fromValue.ToString());
                    }
                    break;
                default:
                    returnValue=fromValue;
                    break;
            }
            return returnValue;
        }
        /// <summary>
        /// Builds the filter from the raised flags, runs the join once, and adds one new row object
        /// per returned row to collectionItems. An empty result adds nothing and raises no error.
        /// Nothing is removed from the list first, so earlier results stay ahead of the new ones.
        /// </summary>
        public void loadData(string orderByField)
        {
            // Build Where Clause
            string whereClause="";
            // Each term ends in " and " so the trailing connector can be trimmed in one cut. Ints
            // are inlined as their text.
            if(xUsersPermissions_groupIDChanged)
                whereClause+="xUsersPermissions.groupID=" + this._xUsersPermissions.groupID+" and ";
            // Only string terms pass through DB.fixQuotes; int and bool terms are inlined
            // directly.
            if(xUsersPermissions_permissionCodeChanged)
                whereClause+="xUsersPermissions.permissionCode=" + DB.fixQuotes(this._xUsersPermissions.permissionCode)+" and ";
            if(xUsersPermissions_userIDChanged)
                whereClause+="xUsersPermissions.userID=" + this._xUsersPermissions.userID+" and ";
            if(xUsersPermissions_userPermissionIDChanged)
                whereClause+="xUsersPermissions.userPermissionID=" + this._xUsersPermissions.userPermissionID+" and ";
            // For false, NULL rows are included too, so an unset archived value counts as not
            // archived. Convert.ToInt32 maps false to 0 and true to 1.
            if(Groups_archivedChanged)
                if(!this._Groups.archived)
                    whereClause+="(Groups.archived=" + Convert.ToInt32(this._Groups.archived)+" or Groups.archived is null) and ";
                else
                     whereClause+="Groups.archived=" + Convert.ToInt32(this._Groups.archived)+" and ";
            if(Groups_commentsChanged)
                whereClause+="Groups.comments=" + DB.fixQuotes(this._Groups.comments)+" and ";
            if(Groups_dateFormatChanged)
                whereClause+="Groups.dateFormat=" + DB.fixQuotes(this._Groups.dateFormat)+" and ";
            if(Groups_defaultSortChanged)
                whereClause+="Groups.defaultSort=" + DB.fixQuotes(this._Groups.defaultSort)+" and ";
            if(Groups_deletedChanged)
                if(!this._Groups.deleted)
                    whereClause+="(Groups.deleted=" + Convert.ToInt32(this._Groups.deleted)+" or Groups.deleted is null) and ";
                else
                     whereClause+="Groups.deleted=" + Convert.ToInt32(this._Groups.deleted)+" and ";
            if(Groups_groupIDChanged)
                whereClause+="Groups.groupID=" + this._Groups.groupID+" and ";
            if(Groups_groupNameChanged)
                whereClause+="Groups.groupName=" + DB.fixQuotes(this._Groups.groupName)+" and ";
            if(Groups_groupTypeIDChanged)
                whereClause+="Groups.groupTypeID=" + this._Groups.groupTypeID+" and ";
            if(Groups_inactiveChanged)
                if(!this._Groups.inactive)
                    whereClause+="(Groups.inactive=" + Convert.ToInt32(this._Groups.inactive)+" or Groups.inactive is null) and ";
                else
                     whereClause+="Groups.inactive=" + Convert.ToInt32(this._Groups.inactive)+" and ";
            if(Groups_languageCodeChanged)
                whereClause+="Groups.languageCode=" + DB.fixQuotes(this._Groups.languageCode)+" and ";
            // listOrder is matched by exact equality, not as a range.
            if(Groups_listOrderChanged)
                whereClause+="Groups.listOrder=" + this._Groups.listOrder+" and ";
            if(Groups_selectionTypeChanged)
                whereClause+="Groups.selectionType=" + DB.fixQuotes(this._Groups.selectionType)+" and ";
            if(Groups_timeFormatChanged)
                whereClause+="Groups.timeFormat=" + DB.fixQuotes(this._Groups.timeFormat)+" and ";
            if(Groups_timeZoneChanged)
                whereClause+="Groups.timeZone=" + DB.fixQuotes(this._Groups.timeZone)+" and ";
            // Drops the last four characters, "and ". For example, "Groups.inactive=1 and "
            // becomes " where Groups.inactive=1 ", with a harmless trailing space. An empty clause
            // means no where.
            if(whereClause.Length>4)
                whereClause=" where " + whereClause.Substring(0,whereClause.Length-4);
            // Build Order By Clause
            string orderBy="";
            // orderByField is inserted as raw SQL; only the empty string suppresses the clause.
            if(orderByField!="")
                orderBy="order by " + orderByField;
            // Aliases each column as Table_column so the two groupID columns stay distinct when
            // read back. The inner join leaves out permission rows with no matching group.
            string sql = string.Format("select xUsersPermissions.groupID as xUsersPermissions_groupID,xUsersPermissions.permissionCode as xUsersPermissions_permissionCode,xUsersPermissions.userID as xUsersPermissions_userID,xUsersPermissions.userPermissionID as xUsersPermissions_userPermissionID,Groups.archived as Groups_archived,Groups.comments as Groups_comments,Groups.dateFormat as Groups_dateFormat,Groups.defaultSort as Groups_defaultSort,Groups.deleted as Groups_deleted,Groups.groupID as Groups_groupID,Groups.groupName as Groups_groupName,Groups.groupTypeID as Groups_groupTypeID,Groups.inactive as Groups_inactive,Groups.languageCode as Groups_languageCode,Groups.listOrder as Groups_listOrder,Groups.selectionType as Groups_selectionType,Groups.timeFormat as Groups_timeFormat,Groups.timeZone as Groups_timeZone from xUsersPermissions inner join Groups on xUsersPermissions.GroupID = Groups.GroupID {0} {1}", whereClause, orderBy);

            // Rows are read from the table named "ds", matching what the single-row class expects
            // from DB.getDataSet.
            DataSet ds = DB.getDataSet(sql);
            // temp is reassigned for each row, so each list entry is a distinct object.
            xUsersPermissions_Groups_GroupID temp;
            foreach (DataRow rw in ds.Tables["ds"].Rows)
            {
                // The row class's constructor creates its own Bll entities, so rows share no state
                // with each other or with this collection's filter holders. A DBNull column is
                // skipped, leaving that entity field at its default.
                temp = new xUsersPermissions_Groups_GroupID();
                // Values are assigned through the row object's setters, so each loaded item has a
                // Changed flag raised for every non-null column. Calling loadData on such an item
                // would filter on all of them.
                if(rw["xUsersPermissions_groupID"]!=System.DBNull.Value)
                {
                    temp.xUsersPermissions_groupID =(int)this.assignVar(rw["xUsersPermissions_groupID"],"int");
                }
                if(rw["xUsersPermissions_permissionCode"]!=System.DBNull.Value)
                {
                    temp.xUsersPermissions_permissionCode =(string)this.assignVar(rw["xUsersPermissions_permissionCode"],"string");
                }
                if(rw["xUsersPermissions_userID"]!=System.DBNull.Value)
                {
                    temp.xUsersPermissions_userID =(int)this.assignVar(rw["xUsersPermissions_userID"],"int");
                }
                if(rw["xUsersPermissions_userPermissionID"]!=System.DBNull.Value)
                {
                    temp.xUsersPermissions_userPermissionID =(int)this.assignVar(rw["xUsersPermissions_userPermissionID"],"int");
                }
                // Bool columns pass through assignVar's "bool" case before the cast.
                if(rw["Groups_archived"]!=System.DBNull.Value)
                {
                    temp.Groups_archived =(bool)this.assignVar(rw["Groups_archived"],"bool");
                }
                if(rw["Groups_comments"]!=System.DBNull.Value)
                {
                    temp.Groups_comments =(string)this.assignVar(rw["Groups_comments"],"string");
                }
                if(rw["Groups_dateFormat"]!=System.DBNull.Value)
                {
                    temp.Groups_dateFormat =(string)this.assignVar(rw["Groups_dateFormat"],"string");
                }
                if(rw["Groups_defaultSort"]!=System.DBNull.Value)
                {
                    temp.Groups_defaultSort =(string)this.assignVar(rw["Groups_defaultSort"],"string");
                }
                if(rw["Groups_deleted"]!=System.DBNull.Value)
                {
                    temp.Groups_deleted =(bool)this.assignVar(rw["Groups_deleted"],"bool");
                }
                if(rw["Groups_groupID"]!=System.DBNull.Value)
                {
                    temp.Groups_groupID =(int)this.assignVar(rw["Groups_groupID"],"int");
                }
                if(rw["Groups_groupName"]!=System.DBNull.Value)
                {
                    temp.Groups_groupName =(string)this.assignVar(rw["Groups_groupName"],"string");
                }
                if(rw["Groups_groupTypeID"]!=System.DBNull.Value)
                {
                    temp.Groups_groupTypeID =(int)this.assignVar(rw["Groups_groupTypeID"],"int");
                }
                if(rw["Groups_inactive"]!=System.DBNull.Value)
                {
                    temp.Groups_inactive =(bool)this.assignVar(rw["Groups_inactive"],"bool");
                }
                if(rw["Groups_languageCode"]!=System.DBNull.Value)
                {
                    temp.Groups_languageCode =(string)this.assignVar(rw["Groups_languageCode"],"string");
                }
                if(rw["Groups_listOrder"]!=System.DBNull.Value)
                {
                    temp.Groups_listOrder =(int)this.assignVar(rw["Groups_listOrder"],"int");
                }
                if(rw["Groups_selectionType"]!=System.DBNull.Value)
                {
                    temp.Groups_selectionType =(string)this.assignVar(rw["Groups_selectionType"],"string");
                }
                if(rw["Groups_timeFormat"]!=System.DBNull.Value)
                {
                    temp.Groups_timeFormat =(string)this.assignVar(rw["Groups_timeFormat"],"string");
                }
                if(rw["Groups_timeZone"]!=System.DBNull.Value)
                {
                    temp.Groups_timeZone =(string)this.assignVar(rw["Groups_timeZone"],"string");
                }

                // The row is added to the list even if every column was DBNull.
                collectionItems.Add(temp);
            }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Returns the live list rather than a copy, so the caller's changes show up here and a
        /// later loadData appends to the list the caller holds.
        /// </summary>
        public System.Collections.ArrayList getArrayList()
        {
            return collectionItems;
        }
        #endregion
    }
}
