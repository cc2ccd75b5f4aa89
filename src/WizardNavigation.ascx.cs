/*
 * Renders one link per step of an ASP.NET Wizard and moves the wizard to a step when its link is
 * clicked. On the first request, Page_Load copies each step's name and ID into NavBarItem objects
 * and binds them to the NavBar repeater. The repeater's ItemDataBound handler then sets each
 * link's text, argument and command name. A click raises ItemCommand, which finds the step by ID
 * and calls MoveTo. TargetWizard is looked up again on every access, so the wizard must be in the
 * control tree whenever these handlers run.
 */
using System;
using System.Collections.ObjectModel;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;

public class dotNet_WebUserControls_WizardNavigation : System.Web.UI.UserControl
{
    private string switchStepsCommandName = "switchSteps";

    protected Repeater NavBar;

    private Wizard _wizard;
         
    protected DefaultProfile Profile
    {
        get
        {
            return (DefaultProfile)Context.Profile;
        }
    }
    protected ASP.global_asax ApplicationInstance
    {
        get
        {
            return (ASP.global_asax)Context.ApplicationInstance;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Collection<NavBarItem> navBarItems = new Collection<NavBarItem>();
            for (int i = 0; i < TargetWizard.WizardSteps.Count; i++)
            {
                // NavBarItem's constructor takes (ID, text), so the step Name lands in ID and the
                // step ID lands in Text; ItemDataBound reverses this, so the link shows the Name
                // and carries the ID.
                navBarItems.Add(new NavBarItem(TargetWizard.WizardSteps[i].Name, TargetWizard.WizardSteps[i].ID));
            }
            NavBar.DataSource = navBarItems;
            NavBar.DataBind();    
        }
    }
    // The ID of the wizard to navigate if not the parent.
    private string _wizardToNavigate;

    public string WizardToNavigate
    {
        get
        {
            return _wizardToNavigate;
        }
        set
        {
            _wizardToNavigate = value;
        }
    }


    public void NavBar_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        // The move happens only for this control's own command and only when the page passes
        // validation, so a click cannot leave a step whose input is invalid.
        if (e.CommandName == switchStepsCommandName && this.Parent.Page.IsValid)
        {
            // Move to the selected step
            TargetWizard.MoveTo((WizardStepBase)TargetWizard.FindControl((string)e.CommandArgument));
        }
    }


    protected Wizard TargetWizard
    {
        get
        {
            if (!string.IsNullOrEmpty(_wizardToNavigate))
            {
                this._wizard = ((Control)this.Parent).FindControl(_wizardToNavigate) as Wizard;
            }
            else
            {
                // Without WizardToNavigate, the wizard is expected exactly four levels up the
                // parent chain; any other nesting gives null and the exception below.
                this._wizard = ((Control)this.Parent.Parent.Parent.Parent) as Wizard;
            }
            if (this._wizard != null)
            {
                return this._wizard;
            }
            else
            {
                throw new ArgumentOutOfRangeException(_wizardToNavigate + " could not be found");
            }
        }
    }

    protected void NavBar_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Look up item
        NavBarItem navBarItem = e.Item.DataItem as NavBarItem;
        LinkButton link = (((Control)e.Item).FindControl("LinkButton1") as LinkButton);
        link.Text = navBarItem.ID;
        link.CommandArgument = navBarItem.Text;
        link.CommandName = switchStepsCommandName;
    }
}

public class NavBarItem
{
    private string _text;
    private string _id;
    public NavBarItem(string ID, string text)
    {
        _id = ID; _text = text;
    }
    public string Text
    {
        get
        {
            return _text;
        }
    }
    public string ID
    {
        get
        {
            return _id;
        }
    }
}
