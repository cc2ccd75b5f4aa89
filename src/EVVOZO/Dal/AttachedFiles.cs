/*
 * Maps one AttachedFiles row onto an object, building select, insert, update and delete SQL as
 * strings and running it through the DB helper. Every property setter raises a per-column changed
 * flag. loadData turns raised flags into a where clause, save turns them into insert or update
 * column lists, and cleanVars lowers them all after each round trip. The isNew field picks insert
 * or update in save: the blank constructor sets it, and assignClassVarsFromDataSet resets it from
 * whether a row was found. After an insert the returned identity becomes attachedFileID, so later
 * saves update that row.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace EVVOZO.Dal
{
    public class AttachedFiles
    {
        #region Variables
        bool isNew;            // means class was created from blank constructor, so will be inserted when calling save()
        public int attachedFileID { get { return _attachedFileID; } set { _attachedFileID = value; attachedFileIDChanged = true; } }  // primary key
        private int	 _attachedFileID;
        /// <summary>
        /// Each property setter raises its flag even when the new value equals the old one; the
        /// flags, not value comparisons, decide which columns save writes and which columns
        /// loadData filters on.
        /// </summary>
        private bool attachedFileIDChanged;

        public string dataFilename { get { return _dataFilename; } set { _dataFilename = value; dataFilenameChanged = true; } }
        private string	 _dataFilename;
        private bool dataFilenameChanged;

        public string dataFilenameExt { get { return _dataFilenameExt; } set { _dataFilenameExt = value; dataFilenameExtChanged = true; } }
        private string	 _dataFilenameExt;
        private bool dataFilenameExtChanged;

        /// <summary>
        /// Stored as text, so it goes through DB.fixQuotes in SQL like the other string columns
        /// rather than being formatted as a number.
        /// </summary>
        public string dataLength { get { return _dataLength; } set { _dataLength = value; dataLengthChanged = true; } }
        private string	 _dataLength;
        private bool dataLengthChanged;

        public string dataType { get { return _dataType; } set { _dataType = value; dataTypeChanged = true; } }
        private string	 _dataType;
        private bool dataTypeChanged;

        public DateTime? dateSubmit { get { return _dateSubmit; } set { _dateSubmit = value; dateSubmitChanged = true; } }	//	(can be null) 
        private DateTime? _dateSubmit;
        private bool dateSubmitChanged;

        public string description { get { return _description; } set { _description = value; descriptionChanged = true; } }
        private string	 _description;
        private bool descriptionChanged;

        public int documentID { get { return _documentID; } set { _documentID = value; documentIDChanged = true; } }
        private int	 _documentID;
        private bool documentIDChanged;

        public bool useFileForData { get { return _useFileForData; } set { _useFileForData = value; useFileForDataChanged = true; } }
        private bool _useFileForData;
        private bool useFileForDataChanged;

        public string userFileName { get { return _userFileName; } set { _userFileName = value; userFileNameChanged = true; } }
        private string	 _userFileName;
        private bool userFileNameChanged;

        #endregion

        #region Constructors
        /// <summary>
        /// Setting the ID through the property raises attachedFileIDChanged, which makes it the
        /// only filter in loadData, e.g. ID 5 gives where AttachedFiles.attachedFileID=5. If no row
        /// matches, isNew ends up true, so a later save inserts a new row and takes whatever ID the
        /// insert returns instead of 5.
        /// </summary>
        public AttachedFiles(int attachedFileID)
        {
            this.attachedFileID = attachedFileID;

            loadData();
        }

        /// <summary>
        /// No flags are raised here, so the caller sets the columns to write and then calls save to
        /// insert, or sets filter columns and calls loadData.
        /// </summary>
        public AttachedFiles()
        {
            isNew = true;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Acts as a query by example: every column whose flag is raised becomes an equality test,
        /// and only the first returned row is copied into the object.
        /// </summary>
        public void loadData()
        {
            string sWhere = generateWhereClause();
            string sql = String.Format("select AttachedFiles.AttachedFileID,AttachedFiles.DataFilename,AttachedFiles.DataFilenameExt,AttachedFiles.DataLength,AttachedFiles.DataType,AttachedFiles.DateSubmit,"
                                             + "AttachedFiles.Description,AttachedFiles.DocumentID,AttachedFiles.UseFileForData,AttachedFiles.UserFileName from AttachedFiles"
                                             + " where {0}", sWhere);

            DataSet ds = DB.getDataSet(sql);

            // Copying the row goes through the property setters and raises the flags again;
            // cleanVars must come after it, or the next save would rewrite every loaded column.
            assignClassVarsFromDataSet(ds);
            cleanVars();
        }

        /// <summary>
        /// Filters on attachedFileID alone, whatever the flags, and leaves isNew and the flags as
        /// they are.
        /// </summary>
        public void delete()
        {
            string sql = String.Format("delete from AttachedFiles"
                                        + " where" 
		                                + "  attachedFileID=" + attachedFileID + " "
                                        + "");
            DB.execute(sql);
        }

        /// <summary>
        /// Chooses insert or update from isNew and writes only columns whose flags are raised; an
        /// update with no raised flag returns before any SQL is sent.
        /// </summary>
        public void save()
        {
            if (isNew)
            {
                // get fields/values
                string fields = "", values = "";
                // attachedFileID is left out of the insert column list; the value returned by
                // DB.executeWithIdentity becomes the ID below.
                if (dataFilenameChanged)	{ fields += "dataFilename,"; values += String.Format("{0},", DB.fixQuotes(dataFilename)); }
                if (dataFilenameExtChanged)	{ fields += "dataFilenameExt,"; values += String.Format("{0},", DB.fixQuotes(dataFilenameExt)); }
                if (dataLengthChanged)	{ fields += "dataLength,"; values += String.Format("{0},", DB.fixQuotes(dataLength)); }
                if (dataTypeChanged)	{ fields += "dataType,"; values += String.Format("{0},", DB.fixQuotes(dataType)); }
                if (dateSubmitChanged)	{ fields += "dateSubmit,"; values += DB.getDateFormat(dateSubmit) + ","; }
                if (descriptionChanged)	{ fields += "description,"; values += String.Format("{0},", DB.fixQuotes(description)); }
                if (documentIDChanged)	{ fields += "documentID,"; values += String.Format("{0},", Convert.ToInt32(documentID)); }
                // Convert.ToInt32 writes true as 1 and false as 0 for the bit column.
                if (useFileForDataChanged)	{ fields += "useFileForData,"; values += String.Format("{0},", Convert.ToInt32(useFileForData)); }
                if (userFileNameChanged)	{ fields += "userFileName,"; values += String.Format("{0},", DB.fixQuotes(userFileName)); }

                // Each value was appended with a trailing comma, so trimming drops the last one,
                // e.g. "dataType,description," becomes "dataType,description".
                fields = fields.Trim(',');
                values = values.Trim(',');

                string sql = String.Format("insert into AttachedFiles"
                                            + " ({0})"
                                            + " values"
                                            + " ({1}) ", fields, values);

                // Assigning through the property raises attachedFileIDChanged; cleanVars runs
                // right after so this ID is not later written back as an update column, and isNew
                // is cleared so the next save updates this row.
                attachedFileID =  DB.executeWithIdentity(sql);
                cleanVars();
                isNew = false;
            }
            else
            {
                // get field string
                string updates = "";
                if (attachedFileIDChanged)	{ updates += String.Format("attachedFileID={0},", attachedFileID); }
                if (dataFilenameChanged)	{ updates += String.Format("dataFilename={0},", DB.fixQuotes(dataFilename)); }
                if (dataFilenameExtChanged)	{ updates += String.Format("dataFilenameExt={0},", DB.fixQuotes(dataFilenameExt)); }
                if (dataLengthChanged)	{ updates += String.Format("dataLength={0},", DB.fixQuotes(dataLength)); }
                if (dataTypeChanged)	{ updates += String.Format("dataType={0},", DB.fixQuotes(dataType)); }
                if (dateSubmitChanged)	{ updates += "dateSubmit=" + DB.getDateFormat(dateSubmit) + ","; }
                if (descriptionChanged)	{ updates += String.Format("description={0},", DB.fixQuotes(description)); }
                if (documentIDChanged)	{ updates += String.Format("documentID={0},", documentID); }
                if (useFileForDataChanged)	{ updates += String.Format("useFileForData={0},", Convert.ToInt32(useFileForData)); }
                if (userFileNameChanged)	{ updates += String.Format("userFileName={0},", DB.fixQuotes(userFileName)); }

                updates = updates.Trim(',');
                // Nothing changed since the last load or save, so no statement is sent and the
                // flags stay lowered.
                if (updates.Length == 0)
                    return;

                string sql = String.Format("update AttachedFiles"
                                           + " set {0} ", updates);

                // The row is found by attachedFileID only, regardless of which other flags are
                // raised.
                string uniqueClause = String.Format("attachedFileID={0} ", attachedFileID);

                DB.execute(String.Format("{0} where {1}", sql, uniqueClause));

                cleanVars();
            }
        }

        // set all "changed" variables to false, because they are no longer different from what's in db
        private void cleanVars()
        {
            // isNew is not touched here; loadData and save set it themselves.
            attachedFileIDChanged = false;	
            dataFilenameChanged = false;	
            dataFilenameExtChanged = false;	
            dataLengthChanged = false;	
            dataTypeChanged = false;	
            dateSubmitChanged = false;	
            descriptionChanged = false;	
            documentIDChanged = false;	
            useFileForDataChanged = false;	
            userFileNameChanged = false;	
        }

        /// <summary>
        /// Builds an and-joined filter from raised flags only, using the same value formatting as
        /// save.
        /// </summary>
        private string generateWhereClause()
        {
            string sWhere = "";

            if (attachedFileIDChanged == true)	{ sWhere += String.Format("AttachedFiles.attachedFileID={0} and ", attachedFileID); }
            if (dataFilenameChanged == true)	{ sWhere += String.Format("AttachedFiles.dataFilename={0} and ", DB.fixQuotes(dataFilename)); }
            if (dataFilenameExtChanged == true)	{ sWhere += String.Format("AttachedFiles.dataFilenameExt={0} and ", DB.fixQuotes(dataFilenameExt)); }
            if (dataLengthChanged == true)	{ sWhere += String.Format("AttachedFiles.dataLength={0} and ", DB.fixQuotes(dataLength)); }
            if (dataTypeChanged == true)	{ sWhere += String.Format("AttachedFiles.dataType={0} and ", DB.fixQuotes(dataType)); }
            if (dateSubmitChanged == true)	{ sWhere += String.Format("AttachedFiles.dateSubmit={0} and ", DB.getDateFormat(dateSubmit)); }
            if (descriptionChanged == true)	{ sWhere += String.Format("AttachedFiles.description={0} and ", DB.fixQuotes(description)); }
            if (documentIDChanged == true)	{ sWhere += String.Format("AttachedFiles.documentID={0} and ", documentID); }
            if (useFileForDataChanged == true)
            {
                // A false filter also matches null, so rows with no value stored count as not
                // using the file; a true filter matches 1 only.
                if (useFileForData == false)
                    sWhere += String.Format("( AttachedFiles.useFileForData={0} or AttachedFiles.useFileForData is null ) and ", Convert.ToInt32(useFileForData));
                else
                    sWhere += String.Format("AttachedFiles.useFileForData={0} and ", Convert.ToInt32(useFileForData));
            }
            if (userFileNameChanged == true)	{ sWhere += String.Format("AttachedFiles.userFileName={0} and ", DB.fixQuotes(userFileName)); }

            // Each term ends in "and ", so cutting four characters removes the last connector,
            // e.g. "AttachedFiles.attachedFileID=5 and " becomes "AttachedFiles.attachedFileID=5
            // ". With no raised flag the string stays empty.
            if (sWhere.Length > 4)
                sWhere = sWhere.Substring(0, sWhere.Length - 4);

            return sWhere;
        }

        /// <summary>
        /// Converts a raw column value by the type name given; only bool and DateTime? are
        /// transformed, and every other name returns the value unchanged, so the caller's cast
        /// needs the column's boxed type to match exactly, such as an int column for (int).
        /// </summary>
        private object assignVar(object fromValue, string expectedType)
        {
            object toValue = null;

            switch (expectedType)
            {
                // for database bit fields, return true/false
                case "bool":
                    // Bit columns may arrive as 1/0 or as True/False text; the lowercase
                    // comparison accepts any casing of true, and anything else, including 0, maps
                    // to false.
                    if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
                        toValue = true;
                    else
                        toValue = false;
                    break;

                case "DateTime?":
                    // That exact text is treated as an empty date and gives null; any other value
                    // is parsed with DateTime.Parse under the current culture, which throws on
                    // text it cannot read.
                    if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
                        toValue = null;
                    else
                        toValue = DateTime.Parse(fromValue.ToString());
                    break;

                default:
                    toValue = fromValue;
                    break;
            }

            return toValue;
        }

        /// <summary>
        /// Expects DB.getDataSet to return the rows in a table named ds and reads only row 0.
        /// </summary>
        private void assignClassVarsFromDataSet(DataSet ds)
        {
            if (ds.Tables["ds"].Rows.Count > 0)
            {
                // A found row marks the object as existing, so save will issue an update.
                isNew = false;
                // DBNull columns are skipped, leaving whatever value the property already held,
                // including a filter value set before loadData.
                if (ds.Tables["ds"].Rows[0]["attachedFileID"] != DBNull.Value)	{ attachedFileID = (int) assignVar(ds.Tables["ds"].Rows[0]["attachedFileID"], "int"); }
                if (ds.Tables["ds"].Rows[0]["dataFilename"] != DBNull.Value)	{ dataFilename = (string) assignVar(ds.Tables["ds"].Rows[0]["dataFilename"], "string"); }
                if (ds.Tables["ds"].Rows[0]["dataFilenameExt"] != DBNull.Value)	{ dataFilenameExt = (string) assignVar(ds.Tables["ds"].Rows[0]["dataFilenameExt"], "string"); }
                if (ds.Tables["ds"].Rows[0]["dataLength"] != DBNull.Value)	{ dataLength = (string) assignVar(ds.Tables["ds"].Rows[0]["dataLength"], "string"); }
                if (ds.Tables["ds"].Rows[0]["dataType"] != DBNull.Value)	{ dataType = (string) assignVar(ds.Tables["ds"].Rows[0]["dataType"], "string"); }
                if (ds.Tables["ds"].Rows[0]["dateSubmit"] != DBNull.Value)	{ dateSubmit = (DateTime?) assignVar(ds.Tables["ds"].Rows[0]["dateSubmit"], "DateTime?"); }
                if (ds.Tables["ds"].Rows[0]["description"] != DBNull.Value)	{ description = (string) assignVar(ds.Tables["ds"].Rows[0]["description"], "string"); }
                if (ds.Tables["ds"].Rows[0]["documentID"] != DBNull.Value)	{ documentID = (int) assignVar(ds.Tables["ds"].Rows[0]["documentID"], "int"); }
                if (ds.Tables["ds"].Rows[0]["useFileForData"] != DBNull.Value)	{ useFileForData = (bool) assignVar(ds.Tables["ds"].Rows[0]["useFileForData"], "bool"); }
                if (ds.Tables["ds"].Rows[0]["userFileName"] != DBNull.Value)	{ userFileName = (string) assignVar(ds.Tables["ds"].Rows[0]["userFileName"], "string"); }
            }
            else
            {
                // No match turns the object into a new one, so a later save inserts rather than
                // updating a row that does not exist.
                isNew = true;
            }
        }
        #endregion
    }
}
