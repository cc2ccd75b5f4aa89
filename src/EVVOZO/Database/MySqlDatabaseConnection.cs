/*
 * Implements DatabaseConnection for MySQL through MySqlConnection. It runs SQL, fills DataSets
 * whose result table is named "ds", and builds MySQL text for date arithmetic and quoting. It also
 * stores files as 512000-byte segments in a companion table named tableName plus "Data". A
 * transaction is shared across instances through the "transaction" slot in
 * HttpContext.Current.Items. While that slot is set, open() borrows the transaction's connection
 * and close() leaves it open. Commit and rollback then clear the slot and close the connections,
 * so all of this needs a live web request.
 */
using System;
using System.Data;
using System.IO;
using System.Web;
using EVVOZO.Bll;
using MySql.Data.MySqlClient;

namespace EVVOZO.Database {
public class MySqlDatabaseConnection : DatabaseConnection {

    /// <summary>
    /// Starts as this instance's own connection. open() replaces it with the transaction's
    /// connection when the request holds a transaction.
    /// </summary>
    private MySqlConnection connection;
    private string _connectionString;
    /// <summary>
    /// Filled from the request slot by open, isTransaction and cleanupTransaction, and by
    /// beginTransaction on the instance that starts the transaction.
    /// </summary>
    private MySqlTransaction transaction;

    /// <summary>
    /// The connection is created here but not opened. A caller must call open() before any query.
    /// </summary>
    public MySqlDatabaseConnection(string connectionString) {
        _connectionString = connectionString;
        connection = new MySqlConnection(_connectionString);
    }

    public override void open() {
        if (isTransaction()) {
            transaction = (MySqlTransaction)System.Web.HttpContext.Current.Items["transaction"];
            // The transaction's connection is already open, so Open is not called again. Commands
            // on this instance then run on that shared connection.
            this.connection = transaction.Connection;
            return;
        }
        connection.Open();
    }

    public override void close() {
        // A connection belonging to a transaction stays open until commitTransaction or
        // rollbackTransaction closes it.
        if (!isTransaction()) {
            connection.Close();
        }
    }

    public override void execute(string sqlq) {
        // Runs on whichever connection open() left in place.
        MySqlCommand command = new MySqlCommand(sqlq, connection);
        command.ExecuteNonQuery();
    }

    public override int getIdentity() {
        string identityQuery = "select @@identity as iden";
        DataSet ds = fillDataSet(identityQuery);
        int id = -1;  // -1 b/c thats what a fail will be called

        if (ds.Tables["ds"].Rows.Count > 0) {
            id = Convert.ToInt32(ds.Tables["ds"].Rows[0]["iden"]);
        }

        return id;
    }

    public override System.Data.DataSet fillDataSet(string sqlq) {
        MySqlDataAdapter adapter = new MySqlDataAdapter(sqlq, connection);
        DataSet toReturn = new DataSet();

        // Callers look the result up by the table name "ds".
        adapter.Fill(toReturn, "ds");

        return toReturn;
    }

    /// <summary>
    /// Deletes the old segments for the id first, so the rewritten SegmentIDs restart at 1 without
    /// clashing. An empty file inserts nothing and leaves no segments.
    /// </summary>
    public override void updateBlob(string fileName, int idFieldValue, string idFieldName, string tableName) {
        execute(string.Format("DELETE FROM {0}Data WHERE {1} = {2}", tableName, idFieldName, idFieldValue));

        MySqlCommand cmd = new MySqlCommand();
        MySqlParameter param = new MySqlParameter();

        FileStream inFile = File.OpenRead(fileName);

        // Convert.ToInt32 throws OverflowException for a file longer than Int32.MaxValue bytes.
        int numBytes = Convert.ToInt32(inFile.Length);
        int segmentId = 1;

        // Reads the file in 512000-byte steps. For example, a 1,200,000-byte file yields segments
        // of 512000, 512000 and 176000 bytes with SegmentIDs 1, 2 and 3.
        for (int i = 0; i < numBytes; i = i + 512000) {
            int length = 0;

            if (numBytes - i < 512000) {
                length = numBytes - i;
            } else {
                length = 512000;
            }

            byte[] b = new byte[length];

            inFile.Read(b, 0, length);

            cmd.CommandText = string.Format("INSERT INTO {0}Data (DocumentID, SegmentID, Data) VALUES ({1}, {2}, @Data)", tableName, idFieldValue, segmentId);
            cmd.Connection = this.connection;


            // One parameter object is reused for every segment. Clearing the list before adding it
            // again keeps exactly one @Data parameter on the command.
            param.ParameterName = "@Data";
            param.MySqlDbType = MySqlDbType.LongBlob;
            param.Size = b.Length;
            param.Direction = ParameterDirection.Input;
            param.IsNullable = false;
            param.Precision = 0;
            param.Scale = 0;
            param.SourceColumn = "0";
            param.SourceVersion = DataRowVersion.Current;
            param.Value = b;

            cmd.Parameters.Clear();
            cmd.Parameters.Add(param);

            cmd.ExecuteNonQuery();

            segmentId++;
        }
        inFile.Close();
    }

    /// <summary>
    /// Rebuilds a file stored by updateBlob. The buffer is sized from the DataLength column of
    /// tableName itself, so that column must hold the byte count.
    /// </summary>
    public override byte[] getBlob(int idFieldValue, string idFieldName, string tableName) {
        string pullSql = string.Format("SELECT COUNT(SegmentID) As SegmentCt FROM {0}Data WHERE {1} = {2}", tableName, idFieldName, idFieldValue);

        DataSet ds = fillDataSet(pullSql);
        // COUNT always returns one row, so Rows[0] exists here even when there are no segments.
        int segmentCt = Convert.ToInt32(ds.Tables["ds"].Rows[0][0].ToString());

        pullSql = string.Format("SELECT DataLength FROM {0} WHERE {1} = {2}", tableName, idFieldName, idFieldValue);

        ds = fillDataSet(pullSql);
        // If tableName has no row for the id, Rows[0] throws IndexOutOfRangeException.
        int dataLength = Convert.ToInt32(ds.Tables["ds"].Rows[0][0].ToString());

        byte[] blob = new byte[dataLength];
        int offset = 0;
        // Segments are read in SegmentID order from 1 up to the count.
        for (int i = 1; i <= segmentCt; i++) {
            pullSql = string.Format("SELECT Data FROM {0}Data WHERE {1} = {2} AND SegmentID = {3}", tableName, idFieldName, idFieldValue, i);

            MySqlCommand cmd = new MySqlCommand(pullSql, connection);
            MySqlDataReader reader = cmd.ExecuteReader();
            if (reader.Read()) {
                byte[] pullBlob = (byte[])reader.GetValue(0);
                // Copies at most the room left in the buffer. For example, with DataLength 600000
                // and segments of 512000 and 88000 bytes, the offset goes 0, then 512000, then
                // 600000. Any bytes past DataLength are dropped.
                int count = Math.Min(pullBlob.Length, blob.Length - offset);
                Array.Copy(pullBlob, 0, blob, offset, count);
                offset += count;
            }
            reader.Close();
        }
        return blob;
    }

    /// <summary>
    /// Maps the interval to its MySQL keyword. A value not listed gives an empty string.
    /// </summary>
    public string getDateInterval(enDateIntervals interval) {
        string sqlInterval = "";
        switch (interval) {
            case enDateIntervals.YEAR: sqlInterval = "YEAR"; break;
            case enDateIntervals.QUARTER: sqlInterval = "QUARTER"; break;
            case enDateIntervals.MONTH: sqlInterval = "MONTH"; break;
            case enDateIntervals.DAY: sqlInterval = "DAY"; break;
            case enDateIntervals.WEEK: sqlInterval = "WEEK"; break;
            case enDateIntervals.HOUR: sqlInterval = "HOUR"; break;
            case enDateIntervals.MINUTE: sqlInterval = "MINUTE"; break;
            case enDateIntervals.SECOND: sqlInterval = "SECOND"; break;
        }
        return sqlInterval;
    }

    public override string getDateAddSql(enDateIntervals interval, int number, string dateField) {
        // For example, (DAY, 7, "created") produces "DATE_ADD(created, INTERVAL 7 DAY)". A
        // negative number moves the date back.
        return string.Format("DATE_ADD({0}, INTERVAL {1} {2})", dateField, number.ToString(), getDateInterval(interval));
    }

    public override string getDateAddSql(enDateIntervals interval, int number, DateTime date) {
        return string.Format("DATE_ADD({0}, INTERVAL {1} {2})", DB.getDateFormat(date), number.ToString(), getDateInterval(interval));
    }

    /// <summary>
    /// Only DAY and MONTH are supported, and any other interval throws. DATEDIFF returns the first
    /// argument minus the second in days, so DAY here gives dateField1 minus dateField2.
    /// </summary>
    public override string getDateDiffSql(enDateIntervals interval, string dateField1, string dateField2) {
        string intervalName = getDateInterval(interval);

        if (interval == enDateIntervals.DAY) {
            return string.Format("DATEDIFF({0},{1})", dateField1, dateField2);
        } else if (interval == enDateIntervals.MONTH) {
            // Counts months as (YEAR-1)*12+MONTH and takes the second argument minus the first. It
            // then corrects for the day of month, read from characters 9–10 as in YYYY-MM-DD text.
            // A positive gap loses one when the later day is smaller: going from the 31st to the
            // 15th two months on gives 2-1=1. A negative gap gains one in the mirror case.
            return string.Format("IF((((YEAR({1}) - 1) * 12 + MONTH({1})) - ((YEAR({0}) - 1) * 12 + MONTH({0}))) > 0, (((YEAR({1}) - 1) * 12 + MONTH({1})) - ((YEAR({0}) - 1) * 12 + MONTH({0}))) - (MID({1}, 9, 2) < MID({0}, 9, 2)), IF((((YEAR({1}) - 1) * 12 + MONTH({1})) - ((YEAR({0}) - 1) * 12 + MONTH({0}))) < 0, (((YEAR({1}) - 1) * 12 + MONTH({1})) - ((YEAR({0}) - 1) * 12 + MONTH({0}))) + (MID({0}, 9, 2) < MID({1}, 9, 2)), (((YEAR({1}) - 1) * 12 + MONTH({1})) - ((YEAR({0}) - 1) * 12 + MONTH({0})))))", dateField1, dateField2);
        }

        throw new Exception("Unsupported interval for MySQL");

    }

    public override string getDateDiffSql(enDateIntervals interval, string dateField1, DateTime date2) {
        string intervalName = getDateInterval(interval);

        if (interval == enDateIntervals.DAY) {
            return string.Format("DATEDIFF({0},{1})", dateField1, DB.getDateFormat(date2));
        } else if (interval == enDateIntervals.MONTH) {
            return string.Format("IF((((YEAR({1}) - 1) * 12 + MONTH({1})) - ((YEAR({0}) - 1) * 12 + MONTH({0}))) > 0, (((YEAR({1}) - 1) * 12 + MONTH({1})) - ((YEAR({0}) - 1) * 12 + MONTH({0}))) - (MID({1}, 9, 2) < MID({0}, 9, 2)), IF((((YEAR({1}) - 1) * 12 + MONTH({1})) - ((YEAR({0}) - 1) * 12 + MONTH({0}))) < 0, (((YEAR({1}) - 1) * 12 + MONTH({1})) - ((YEAR({0}) - 1) * 12 + MONTH({0}))) + (MID({0}, 9, 2) < MID({1}, 9, 2)), (((YEAR({1}) - 1) * 12 + MONTH({1})) - ((YEAR({0}) - 1) * 12 + MONTH({0})))))", dateField1, DB.getDateFormat(date2));
        }

        throw new Exception("Unsupported interval for MySQL");

    }

    public override string getDateDiffSql(enDateIntervals interval, DateTime date1, string dateField2) {
        string intervalName = getDateInterval(interval);

        if (interval == enDateIntervals.DAY) {
            // The arguments are swapped here, so DAY returns dateField2 minus date1, which has the
            // same sign as this overload's MONTH result.
            return string.Format("DATEDIFF({1},{0})", DB.getDateFormat(date1), dateField2);
        } else if (interval == enDateIntervals.MONTH) {
            return string.Format("IF((((YEAR({1}) - 1) * 12 + MONTH({1})) - ((YEAR({0}) - 1) * 12 + MONTH({0}))) > 0, (((YEAR({1}) - 1) * 12 + MONTH({1})) - ((YEAR({0}) - 1) * 12 + MONTH({0}))) - (MID({1}, 9, 2) < MID({0}, 9, 2)), IF((((YEAR({1}) - 1) * 12 + MONTH({1})) - ((YEAR({0}) - 1) * 12 + MONTH({0}))) < 0, (((YEAR({1}) - 1) * 12 + MONTH({1})) - ((YEAR({0}) - 1) * 12 + MONTH({0}))) + (MID({0}, 9, 2) < MID({1}, 9, 2)), (((YEAR({1}) - 1) * 12 + MONTH({1})) - ((YEAR({0}) - 1) * 12 + MONTH({0})))))", DB.getDateFormat(date1), dateField2);
        }

        throw new Exception("Unsupported interval for MySQL");

    }

    public override string getDateDiffSql(enDateIntervals interval, DateTime date1, DateTime date2) {
        string intervalName = getDateInterval(interval);

        if (interval == enDateIntervals.DAY) {
            return string.Format("DATEDIFF({0},{1})", DB.getDateFormat(date1), DB.getDateFormat(date2));
        } else if (interval == enDateIntervals.MONTH) {
            return string.Format("IF((((YEAR({1}) - 1) * 12 + MONTH({1})) - ((YEAR({0}) - 1) * 12 + MONTH({0}))) > 0, (((YEAR({1}) - 1) * 12 + MONTH({1})) - ((YEAR({0}) - 1) * 12 + MONTH({0}))) - (MID({1}, 9, 2) < MID({0}, 9, 2)), IF((((YEAR({1}) - 1) * 12 + MONTH({1})) - ((YEAR({0}) - 1) * 12 + MONTH({0}))) < 0, (((YEAR({1}) - 1) * 12 + MONTH({1})) - ((YEAR({0}) - 1) * 12 + MONTH({0}))) + (MID({0}, 9, 2) < MID({1}, 9, 2)), (((YEAR({1}) - 1) * 12 + MONTH({1})) - ((YEAR({0}) - 1) * 12 + MONTH({0})))))", DB.getDateFormat(date1), DB.getDateFormat(date2.ToUniversalTime()));
        }

        throw new Exception("Unsupported interval for MySQL");

    }

    /// <summary>
    /// endRow is exclusive. For example, a startRow of 20 and an endRow of 30 append "LIMIT 10
    /// OFFSET 20", returning the rows at zero-based positions 20 to 29. sqlq must not already end
    /// in its own LIMIT.
    /// </summary>
    public override DataSet fillDataSet(string sqlq, int startRow, int endRow) {
        // convert the rows we have to records to peform the query
        int recordsToRetreive = endRow - startRow;

        sqlq = sqlq + " LIMIT " + recordsToRetreive.ToString() + " OFFSET " + startRow.ToString();

        MySqlDataAdapter adapter = new MySqlDataAdapter(sqlq, connection);
        DataSet toReturn = new DataSet();

        adapter.Fill(toReturn, "ds");

        return toReturn;
    }

    public override string[] MetaTables() {
        // setup variables
        int i = 0;
        // In MySQL, SHOW TABLES also lists views. The single column holds the name, which is why
        // it is read by index.
        string sqlq = "SHOW TABLES";
        string[] metaTables;
        DataSet ds;

        // query
        ds = fillDataSet(sqlq);

        // init string[]
        metaTables = new string[ds.Tables[0].Rows.Count];

        // loop
        foreach (DataRow dr in ds.Tables[0].Rows) {
            metaTables[i] = (string)dr[0];
            i++;
        }

        // return 
        return metaTables;

    }

    public override string[] getMetaViews() {
        // setup variables
        int i = 0;
        // DATABASE() limits the list to the current schema.
        string sqlq = "SELECT TABLE_NAME AS table_name FROM information_schema.VIEWS WHERE TABLE_SCHEMA = DATABASE()";
        string[] metaViews;
        DataSet ds;

        // query
        ds = fillDataSet(sqlq);

        // init string[]
        metaViews = new string[ds.Tables[0].Rows.Count];


        // loop
        foreach (DataRow dr in ds.Tables[0].Rows) {
            metaViews[i] = (string)dr["table_name"];
            i++;
        }

        // return 
        return metaViews;
    }
    
    public override string quote(string stringToQuote){
        // escape any existing backslashes and quotes
        stringToQuote = stringToQuote.Replace("\\", "\\\\").Replace("'", "''");
        
        // check if options tell us we have unicode
        if (Boolean.Parse(ApplicationOptions.getOption(Constants.getApplicationOptionName(enApplicationOptions.UNICODECHARS)))){
            // add the unicide string
            stringToQuote = "_utf8'" + stringToQuote + "'";
        }else{
            // add the quotes
            stringToQuote = "'" + stringToQuote + "'";
        }

        return stringToQuote;
    }
    
    #region Transaction
    /// <summary>
    /// Only one transaction is allowed per request. A second begin in the same request throws until
    /// commit or rollback clears the slot.
    /// </summary>
    public override void beginTransaction() {
        if (System.Web.HttpContext.Current.Items["transaction"] != null) {
            throw new Exception("Transaction has already been started.");
        }

        if (connection.State != ConnectionState.Open) {
            // open connection if its NOT open
            connection.Open();
        }
        // The slot is filled before BeginTransaction is called and replaced with the real
        // transaction once it succeeds.
        System.Web.HttpContext.Current.Items["transaction"] = true;

        try {
            transaction = connection.BeginTransaction();
            System.Web.HttpContext.Current.Items["transaction"] = transaction;
        } catch (Exception ex) {
            // On failure, the slot is reset so a later begin can try again. The new exception
            // carries only the original message.
            System.Web.HttpContext.Current.Items["transaction"] = null;
            throw new Exception(ex.Message);
        }

    }

    /// <summary>
    /// Needs the transaction field set, either by beginTransaction or by open() or isTransaction
    /// seeing the request slot. If Commit throws, cleanupTransaction is skipped and the slot stays
    /// set, but the finally still closes both connections.
    /// </summary>
    public override void commitTransaction() {
        try {
            transaction.Commit();
            cleanupTransaction();
        } finally {
            // close up -
            if (transaction.Connection != null) {
                transaction.Connection.Close();
            }
            if (this.connection != null) {
                this.connection.Close();
            }
        }

    }

    /// <summary>
    /// Rolls back only when the request holds a transaction. Either way, the finally closes both
    /// connections.
    /// </summary>
    public override void rollbackTransaction() {
        try {
            if (isTransaction()) {
                transaction.Rollback();
                cleanupTransaction();
            }
        } finally {
            // close up -
            if (transaction != null && transaction.Connection != null) {
                transaction.Connection.Close();
            }
            if (this.connection != null) {
                this.connection.Close();
            }
        }
    }

    /// <summary>
    /// Clearing the slot makes later open() calls in the request use their own connections again.
    /// </summary>
    private void cleanupTransaction() {
        transaction = (MySqlTransaction)System.Web.HttpContext.Current.Items["transaction"];
        // reset
        System.Web.HttpContext.Current.Items["transaction"] = null;
    }

    /// <summary>
    /// Besides answering, this copies the request's transaction into the field, which commit and
    /// rollback then use.
    /// </summary>
    private bool isTransaction() {
        bool isTransaction = false;

        if (System.Web.HttpContext.Current.Items["transaction"] != null) {
            isTransaction = true;
            transaction = (MySqlTransaction)System.Web.HttpContext.Current.Items["transaction"];
        }

        return isTransaction;
    }
    #endregion
}

}
