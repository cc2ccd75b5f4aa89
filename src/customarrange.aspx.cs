/*
 * Lets a signed-in user create, edit or delete a saved three-level arrangement of the document
 * list. Page_Load runs on every request: it loads the user from the numeric identity name and,
 * when the cid query value starts with "custom", loads that arrangement and rejects it with 403 if
 * another user owns it. On first load it fills the three drop-downs and the name box; the save and
 * delete handlers then reuse the arrangement object Page_Load built and show refreshDocList.
 */
using System;
using System.Web.SessionState;
using System.Web;
using System.Web.Security;
using System.Web.UI;  
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EVVOZO.Dal;
using EVVOZO.Bll;
public partial class dotNet_c_home_customArrange : System.Web.UI.Page
{

	private UsersEntity user;

	private CustomArrangeBy customArrangeBy;



	protected void Page_Load(object sender, EventArgs e)
	{
		if (user == null)
		this.user = new UsersEntity(int.Parse(this.User.Identity.Name.ToString()));
		
		this.customArrangeBy = new CustomArrangeBy();
		if(this.Request.QueryString["cid"].StartsWith("custom"))
		{
			// A cid of "custom:12" gives id 12; a value without a colon throws here.
			this.customArrangeBy.customArrangeByID = int.Parse(this.Request.QueryString["cid"].Split(':')[1]);
			this.customArrangeBy.loadData();
			// The ownership check runs before either button handler can act on the loaded
			// arrangement.
			if (this.customArrangeBy.userID != this.user.userID)
			{
				throw new HttpException(403, "Access denied");
			}
			this.btnDelete.Visible = true;
		}else
		{
			this.btnDelete.Visible = false;
		}
		
		if(this.Page.IsPostBack == false)
		{
			// start populating the arrange by drop downs...
			this.loadArrangeByOptions(selLevel1,this.customArrangeBy.level1);
			this.loadArrangeByOptions(selLevel2,this.customArrangeBy.level2);
			this.loadArrangeByOptions(selLevel3,this.customArrangeBy.level3);
			this.txtGivenName.Text = this.customArrangeBy.givenName;
		}
	}

	private void loadArrangeByOptions(DropDownList select, string levelSelection)
	{
		// Only level 1 lacks a "None" choice, so a first level is always chosen.
		if(select.ID != "selLevel1")
		select.Items.Add(new ListItem("None", "none"));
		
		// try to get the relative words from resource files
		select.Items.Add(new ListItem(ResourceManager.getString("LANG_COMMON.DEPARTMENTS"), "dept"));
		select.Items.Add(new ListItem(ResourceManager.getString("LANG_COMMON.DOCUMENT OWNERS"), "docowner"));
		select.Items.Add(new ListItem(ResourceManager.getString("LANG_COMMON.REVIEWERS"), "reviewer"));
		select.Items.Add(new ListItem(ResourceManager.getString("LANG_COMMON.APPROVERS"), "approver"));
		
		CategoryCollection cc = new CategoryCollection();
		cc.loadData();
		
		foreach (Groups g in cc.getArrayList())
		{
			// Category values carry a "cat:" prefix, e.g. "cat:5", keeping them apart from the
			// fixed keys.
			select.Items.Add(new ListItem(g.groupName, "cat:" + g.groupID));
		}
		
		// after its completely populated we can see if we want to select any options
		if (levelSelection != null)
		{
			// An unmatched stored value makes FindByValue return null and IndexOf return -1,
			// leaving nothing selected.
			select.SelectedIndex = select.Items.IndexOf(select.Items.FindByValue(levelSelection));
		}
		
	}

	protected void btnSave_Click(object sender, EventArgs e)
	{
		
		if(txtGivenNameValidator.IsValid == true)
		{
		
			// save some of the values here
			this.customArrangeBy.level1 = this.selLevel1.SelectedValue;
			this.customArrangeBy.level2 = this.selLevel2.SelectedValue;
			this.customArrangeBy.level3 = this.selLevel3.SelectedValue;
			this.customArrangeBy.userID = user.userID;
			this.customArrangeBy.givenName = this.txtGivenName.Text;
			// The id read after save() fills the {cid} placeholder, e.g. "custom:12".
			this.customArrangeBy.save();
			// change our javascript to select this option....
			refreshDocList.Text = this.refreshDocList.Text.Replace("{cid}","custom:" + this.customArrangeBy.customArrangeByID);
			refreshDocList.Visible = true;
			
		}else
		{
			// update the text input....
			txtGivenNameValidator.ErrorMessage = ResourceManager.getString("LANG_HOME.home011");
			
		}
		
	}

	protected void btnDelete_Click(object sender, EventArgs e)
	{
		this.customArrangeBy.delete();
		// update document list
		refreshDocList.Visible = true;
	}
	
	protected void txtGivenNameValidator_Validate(object source, ServerValidateEventArgs args)
	{
		// Only an exactly empty name fails; whitespace passes.
		if(txtGivenName.Text == "")
		{
			args.IsValid = false;
		}
	}
}
