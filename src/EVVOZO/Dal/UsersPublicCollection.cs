using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;

namespace EVVOZO.Dal
{
	/// <summary>
	/// Provides an object representation of the database table UsersPublic
	/// and methods for selecting the data that is in this table. It is
	/// designed for use in data bound collection objects.
	/// </summary>
	/// <remarks>
	/// Use this class or derivitives of it when you need to perform a select
	/// that will return multiple rows. The resulting dataset will be transformed
	/// into a entity of the type loaded into this object.
	/// </remarks>
	public class UsersPublicCollection
	{
		private bool isNew;
		private ArrayList collectionItems = new ArrayList();

		#region Local Variables
				 
		private string 	_loggedInSessionID;
		private bool 		loggedInSessionIDChanged = false;
		private System.DateTime? 	_loginDateTime;
		private bool 		loginDateTimeChanged = false;
		private System.DateTime? 	_pageAccessDateTime;
		private bool 		pageAccessDateTimeChanged = false;

		#endregion

		#region Class Properties
		/// <summary>
		///	string loggedInSessionID [key, required: true] ; 
		/// </summary>
		public string loggedInSessionID
		{
			get { return _loggedInSessionID; }
			// Setting this property, even to null, makes it a filter in loadData from then on.
			set { _loggedInSessionID = value; loggedInSessionIDChanged = true; }
		}
		/// <summary>
		///	System.DateTime loginDateTime; 
		/// </summary>
		public System.DateTime? loginDateTime
		{
			get { return _loginDateTime; }
			set { _loginDateTime = value; loginDateTimeChanged = true; }
		}
		/// <summary>
		///	System.DateTime pageAccessDateTime; 
		/// </summary>
		public System.DateTime? pageAccessDateTime
		{
			get { return _pageAccessDateTime; }
			set { _pageAccessDateTime = value; pageAccessDateTimeChanged = true; }
		}
		#endregion
		private object assignVar(object fromValue,string expectedType)
		{
			object assignValue;
			switch (expectedType)
			{
				case "bool":
					if(fromValue.ToString()=="1" || fromValue.ToString().ToLower()=="true")
					{
						assignValue=true;
					}
					else
					{
						assignValue=false;
					}
					break;
				case "DateTime?":
					if(fromValue.ToString()=="0/0/0000 0:00:00 AM")
					{
						assignValue=null; //date was null in DB.  We need to return that value.
					}
					else
					{
						assignValue=DateTime.Parse(fromValue.ToString());
					}
					break;
				default:
					assignValue=fromValue;
					break;
			}
			return assignValue;
		}

		public void loadData()
		{
			loadData("");
		}
		public void loadData(string orderByField)
		{
			//
			// Generates a where clause (not including the keyword 'where')
			// based on the local variables. This is used by the loadData method.
			//

			string whereClause="";
			if(loggedInSessionIDChanged)
			{
				// No quotes are added around the value. The text from DB.fixQuotes is placed
				// directly after "=".
				whereClause+=string.Format("loggedInSessionID={0} and ",DB.fixQuotes(loggedInSessionID));
			}
			if(loginDateTimeChanged)
			{
				// The date is formatted with the default ToString inside single quotes, so its
				// text depends on the current culture. A null value gives loginDateTime=''.
				whereClause+=string.Format("loginDateTime='{0}' and ",loginDateTime);
			}
			if(pageAccessDateTimeChanged)
			{
				whereClause+=string.Format("pageAccessDateTime='{0}' and ",pageAccessDateTime);
			}

			// This trims the trailing "and " (4 characters). With no filters the string is empty,
			// and every UsersPublic row is returned.
			if(whereClause.Length>4) whereClause=" where " + whereClause.Substring(0,whereClause.Length-4);

			string orderByClause="";
			if(orderByField!="") orderByClause="order by " + orderByField;
			// Column names here differ in case from those read below. The lookup still works
			// because DataRow column names fall back to a case-insensitive match.
			string cmdText=string.Format("select LoggedInSessionID,LoginDateTime,PageAccessDateTime from UsersPublic {0} {1}" ,whereClause,orderByClause);

			DataSet ds=DB.getDataSet(cmdText);
			foreach(DataRow dr in ds.Tables["ds"].Rows)
			{
				Bll.UsersPublicEntity tempEntity;
				// The parameterless constructor is used, so no key lookup happens. Only the
				// non-null columns of this row are copied in.
				tempEntity=new Bll.UsersPublicEntity();
				if(dr["loggedInSessionID"]!=System.DBNull.Value) tempEntity.loggedInSessionID=(string)assignVar(dr["loggedInSessionID"],"string");
				if(dr["loginDateTime"]!=System.DBNull.Value) tempEntity.loginDateTime=(System.DateTime?)assignVar(dr["loginDateTime"],"DateTime?");
				if(dr["pageAccessDateTime"]!=System.DBNull.Value) tempEntity.pageAccessDateTime=(System.DateTime?)assignVar(dr["pageAccessDateTime"],"DateTime?");
				collectionItems.Add(tempEntity);
			}
		}
		public ArrayList getArrayList()
		{
			return collectionItems;
		}
	}
}
