/*
 * Lays out a C1Report with one header label and one detail field per column of a SQL result, and
 * builds the page-number footer expression from a localized resource string.
 */
using System;
using C1.Win.C1Report;

/// <summary>
/// Summary description for ReportBuilder
/// </summary>
public class ReportBuilder
{
	public ReportBuilder()
	{
    }
    /// <summary>
    /// Columns are placed left to right 2500 units apart, each 2000 wide, so three columns start at
    /// 0, 2500 and 5000. The report's data source is set to the first table afterwards.
    /// </summary>
    public static void getReport(string sql, C1Report curReport)
    {
        System.Data.DataSet mydataset = null;
        mydataset = DB.getDataSet(sql);

        double myLeft = 0;
        string mytemp = "";
        for (int j = 0; j <= mydataset.Tables[0].Columns.Count - 1; j++)
        {
            mytemp = "lbl" + mydataset.Tables[0].Columns[j].ColumnName + "Detail";
            curReport.Sections.PageHeader.Fields.Add("lbl" + mydataset.Tables[0].Columns[j].ColumnName, mydataset.Tables[0].Columns[j].ColumnName, myLeft, 50, 2000, 300);
            curReport.Sections.Detail.Fields.Add(mytemp, mydataset.Tables[0].Columns[j].ColumnName, myLeft, 50, 2000, 400);
            curReport.Sections.Detail.Fields[mytemp].Calculated = true;
            curReport.Sections.Detail.Fields[mytemp].WordWrap = true;
            curReport.Sections.Detail.Fields[mytemp].CanShrink = true;
            curReport.Sections.Detail.Fields[mytemp].CanGrow = false;
            curReport.Sections.Detail.Fields[mytemp].Align = FieldAlignEnum.LeftTop;
            myLeft = curReport.Sections.Detail.Fields[mytemp].Left + 2500;

        }
        curReport.DataSource.Recordset = mydataset.Tables[0];

    }

    /// <summary>
    /// Builds the page number footer expression from the LANG_REPORTS resource text.
    /// </summary>
    public static string getPageNumberFooter() 
    {
        string mytext = ResourceManager.getString("LANG_REPORTS.RV300030");
        // Wraps the text in quotes and swaps the markers for code that leaves the string to add
        // Page and Pages. For example, "Page %1% of %2%" becomes "Page "+ Page +" of " + Pages +
        // "".
        mytext = "\"" + mytext;
        mytext = mytext.Replace("%1%", "\"+ Page +\"");
        mytext = mytext.Replace("%2%", "\" + Pages + \"");
        mytext += "\"";
        return mytext;
    }

}
