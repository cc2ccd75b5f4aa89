/*
 * Adds nothing to its data-layer base: both constructors just forward, one passing documentID and
 * groupTypeID.
 */
using System.Web;

namespace EVVOZO.Bll
{
    public class xDocumentsGroupTypesEntity : EVVOZO.Dal.xDocumentsGroupTypes
    {
        public xDocumentsGroupTypesEntity(int documentID, int groupTypeID) : base(documentID, groupTypeID)
        {
        }

        public xDocumentsGroupTypesEntity()
        {
        }
    }
}
