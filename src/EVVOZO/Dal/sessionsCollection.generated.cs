namespace EVVOZO.Dal
{

	using System;
	using EVVOZO.Bll;

/// <summary>
/// This class represents the properties and methods of a collection containing 
/// sessions Business Entities.
/// This file can be extended to add your own properties and methods.
/// </summary>

	public class sessionsCollection {
		#region members
		private bool isNew;
		private System.Nullable<System.DateTime> _sessionDatetime;
		private bool sessionDatetimeChanged;
		private System.String _sessionID;
		private bool sessionIDChanged;
		private System.String _varName;
		private bool varNameChanged;
		private System.String _varValue;
		private bool varValueChanged;

		#endregion members
		#region properties
		/// <summary>
		/// Setting any property, even to null or to the value it already has, makes loadData filter
		/// on that column; properties never set add no condition.
		/// </summary>
		public System.Nullable<System.DateTime> sessionDatetime {
			get{ return _sessionDatetime;}
			set {
				_sessionDatetime=value;
				sessionDatetimeChanged=true;
			}
		}
		public System.String sessionID {
			get{ return _sessionID;}
			set {
				_sessionID=value;
				sessionIDChanged=true;
			}
		}
		public System.String varName {
			get{ return _varName;}
			set {
				_varName=value;
				varNameChanged=true;
			}
		}
		public System.String varValue {
			get{ return _varValue;}
			set {
				_varValue=value;
				varValueChanged=true;
			}
		}
		#endregion properties
		/// <summary>
		/// Converts one non-null cell value by a type label. The callers skip DBNull, so fromValue
		/// is never DBNull here, and a null would throw on ToString.
		/// </summary>
		private System.Object assignVar(System.Object fromValue, string expectedType){
			System.Object toValue = null;
			switch(expectedType){
				case "bool":
					// "1", "true" and "True" give true; any other text, such as "0", "yes" or "2",
					// gives false.
					if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true"){
						toValue = true;
					}else{
						toValue = false;
					}
					break;
				case "DateTime?":
					if (fromValue.ToString() == "0/0/0000 0:00:00 AM") {
						toValue = null;
					}else{
						// The value goes through its string form and is parsed back with the
						// current culture. The fixed text above is the only one that yields null.
						toValue = System.DateTime.Parse(fromValue.ToString());
					}
					break;
				default:
					// Labels other than "bool" and "DateTime?" return the value unconverted, so
					// the caller's cast must match the column's runtime type exactly.
					toValue = fromValue;
					break;
			}
			return toValue;
		}

		#region load_methods
		
/// <summary>
/// Reads from Database and loads the matching rows of sessions 
/// </summary>
		public void loadData(){
			loadData("");
		}
		
/// <summary>
/// Reads from Database and loads the matching rows of sessions 
/// </summary>
/// <param name="orderByField">Name of the column to order on</param>
		public void loadData(string orderByField){
			string where ="";

			if (sessionDatetimeChanged) {
				where += string.Format("sessionDatetime='{0}' and ", sessionDatetime);
			}

			if (sessionIDChanged) {
				where += "sessionID=" + DB.fixQuotes(sessionID) + " and ";
			}

			if (varNameChanged) {
				where += "varName=" + DB.fixQuotes(varName) + " and ";
			}

			if (varValueChanged) {
				where += "varValue=" + DB.fixQuotes(varValue) + " and ";
			}

			// Each condition ends in "and " (4 characters). "sessionID='a' and " becomes
			// "sessionID='a' ". With no property set, the query has no where clause and returns
			// every row.
			if (where.Length > 4){
					where = " where " + where.Substring(0,where.Length - 4);
			} 

			string orderBy = "";
			// An invalid order-by text throws ArgumentException before any query runs.
			if (orderByField != "") {
					orderBy = "order by " + checkOrderBy(orderByField);
			} 

			//Gets Data
			string SQL = string.Format("select SessionDatetime,SessionID,VarName,VarValue from sessions {0} {1}", where, orderBy);
			System.Data.DataSet ds = DB.getDataSet(SQL);


			// Only the table named "ds" is read. Column lookup by name falls back to a
			// case-insensitive match, so "sessionDatetime" finds the selected "SessionDatetime".
			foreach(System.Data.DataRow dr in ds.Tables["ds"].Rows){
				sessionsEntity sessions = new sessionsEntity();

				if (dr["sessionDatetime"] != System.DBNull.Value) {
					sessions.sessionDatetime = (System.Nullable<System.DateTime>)assignVar(dr["sessionDatetime"], "DateTime?");
				}

				if (dr["sessionID"] != System.DBNull.Value) {
					sessions.sessionID = (System.String)assignVar(dr["sessionID"], "string");
				}

				if (dr["varName"] != System.DBNull.Value) {
					sessions.varName = (System.String)assignVar(dr["varName"], "string");
				}

				if (dr["varValue"] != System.DBNull.Value) {
					sessions.varValue = (System.String)assignVar(dr["varValue"], "string");
				}

				// Rows are appended and this class never clears the list, so a second loadData
				// call adds the same rows again.
				collectionItems.Add(sessions);
			}
		}

		private static string checkOrderBy(string orderByField){
			// Accepts a comma-separated list of names, each starting with a letter or underscore,
			// then word characters or dots, each with optional asc or desc. "varName desc,
			// sessionID" passes; "1", "[varName]" and "varName()" do not.
			if (!System.Text.RegularExpressions.Regex.IsMatch(orderByField, @"^\s*[A-Za-z_][\w.]*(\s+(asc|desc))?\s*(,\s*[A-Za-z_][\w.]*(\s+(asc|desc))?\s*)*$", System.Text.RegularExpressions.RegexOptions.IgnoreCase)) {
				throw new ArgumentException("Invalid order by field.", "orderByField");
			}
			return orderByField;
		}

		#endregion load_methods
/// <summary>
/// Returns collection loaded in this object.
/// </summary>
/// <returns></returns>
		public System.Collections.ArrayList getArrayList(){
			return collectionItems;
		}
		private System.Collections.ArrayList collectionItems = new System.Collections.ArrayList();  	//array of business entities this object is representing
	}//end of class
}//end of namespace
