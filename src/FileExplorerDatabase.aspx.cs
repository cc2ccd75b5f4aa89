/*
 * ASP.NET page class that requests session state, does nothing on load, and re-exposes the
 * request's profile and application objects under their concrete types.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public class utils_filemanager_FileExplorerDatabase : System.Web.UI.Page, IRequiresSessionState
{
    protected HtmlHead Head1;
    protected HtmlForm form2;

    /// <summary>
    /// Hides the base member; the cast throws InvalidCastException for any other profile type.
    /// </summary>
    protected new System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)Context.Profile; }
    }

    protected new ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)Context.ApplicationInstance; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
