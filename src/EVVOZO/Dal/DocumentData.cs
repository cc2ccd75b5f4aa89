/*
 * Holds one row of the DocumentData table, identified by documentID and segmentID, and writes
 * changes back through DB using generated SQL. Each property setter marks its field as changed,
 * and that set of marks shapes loadData's where clause, the columns of an insert and the set list
 * of an update. cleanVars clears the marks and records the row's key as last loaded or saved, and
 * update uses that recorded key to find the row, so the key itself can be changed and saved. A key
 * pair that matches no row leaves the object new, so a later save inserts it.
 */
using System;
using System.Data;

namespace EVVOZO.Dal
{
    public class DocumentData 
    {
        /// <summary>
        /// Decides whether save inserts or updates. It becomes false once a load finds the row or
        /// an insert runs.
        /// </summary>
        private bool isNew;
        private byte[] _data;
        private bool dataChanged;
        private int _documentID;
        private bool documentIDChanged;
        private int _segmentID;
        private bool segmentIDChanged;
        /// <summary>
        /// Key of the row as last loaded or saved. The update's where clause uses this key, not the
        /// current property values.
        /// </summary>
        private int _storedDocumentID;
        private int _storedSegmentID;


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
        /// Assigning through the properties marks both keys as changed, so loadData filters on
        /// exactly this pair. When no row matches, the marks stay set and a later save inserts a
        /// row with these keys.
        /// </summary>
        public DocumentData(int documentID, int segmentID)
        {
            this.documentID = documentID;this.segmentID = segmentID;

            loadData();
        }

        /// <summary>
        /// Starts a new row with no fields marked, so only the properties set afterwards are
        /// written by save.
        /// </summary>
        public DocumentData()
        {
            isNew = true;
        }


        /// <summary>
        /// Only the first row returned is used. On a match, cleanVars is needed because the
        /// property setters called in assignClassVarsFromDataSet marked every non-null column as
        /// changed again.
        /// </summary>
        public void loadData()
        {
            string sWhere = generateWhereClause();

            string selCmd = "select DocumentData.Data,DocumentData.DocumentID,DocumentData.SegmentID from DocumentData where " + sWhere + " ";

            DataSet ds = DB.getDataSet(selCmd);

            assignClassVarsFromDataSet(ds);

            if (!isNew)
                cleanVars();
        }

        /// <summary>
        /// Targets the current documentID and segmentID rather than the stored key, so a key
        /// changed but not yet saved changes which row is deleted. isNew is not updated.
        /// </summary>
        public void delete()
        {
            string delCmd = "delete from DocumentData where "
            + " documentID=" + documentID + " "
            + " and "
            + " segmentID=" + segmentID + " "
            + "";

            DB.execute(delCmd);
        }

        public void save()
        {
            if (isNew)
            {
                string sFields = "";
                string sVals = "";

                if (dataChanged)
                {
                    sFields += "data,";
                    sVals += DB.getBinaryFormat(data) + ",";
                }
                if (documentIDChanged)
                {
                    sFields += "documentID,";
                    sVals += Convert.ToInt32(documentID) + ",";
                }
                if (segmentIDChanged)
                {
                    sFields += "segmentID,";
                    sVals += Convert.ToInt32(segmentID) + ",";
                }

                // Trim(',') removes the trailing comma left by the last field appended. Only
                // changed fields are inserted, so columns never set are left for the database to
                // fill.
                sFields = sFields.Trim(',');
                sVals = sVals.Trim(',');

                string insCmd = "insert into DocumentData ("
                + sFields
                + ") values ("
                + sVals
                + ") ";

                DB.execute(insCmd);

                cleanVars();
                isNew = false;
            }
            else
            {
                string sSets = "";

                if (dataChanged)
                {
                    sSets += "data=" + DB.getBinaryFormat(data) + ",";
                }
                if (documentIDChanged)
                {
                    sSets += "documentID=" + documentID + ",";
                }
                if (segmentIDChanged)
                {
                    sSets += "segmentID=" + segmentID + ",";
                }

                sSets = sSets.Trim(',');

                // When nothing has changed, no update is sent.
                if (sSets.Length == 0)
                    return;

                string updCmd = "update DocumentData set " + sSets + " ";
                string sWhere = "documentID=" + _storedDocumentID + " and segmentID=" + _storedSegmentID + " ";

                DB.execute(updCmd + " where " + sWhere);

                cleanVars();
            }
        }

        private void cleanVars()
        {
            dataChanged = false;
            documentIDChanged = false;
            segmentIDChanged = false;
            _storedDocumentID = _documentID;
            _storedSegmentID = _segmentID;
        }

        /// <summary>
        /// Each changed field becomes an equality test joined by and. Cutting the last four
        /// characters removes the trailing "and " and leaves a space.
        /// </summary>
        private string generateWhereClause()
        {
            string sWhere = "";

            if (dataChanged)
            {
                sWhere += "DocumentData.data=" + data + " and ";
            }
            if (documentIDChanged)
            {
                sWhere += "DocumentData.documentID=" + documentID + " and ";
            }
            if (segmentIDChanged)
            {
                sWhere += "DocumentData.segmentID=" + segmentID + " and ";
            }

            if (sWhere.Length > 4)
            {
                sWhere = sWhere.Substring(0, sWhere.Length - 4);
            }

            return sWhere;
        }

        /// <summary>
        /// Converts a raw column value according to a type name. "bool" accepts 1 or true in any
        /// case, and "DateTime?" turns a fixed zero-date text into null. Every other name,
        /// including the byte[] and int used here, passes the value through unchanged, so the
        /// caller's cast must match the boxed type exactly.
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

        /// <summary>
        /// Reads the table named ds from the result. Non-null columns are assigned through the
        /// properties, and null columns leave the field at its current value.
        /// </summary>
        private void assignClassVarsFromDataSet(DataSet ds)
        {
            if (ds.Tables["ds"].Rows.Count > 0)
            {
                isNew = false;
                if (ds.Tables["ds"].Rows[0]["data"] != System.DBNull.Value)
                {
                    data = (byte[])assignVar(ds.Tables["ds"].Rows[0]["data"], "byte[]");
                }
                if (ds.Tables["ds"].Rows[0]["documentID"] != System.DBNull.Value)
                {
                    documentID = (int)assignVar(ds.Tables["ds"].Rows[0]["documentID"], "int");
                }
                if (ds.Tables["ds"].Rows[0]["segmentID"] != System.DBNull.Value)
                {
                    segmentID = (int)assignVar(ds.Tables["ds"].Rows[0]["segmentID"], "int");
                }
            }
            else
            {
                isNew = true;
            }
        }
    }
}
