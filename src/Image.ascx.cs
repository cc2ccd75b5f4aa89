/*
 * Wraps one ASP.NET Image control so a page can style it through this user control; each property
 * reads or writes the inner Image1 directly, and only ImageUrl changes the value, adding a skin
 * image folder in front.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class dotNet_WebUserControls_Image : System.Web.UI.UserControl
{
    /// <summary>
    /// The inner control that every property below forwards to, so it must exist before any
    /// property is used.
    /// </summary>
    protected System.Web.UI.WebControls.Image Image1;

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    #region 画像の基礎情報情報
    public System.Drawing.Color BackColor
    {
        get { return Image1.BackColor; }
        set { Image1.BackColor = value; }
    }
    public System.Drawing.Color BorderColor
    {
        get { return Image1.BorderColor; }
        set { Image1.BorderColor = value; }
    }
    public System.Drawing.Color ForeColor
    {
        get { return Image1.ForeColor; }
        set { Image1.ForeColor = value; }
    }
    public BorderStyle BorderStyle
    {
        get { return Image1.BorderStyle; }
        set { Image1.BorderStyle = value; }
    }
    public Unit BorderWidth
    {
        get { return Image1.BorderWidth; }
        set { Image1.BorderWidth = value; }
    }
    /// <summary>
    /// The getter returns the full prefixed path, so assigning a read value back adds the prefix
    /// again.
    /// </summary>
    public string ImageUrl
    {
        get { return Image1.ImageUrl; }
        set
        {
            // No slash is added after the setting, so it needs its own: skin1/ with logo.gif gives
            // ~/skin1/logo.gif, and an empty setting gives ~/images/logo.gif.
            string imagepath = EVVOZO.Bll.Constants.getIniKey("SKIN", "imagepath");
            if (imagepath == "")
            {
                imagepath = "~/images/";
            }
            else
            {
                imagepath = "~/" + imagepath;
            }
            Image1.ImageUrl = imagepath + value;
        }
    }
    public string CssClass
    {
        get { return Image1.CssClass; }
        set { Image1.CssClass = value; }
    }
    public string AlternateText
    {
        get { return Image1.AlternateText; }
        set { Image1.AlternateText = value; }
    }
    public Unit Width
    {
        get { return Image1.Width; }
        set { Image1.Width = value; }
    }
    public Unit Height
    {
        get { return Image1.Height; }
        set { Image1.Height = value; }
    }
    public ImageAlign ImageAlign
    {
        get { return Image1.ImageAlign; }
        set { Image1.ImageAlign = value; }
    }
    #endregion
}
