/*
 * Loads the adFieldSetup rows that match a filter into a list of adFieldSetupEntity objects. The
 * class holds one value per column behind properties whose setters raise a changed flag. loadData
 * turns only the flagged values into an ANDed where clause, quoting text values and doubling their
 * single quotes. A requested ordering must name adFieldSetup columns and is checked before the
 * query runs. Each row becomes a new entity appended to collectionItems, which getArrayList
 * returns and nothing clears.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace EVVOZO.Dal
{
    public class adFieldSetupCollection
    {
        /// <summary>
        /// Filled by loadData and kept across calls.
        /// </summary>
        private ArrayList collectionItems = new ArrayList();

        private bool isNew;
        /// <summary>
        /// Each flag is raised by the setter of the same name and never lowered, so a value set
        /// once filters every later load.
        /// </summary>
        private bool adFieldNameChanged;
        private bool adFilterChanged;
        private bool fieldIDChanged;
        private bool ignoreOnImportChanged;
        private bool ppmFieldNameChanged;
        /// <summary>
        /// Backing values read by the getters and written into the where clause.
        /// </summary>
        private string _adFieldName;
        private string _adFilter;
        private int _fieldID;
        private bool _ignoreOnImport;
        private string _ppmFieldName;

        public string adFieldName
        {
            get { return _adFieldName; }
            set 
            {
                _adFieldName = value;
                adFieldNameChanged = true;
            }
        }
        public string adFilter
        {
            get { return _adFilter; }
            set 
            {
                _adFilter = value;
                adFilterChanged = true;
            }
        }
        public int fieldID
        {
            get { return _fieldID; }
            set 
            {
                _fieldID = value;
                fieldIDChanged = true;
            }
        }
        /// <summary>
        /// False filters for 0 or NULL, true for 1 only.
        /// </summary>
        public bool ignoreOnImport
        {
            get { return _ignoreOnImport; }
            set 
            {
                _ignoreOnImport = value;
                ignoreOnImportChanged = true;
            }
        }
        public string ppmFieldName
        {
            get { return _ppmFieldName; }
            set 
            {
                _ppmFieldName = value;
                ppmFieldNameChanged = true;
            }
        }
     
        public adFieldSetupCollection()
        {
        }

        /// <summary>
        /// Converts a non-DBNull column value. "bool" is true only for "1" or "true" in any case.
        /// "DateTime?" turns one fixed text into null and otherwise parses. "string" and "int" fall
        /// to the default, which returns the value unchanged for the caller's cast.
        /// </summary>
        private object assignVar(object fromValue, string expectedType)
        {
            object returnObject = null;
            switch (expectedType)
            {
                case "bool":
                    {
                        if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
                        {
                            returnObject = true;
                        }
                        else
                        {
                            returnObject = false;
                        }
                        break;
                    }
                case "DateTime?":
                    {
                        if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
                        {
                            returnObject = null;
                        }
                        else
                        {
                            returnObject = DateTime.Parse(fromValue.ToString());
                        }
                        break;
                    }
                default:
                    returnObject = fromValue;
                    break;
            }
            return returnObject;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside '...': it's becomes it''s. Null
        /// stays null, and string.Format writes a null argument as nothing, so the condition
        /// becomes column=''.
        /// </summary>
        private static string escapeQuotes(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private static readonly string[] orderableColumns = {
            "adFieldSetup.adFieldName", "adFieldSetup.adFilter", "adFieldSetup.fieldID",
            "adFieldSetup.ignoreOnImport", "adFieldSetup.ppmFieldName" };

        /// <summary>
        /// Accepts "adFieldSetup.fieldID" or "fieldID" in any case; the underscore spelling
        /// accepted by the joined collection is not accepted here.
        /// </summary>
        private static bool isOrderableColumn(string name)
        {
            foreach (string column in orderableColumns)
            {
                string field = column.Substring(column.IndexOf('.') + 1);
                if (string.Equals(name, column, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(name, field, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Each comma-separated term must be one listed column, optionally followed by asc or desc.
        /// The first bad term throws ArgumentException, including an empty one from a doubled or
        /// trailing comma; otherwise "order by " plus the input as given is returned. For example
        /// "fieldID desc,adFieldName" yields "order by fieldID desc,adFieldName".
        /// </summary>
        private static string buildOrderBy(string orderByField)
        {
            foreach (string term in orderByField.Split(','))
            {
                string[] parts = term.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                bool valid = parts.Length == 1
                    || (parts.Length == 2
                        && (string.Equals(parts[1], "asc", StringComparison.OrdinalIgnoreCase)
                            || string.Equals(parts[1], "desc", StringComparison.OrdinalIgnoreCase)));
                if (!valid || !isOrderableColumn(parts[0]))
                {
                    throw new ArgumentException("Invalid sort field.", "orderByField");
                }
            }
            return "order by " + orderByField;
        }
        
        public void loadData()
        {
            loadData("");
        }

        /// <summary>
        /// Builds the where clause from the raised flags, validates any ordering, runs the select
        /// through DB.getDataSet, and appends one entity per row. A null orderByField is not
        /// treated as empty and makes buildOrderBy throw.
        /// </summary>
        public void loadData(string orderByField)
        {
            string whereClause = "";
            
            if (adFieldNameChanged)
            {
                whereClause += string.Format("adFieldName='{0}' and ", escapeQuotes(adFieldName));
            }
            if (adFilterChanged)
            {
                whereClause += string.Format("adFilter='{0}' and ", escapeQuotes(adFilter));
            }
            if (fieldIDChanged)
            {
                whereClause += string.Format("fieldID={0} and ", fieldID);
            }
            if (ignoreOnImportChanged)
            {
                if (ignoreOnImport == false)
                {
                    whereClause += string.Format("(ignoreOnImport={0} or ignoreOnImport is null) and ", Convert.ToInt32(ignoreOnImport));
                }
                else
                {
                    whereClause += string.Format("ignoreOnImport={0} and ", Convert.ToInt32(ignoreOnImport));
                }
            }
            if (ppmFieldNameChanged)
            {
                whereClause += string.Format("ppmFieldName='{0}' and ", escapeQuotes(ppmFieldName));
            }
            // Drops "and " from the last term, leaving a trailing space; with no flags raised the
            // clause stays empty and every row is selected.
            if (whereClause.Length > 4)
            {
                whereClause = " where " + whereClause.Substring(0, whereClause.Length - 4);
            }

            string orderBy = "";
            if (orderByField != "")
            {
                orderBy = buildOrderBy(orderByField);
            }

            string sql = string.Format("select adFieldName,adFilter,fieldID,ignoreOnImport,ppmFieldName from adFieldSetup {0} {1}", whereClause, orderBy);
            DataSet ds = DB.getDataSet(sql);
            foreach(DataRow myRow in ds.Tables["ds"].Rows)
            {
                // Fields are set on a fresh entity for each row; a NULL column leaves that
                // entity's default.
                EVVOZO.Bll.adFieldSetupEntity myEntity = new EVVOZO.Bll.adFieldSetupEntity();
            
                if (myRow["adFieldName"] != DBNull.Value)
                {
                    myEntity.adFieldName = (string) assignVar(myRow["adFieldName"],"string");
                }
                if (myRow["adFilter"] != DBNull.Value)
                {
                    myEntity.adFilter = (string) assignVar(myRow["adFilter"],"string");
                }
                if (myRow["fieldID"] != DBNull.Value)
                {
                    myEntity.fieldID = (int) assignVar(myRow["fieldID"],"int");
                }
                if (myRow["ignoreOnImport"] != DBNull.Value)
                {
                    myEntity.ignoreOnImport = (bool) assignVar(myRow["ignoreOnImport"],"bool");
                }
                if (myRow["ppmFieldName"] != DBNull.Value)
                {
                    myEntity.ppmFieldName = (string) assignVar(myRow["ppmFieldName"],"string");
                }
             
                collectionItems.Add(myEntity);
            }
        }
        /// <summary>
        /// Returns the list object itself, holding the rows of every loadData so far.
        /// </summary>
        public ArrayList getArrayList()
        {
            return collectionItems;
        }
        
    }
}
