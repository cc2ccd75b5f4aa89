/*
 * Wraps a text box and a pop-up calendar into one date entry control, exposing the entered text,
 * the box width, the date format and the culture as string properties. The format is stored split
 * between the calendar's Separator and a space-separated Format, and the culture is exchanged with
 * callers using underscores. toDateTime reads the current text back through that format to build a
 * DateTime at midnight, so the format should be one of its known patterns before it is called.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using RJS.Web.WebControl;


public class dotNet_WebUserControl : System.Web.UI.UserControl
{
	protected System.Web.UI.WebControls.TextBox TxtBox;
	protected global::RJS.Web.WebControl.PopCalendar PopCalendar1;

	/// <summary>
	///Usage:
	///Load the control in a page:
	///<%@ Register Src="DateSelectorControl.ascx" TagName="DateSelector" TagPrefix="uc1" %>
	///Register the Control in the page
	///<uc1:DateSelector ID="DateSelector1" runat="server" />
	///Use the dateSelector Control where you need
	/// </summary>

	//Shortcuts
	protected System.Web.Profile.DefaultProfile Profile
	{
		get
		{
			return (System.Web.Profile.DefaultProfile)this.Context.Profile;
		}
	}
	protected ASP.global_asax ApplicationInstance
	{
		get
		{
			return (ASP.global_asax)this.Context.ApplicationInstance;
		}
	}

	protected void Page_Load(object sender, EventArgs e)
	{

	}

	public string text
	{
		get { return TxtBox.Text.ToString(); }
		set { TxtBox.Text = value; }
	}
	public string Width
	{
		get { return TxtBox.Width.ToString(); }
		// The string is parsed by the Unit constructor, so values such as "150px" or "50%" are
		// accepted and malformed ones throw.
		set { TxtBox.Width = new System.Web.UI.WebControls.Unit(value); }
	}

	public string dateFormat
	{
		// Rebuilds the caller's pattern by putting the separator back, so Format "dd mm yyyy" with
		// Separator "." gives "dd.mm.yyyy".
		get { return PopCalendar1.Format.Replace(" ", PopCalendar1.Separator); }
		set {
			// The three checks run in order and a later match overwrites an earlier one; a value
			// with none of these separators leaves the calendar unchanged.
			if (value.IndexOf('/') != -1)
			{
				PopCalendar1.Separator = "/";
				PopCalendar1.Format = value.Replace('/', ' ');
			}
			if (value.IndexOf('.') != -1)
			{
				PopCalendar1.Separator = ".";
				PopCalendar1.Format = value.Replace('.', ' ');
			}
			if (value.IndexOf('-') != -1)
			{
				PopCalendar1.Separator = "-";
				PopCalendar1.Format = value.Replace('-', ' ');
			}
		}
	}

	public string languageCode
	{
		get { return PopCalendar1.Culture.Replace("-","_"); }
		// Callers use underscores and the calendar uses hyphens, so "en_US" is stored as "en-US"
		// and read back as "en_US".
		set { PopCalendar1.Culture = value.Replace("_","-"); }
	}

   public DateTime? toDateTime()
   {
	   if (this.text != "")
	   {
		   string[] dateString;
		   int day;
		   int month;
		   int year;
		   int hour=0;
		   int minute = 0;
		   int second = 0;
		   // Each case splits the text on its separator and picks day, month and year by position;
		   // with "dd/mm/yyyy", parts "05" and "04" give day 5 and month 4.
		   switch (this.dateFormat)
		   {
			   case "mm/dd/yyyy":
				   dateString = this.text.Split('/');
				   month = int.Parse(dateString[0]);
				   day = int.Parse(dateString[1]);
				   year = int.Parse(dateString[2]);
				   break;
			   case "dd/mm/yyyy":
				   dateString = this.text.Split('/');
				   month = int.Parse(dateString[1]);
				   day = int.Parse(dateString[0]);
				   year = int.Parse(dateString[2]);
				   break;
			   case "dd.mm.yyyy":
				   dateString = this.text.Split('.');
				   month = int.Parse(dateString[1]);
				   day = int.Parse(dateString[0]);
				   year = int.Parse(dateString[2]);
				   break;
			   case "dd-mm-yyyy":
				   dateString = this.text.Split('-');
				   month = int.Parse(dateString[1]);
				   day = int.Parse(dateString[0]);
				   year = int.Parse(dateString[2]);
				   break;
			   case "yyyy/mm/dd":
				   dateString = this.text.Split('/');
				   month = int.Parse(dateString[1]);
				   day = int.Parse(dateString[2]);
				   year = int.Parse(dateString[0]);
				   break;
			   case "yyyy.mm.dd":
				   dateString = this.text.Split('.');
				   month = int.Parse(dateString[1]);
				   day = int.Parse(dateString[2]);
				   year = int.Parse(dateString[0]);
				   break;
			   case "yyyy-mm-dd":
				   dateString = this.text.Split('-');
				   month = int.Parse(dateString[1]);
				   day = int.Parse(dateString[2]);
				   year = int.Parse(dateString[0]);
				   break;
			   case "mm-dd-yyyy":
				   dateString = this.text.Split('-');
				   month = int.Parse(dateString[0]);
				   day = int.Parse(dateString[1]);
				   year = int.Parse(dateString[2]);
				   break;
			   // Any unlisted pattern is read as year.month.day.
			   default:
				   dateString = this.text.Split('.');
				   month = int.Parse(dateString[1]);
				   day = int.Parse(dateString[2]);
				   year = int.Parse(dateString[0]);
				   break;
		   }
		   // Hour, minute and second stay zero; int.Parse and this constructor throw on
		   // non-numeric parts or an impossible day or month, and fewer than three parts throw
		   // when indexed.
		   return new DateTime(year,month,day,hour,minute,second);
	   }
	   else return null;
   }
}
