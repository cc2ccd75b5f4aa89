/// <summary>
/// Manages session stored by PHP in the files.
/// </summary>
public class UserSession
{
    public UserSession()
    {

    }

    /// <summary>
    /// Builds the session file path from the cookie value, or returns an empty string when there is
    /// no usable cookie.
    /// </summary>
    public static string getSessionFilePath()
    {
        // A new Page is created only to reach Server.MapPath("~"), which gives the application
        // root.
        System.Web.UI.Page page = new System.Web.UI.Page();
        string scCookie = getSessionID();
        // An empty cookie, or one containing characters not allowed in a file name, gives an empty
        // path, so getSessionDataValue skips reading and returns "-1".
        if (scCookie != "" && scCookie.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0)
        {
            // The cookie fills {0} and the data postfix fills {1}; for cookie "abc" the path is
            // root\..\data<postfix>\session\sess_abc.
            string scFilePath = page.Server.MapPath("~") +
                string.Format("\\..\\data{1}\\session\\sess_{0}",
                              scCookie,
                              EVVOZO.Bll.Constants.getDataPostfix());
            return scFilePath;
        }
        return "";
    }

    public static string getSessionID()
    {
        // A missing cookie yields an empty string.
        if (System.Web.HttpContext.Current.Request.Cookies["PolicyManagerID"] != null)
        {
            return System.Web.HttpContext.Current.Request.Cookies["PolicyManagerID"].Value;
        }
        else
        {
            return "";
        }
    }

    public static string getSessionDataValue(string key)
    {
        // "-1" is returned when there is no path, nothing was read, or the key is absent.
        string returnValue = "-1";
        string filepath = getSessionFilePath();
        string data = "";

        bool readOK = false;
        // At most three read attempts; only IOException is caught, so any other exception
        // propagates.
        for (int repeat = 0; filepath != "" && !readOK && repeat < 3; repeat++)
        {
            try
            {
                data = System.IO.File.ReadAllText(filepath);
                readOK = true;
            }
            catch (System.IO.IOException) { }

            // Waits one second after the first and second failures, but not after the third.
            if (!readOK && repeat < 2)
            {
                System.Threading.Thread.Sleep(1000);
            }
        }

        if (data != "")
        {
            data = data.Substring(9, data.Length - 10);
            Conversive.PHPSerializationLibrary.Serializer deserializer = new Conversive.PHPSerializationLibrary.Serializer();
            System.Collections.Hashtable dataHash = (System.Collections.Hashtable)deserializer.Deserialize(data);
            // When a "data" entry exists, the key is looked up only inside it, and a non-Hashtable
            // "data" value gives "-1".
            if (dataHash["data"] != null)
            {
                if (dataHash["data"] is System.Collections.Hashtable)
                {
                    System.Collections.Hashtable innerHash = (System.Collections.Hashtable)dataHash["data"];
                    if (innerHash[key] != null)
                    {
                        returnValue = System.Convert.ToString(innerHash[key]);
                    }
                }
            }
            else if (dataHash[key] != null)
            {
                returnValue = System.Convert.ToString(dataHash[key]);
            }
        }
        return returnValue;
    }
}
