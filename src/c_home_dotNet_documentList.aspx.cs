/*
 * Shows one site's documents in a grid that can be filtered, sorted, paged and have its columns
 * chosen. Page_Load reads the user and the query-string settings on every request. On the first
 * request, and after every sort, page, page-size or column change, populateGridView builds a
 * DocumentFilter from those settings, loads a DocList and binds it to gvDocumentList. It then sets
 * column visibility, the sort arrow, the column checkboxes, the counts and the pager buttons. The
 * sort column and direction live in ViewState, while the chosen columns live in
 * user.selectedColumns, which hideUnselectedColumns, loadSelectedColumns and btnApply_Click all
 * read or write.
 */
using System;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using EVVOZO.Bll;
using EVVOZO.Controls;
using EVVOZO.Lg;

/// <summary>
/// IRequiresSessionState is a marker interface that gives the page read/write session access.
/// </summary>
public class c_home_dotNet_documentList : System.Web.UI.Page, IRequiresSessionState
{
    protected Literal RightClickjs;
    protected LGLabel lblDocumentCount;
    protected LGLabel lblDocumentPerPage;
    protected DropDownList lstDocsPerPage;
    protected ImageButton btnTopFirst;
    protected ImageButton btnTopPrev;
    protected LGLabel lblPage;
    protected DropDownList ddlPages_Top;
    protected Label lblOfPage;
    protected ImageButton btnTopNext;
    protected ImageButton btnTopLast;
    protected Label lblCurrentRecords;
    protected Table topPagerTable;
    protected LGLabel lblShowCols;
    protected CheckBoxList selectedColumns;
    protected LGButton btnApply;
    protected TableRow topPagerRow;
    protected Table gvPreHeader;
    protected EVVOZO.Controls.EVVOZOGrid gvDocumentList;
    protected HtmlForm form1;

    //Generated properties
    protected DefaultProfile Profile { get { return (DefaultProfile)Context.Profile; } }
    protected ASP.global_asax ApplicationInstance { get { return (ASP.global_asax)Context.ApplicationInstance; } }

    /// <summary>
    /// Loaded in Page_Load through UserEntityCache, keyed by the integer held in the identity name.
    /// </summary>
    private UsersEntity user = null;
    /// <summary>
    /// These fields are refilled from the query string in every Page_Load, and populateGridView
    /// builds its filter from them.
    /// </summary>
    private int siteID;
    private string status;
    private string selectedNode;
    private string searchWords;
    private string searchField;
    private string selectedLetter;
    private string selectedArrangement;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (user == null)
        {
            // The identity name must parse as an int, or int.Parse throws and the page fails.
            user = UserEntityCache.getUsersEntity(int.Parse(Page.User.Identity.Name));
        }

        status = Request.QueryString["mode"];
        // siteid must be present and numeric, since int.Parse throws on null or on text that is
        // not a number.
        siteID = int.Parse(Request.QueryString["siteid"]);
        selectedLetter = Request.QueryString["selLetter"];
        searchWords = Request.QueryString["searchWords"];
        searchField = Request.QueryString["searchField"];
        selectedNode = Request.QueryString["selectedNode"];
        selectedArrangement = Request.QueryString["selArrangeBy"];

        // Users with DCA permission get the right-click script and a mousedown handler on each
        // row. The format string has three placeholders, and the field list names three fields,
        // with viewType given twice.
        if (user.hasPermission(enUserPermissions.DCA))
        {
            RightClickjs.Visible = true;
            gvDocumentList.rowOnMouseDown = "right(event,'{0}','{1}','{2}')";
            gvDocumentList.rowOnMouseDownDataFields = "viewType,documentID,viewType";
        }

        // Only the first request binds here; postback handlers rebind themselves. On a postback
        // only the dynamically added sort arrow is rebuilt, because added controls are not kept
        // across requests, and ViewState["sortColumn"] was already set by the first
        // populateGridView.
        if (!Page.IsPostBack)
        {
            populateGridView();
        }
        else
        {
            this.addSortImage(getSortColumnIndex(ViewState["sortColumn"].ToString()), gvDocumentList.HeaderRow);
        }
    }

    /// <summary>
    /// Header texts are set by position, so the grid's markup must declare at least nine columns in
    /// this order, with index 8 being the expiry date that hideUnselectedColumns hides for userID
    /// -1.
    /// </summary>
    protected void gvDocumentList_Init(object sender, EventArgs e)
    {
        gvDocumentList.Columns[0].HeaderText = ResourceManager.getString("LANG_COMMON.RV200001");
        gvDocumentList.Columns[1].HeaderText = ResourceManager.getString("LANG_COMMON.TITLE");
        gvDocumentList.Columns[2].HeaderText = ResourceManager.getString("LANG_COMMON.RV200004");
        gvDocumentList.Columns[3].HeaderText = ResourceManager.getString("LANG_COMMON.READERS");
        gvDocumentList.Columns[4].HeaderText = ResourceManager.getString("LANG_COMMON.DATE CREATED");
        gvDocumentList.Columns[5].HeaderText = ResourceManager.getString("LANG_COMMON.DATE SUBMITTED");
        gvDocumentList.Columns[6].HeaderText = ResourceManager.getString("LANG_COMMON.DATE APPROVED");
        gvDocumentList.Columns[7].HeaderText = ResourceManager.getString("LANG_COMMON.EFFECTIVE DATE");
        gvDocumentList.Columns[8].HeaderText = ResourceManager.getString("LANG_COMMON.DATE EXPIRES");
    }

    /// <summary>
    /// Fills the column-choice checkboxes and ticks the user's saved columns. It needs a header
    /// row, so it runs after a bind that produced one, and it fills only while the list is empty,
    /// so later calls keep what the user ticked.
    /// </summary>
    private void loadSelectedColumns()
    {
        if (gvDocumentList.HeaderRow != null)
        {
            // The checkbox list sits in the first cell of gvPreHeader's first row; the cast
            // assumes the lookup finds it.
            Control selCols = gvPreHeader.Rows[0].Cells[0].FindControl("selectedColumns");

            CheckBoxList resultsCheckBoxList = (CheckBoxList)selCols;

            if (resultsCheckBoxList.Items.Count == 0)
            {
                // These values are the keys btnApply_Click saves. Lowercased, they match what
                // fixDataFieldName makes from the grid's field names, for example
                // "ReferenceNumber" becomes "referencenumber", which becomes "refnum".
                resultsCheckBoxList.Items.Add(new ListItem(ResourceManager.getString("LANG_COMMON.REFERENCE NUM"), "RefNum"));
                resultsCheckBoxList.Items.Add(new ListItem(ResourceManager.getString("LANG_COMMON.TITLE"), "Title"));
                resultsCheckBoxList.Items.Add(new ListItem(ResourceManager.getString("LANG_COMMON.VERSION"), "Version"));
                resultsCheckBoxList.Items.Add(new ListItem(ResourceManager.getString("LANG_COMMON.ALLOWED READERS"), "ViewType"));
                resultsCheckBoxList.Items.Add(new ListItem(ResourceManager.getString("LANG_COMMON.DATE CREATED"), "DateCreated"));
                resultsCheckBoxList.Items.Add(new ListItem(ResourceManager.getString("LANG_COMMON.DATE SUBMITTED"), "DateSubmit"));
                resultsCheckBoxList.Items.Add(new ListItem(ResourceManager.getString("LANG_COMMON.EFFECTIVE DATE"), "EffectiveDate"));
                resultsCheckBoxList.Items.Add(new ListItem(ResourceManager.getString("LANG_COMMON.DATE APPROVED"), "DateApproved"));
                resultsCheckBoxList.Items.Add(new ListItem(ResourceManager.getString("LANG_COMMON.DATE EXPIRES"), "DateExpire"));

                foreach (ListItem resultRow in resultsCheckBoxList.Items)
                {
                    // The lookup uses the item value in lower case, so "DateSubmit" is searched
                    // for as "datesubmit" with an exact, case-sensitive Array.IndexOf.
                    if (Array.IndexOf(user.selectedColumns, resultRow.Value.ToLower()) == -1)
                    {
                        resultRow.Selected = false;
                    }
                    else
                    {
                        resultRow.Selected = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns the index of the first column whose SortExpression equals sortExpression ignoring
    /// case, or -1 when none does. A comma-separated sort key matches only a column whose
    /// SortExpression is that whole string.
    /// </summary>
    private int getSortColumnIndex(string sortExpression)
    {
        foreach (DataControlField field in gvDocumentList.Columns)
        {
            if (field.SortExpression.ToLower() == sortExpression.ToLower())
            {
                return gvDocumentList.Columns.IndexOf(field);
            }
        }
        return -1;
    }

    /// <summary>
    /// Puts an up or down arrow in the sorted column's header. It reuses a button already named
    /// sortImage in that cell, or creates one, and sets its image from ViewState["sortDirection"],
    /// where "ASC" means ascending and any other value means descending.
    /// </summary>
    private void addSortImage(int columnIndex, GridViewRow headerRow)
    {
        if (headerRow != null)
        {
            ImageButton sortImage = (ImageButton)headerRow.Cells[columnIndex].FindControl("sortImage");

            if (sortImage == null)
            {
                sortImage = new ImageButton();
            }

            if (ViewState["sortDirection"].ToString() == "ASC")
            {
                sortImage.ImageUrl = "../../images/arrow_asc.gif";
                sortImage.AlternateText = "Ascending Order";
            }
            else
            {
                sortImage.ImageUrl = "../../images/arrow_desc.gif";
                sortImage.AlternateText = "Descending Order";
            }


            // Only a newly created button has no ID. Only that button is wired to sortImage_Click
            // and wrapped in markup, so a reused button is not wrapped a second time.
            if (sortImage.ID == null)
            {
                sortImage.ID = "sortImage";
                sortImage.Click += new ImageClickEventHandler(sortImage_Click);
                sortImage.Style.Add("margin-left", "3px");
                sortImage.Attributes.Add("onMouseOver", "this.style.cursor = 'hand'");
                sortImage.Attributes.Add("onMouseOut", "this.style.cursor = 'pointer'");
                // AddAt(0) puts the opening table before the header's existing content, and the
                // later Adds close it. The header text ends up in the left cell and the arrow in
                // the right-aligned cell.
                headerRow.Cells[columnIndex].Controls.AddAt(0, new LiteralControl("<table style='width:100%;'><tr><td style='white-space:nowrap;'>"));
                headerRow.Cells[columnIndex].Controls.Add(new LiteralControl("</td><td style='text-align:right;'>"));
                headerRow.Cells[columnIndex].Controls.Add(sortImage);
                headerRow.Cells[columnIndex].Controls.Add(new LiteralControl("</td></tr></table>"));

            }
        }
    }

    /// <summary>
    /// Reverses the current sort. GridView.Sort raises the Sorting event, and
    /// gvDocumentList_Sorting sees the same sort expression, flips ViewState["sortDirection"] and
    /// rebinds. That handler ignores the SortDirection passed here.
    /// </summary>
    protected void sortImage_Click(object sender, ImageClickEventArgs e)
    {
        if (ViewState["sortDirection"].ToString() == "ASC")
        {
            gvDocumentList.Sort(ViewState["sortColumn"].ToString(), SortDirection.Descending);
        }
        else
        {
            gvDocumentList.Sort(ViewState["sortColumn"].ToString(), SortDirection.Ascending);
        }


        // Binding rebuilds the header row, so the arrow has to be added again after the sort.
        this.addSortImage(getSortColumnIndex(ViewState["sortColumn"].ToString()), gvDocumentList.HeaderRow);
    }

    /// <summary>
    /// Shows only the grid columns whose normalised field name appears in user.selectedColumns. The
    /// name comes from DataField for bound fields, SortExpression for template fields and
    /// DataTextField for hyperlink fields. The match is exact and case-sensitive against the
    /// lowercased name.
    /// </summary>
    private void hideUnselectedColumns()
    {
        string columnName;

        if (user.selectedColumns == null)
        {
            // With no saved choice, the default is a one-element list holding "Title".
            user.selectedColumns = new string[] { "Title" };
        }

        foreach (DataControlField field in gvDocumentList.Columns)
        {
            if (field is BoundField)
            {
                BoundField f = (BoundField)field;
                columnName = fixDataFieldName(f.DataField.ToLower());
                if (Array.IndexOf(user.selectedColumns, columnName) == -1)
                {
                    f.Visible = false;
                }
                else
                {
                    f.Visible = true;
                }
            }
            else if (field is TemplateField)
            {
                TemplateField f = (TemplateField)field;
                columnName = fixDataFieldName(f.SortExpression.ToLower());
                // A template or hyperlink column with an empty name stays visible whatever is
                // selected; a bound field has no such exception.
                if (columnName != "" && (Array.IndexOf(user.selectedColumns, columnName) == -1))
                {
                    f.Visible = false;
                }
                else
                {
                    f.Visible = true;
                }
            }
            else if (field is HyperLinkField)
            {
                HyperLinkField f = (HyperLinkField)field;
                columnName = fixDataFieldName(f.DataTextField.ToLower());
                if (columnName != "" && (Array.IndexOf(user.selectedColumns, columnName) == -1))
                {
                    f.Visible = false;
                }
                else
                {
                    f.Visible = true;
                }
            }
        }

        // A userID of -1 marks the public viewer, whose filter gets publicViewer in
        // populateGridView. Column 8 is hidden for that user even when it is selected.
        if (user.userID == -1)
        {
            gvDocumentList.Columns[8].Visible = false;
        }
    }

    /// <summary>
    /// Turns a lowercased field name into the key used by the checkboxes. Two names are mapped
    /// directly. Otherwise everything from the first "local" onward is cut, so "datecreatedlocal"
    /// becomes "datecreated", and a name that starts with "local" becomes "".
    /// </summary>
    private string fixDataFieldName(string dataField)
    {
        if (dataField == "referencenumber")
        {
            dataField = "refnum";
        }
        else if (dataField == "readerviewtype")
        {
            dataField = "viewtype";
        }
        else
        {
            int count = dataField.IndexOf("local");
            if (count != -1)
            {
                dataField = dataField.Substring(0, count);
            }
        }

        return dataField;
    }

    /// <summary>
    /// Builds the document query from the page fields, binds the grid and refreshes every control
    /// that depends on the result. If the user passes none of the three permission checks, nothing
    /// is bound and the labels keep their previous values.
    /// </summary>
    private void populateGridView()
    {
        // The sort keys must exist before they are read below and in addSortImage.
        this.setupSortViewState();

        // The sub-DCA check takes a list of site ids; here it holds only the current site.
        System.Collections.ArrayList docSites = new System.Collections.ArrayList();
        docSites.Add(siteID);
        if (user.hasPermission(enUserPermissions.DCA) || DocumentSecurity.hasSubDcaPermission(user, docSites) || DocumentSecurity.hasPermissionToViewStatus(user, status))
        {
            PropertyTree treeDefinition = PropertyTree.setupPropertyTree(user, siteID, selectedArrangement);

            DocumentFilter filter = null;

            // "unfiled" filters on level1 alone and adds no site filter. "all" adds a category
            // filter when the arrangement starts with "cat", otherwise a level1 "all" filter for
            // approved documents, and then the site. Any other value is a tree node path.
            switch (selectedNode)
            {
                case "unfiled":
                    {
                        filter = new DocumentFilter();
                        filter.addFilter(new DocumentFilterItem(treeDefinition.level1, "unfiled"));
                        break;
                    }
                case "all":
                    {
                        filter = new DocumentFilter();
                        if (selectedArrangement.StartsWith("cat"))
                        {
                            // The category id is the text after the first colon, so "cat:12" gives
                            // "12".
                            filter.addFilter(new DocumentFilterItem(PropertyTreeLevel.categories, selectedArrangement.Split(':')[1]));
                        }
                        else if (status == Constants.getDocumentStatus(enDocumentStatus.APPROVED))
                        {
                            filter.addFilter(new DocumentFilterItem(treeDefinition.level1, "all"));
                        }
                        filter.addFilter(new DocumentFilterItem(PropertyTreeLevel.site, siteID.ToString()));
                        break;
                    }
                default:
                    {
                        // Node ids carry "_" where the tree path has "/", so "a_b" is looked up as
                        // "a/b".
                        filter = treeDefinition.getFilter(selectedNode.Replace("_", "/"));
                        filter.addFilter(new DocumentFilterItem(PropertyTreeLevel.site, siteID.ToString()));
                        break;
                    }
            }

            // Every branch also filters on the requested status and on isTemplate "0".
            filter.addFilter(new DocumentFilterItem(PropertyTreeLevel.documentStatus, status));
            filter.addFilter(new DocumentFilterItem(PropertyTreeLevel.isTemplate, "0"));

            // The letter "all" means no first-letter filter.
            if (selectedLetter != "all")
            {
                filter.addFilter(new DocumentFilterItem(PropertyTreeLevel.firstLetter, selectedLetter));
            }

            if (searchWords != "")
            {
                // "all" adds title, content and keyword filters together. A searchField value not
                // listed here adds no search filter at all.
                switch (searchField)
                {
                    case "all":
                        {
                            filter.addFilter(new DocumentFilterItem(PropertyTreeLevel.documentTitle, searchWords));
                            filter.addFilter(new DocumentFilterItem(PropertyTreeLevel.documentContent, searchWords));
                            filter.addFilter(new DocumentFilterItem(PropertyTreeLevel.documentKeywords, searchWords));
                            break;
                        }
                    case "title":
                        {
                            filter.addFilter(new DocumentFilterItem(PropertyTreeLevel.documentTitle, searchWords));
                            break;
                        }
                    case "datatext":
                        {
                            filter.addFilter(new DocumentFilterItem(PropertyTreeLevel.documentContent, searchWords));
                            break;
                        }
                    case "keywords":
                        {
                            filter.addFilter(new DocumentFilterItem(PropertyTreeLevel.documentKeywords, searchWords));
                            break;
                        }
                }
            }

            if (user.userID == -1)
            {
                filter.addFilter(new DocumentFilterItem(PropertyTreeLevel.publicViewer, ""));
            }

            // The sort column may be a comma list, and each part gets the direction appended. With
            // "title,datecreated" and DESC, the sort string becomes "title DESC,datecreated DESC",
            // passed with a comma separator.
            string[] temp = ViewState["sortColumn"].ToString().Split(',');
            for (int i = 0; i < temp.Length; i++)
            {
                temp[i] = temp[i] + " " + ViewState["sortDirection"].ToString();
            }
            DocList docList = new DocList(user, filter, Array_Extended.implode(temp, ","));

            // Visibility is set before DataBind so the bound rows are built with the chosen
            // columns.
            this.hideUnselectedColumns();

            gvDocumentList.DataSource = docList.getArrayList();

            gvDocumentList.DataBind();

            // With no rows, PageCount is 0, so the column chooser and the page-size controls are
            // hidden.
            if (gvDocumentList.PageCount == 0)
            {
                gvPreHeader.Visible = false;
                lblDocumentPerPage.Visible = false;
                lstDocsPerPage.Visible = false;

            }

            // The arrow and the checkboxes need the header row that DataBind has just rebuilt.
            this.addSortImage(getSortColumnIndex(ViewState["sortColumn"].ToString()), gvDocumentList.HeaderRow);

            loadSelectedColumns();

            // Uses a positive section with digit grouping and a zero section, so 1234 shows
            // "1,234" and 0 shows "0".
            lblDocumentCount.Text = string.Format("Document(s) Found: {0:#,#;;0}", docList.getArrayList().Count);

            // The top pager hides when all documents are shown or there are fewer documents than
            // one page holds. With 10 per page, 7 documents hide it and 10 show it.
            if (lstDocsPerPage.SelectedItem.Value == "All" || (docList.getArrayList().Count < Convert.ToInt16(lstDocsPerPage.SelectedItem.Value)))
            {
                topPagerTable.Visible = false;
            }
            else
            {
                topPagerTable.Visible = true;
            }

            //Paging
            //*******************************************************************************
            GridViewRow row = gvDocumentList.BottomPagerRow;
            // BottomPagerRow is null when the grid renders no pager, and then the record range and
            // the buttons are left as they were.
            if (row != null)
            {
                ImageButton footFirstButton = (ImageButton)row.Cells[0].FindControl("btnFootFirst");
                ImageButton footLastButton = (ImageButton)row.Cells[0].FindControl("btnFootLast");
                ImageButton footNextButton = (ImageButton)row.Cells[0].FindControl("btnFootNext");
                ImageButton footPrevButton = (ImageButton)row.Cells[0].FindControl("btnFootPrev");
                Label footOfPageLabel = (Label)row.Cells[0].FindControl("lblFootofPage");
                Label footRecordsLabel = (Label)row.Cells[0].FindControl("lblFootCurrentRecords");

                int sizeOfPage = 0;
                if (lstDocsPerPage.SelectedItem.Value == "All" || (docList.getArrayList().Count < Convert.ToInt16(lstDocsPerPage.SelectedItem.Value)))
                {
                    sizeOfPage = docList.getArrayList().Count;
                }
                else
                {
                    sizeOfPage = Convert.ToInt16(lstDocsPerPage.SelectedItem.Value);
                }

                // Gives one-based record bounds. With PageIndex 2 and 10 per page, the range is 21
                // to 30, and the end is clamped to the document count, for example 25.
                int startRecord = ((gvDocumentList.PageIndex + 1) * sizeOfPage) - (sizeOfPage - 1);
                int endRecord = ((gvDocumentList.PageIndex + 1) * sizeOfPage);

                if (endRecord > docList.getArrayList().Count)
                {
                    endRecord = docList.getArrayList().Count;
                }

                lblCurrentRecords.Text = ResourceManager.getString("LANG_HOME.home015") + " " + startRecord.ToString() + " - " + endRecord;
                footRecordsLabel.Text = (ResourceManager.getString("LANG_HOME.home015") + " " + startRecord.ToString() + " - " + endRecord);
                lblOfPage.Text = ResourceManager.getString("LANG_HOME.home014") + " " + gvDocumentList.PageCount.ToString();
                footOfPageLabel.Text = ResourceManager.getString("LANG_HOME.home014") + " " + gvDocumentList.PageCount.ToString();

                // The first page disables first and previous, middle pages enable all four, and
                // the last page disables next and last, on both the top and the bottom pagers.
                if (gvDocumentList.PageIndex == 0)
                {
                    this.toggleButton(btnTopFirst, "~/images/firstPage_g.gif", false, "pagerButtonOff");
                    this.toggleButton(btnTopPrev, "~/images/prevPage_g.gif", false, "pagerButtonOff");
                    this.toggleButton(footFirstButton, "~/images/firstPage_g.gif", false, "pagerButtonOff");
                    this.toggleButton(footPrevButton, "~/images/prevPage_g.gif", false, "pagerButtonOff");
                    this.toggleButton(btnTopLast, "~/images/lastPage.gif", true, "pagerButton");
                    this.toggleButton(btnTopNext, "~/images/nextPage.gif", true, "pagerButton");
                    this.toggleButton(footLastButton, "~/images/lastPage.gif", true, "pagerButton");
                    this.toggleButton(footNextButton, "~/images/nextPage.gif", true, "pagerButton");
                }
                else if (gvDocumentList.PageIndex > 0 && gvDocumentList.PageIndex < (gvDocumentList.PageCount - 1))
                {
                    this.toggleButton(btnTopFirst, "~/images/firstPage.gif", true, "pagerButton");
                    this.toggleButton(btnTopPrev, "~/images/prevPage.gif", true, "pagerButton");
                    this.toggleButton(footFirstButton, "~/images/firstPage.gif", true, "pagerButton");
                    this.toggleButton(footPrevButton, "~/images/prevPage.gif", true, "pagerButton");
                    this.toggleButton(btnTopLast, "~/images/lastPage.gif", true, "pagerButton");
                    this.toggleButton(btnTopNext, "~/images/nextPage.gif", true, "pagerButton");
                    this.toggleButton(footLastButton, "~/images/lastPage.gif", true, "pagerButton");
                    this.toggleButton(footNextButton, "~/images/nextPage.gif", true, "pagerButton");
                }
                else if (gvDocumentList.PageIndex == (gvDocumentList.PageCount - 1))
                {
                    this.toggleButton(btnTopLast, "~/images/lastPage_g.gif", false, "pagerButtonOff");
                    this.toggleButton(btnTopNext, "~/images/nextPage_g.gif", false, "pagerButtonOff");
                    this.toggleButton(footLastButton, "~/images/lastPage_g.gif", false, "pagerButtonOff");
                    this.toggleButton(footNextButton, "~/images/nextPage_g.gif", false, "pagerButtonOff");
                    this.toggleButton(btnTopFirst, "~/images/firstPage.gif", true, "pagerButton");
                    this.toggleButton(btnTopPrev, "~/images/prevPage.gif", true, "pagerButton");
                    this.toggleButton(footFirstButton, "~/images/firstPage.gif", true, "pagerButton");
                    this.toggleButton(footPrevButton, "~/images/prevPage.gif", true, "pagerButton");
                }
            }
        }
    }

    protected void gvDocumentList_rowDataBound(object sender, GridViewRowEventArgs e)
    {
    }

    /// <summary>
    /// Runs after each bind and refills the bottom-pager and top page dropdowns so they list the
    /// current PageCount and select the current page.
    /// </summary>
    protected void gvDocumentList_DataBound(object sender, EventArgs e)
    {
        GridViewRow row = gvDocumentList.BottomPagerRow;
        if (row == null)
            return;

        DropDownList ddl = (DropDownList)row.Cells[0].FindControl("ddlPages");
        Label lbl = (Label)row.Cells[0].FindControl("lblPageCount");

        if (ddl != null)
        {
            this.populateDropDown(ddl);
        }

        TableRow preHeaderRow = gvPreHeader.Rows[0];
        if (preHeaderRow == null)
            return;

        ddl = (DropDownList)preHeaderRow.Cells[0].FindControl("ddlPages_Top");
        if (ddl != null)
        {
            this.populateDropDown(ddl);
        }


        if (lbl != null)
        {
            lbl.Text = gvDocumentList.PageCount.ToString();
        }
    }

    /// <summary>
    /// Rebuilds the list with one item per page, labelled from 1. With PageCount 3 and PageIndex 1,
    /// the items are "1", "2" and "3", with "2" selected.
    /// </summary>
    private void populateDropDown(DropDownList ddList)
    {
        ddList.Items.Clear();

        for (int i = 0; i < gvDocumentList.PageCount; i++)
        {
            int value = i + 1;
            ListItem item = new ListItem(value.ToString());
            if (i == gvDocumentList.PageIndex)
            {
                item.Selected = true;
            }
            ddList.Items.Add(item);
        }
    }

    protected void ddlPages_SelectedIndexChanged(object sender, EventArgs e)
    {
        GridViewRow row = gvDocumentList.BottomPagerRow;
        DropDownList ddl = (DropDownList)row.Cells[0].FindControl("ddlPages");
        // Items are added in page order starting at 1, so the selected index is the zero-based
        // page index.
        gvDocumentList.PageIndex = ddl.SelectedIndex;
        this.populateGridView();
    }
    protected void ddlPagesTop_SelectedIndexChanged(object sender, EventArgs e)
    {
        TableRow row = gvPreHeader.Rows[0];
        DropDownList ddl = (DropDownList)row.Cells[0].FindControl("ddlPages_Top");
        gvDocumentList.PageIndex = ddl.SelectedIndex;
        this.populateGridView();
    }
    /// <summary>
    /// Moves the grid page according to the button's CommandArgument, compared case-insensitively,
    /// then rebinds. "prev" stops at page 0. "next" is not bounded here and relies on the next
    /// button being disabled on the last page. An unknown argument only rebinds.
    /// </summary>
    protected void paginate(object sender, CommandEventArgs e)
    {
        int currPage = gvDocumentList.PageIndex;

        switch (e.CommandArgument.ToString().ToLower())
        {
            case "first":
                gvDocumentList.PageIndex = 0;
                break;
            case "prev":
                if ((currPage - 1) >= 0)
                {
                    gvDocumentList.PageIndex = currPage - 1;
                }
                break;
            case "next":
                gvDocumentList.PageIndex = currPage + 1;
                break;
            case "last":
                gvDocumentList.PageIndex = gvDocumentList.PageCount;
                break;
        }

        this.populateGridView();
    }

    protected void gvDocumentList_Sorting(object sender, GridViewSortEventArgs e)
    {
        // Clicking the current sort column flips its direction, and any other column starts
        // ascending. This comparison is case-sensitive, unlike getSortColumnIndex, and
        // e.SortDirection is not used.
        if (ViewState["sortColumn"].ToString() == e.SortExpression.ToString())
        {
            if ("ASC" == ViewState["sortDirection"].ToString())
            {
                ViewState["sortDirection"] = "DESC";
            }
            else
            {
                ViewState["sortDirection"] = "ASC";
            }
        }
        else
        {
            ViewState["sortColumn"] = e.SortExpression.ToString();
            ViewState["sortDirection"] = "ASC";
        }

        this.populateGridView();
    }

    /// <summary>
    /// Saves the ticked column keys to user.selectedColumns and rebinds. Keys are joined with a
    /// trailing comma, which is then cut off, so "RefNum,Title," becomes "RefNum,Title" before the
    /// split.
    /// </summary>
    protected void btnApply_Click(object sender, EventArgs e)
    {
        string selectedItems = "";
        Control selCols = gvPreHeader.Rows[0].Cells[0].FindControl("selectedColumns");
        CheckBoxList resultsCheckBoxList = (CheckBoxList)selCols;
        foreach (ListItem resultRow in resultsCheckBoxList.Items)
        {
            if (resultRow.Selected)
            {
                selectedItems = selectedItems + resultRow.Value + ",";
            }
        }

        if (selectedItems == "")
        {
            // When nothing is ticked, Title is kept so the grid always has a column.
            selectedItems = "Title,";
        }

        selectedItems = selectedItems.Substring(0, (selectedItems.Length - 1));


        user.selectedColumns = selectedItems.Split(',');

        this.populateGridView();
    }

    /// <summary>
    /// Seeds sorting by title ascending only when no sort is stored, so later requests keep the
    /// user's choice.
    /// </summary>
    private void setupSortViewState()
    {
        if (ViewState["sortColumn"] == null)
        {
            ViewState["sortColumn"] = "title";
            ViewState["sortDirection"] = "ASC";
        }
    }

    /// <summary>
    /// Adds the "All" option at Init; its value "All" is what the paging code checks for.
    /// </summary>
    protected void lstDocsPerPage_Init(object sender, EventArgs e)
    {
        lstDocsPerPage.Items.Add(new ListItem(ResourceManager.getString("LANG_HOME.home009"), "All"));
    }
    /// <summary>
    /// A number turns paging on with that page size, and "All" turns paging off so every document
    /// is bound on one page.
    /// </summary>
    protected void lstDocsPerPage_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (lstDocsPerPage.SelectedValue != "All")
        {
            gvDocumentList.AllowPaging = true;
            gvDocumentList.PageSize = Convert.ToInt32(lstDocsPerPage.SelectedValue);
        }
        else
        {
            gvDocumentList.AllowPaging = false;
        }

        this.populateGridView();
    }

    /// <summary>
    /// Sets the image, enabled state and CSS class of a pager button in one call.
    /// </summary>
    protected void toggleButton(ImageButton imageButton, string imageUrl, bool enabled, string className)
    {
        imageButton.ImageUrl = imageUrl;
        imageButton.Enabled = enabled;
        imageButton.CssClass = className;
    }
}
