/*
 * Renders a document-list home page. Page_Load resolves the current user, reads siteid and mode
 * from the query string, and shows or hides panels by mode. Control Load handlers fill the letter
 * bar, the search-field list and the arrange-by list, and each restores a selection passed back in
 * the query string. Form submit and clear-search go to client-side script instead of posting back.
 * Page Load runs before child controls load, so selArrangeBy_Load can read the user and status
 * fields that Page_Load sets.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using EVVOZO.Dal;
using EVVOZO.Bll;

namespace ASP
{
	public class dotNet_c_home_default : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
	{
		protected System.Web.UI.WebControls.PlaceHolder divNewDocument; 
		protected System.Web.UI.WebControls.DropDownList selSearchFields; 
		protected EVVOZO.Lg.LGHyperLink lnkAdvancedSearch; 
		protected System.Web.UI.WebControls.Literal reloadDocList; 
		protected EVVOZO.Lg.LGLabel txtSearchFor; 
		protected System.Web.UI.WebControls.TextBox txtSearch; 
		protected EVVOZO.Lg.LGLabel lblIn; 
		protected System.Web.UI.WebControls.PlaceHolder divCustom; 
		protected EVVOZO.Lg.LGLinkButton lnkClearSearch; 
		protected EVVOZO.Lg.LGLabel documentListLoading; 
		protected System.Web.UI.WebControls.PlaceHolder letterPlaceHolder; 
		protected System.Web.UI.WebControls.DropDownList selArrangeBy; 
		protected System.Web.UI.HtmlControls.HtmlGenericControl pnlClearSearch; 
		protected WindowOpenControl lnkNewDocument; 
		protected EVVOZO.Lg.LGLabel lblSortBy; 
		protected System.Web.UI.WebControls.Image imgAddCustom; 
		protected EVVOZO.Lg.LGLabel lnkAddCustom; 
		protected System.Web.UI.WebControls.Image imgEditCustom; 
		protected EVVOZO.Lg.LGLabel lnkEditCustom; 
		protected EVVOZO.Lg.LGLabel propertyTreeLoading; 
		protected EVVOZO.Lg.LGButton btnSearch; 
		
		protected System.Web.UI.HtmlControls.HtmlForm form1;
		
		/// <summary>
		/// Loaded on the first Page_Load from the integer user ID in the identity name.
		/// selArrangeBy_Load reads it for custom arrangements and the default sort.
		/// </summary>
		private EVVOZO.Bll.UsersEntity user;
		private int siteID;
		private string status;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (user==null)
			{
				user = EVVOZO.Bll.UserEntityCache.getUsersEntity(int.Parse(Page.User.Identity.Name));
			}

			//Page State Variables
			siteID = int.Parse(Request.QueryString["siteid"]);
			// Holds the raw mode text until the review/approve mapping below. The archived and
			// draft checks compare against that raw text.
			status = Request.QueryString["mode"];

			lnkNewDocument.linkText = ResourceManager.getString("LANG_HOME.L50015");
			// Returning false from the handler keeps the browser from posting the form, so
			// search_Click in script does the searching. The clear-search link works the same way.
			form1.Attributes.Add("onSubmit", "search_Click(); return false;");
			lnkClearSearch.Attributes.Add("onclick", "clearSearch_Click(); return false;");
			if (!Page.IsPostBack)
			{
				// Runs only on the first request, so postbacks keep their ViewState values instead
				// of reading the query string again.
				setViewState(sender,e);
			}
			documentListLoading.Attributes.Add("style","display:none");
			divCustom.Visible = true;
			// The custom arrangement panel is hidden in archived mode and for userID -1.
			if (status=="archived" || user.userID==-1)
			{
				this.divCustom.Visible = false;
			}
			divNewDocument.Visible=false;
			if (status=="draft")
			{
				divNewDocument.Visible=true;
			}
			// Only review and approve are replaced with Constants status text. Other modes, such
			// as draft and archived, stay as they are.
			if (status=="review")
			{
				this.status=Constants.getDocumentStatus(enDocumentStatus.REVIEW);
			}
			else if(status=="approve")
			{
				this.status=Constants.getDocumentStatus(enDocumentStatus.APPROVAL);
			}
		}

		/// <summary>
		/// Copies each query-string key into ViewState when it is present. A missing key leaves any
		/// earlier value in place.
		/// </summary>
		private void setViewState(object sender, System.EventArgs e)
		{
			//Keep the querystring values as viewstate values
			if (Request.QueryString["selectedLetter"]!=null)
			{
				this.ViewState["selectedLetter"]=Request.QueryString["selectedLetter"];
			}
			if (Request.QueryString["sortColumn"]!=null)
			{
				this.ViewState["sortColumn"]=Request.QueryString["sortColumn"];
			}
			if (Request.QueryString["sortDirection"]!=null)
			{
				this.ViewState["sortDirection"]=Request.QueryString["sortDirection"];
			}
			if (Request.QueryString["searchString"]!=null)
			{
				// The search text goes straight into the TextBox, which keeps its own state across
				// postbacks.
				txtSearch.Text = Request.QueryString["searchString"];
			}
		}

		/// <summary>
		/// Adds an "all" link and a "#" link, then one link per distinct first letter of document
		/// titles.
		/// </summary>
		protected void letterPlaceHolder_Load(object sender, System.EventArgs e)
		{
			HyperLink link = new HyperLink();
			link.ID = "all";
			link.EnableViewState = false;
			link.Text = ResourceManager.getString("LANG_HOME.home009").ToUpper();
			link.CssClass = "nav-alpha";
			link.NavigateUrl = "Javascript:void(0);";
			link.Attributes.Add("onclick", "letter_Click(this.id);");
			letterPlaceHolder.Controls.Add(link);

			link = new HyperLink();
			link.ID = "number";
			link.EnableViewState = false;
			link.Text = "#";
			link.CssClass = "nav-alpha";
			link.NavigateUrl = "Javascript:void(0);";
			link.Attributes.Add("onclick", "letter_Click(this.id);");
			letterPlaceHolder.Controls.Add(link);

			// Gets the distinct uppercased first characters of titles of documents that are
			// neither templates nor deleted.
			DataSet ds = DB.getDataSet("SELECT DISTINCT UPPER(LEFT(Title, 1)) As FirstChar FROM Documents WHERE (IsTemplate = 0 OR IsTemplate IS NULL) AND (Deleted = 0 OR Deleted IS NULL) AND LEFT(Title, 1) IS NOT NULL ORDER BY FirstChar");
			// Sized to the row count. count tracks how many entries the loop has filled.
			string[] letters = new string[ds.Tables[0].Rows.Count];
			int count = 0;
			string firstChar;
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				firstChar = row["FirstChar"].ToString();
				// char.Parse needs exactly one character. For example, a title starting with "7"
				// gives FirstChar "7", which IsLetter rejects.
				if (!firstChar.Equals(DBNull.Value) && firstChar.Trim() != "" && char.IsLetter(char.Parse(firstChar)))
				{
					letters[count] = firstChar;
					count++;
				}
			}

			for (int i = 0; i < letters.Length; i++)
			{
				link = new HyperLink();
				link.Text = letters[i];
				// Only the entry at index 26 gets the nav-alphalast class.
				if (i == 26)
				{
					link.CssClass = "nav-alphalast";
				}
				else
				{
					link.CssClass = "nav-alpha";
				}
				// The ID is the letter itself, so letter_Click(this.id) passes the letter to the
				// script.
				link.ID = letters[i];
				link.EnableViewState = false;
				link.NavigateUrl = "Javascript:void(0);";
				link.Attributes.Add("onclick", "letter_Click(this.id);");
				letterPlaceHolder.Controls.Add(link);
			}
		}

		private void highlightLetter()
		{
			// Finds the control named by the selectedLetter ViewState entry and casts it to
			// LinkButton. The entry must be set.
			LinkButton letter = (LinkButton)letterPlaceHolder.FindControl(this.ViewState["selectedLetter"].ToString());
			letter.CssClass = "nav-alphaSel";
		}

		protected void selSearchFields_Load(object sender, System.EventArgs e)
		{
			// The values title, datatext, keywords and all are what the searchField query value is
			// matched against. An unmatched value makes FindByValue return null and IndexOf return
			// -1.
			selSearchFields.Items.Add(new ListItem(ResourceManager.getString("LANG_COMMON.TITLE"), "title"));
			selSearchFields.Items.Add(new ListItem(ResourceManager.getString("LANG_SEARCH.DOCCONTENT"), "datatext"));
			selSearchFields.Items.Add(new ListItem(ResourceManager.getString("LANG_SEARCH.KEYWORDS"), "keywords"));
			selSearchFields.Items.Add(new ListItem(ResourceManager.getString("LANG_HOME.home007"), "all"));
			if (Request.QueryString["searchField"] != null)
			{
				selSearchFields.SelectedIndex = selSearchFields.Items.IndexOf(selSearchFields.Items.FindByValue(Request.QueryString["searchField"]));
			}
		}

		protected void selArrangeBy_Load(object sender, System.EventArgs e)
		{
			// dept is always offered. The other options are added only outside archived mode.
			selArrangeBy.Items.Add(new ListItem(ResourceManager.getString("LANG_COMMON.DEPARTMENTS"), "dept"));
			if (status != "archived")
			{
				selArrangeBy.Items.Add(new ListItem(ResourceManager.getString("LANG_COMMON.DOCUMENT OWNERS"), "docowner"));
				selArrangeBy.Items.Add(new ListItem(ResourceManager.getString("LANG_COMMON.REVIEWERS"), "reviewer"));
				selArrangeBy.Items.Add(new ListItem(ResourceManager.getString("LANG_COMMON.APPROVERS"), "approver"));

				CategoryCollection categories = new CategoryCollection();
				categories.deleted = false;
				categories.archived = false;
				categories.loadData("GroupName");
				foreach (GroupsEntity group in categories.getArrayList())
				{
					// The prefixes show the option's kind in its value. For example, group 5
					// becomes "cat:5" and a custom arrangement becomes "custom:" plus its ID.
					selArrangeBy.Items.Add(new ListItem(group.groupName, "cat:" + group.groupID.ToString()));
				}

				foreach (CustomArrangeByEntity arrangement in user.customArrangements.getArrayList())
				{
					selArrangeBy.Items.Add(new ListItem(arrangement.givenName, "custom:" + arrangement.customArrangeByID));
				}

				if (Request.QueryString["selectedArrange"] != null)
				{
					selArrangeBy.SelectedIndex = selArrangeBy.Items.IndexOf(selArrangeBy.Items.FindByValue(Request.QueryString["selectedArrange"]));
				}
				else if (user.defaultSort != null)
				{
					// Only the text before the first ';' is used as the option value. For example,
					// "dept;x" selects "dept".
					string[] sortParts = user.defaultSort.Split(new char[] { ';' });
					selArrangeBy.SelectedIndex = selArrangeBy.Items.IndexOf(selArrangeBy.Items.FindByValue(sortParts[0]));
				}
			}
			// Also runs in archived mode, where no custom options exist.
			highlightCustomOptions();
			selArrangeBy.Attributes.Add("onchange", "selArrangeBy_Changed();");
		}

		/// <summary>
		/// Tags every option whose value starts with "custom" with a CSS class, so custom
		/// arrangements can be styled apart.
		/// </summary>
		private void highlightCustomOptions()
		{
			foreach (ListItem item in selArrangeBy.Items)
			{
				if (item.Value.StartsWith("custom"))
				{
					item.Attributes.Add("class", "customArrangeBy");
				}
			}
		}
	}
}
