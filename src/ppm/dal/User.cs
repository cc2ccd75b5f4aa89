/*
 * Holds one Users row, loaded by ID. The constructor stores the ID and queries the table
 * immediately, copying only first name, last name and email from the first matching row.
 */
using System;
using System.Data;


namespace ppm.dal
{
    public class User
    {
        private int _userID;
        private string _firstName;
        private string _lastName;
        private string _email;

        public string firstName
        {
            get { return _firstName; }
            set{ _firstName = value; }
        }

        public string lastName
        {
            get { return _lastName; }
            set { _lastName = value;}
        }
        public string email
        {
            get { return _email; }
            set { _email = value; }
        }

        public int userID
        {
            get { return _userID; }
            set { _userID = value; }
        }
        
        public User(int userID)
        {
            // The ID must be stored before loadDetails runs, because the query is built from
            // _userID.
            this.userID = userID;
            loadDetails();
        }

        private void loadDetails()
        {
            // Many columns are selected, but only FirstName, LastName and Email are read below.
            string sql = string.Format("SELECT UserID, FirstName, MiddleName, LastName, ChangePasswordAuthString, "
                        + "TimeFormat, DateFormat, TimeZone, LanguageCode, TitleChanged, ReminderEmailSent, "
                        + "LastPasswordUpdated, FailedLoginDateTime, FailedLoginCt, Lockout, ManualInput, "
                        + "DateImported, CustomUniqueID, Deleted, Archived, Inactive, LoggedInSessionID, "
                        + "IsLoggedIn, PageAccessDateTime, LoginDateTime, Email, Username, Password, IsDocumentOwner, "
                        + "IsReviewer, IsApprover, AlwaysReviewer, AlwaysApprover "
                        + "FROM Users where userID={0}", _userID);
            DataSet ds =  DB.getDataSet(sql);
            if (ds.Tables["ds"].Rows.Count > 0)
            {
                DataRow dr = ds.Tables["ds"].Rows[0];
                // DataRow lookup by name falls back to a case-insensitive match, so "firstName"
                // finds FirstName. The "as string" cast turns a DBNull value into null. If no row
                // matches, all three fields stay null.
                this.firstName = dr["firstName"] as string;
                this.lastName = dr["lastName"] as string;
                this.email = dr["email"] as string;
            }
        }
      
    }
}
