using System;
using System.Data;


namespace EVVOZO.Dal
{
	/// <summary>
	/// Provides an object representation of the database table UsersPublic
	/// and methods to insert, delete and modify data in the table.
	/// </summary>
	/// <remarks>
	/// Use this class when you need to select, insert,
	/// update or delete a single row in the UsersPublic table. loadData can return
	/// multiple rows, but will only fill the class with the first row returned from loadData.
	/// </remarks>
	public class UsersPublic
	{
		/// <summary>
		/// Decides whether save inserts or updates. The parameterless constructor sets it, and
		/// loadData sets it from whether a row was found.
		/// </summary>
		private	bool			isNew;

		#region Local Variables
				 
		private string 	_loggedInSessionID;
		/// <summary>
		/// Each Changed flag marks a field set since the last clean. Only flagged fields are
		/// written by save and matched by loadData.
		/// </summary>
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
      	public string loggedInSessionID {
        	get {	
        		return _loggedInSessionID;
        	}
        	set {
        		_loggedInSessionID = value; 
        		loggedInSessionIDChanged = true;
        	}
		}
		/// <summary>
		///	System.DateTime loginDateTime; 
		/// </summary>
      	public System.DateTime? loginDateTime {
        	get {	
        		return _loginDateTime;
        	}
        	set {
        		_loginDateTime = value; 
        		loginDateTimeChanged = true;
        	}
		}
		/// <summary>
		///	System.DateTime pageAccessDateTime; 
		/// </summary>
      	public System.DateTime? pageAccessDateTime {
        	get {	
        		return _pageAccessDateTime;
        	}
        	set {
        		_pageAccessDateTime = value; 
        		pageAccessDateTimeChanged = true;
        	}
		}
		#endregion
		/// <summary>
		/// Creates a new UsersPublic object and fills the appropriate data fields for a
		/// given primary key. To save a new row, leave out the primary key. The save
		/// method will do an insert. If you pass a primary key, the the save
		/// method will attempt to do an update.
		/// </summary>
		/// <param name="loggedInSessionID">	
		/// Sets the value of the key field for this object, thereby enabling you to pull
		/// the present table row out of the database using the loadData method.
		/// </param>
		public UsersPublic(string loggedInSessionID)
		{
			// Setting the key through the property flags it, so loadData filters on this key
			// alone.
			this.loggedInSessionID = loggedInSessionID;
			loadData();
		}
		/// <summary>
		/// Creates a new UsersPublic object. To save this object as a new row in the
		/// underlying database table, call the save method after setting all of the
		/// data fields you wish to save. To load an existing row, use the alternate
		/// UsersPublic (key) constructor to build your object and load
		/// the row automatically, or create the object (without a key) and call the
		/// loadData method after setting the value of the key property.
		/// </summary>
		public UsersPublic()
		{
			isNew=true;
		}
		/// <summary>
		/// Every flagged field goes into the filter, so fields set before the call narrow the
		/// match. Only the first returned row is used.
		/// </summary>
		public void loadData()
		{
			string whereClause=generateWhereClause();
			string cmdText=string.Format("select UsersPublic.LoggedInSessionID,UsersPublic.LoginDateTime,UsersPublic.PageAccessDateTime from UsersPublic where {0}",whereClause);
			DataSet ds=DB.getDataSet(cmdText);
			assignClassVarsFromDataSet(ds);
			//
			// Clean the class variables
			//
			if(!isNew) cleanVars();
		}
		public void delete()
		{
			// Rows are removed by loggedInSessionID alone; the other fields play no part.
			string cmdText=string.Format(	"delete from UsersPublic where " + 
											" loggedInSessionID=" + DB.fixQuotes(loggedInSessionID) + " " );
			DB.execute(cmdText);
		}
		public void save()
		{
			if(isNew)
			{
				string variableList="";
				string valueList="";

				if(loggedInSessionIDChanged)
				{
					variableList+="loggedInSessionID,";
					valueList+=string.Format("{0},",DB.fixQuotes(loggedInSessionID));
				}
				if(loginDateTimeChanged)
				{
					variableList+="loginDateTime,";
					valueList+=string.Format("{0},",DB.getDateFormat(loginDateTime));
				}
				if(pageAccessDateTimeChanged)
				{
					variableList+="pageAccessDateTime,";
					valueList+=string.Format("{0},",DB.getDateFormat(pageAccessDateTime));
				}

				// Drops the trailing comma: "loggedInSessionID,loginDateTime," becomes
				// "loggedInSessionID,loginDateTime".
				variableList=variableList.Trim(',');
				valueList=valueList.Trim(',');

				string cmdText=string.Format("insert into UsersPublic ({0}) values ({1}) ",variableList,valueList);
				DB.execute(cmdText);
				//
				// Set this object to not be new. This way
				// any subsequent saves will be updates instead of adds.
				//
				cleanVars();
				isNew=false;
			}
			else
			{
				// Only flagged fields enter the set list. The where clause uses the current
				// loggedInSessionID value.
				string updateValues="";
				if(loggedInSessionIDChanged) updateValues+=string.Format("loggedInSessionID={0},",DB.fixQuotes(loggedInSessionID));
				if(loginDateTimeChanged) updateValues+=string.Format("loginDateTime={0},",DB.getDateFormat(loginDateTime));
				if(pageAccessDateTimeChanged) updateValues+=string.Format("pageAccessDateTime={0},",DB.getDateFormat(pageAccessDateTime));

				updateValues=updateValues.Trim(',');
				string updateText=string.Format("update UsersPublic set {0} ", updateValues);
				string whereClause=string.Format("loggedInSessionID={0} ",DB.fixQuotes(loggedInSessionID));
				DB.execute(String.Format("{0} where {1}",updateText,whereClause));
				//
				// Clean the class variables
				//
				cleanVars();

			}

		}
		private	void cleanVars()
		{
			//
			// Clean the class local variables
			//
		
			loggedInSessionIDChanged=false;
			loginDateTimeChanged=false;
			pageAccessDateTimeChanged=false;

		}
		private string generateWhereClause()
		{
			//
			// Generates a where clause (not including the keyword 'where')
			// based on the local variables. This is used by the loadData method.
			//
			
			string whereClause="";

			if(loggedInSessionIDChanged)
			{
				whereClause+=string.Format("UsersPublic.loggedInSessionID={0} and ",DB.fixQuotes(loggedInSessionID));
			}
			if(loginDateTimeChanged)
			{
				whereClause+=string.Format("UsersPublic.loginDateTime={0} and ",DB.getDateFormat(loginDateTime));
			}
			if(pageAccessDateTimeChanged)
			{
				whereClause+=string.Format("UsersPublic.pageAccessDateTime={0} and ",DB.getDateFormat(pageAccessDateTime));
			}

			// Example: "UsersPublic.loginDateTime=X and " loses its last 4 characters "and ",
			// leaving "UsersPublic.loginDateTime=X ".
			if(whereClause.Length>4) whereClause=whereClause.Substring(0,whereClause.Length-4);
			return whereClause;

		}
		/// <summary>
		/// "bool" is true only for "1" or "true" in any case; anything else is false. For
		/// "DateTime?", the text "0/0/0000 0:00:00 AM" becomes null, and other text is parsed with
		/// DateTime.Parse, which throws on text it cannot read. Any other type is returned
		/// unchanged, so the caller's cast must match the column's type.
		/// </summary>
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
		private void assignClassVarsFromDataSet(DataSet ds)
		{
			//
			// This function is used by the loadData method. It's goal is to take the values
			// in the dataset and place them in the class local variables.
			//
			// If no rows were returned us the value isNew to make
			// this object's behavior like a new object.
			//
			if(ds.Tables["ds"].Rows.Count>0)
			{
				// Assigning through the properties sets the Changed flags again; loadData clears
				// them afterwards only when a row was found.
				isNew=false;
				if(ds.Tables["ds"].Rows[0]["loggedInSessionID"]!=System.DBNull.Value) loggedInSessionID=(string)assignVar(ds.Tables["ds"].Rows[0]["loggedInSessionID"],"string");
				if(ds.Tables["ds"].Rows[0]["loginDateTime"]!=System.DBNull.Value) loginDateTime=(System.DateTime?)assignVar(ds.Tables["ds"].Rows[0]["loginDateTime"],"DateTime?");
				if(ds.Tables["ds"].Rows[0]["pageAccessDateTime"]!=System.DBNull.Value) pageAccessDateTime=(System.DateTime?)assignVar(ds.Tables["ds"].Rows[0]["pageAccessDateTime"],"DateTime?");
			}
			else
			{
				isNew=true;
			}
		}
	}
}
