/*
 * Builds a per-user summary of approved documents and hands it to the page's report viewer.
 * Page_Load reads a warning window in months from a stored setting. It then composes one SQL query
 * that joins users and departments with three per-owner counts over approved documents, and binds
 * the first result table to the report. getDataSet runs a one-row query with the same columns set
 * to zero and writes that shape out as an XML schema file.
 */
using System.Data;
using System.Web.SessionState;

public partial class c_reports_r_Policies_Due_Default : System.Web.UI.Page, IRequiresSessionState
{
    protected void Page_Load(object sender, System.EventArgs e)
    {

        // Get the months to include in the due-soon count
        SettingsEntity settingsEntity = new SettingsEntity(EVVOZO.Bll.enDBSettingNames.WARN_BEFORE_REVIEW);
        string settingValue = (string) settingsEntity.settingValue;
        // Falls back to one month when the setting has no value; a non-numeric value makes
        // int.Parse throw.
        int MonthCt = 1;
        if (settingValue != null)
        {
            MonthCt = int.Parse(settingValue);
        }

        // Create a report query
        string strSql = "SELECT SiteName, DepartmentName, FullName, DocOwnedCt, CASE WHEN OverDueCt IS NULL THEN 0 ELSE OverDueCt END As OverDueCt, ";
        // The left joins leave NULL for users with no matching documents, and the CASE expressions
        // turn those into 0.
        strSql += "CASE WHEN MonthDueCt IS NULL THEN 0 ELSE MonthDueCt END As MonthDueCt ";
        strSql += "FROM v_Users ";
        strSql += "INNER JOIN v_Departments ON v_Users.DepartmentID = v_Departments.DepartmentID ";
        strSql += "INNER JOIN ";
        // This inner join keeps only users who own at least one approved document.
        strSql += "(SELECT OwnerUserID, COUNT(DocumentID) As DocOwnedCt FROM v_Documents WHERE Status = '" + EVVOZO.Bll.Constants.getDocumentStatus(EVVOZO.Bll.enDocumentStatus.APPROVED) + "' GROUP BY OwnerUserID) As OwnerDocCt ON OwnerDocCt.OwnerUserID = v_Users.UserID ";
        strSql += "LEFT JOIN ";
        strSql += "(SELECT OwnerUserID, COUNT(DocumentID) As OverDueCt FROM v_Documents WHERE Status = '" + EVVOZO.Bll.Constants.getDocumentStatus(EVVOZO.Bll.enDocumentStatus.APPROVED) + "' AND DateExpire <= " + DB.getDateTimeUTCNow() + " GROUP BY OwnerUserID) As OwnerOverDueCt ON OwnerOverDueCt.OwnerUserID = v_Users.UserID ";
        strSql += "LEFT JOIN ";
        // A document counts once now reaches DateExpire minus MonthCt months. With MonthCt 3, one
        // expiring in two months counts, and overdue documents count here too.
        strSql += "(SELECT OwnerUserID, COUNT(DocumentID) As MonthDueCt FROM v_Documents WHERE Status = '" + EVVOZO.Bll.Constants.getDocumentStatus(EVVOZO.Bll.enDocumentStatus.APPROVED) + "' AND " + DB.getDateTimeUTCNow() + " >= " + DB.getDateAddSql(EVVOZO.Bll.enDateIntervals.MONTH, -MonthCt, "DateExpire") + " GROUP BY OwnerUserID) As OwnerMonthDueCt ON OwnerMonthDueCt.OwnerUserID = v_Users.UserID ";
        strSql += "ORDER BY SiteName, DepartmentName, LastName, FirstName";

        // Load the report
        DataSet dataset = DB.getDataSet(strSql);

        // The report looks up its data by this source name.
        ReportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WebForms.ReportDataSource("PoliciesDue_ds", dataset.Tables[0]));

    }

    public void getDataSet()
    {

        // The zero literals give the schema the same columns as the live query, while TOP 1 keeps
        // the result to at most one row.
        string strSql = "SELECT TOP 1 SiteName, DepartmentName, FullName, 0 As DocOwnedCt, 0 As OverDueCt, 0 As MonthDueCt ";
        strSql += "FROM v_Users ";
        strSql += "INNER JOIN v_Departments ON v_Users.DepartmentID = v_Departments.DepartmentID ";

        DataSet ds = DB.getDataSet(strSql);
        ds.DataSetName = "PoliciesDue";
        ds.WriteXmlSchema(@"D:/wwwroot/4_2/bin/c_reports/r_Policies_Due/Data.xml");

    }
}
