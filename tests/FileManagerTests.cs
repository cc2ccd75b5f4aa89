/*
 * Drives the site's file manager pages over HTTP as the logged-in admin, working on files the
 * tests write themselves under the site's database folder. One test downloads a file by its
 * data-path name, then checks a path containing a parent step and a missing name. The other test
 * browses a new folder in the database explorer and downloads a file from it, uploads a file
 * through the page's form, and then zips and unzips the folder. Every name carries a new GUID, so
 * runs do not meet each other's files, and each test deletes what it created.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace EVVOZO.Tests
{
    public class FileManagerTests
    {
        const string Explorer = "/utils/filemanager/FileExplorerDatabase.aspx";
        static readonly string Root = Path.Combine(AppContext.SiteDir, "database");   // RootPath "[datapath]database"
        /// <summary>
        /// These are 256 bytes holding each value from 0 to 255 once, so any altered, dropped or
        /// reordered byte in a download or a copy fails the comparison.
        /// </summary>
        static readonly byte[] Bytes = Enumerable.Range(0, 256).Select(i => (byte)i).ToArray();

        /// <summary>
        /// Link finds the first href whose value contains the regex pattern and HTML-decodes it,
        /// turning &amp;amp; back into &amp; in query strings; when nothing matches, the group
        /// value is empty.
        /// </summary>
        static string Link(string page, string pattern)
        {
            return WebUtility.HtmlDecode(Regex.Match(page, "href=\"([^\"]*" + pattern + "[^\"]*)\"").Groups[1].Value);
        }

        [Fact]
        public void DownloadSendsADataPathFileAsAttachmentAndRefusesDotDot()
        {
            string name = "report1-" + Guid.NewGuid().ToString("N") + ".bin";
            File.WriteAllBytes(Path.Combine(Root, name), Bytes);
            var site = new Site();
            site.Login("admin", "admin");

            // The data-path name holds brackets and slashes, so it is URL-encoded to reach the
            // page intact as the file parameter.
            var response = site.Get("/filemanager/FileDownload.aspx?file=" + WebUtility.UrlEncode("[datapath]database/" + name));
            Assert.Equal(Bytes, response.Content.ReadAsByteArrayAsync().Result);
            Assert.Equal("attachment", response.Content.Headers.ContentDisposition.DispositionType);
            // The header value comes back quoted, so the expected file name is wrapped in quotes.
            Assert.Equal("\"" + name + "\"", response.Content.Headers.ContentDisposition.FileName);

            // This path leads to the same file through "..". The page neither sends it as an
            // attachment nor gives the missing-file message, which shows it is turned away for the
            // path itself rather than for not finding the file.
            response = site.Get("/filemanager/FileDownload.aspx?file=" + WebUtility.UrlEncode("[datapath]database/../database/" + name));
            Assert.Null(response.Content.Headers.ContentDisposition);
            Assert.DoesNotContain("File Not Found", Site.Text(response));

            response = site.Get("/filemanager/FileDownload.aspx?file=" + WebUtility.UrlEncode("[datapath]database/missing-" + name));
            Assert.Contains("File Not Found.", Site.Text(response));
            File.Delete(Path.Combine(Root, name));
        }

        [Fact]
        public void ExplorerListsUploadsZipsAndUnzips()
        {
            string folder = "explore-" + Guid.NewGuid().ToString("N");
            Directory.CreateDirectory(Path.Combine(Root, folder, "child"));
            File.WriteAllBytes(Path.Combine(Root, folder, "data.bin"), Bytes);
            File.WriteAllText(Path.Combine(Root, folder, "child", "note.txt"), "in the child folder");
            var site = new Site();
            site.Login("admin", "admin");

            string page = Site.Text(site.Get(Explorer));
            string folderUrl = Link(page, folder);
            page = Site.Text(site.Get(folderUrl));
            Assert.Contains(">child</a>", page);
            var download = site.Get(Link(page, "FileDownload.aspx[^\"]*data.bin"));
            Assert.Equal(Bytes, download.Content.ReadAsByteArrayAsync().Result);

            var form = new MultipartFormDataContent();
            // Every hidden field of the rendered page is copied, decoded, into the form, so the
            // post is accepted as a postback of this page's own state.
            foreach (Match m in Regex.Matches(page, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                form.Add(new StringContent(WebUtility.HtmlDecode(m.Groups[2].Value)), m.Groups[1].Value);
            // The dollar-separated names are the unique names of the FileExplorer1 control's file
            // input and upload button.
            form.Add(new ByteArrayContent(new byte[] { 7, 8, 9 }), "FileExplorer1$uploadedFile", "uploaded.dat");
            form.Add(new StringContent("Upload"), "FileExplorer1$upload");
            page = Site.Text(site.Http.PostAsync(Site.Url + folderUrl, form).Result);
            Assert.Contains(">uploaded.dat</a>", page);
            Assert.Equal(new byte[] { 7, 8, 9 }, File.ReadAllBytes(Path.Combine(Root, folder, "uploaded.dat")));

            // The zip link for the folder is taken from the root listing; a 302 Found means the
            // page redirected after doing the work.
            Assert.Equal(HttpStatusCode.Found, site.Get(Link(Site.Text(site.Get(Explorer)), "Zip=[^\"]*ZipFile=" + folder)).StatusCode);
            // The file and the child folder are removed, so they can only come back from the
            // archive.
            File.Delete(Path.Combine(Root, folder, "data.bin"));
            Directory.Delete(Path.Combine(Root, folder, "child"), true);
            // The unzip link for the folder's .zip is found on the folder's own listing.
            Assert.Equal(HttpStatusCode.Found, site.Get(Link(Site.Text(site.Get(folderUrl)), "UnZip=[^\"]*ZipFile=" + folder + ".zip")).StatusCode);
            Assert.Equal(Bytes, File.ReadAllBytes(Path.Combine(Root, folder, "data.bin")));
            Assert.Equal("in the child folder", File.ReadAllText(Path.Combine(Root, folder, "child", "note.txt")));
            Directory.Delete(Path.Combine(Root, folder), true);
        }
    }
}
