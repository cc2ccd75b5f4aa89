/*
 * A Literal whose text is looked up through ResourceManager under its key each time it renders. If
 * the lookup returns the empty string or throws, the Text set in markup or code is kept.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace EVVOZO.Lg
{
    [ToolboxData("<{0}:LGLiteral text=\"\" id=\"\" key=\"\" runat=\"server\" />")]
    public class LGLiteral : System.Web.UI.WebControls.Literal
    {
        private string _key;

        public string key
        {
            get { return _key; }
            set { _key = value; }
        }
        /// <summary>
        /// The key must match a loaded entry of the form "section.code".
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            string pLocalText = "";
            try
            {
                pLocalText = ResourceManager.getString(key);
            }
            catch { ;}

            if (pLocalText != "")
            {
                this.Text = pLocalText;
            }
            base.Render(writer);
        }
    }
}
