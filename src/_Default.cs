/*
 * Builds an HTML diagnostics report on each page load and places it in a single label. The report
 * covers the runtime version, host machine facts, process environment variables, the current
 * request's server variables and the logical drives. The markup is built by appending strings to
 * lblInfo.Text in a fixed order: a version heading, a table of host facts, then three two-column
 * tables. Header rows carry class h, name cells class e and value cells class v.
 */
using System;
using System.Web.UI.WebControls;

public class _Default : System.Web.UI.Page
{
    /// <summary>
    /// Receives the whole report as its Text, so the page's visible output is whatever Page_Load
    /// leaves here.
    /// </summary>
    protected Label lblInfo;

    protected void Page_Load( object sender, EventArgs e )
    {
        // Plain assignment rather than appending, so each load starts the report afresh.
        lblInfo.Text = "<br>";
        lblInfo.Text += "<table border=\"0\" cellpadding=\"3\" width=\"600\">";
        lblInfo.Text += "	<tr class=\"h\"><td>";
        lblInfo.Text += "		<h1 class=\"p\">.NET Framework " + System.Environment.Version.ToString() + "</h1>";
        lblInfo.Text += "	</td></tr>";
        lblInfo.Text += "</table><br />";
        lblInfo.Text += "<table border=\"0\" cellpadding=\"3\" width=\"600\">";
        lblInfo.Text += "	<tr><td class=\"e\">Machine Name </td><td class=\"v\">" + System.Environment.MachineName + "</td></tr>";
        lblInfo.Text += "	<tr><td class=\"e\">OS Version </td><td class=\"v\">" + System.Environment.OSVersion + "</td></tr>";
        lblInfo.Text += "	<tr><td class=\"e\">System Directory </td><td class=\"v\">" + System.Environment.SystemDirectory + "</td></tr>";
        lblInfo.Text += "	<tr><td class=\"e\">User Name </td><td class=\"v\">" + System.Environment.UserName + "</td></tr>";
        lblInfo.Text += "	<tr><td class=\"e\">Version </td><td class=\"v\">" + System.Environment.Version + "</td></tr>";
        lblInfo.Text += "	<tr><td class=\"e\">Current Directory </td><td class=\"v\">" + System.Environment.CurrentDirectory + "</td></tr>";
        lblInfo.Text += "	<tr><td class=\"e\">WorkingSet </td><td class=\"v\">" + System.Environment.WorkingSet + "</td></tr>";
        lblInfo.Text += "	<tr><td class=\"e\">Current Directory </td><td class=\"v\">" + System.Environment.CurrentDirectory + "</td></tr>";
        // MapPath with "~" turns the application root's virtual path into its physical path on the
        // server.
        lblInfo.Text += "	<tr><td class=\"e\">Root </td><td class=\"v\">" + MapPath(@"~") + "</td></tr>";
        lblInfo.Text += "</table><br />";
        lblInfo.Text += "<h1>Configuration</h1>";
        lblInfo.Text += "<h2>Environment Variables</h2>";
        lblInfo.Text += "<table border=\"0\" cellpadding=\"3\" width=\"600\">";
        lblInfo.Text += "	<tr class=\"h\"><th>Variable</th><th>Value</th></tr>";

        // The result is a non-generic IDictionary, so each entry comes out as a DictionaryEntry,
        // and the row order follows the dictionary's enumeration order.
        System.Collections.IDictionary environmentVariables = System.Environment.GetEnvironmentVariables();
        foreach( System.Collections.DictionaryEntry de in environmentVariables )
        {
            lblInfo.Text += "	<tr><td class=\"e\">" + de.Key + "</td><td class=\"v\">" + de.Value + "</td></tr>";
        }
        lblInfo.Text += "</table><br />";
        lblInfo.Text += "<h2>Server Variables</h2>";
        lblInfo.Text += "<table border=\"0\" cellpadding=\"3\" width=\"600\">";
        lblInfo.Text += "	<tr class=\"h\"><th>Variable</th><th>Value</th></tr>";

        System.Collections.Specialized.NameValueCollection coll = Request.ServerVariables;
        String[] arr1 = coll.AllKeys;
        // The index walks AllKeys and the collection together, since both use the same positions.
        // If a key holds several values, the indexer returns them joined with commas.
        for( int loop1 = 0; loop1 < arr1.Length; loop1++ ) {
            // HTML-encoding keeps characters such as < in header values showing as text rather
            // than markup.
            lblInfo.Text += "	<tr><td class=\"e\">" + Server.HtmlEncode(arr1[loop1]) + "</td><td class=\"v\">" + Server.HtmlEncode(coll[loop1]) + "</td></tr>";
        }
        lblInfo.Text += "</table><br />";

        lblInfo.Text += "<h2>Local Drives</h2>";
        lblInfo.Text += "<table border=\"0\" cellpadding=\"3\" width=\"600\">";
        lblInfo.Text += "	<tr class=\"h\"><th>Variable</th><th>Value</th></tr>";

        // Returns drive root names, for example "C:\", one table row each.
        String[] arrRoots = System.Environment.GetLogicalDrives();
        foreach( String szRoot in arrRoots ) {
            lblInfo.Text += "	<tr><td class=\"e\">Local Drive</td><td class=\"v\">" + szRoot + "</td></tr>";
        }

        lblInfo.Text += "</table><br />";
    }
}
