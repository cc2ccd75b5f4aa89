/*
 * Loads rows of xGroupGroupTypes into a list of xGroupGroupTypesEntity objects. Setting groupID or
 * groupTypeID before calling loadData restricts the select to rows equal to those values. Each
 * returned row is copied into a new entity and appended to the list that getArrayList returns.
 */
using System;
using System.Collections;
using System.Data;
using EVVOZO.Bll;

namespace EVVOZO.Dal
{
	public class xGroupGroupTypesCollection
	{
		ArrayList collectionItems = new ArrayList();
		bool isNew;

		/// <summary>
		/// Each setter raises its flag, and loadData filters only on flagged values.
		/// </summary>
		private int _groupID;				private bool groupIDChanged;
		private int _groupTypeID;				private bool groupTypeIDChanged;

		public int groupID
		{
			get { return _groupID; }
			set { _groupID = value;groupIDChanged=true;}
		}

		public int groupTypeID
		{
			get { return _groupTypeID; }
			set { _groupTypeID = value;groupTypeIDChanged=true;}
		}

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

			if (groupIDChanged)
			{
				whereStr += String.Format("groupID={0} and ", groupID);
			}
			if (groupTypeIDChanged)
			{
				whereStr += String.Format("groupTypeID={0} and ", groupTypeID);
			}
			// Every condition ends in "and ", so four characters are cut. With groupID 4 and
			// groupTypeID 9 set, the clause is " where groupID=4 and groupTypeID=9 ". With neither
			// set there is no where clause.
			if (whereStr.Length > 4)
			{
				whereStr = " where " + whereStr.Substring(0, whereStr.Length-4);
			}

			string orderStr = "";
			if (orderByField!="")
			{
				orderStr= "order by " + orderByField;
			}

			string sql = String.Format("select GroupID,GroupTypeID from xGroupGroupTypes {0} {1}", whereStr, orderStr);

            DataSet ds = DB.getDataSet(sql);

			// The list is not cleared first, so repeated loads accumulate entities. The int casts
			// unbox directly and need Int32 columns, and a DBNull column leaves the entity's
			// default value.
			foreach (DataRow dr in ds.Tables["ds"].Rows)
			{	
				EVVOZO.Bll.xGroupGroupTypesEntity xGroupGroupTypesEntity = 
					new EVVOZO.Bll.xGroupGroupTypesEntity();
				if(dr["groupID"]!=System.DBNull.Value)
					xGroupGroupTypesEntity.groupID = (System.Int32) assignVar(dr["groupID"],"int");
				if(dr["groupTypeID"]!=System.DBNull.Value)
					xGroupGroupTypesEntity.groupTypeID = (System.Int32) assignVar(dr["groupTypeID"],"int");

				collectionItems.Add(xGroupGroupTypesEntity);
			}			
			
			
		}

		public ArrayList getArrayList()
		{
			return collectionItems;
			
		}
	}
}
