/*
 * Reads rows of xDocumentsGroupTypes joined to GroupTypes on GroupTypeID. The single-row class
 * forwards each property to one of two wrapped objects created in its constructor and raises a
 * Changed flag. Its loadData turns the flagged properties into a table-qualified WHERE and copies
 * the first joined row back into the wrapped objects. The collection class uses the same flag
 * scheme on its own wrapped objects as filters, adds a checked ORDER BY, and turns every joined
 * row into a new single-row object. Columns are aliased with a table prefix so the two groupTypeID
 * columns stay apart in each DataRow.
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
    /// <summary>
    /// xDocumentsGroupTypes_GroupTypes_GroupTypeID
    /// </summary>
    public class xDocumentsGroupTypes_GroupTypes_GroupTypeID
    {

        #region Variables And Properties Declaration
        
        /// <summary>
        /// Holds the xDocumentsGroupTypes side of the joined row; the xDocumentsGroupTypes_
        /// properties read and write it directly, so they need the constructor to have created it.
        /// </summary>
        private xDocumentsGroupTypesEntity _xDocumentsGroupTypes;
        /// <summary>
        /// These flags record which properties a caller assigned; only loadData reads them, as
        /// filters, and nothing in this class lowers them.
        /// </summary>
        private bool xDocumentsGroupTypes_commentsChanged;        
        private bool xDocumentsGroupTypes_documentIDChanged;        
        private bool xDocumentsGroupTypes_groupTypeIDChanged;        
        private bool xDocumentsGroupTypes_typeChanged;        
        /// <summary>
        /// Holds the GroupTypes side; getGroupTypesObject hands out this same instance.
        /// </summary>
        private GroupTypesEntity _GroupTypes;
        private bool GroupTypes_groupNameChanged;        
        private bool GroupTypes_groupTypeIDChanged;        
        

        public string xDocumentsGroupTypes_comments
        {
            get
            {
                return _xDocumentsGroupTypes.comments;
            }
            set
            {
                // Writes into the wrapped object and raises this class's own flag, which is what
                // loadData filters on.
                _xDocumentsGroupTypes.comments = value;
                xDocumentsGroupTypes_commentsChanged = true;
            }
        }

        public int xDocumentsGroupTypes_documentID
        {
            get
            {
                return _xDocumentsGroupTypes.documentID;
            }
            set
            {
                _xDocumentsGroupTypes.documentID = value;
                xDocumentsGroupTypes_documentIDChanged = true;
            }
        }

        /// <summary>
        /// This property and GroupTypes_groupTypeID are separate filters on the two tables'
        /// groupTypeID columns; after the inner join they hold the same value for any row read.
        /// </summary>
        public int xDocumentsGroupTypes_groupTypeID
        {
            get
            {
                return _xDocumentsGroupTypes.groupTypeID;
            }
            set
            {
                _xDocumentsGroupTypes.groupTypeID = value;
                xDocumentsGroupTypes_groupTypeIDChanged = true;
            }
        }

        public string xDocumentsGroupTypes_type
        {
            get
            {
                return _xDocumentsGroupTypes.type;
            }
            set
            {
                _xDocumentsGroupTypes.type = value;
                xDocumentsGroupTypes_typeChanged = true;
            }
        }

        public string GroupTypes_groupName
        {
            get
            {
                return _GroupTypes.groupName;
            }
            set
            {
                _GroupTypes.groupName = value;
                GroupTypes_groupNameChanged = true;
            }
        }

        public int GroupTypes_groupTypeID
        {
            get
            {
                return _GroupTypes.groupTypeID;
            }
            set
            {
                _GroupTypes.groupTypeID = value;
                GroupTypes_groupTypeIDChanged = true;
            }
        }

        #endregion


        /// <summary>
        /// Both wrapped objects must exist before any property is used, since every getter and
        /// setter goes through them.
        /// </summary>
        public xDocumentsGroupTypes_GroupTypes_GroupTypeID()
        {
            _xDocumentsGroupTypes = new xDocumentsGroupTypesEntity();
            _GroupTypes = new GroupTypesEntity();

        }


        /// <summary>
        /// Same as loadData(string) called with an empty string.
        /// </summary>
        public void loadData()
        {
            loadData("");
        }

        #region Assign Objects functions

        /// <summary>
        /// Same type-tag conversion as the other data classes; "int" and "string" return the value
        /// unchanged for the caller's cast.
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
        /// Appends a "table.column=value and " term for each flagged property, drops the trailing
        /// "and ", runs the joined SELECT and copies the first row into the wrapped objects.
        /// Example: GroupTypes_groupTypeID set to 3 gives "... on xDocumentsGroupTypes.GroupTypeID
        /// = GroupTypes.GroupTypeID  where GroupTypes.groupTypeID=3 ". With no flags the WHERE is
        /// omitted and the first joined row of the two tables is taken.
        /// </summary>
        public void loadData(string orderByField)
        {
            string w = "";
            if (xDocumentsGroupTypes_commentsChanged)
                w += string.Format("{2}.{0}={1} and ", "comments", DB.fixQuotes(_xDocumentsGroupTypes.comments), "xDocumentsGroupTypes");

            if (xDocumentsGroupTypes_documentIDChanged)
                w += string.Format("{2}.{0}={1} and ", "documentID", _xDocumentsGroupTypes.documentID, "xDocumentsGroupTypes");

            if (xDocumentsGroupTypes_groupTypeIDChanged)
                w += string.Format("{2}.{0}={1} and ", "groupTypeID", _xDocumentsGroupTypes.groupTypeID, "xDocumentsGroupTypes");

            if (xDocumentsGroupTypes_typeChanged)
                w += string.Format("{2}.{0}={1} and ", "type", DB.fixQuotes(_xDocumentsGroupTypes.type), "xDocumentsGroupTypes");

            if (GroupTypes_groupNameChanged)
                w += string.Format("{2}.{0}={1} and ", "groupName", DB.fixQuotes(_GroupTypes.groupName), "GroupTypes");

            if (GroupTypes_groupTypeIDChanged)
                w += string.Format("{2}.{0}={1} and ", "groupTypeID", _GroupTypes.groupTypeID, "GroupTypes");


            // The length test skips the WHERE when no filter is flagged and keeps Substring from
            // getting a negative length.
            if (w.Length > 4)
                w = " where " + w.Substring(0, w.Length - 4);

            // Each column is aliased as table_column so the DataRow lookups below can tell the two
            // groupTypeID columns apart.
            string query = string.Format(
@"select 
    xDocumentsGroupTypes.comments as xDocumentsGroupTypes_comments,
    xDocumentsGroupTypes.documentID as xDocumentsGroupTypes_documentID,
    xDocumentsGroupTypes.groupTypeID as xDocumentsGroupTypes_groupTypeID,
    xDocumentsGroupTypes.type as xDocumentsGroupTypes_type,
    GroupTypes.groupName as GroupTypes_groupName,
    GroupTypes.groupTypeID as GroupTypes_groupTypeID
from xDocumentsGroupTypes
inner join GroupTypes
on xDocumentsGroupTypes.GroupTypeID = GroupTypes.GroupTypeID {0}"
,w);

            
            DataSet ds = DB.getDataSet(query);
            // When nothing matches, both wrapped objects stay as they were and no error is raised.
            if (ds.Tables["ds"].Rows.Count > 0)
            {

                
                // Values are written straight into the wrapped objects, not through this class's
                // properties, so loading raises none of the flags here and the filters stay as the
                // caller set them. DBNull columns are skipped.
                if (ds.Tables["ds"].Rows[0]["xDocumentsGroupTypes_comments"] != System.DBNull.Value)
                    _xDocumentsGroupTypes.comments = (string)assignVar(ds.Tables["ds"].Rows[0]["xDocumentsGroupTypes_comments"], "string");
                
                
                
                // The (int) cast unboxes, so this column must come back as Int32.
                if (ds.Tables["ds"].Rows[0]["xDocumentsGroupTypes_documentID"] != System.DBNull.Value)
                    _xDocumentsGroupTypes.documentID = (int)assignVar(ds.Tables["ds"].Rows[0]["xDocumentsGroupTypes_documentID"], "int");
                
                
                
                if (ds.Tables["ds"].Rows[0]["xDocumentsGroupTypes_groupTypeID"] != System.DBNull.Value)
                    _xDocumentsGroupTypes.groupTypeID = (int)assignVar(ds.Tables["ds"].Rows[0]["xDocumentsGroupTypes_groupTypeID"], "int");
                
                
                
                if (ds.Tables["ds"].Rows[0]["xDocumentsGroupTypes_type"] != System.DBNull.Value)
                    _xDocumentsGroupTypes.type = (string)assignVar(ds.Tables["ds"].Rows[0]["xDocumentsGroupTypes_type"], "string");
                
                
                
                if (ds.Tables["ds"].Rows[0]["GroupTypes_groupName"] != System.DBNull.Value)
                    _GroupTypes.groupName = (string)assignVar(ds.Tables["ds"].Rows[0]["GroupTypes_groupName"], "string");
                
                
                
                if (ds.Tables["ds"].Rows[0]["GroupTypes_groupTypeID"] != System.DBNull.Value)
                    _GroupTypes.groupTypeID = (int)assignVar(ds.Tables["ds"].Rows[0]["GroupTypes_groupTypeID"], "int");
                
                

            }
        }

        /// <summary>
        /// Returns the wrapped instance itself; edits made through it change what the GroupTypes_
        /// properties return but raise no flag here.
        /// </summary>
        public GroupTypesEntity getGroupTypesObject()
        {
            return _GroupTypes;
        }
        /// <summary>
        /// Returns the wrapped instance itself, shared with the xDocumentsGroupTypes_ properties.
        /// </summary>
        public xDocumentsGroupTypesEntity getxDocumentsGroupTypesObject()
        {
            return _xDocumentsGroupTypes;
        }
    }


    /// <summary>
    /// xDocumentsGroupTypes_GroupTypes_GroupTypeID_Collections
    /// </summary>
    public class xDocumentsGroupTypes_GroupTypes_GroupTypeID_Collections
    {
        #region collection
        /// <summary>
        /// Receives one single-row object per joined row; loadData appends without clearing.
        /// </summary>
        private ArrayList collectionItems = new ArrayList();
        #endregion

        #region Variables And Properties Declaration
        
        /// <summary>
        /// Used only to hold filter values; the xDocumentsGroupTypes_ properties read and write it,
        /// and the constructor creates it.
        /// </summary>
        private xDocumentsGroupTypes _xDocumentsGroupTypes;
        private bool xDocumentsGroupTypes_commentsChanged;        
        private bool xDocumentsGroupTypes_documentIDChanged;        
        private bool xDocumentsGroupTypes_groupTypeIDChanged;        
        private bool xDocumentsGroupTypes_typeChanged;        
        private GroupTypes _GroupTypes;
        /// <summary>
        /// Raised by the setters and never lowered, so every filter assigned applies to each later
        /// loadData.
        /// </summary>
        private bool GroupTypes_groupNameChanged;        
        private bool GroupTypes_groupTypeIDChanged;        


        public string xDocumentsGroupTypes_comments
        {
            get
            {
                return _xDocumentsGroupTypes.comments;
            }
            set
            {
                _xDocumentsGroupTypes.comments = value;
                xDocumentsGroupTypes_commentsChanged = true;
            }
        }

        public int xDocumentsGroupTypes_documentID
        {
            get
            {
                return _xDocumentsGroupTypes.documentID;
            }
            set
            {
                _xDocumentsGroupTypes.documentID = value;
                xDocumentsGroupTypes_documentIDChanged = true;
            }
        }

        public int xDocumentsGroupTypes_groupTypeID
        {
            get
            {
                return _xDocumentsGroupTypes.groupTypeID;
            }
            set
            {
                _xDocumentsGroupTypes.groupTypeID = value;
                xDocumentsGroupTypes_groupTypeIDChanged = true;
            }
        }

        public string xDocumentsGroupTypes_type
        {
            get
            {
                return _xDocumentsGroupTypes.type;
            }
            set
            {
                _xDocumentsGroupTypes.type = value;
                xDocumentsGroupTypes_typeChanged = true;
            }
        }

        public string GroupTypes_groupName
        {
            get
            {
                return _GroupTypes.groupName;
            }
            set
            {
                _GroupTypes.groupName = value;
                GroupTypes_groupNameChanged = true;
            }
        }

        public int GroupTypes_groupTypeID
        {
            get
            {
                return _GroupTypes.groupTypeID;
            }
            set
            {
                _GroupTypes.groupTypeID = value;
                GroupTypes_groupTypeIDChanged = true;
            }
        }


        #endregion



        /// <summary>
        /// Creates the filter holders that every property goes through.
        /// </summary>
        public xDocumentsGroupTypes_GroupTypes_GroupTypeID_Collections()
        {
            _xDocumentsGroupTypes = new xDocumentsGroupTypes();
            _GroupTypes = new GroupTypes();

            
        }


        public void loadData()
        {
            loadData("");
        }

        #region Assign Objects functions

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
        /// Builds the WHERE the same way as the single-row loadData, adds an ORDER BY checked by
        /// isValidOrderBy, and turns every row into a new
        /// xDocumentsGroupTypes_GroupTypes_GroupTypeID. Example: xDocumentsGroupTypes_documentID 9
        /// and orderByField "GroupTypes.groupName" give "... where
        /// xDocumentsGroupTypes.documentID=9  order by GroupTypes.groupName".
        /// </summary>
        public void loadData(string orderByField)
        {
            string w = "";
            if (xDocumentsGroupTypes_commentsChanged)
                w += string.Format("{2}.{0}={1} and ", "comments", DB.fixQuotes(_xDocumentsGroupTypes.comments), "xDocumentsGroupTypes");

            if (xDocumentsGroupTypes_documentIDChanged)
                w += string.Format("{2}.{0}={1} and ", "documentID", _xDocumentsGroupTypes.documentID, "xDocumentsGroupTypes");

            if (xDocumentsGroupTypes_groupTypeIDChanged)
                w += string.Format("{2}.{0}={1} and ", "groupTypeID", _xDocumentsGroupTypes.groupTypeID, "xDocumentsGroupTypes");

            if (xDocumentsGroupTypes_typeChanged)
                w += string.Format("{2}.{0}={1} and ", "type", DB.fixQuotes(_xDocumentsGroupTypes.type), "xDocumentsGroupTypes");

            if (GroupTypes_groupNameChanged)
                w += string.Format("{2}.{0}={1} and ", "groupName", DB.fixQuotes(_GroupTypes.groupName), "GroupTypes");

            if (GroupTypes_groupTypeIDChanged)
                w += string.Format("{2}.{0}={1} and ", "groupTypeID", _GroupTypes.groupTypeID, "GroupTypes");


            if (w.Length > 4)
                w = " where " + w.Substring(0, w.Length - 4);

            string order = "";
            // An empty string means no ordering; any other text that fails the pattern throws
            // ArgumentException before the query runs.
            if (orderByField != "")
            {
                if (!isValidOrderBy(orderByField))
                    throw new ArgumentException("Invalid sort field.", "orderByField");
                order = "order by " + orderByField;
            }

            string query = string.Format(
@"select 
    xDocumentsGroupTypes.comments as xDocumentsGroupTypes_comments,
    xDocumentsGroupTypes.documentID as xDocumentsGroupTypes_documentID,
    xDocumentsGroupTypes.groupTypeID as xDocumentsGroupTypes_groupTypeID,
    xDocumentsGroupTypes.type as xDocumentsGroupTypes_type,
    GroupTypes.groupName as GroupTypes_groupName,
    GroupTypes.groupTypeID as GroupTypes_groupTypeID
from xDocumentsGroupTypes
inner join GroupTypes
on xDocumentsGroupTypes.GroupTypeID = GroupTypes.GroupTypeID {0} {1}"
,w,order);

            DataSet ds = DB.getDataSet(query);

            foreach (DataRow dataRow in ds.Tables["ds"].Rows)
            {
                // Each item is filled through its public setters, which raise its Changed flags,
                // so calling loadData on an item later filters on every non-null column it
                // received.
                xDocumentsGroupTypes_GroupTypes_GroupTypeID obj = new xDocumentsGroupTypes_GroupTypes_GroupTypeID();

                if (dataRow["xDocumentsGroupTypes_comments"] != System.DBNull.Value)
                    obj.xDocumentsGroupTypes_comments = (string)assignVar(dataRow["xDocumentsGroupTypes_comments"], "string");
                
                if (dataRow["xDocumentsGroupTypes_documentID"] != System.DBNull.Value)
                    obj.xDocumentsGroupTypes_documentID = (int)assignVar(dataRow["xDocumentsGroupTypes_documentID"], "int");
                
                if (dataRow["xDocumentsGroupTypes_groupTypeID"] != System.DBNull.Value)
                    obj.xDocumentsGroupTypes_groupTypeID = (int)assignVar(dataRow["xDocumentsGroupTypes_groupTypeID"], "int");
                
                if (dataRow["xDocumentsGroupTypes_type"] != System.DBNull.Value)
                    obj.xDocumentsGroupTypes_type = (string)assignVar(dataRow["xDocumentsGroupTypes_type"], "string");
                
                if (dataRow["GroupTypes_groupName"] != System.DBNull.Value)
                    obj.GroupTypes_groupName = (string)assignVar(dataRow["GroupTypes_groupName"], "string");
                
                if (dataRow["GroupTypes_groupTypeID"] != System.DBNull.Value)
                    obj.GroupTypes_groupTypeID = (int)assignVar(dataRow["GroupTypes_groupTypeID"], "int");
                

                collectionItems.Add(obj);
            }
        }

        /// <summary>
        /// Same pattern as in CustomArrangeByCollection: one or more comma-separated identifiers,
        /// each optionally table-qualified and followed by asc or desc in any case.
        /// "GroupTypes.groupName DESC" passes; "groupName desc, " with a dangling comma fails.
        /// </summary>
        private static bool isValidOrderBy(string orderByField)
        {
            const string term = @"\s*[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)?(\s+(asc|desc))?\s*";
            return Regex.IsMatch(orderByField, "^" + term + "(," + term + ")*$", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Returns the internal list itself, not a copy.
        /// </summary>
        public ArrayList getArrayList()
        {
            return collectionItems;
        }
    }
}
