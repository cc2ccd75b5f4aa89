/*
 * Maps one row of the RefNumbers table to an object: properties mark which fields were set, and
 * those marks decide which columns go into the WHERE clause of a load, the column list of an
 * insert, or the SET list of an update. Loading reads the first matching row through DB.getDataSet
 * and then clears the marks, and saving either inserts and takes the new identity as refNumInt or
 * updates the row keyed by refNumInt.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace EVVOZO.Dal
{
	public class RefNumbers
	{

		/// <summary>
		/// Chooses insert or update in save; the loading path sets it from whether a row was found.
		/// </summary>
		private bool isNew;

		private int _documentID;

		/// <summary>
		/// Changed flags are set by every property setter, including assignments made while
		/// loading, and cleared only by cleanVars.
		/// </summary>
		private bool documentIDChanged;

		private int _refNumInt;

		private bool refNumIntChanged;

		#region constructors 
        public RefNumbers() { isNew = true; }
        /// <summary>
        /// Assigning through the property sets refNumIntChanged, so loadData filters on this key
        /// alone.
        /// </summary>
        public RefNumbers(int refNumInt)
        { this.refNumInt = refNumInt; loadData(); }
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
        /// cleanVars must run after the data set is assigned, because assigning through the
        /// properties sets the flags again.
        /// </summary>
        public void loadData()
        {
            string whereClause = generateWhereClause();
            string sql = string.Format("select RefNumbers.DocumentID,RefNumbers.RefNumInt from RefNumbers where {0}", whereClause);

            DataSet ds = DB.getDataSet(sql);
            assignClassVarsFromDataSet(ds);
            cleanVars();
        }

        public void delete()
        {
            // Keys on the current refNumInt, so it must already hold the row's identity.
            string sql = string.Format("delete from RefNumbers where  refNumInt={0} ", refNumInt);
            DB.execute(sql);
        }

        public void save()
        {
            if (isNew)
            {
                string fieldNames = "";
                string values = "";
                // Only documentID is written on insert; refNumInt comes back from the identity
                // column.
                if (documentIDChanged)
                {
                    fieldNames += "documentID,";
                    values += string.Format("{0},", Convert.ToInt32(documentID));
                }

                
                // Trim drops the trailing comma left by the last appended pair, e.g. "documentID,"
                // becomes "documentID".
                fieldNames = fieldNames.Trim(',');
                values = values.Trim(',');

                string sqlInsert = string.Format("insert into RefNumbers ({0}) values ({1}) ", fieldNames, values);
                // Setting refNumInt marks it changed, and cleanVars just below clears that mark.
                refNumInt = DB.executeWithIdentity(sqlInsert);
                cleanVars();
                isNew = false;
                return;
            }

            // Only fields whose flags are set go into the SET list, so unchanged columns keep
            // their stored values.
            string sqlUpdateSet = "";
            if (documentIDChanged)
                sqlUpdateSet += string.Format("documentID={0},", documentID);
            if (refNumIntChanged)
                sqlUpdateSet += string.Format("refNumInt={0},", refNumInt);
            sqlUpdateSet = sqlUpdateSet.Trim(',');
            string sql = string.Format("update RefNumbers set {0} ", sqlUpdateSet);
            // The row is found by the refNumInt value held now, at the time of the call.
            string whereClause = string.Format("refNumInt={0} ", refNumInt);
            DB.execute(string.Format("{0} where {1}", sql, whereClause));
            cleanVars();

        }

		#endregion methods

        private void cleanVars()
        {
			documentIDChanged = false; 
			refNumIntChanged = false; 
		}

        /// <summary>
        /// Joins a condition for each flagged field with "and"; if no flag is set it returns an
        /// empty string.
        /// </summary>
        private string generateWhereClause()
        {
            string whereClause = "";
            if (documentIDChanged)
                whereClause += string.Format("RefNumbers.documentID={0} and ", documentID);
            if (refNumIntChanged)
                whereClause += string.Format("RefNumbers.refNumInt={0} and ", refNumInt);
            // Cutting four characters removes "and " but keeps the space before it, e.g.
            // "RefNumbers.documentID=7 and " becomes "RefNumbers.documentID=7 ".
            if (whereClause.Length > 4)
                whereClause = whereClause.Substring(0, whereClause.Length - 4);
            return whereClause;
        }

        
        /// <summary>
        /// Here "bool" is true for "1" or any casing of "true", one fixed date string gives null,
        /// and other types, such as the "int" used below, pass the value through unchanged.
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
        /// Reads only the first row of the table named "ds"; if there are no rows the object counts
        /// as new, and its fields stay as they were.
        /// </summary>
        private void assignClassVarsFromDataSet(DataSet ds)
        {
            if (ds.Tables["ds"].Rows.Count > 0)
            {
                isNew = false;
                // DBNull columns are skipped, so a field keeps its earlier value in that case.
                if (ds.Tables["ds"].Rows[0]["documentID"] != DBNull.Value)
					documentID = (int)assignVar(ds.Tables["ds"].Rows[0]["documentID"],"int");
				if (ds.Tables["ds"].Rows[0]["refNumInt"] != DBNull.Value)
					refNumInt = (int)assignVar(ds.Tables["ds"].Rows[0]["refNumInt"],"int");
            }
            else {
                isNew = true;
            }
        }

	}
}
