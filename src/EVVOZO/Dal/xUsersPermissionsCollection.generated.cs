namespace EVVOZO.Dal
{

	using System;
	using EVVOZO.Bll;

/// <summary>
/// This class represents the properties and methods of a collection containing 
/// xUsersPermissions Business Entities.
/// This file can be extended to add your own properties and methods.
/// </summary>

	public class xUsersPermissionsCollection {
		#region members
		/// <summary>
		/// These are filter values, not a row: each property that is set adds an equality test to
		/// loadData's WHERE. With none set, every row of xUsersPermissions is loaded.
		/// </summary>
		private bool isNew;
		private int _groupID;
		private bool groupIDChanged;
		private System.String _permissionCode;
		private bool permissionCodeChanged;
		private int _userID;
		private bool userIDChanged;
		private int _userPermissionID;
		private bool userPermissionIDChanged;

		#endregion members
		#region properties
		public int groupID {
			get{ return _groupID;}
			set {
				_groupID=value;
				groupIDChanged=true;
			}
		}
		public System.String permissionCode {
			get{ return _permissionCode;}
			set {
				_permissionCode=value;
				permissionCodeChanged=true;
			}
		}
		public int userID {
			get{ return _userID;}
			set {
				_userID=value;
				userIDChanged=true;
			}
		}
		public int userPermissionID {
			get{ return _userPermissionID;}
			set {
				_userPermissionID=value;
				userPermissionIDChanged=true;
			}
		}
		#endregion properties
		private System.Object assignVar(System.Object fromValue, string expectedType){
			System.Object toValue = null;
			switch(expectedType){
				case "bool":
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
						toValue = System.DateTime.Parse(fromValue.ToString());
					}
					break;
				default:
					toValue = fromValue;
					break;
			}
			return toValue;
		}

		#region load_methods
		
/// <summary>
/// Reads from Database and loads the matching rows of xUsersPermissions 
/// </summary>
		public void loadData(){
			// An empty order field means no order by clause.
			loadData("");
		}
		
/// <summary>
/// Reads from Database and loads the matching rows of xUsersPermissions 
/// </summary>
/// <param name="orderByField">Name of the column to order on</param>
		public void loadData(string orderByField){
			string where ="";

			if (groupIDChanged) {
				where += "groupID=" + groupID + " and ";
			}

			if (permissionCodeChanged) {
				where += "permissionCode=" + DB.fixQuotes(permissionCode) + " and ";
			}

			if (userIDChanged) {
				where += "userID=" + userID + " and ";
			}

			if (userPermissionIDChanged) {
				where += "userPermissionID=" + userPermissionID + " and ";
			}

			// Cuts "and " and keeps the space before it, e.g. "userID=4 and " gives " where
			// userID=4 ".
			if (where.Length > 4){
					where = " where " + where.Substring(0,where.Length - 4);
			} 

			string orderBy = "";
			if (orderByField != "") {
					// The column list is checked before it is placed in the SQL.
					orderBy = "order by " + checkOrderBy(orderByField);
			} 

			//Gets Data
			string SQL = string.Format("select GroupID,PermissionCode,UserID,UserPermissionID from xUsersPermissions {0} {1}", where, orderBy);
			System.Data.DataSet ds = DB.getDataSet(SQL);


			// Rows are appended to collectionItems, which is never cleared here, so a second
			// loadData adds to the earlier results.
			foreach(System.Data.DataRow dr in ds.Tables["ds"].Rows){
				xUsersPermissionsEntity xUsersPermissions = new xUsersPermissionsEntity();

				if (dr["groupID"] != System.DBNull.Value) {
					xUsersPermissions.groupID = (int)assignVar(dr["groupID"], "int");
				}

				if (dr["permissionCode"] != System.DBNull.Value) {
					xUsersPermissions.permissionCode = (System.String)assignVar(dr["permissionCode"], "string");
				}

				if (dr["userID"] != System.DBNull.Value) {
					xUsersPermissions.userID = (int)assignVar(dr["userID"], "int");
				}

				if (dr["userPermissionID"] != System.DBNull.Value) {
					xUsersPermissions.userPermissionID = (int)assignVar(dr["userPermissionID"], "int");
				}

				collectionItems.Add(xUsersPermissions);
			}
		}

		/// <summary>
		/// Accepts comma-separated names made of letters, digits, underscores and dots, each
		/// optionally followed by asc or desc in any case. For example, "userID desc, groupID"
		/// passes; anything else throws ArgumentException.
		/// </summary>
		private static string checkOrderBy(string orderByField){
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
			// Returns the list this object keeps, not a copy.
			return collectionItems;
		}
		private System.Collections.ArrayList collectionItems = new System.Collections.ArrayList();  	//array of business entities this object is representing
	}//end of class
}//end of namespace
