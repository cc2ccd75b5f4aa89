/*
 * Loads GroupTypes rows into GroupTypesEntity objects, filtered by whichever properties were set
 * on this collection. Each setter marks its field as a filter. loadData builds a where clause from
 * the marked fields and an optional checked sort clause, runs the query through DB.getDataSet, and
 * copies each row into a new entity. The results go into collectionItems, which getArrayList
 * returns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;

namespace EVVOZO.Dal
{
    public class GroupTypesCollection
    {
        #region fields

        private bool isNew;
        private string _groupName;
        /// <summary>
        /// Only the setter sets this and nothing here clears it, so a field stays in every later
        /// filter.
        /// </summary>
        private bool groupNameChanged;
        private int _groupTypeID;
        private bool groupTypeIDChanged;

        #endregion fields

        #region properties

        public string groupName
        {
            get
            {
                return this._groupName;
            }
            set
            {
                this._groupName = value;
                this.groupNameChanged=true;
            }
        }
        
        public int groupTypeID
        {
            get
            {
                return this._groupTypeID;
            }
            set
            {
                this._groupTypeID = value;
                this.groupTypeIDChanged=true;
            }
        }
        
        #endregion properties

        #region methods
        
	    /// <summary>
	    /// Converts a value by type name: "bool" accepts "1" or "true" in any case; "DateTime?"
	    /// parses unless the text equals the fixed zero-date text; other names return the value
	    /// unchanged for the caller's cast.
	    /// </summary>
	    private object assignVar(object fromValue, string expectedType)
	    {
		    object returnValue = null;
		    switch (expectedType)
		    {
			    case "bool":
				    if (fromValue.ToString()=="1" || fromValue.ToString().ToLower()=="true")
					    returnValue = true;
				    else
					    returnValue = false;
				    break;
			    case "DateTime?":
			    	if (fromValue.ToString()!="0/0/0000 0:00:00 AM")
			    		returnValue = DateTime.Parse(fromValue.ToString());
				    else
					    returnValue = null;
				    break;
			    default:
				    returnValue = fromValue;
				    break;
			    
		    }
		    return returnValue;
	    }

	    /// <summary>
	    /// Accepts only the two known columns, matched case-insensitively with optional brackets,
	    /// each with an optional asc or desc. Anything else throws ArgumentException. For example,
	    /// "groupname DESC, [GroupTypeID]" becomes "GroupName desc,GroupTypeID".
	    /// </summary>
	    private static string buildOrderBy(string orderByField)
	    {
		    string[] columns = { "GroupName", "GroupTypeID" };
		    string[] parts = orderByField.Split(',');
		    string[] result = new string[parts.Length];
		    for (int i = 0; i < parts.Length; i++)
		    {
			    string[] words = parts[i].Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			    if (words.Length < 1 || words.Length > 2)
				    throw new ArgumentException("Invalid sort field.", "orderByField");
			    string name = words[0].TrimStart('[').TrimEnd(']');
			    string column = null;
			    foreach (string c in columns)
				    if (String.Equals(c, name, StringComparison.OrdinalIgnoreCase))
					    column = c;
			    if (column == null)
				    throw new ArgumentException("Invalid sort field.", "orderByField");
			    string direction = "";
			    if (words.Length == 2)
			    {
				    if (String.Equals(words[1], "asc", StringComparison.OrdinalIgnoreCase))
					    direction = " asc";
				    else if (String.Equals(words[1], "desc", StringComparison.OrdinalIgnoreCase))
					    direction = " desc";
				    else
					    throw new ArgumentException("Invalid sort direction.", "orderByField");
			    }
			    result[i] = column + direction;
		    }
		    return String.Join(",", result);
	    }

        public void loadData()
        {
            this.loadData("");
        }

		public void loadData(string orderByField)
		{
			string whereClause = "";
			// Quotes are doubled so the name stays one SQL literal, and a null name filters on an
			// empty string.
			if (groupNameChanged)
				whereClause += String.Format("groupName='{0}' and ",(this.groupName ?? "").Replace("'", "''"));
			if (groupTypeIDChanged)
				whereClause += String.Format("groupTypeID={0} and ",this.groupTypeID);
            // Dropping four characters removes the trailing "and ": "groupName='x' and
            // groupTypeID=3 and " becomes " where groupName='x' and groupTypeID=3 ".
            if (whereClause.Length > 4)
                whereClause = " where " + whereClause.Substring(0, whereClause.Length - 4);
            string orderByClause="";
			if (!String.IsNullOrEmpty(orderByField))
				orderByClause="order by " + buildOrderBy(orderByField);
            string sql = String.Format("select GroupName,GroupTypeID from GroupTypes {0} {1}", whereClause, orderByClause);
			DataSet ds = DB.getDataSet(sql);
			// DBNull columns leave that property at its default.
			foreach (DataRow dr in ds.Tables["ds"].Rows)
			{
			    EVVOZO.Bll.GroupTypesEntity entity = new EVVOZO.Bll.GroupTypesEntity();
				if (dr["groupName"]!=System.DBNull.Value)
					entity.groupName = (string)assignVar(dr["groupName"],"string");
				if (dr["groupTypeID"]!=System.DBNull.Value)
					entity.groupTypeID = (int)assignVar(dr["groupTypeID"],"int");
				// The list is never cleared, so repeated calls append.
				collectionItems.Add(entity);
			}
		}
		
		#endregion methods
		
	    #region collection

		private ArrayList collectionItems = new ArrayList();
		
		public ArrayList getArrayList()
		{
		    return(collectionItems);
		}
		
    	#endregion collection
	}
}
