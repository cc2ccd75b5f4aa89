/*
 * Drives the user administration pages as admin: editing a user, the import wizard and the AD
 * security page. The helpers insert sites (group type 3), departments (type 1, linked to a site
 * through xGroupsGroups), job titles (type 2) and users with home-department and job-title links,
 * each named with a Unique suffix. UploadFile posts the wizard's first step as multipart form
 * data. The import fact then posts the mapping step through Site.PostBack and checks the database,
 * the report file and the mail that follow.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace EVVOZO.Tests
{
    public class UserAdminTests
    {
        const string ImportPage = "/dotNet/c/prefs/users/import_sync.aspx";
        /// <summary>
        /// Order matters: the import fact maps Columns[i] to file column i, which matches the
        /// tab-separated column order of its file.
        /// </summary>
        static readonly string[] Columns = { "uniqueid", "fname", "mname", "lname", "title", "site", "dept", "email", "uname", "pwd", "active" };

        static int Insert(string sql)
        {
            // Both statements run on one connection, so LAST_INSERT_ID() returns this insert's ID.
            return Convert.ToInt32(Site.Scalar(sql + "; SELECT LAST_INSERT_ID()"));
        }

        static int AddGroup(string name, int groupTypeID)
        {
            return Insert(string.Format("INSERT INTO Groups (GroupName, GroupTypeID, Deleted, Archived, Inactive) VALUES ('{0}', {1}, 0, 0, 0)", name, groupTypeID));
        }

        static int AddDepartment(string name, int siteID)
        {
            int id = AddGroup(name, 1);
            Site.Scalar(string.Format("INSERT INTO xGroupsGroups (ChildGroupID, ChildGroupTypeID, ParentGroupID, ParentGroupTypeID) VALUES ({0}, 1, {1}, 3)", id, siteID));
            return id;
        }

        static int AddUser(string uniqueID, string lastName, int departmentID, int jobTitleID)
        {
            int id = Insert(string.Format("INSERT INTO Users (FirstName, MiddleName, LastName, Email, CustomUniqueID, Deleted, Archived) " +
                "VALUES ('Erin', 'M', '{0}', 'erin@example.test', '{1}', 0, 0)", lastName, uniqueID));
            // Two link rows in one statement: the department as 'homedept' with type 1 and the job
            // title as 'jobtitle' with type 2.
            Site.Scalar(string.Format("INSERT INTO xUsersGroups (UserID, GroupID, GroupTypeID, Type) VALUES ({0}, {1}, 1, 'homedept'), ({0}, {2}, 2, 'jobtitle')", id, departmentID, jobTitleID));
            return id;
        }

        static string Unique()
        {
            // Drops the first eight digits, which change slowest, leaving a shorter value that
            // still differs between runs.
            return DateTime.UtcNow.Ticks.ToString().Substring(8);
        }

        static int FreePort()
        {
            // Port 0 lets the system pick a free port, which is released again so the SmtpListener
            // can bind it.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>The wizard's first step: the file and its encoding; returns the mapping step.</summary>
        static string UploadFile(Site site, string text, string encoding)
        {
            string page = Site.Text(site.Get(ImportPage));
            // Multipart because the file goes in a file field. The hidden fields are scraped with
            // the same pattern as Site.PostBack, which only sends URL-encoded forms.
            var form = new MultipartFormDataContent();
            foreach (Match m in Regex.Matches(page, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                form.Add(new StringContent(WebUtility.HtmlDecode(m.Groups[2].Value)), m.Groups[1].Value);
            form.Add(new StringContent(encoding), "Wizard1$encodingList");
            form.Add(new StringContent("Next"), "Wizard1$StartNavigationTemplateContainerID$StartNextButton");
            // The text is always sent as UTF-8 bytes whatever encoding is named. The file name
            // carries Unique so uploads do not share a name.
            form.Add(new ByteArrayContent(Encoding.UTF8.GetBytes(text)), "Wizard1$FileUpload1", "users-" + Unique() + ".txt");
            var response = site.Http.PostAsync(Site.Url + ImportPage, form).Result;
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return Site.Text(response);
        }

        [Fact]
        public void EditUserShowsTheUserAndReloadsDepartmentsWithTheSite()
        {
            string u = Unique();
            int siteID = AddGroup("Edit site " + u, 3);
            AddDepartment("Edit first " + u, siteID);
            int departmentID = AddDepartment("Edit second " + u, siteID);
            int titleID = AddGroup("Edit title " + u, 2);
            int userID = AddUser("E-" + u, "Editable", departmentID, titleID);
            var site = new Site();
            site.Login("admin", "admin");

            string path = "/dotNet/c/prefs/users/edit_user.aspx?userID=" + userID, P = "ctl00$ContentBody$";   // under ContentBox
            string page = Site.Text(site.Get(path));
            // The page must show the stored fields and preselect the user's site, department and
            // job title.
            Assert.Contains("value=\"Editable\" name=\"ctl00$ContentBody$txtLastName\"", page);
            Assert.Contains("value=\"erin@example.test\" name=\"ctl00$ContentBody$txtEmail\"", page);
            Assert.Contains("value=\"E-" + u + "\" name=\"ctl00$ContentBody$txtCustomUniqueID\"", page);
            Assert.Contains("<option selected=\"selected\" value=\"" + siteID + "\">", page);
            Assert.Contains("<option selected=\"selected\" value=\"" + departmentID + "\">Edit second " + u, page);
            Assert.Contains("<option selected=\"selected\" value=\"" + titleID + "\">", page);

            // Setting __EVENTTARGET to cboSite makes the postback act like a change of the site
            // list. Selecting site 1 reloads the department list with that site's departments, so
            // the user's old department is gone.
            page = Site.Text(site.PostBack(path, page, new Dictionary<string, string> {
                { "__EVENTTARGET", P + "cboSite" }, { P + "cboSite", "1" }, { P + "cboDepartment", departmentID.ToString() }, { P + "cboJobTitles", titleID.ToString() } }));
            Assert.Contains(">Administration</option>", page);   // the seeded site's department
            Assert.DoesNotContain("Edit second " + u, page);
        }

        [Fact]
        public void ImportCreatesUpdatesAndDeletesUsersReportsAndMails()
        {
            string u = Unique();
            int siteID = AddGroup("Import site " + u, 3);
            int departmentID = AddDepartment("Import dept " + u, siteID);
            int titleID = AddGroup("Import title " + u, 2);
            int changedID = AddUser("C-" + u, "Before", departmentID, titleID);
            int absentID = AddUser("A-" + u, "Absent", departmentID, titleID);
            // A header plus four rows. N is new, C changes its last name from Before to After, D
            // names a department not yet in the site, and X has no first name. The A user is
            // absent from the file.
            string file = "ID\tFirst\tMiddle\tLast\tTitle\tSite\tDept\tEmail\tUser\tPwd\tActive\n" +
                string.Format("N-{0}\tNora\t\tNew\tImport title {0}\tImport site {0}\tImport dept {0}\tnora@example.test\tnora{0}\tpw\tY\n", u) +
                string.Format("C-{0}\tErin\tM\tAfter\tImport title {0}\tImport site {0}\tImport dept {0}\terin@example.test\terin{0}\tpw\t\n", u) +
                string.Format("D-{0}\tDan\t\tMoved\tImport title {0}\tImport site {0}\tFresh dept {0}\tdan@example.test\tdan{0}\tpw\t1\n", u) +
                string.Format("X-{0}\t\t\tNoFirst\tImport title {0}\tImport site {0}\tImport dept {0}\t\t\t\t\n", u);
            int port = FreePort();
            // Each value carries its character count before the quoted text, so the port's count
            // comes from its digits; for example, port 50123 gives s:5:"50123";.
            Site.Scalar(string.Format("REPLACE INTO Settings (SettingName, SettingValue) VALUES ('SMTP server', 's:9:\"127.0.0.1\";'), " +
                "('SMTP port', 's:{0}:\"{1}\";'), ('Sender email', 's:16:\"evvozo@localhost\";'), ('User Import Notify Email', 's:18:\"importer@localhost\";')",
                port.ToString().Length, port));
            try
            {
                using (var smtp = new SmtpListener(port))
                {
                    var site = new Site();
                    site.Login("admin", "admin");
                    string page = UploadFile(site, file, "UTF-8");
                    Assert.Contains("name=\"Wizard1$uniqueid\"", page);
                    var values = new Dictionary<string, string> { { "Wizard1$chkRemoveLine", "on" },
                        { "Wizard1$StepNavigationTemplateContainerID$StepNextButton", "Next" } };
                    // Maps each wizard field to a column index in the file's order: uniqueid to 0,
                    // fname to 1, and so on up to active at 10.
                    for (int i = 0; i < Columns.Length; i++) values["Wizard1$" + Columns[i]] = i.ToString();
                    var response = site.PostBack(ImportPage, page, values);
                    Assert.Equal(HttpStatusCode.OK, response.StatusCode);

                    Assert.Equal("Import dept " + u, Site.Scalar(string.Format("SELECT g.GroupName FROM Users u JOIN xUsersGroups x ON x.UserID = u.UserID AND x.GroupTypeID = 1 " +
                        "JOIN Groups g ON g.GroupID = x.GroupID WHERE u.CustomUniqueID = 'N-{0}' AND u.FirstName = 'Nora' AND u.Deleted = 0", u)));
                    // A fresh Site, so the check does not reuse the admin's cookie. Found means
                    // the login redirected.
                    Assert.Equal(HttpStatusCode.Found, new Site().Login("nora" + u, "pw").StatusCode);   // a new user gets the file's username and password
                    Assert.Equal("After", Site.Scalar("SELECT LastName FROM Users WHERE UserID = " + changedID));
                    // The import creates the D row's department, which must sit under the existing
                    // site.
                    Assert.Equal(siteID, Convert.ToInt32(Site.Scalar(string.Format("SELECT s.ParentGroupID FROM Users u JOIN xUsersGroups x ON x.UserID = u.UserID AND x.GroupTypeID = 1 " +
                        "JOIN Groups g ON g.GroupID = x.GroupID JOIN xGroupsGroups s ON s.ChildGroupID = g.GroupID WHERE u.CustomUniqueID = 'D-{0}' AND g.GroupName = 'Fresh dept {0}'", u))));
                    // The row without a first name is rejected, so no user with its ID exists.
                    Assert.Equal(0L, Convert.ToInt64(Site.Scalar(string.Format("SELECT COUNT(*) FROM Users WHERE CustomUniqueID = 'X-{0}'", u))));
                    // The A user, missing from the file, is marked deleted.
                    Assert.True(Convert.ToBoolean(Site.Scalar("SELECT Deleted FROM Users WHERE UserID = " + absentID)));
                    Assert.False(Convert.ToBoolean(Site.Scalar("SELECT Deleted FROM Users WHERE UserID = 1")));   // ManualInput administrator

                    // The report is the file in the site's userimport folder that names Nora with
                    // her title. Single fails if no file or more than one file matches.
                    string report = Directory.GetFiles(Path.Combine(AppContext.SiteDir, "userimport"))
                        .Select(File.ReadAllText).Single(t => t.Contains("Nora New (Import title " + u + ")"));
                    Assert.Contains("<td>5</td><td colspan=\"4\"><b style=\"color:red\">First name is missing.</b>", report);
                    Assert.Contains("Erin Absent", report);
                    Assert.True(smtp.WaitFor(1));
                    Assert.Contains("To: importer@localhost", smtp.Messages[0]);
                    Assert.Contains("Automated User Synchronization Results", smtp.Messages[0]);
                }
            }
            finally
            {
                // Runs even when an assertion fails, removing the SMTP settings written above.
                Site.Scalar("DELETE FROM Settings WHERE SettingName IN ('SMTP server', 'SMTP port', 'Sender email')");
            }
        }

        [Fact]
        public void ImportOffersTheMappingForAnEncodingTheRuntimeLacks()
        {
            var site = new Site();
            site.Login("admin", "admin");
            string page = UploadFile(site, "ID\tFirst\tLast\n", "HZ");
            // The mapping step still appears with the encoding name HZ, and its lists offer column
            // 1 labelled with the header's First.
            Assert.Contains("<option value=\"1\">1 (First) </option>", page);
        }

        [Fact]
        public void AdSecurityPageAnswers()
        {
            var site = new Site();
            site.Login("admin", "admin");
            Assert.Equal(HttpStatusCode.OK, site.Get("/dotNet/c/prefs/adSecurity.aspx").StatusCode);
        }
    }
}
