/*
 * ASP.NET master page supplying a form and one content placeholder for content pages to fill, plus
 * typed shortcuts to the current request's profile and application object.
 */
#pragma warning disable 1591

using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class dotNet_MasterPages_BasicContent : global::System.Web.UI.MasterPage {
    
    protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;

    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    /// <summary>
    /// Casts the request's profile to DefaultProfile; a profile object of any other type makes the
    /// cast throw InvalidCastException.
    /// </summary>
    protected global::System.Web.Profile.DefaultProfile Profile {
        get {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    /// <summary>
    /// The cast likewise throws unless the running application object is the ASP.global_asax type.
    /// </summary>
    protected global::ASP.global_asax ApplicationInstance {
        get {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
