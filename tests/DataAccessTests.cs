/*
 * Runs the data-access classes against a live database. Each fact saves new rows through an
 * entity's save, reads them back by key, loads a joined collection filtered on the new key, then
 * deletes them and checks that a fresh load finds nothing. The theory instead inserts two rows per
 * join table with raw SQL. It then loads a single joined row once with an ascending and once with
 * a descending order, which shows that the order argument reaches the query. AppContext.Enter runs
 * in the constructor, once per test instance, before any entity touches the database.
 */
using System;
using System.Linq;
using EVVOZO.Dal;
using Xunit;

namespace EVVOZO.Tests
{
    public class DataAccessTests
    {
        public DataAccessTests() { AppContext.Enter(); }

        [Fact]
        public void DocumentWithDataSavesLoadsJoinsAndDeletes()
        {
            var doc = new Documents();
            doc.title = "Data access test";
            doc.ownerUserID = 1;
            doc.dateCreated = new DateTime(2024, 3, 5, 14, 7, 9);
            doc.save();
            // save fills in the generated key, so a positive documentID shows that the insert took
            // place.
            Assert.True(doc.documentID > 0);

            var data = new DocumentData();
            data.documentID = doc.documentID;
            data.segmentID = 1;
            // The bytes include 0 and 255 so the blob must keep both ends of the byte range; xUnit
            // compares the arrays element by element.
            data.data = new byte[] { 0, 1, 2, 255 };
            data.save();

            // The constructors that take keys load the matching row into the new object.
            var loaded = new Documents(doc.documentID);
            Assert.Equal("Data access test", loaded.title);
            Assert.Equal(new DateTime(2024, 3, 5, 14, 7, 9), loaded.dateCreated);
            Assert.Equal(new byte[] { 0, 1, 2, 255 }, new DocumentData(doc.documentID, 1).data);

            var joined = new DocumentData_Documents_DocumentID_Collections();
            joined.Documents_documentID = doc.documentID;
            joined.loadData();
            // The collection joins DocumentData to Documents on documentID; one data row was
            // saved, so exactly one joined row must come back.
            Assert.Single(joined.getArrayList());

            new DocumentData(doc.documentID, 1).delete();
            loaded.delete();
            // After delete, loading the same ID leaves title at null, which is how a missing row
            // shows here.
            Assert.Null(new Documents(doc.documentID).title);
        }

        [Fact]
        public void UserInGroupSavesLoadsJoinsAndDeletes()
        {
            var user = new Users();
            user.firstName = "Group";
            user.lastName = "Member";
            user.deleted = false;
            user.save();
            var group = new Groups();
            group.groupName = "Data access department";
            group.groupTypeID = 1;
            group.save();
            var link = new xUsersGroups();
            link.userID = user.userID;
            link.groupID = group.groupID;
            link.groupTypeID = 1;
            link.type = "homedept";
            link.save();

            Assert.Equal("Member", new Users(user.userID).lastName);
            Assert.Equal("Data access department", new Groups(group.groupID).groupName);
            var joined = new xUsersGroups_Users_UserID_Collections();
            joined.Users_userID = user.userID;
            joined.loadData();
            // Assert.Single returns its one element, which is cast to the joined row type to read
            // the xUsersGroups_groupID column.
            var row = (xUsersGroups_Users_UserID)Assert.Single(joined.getArrayList());
            Assert.Equal(group.groupID, row.xUsersGroups_groupID);

            // xUsersGroups is loaded by group ID, type and user ID, in that argument order; the
            // link is deleted before the group and user it refers to.
            new xUsersGroups(group.groupID, "homedept", user.userID).delete();
            group.delete();
            user.delete();
            Assert.Null(new Users(user.userID).lastName);
        }

        [Fact]
        public void LogAndMessageSaveLoadJoinAndDelete()
        {
            var log = new Log();
            log.action = "login";
            log.doneByUserID = 1;
            log.occuredDateTime = DateTime.UtcNow;
            log.save();
            Assert.Equal("login", new Log(log.logID).action);

            var message = new Messages();
            message.userID = 1;
            message.subject = "Queued";
            message.body = "It's queued";
            message.unread = 1;
            message.deleted = 0;
            message.save();
            Assert.Equal("It's queued", new Messages(message.messageID).body);
            var joined = new Messages_Users_UserID_Collections();
            // This join is filtered by message ID, and the row's Users_userID must be the
            // message's user, 1.
            joined.Messages_messageID = message.messageID;
            joined.loadData();
            var row = (Messages_Users_UserID)Assert.Single(joined.getArrayList());
            Assert.Equal(1, row.Users_userID);

            message.delete();
            log.delete();
            Assert.Null(new Messages(message.messageID).subject);
            Assert.Null(new Log(log.logID).action);
        }

        [Fact]
        public void QuizWithAttemptSavesLoadsJoinsAndDeletes()
        {
            var quiz = new Quizzes();
            quiz.documentID = 1;
            quiz.passingPercent = 80;
            quiz.inactive = false;
            quiz.save();
            Assert.Equal(80, new Quizzes(quiz.quizID).passingPercent);
            var attempt = new QuizAttempts();
            attempt.quizID = quiz.quizID;
            attempt.userID = 1;
            attempt.grade = 90;
            attempt.save();

            var joined = new QuizAttempts_Quizzes_QuizID_Collections();
            joined.Quizzes_quizID = quiz.quizID;
            joined.loadData();
            var row = (QuizAttempts_Quizzes_QuizID)Assert.Single(joined.getArrayList());
            Assert.Equal(90, row.QuizAttempts_grade);

            attempt.delete();
            quiz.delete();
            // A missing quiz leaves passingPercent at 0, the int default, because an int cannot be
            // null.
            Assert.Equal(0, new Quizzes(quiz.quizID).passingPercent);
        }

        [Fact]
        public void SettingsAndSessionsSaveLoadAndDelete()
        {
            var setting = new UserSettings();
            setting.userID = 1;
            setting.settingName = "DataAccessTest";
            setting.settingValue = "a,b";
            setting.publicViewer = false;
            setting.save();
            var settings = new UserSettingsCollection();
            settings.userID = 1;
            settings.settingName = "DataAccessTest";
            settings.loadData();
            // Filtering by both user and setting name must find only the row saved above.
            Assert.Equal("a,b", ((UserSettings)Assert.Single(settings.getArrayList())).settingValue);

            var again = new UserSettings();   // load, change and save again: an update, not a second row
            again.userID = 1;
            again.settingName = "DataAccessTest";
            again.loadData();
            again.settingValue = "c";
            again.save();
            settings = new UserSettingsCollection();
            settings.userID = 1;
            settings.settingName = "DataAccessTest";
            settings.loadData();
            // Still one row, now holding "c", so the second save changed the first row instead of
            // adding another.
            Assert.Equal("c", ((UserSettings)Assert.Single(settings.getArrayList())).settingValue);
            again.delete();

            var session = new sessions();
            session.sessionID = "s1";
            session.varName = "userID";
            session.varValue = "1";
            session.save();
            // sessions has a two-part key, session ID and variable name, which is used both to
            // load and to delete.
            Assert.Equal("1", new sessions("s1", "userID").varValue);
            new sessions("s1", "userID").delete();
            Assert.Null(new sessions("s1", "userID").varValue);
        }

        // A user and a document that each join two rows of every table below; a joined row loads the first row of the order it is given.
        [Theory]
        [InlineData(typeof(xDocumentsDocuments_Documents_ChildDocumentID), "Documents_documentID", "xDocumentsDocuments.parentDocumentID", "xDocumentsDocuments_parentDocumentID")]
        [InlineData(typeof(xUsersUsers_Users_ParentUserID), "Users_userID", "xUsersUsers.childUserID", "xUsersUsers_childUserID")]
        [InlineData(typeof(Log_Users_UserID1), "Users_userID", "Log.logID", "Log_logID")]
        [InlineData(typeof(Log_Users_UserID2), "Users_userID", "Log.logID", "Log_logID")]
        [InlineData(typeof(QuizAttempts_Users_UserID), "Users_userID", "QuizAttempts.quizAttemptID", "QuizAttempts_quizAttemptID")]
        [InlineData(typeof(xDocumentsUsers_Users_UserID), "Users_userID", "xDocumentsUsers.documentID", "xDocumentsUsers_documentID")]
        [InlineData(typeof(DocumentData_Documents_DocumentID), "Documents_documentID", "DocumentData.segmentID", "DocumentData_segmentID")]
        [InlineData(typeof(UserPasswordHistory_Users_UserID), "Users_userID", "UserPasswordHistory.passwordHistoryID", "UserPasswordHistory_passwordHistoryID")]
        public void JoinedRowLoadsTheFirstRowOfTheGivenOrder(Type joined, string filter, string orderByField, string key)
        {
            // LAST_INSERT_ID returns the key generated by the INSERT before it in the same batch,
            // which gives fresh IDs for the user and document that every join below filters on.
            int user = Convert.ToInt32(Site.Scalar("INSERT INTO Users (FirstName, LastName, Deleted) VALUES ('Sorted', 'Rows', 0); SELECT LAST_INSERT_ID()"));
            int doc = Convert.ToInt32(Site.Scalar("INSERT INTO Documents (Title, OwnerUserID) VALUES ('Sorted rows', 1); SELECT LAST_INSERT_ID()"));
            // In the format string {0} is the user, {1} the document and {2} the loop value 1 or
            // 2, so each table gets two rows whose ordering field differs. For example,
            // DocumentData gets segments 1 and 2 for the document, and the later Log, QuizAttempts
            // and UserPasswordHistory rows get larger auto-increment keys.
            foreach (int n in new[] { 1, 2 })
                Site.Scalar(string.Format("INSERT INTO xDocumentsDocuments (ChildDocumentID, ParentDocumentID, Type) VALUES ({1}, {2}, 'child'); " +
                    "INSERT INTO xUsersUsers (ChildUserID, ParentUserID, Type) VALUES ({2}, {0}, 'supervisor'); " +
                    "INSERT INTO Log (Action, UserID1, UserID2) VALUES ('sorted', {0}, {0}); " +
                    "INSERT INTO QuizAttempts (UserID) VALUES ({0}); " +
                    "INSERT INTO xDocumentsUsers (DocumentID, InternalProcessNumber, ProcessLevel, Type, UserID) VALUES ({2}, 0, 0, 'readdone', {0}); " +
                    "INSERT INTO DocumentData (DocumentID, SegmentID) VALUES ({1}, {2}); " +
                    "INSERT INTO UserPasswordHistory (LastPassword, UserID) VALUES ('sorted', {0})", user, doc, n));
            // load builds the joined type by reflection. It sets the filter property to the user
            // ID when the filter name starts with Users, and to the document ID otherwise. It then
            // calls the loadData overload that takes an ORDER BY text such as
            // "DocumentData.segmentID desc" and returns the key of the row that was loaded.
            Func<string, int> load = direction =>
            {
                object row = Activator.CreateInstance(joined);
                joined.GetProperty(filter).SetValue(row, filter.StartsWith("Users") ? user : doc);
                joined.GetMethod("loadData", new[] { typeof(string) }).Invoke(row, new object[] { orderByField + direction });
                return (int)joined.GetProperty(key).GetValue(row);
            };
            // Descending loads the second row and ascending loads the first, for example segment 2
            // against segment 1, so the descending key must be the larger.
            Assert.True(load(" desc") > load(" asc"));
        }
    }
}
