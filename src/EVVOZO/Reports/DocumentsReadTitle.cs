/*
 * Fetches DateApproved for a set of documents from v_Documents; the comma-separated ID list must
 * be set through docIDs or setdocIDs before getData runs.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace EVVOZO.Reports
{
    public class DocumentsReadTitle
    {
        string _docIDs;

        public string docIDs
        {
            get { return _docIDs; }
            set { _docIDs = value; }
        }

        public DocumentsReadTitle()
        {
        }

        public void setdocIDs(string docIDs)
        {
            this._docIDs = docIDs;
        }

        public DataSet getData()
        {
            DataSet a = new DataSet();
            string sql;
            // Every character except digits and commas is stripped, so "12, 7a" becomes "12,7",
            // and a null list is treated as empty.
            sql = "SELECT DateApproved FROM v_Documents WHERE DocumentID IN (" + System.Text.RegularExpressions.Regex.Replace(docIDs ?? "", @"[^\d,]", "") + ")";
            a = DB.getDataSet(sql);
            return a;
        }
    }
}
