/*
 * Maps one row of the AttachedFileData table, keyed by attachedFileID and segmentID, to an object
 * that tracks its changes. Each property setter raises a matching changed flag. loadData builds
 * its WHERE clause from the flagged fields, fills the properties from the first returned row and
 * then clears the flags, while save writes only the flagged columns. isNew selects between insert
 * and update: the parameterless constructor sets it, and a load sets it according to whether a row
 * was found.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EVVOZO.Bll;

namespace EVVOZO.Dal
{
    public class AttachedFileData
    {
        /// <summary>
        /// This is true until a save inserts the row or a load finds one; save reads it to choose
        /// between insert and update.
        /// </summary>
        private bool isNew;

        private int _attachedFileID;
        private bool attachedFileIDChanged;
        private byte[] _data;
        private bool dataChanged;
        private int _segmentID;
        private bool segmentIDChanged;
        public int attachedFileID
        {
            get { return _attachedFileID; }
            set
            {
                _attachedFileID = value;
                attachedFileIDChanged = true;
            } //set
        }
        public byte[] data
        {
            get { return _data; }
            set
            {
                _data = value;
                dataChanged = true;
            } //set
        }
        public int segmentID
        {
            get { return _segmentID; }
            set
            {
                _segmentID = value;
                segmentIDChanged = true;
            } //set
        }
        /// <summary>
        /// Both keys are assigned through the properties, so their flags are set and loadData
        /// filters on exactly these two values. If no row matches, isNew becomes true and the flags
        /// stay set, so a later save inserts a row with these keys.
        /// </summary>
        public AttachedFileData(int attachedFileID, int segmentID)
        {
            this.attachedFileID = attachedFileID;
            this.segmentID = segmentID;

            loadData();
        }
        /// <summary>
        /// No flags are set here, so a later save inserts only the properties assigned after
        /// construction.
        /// </summary>
        public AttachedFileData()
        {
            isNew = true;
        }

        public void loadData()
        {
            string whereClause;
            string query;
            DataSet ds;

            whereClause = generateWhereClause();
            query = string.Format("select AttachedFileData.AttachedFileID,AttachedFileData.Data,AttachedFileData.SegmentID from AttachedFileData where {0}", whereClause);
            ds = DB.getDataSet(query);
            assignClassVarsFromDataSet(ds);

            // Flags are cleared only when a row was found, because assigning the loaded values
            // through the setters has set them again.
            if (!isNew)
                cleanVars();
        }
        public void delete()
        {
            string query;

            // The row is removed by the current key values, whatever the change flags or isNew
            // say.
            query = string.Format("delete from AttachedFileData where " +
                " attachedFileID=" + attachedFileID +
            " and  segmentID=" + segmentID +
            " "
            );
            DB.execute(query);
        }
        public void save()
        {
            string cols;
            string vals;
            string insert;
            string query;
            string mod;
            string whereClause;
            string update;

            // For example, a new object with attachedFileID 5 and segmentID 2 set but data never
            // set gives insert into AttachedFileData (attachedFileID,segmentID) values (5,2).
            if (isNew)
            {
                cols = "";
                vals = "";

                if (attachedFileIDChanged)
                {
                    cols += "attachedFileID,";
                    vals += string.Format("{0},", Convert.ToInt32(attachedFileID));
                } //if changed, add value
                if (dataChanged)
                {
                    cols += "data,";
                    // The data bytes go into the statement text through DB.getBinaryFormat.
                    vals += string.Format("{0},", DB.getBinaryFormat(data));
                } //if changed, add value
                if (segmentIDChanged)
                {
                    cols += "segmentID,";
                    vals += string.Format("{0},", Convert.ToInt32(segmentID));
                } //if changed, add value
                // Trimming removes the trailing comma left after the last appended column and
                // value.
                cols = cols.Trim(',');
                vals = vals.Trim(',');

                insert = string.Format("insert into AttachedFileData ({0}) values ({1}) ", cols, vals);

                DB.execute(insert);
                cleanVars();
                isNew = false;
            } //if new
            else
            {
                mod = "";

                if (attachedFileIDChanged)
                {
                    mod += string.Format("attachedFileID={0},", attachedFileID);
                } //if changed, add value
                if (dataChanged)
                {
                    mod += string.Format("data={0},", DB.getBinaryFormat(data));
                } //if changed, add value
                if (segmentIDChanged)
                {
                    mod += string.Format("segmentID={0},", segmentID);
                } //if changed, add value
                mod = mod.Trim(',');

                update = string.Format("update AttachedFileData set {0} ", mod);
                // The WHERE clause uses the current key values, so changing attachedFileID or
                // segmentID before saving aims the update at the new key rather than at the row
                // first loaded.
                whereClause = string.Format("attachedFileID={0} and segmentID={1} ", attachedFileID, segmentID);
                query = string.Format("{0} where {1}", update, whereClause);
                DB.execute(query);
                cleanVars();
            } //else - if not a new record
            
        } //()

        /// <summary>
        /// This is called after a successful load or save, so the next save sends only the fields
        /// changed since then.
        /// </summary>
        private void cleanVars()
        {
            attachedFileIDChanged = false;
            dataChanged = false;
            segmentIDChanged = false;
        }
        /// <summary>
        /// A condition is added for each flagged field and ends in "and ", whose four characters
        /// are then cut. With only segmentID flagged as 3, the clause becomes
        /// AttachedFileData.segmentID=3 followed by a space.
        /// </summary>
        private string generateWhereClause()
        {
            string whereClause = "";

            if (attachedFileIDChanged)
                whereClause += string.Format("AttachedFileData.attachedFileID={0} and ", attachedFileID);

            if (dataChanged)
                whereClause += string.Format("AttachedFileData.data={0} and ", data);

            if (segmentIDChanged)
                whereClause += string.Format("AttachedFileData.segmentID={0} and ", segmentID);

            if (whereClause.Length > 4)
                whereClause = whereClause.Substring(0, whereClause.Length - 4);

            return whereClause;
        }

        /// <summary>
        /// Only bool and DateTime? are converted. A bool is true for "1" or for "true" in any
        /// letter case. The exact string 0/0/0000 0:00:00 AM becomes null. Any other type name,
        /// including int and byte[] used here, returns the value unchanged, so the caller's cast
        /// must match the column's runtime type.
        /// </summary>
        private object assignVar(object fromValue, string expectedType)
        {
            object toValue = null;

            switch(expectedType)
            {
                case "bool":
                    if ((fromValue.ToString() == "1")
                        || (fromValue.ToString().ToLower() == "true"))
                        toValue = true;
                    else
                        toValue = false;
                    break;
                case "DateTime?":
                    if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
                        toValue = null;
                    else
                        toValue = DateTime.Parse(fromValue.ToString());
                    break;
                default:
                    toValue = fromValue;
                    break;
            } //switch

            return toValue;
        } //()
        private void assignClassVarsFromDataSet(DataSet ds)
        {
            // Only the first row of the table named ds is read. DBNull columns are skipped and
            // leave that property and its flag as they were.
            if (ds.Tables["ds"].Rows.Count > 0)
            {
                isNew = false;
                if(ds.Tables["ds"].Rows[0]["attachedFileID"] != DBNull.Value)
                    attachedFileID = (int)assignVar(ds.Tables["ds"].Rows[0]["attachedFileID"], "int");
                if(ds.Tables["ds"].Rows[0]["data"] != DBNull.Value)
                    data = (byte[])assignVar(ds.Tables["ds"].Rows[0]["data"], "byte[]");
                if(ds.Tables["ds"].Rows[0]["segmentID"] != DBNull.Value)
                    segmentID = (int)assignVar(ds.Tables["ds"].Rows[0]["segmentID"], "int");
            } //if data exists
            else
                isNew = true;
        } //()
    } //AttachedFileData
} //namespace
