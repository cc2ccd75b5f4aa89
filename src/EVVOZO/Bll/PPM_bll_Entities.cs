/*
 * Business-layer entity classes that add nothing to their data-layer base types and only pass
 * constructor arguments through, so callers can use Bll types over the same data.
 */
namespace EVVOZO.Bll
{
	public class xDocumentsGroupsEntity : EVVOZO.Dal.xDocumentsGroups
	{
		public xDocumentsGroupsEntity(int documentID, int groupID, int processLevel, string type) : base ( documentID,  groupID,  processLevel,  type)
		{
		}
		public xDocumentsGroupsEntity() : base()
		{
		}
	}
    public class MessagesEntity : EVVOZO.Dal.Messages
    {
        public MessagesEntity(int messageID)
            : base(messageID)
        {
        }
        public MessagesEntity()
            : base()
        {
        }
    }
}
