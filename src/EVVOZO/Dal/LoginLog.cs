using System;
using System.Data;


namespace EVVOZO.Dal
{
	/// <summary>
	/// Provides an object representation of the database table LoginLog
	/// and methods to insert, delete and modify data in the table.
	/// </summary>
	/// <remarks>
	/// Use this class when you need to select, insert,
	/// update or delete a single row in the LoginLog table. loadData can return
	/// multiple rows, but will only fill the class with the first row returned from loadData.
	/// </remarks>
	public class LoginLog
	{
		/// <summary>
		/// Starts false, so an object built with a key counts as existing only once
		/// assignClassVarsFromDataSet finds its row. The parameterless constructor sets it true
		/// instead.
		/// </summary>
		private	bool			isNew;

		#region Local Variables
				 
		/// <summary>
		/// Each column has a backing field plus a Changed flag. The flags decide which columns go
		/// into inserts, updates and the load filter, so assign through the properties, not the
		/// fields.
		/// </summary>
		private string 	_iPAddress;
		private bool 		iPAddressChanged = false;
		private int 	_loginAttemptID;
		private bool 		loginAttemptIDChanged = false;
		private System.DateTime? 	_loginDateTime;
		private bool 		loginDateTimeChanged = false;
		private int 	_success;
		private bool 		successChanged = false;
		private int 	_userID;
		private bool 		userIDChanged = false;

		#endregion
		#region Class Properties
		/// <summary>
		///	string iPAddress; 
		/// </summary>
      	public string iPAddress {
        	get {	
        		return _iPAddress;
        	}
        	set {
        		_iPAddress = value; 
        		iPAddressChanged = true;
        	}
		}
		/// <summary>
		///	int loginAttemptID [key, identity, required: true] ; 
		/// </summary>
      	public int loginAttemptID {
        	get {	
        		return _loginAttemptID;
        	}
        	set {
        		_loginAttemptID = value; 
        		loginAttemptIDChanged = true;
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
		///	int success; 
		/// </summary>
      	public int success {
        	get {	
        		return _success;
        	}
        	set {
        		_success = value; 
        		successChanged = true;
        	}
		}
		/// <summary>
		///	int userID; 
		/// </summary>
      	public int userID {
        	get {	
        		return _userID;
        	}
        	set {
        		_userID = value; 
        		userIDChanged = true;
        	}
		}
		#endregion
		/// <summary>
		/// Creates a new LoginLog object and fills the appropriate data fields for a
		/// given primary key. To save a new row, leave out the primary key. The save
		/// method will do an insert. If you pass a primary key, the the save
		/// method will attempt to do an update.
		/// </summary>
		/// <param name="loginAttemptID">	
		/// Sets the value of the key field for this object, thereby enabling you to pull
		/// the present table row out of the database using the loadData method.
		/// </param>
		public LoginLog(int loginAttemptID)
		{
			// This goes through the property so loginAttemptIDChanged is set and loadData filters
			// on the key. If no row matches, the object stays new, and save then inserts and
			// replaces this value with the new identity.
			this.loginAttemptID = loginAttemptID;
			loadData();
		}
		/// <summary>
		/// Creates a new LoginLog object. To save this object as a new row in the
		/// underlying database table, call the save method after setting all of the
		/// data fields you wish to save. To load an existing row, use the alternate
		/// LoginLog (key) constructor to build your object and load
		/// the row automatically, or create the object (without a key) and call the
		/// loadData method after setting the value of the key property.
		/// </summary>
		public LoginLog()
		{
			isNew=true;
		}
		public void loadData()
		{
			string whereClause=generateWhereClause();
			string cmdText=string.Format("select LoginLog.IPAddress,LoginLog.LoginAttemptID,LoginLog.LoginDateTime,LoginLog.Success,LoginLog.UserID from LoginLog where {0}",whereClause);
			DataSet ds=DB.getDataSet(cmdText);
			// Reading goes through the property setters, which raise every Changed flag. The
			// cleanVars call below clears them, so a later save writes only what the caller
			// changes afterwards.
			assignClassVarsFromDataSet(ds);
			//
			// Clean the class variables
			//
			cleanVars();
		}
		/// <summary>
		/// Deletes by key alone and leaves isNew and the fields untouched. An object never loaded
		/// or saved has key 0.
		/// </summary>
		public void delete()
		{
			string cmdText=string.Format(	"delete from LoginLog where " + 
											" loginAttemptID=" + loginAttemptID + " " );
			DB.execute(cmdText);
		}
		public void save()
		{
			if(isNew)
			{
				// loginAttemptID is never listed here, because the database assigns it and
				// executeWithIdentity returns it.
				string variableList="";
				string valueList="";

				if(iPAddressChanged)
				{
					variableList+="iPAddress,";
					valueList+=string.Format("{0},",DB.fixQuotes(iPAddress));
				}
				if(loginDateTimeChanged)
				{
					variableList+="loginDateTime,";
					valueList+=string.Format("{0},",DB.getDateFormat(loginDateTime));
				}
				if(successChanged)
				{
					variableList+="success,";
					valueList+=string.Format("{0},",Convert.ToInt32(success));
				}
				if(userIDChanged)
				{
					variableList+="userID,";
					valueList+=string.Format("{0},",Convert.ToInt32(userID));
				}

				// Trim drops the trailing comma, e.g. "success,userID," becomes "success,userID".
				variableList=variableList.Trim(',');
				valueList=valueList.Trim(',');

				string cmdText=string.Format("insert into LoginLog ({0}) values ({1}) ",variableList,valueList);
				// Setting the key through the property raises its flag, and cleanVars clears it
				// before the next save.
				loginAttemptID=DB.executeWithIdentity(cmdText);
				//
				// Set this object to not be new. This way
				// any subsequent saves will be updates instead of adds.
				//
				cleanVars();
				// From here on, save runs an update keyed on loginAttemptID.
				isNew=false;
			}
			else
			{
				// The key is only used in the where clause, never in the set list.
				string updateValues="";
				if(iPAddressChanged) updateValues+=string.Format("iPAddress={0},",DB.fixQuotes(iPAddress));
				if(loginDateTimeChanged) updateValues+=string.Format("loginDateTime={0},",DB.getDateFormat(loginDateTime));
				if(successChanged) updateValues+=string.Format("success={0},",success);
				if(userIDChanged) updateValues+=string.Format("userID={0},",userID);

				updateValues=updateValues.Trim(',');
				string updateText=string.Format("update LoginLog set {0} ", updateValues);
				string whereClause=string.Format("loginAttemptID={0} ",loginAttemptID);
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
		
			iPAddressChanged=false;
			loginAttemptIDChanged=false;
			loginDateTimeChanged=false;
			successChanged=false;
			userIDChanged=false;

		}
		private string generateWhereClause()
		{
			//
			// Generates a where clause (not including the keyword 'where')
			// based on the local variables. This is used by the loadData method.
			//
			
			string whereClause="";

			if(iPAddressChanged)
			{
				whereClause+=string.Format("LoginLog.iPAddress={0} and ",DB.fixQuotes(iPAddress));
			}
			if(loginAttemptIDChanged)
			{
				whereClause+=string.Format("LoginLog.loginAttemptID={0} and ",loginAttemptID);
			}
			if(loginDateTimeChanged)
			{
				whereClause+=string.Format("LoginLog.loginDateTime={0} and ",DB.getDateFormat(loginDateTime));
			}
			if(successChanged)
			{
				whereClause+=string.Format("LoginLog.success={0} and ",success);
			}
			if(userIDChanged)
			{
				whereClause+=string.Format("LoginLog.userID={0} and ",userID);
			}

			// Cuts the trailing "and ", e.g. "LoginLog.userID=5 and " becomes "LoginLog.userID=5 "
			// with the space kept. Every set flag becomes an equality test, so all changed fields
			// must match, not just the key.
			if(whereClause.Length>4) whereClause=whereClause.Substring(0,whereClause.Length-4);
			return whereClause;

		}
		private object assignVar(object fromValue,string expectedType)
		{
			object assignValue;
			switch (expectedType)
			{
				// Only "1" or "true" in any case map to true. Anything else, such as "0" or "yes",
				// is false.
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
				// The literal zero-date text maps to null. Anything else is parsed by
				// DateTime.Parse under the current culture and throws if it does not parse.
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
				// Strings and ints are returned as read, so the caller's (int) cast unboxes and
				// throws unless the column came back as a 32-bit integer.
				default:
					assignValue=fromValue;
					break;
			}
			return assignValue;
		}
		/// <summary>
		/// Only the first row of the table named "ds" is used. DataRow lookup falls back to
		/// ignoring case when the name is unambiguous, so "iPAddress" finds the selected IPAddress
		/// column. DBNull columns leave the field at its current value.
		/// </summary>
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
				isNew=false;
				if(ds.Tables["ds"].Rows[0]["iPAddress"]!=System.DBNull.Value) iPAddress=(string)assignVar(ds.Tables["ds"].Rows[0]["iPAddress"],"string");
				if(ds.Tables["ds"].Rows[0]["loginAttemptID"]!=System.DBNull.Value) loginAttemptID=(int)assignVar(ds.Tables["ds"].Rows[0]["loginAttemptID"],"int");
				if(ds.Tables["ds"].Rows[0]["loginDateTime"]!=System.DBNull.Value) loginDateTime=(System.DateTime?)assignVar(ds.Tables["ds"].Rows[0]["loginDateTime"],"DateTime?");
				if(ds.Tables["ds"].Rows[0]["success"]!=System.DBNull.Value) success=(int)assignVar(ds.Tables["ds"].Rows[0]["success"],"int");
				if(ds.Tables["ds"].Rows[0]["userID"]!=System.DBNull.Value) userID=(int)assignVar(ds.Tables["ds"].Rows[0]["userID"],"int");
			}
			else
			{
				isNew=true;
			}
		}
	}
}
