/*
 * Looks up approval dates for a comma-separated list of document IDs, which must be set through
 * docIDs or setdocIDs before getData is called.
 */
using System.Data;

namespace EVVOZO.Reports
{
    public class DocumentsInApproval
    {
        private string _docIDs;

        public string docIDs
        {
            get { return this._docIDs; }
            set { this._docIDs = value; }
        }
        public DocumentsInApproval()
        {

        }
        public void setdocIDs(string docIDs)
        {
            this._docIDs = docIDs;
        }
        public DataSet getData()
        {

            DataSet ds = new DataSet();
            // Null becomes empty, and every character except digits and commas is removed before
            // the list goes into IN, so "12, 7a" becomes "12,7".
            string qry = (@"SELECT DateApproved FROM v_Documents WHERE DocumentID IN (" + System.Text.RegularExpressions.Regex.Replace(docIDs ?? "", @"[^\d,]", "") + ")");
            ds = DB.getDataSet(qry);
            return ds;//return the data set
        }
    }
}
