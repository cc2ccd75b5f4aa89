namespace EVVOZO.Bll
{
	/// <summary>
	/// This entity extends the LoginLog
	/// table data access object.
	/// </summary>
	/// <remarks>
	/// Use this entity when you need to select, insert,
	/// update or delete a single row in the LoginLog table. loadData can return
	/// multiple rows, but will only fill the entity with the first row returned from loadData.
	/// </remarks>
	public class LoginLogEntity : EVVOZO.Dal.LoginLog
	{
		/// <summary>
		/// Creates a new LoginLog entity and fills the appropriate data fields for a
		/// given primary key. To save a new row, leave the primary key null. The save
		/// method will do an insert. If you pass a primary key as a parameter with 
		/// default values in any field, then the save method will attempt to do an
		/// update.
		/// </summary>
		/// <param name="loginAttemptID">	
		/// Sets the value of the key field for this entity, thereby enabling you to pull
		/// the present table row out of the database using the loadData method.
		/// </param>
		public LoginLogEntity(int loginAttemptID) : base(loginAttemptID)
		{
		
		}
		/// <summary>
		/// Creates a new LoginLog entity. To save this entity as a new row in the
		/// underlying database table, call the save method after setting all of the
		/// data fields you wish to save. To load an existing row, use the alternate
		/// LoginLog (key) constructor to build your entity and load
		/// the row automatically, or create the entity (without a key) and call the
		/// loadData method after setting the value of the key property.
		/// </summary>
		public LoginLogEntity()
		{
		}


	}
}
