/*
 * Resolves per-site file locations and settings for an ASP.NET application, and turns the
 * application's enum values and format codes into the fixed strings stored or shown elsewhere. The
 * path helpers start from the site root given by Server.MapPath("~") and rewrite the path segment
 * named bin. isHosted decides, once per request, whether a marker file in the base folder puts the
 * application in multi-site mode; in that mode names get the first label of the request's host
 * name added. INI lookups read whole files, cache their text in HttpContext.Items for the current
 * request, and when hosted fall back from the per-site config.ini to a shared one. Every member
 * except the lookup switches uses HttpContext.Current, so those members only work while a request
 * is being handled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;

namespace EVVOZO.Bll
{
    /// <summary>
    /// Holds no static fields. The only state is the per-request cache in HttpContext.Items under
    /// the keys isHosted, datapath_config, 1_hosting and hosting_config, plus any cache names
    /// callers pass in, so nothing carries over from one request to the next.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Builds a prefix for database names from the first dot-separated label of the requested
        /// host. For a SERVER_NAME of alpha.example.com it returns the literal prefix, then alpha,
        /// then an underscore. When not hosted the result is empty, so callers that prepend it keep
        /// their plain names.
        /// </summary>
        public static string getDBPreFix()
        {
            if (isHosted())
            {
                // SERVER_NAME is the host name for the current request, so one deployment yields a
                // different prefix for each host it is reached under.
                string sDomain = HttpContext.Current.Request.ServerVariables["SERVER_NAME"];

                // Split keeps everything before the first dot. A bare host such as localhost
                // yields the whole name, and an IPv4 address yields only its first number.
                string sDomainPrefix = sDomain.Split('.')[0];
                return "GaldaDex_" + sDomainPrefix + "_";
            }
            else
                return "";
        }

        /// <summary>
        /// Uses the same host-label rule as getDBPreFix but returns only an underscore plus the
        /// label, for example _alpha for alpha.example.com, or empty when not hosted. getDataPath
        /// adds it to the data folder name, so each hosted site gets its own folder.
        /// </summary>
        public static string getDataPostfix()
        {
            if (isHosted())
            {
                string sDomain = HttpContext.Current.Request.ServerVariables["SERVER_NAME"];

                string sDomainPrefix = sDomain.Split('.')[0];
                return "_" + sDomainPrefix;
            }
            else
                return "";
        }

        /// <summary>
        /// Derives the base folder that holds the hosting and dev-mode marker files and the shared
        /// config.ini. It drops every path segment named exactly bin from the site root and joins
        /// the rest with a backslash after each one. For a root of C:\web\bin the result is C:\web\
        /// with a trailing separator. If no segment is named bin, the root comes back unchanged
        /// apart from the added separator.
        /// </summary>
        public static string getPPMBase()
        {
            string sDir = getBinPath();

            string sNewPath = "";

            string[] pathArray = sDir.Split('\\');

            // The comparison is case-sensitive, so a folder named Bin is kept. A root that already
            // ends in a backslash leaves an empty last segment, which adds one more separator to
            // the result.
            for (int i = 0; i < pathArray.Length; i++)
            {
                if (pathArray[i] != "bin")
                {
                    sNewPath += string.Format("{0}\\", pathArray[i]);
                }
            }

            return sNewPath;
        }

        /// <summary>
        /// Returns the physical path of the application root without changing it. getPPMBase and
        /// getDataPath treat any segment named bin in this path as the one to drop or replace.
        /// </summary>
        public static string getBinPath()
        {
            string sDir = HttpContext.Current.Server.MapPath("~");

            return sDir;
        }

        /// <summary>
        /// Maps the site root to the data folder by replacing each bin segment with data plus the
        /// hosting postfix. C:\web\bin becomes C:\web\data\ when not hosted, and C:\web\data_alpha\
        /// for host alpha.example.com when hosted. Callers append \config.ini or other file names
        /// to the result.
        /// </summary>
        public static string getDataPath()
        {
            string sDir = HttpContext.Current.Server.MapPath("~");

            string sNewPath = "";

            string[] pathArray = sDir.Split('\\');

            for (int i = 0; i < pathArray.Length; i++)
            {
                if (pathArray[i] == "bin")
                {
                    // getDataPostfix is called for each bin segment. That call goes through
                    // isHosted, so the first such call in a request also checks for the marker
                    // file on disk.
                    sNewPath += string.Format("{0}\\", "data" + getDataPostfix());
                }
                else
                {
                    sNewPath += string.Format("{0}\\", pathArray[i]);
                }
            }

            return sNewPath;
        }

        /// <summary>
        /// Answers whether 1_hosting.ini exists in the getPPMBase folder. The answer is stored in
        /// HttpContext.Items on first use, so the disk is checked at most once per request, and a
        /// marker added or removed during a request is only seen from the next request on.
        /// </summary>
        public static bool isHosted()
        {
            // Items.Add throws on a duplicate key, so the null check limits the add to the first
            // call in each request.
            if (HttpContext.Current.Items["isHosted"] == null)
                HttpContext.Current.Items.Add("isHosted", File.Exists(getPPMBase() + "\\1_hosting.ini"));

            return ((bool)HttpContext.Current.Items["isHosted"]);
        }

        /// <summary>
        /// Checks for 1_DevMode.dat in the same base folder. Unlike isHosted it is not cached, so
        /// it reads the file system on every call.
        /// </summary>
        public static bool isDevMode()
        {
            return (File.Exists(getPPMBase() + "\\1_DevMode.dat"));
        }

        /// <summary>
        /// Reads a key from the per-site config.ini and creates that file with starter entries
        /// first if it is missing. The datapath_config item is only filled once the config text has
        /// been read and cached, so createConfigIni is called on each call until the first
        /// successful read in a request; it does nothing when the file already exists.
        /// </summary>
        public static string getIniKey(string section, string key)
        {
            if (HttpContext.Current.Items["datapath_config"] == null)
                createConfigIni();

            // Passing config.ini with an empty cache name goes through the known-name branch,
            // which sets datapath_config as the cache key, the same key checked above.
            return getIniKey("config.ini", section, key, "");
        }
        
        /// <summary>
        /// Resolves a key from one INI file. The names config.ini and 1_hosting.ini, matched
        /// without regard to case, are mapped to their fixed locations and cache keys, replacing
        /// any cache name the caller passed. Any other value is taken as a full path and is cached
        /// only if the caller supplies a cache name. When hosted, a config.ini key whose value
        /// comes back empty is looked up again in the shared config.ini under getPPMBase, so a
        /// per-site file only needs the keys it overrides.
        /// </summary>
        public static string getIniKey(string file, string section, string key, string cachedContentsName)
        {
            string filePath = "";

            if (file.ToLower() == "config.ini")
            {
                filePath = getDataPath() + "\\config.ini";
                cachedContentsName = "datapath_config";
            }
            else if (file.ToLower() == "1_hosting.ini")
            {
                filePath = getPPMBase() + "\\1_hosting.ini";
                cachedContentsName = "1_hosting";
            }
            else
            {
                filePath = file;
            }

            string sIniContents = "";

            // An empty cache name means an uncached read: the file is opened and read in full on
            // every call. Only paths other than the two known names reach this branch, because
            // those names always receive a cache name above, so file and filePath are the same
            // here.
            if (cachedContentsName == "")
            {
                StreamReader sr = new StreamReader(file);
                // The finally closes the reader even if ReadToEnd throws. Opening a missing file
                // throws inside the StreamReader constructor, before the try, and that exception
                // reaches the caller.
                try
                {
                    sIniContents = sr.ReadToEnd();
                }
                finally
                {
                    sr.Close();
                }
            }
            else
            {
                // Known files, and custom files given a cache name, are served from the request
                // cache, so repeated lookups within one request read the disk once per file.
                sIniContents = getCachedIniContents(cachedContentsName, filePath);
            }

            if (isHosted())
            {
                // A missing key and a key set to an empty value both give an empty string, so
                // either case falls through to the shared file. The shared file's answer is
                // returned as it is, even when it is also empty.
                if (file.ToLower() == "config.ini" && getIniValue(sIniContents, section, key) == "") //  1) If it's not there lets check the PPM root config
                {
                    filePath = getPPMBase() + "\\config.ini";
                    cachedContentsName = "";
                    sIniContents = getCachedIniContents("hosting_config", filePath);
                    return getIniValue(sIniContents, section, key);
                }
                else
                {
                    return getIniValue(sIniContents, section, key);
                }
            }
            else
            {
                return getIniValue(sIniContents, section, key);
            }
        }

        /// <summary>
        /// Extracts a value by plain text search instead of line-by-line parsing. The section runs
        /// from the first occurrence of [ followed by the section name up to the character before
        /// the next [. The key is the first occurrence of key= inside that section, and the value
        /// runs up to the next carriage return. An empty string comes back when the section, the
        /// key or the value is missing.
        /// </summary>
        private static string getIniValue(string iniContents, string section, string key)
        {
            // Both counters are fixed at 1. incOne steps over the = after the key, and dblInc
            // steps past the [ just found and turns an end index into a length.
            int incOne = 1;
            int dblInc = 1;

            string val = "";

            // The match is ordinal and case-sensitive and needs no closing bracket, so the first
            // header that starts with [ plus the given name is used.
            int iSectionStart = iniContents.IndexOf("[" + section);

            if (iSectionStart > -1)
            {
                // When no later [ exists, IndexOf returns -1 and the subtraction gives -2. The
                // next check turns that into the last index, so the section runs to the end of the
                // text.
                int iSectionEnd = iniContents.IndexOf("[", iSectionStart + dblInc) - incOne;

                if (iSectionEnd < 0)
                    iSectionEnd = iniContents.Length - dblInc;

                // The length is end minus start plus one, so the section text includes its own
                // header and stops just before the next [. In "[A]\r\nk=v\r\n[B]" with section A,
                // the next [ is at 10, the end is 9, and the section holds 10 characters.
                string sectionContents = iniContents.Substring(iSectionStart, iSectionEnd - iSectionStart + dblInc);

                // A plain substring search for the key followed by =, anywhere in the section
                // text; the first occurrence is used, and case must match.
                int iKeyStart = sectionContents.IndexOf(key + "=");

                if (iKeyStart > -1)
                {
                    // Only a carriage return ends a value. Text with no carriage return after the
                    // key, such as a last line with no newline, runs to the end of the section.
                    int iEnd = sectionContents.IndexOf("\r", iKeyStart);

                    if (iEnd < 0)
                        iEnd = sectionContents.Length;

                    // The value starts after the key and the =. In the example above, k= is found
                    // at 5, so the start is 5 + 1 + 1 = 7. The next carriage return is at 8, so
                    // the length is 8 - 7 = 1 and the value is v. An entry such as k= followed
                    // directly by a carriage return fails this test and keeps the empty default.
                    if (iEnd > iKeyStart + key.Length + incOne)
                    {
                        val = sectionContents.Substring(iKeyStart + key.Length + incOne, iEnd - (iKeyStart + key.Length + incOne));
                    }
                }
            }

            return val;
        }

        /// <summary>
        /// Returns a file's full text from the request's Items under objName, reading the file from
        /// disk only when that entry is absent or empty. An empty file therefore stores nothing
        /// useful and is read again on every call. The cache ends with the request, so edits on
        /// disk show up from the next request.
        /// </summary>
        private static string getCachedIniContents(string objName, string file)
        {
            if (HttpContext.Current.Items[objName] == null || (string)HttpContext.Current.Items[objName] == "")
            {
                StreamReader sr = new StreamReader(file);

                string sIniContents = "";

                try
                {
                    sIniContents = sr.ReadToEnd();
                }
                finally
                {
                    sr.Close();
                }
                // The indexer is used here rather than Add, so an existing empty entry is
                // overwritten instead of raising a duplicate-key error.
                HttpContext.Current.Items[objName] = sIniContents;
            }

            return (string)HttpContext.Current.Items[objName];
        }

        /// <summary>
        /// Writes a starter config.ini into the data folder, using the IniReader class from
        /// Org.Mentalis.Files, only when no such file exists. The file gets username and password
        /// entries in MAIN and an empty imagepath in SKIN. An existing file is left as it is.
        /// </summary>
        private static void createConfigIni()
        {
            string sIniFile = getDataPath() + "\\config.ini";
                
            if (!File.Exists(sIniFile))
            {
                Org.Mentalis.Files.IniReader portalIni = new Org.Mentalis.Files.IniReader(sIniFile);
                portalIni.Write("MAIN", "username", "admin");
                portalIni.Write("MAIN", "password", "admin");
                portalIni.Write("MAIN", "");
                portalIni.Write("SKIN", "imagepath", "");
            }
        }

        /// <summary>
        /// Returns true when the given pair matches the MAIN username and password from either of
        /// two sources. The first is getIniKey's per-site lookup, which can fall back to the shared
        /// file when hosted. The second is a direct, uncached read of one config.ini chosen by
        /// hosting mode. Username and password must both come from the same source, and the
        /// comparisons are exact and case-sensitive.
        /// </summary>
        public static bool verifyConfigAuth(string username, string password)
        {
            //  Locate config file, hosted or not
            string sIniFile;

            // In hosted mode the second check reads the shared config.ini in the base folder.
            // Otherwise it reads the per-site file in the data folder, which the first check has
            // already read through the cache, so that file is read again.
            if (isHosted())
            {
                sIniFile = EVVOZO.Bll.Constants.getPPMBase() + "\\config.ini";
            }
            else
            {
                sIniFile = EVVOZO.Bll.Constants.getDataPath() + "\\config.ini";
            }

            // sIniFile is a full path rather than one of the two known names, so these
            // four-argument calls take the uncached branch and open the file on each call. The ||
            // means this second pair of reads happens only when the first pair does not match.
            if ((EVVOZO.Bll.Constants.getIniKey("MAIN", "username") == username && EVVOZO.Bll.Constants.getIniKey("MAIN", "password") == password) ||
                (EVVOZO.Bll.Constants.getIniKey(sIniFile, "MAIN", "username", "") == username && EVVOZO.Bll.Constants.getIniKey(sIniFile, "MAIN", "password", "") == password))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Maps each document status to the lowercase text used for it. REVIEW and APPROVAL become
        /// processreview and processapprove instead of their own names. An enum value with no case
        /// here gives an empty string.
        /// </summary>
        public static string getDocumentStatus(enDocumentStatus status)
        {
            string sStatus = "";

            switch (status)
            {
                case enDocumentStatus.DRAFT:
                    {
                        sStatus = "draft";
                        break;
                    }
                case enDocumentStatus.REVIEW:
                    {
                        sStatus = "processreview";
                        break;
                    }
                case enDocumentStatus.APPROVAL:
                    {
                        sStatus = "processapprove";
                        break;
                    }
                case enDocumentStatus.PENDING:
                    {
                        sStatus = "pending";
                        break;
                    }
                case enDocumentStatus.APPROVED:
                    {
                        sStatus = "approved";
                        break;
                    }
                case enDocumentStatus.ARCHIVED:
                    {
                        sStatus = "archived";
                        break;
                    }
            }

            return sStatus;
        }

        /// <summary>
        /// Returns public, private or specified for the three view types, and an empty string for
        /// any other value.
        /// </summary>
        public static string getDocumentViewType(enDocumentViewType viewType)
        {
            string sViewType = "";

            switch (viewType)
            {
                case enDocumentViewType.PUBLIC:
                    {
                        sViewType = "public";
                        break;
                    }
                case enDocumentViewType.PRIVATE:
                    {
                        sViewType = "private";
                        break;
                    }
                case enDocumentViewType.SPECIFIED:
                    {
                        sViewType = "specified";
                        break;
                    }
            }

            return sViewType;
        }

        /// <summary>
        /// Maps a permission to its short code. CATEGORIES becomes cat, and every other listed
        /// value becomes its own name in lowercase. Unlisted values return an empty string.
        /// </summary>
        public static string getUserPermission(enUserPermissions permission)
        {
            string sPermission = "";

            switch (permission)
            {
                case enUserPermissions.DCA:
                    {
                        sPermission = "dca";
                        break;
                    }
                case enUserPermissions.HR:
                    {
                        sPermission = "hr";
                        break;
                    }
                case enUserPermissions.IT:
                    {
                        sPermission = "it";
                        break;
                    }
                case enUserPermissions.CATEGORIES:
                    {
                        sPermission = "cat";
                        break;
                    }
                case enUserPermissions.TEMPLATE:
                    {
                        sPermission = "template";
                        break;
                    }
                case enUserPermissions.ARCHIVED:
                    {
                        sPermission = "archived";
                        break;
                    }
                case enUserPermissions.ALLSITES:
                    {
                        sPermission = "allsites";
                        break;
                    }
            }

            return sPermission;
        }

        /// <summary>
        /// Gives the key name under which each application option is kept, with the casing exactly
        /// as written. Several keys differ from the enum name: DEFAULTLANGUAGE, DEFAULTDATEFORMAT,
        /// DEFAULTTIMEFORMAT and DEFAULTTIMEZONE get an AppDefault prefix, TIMEZONEARRAYTZ becomes
        /// AppDefaultTimeZoneArrayTimeZone, UNICODECHARS maps to dbUse16BitChars and
        /// ADAUTHINSTALLED to ActiveDirectoryAuthInstalled. Unlisted values give an empty key.
        /// </summary>
        public static string getApplicationOptionName(enApplicationOptions option)
        {
            string sOption = "";

            switch (option)
            {
                case enApplicationOptions.DBHOST:
                    {
                        sOption = "dbHost";
                        break;
                    }
                case enApplicationOptions.DBTYPE:
                    {
                        sOption = "dbType";
                        break;
                    }
                case enApplicationOptions.DBSIMPLETYPE:
                    {
                        sOption = "dbSimpleType";
                        break;
                    }
                case enApplicationOptions.DBTYPELONGNAME:
                    {
                        sOption = "dbTypeLongName";
                        break;
                    }
                case enApplicationOptions.DBNAME:
                    {
                        sOption = "dbName";
                        break;
                    }
                case enApplicationOptions.DBDEFAULTNAME:
                    {
                        sOption = "dbDefaultName";
                        break;
                    }
                case enApplicationOptions.DBUSERNAME:
                    {
                        sOption = "dbUsername";
                        break;
                    }
                case enApplicationOptions.DBPASS:
                    {
                        sOption = "dbPass";
                        break;
                    }
                case enApplicationOptions.DBPORT:
                    {
                        sOption = "dbPort";
                        break;
                    }
                case enApplicationOptions.DBBACKUPOPTION:
                    {
                        sOption = "dbBackupOption";
                        break;
                    }
                case enApplicationOptions.SESSIONDURATION:
                    {
                        sOption = "SessionDuration";
                        break;
                    }
                case enApplicationOptions.DATAFILESDEFAULTROOTPATH:
                    {
                        sOption = "DataFilesDefaultRootPath";
                        break;
                    }
                case enApplicationOptions.DEFAULTLANGUAGE:
                    {
                        sOption = "AppDefaultLanguage";
                        break;
                    }
                case enApplicationOptions.DEFAULTDATEFORMAT:
                    {
                        sOption = "AppDefaultDateFormat";
                        break;
                    }
                case enApplicationOptions.DEFAULTTIMEFORMAT:
                    {
                        sOption = "AppDefaultTimeFormat";
                        break;
                    }
                case enApplicationOptions.DEFAULTTIMEZONE:
                    {
                        sOption = "AppDefaultTimeZone";
                        break;
                    }
                case enApplicationOptions.TIMEZONEARRAYTZ:
                    {
                        //TimeZone ARRAY
                        sOption = "AppDefaultTimeZoneArrayTimeZone";
                        break;
                    }
                case enApplicationOptions.UNICODECHARS:
                    {
                        //Unicode Character Support
                        sOption = "dbUse16BitChars";
                        break;
                    }
                case enApplicationOptions.PDFCONVERTERINSTALLED:
                    {
                        //Module: PdfConverter
                        sOption = "PDFConverterInstalled";
                        break;
                    }
                case enApplicationOptions.VIEWMODULEINSTALLED:
                    {
                        //Module: Document Viewer
                        sOption = "ViewModuleInstalled";
                        break;
                    }
                case enApplicationOptions.ADAUTHINSTALLED:
                    {
                        //Module: Authentication
                        sOption = "ActiveDirectoryAuthInstalled";
                        break;
                    }
                case enApplicationOptions.ISYSINSTALLED:
                    {
                        //Module: iSYSSearch
                        sOption = "ISYSInstalled";
                        break;
                    }
            }

            return sOption;
        }

        /// <summary>
        /// Maps assignment roles to their codes. REQUIREDREADER and ALLOWEDREADER shorten to
        /// require and allow, and COMMENTER becomes comment. The three DONE values become
        /// reviewdone, approvedone and readdone. Unlisted values give an empty string.
        /// </summary>
        public static string getDocumentAssignmentType(enDocumentAssignmentType assnType)
        {
            string sType = "";

            switch (assnType)
            {
                case enDocumentAssignmentType.REVIEWER:
                    {
                        sType = "reviewer";
                        break;
                    }
                case enDocumentAssignmentType.APPROVER:
                    {
                        sType = "approver";
                        break;
                    }
                case enDocumentAssignmentType.REQUIREDREADER:
                    {
                        sType = "require";
                        break;
                    }
                case enDocumentAssignmentType.ALLOWEDREADER:
                    {
                        sType = "allow";
                        break;
                    }
                case enDocumentAssignmentType.COMMENTER:
                    {
                        sType = "comment";
                        break;
                    }
                case enDocumentAssignmentType.IN:
                    {
                        sType = "in";
                        break;
                    }
                case enDocumentAssignmentType.REVIEWERDONE:
                    {
                        sType = "reviewdone";
                        break;
                    }
                case enDocumentAssignmentType.APPROVERDONE:
                    {
                        sType = "approvedone";
                        break;
                    }
                case enDocumentAssignmentType.READERDONE:
                    {
                        sType = "readdone";
                        break;
                    }
            }

            return sType;
        }

        /// <summary>
        /// Returns the full display-style name for each database-level setting, with spaces and
        /// capitals, rather than a short code. For example, DEF_REV_INT becomes Default Review
        /// Interval and DBGUID becomes Database GUID. Unlisted values give an empty string.
        /// </summary>
        public static string getDBSettingName(enDBSettingNames settingName)
        {
            string sSettingName = "";

            switch (settingName)
            {
                case enDBSettingNames.BUS_TITLE:
                    {
                        sSettingName = "Business Title";
                        break;
                    }
                case enDBSettingNames.ARRLIST_SHOW_ALL_ITEMS:
                    {
                        sSettingName = "Show All Items in Arrangement List";
                        break;
                    }
                case enDBSettingNames.ARRLIST_SHOW_DOCUMENT_COUNT:
                    {
                        sSettingName = "Show Document Count in Arrangement List";
                        break;
                    }
                case enDBSettingNames.DEF_REV_INT:
                    {
                        sSettingName = "Default Review Interval";
                        break;
                    }
                case enDBSettingNames.WARN_BEFORE_REVIEW:
                    {
                        sSettingName = "Warn X Months before Due for Review";
                        break;
                    }
                case enDBSettingNames.PUBLIC_DOC_COMMENTS:
                    {
                        sSettingName = "Public Access to Reader Comments";
                        break;
                    }
                case enDBSettingNames.USE_WATER_MARK:
                    {
                        sSettingName = "Use Water Mark";
                        break;
                    }
                case enDBSettingNames.WATER_MARK_COLOR:
                    {
                        sSettingName = "Water Mark Color";
                        break;
                    }
                case enDBSettingNames.AUTO_REF_NUM:
                    {
                        sSettingName = "Use Auto Reference Numbering";
                        break;
                    }
                case enDBSettingNames.AUTO_REF_START:
                    {
                        sSettingName = "Auto Reference Numbering Start";
                        break;
                    }
                case enDBSettingNames.AUTO_REF_OFFSET:
                    {
                        sSettingName = "Auto Reference Numbering Offset";
                        break;
                    }
                case enDBSettingNames.USE_FILES_FOR_DATA:
                    {
                        sSettingName = "Use Files For Data";
                        break;
                    }
                case enDBSettingNames.DATA_FILES_PATH:
                    {
                        sSettingName = "Data Files Path";
                        break;
                    }
                case enDBSettingNames.DB_VERSION:
                    {
                        sSettingName = "Database Version";
                        break;
                    }
                case enDBSettingNames.GLOBAL_LOCKOUT:
                    {
                        sSettingName = "Global Lockout";
                        break;
                    }
                case enDBSettingNames.DBGUID:
                    {
                        sSettingName = "Database GUID";
                        break;
                    }
            }
            return sSettingName;
        }

        /// <summary>
        /// Follows the same pattern for e-mail settings. The capitals vary from name to name, as in
        /// SMTP Domain beside SMTP port, and are part of the returned text. PROCESS maps to Process
        /// but do not email, and DATETIME_NOT_PENDING_NOTICES_SENT maps to Pending Notices Sent.
        /// Unlisted values give an empty string.
        /// </summary>
        public static string getEmailSettingName(enEmailSettingNames emailSettingName)
        {
            string sSettingName = "";

            switch (emailSettingName)
            {
                case enEmailSettingNames.INSTALL_SERVICE:
                    {
                        sSettingName = "Install service";
                        break;
                    }
                case enEmailSettingNames.MAIL_SEND_INTERVAL:
                    {
                        sSettingName = "Send mail interval";
                        break;
                    }
                case enEmailSettingNames.REMIND_INTERVAL:
                    {
                        sSettingName = "Send reminder interval";
                        break;
                    }
                case enEmailSettingNames.SERVER_AUTH:
                    {
                        sSettingName = "Server requires auth";
                        break;
                    }
                case enEmailSettingNames.SMTP_SERVER:
                    {
                        sSettingName = "SMTP server";
                        break;
                    }
                case enEmailSettingNames.SMTP_PORT:
                    {
                        sSettingName = "SMTP port";
                        break;
                    }
                case enEmailSettingNames.SMTP_DOMAIN:
                    {
                        sSettingName = "SMTP Domain";
                        break;
                    }
                case enEmailSettingNames.SMTP_AUTH_ACCT:
                    {
                        sSettingName = "SMTP server account";
                        break;
                    }
                case enEmailSettingNames.SMTP_AUTH_PASS:
                    {
                        sSettingName = "SMTP server password";
                        break;
                    }
                case enEmailSettingNames.SENDER_EMAIL:
                    {
                        sSettingName = "Sender email";
                        break;
                    }
                case enEmailSettingNames.LINK_URL:
                    {
                        sSettingName = "Link URL";
                        break;
                    }
                case enEmailSettingNames.PROCESS:
                    {
                        sSettingName = "Process but do not email";
                        break;
                    }
                case enEmailSettingNames.DATETIME_NOT_PENDING_NOTICES_SENT:
                    {
                        sSettingName = "Pending Notices Sent";
                        break;
                    }
                case enEmailSettingNames.DATETIME_EXPIRATION_NOTICES_SENT:
                    {
                        sSettingName = "Expiration Notices Sent";
                        break;
                    }
                case enEmailSettingNames.SMTP_WORKSTATION:
                    {
                        sSettingName = "SMTP Workstation";
                        break;
                    }
            }

            return sSettingName;
        }

        /// <summary>
        /// Gives the names of the login settings. The four IP_ values form two from/to pairs, one
        /// for allowed and one for public addresses, and LOG_LOGOUTS is named Log Logoffs. Unlisted
        /// values give an empty string.
        /// </summary>
        public static string getLoginSettingName(enLoginSettingNames loginSettingName)
        {
            string sSettingName = "";

            switch (loginSettingName)
            {
                case enLoginSettingNames.TIMEOUT:
                    {
                        sSettingName = "Login Timeout";
                        break;
                    }
                case enLoginSettingNames.LOGIN_OPTION:
                    {
                        sSettingName = "Login Option";
                        break;
                    }
                case enLoginSettingNames.LOGIN_MSG:
                    {
                        sSettingName = "Login Screen Message";
                        break;
                    }
                case enLoginSettingNames.LOGIN_ATTEMPTS:
                    {
                        sSettingName = "Num of Login Attempts";
                        break;
                    }
                case enLoginSettingNames.ATTEMPTS_INTERVAL:
                    {
                        sSettingName = "Time Between Login Re-Attempts";
                        break;
                    }
                case enLoginSettingNames.LOCKOUT_TIMEOUT:
                    {
                        sSettingName = "Lockout Timeout";
                        break;
                    }
                case enLoginSettingNames.LOG_LOGINS:
                    {
                        sSettingName = "Log Login Attempts";
                        break;
                    }
                case enLoginSettingNames.LOG_LOGOUTS:
                    {
                        sSettingName = "Log Logoffs";
                        break;
                    }
                case enLoginSettingNames.IP_ALLOW_FROM:
                    {
                        sSettingName = "IP Address Allowed From";
                        break;
                    }
                case enLoginSettingNames.IP_ALLOW_TO:
                    {
                        sSettingName = "IP Address Allowed To";
                        break;
                    }
                case enLoginSettingNames.IP_PUBLIC_FROM:
                    {
                        sSettingName = "IP Address Public From";
                        break;
                    }
                case enLoginSettingNames.IP_PUBLIC_TO:
                    {
                        sSettingName = "IP Address Public To";
                        break;
                    }
            }

            return sSettingName;
        }

        /// <summary>
        /// Gives the names of the password policy settings. PASSWORD_UCASE, PASSWORD_SPECIAL and
        /// PASSWORD_NUMERIC are named as character counts, and USER_PWD_CHANGE becomes Allow User
        /// Non-Required Password Changes. Unlisted values give an empty string.
        /// </summary>
        public static string getPasswordSettingName(enPasswordSettingNames passwordSettingName)
        {
            string sSettingName = "";

            switch (passwordSettingName)
            {
                case enPasswordSettingNames.PASSWORD_LENGTH:
                    {
                        sSettingName = "Required Password Length";
                        break;
                    }
                case enPasswordSettingNames.USER_PWD_CHANGE:
                    {
                        sSettingName = "Allow User Non-Required Password Changes";
                        break;
                    }
                case enPasswordSettingNames.CHANGE_PASSWORD_INT:
                    {
                        sSettingName = "Change Password Interval";
                        break;
                    }
                case enPasswordSettingNames.CHG_PASSWORD_FIRST_LOGIN:
                    {
                        sSettingName = "Change Password on First Login";
                        break;
                    }
                case enPasswordSettingNames.PASSWORD_HISTORY:
                    {
                        sSettingName = "Password History";
                        break;
                    }
                case enPasswordSettingNames.PASSWORD_UCASE:
                    {
                        sSettingName = "Uppercase Character Count";
                        break;
                    }
                case enPasswordSettingNames.PASSWORD_SPECIAL:
                    {
                        sSettingName = "Special Character Count";
                        break;
                    }
                case enPasswordSettingNames.PASSWORD_NUMERIC:
                    {
                        sSettingName = "Numeric Character Count";
                        break;
                    }
            }

            return sSettingName;
        }

        /// <summary>
        /// Gives the names of the Active Directory settings, each beginning with Active Directory.
        /// AD_SYCH maps to Active Directory Synch, and AD_ALT_METHOD maps to Active Directory Alt
        /// Filter. Unlisted values give an empty string.
        /// </summary>
        public static string getADSettingName(enADSettingNames adSettingName)
        {
            string sSettingName = "";

            switch (adSettingName)
            {
                case enADSettingNames.AD_DOMAIN:
                    {
                        sSettingName = "Active Directory Domain";
                        break;
                    }
                case enADSettingNames.AD_USER:
                    {
                        sSettingName = "Active Directory User";
                        break;
                    }
                case enADSettingNames.AD_PASSWORD:
                    {
                        sSettingName = "Active Directory Password";
                        break;
                    }
                case enADSettingNames.AD_SITE:
                    {
                        sSettingName = "Active Directory Site";
                        break;
                    }
                case enADSettingNames.AD_ALT_METHOD:
                    {
                        sSettingName = "Active Directory Alt Filter";
                        break;
                    }
                case enADSettingNames.AD_BASEDN:
                    {
                        sSettingName = "Active Directory Base DN";
                        break;
                    }
                case enADSettingNames.AD_FILTER:
                    {
                        sSettingName = "Active Directory Filter";
                        break;
                    }
                case enADSettingNames.AD_SYCH:
                    {
                        sSettingName = "Active Directory Synch";
                        break;
                    }
                case enADSettingNames.AD_SYNCHTIME:
                    {
                        sSettingName = "Active Directory Synch Time";
                        break;
                    }
                case enADSettingNames.AD_LASTSYNCHDATE:
                    {
                        sSettingName = "Active Directory Last AD Synch Date";
                        break;
                    }
                case enADSettingNames.AD_RESTOREDELETED:
                    {
                        sSettingName = "Active Directory Restore Deleted";
                        break;
                    }
                case enADSettingNames.AD_ROOT:
                    {
                        sSettingName = "Active Directory Root";
                        break;
                    }
                case enADSettingNames.AD_EMAILFAIL:
                    {
                        sSettingName = "Active Directory Email Failure";
                        break;
                    }
            }

            return sSettingName;
        }

        /// <summary>
        /// Gives the names of the user import settings, each beginning with User Import. The purge
        /// interval uses the shortened User Import Report Purge Int. Unlisted values give an empty
        /// string.
        /// </summary>
        public static string getUserImportSettingName(enUserImportSettingNames settingName)
        {
            string sSettingName = "";

            switch (settingName)
            {
                case enUserImportSettingNames.USERIMPORT_MAP:
                    {
                        sSettingName = "User Import CSV/TAB Mapping";
                        break;
                    }
                case enUserImportSettingNames.USERIMPORT_DOMAIN:
                    {
                        sSettingName = "User Import Domain";
                        break;
                    }
                case enUserImportSettingNames.USERIMPORT_USERNAME:
                    {
                        sSettingName = "User Import Username";
                        break;
                    }
                case enUserImportSettingNames.USERIMPORT_PASSWORD:
                    {
                        sSettingName = "User Import Password";
                        break;
                    }
                case enUserImportSettingNames.USERIMPORT_SYNCH_TIME:
                    {
                        sSettingName = "User Import Sync Time";
                        break;
                    }
                case enUserImportSettingNames.USERIMPORT_FILEPATH:
                    {
                        sSettingName = "User Import File Path";
                        break;
                    }
                case enUserImportSettingNames.USERIMPORT_NOTIFY_EMAIL:
                    {
                        sSettingName = "User Import Notify Email";
                        break;
                    }
                case enUserImportSettingNames.USERIMPORT_PURGE_INTERVAL:
                    {
                        sSettingName = "User Import Report Purge Int";
                        break;
                    }
                case enUserImportSettingNames.USERIMPORT_ACTIVATED:
                    {
                        sSettingName = "User Import Activated";
                        break;
                    }
            }

            return sSettingName;
        }

        /// <summary>
        /// Maps log actions to lowercase codes with the underscores removed, for example
        /// STATUS_CHANGE to statuschange and MERGERIGHTINTOLEFT to mergerightintoleft. Unlisted
        /// values give an empty string.
        /// </summary>
        public static string getLogAction(enLogActions logAction)
        {
            string sLogAction = "";

            switch (logAction)
            {
                case enLogActions.RENAME:
                    {
                        sLogAction = "rename";
                        break;
                    }
                case enLogActions.DELETE:
                    {
                        sLogAction = "delete";
                        break;
                    }
                case enLogActions.ADD:
                    {
                        sLogAction = "add";
                        break;
                    }
                case enLogActions.ASSIGN:
                    {
                        sLogAction = "assign";
                        break;
                    }
                case enLogActions.UNASSIGN:
                    {
                        sLogAction = "unassign";
                        break;
                    }
                case enLogActions.MERGERIGHTINTOLEFT:
                    {
                        sLogAction = "mergerightintoleft";
                        break;
                    }
                case enLogActions.STATUS_CHANGE:
                    {
                        sLogAction = "statuschange";
                        break;
                    }
                case enLogActions.OWNER_CHANGE:
                    {
                        sLogAction = "ownerchange";
                        break;
                    }
                case enLogActions.PROXY_CHANGE:
                    {
                        sLogAction = "proxychange";
                        break;
                    }
            }

            return sLogAction;
        }

        /// <summary>
        /// Maps what a logged action concerns to its lowercase code. Each code is the enum name in
        /// lowercase, except BUSTITLE, which becomes businesstitle. Unlisted values give an empty
        /// string.
        /// </summary>
        public static string getLogRelationship(enLogRelationships logRelationship)
        {
            string sLogRelationship = "";

            switch (logRelationship)
            {
                case enLogRelationships.GROUP:
                    {
                        sLogRelationship = "group";
                        break;
                    }
                case enLogRelationships.DOC:
                    {
                        sLogRelationship = "doc";
                        break;
                    }
                case enLogRelationships.USER:
                    {
                        sLogRelationship = "user";
                        break;
                    }
                case enLogRelationships.PARENTDOCCHILDDOC:
                    {
                        sLogRelationship = "parentdocchilddoc";
                        break;
                    }
                case enLogRelationships.DOCUSER:
                    {
                        sLogRelationship = "docuser";
                        break;
                    }
                case enLogRelationships.USERGROUP:
                    {
                        sLogRelationship = "usergroup";
                        break;
                    }
                case enLogRelationships.DOCGROUP:
                    {
                        sLogRelationship = "docgroup";
                        break;
                    }
                case enLogRelationships.PARENTGRPCHILDGRP:
                    {
                        sLogRelationship = "parentgrpchildgrp";
                        break;
                    }
                case enLogRelationships.PARENTUSERCHILDUSER:
                    {
                        sLogRelationship = "parentuserchilduser";
                        break;
                    }
                case enLogRelationships.BUSTITLE:
                    {
                        sLogRelationship = "businesstitle";
                        break;
                    }
            }

            return sLogRelationship;
        }

        /// <summary>
        /// Turns a stored date format code, a digit from 0 to 7 held as a string, into the pattern
        /// shown to users, for example DD/MM/YYYY for 1. Any other code, including null, which
        /// matches no case, shows MM/DD/YYYY, the same as 0.
        /// </summary>
        public static string getDateFormatDisplay(string dateFormat)
        {
            string sDateFormat = "MM/DD/YYYY";

            switch (dateFormat)
            {
                case "0":
                    {
                        sDateFormat = "MM/DD/YYYY";
                        break;
                    }
                case "1":
                    {
                        sDateFormat = "DD/MM/YYYY";
                        break;
                    }
                case "2":
                    {
                        sDateFormat = "DD.MM.YYYY";
                        break;
                    }
                case "3":
                    {
                        sDateFormat = "DD-MM-YYYY";
                        break;
                    }
                case "4":
                    {
                        sDateFormat = "YYYY/MM/DD";
                        break;
                    }
                case "5":
                    {
                        sDateFormat = "YYYY.MM.DD";
                        break;
                    }
                case "6":
                    {
                        sDateFormat = "YYYY-MM-DD";
                        break;
                    }
                case "7":
                    {
                        sDateFormat = "MM-DD-YYYY";
                        break;
                    }
            }

            return sDateFormat;
        }

        /// <summary>
        /// Gives the .NET custom format string for the same codes, using lowercase dd and yyyy for
        /// day and year and MM for month. An unknown code falls back to yyyy.MM.dd, which is code
        /// 5's pattern, while getDateFormatDisplay falls back to code 0's text. In .NET formatting,
        /// the / in codes 0, 1 and 4 is replaced by the current culture's date separator.
        /// </summary>
        public static string getDateFormatString(string dateFormat)
        {
            string sDateFormat = "yyyy.MM.dd";

            switch (dateFormat)
            {
                case "0":
                    {
                        sDateFormat = "MM/dd/yyyy";
                        break;
                    }
                case "1":
                    {
                        sDateFormat = "dd/MM/yyyy";
                        break;
                    }
                case "2":
                    {
                        sDateFormat = "dd.MM.yyyy";
                        break;
                    }
                case "3":
                    {
                        sDateFormat = "dd-MM-yyyy";
                        break;
                    }
                case "4":
                    {
                        sDateFormat = "yyyy/MM/dd";
                        break;
                    }
                case "5":
                    {
                        sDateFormat = "yyyy.MM.dd";
                        break;
                    }
                case "6":
                    {
                        sDateFormat = "yyyy-MM-dd";
                        break;
                    }
                case "7":
                    {
                        sDateFormat = "MM-dd-yyyy";
                        break;
                    }
            }

            return sDateFormat;
        }

        /// <summary>
        /// Maps time format codes 0 to 4 to the text shown to users. Here MM stands for minutes,
        /// and am/pm marks the 12-hour forms, codes 0 and 2. Any other code shows code 0's text.
        /// </summary>
        public static string getTimeFormatDisplay(string timeFormat)
        {
            string sTimeFormat = "HH:MM am/pm";

            switch (timeFormat)
            {
                case "0":
                    {
                        sTimeFormat = "HH:MM am/pm";
                        break;
                    }
                case "1":
                    {
                        sTimeFormat = "HH:MM";
                        break;
                    }
                case "2":
                    {
                        sTimeFormat = "HH.MM am/pm";
                        break;
                    }
                case "3":
                    {
                        sTimeFormat = "HH.MM";
                        break;
                    }
                case "4":
                    {
                        sTimeFormat = "HH,MM";
                        break;
                    }
            }

            return sTimeFormat;
        }

        /// <summary>
        /// Gives the .NET time pattern for each code. h with tt gives a 12-hour clock with an AM/PM
        /// designator, and HH gives a 24-hour clock. A time of 14:05 formats as 2:05 PM for 0,
        /// 14:05 for 1, 2.05 PM for 2, 14.05 for 3 and 14,05 for 4. The designator text, and the
        /// separator that : stands for, come from the current culture. Unknown codes use h:mm tt.
        /// </summary>
        public static string getTimeFormatString(string timeFormat)
        {
            string sTimeFormat = "h:mm tt";

            switch (timeFormat)
            {
                case "0":
                    {
                        sTimeFormat = "h:mm tt";
                        break;
                    }
                case "1":
                    {
                        sTimeFormat = "HH:mm";
                        break;
                    }
                case "2":
                    {
                        sTimeFormat = "h.mm tt";
                        break;
                    }
                case "3":
                    {
                        sTimeFormat = "HH.mm";
                        break;
                    }
                case "4":
                    {
                        sTimeFormat = "HH,mm";
                        break;
                    }
            }

            return sTimeFormat;
        }
    }
}
