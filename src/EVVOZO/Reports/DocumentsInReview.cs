/*
 * Supplies a report with the approval dates of chosen documents: the IDs arrive as one
 * comma-separated string, through the docIDs property or setdocIDs, and getData reads DateApproved
 * from v_Documents for them.
 */
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.Security;
using System.Web.Configuration;
using System.Data.Sql;




namespace EVVOZO.Reports
{
    public class DocumentsInReview
    {
        string _docIDs;

        public string docIDs
        {
            get 
            { 
                return _docIDs; 
            }
            set
            {
               _docIDs = value;
            }
        }

        public DocumentsInReview()
        {

        }

        public void setdocIDs(string docIDs )
        {
          _docIDs = docIDs;

        }

        public DataSet getData()
        {
            DataSet ds = new DataSet();
            // Every character but digits and commas is removed, so "12, 15x" becomes "12,15"; a
            // null list is treated as empty.
            string sql = "SELECT DateApproved FROM v_Documents WHERE DocumentID IN (" + System.Text.RegularExpressions.Regex.Replace(docIDs ?? "", @"[^\d,]", "") + ")";
            ds = DB.getDataSet(sql);
            return ds;
        }
    }
}
