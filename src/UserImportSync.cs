/*
 * Drives a tab-separated user import. It reads the file's header line, builds the page that maps
 * file columns to user fields, and saves that mapping as a setting. It then turns each data line
 * into a saved user with a site, department and job title. getColumns is the one list of target
 * fields, and the mapping, dropdowns, validators and parsed lines are all keyed by its column ids.
 * Every user saved in a run gets the same import time, which deleteUsers and writeUsersToDelete
 * compare against. The HTML report is opened by startReportFile, filled by writeReportEntry, and
 * later mailed and purged.
 */
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Web;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Text;
using System.IO;
using System.Globalization;
using System.Security.Principal;
using System.Runtime.InteropServices;
using EVVOZO.Bll;
using EVVOZO.Dal;

public class UserImportSync
{
	/// <summary>
	/// Win32 logon type and provider values that impersonateValidUser passes to LogonUserA.
	/// </summary>
	public const int LOGON32_LOGON_INTERACTIVE = 2;
	public const int LOGON32_PROVIDER_DEFAULT = 0;

    /// <summary>
    /// Returns nonzero when the account logs on and writes its token handle to phToken;
    /// impersonateValidUser treats zero as failure.
    /// </summary>
    [DllImport("advapi32.dll")]
	public static extern int LogonUserA(String lpszUserName, 
		String lpszDomain, 
		String lpszPassword, 
		int dwLogonType, 
		int dwLogonProvider, 
		ref IntPtr phToken);

    // when you want to close the handle
    [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
    public extern static Boolean CloseHandle(IntPtr handle);

    /// <summary>
    /// Ends any impersonation on the current thread, so the logon that follows starts from the
    /// process identity.
    /// </summary>
    [DllImport("advapi32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
    public static extern bool RevertToSelf();

    /// <summary>
    /// Copies hToken into hNewToken at the given level; impersonateValidUser treats a nonzero
    /// result as success.
    /// </summary>
    [DllImport("advapi32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
    public static extern int DuplicateToken(IntPtr hToken,
        int impersonationLevel,
        ref IntPtr hNewToken);

    //Creates the column mapping table for the user import page.
	public static Table createTable(string[] columnValues)
	{
	    // The same column list drives the mapping lookup and the rows below, so row i and its
	    // dropdown always refer to columns[i, ...].
	    string[,] columns = getColumns();
	    // Falls back to the default one-to-one mapping when no mapping has been saved.
	    Hashtable mapping = getMappingTable(columns);
	    Table userColumnTable = new Table();
	    userColumnTable.CellSpacing = 0;
	    userColumnTable.CellPadding = 5;
	
	    // The five header cells line up with the five cells that each data row receives below.
	    TableRow headerRow = new TableRow();
	    TableCell headerCell = new TableCell();
	    headerCell.Text = "<strong>" + ResourceManager.getString("LANG_PREFS.prefs016") + "</strong>";
		headerRow.Cells.Add(headerCell);
		headerCell = new TableCell();
		headerCell.Text = "<strong>" + ResourceManager.getString("LANG_PREFS.prefs024") + "</strong>";
		headerRow.Cells.Add(headerCell);
		headerCell = new TableCell();
	    headerCell.Text = "<strong>" + ResourceManager.getString("LANG_PREFS.prefs017") + "</strong>";
	    headerRow.Cells.Add(headerCell);
		headerCell = new TableCell();
		headerCell.Text = "<strong>" + ResourceManager.getString("LANG_PREFS.TYPE") + "</strong>";
	    headerRow.Cells.Add(headerCell);
		headerCell = new TableCell();
		headerCell.Text = "<strong>" + ResourceManager.getString("LANG_PREFS.prefs018") + "</strong>";
	    headerRow.Cells.Add(headerCell);
	    userColumnTable.Rows.Add(headerRow);

		for (int i = 0; i < columns.GetLength(0); i++)
		{
			// Each dropdown's ID is the column id, so saveMapping can find its posted value and
			// createValidators can point at it.
			DropDownList mappingList = loadDropDownList(columns[i,1], columnValues, mapping);
			userColumnTable.Rows.Add(new TableRow());
			// Index of the row just added; all five cells are created first so they can be
			// addressed by position.
			int length = userColumnTable.Rows.Count - 1;
			userColumnTable.Rows[length].Cells.Add(new TableCell());
			userColumnTable.Rows[length].Cells.Add(new TableCell());
			userColumnTable.Rows[length].Cells.Add(new TableCell());
			userColumnTable.Rows[length].Cells.Add(new TableCell());
			userColumnTable.Rows[length].Cells.Add(new TableCell());
			userColumnTable.Rows[length].Cells[0].Text = columns[i,0];
			// Required fields, those whose fifth getColumns entry is "true", get an asterisk after
			// their label.
			if (bool.Parse(columns[i, 4]))
			{
				userColumnTable.Rows[length].Cells[0].Text += "*";
			}

            //Creates the 'Overwrite existing' checkbox.
	        if(columns[i,1] == "uname" || columns[i,1] == "pwd")
	        {
                // Only the username and password rows get this checkbox, and its ID is the column
                // id plus "Overwrite", for example unameOverwrite.
                CheckBox chk = new CheckBox();
                chk.ID = columns[i, 1] + "Overwrite";
                userColumnTable.Rows[length].Cells[1].Controls.Add(chk);
	        }

			userColumnTable.Rows[length].Cells[2].Controls.Add(mappingList); 
			// Cells 3 and 4 show the third and fourth getColumns entries as plain text.
			userColumnTable.Rows[length].Cells[3].Text = columns[i,2];
			userColumnTable.Rows[length].Cells[4].Text = columns[i,3];
		}
		return userColumnTable;
	}

    /**********
     * This function will save the form's mappings to the settings table
     * and will return the saved values.
     * Param preFormId is prepended to the form field names being read.
     * Param request is the HttpRequest holding the posted form.
    **********/
    public static Hashtable saveMapping(string preFormId, HttpRequest request)
    {
        // Each stored value is the posted dropdown value: "-1" for no column, or the zero-based
        // file column index as a string, which parseLine later parses.
        Hashtable mapping = new Hashtable();
        string[,] columns = getColumns();
        for(int i = 0; i < columns.GetLength(0); i++)
        {
            // The form key is preFormId followed by the column id, which is the ID
            // loadDropDownList gave the dropdown. A field missing from the form is stored as null,
            // and Hashtable.Add throws on a repeated key, so column ids must stay unique.
            mapping.Add(columns[i, 1], request.Form[preFormId + columns[i, 1]]);
        }
        Conversive.PHPSerializationLibrary.Serializer php = new Conversive.PHPSerializationLibrary.Serializer();
        // The whole Hashtable is stored as the USERIMPORT_MAP setting value, which getMappingTable
        // reads back from the same setting.
        SettingsEntity setting = new SettingsEntity(enUserImportSettingNames.USERIMPORT_MAP);
        setting.settingName = Constants.getUserImportSettingName(enUserImportSettingNames.USERIMPORT_MAP);
        setting.settingValue = mapping;
        setting.save();
        return mapping;
    }

    /**************
     * This function will take the active field, which may either be Yes/No, True/False,
     * YES/NO, 1/0, Y/N, T/F, etc. and return whether the user is deleted.  Note: An empty
     * value counts as active; any other value that cannot be determined returns 'true'.
    **************/
    public static bool getDeletedValue(string active)
    {
        // ToUpper makes the match case-insensitive, so "yes", "Yes" and "YES" all count as active.
        active = active.ToUpper();
        // Example: "N", "0" and "inactive" are not in this list, so they return true and the user
        // is saved as deleted.
        if (active == "" || active == "T" || active == "Y"
                || active == "TRUE" || active == "1" || active == "YES")
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    /************
     * This function will take a username and 3 possible name parts, checks if username is empty
     * and returns username if it exists, otherwise it generates a username based on 3 initials.
    ************/
    public static string getUsernameValue(string username, string firstName, string middleName, string lastName)
    {
        // A supplied username is kept unchanged; a username is generated only when it is empty.
        if (username == "")
        {
            // Math.Min lets an empty name part add nothing instead of throwing: "Ann", "", "Lee"
            // gives "al".
            username = (firstName.Substring(0, Math.Min(1, firstName.Length)) + middleName.Substring(0, Math.Min(1, middleName.Length)) + lastName.Substring(0, Math.Min(1, lastName.Length))).ToLower();
        }
        return username;
    }

    /************
     * This function will retrieve the site object and if one does not exist, it will create it.
    ************/
    public static SiteEntity getSite(string siteName)
    {
        // Sites are looked up by name together with groupTypeID 3, the type this class uses for
        // sites, with no parent group.
        SiteEntity site = new SiteEntity();
        site.groupName = siteName;
        site.groupTypeID = 3;
        site.loadData();
        // A groupID of 0 after loadData means no site matched, so a new one is saved under the
        // same name and type.
        if (site.groupID == 0)
        {
            site.groupName = siteName;
            site.groupTypeID = 3;
            site.save();
        }
        return site;
    }

    /**************
     * This function will retrieve the department object and if one does not exist, it will create it.
    **************/
    public static DepartmentEntity getDepartment(SiteEntity site, string departmentName)
    {
        // Departments are found through the parent-child group relationship, so the same
        // department name under two sites resolves to two separate groups.
        xGroupsGroups_Groups_ChildGroupID relationship = new xGroupsGroups_Groups_ChildGroupID();
        relationship.xGroupsGroups_parentGroupID = site.groupID;
        relationship.Groups_groupName = departmentName;
        relationship.Groups_groupTypeID = 1;
        relationship.loadData();
        DepartmentEntity department = new DepartmentEntity();
        // groupID stays 0 when the relationship lookup finds no department of that name under this
        // site.
        department.groupID = relationship.getGroupsObject().groupID;
        if (department.groupID == 0)
        {
            department.groupName = departmentName;
            department.groupTypeID = 1;
            // A new department is linked to the site before saving, which relies on getSite having
            // already saved the site and given it a groupID.
            department.site = site;
            department.save();
        }
        else
        {
            // An existing department is identified by its groupID; only its name is filled in
            // here.
            department.groupName = departmentName;
        }
        return department;
    }

    /************
     * This function will retrieve the job title object and if one does not exist, it will create it.
    ************/
    public static JobTitleEntity getJobTitle(string jobTitleName)
    {
        // Job titles are looked up by name and groupTypeID 2 alone, with no link to a site or
        // department, so one title is shared across the whole import.
        JobTitleEntity jobTitle = new JobTitleEntity();
        jobTitle.groupName = jobTitleName;
        jobTitle.groupTypeID = 2;
        jobTitle.loadData();
        // Created with the same name and type when loadData finds none.
        if (jobTitle.groupID == 0)
        {
            jobTitle.groupName = jobTitleName;
            jobTitle.groupTypeID = 2;
            jobTitle.save();
        }
        return jobTitle;
    }

    /**************
     * The encoding that the list names; a name that the runtime lacks reads as UTF-8.
    **************/
    public static Encoding getEncoding(string encoding)
    {
        // getFirstLine passes its encoding name through here, such as a value from the list built
        // by loadEncodingDropDown.
        try { return Encoding.GetEncoding(encoding); } catch (Exception) { return Encoding.UTF8; }
    }

    /**************
     * This function will retrieve the 1st line of the data file, and will perform any encoding
     * and conversion necessary.
    **************/
    public static string[] getFirstLine(string fileName, string encoding)
    {
        string firstLine = "";
        StreamReader fileReader = null;
        try
        {
            // Only the header line is read, and the tab-split result becomes the choices in
            // loadDropDownList, one item per field.
            fileReader = new StreamReader(fileName, getEncoding(encoding));
            if (fileReader != null)
            {
                firstLine = fileReader.ReadLine();
            }
        }
        catch (Exception e)
        {
            if (fileReader != null)
            {
                fileReader.Close();
            }
            fileReader = null;
            throw e;
        }
        finally
        {
            // The finally block also closes the reader on the success path, so the file is closed
            // whether or not ReadLine succeeded.
            if (fileReader != null)
            {
                fileReader.Close();
            }
            fileReader = null;
        }
        // Example: a header of ID, First and Last separated by tabs becomes three entries, offered
        // as columns 0, 1 and 2.
        return firstLine.Split('\t');
    }

    /// <summary>
    /// Reads the header line while running as the given Windows account, for files the process
    /// identity cannot open itself. Returns null without reading when the logon fails.
    /// </summary>
    public static string[] getFirstLine(string fileName, string encoding, string domain, string username, string password)
    {
        string[] firstLine = null;
        WindowsImpersonationContext impersonatedUser = impersonateValidUser(username, domain, password);
        if (impersonatedUser != null)
        {
            try
            {
                firstLine = getFirstLine(fileName, encoding);
            }
            catch (Exception e)
            {
                // Undo restores the previous identity before the exception propagates, and setting
                // the context to null keeps the finally block from undoing it a second time.
                impersonatedUser.Undo();
                impersonatedUser = null;
                throw e;
            }
            finally
            {
                // On success, the impersonation is undone here after the read has finished.
                if (impersonatedUser != null)
                {
                    impersonatedUser.Undo();
                }
            }
        }
        return firstLine;
    }

    /**************
     * This function will identify the selected item within mapping based on the provided dropDownListId name.
     * It will also create a DropDownList object and set the proper value.
     * Param dropDownListId is how we identify individual dropdowns for mapping (uname, pwd, email, etc.).
     * Param firstLine is the first line of the import file and used for initial values when creating a manual mapping.
     * Param mapping is an existing mapping retrieved through Hashtable mapping = getMappingTable(getColumns());
    **************/
    public static DropDownList loadDropDownList(string dropDownListId, string[] firstLine, Hashtable mapping)
    {
        DropDownList mappingList = new DropDownList();
        mappingList.ID = dropDownListId;
        // Item 0 is the "no column" choice with value "-1", and file column j becomes item j + 1
        // with value j.
        mappingList.Items.Add(new ListItem(ResourceManager.getString("LANG_PREFS.RV00301"), "-1"));
        for (int j = 0; j < firstLine.Length; j++)
        {
            mappingList.Items.Add(new ListItem(j + " (" + firstLine[j] + ") ", j.ToString()));
        }
        int itemIndex;
        // A stored value that is not an integer is treated as -1, which selects item 0.
        if (!int.TryParse(mapping[dropDownListId].ToString(), out itemIndex))
        {
            itemIndex = -1;
        }
        // The +1 skips the "no column" item: a stored "3" selects item 4, which is file column 3,
        // and a stored "-1" selects item 0.
        mappingList.SelectedIndex = (itemIndex + 1);
        return mappingList;
    }

    /*************
     * This function will add a list of encodings to encodingList.
     * Param encodingList is a DropDownList object.
    *************/
    public static void loadEncodingDropDown(DropDownList encodingList)
    {
        // Each item shows a label and carries as its value the encoding name that getEncoding
        // later resolves.
        encodingList.Items.Add(new ListItem("Unicode (UTF-8)", "UTF-8"));
        encodingList.Items.Add(new ListItem("Baltic (ISO-8859-4)", "ISO-8859-4"));
        encodingList.Items.Add(new ListItem("Baltic (ISO-8859-13)", "ISO-8859-13"));
        encodingList.Items.Add(new ListItem("Cyrillic (ISO-8859-5)", "ISO-8859-5"));
        encodingList.Items.Add(new ListItem("Cyrillic (KOI8-R)", "KOI8-R"));
        encodingList.Items.Add(new ListItem("Cyrillic (Windows-1251)", "Windows-1251"));
        encodingList.Items.Add(new ListItem("Cyrillic/Russian (CP-866)", "CP-866"));
        encodingList.Items.Add(new ListItem("Cyrillic/Ukrainian (KOI8-U)", "KOI8-U"));
        encodingList.Items.Add(new ListItem("Western (ISO-8859-1)", "ISO-8859-1"));
        encodingList.Items.Add(new ListItem("Western (ISO-8859-15)", "ISO-8859-15"));
        encodingList.Items.Add(new ListItem("Western (Windows-1252)", "Windows-1252"));
        encodingList.Items.Add(new ListItem("Celtic (ISO-8859-14)", "ISO-8859-14"));
        encodingList.Items.Add(new ListItem("Greek (ISO-8859-7)", "ISO-8859-7"));
        encodingList.Items.Add(new ListItem("Nordic (ISO-8859-10)", "ISO-8859-10"));
        encodingList.Items.Add(new ListItem("South European (ISO-8859-3)", "ISO-8859-3"));
        encodingList.Items.Add(new ListItem("Chinese Simplified (HZ)", "HZ"));
        encodingList.Items.Add(new ListItem("Chinese Simplified (GBK)", "CP936"));
        encodingList.Items.Add(new ListItem("Chinese Simplified (EUC-CN)", "EUC-CN"));
        encodingList.Items.Add(new ListItem("Chinese Traditional (Big 5)", "BIG-5"));
        encodingList.Items.Add(new ListItem("Chinese Traditional (EUC-TW)", "EUC-TW"));
        encodingList.Items.Add(new ListItem("Japanese (EUC-JP)", "EUC-JP"));
        encodingList.Items.Add(new ListItem("Japanese (ISO-2022-JP)", "ISO-2022-JP"));
        encodingList.Items.Add(new ListItem("Japanese (Shift_JIS)", "Shift_JIS"));
        encodingList.Items.Add(new ListItem("Korean (EUC-KR)", "EUC-KR"));
        encodingList.Items.Add(new ListItem("Korean (UHC)", "UHC"));
        encodingList.Items.Add(new ListItem("Korean (ISO-2022-KR)", "ISO-2022-KR"));
        encodingList.Items.Add(new ListItem("Thai (ISO-8859-11)", "ISO-8859-11"));
        encodingList.Items.Add(new ListItem("Turkish (ISO-8859-9)", "ISO-8859-9"));
        encodingList.Items.Add(new ListItem("Arabic (ISO-8859-6)", "ISO-8859-6"));
        encodingList.Items.Add(new ListItem("Hebrew Visual (ISO-8859-8)", "ISO-8859-8"));
        encodingList.Items.Add(new ListItem("Unicode (UCS-2)", "UCS-2"));
        encodingList.Items.Add(new ListItem("Unicode (UTF-32)", "UTF-32"));
        encodingList.Items.Add(new ListItem("Unicode (UTF-32BE)", "UTF-32BE"));
        encodingList.Items.Add(new ListItem("Unicode (UTF-32LE)", "UTF-32LE"));
        encodingList.Items.Add(new ListItem("Unicode (UTF-16)", "UTF-16"));
        encodingList.Items.Add(new ListItem("Unicode (UTF-16BE)", "UTF-16BE"));
        encodingList.Items.Add(new ListItem("Unicode (UTF-16LE)", "UTF-16LE"));
    }

    /// <summary>
    /// Adds one CustomValidator for each required column, those whose fifth getColumns entry is
    /// "true": uniqueid, fname, lname, site and dept.
    /// </summary>
    public static void createValidators(PlaceHolder placeholder)
    {
        string[,] columns = getColumns();
        for (int i = 0; i < columns.GetLength(0); i++)
        {
            if (bool.Parse(columns[i, 4]))
            {
                CustomValidator validator = new CustomValidator();
                validator.ID = columns[i, 1] + "Validator";
                // ControlToValidate is the dropdown ID set in loadDropDownList, so each validator
                // checks its column's selection in the browser through the client function
                // validateColumnSelector.
                validator.ControlToValidate = columns[i, 1];
                validator.ClientValidationFunction = "validateColumnSelector";
                // Display None puts no text next to the control; the ErrorMessage set below is the
                // text the validator reports.
                validator.Display = ValidatorDisplay.None;
                // The cases cover exactly the five currently required ids, so a column newly
                // marked required would get a validator with no message.
                switch (columns[i, 1])
                {
                    case "uniqueid":
                        validator.ErrorMessage = ResourceManager.getString("LANG_PREFS.prefs019");
                        break;
                    case "fname":
                        validator.ErrorMessage = ResourceManager.getString("LANG_PREFS.prefs020");
                        break;
                    case "lname":
                        validator.ErrorMessage = ResourceManager.getString("LANG_PREFS.prefs021");
                        break;
                    case "dept":
                        validator.ErrorMessage = ResourceManager.getString("LANG_PREFS.prefs022");
                        break;
                    case "site":
                        validator.ErrorMessage = ResourceManager.getString("LANG_PREFS.prefs023");
                        break;
                }
                placeholder.Controls.Add(validator);
            }
        }
    }

    /// <summary>
    /// Turns one tab-separated data line into a Hashtable with an entry for every mapping key, so
    /// each field that validateLine and saveUser read is present even when it is unmapped.
    /// </summary>
    public static Hashtable parseLine(string line, Hashtable mapping)
    {
        Hashtable lineData = new Hashtable();
        string[] lineParts = line.Split('\t');
        int mappingValue;
        foreach (string mapKey in mapping.Keys)
        {
            // The mapping value is the zero-based file column index as a string, and "-1" means
            // unmapped.
            mappingValue = int.Parse(mapping[mapKey].ToString());
            // Unmapped fields and indexes past the end of the line become "". Example: for the
            // line A, B, C split on tabs, a field mapped to "1" gets "B" and a field mapped to "5"
            // gets "".
            if (mappingValue != -1 && mappingValue < lineParts.Length && lineParts[mappingValue] != null)
            {
                lineData.Add(mapKey, lineParts[mappingValue]);
            }
            else
            {
                lineData.Add(mapKey, "");
            }
        }

        return lineData;
    }

    /// <summary>
    /// Returns the message for the first empty required field, checked in the order fname, lname,
    /// dept, site, uniqueid, or "" when all are filled. Only one message comes back even when
    /// several fields are empty.
    /// </summary>
    public static string validateLine(Hashtable lineData)
    {
        string errorMessage = "";
        // Reading these keys relies on parseLine having added them, with an empty string for
        // unmapped ones.
        if (lineData["fname"].ToString() == "")
        {
            errorMessage = ResourceManager.getString("LANG_PREFS.RV300011");
        }
        else if (lineData["lname"].ToString() == "")
        {
            errorMessage = ResourceManager.getString("LANG_PREFS.RV300012");
        }
        else if (lineData["dept"].ToString() == "")
        {
            errorMessage = ResourceManager.getString("LANG_PREFS.RV300013");
        }
        else if (lineData["site"].ToString() == "")
        {
            errorMessage = ResourceManager.getString("LANG_PREFS.RV300014");
        }
        else if (lineData["uniqueid"].ToString() == "")
        {
            errorMessage = ResourceManager.getString("LANG_PREFS.RV300015");
        }
        return errorMessage;
    }

    /// <summary>
    /// Creates or updates the user identified by the file's unique ID, and writes a report row only
    /// when it saves.
    /// </summary>
    public static void saveUser(int lineNumber, Hashtable lineData, DateTime importTime, StreamWriter reportHandle, bool overwriteUsername, bool overwritePassword)
    {
        UsersEntity user = new UsersEntity();
        user.customUniqueID = lineData["uniqueid"].ToString();
        // The user is found by customUniqueID, not by username; a userID of 0 means no match, so
        // the line creates a new user.
        user.loadData();
        //True for createUser, False for updateUser, used for logging purposes.
        bool createUser = false;
        if (user.userID == 0)
        {
            createUser = true;
        }
        // A user already stamped with this importTime was saved earlier in the same run, so a
        // later line with the same unique ID is skipped without a report row.
        if (user.dateImported == null || !DateTime.Equals(importTime, user.dateImported.Value))
        {
            //Check if user exists, with a different CustomUniqueID
            UsersEntity firstCheck = new UsersEntity();
            firstCheck.username = lineData["uname"].ToString();
            firstCheck.loadData();
            // When the username belongs to a different user, the line is dropped without a report
            // row. An existing user with this unique ID then keeps its old DateImported, so
            // deleteUsers will mark it deleted.
            if (user.userID != firstCheck.userID && firstCheck.userID != 0)
            {
                return;
            }
            user.customUniqueID = lineData["uniqueid"].ToString();

            //Only the first time, should the username and password overwrite existing.
            //Otherwise, all users appear as if they have been updated.
            if (overwriteUsername || createUser)
            {
                user.username = lineData["uname"].ToString();
            }

            if (overwritePassword || createUser)
            {
                user.password = lineData["pwd"].ToString();
            }

            user.firstName = lineData["fname"].ToString();
            user.lastName = lineData["lname"].ToString();
            user.middleName = lineData["mname"].ToString();
            user.email = lineData["email"].ToString();
            // Every user saved in a run gets the same importTime, and deleteUsers compares against
            // it: users not stamped in this run are the ones it marks deleted.
            user.dateImported = importTime;
            // An empty active value leaves the user active; see getDeletedValue.
            user.deleted = getDeletedValue(lineData["active"].ToString());
            // The site is resolved first because the department lookup needs its groupID.
            SiteEntity site = getSite(lineData["site"].ToString());
            DepartmentEntity department = getDepartment(site, lineData["dept"].ToString());
            user.department = department;
            JobTitleEntity jobTitle = getJobTitle(lineData["title"].ToString());
            user.jobTitle = jobTitle;
            user.save();
            // The row is written only after the save, and it is bolded as new when the unique-ID
            // lookup above found no user.
            writeReportEntry(reportHandle, lineNumber.ToString(), user, createUser);
        }
    }

    /************
     * This function returns all columns that are set in the system for imports.
    ************/
    public static string[,] getColumns()
    {
        // Each row holds a display label, a column id, the two texts shown in the last two table
        // columns, and a required flag that bool.Parse reads. The column id is the key shared by
        // the mapping, the dropdown and validator IDs, and parseLine's result. Row order fixes the
        // default indexes in createMapping.
        string[,] columns = new string[,] {
            { ResourceManager.getString("LANG_PREFS.RV00251"), "uniqueid", ResourceManager.getString("LANG_PREFS.RV20001"), ResourceManager.getString("LANG_PREFS.RV20002"), "true" },
            { ResourceManager.getString("LANG_PREFS.RV00333"), "fname", ResourceManager.getString("LANG_PREFS.RV20001"), ResourceManager.getString("LANG_COMMON.ALL"), "true" },
            { ResourceManager.getString("LANG_PREFS.RV00247"), "mname", ResourceManager.getString("LANG_PREFS.RV20001"), ResourceManager.getString("LANG_COMMON.ALL"), "false" },
            { ResourceManager.getString("LANG_PREFS.RV00248"), "lname", ResourceManager.getString("LANG_PREFS.RV20001"), ResourceManager.getString("LANG_COMMON.ALL"), "true" },
            { ResourceManager.getString("LANG_COMMON.JOB TITLE"), "title", ResourceManager.getString("LANG_PREFS.RV20001"), ResourceManager.getString("LANG_COMMON.ALL"), "false" },
            { ResourceManager.getString("LANG_COMMON.SITE"), "site", ResourceManager.getString("LANG_PREFS.RV20001"), ResourceManager.getString("LANG_COMMON.ALL"), "true" },
            { ResourceManager.getString("LANG_COMMON.DEPARTMENT"), "dept", ResourceManager.getString("LANG_PREFS.RV20001"), ResourceManager.getString("LANG_COMMON.ALL"), "true" },
            { ResourceManager.getString("LANG_PREFS.RV00297"), "email", ResourceManager.getString("LANG_PREFS.RV20001"), ResourceManager.getString("LANG_PREFS.RV20002"), "false" },
            { ResourceManager.getString("LANG_COMMON.USERNAME"), "uname", ResourceManager.getString("LANG_PREFS.RV20001"), ResourceManager.getString("LANG_PREFS.RV20002"), "false" },
            { ResourceManager.getString("LANG_COMMON.PASSWORD"), "pwd", ResourceManager.getString("LANG_PREFS.RV20001"), ResourceManager.getString("LANG_PREFS.RV20002"), "false" },
            { ResourceManager.getString("LANG_PREFS.RV00300"), "active", ResourceManager.getString("LANG_PREFS.RV20004"), ResourceManager.getString("LANG_PREFS.RV20005"), "false" }
        };
        return columns;
    }

    /// <summary>
    /// This is the default mapping when none is saved: each column id maps to its own row index as
    /// a string, so uniqueid gets "0", fname "1", and so on up to active at "10".
    /// </summary>
    private static Hashtable createMapping(string[,] columns)
    {
        Hashtable mapping = new Hashtable();
        for (int i = 0; i < columns.GetLength(0); i++)
        {
            mapping.Add(columns[i, 1], i.ToString());
        }
        return mapping;
    }

    public static Hashtable getMappingTable(string[,] columns)
    {
        SettingsEntity mapSetting = new SettingsEntity(enUserImportSettingNames.USERIMPORT_MAP);
        // The saved setting is cast straight to Hashtable, the type that saveMapping stored.
        Hashtable mapping = (Hashtable)mapSetting.settingValue;
        if (mapping == null)
        {
            mapping = createMapping(columns);
        }
        return mapping;
    }

    /**************
     * Report File Methods; This section holds the necessary methods for writing the report files.
    **************/
    public static StreamWriter startReportFile(string reportFileName, DateTime importDateTime)
    {
        // The en-US culture fixes the month/day order and the AM/PM marker in the heading,
        // whatever the server's culture is.
        CultureInfo enUSCulture = new CultureInfo("en-US");
        // Creates the userimport folder under the data path, where getReportFileName places report
        // files.
        if (!Directory.Exists(Constants.getDataPath() + "userimport"))
        {
            Directory.CreateDirectory(Constants.getDataPath() + "userimport");
        }
        
        // The file is opened in append mode, so a second run with the same file name adds its
        // report below the first instead of replacing it. The caller owns the returned writer and
        // must close it.
        StreamWriter backupFile = new StreamWriter(reportFileName, true);
        backupFile.Write("<h2>Sync Report <span style=\"font-size:14pt\">({0})</span></h2>\r\n", importDateTime.ToString("MM/dd/yyyy hh:mm:ss tt", enUSCulture));
        backupFile.Write("<b>Note: New users are highlighted in bold.</b>\r\n");
        backupFile.Write("<h3>New/Updated Users</h3>\r\n");
        // The table opened here receives its rows from the writeReportEntry overloads.
        backupFile.Write("<table width=\"100%\"><tr><td width=\"50\">Line #</td><td>User</td><td>Department</td><td>Site</td></tr>\r\n");
        backupFile.Write("<tr><td colspan=\"4\"><hr></td></tr>\r\n");
        return backupFile;
    }

    public static string getReportFileName(DateTime importDateTime)
    {
        CultureInfo enUSCulture = new CultureInfo("en-US");
        // Uses the 24-hour HH with underscores, unlike the 12-hour heading in startReportFile,
        // giving names of the form sync-MM_dd_yyyy-HH_mm_ss.html inside the userimport folder.
        return Constants.getDataPath() + "userimport\\sync-" + importDateTime.ToString("MM_dd_yyyy-HH_mm_ss", enUSCulture) + ".html";
    }

    public static void writeReportEntry(StreamWriter reportHandle, string lineNumber, UsersEntity user, bool isNewUser)
    {
        // New users are written in bold to match the note in the report heading, and all values
        // are HTML-encoded.
        if (isNewUser)
        {
            reportHandle.Write("<tr><td><b>{0}</b></td><td><b>{1} ({2})</b></td>", HttpUtility.HtmlEncode(lineNumber), HttpUtility.HtmlEncode(user.fullName), HttpUtility.HtmlEncode(user.jobTitle.groupName));
            reportHandle.Write("<td><b>{0}</b></td><td><b>{1}</b></td></tr>\r\n", HttpUtility.HtmlEncode(user.department.groupName), HttpUtility.HtmlEncode(user.department.site.groupName));
        }
        else
        {
            reportHandle.Write("<tr><td>{0}</td><td>{1} ({2})</td>", HttpUtility.HtmlEncode(lineNumber), HttpUtility.HtmlEncode(user.fullName), HttpUtility.HtmlEncode(user.jobTitle.groupName));
            reportHandle.Write("<td>{0}</td><td>{1}</td></tr>\r\n", HttpUtility.HtmlEncode(user.department.groupName), HttpUtility.HtmlEncode(user.department.site.groupName));
        }
    }

    /// <summary>
    /// Writes a three-cell row for the Deleted Users table that writeUsersToDelete opens. It has no
    /// line number because those users come from the database, not from the file.
    /// </summary>
    public static void writeReportEntry(StreamWriter reportHandle, UsersEntity deletedUser)
    {
        reportHandle.Write("<tr><td>{0} ({1})</td>", HttpUtility.HtmlEncode(deletedUser.fullName), HttpUtility.HtmlEncode(deletedUser.jobTitle.groupName));
        reportHandle.Write("<td>{0}</td><td>{1}</td></tr>\r\n", HttpUtility.HtmlEncode(deletedUser.department.groupName), HttpUtility.HtmlEncode(deletedUser.department.site.groupName));
    }

    /// <summary>
    /// Writes a row with an error message against a file line number; the message spans the
    /// remaining cells in bold red, and neither value is HTML-encoded here.
    /// </summary>
    public static void writeReportEntry(StreamWriter reportHandle, string lineNumber, string error)
    {
        reportHandle.Write("<tr><td>{0}</td><td colspan=\"4\"><b style=\"color:red\">{1}</b></td></tr>\r\n", lineNumber, error);
    }

    /**************
     * This function will set all users that were not updated to deleted = 1.
     * Note: ManualInput and Archived are also excluded.
     * Param importDateTime is DateTime object with the time which the import happened (ie, create all user's with Now)
     * and then provide the Now to this function for an accurate record.
    **************/
    public static void deleteUsers(DateTime importDateTime)
    {
        // Marks as deleted every user whose DateImported is null or not exactly this time, except
        // users already deleted, archived or entered manually. The value must be the same
        // importTime that saveUser stamped during the run.
        StringBuilder sqlQuery = new StringBuilder(400);
        sqlQuery.Append("update Users set Deleted = 1 where (DateImported <> " + DB.getDateFormat(importDateTime) + " or DateImported is NULL) ");
        sqlQuery.Append("and (Users.Deleted = 0 or Users.Deleted is NULL) and (Users.Archived = 0 or Users.Archived is NULL) and (Users.ManualInput = 0 or Users.ManualInput is NULL)");
        DB.execute(sqlQuery.ToString());
    }

    public static void writeUsersToDelete(DateTime importDateTime, StreamWriter reportHandle)
    {
        UsersCollection users = new UsersCollection();
        // Loads users for the same import time, and the Deleted Users section is written only when
        // at least one is found; otherwise nothing is added to the report.
        users.loadUsersToDelete(importDateTime);
        if (users.getArrayList().Count > 0)
        {
            reportHandle.Write("<h3>Deleted Users</h3>\r\n");
            reportHandle.Write("<table width=\"100%\"><tr><td>User</td><td>Department</td><td>Site</td></tr>\r\n");
            reportHandle.Write("<tr><td colspan=\"4\"><hr></td></tr>\r\n");
            foreach (UsersEntity deletedUser in users.getArrayList())
            {
                writeReportEntry(reportHandle, deletedUser);
            }
            // Closes only the Deleted Users table opened above.
            reportHandle.Write("</table>\r\n");
        }
    }

    public static void purgeOldReports()
    {
        // The purge interval is stored as a number of days in a string. A missing, non-numeric,
        // zero or negative value leaves days at or below 0, so nothing is purged.
        SettingsEntity loadedSetting = new SettingsEntity(enUserImportSettingNames.USERIMPORT_PURGE_INTERVAL);
        int days = 0;
        int.TryParse((string)loadedSetting.settingValue, out days);
        if (days > 0)
        {
            // Every file in the userimport folder is considered, not only report files.
            string[] files = Directory.GetFiles(Constants.getDataPath() + "\\userimport");
            foreach (string file in files)
            {
                DateTime createDate = File.GetCreationTimeUtc(file);
                // Example: with days = 30, a file created 31 days ago has a comparedDate in the
                // past and is deleted, while one created 29 days ago is kept. Both sides are in
                // UTC.
                DateTime comparedDate = createDate.AddDays(days);
                
                //Because we always use currentTime
                if (comparedDate.Ticks <= DateTime.UtcNow.Ticks)
                {
                    File.Delete(file);
                }
            }
        }
    }

    public static void notifySyncResults(string reportFilePath)
    {
        // The setting holds a comma-separated list of addresses, and each address gets its own
        // message with the report attached. Entries are not trimmed, so a space after a comma
        // stays part of the address.
        SettingsEntity loadedSetting = new SettingsEntity(enUserImportSettingNames.USERIMPORT_NOTIFY_EMAIL);
        string emails = (string)loadedSetting.settingValue;
        string[] emailRecipients = emails.Split(',');
        foreach (string emailAddress in emailRecipients)
        {
            Message resultsEmail = new Message(new MessageRecipient(0, emailAddress, ""), "Attached is the Synchronization Report containing the results of the automated User Synchronization.", "Policy and Procedure Manager: Automated User Synchronization Results");
            resultsEmail.addAttachment(reportFilePath);
            resultsEmail.send();
        }
    }

    /// <summary>
    /// Switches the current thread to the given Windows account and returns the context whose Undo
    /// switches back, or null if any step fails. The caller must call Undo on a non-null result.
    /// </summary>
    public static WindowsImpersonationContext impersonateValidUser(String username, string domain, string password)
    {
        WindowsIdentity tempWindowsIdentity;
        IntPtr token = IntPtr.Zero;
        IntPtr tokenDuplicate = IntPtr.Zero;

        // Each step runs only if the previous one succeeded, and any failure falls through to the
        // handle cleanup below.
        if (RevertToSelf())
        {
            if (LogonUserA(username, domain, password, LOGON32_LOGON_INTERACTIVE, LOGON32_PROVIDER_DEFAULT, ref token) != 0)
            {
                if (DuplicateToken(token, 2, ref tokenDuplicate) != 0)
                {
                    tempWindowsIdentity = new WindowsIdentity(tokenDuplicate);
                    WindowsImpersonationContext impersonationContext = tempWindowsIdentity.Impersonate();
                    if (impersonationContext != null)
                    {
                        // Once impersonation has started, both raw token handles are closed before
                        // the context is returned.
                        CloseHandle(token);
                        CloseHandle(tokenDuplicate);
                        return impersonationContext;
                    }
                }
            }
        }
        // On the failure path, this closes whichever handles were opened; IntPtr.Zero marks a
        // handle that was never obtained.
        if (token != IntPtr.Zero)
        {
            CloseHandle(token);
        }
        if (tokenDuplicate != IntPtr.Zero)
        {
            CloseHandle(tokenDuplicate);
        }
        return null;
    }
}
