/*
 * Serves XPath lookups against db.xml in the web application's root and caches each result per
 * XPath. Every lookup first compares the file's last write time with the time recorded at the last
 * load, and if they differ it reloads the document and empties the cache. The path comes from
 * HttpContext.Current when the type is first used, so that first use must happen during a web
 * request.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections;

public class XMLConfig
{
    private static XmlDocument xml_doc = new XmlDocument();
    /// <summary>
    /// Resolved once, in the static initializer; it throws if no current HTTP context exists at
    /// that moment.
    /// </summary>
    private static string _filename = System.Web.HttpContext.Current.Server.MapPath("~/db.xml");
    private static DateTime _modified;
    private static Hashtable _xmlValues = new Hashtable();

    public XMLConfig()
    { }

    public static void LoadConfigFile()
    {
        // Holding the lock while loading and clearing keeps lookups from reading a half-loaded
        // document or a stale cached node.
        lock (xml_doc)
        {
            _modified = File.GetLastWriteTime(_filename);
            XmlTextReader xml_file = new XmlTextReader(_filename);
            xml_file.WhitespaceHandling = WhitespaceHandling.None;
            // With no resolver, external resources such as DTDs referenced by the file are not
            // fetched.
            xml_file.XmlResolver = null;
            xml_doc.Load(xml_file);
            xml_file.Close();
			
			// Cached nodes belong to the previous load, so they are dropped.
			_xmlValues.Clear();
        }
    }

    public static XmlNode select_single_node(string xPath)
    {
        CheckConfigFile();
        string name = "SNode_" + xPath;
        lock (xml_doc)
        {
        // A cached null, from an XPath that matched nothing, is returned as well, without querying
        // again until the file changes.
        if (_xmlValues.ContainsKey(name))
        {
            return (XmlNode)_xmlValues[name];
        }
        else
        {
            XmlNode n = SelectSingleNode(xPath);
            _xmlValues.Add(name, n);
            return n;
        }
        }
    }

    private static void CheckConfigFile()
    {
        DateTime m = File.GetLastWriteTime(_filename);
        if (m != _modified)
        {
            LoadConfigFile();
        }
    }

    private static XmlNode SelectSingleNode(string xPath)
    {
        return xml_doc.SelectSingleNode(xPath);
    }
}
