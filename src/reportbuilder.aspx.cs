using System;
using System.Collections;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class dotNet_ReportBuilder_ReportBuilder : System.Web.UI.Page {

    #region Pages Objects
    protected DefaultProfile Profile { get { return (DefaultProfile)Context.Profile; } }

    // same as Context.ApplicationInstance
    protected ASP.global_asax ApplicationInstance { get { return (ASP.global_asax)this.Context.ApplicationInstance; } }
    #endregion

    protected void Page_Load(object sender, EventArgs e) {
        // Load Views, Only Once
        if (!Page.IsPostBack) {
            // Only on first load: the list is assumed to keep its items across postbacks, so
            // adding them again would duplicate every view.
            loadViews();
        }

        // Always load the relations as this is debending on the Selected Views
        loadRelations();
    }

    #region Helper Methods
    /// <summary>
    /// Load Views by Calling the DB Class
    /// </summary>
    private void loadViews() {
        string[] views = DB.getMetaViews();
        for (int i = 0; i < views.Length; i++)
            cblViews.Items.Add(new ListItem(views[i], views[i]));
    }

    /// <summary>
    /// Load Relationship, if there is a Selected Views, then show Relations and hide No Relation Required Message
    /// </summary>
    private void loadRelations() {
        // Runs on every request; by Page_Load the posted checkbox state is already applied, so
        // this reflects the user's current choice.
        selectedViews = getSelectedViews();
        // Exactly one placeholder is shown; an empty selection shows the no-relations message.
        if (selectedViews.Count > 0) {
            phNoRelations.Visible = false;
            phRelations.Visible = true;
        } else {
            phNoRelations.Visible = true;
            phRelations.Visible = false;
        }
    }

    private ArrayList selectedViews;

    private ArrayList getSelectedViews() {
        ArrayList selected = new ArrayList();

        foreach (ListItem item in cblViews.Items) {
            if (item.Selected == true) {
                // Value equals the view name, as set in loadViews.
                selected.Add(item.Value);
            }
        }
        return selected;
    }

    private void prepareRelationDetails() {

    }
    #endregion
    protected void GridView1_PreRender(object sender, EventArgs e) {
    }
    protected void wizard_ActiveStepChanged(object sender, EventArgs e) {
    }
    protected void wizard_FinishButtonClick(object sender, WizardNavigationEventArgs e) {
    }
    protected void wizard_NextButtonClick(object sender, WizardNavigationEventArgs e) {
    }
}
