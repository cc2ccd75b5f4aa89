/*
 * Maps one row of the xUsersPermissions table to an object that loads, inserts, updates and
 * deletes it through SQL text passed to DB. Each property setter raises a matching changed flag,
 * and those flags drive the rest: generateWhereClause filters only on flagged columns, save writes
 * only flagged columns, and cleanVars clears them after a load or write. isNew chooses between
 * insert and update in save; the parameterless constructor or a load that finds no row sets it,
 * and finding or inserting a row clears it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Odbc;

namespace EVVOZO.Dal
{
	public class xUsersPermissions
	{
		private bool isNew;
		private Int32 _groupID;
		private bool groupIDChanged;
		private string _permissionCode;
		private bool permissionCodeChanged;
		private Int32 _userID;
		private bool userIDChanged;
		private Int32 _userPermissionID;
		private bool userPermissionIDChanged;


		public Int32 groupID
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


		public string permissionCode
		{
			get
			{
				return _permissionCode;
			}
			set
			{
				_permissionCode = value;
				permissionCodeChanged = true;
			}
		}


		public Int32 userID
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


		public Int32 userPermissionID
		{
			get
			{
				return _userPermissionID;
			}
			set
			{
				_userPermissionID = value;
				userPermissionIDChanged = true;
			}
		}


		public xUsersPermissions(Int32 userPermissionID) 
		{
			// Going through the property raises userPermissionIDChanged, so the where clause that
			// loadData builds filters on this ID alone.
			this.userPermissionID = userPermissionID;
			loadData();
		}


		public xUsersPermissions() 
		{
			isNew = true;
		}


		public void loadData()
		{
			string whereClause = generateWhereClause();
			string sql = String.Format("select xUsersPermissions.GroupID,xUsersPermissions.PermissionCode,xUsersPermissions.UserID,xUsersPermissions.UserPermissionID from xUsersPermissions where {0}", whereClause);
			DataSet ds = DB.getDataSet(sql);
			this.assignClassVarsFromDataSet(ds);
			// Clears the flags that assignClassVarsFromDataSet raised by setting properties, so a
			// following save writes nothing until a property changes again.
			cleanVars();
		}


		public void delete()
		{
			// Deletes by the current userPermissionID value, whether or not it came from the
			// database.
			string sql = String.Format("delete from xUsersPermissions where " + " userPermissionID=" + this.userPermissionID + " ");
			DB.execute(sql);
		}


		public void save()
		{
			if (this.isNew)
			{
				string columns = "";
				string values = "";
				// userPermissionID never enters the insert column list; the database supplies it
				// and executeWithIdentity returns it.
				if (groupIDChanged)
				{
					columns = columns + "groupID,";
					values = values + String.Format("{0},", Convert.ToInt32(groupID));
				}
				if (permissionCodeChanged)
				{
					columns = columns + "permissionCode,";
					values = values + String.Format("{0},", DB.fixQuotes(permissionCode));
				}
				if (userIDChanged)
				{
					columns = columns + "userID,";
					values = values + String.Format("{0},", Convert.ToInt32(userID));
				}
				// Trimming removes the comma left after the last entry, so with only groupID 5 and
				// userID 9 changed the columns become groupID,userID and the values 5,9.
				columns = columns.Trim(new char[] {','});
				values = values.Trim(new char[] {','});
				string sql = String.Format("insert into xUsersPermissions ({0}) values ({1}) ", columns, values);
				this.userPermissionID = DB.executeWithIdentity(sql);
				// Setting the ID through its property above raised userPermissionIDChanged;
				// clearing it here stops the next save from writing the ID back.
				cleanVars();
				this.isNew = false;
			}
			else
			{
				string setStatement = "";
				if (groupIDChanged)
				{
					setStatement = setStatement + String.Format("groupID={0},", groupID);
				}
				if (permissionCodeChanged)
				{
					setStatement = setStatement + String.Format("permissionCode={0},", DB.fixQuotes(permissionCode));
				}
				if (userIDChanged)
				{
					setStatement = setStatement + String.Format("userID={0},", userID);
				}
				if (userPermissionIDChanged)
				{
					setStatement = setStatement + String.Format("userPermissionID={0},", userPermissionID);
				}
				setStatement = setStatement.Trim(new char[] {','});
				string sql = String.Format("update xUsersPermissions set {0} ", setStatement);
				string whereClause = String.Format("userPermissionID={0} ", userPermissionID);
				DB.execute( String.Format("{0} where {1}", sql, whereClause));
				cleanVars();
			}
		}


		private void cleanVars()
		{
			groupIDChanged = false;
			permissionCodeChanged = false;
			userIDChanged = false;
			userPermissionIDChanged = false;
		}


		private string generateWhereClause()
		{
			string whereClause = "";
			if (groupIDChanged)
			{
				whereClause = whereClause + String.Format("xUsersPermissions.groupID={0} and ", groupID);
			}
			if (permissionCodeChanged)
			{
				whereClause = whereClause + String.Format("xUsersPermissions.permissionCode={0} and ", DB.fixQuotes(permissionCode));
			}
			if (userIDChanged)
			{
				whereClause = whereClause + String.Format("xUsersPermissions.userID={0} and ", userID);
			}
			if (userPermissionIDChanged)
			{
				whereClause = whereClause + String.Format("xUsersPermissions.userPermissionID={0} and ", userPermissionID);
			}
			// Dropping four characters removes the trailing "and " and leaves a space, so
			// userPermissionID 7 alone gives "xUsersPermissions.userPermissionID=7 ". With no flag
			// set the clause stays empty.
			if (whereClause.Length > 4 )
			{
				whereClause = whereClause.Substring(0, whereClause.Length - 4);
			}
			return whereClause;
		}


		/// <summary>
		/// Converts a raw column value by type name: "bool" turns "1" or any casing of "true" into
		/// true, "DateTime?" turns that exact text into null and parses anything else, and every
		/// other name, including "int" and "string", returns the value unchanged for the caller to
		/// cast.
		/// </summary>
		private object assignVar(object fromValue, string expectedType)
		{
			object toValue = null;
			switch (expectedType)
			{
				case "bool": 
					if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
						toValue = true;
					else
						toValue = false;
					break;
				case "DateTime?":
					if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
						toValue = null;
					else
						toValue = DateTime.Parse(fromValue.ToString());
					break;
				default: 
					toValue = fromValue;
					break;
			}
			return toValue;
		}


		/// <summary>
		/// Reads only the first row of the table named "ds"; a DBNull column leaves its field
		/// untouched. Setting the properties raises the changed flags, so cleanVars must follow, as
		/// loadData does.
		/// </summary>
		private void assignClassVarsFromDataSet(DataSet ds)
		{
			if (ds.Tables["ds"].Rows.Count > 0)
			{
				isNew = false;
				if (ds.Tables["ds"].Rows[0]["groupID"] != System.DBNull.Value)
				{
					this.groupID = (Int32)assignVar(ds.Tables["ds"].Rows[0]["groupID"], "int");
				}
				if (ds.Tables["ds"].Rows[0]["permissionCode"] != System.DBNull.Value)
				{
					this.permissionCode = (string)assignVar(ds.Tables["ds"].Rows[0]["permissionCode"], "string");
				}
				if (ds.Tables["ds"].Rows[0]["userID"] != System.DBNull.Value)
				{
					this.userID = (Int32)assignVar(ds.Tables["ds"].Rows[0]["userID"], "int");
				}
				if (ds.Tables["ds"].Rows[0]["userPermissionID"] != System.DBNull.Value)
				{
					this.userPermissionID = (Int32)assignVar(ds.Tables["ds"].Rows[0]["userPermissionID"], "int");
				}
			}
			else
			{
				isNew = true;
			}
		}


	}
}
