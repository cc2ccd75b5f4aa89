/*
 * Subclasses EVVOZO.Dal.xUsersGroupTypes and passes the group type ID, type and user ID straight
 * to its constructor.
 */
namespace EVVOZO.Bll
{
    public class xUsersGroupTypesEntity : EVVOZO.Dal.xUsersGroupTypes
    {
        public xUsersGroupTypesEntity(int groupTypeID, string type, int userID) : base(groupTypeID, type, userID) { }
        public xUsersGroupTypesEntity() { }
    }
}
