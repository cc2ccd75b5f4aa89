/*
 * Runs a two-step wizard that imports users from an uploaded text file. Step 0 saves the upload to
 * a temp folder under the data path, keeps its path in ViewState and builds a field-mapping table
 * from the file's first line. Step 1 parses, validates and saves each line under the posted
 * mapping and overwrite flags, writing a report file. It then passes one sync timestamp to the
 * listing and deletion calls, purges old reports and sends the report. The encoding chosen in the
 * picker is used both for the header and for the full read.
 */
using System;
using System.Collections;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EVVOZO.Bll;
using EVVOZO.Lg;

partial class dotNet_c_prefs_users_import_sync : System.Web.UI.Page
{
  protected void Page_Load(
    object                        sender , 
    System.EventArgs              e      )
  {
    // Load the encoding picker control with all to the available
    // encodings.

    UserImportSync.loadEncodingDropDown(encodingList);
  }

  protected void Wizard1_OnNext(
    object                        sender , 
    WizardNavigationEventArgs     e      )
  {
    switch (e.CurrentStepIndex)
    {
      case 0:

        // First save the file to a temp location
        HttpPostedFile file = FileUpload1.PostedFile;
        string   tempPath   = Constants.getDataPath()+"temp\\";
        string   filePath   = tempPath+Path.GetFileName(file.FileName);
        // Path.GetFileName strips directory parts, and this check also rejects any name that still
        // resolves outside the temp folder.
        if (!Path.GetFullPath(filePath).StartsWith(Path.GetFullPath(tempPath),StringComparison.OrdinalIgnoreCase))
        {
          throw new HttpException(400,"Invalid file name.");
        }
        file.SaveAs(filePath);
        // Step 1 runs on a later postback, so the saved path is kept in ViewState to reopen the
        // file there.
        ViewState["filePath"] = filePath;

        // Second read the first line to generate the mapping optios
        if (File.Exists(filePath))
        {
          string[] fields = UserImportSync.getFirstLine(filePath,encodingList.SelectedValue);
          Table    table  = UserImportSync.createTable(fields);
          tablePlaceholder.Controls.Add(table);
        }

        break;

      case 1:
        bool  unameOverwrite = false;
        // Checkbox state is read from the raw form under the wizard's name prefix, where a checked
        // box posts "on".
        if (Request.Form["Wizard1$unameOverwrite"]=="on")
        {
          unameOverwrite = true;
        }
        bool  pwdOverwrite = false;
        if (Request.Form["Wizard1$pwdOverwrite"]=="on")
        {
          pwdOverwrite = true;
        }
        Hashtable   fieldMap  = UserImportSync.saveMapping("Wizard1$",Request);
        DateTime    syncDate  = DateTime.UtcNow;
        // Truncates to whole seconds, e.g. 12:30:45.678 becomes 12:30:45, and this one value goes
        // to saving, reporting and deletion.
        syncDate              = new DateTime(syncDate.Year,syncDate.Month,syncDate.Day,syncDate.Hour,syncDate.Minute,syncDate.Second);
        StreamReader reader   = new StreamReader(ViewState["filePath"].ToString(),UserImportSync.getEncoding(encodingList.SelectedValue));
        string    reportFile  = UserImportSync.getReportFileName(syncDate);
        StreamWriter writer   = UserImportSync.startReportFile(reportFile,syncDate);
        // Report entries use 1-based file line numbers, so skipping the header also advances the
        // count.
        int       lineCount   = 1;
        if (!reader.EndOfStream&&chkRemoveLine.Checked)
        {
          reader.ReadLine();
          lineCount++;
        }
        try
        {
          while (!reader.EndOfStream)
          {
            string line        = reader.ReadLine();
            Hashtable userInfo = UserImportSync.parseLine(line,fieldMap);
            string errorMessage = UserImportSync.validateLine(userInfo);
            // An empty message from validateLine means the line passed validation.
            if (errorMessage=="")
            {
              UserImportSync.saveUser(lineCount,userInfo,syncDate,writer,unameOverwrite,pwdOverwrite);
            }
            else
            {
              UserImportSync.writeReportEntry(writer,lineCount.ToString(),errorMessage);
            }
            lineCount++;
          }
          writer.Write("</table>\r\n");
          UserImportSync.writeUsersToDelete(syncDate,writer);
          UserImportSync.deleteUsers(syncDate);
          reader.Close();
          // Nulling the streams after closing keeps the finally block from closing them a second
          // time.
          reader = null;
          writer.Close();
          writer = null;
          // Purging and notification run only after the writer is closed, so the report file is
          // complete by then.
          UserImportSync.purgeOldReports();
          UserImportSync.notifySyncResults(reportFile);
        }
        catch (Exception x)
        {
          if (reader!=null)
          {
            reader.Close();
            writer.Close();
          }
          reader = null;
          writer = null;
          throw x;
        }
        finally
        {
          if (reader!=null)
          {
            reader.Close();
            writer.Close();
          }
          reader = null;
          writer = null;
        }
        break;

    }
  }
}
