/*
 * Loads every AttachedFileData row that matches the fields set on it into a list of
 * AttachedFileDataEntity objects. Setting attachedFileID, data or segmentID marks that field as a
 * filter. loadData joins the marked filters with and, adds an optional order by, and appends one
 * entity for each returned row to the list that getArrayList returns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using EVVOZO.Bll;

namespace EVVOZO.Dal
{
    public class AttachedFileDataCollection
    {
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

        /// <summary>
        /// Rows are appended on every loadData call and the list is never cleared, so loading twice
        /// lists each row twice.
        /// </summary>
        private ArrayList collectionItems = new ArrayList();

        public void loadData()
        {
            // Loads with no ordering, so rows come back in whatever order the query returns them.
            loadData("");
        }
        public void loadData(string orderByField)
        {
            string whereClause = "";
            DataSet ds;
            string query;

            // For example, with only attachedFileID set to 7 and orderByField segmentID asc, the
            // query ends in where attachedFileID=7 order by segmentID asc. With no field set, the
            // clause stays empty and every row is selected.
            if (attachedFileIDChanged)
                whereClause += string.Format("attachedFileID={0} and ", attachedFileID);

            if (dataChanged)
                whereClause += string.Format("data={0} and ", data);

            if (segmentIDChanged)
                whereClause += string.Format("segmentID={0} and ", segmentID);

            if (whereClause.Length > 4)
                whereClause = " where " + whereClause.Substring(0, whereClause.Length - 4);

            string orderBy = "";
            AttachedFileDataEntity obj;

            // orderByField is placed after order by exactly as given, including any direction
            // keyword.
            if (orderByField != "")
                orderBy = "order by " + orderByField;

            query = string.Format("select AttachedFileID,Data,SegmentID from AttachedFileData {0} {1}",
                whereClause, orderBy);
            ds = DB.getDataSet(query);

            foreach (DataRow dr in ds.Tables["ds"].Rows)
            {
                // Each row becomes its own entity; a column holding DBNull leaves that property at
                // its default.
                obj = new AttachedFileDataEntity();
                if(dr["attachedFileID"] != DBNull.Value)
                    obj.attachedFileID = (int)assignVar(dr["attachedFileID"], "int");
                if(dr["data"] != DBNull.Value)
                    obj.data = (byte[])assignVar(dr["data"], "byte[]");
                if(dr["segmentID"] != DBNull.Value)
                    obj.segmentID = (int)assignVar(dr["segmentID"], "int");
                collectionItems.Add(obj);
            } //foreach

        } //()
        /// <summary>
        /// This returns the internal list itself, not a copy, so changes made through it change
        /// this collection.
        /// </summary>
        public ArrayList getArrayList()
        {
            return collectionItems;
        }
    }
} //namespace
