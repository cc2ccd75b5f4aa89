/*
 * As admin, the search page must answer with its MySQL notice and without the txtAnd field, so the
 * search form is not rendered.
 */
using System.Net;
using Xunit;

namespace EVVOZO.Tests
{
    public class SearchTests
    {
        [Fact]
        public void SearchOnMySqlShowsItsMessageAndNoForm()
        {
            var site = new Site();
            site.Login("admin", "admin");
            var response = site.Get("/c/search/Default.aspx");
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            string page = Site.Text(response);
            Assert.Contains("Advanced search is not available with a MySQL database.", page);
            Assert.DoesNotContain("txtAnd", page);
        }
    }
}
