using System.Collections;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.DirectoryServices;

[WebService(Namespace = "http://docservices.example/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class LDAPQueryUser : System.Web.Services.WebService
{
	public LDAPQueryUser()
	{
    }

    /// <summary>
    /// This webservice allows the user to enter domain credentials and return results to the user in the attributes specified in a comma seperated list.
    /// 
    /// An example filter = "(|(EmployeeID={0})(Name={0}))" would return all employees with an employee ID = 100 or a name in LDAP equal to filterstring="100". 
    /// This is similar to the SQL selection: select * from lDAP where EmployeeID=100 or Name=100, but in a LDAP format.
    /// 
    /// If the query fails, the returned list holds the error message.
    /// </summary>
    [WebMethod]
    [System.Xml.Serialization.XmlInclude(typeof(LDAPUser))]
    public ArrayList getUser(string domainName,string rootOU, string authUser, string authPassword, string attributes, string filter)
    {
        // Each call builds its own LDAPQuery from the request arguments, so no query settings
        // carry over between requests.
        LDAPQuery ldap=new LDAPQuery();
        ldap.domain=domainName;
        ldap.userName = authUser;
        ldap.password = authPassword;
        ldap.rootOU = rootOU;
        ldap.authenticationType=AuthenticationTypes.None;
        ldap.attributes = attributes;
        ldap.filter = filter;
        ArrayList result = ldap.doQuery();
        // A null result means the query failed. The error text is then returned as the only list
        // item, a string rather than an LDAPUser, so callers must check the item type.
        if (result == null)
        {
            string message = ldap.errorMessage;
            result = new ArrayList();
            result.Add(message);
        }
        return result;
    }
}
