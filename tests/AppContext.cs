using System;
using System.IO;
using System.Web;
using System.Web.Hosting;

namespace EVVOZO.Tests
{
    /// <summary>An ASP.NET request context on the site folder, as the host gives the pages one.</summary>
    public static class AppContext
    {
        /// <summary>
        /// Two folders up from the folder holding the test assembly, then "site".
        /// </summary>
        public static readonly string SiteDir = Path.GetFullPath(Path.Combine(
            Path.GetDirectoryName(typeof(AppContext).Assembly.Location), "..", "..", "site"));

        public static void Enter()
        {
            // These two must be set before the worker request below is built, because
            // SimpleWorkerRequest takes the application path from them.
            AppDomain.CurrentDomain.SetData(".appPath", SiteDir);   // what the host sets for its application domain
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            HttpContext.Current = new HttpContext(new SimpleWorkerRequest("default.aspx", "", new StringWriter()));
        }
    }
}
