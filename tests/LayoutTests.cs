/*
 * Checks shared page layouts of the running site as the admin. A content box report page must show
 * its help link, tab and PDF button. The report builder's wizard navigation must list its steps
 * and move to the one clicked. Information pages must render inside the basic master's form.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace EVVOZO.Tests
{
    public class LayoutTests
    {
        readonly Site site = new Site();

        /// <summary>
        /// xUnit creates a new instance for each test, so every test logs in on its own Site.
        /// </summary>
        public LayoutTests() { site.Login("admin", "admin"); }

        [Fact]
        public void ContentBoxPageShowsItsHelpLinkAndDialogFrame()
        {
            string page = Site.Text(site.Get("/c/reports/r_Documents_Stats/Default.aspx"));
            Assert.Contains("help/?location=home&Version=4_500_1055&location=reports&id=201", page);
            Assert.Contains("class=\"helpLink\"", page);
            Assert.Contains("class=\"PageTab\"", page);   // the Dialog's tab around the body
            // The "ctl00_ContentBody_" prefix is the client id that the master's content area
            // gives to controls inside it.
            Assert.Contains("id=\"ctl00_ContentBody_btnPDF\"", page);
        }

        [Fact]
        public void WizardNavigationListsTheStepsAndMovesToTheClickedOne()
        {
            const string path = "/dotNet/ReportBuilder/ReportBuilder.aspx";
            string page = Site.Text(site.Get(path));
            // This matches the rendered __doPostBack call, in which quotes appear as &#39;, and
            // captures each LinkButton's unique name and its link text.
            var links = Regex.Matches(page, "__doPostBack\\(&#39;(wizardNavigation\\$NavBar\\$ctl\\d+\\$LinkButton1)&#39;,&#39;&#39;\\)\">([^<]*)<");
            Assert.Equal(new[] { "Report", "Views", "Relations" }, new[] { links[0].Groups[2].Value, links[1].Groups[2].Value, links[2].Groups[2].Value });
            // "v_Documents" is absent on the first step and shows up only after posting back with
            // the second link's name as event target.
            Assert.DoesNotContain("v_Documents", page);
            string views = Site.Text(site.PostBack(path, page, new Dictionary<string, string> {
                { "__EVENTTARGET", links[1].Groups[1].Value }, { "__EVENTARGUMENT", "" } }));
            Assert.Contains("v_Documents", views);
        }

        [Fact]
        public void InformationPagesRenderUnderBasicContent()
        {
            string page = Site.Text(site.Get("/Default.aspx"));
            Assert.Contains(".NET Framework", page);
            Assert.Contains("<form method=\"post\"", page);   // the master's form around the page
            Assert.Contains("config.ini", Site.Text(site.Get("/test.aspx")));
        }
    }
}
