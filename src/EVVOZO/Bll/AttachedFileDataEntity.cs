namespace EVVOZO.Bll
{
	/// <summary>
	/// This entity extends the AttachedFileData
	/// table data access object.
	/// </summary>
	/// <remarks>
	/// Use this entity when you need to select, insert,
	/// update or delete a single row in the AttachedFileData table. loadData can return
	/// multiple rows, but will only fill the entity with the first row returned from loadData.
	/// </remarks>
	public class AttachedFileDataEntity : EVVOZO.Dal.AttachedFileData
	{
		/// <summary>
		/// Creates a new AttachedFileData entity and fills the appropriate data fields for a
		/// given primary key. To save a new row, leave the primary key null. The save
		/// method will do an insert. If you pass a primary key as a parameter with 
		/// default values in any field, then the save method will attempt to do an
		/// update.
		/// </summary>
		/// <param name="attachedFileID">	
		/// </param>
		/// <param name="segmentID">	
		/// </param>
		public AttachedFileDataEntity(int attachedFileID, int segmentID) : base(attachedFileID, segmentID)
		{
		
		}
		/// <summary>
		/// Creates a new AttachedFileData entity. To save this entity as a new row in the
		/// underlying database table, call the save method after setting all of the
		/// data fields you wish to save. To load an existing row, use the alternate
		/// AttachedFileData (key) constructor to build your entity and load
		/// the row automatically, or create the entity (without a key) and call the
		/// loadData method after setting the values of the keys.
		/// </summary>
		public AttachedFileDataEntity()
		{
		}


	}
}
