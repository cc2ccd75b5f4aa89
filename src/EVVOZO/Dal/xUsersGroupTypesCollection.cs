/*
 * Loads every xUsersGroupTypes row that matches the flagged filter properties into a list of
 * xUsersGroupTypesEntity objects, optionally sorted. Filter setters raise flags as in the
 * single-row class. loadData turns the flags into a where clause and checks the sort text against
 * a fixed column list before splicing it in. It then appends one entity per row to the list that
 * getArrayList returns.
 */
using System;
using EVVOZO.Dal;
using EVVOZO.Bll;
using System.Data;
using EVVOZO.Bll;

namespace EVVOZO.Dal{
	public class xUsersGroupTypesCollection{
		private bool isNew;
		
		private string _comments;
		private bool commentsChanged = false;
		private int _groupTypeID;
		private bool groupTypeIDChanged = false;
		private string _type;
		private bool typeChanged = false;
		private int _userID;
		private bool userIDChanged = false;
		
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
		
		public void loadData(){
			loadData("");	
		}
		
		/// <summary>
		/// The flags are not cleared here, so a repeat call reuses the same filter. Rows are
		/// appended to collectionItems without clearing it first.
		/// </summary>
		public void loadData(string orderByField){
			string whereClause = "";
			if(commentsChanged==true)
			{
				whereClause += String.Format("comments={0} and ",DB.fixQuotes(comments));
			}
			if(groupTypeIDChanged==true)
			{
				whereClause += String.Format("groupTypeID={0} and ",groupTypeID);
			}
			if(typeChanged==true)
			{
				whereClause += String.Format("type={0} and ",DB.fixQuotes(type));
			}
			if(userIDChanged==true)
			{
				whereClause += String.Format("userID={0} and ",userID);
			}
			// "userID=7 and " becomes " where userID=7 ". With no flags the text stays empty and
			// every row is selected.
			if(whereClause.Length>4) // strip the " and" off the end
				whereClause = " where " + whereClause.Substring(0,whereClause.Length-4);

			string orderClause = "";
			if(orderByField!="")
			{
				// The sort text goes into the SQL verbatim, so it is used only after
				// isValidOrderBy accepts it; any other text throws an ArgumentException.
				if(!isValidOrderBy(orderByField))
					throw new ArgumentException("Unknown sort column for xUsersGroupTypes.", "orderByField");
				orderClause = "order by " + orderByField;
			}

			string SQL = String.Format("select Comments,GroupTypeID,Type,UserID from xUsersGroupTypes {0} {1}",whereClause, orderClause);
			DataSet ds = DB.getDataSet(SQL);
			// Columns holding DBNull are skipped, so the entity keeps its default for that
			// property.
			foreach(DataRow dr in ds.Tables["ds"].Rows){
				xUsersGroupTypesEntity tempxUsersGroupTypes = new xUsersGroupTypesEntity();
				if(dr["comments"]!=System.DBNull.Value)
				{
					tempxUsersGroupTypes.comments=(string)assignVar(dr["comments"],"string");
				}
				if(dr["groupTypeID"]!=System.DBNull.Value)
				{
					tempxUsersGroupTypes.groupTypeID=(int)assignVar(dr["groupTypeID"],"int");
				}
				if(dr["type"]!=System.DBNull.Value)
				{
					tempxUsersGroupTypes.type=(string)assignVar(dr["type"],"string");
				}
				if(dr["userID"]!=System.DBNull.Value)
				{
					tempxUsersGroupTypes.userID=(int)assignVar(dr["userID"],"int");
				}
				collectionItems.Add(tempxUsersGroupTypes);
			}
		}

		/// <summary>
		/// Each comma-separated part must name a known column, optionally prefixed by
		/// "xUsersGroupTypes.", in any case, followed at most by asc or desc. "type desc, userID"
		/// passes. "type desc, " fails on its empty second part, and "userID desc nulls" fails on
		/// having three tokens.
		/// </summary>
		private static bool isValidOrderBy(string orderByField){
			string[] columns = new string[]{"comments","groupTypeID","type","userID"};
			foreach(string part in orderByField.Split(',')){
				string[] tokens = part.Trim().Split(new char[]{' ','\t'}, StringSplitOptions.RemoveEmptyEntries);
				if(tokens.Length<1 || tokens.Length>2)
					return false;
				string column = tokens[0];
				if(column.StartsWith("xUsersGroupTypes.", StringComparison.OrdinalIgnoreCase))
					column = column.Substring("xUsersGroupTypes.".Length);
				bool known = false;
				foreach(string c in columns){
					if(String.Equals(c, column, StringComparison.OrdinalIgnoreCase))
						known = true;
				}
				if(!known)
					return false;
				if(tokens.Length==2 && !String.Equals(tokens[1], "asc", StringComparison.OrdinalIgnoreCase) && !String.Equals(tokens[1], "desc", StringComparison.OrdinalIgnoreCase))
					return false;
			}
			return true;
		}

		System.Collections.ArrayList collectionItems = new System.Collections.ArrayList();
		/// <summary>
		/// Returns the list itself rather than a copy, so changes made by callers show up in this
		/// object.
		/// </summary>
		public System.Collections.ArrayList getArrayList(){
			return this.collectionItems;
		}

	}
}
