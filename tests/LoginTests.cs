/*
 * Logs in through Site and checks the result in the Users table. The tests cover the
 * administrator's redirect, cookie and logged-in flag, a counted failure for a wrong password, and
 * the lockout after three failures. The lockout test runs once with the seeded re-attempt wait and
 * once with the wait set to 0. AddUser replaces any earlier row of the same name, so reruns start
 * with no failures and no lockout.
 */
using System;
using System.Net;
using System.Threading;
using Xunit;

namespace EVVOZO.Tests
{
    public class LoginTests
    {
        /// <summary>
        /// Deletes any user whose Username is the MD5 of the name, inserts a fresh active user with
        /// zero failures, and returns the new UserID.
        /// </summary>
        static int AddUser(string name, string password)
        {
            Site.Scalar(string.Format("DELETE FROM Users WHERE Username=MD5('{0}')", name));
            Site.Scalar(string.Format("INSERT INTO Users (FirstName, LastName, Username, Password, Deleted, Archived, Lockout, FailedLoginCt) " +
                "VALUES ('Test', '{0}', MD5('{0}'), MD5('{1}'), 0, 0, 0, 0)", name, password));
            return Convert.ToInt32(Site.Scalar(string.Format("SELECT UserID FROM Users WHERE Username=MD5('{0}')", name)));
        }

        [Fact]
        public void AdministratorLogsInAndReachesTheDefaultUrl()
        {
            var site = new Site();
            var response = site.Login("admin", "admin");
            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            // The first redirect is followed by hand, and the second Location is checked for the
            // home page.
            response = site.Get(response.Headers.Location.OriginalString);   // Mono's index.aspx hop
            Assert.Contains("/dotNet/c/home/default.aspx?siteid=1&mode=approved", response.Headers.Location.ToString());
            Assert.NotNull(site.Cookies.GetCookies(new Uri(Site.Url))[".ASPXAUTH"]);
            Assert.Equal(1, Convert.ToInt32(Site.Scalar("SELECT IsLoggedIn FROM Users WHERE UserID=1")));
        }

        [Fact]
        public void WrongPasswordShowsTheErrorAndCountsTheFailure()
        {
            int id = AddUser("wrongpw", "secret");
            var response = new Site().Login("wrongpw", "nope");
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Contains("Invalid username or password", Site.Text(response));
            Assert.Equal(1, Convert.ToInt32(Site.Scalar("SELECT FailedLoginCt FROM Users WHERE UserID=" + id)));
        }

        [Theory]
        [InlineData("1")]   // Settings "Time Between Login Re-Attempts" as seeded
        [InlineData("0")]   // no wait between attempts
        public void TooManyFailuresLockTheAccount(string reattemptSeconds)
        {
            int id = AddUser("locking" + reattemptSeconds, "secret");
            // This changes a setting shared by the whole site; the finally block restores the
            // seeded value even when an assertion fails.
            Site.Scalar("UPDATE Settings SET SettingValue='s:1:\"" + reattemptSeconds + "\";' WHERE SettingName='Time Between Login Re-Attempts'");
            try
            {
                var site = new Site();
                for (int i = 0; i < 3; i++)   // Settings "Num of Login Attempts" is 3
                {
                    // The 1.2 second pause is longer than the seeded one-second wait, so no
                    // attempt is refused for coming too soon.
                    Thread.Sleep(1200);
                    site.Login("locking" + reattemptSeconds, "nope");
                }
                Assert.Equal(1, Convert.ToInt32(Site.Scalar("SELECT Lockout FROM Users WHERE UserID=" + id)));
                Thread.Sleep(1200);
                // Once locked, even the correct password brings back the login page (200 OK) with
                // the lockout text instead of a redirect.
                var response = site.Login("locking" + reattemptSeconds, "secret");
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                Assert.Contains("locked", Site.Text(response));
            }
            finally
            {
                Site.Scalar("UPDATE Settings SET SettingValue='s:1:\"1\";' WHERE SettingName='Time Between Login Re-Attempts'");
            }
        }
    }
}
