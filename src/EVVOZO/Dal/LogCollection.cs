/*
 * Searches the Log table by example and turns each matching row into a LogEntity. A caller first
 * sets some properties on a LogCollection, then calls loadData. Each setter also raises a matching
 * changed flag. loadData builds an AND-joined WHERE clause from the flagged fields only, adds an
 * optional validated ORDER BY, and runs the query through DB.getDataSet. It copies each non-null
 * column into a new entity and appends it to collectionItems, which getArrayList returns.
 */
using System;
using System.Collections;
using System.Data;
using MySql.Data.MySqlClient;

namespace EVVOZO.Dal
{
	public class LogCollection
	{
		private bool isNew=false;
		private System.String _action;
		private bool actionChanged=false;
		private System.String _assnType;
		private bool assnTypeChanged=false;
		private System.Int32 _documentID1;
		private bool documentID1Changed=false;
		private System.Int32 _documentID2;
		private bool documentID2Changed=false;
		private System.Int32 _doneByUserID;
		private bool doneByUserIDChanged=false;
		private System.Int32 _groupID1;
		private bool groupID1Changed=false;
		private System.Int32 _groupID2;
		private bool groupID2Changed=false;
		private System.Int32 _logID;
		private bool logIDChanged=false;
		private System.DateTime? _occuredDateTime;
		private bool occuredDateTimeChanged=false;
		private System.String _relationship;
		private bool relationshipChanged=false;
		private System.String _textValue;
		private bool textValueChanged=false;
		private System.Int32 _userID1;
		private bool userID1Changed=false;
		private System.Int32 _userID2;
		private bool userID2Changed=false;
		/// <summary>
		/// Every setter below also sets its changed flag, and no code here clears one. A field set
		/// even once, including to 0 or null, therefore stays in every later filter built by
		/// loadData.
		/// </summary>
		public System.String action
		{
			get {return _action;}
			set {_action = value;actionChanged=true;}
		}
		public System.String assnType
		{
			get {return _assnType;}
			set {_assnType = value;assnTypeChanged=true;}
		}
		public System.Int32 documentID1
		{
			get {return _documentID1;}
			set {_documentID1 = value;documentID1Changed=true;}
		}
		public System.Int32 documentID2
		{
			get {return _documentID2;}
			set {_documentID2 = value;documentID2Changed=true;}
		}
		public System.Int32 doneByUserID
		{
			get {return _doneByUserID;}
			set {_doneByUserID = value;doneByUserIDChanged=true;}
		}
		public System.Int32 groupID1
		{
			get {return _groupID1;}
			set {_groupID1 = value;groupID1Changed=true;}
		}
		public System.Int32 groupID2
		{
			get {return _groupID2;}
			set {_groupID2 = value;groupID2Changed=true;}
		}
		public System.Int32 logID
		{
			get {return _logID;}
			set {_logID = value;logIDChanged=true;}
		}
		public System.DateTime? occuredDateTime
		{
			get {return _occuredDateTime;}
			set {_occuredDateTime = value;occuredDateTimeChanged=true;}
		}
		public System.String relationship
		{
			get {return _relationship;}
			set {_relationship = value;relationshipChanged=true;}
		}
		public System.String textValue
		{
			get {return _textValue;}
			set {_textValue = value;textValueChanged=true;}
		}
		public System.Int32 userID1
		{
			get {return _userID1;}
			set {_userID1 = value;userID1Changed=true;}
		}
		public System.Int32 userID2
		{
			get {return _userID2;}
			set {_userID2 = value;userID2Changed=true;}
		}
        /// <summary>
        /// enable None Type of variable
        /// </summary>
        private object assignVar(object fromValue, string expectedType)
        {
            // Converts a raw column value by the type name given. Only "bool" and "DateTime?" are
            // converted; "string", "int" and any other name go through unchanged, so the caller's
            // cast must match the column's real type.
            object toValue = null;
            switch (expectedType)
            {
                case "bool":
                    // "1" or any casing of "true" gives true; every other value gives false.
                    if (fromValue.ToString() == "1" | fromValue.ToString().ToLower() == "true")
                    {
                        toValue = true;
                    }
                    else
                    {
                        toValue = false;
                    }
                    break;
                case "DateTime?":
                    // This exact zero-date text becomes null rather than being handed to
                    // DateTime.Parse.
                    if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
                    {
                        toValue = null;
                    }
                    else
                    {
                        toValue = DateTime.Parse(fromValue.ToString());
                    }
                    break;
                default:
                    toValue = fromValue;
                    break;
            }

            return toValue;
        }
        private static string quoteValue(string value)
        {
            // A null value stays null, and String.Format then writes it as empty, so a null filter
            // becomes, for example, action=''.
            return value == null ? null : MySqlHelper.EscapeString(value);
        }
        /// <summary>
        /// Allow-list for checkOrderBy, compared without regard to case against the columns named
        /// in the SELECT.
        /// </summary>
        private static readonly string[] orderableColumns = {"Action","AssnType","DocumentID1","DocumentID2","DoneByUserID","GroupID1","GroupID2","LogID","OccuredDateTime","Relationship","TextValue","UserID1","UserID2"};
        private static string checkOrderBy(string orderByField)
        {
            // Each comma-separated term is checked on its own. For example, "LogID desc, Action"
            // passes, while "LogID," fails because its empty second term has no parts.
            foreach (string term in orderByField.Split(','))
            {
                // Splitting with a null separator breaks on any whitespace, and dropping empty
                // entries lets extra spaces between words through.
                string[] parts = term.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                bool known = parts.Length >= 1 && parts.Length <= 2 && Array.Exists(orderableColumns, c => String.Equals(c, parts[0], StringComparison.OrdinalIgnoreCase));
                // A term must be a known column, optionally followed by asc or desc. Anything
                // else, including a third word, throws ArgumentException before any query runs.
                if (!known || (parts.Length == 2 && !String.Equals(parts[1], "asc", StringComparison.OrdinalIgnoreCase) && !String.Equals(parts[1], "desc", StringComparison.OrdinalIgnoreCase)))
                {
                    throw new ArgumentException("Invalid order by field.", "orderByField");
                }
            }
            // The input is returned unchanged once it passes, so the caller's own spacing and
            // casing reach the SQL.
            return orderByField;
        }
        public void loadData()
        {
            // Passing an empty string means no ORDER BY is added.
            loadData("");
        }
        /// <summary>
        /// load currently changed field
        /// </summary>
		public void loadData(string orderByField)
		{
			// Each flagged field adds "cond and ". String values are escaped and put in single
			// quotes; integers are written bare.
			string whereString="";
						if(actionChanged){
				whereString+=String.Format(@"action='{0}' and ",quoteValue(this.action));
			}
			if(assnTypeChanged){
				whereString+=String.Format(@"assnType='{0}' and ",quoteValue(this.assnType));
			}
			if(documentID1Changed){
				whereString+=String.Format(@"documentID1={0} and ",this.documentID1);
			}
			if(documentID2Changed){
				whereString+=String.Format(@"documentID2={0} and ",this.documentID2);
			}
			if(doneByUserIDChanged){
				whereString+=String.Format(@"doneByUserID={0} and ",this.doneByUserID);
			}
			if(groupID1Changed){
				whereString+=String.Format(@"groupID1={0} and ",this.groupID1);
			}
			if(groupID2Changed){
				whereString+=String.Format(@"groupID2={0} and ",this.groupID2);
			}
			if(logIDChanged){
				whereString+=String.Format(@"logID={0} and ",this.logID);
			}
			if(occuredDateTimeChanged){
				// A flagged null date becomes "is null", because "= null" would match no rows.
				whereString+=this.occuredDateTime.HasValue ? String.Format(@"occuredDateTime={0} and ",DB.getDateFormat(this.occuredDateTime)) : "occuredDateTime is null and ";
			}
			if(relationshipChanged){
				whereString+=String.Format(@"relationship='{0}' and ",quoteValue(this.relationship));
			}
			if(textValueChanged){
				whereString+=String.Format(@"textValue='{0}' and ",quoteValue(this.textValue));
			}
			if(userID1Changed){
				whereString+=String.Format(@"userID1={0} and ",this.userID1);
			}
			if(userID2Changed){
				whereString+=String.Format(@"userID2={0} and ",this.userID2);
			}
			// This cuts the last four characters, "and ", leaving a trailing space. For example,
			// "logID=5 and " becomes " where logID=5 ". When no flag is set, the string stays
			// empty and every row is loaded.
			if(whereString.Length>4){
				whereString=" where " + whereString.Substring(0,whereString.Length-4);
			}
			string orderBy="";
			// Only a non-empty order string is validated. Anything other than "" goes through
			// checkOrderBy.
			if(orderByField!=""){
				orderBy = "order by " + checkOrderBy(orderByField);
			}
			// The empty where or order parts just leave extra spaces in the statement.
			string SQL = string.Format(@"select Action,AssnType,DocumentID1,DocumentID2,DoneByUserID,GroupID1,GroupID2,LogID,OccuredDateTime,Relationship,TextValue,UserID1,UserID2 from Log {0} {1}",whereString,orderBy);
			
			DataSet ds = DB.getDataSet(SQL);
			
			// The result table is read by the name "ds", which DB.getDataSet is expected to
			// supply.
			foreach(DataRow dr in ds.Tables["ds"].Rows){
				EVVOZO.Bll.LogEntity entity = new EVVOZO.Bll.LogEntity();
								// A DBNull column is skipped, so the entity keeps its default
								// value for it. For an int that is 0, and for a string or date it
								// is null.
								if(dr["action"]!=System.DBNull.Value){
					entity.action = (System.String)this.assignVar(dr["action"],"string");
				}
				if(dr["assnType"]!=System.DBNull.Value){
					entity.assnType = (System.String)this.assignVar(dr["assnType"],"string");
				}
				if(dr["documentID1"]!=System.DBNull.Value){
					entity.documentID1 = (System.Int32)this.assignVar(dr["documentID1"],"int");
				}
				if(dr["documentID2"]!=System.DBNull.Value){
					entity.documentID2 = (System.Int32)this.assignVar(dr["documentID2"],"int");
				}
				if(dr["doneByUserID"]!=System.DBNull.Value){
					entity.doneByUserID = (System.Int32)this.assignVar(dr["doneByUserID"],"int");
				}
				if(dr["groupID1"]!=System.DBNull.Value){
					entity.groupID1 = (System.Int32)this.assignVar(dr["groupID1"],"int");
				}
				if(dr["groupID2"]!=System.DBNull.Value){
					entity.groupID2 = (System.Int32)this.assignVar(dr["groupID2"],"int");
				}
				if(dr["logID"]!=System.DBNull.Value){
					entity.logID = (System.Int32)this.assignVar(dr["logID"],"int");
				}
				if(dr["occuredDateTime"]!=System.DBNull.Value){
					// A zero-date string comes back from assignVar as null, so the date stays null
					// even though the column was not DBNull.
					entity.occuredDateTime = (System.DateTime?)this.assignVar(dr["occuredDateTime"],"DateTime?");
				}
				if(dr["relationship"]!=System.DBNull.Value){
					entity.relationship = (System.String)this.assignVar(dr["relationship"],"string");
				}
				if(dr["textValue"]!=System.DBNull.Value){
					entity.textValue = (System.String)this.assignVar(dr["textValue"],"string");
				}
				if(dr["userID1"]!=System.DBNull.Value){
					entity.userID1 = (System.Int32)this.assignVar(dr["userID1"],"int");
				}
				if(dr["userID2"]!=System.DBNull.Value){
					entity.userID2 = (System.Int32)this.assignVar(dr["userID2"],"int");
				}
				// Rows are appended in the order the query returned them.
				collectionItems.Add(entity);
			}
					}	
		/// <summary>
		/// The list is created once per instance and never cleared, so calling loadData again adds
		/// to the earlier results.
		/// </summary>
		private ArrayList collectionItems=new ArrayList();
		public ArrayList getArrayList(){
			return collectionItems;
		}
	}
}
