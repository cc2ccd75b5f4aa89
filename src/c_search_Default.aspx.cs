/*
 * Renders an advanced document search page: it checks that full-text search is available, builds
 * localized search, status, date-column and result-size lists, and removes status choices the
 * signed-in user may not search. A search reads the selections into fixed-position arrays and
 * passes them, with a start and end row kept in hidden fields, to AdvSearch.getResults. The
 * results are bound to gvResults. Back and next image buttons at the top and in a footer move that
 * row window by 10 and rerun the search. The footer buttons are added in code, so they are rebuilt
 * on each load once the grid has a footer row.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EVVOZO.Bll;
using EVVOZO.Dal;
using EVVOZO.Lg;






public partial class c_search_Default : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Built in Page_Load from the authenticated name, and read by search_Click for the user ID
    /// passed to the search.
    /// </summary>
    UsersEntity user;



    /// <summary>
    /// Error checks run in order and the first failure wins. A "mysql" database type is rejected
    /// before either full-text check; the refresh button appears only for the two full-text
    /// failures.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        String dbType = ApplicationOptions.getOption("dbType");

        if (dbType.IndexOf("mysql") != -1)
        {
            frmAdvSearch.Visible = false;
            lblError.Text = ResourceManager.getString("LANG_SEARCH.search008");
            errorPlaceHolder.Visible = true;
        }

        else if (!AdvSearch.isFullTextInstalled())
        {
            frmAdvSearch.Visible = false;
            lblError.Text = ResourceManager.getString("LANG_SEARCH.search009");
            errorPlaceHolder.Visible = true;
            btnRefresh.Visible = true;
        }

        else if (!AdvSearch.isIndexEnabled())
        {
            frmAdvSearch.Visible = false;
            lblError.Text = ResourceManager.getString("LANG_SEARCH.search015");
            errorPlaceHolder.Visible = true;
            btnRefresh.Visible = true;
        }

        else
        {
            errorPlaceHolder.Visible = false;
            frmAdvSearch.Visible = true;
        }

        // All remaining setup depends on lblError reporting not visible: loading the user, pruning
        // statuses, date formats, validator text and rebuilding the footer. If that property reads
        // true, none of it happens.
        if (!lblError.Visible)
        {

            if (user == null)
            {
                // The identity name is parsed as the numeric user ID; a non-numeric name makes
                // Int32.Parse throw a FormatException.
                user = new UsersEntity(Int32.Parse(User.Identity.Name));
            }


            // Users with the DCA permission keep all six statuses. Others lose each status tied to
            // a role they lack, and lose "archived" without the ARCHIVED permission. The values
            // removed here are the ones listStatus_Init added.
            if (!user.hasPermission(enUserPermissions.DCA))
            {
                if (!((EVVOZO.Dal.Users)user).isDocumentOwner)
                {
                    listStatus.Items.Remove(listStatus.Items.FindByValue("draft"));
                    listStatus.Items.Remove(listStatus.Items.FindByValue("pending"));
                }

                if (!((EVVOZO.Dal.Users)user).isReviewer && !((EVVOZO.Dal.Users)user).alwaysReviewer)
                {
                    listStatus.Items.Remove(listStatus.Items.FindByValue("inReview"));
                }

                if (!((EVVOZO.Dal.Users)user).isApprover && !((EVVOZO.Dal.Users)user).alwaysApprover)
                {
                    listStatus.Items.Remove(listStatus.Items.FindByValue("inApproval"));
                }

                if (!user.hasPermission(enUserPermissions.ARCHIVED))
                {
                    listStatus.Items.Remove(listStatus.Items.FindByValue("archived"));
                }
            }

            //set localized version of date selectors

            fromDateSelector.languageCode = user.languageCode;
            // Both selectors take the user's language and date format, so their values are read in
            // that format when search_Click calls toDateTime.
            fromDateSelector.dateFormat = user.dateFormatString;

            toDateSelector.languageCode = user.languageCode;
            toDateSelector.dateFormat = user.dateFormatString;

            //load custom validator text
            loadValidationText();

            // Controls added in code are not kept between requests. Re-adding the footer pager on
            // each postback lets its image buttons exist and raise their click events.
            if (gvResults.FooterRow != null)
            {
                addFooterPageControls();
            }
        }
    }



    /// <summary>
    /// Each item's text is the localized template with "%1%" replaced by the size. For example "50"
    /// gives that template with 50 in it and the value "50". togglePagingControls compares this
    /// value with hdnEndRow.
    /// </summary>
    protected void selResultSize_Init(object sender, EventArgs e)
    {
        string[] resultSize = { "10", "20", "30", "50", "100" };
        String tmpText = "";

        foreach (string rsz in resultSize)
        {
            tmpText = ResourceManager.getString("LANG_SEARCH.RESULTSIZE");
            selResultSize.Items.Add(new ListItem(tmpText.Replace("%1%", rsz), rsz));
        }
    }

    /// <summary>
    /// The items are added without values and all start selected. search_Click reads them by
    /// position: 0 is title, 1 is content, 2 is keywords. Reordering these lines would send the
    /// wrong column names.
    /// </summary>
    protected void listSearchFields_Init(object sender, EventArgs e)
    {
        listSearchFields.Items.Add(ResourceManager.getString("LANG_COMMON.TITLE"));
        listSearchFields.Items.Add(ResourceManager.getString("LANG_SEARCH.DOCCONTENT"));
        listSearchFields.Items.Add(ResourceManager.getString("LANG_SEARCH.KEYWORDS"));

        for (int i = 0; i < listSearchFields.Items.Count; i++)
        {
            listSearchFields.Items[i].Selected = true;
        }
    }

    /// <summary>
    /// The values added here are the keys that Page_Load removes and search_Click looks up. Every
    /// status starts selected, so an unchanged form searches all statuses the user still sees.
    /// </summary>
    protected void listStatus_Init(object sender, EventArgs e)
    {
        listStatus.Items.Add(new ListItem(ResourceManager.getString("LANG_COMMON.APPROVED"), "approved"));
        listStatus.Items.Add(new ListItem(ResourceManager.getString("LANG_COMMON.DRAFT"), "draft"));
        listStatus.Items.Add(new ListItem(ResourceManager.getString("LANG_COMMON.IN REVIEW"), "inReview"));
        listStatus.Items.Add(new ListItem(ResourceManager.getString("LANG_COMMON.IN APPROVAL"), "inApproval"));
        listStatus.Items.Add(new ListItem(ResourceManager.getString("LANG_COMMON.PENDING"), "pending"));
        listStatus.Items.Add(new ListItem(ResourceManager.getString("LANG_COMMON.RV00443"), "archived"));

        for (int i = 0; i < listStatus.Items.Count; i++)
        {
            listStatus.Items[i].Selected = true;
        }
    }

    /// <summary>
    /// Each item's value is a date column name, passed as-is to getResults to pick which date the
    /// from/to range filters.
    /// </summary>
    protected void selDateRangeColumn_Init(object sender, EventArgs e)
    {
        selDateRangeColumn.Items.Add(new ListItem(ResourceManager.getString("LANG_COMMON.DATE APPROVED"), "DateApproved"));
        selDateRangeColumn.Items.Add(new ListItem(ResourceManager.getString("LANG_COMMON.DATE CREATED"), "DateCreated"));
        selDateRangeColumn.Items.Add(new ListItem(ResourceManager.getString("LANG_COMMON.DATE SUBMITTED"), "DateSubmit"));
        selDateRangeColumn.Items.Add(new ListItem(ResourceManager.getString("LANG_COMMON.EFFECTIVE DATE"), "EffectiveDate"));
        selDateRangeColumn.Items.Add(new ListItem(ResourceManager.getString("LANG_COMMON.DATE EXPIRES"), "DateExpire"));
    }

    /// <summary>
    /// Runs on each load that passes the error checks, so every validator message follows the
    /// current resource language.
    /// </summary>
    private void loadValidationText()
    {
        txtBoxValidator.ErrorMessage = ResourceManager.getString("LANG_SEARCH.search007");
        CustomValidator_SearchFields.ErrorMessage = ResourceManager.getString("LANG_SEARCH.search010");
        CustomValidator_Status.ErrorMessage = ResourceManager.getString("LANG_SEARCH.search011");
        CustomValidator_DateBoxes.ErrorMessage = ResourceManager.getString("LANG_SEARCH.search012");
        CustomValidator_DateRange.ErrorMessage = ResourceManager.getString("LANG_SEARCH.search013");
    }

    /// <summary>
    /// Assumes the grid declares at least six columns; with fewer, the indexer throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    protected void gvResults_Init(object sender, EventArgs e)
    {
        gvResults.Columns[0].HeaderText = ResourceManager.getString("LANG_COMMON.RV200001");
        gvResults.Columns[1].HeaderText = ResourceManager.getString("LANG_COMMON.TITLE");
        gvResults.Columns[2].HeaderText = ResourceManager.getString("LANG_COMMON.RV200004");
        gvResults.Columns[3].HeaderText = ResourceManager.getString("LANG_COMMON.DOCUMENT OWNER");
        gvResults.Columns[4].HeaderText = ResourceManager.getString("LANG_COMMON.STATUS");
        gvResults.Columns[5].HeaderText = ResourceManager.getString("LANG_SEARCH.KEYWORDS");
    }





    /// <summary>
    /// The paging handlers call this method with their ImageButton as sender, so only the button
    /// with ID "search" resets the window to rows 1 to 10. The other callers keep the window they
    /// just shifted.
    /// </summary>
    protected void search_Click(object sender, EventArgs e)
    {
        //When the search is initalized start rows at 1.
        if (sender is Button)
        {
            Button btn = (Button)sender;
            if (btn.ID == "search")
            {
                hdnStartRow.Value = "1";
                hdnEndRow.Value = "10";
            }
        }

        AdvSearch advSearchObj = new AdvSearch();
        // Each array slot stays an empty string unless its option is selected, so getResults
        // receives fixed-length arrays in which position, not length, says which fields or
        // statuses apply.
        string[] searchFields = { "", "", "" }; //title-content-keywords
        string[] status = { "", "", "", "", "", "" };
        ListItem item;

        if (listSearchFields.Items[0].Selected)
        {
            searchFields[0] = "Title";
        }
         
        if (listSearchFields.Items[1].Selected)
        {
            searchFields[1] = "DataText";
        }
        
        if (listSearchFields.Items[2].Selected)
        {
            searchFields[2] = "Keywords";
        }

        // FindByValue returns null for statuses Page_Load removed, so each lookup checks for null
        // before reading Selected.
        item = null;

        item = listStatus.Items.FindByValue("approved");
        if (item != null && item.Selected)
        {
            // The status slot order is approved, draft, approval, review, archived, pending. This
            // differs from the list order, so each value must go to its matching index.
            status[0] = EVVOZO.Bll.Constants.getDocumentStatus (enDocumentStatus.APPROVED);
        }

        item = listStatus.Items.FindByValue("draft");
        if (item != null && item.Selected)
        {
            status[1] = EVVOZO.Bll.Constants.getDocumentStatus(enDocumentStatus.DRAFT);
        }

        item = listStatus.Items.FindByValue("inApproval");
        if (item != null && item.Selected)
        {
            status[2] = EVVOZO.Bll.Constants.getDocumentStatus(enDocumentStatus.APPROVAL);
        }

        item = listStatus.Items.FindByValue("inReview");
        if (item != null && item.Selected)
        {
            status[3] = EVVOZO.Bll.Constants.getDocumentStatus(enDocumentStatus.REVIEW);
        }

        item = listStatus.Items.FindByValue("archived");
        if (item != null && item.Selected)
        {
            status[4] = EVVOZO.Bll.Constants.getDocumentStatus(enDocumentStatus.ARCHIVED);
        }

        item = listStatus.Items.FindByValue("pending");
        if (item != null && item.Selected)
        {
            status[5] = EVVOZO.Bll.Constants.getDocumentStatus(enDocumentStatus.PENDING);
        }

        System.Collections.ArrayList results = advSearchObj.getResults(((EVVOZO.Dal.Users)user).userID,
                                                                       txtAnd.Text,
                                                                       txtExactPhrase.Text,
                                                                       txtOr.Text,
                                                                       selDateRangeColumn.SelectedValue,
                                                                       fromDateSelector.toDateTime(),
                                                                       toDateSelector.toDateTime(),
                                                                       searchFields, 
                                                                       status,
                                                                       selResultSize.SelectedValue,
                                                                       hdnStartRow.Value,
                                                                       hdnEndRow.Value);

        // togglePagingControls runs after DataBind so the grid's footer row exists before pager
        // controls are added to it.
        gvResults.DataSource = results;
        gvResults.DataBind();
        togglePagingControls(results.Count);
       
    }

    /// <summary>
    /// Gives the footer row a fixed ID, so the IDs of the pager buttons placed in it stay the same
    /// across requests.
    /// </summary>
    protected void gvResults_RowCreated(object sender, GridViewRowEventArgs e)
    {
        //set id of footer row.
        if (e.Row.RowType == DataControlRowType.Footer)
        {
            e.Row.ID = "footer";
        }
    }

    /// <summary>
    /// Replaces the footer's cells with one cell spanning every column and holding back button,
    /// page label and next button. The buttons get fixed IDs because lnkBack_Click, lnkNext_Click
    /// and togglePagingControls find them with FindControl.
    /// </summary>
    private void addFooterPageControls()
    {
        //add controls to grid view
        gvResults.FooterRow.Cells.Clear();
        gvResults.FooterRow.Cells.Add(new TableCell());

        gvResults.FooterRow.Cells[0].ColumnSpan = gvResults.Columns.Count;
        gvResults.FooterRow.Cells[0].Attributes.Add("align", "center");
        gvResults.FooterRow.Cells[0].Height = new Unit(25);
        ImageButton backButton = new ImageButton();
        backButton.ImageUrl = "~/images/prevPage.gif";
        backButton.ImageAlign = ImageAlign.AbsMiddle;
        backButton.CssClass = "pagerButton";
        backButton.Click += new ImageClickEventHandler(lnkBack_Click);
        backButton.ID = "imgBottomBack";
        gvResults.FooterRow.Cells[0].Controls.Add(backButton);

        Literal lit = new Literal();
        lit.Text = "&nbsp&nbsp;";
        gvResults.FooterRow.Cells[0].Controls.Add(lit);

        // The page number is derived from the end row with integer division. For example, rows 21
        // to 30 give 30 / 10 = page 3. The same text is copied to the top page label so both
        // pagers agree.
        int pageNum = Int32.Parse(hdnEndRow.Value) / 10;
        Label lblPageNum = new Label();
        lblPageNum.ID = "lblBottomPageNumber";
        lblPageNum.Text = ResourceManager.getString("LANG_HOME.home010") + " " + pageNum.ToString();
        lblTopPageNumber.Text = lblPageNum.Text;
        lblTopPageNumber.Style.Add("color", "black");
        gvResults.FooterRow.Cells[0].Controls.Add(lblPageNum);

        lit = new Literal();
        lit.Text = "&nbsp&nbsp;";
        gvResults.FooterRow.Cells[0].Controls.Add(lit);

        ImageButton nextButton = new ImageButton();
        nextButton.ImageUrl = "~/images/nextPage.gif";
        nextButton.ImageAlign = ImageAlign.AbsMiddle;
        nextButton.CssClass = "pagerButton";
        nextButton.Click += new ImageClickEventHandler(lnkNext_Click);
        nextButton.ID = "imgBottomNext";
        gvResults.FooterRow.Cells[0].Controls.Add(nextButton);
    }

    /// <summary>
    /// Shared by the top and bottom back buttons. The window only moves when it does not already
    /// start at row 1. For example, rows 21 to 30 become 11 to 20; at rows 1 to 10 nothing changes.
    /// </summary>
    protected void lnkBack_Click(object sender, ImageClickEventArgs e)
    {
        //go back.
        int startRow = Int32.Parse(hdnStartRow.Value);
        int endRow = Int32.Parse(hdnEndRow.Value);

        //decrement 10 from the page.
        if (startRow != 1)
        {
            startRow = startRow - 10;
            endRow = endRow - 10;

            hdnStartRow.Value = startRow.ToString();
            hdnEndRow.Value = endRow.ToString();
        }

        //turn back button off
        if (startRow == 1)
        {
            // Back is greyed out and disabled on the first window in both pagers, so only the next
            // button can move forward from here.
            toggleButton(imgTopBack, "~/images/prevPage_g.gif", false, "pagerButtonOff");
            toggleButton((ImageButton)gvResults.FooterRow.Cells[0].FindControl("imgBottomBack"), "~/images/prevPage_g.gif", false, "pagerButtonOff");
        }

        else
        {
            toggleButton(imgTopBack, "~/images/prevPage.gif", true, "pagerButton");
            toggleButton((ImageButton)gvResults.FooterRow.Cells[0].FindControl("imgBottomBack"), "~/images/prevPage.gif", true, "pagerButton");
        }

        // Reruns the search with the updated hidden row values. The sender is an ImageButton, so
        // search_Click does not reset the window.
        search_Click(sender, e);
    }

    /// <summary>
    /// Shared by the top and bottom next buttons. It moves the window forward by 10, for example
    /// rows 1 to 10 become 11 to 20, then sets both back buttons and reruns the search.
    /// </summary>
    protected void lnkNext_Click(object sender, ImageClickEventArgs e)
    {
        //go next.
        int startRow = Int32.Parse(hdnStartRow.Value);
        int endRow = Int32.Parse(hdnEndRow.Value);

        startRow = startRow + 10;
        endRow = endRow + 10;

        hdnStartRow.Value = startRow.ToString();
        hdnEndRow.Value = endRow.ToString();

        if (startRow == 1)
        {
            toggleButton(imgTopBack, "~/images/prevPage_g.gif", false, "pagerButtonOff");
            toggleButton((ImageButton)gvResults.FooterRow.Cells[0].FindControl("imgBottomBack"), "~/images/prevPage_g.gif", false, "pagerButtonOff");
        }

        else
        {
            toggleButton(imgTopBack, "~/images/prevPage.gif", true, "pagerButton");
            toggleButton((ImageButton)gvResults.FooterRow.Cells[0].FindControl("imgBottomBack"), "~/images/prevPage.gif", true, "pagerButton");
        }

        search_Click(sender, e);
    }

    /// <summary>
    /// Sets image, enabled state and CSS class together, so a disabled button always shows the
    /// greyed image and the "pagerButtonOff" style.
    /// </summary>
    private void toggleButton(ImageButton button, string imageUrl, bool enable, string className)
    {
        button.ImageUrl = imageUrl;
        button.Enabled = enable;
        button.CssClass = className;
    }

    /// <summary>
    /// With no results, the top pager is hidden. Otherwise back is disabled on the first window,
    /// but it is never re-enabled here; the back and next handlers do that.
    /// </summary>
    private void togglePagingControls(int resultSize)
    {
        //hide/show paging controls based on resultSize.
        if (resultSize > 0)
        {
            pagingControlHolder.Visible = true;

            if (hdnStartRow.Value == "1")
            {
                toggleButton(imgTopBack, "~/images/prevPage_g.gif", false, "pagerButtonOff");
            }

            // Next is disabled when the page has fewer than 10 results or the end row equals the
            // chosen result size, compared as strings. For example, a size of "30" and an end row
            // of "30" make the third page the last.
            if (resultSize < 10 || hdnEndRow.Value == selResultSize.SelectedValue)
            {
                toggleButton(imgTopNext, "~/images/nextPage_g.gif", false, "pagerButtonOff");
            }
            else
            {
                toggleButton(imgTopNext, "~/images/nextPage.gif", true, "pagerButton");
            }

            if (imgTopNext.Enabled || imgTopBack.Enabled)
            {
                pagingControlHolder.Visible = true;

                // The footer is built only if its cell is still empty, so a footer already rebuilt
                // in Page_Load keeps its controls. A new footer has its bottom buttons set to
                // match the top ones.
                if (gvResults.FooterRow.Cells[0].Controls.Count == 0)
                {
                    addFooterPageControls();

                    if (hdnStartRow.Value == "1")
                    {
                        toggleButton((ImageButton)gvResults.FooterRow.Cells[0].FindControl("imgBottomBack"), "~/images/prevPage_g.gif", false, "pagerButtonOff");
                    }

                    if (resultSize < 10 || hdnEndRow.Value == selResultSize.SelectedValue)
                    {
                        toggleButton((ImageButton)gvResults.FooterRow.Cells[0].FindControl("imgBottomNext"), "~/images/nextPage_g.gif", false, "pagerButtonOff");
                    }
                    else
                    {
                        toggleButton((ImageButton)gvResults.FooterRow.Cells[0].FindControl("imgBottomNext"), "~/images/nextPage.gif", true, "pagerButton");
                    }
                }
            }
            else
            {
                // Hidden when both top buttons are disabled, because a single page of results
                // needs no pager.
                pagingControlHolder.Visible = false;
            }
        }
        else
        {
            pagingControlHolder.Visible = false;
        }
    }
}
