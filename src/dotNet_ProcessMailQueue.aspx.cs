/*
 * When the page loads, a fixed test message is built and sent over SMTP through one hard-coded
 * host; no queue, request data or session state is read.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Net.Mail;
using System.Web.Security;

public class dotNet_ProcessMailQueue : Page, IRequiresSessionState
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    /// <summary>
    /// Casts the request's profile to the default profile type.
    /// </summary>
    protected global::System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (global::System.Web.Profile.DefaultProfile)(this.Context.Profile);
        }
    }

    protected global::ASP.global_asax ApplicationInstance
    {
        get
        {
            return (global::ASP.global_asax)(this.Context.ApplicationInstance);
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        SmtpClient Smtp_Server = new SmtpClient();
        MailMessage e_mail = new MailMessage();

        Smtp_Server.Host = "mail.mailhost.example";
        Smtp_Server.DeliveryMethod = SmtpDeliveryMethod.Network;

        e_mail.Body = "test";
        e_mail.Subject = "test";
        // Sender, From and To all use the same address.
        e_mail.Sender = new MailAddress("tester@mailhost.example");
        e_mail.From = new MailAddress("tester@mailhost.example");

        e_mail.To.Add(new MailAddress("tester@mailhost.example"));

        // Sends synchronously, so the page waits for the server's reply, and a delivery failure
        // throws out of Page_Load.
        Smtp_Server.Send(e_mail);
    }
}
