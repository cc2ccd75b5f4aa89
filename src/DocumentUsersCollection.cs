using EVVOZO.Bll;
using EVVOZO.Dal;

/// <summary>
/// Filters on a document ID and assignment type, optionally including deleted users, and loads once
/// on construction.
/// </summary>
public class DocumentUsersCollection : xDocumentsUsers_Users_UserID_Collections
{
	public DocumentUsersCollection(int documentId, enDocumentAssignmentType assnType, bool getDeleted)
	{
		xDocumentsUsers_type = Constants.getDocumentAssignmentType(assnType);
		xDocumentsUsers_documentID = documentId;
		Users_deleted = getDeleted;
		loadData();
	}

	/// <summary>
	/// Returns the user entity with the specified ID. If a record with the specified ID doesn't exist
	/// in this userAssigned collection, this function returns null.
	/// </summary>
	public UsersEntity findUserById(int userId)
	{
		// Returns a new UsersEntity for the first matching row, not the row object itself. Returns
		// null when no row matches.
		foreach (xDocumentsUsers_Users_UserID dsEntity in this.getArrayList())
		{
			if (dsEntity.Users_userID == userId)
			{
				UsersEntity usEntity = new UsersEntity(dsEntity.Users_userID);
				return usEntity;
			}
		}
		return null;
	}
}
