/*
 * Keeps one UsersEntity per user ID in the current HTTP request's Items collection, building it on
 * first lookup so later calls in that request reuse it.
 */
using System.Web;

namespace EVVOZO.Bll
{
    public class UserEntityCache
    {
        public UserEntityCache() { }

        public static UsersEntity getUsersEntity(int userID) {
            string objectName = "usersEntity_" + userID;
            if (HttpContext.Current.Items[objectName] == null) {
                UsersEntity item = new UsersEntity(userID);
                HttpContext.Current.Items.Add(objectName, item);
            }
            return (UsersEntity) HttpContext.Current.Items[objectName];
        }
    }
}
