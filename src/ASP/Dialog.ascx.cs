/*
 * A user control that frames page content as a tabbed dialog panel. Callers set its caption, link,
 * colors, sizes and flags through properties, and several getters turn the stored values into HTML
 * fragments or pixel strings. On load, Page_Load reads the flags to choose which of two
 * placeholder regions renders, whether the help elements appear with localized text from
 * ResourceManager, and whether the caption area shows. Because Page_Load reads the properties,
 * they must be assigned before it runs for the visibility choices to take effect.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    
    /// <summary>
    /// dotNet_WebUserControls_Dialog class.
    /// </summary>
    public class dotNet_WebUserControls_Dialog : System.Web.UI.UserControl {
        
        /// <summary>
        /// litRoboHelp control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Literal litRoboHelp;
        
        /// <summary>
        /// litCaption control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Literal litCaption;
        
        /// <summary>
        /// lblHelpWord control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblHelpWord;
        
        /// <summary>
        /// phHelpLink control.
        /// </summary>
        protected global::System.Web.UI.WebControls.PlaceHolder phHelpLink;
        
        /// <summary>
        /// phCaption control.
        /// </summary>
        protected global::System.Web.UI.WebControls.PlaceHolder phCaption;
        
        /// <summary>
        /// phTopPart control.
        /// </summary>
        protected global::System.Web.UI.WebControls.PlaceHolder phTopPart;
        
        /// <summary>
        /// phBottomPart control.
        /// </summary>
        protected global::System.Web.UI.WebControls.PlaceHolder phBottomPart;
        
        /// <summary>
        /// Defaults to a non-breaking space entity, so tabCaption is non-empty unless a caller sets
        /// it to "". With the default, bodyClass reports "PageBody" and Page_Load shows the caption
        /// area.
        /// </summary>
        private string _tabCaption = "&nbsp;";
        
        private string _tabBG = "#FED74A";
        
        /// <summary>
        /// Holds a bare number. tabWidth wraps it as an HTML width attribute, and an empty value
        /// yields no attribute at all.
        /// </summary>
        private string _tabWidth = "";
        
        private string _bodyBG = "#F4F4F4";
        
        /// <summary>
        /// bodyWidth and bodyHeight append "px" to this field and to _bodyHeight unconditionally,
        /// so the default empty string comes out as "px" alone.
        /// </summary>
        private string _bodyWidth = "";
        
        private string _bodyHeight = "";
        
        private bool _showHelp = false;
        
        private bool _showStatusBar = false;
        
        /// <summary>
        /// False by default, which makes Page_Load show the top region and hide the bottom one.
        /// </summary>
        private bool _renderBottom = false;
        
        private string _imagePath = "";
        
        private string _tabClass = "PageTab";
        
        private string _captionLink = "";
        
        /// <summary>
        /// Profile property.
        /// </summary>
        protected DefaultProfile Profile {
            get {
                // The cast throws InvalidCastException if the context's profile is not a
                // DefaultProfile.
                return ((DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// ApplicationInstance property.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// bodyClass property.
        /// </summary>
        public string bodyClass {
            get {
                // Tests the tabCaption getter rather than the field. Once captionLink is set, the
                // getter always returns a non-empty anchor, so the result is "PageBody" even when
                // the caption text itself is "".
                if ((this.tabCaption != "")) {
                    return "PageBody";
                }
                else {
                    return "PopupBody";
                }
            }
        }
        
        /// <summary>
        /// renderBottom property.
        /// </summary>
        public bool renderBottom {
            get {
                return this._renderBottom;
            }
            set {
                this._renderBottom = value;
            }
        }
        
        /// <summary>
        /// imagePath property.
        /// </summary>
        public string imagePath {
            get {
                return this._imagePath;
            }
            set {
                this._imagePath = value;
            }
        }
        
        /// <summary>
        /// tabClass property.
        /// </summary>
        public string tabClass {
            get {
                return this._tabClass;
            }
            set {
                this._tabClass = value;
            }
        }
        
        /// <summary>
        /// showHelp property.
        /// </summary>
        public bool showHelp {
            get {
                return this._showHelp;
            }
            set {
                this._showHelp = value;
            }
        }
        
        /// <summary>
        /// showStatusBar property.
        /// </summary>
        public bool showStatusBar {
            get {
                return this._showStatusBar;
            }
            set {
                this._showStatusBar = value;
            }
        }
        
        /// <summary>
        /// captionLink property.
        /// </summary>
        public string captionLink {
            get {
                return this._captionLink;
            }
            set {
                this._captionLink = value;
            }
        }
        
        /// <summary>
        /// tabCaption property.
        /// </summary>
        public string tabCaption {
            get {
                // For example, captionLink "list.aspx", tabClass "PageTab" and caption "Users"
                // give <a href='list.aspx' class='PageTab' style='text-decoration:none;
                // color:black'>Users</a>. All three values are inserted as given, so they must
                // already be HTML-ready text.
                if ((this.captionLink != "")) {
                    string objTemp = this.captionLink;
                    return string.Format("<a href=\'{0}\' class=\'{1}\' style=\'text-decoration:none; color:black\'>{2}</a" +
                            ">", objTemp, this.tabClass, this._tabCaption);
                }
                else {
                    // Without a link the raw caption is returned, which may itself contain markup
                    // such as the default &nbsp; entity.
                    return this._tabCaption;
                }
            }
            set {
                this._tabCaption = value;
            }
        }
        
        /// <summary>
        /// tabBG property.
        /// </summary>
        public string tabBG {
            get {
                return this._tabBG;
            }
            set {
                this._tabBG = value;
            }
        }
        
        /// <summary>
        /// tabWidth property.
        /// </summary>
        public string tabWidth {
            get {
                if ((this._tabWidth != "")) {
                    string objTemp = this._tabWidth;
                    // For example, "120" becomes width='120px'. A value that already ends in "px"
                    // would become "120pxpx", so callers pass only the number.
                    return string.Format("width=\'{0}px\'", objTemp);
                }
                else {
                    return "";
                }
            }
            set {
                this._tabWidth = value;
            }
        }
        
        /// <summary>
        /// bodyBG property.
        /// </summary>
        public string bodyBG {
            get {
                return this._bodyBG;
            }
            set {
                this._bodyBG = value;
            }
        }
        
        /// <summary>
        /// bodyWidth property.
        /// </summary>
        public string bodyWidth {
            get {
                // For example, "300" becomes "300px". Unlike tabWidth, an empty value is not
                // suppressed.
                return (this._bodyWidth + "px");
            }
            set {
                this._bodyWidth = value;
            }
        }
        
        /// <summary>
        /// bodyHeight property.
        /// </summary>
        public string bodyHeight {
            get {
                return (this._bodyHeight + "px");
            }
            set {
                this._bodyHeight = value;
            }
        }
        
        /// <summary>
        /// The three blocks are independent, and each one sets visibility in both of its branches,
        /// so the result depends only on the property values at load time.
        /// </summary>
        protected void Page_Load(System.Object sender, EventArgs e) {
            if ((this.renderBottom == false)) {
                // Exactly one of the two regions is visible on any request.
                this.phTopPart.Visible = true;
                this.phBottomPart.Visible = false;
            }
            else {
                this.phTopPart.Visible = false;
                this.phBottomPart.Visible = true;
            }
            if ((this.showHelp == true)) {
                this.litRoboHelp.Visible = true;
                this.phHelpLink.Visible = true;
                // The label text is looked up by key on every load. It is only assigned when help
                // is shown, so when help is off the label keeps whatever text it already had.
                this.lblHelpWord.Text = ResourceManager.getString("LANG_COMMON.HELP");
            }
            else {
                this.litRoboHelp.Visible = false;
                this.phHelpLink.Visible = false;
            }
            if ((this.tabCaption != "")) {
                this.phCaption.Visible = true;
                // Receives the full anchor markup when captionLink is set, because it reads the
                // tabCaption getter and not the stored caption.
                this.litCaption.Text = Convert.ToString(this.tabCaption);
            }
            else {
                this.phCaption.Visible = false;
            }
        }
    }
}
