/*
 * Renders a hyperlink that opens a browser popup through a javascript: URL calling window.open.
 * The public properties only store strings. OnPreRender then copies the link text and CSS class
 * onto the HyperLink and builds the window.open arguments with getWindowOpenJs. That method joins
 * the URL, the window name, the optional size and position values and the yes/no flags from
 * formatFeatures into one feature string. Properties must be set before pre-render to take effect.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class WindowOpenControl : System.Web.UI.UserControl
{
    /// <summary>
    /// Filled in OnPreRender from the stored settings.
    /// </summary>
    protected System.Web.UI.WebControls.HyperLink link;
    /// <summary>
    /// Comma-separated names of the flags to switch on, such as "menubar,toolbar"; any flag not
    /// listed is emitted as "no".
    /// </summary>
    private string _windowFeatures;
    private string _windowName;
    /// <summary>
    /// Size and position values are inserted verbatim; a null value leaves that key out of the
    /// feature string.
    /// </summary>
    private string _windowHeight;
    private string _windowWidth;
    private string _windowLeft;
    private string _windowTop;
    private string _windowUrl;
    private string _linkText;
    private string _classCss;

    protected System.Web.Profile.DefaultProfile Profile { get { return (System.Web.Profile.DefaultProfile)(Context.Profile); } }
    protected ASP.global_asax ApplicationInstance { get { return (ASP.global_asax)(Context.ApplicationInstance); } }

    protected void Page_Load(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// Building here picks up property values set at any earlier point in the page lifecycle.
    /// </summary>
    protected override void OnPreRender(EventArgs e)
    {
        base.OnPreRender(e);

        link.Text = _linkText;
        link.CssClass = _classCss;
        // Wrapping the call in void() keeps the browser from navigating to the value window.open
        // returns.
        link.NavigateUrl = "Javascript:void(window.open(" + getWindowOpenJs() + "));";
    }

    public string windowFeatures
    {
        set
        {
            _windowFeatures = value;
        }
        get
        {
            return _windowFeatures;
        }
    }

    public string windowName
    {
        set
        {
            _windowName = value;
        }
        get
        {
            return _windowName;
        }
    }

    public string windowUrl
    {
        set
        {
            _windowUrl = value;
        }
        get
        {
            return _windowUrl;
        }
    }

    public string linkText
    {
        set
        {
            _linkText = value;
        }
        get
        {
            return _linkText;
        }
    }

    public string classCss
    {
        set
        {
            _classCss = value;
        }
        get
        {
            return _classCss;
        }
    }

    public string windowHeight
    {
        set
        {
            _windowHeight = value;
        }
        get
        {
            return _windowHeight;
        }
    }

    public string windowWidth
    {
        set
        {
            _windowWidth = value;
        }
        get
        {
            return _windowWidth;
        }
    }

    public string windowTop
    {
        set
        {
            _windowTop = value;
        }
        get
        {
            return _windowTop;
        }
    }

    public string windowLeft
    {
        set
        {
            _windowLeft = value;
        }
        get
        {
            return _windowLeft;
        }
    }

    private string formatFeatures(string features)
    {
        // Each of these seven flags is always written out, set to either yes or no.
        string[] windowFeatures = { "location", "menubar", "resizable", "status", "scrollable", "titlebar", "toolbar" };
        char[] delimiter = { ',' };
        if (features == null)
            features = "";
        string[] windowFeaturesApplied = features.Split(delimiter);
        string _windowFeatures = "";
        foreach (string windowFeature in windowFeatures)
        {
            // Matching is exact, so "menubar, toolbar" turns toolbar off because " toolbar" keeps
            // its leading space.
            if (Array.IndexOf(windowFeaturesApplied, windowFeature) > -1)
                _windowFeatures = _windowFeatures + windowFeature + " = yes,";
            else
                _windowFeatures = _windowFeatures + windowFeature + " = no,";
        }
        // Drops the trailing comma; the loop always adds at least one, so the string is never
        // empty here.
        _windowFeatures = _windowFeatures.Substring(0, _windowFeatures.Length - 1);
        return _windowFeatures;
    }

    /// <summary>
    /// For URL "a.htm", no name and width 300, the result is 'a.htm', null, 'width=300,location =
    /// no,...,toolbar = no'.
    /// </summary>
    private string getWindowOpenJs()
    {
        string openJs = "'" + windowUrl + "', ";

        if (_windowName != null)
            openJs += "'" + _windowName + "', '";
        else
            openJs += "null, '";
        if (_windowHeight != null)
            openJs += "height=" + _windowHeight + ",";
        if (_windowWidth != null)
            openJs += "width=" + _windowWidth + ",";
        if (_windowLeft != null)
            openJs += "left=" + _windowLeft + ",";
        if (_windowTop != null)
            openJs += "top=" + _windowTop + ",";
         // The closing quote ends the single-quoted feature argument opened after the window name.
         openJs += formatFeatures(_windowFeatures) + "'";

        return openJs;
    }
}
