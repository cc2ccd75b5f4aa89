using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Conversive.PHPSerializationLibrary;
using System.IO;
using EVVOZO.Bll;

public static class ApplicationOptions
{
    private static Hashtable options = new Hashtable();
    private static String fileContents;
    private static DateTime lastKnownFileWrite;

    /// <summary>
    /// Clears the cached options and the cached file contents
    /// </summary>
    public static void clearCachedOptions()
    {
        options = new Hashtable();
        fileContents = null;
    }
	/// <summary>
    /// Load the applicationOptions from file, i.e. applicationOptions.dat, and read it as a hash
    /// table so you'll have the options value. The file contents are cached so disk IO is not done
    /// unless the file gets updated and the cache is purged.
    /// </summary>
    /// <param name="optionName"></param>
    /// <returns></returns>
    public static String getOption(String optionName)
    {
        String path = parsePath();

        // compare the file write time with the last known file write - if different the file has been edited and the cached contents are no longer valid.
        if (lastKnownFileWrite != File.GetLastWriteTime(path))
        {
            ApplicationOptions.clearCachedOptions();
        }

        // if the fileContents are null, the cached file contents don't exist, read the file from disk.
        // this should only happen after clearCachedOptions event.
        if (fileContents == null)
        {
            // The write time is taken before the read. An edit landing between the two calls
            // leaves a newer timestamp on disk, so the next call reloads.
            lastKnownFileWrite = File.GetLastWriteTime(path);
            fileContents = File.ReadAllText(path);
        }

        Serializer serializer = new Serializer();
        // The cached text is deserialized again on every call. The file must hold a serialized
        // associative array, or this cast throws.
        Hashtable storedFileOptions = (Hashtable)serializer.Deserialize(fileContents);

        Hashtable defaultOptions = new Hashtable();
        // Hashtable.Add throws ArgumentException if two enum values map to the same option name.
        defaultOptions.Add(Constants.getApplicationOptionName(enApplicationOptions.DATAFILESDEFAULTROOTPATH), "data/docs/main");
        defaultOptions.Add(Constants.getApplicationOptionName(enApplicationOptions.SESSIONDURATION), "1800");
        defaultOptions.Add(Constants.getApplicationOptionName(enApplicationOptions.DEFAULTLANGUAGE), "en_us");
        defaultOptions.Add(Constants.getApplicationOptionName(enApplicationOptions.DEFAULTTIMEZONE), "America/New York");
        defaultOptions.Add(Constants.getApplicationOptionName(enApplicationOptions.DEFAULTDATEFORMAT), "0");
        defaultOptions.Add(Constants.getApplicationOptionName(enApplicationOptions.DEFAULTTIMEFORMAT), "0");
        defaultOptions.Add(Constants.getApplicationOptionName(enApplicationOptions.UNICODECHARS), "false");

        String returnValue = "";
        if (storedFileOptions.ContainsKey(optionName))
        {
            // Serialized booleans come back as bool and are turned into the strings "true" or
            // "false".
            if (storedFileOptions[optionName] is bool)
            {
                returnValue = "false";
                if ((bool)storedFileOptions[optionName] == Boolean.Parse("true"))
                {
                    returnValue = "true";
                }
            }
            else
            {
                // Any other stored type, such as an integer, throws InvalidCastException here. A
                // stored empty string is returned as is, without falling back to a default.
                returnValue = (String)storedFileOptions[optionName];
            }
        }
        else
        {
            // Lookup order is the file, then the ini DATABASE section, then the built-in defaults.
            // A name found in none of them returns null.
            returnValue = getDefaultDBValue(optionName);

            if (returnValue == "")
            {
                returnValue = (String)defaultOptions[optionName];
            }
        }

        return (returnValue);
    }

    /// <summary>
    /// Get the default value from the ini file's DATABASE section.
    /// </summary>
    /// <param name="optionName"></param>
    /// <returns></returns>
    private static String getDefaultDBValue(String optionName)
    {
        String returnValue = "";
        switch (optionName)
        {
            case "dbHost":
                returnValue = Constants.getIniKey("DATABASE", "dbHost");
                break;
            case "dbType":
                returnValue = Constants.getIniKey("DATABASE", "dbType");
                break;
            case "dbName":
                returnValue = Constants.getIniKey("DATABASE", "dbName");
                break;
            case "dbDefaultName":
                returnValue = Constants.getIniKey("DATABASE", "dbDefaultName");
                break;
            case "dbUsername":
                returnValue = Constants.getIniKey("DATABASE", "dbUsername");
                break;
            case "dbPass":
                returnValue = Constants.getIniKey("DATABASE", "dbPass");
                break;
            case "dbPort":
                returnValue = Constants.getIniKey("DATABASE", "dbPort");
                break;
            case "dbBackupOption":
                returnValue = Constants.getIniKey("DATABASE", "dbBackupOption");

                // An empty or absent dbBackupOption is reported as "0".
                if (returnValue == "")
                {
                    returnValue = "0";
                }
                break;

        }


        return returnValue;
    }
   
    private static String parsePath()
    {
        // NOTE: a "bin" folder in the path is replaced by the data folder with its postfix

        String root = HttpContext.Current.Server.MapPath("~");
        String path = "";
        // Every "bin" segment is replaced, not only the last. For example, C:\site\bin becomes
        // C:\site\data<postfix>\applicationOptions.dat. HttpContext.Current must exist, so this
        // only works during a request.
        String[] folderPath = root.Split('\\');
        for (int i = 0; i < folderPath.Length; i++)
        {
              if (folderPath[i] == "bin")
            {
                // add the data folder with its postfix to the path
                path += String.Format("{0}\\", "data"+Constants.getDataPostfix());
            }
            else
            {
                path += String.Format("{0}\\", folderPath[i]);
            }
        }


        path += "applicationOptions.dat";
        return path;
    }



}
//--------------------------------CLASS
public class ApplicationOption
{
    public string optionName { get { return _optionName; } set { _optionName = value; } }
    private string _optionName;
    public string optionValue { get { return _optionValue; } set { _optionValue = value; } }
    private string _optionValue;

    public ApplicationOption()
    {

    }

    public ApplicationOption(string optionName, string optionValue)
    {
        this.optionName = optionName;
        this.optionValue = optionValue;
    }
}
