using EVVOZO.Dal;

namespace EVVOZO.Bll
{
  /// <summary>
  /// Summary description for clsCUsers.
  /// </summary>
    public class UsersEntityCollection : EVVOZO.Dal.UsersCollection
    {
        /// <summary>
        /// Sets the inherited inactive and deleted flags to false on construction.
        /// </summary>
        public UsersEntityCollection()
        {
            inactive = false;
            deleted = false;
        }
    }
}
