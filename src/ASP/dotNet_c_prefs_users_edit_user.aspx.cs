#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    ///dotNet_c_prefs_users_edit_user
    ///</summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class dotNet_c_prefs_users_edit_user : global::System.Web.UI.Page, global::System.Web.SessionState.IRequiresSessionState {

        /// <summary>
        /// txtFirstName control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txtFirstName;

        /// <summary>
        /// txtMiddleName control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txtMiddleName;

        /// <summary>
        /// txtLastName control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txtLastName;

        /// <summary>
        /// txtEmail control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txtEmail;

        /// <summary>
        /// txtUserName control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txtUserName;

        /// <summary>
        /// txtPassword control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txtPassword;

        /// <summary>
        /// txtCustomUniqueID control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txtCustomUniqueID;

        /// <summary>
        /// cboSite control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.DropDownList cboSite;

        /// <summary>
        /// cboDepartment control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.DropDownList cboDepartment;

        /// <summary>
        /// cboJobTitles control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.DropDownList cboJobTitles;
        
        /// <summary>
        /// Profile property.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// ApplicationInstance property.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// -1 means no userID was supplied. The page then leaves every control unbound.
        /// </summary>
        private int userID = -1;

        protected void Page_Load(object sender, System.EventArgs e)
        {

            if (Request.Params["userID"] != null)
            {
                // int.Parse throws on a value that is not a whole number or does not fit in an
                // int, so a malformed userID fails the request instead of falling back to -1.
                userID = int.Parse(Request.Params["userID"]);
            }

            // Controls are filled only on the first GET. On postback they keep their values from
            // view state, so reloading here would overwrite the user's edits.
            if ((!IsPostBack && userID > -1))
            {
                loadSites();
                loadJobTitles();
                loadData();
            }
        }

        /// <summary>
        /// Loads the user identified by userID and copies its fields into the form. Sites and job
        /// titles must already be bound so the stored IDs can be selected.
        /// </summary>
        private void loadData()
        {
            EVVOZO.Bll.UsersEntity u = new EVVOZO.Bll.UsersEntity(userID);
            txtFirstName.Text = u.firstName;
            txtMiddleName.Text = u.middleName;
            txtLastName.Text = u.lastName;
            txtCustomUniqueID.Text = u.customUniqueID;
            txtEmail.Text = u.email;

            int siteID = u.department.site.siteID;
            int departmentID = u.department.departmentID;
            int jobTitleID = u.jobTitle.jobTitleID;

            // The order matters. The site must be selected before loadDepartments reads
            // cboSite.SelectedValue, and departments must be bound before one can be selected.
            selectJobTitle(jobTitleID);

            selectSite(siteID);
            loadDepartments();
            selectDepartment(departmentID);
        }

        /// <summary>
        /// Sites bind to the groupName and groupID fields of the collection's items. The selection
        /// and department code parse groupID as an int.
        /// </summary>
        private void loadSites()
        {
            EVVOZO.Bll.SitesCollection c = new EVVOZO.Bll.SitesCollection();
            c.loadData();

            cboSite.Items.Clear();
            cboSite.DataSource = c.getArrayList();
            cboSite.DataTextField = "groupName";
            cboSite.DataValueField = "groupID";
            cboSite.DataBind();
        }

        private void loadDepartments()
        {
            // Departments are filtered by the current site. If cboSite has no items, SelectedValue
            // has nothing to parse and int.Parse throws.
            int siteID = int.Parse(cboSite.SelectedValue);
            EVVOZO.Bll.DepartmentsCollection c = new EVVOZO.Bll.DepartmentsCollection(siteID);
            c.loadData();

            cboDepartment.DataSource = c.getArrayList();
            cboDepartment.DataTextField = "Groups_groupName";
            cboDepartment.DataValueField = "Groups_groupID";
            cboDepartment.DataBind();
        }


        private void loadJobTitles()
        {
            JobTitlesCollection c = new JobTitlesCollection();
            c.loadData();

            cboJobTitles.DataSource = c.getArrayList();
            cboJobTitles.DataTextField = "groupName";
            cboJobTitles.DataValueField = "groupID";
            cboJobTitles.DataBind();
        }

        private void selectJobTitle(int jobTitleID)
        {
            for (int i = 0; i < cboJobTitles.Items.Count; i++)
            {
                // Every item value must parse as an int. Selected is set without clearing other
                // items, so this assumes a freshly bound list with unique IDs. If nothing matches,
                // the list keeps showing its first item.
                if (int.Parse(cboJobTitles.Items[i].Value) == jobTitleID)
                {
                    cboJobTitles.Items[i].Selected = true;
                }
            }
        }

        private void selectSite(int siteID)
        {
            for (int i = 0; i < cboSite.Items.Count; i++)
            {
                if (int.Parse(cboSite.Items[i].Value) == siteID)
                {
                    cboSite.Items[i].Selected = true;
                }
            }
        }

        private void selectDepartment(int departmentID)
        {
            for (int i = 0; i < cboDepartment.Items.Count; i++)
            {
                if (int.Parse(cboDepartment.Items[i].Value) == departmentID)
                {
                    cboDepartment.Items[i].Selected = true;
                }
            }
        }

        protected void cboSite_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Rebinding replaces the department list for the newly chosen site, so any earlier
            // department choice is lost.
            loadDepartments();
        }
    }
}
#pragma warning restore 1591
