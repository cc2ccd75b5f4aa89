/*
 * Loads rows of the xUsersGroups table into a list of xUsersGroupsEntity objects. Setting any
 * property both stores a value and marks it as a filter. loadData then selects the rows whose
 * columns equal every marked value, optionally ordered by a column list that isOrderByColumnList
 * must accept. Each row is converted through assignVar and appended to collectionItems, which
 * getArrayList returns.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Web.Configuration;

using EVVOZO.Bll;

namespace EVVOZO.Dal
{
	public class xUsersGroupsCollection
	{
		/// <summary>
		/// Filled by loadData and never cleared, so a second load appends to the rows already held.
		/// getArrayList returns this same list rather than a copy.
		/// </summary>
		private ArrayList collectionItems = new ArrayList();

		private bool isNew;
		

		private string _comments;
      /// <summary>
      /// The Changed flags are set by the setters and never reset in this class, so every property
      /// assigned before a load stays a filter for later loads.
      /// </summary>
      private bool commentsChanged;
		private int _groupID;
      private bool groupIDChanged;
		private int _groupTypeID;
      private bool groupTypeIDChanged;
		private DateTime? _occuredDateTime;
      private bool occuredDateTimeChanged;
		private string _type;
      private bool typeChanged;
		private int _userID;
      private bool userIDChanged;
		
		
		
		public string comments
		{
            get
            {
                return _comments;
            }
            set
            {
                _comments = value;
                commentsChanged = true;
            }
        }

		public int groupID
		{
            get
            {
                return _groupID;
            }
            set
            {
                _groupID = value;
                groupIDChanged = true;
            }
        }

		public int groupTypeID
		{
            get
            {
                return _groupTypeID;
            }
            set
            {
                _groupTypeID = value;
                groupTypeIDChanged = true;
            }
        }

		public DateTime? occuredDateTime
		{
            get
            {
                return _occuredDateTime;
            }
            set
            {
                _occuredDateTime = value;
                occuredDateTimeChanged = true;
            }
        }

		public string type
		{
            get
            {
                return _type;
            }
            set
            {
                _type = value;
                typeChanged = true;
            }
        }

		public int userID
		{
            get
            {
                return _userID;
            }
            set
            {
                _userID = value;
                userIDChanged = true;
            }
        }



        /// <summary>
        /// Assigns a variable to another with type conversion based on the expected type
        /// </summary>
        /// <param name="fromValue">variable you want the value taken from</param>
        /// <param name="expectedType">string value containing the expected type you want it assigned to</param>
        /// <returns>object of converted value</returns>
        private object assignVar(object fromValue, string expectedType)
        {
            object retVal = null;
	
            // loadData passes only 'string', 'int' and 'DateTime?'. The first two fall to the
            // default and return the value unchanged, so the casts at the call site need the
            // column to hold that type already.
            switch (expectedType)
            {
                case "bool":
                    if (fromValue.ToString() == "1" ||
                        fromValue.ToString().ToLower() == "true") 
                    {
                        retVal = true;
                    }
                    else
                    {
                        retVal = false;
                    }
                    break;
				case "DateTime?":
                    // A value whose text equals the all-zero date text gives null. Anything else
                    // is parsed with DateTime.Parse under the current culture.
                    retVal = (fromValue.ToString() == "0/0/0000 0:00:00 AM") ? null : (System.DateTime?)DateTime.Parse(fromValue.ToString());
                    break;	
            	default:
                    retVal = fromValue;
                    break;
            }
            return retVal;
        }
			
        /// <summary>
        /// Loads the data for the class from a SQL database using a WHERE clause generated from
        /// class variables that are set.
        /// </summary>
        public void loadData()
        {
             // An empty order field means no ORDER BY clause.
             loadData("");
        }
		
		public void loadData(string orderByField)
        {
			string strWhereClause = "";

			// Each marked property adds 'column=value and '. Text values go through DB.fixQuotes,
			// while the numbers are written directly.
			if (commentsChanged)
			{
				strWhereClause = strWhereClause + string.Format("{0}={1} and ", "comments", DB.fixQuotes(comments));
			}
			if (groupIDChanged)
			{
				strWhereClause = strWhereClause + string.Format("{0}={1} and ", "groupID", groupID);
			}
			if (groupTypeIDChanged)
			{
				strWhereClause = strWhereClause + string.Format("{0}={1} and ", "groupTypeID", groupTypeID);
			}
			if (occuredDateTimeChanged)
			{
				// The date is written with its default ToString inside single quotes, so its
				// format follows the current culture.
				strWhereClause = strWhereClause + string.Format("{0}='{1}' and ", "occuredDateTime", occuredDateTime);
			}
			if (typeChanged)
			{
				strWhereClause = strWhereClause + string.Format("{0}={1} and ", "type", DB.fixQuotes(type));
			}
			if (userIDChanged)
			{
				strWhereClause = strWhereClause + string.Format("{0}={1} and ", "userID", userID);
			}
            
            // Dropping four characters removes the final 'and ' and leaves a trailing space. With
            // groupID 5 and userID 3 set, this gives ' where groupID=5 and userID=3 '. With
            // nothing set, no where clause is added and every row is read.
            if (strWhereClause.Length > 4)
            {
                strWhereClause = " where " + strWhereClause.Substring(0, strWhereClause.Length - 4);
            }
            
			string strOrderByClause = "";
			if (orderByField != "")
			{
				// The order text is inserted as written, so it must pass the column check first;
				// otherwise an ArgumentException is thrown before any query runs.
				if (!isOrderByColumnList(orderByField))
				{
					throw new ArgumentException("orderByField must name columns of xUsersGroups.", "orderByField");
				}
				strOrderByClause = "order by " + orderByField;
			}
			
            string strSQL = String.Format("select Comments,GroupID,GroupTypeID,OccuredDateTime,Type,UserID from xUsersGroups {0} {1}", strWhereClause, strOrderByClause);

            DataSet ds = DB.getDataSet(strSQL);
			
            foreach (DataRow dr in ds.Tables["ds"].Rows)
            {
                xUsersGroupsEntity xUsersGroupsTemp = new xUsersGroupsEntity();

				// Null columns are skipped, which leaves the entity's own defaults for those
				// fields.
				if (dr["comments"] != DBNull.Value)
				{
					xUsersGroupsTemp.comments = (string) assignVar(dr["comments"], "string");
				}
				if (dr["groupID"] != DBNull.Value)
				{
					xUsersGroupsTemp.groupID = (int) assignVar(dr["groupID"], "int");
				}
				if (dr["groupTypeID"] != DBNull.Value)
				{
					xUsersGroupsTemp.groupTypeID = (int) assignVar(dr["groupTypeID"], "int");
				}
				if (dr["occuredDateTime"] != DBNull.Value)
				{
					xUsersGroupsTemp.occuredDateTime = (System.DateTime?) assignVar(dr["occuredDateTime"], "DateTime?");
				}
				if (dr["type"] != DBNull.Value)
				{
					xUsersGroupsTemp.type = (string) assignVar(dr["type"], "string");
				}
				if (dr["userID"] != DBNull.Value)
				{
					xUsersGroupsTemp.userID = (int) assignVar(dr["userID"], "int");
				}

                collectionItems.Add(xUsersGroupsTemp);
            }
        }

		public ArrayList getArrayList()
		{
			return collectionItems;
		}

		/// <summary>
		/// Accepts a comma-separated list in which each part is a known column name, matched
		/// without regard to case, followed by an optional asc or desc. The name may have an
		/// 'xUsersGroups.' prefix, and backticks at either end are removed. 'userID desc,
		/// xUsersGroups.GroupID' passes. 'userID desc nulls' fails because it has three tokens, and
		/// a trailing comma fails because the empty part has no tokens.
		/// </summary>
		private static bool isOrderByColumnList(string orderByField)
		{
			string[] columns = new string[] { "comments", "groupid", "grouptypeid", "occureddatetime", "type", "userid" };
			foreach (string part in orderByField.Split(','))
			{
				string[] tokens = part.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				if (tokens.Length < 1 || tokens.Length > 2)
				{
					return false;
				}
				string column = tokens[0].ToLower();
				if (column.StartsWith("xusersgroups."))
				{
					column = column.Substring("xusersgroups.".Length);
				}
				column = column.Trim('`');
				if (Array.IndexOf(columns, column) == -1)
				{
					return false;
				}
				if (tokens.Length == 2 && tokens[1].ToLower() != "asc" && tokens[1].ToLower() != "desc")
				{
					return false;
				}
			}
			return true;
		}

	}
}
