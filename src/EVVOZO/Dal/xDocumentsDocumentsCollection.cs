/*
 * Loads rows of the xDocumentsDocuments table, each holding a parent and a child document ID, an
 * occurrence time and a type text, into xDocumentsDocumentsEntity objects. Assigned properties
 * become and-joined filters and an optional validated sort is appended. One select runs, and each
 * row is converted through assignVar and appended to the list returned by getArrayList.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace EVVOZO.Dal
{
	public class xDocumentsDocumentsCollection 
	{
		/// <summary>
		/// Filled by loadData; repeated calls append to it without clearing it.
		/// </summary>
		private System.Collections.ArrayList collectionItems = new System.Collections.ArrayList();
		private bool isNew;

		private int _childDocumentID;
		private bool childDocumentIDChanged;
		public int childDocumentID  {
			set { 
				_childDocumentID=value; 
				this.childDocumentIDChanged=true; 
			}
			get{ return _childDocumentID;}
		}

		private Nullable<DateTime> _occuredDateTime;
		private bool occuredDateTimeChanged;
		/// <summary>
		/// Null is a usable filter value here: assigning it flags the field, and loadData then asks
		/// for rows with no time.
		/// </summary>
		public Nullable<DateTime> occuredDateTime  {
			set { 
				_occuredDateTime=value; 
				this.occuredDateTimeChanged=true; 
			}
			get{ return _occuredDateTime;}
		}

		private int _parentDocumentID;
		private bool parentDocumentIDChanged;
		public int parentDocumentID  {
			set { 
				_parentDocumentID=value; 
				this.parentDocumentIDChanged=true; 
			}
			get{ return _parentDocumentID;}
		}

		private string _type;
		private bool typeChanged;
		public string type  {
			set { 
				_type=value; 
				this.typeChanged=true; 
			}
			get{ return _type;}
		}

		/// <summary>
		/// For DateTime?, the placeholder text gives null and other text goes through
		/// DateTime.Parse, which follows the current culture's date format.
		/// </summary>
		private object assignVar(Object fromValue, string expectedType) {
			object result=null;
			switch (expectedType){
				case "bool":{
					if (fromValue.ToString()=="1" || fromValue.ToString().ToLower()=="true") { 
						result=true;
					} else {
						result=false;
					}
					break;
				}
				case "DateTime?":{
					if (fromValue.ToString() == "0/0/0000 0:00:00 AM") {  
						result=null;
					} else {
						result=DateTime.Parse(fromValue.ToString());
					}
					break;
				}
				default:{
					result=fromValue;
					break;		
				}
			}
			return result;
		}

		public  void loadData()	{
			loadData("");
		}

		public void loadData(string orderByField)	{
			string whereClause="";
			if (this.childDocumentIDChanged) {
				// The arguments are the value first and the column name second, so child ID 5
				// gives childDocumentID=5.
				whereClause+=String.Format("{1}={0} and ",this.childDocumentID, "childDocumentID");
			}
			if (this.occuredDateTimeChanged) {
				// A set time is written through DB.getDateFormat; a null time becomes
				// occuredDateTime is null rather than an equality test.
				whereClause+=this.occuredDateTime.HasValue ? String.Format("{1}={0} and ",DB.getDateFormat(this.occuredDateTime), "occuredDateTime") : "occuredDateTime is null and ";
			}
			if (this.parentDocumentIDChanged) {
				whereClause+=String.Format("{1}={0} and ",this.parentDocumentID, "parentDocumentID");
			}
			if (this.typeChanged) {
				whereClause+=String.Format("{1}={0} and ",DB.fixQuotes(this.type), "type");
			}
			// Drops the last "and " and prefixes where; with nothing flagged, every row is
			// selected.
			if (whereClause.Length>4) {
				whereClause=" where " + whereClause.Substring(0, whereClause.Length-4);
			}
			string orderBySQL="";
			if (orderByField!="") {
				// Validated before use because the text is pasted into the SQL; a null value
				// reaches the check and throws.
				checkOrderBy(orderByField);
				orderBySQL="order by " + orderByField;
			}
			
			string sql=String.Format("select {1},{2},{3},{4} from {0} {5} {6}", 
					"xDocumentsDocuments",
					"ChildDocumentID",
					"OccuredDateTime",
					"ParentDocumentID",
					"Type",
					whereClause,
					orderBySQL);
			DataSet ds = DB.getDataSet(sql);
			foreach (DataRow dr in ds.Tables["ds"].Rows) {
				EVVOZO.Bll.xDocumentsDocumentsEntity item = new EVVOZO.Bll.xDocumentsDocumentsEntity();
				if (dr["childDocumentID"]!=System.DBNull.Value) { item.childDocumentID=(System.Int32) assignVar(dr["childDocumentID"], "System.Int32"); }
				// A NULL time is skipped, so the item keeps its default; a non-NULL value can
				// still become null through the placeholder rule in assignVar.
				if (dr["occuredDateTime"]!=System.DBNull.Value) { item.occuredDateTime=(Nullable<DateTime>) assignVar(dr["occuredDateTime"], "DateTime?"); }
				if (dr["parentDocumentID"]!=System.DBNull.Value) { item.parentDocumentID=(System.Int32) assignVar(dr["parentDocumentID"], "System.Int32"); }
				if (dr["type"]!=System.DBNull.Value) { item.type=(string) assignVar(dr["type"], "string"); }
				collectionItems.Add(item);	 
			}
		}

		/// <summary>
		/// Same rule as for answers: comma-separated, optionally qualified and bracketed names,
		/// each with an optional asc or desc, and anything else raises ArgumentException.
		/// </summary>
		private static void checkOrderBy(string orderByField) {
			const string term = @"(\[?\w+\]?\.)?\[?\w+\]?(\s+(asc|desc))?";
			if (orderByField == null || !Regex.IsMatch(orderByField, @"^\s*" + term + @"\s*(,\s*" + term + @"\s*)*$", RegexOptions.IgnoreCase)) {
				throw new ArgumentException("Invalid order by expression.", "orderByField");
			}
		}

		/// <summary>
		/// Returns the live list rather than a copy, so callers see and can change the loaded
		/// items.
		/// </summary>
		public System.Collections.ArrayList getArrayList() {
			return this.collectionItems;
		}
	}
}
