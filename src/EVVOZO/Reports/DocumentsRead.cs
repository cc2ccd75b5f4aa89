/*
 * Fetches every DateApproved value from v_Documents through DB.getDataSet and returns the
 * resulting DataSet, unfiltered and unsorted.
 */
namespace EVVOZO.Reports {
	using System.Data;
	using System.Web;
	using System.Web.Caching;
	using System.Web.Security;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using C1.Win.C1Report;

	public class DocumentsRead {

		public DocumentsRead() {

		}

		public DataSet getData() {
			DataSet ds = new DataSet();
			string cmd = "SELECT DateApproved FROM v_Documents";
			ds = DB.getDataSet(cmd);

			return ds;
		}
	}
}
