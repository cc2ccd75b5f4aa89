/*
 * Starts a private OpenLDAP server once for the test class and checks that the LDAP synch page and
 * the SOAP user query read its people. Slapd writes a config into a temporary folder, loads
 * directory.ldif with slapadd, picks a free loopback port, then starts slapd and waits until it
 * accepts connections. Dispose kills the server and removes the folder. Both tests connect under
 * the people OU using the root DN and password that the config declares.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace EVVOZO.Tests
{
    /// <summary>A private OpenLDAP server on 127.0.0.1 with the directory of stubs/ldap, in a temporary folder.</summary>
    public class Slapd : IDisposable
    {
        public const string Suffix = "dc=evvozo,dc=test", Admin = "cn=admin,dc=evvozo,dc=test", Password = "secret";
        public readonly int Port;
        readonly string dir = Path.Combine(Path.GetTempPath(), "evvozo-slapd-" + Guid.NewGuid().ToString("N"));
        readonly Process slapd;

        public Slapd()
        {
            // The stubs/ldap folder is found two levels above the folder of the test assembly.
            string ldap = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(Slapd).Assembly.Location), "..", "..", "stubs", "ldap"));
            Directory.CreateDirectory(Path.Combine(dir, "data"));
            string conf = Path.Combine(dir, "slapd.conf");
            File.WriteAllText(conf, string.Join("\n",
                "include /etc/ldap/schema/core.schema", "include /etc/ldap/schema/cosine.schema",
                "include /etc/ldap/schema/inetorgperson.schema", "include " + Path.Combine(ldap, "ad.schema"),
                "pidfile " + Path.Combine(dir, "slapd.pid"), "modulepath /usr/lib/ldap", "moduleload back_mdb",
                "database mdb", "suffix \"" + Suffix + "\"", "rootdn \"" + Admin + "\"", "rootpw " + Password,
                "directory " + Path.Combine(dir, "data"), ""));
            // Slapadd has to finish writing the database before slapd opens the same data folder.
            Run("/usr/sbin/slapadd", "-f " + conf + " -l " + Path.Combine(ldap, "directory.ldif")).WaitForExit();
            // Listening on port 0 makes the system pick a free port; the listener is stopped at
            // once so slapd can bind that port.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            slapd = Run("/usr/sbin/slapd", "-f " + conf + " -h ldap://127.0.0.1:" + Port + "/ -d 0");   // -d: stays in the foreground
            // It tries up to 100 times, 100 ms apart, about ten seconds in all; if slapd never
            // answers, the constructor returns anyway and the tests fail when they connect.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", Port)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
        }

        static Process Run(string file, string arguments)
        {
            // Without shell execution the Process is the started program itself, so Kill in
            // Dispose stops slapd directly.
            return Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
        }

        public void Dispose()
        {
            slapd.Kill();
            slapd.WaitForExit();
            Directory.Delete(dir, true);
        }
    }

    public class LdapTests : IClassFixture<Slapd>
    {
        const string People = "ou=people," + Slapd.Suffix;
        readonly Slapd ldap;

        public LdapTests(Slapd ldap) { this.ldap = ldap; }

        [Fact]
        public void SynchPageListsTheDirectoryUsersAndShowsABindError()
        {
            var site = new Site();
            site.Login("admin", "admin");
            string page = Site.Text(site.Get("/dotNet/synchLDAP.aspx"));
            const string P = "ctl00$ContentBody$";   // under ContentBox
            // The domain field carries host and port together, and the authentication type is
            // basic with the root DN as user name.
            var values = new Dictionary<string, string> { { P + "txtDomain", "127.0.0.1:" + ldap.Port }, { P + "txtRootOU", People },
                { P + "txtUserName", Slapd.Admin }, { P + "txtPassword", Slapd.Password }, { P + "rdoAuthType", "basic" }, { P + "btnConnect", "Connect" } };
            string result = Site.Text(site.PostBack("/dotNet/synchLDAP.aspx", page, values));
            // The expected row is the directory entry of user aarcher as the page renders it, one
            // cell per attribute.
            Assert.Contains("<td>Alice</td><td>aarcher</td><td>Archer</td><td>Evvozo Health</td><td>Ward A</td><td>Nurse</td><td>alice@evvozo.test</td><td>May</td>", result);
            Assert.Contains("<td>bbrand</td>", result);

            // Only the password changes, so a failure here comes from the bind: the page shows the
            // server's error and no users.
            values[P + "txtPassword"] = "wrong";
            result = Site.Text(site.PostBack("/dotNet/synchLDAP.aspx", page, values));
            Assert.Contains(">Invalid Credentials</span>", result);
            Assert.DoesNotContain("aarcher", result);
        }

        [Fact]
        public void SoapServiceReturnsTheDirectoryUsers()
        {
            var site = new Site();
            site.Login("admin", "admin");
            // This is a SOAP 1.1 envelope calling getUser with the same connection values, two
            // attributes and a filter matching every sAMAccountName; the SOAPAction header below
            // names the same operation.
            string envelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
                "<getUser xmlns=\"http://docservices.example/\"><domainName>127.0.0.1:" + ldap.Port + "</domainName><rootOU>" + People + "</rootOU>" +
                "<authUser>" + Slapd.Admin + "</authUser><authPassword>" + Slapd.Password + "</authPassword><attributes>sn,givenName</attributes>" +
                "<filter>(sAMAccountName=*)</filter></getUser></soap:Body></soap:Envelope>";
            var content = new StringContent(envelope, Encoding.UTF8, "text/xml");
            content.Headers.Add("SOAPAction", "\"http://docservices.example/getUser\"");
            var response = site.Http.PostAsync(Site.Url + "/Services/LDAPQueryUser.asmx", content).Result;
            string xml = Site.Text(response);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Contains("<firstName>Alice</firstName><userName>aarcher</userName><lastName>Archer</lastName>", xml);
            Assert.Contains("<userName>bbrand</userName>", xml);
        }
    }
}
