/*
 * Maps a database type name to a connection object: the three mssql names share
 * SqlDatabaseConnection, and "mysql" gets MySqlDatabaseConnection.
 */
namespace EVVOZO.Database
{
	/// <summary>
	/// Summary description for DatabaseConnectionFactory.
	/// </summary>
	public class DatabaseConnectionFactory
	{
		public DatabaseConnectionFactory()
		{
						
		}

		public DatabaseConnection getConnection(string connectionString, string dbType) 
		{
			DatabaseConnection connection = null;
			
			switch(dbType)
			{
				case "mssql":
				case "mssql_2005":
				case "mssql_unicode":
					connection = new SqlDatabaseConnection(connectionString);
					break;
				case "mysql":
					connection = new MySqlDatabaseConnection(connectionString);
					break;
				// Any other name, including a different casing or null, leaves the result null.
				default:
					break;
			}
			
			return connection;
		}

	}
}
