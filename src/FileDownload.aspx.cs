/*
 * Serves a file download chosen by the "file" request parameter, written as "[root]relative path".
 * Page_Load splits the parameter on ']', maps the lowercased root name to a base directory and
 * passes the joined path to downloadFile, which streams the file as an attachment or writes a
 * not-found message into Label1.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class filemanager_FileDownload : System.Web.UI.Page
{
    protected Label Label1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        string filepath = Request.Params["file"];
        if (filepath == null)
        {
            return;
        }
        string[] file = filepath.Split(']');
        // TrimStart removes every leading '[' and '1' character, so "[binpath" becomes "binpath"
        // and "[1DataPath" becomes "datapath".
        file[0] = file[0].TrimStart('[', '1').ToLower();
        // Requests with no ']' separator, or whose relative part contains "..", end here with no
        // output.
        if (file.Length < 2 || file[1].Contains(".."))
        {
            return;
        }

        // Only "binpath" and "datapath" lead to a download; "datapase", "rootpath" and any other
        // root name do nothing.
        switch (file[0])
        {
            case "binpath":
                {
                    filepath = EVVOZO.Bll.Constants.getBinPath() + file[1];
                    downloadFile(filepath);
                    break;
                }
            case "datapath":
                {
                    filepath = EVVOZO.Bll.Constants.getDataPath() + file[1];
                    downloadFile(filepath);
                    break;
                }
            case "datapase":
            case "rootpath":
                {
                    break;
                }
        } //end switch



    }

    protected void downloadFile(string filepath)
    {
        if (filepath != null)
        {
            if (System.IO.File.Exists(filepath))
            {
                string fn = System.IO.Path.GetFileName(filepath);
                // Clear drops buffered page output before the headers are set, and End stops the
                // page lifecycle so no markup follows the file bytes.
                Response.Clear();
                Response.ContentType = "application/octet-stream";
                Response.AddHeader("Content-Disposition", "attachment; filename=\"" + fn + "\"");
                Response.TransmitFile(filepath);
                Response.End();
                return;
            } //end if file exisits
            else
            {
                Label1.Text = "File Not Found.";
                // Only the HTML-encoded file name is shown, not the full server path.
                Label1.Text += "<br>FileName: " + HttpUtility.HtmlEncode(System.IO.Path.GetFileName(filepath)); 
                Label1.Text += "<br>FileExists: " + System.IO.File.Exists(filepath);
            } //end else file exists
        } //end if filePath
    }
}
