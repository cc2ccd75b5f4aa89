/*
 * Maps one xDocumentsGroups row to an object whose properties each carry a changed flag. Setting a
 * property raises its flag, and loadData, save and generateWhereClause touch only the flagged
 * columns. After each load or save, cleanVars clears the flags and records the four key fields
 * (documentID, groupID, processLevel, type) as the originals, which later updates use to find the
 * stored row. The usual order is: build with the keys (which loads), change properties, then call
 * save, which inserts when no row was found and updates otherwise.
 */
using System;
using System.Data;

namespace EVVOZO.Dal
{
    ///<summary>
    /// Represents data in the database and provides methods 
    /// to get and set the data in the database.
    ///</summary>
    public class xDocumentsGroups
    {
       /// <summary>
       /// Decides between insert and update in save; it is true after the parameterless constructor
       /// or when loadData finds no matching row, and false after a row is loaded or inserted.
       /// </summary>
       bool isNew;


        #region public mapped attributes

 		/// <summary>
 		/// Each backing field has a matching Changed flag; only flagged fields are written into the
 		/// WHERE, INSERT column list or UPDATE SET list.
 		/// </summary>
 		private string _comments;
        private bool commentsChanged;
 		private int _documentID;
        private bool documentIDChanged;
 		private int _groupID;
        private bool groupIDChanged;
 		private int _groupTypeID;
        private bool groupTypeIDChanged;
 		private bool _isSticky;
        private bool isStickyChanged;
 		private int _processLevel;
        private bool processLevelChanged;
 		private string _type;
        private bool typeChanged;
        /// <summary>
        /// Key values as of the last cleanVars, so an update still targets the stored row after key
        /// properties change: loading documentID 5 and then setting documentID to 7 saves as "set
        /// documentID=7 where documentID=5 ...".
        /// </summary>
        private int _origDocumentID;
        private int _origGroupID;
        private int _origProcessLevel;
        private string _origType;
        #endregion



        #region external accessors

        public string comments
        {
            get { return _comments;}
            // The flag is raised on every assignment, even when the new value equals the old one.
            set { this._comments = value; commentsChanged = true; }
        }
        public int documentID
        {
            get { return _documentID;}
            set { this._documentID = value; documentIDChanged = true; }
        }
        public int groupID
        {
            get { return _groupID;}
            set { this._groupID = value; groupIDChanged = true; }
        }
        public int groupTypeID
        {
            get { return _groupTypeID;}
            set { this._groupTypeID = value; groupTypeIDChanged = true; }
        }
        public bool isSticky
        {
            get { return _isSticky;}
            set { this._isSticky = value; isStickyChanged = true; }
        }
        public int processLevel
        {
            get { return _processLevel;}
            set { this._processLevel = value; processLevelChanged = true; }
        }
        public string type
        {
            get { return _type;}
            set { this._type = value; typeChanged = true; }
        }
        #endregion




		///<summary>
        /// Creates a new xDocumentsGroups object.
        ///</summary>
        public xDocumentsGroups( int documentID, int groupID, int processLevel, string type)
        {
            // Assigning through the properties raises exactly these four flags, so loadData's
            // WHERE clause matches on the four key columns and nothing else.
            this.documentID = documentID;
            this.groupID = groupID;
            this.processLevel = processLevel;
            this.type = type;

            // Clears the flags and sets isNew depending on whether a row matched.
            loadData();
        }

		///<summary>
        /// Creates a new xDocumentsGroups object.
        ///</summary>
        public xDocumentsGroups()
        {
            // No fields are flagged yet, so a later save inserts only the properties the caller
            // sets.
            this.isNew = true;
        }


        #region public synchronization methods

        /// <summary>
        /// Loads the data and assigns the values based on 
        /// this objects populated fields that know they've 
        /// changed that are mapped to non-primary keys in 
        /// the database.
        /// </summary>
        public void loadData()
        {
            // The clause is built only from flagged fields; with the keyed constructor those are
            // the four keys.
            string whereClause = generateWhereClause();
			string sqlStr=string.Format(@"select xDocumentsGroups.Comments,xDocumentsGroups.DocumentID,xDocumentsGroups.GroupID,xDocumentsGroups.GroupTypeID,xDocumentsGroups.IsSticky,xDocumentsGroups.ProcessLevel,xDocumentsGroups.Type from xDocumentsGroups where {0}", whereClause);
            
            DataSet ds= DB.getDataSet(sqlStr); 

            // Loading goes through the property setters and raises the flags again, so cleanVars
            // must follow; without it the next save would rewrite every loaded column.
            assignClassVarsFromDataSet(ds);
			cleanVars();
        }
        
        /// <summary>
        /// Deletes a row from the database.
        /// Uses hard-coded value for database.
        /// </summary>
        public void delete()
        {
            // Uses the current property values rather than the originals, with the type string
            // quoted by DB.fixQuotes; isNew and the flags are left unchanged.
            string strSQL = string.Format(@"delete from xDocumentsGroups where " + 
				                @" documentID=" + documentID + @" and " +
				                @" groupID=" + groupID + @" and " +
				                @" processLevel=" + processLevel + @" and " +
				                @" type=" + DB.fixQuotes(type) + @" "
				                );
				DB.execute(strSQL);

        }
        
        /// <summary>
        /// Inserts or updates data in the database.
        /// Uses hard-coded value for database.
        /// </summary>
        public void save()
        {
            // based on whether this object was data bound, this will
			// save that data to the database
			if ( isNew )
			{
				// Columns and values are added in the same order, each followed by a comma, so the
				// two lists stay aligned.
				string insertCols="";
				string insertVals="";

	   			if (commentsChanged)
				{
					insertCols += "comments,";
					insertVals += string.Format("{0},", DB.fixQuotes(comments));
				}
	   			if (documentIDChanged)
				{
					insertCols += "documentID,";
					insertVals += string.Format("{0},", Convert.ToInt32(documentID));
				}
	   			if (groupIDChanged)
				{
					insertCols += "groupID,";
					insertVals += string.Format("{0},", Convert.ToInt32(groupID));
				}
	   			if (groupTypeIDChanged)
				{
					insertCols += "groupTypeID,";
					insertVals += string.Format("{0},", Convert.ToInt32(groupTypeID));
				}
	   			if (isStickyChanged)
				{
					insertCols += "isSticky,";
					// Convert.ToInt32 turns the bool into 1 or 0 for the column.
					insertVals += string.Format("{0},", Convert.ToInt32(isSticky));
				}
	   			if (processLevelChanged)
				{
					insertCols += "processLevel,";
					insertVals += string.Format("{0},", Convert.ToInt32(processLevel));
				}
	   			if (typeChanged)
				{
					insertCols += "type,";
					insertVals += string.Format("{0},", DB.fixQuotes(type));
				}
	
				// Drops the trailing comma: "documentID,groupID," becomes "documentID,groupID".
				insertCols = insertCols.Trim(',');
				insertVals = insertVals.Trim(',');
	
				string strSQL = string.Format("insert into xDocumentsGroups ({0}) values ({1}) ", insertCols, insertVals);
	            DB.execute(strSQL);

				// Clears the flags and records the inserted keys as originals; setting isNew to
				// false makes the next save an update.
				cleanVars();
				isNew = false;
			}
			else
			{
				string setStatement = "";
	
	   			if (commentsChanged)
				{
					setStatement += string.Format("comments={0},", DB.fixQuotes(comments));
				}
	   			if (documentIDChanged)
				{
					setStatement += string.Format("documentID={0},", documentID);
				}
	   			if (groupIDChanged)
				{
					setStatement += string.Format("groupID={0},", groupID);
				}
	   			if (groupTypeIDChanged)
				{
					setStatement += string.Format("groupTypeID={0},", groupTypeID);
				}
	   			if (isStickyChanged)
				{
					setStatement += string.Format("isSticky={0},", Convert.ToInt32(isSticky));
				}
	   			if (processLevelChanged)
				{
					setStatement += string.Format("processLevel={0},", processLevel);
				}
	   			if (typeChanged)
				{
					setStatement += string.Format("type={0},", DB.fixQuotes(type));
				}
	
				// When no flag is set the SET list is empty and the length check below skips the
				// update entirely.
				setStatement = setStatement.Trim(',');
	
				string sqlStrClause = string.Format("update xDocumentsGroups set {0} ", setStatement);
				// Built from the originals recorded by cleanVars, not the current key properties,
				// so changed keys are written by the SET clause instead of breaking the match.
				string whereClause = string.Format(@"documentID={0} and groupID={1} and processLevel={2} and type={3} ", _origDocumentID, _origGroupID, _origProcessLevel, DB.fixQuotes(_origType));
				if (setStatement.Length > 0)
					DB.execute( string.Format("{0} where {1}", sqlStrClause, whereClause) );
	
				cleanVars();
	       }
        }
        #endregion // public synchronization methods




 		#region private generic methods

		///<summary>
        /// Resets the changed variables to false.
        ///</summary>
        private void cleanVars()
        {
           	this.commentsChanged = false;
           	this.documentIDChanged = false;
           	this.groupIDChanged = false;
           	this.groupTypeIDChanged = false;
           	this.isStickyChanged = false;
           	this.processLevelChanged = false;
           	this.typeChanged = false;
           	// Records the current keys as the identity of the stored row for the next update.
           	this._origDocumentID = _documentID;
           	this._origGroupID = _groupID;
           	this._origProcessLevel = _processLevel;
           	this._origType = _type;
        }

        ///<summary>
        /// Provides the where clause logic for the loadData() method.
        ///</summary>
        private string generateWhereClause()
        {
            string whereClause = "";

	   		if (commentsChanged)
	            whereClause += string.Format("xDocumentsGroups.comments={0} and ", DB.fixQuotes(comments));
	   		if (documentIDChanged)
	            whereClause += string.Format("xDocumentsGroups.documentID={0} and ", documentID);
	   		if (groupIDChanged)
	            whereClause += string.Format("xDocumentsGroups.groupID={0} and ", groupID);
	   		if (groupTypeIDChanged)
	            whereClause += string.Format("xDocumentsGroups.groupTypeID={0} and ", groupTypeID);
	   		// A false value also matches rows where isSticky is NULL; true must match exactly.
	   		if (isStickyChanged)
            	if ( !isSticky )
                    whereClause += string.Format("( xDocumentsGroups.isSticky={0} or xDocumentsGroups.isSticky is null ) and ", Convert.ToInt32(isSticky));
				else
                    whereClause += string.Format("xDocumentsGroups.isSticky={0} and ", Convert.ToInt32(isSticky));
	   		if (processLevelChanged)
	            whereClause += string.Format("xDocumentsGroups.processLevel={0} and ", processLevel);
	   		if (typeChanged)
	            whereClause += string.Format("xDocumentsGroups.type={0} and ", DB.fixQuotes(type));
            
            // Removes the final "and " (four characters): "xDocumentsGroups.groupID=3 and "
            // becomes "xDocumentsGroups.groupID=3 ". An empty clause is left as it is.
            if (whereClause.Length > 4)
                whereClause = whereClause.Substring(0, whereClause.Length-4);


            return whereClause;
        }

        ///<summary>
        /// Assigns the value expected_type expects to be saved (e.G. assignVar("0", "bool")
        /// will return false because that's what the programmer expects to be assigned to the
        /// boolean type variable.
        ///</summary>
        private object assignVar(object fromValue, string expectedType)
        {
            // The "DateTime?" case maps the zero-date string to null, "bool" accepts "1" or any
            // casing of "true", and every other type returns the value unchanged, so the caller's
            // cast must match the column's runtime type; for example assignVar("0", "bool") gives
            // false.
            object toValue = null;
            switch(expectedType)
            {
                case "DateTime?":
                if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
                    toValue = null;
                else
                {
                    toValue = DateTime.Parse(fromValue.ToString());
                }
                break;

                case "bool":
                if ( fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true" )
                    toValue = true;
                else
                    toValue = false;
                break;

                default:
                toValue = fromValue;
                break;
            }
            return toValue;
        }

        /// <summary>
        /// Reads only the first row of the table named "ds"; columns that are NULL leave the
        /// matching property as it was.
        /// </summary>
        private void assignClassVarsFromDataSet(DataSet ds)
        {
		    if (ds.Tables["ds"].Rows.Count > 0)
            {
                this.isNew = false;
 
    		    if ( ds.Tables["ds"].Rows[0]["comments"] != DBNull.Value )
                    this.comments = (string)assignVar(ds.Tables["ds"].Rows[0]["comments"], "string");
    		    if ( ds.Tables["ds"].Rows[0]["documentID"] != DBNull.Value )
                    this.documentID = (int)assignVar(ds.Tables["ds"].Rows[0]["documentID"], "int");
    		    if ( ds.Tables["ds"].Rows[0]["groupID"] != DBNull.Value )
                    this.groupID = (int)assignVar(ds.Tables["ds"].Rows[0]["groupID"], "int");
    		    if ( ds.Tables["ds"].Rows[0]["groupTypeID"] != DBNull.Value )
                    this.groupTypeID = (int)assignVar(ds.Tables["ds"].Rows[0]["groupTypeID"], "int");
    		    if ( ds.Tables["ds"].Rows[0]["isSticky"] != DBNull.Value )
                    this.isSticky = (bool)assignVar(ds.Tables["ds"].Rows[0]["isSticky"], "bool");
    		    if ( ds.Tables["ds"].Rows[0]["processLevel"] != DBNull.Value )
                    this.processLevel = (int)assignVar(ds.Tables["ds"].Rows[0]["processLevel"], "int");
    		    if ( ds.Tables["ds"].Rows[0]["type"] != DBNull.Value )
                    this.type = (string)assignVar(ds.Tables["ds"].Rows[0]["type"], "string");
            }
            else
            {
        		// With no row found, a later save inserts using the key values already set.
        		this.isNew = true;
            }
        }
        #endregion // end private generic methods
    }
}
