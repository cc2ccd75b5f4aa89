/*
 * Subclasses GroupTypes: the int constructor loads that row, and the empty constructor starts a
 * new object.
 */
namespace EVVOZO.Bll
{
    public class GroupTypesEntity : EVVOZO.Dal.GroupTypes
    {
        public GroupTypesEntity(int groupTypeID) : base(groupTypeID) { }
        public GroupTypesEntity() { }
    }
}
