/// <summary>
/// Fills in a tree script template before the page renders. The markup puts script text with
/// brace-wrapped placeholders into the treeJavascript literal, and the public string properties
/// collect settings from the page or markup. OnPreRender swaps each placeholder for the matching
/// property value before the literal renders. The properties only store values, so any setting
/// changed before pre-render is picked up, and nothing is checked or converted on the way in.
/// </summary>
public class dotNet_MyTreeView : System.Web.UI.UserControl
{
    /// <summary>
    /// Its Text is both the template read in OnPreRender and the finished script written back, so
    /// the markup must put the placeholder tokens here.
    /// </summary>
    protected System.Web.UI.WebControls.Literal treeJavascript;

    /// <summary>
    /// Backing stores for the template settings; each stays null until its property is set. Sizes
    /// are strings, so whatever text is given, such as "16" or "16px", lands in the script
    /// unchanged.
    /// </summary>
    private string _Target;
    private string _TargetUrl;
    private string _IndentSpacing;
    private string _ExpandImageUrl;
    private string _ExpandImageWidth;
    private string _ExpandImageHeight;
    private string _CollapseImageUrl;
    private string _CollapseImageWidth;
    private string _CollapseImageHeight;
    private string _NoExpandImageUrl;
    private string _NoExpandImageWidth;
    private string _NoExpandImageHeight;
    private string _DataUrl;
    private string _SelectedNodeCssClass;
    private string _HoverNodeCssClass;
    private string _NodeCssClass;
    private string _NodeImageList;
    private string _LoadingText;
    /// <summary>
    /// Typed view of the request's profile; the cast throws if the context holds a profile of
    /// another type.
    /// </summary>
    protected new System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
    }

    /// <summary>
    /// Same pattern for the application object, cast to the site's global class.
    /// </summary>
    protected new ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)this.Context.ApplicationInstance; }
    }


    protected void Page_Load(System.Object sender, System.EventArgs e)
    {

    }

    protected override void OnPreRender(System.EventArgs e)
    {
        // Reads the template as it stands at this point, after Page_Load and event handlers have
        // run.
        string js = treeJavascript.Text;

        // Replace is ordinal and case-sensitive, so "{Target}" would stay untouched. A null
        // property removes its placeholder: a null Target turns "var t='{target}';" into "var
        // t='';".
        js = js.Replace("{target}", this.Target);
        js = js.Replace("{targetUrl}", this.TargetUrl);
        js = js.Replace("{indentSpacing}", this.IndentSpacing);
        js = js.Replace("{collapseImageUrl}", this.CollapseImageUrl);
        js = js.Replace("{collapseImageWidth}", this.CollapseImageWidth);
        js = js.Replace("{collapseImageHeight}", this.CollapseImageHeight);
        js = js.Replace("{expandImageUrl}", this.ExpandImageUrl);
        js = js.Replace("{expandImageWidth}", this.ExpandImageWidth);
        js = js.Replace("{expandImageHeight}", this.ExpandImageHeight);
        js = js.Replace("{noExpandImageUrl}", this.NoExpandImageUrl);
        js = js.Replace("{noExpandImageWidth}", this.NoExpandImageWidth);
        js = js.Replace("{noExpandImageHeight}", this.NoExpandImageHeight);
        js = js.Replace("{dataUrl}", this.DataUrl);
        js = js.Replace("{selectedNodeCssClass}", this.SelectedNodeCssClass);
        js = js.Replace("{hoverNodeCssClass}", this.HoverNodeCssClass);
        js = js.Replace("{nodeCssClass}", this.NodeCssClass);
        js = js.Replace("{nodeImageList}", this.NodeImageList);
        js = js.Replace("{loadingText}", this.LoadingText);

        // Writing back before base.OnPreRender makes the substituted text what the literal
        // renders.
        this.treeJavascript.Text = js;

        base.OnPreRender(e);
    }

    public string Target
    {
        get { return _Target; }
        set { _Target = value; }
    }

    public string TargetUrl
    {
        get { return _TargetUrl; }
        set { _TargetUrl = value; }
    }

    public string IndentSpacing
    {
        get { return _IndentSpacing; }
        set { _IndentSpacing = value; }
    }

    public string CollapseImageUrl
    {
        get { return _CollapseImageUrl; }
        set { _CollapseImageUrl = value; }
    }

    public string CollapseImageWidth
    {
        get { return _CollapseImageWidth; }
        set { _CollapseImageWidth = value; }
    }

    public string CollapseImageHeight
    {
        get { return _CollapseImageHeight; }
        set { _CollapseImageHeight = value; }
    }

    public string ExpandImageUrl
    {
        get { return _ExpandImageUrl; }
        set { _ExpandImageUrl = value; }
    }

    public string ExpandImageWidth
    {
        get { return _ExpandImageWidth; }
        set { _ExpandImageWidth = value; }
    }

    public string ExpandImageHeight
    {
        get { return _ExpandImageHeight; }
        set { _ExpandImageHeight = value; }
    }

    public string NoExpandImageUrl
    {
        get { return _NoExpandImageUrl; }
        set { _NoExpandImageUrl = value; }
    }


    public string NoExpandImageWidth
    {
        get { return _NoExpandImageWidth; }
        set { _NoExpandImageWidth = value; }
    }

    public string NoExpandImageHeight
    {
        get { return _NoExpandImageHeight; }
        set { _NoExpandImageHeight = value; }
    }

    public string DataUrl
    {
        get { return _DataUrl; }
        set { _DataUrl = value; }
    }

    public string SelectedNodeCssClass
    {
        get { return _SelectedNodeCssClass; }
        set { _SelectedNodeCssClass = value; }
    }

    public string HoverNodeCssClass
    {
        get { return _HoverNodeCssClass; }
        set { _HoverNodeCssClass = value; }
    }

    public string NodeCssClass
    {
        get { return _NodeCssClass; }
        set { _NodeCssClass = value; }
    }

    public string NodeImageList
    {
        get { return _NodeImageList; }
        set { _NodeImageList = value; }
    }

    /// <summary>
    /// This is the last token handled. A new setting needs a field, a property here and its own
    /// Replace call in OnPreRender, or its placeholder stays in the output as written.
    /// </summary>
    public string LoadingText
    {
        get { return _LoadingText; }
        set { _LoadingText = value; }
    }

}
