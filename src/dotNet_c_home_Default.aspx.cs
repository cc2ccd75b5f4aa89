/*
 * Changes a document's view type and replies with a script block that runs against the parent
 * frame. Users with the DCA permission get the document's view type saved from the ViewType query
 * value, unless it is SPECIFIED, and the parent's label updated. Everyone else gets an alert.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EVVOZO.Bll;

public partial class dotNet_c_home_Default : System.Web.UI.Page
{
    protected Literal result;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        result.Text  = "<script language=\"javascript\" type=\"text/javascript\">\r\n";
        // The signed-in identity name is parsed as the numeric user ID.
        UsersEntity myUser = new UsersEntity(int.Parse(Page.User.Identity.Name));
        if(myUser.hasPermission(enUserPermissions.DCA))
        {
            string myID = Request.QueryString["CatParID"];
            // Takes the part after the first underscore as the document ID, so "cat_42" gives 42.
            int myDocumentID = int.Parse(myID.Split('_')[1]);
            DocumentsEntity myParent = new DocumentsEntity(myDocumentID);
            if(myParent.viewType == Constants.getDocumentViewType(enDocumentViewType.SPECIFIED))
            {
                result.Text += "alert('" + ResourceManager.getString("LANG_COMMMON.NO VIEWTYPE CHANGE") + "')\r\n";
            }
            else
            {
                myParent.viewType = Request.QueryString["ViewType"];
                myParent.save();
                result.Text += "src = parent.document.getElementById('viewtype_" + myDocumentID + "');\r\n";
                // Any saved value other than PUBLIC shows the internal-users label.
                if (myParent.viewType == Constants.getDocumentViewType(enDocumentViewType.PUBLIC))
                    result.Text += "if (src) src.innerHTML = \"" + ResourceManager.getString("LANG_COMMON.GENERAL PUBLIC") + "\"\r\n";
                else
                    result.Text += "if (src) src.innerHTML = \"" + ResourceManager.getString("LANG_COMMON.INTERNAL USERS") + "\"\r\n";
                
            }
        }
        else
        {
            result.Text += "alert('" +ResourceManager.getString("LANG_HOME.RV10004")+ "')\r\n";
        }
        // Appended on every path, so the opening script tag is always closed.
        result.Text += "</script>\r\n";
        result.Visible=true;
    }
}
