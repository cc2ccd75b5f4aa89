/*
 * Gives each Site instance its own cookie-keeping HTTP session and offers a one-shot database
 * query helper. Login fetches the login page and posts it back through PostBack, which resends the
 * page's hidden fields so the WebForms postback is accepted. Later Get and PostBack calls on the
 * same instance reuse the session cookie.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]   // one site, one database

namespace EVVOZO.Tests
{
    /// <summary>A browser session against the running site, and the database the site writes.</summary>
    public class Site
    {
        public static readonly string Url = Environment.GetEnvironmentVariable("EVVOZO_URL") ?? "http://127.0.0.1:8080";
        public readonly CookieContainer Cookies = new CookieContainer();
        public readonly HttpClient Http;

        public Site()
        {
            // Redirects are not followed, so a successful login reaches the caller as 302 Found
            // instead of the page it leads to.
            Http = new HttpClient(new HttpClientHandler { CookieContainer = Cookies, AllowAutoRedirect = false });
            Http.Timeout = TimeSpan.FromMinutes(3);
        }

        public HttpResponseMessage Get(string path)
        {
            return Http.GetAsync(Url + path).Result;
        }

        public static string Text(HttpResponseMessage response)
        {
            return response.Content.ReadAsStringAsync().Result;
        }

        /// <summary>Posts a page's form back with its hidden fields and the given values.</summary>
        public HttpResponseMessage PostBack(string path, string page, IDictionary<string, string> values)
        {
            var form = new Dictionary<string, string>();
            // Matches only inputs written with type, name, id and value in that order. Values are
            // HTML-decoded because the page encodes them, and a given value replaces a scraped
            // field of the same name.
            foreach (Match m in Regex.Matches(page, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            foreach (var v in values) form[v.Key] = v.Value;
            return Http.PostAsync(Url + path, new FormUrlEncodedContent(form)).Result;
        }

        public HttpResponseMessage Login(string username, string password)
        {
            string page = Text(Get("/dotNet/login.aspx"));
            return PostBack("/dotNet/login.aspx", page, new Dictionary<string, string> {
                { "UIDUsername", username }, { "UIDPassword", password }, { "btnLogin", "Log In" } });
        }

        public static object Scalar(string sql)
        {
            // Opens a new connection for each call. After an INSERT followed by SELECT
            // LAST_INSERT_ID(), the scalar is the new ID, because the insert returns no result
            // set.
            using (var c = new MySqlConnection("server=127.0.0.1;uid=evvozo;pwd=evvozo;database=" + (Environment.GetEnvironmentVariable("EVVOZO_DB") ?? "evvozo")))
            {
                c.Open();
                return new MySqlCommand(sql, c).ExecuteScalar();
            }
        }
    }
}
