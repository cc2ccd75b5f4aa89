/*
 * On every page load, reads title, version and days spent in draft, review and approval for
 * approved documents from v_Documents, then binds that result to the gvReports grid.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class c_reports_r_Documents_Stats_Default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string sql = "SELECT Title, Version, DaysInDraft, DaysInReview, DaysInApproval " +
                     "FROM v_Documents WHERE Status = 'approved'";

        DataSet dsReports = DB.getDataSet(sql);
        gvReports.DataSource = dsReports;
        // With no IsPostBack check, the query reruns and the grid rebinds on every postback too.
        gvReports.DataBind();
    }

    public void getDataSet()
    {
    }

    protected void btnPDF_Click(object sender, EventArgs e)
    {

    }
}
