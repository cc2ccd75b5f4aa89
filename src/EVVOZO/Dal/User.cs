namespace EVVOZO.Dal
{
	/// <summary>
	/// Holds one user's key, name and email.
	/// </summary>
	public class User
	{
		int _userID;
		string _firstName;
		string _lastName;
		string _email;

	    /// <summary>
		/// sets the first Name property
		/// </summary>
		public string firstName
		{
			get{return _firstName;}
			set{_firstName=value;}
		}

		/// <summary>
		/// sets the last Name property
		/// </summary>
		public string lastName
		{
			get{return _lastName;}
			set{_lastName=value;}
		}

		/// <summary>
		/// sets the email property
		/// </summary>
		public string email
		{
			get{return _email;}
			set{_email=value;}
		}

		/// <summary>
		/// sets the userID property
		/// </summary>
		public int userID
		{
			get{return _userID;}
			set{_userID=value;}
		}

		/// <summary>
		/// Initialize the person object, load details, based on the Data base primary key value
		/// </summary>
		/// <param name="userID">User ID</param>
		public User(int userID)
		{
			// The key is stored before loadDetails() runs, because loading is keyed on userID.
			this.userID=userID;
			this.loadDetails();
		}

		/// <summary>
		/// Initalize an empty class
		/// </summary>
		public User()
		{
			// A user created without a key gets -1 rather than 0.
			this.userID=-1;
		}
		#region (4) private methods
		/// <summary>
		/// Load the details of the user into the class based on the primary key and return the objects..
		/// </summary>
		private void loadDetails()
		{

		}
		#endregion
	}
}
