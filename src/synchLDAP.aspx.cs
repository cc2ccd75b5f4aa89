/*
 * Reads connection settings from the form fields into an LDAPQuery and maps the chosen radio
 * option to a DirectoryServices authentication type. It then runs the query and shows either the
 * returned list in the grid or the query's error message in the label.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.DirectoryServices;

public partial class dotNet_synchLDAP : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }

    protected void btnConnect_Click(object sender, EventArgs e)
    {
        LDAPQuery ldapObj = new LDAPQuery();
        ldapObj.domain = txtDomain.Text;
        ldapObj.userName = txtUserName.Text;
        ldapObj.password = txtPassword.Text;
        ldapObj.rootOU = txtRootOU.Text;

        // Any value other than the three listed leaves authenticationType as LDAPQuery set it.
        switch (rdoAuthType.SelectedValue)
        {
            case "anonymous":
                ldapObj.authenticationType = AuthenticationTypes.Anonymous;
                break;
            case "ntlm":
                ldapObj.authenticationType = AuthenticationTypes.Secure;
                break;
            case "basic":
                ldapObj.authenticationType = AuthenticationTypes.None;
                break;
            default:
                break;
        }

        ArrayList userDetailsArray = ldapObj.doQuery();

        // A null list signals failure, and only then is errorMessage read; on success the label is
        // cleared so an earlier error doesn't linger.
        if (userDetailsArray != null)
        {
            gvResults.DataSource = userDetailsArray;
            gvResults.DataBind();
            lblMessage.Text = "";
        }
        else
        {
            lblMessage.Text = ldapObj.errorMessage;
            
            gvResults.DataBind();
        }
    }
}
