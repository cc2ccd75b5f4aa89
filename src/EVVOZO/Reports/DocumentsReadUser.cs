/*
 * Holds a userIDs string and runs a fixed query that returns the DateApproved column of every row
 * in v_Documents as a DataSet from DB.getDataSet. The property and setuserIDs both write the same
 * field, and getData does not read it.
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

        public void setuserIDs(string userIDs)
        {
            this._userIDs = userIDs;
        }


        public DataSet getData()
        {
            DataSet ds = new DataSet();
            string sql = "SELECT DateApproved FROM v_Documents";
            ds = DB.getDataSet(sql);
            return ds;
        }


        #endregion
    }

}
