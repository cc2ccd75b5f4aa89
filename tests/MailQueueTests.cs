/*
 * Logs in as admin, opens the mail-queue page while a local SMTP listener takes port 25, and
 * expects exactly one message with the subject test to arrive within the listener's wait.
 */
using System.Net;
using Xunit;

namespace EVVOZO.Tests
{
    public class MailQueueTests
    {
        [Fact]
        public void ProcessMailQueueSendsItsMessageThroughItsMailHost()
        {
            var site = new Site();
            site.Login("admin", "admin");
            using (var smtp = new SmtpListener(25))   // run.sh points mail.mailhost.example at 127.0.0.1
            {
                Assert.Equal(HttpStatusCode.OK, site.Get("/dotNet/ProcessMailQueue.aspx").StatusCode);
                Assert.True(smtp.WaitFor(1));
                Assert.Single(smtp.Messages);
                Assert.Contains("Subject: test", smtp.Messages[0]);
            }
        }
    }
}
