/*
 * Represents one xDocumentsGroupTypes row, keyed by documentID and groupTypeID, and reads and
 * writes it with SQL built from strings. Each property setter raises a changed flag. loadData
 * turns the raised flags into a where clause, copies the first returned row into the properties,
 * and then clears the flags, so a later save writes only the fields set afterwards. save inserts
 * while the object is new and updates the keyed row otherwise. delete removes the row matching the
 * current keys.
 */
using System;
using System.Data;

namespace EVVOZO.Dal
{
	public class xDocumentsGroupTypes
	{
		/// <summary>
		/// Stays true until a row has been read or inserted; save uses it to choose between insert
		/// and update.
		/// </summary>
		bool 
			isNew;

		string _comments;		private bool commentsChanged;
		int _documentID;		private bool documentIDChanged;
		int _groupTypeID;		private bool groupTypeIDChanged;
		string _type;		private bool typeChanged;

		public string comments
		{
			get{return _comments;}
			set{_comments = value;commentsChanged=true;}
		}

		public int documentID
		{
			get{return _documentID;}
			set{_documentID = value;documentIDChanged=true;}
		}

		public int groupTypeID
		{
			get{return _groupTypeID;}
			set{_groupTypeID = value;groupTypeIDChanged=true;}
		}

		public string type
		{
			get{return _type;}
			set{_type = value;typeChanged=true;}
		}


		/// <summary>
		/// create an xDocumentsGroupTypes, load based on the supplied primary key
		/// </summary>
		public xDocumentsGroupTypes(int documentID, int groupTypeID)
		{
			// Setting the keys through the properties raises their flags, and those flags are what
			// make loadData filter on them.
			this.documentID=documentID;
			this.groupTypeID=groupTypeID;
			loadData();
		}

		/// <summary>
		/// create a new, empty xDocumentsGroupTypes record
		/// </summary>
		public xDocumentsGroupTypes()
		{
			// No flags are raised here, so a save straight after this constructor inserts only the
			// columns set in between.
			this.isNew = true;
		}

		#region (2) DB management

		/// <summary>
		/// load the record from the database based on the changed fields
		/// </summary>
		public void loadData()
		{
			string whereStr = this.generateWhereClause();

			string sql = String.Format("select xDocumentsGroupTypes.Comments,xDocumentsGroupTypes.DocumentID,xDocumentsGroupTypes.GroupTypeID,xDocumentsGroupTypes.Type from xDocumentsGroupTypes where {0}",whereStr);

            DataSet ds = DB.getDataSet(sql);
			// Copying the row goes through the setters and raises the flags again, so cleanVars
			// has to run after the copy, not before it.
			this.assignClassVarsFromDataSet(ds);

			this.cleanVars();
		}

		/// <summary>
		/// delete this record from the DB
		/// </summary>
		public void delete()
		{
			// The format string has no placeholders, so the empty argument is ignored and the
			// concatenated text is sent as it is.
			string sql = string.Format("delete from xDocumentsGroupTypes where " +
				" documentID=" + documentID + " and " + 
				" groupTypeID=" + groupTypeID + " " ,"");
            DB.execute(sql);
		}

		/// <summary>
		/// Save this object
		/// </summary>
		public void save()
		{
			if (this.isNew)
			{
				//create field list and values to insert

				string fieldsStr = "";
				string valuesStr = "";
				
				// Only changed columns are inserted. With just comments and type set, the two
				// lists become "comments,type" and the two matching values once the trailing
				// commas are trimmed.
				if (commentsChanged)
				{
					fieldsStr += String.Format("comments,");
					valuesStr += String.Format("{0},",DB.fixQuotes(comments));
				}
				if (documentIDChanged)
				{
					fieldsStr += String.Format("documentID,");
					valuesStr += String.Format("{0},",Convert.ToInt32(documentID));
				}
				if (groupTypeIDChanged)
				{
					fieldsStr += String.Format("groupTypeID,");
					valuesStr += String.Format("{0},",Convert.ToInt32(groupTypeID));
				}
				if (typeChanged)
				{
					fieldsStr += String.Format("type,");
					valuesStr += String.Format("{0},",DB.fixQuotes(type));
				}
				
				//clean up - remove trailing comma's
				fieldsStr = fieldsStr.Trim(',');
				valuesStr = valuesStr.Trim(',');
				
				string sql = String.Format("insert into xDocumentsGroupTypes ({0}) values ({1}) ",fieldsStr,valuesStr);
                DB.execute(sql);
				//must reset all the changed vars
				this.cleanVars();
				// Later saves on this object now take the update branch.
				this.isNew = false;
			}
			else
			{
				//update 

				string updateStr ="";
				if (commentsChanged)
				{
					updateStr += String.Format("comments={0},",DB.fixQuotes(comments));
				}
				if (documentIDChanged)
				{
					updateStr += String.Format("documentID={0},",documentID);
				}
				if (groupTypeIDChanged)
				{
					updateStr += String.Format("groupTypeID={0},",groupTypeID);
				}
				if (typeChanged)
				{
					updateStr += String.Format("type={0},",DB.fixQuotes(type));
				}
				
				//clean up - remove trailing comma's
				updateStr = updateStr.Trim(',');
				
				string sql = String.Format("update xDocumentsGroupTypes set {0} ",updateStr);
				// The row to update is matched on the current documentID and groupTypeID property
				// values.
				string whereStr = String.Format("documentID={0} and groupTypeID={1} ", documentID , groupTypeID);
				// With no changed field the update string is empty and no statement is sent, but
				// the flags are still cleared below.
				if (updateStr.Length > 0)
                	DB.execute(String.Format("{0} where {1}", sql, whereStr));
				//must reset all the changed vars
				this.cleanVars();
			}
		}
		/// cleans change markers
		private void cleanVars()
		{
			commentsChanged=false;
			documentIDChanged=false;
			groupTypeIDChanged=false;
			typeChanged=false;
					}
		/// generate the "where" caluse when retriving data,
		/// uses the values of the changed fields
		private string generateWhereClause()
		{
			string where="";
			
			if (commentsChanged)
			{
				where += String.Format("xDocumentsGroupTypes.comments={0} and ", DB.fixQuotes(comments));
			}
			if (documentIDChanged)
			{
				where += String.Format("xDocumentsGroupTypes.documentID={0} and ", documentID);
			}
			if (groupTypeIDChanged)
			{
				where += String.Format("xDocumentsGroupTypes.groupTypeID={0} and ", groupTypeID);
			}
			if (typeChanged)
			{
				where += String.Format("xDocumentsGroupTypes.type={0} and ", DB.fixQuotes(type));
			}

			// Every condition ends in "and ", so the last four characters are cut. With keys 3 and
			// 5 set, the result is "xDocumentsGroupTypes.documentID=3 and
			// xDocumentsGroupTypes.groupTypeID=5 ", keeping the trailing space.
			if (where.Length>4)
			{
				where = where.Substring(0,where.Length-4);//remove the final and
			}
			return where;
		}
		
		#endregion

		/// <summary>
		/// The callers below pass only "string" and "int", which fall to the default case and
		/// return the column value unchanged, so the casts that follow need the exact CLR type.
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

		private void assignClassVarsFromDataSet(DataSet ds)
		{
			// Only the first row is read. When no row comes back, the object is marked new so that
			// a later save inserts rather than updates. A DBNull column leaves the matching
			// property as it was.
			if (ds.Tables["ds"].Rows.Count>0)
			{
				this.isNew = false;
	
				if (ds.Tables["ds"].Rows[0]["comments"]!=System.DBNull.Value)
					this.comments = (System.String) assignVar(ds.Tables["ds"].Rows[0]["comments"],"string");

				if (ds.Tables["ds"].Rows[0]["documentID"]!=System.DBNull.Value)
					this.documentID = (System.Int32) assignVar(ds.Tables["ds"].Rows[0]["documentID"],"int");

				if (ds.Tables["ds"].Rows[0]["groupTypeID"]!=System.DBNull.Value)
					this.groupTypeID = (System.Int32) assignVar(ds.Tables["ds"].Rows[0]["groupTypeID"],"int");

				if (ds.Tables["ds"].Rows[0]["type"]!=System.DBNull.Value)
					this.type = (System.String) assignVar(ds.Tables["ds"].Rows[0]["type"],"string");

			}
			else
			{
				this.isNew = true;
			}



		}
		
	}
}
