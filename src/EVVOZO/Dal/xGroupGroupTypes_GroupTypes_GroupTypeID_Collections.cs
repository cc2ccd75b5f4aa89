/*
 * Loads every joined xGroupGroupTypes/GroupTypes row matching the flagged filters into an
 * ArrayList of single-row wrapper objects. Setting a property stores the value on a private Dal
 * object and flags it; loadData builds the where clause from the flags, adds an optional order by,
 * runs the join and appends one wrapper per row. Callers then read the list through getArrayList.
 */
using System;
using System.Collections;
using System.Data;

namespace EVVOZO.Dal {
    public class xGroupGroupTypes_GroupTypes_GroupTypeID_Collections {

        private bool xGroupGroupTypes_groupIDChanged = false;
		private bool xGroupGroupTypes_groupTypeIDChanged = false;
		private bool GroupTypes_groupNameChanged = false;
		private bool GroupTypes_groupTypeIDChanged = false;

		/// <summary>
		/// Plain Dal objects used only as holders for filter values; the xGroupGroupTypes one is
		/// built with the empty constructor, so it marks itself new without querying.
		/// </summary>
		private xGroupGroupTypes _xGroupGroupTypes;
		private GroupTypes _GroupTypes;

	    /// <summary>
	    /// Created once and never cleared, so calling loadData twice appends the second result
	    /// after the first.
	    /// </summary>
	    private ArrayList collectionItems = new ArrayList ();

        private object assignVar(object fromValue, string expectedType) {

			object val = null;

			switch (expectedType) 
				{
				case "bool":
					if (fromValue.ToString()=="1" || fromValue.ToString().ToLower()=="true") 
						val = true;
					else
						val = false;

					break;

				case "DateTime?":
					if (fromValue.ToString()=="0/0/0000 0:00:00 AM")
						val = null;
					else
						val = DateTime.Parse(fromValue.ToString());
						break;

				default:
					val = fromValue;
					break;
				}

			return val;
		}

		public int xGroupGroupTypes_groupID {
			get { return this._xGroupGroupTypes.groupID; }
			set { 
				this._xGroupGroupTypes.groupID = value;
				this.xGroupGroupTypes_groupIDChanged = true; }
		}

		public int xGroupGroupTypes_groupTypeID {
			get { return this._xGroupGroupTypes.groupTypeID; }
			set { 
				this._xGroupGroupTypes.groupTypeID = value;
				this.xGroupGroupTypes_groupTypeIDChanged = true; }
		}

		public string GroupTypes_groupName {
			get { return this._GroupTypes.groupName; }
			set { 
				this._GroupTypes.groupName = value;
				this.GroupTypes_groupNameChanged = true; }
		}

		public int GroupTypes_groupTypeID {
			get { return this._GroupTypes.groupTypeID; }
			set { 
				this._GroupTypes.groupTypeID = value;
				this.GroupTypes_groupTypeIDChanged = true; }
		}
		public xGroupGroupTypes_GroupTypes_GroupTypeID_Collections () {
			this._xGroupGroupTypes = new xGroupGroupTypes ();
			this._GroupTypes = new GroupTypes ();
		}
	
		public void loadData () {
			this.loadData("");
		}

		/// <summary>
		/// orderByField is placed into the SQL as given, so it must be a column expression valid
		/// for the join.
		/// </summary>
		public void loadData (String orderByField) {
            string whereClause = "";
            if (this.xGroupGroupTypes_groupIDChanged == true) { 
                whereClause += String.Format("xGroupGroupTypes.groupID={0} and ",this._xGroupGroupTypes.groupID);
            }
            if (this.xGroupGroupTypes_groupTypeIDChanged == true) { 
                whereClause += String.Format("xGroupGroupTypes.groupTypeID={0} and ",this._xGroupGroupTypes.groupTypeID);
            }
            if (this.GroupTypes_groupNameChanged == true) { 
                whereClause += String.Format("GroupTypes.groupName={0} and ",DB.fixQuotes(this._GroupTypes.groupName));
            }
            if (this.GroupTypes_groupTypeIDChanged == true) { 
                whereClause += String.Format("GroupTypes.groupTypeID={0} and ",this._GroupTypes.groupTypeID);
            }

            // Cuts the trailing "and " and prefixes " where "; with no flags set, all joined rows
            // are returned.
            if (whereClause.Length > 4) { whereClause = " where " + whereClause.Substring(0,whereClause.Length-4); }
			string orderByClause = "";
			// An empty string means no ordering; any other text is appended verbatim, e.g.
			// "groupName" gives "order by groupName".
			if (orderByField != "") { orderByClause = "order by " + orderByField; }
                
			string qry = String.Format("select xGroupGroupTypes.groupID as xGroupGroupTypes_groupID,xGroupGroupTypes.groupTypeID as xGroupGroupTypes_groupTypeID,GroupTypes.groupName as GroupTypes_groupName,GroupTypes.groupTypeID as GroupTypes_groupTypeID from xGroupGroupTypes inner join GroupTypes on xGroupGroupTypes.GroupTypeID = GroupTypes.GroupTypeID {0} {1}",whereClause,orderByClause);
			DataSet ds = DB.getDataSet(qry);
			foreach (DataRow dRow in ds.Tables["ds"].Rows) { 
				// Each row gets a new wrapper whose constructor creates its own entity pair.
				EVVOZO.Dal.xGroupGroupTypes_GroupTypes_GroupTypeID  obj = new EVVOZO.Dal.xGroupGroupTypes_GroupTypes_GroupTypeID ();
                    if (dRow["xGroupGroupTypes_groupID"]!=DBNull.Value) { 
                        // Values go through the wrapper's properties, so each non-null column also
                        // sets that wrapper's filter flag; a later loadData on the item filters by
                        // those values.
                        obj.xGroupGroupTypes_groupID = (int)this.assignVar(dRow["xGroupGroupTypes_groupID"],"int"); }
                    if (dRow["xGroupGroupTypes_groupTypeID"]!=DBNull.Value) { 
                        obj.xGroupGroupTypes_groupTypeID = (int)this.assignVar(dRow["xGroupGroupTypes_groupTypeID"],"int"); }
                    if (dRow["GroupTypes_groupName"]!=DBNull.Value) { 
                        obj.GroupTypes_groupName = (string)this.assignVar(dRow["GroupTypes_groupName"],"string"); }
                    if (dRow["GroupTypes_groupTypeID"]!=DBNull.Value) { 
                        obj.GroupTypes_groupTypeID = (int)this.assignVar(dRow["GroupTypes_groupTypeID"],"int"); }
				
				this.collectionItems.Add (obj);

			}
		}
		/// <summary>
		/// Returns the live list rather than a copy, so callers can change the collection's
		/// contents.
		/// </summary>
		public ArrayList getArrayList () {
			return this.collectionItems;
		}
    }
}
