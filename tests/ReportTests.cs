/*
 * Checks the report pages, and the report classes behind them, against a live database. Each test
 * creates its own owners, departments and documents with raw SQL through Site.Scalar, tagged with
 * the run-wide Unique suffix so that rows from earlier runs or other tests are not matched. Page
 * tests log in as admin, fetch a report over HTTP and collapse the whitespace between tags so rows
 * can be matched by regex. Class tests call AppContext.Enter, build a report object and read the
 * first table of the DataSet that its getData returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using EVVOZO.Reports;
using Xunit;

namespace EVVOZO.Tests
{
    public class ReportTests
    {
        static readonly string Unique = DateTime.Now.Ticks.ToString();

        // A new department with one document owner in it (home department, as v_Users reads it).
        static int AddOwner(string lastName, out int departmentID)
        {
            // Groups is written in backquotes because it can be a reserved word in MySQL.
            departmentID = Convert.ToInt32(Site.Scalar("INSERT INTO `Groups` (GroupName, GroupTypeID, Deleted) VALUES ('Dept " + lastName + "', 1, 0); SELECT LAST_INSERT_ID()"));
            int userID = Convert.ToInt32(Site.Scalar("INSERT INTO Users (FirstName, LastName, Deleted) VALUES ('Owner', '" + lastName + "', 0); SELECT LAST_INSERT_ID()"));
            Site.Scalar(string.Format("INSERT INTO xUsersGroups (UserID, GroupID, GroupTypeID, Type) VALUES ({0}, {1}, 1, 'homedept')", userID, departmentID));
            return userID;
        }

        // An approved document expiring the given number of days from now (negative: expired).
        static int AddDocument(int ownerUserID, string title, int expiresInDays)
        {
            // DateExpire is set relative to UTC_TIMESTAMP, so an argument of -10 gives a document
            // that expired ten days ago.
            return Convert.ToInt32(Site.Scalar(string.Format("INSERT INTO Documents (Title, OwnerUserID, Status, DateExpire, Deleted, IsTemplate) " +
                "VALUES ('{0}', {1}, 'approved', UTC_TIMESTAMP() + INTERVAL {2} DAY, 0, 0); SELECT LAST_INSERT_ID()", title, ownerUserID, expiresInDays)));
        }

        static string Counts(string page, string fullName)
        {
            // Matches the owner's name cell followed by three number cells and returns them
            // joined, for example "2,0,1", or null when the owner's row is missing. The whitespace
            // between tags must already have been removed.
            var m = Regex.Match(page, Regex.Escape(fullName) + @"</td><td>(\d+)</td><td>(\d+)</td><td>(\d+)</td>");
            return m.Success ? m.Groups[1].Value + "," + m.Groups[2].Value + "," + m.Groups[3].Value : null;
        }

        [Fact]
        public void PoliciesDueShowsOwnedOverdueAndDueCountsPerOwner()
        {
            int dept;
            int expiredOwner = AddOwner("Expired" + Unique, out dept);
            int dueOwner = AddOwner("Due" + Unique, out dept);
            AddDocument(expiredOwner, "Expired policy", -10);
            AddDocument(dueOwner, "Due policy", 10);
            AddDocument(dueOwner, "Later policy", 200);

            var site = new Site();
            site.Login("admin", "admin");
            var response = site.Get("/c/reports/r_Policies_Due/Default.aspx");
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            string page = Regex.Replace(Site.Text(response), @">\s+<", "><");
            Assert.Equal("1,1,1", Counts(page, "Owner Expired" + Unique));   // an overdue document is due as well
            // The due owner owns two documents, none of them overdue. Only the one expiring in 10
            // days is due; the one expiring in 200 days is not.
            Assert.Equal("2,0,1", Counts(page, "Owner Due" + Unique));
        }

        [Fact]
        public void DocumentsStatsAnswersOnADatabaseWithDocuments()
        {
            int dept;
            int owner = AddOwner("Stats" + Unique, out dept);
            int doc = AddDocument(owner, "Stats policy " + Unique, 30);
            // Version 7 and DateCreated 2026-01-01 feed the row checked below.
            Site.Scalar("UPDATE Documents SET Version = 7, DateCreated = '2026-01-01' WHERE DocumentID = " + doc);
            // Each string closes and reopens quotes so that it fills Action, TextValue and
            // OccuredDateTime. Draft runs from 01-01 to review on 01-03 (2 days), review to
            // process-approve on 01-08 (5 days), and that to approved on 01-09 (1 day); the rename
            // entry is not a status change.
            foreach (string change in new[] { "statuschange','processreview','2026-01-03", "rename','Renamed','2026-01-05",
                                               "statuschange','processapprove','2026-01-08", "statuschange','approved','2026-01-09" })
                Site.Scalar("INSERT INTO Log (Action, TextValue, OccuredDateTime, Relationship, DocumentID1) VALUES ('" + change + "', 'doc', " + doc + ")");
            // The second document is turned into a draft, which the report must leave out.
            Site.Scalar("UPDATE Documents SET Status = 'draft' WHERE DocumentID = " + AddDocument(owner, "Stats draft " + Unique, 30));
            var site = new Site();
            site.Login("admin", "admin");
            var response = site.Get("/c/reports/r_Documents_Stats/Default.aspx");
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            string page = Regex.Replace(Site.Text(response), @">\s+<", "><");
            Assert.Contains("<td>Stats policy " + Unique + "</td><td>7</td><td>2</td><td>5</td><td>1</td>", page);   // days in draft, review, approval
            Assert.DoesNotContain("Stats draft " + Unique, page);
        }

        [Fact]
        public void ReportBuilderListsTheDatabasesViews()
        {
            var site = new Site();
            site.Login("admin", "admin");
            string page = Site.Text(site.Get("/dotNet/ReportBuilder/ReportBuilder.aspx"));
            var response = site.PostBack("/dotNet/ReportBuilder/ReportBuilder.aspx", page, new Dictionary<string, string> {
                { "wizard$StartNavigationTemplateContainerID$StartNextButton", "Next" } });   // step 1 (name) -> step 2 (views)
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            page = Site.Text(response);
            foreach (string view in new[] { "v_Departments", "v_Documents", "v_Readers", "v_Users" })
                Assert.Contains("value=\"" + view + "\"", page);
        }

        [Fact]
        public void PoliciesDueReportReturnsTheCountsOfADepartmentsOwners()
        {
            int dept;
            int owner = AddOwner("Class" + Unique, out dept);
            AddDocument(owner, "Class due policy", 5);
            AddDocument(owner, "Class expired policy", -5);
            AppContext.Enter();
            var report = new PoliciesDueReport();
            // The report is filtered to the new department, whose only member is the new owner, so
            // exactly one row comes back.
            report.setDeptIDs(dept.ToString());
            report.setwarnBeforeReview(1);
            // With a warning setting of 1, both documents count as due and the expired one also
            // counts as overdue: owned 2, overdue 1, due 2.
            DataRow row = Assert.Single(report.getData().Tables[0].Rows.Cast<DataRow>());
            Assert.Equal("Owner Class" + Unique, row["FullName"]);
            // The counts are compared as longs through Convert.ToInt64, whatever integer type the
            // provider returns.
            Assert.Equal(new long[] { 2, 1, 2 }, new[] { "DocOwnedCt", "OverDueCt", "MonthDueCt" }.Select(c => Convert.ToInt64(row[c])));
        }

        [Fact]
        public void RequiredReadReturnsADocumentReadByAUser()
        {
            int dept;
            int reader = AddOwner("Reader" + Unique, out dept);
            int doc = AddDocument(1, "Read policy " + Unique, 100);
            Site.Scalar(string.Format("INSERT INTO xDocumentsUsers (DocumentID, UserID, Type, ProcessLevel, InternalProcessNumber, OccuredDateTime) " +
                "VALUES ({0}, {1}, 'readdone', 0, 0, UTC_TIMESTAMP())", doc, reader));
            AppContext.Enter();
            // RequiredRead takes no filter, so other read records may appear, and only the
            // presence of this title is checked.
            var rows = new RequiredRead().getData().Tables[0].Rows.Cast<DataRow>();
            Assert.Contains(rows, r => (string)r["Title"] == "Read policy " + Unique);
        }

        [Theory]
        [InlineData(typeof(DocumentsReadTitle), "setdocIDs")]
        [InlineData(typeof(DocumentsInApproval), "setdocIDs")]
        [InlineData(typeof(DocumentsInReview), "setdocIDs")]
        [InlineData(typeof(DocumentsProperties), "setdocIDs")]
        [InlineData(typeof(DocumentsReadUser), "setuserIDs")]
        public void ReportsOfChosenDocumentsOrReadersReturnOnlyTheirDocuments(Type report, string setIDs)
        {
            int dept;
            // One owner owns both documents, but only the chosen one gets a DateApproved and a
            // readdone link by that owner. A single row with that date therefore shows that the
            // other document was excluded.
            int reader = AddOwner("Chosen" + report.Name + Unique, out dept);
            int doc = AddDocument(reader, "Chosen policy", 100);
            AddDocument(reader, "Other policy", 100);
            Site.Scalar("UPDATE Documents SET DateApproved = '2026-02-03' WHERE DocumentID = " + doc);
            Site.Scalar(string.Format("INSERT INTO xDocumentsUsers (DocumentID, UserID, Type, ProcessLevel, InternalProcessNumber, OccuredDateTime) " +
                "VALUES ({0}, {1}, 'readdone', 0, 0, UTC_TIMESTAMP())", doc, reader));
            AppContext.Enter();
            object instance = Activator.CreateInstance(report);
            // setuserIDs gets the reader's ID, and each setdocIDs gets the chosen document's ID,
            // passed as a string.
            report.GetMethod(setIDs).Invoke(instance, new object[] { (setIDs == "setuserIDs" ? reader : doc).ToString() });
            var rows = ((DataSet)report.GetMethod("getData").Invoke(instance, null)).Tables[0].Rows.Cast<DataRow>();
            Assert.Equal(new DateTime(2026, 2, 3), Convert.ToDateTime(Assert.Single(rows)["DateApproved"]));
        }
    }
}
