/*
 * Business-layer type for one UserPasswordHistory row; it adds no members and its two constructors
 * pass straight to the base class.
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
    public class UserPasswordHistoryEntity : UserPasswordHistory
    {
        public UserPasswordHistoryEntity(int passwordHistoryID) : base(passwordHistoryID) { }
        public UserPasswordHistoryEntity() : base() { }
    }

}
