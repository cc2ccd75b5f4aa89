/*
 * Loads config.ini from the data path on page load and scans its raw text for imagepath under
 * SKIN; the result is not used.
 */
using System;
using System.IO;
using EVVOZO.Bll;
public partial class test : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected void Page_Load(object sender, EventArgs e)
    {
        StreamReader sr = new StreamReader(Constants.getDataPath() + "\\config.ini");
        string str = sr.ReadToEnd();
        sr.Close();
        getIniValue(str, "SKIN", "imagepath");
        
    }
    public string getIniValue(string iniContents, string section, string key)
    {
        string value = "";
        // This takes the first match of "[" plus the section name anywhere in the text, so a
        // longer section name with the same prefix also matches.
        int idx = iniContents.IndexOf("[" + section);
        if (idx > -1)
        {
            int endSection = iniContents.IndexOf("[", idx + section.Length);
            if (endSection == -1)
                endSection = iniContents.Length;
            string sect = iniContents.Substring(idx, endSection - idx);
            int keyIdx = sect.IndexOf(key + "=");
            if (keyIdx == -1)
                return value;
            // The value ends at the next carriage return or at the section end. For example,
            // keyIdx 10, cr 30 and a key length of 9 give a length of 10.
            int cr = sect.IndexOf('\r', keyIdx);
            int nl = (cr == -1 ? sect.Length : cr) - keyIdx - key.Length - 1;
            if (nl != 0)
                value = sect.Substring(keyIdx + key.Length + 1, nl);
        }
        return value;
    }
}
