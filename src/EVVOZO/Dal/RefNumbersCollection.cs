/*
 * Loads many RefNumbers rows into a list of RefNumbersEntity objects: setting documentID or
 * refNumInt adds an equality filter, and loadData builds the query, runs it through DB.getDataSet
 * and appends one entity for each row. An ordering field is used only if it passes a character
 * check.
 */
using System;
using System.Collections;
using System.Data;
using System.Text.RegularExpressions;
using EVVOZO.Bll;

namespace EVVOZO.Dal
{
    public class RefNumbersCollection
    {

		private bool isNew;

		private int _documentID;

		private bool documentIDChanged;

		private int _refNumInt;

		private bool refNumIntChanged;

        /// <summary>
        /// Each call to loadData adds to this list and never clears it.
        /// </summary>
        private ArrayList collectionItems = new ArrayList();

		#region constructors
		#endregion constructors

		#region properties 
        
		
		public int documentID 
		{
			get { 
				return _documentID; 
			}
			set { 
				_documentID = value; 
				documentIDChanged = true; 
			}
		}

		
		public int refNumInt 
		{
			get { 
				return _refNumInt; 
			}
			set { 
				_refNumInt = value; 
				refNumIntChanged = true; 
			}
		}

		#endregion properties

        #region methods

        /// <summary>
        /// Only "int" is passed here, so the default branch returns the boxed column value, which
        /// the caller then unboxes.
        /// </summary>
        private object assignVar(object fromValue, string expectedType)
        {
            object ret = null;
            switch (expectedType)
            {
                  case "bool": 
                                if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true") 
                                { ret = true; break; }
                                else {ret = false; break;}
                  case "DateTime?":
                                if (fromValue.ToString() == "0/0/0000 0:00:00 AM") {ret = null; break;}
                                else {ret = DateTime.Parse(fromValue.ToString());break;}
                  default: ret = fromValue; break;                            
            }
            return ret;
        }

        /// <summary>
        /// Accepts only letters, digits, underscores, dots, commas and whitespace, so a list such
        /// as "DocumentID, RefNumInt" passes.
        /// </summary>
        private static bool isSafeOrderBy(string field)
        {
            return field != null && Regex.IsMatch(field, @"^[A-Za-z0-9_.,\s]+$");
        }

        public void loadData()
        {
            loadData("");
        }

        public void loadData(string orderByField)
        {
            string whereClause = "";
			if (documentIDChanged)
				whereClause += string.Format("documentID={0} and ", documentID);
			if (refNumIntChanged)
				whereClause += string.Format("refNumInt={0} and ", refNumInt);
            // Adds the "where" keyword only when a condition exists; with no flags set, every row
            // is selected.
            if (whereClause.Length > 4) whereClause = " where " + whereClause.Substring(0, whereClause.Length - 4);
            
            string orderBy = "";
            // A field that fails the check is silently ignored, and rows come back in the order
            // the database returns them.
            if (orderByField != "" && isSafeOrderBy(orderByField)) orderBy = "order by " + orderByField;

            string sql = string.Format("select DocumentID,RefNumInt from RefNumbers {0} {1}", whereClause, orderBy);

            DataSet ds = DB.getDataSet(sql);
            foreach (DataRow r in ds.Tables["ds"].Rows)
            {
                RefNumbersEntity ent = new RefNumbersEntity();
                
				if (r["documentID"] != DBNull.Value)
					ent.documentID = (int)assignVar(r["documentID"],"int");
				if (r["refNumInt"] != DBNull.Value)
					ent.refNumInt = (int)assignVar(r["refNumInt"],"int");
                collectionItems.Add(ent);
            }
        }

        /// <summary>
        /// Returns the same list object that later calls to loadData add to.
        /// </summary>
        public ArrayList getArrayList() {return collectionItems;}
        #endregion methods
    }
}
