using System.Web.UI.WebControls;

public partial class c_reports_r_Documents_Stats_Default
{
    protected GridView gvReports;
}
