using System;
using System.DirectoryServices;
using System.Xml.XPath;
using System.Collections;
using System.Reflection;

/// <summary>
/// Bare bones implementing LDAP calls
/// </summary>
public class LDAPQuery
{
    private string _rootOU;
    private string _domain;
    private string _userName;
    private string _password;
    /// <summary>
    /// Created once in the constructor and never cleared. Each successful doQuery appends to and
    /// returns the same list, including users from earlier calls.
    /// </summary>
    private ArrayList ldapResults;
    private string _errorMessage;
    /// <summary>
    /// Keys are LDAPUser property names and values are directory attribute names. Only the
    /// attributes setter fills it, and entries persist across later sets.
    /// </summary>
    private Hashtable fieldMappings;

    public string rootOU
    {
        set { _rootOU = value; }
    }

    public string filter
    {
        set { _filterString = value; }
    }

    public string domain
    {
        set { _domain = value; }
    }

    public string userName
    {
        set { _userName = value; }
    }

    public string password
    {
        set { _password = value; }
    }

    public AuthenticationTypes authenticationType
    {
        set { _authType = value; }
    }

    public string errorMessage
    {
        get { return _errorMessage; }
        set { _errorMessage = value;}
    }

    /// <summary>
    /// Text containing = is read as comma-separated name=attribute pairs, so
    /// title=jobRole,email=userPrincipalName maps two properties. Pieces without = are skipped, and
    /// anything after a second = is ignored. The whole text is stored either way.
    /// </summary>
    public string attributes
    {
        get { return _attributes; }
        set
        {
            if (value.Contains("="))
            {
                string[] attribs = value.Split(',');
                string attribName;
                string attribValue;
                foreach (string attrib in attribs)
                {
                    string[] temp = attrib.Split('=');
                    if (temp.Length < 2) continue;

                    attribName = temp[0];
                    attribValue = temp[1];
                    fieldMappings[attribName] = attribValue;
                }
            }
            _attributes = value;
        }
    }


    /// <summary>
    /// Defaults apply when the setters are not called: a secure bind and a filter matching any
    /// object that has a samAccountName.
    /// </summary>
    private string _attributes = "sn,company,department,surname,givenName";
    private AuthenticationTypes _authType = AuthenticationTypes.Secure;
    private string _filterString = "(samAccountName=*)";

    public LDAPQuery()
    {
        ldapResults = new ArrayList();
        fieldMappings = new Hashtable();
    }

    public ArrayList doQuery()
    {
        bool success = false;
        DirectoryEntry entry = null;

        try
        {
            entry = new DirectoryEntry(string.Format("LDAP://{0}/{1}", _domain, _rootOU), _userName, _password, _authType);
            using (entry)
            {
                DirectorySearcher searcher = new DirectorySearcher(entry, _filterString, new string[] { _attributes });

                searcher.SizeLimit = 20000;      // don't accidentially download too many names
                searcher.PageSize = 20000;
                using (SearchResultCollection results = searcher.FindAll())
                {
                    foreach (SearchResult result in results)
                    {
                        DirectoryEntry x = result.GetDirectoryEntry();   // no using: Mono's entries share the searcher's connection, and disposing one closes it
                        {
                            LDAPUser user = new LDAPUser();

                            // Order matters: givenName overwrites firstName and mail overwrites
                            // email when both exist. Missing attributes leave the empty-string
                            // defaults.
                            if (x.Properties.Contains("firstName")) user.firstName = (string)x.Properties["firstName"].Value;
                            if (x.Properties.Contains("sn")) user.lastName = (string)x.Properties["sn"].Value;
                            if (x.Properties.Contains("company")) user.company = (string)x.Properties["company"].Value;
                            if (x.Properties.Contains("department")) user.department = (string)x.Properties["department"].Value;
                            if (x.Properties.Contains("givenName")) user.firstName = (string)x.Properties["givenName"].Value;
                            if (x.Properties.Contains("title")) user.title = (string)x.Properties["title"].Value;
                            if (x.Properties.Contains("middleName")) user.middleName = (string)x.Properties["middleName"].Value;
                            if (x.Properties.Contains("email")) user.email = (string)x.Properties["email"].Value;
                            if (x.Properties.Contains("mail")) user.email = (string)x.Properties["mail"].Value;
                            if (x.Properties.Contains("samaccountname")) user.userName = (string)x.Properties["samaccountname"].Value;

                            // Mappings run after the fixed copies and so override them. Each sets
                            // the named public property by reflection to the attribute's value. A
                            // failed set, such as an unknown property name, is silently ignored.
                            foreach (DictionaryEntry item in fieldMappings)
                            {
                                string fieldName = (string)item.Key;
                                string fieldMapping = (string)item.Value;

                                if (x.Properties.Contains(fieldMapping))
                                {
                                    try
                                    {
                                        user.GetType().InvokeMember(fieldName,
                                                                    BindingFlags.SetProperty,
                                                                    null,
                                                                    user,
                                                                    new object[] { (string)x.Properties[fieldMapping].Value });
                                    }
                                    catch
                                    { }
                                }

                            }
                            ldapResults.Add(user);
                        }
                    }
                }
            }
            success = true;
        }
        catch (Exception e)
        {
            // Users added before the failure stay in ldapResults and are returned by the next
            // successful call.
            errorMessage = e.Message;
            success = false;
        }
        if (success)
        {
            return ldapResults;
        }
        else
        {
            return null;
        }
    }
}

/// <summary>
/// Holds the fields for one directory entry. Every field starts as an empty string, so unset values
/// read as empty rather than null unless a null is assigned.
/// </summary>
public class LDAPUser
{
    private string _firstName = "";
    private string _lastName = "";
    private string _company = "";
    private string _title = "";
    private string _department = "";
    private string _middleName = "";
    private string _email = "";
    private string _username = "";

    public string firstName
    {
        get { return _firstName; }
        set { _firstName = value; }
    }

    /// <summary>
    /// the sAMAccountName used by the LDAP org for login
    /// </summary>
    public string userName
    {
        get { return _username; }
        set { _username = value; }
    }

    public string lastName
    {
        get { return _lastName; }
        set { _lastName = value; }
    }

    public string company
    {
        get { return _company; }
        set { _company = value; }
    }

    public string department
    {
        get { return _department; }
        set { _department = value; }
    }

    public string title
    {
        get { return _title; }
        set { _title = value; }
    }

    public string email
    {
        get { return _email; }
        set { _email = value; }
    }

    public string middleName
    {
        get { return _middleName; }
        set { _middleName = value; }
    }

    public LDAPUser()
    {
    }
}
