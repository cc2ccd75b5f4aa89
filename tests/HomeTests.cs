/*
 * Drives the home pages of the site over HTTP as the admin user, against data that HomeData seeds
 * once and shares with every test of the class through IClassFixture. HomeData builds a
 * department, a category with one value, an owner whose home department it is, and twelve
 * documents in that department. The tick-based Suffix keeps names unique between runs, so
 * assertions can find this run's rows among the seeded ones. Tests read pages with Site.Get,
 * submit forms with Site.PostBack built from a page they have just read, and check the results in
 * the HTML or directly in the database with Site.Scalar.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using EVVOZO.Dal;
using Xunit;

namespace EVVOZO.Tests
{
    /// <summary>A department of the seeded site with an owner, eleven approved policies and a draft, and a category with a value.</summary>
    public class HomeData
    {
        public readonly int DepartmentID, OwnerID, CategoryID, FirstDocumentID;
        /// <summary>
        /// Ticks differ on each run, so every group, user and arrangement name created here is new.
        /// </summary>
        public readonly string Suffix = DateTime.Now.Ticks.ToString();

        public HomeData()
        {
            AppContext.Enter();
            // The department has group type 1 and is linked under group 1 of type 3. The category
            // is type 5 with no parent, and its value, of type 6, sits under the category.
            DepartmentID = AddGroup("Quality " + Suffix, 1, 1, 3);
            CategoryID = AddGroup("Region " + Suffix, 5, 0, 0);
            AddGroup("North " + Suffix, 6, CategoryID, 5);
            var owner = new Users();
            owner.firstName = "Olive"; owner.lastName = "Owner " + Suffix; owner.deleted = false; owner.isDocumentOwner = true;
            owner.save();
            OwnerID = owner.userID;
            var home = new xUsersGroups();
            home.userID = OwnerID; home.groupID = DepartmentID; home.groupTypeID = 1; home.type = "homedept";
            home.save();
            // i runs from 1 to 12. i.ToString("00") gives Policy 01 to Policy 11, all approved,
            // and i = 12 becomes the draft "Zeta draft"; FirstDocumentID is Policy 01.
            for (int i = 1; i <= 12; i++)
            {
                int id = AddDocument(i < 12 ? "Policy " + i.ToString("00") : "Zeta draft", i < 12 ? "approved" : "draft");
                if (i == 1) FirstDocumentID = id;
            }
        }

        int AddGroup(string name, int groupTypeID, int parentID, int parentTypeID)
        {
            var group = new Groups();
            group.groupName = name; group.groupTypeID = groupTypeID; group.deleted = false; group.archived = false;
            group.save();
            // A parentID of 0 marks a top-level group, so no xGroupsGroups link is written for it.
            if (parentID != 0)
            {
                var link = new xGroupsGroups();
                link.childGroupID = group.groupID; link.childGroupTypeID = groupTypeID;
                link.parentGroupID = parentID; link.parentGroupTypeID = parentTypeID;
                link.save();
            }
            return group.groupID;
        }

        int AddDocument(string title, string status)
        {
            var doc = new Documents();
            doc.title = title; doc.status = status; doc.ownerUserID = OwnerID; doc.viewType = "private";
            doc.isTemplate = false; doc.deleted = false; doc.archived = false; doc.version = 1;
            doc.save();
            // Each document is placed in the department with an "in" link of group type 1, which
            // ties it to the department counts checked below.
            var inDepartment = new xDocumentsGroups();
            inDepartment.documentID = doc.documentID; inDepartment.groupID = DepartmentID; inDepartment.groupTypeID = 1;
            inDepartment.processLevel = 0; inDepartment.type = "in";
            inDepartment.save();
            return doc.documentID;
        }
    }

    public class HomeTests : IClassFixture<HomeData>
    {
        readonly HomeData data;
        readonly Site site = new Site();

        /// <summary>
        /// Each test instance logs in as admin on its own Site instance.
        /// </summary>
        public HomeTests(HomeData data)
        {
            this.data = data;
            AppContext.Enter();
            site.Login("admin", "admin");
        }

        string List(string query)
        {
            // This is the base URL for the approved document list, arranged by department, with
            // every letter and no search words; the caller appends the rest of the query.
            return "/c/home/dotNet/documentList.aspx?siteid=1&mode=approved&selArrangeBy=dept&selLetter=all&searchWords=&searchField=title&" + query;
        }

        [Fact]
        public void HomeShowsTheLetterBarAndTheArrangements()
        {
            var custom = new CustomArrangeBy();
            custom.userID = 1; custom.givenName = "Mine " + data.Suffix; custom.level1 = "dept";
            custom.save();
            // The letter ids P and Z match the first letters of the seeded titles. The options
            // cover department, document owner, this run's category and the custom arrangement
            // just saved.
            string page = Site.Text(site.Get("/dotNet/c/home/default.aspx?siteid=1&mode=approved"));
            Assert.Contains("id=\"P\"", page);
            Assert.Contains("id=\"Z\"", page);
            foreach (string option in new[] { "value=\"dept\"", "value=\"docowner\"", "value=\"cat:" + data.CategoryID + "\"", "value=\"custom:" + custom.customArrangeByID + "\"" })
                Assert.Contains(option, page);
            custom.delete();
        }

        [Fact]
        public void PropertyTreeCountsTheDepartmentsDocuments()
        {
            string tree = Site.Text(site.Get("/c/home/dotNet/propertyTree.aspx?siteid=1&mode=approved&selArrangeBy=dept"));
            Assert.Contains("propertyTreeData.aspx?siteid=1&status=approved&selArrangeBy=dept", tree);
            string nodes = Site.Text(site.Get("/c/home/dotNet/propertyTreeData.aspx?siteid=1&status=approved&selArrangeBy=dept"));
            // Tree data rows have the form |id|name|3|count^. The department holds 11 approved
            // documents, and below it 1 draft.
            Assert.Contains("|" + data.DepartmentID + "|Quality " + data.Suffix + "|3|11^", nodes);
            nodes = Site.Text(site.Get("/c/home/dotNet/propertyTreeData.aspx?siteid=1&status=draft&selArrangeBy=dept"));
            Assert.Contains("|" + data.DepartmentID + "|Quality " + data.Suffix + "|3|1^", nodes);
        }

        [Fact]
        public void PropertyTreeListsAnAlwaysReviewerWhoIsNoReviewer()
        {
            var reviewer = new Users();
            reviewer.firstName = "Rita"; reviewer.lastName = "Reviewer " + data.Suffix; reviewer.deleted = false; reviewer.archived = false;
            reviewer.alwaysReviewer = true; reviewer.isReviewer = false;
            reviewer.save();
            var home = new xUsersGroups();
            home.userID = reviewer.userID; home.groupID = data.DepartmentID; home.groupTypeID = 1; home.type = "homedept";
            home.save();
            // The reviewer link is inserted directly with raw SQL. The node must then show the
            // user even though isReviewer is false, written as last name, first name, with a count
            // of 1 document.
            Site.Scalar(string.Format("INSERT INTO xDocumentsUsers (DocumentID, UserID, Type, ProcessLevel, InternalProcessNumber) VALUES ({0}, {1}, 'reviewer', 0, 0)",
                data.FirstDocumentID, reviewer.userID));
            string nodes = Site.Text(site.Get("/c/home/dotNet/propertyTreeData.aspx?siteid=1&status=approved&selArrangeBy=reviewer"));
            Assert.Contains("|" + reviewer.userID + "|Reviewer " + data.Suffix + ", Rita|3|1^", nodes);
        }

        [Fact]
        public void DocumentListSortsPagesAndKeepsTheChosenColumns()
        {
            string path = List("selectedNode=" + data.DepartmentID);
            string page = Site.Text(site.Get(path));
            // Eleven approved policies match, and the draft is left out by mode=approved.
            Assert.Contains("Document(s) Found: 11", page);
            Assert.Contains("Policy 10", page);
            Assert.DoesNotContain("Policy 11", page);   // ten a page, by title
            Assert.DoesNotContain("Zeta draft", page);

            // Image buttons post their click coordinates as name.x and name.y, which is how the
            // Next button is pressed here; the postback reuses the first page's form state.
            string next = Site.Text(site.PostBack(path, page, new Dictionary<string, string> {
                { "__EVENTTARGET", "" }, { "btnTopNext.x", "1" }, { "btnTopNext.y", "1" } }));
            Assert.Contains("Policy 11", next);
            Assert.DoesNotContain("Policy 10", next);

            // A GridView sort is raised through an __EVENTTARGET naming the grid and a Sort$
            // argument naming the column.
            string sorted = Site.Text(site.PostBack(path, page, new Dictionary<string, string> {
                { "__EVENTTARGET", "gvDocumentList" }, { "__EVENTARGUMENT", "Sort$Title" } }));
            Assert.True(sorted.IndexOf("Policy 11") < sorted.IndexOf("Policy 02"));   // title was ascending: now descending

            var columns = new Dictionary<string, string> { { "btnApply", "Apply" } };
            // The regex collects the names of the checkboxes whose values are Title and Version.
            // btnApply is already in the dictionary, so a count of 3 means both were found, and
            // only these two columns are posted as checked.
            foreach (Match m in Regex.Matches(page, "name=\"(selectedColumns\\$\\d+)\"[^>]* value=\"(Title|Version)\""))
                columns[m.Groups[1].Value] = m.Groups[2].Value;
            Assert.Equal(3, columns.Count);
            site.PostBack(path, page, columns);
            // The choice is stored as a comma-joined per-user setting, here for user 1, the admin
            // logged in above.
            Assert.Equal("Title,Version", Site.Scalar("SELECT SettingValue FROM UserSettings WHERE UserID=1 AND SettingName='SelectedColumns'"));
            Assert.Contains(">Version<", Site.Text(site.Get(path)));   // the next visit
        }

        [Fact]
        public void CustomArrangementIsCreatedRenamedAndDeleted()
        {
            // Control names carry the content placeholder prefix held in P, and cid=new opens an
            // empty arrangement.
            const string path = "/dotNet/c/home/customArrange.aspx?cid=new", P = "ctl00$ContentPlaceHolder1$";   // under the PopUp master
            string page = Site.Text(site.Get(path));
            // Saving with an empty name must return the validation message instead of saving the
            // arrangement.
            string refused = Site.Text(site.PostBack(path, page, new Dictionary<string, string> {
                { P + "txtGivenName", "" }, { P + "selLevel1", "dept" }, { P + "btnSave", "Save" } }));
            Assert.Contains("Please enter a name.", refused);

            string saved = Site.Text(site.PostBack(path, page, new Dictionary<string, string> {
                { P + "txtGivenName", "By department " + data.Suffix }, { P + "selLevel1", "dept" }, { P + "btnSave", "Save" } }));
            // The new ID is read back by its unique name, and the saved page must call
            // refreshArrangeBy with it in custom:id form.
            int id = Convert.ToInt32(Site.Scalar("SELECT CustomArrangeByID FROM CustomArrangeBy WHERE GivenName='By department " + data.Suffix + "'"));
            Assert.Contains("refreshArrangeBy('custom:" + id + "')", saved);

            string edit = "/dotNet/c/home/customArrange.aspx?cid=custom:" + id;
            page = Site.Text(site.Get(edit));
            // Editing uses cid=custom:id. A new name and a new first level are posted, and only
            // the name is checked in the table.
            site.PostBack(edit, page, new Dictionary<string, string> {
                { P + "txtGivenName", "Renamed " + data.Suffix }, { P + "selLevel1", "docowner" }, { P + "btnSave", "Save" } });
            Assert.Equal("Renamed " + data.Suffix, Site.Scalar("SELECT GivenName FROM CustomArrangeBy WHERE CustomArrangeByID=" + id));

            // Delete is posted against a freshly fetched page; afterwards the row is gone, so
            // Scalar returns null.
            site.PostBack(edit, Site.Text(site.Get(edit)), new Dictionary<string, string> { { P + "btnDelete", "Delete" } });
            Assert.Null(Site.Scalar("SELECT GivenName FROM CustomArrangeBy WHERE CustomArrangeByID=" + id));
        }

        [Fact]
        public void ViewTypeSwitchesOnlyForAUserWithThePermission()
        {
            // CatParID names the document as doc_ plus its ID, and ViewType is the value to set; a
            // plain GET performs the change.
            string path = "/dotNet/c/home/viewType.aspx?CatParID=doc_" + data.FirstDocumentID + "&ViewType=";
            Assert.Contains("General Public", Site.Text(site.Get(path + "public")));
            Assert.Equal("public", Site.Scalar("SELECT ViewType FROM Documents WHERE DocumentID=" + data.FirstDocumentID));
            site.Get(path + "private");
            Assert.Equal("private", Site.Scalar("SELECT ViewType FROM Documents WHERE DocumentID=" + data.FirstDocumentID));

            // The reader is created with raw SQL and has no group links. Username and password are
            // stored as MySQL MD5 hashes, while Login is given the plain values.
            Site.Scalar("INSERT INTO Users (FirstName, LastName, Username, Password, Deleted, Lockout, FailedLoginCt) VALUES " +
                "('Reader', 'Only', MD5('reader" + data.Suffix + "'), MD5('secret'), 0, 0, 0)");
            var reader = new Site();
            reader.Login("reader" + data.Suffix, "secret");
            Assert.Contains("You do not have permission", Site.Text(reader.Get(path + "public")));
            // The refused request leaves the view type at private, as the admin's last request set
            // it.
            Assert.Equal("private", Site.Scalar("SELECT ViewType FROM Documents WHERE DocumentID=" + data.FirstDocumentID));
        }
    }
}
