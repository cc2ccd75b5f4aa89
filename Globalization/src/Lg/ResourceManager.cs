/*
 * Looks up localized strings by key for the current thread's UI culture, using a Hashtable built
 * from binary language files and kept in the ASP.NET runtime cache. On a cache miss, getRecords
 * fills one table by calling LoadResource for en-US and then for the current culture, so later
 * entries overwrite earlier ones with the same key. Each LoadResource call first seeds the table
 * from english.Cache through loadCache, then reads its own .dat file record by record with
 * readRecord and stores the table in the cache with a dependency on that file. The path settings
 * are static and shared by all requests.
 */
using System;
using System.Collections;
using System.Web;
using Globalization;

public static class ResourceManager
{
    /// <summary>
    /// Folder that contains the language folder; it stays empty until setPath runs or LoadResource
    /// derives it with parsePath.
    /// </summary>
    static string _webRootPath = "";
    /// <summary>
    /// Inserted right after "data" in the en-US file path only.
    /// </summary>
    static string _dataPathPrefix = "";

    public static string CurrentCultureName
    {
        get
        {
            // For example "fr-FR"; it chooses the second file to load and forms part of the cache
            // key.
            return System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
        }
    }

    public static void setPath(string webRootPath)
    {
        _webRootPath = webRootPath;
    }

    public static void setDataPathPrefix(string dataPathPrefix)
    {
        _dataPathPrefix = dataPathPrefix;
    }

    /// <summary>
    /// Returns the translatedString stored under key; an unknown key gives the empty string, and a
    /// missing table gives the key itself. A null key makes the Hashtable lookup throw an
    /// ArgumentNullException.
    /// </summary>
    public static string getString(string key)
    {
        Hashtable pRecords = getRecords();
        string pReturnString = "";

        if (pRecords == null)
        {
            pReturnString = key;
        }
        else
        {
            LanguageRecord record = (LanguageRecord)pRecords[key];
            pReturnString = "";
            if (record != null)
            {
                pReturnString = record.translatedString;
            }
        }
        return pReturnString;
    }

    private static Hashtable getRecords()
    {
        string currentCulture = CurrentCultureName;
        string defaultCulture = "en-US";      // i.e. default is American-English
        // One table per culture, e.g. "Localization:en-US:fr-FR".
        string cacheKey = "Localization:" + defaultCulture + ":" + currentCulture;

        if (System.Web.HttpRuntime.Cache[cacheKey] == null)
        {
            Hashtable resource = new Hashtable();

            // Keys the current culture lacks keep their English text, and a failure while loading
            // that culture leaves the English entries in place.
            LoadResource(resource, defaultCulture, cacheKey);

            if (defaultCulture != currentCulture)
            {
                try
                {
                    LoadResource(resource, currentCulture, cacheKey);
                }
                catch
                {
                }
            }
        }
        // Reads back the entry LoadResource inserted; if it is absent the result is null and
        // getString falls back to the key.
        return (Hashtable)System.Web.HttpRuntime.Cache[cacheKey];
    }

    private static string parsePath()
    {
        string pCodeBase = System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase;
        if (pCodeBase.IndexOf("file:///") >= 0)
        {
            pCodeBase = pCodeBase.Replace("file:///", "");
        }
        else if (pCodeBase.IndexOf("file://") >= 0)
        {
            // A two-slash file URI names a network location, so its prefix becomes a UNC double
            // backslash.
            pCodeBase = pCodeBase.Replace("file://", "\\\\");
        }
        pCodeBase = pCodeBase.Replace("Globalization.DLL", "");
        string[] paths = pCodeBase.Split('/');
        pCodeBase = "";
        for (int i = 0; i < paths.Length - 2; i++)
        {
            pCodeBase = pCodeBase + paths[i] + "/";
        }
        return pCodeBase;
    }

    private static void LoadResource(Hashtable resource, string culture, string cacheKey)
    {
        // For example "fr-FR" becomes "fr_FR" in the file name.
        string pFileCulture = culture.Replace('-', '_');

        if (_webRootPath == "")
        {
            setPath(parsePath());
        }

        loadCache(resource, culture, cacheKey);

        string pFilePath = "";
        if (culture == "en-US")
        {
            // For en-US: {root}\..\data{prefix}\language\cust_en_US.dat; other cultures use
            // {root}\language\fr_FR.dat and so on.
            pFilePath = String.Format(@"{1}\..\data{2}\language\cust_{0}.dat", pFileCulture, _webRootPath, _dataPathPrefix);
        }
        else
        {
            pFilePath = String.Format(@"{1}\language\{0}.dat", pFileCulture, _webRootPath);
        }

        string currentSection = "";   // Holds current section while iterating

        System.IO.Stream datFileStream = null;
        try
        {
            datFileStream = System.IO.File.Open(pFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);

            // The 25-byte header is skipped unread.
            readFile(datFileStream, 25);   // read the header

            readRecord(datFileStream); // read column names and discard

            bool pLoad = true;
            while (pLoad)
            {
                ArrayList recordFields = readRecord(datFileStream);

                if (recordFields.Count == 1)  // Add section records and progress section upon found
                {
                    currentSection = (string)recordFields[0];
                }
                else    // Handle Translation records
                {
                    string langCode = (string)recordFields[0];
                    string englishString = (string)recordFields[1];
                    string translatedString = (string)recordFields[2];
                    LanguageRecord record = new LanguageRecord(currentSection, langCode, englishString, translatedString);
                    string key = String.Format("{0}.{1}", currentSection, langCode);
                    // Replacing existing keys lets a .dat entry override the english.Cache entry
                    // and the current culture's entry override the en-US one.
                    if (resource[key] != null)
                    {
                        resource[key] = record;
                    }
                    else
                    {
                        resource.Add(key, record);
                    }
                }

                // The end check follows the read, so a file with nothing after the column names
                // still reads one record of zero fields. That record, like any that is neither a
                // single field nor at least three, throws in the translation branch, and the catch
                // below ends the load.
                if (datFileStream.Length == datFileStream.Position)
                {
                    pLoad = false;
                }
            }

            datFileStream.Close();
        }
        catch (System.IO.FileNotFoundException)
        {
        }
        catch (Exception)
        {
        }

        // The entry has no absolute or sliding expiry and is removed only when the file at
        // pFilePath changes. It is stored even if that file could not be read. The second call for
        // the same table stores it again, this time depending on the current culture's file.
        HttpRuntime.Cache.Insert(cacheKey, resource, new System.Web.Caching.CacheDependency(pFilePath), DateTime.MaxValue, TimeSpan.Zero);
    }

    /// <summary>
    /// Reads english.Cache in the same record format and stores the English text as both strings.
    /// Add throws on a key that is already present and the catch then stops the read, so a second
    /// call on the same table adds nothing.
    /// </summary>
    private static void loadCache(Hashtable resource, string culture, string cacheKey)
    {
        string pFileCulture = culture.Replace('-', '_');

        string pFilePath = "";
        pFilePath = String.Format(@"{1}\language\english.Cache", pFileCulture, _webRootPath);
        System.IO.Stream datFileStream;
        try
        {
            datFileStream = System.IO.File.Open(pFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);

            readFile(datFileStream, 25);
            readRecord(datFileStream); // read column names and discard
            bool pLoad = true;
            string currentSection = "";   // Holds current section while iterating

            while (pLoad)
            {
                ArrayList recordFields = readRecord(datFileStream);

                if (recordFields.Count == 1)  // Add section records and progress section upon found
                {
                    currentSection = (string)recordFields[0];
                }
                else    // Handle Translation records
                {
                    string langCode = (string)recordFields[0];
                    string englishString = (string)recordFields[1];
                    string translatedString = (string)recordFields[2];
                    LanguageRecord record = new LanguageRecord(currentSection, langCode, englishString, englishString);
                    resource.Add(String.Format("{0}.{1}", currentSection, langCode), record);
                }

                if (datFileStream.Length == datFileStream.Position)
                {
                    pLoad = false;
                }
            }
            datFileStream.Close();
        }
        catch
        {
        }
    }

    /// <summary>
    /// Stream.Read may fill fewer bytes than requested; the count it returns is not used, and
    /// unfilled bytes stay zero.
    /// </summary>
    private static byte[] readFile(System.IO.Stream sr, int bytesToRead)
    {
        byte[] intBytes = new byte[bytesToRead];
        sr.Read(intBytes, 0, bytesToRead);

        return intBytes;
    }

    /// <summary>
    /// Record layout: one byte giving the field count, then for each field a 16-bit little-endian
    /// length followed by that many UTF-8 bytes. Example: length bytes 0x05, 0x01 give "01" + "05",
    /// and hex 0105 is 261 bytes.
    /// </summary>
    private static ArrayList readRecord(System.IO.Stream sr)
    {
        ArrayList recordFields = new ArrayList();

        byte[] fieldCountAsByte = readFile(sr, 1);
        for (int fieldIndex = 0; fieldIndex < fieldCountAsByte[0]; fieldIndex++)
        {
            byte[] fieldLengthAsBytes = ResourceManager.readFile(sr, 2);
            string lengthStr = String.Format("");
            // convert the two bytes (little-endian 16-bit number) to the field length
            lengthStr = String.Format("{0:x2}", fieldLengthAsBytes[1]);
            lengthStr += String.Format("{0:x2}", fieldLengthAsBytes[0]);
            int fieldLength = int.Parse(lengthStr, System.Globalization.NumberStyles.HexNumber);

            byte[] byteArray = ResourceManager.readFile(sr, fieldLength);

            string pField = System.Text.Encoding.UTF8.GetString(byteArray);
            recordFields.Add(pField);
        }

        return recordFields;
    }
}
