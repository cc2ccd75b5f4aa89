using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.Configuration;

namespace EVVOZO.Dal
{
	/// <summary>
	/// Row object for xUsersGroups, keyed by groupID, type and userID. The changed flags decide
	/// which fields appear in the load filter, the insert and the update.
	/// </summary>
	public class xUsersGroups
	{
	
		private bool isNew;
		

		private int _groupID;
      private bool groupIDChanged;
		private string _type;
      private bool typeChanged;
		private int _userID;
      private bool userIDChanged;
		/// <summary>
		/// Key as last loaded or saved. The update WHERE clause matches on these, so the key
		/// properties can be changed and saved.
		/// </summary>
		private int _savedGroupID;
		private string _savedType;
		private int _savedUserID;
		private string _comments;
      private bool commentsChanged;
		private int _groupTypeID;
      private bool groupTypeIDChanged;
		/// <summary>
		/// Nullable; the value is written through DB.getDateFormat in the insert, the update and
		/// the load filter alike.
		/// </summary>
		private DateTime? _occuredDateTime;
      private bool occuredDateTimeChanged;
		
		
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
        /// Constructor for the class
        /// </summary>
        /// <param name="groupID">groupID of row to load</param>
        /// <param name="type">type of row to load</param>
        /// <param name="userID">userID of row to load</param>
        public xUsersGroups(int groupID, string type, int userID)
        {
      		this.groupID = groupID;
      		this.type = type;
      		this.userID = userID;
      		//either load the ID that they asked for or get a new row for them
      		loadData();
        }

        /// <summary>
        /// constructor sets record to be new
        /// </summary>
        public xUsersGroups()
        {
            isNew = true;
        }


        /// <summary>
        /// Loads the data for the class from a SQL database using a WHERE clause generated from
        /// class variables that are set.
        /// </summary>
        public void loadData()
        {
            string strWhereClause = generateWhereClause();
            
            string strSQL = String.Format("select xUsersGroups.Comments,xUsersGroups.GroupID,xUsersGroups.GroupTypeID,xUsersGroups.OccuredDateTime,xUsersGroups.Type,xUsersGroups.UserID from xUsersGroups where {0}", strWhereClause);

            DataSet ds = DB.getDataSet(strSQL);
            assignClassVarsFromDataSet(ds);
			// Flags are cleared only when a row was found; otherwise the requested key stays
			// flagged, so save inserts it.
			if (!isNew)
			{
				cleanVars();
			}
        }
		
		/// <summary>
        /// deletes record from database
        /// </summary>
        public void delete()
        {
            // Matches on the current property values, not the _saved key; after changing a key
            // property this targets the new key.
            string strSQL = String.Format("delete from xUsersGroups where  groupID={0} and  type={1} and  userID={2} ",
			groupID, DB.fixQuotes(type), userID);
            
            DB.execute(strSQL);
        }
		
        /// <summary>
        /// saves the record to the database either as an update or insert depending on the boolean
        /// that is set when the loadData() function is run.  Also clears the boolean vars after save.
        /// </summary>
        public void save()
        {
            
			if (isNew)
			{
				//insert
				string strSQLColumns = "";
				string strSQLValues = "";
				
				if (commentsChanged)
				{
					strSQLColumns = strSQLColumns + "comments,";
					strSQLValues = strSQLValues + String.Format("{0},", DB.fixQuotes(comments));
				}
				if (groupIDChanged)
				{
					strSQLColumns = strSQLColumns + "groupID,";
					strSQLValues = strSQLValues + String.Format("{0},", Convert.ToInt32(groupID));
				}
				if (groupTypeIDChanged)
				{
					strSQLColumns = strSQLColumns + "groupTypeID,";
					strSQLValues = strSQLValues + String.Format("{0},", Convert.ToInt32(groupTypeID));
				}
				if (occuredDateTimeChanged)
				{
					strSQLColumns = strSQLColumns + "occuredDateTime,";
					strSQLValues = strSQLValues + String.Format("{0},", DB.getDateFormat(occuredDateTime));
				}
				if (typeChanged)
				{
					strSQLColumns = strSQLColumns + "type,";
					strSQLValues = strSQLValues + String.Format("{0},", DB.fixQuotes(type));
				}
				if (userIDChanged)
				{
					strSQLColumns = strSQLColumns + "userID,";
					strSQLValues = strSQLValues + String.Format("{0},", Convert.ToInt32(userID));
				}

				strSQLColumns = strSQLColumns.Trim(new Char[] { ',' });
				strSQLValues = strSQLValues.Trim(new Char[] { ',' });
				
				string strSQL = String.Format("insert into xUsersGroups ({0}) values ({1}) ", strSQLColumns, strSQLValues);
				
				DB.execute(strSQL);
                // cleanVars records the inserted key as the _saved key, so the next save updates
                // this row rather than inserting again.
                cleanVars();
                isNew = false;
			}
			else
			{
				//update
				string strSQLSetValues = "";
				
				if (commentsChanged)
				{
					strSQLSetValues = strSQLSetValues + String.Format("{0}={1},", "comments", DB.fixQuotes(comments));
				}
				if (groupIDChanged)
				{
					strSQLSetValues = strSQLSetValues + String.Format("{0}={1},", "groupID", groupID);
				}
				if (groupTypeIDChanged)
				{
					strSQLSetValues = strSQLSetValues + String.Format("{0}={1},", "groupTypeID", groupTypeID);
				}
				if (occuredDateTimeChanged)
				{
					strSQLSetValues = strSQLSetValues + String.Format("{0}={1},", "occuredDateTime", DB.getDateFormat(occuredDateTime));
				}
				if (typeChanged)
				{
					strSQLSetValues = strSQLSetValues + String.Format("{0}={1},", "type", DB.fixQuotes(type));
				}
				if (userIDChanged)
				{
					strSQLSetValues = strSQLSetValues + String.Format("{0}={1},", "userID", userID);
				}
				
				strSQLSetValues = strSQLSetValues.Trim(new Char[] { ',' } );

				string strSQLUpdateText = String.Format("update xUsersGroups set {0} ", strSQLSetValues);
			
                // For example, with _saved key (3,'X',9): groupID=3 and type='X' and userID=9.
                string strSQLWhereClause = String.Format("{0}={1} and {2}={3} and {4}={5} ",
                "groupID", _savedGroupID,
                "type", DB.fixQuotes(_savedType),
                "userID", _savedUserID);

				// With no changed field the update is skipped, but cleanVars still runs.
				if (strSQLSetValues.Length > 0)
				{
					DB.execute(String.Format("{0} where {1}", strSQLUpdateText, strSQLWhereClause));
				}
                cleanVars();
			}
        }

        /// <summary>
        /// resets all the boolean values when a change is made and records the current key values,
        /// used after loading or saving the class from the database.
        /// </summary>
        private void cleanVars()
        {
            _savedGroupID = _groupID;
            _savedType = _type;
            _savedUserID = _userID;
            commentsChanged = false;
            groupIDChanged = false;
            groupTypeIDChanged = false;
            occuredDateTimeChanged = false;
            typeChanged = false;
            userIDChanged = false;
        }
		
        /// <summary>
        /// Makes the class variables into a SQL string that is usable with the WHERE clause
        /// </summary>
        /// <returns>string suitable for SQL statement</returns>
        private string generateWhereClause()
        {
            string strSeed = "";
			
			if (commentsChanged)
			{
				strSeed = strSeed + string.Format("xUsersGroups.{0}={1} and ", "comments", DB.fixQuotes(comments));
			}
			if (groupIDChanged)
			{
				strSeed = strSeed + string.Format("xUsersGroups.{0}={1} and ", "groupID", groupID);
			}
			if (groupTypeIDChanged)
			{
				strSeed = strSeed + string.Format("xUsersGroups.{0}={1} and ", "groupTypeID", groupTypeID);
			}
			if (occuredDateTimeChanged)
			{
				// A set occuredDateTime is matched on its exact formatted value.
				strSeed = strSeed + string.Format("xUsersGroups.{0}={1} and ", "occuredDateTime", DB.getDateFormat(occuredDateTime));
			}
			if (typeChanged)
			{
				strSeed = strSeed + string.Format("xUsersGroups.{0}={1} and ", "type", DB.fixQuotes(type));
			}
			if (userIDChanged)
			{
				strSeed = strSeed + string.Format("xUsersGroups.{0}={1} and ", "userID", userID);
			}

            // Cuts the last 4 characters, "and ", e.g. "xUsersGroups.userID=9 and " becomes
            // "xUsersGroups.userID=9 ".
            if (strSeed.Length > 4)
            {
                strSeed = strSeed.Substring(0, strSeed.Length - 4);
            }

            return strSeed;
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
                    // The zero-date text maps to null; any other value goes to DateTime.Parse.
                    retVal = (fromValue.ToString() == "0/0/0000 0:00:00 AM") ? null : (System.DateTime?)DateTime.Parse(fromValue.ToString());
                    break;
            	default:
                    retVal = fromValue;
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Populates the local class vars with those from the dataset
        /// </summary>
        /// <param name="ds">Dataset to use to populate the class vars</param>
        private void assignClassVarsFromDataSet(DataSet ds)
        {
            // Only the first row of table "ds" is read. The setters set the flags again, and
            // loadData clears them.
            if (ds.Tables["ds"].Rows.Count > 0)
            {
				isNew = false;
				if (ds.Tables["ds"].Rows[0]["comments"] != DBNull.Value)
				{
					comments = (string) assignVar(ds.Tables["ds"].Rows[0]["comments"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["groupID"] != DBNull.Value)
				{
					groupID = (int) assignVar(ds.Tables["ds"].Rows[0]["groupID"], "int");
				}
				if (ds.Tables["ds"].Rows[0]["groupTypeID"] != DBNull.Value)
				{
					groupTypeID = (int) assignVar(ds.Tables["ds"].Rows[0]["groupTypeID"], "int");
				}
				if (ds.Tables["ds"].Rows[0]["occuredDateTime"] != DBNull.Value)
				{
					occuredDateTime = (DateTime?) assignVar(ds.Tables["ds"].Rows[0]["occuredDateTime"], "DateTime?");
				}
				if (ds.Tables["ds"].Rows[0]["type"] != DBNull.Value)
				{
					type = (string) assignVar(ds.Tables["ds"].Rows[0]["type"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["userID"] != DBNull.Value)
				{
					userID = (int) assignVar(ds.Tables["ds"].Rows[0]["userID"], "int");
				}
            }
            else
            {
                isNew = true;
            }
	}

}
}
