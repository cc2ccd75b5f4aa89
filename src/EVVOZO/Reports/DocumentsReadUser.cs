/*
 * Returns, as a DataSet, the approval dates of documents that the given users have read. Set the
 * comma-separated user ID list through userIDs or setuserIDs before calling getData, which builds
 * the query and runs it through DB.getDataSet.
 */
using System.Data;
using System.DirectoryServices;
using EVVOZO;

namespace EVVOZO.Reports
{
    public class DocumentsReadUser
    {
        private string _userIDs;
        public string userIDs
        {
            set
            {
                _userIDs = value;
            }
            get
            {
                return _userIDs;
            }
        }
        #region Class Constructors

        public DocumentsReadUser()
        {
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Writes the same field as the userIDs setter.
        /// </summary>
        public void setuserIDs(string userIDs)
        {
            this._userIDs = userIDs;
        }


        public DataSet getData()
        {
            DataSet ds = new DataSet();
            // The regex keeps only digits and commas, so "12, 7;x" becomes "12,7". A null list is
            // treated as empty.
            string sql = "SELECT DateApproved FROM v_Documents INNER JOIN v_Readers ON v_Readers.DocumentID = v_Documents.DocumentID WHERE DateRead IS NOT NULL AND v_Readers.UserID IN (" + System.Text.RegularExpressions.Regex.Replace(userIDs ?? "", @"[^\d,]", "") + ")";
            ds = DB.getDataSet(sql);
            return ds;
        }


        #endregion
    }

}
