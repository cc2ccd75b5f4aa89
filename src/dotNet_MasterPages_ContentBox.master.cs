#pragma warning disable 1591

/// <summary>
///dotNet_MasterPages_ContentBox 的 Control 類別。
///</summary>
/// <remarks>
///此類別是以自動方式產生。
///</remarks>
public partial class dotNet_MasterPages_ContentBox : System.Web.UI.MasterPage {
    protected System.Web.Profile.DefaultProfile Profile {
        get {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    protected ASP.global_asax ApplicationInstance {
        get {
            return ((ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
    
    protected void Page_Load(object sender, System.EventArgs e) {
        this.panelHelp.Style.Add("padding-left", "15px");
        this.panelHelp.Visible = this.ContentHelp.HasControls();
    }
}
#pragma warning restore 1591
