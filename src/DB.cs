/*
 * Static gateway to the application's database. openConnection builds a connection string from
 * application options and asks a factory for a connection of the configured database type. Most
 * helpers open their own connection, make one call on it and close it in a finally block,
 * rethrowing any exception. Besides running queries and statements, the class asks the connection
 * for type-specific SQL such as date arithmetic and quoting, and formats dates and bytes as SQL
 * literals. tableLocate searches a DataTable in memory and opens no connection.
 */
using System;
using System.Data;

using System.Globalization;

/// <summary>
/// Summary description for DB
/// </summary>
public class DB
{
         	/// <summary>
         	/// Database name that every single-database helper below passes to openConnection; the
         	/// two-argument getDataSet and execute overloads take any name instead.
         	/// </summary>
         	public const string EVVOZO = "evvozo";

            /// <summary>
            /// Private so the class, which has only static members, cannot be instantiated.
            /// </summary>
            private DB()
                {
					//Nothing
                }

			/// <summary>
			/// Gets a connection object for the configured database type from the factory and opens
			/// it only when doOpen is true. Any failure is written to the error log with the type
			/// and the message, then rethrown, so callers still see the exception. The type handed
			/// to the factory is read under the literal option name dbType, which is a separate
			/// lookup from the one GetSqlConnectionString makes.
			/// </summary>
			public static EVVOZO.Database.DatabaseConnection openConnection(string szDbName,bool doOpen) {
				EVVOZO.Database.DatabaseConnection conn;
				EVVOZO.Database.DatabaseConnectionFactory factory = new EVVOZO.Database.DatabaseConnectionFactory();
				string connString = GetSqlConnectionString(szDbName);
				string dbType = ApplicationOptions.getOption("dbType");
				try {
					conn = factory.getConnection(connString,dbType);
					if (doOpen) conn.open();
				} catch (Exception err) {
                    ErrorLog.writeEntry(string.Format("Failed to connect to \"{0}\".\r\nException: \"{1}\".",dbType,err.Message));
					throw err;
                    
				}
				return conn;
			}

			/// <summary>
			/// Convenience overload that always opens the connection.
			/// </summary>
			public static EVVOZO.Database.DatabaseConnection openConnection(string szDbName) 
			{
					return openConnection(szDbName,true);
			}


			/// <summary>
			/// Reads host, port, database name, user, password and type from application options
			/// and passes them on with an empty extra-settings string.
			/// </summary>
			public static string GetSqlConnectionString(string szDbName) 
			{
				string dbType = ApplicationOptions.getOption(global::EVVOZO.Bll.Constants.getApplicationOptionName(global::EVVOZO.Bll.enApplicationOptions.DBTYPE));
				string dbName = ApplicationOptions.getOption(global::EVVOZO.Bll.Constants.getApplicationOptionName(global::EVVOZO.Bll.enApplicationOptions.DBNAME));
				string dbHost = ApplicationOptions.getOption(global::EVVOZO.Bll.Constants.getApplicationOptionName(global::EVVOZO.Bll.enApplicationOptions.DBHOST));
				string dbPort = ApplicationOptions.getOption(global::EVVOZO.Bll.Constants.getApplicationOptionName(global::EVVOZO.Bll.enApplicationOptions.DBPORT));
				string dbUser = ApplicationOptions.getOption(global::EVVOZO.Bll.Constants.getApplicationOptionName(global::EVVOZO.Bll.enApplicationOptions.DBUSERNAME));
				string dbPasswd = ApplicationOptions.getOption(global::EVVOZO.Bll.Constants.getApplicationOptionName(global::EVVOZO.Bll.enApplicationOptions.DBPASS));

				return generateConnectionString(dbHost,dbPort,dbName,dbUser,dbPasswd,"",dbType);
			}

            /// <summary>
            /// Prepends the configured prefix to the database name, then fills the template for the
            /// given type; the three SQL Server types share one template, in which host and port
            /// are joined by a comma. Any other type yields an empty string. Example: type mysql,
            /// host h, port 3306 and name quiz give server=h;port=3306;database= followed by the
            /// prefix and quiz, then the credentials, charset=utf8 and Allow Zero Datetime=true.
            /// </summary>
            private static string generateConnectionString(string sServer, string dbPort, string sDatabase, string sUser, string sPassword, string sOther, string dbType)
            {
				string connStr = "";
                sDatabase = global::EVVOZO.Bll.Constants.getDBPreFix() + sDatabase;
				switch (dbType) 
				{
					case "mssql":
					case "mssql_2005":
					case "mssql_unicode":
						// sOther has a slot only in this template; the mysql template does not use
						// it.
						connStr = string.Format("data source={0},{5};database={1};uid={2};pwd={3};{4};",sServer,sDatabase,sUser,sPassword,sOther,dbPort);
						break;
					case "mysql":
						connStr = string.Format("server={0};port={5};database={1};uid={2};pwd={3};charset=utf8;Allow Zero Datetime=true",sServer,sDatabase,sUser,sPassword,sOther,dbPort);
						break;
				}
				return connStr;
            }

			/// <summary>
			/// Passes the row range through to fillDataSet on a fresh connection to the default
			/// database and returns the result.
			/// </summary>
			public static DataSet getDataSet(string sqlq, int startRow, int endRow) 
			{
				EVVOZO.Database.DatabaseConnection conn = null;
				DataSet ds = null;
                

				try 
				{
					conn = openConnection(DB.EVVOZO);
					ds = conn.fillDataSet(sqlq,startRow,endRow);
				} 
				catch (Exception err) 
				{
                    throw err;

				} 
				finally 
				{
					conn.close();
				}
				return ds;
			}


            /// <summary>
            /// Runs the query against the default database name through the dbName overload.
            /// </summary>
            public static System.Data.DataSet getDataSet(string sqlq)
            {
                return getDataSet(DB.EVVOZO, sqlq);
            }

			/// <summary>
			/// Opens a connection to dbName, fills a DataSet with the query's results and closes
			/// the connection even when the fill throws; the null check covers a failure inside
			/// openConnection itself.
			/// </summary>
			public static DataSet getDataSet(string dbName,string sqlq) 
			{				
				EVVOZO.Database.DatabaseConnection conn = null;
				DataSet ds = null;

				try 
				{

					conn = openConnection(dbName);
					ds = conn.fillDataSet(sqlq);

				} 
				catch (Exception err) 
				{
                    throw err;

				} 
				finally 
				{
					if (conn != null) conn.close();
				}
				return ds;

			}

            /// <summary>
            /// Runs a statement that returns no rows against the default database.
            /// </summary>
            public static void execute(string sqlq)
            {
                execute(DB.EVVOZO, sqlq);
            }

            /// <summary>
            /// Runs the statement, then calls getIdentity on the same connection while it is still
            /// open, so the identity is read before close; QuizAttempts.save stores this value as
            /// the new row's key.
            /// </summary>
            public static int executeWithIdentity(string sqlq)
            {
                int result = -1;
                EVVOZO.Database.DatabaseConnection conn = null;

                try
                {
                    conn = openConnection(DB.EVVOZO);
                    conn.execute(sqlq);
                    result = conn.getIdentity();
                }
                catch (Exception err)
                {
                    string.Concat("Couldn't insert record: ", err.ToString());
                    throw err;
                }
                finally
                {
                    conn.close();
                }
                return result;
            }

            /// <summary>
            /// Opens a connection to dbName, runs the statement and closes the connection in
            /// finally.
            /// </summary>
            public static void execute(string dbName,string sqlq) 
			{
				EVVOZO.Database.DatabaseConnection conn = null;

				try 
				{
					conn = openConnection(dbName);
					conn.execute(sqlq);
				} 
				catch (Exception err) 
				{
                    string.Concat("Couldn't insert record: ",err.ToString());
					throw err;
				} 
				finally 
				{
					conn.close();
				}
			}

			/// <summary>
			/// Hands the file name, key value, key column and table straight to the connection's
			/// updateBlob on a fresh connection.
			/// </summary>
			public static void updateBlob(string fileName,int idFieldValue,string idFieldName,string tableName) 
			{
				EVVOZO.Database.DatabaseConnection conn = null;

				try 
				{
					conn = openConnection(DB.EVVOZO);
					conn.updateBlob(fileName,idFieldValue,idFieldName,tableName);

				} 
				catch (Exception err) 
				{
					throw err;
				} 
				finally 
				{
					conn.close();
				}
			}

			/// <summary>
			/// Reads a blob through the connection using the same key value, key column and table
			/// arguments that updateBlob takes.
			/// </summary>
			public static byte[] getBlob(int idFieldValue,string idFieldName,string tableName) 
			{
				byte[] result;
				EVVOZO.Database.DatabaseConnection conn = null;

				try 
				{
					conn = openConnection(DB.EVVOZO);
					result = conn.getBlob(idFieldValue,idFieldName,tableName);


				} 
				catch (Exception err) 
				{
					throw err;
				} 
				finally 
				{
					conn.close();
				}
				return result;
			}

			/// <summary>
			/// Opens a connection only to ask it for a date-add SQL fragment written for its
			/// database type, so callers can build queries without knowing that type; the fragment
			/// is returned as text and nothing is executed.
			/// </summary>
			public static string getDateAddSql(EVVOZO.Bll.enDateIntervals interval,int number,string dateField) 
			{
				string qry = "";
				EVVOZO.Database.DatabaseConnection conn = null;

				try 
				{
					conn = openConnection(DB.EVVOZO);
					qry = conn.getDateAddSql(interval,number,dateField);
				} 
				catch (Exception err) 
				{
					throw err;
				} 
				finally 
				{
					conn.close();
				}
				return qry;
			}

			/// <summary>
			/// Same as the column overload, but the operand is a fixed DateTime value instead of a
			/// column expression.
			/// </summary>
			public static string getDateAddSql(EVVOZO.Bll.enDateIntervals interval,int number,DateTime date) 
			{
				string qry = "";
				EVVOZO.Database.DatabaseConnection conn = null;

				try 
				{
					conn = openConnection(DB.EVVOZO);
					qry = conn.getDateAddSql(interval,number,date);
					

				} 
				catch (Exception err) 
				{
					throw err;
				} 
				finally 
				{
					conn.close();
				}
				return qry;
			}

			/// <summary>
			/// The four getDateDiffSql overloads differ only in whether each operand is a column
			/// expression (string) or a DateTime; each opens a connection, takes the fragment from
			/// it and closes it.
			/// </summary>
			public static string getDateDiffSql(EVVOZO.Bll.enDateIntervals interval,DateTime date1,string dateField2) 
			{
				string qry = "";
				EVVOZO.Database.DatabaseConnection conn = null;

				try 
				{
					conn = openConnection(DB.EVVOZO);
					qry = conn.getDateDiffSql(interval,date1,dateField2);
				} 
				catch (Exception err) 
				{
					throw err;
				} 
				finally 
				{
					conn.close();
				}
				return qry;
			}

			public static string getDateDiffSql(EVVOZO.Bll.enDateIntervals interval,string dateField1,DateTime date2) 
			{
				string qry = "";
				EVVOZO.Database.DatabaseConnection conn = null;

				try 
				{
					conn = openConnection(DB.EVVOZO);
					qry = conn.getDateDiffSql(interval,dateField1,date2);
				} 
				catch (Exception err) 
				{
					throw err;
				} 
				finally 
				{
					conn.close();
				}
				return qry;
			}

			public static string getDateDiffSql(EVVOZO.Bll.enDateIntervals interval,string dateField1,string dateField2) 
			{
				string qry = "";
				EVVOZO.Database.DatabaseConnection conn = null;

				try 
				{
					conn = openConnection(DB.EVVOZO);
					qry = conn.getDateDiffSql(interval,dateField1,dateField2);
				} 
				catch (Exception err) 
				{
					throw err;
				} 
				finally 
				{
					conn.close();
				}
				return qry;
			}

			public static string getDateDiffSql(EVVOZO.Bll.enDateIntervals interval,DateTime date1,DateTime date2) 
			{
				string qry = "";
				EVVOZO.Database.DatabaseConnection conn = null;

				try 
				{
					conn = openConnection(DB.EVVOZO);
					qry = conn.getDateDiffSql(interval,date1,date2);
				} 
				catch (Exception err) 
				{
					throw err;
				} 
				finally 
				{
					conn.close();
				}
				return qry;
			}

			/// <summary>
			/// Returns the table names the connection reports for the default database; an
			/// exception from the call propagates.
			/// </summary>
			public static string[] MetaTables() 
			{
				string[] tables = null;
				EVVOZO.Database.DatabaseConnection conn = null;

				try 
				{
					conn = openConnection(DB.EVVOZO);
					tables = conn.MetaTables();
				} 
				catch (Exception err) 
				{
					throw err;
				} 
				finally 
				{
					if (conn != null) conn.close();
				}
				return tables;
			}
            
            /// <summary>
            /// Returns the view names the connection reports for the default database.
            /// </summary>
            public static string[] getMetaViews()
            {
                string[] views = null;
                EVVOZO.Database.DatabaseConnection conn = null;

                try
                {
                    conn = openConnection(DB.EVVOZO);
                    views = conn.getMetaViews();
                }
                catch (Exception err)
                {
                    throw err;
                }
                finally
                {
                    conn.close();
                }
                return views;
            }

			/// <summary>
			/// Opens a connection to the default database and begins a transaction on it; there is
			/// no finally block, so the connection is left open here.
			/// </summary>
			public static void beginTransaction() 
			{
				EVVOZO.Database.DatabaseConnection conn = null;

				try 
				{
					conn = openConnection(DB.EVVOZO);
					conn.beginTransaction();
				} 
				catch (Exception err) 
				{
					throw err;
				} 
			}

			/// <summary>
			/// Opens a connection through its own openConnection call, separate from the one in
			/// beginTransaction, commits on it and closes it.
			/// </summary>
			public static void commitTransaction() 
			{
				EVVOZO.Database.DatabaseConnection conn = null;

				try 
				{
					conn = openConnection(DB.EVVOZO);
					conn.commitTransaction();
				} 
				catch (Exception err) 
				{
					throw err;
				} 
				finally 
				{
					conn.close();
				}
			}

			/// <summary>
			/// Opens a connection through its own openConnection call, rolls back on it and closes
			/// it.
			/// </summary>
			public static void rollbackTransaction() 
			{
				EVVOZO.Database.DatabaseConnection conn = null;

				try 
				{
					conn = openConnection(DB.EVVOZO);
					conn.rollbackTransaction();
				} 
				catch (Exception err) 
				{
					throw err;
				} 
				finally 
				{
					conn.close();
				}
			}

			/// <summary>
			/// Creates a connection object without opening it, because only its quote method is
			/// needed to escape the value for the configured database type. stringToQuote must not
			/// be null, since ToString is called on it; any other object is quoted by its string
			/// form, so an int 5 is quoted as the text 5.
			/// </summary>
			public static string fixQuotes(object stringToQuote) 
			{
				string result = "";
				EVVOZO.Database.DatabaseConnection conn = null;

				try 
				{
					conn = openConnection(DB.EVVOZO,false);
					result = conn.quote(stringToQuote.ToString());
				} 
				catch (Exception err) 
				{
					throw err;
				} 
				return result;
			}

            /// <summary>
            /// Returns the date format in yyyy-MM-dd HH:mm:ss format
            /// </summary>
            /// <param name="dateTime"></param>
            /// <returns></returns>
			public static string getDateFormat(DateTime? dateTime) 
			{
                // A fixed culture keeps the ':' time separator and Western digits whatever the
                // current culture is.
                CultureInfo provider = new CultureInfo("en-US");
                // A missing value becomes the bare SQL keyword null, without quotes, so callers
                // can drop it straight into a statement.
                if (dateTime == null) return "null";
                DateTime value = (DateTime)dateTime;
                // Wraps the text in the ODBC timestamp escape form {ts '...'}.
                return "{ts '" + value.ToString("yyyy-MM-dd HH:mm:ss", provider) + "'}";
			}

            /// <summary>
            /// Returns binary data as a hexadecimal literal, or null
            /// </summary>
            public static string getBinaryFormat(byte[] data)
            {
                if (data == null) return "null";
                // BitConverter writes dash-separated hex pairs and the dashes are then removed;
                // bytes 0x0A and 0xFF give 0x0AFF, and an empty array gives just 0x.
                return "0x" + BitConverter.ToString(data).Replace("-", "");
            }

            /// <summary>
            /// Current UTC time in the same literal form that getDateFormat produces.
            /// </summary>
            public static string getDateTimeUTCNow()
            {
                return getDateFormat(DateTime.UtcNow);
            }

            /// <summary>
            /// Scans the rows in order and compares the column's string form with valueToFind,
            /// ignoring case. With findUnique it returns a one-element array holding the first
            /// match; otherwise it records each match's row index and copies those rows out
            /// afterwards. When nothing matches, both modes return an empty array. Example: matches
            /// at rows 1 and 3 give foundRows [1,3] and a two-row result.
            /// </summary>
            public static DataRow[] tableLocate(string colName,string valueToFind,DataTable table,bool findUnique)
            {
                System.Collections.ArrayList foundRows = new System.Collections.ArrayList();
                int i = 0;
                
                foreach (DataRow row in table.Rows)
                {
                    if (string.Compare(row[colName].ToString(),valueToFind,true) == 0)
                    {
                        if (findUnique)
                        {
                            DataRow[] result =  new DataRow[] {row};
                            return result;
                        }
                        else
                        {
                            // Stores the index rather than the row; i counts every row visited, so
                            // it always equals the row's position in table.Rows.
                            foundRows.Add(i);
                        }
                    }
                    i++;
                }
                DataRow[] returnValue = new DataRow[foundRows.Count];

                //We didn't find a unique record
                for (int j = 0; j < returnValue.Length; j++)
                {
                    returnValue[j] = table.Rows[(int)foundRows[j]];
                }
                return returnValue;
            }

}
