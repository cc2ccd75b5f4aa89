/*
 * Holds a user ID string and supplies report data from a fixed query that selects the DateApproved
 * column of v_Documents; the query text does not use the stored IDs.
 */
using System.Data;

namespace EVVOZO.Reports
{
    public class RequiredReadUser
    {
        private string _userIDs;
       
        public string userIDs
        {
            set { _userIDs = value; }
            get { return _userIDs; }
        }
    
        //-------------------------
        // Constructor
        //-------------------------
        
        public RequiredReadUser()
        {
            
        }

        //-------------------------
        // Public Methods for user
        //-------------------------

        public void setuserIDs(string userIDs){
            _userIDs = userIDs;
        }
      
        /// <summary>
        /// Get Data to populate the report file
        /// </summary>

        public DataSet getData()
        {

            DataSet ds = new DataSet();
            
            // Every row of the view is returned, and the DataSet created above is replaced by the
            // one DB.getDataSet returns.
            string selSQL = "SELECT DateApproved FROM v_Documents";
            
            ds = DB.getDataSet(selSQL);
            return ds;
        }

    }
}
