/*
 * Maps one row of xUsersGroupTypes, identified by the three-part key groupTypeID, type and userID,
 * using the same changed-flag pattern. Setters raise flags, loadData filters on the flagged
 * columns and copies the first row back, save inserts or updates only flagged columns, and
 * cleanVars clears the flags. It also keeps a copy of the key as of the last load or save, so an
 * update can change key columns and still address the row it started from.
 */
using System;
using EVVOZO.Bll;
using System.Data;
using EVVOZO.Bll;

namespace EVVOZO.Dal{
	public class xUsersGroupTypes{
		private bool isNew;
		
		private string _comments;
		private bool commentsChanged = false;
		private int _groupTypeID;
		private bool groupTypeIDChanged = false;
		private string _type;
		private bool typeChanged = false;
		private int _userID;
		private bool userIDChanged = false;
		/// <summary>
		/// Key snapshot taken in cleanVars; the WHERE clause of save's update uses these values,
		/// not the current ones.
		/// </summary>
		private int _origGroupTypeID;
		private string _origType;
		private int _origUserID;
		
		public string comments{
			get{return _comments;}
			set {this._comments = value;
				commentsChanged = true;
			}
		}
		public int groupTypeID{
			get{return _groupTypeID;}
			set {this._groupTypeID = value;
				groupTypeIDChanged = true;
			}
		}
		public string type{
			get{return _type;}
			set {this._type = value;
				typeChanged = true;
			}
		}
		public int userID{
			get{return _userID;}
			set {this._userID = value;
				userIDChanged = true;
			}
		}

		/// <summary>
		/// All three key setters raise flags and comments is not set, so the lookup filters on the
		/// key alone: groupTypeID=3 and userID=7, plus the quoted type, for those arguments.
		/// </summary>
		public xUsersGroupTypes(int groupTypeID,string type,int userID){
			this.groupTypeID=groupTypeID;
			this.type=type;
			this.userID=userID;
			loadData();
		}

		public xUsersGroupTypes(){
			isNew = true;
		}
		
		public void loadData(){
			string whereClause = generateWhereClause();
			string SQL = String.Format("select xUsersGroupTypes.Comments,xUsersGroupTypes.GroupTypeID,xUsersGroupTypes.Type,xUsersGroupTypes.UserID from xUsersGroupTypes where {0}",whereClause);
			DataSet ds = DB.getDataSet(SQL);
			assignClassVarsFromDataSet(ds);
			cleanVars();
		}
		
		/// <summary>
		/// Deletes by the current key values, not by the snapshot, so it targets the row the key
		/// now describes.
		/// </summary>
		public void delete(){
			string SQL = String.Format("delete from xUsersGroupTypes where " +  
			" groupTypeID="+groupTypeID+" and " +  
			" type="+DB.fixQuotes(type)+" and " +  
			" userID="+userID+" " + 
			"",new object[] {});
			DB.execute(SQL);
		}
		
		public void save(){
			if(isNew){
				string cols = "";
				string vals = "";
				if(commentsChanged==true)
				{
					cols += "comments,";
					vals += String.Format("{0},",DB.fixQuotes(comments));
				}
				if(groupTypeIDChanged==true)
				{
					cols += "groupTypeID,";
					vals += String.Format("{0},",Convert.ToInt32(groupTypeID));
				}
				if(typeChanged==true)
				{
					cols += "type,";
					vals += String.Format("{0},",DB.fixQuotes(type));
				}
				if(userIDChanged==true)
				{
					cols += "userID,";
					vals += String.Format("{0},",Convert.ToInt32(userID));
				}
				cols = cols.Trim(new char[]{','});
				vals = vals.Trim(new char[]{','});
				string SQL = String.Format("insert into xUsersGroupTypes ({0}) values ({1}) ",cols,vals);
				// No generated value is read back; the key columns supplied by the caller identify
				// the new row.
				DB.execute(SQL);
				cleanVars();
				isNew = false;
				return;
			}
			
			string setClause = "";
			
			if(commentsChanged==true)
			{
				setClause += String.Format("comments={0},",DB.fixQuotes(comments));
			}
			if(groupTypeIDChanged==true)
			{
				setClause += String.Format("groupTypeID={0},",groupTypeID);
			}
			if(typeChanged==true)
			{
				setClause += String.Format("type={0},",DB.fixQuotes(type));
			}
			if(userIDChanged==true)
			{
				setClause += String.Format("userID={0},",userID);
			}
			setClause = setClause.Trim(new char[]{','});
		
			string sql = String.Format("update xUsersGroupTypes set {0} ",setClause);
			// Example: a row loaded with userID 7 and then set to 8 produces set userID=8 with
			// where ... userID=7, which moves the row to its new key.
			string whereClause = String.Format("groupTypeID={0} and type={1} and userID={2} ",_origGroupTypeID,DB.fixQuotes(_origType),_origUserID);
		
	        DB.execute(String.Format("{0} where {1}",sql,whereClause));

			cleanVars();
		}
		
		private void cleanVars(){
			// The current key is copied into the snapshot before the flags clear, after every load
			// and save, so the next update finds the row under the key it has in the database.
			_origGroupTypeID = _groupTypeID;
			_origType = _type;
			_origUserID = _userID;
			commentsChanged = false;
			
			groupTypeIDChanged = false;
			
			typeChanged = false;
			
			userIDChanged = false;
			
		}
		
		private string generateWhereClause(){
			string whereClause = "";
			
			if(commentsChanged==true)
			{
				whereClause += String.Format("xUsersGroupTypes.comments={0} and ",DB.fixQuotes(comments));	
			}
			if(groupTypeIDChanged==true)
			{
				whereClause += String.Format("xUsersGroupTypes.groupTypeID={0} and ",groupTypeID);	
			}
			if(typeChanged==true)
			{
				whereClause += String.Format("xUsersGroupTypes.type={0} and ",DB.fixQuotes(type));	
			}
			if(userIDChanged==true)
			{
				whereClause += String.Format("xUsersGroupTypes.userID={0} and ",userID);	
			}
			
			// "...userID=7 and " loses its last four characters, leaving "...userID=7 ".
			if(whereClause.Length>4) // strip the " and" off the end
				whereClause = whereClause.Substring(0,whereClause.Length-4);
			return whereClause;
		}
		
		private object assignVar(object fromValue, string expectedType){
			object toValue = null;
			switch(expectedType){
				case "bool":
					if(fromValue.ToString()=="1" || fromValue.ToString().ToLower()=="true")
					{
						toValue = true;
					}
					else
					{
						toValue = false;
					}
					break;
				case "DateTime?":
					if(fromValue.ToString()=="0/0/0000 0:00:00 AM")
						toValue = null;
					else 
						toValue = (DateTime)DateTime.Parse(fromValue.ToString());
					break;
				default:
					toValue = fromValue;
					break;
			}
			return toValue;
		}
		
		/// <summary>
		/// Reads the first row only, and columns holding DBNull keep their prior values. The setter
		/// calls raise flags that loadData clears afterwards.
		/// </summary>
		private void assignClassVarsFromDataSet(DataSet ds){
			if(ds.Tables["ds"].Rows.Count>0){
				isNew = false;
				if(ds.Tables["ds"].Rows[0]["comments"]!=System.DBNull.Value)
				{
					comments=(string)assignVar(ds.Tables["ds"].Rows[0]["comments"],"string");
				}
				if(ds.Tables["ds"].Rows[0]["groupTypeID"]!=System.DBNull.Value)
				{
					groupTypeID=(int)assignVar(ds.Tables["ds"].Rows[0]["groupTypeID"],"int");
				}
				if(ds.Tables["ds"].Rows[0]["type"]!=System.DBNull.Value)
				{
					type=(string)assignVar(ds.Tables["ds"].Rows[0]["type"],"string");
				}
				if(ds.Tables["ds"].Rows[0]["userID"]!=System.DBNull.Value)
				{
					userID=(int)assignVar(ds.Tables["ds"].Rows[0]["userID"],"int");
				}
			}
			else{
				// No row found, so the next save takes the insert path.
				isNew = true;
			}
		}

	}
} 
