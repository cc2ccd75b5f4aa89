/*
 * Maps one row of the xDocumentsDocuments table, identified by the three-part key childDocumentID,
 * parentDocumentID and type, to a self-loading and self-saving object. Setters flag changed
 * fields. loadData filters on the flagged fields, copies the first matching row in, and cleanVars
 * clears the flags and snapshots the key into the _orig fields. save inserts the flagged columns
 * when isNew is set; otherwise it updates them in the row found by the snapshot key, so key
 * columns themselves can be changed. delete uses the current key values.
 */
using System;
using System.Data;

namespace EVVOZO.Dal
{
    public class xDocumentsDocuments
    {
		private bool isNew;

		//private fields
		private int _childDocumentID;
private bool childDocumentIDChanged;
private Nullable<DateTime> _occuredDateTime;
private bool occuredDateTimeChanged;
private int _parentDocumentID;
private bool parentDocumentIDChanged;
private string _type;
private bool typeChanged;
/// <summary>
/// The three _orig fields hold the key as last loaded or saved and form the update's where clause.
/// </summary>
private int _origChildDocumentID;
private int _origParentDocumentID;
private string _origType;

			//public properties
			public int childDocumentID
{
get{ return _childDocumentID; }
set{ _childDocumentID = value; childDocumentIDChanged = true; }
}
public Nullable<DateTime> occuredDateTime
{
get{ return _occuredDateTime; }
set{ _occuredDateTime = value; occuredDateTimeChanged = true; }
}
public int parentDocumentID
{
get{ return _parentDocumentID; }
set{ _parentDocumentID = value; parentDocumentIDChanged = true; }
}
public string type
{
get{ return _type; }
set{ _type = value; typeChanged = true; }
}

		//constructors
		public  xDocumentsDocuments(int childDocumentID, int parentDocumentID, string type)
		{
			this.childDocumentID = childDocumentID;
			this.parentDocumentID = parentDocumentID;
			this.type = type;
			// The three setters have already flagged the key fields, so loadData searches on all
			// three; occuredDateTime is read back but never filtered on here.
			this.loadData();
		}

		
		public xDocumentsDocuments()
		{
			// Marks the object for insert on its first save, without touching the database.
			this.isNew = true;
		}
        

        
		//public methods
		public void loadData()
		{
			// Only flagged fields are used, so a bare loadData on a new object with nothing set
			// builds an empty condition after "where".
			string whereClause = this.generateWhereClause();
			
			string sql = string.Format("select xDocumentsDocuments.ChildDocumentID,xDocumentsDocuments.OccuredDateTime,xDocumentsDocuments.ParentDocumentID,xDocumentsDocuments.Type from xDocumentsDocuments where {0}",whereClause);
			
			DataSet ds = DB.getDataSet(sql);
			
			assignClassVarsFromDataSet(ds);
			
			cleanVars();
		}
		
		public void delete()
		{
			// Matches on the current key property values rather than the _orig snapshot, so
			// changing a key field before delete targets the row with the new key.
			string sql = "delete from xDocumentsDocuments where " +
			" childDocumentID=" + this.childDocumentID +
			" and " +
			" parentDocumentID=" + this.parentDocumentID +
			" and " +
			" type=" + DB.fixQuotes(this.type) + " ";
			DB.execute(sql);
		}

        
		public void save()
		{
			// Inserts only the flagged columns; for example, setting just the three key fields
			// leaves occuredDateTime out, and the table's default applies.
			if(this.isNew)
			{
				string fields = "";
				string values = "";
				
				if(childDocumentIDChanged)
				{
					fields += "childDocumentID,";
					values += string.Format("{0},",Convert.ToInt32(this.childDocumentID));
				}
				if(occuredDateTimeChanged)
				{
					fields += "occuredDateTime,";
					// The date is written as whatever DB.getDateFormat returns for the nullable
					// value, and the same call is used in the update and the filter.
					values += string.Format("{0},",DB.getDateFormat(occuredDateTime));
				}
				if(parentDocumentIDChanged)
				{
					fields += "parentDocumentID,";
					values += string.Format("{0},",Convert.ToInt32(this.parentDocumentID));
				}
				if(typeChanged)
				{
					fields += "type,";
					values += string.Format("{0},",DB.fixQuotes(this.type));
				}
				// Drops the trailing comma from each list, so "childDocumentID,type," becomes
				// "childDocumentID,type".
				fields = fields.Trim(',');
				values = values.Trim(',');
				
				string sql = string.Format("insert into xDocumentsDocuments ({0}) values ({1}) ",
				fields,values);

				DB.execute(sql);
				
				this.cleanVars();
				this.isNew = false;
			}
			else
			{
				string values = "";
				if(childDocumentIDChanged)
				{
					values += string.Format("childDocumentID={0},",this.childDocumentID);
				}
				if(occuredDateTimeChanged)
				{
					values += string.Format("occuredDateTime={0},",DB.getDateFormat(occuredDateTime));
				}
				if(parentDocumentIDChanged)
				{
					values += string.Format("parentDocumentID={0},",this.parentDocumentID);
				}
				if(typeChanged)
				{
					values += string.Format("type={0},",DB.fixQuotes(this.type));
				}
				
				values = values.Trim(',');
				
				string sql = string.Format("update xDocumentsDocuments set {0} ",
				values);
				
				// Uses the key as it was at the last load or save. For example, loading (1, 2,
				// "x") and setting parentDocumentID = 3 updates the row keyed (1, 2, "x") to
				// parent 3.
				string whereClause = string.Format(
"childDocumentID={0} and parentDocumentID={1} and type={2} ",
this._origChildDocumentID ,
this._origParentDocumentID ,
DB.fixQuotes(this._origType) 
);

				
				DB.execute (sql + " where " + whereClause);
				
				this.cleanVars();
			}
		}

		/// <summary>
		/// Runs after every load and save: clears the flags so the next save writes only new edits,
		/// and records the current key as the row's identity.
		/// </summary>
		private void cleanVars()
		{
			this.childDocumentIDChanged = false;
			this.occuredDateTimeChanged = false;
			this.parentDocumentIDChanged = false;
			this.typeChanged = false;
			this._origChildDocumentID = this._childDocumentID;
			this._origParentDocumentID = this._parentDocumentID;
			this._origType = this._type;
		}
		
		private string generateWhereClause()
		{
			string whereClause = "";
			
				// Each flagged field adds "xDocumentsDocuments.<column>=<value> and "; the last
				// four characters are cut so the string ends in a space.
				if(this.childDocumentIDChanged)
				{
					whereClause += string.Format("xDocumentsDocuments.childDocumentID={0} and ",this.childDocumentID);
				}
				if(this.occuredDateTimeChanged)
				{
					whereClause += string.Format("xDocumentsDocuments.occuredDateTime={0} and ",DB.getDateFormat(occuredDateTime));
				}
				if(this.parentDocumentIDChanged)
				{
					whereClause += string.Format("xDocumentsDocuments.parentDocumentID={0} and ",this.parentDocumentID);
				}
				if(this.typeChanged)
				{
					whereClause += string.Format("xDocumentsDocuments.type={0} and ",DB.fixQuotes(this.type));
				}
				
				if(whereClause.Length > 4)
					whereClause = whereClause.Substring(0,whereClause.Length - 4);
				
			return whereClause;
		}
		
		
		private object assignVar(object fromValue, string expectedType)
		{
			object toValue = null;
			switch(expectedType)
				{
					case "bool":
					if(fromValue.ToString()=="1" || fromValue.ToString().ToLower()=="true")
						toValue = true;
					else
						toValue = false;
					break;
					
					case "DateTime?":
					// One fixed text becomes null; any other value goes through DateTime.Parse
					// with the current culture and throws if it can't be read.
					if(fromValue.ToString()=="0/0/0000 0:00:00 AM")toValue = null;
					else toValue = DateTime.Parse(fromValue.ToString());
					break;
					
					default:
					toValue = fromValue; 
					break;
				}
			return toValue;
		}

		private void assignClassVarsFromDataSet(DataSet ds)
		{
			// Only the first row is copied when more than one matches; with none, isNew is set so
			// the next save inserts.
			if(ds.Tables["ds"].Rows.Count > 0)
			{
				this.isNew = false;
				
				if(ds.Tables["ds"].Rows[0]["childDocumentID"] !=  DBNull.Value) 
					this.childDocumentID = (int)assignVar(ds.Tables["ds"].Rows[0]["childDocumentID"],"int");
				// A NULL column is skipped and leaves occuredDateTime as it was; a non-null value
				// goes through the "DateTime?" conversion.
				if(ds.Tables["ds"].Rows[0]["occuredDateTime"] !=  DBNull.Value) 
					this.occuredDateTime = (Nullable<DateTime>)assignVar(ds.Tables["ds"].Rows[0]["occuredDateTime"],"DateTime?");
				if(ds.Tables["ds"].Rows[0]["parentDocumentID"] !=  DBNull.Value) 
					this.parentDocumentID = (int)assignVar(ds.Tables["ds"].Rows[0]["parentDocumentID"],"int");
				if(ds.Tables["ds"].Rows[0]["type"] !=  DBNull.Value) 
					this.type = (string)assignVar(ds.Tables["ds"].Rows[0]["type"],"string");
				
			}
			else
			{
				this.isNew = true;
			}
		}	
	}
}
