/*
 * Fills the placeholder tokens in the helpScripts literal with a help address and topic number,
 * using the topic values the host page sets before load.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public class dotNet_WebUserControls_HelpLink : System.Web.UI.UserControl
{
	protected System.Web.UI.WebControls.Literal helpScripts;
	protected dotNet_WebUserControls_Image imgHelpDot;
	protected EVVOZO.Lg.LGLabel lblHelp;

	protected System.Web.Profile.DefaultProfile Profile { get { return (System.Web.Profile.DefaultProfile)Context.Profile; } } 
	protected ASP.global_asax ApplicationInstance { get { return (ASP.global_asax)Context.ApplicationInstance; } } 

    /// <summary>
    /// Rebuilt on every load. A null topic name or number formats as empty text.
    /// </summary>
    private string a_pszHelpFile;
    private string topicNumber;
    private string topicName;

    /// <summary>
    /// The properties must be set before this runs; otherwise the tokens become empty text.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        a_pszHelpFile = string.Format("http://www.vendor.example/support/help/?location=home&Version=4_500_1055&location={0}&id={1}", topicName, topicNumber);
        string str = helpScripts.Text;
        str = str.Replace("{a_pszHelpFile}", a_pszHelpFile);
        str = str.Replace("{dwData}", topicNumber);
        helpScripts.Text = str;
    }
    /// <summary>
    /// Write-only, because only Page_Load reads the value.
    /// </summary>
    public string TopicName
    {
        set { topicName = value; }
    }
    public string TopicNumber
    {
        set { topicNumber = value; }
    }
}
