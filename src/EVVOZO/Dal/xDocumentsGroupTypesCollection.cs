/*
 * Loads rows of xDocumentsGroupTypes into a list of xDocumentsGroupTypesEntity objects. Each
 * property set before loading becomes an equality filter, and loadData combines the filters with
 * "and" and can add an order by clause. It runs the select through DB.getDataSet and appends one
 * entity per row to the list that getArrayList returns.
 */
using System;
using System.Collections;
using System.Data;
using EVVOZO.Bll;

namespace EVVOZO.Dal
{
	public class xDocumentsGroupTypesCollection
	{
		ArrayList collectionItems = new ArrayList();
		bool isNew;

		/// <summary>
		/// Each setter raises its flag; only flagged values are used as filters, and the flags stay
		/// raised across loads.
		/// </summary>
		private string _comments;				private bool commentsChanged;
		private int _documentID;				private bool documentIDChanged;
		private int _groupTypeID;				private bool groupTypeIDChanged;
		private string _type;				private bool typeChanged;

		public string comments
		{
			get { return _comments; }
			set { _comments = value;commentsChanged=true;}
		}

		public int documentID
		{
			get { return _documentID; }
			set { _documentID = value;documentIDChanged=true;}
		}

		public int groupTypeID
		{
			get { return _groupTypeID; }
			set { _groupTypeID = value;groupTypeIDChanged=true;}
		}

		public string type
		{
			get { return _type; }
			set { _type = value;typeChanged=true;}
		}

		/// <summary>
		/// "bool" maps "1" or any casing of "true" to true and anything else to false. "DateTime?"
		/// parses the text except for one fixed value, which becomes null. Every other name,
		/// including "string" and "int", passes the value through.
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

			if (commentsChanged)
			{
				whereStr += String.Format("comments={0} and ", DB.fixQuotes(comments));
			}
			if (documentIDChanged)
			{
				whereStr += String.Format("documentID={0} and ", documentID);
			}
			if (groupTypeIDChanged)
			{
				whereStr += String.Format("groupTypeID={0} and ", groupTypeID);
			}
			if (typeChanged)
			{
				whereStr += String.Format("type={0} and ", DB.fixQuotes(type));
			}
			// Every condition ends in "and ", so four characters are cut. With documentID 12 alone
			// this gives " where documentID=12 ", and with nothing set every row is selected.
			if (whereStr.Length > 4)
			{
				whereStr = " where " + whereStr.Substring(0, whereStr.Length-4);
			}

			string orderStr = "";
			// An empty field name adds no ordering. Any other name is placed as it is after "order
			// by".
			if (orderByField!="")
			{
				orderStr= "order by " + orderByField;
			}

			string sql = String.Format("select Comments,DocumentID,GroupTypeID,Type from xDocumentsGroupTypes {0} {1}", whereStr, orderStr);

            DataSet ds = DB.getDataSet(sql);

			// Rows are appended to the existing list, so loading twice repeats them. The select
			// uses capitalised column names while reads use lower-case ones, which works because
			// DataTable column lookup falls back to a case-insensitive match.
			foreach (DataRow dr in ds.Tables["ds"].Rows)
			{	
				EVVOZO.Bll.xDocumentsGroupTypesEntity xDocumentsGroupTypesEntity = 
					new EVVOZO.Bll.xDocumentsGroupTypesEntity();
				if(dr["comments"]!=System.DBNull.Value)
					xDocumentsGroupTypesEntity.comments = (System.String) assignVar(dr["comments"],"string");
				if(dr["documentID"]!=System.DBNull.Value)
					xDocumentsGroupTypesEntity.documentID = (System.Int32) assignVar(dr["documentID"],"int");
				if(dr["groupTypeID"]!=System.DBNull.Value)
					xDocumentsGroupTypesEntity.groupTypeID = (System.Int32) assignVar(dr["groupTypeID"],"int");
				if(dr["type"]!=System.DBNull.Value)
					xDocumentsGroupTypesEntity.type = (System.String) assignVar(dr["type"],"string");

				collectionItems.Add(xDocumentsGroupTypesEntity);
			}			
			
			
		}

		public ArrayList getArrayList()
		{
			return collectionItems;
			
		}
	}
}
