/*
 * Reads one joined row from xGroupGroupTypes and GroupTypes into a pair of entity objects and
 * hands them out. The four properties write straight through to those entities and raise this
 * class's own flags, and loadData turns each flagged property into a where condition before
 * running the join. Only the first returned row is copied back; the entities' own flags are not
 * consulted here.
 */
using System;
using System.Data;

namespace EVVOZO.Dal {
    public class xGroupGroupTypes_GroupTypes_GroupTypeID {

        /// <summary>
        /// Filter flags owned by this wrapper, separate from the flags inside the wrapped entities;
        /// nothing in this class resets them.
        /// </summary>
        private bool xGroupGroupTypes_groupIDChanged = false;
		private bool xGroupGroupTypes_groupTypeIDChanged = false;
		private bool GroupTypes_groupNameChanged = false;
		private bool GroupTypes_groupTypeIDChanged = false;

		private EVVOZO.Bll.xGroupGroupTypesEntity _xGroupGroupTypes;
		private EVVOZO.Bll.GroupTypesEntity _GroupTypes;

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
		/// <summary>
		/// The link entity's parameterless constructor only marks it new, so no query runs for it
		/// here.
		/// </summary>
		public xGroupGroupTypes_GroupTypes_GroupTypeID () {
			this._xGroupGroupTypes = new EVVOZO.Bll.xGroupGroupTypesEntity ();
			this._GroupTypes = new EVVOZO.Bll.GroupTypesEntity ();
		}
	
		public void loadData () {
			this.loadData("");
		}

		/// <summary>
		/// E.g. setting xGroupGroupTypes_groupTypeID to 6 yields " where
		/// xGroupGroupTypes.groupTypeID=6 " once the trailing "and " is cut.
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
                // Text column, so the value goes through DB.fixQuotes instead of being formatted
                // directly like the integer IDs.
                whereClause += String.Format("GroupTypes.groupName={0} and ",DB.fixQuotes(this._GroupTypes.groupName));
            }
            if (this.GroupTypes_groupTypeIDChanged == true) { 
                whereClause += String.Format("GroupTypes.groupTypeID={0} and ",this._GroupTypes.groupTypeID);
            }

            // With no flags set the clause stays empty and the join returns every pair, of which
            // only the first is kept.
            if (whereClause.Length > 4) { whereClause = " where " + whereClause.Substring(0,whereClause.Length-4); }

			string qry = String.Format("select xGroupGroupTypes.groupID as xGroupGroupTypes_groupID,xGroupGroupTypes.groupTypeID as xGroupGroupTypes_groupTypeID,GroupTypes.groupName as GroupTypes_groupName,GroupTypes.groupTypeID as GroupTypes_groupTypeID from xGroupGroupTypes inner join GroupTypes on xGroupGroupTypes.GroupTypeID = GroupTypes.GroupTypeID {0}",whereClause);
			DataSet ds = DB.getDataSet(qry);
			
			// Rows beyond the first are ignored; with none, the entities keep whatever values they
			// already held.
			if (ds.Tables["ds"].Rows.Count>0) {
                if (ds.Tables["ds"].Rows[0]["xGroupGroupTypes_groupID"]!=DBNull.Value) { 
                    // Assigning the entities directly, not this wrapper's properties, leaves this
                    // class's filter flags untouched.
                    this._xGroupGroupTypes.groupID = (int) this.assignVar (ds.Tables["ds"].Rows[0]["xGroupGroupTypes_groupID"],"int"); }
                if (ds.Tables["ds"].Rows[0]["xGroupGroupTypes_groupTypeID"]!=DBNull.Value) { 
                    this._xGroupGroupTypes.groupTypeID = (int) this.assignVar (ds.Tables["ds"].Rows[0]["xGroupGroupTypes_groupTypeID"],"int"); }
                if (ds.Tables["ds"].Rows[0]["GroupTypes_groupName"]!=DBNull.Value) { 
                    this._GroupTypes.groupName = (string) this.assignVar (ds.Tables["ds"].Rows[0]["GroupTypes_groupName"],"string"); }
                if (ds.Tables["ds"].Rows[0]["GroupTypes_groupTypeID"]!=DBNull.Value) { 
                    this._GroupTypes.groupTypeID = (int) this.assignVar (ds.Tables["ds"].Rows[0]["GroupTypes_groupTypeID"],"int"); }
				
			}
		}
		/// <summary>
		/// Returns the held instance itself, so changes made through it show in this wrapper's
		/// getters.
		/// </summary>
		public EVVOZO.Bll.GroupTypesEntity getGroupTypesObject () {
			return this._GroupTypes;
		}

		public EVVOZO.Bll.xGroupGroupTypesEntity getxGroupGroupTypesObject () {
			return this._xGroupGroupTypes;
		}
    }
}
