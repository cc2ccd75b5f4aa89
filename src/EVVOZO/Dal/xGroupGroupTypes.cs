/*
 * Maps one row of the xGroupGroupTypes link table to an object and writes changes back with
 * generated SQL. Each property setter raises a changed flag; loadData filters on flagged values,
 * save inserts or updates only flagged columns, and cleanVars clears the flags and remembers the
 * key last loaded or saved. The two-argument constructor loads at once; the parameterless one
 * starts a new record.
 */
using System;
using System.Data;

namespace EVVOZO.Dal {
    public class xGroupGroupTypes {

        /// <summary>
        /// Chooses insert versus update in save; set by the empty constructor, and by
        /// assignClassVarsFromDataSet according to whether a row came back.
        /// </summary>
        private bool isNew = false;

        private int _groupID;
        private bool groupIDChanged = false;

        private int _groupTypeID;
        private bool groupTypeIDChanged = false;

        /// <summary>
        /// Key as of the last load or save; the update in save matches the row by these, so a
        /// changed groupID or groupTypeID is rewritten in place.
        /// </summary>
        private int _loadedGroupID;
        private int _loadedGroupTypeID;
	
		public int groupID {
			get { return this._groupID; }
			set { 
				this._groupID = value;
				this.groupIDChanged = true; }
		}

		public int groupTypeID {
			get { return this._groupTypeID; }
			set { 
				this._groupTypeID = value;
				this.groupTypeIDChanged = true; }
		}

		/// <summary>
		/// Setting both properties flags them, so loadData filters on this exact pair; if no row
		/// matches, the object stays new and a later save inserts the pair.
		/// </summary>
		public xGroupGroupTypes (int groupID,int groupTypeID) {
            this.groupID = groupID;
			this.groupTypeID = groupTypeID;

			this.loadData();

		}

        public xGroupGroupTypes () {
            this.isNew = true;
		}
	
		public void loadData () {
			string whereClause = this.generateWhereClause ();

			string qry = String.Format("select xGroupGroupTypes.GroupID,xGroupGroupTypes.GroupTypeID from xGroupGroupTypes where {0}",whereClause);
			DataSet ds = DB.getDataSet (qry);
			
			this.assignClassVarsFromDataSet (ds);
			// When no row was found the flags stay set, so a following save still inserts both
			// columns.
			if (!this.isNew) this.cleanVars ();
		}

		public void delete () {

			string qry = String.Format(@"delete from xGroupGroupTypes where " + 
				" groupID=" + this.groupID + 
				" and " + 
				" groupTypeID=" + this.groupTypeID + 
				" " + 
				"",new object[0]);
		
			DB.execute (qry);

		}

		/// <summary>
		/// The insert path lists only flagged columns; e.g. groupID=3 and groupTypeID=6 give
		/// "insert into xGroupGroupTypes (groupID,groupTypeID) values (3,6)".
		/// </summary>
		public void save () {

			if (this.isNew) {

                string fields = "";
                string insertValues = "";

                if (this.groupIDChanged == true) fields += "groupID,";
                    if (this.groupIDChanged == true) insertValues += String.Format(@"{0},", (Int32)this.groupID);
                if (this.groupTypeIDChanged == true) fields += "groupTypeID,";
                    if (this.groupTypeIDChanged == true) insertValues += String.Format(@"{0},", (Int32)this.groupTypeID);

                fields = fields.Trim(',');
                insertValues = insertValues.Trim(',');

                string qry = String.Format(@"insert into xGroupGroupTypes ({0}) values ({1}) ", fields, insertValues);
				DB.execute (qry);
				this.cleanVars ();
				this.isNew = false;

			} else {
				
                string updateValues = "";

                if (this.groupIDChanged == true) updateValues += String.Format(@"groupID={0},", this.groupID);
                if (this.groupTypeIDChanged == true) updateValues += String.Format(@"groupTypeID={0},", this.groupTypeID);

                updateValues = updateValues.Trim(',');

                string	qry = String.Format("update xGroupGroupTypes set {0} ",updateValues);
				string whereClause = String.Format("groupID={0} and groupTypeID={1} ",this._loadedGroupID, this._loadedGroupTypeID);

				// With nothing flagged, updateValues is empty and no statement runs, but the flags
				// are still cleared.
				if (updateValues.Length > 0) DB.execute (qry + " where " + whereClause);
				this.cleanVars ();
			}
		}

		/// <summary>
		/// Recording the current values as the loaded key keeps the next update's where clause
		/// aimed at the row as it now stands.
		/// </summary>
		private void cleanVars () {
			
			this.groupIDChanged = false;
			this.groupTypeIDChanged = false;
			this._loadedGroupID = this._groupID;
			this._loadedGroupTypeID = this._groupTypeID;

		}

		private string generateWhereClause () {
			string whereClause = "";

						if (this.groupIDChanged == true) { 
				whereClause += String.Format("xGroupGroupTypes.groupID={0} and ",this.groupID);
			}
						if (this.groupTypeIDChanged == true) { 
				whereClause += String.Format("xGroupGroupTypes.groupTypeID={0} and ",this.groupTypeID);
			}

			// Drops the trailing "and ", e.g. "xGroupGroupTypes.groupID=3 and " becomes
			// "xGroupGroupTypes.groupID=3 ".
			if (whereClause.Length > 4) { whereClause = whereClause.Substring(0, whereClause.Length-4); }

			return whereClause;
		}

        /// <summary>
        /// "bool" accepts "1" or any-case "true"; "DateTime?" parses the text unless it equals one
        /// fixed string, which yields null; any other name returns the value unchanged for the
        /// caller's cast.
        /// </summary>
        private object assignVar(object fromValue, string expectedType)
        {

            object val = null;

            switch (expectedType)
            {
                case "bool":
                    if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
                        val = true;
                    else
                        val = false;

                    break;

                case "DateTime?":
                    if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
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

        /// <summary>
        /// Reads only the first row of table "ds"; assigning through the properties flags both
        /// fields again until cleanVars runs.
        /// </summary>
        private void assignClassVarsFromDataSet(DataSet ds)
        {

            if (ds.Tables["ds"].Rows.Count > 0)
            {
                this.isNew = false;

                if (ds.Tables["ds"].Rows[0]["groupID"] != DBNull.Value)
                {
                    this.groupID = (int)this.assignVar(ds.Tables["ds"].Rows[0]["groupID"], "int");
                }

                if (ds.Tables["ds"].Rows[0]["groupTypeID"] != DBNull.Value)
                {
                    this.groupTypeID = (int)this.assignVar(ds.Tables["ds"].Rows[0]["groupTypeID"], "int");
                }
            }
            else
            {
                this.isNew = true;
            }
        }
    }
}
