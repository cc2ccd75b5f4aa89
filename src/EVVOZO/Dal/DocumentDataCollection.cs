/*
 * Loads the DocumentData rows that match a filter into a list of DocumentDataEntity objects.
 * Setting data, documentID or segmentID records a filter value. loadData turns the values that
 * were set into an and-joined where clause, can add an ordering, runs the query through DB, and
 * appends one entity per row to the list that getArrayList returns.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;

using System.Collections;

namespace EVVOZO.Dal
{
    public class DocumentDataCollection 
    {
        private bool isNew;
        private byte[] _data;
        private bool dataChanged;
        private int _documentID;
        private bool documentIDChanged;
        private int _segmentID;
        private bool segmentIDChanged;


        public byte[] data
        {
            get { return _data; }
            set { _data = value; dataChanged = true; }
        }
        public int documentID
        {
            get { return _documentID; }
            set { _documentID = value; documentIDChanged = true; }
        }
        public int segmentID
        {
            get { return _segmentID; }
            set { _segmentID = value; segmentIDChanged = true; }
        }


        /// <summary>
        /// Passes values through unchanged except for the "bool" and "DateTime?" names; the byte[]
        /// and int casts in loadData depend on the column holding exactly those types.
        /// </summary>
        private object assignVar(object fromValue, string expectedType)
        {
            object toValue = null;

            switch (expectedType)
            {
                case "bool":
                    {
                        if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
                            toValue = true;
                        else
                            toValue = false;

                        break;
                    }
                case "DateTime?":
                    {
                        if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
                            toValue = null;
                        else
                            toValue = DateTime.Parse(fromValue.ToString());

                        break;
                    }
                default:
                    {
                        toValue = fromValue;
                        break;
                    }
            }

            return toValue;
        }

        public void loadData()
        {
            loadData("");
        }

        /// <summary>
        /// With no filter property set, no where clause is added and every row is loaded. Each call
        /// appends to the same list without clearing it, so loading twice gives each row twice.
        /// </summary>
        public void loadData(string orderByField)
        {
            string sWhere = "";

            if (dataChanged)
            {
                // Binary filter values are written by DB.getBinaryFormat, the same helper
                // DocumentData.save uses for inserts and updates.
                sWhere += "data=" + DB.getBinaryFormat(data) + " and ";
            }
            if (documentIDChanged)
            {
                sWhere += "documentID=" + documentID + " and ";
            }
            if (segmentIDChanged)
            {
                sWhere += "segmentID=" + segmentID + " and ";
            }

            if (sWhere.Length > 4)
            {
                sWhere = " where " + sWhere.Substring(0, sWhere.Length - 4);
            }

            string sOrderBy = "";

            // The order field is used only when it consists of letters, digits, underscores,
            // periods, commas and whitespace. For example, "documentID, segmentID desc" is
            // accepted, while a value containing any other punctuation is dropped without error
            // and the rows come back in no set order.
            if (orderByField != "" && orderByField != null && Regex.IsMatch(orderByField, @"^[A-Za-z0-9_.,\s]+$"))
            {
                sOrderBy = "order by " + orderByField;
            }

            string selCmd = "select Data,DocumentID,SegmentID from DocumentData " + sWhere + " " + sOrderBy;

            DataSet ds = DB.getDataSet(selCmd);

            foreach (DataRow r in ds.Tables["ds"].Rows)
            {
                EVVOZO.Bll.DocumentDataEntity entity = new EVVOZO.Bll.DocumentDataEntity();
                // Null columns are skipped, so the entity's matching property is left unset.
                if (r["data"] != System.DBNull.Value)
                {
                    entity.data = (byte[])assignVar(r["data"], "byte[]");
                }
                if (r["documentID"] != System.DBNull.Value)
                {
                    entity.documentID = (int)assignVar(r["documentID"], "int");
                }
                if (r["segmentID"] != System.DBNull.Value)
                {
                    entity.segmentID = (int)assignVar(r["segmentID"], "int");
                }

                collectionItems.Add(entity);
            }
        }

        /// <summary>
        /// Filled only by loadData. getArrayList returns this same list object, so changes made by
        /// a caller are seen here too.
        /// </summary>
        ArrayList collectionItems = new ArrayList();

        public ArrayList getArrayList()
        {
            return collectionItems;
        }
    }
}
