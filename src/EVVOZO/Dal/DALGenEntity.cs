namespace EVVOZO.Dal
{
	using System;
	using System.Data;

	/*
	/// <summary>
	/// Represents a record from table 'xGroupsGroups'
	/// </summary>
	*/
	public class xGroupsGroups_GroupTypes_ChildGroupTypeID
	{
		#region Local class variables
		private bool xGroupsGroups_childGroupIDChanged = false;
		private bool xGroupsGroups_childGroupTypeIDChanged = false;
		private bool xGroupsGroups_occuredDateTimeChanged = false;
		private bool xGroupsGroups_parentGroupIDChanged = false;
		private bool xGroupsGroups_parentGroupTypeIDChanged = false;
		private bool GroupTypes_groupNameChanged = false;
		private bool GroupTypes_groupTypeIDChanged = false;
		private EVVOZO.Bll.xGroupsGroupsEntity _xGroupsGroups;
		private EVVOZO.Bll.GroupTypesEntity _GroupTypes;
		
		#endregion
		
		#region Public attributes/properties
		/// <summary>
		/// Attribute to facilitate get/set of objects.
		/// </summary>
		// Declare a public variable that gets the childGroupID.
		public int xGroupsGroups_childGroupID
		{
			get { return _xGroupsGroups.childGroupID; }
			set
			{
				_xGroupsGroups.childGroupID = value;
				xGroupsGroups_childGroupIDChanged = true;
			}
		}
		/// <summary>
		/// Attribute to facilitate get/set of objects.
		/// </summary>
		// Declare a public variable that gets the childGroupTypeID.
		public int xGroupsGroups_childGroupTypeID
		{
			get { return _xGroupsGroups.childGroupTypeID; }
			set
			{
				_xGroupsGroups.childGroupTypeID = value;
				xGroupsGroups_childGroupTypeIDChanged = true;
			}
		}
		/// <summary>
		/// Attribute to facilitate get/set of objects.
		/// </summary>
		// Declare a public variable that gets the occuredDateTime.
		public DateTime? xGroupsGroups_occuredDateTime
		{
			get { return _xGroupsGroups.occuredDateTime; }
			set
			{
				_xGroupsGroups.occuredDateTime = value;
				xGroupsGroups_occuredDateTimeChanged = true;
			}
		}
		/// <summary>
		/// Attribute to facilitate get/set of objects.
		/// </summary>
		// Declare a public variable that gets the parentGroupID.
		public int xGroupsGroups_parentGroupID
		{
			get { return _xGroupsGroups.parentGroupID; }
			set
			{
				_xGroupsGroups.parentGroupID = value;
				xGroupsGroups_parentGroupIDChanged = true;
			}
		}
		/// <summary>
		/// Attribute to facilitate get/set of objects.
		/// </summary>
		// Declare a public variable that gets the parentGroupTypeID.
		public int xGroupsGroups_parentGroupTypeID
		{
			get { return _xGroupsGroups.parentGroupTypeID; }
			set
			{
				_xGroupsGroups.parentGroupTypeID = value;
				xGroupsGroups_parentGroupTypeIDChanged = true;
			}
		}
		/// <summary>
		/// Attribute to facilitate get/set of objects.
		/// </summary>
		// Declare a public variable that gets the groupName.
		public string GroupTypes_groupName
		{
			get { return _GroupTypes.groupName; }
			set
			{
				_GroupTypes.groupName = value;
				GroupTypes_groupNameChanged = true;
			}
		}
		/// <summary>
		/// Attribute to facilitate get/set of objects.
		/// </summary>
		// Declare a public variable that gets the groupTypeID.
		public int GroupTypes_groupTypeID
		{
			get { return _GroupTypes.groupTypeID; }
			set
			{
				_GroupTypes.groupTypeID = value;
				GroupTypes_groupTypeIDChanged = true;
			}
		}
		#endregion
		
		/// <summary>
		/// Constuctor
		/// </summary>
		public xGroupsGroups_GroupTypes_ChildGroupTypeID()
		{
			// Both halves start as fresh entities, so every property reads its entity's default
			// until it is set or loaded.
			_xGroupsGroups = new EVVOZO.Bll.xGroupsGroupsEntity();
			_GroupTypes = new EVVOZO.Bll.GroupTypesEntity();
		}

		
		#region Load-Data methods
		/// <summary>
		/// Call this method to Load Data based on new values you just set
		/// </summary>
		public void loadData()
		{
			// An empty order-by string is passed; the single-record load never uses it anyway.
			loadData("");
		}
		/// <summary>
		/// Converts a raw column value by type name. "bool" accepts "1" or "true" in any case, and
		/// anything else is false. "DateTime?" maps the zero-date text to null and parses
		/// everything else. Other names return the object unchanged, so the caller's cast must
		/// match the boxed type exactly: a column holding a long cannot be unboxed to int.
		/// </summary>
		private object assignVar(object fromValue, string expectedType)
		{
			object final = null;
			switch (expectedType)
			{
				case "bool":
						if ((fromValue.ToString() == "1") || (fromValue.ToString().ToLower() == "true"))
							final = true;
						else
							final = false;
						break;
				case "DateTime?":
						// Only this exact text counts as an empty date. Any other text that does
						// not parse makes DateTime.Parse throw.
						if(fromValue.ToString() == "0/0/0000 0:00:00 AM")
							final = null;
						else
							final = DateTime.Parse(fromValue.ToString());
						break;
				default:
						final = fromValue;
						break;
			}
		
			return final;
		}
		/// <summary>
		/// Call this method to Load Data based on new values you just set.
		/// The order by field is not applied when loading a single record.
		/// </summary>
		/// <param name="orderByField"></param>
		public void loadData(string orderByField)
		{
			// Only properties assigned through their setters add a condition, and assigning the
			// same value still counts. The flags are never cleared, so each later call keeps
			// filtering on them.
			string lsWhere = "";

			// Numeric values are written into the SQL unquoted. The string and date values go
			// through DB.fixQuotes first.
			if(xGroupsGroups_childGroupIDChanged==true)
				lsWhere += string.Format("xGroupsGroups.childGroupID={0} and ",_xGroupsGroups.childGroupID);
			if(xGroupsGroups_childGroupTypeIDChanged==true)
				lsWhere += string.Format("xGroupsGroups.childGroupTypeID={0} and ",_xGroupsGroups.childGroupTypeID);
			if(xGroupsGroups_occuredDateTimeChanged==true)
				lsWhere += string.Format("xGroupsGroups.occuredDateTime={0} and ",DB.fixQuotes(_xGroupsGroups.occuredDateTime));
			if(xGroupsGroups_parentGroupIDChanged==true)
				lsWhere += string.Format("xGroupsGroups.parentGroupID={0} and ",_xGroupsGroups.parentGroupID);
			if(xGroupsGroups_parentGroupTypeIDChanged==true)
				lsWhere += string.Format("xGroupsGroups.parentGroupTypeID={0} and ",_xGroupsGroups.parentGroupTypeID);
			if(GroupTypes_groupNameChanged==true)
				lsWhere += string.Format("GroupTypes.groupName={0} and ",DB.fixQuotes(_GroupTypes.groupName));
			if(GroupTypes_groupTypeIDChanged==true)
				lsWhere += string.Format("GroupTypes.groupTypeID={0} and ",_GroupTypes.groupTypeID);

			// Each condition ends in " and ". Cutting the last four characters leaves one trailing
			// space, for example "xGroupsGroups.childGroupID=5 and " becomes
			// "xGroupsGroups.childGroupID=5 ". With no flags set, there is no where clause and
			// every joined row matches.
			if (lsWhere.Length > 4)
				lsWhere = " where " + lsWhere.Substring(0, (lsWhere.Length-4));
			
			string lsSQL;
			lsSQL = string.Format("select xGroupsGroups.childGroupID as xGroupsGroups_childGroupID,xGroupsGroups.childGroupTypeID as xGroupsGroups_childGroupTypeID,xGroupsGroups.occuredDateTime as xGroupsGroups_occuredDateTime,xGroupsGroups.parentGroupID as xGroupsGroups_parentGroupID,xGroupsGroups.parentGroupTypeID as xGroupsGroups_parentGroupTypeID,GroupTypes.groupName as GroupTypes_groupName,GroupTypes.groupTypeID as GroupTypes_groupTypeID from xGroupsGroups");
			// The inner join drops xGroupsGroups rows whose ChildGroupTypeID has no GroupTypes
			// row.
			lsSQL += string.Format(" inner join GroupTypes on xGroupsGroups.ChildGroupTypeID = GroupTypes.GroupTypeID {0}",lsWhere);
			
			DataSet myDataSet = DB.getDataSet(lsSQL);
			// The result is read from the table named "ds". Only the first row is used, and if
			// nothing matches, the current values stay as they were.
			if (myDataSet.Tables["ds"].Rows.Count > 0) // we have data
			{
				// Values are written to the entity fields, not through the properties, so loading
				// does not set any change flag. A NULL column leaves the current value in place.
				if (myDataSet.Tables["ds"].Rows[0]["xGroupsGroups_childGroupID"] != System.DBNull.Value)
					_xGroupsGroups.childGroupID = (int)assignVar(myDataSet.Tables["ds"].Rows[0]["xGroupsGroups_childGroupID"], "int");
				if (myDataSet.Tables["ds"].Rows[0]["xGroupsGroups_childGroupTypeID"] != System.DBNull.Value)
					_xGroupsGroups.childGroupTypeID = (int)assignVar(myDataSet.Tables["ds"].Rows[0]["xGroupsGroups_childGroupTypeID"], "int");
				if (myDataSet.Tables["ds"].Rows[0]["xGroupsGroups_occuredDateTime"] != System.DBNull.Value)
					_xGroupsGroups.occuredDateTime = (DateTime?)assignVar(myDataSet.Tables["ds"].Rows[0]["xGroupsGroups_occuredDateTime"], "DateTime?");
				if (myDataSet.Tables["ds"].Rows[0]["xGroupsGroups_parentGroupID"] != System.DBNull.Value)
					_xGroupsGroups.parentGroupID = (int)assignVar(myDataSet.Tables["ds"].Rows[0]["xGroupsGroups_parentGroupID"], "int");
				if (myDataSet.Tables["ds"].Rows[0]["xGroupsGroups_parentGroupTypeID"] != System.DBNull.Value)
					_xGroupsGroups.parentGroupTypeID = (int)assignVar(myDataSet.Tables["ds"].Rows[0]["xGroupsGroups_parentGroupTypeID"], "int");
				if (myDataSet.Tables["ds"].Rows[0]["GroupTypes_groupName"] != System.DBNull.Value)
					_GroupTypes.groupName = (string)assignVar(myDataSet.Tables["ds"].Rows[0]["GroupTypes_groupName"], "string");
				if (myDataSet.Tables["ds"].Rows[0]["GroupTypes_groupTypeID"] != System.DBNull.Value)
					_GroupTypes.groupTypeID = (int)assignVar(myDataSet.Tables["ds"].Rows[0]["GroupTypes_groupTypeID"], "int");

			}
		}
		#endregion
		/// <summary>
		/// These return the live entities, so edits made through them change this record without
		/// setting any change flag.
		/// </summary>
		public EVVOZO.Bll.GroupTypesEntity getGroupTypesObject()
		{
			return _GroupTypes;
		}
		public EVVOZO.Bll.xGroupsGroupsEntity getxGroupsGroupsObject()
		{
			return _xGroupsGroups;
		}
		
	}
	
	/*
	/// <summary>
	/// Represents a collection of 'xGroupsGroups' records from the database.
	/// </summary>
	*/
	public class xGroupsGroups_GroupTypes_ChildGroupTypeID_Collections
	{
		#region Local class variables
		private bool xGroupsGroups_childGroupIDChanged = false;
		private bool xGroupsGroups_childGroupTypeIDChanged = false;
		private bool xGroupsGroups_occuredDateTimeChanged = false;
		private bool xGroupsGroups_parentGroupIDChanged = false;
		private bool xGroupsGroups_parentGroupTypeIDChanged = false;
		private bool GroupTypes_groupNameChanged = false;
		private bool GroupTypes_groupTypeIDChanged = false;

		private xGroupsGroups _xGroupsGroups;
		private GroupTypes _GroupTypes;
	
		#endregion
    
	    #region Public attributes/properties
	    /// <summary>
	    /// Attribute to facilitate get/set of objects.
	    /// </summary>
		// Declare a public variable that gets the childGroupID.
		public int xGroupsGroups_childGroupID
		{
			get { return _xGroupsGroups.childGroupID; }
			set 
			{ 
				_xGroupsGroups.childGroupID = value;
				xGroupsGroups_childGroupIDChanged = true;
			}
		}
		/// <summary>
		/// Attribute to facilitate get/set of objects.
		/// </summary>
		// Declare a public variable that gets the childGroupTypeID.
		public int xGroupsGroups_childGroupTypeID
		{
			get { return _xGroupsGroups.childGroupTypeID; }
			set 
			{ 
				_xGroupsGroups.childGroupTypeID = value;
				xGroupsGroups_childGroupTypeIDChanged = true;
			}
		}
		/// <summary>
		/// Attribute to facilitate get/set of objects.
		/// </summary>
		// Declare a public variable that gets the occuredDateTime.
		public DateTime? xGroupsGroups_occuredDateTime
		{
			get { return _xGroupsGroups.occuredDateTime; }
			set 
			{ 
				_xGroupsGroups.occuredDateTime = value;
				xGroupsGroups_occuredDateTimeChanged = true;
			}
		}
		/// <summary>
		/// Attribute to facilitate get/set of objects.
		/// </summary>
		// Declare a public variable that gets the parentGroupID.
		public int xGroupsGroups_parentGroupID
		{
			get { return _xGroupsGroups.parentGroupID; }
			set 
			{ 
				_xGroupsGroups.parentGroupID = value;
				xGroupsGroups_parentGroupIDChanged = true;
			}
		}
		/// <summary>
		/// Attribute to facilitate get/set of objects.
		/// </summary>
		// Declare a public variable that gets the parentGroupTypeID.
		public int xGroupsGroups_parentGroupTypeID
		{
			get { return _xGroupsGroups.parentGroupTypeID; }
			set 
			{ 
				_xGroupsGroups.parentGroupTypeID = value;
				xGroupsGroups_parentGroupTypeIDChanged = true;
			}
		}
		/// <summary>
		/// Attribute to facilitate get/set of objects.
		/// </summary>
		// Declare a public variable that gets the groupName.
		public string GroupTypes_groupName
		{
			get { return _GroupTypes.groupName; }
			set 
			{ 
				_GroupTypes.groupName = value;
				GroupTypes_groupNameChanged = true;
			}
		}
		/// <summary>
		/// Attribute to facilitate get/set of objects.
		/// </summary>
		// Declare a public variable that gets the groupTypeID.
		public int GroupTypes_groupTypeID
		{
			get { return _GroupTypes.groupTypeID; }
			set 
			{ 
				_GroupTypes.groupTypeID = value;
				GroupTypes_groupTypeIDChanged = true;
			}
		}
		#endregion
        /// <summary>
        /// This list is never cleared, so each loadData call appends to the rows already loaded.
        /// </summary>
        private System.Collections.ArrayList collectionItems = new System.Collections.ArrayList();
				
		/// <summary>
		/// Constuctor
		/// </summary>
		public xGroupsGroups_GroupTypes_ChildGroupTypeID_Collections()
		{
			_xGroupsGroups = new xGroupsGroups();
			_GroupTypes = new GroupTypes();
		}
		
		#region Load-Data methods
		/// <summary>
		/// Call this method to Load Data based on new values you just set
		/// </summary>
		public void loadData()
		{
			loadData("");
		}
		private object assignVar(object fromValue, string expectedType)
		{
			object final = null;
			switch (expectedType)
			{
				case "bool":
						if ((fromValue.ToString() == "1") || (fromValue.ToString().ToLower() == "true"))
							final = true;
						else
							final = false;
						break;
				case "DateTime?":
						if(fromValue.ToString() == "0/0/0000 0:00:00 AM")
							final = null;
						else
							final = DateTime.Parse(fromValue.ToString());
						break;
				default:
						final = fromValue;
						break;
			}
		
			return final;
		}
		/// <summary>
		/// Call this method to Load Data based on new values you just set.  Use an 
		/// order by to refine the sort order.  If no order by needed, use loadData() instead.
		/// </summary>
		/// <param name="orderByField"></param>
		/// <example>
		///		loadData("UserID");
		///		loadData("UserName, LastName");
		/// </example>
		public void loadData(string orderByField)
		{
			string lsWhere = "";
			
			// Same filter rules as the single-record load: only setter-flagged fields filter, and
			// numbers are embedded unquoted.
			if(xGroupsGroups_childGroupIDChanged==true)
				lsWhere += string.Format("xGroupsGroups.childGroupID={0} and ",_xGroupsGroups.childGroupID);
			if(xGroupsGroups_childGroupTypeIDChanged==true)
				lsWhere += string.Format("xGroupsGroups.childGroupTypeID={0} and ",_xGroupsGroups.childGroupTypeID);
			if(xGroupsGroups_occuredDateTimeChanged==true)
				lsWhere += string.Format("xGroupsGroups.occuredDateTime={0} and ",DB.fixQuotes(_xGroupsGroups.occuredDateTime));
			if(xGroupsGroups_parentGroupIDChanged==true)
				lsWhere += string.Format("xGroupsGroups.parentGroupID={0} and ",_xGroupsGroups.parentGroupID);
			if(xGroupsGroups_parentGroupTypeIDChanged==true)
				lsWhere += string.Format("xGroupsGroups.parentGroupTypeID={0} and ",_xGroupsGroups.parentGroupTypeID);
			if(GroupTypes_groupNameChanged==true)
				lsWhere += string.Format("GroupTypes.groupName={0} and ",DB.fixQuotes(_GroupTypes.groupName));
			if(GroupTypes_groupTypeIDChanged==true)
				lsWhere += string.Format("GroupTypes.groupTypeID={0} and ",_GroupTypes.groupTypeID);

			// Dropping four characters strips the trailing "and " and leaves the space before it.
			if (lsWhere.Length > 4)
				lsWhere = " where " + lsWhere.Substring(0, (lsWhere.Length-4));
				
			string lsOrderBy = "";
			// The order-by is used only if it has nothing but word characters, dots, whitespace
			// and commas, such as "parentGroupID, childGroupID". Anything else is dropped silently
			// and the rows come back unsorted, with no error.
			if (orderByField != "" && orderByField != null && System.Text.RegularExpressions.Regex.IsMatch(orderByField, @"^[\w\.\s,]+$"))
				lsOrderBy = "order by " + orderByField;
				
			string lsSQL;
			lsSQL = string.Format("select xGroupsGroups.childGroupID as xGroupsGroups_childGroupID,xGroupsGroups.childGroupTypeID as xGroupsGroups_childGroupTypeID,xGroupsGroups.occuredDateTime as xGroupsGroups_occuredDateTime,xGroupsGroups.parentGroupID as xGroupsGroups_parentGroupID,xGroupsGroups.parentGroupTypeID as xGroupsGroups_parentGroupTypeID,GroupTypes.groupName as GroupTypes_groupName,GroupTypes.groupTypeID as GroupTypes_groupTypeID from xGroupsGroups");
			// With no filters and no order-by, the statement ends in two spaces after the join,
			// which is harmless.
			lsSQL += string.Format(" inner join GroupTypes on xGroupsGroups.ChildGroupTypeID = GroupTypes.GroupTypeID {0} {1}",lsWhere, lsOrderBy);
				
			DataSet myDataSet = DB.getDataSet(lsSQL);
			
			foreach (DataRow myDataRow in myDataSet.Tables["ds"].Rows)
			{
				// Each row gets its own record object, filled through its properties. That sets
				// the record's change flags, so calling loadData on an item later filters on every
				// non-NULL column it received.
				xGroupsGroups_GroupTypes_ChildGroupTypeID xGroupsGroups_GroupTypes_ChildGroupTypeIDTemp = new xGroupsGroups_GroupTypes_ChildGroupTypeID();
				// A NULL column is skipped and keeps the new record's default value.
				if (myDataRow["xGroupsGroups_childGroupID"] != System.DBNull.Value)
					xGroupsGroups_GroupTypes_ChildGroupTypeIDTemp.xGroupsGroups_childGroupID = (int)assignVar(myDataRow["xGroupsGroups_childGroupID"], "int");
				if (myDataRow["xGroupsGroups_childGroupTypeID"] != System.DBNull.Value)
					xGroupsGroups_GroupTypes_ChildGroupTypeIDTemp.xGroupsGroups_childGroupTypeID = (int)assignVar(myDataRow["xGroupsGroups_childGroupTypeID"], "int");
				if (myDataRow["xGroupsGroups_occuredDateTime"] != System.DBNull.Value)
					xGroupsGroups_GroupTypes_ChildGroupTypeIDTemp.xGroupsGroups_occuredDateTime = (DateTime?)assignVar(myDataRow["xGroupsGroups_occuredDateTime"], "DateTime?");
				if (myDataRow["xGroupsGroups_parentGroupID"] != System.DBNull.Value)
					xGroupsGroups_GroupTypes_ChildGroupTypeIDTemp.xGroupsGroups_parentGroupID = (int)assignVar(myDataRow["xGroupsGroups_parentGroupID"], "int");
				if (myDataRow["xGroupsGroups_parentGroupTypeID"] != System.DBNull.Value)
					xGroupsGroups_GroupTypes_ChildGroupTypeIDTemp.xGroupsGroups_parentGroupTypeID = (int)assignVar(myDataRow["xGroupsGroups_parentGroupTypeID"], "int");
				if (myDataRow["GroupTypes_groupName"] != System.DBNull.Value)
					xGroupsGroups_GroupTypes_ChildGroupTypeIDTemp.GroupTypes_groupName = (string)assignVar(myDataRow["GroupTypes_groupName"], "string");
				if (myDataRow["GroupTypes_groupTypeID"] != System.DBNull.Value)
					xGroupsGroups_GroupTypes_ChildGroupTypeIDTemp.GroupTypes_groupTypeID = (int)assignVar(myDataRow["GroupTypes_groupTypeID"], "int");
				collectionItems.Add(xGroupsGroups_GroupTypes_ChildGroupTypeIDTemp);
			}
		}
		#endregion
		/// <summary>
		/// This returns the internal list itself, so a caller's changes affect later reads.
		/// </summary>
		public System.Collections.ArrayList getArrayList()
		{
			return collectionItems;
		}

	}
}
