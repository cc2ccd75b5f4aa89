namespace ASP
{
    /// <summary>
    /// The application class that the generated pages name in their ApplicationInstance property.
    /// </summary>
    public class global_asax : System.Web.HttpApplication
    {
    }
}
