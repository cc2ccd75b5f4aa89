/*
 * SQL Server version of DatabaseConnection: runs SQL text, fills data sets, stores and reads files
 * split into 512000-byte segments, and builds DATEADD/DATEDIFF fragments and quoted literals. One
 * transaction per HTTP request is shared through HttpContext.Current.Items["transaction"]. Every
 * data method calls isTransaction, which reloads the transaction field from that slot and enlists
 * the command in it. While a transaction is active, open adopts the transaction's connection and
 * close does nothing. Calls should go beginTransaction, then the operations, then
 * commitTransaction or rollbackTransaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Web;

namespace EVVOZO.Database
{
    /// <summary>
    /// Summary description for SqlDatabaseConnection.
    /// </summary>
    public class SqlDatabaseConnection : DatabaseConnection
    {
        /// <summary>
        /// Created in the constructor. open replaces it with the transaction's connection when the
        /// request already has a transaction.
        /// </summary>
        private SqlConnection connection = null;
        private string _connectionString;
        private SqlTransaction transaction;

        public SqlDatabaseConnection(string connectionString)
        {
            _connectionString = connectionString;
            connection = new SqlConnection(_connectionString);
        }

        public override void open()
        {
            if (isTransaction())
            {
                // Adopting the transaction's connection lets every instance used in the request
                // share one connection, so their commands run inside the same transaction.
                transaction = (System.Data.SqlClient.SqlTransaction)HttpContext.Current.Items["transaction"];
                connection = transaction.Connection;
			}
			else
			{
				connection.Open();
			}
		}

        public override void close()
        {            
			// Skipped during a transaction so the shared connection stays open until commit or
			// rollback closes it.
			if (! isTransaction())
			{
				connection.Close();
			}                        
		} 

		public override void execute(string sqlq)
		{
			SqlCommand mySqlCommand = new SqlCommand(sqlq, connection);
			
			if (isTransaction()) 
			{
				mySqlCommand.Transaction = transaction;				
			}

			mySqlCommand.ExecuteNonQuery();			
        }
        /// <summary>
        /// Return the identity value of the last query executed
        /// </summary>
        public override int getIdentity()
        {
            // In SQL Server, @@identity returns the last identity value generated on this
            // connection's session, so it must run on the same connection right after the insert.
            // The method returns -1 when no row comes back.
            string selectIdSql = "select @@identity as iden";
            DataSet selectIdDataset = fillDataSet(selectIdSql);
            int retVal = -1;
            if (selectIdDataset.Tables["ds"].Rows.Count > 0)
            {
                retVal = Convert.ToInt32(selectIdDataset.Tables["ds"].Rows[0]["iden"]);
            }
            return retVal;
        }
        public override DataSet fillDataSet(string sqlq)
        {
			SqlDataAdapter dataAdapter = new SqlDataAdapter(sqlq, connection);

			DataSet dataset = new DataSet();

			if(isTransaction())
			{
				dataAdapter.SelectCommand.Transaction = transaction;								
			}

			// The table is named "ds"; getIdentity, getBlob and callers read Tables["ds"].
			dataAdapter.Fill(dataset, "ds");
            return dataset;
        }

        public override DataSet fillDataSet(string sqlq, int startRow, int endRow)
        {
            SqlDataAdapter dataAdapter = new SqlDataAdapter(sqlq, connection);
            DataSet dataset = new DataSet();
            if (isTransaction())
            {
                dataAdapter.SelectCommand.Transaction = transaction;
            }
            // The adapter skips startRow records and keeps at most endRow - startRow of them, so
            // startRow 20 and endRow 30 give the 21st through 30th records.
            dataAdapter.Fill(dataset, startRow, endRow - startRow, "ds");
            return dataset;
        }

        public override void updateBlob(string fileName, int idFieldValue, string idFieldName, string tableName)
        {
            // Old segments are deleted first so that segment numbering restarts at 1 for the new
            // file.
            execute(
                string.Format("DELETE FROM {0}Data WHERE {1} = {2}",
                 tableName, idFieldName, idFieldValue));

            SqlCommand sql = new SqlCommand();
            SqlParameter p1 = new SqlParameter();
            FileStream fs = File.OpenRead(fileName)	;

            // Files longer than Int32.MaxValue bytes make this conversion throw an
            // OverflowException.
            int totalLength = Convert.ToInt32(fs.Length);
            int ct = 1;

            // The file is written as 512000-byte rows; a file of 1,200,000 bytes becomes segments
            // 1, 2 and 3 of 512000, 512000 and 176000 bytes.
            for (int i = 0; i < totalLength; i += 512000)
            {
                int subLength = 0;
                if (totalLength - i < 512000)
                    subLength = totalLength - i;
                else
                    subLength = 512000;
                byte[] buffer = new byte[subLength];
                fs.Read(buffer, 0, subLength);

                sql.CommandText = string.Format ("INSERT INTO {0}Data (DocumentID, SegmentID, Data)" +
                    " VALUES ({1}, {2}, @Data)", 
                        tableName, idFieldValue, ct);
                sql.Connection = connection ;
                if (isTransaction())
                    sql.Transaction = transaction;

				// One parameter object is reused for every segment; only its Value and Size change
				// with each chunk.
				p1.ParameterName = "@Data";
				p1.SqlDbType = SqlDbType.Image;
				p1.Size = buffer.Length;
				p1.Direction = ParameterDirection.Input;
				p1.IsNullable = false;
				p1.Precision = 0;
				p1.Scale= 0;
				p1.SourceColumn = "0";
				p1.SourceVersion = DataRowVersion.Current;
				p1.Value = buffer;

                // The parameter is added on the first pass only; later passes find it already
                // present.
                if (!sql.Parameters.Contains(p1))
                    sql.Parameters.Add (p1);
                sql.ExecuteNonQuery();
                ct += 1;
            }
            fs.Close();
        }

        /// <summary>
        /// Reverses updateBlob: counts the segments, takes the total size from the DataLength
        /// column of the base table, then copies each segment into one array at offset (segment -
        /// 1) × 512000. For example, segment 3 lands at offset 1,024,000. The segment size here
        /// must match the one in updateBlob.
        /// </summary>
        public override byte[] getBlob(int idFieldValue, string idFieldName, string tableName)
        {
            DataSet ds = fillDataSet(
                string.Format("SELECT COUNT(SegmentID) As SegmentCt FROM {0}Data WHERE {1} = {2}",
                 tableName, idFieldName, idFieldValue));
            // The count query always returns exactly one row, so reading row 0 is safe even when
            // there are no segments.
            int segmentCt = Convert.ToInt32(ds.Tables["ds"].Rows[0][0].ToString());

            ds = fillDataSet(
                string.Format("SELECT DataLength FROM {0} WHERE {1} = {2}",
                 tableName, idFieldName, idFieldValue));
            int fileLen = Convert.ToInt32(ds.Tables["ds"].Rows[0][0].ToString());
            byte[] fileBytes = new byte[fileLen] ;
            for (int i = 1; i <= segmentCt; i++)
            {
                string sql = "SELECT Data FROM {0}Data WHERE {1} = {2} AND SegmentID = {3}";
                sql = string.Format(sql,
                    tableName, idFieldName, idFieldValue, i);
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand (sql, connection);
                if (isTransaction())
                    cmd.Transaction = transaction;
                System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader  ();

                // A segment with no row leaves its range of the array as zeros.
                if (dr.Read())
                {
                    byte[] binBuf = (byte[])dr.GetValue  (0)	;
                    binBuf.CopyTo(fileBytes, (i - 1) * 512000)	;
                }
                dr.Close();
            }

            return fileBytes;
        }
        
        /// <summary>
        /// Maps the interval enum to a SQL Server datepart abbreviation ("m" is month, "n" is
        /// minute). An unlisted value returns an empty string.
        /// </summary>
        public string getDateInterval(Bll.enDateIntervals interval)
        {
            string sqlInterval = "";
            switch (interval)
            {
                case Bll.enDateIntervals.YEAR:
                    sqlInterval = "yyyy";
                    break;
                case Bll.enDateIntervals.QUARTER:
                    sqlInterval = "qq";
                    break;
                case Bll.enDateIntervals.MONTH:
                    sqlInterval = "m";
                    break;
                case Bll.enDateIntervals.DAY:
                    sqlInterval = "d";
                    break;
                case Bll.enDateIntervals.WEEK:
                    sqlInterval = "ww";
                    break;
                case Bll.enDateIntervals.HOUR:
                    sqlInterval = "hh";
                    break;
                case Bll.enDateIntervals.MINUTE:
                    sqlInterval = "n";
                    break;
                case Bll.enDateIntervals.SECOND:
                    sqlInterval = "s";
                    break;
            }
            return sqlInterval;
        }

        public override string getDateAddSql(Bll.enDateIntervals interval, int number, string dateField)
        {
            // dateField is inserted as a SQL expression, such as a column name, without quoting.
            return string.Format("DATEADD({0}, {1}, {2})",
                getDateInterval(interval),
                number.ToString(),
                dateField);
        }

        public override string getDateAddSql(Bll.enDateIntervals interval, 
            int number, DateTime date)
        {
            // The "s" format produces the sortable yyyy-MM-ddTHH:mm:ss text, which SQL Server
            // reads the same way whatever its language settings.
            return string.Format("DATEADD({0}, {1}, {2})",
                 getDateInterval(interval),
                number.ToString(),
                "'" + date.ToString("s") + "'");
        }

        public override string getDateDiffSql(Bll.enDateIntervals interval, string dateField1, string dateField2)
        {
            // DATEDIFF counts the interval boundaries crossed from the first date to the second.
            return string.Format("DateDiff({0},{1},{2})",
                getDateInterval(interval),
                dateField1,
                dateField2);
        }
        public override string getDateDiffSql(Bll.enDateIntervals interval, string dateField1, DateTime date2)
        {
            return string.Format("DateDiff({0},{1},{2})",
                getDateInterval(interval),
                dateField1,
                "'" + date2.ToString("s") + "'");
        }
        public override string getDateDiffSql(Bll.enDateIntervals interval, DateTime date1, string dateField2)
        {
            return string.Format("DateDiff({0},{1},{2})",
                getDateInterval(interval),
                "'" + date1.ToString("s") + "'",
                dateField2);
        }
        public override string getDateDiffSql(Bll.enDateIntervals interval, DateTime date1, DateTime date2)
        {
            return string.Format("DateDiff({0},{1},{2})",
                getDateInterval(interval),
                "'" + date1.ToString("s") + "'",
                "'" + date2.ToString("s") + "'");
        }
        public override string[] MetaTables()
        {
            int ct = 0;
            // sp_tables filtered to base tables returns one row per table, and its table_name
            // column holds the name.
            string metaSql = @"sp_tables @table_type = ""'table'""";
            DataSet ds = fillDataSet(metaSql);
            string[] tblName = new string[ds.Tables[0].Rows.Count];
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // ct is the next free slot; the array is sized to the row count, so every slot
                // gets filled.
                tblName[ct] = (string)row["table_name"];
                ct += 1;
            }
            return tblName;
        }
        public override string[] getMetaViews()
        {
            int ct = 0;
            string metaSql = "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE (TABLE_TYPE = 'VIEW')";
            DataSet ds = fillDataSet(metaSql);
            string[] tblName = new string[ds.Tables[0].Rows.Count];	
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // DataRow lookup falls back to a case-insensitive match, so "table_name" finds the
                // TABLE_NAME column.
                tblName[ct] = (string)row["table_name"];
                ct += 1;
            }
            return tblName;
        }

        public override string quote(string stringToQuote)
        {
			// Single quotes are doubled before the value is wrapped, so it's becomes 'it''s'.
			stringToQuote = stringToQuote.Replace("\'", "\'\'");

			// The option text must parse as a Boolean or Boolean.Parse throws; when it is true the
			// literal gets the N prefix so SQL Server treats it as Unicode.
			if (Boolean.Parse(ApplicationOptions.getOption(Bll.Constants.getApplicationOptionName(Bll.enApplicationOptions.UNICODECHARS))))
			{
				stringToQuote = "N\'" + stringToQuote + "\'";
			}
			else
			{
				stringToQuote = "'" + stringToQuote + "'";
			}

			return stringToQuote;
		}



		#region Transaction support

		public override void beginTransaction()
		{
			if (HttpContext.Current.Items["transaction"] != null)
			{
				throw new Exception("Transaction has already been started.");
			}

			if (connection.State != ConnectionState.Open)
			{
				// The slot is empty at this point, so open() opens this instance's own connection.
				open();
			}

			// Filling the slot right away means a second beginTransaction in the same request is
			// refused even before the transaction object exists.
			HttpContext.Current.Items["transaction"] = true;

			try
			{
				transaction = connection.BeginTransaction();

				HttpContext.Current.Items["transaction"] = transaction;
			}
			catch (Exception ex)
			{				
				HttpContext.Current.Items["transaction"] = null;
				// The slot is cleared before rethrowing so the request is not left marked as
				// inside a transaction; only the message of the original exception is kept.
				throw new Exception(ex.Message);
			}
		}

		
		/// <summary>
		/// Disposes the request's transaction and clears the slot, so later calls in the request
		/// run without a transaction and open/close act on each instance's own connection again.
		/// </summary>
		private void cleanupTransaction()
		{
			transaction = (System.Data.SqlClient.SqlTransaction)HttpContext.Current.Items["transaction"];

			transaction.Dispose();

			HttpContext.Current.Items["transaction"] = null;
		}

		/// <summary>
		/// Besides reporting whether a transaction is active, this refreshes the transaction field
		/// from the request slot; the data methods rely on that before setting a command's
		/// Transaction.
		/// </summary>
		private bool isTransaction()
		{
			bool tVal = false;

			if (HttpContext.Current.Items["transaction"] != null)
			{
				tVal = true;

				transaction = (System.Data.SqlClient.SqlTransaction)HttpContext.Current.Items["transaction"];

			}                        

			return tVal;
		}

		public override  void commitTransaction()
		{
			try
			{			
				// Uses the transaction field as last set by beginTransaction or isTransaction;
				// there is no check that a transaction exists.
				transaction.Commit();

				cleanupTransaction();
			}
			catch (Exception ex)
			{
				throw ex;				
			}
			finally 
			{
				// After a commit or rollback, SqlTransaction.Connection is null, so the close
				// below on this instance's connection is the one that normally takes effect.
				if (transaction.Connection != null)
				{
					transaction.Connection.Close();
				}

				if (connection != null)
				{
					connection.Close();
				}
			}
		} 

		public override void rollbackTransaction()
		{			
			try					
			{
				// With no active transaction, rollback does nothing except close the connection in
				// the finally block.
				if (isTransaction())
				{
					transaction.Rollback();

					cleanupTransaction();
				}
			}
			catch (Exception ex)
			{
				throw ex;								
			}
			finally 
			{		
				if (transaction != null && transaction.Connection != null)
				{
					transaction.Connection.Close();
				}

				if (connection != null)
				{
					connection.Close();
				}
			}

		} 

		#endregion
	}
}
