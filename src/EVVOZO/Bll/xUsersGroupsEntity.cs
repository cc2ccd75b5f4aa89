/*
 * Business-layer type over xUsersGroups that adds no members; one constructor forwards groupID,
 * type and userID unchanged and the other takes no arguments.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EVVOZO.Dal;


namespace EVVOZO.Bll
{
    public class xUsersGroupsEntity : xUsersGroups
    {

        public xUsersGroupsEntity(int groupID, string type, int userID)
            :base(groupID, type, userID)
        {
        }

        public xUsersGroupsEntity()
            :base()
        {
        }
    }
}
