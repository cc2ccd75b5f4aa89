/*
 * Presets inherited UsersCollection fields: document owner true, inactive and deleted false.
 */
using EVVOZO.Dal;
namespace EVVOZO.Bll
{
	public class DocumentOwnersCollection: UsersCollection
	{
		public DocumentOwnersCollection()
		{
			this.isDocumentOwner = true;
			this.inactive = false;
			this.deleted = false;
		}
	}
}
