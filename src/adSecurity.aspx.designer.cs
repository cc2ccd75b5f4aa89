using System.Web.UI.WebControls;

public partial class dotNet_c_prefs_adSecurity
{
    protected Label hello;
}
