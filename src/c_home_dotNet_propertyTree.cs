/*
 * Reads the mode, arrangement and site ID from the query string and sets up the tree view to load
 * its nodes from propertyTreeData.aspx with those same values.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class c_home_dotNet_propertyTree :
    System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected dotNet_MyTreeView tvGroups;

    protected DefaultProfile Profile
    {
        get { return ((DefaultProfile)(this.Context.Profile)); }
    }

    protected HtmlForm form1;

    protected ASP.global_asax ApplicationInstance
    {
        get { return ((ASP.global_asax)(this.Context.ApplicationInstance)); }
    }
    int siteID;
    string status;
    string selectedArrangement;
    protected void Page_Load(object sender, EventArgs e)
    {
        status = Request.QueryString["mode"];
        selectedArrangement = Request.QueryString["selArrangeBy"];
        // int.Parse throws if siteid is missing or not an integer, so the tree is never
        // configured.
        siteID = int.Parse(Request.QueryString["siteid"]);
        // JavaScript that calls loadDocumentList in the parent window.
        tvGroups.TargetUrl = "parent.loadDocumentList(IDList)";
        // Only the string values are URL-encoded. For example, siteid=5 and mode "a b" give
        // propertyTreeData.aspx?siteid=5&status=a+b&selArrangeBy=…
        tvGroups.DataUrl = "propertyTreeData.aspx?siteid=" + siteID + "&status=" + HttpUtility.UrlEncode(status) + "&selArrangeBy=" + HttpUtility.UrlEncode(selectedArrangement);
        tvGroups.LoadingText = ResourceManager.getString("LANG_COMMON.LOADING");
    }
}
