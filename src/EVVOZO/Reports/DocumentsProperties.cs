/*
 * Returns DateApproved from v_Documents for a comma-separated list of document IDs, set through
 * docIDs or setdocIDs, using the same query DocumentsInReview builds.
 */
using System;
using System.Data;

using EVVOZO.Bll;
using EVVOZO.Dal;

namespace EVVOZO.Reports
{
    public class DocumentsProperties
    {
        private string _docIDs;

        public string docIDs
        {
            set { _docIDs = value; }
            get { return _docIDs; }
        }

        public DocumentsProperties()
        {

        }


        public void setdocIDs(string docIDs) { _docIDs = docIDs; }

        public DataSet getData()
        {
            DataSet ds = new DataSet();

            // Only the digits and commas of the list reach the IN clause; a null list counts as
            // empty.
            String sql = "SELECT DateApproved FROM v_Documents WHERE DocumentID IN (" + System.Text.RegularExpressions.Regex.Replace(docIDs ?? "", @"[^\d,]", "") + ")";
            ds = DB.getDataSet(sql);

            return ds;
        }
    }
}
