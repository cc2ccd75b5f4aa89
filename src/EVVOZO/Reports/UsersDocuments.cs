/*
 * Supplies a report DataSet holding the DateApproved column of every row in v_Documents, and holds
 * a userIDs string that can be set through either the property or setuserIDs.
 */
using System.Data;
using System.Data.SqlClient;
using EVVOZO.Dal;

namespace EVVOZO.Reports
{
    public class UsersDocuments
    {
        private string _userIDs;
        public string userIDs
        {
            get { return _userIDs; }
            set
            {
                _userIDs = value;
            } //set
        }
        public UsersDocuments()
        {

        }
        /// <summary>
        /// Writes the same backing field as the userIDs property setter.
        /// </summary>
        public void setuserIDs(string userIDs)
        {
            _userIDs = userIDs;

        }
        public DataSet getData()
        {
             DataSet ds = new DataSet();
            string query = string.Format("SELECT DateApproved FROM v_Documents");

            // The returned DataSet has one column, DateApproved, with no filter and no ordering
            // applied.
            ds = DB.getDataSet(query);
            return ds;

        }

    }
} //namespace
