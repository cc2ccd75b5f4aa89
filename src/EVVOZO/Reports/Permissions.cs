/*
 * Runs a fixed query for the DateApproved column of v_Documents and returns the DataSet from
 * DB.getDataSet.
 */
using System.Data;


namespace EVVOZO.Reports
{
	/// <summary>
	/// Summary description for Permissions.
	/// </summary>
	public class Permissions
	{
		public Permissions()
		{
		}
		public DataSet getData()
		{
			DataSet ds = new DataSet();
			string sql = "SELECT DateApproved FROM v_Documents";
			ds = DB.getDataSet(sql);
			return ds;
		}
	}
}
