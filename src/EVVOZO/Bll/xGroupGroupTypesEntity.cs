/*
 * Exposes the group/group-type link record under the Bll namespace, forwarding both constructors
 * unchanged to the Dal base class.
 */
namespace EVVOZO.Bll {
    public class xGroupGroupTypesEntity : EVVOZO.Dal.xGroupGroupTypes
    {
        public xGroupGroupTypesEntity(int groupID, int groupTypeID) : base(groupID, groupTypeID)
        {
        }

        public xGroupGroupTypesEntity() : base()
        {
            
        }

    }
}
