// Stand-in for RJS PopCalendar (RJS.Web.WebControl, not served by any registry): a date-picker
// control tied to a text box. Here it renders a small link that asks for the date in the
// control's format (today's date offered when the box is empty) and puts it into the box.
// It uses no script file of its own.
using System;
using System.Web;
using System.Web.UI;

namespace RJS.Web.WebControl
{
    public class PopCalendar : System.Web.UI.WebControls.WebControl
    {
        public PopCalendar()
            : base(HtmlTextWriterTag.A)
        {
        }

        // ID of the text box the date goes into.
        public string Control
        {
            get { return (string)ViewState["Control"] ?? ""; }
            set { ViewState["Control"] = value; }
        }

        // Date parts separated by spaces, e.g. "mm dd yyyy"; Separator goes between them.
        public string Format
        {
            get { return (string)ViewState["Format"] ?? "mm dd yyyy"; }
            set { ViewState["Format"] = value; }
        }

        public string Separator
        {
            get { return (string)ViewState["Separator"] ?? "/"; }
            set { ViewState["Separator"] = value; }
        }

        // Culture name such as "en-US"; the numeric formats used here do not depend on it.
        public string Culture
        {
            get { return (string)ViewState["Culture"] ?? ""; }
            set { ViewState["Culture"] = value; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddAttribute(HtmlTextWriterAttribute.Href, "#");
            writer.AddAttribute(HtmlTextWriterAttribute.Onclick, clickScript(), true);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.WriteEncodedText("...");
        }

        private string clickScript()
        {
            string pattern = Format.Replace(" ", Separator);
            return "var t=document.getElementById('" + HttpUtility.JavaScriptStringEncode(targetClientId()) + "');"
                + "if(t){var d=new Date(),p=function(n){return (n<10?'0':'')+n;};"
                + "var f='" + HttpUtility.JavaScriptStringEncode(pattern) + "';"
                + "var today=f.replace('yyyy',d.getFullYear()).replace('mm',p(d.getMonth()+1)).replace('dd',p(d.getDate()));"
                + "var v=prompt(f,t.value||today);if(v!==null){t.value=v;}}return false;";
        }

        private string targetClientId()
        {
            if (Control == "")
            {
                return "";
            }
            System.Web.UI.Control target = NamingContainer != null ? NamingContainer.FindControl(Control) : null;
            if (target == null && Page != null)
            {
                target = Page.FindControl(Control);
            }
            return target != null ? target.ClientID : Control;
        }
    }
}
