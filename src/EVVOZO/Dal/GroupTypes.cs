using System;
using System.Data;
using System.Data.SqlClient;

namespace EVVOZO.Dal
{
	/// <summary>
	/// Summary description for clsGroupTypes.
	/// </summary>
	public class GroupTypes
	{
		   bool isNew;

		   #region class attributes
		   string _groupName;
		   bool groupNameChanged;
		   int _groupTypeID;
		   bool groupTypeIDChanged;
		   #endregion

		  #region class properties
		public string groupName
			{
				get	{
					return _groupName;
					}

				set {
					_groupName		=	value;
					groupNameChanged	=	true;
				}
			}
		public int groupTypeID
			{
				get	{
					return _groupTypeID;
					}

				set {
					_groupTypeID		=	value;
					groupTypeIDChanged	=	true;
				}
			}
		   #endregion

		#region class methods
	    /***************************************
				GroupTypes()
		    constructor that load all the object properties again from the database
	    ***************************************/
		public GroupTypes( int groupTypeID )
		{
			// Assigning through the property marks the key as changed, so loadData builds its
			// where clause from it; this must come before loadData.
			this.groupTypeID=groupTypeID;

			loadData();
		}
		/***************************************
				GroupTypes()
			contructor to initialize empty object
		***************************************/
		public GroupTypes()
			{
				isNew=true;
			}

		/***************************************
				loadData()
		load all the object properties again from the database
		***************************************/
		public void loadData()
		{
			string where_clause=generateWhereClause();

			// generate raw sql
			string sql=string.Format("select GroupTypes.GroupName,GroupTypes.GroupTypeID from GroupTypes where {0}",where_clause);

			DataSet ds=DB.getDataSet(sql);
			assignClassVarsFromDataSet(ds);

			// The setters used while reading the row mark every loaded field as changed, so the
			// flags are reset to keep a later save from writing unchanged values.
			cleanVars();
		}

		/***************************************
				delete()
			deletes the current object from database
		***************************************/
		public void delete()
		{
			
			string sql = string.Format("delete from GroupTypes where " + " groupTypeID=" + groupTypeID + " ");
			DB.execute(sql);
		}

		/***************************************
				saveData()
			saves the current object to database
		***************************************/
		public void save()
		{
			// if this is a new object we insert a new row into the database
			if (isNew)
			{
				// Only columns whose setter was called are inserted; the rest are left to the
				// table's defaults.
				string fields="";
				string values="";

				if (groupNameChanged)
				{
					fields+="groupName,";
					values+=string.Format("{0},",DB.fixQuotes(groupName));
				}
				if (groupTypeIDChanged)
				{
					fields+="groupTypeID,";
					values+=string.Format("{0},",Convert.ToInt32(groupTypeID));
				}

				// Drops the trailing comma left by each appended column, so
				// "groupName,groupTypeID," becomes "groupName,groupTypeID".
				fields=fields.Trim(',');
				values=values.Trim(',');

				string sql=string.Format("insert into GroupTypes ({0}) values ({1}) ",fields,values);

				DB.execute(sql);
				cleanVars();

				// Later saves on this object issue an update instead of another insert.
				isNew=false;
				return;
			}

			string set_clause="";

			if (groupNameChanged)
			{
				set_clause+=string.Format("groupName={0},",DB.fixQuotes(groupName));
			}
			if (groupTypeIDChanged)
			{
				set_clause+=string.Format("groupTypeID={0},",groupTypeID);
			}

			set_clause=set_clause.Trim(',');
			// Nothing changed since the last load or save, so no statement is sent.
			if (set_clause.Length==0)
				return;
			// since we're here it must not be a new object
			string sql_update=string.Format("update GroupTypes set {0} ",set_clause);
			string sql_where=string.Format("groupTypeID={0} ",groupTypeID);


			DB.execute(string.Format("{0} where {1}",sql_update,sql_where));

			cleanVars();
		}

		private void cleanVars()
		{
			groupNameChanged=false;
			groupTypeIDChanged=false;
		}

		/// <summary>
		/// Only changed fields take part, each ending in "and "; the last four characters are cut,
		/// so "GroupTypes.groupTypeID=5 and " becomes "GroupTypes.groupTypeID=5 ". With no changed
		/// field the clause stays empty.
		/// </summary>
		private string generateWhereClause()
		{
			string where_clause="";
			if (groupNameChanged)
			{
				where_clause+=string.Format("GroupTypes.groupName={0} and ",DB.fixQuotes(groupName));
			}
			if (groupTypeIDChanged)
			{
				where_clause+=string.Format("GroupTypes.groupTypeID={0} and ",groupTypeID);
			}
			// remove the last 4 chars from the string since they'll be "AND "
			if (where_clause.Length > 4)
				where_clause=where_clause.Substring(0,where_clause.Length-4);

			return where_clause;
		}


		// this function will help us assign variables from database the correct way
		private object assignVar(object fromValue,string expectedType)
		{
			object returnValue;

			// we need bool's to be assigned in a special way
			// since mysql tinyint type will only take 3 characters
			// therefore it won't be able to fit the value false :)
			switch (expectedType)
			{
				case "bool":
					// Any value other than "1" or a case-insensitive "true" reads as false.
					if (fromValue.ToString()=="1" || fromValue.ToString().ToLower()=="true")
						returnValue=true;
					else
						returnValue=false;
					break;
				case "DateTime?":
					// while most datetime fields are NOT NULLABLE
					// some actually are, so make sure we don't assign a string to a null
					// datetime field :)
					if (fromValue.ToString()=="0/0/0000 0:00:00 AM")
						returnValue=null;
					else
						returnValue=DateTime.Parse(fromValue.ToString());
					break;
				default:
					returnValue=fromValue;
					break;
			}

			return returnValue;
		}

		   // this private function will setup all the class attributes from a given datatable (that i got from the database)
		private void	assignClassVarsFromDataSet(DataSet ds)
		{
			// make sure there's data :) based on PRIMARY KEYs dataset should have 1 or 0 rows
			if (ds.Tables["ds"].Rows.Count>0)
			{
				// A null column leaves its field unchanged.
				isNew=false;
				if (ds.Tables["ds"].Rows[0]["groupName"]!=DBNull.Value)
					groupName=(string)assignVar(ds.Tables["ds"].Rows[0]["groupName"],"string");
				if (ds.Tables["ds"].Rows[0]["groupTypeID"]!=DBNull.Value)
					groupTypeID=(int)assignVar(ds.Tables["ds"].Rows[0]["groupTypeID"],"int");
			}
			else
			{
				// No matching row, so the next save inserts one.
				isNew=true;
			}
		}

		#endregion
	}
}
