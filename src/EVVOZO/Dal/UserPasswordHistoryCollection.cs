/*
 * Loads rows of the UserPasswordHistory table into a list of UserPasswordHistoryEntity objects.
 * Setting any of the three properties marks it as a filter. loadData then builds an equality where
 * clause from only the marked properties, runs the select through DB.getDataSet, and appends one
 * entity per returned row to the list that getArrayList returns. Filters must therefore be set
 * before loadData is called.
 */
using System;
using System.Collections;
using System.Data;
using EVVOZO.Bll;

namespace EVVOZO.Dal
{
	public class UserPasswordHistoryCollection
	{
		ArrayList collectionItems = new ArrayList();
		bool isNew;

		/// <summary>
		/// Each value is paired with a flag that its setter raises. Only raised flags go into the
		/// where clause, and nothing in this class lowers them again.
		/// </summary>
		private string _lastPassword;				private bool lastPasswordChanged;
		private int _passwordHistoryID;				private bool passwordHistoryIDChanged;
		private int _userID;				private bool userIDChanged;

		public string lastPassword
		{
			get { return _lastPassword; }
			set { _lastPassword = value;lastPasswordChanged=true;}
		}

		public int passwordHistoryID
		{
			get { return _passwordHistoryID; }
			set { _passwordHistoryID = value;passwordHistoryIDChanged=true;}
		}

		public int userID
		{
			get { return _userID; }
			set { _userID = value;userIDChanged=true;}
		}

		/// <summary>
		/// Converts a raw column value according to a type name. "bool" gives true for "1" or any
		/// casing of "true" and false otherwise. "DateTime?" is parsed unless it equals one fixed
		/// text, which gives null. Any other name, including the "string" and "int" used below,
		/// returns the value unchanged.
		/// </summary>
		private object assignVar(object fromValue, string expectedType)
		{
			object retVal= null;
			switch (expectedType)
			{
                case "bool":
                    if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
                        retVal = true;
                    else
                        retVal = false;
                    break;
                case "DateTime?":
                    if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
                        retVal = null;
                    else
                        retVal = DateTime.Parse(fromValue.ToString());
                    break;
                default:
                    retVal = fromValue;
                    break;
            }
			
			return retVal;

		}
		public void loadData()
		{

			this.loadData("");
		}

		public void loadData(string orderByField)
		{
			string whereStr = "";

			if (lastPasswordChanged)
			{
				whereStr += String.Format("lastPassword={0} and ", DB.fixQuotes(lastPassword));
			}
			if (passwordHistoryIDChanged)
			{
				whereStr += String.Format("passwordHistoryID={0} and ", passwordHistoryID);
			}
			if (userIDChanged)
			{
				whereStr += String.Format("userID={0} and ", userID);
			}
			// Every condition ends in "and ", so the last four characters are cut. With only
			// userID 7 set, "userID=7 and " becomes " where userID=7 ". With no flag raised there
			// is no where clause and every row is returned.
			if (whereStr.Length > 4)
			{
				whereStr = " where " + whereStr.Substring(0, whereStr.Length-4);
			}

			string orderStr = "";
			if (orderByField!="")
			{
				orderStr= "order by " + orderByField;
			}

			string sql = String.Format("select LastPassword,PasswordHistoryID,UserID from UserPasswordHistory {0} {1}", whereStr, orderStr);

            DataSet ds = DB.getDataSet(sql);

			// Rows are appended without clearing the list, so a second loadData call adds its rows
			// after the earlier ones. The casts unbox directly, so each column must arrive as
			// exactly the CLR type named. A DBNull column leaves the entity's default.
			foreach (DataRow dr in ds.Tables["ds"].Rows)
			{	
				EVVOZO.Bll.UserPasswordHistoryEntity userPasswordHistoryEntity = 
					new EVVOZO.Bll.UserPasswordHistoryEntity();
				if(dr["lastPassword"]!=System.DBNull.Value)
					userPasswordHistoryEntity.lastPassword = (System.String) assignVar(dr["lastPassword"],"string");
				if(dr["passwordHistoryID"]!=System.DBNull.Value)
					userPasswordHistoryEntity.passwordHistoryID = (System.Int32) assignVar(dr["passwordHistoryID"],"int");
				if(dr["userID"]!=System.DBNull.Value)
					userPasswordHistoryEntity.userID = (System.Int32) assignVar(dr["userID"],"int");

				collectionItems.Add(userPasswordHistoryEntity);
			}			
			
			
		}

		public ArrayList getArrayList()
		{
			return collectionItems;
			
		}
	}
}
