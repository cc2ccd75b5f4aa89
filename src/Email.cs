/*
 * Delivers a message to one recipient either by SMTP email or by saving it as a MessagesEntity
 * record, choosing the route when send() is called. The three-argument constructor reads the SMTP
 * server, port, sender address, authentication type and account from settings; the five-argument
 * one sets only the content, sendStatus and documentID. send() stores the message when sendStatus
 * is set or when a needed setting or address is blank, and otherwise emails it. MessageRecipient
 * carries the user ID used for stored messages and the address and name used for email.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Net.Mail;
using EVVOZO.Bll;

/// <summary>
/// Message object for email and/or message queue
/// </summary>
public class Message
{
    #region variables
    private string _smtpServer;
    private int _smtpPort;
    private string _authenicationType;
    private string _smtpUser;
    private string _smtpPass;
    private string _senderAddress;
    private string _senderName;
    private string _body;
    private string _subject;
    /// <summary>
    /// A non-null value makes send() store the message with this status instead of emailing it.
    /// </summary>
    private string _sendStatus; // queue purposes only!!!
    private int _documentID; // queue purposes only!!!
    private MessageRecipient _recipient;
    #endregion

    #region properties
    public string smtpServer { get { return _smtpServer; } set { _smtpServer = value; } }
    public int smtpPort { get { return _smtpPort; } set { _smtpPort = value; } }
    public string authenicationType { get { return _authenicationType; } set { _authenicationType = value; } }
    public string smtpUser { get { return _smtpUser; } set { _smtpUser = value; } }
    public string smtpPass { get { return _smtpPass; } set { _smtpPass = value; } }
    public string senderAddress { get { return _senderAddress; } set { _senderAddress = value; } }
    public string senderName { get { return _senderName; } set { _senderName = value; } }
    public string body { get { return _body; } set { _body = value; } }
    public string subject { get { return _subject; } set { _subject = value; } }
    public string sendStatus { get { return _sendStatus; } set { _sendStatus = value; } } // queue purposes only!!!
    public int documentID { get { return _documentID; } set { _documentID = value; } } // queue purposes only!!!
    public System.Collections.ArrayList attachments { get { return _attachments; } set { _attachments = value; } }
    public MessageRecipient recipient { get { return _recipient; } set { _recipient = value; } }
    #endregion
    #region variables
    /// <summary>
    /// Starts empty and is filled only by addAttachment; emailMessage copies each entry onto the
    /// outgoing mail.
    /// </summary>
    System.Collections.ArrayList _attachments = new System.Collections.ArrayList();
    #endregion

    public Message(MessageRecipient recipient, string body, string subject)
    {
        SettingsEntity mySetting = new SettingsEntity(enEmailSettingNames.SMTP_SERVER);
        smtpServer = (string)mySetting.settingValue;

        mySetting = new SettingsEntity(enEmailSettingNames.SMTP_PORT);
        // If the stored port is not a valid integer, TryParse leaves _smtpPort at 0, and send()
        // then stores the message instead of emailing it.
        int.TryParse((string)mySetting.settingValue, out _smtpPort);

        mySetting = new SettingsEntity(enEmailSettingNames.SENDER_EMAIL);
        senderAddress = (string)mySetting.settingValue;

        mySetting = new SettingsEntity(enEmailSettingNames.SERVER_AUTH);
        authenicationType = (string)mySetting.settingValue;

        mySetting = new SettingsEntity(enEmailSettingNames.SMTP_AUTH_ACCT);
        smtpUser = (string)mySetting.settingValue;

        mySetting = new SettingsEntity(enEmailSettingNames.SMTP_AUTH_PASS);
        smtpPass = (string)mySetting.settingValue;

        // The sender display name comes from a localized resource string, not from settings.
        senderName = ResourceManager.getString("LANG_COMMON.RV100030");

        this.recipient = recipient;

        this.body = body;

        this.subject = subject;
    }

    /// <summary>
    /// Reads no settings, so the SMTP fields stay unset; with a non-null sendStatus, send() routes
    /// the message to insertMessageSendStatus without looking at them.
    /// </summary>
    public Message(MessageRecipient recipient, string body, string subject, string sendStatus, int documentID)
    {
        this.recipient = recipient;

        this.body = body;

        this.subject = subject;

        this.sendStatus = sendStatus;

        this.documentID = documentID;
    }

    public bool send()
    {
        //don't make this part of the constructor. The object will still get constructed even if the sending fails.
        bool sendResult;
        // For example, sendStatus null with smtpPort 0 goes to insertMessage, any non-null
        // sendStatus goes to insertMessageSendStatus, and sendStatus null with every setting and
        // address filled goes to emailMessage.
        if ((sendStatus == null) && ((smtpServer == "") || (smtpPort == 0) ||
            (recipient.emailAddress == "") || (senderAddress == ""))) //queue!!!
            sendResult = insertMessage();
        else if (sendStatus != null) //queue!!!
            sendResult = insertMessageSendStatus();
        else
            sendResult = emailMessage();  //email!!!

        return sendResult;
    }

    public void addAttachment(string fileName)
    {
        // The file is added only when the email settings and addresses are filled, so a message
        // that ends up stored keeps no attachments.
        if ((smtpServer != "") && (smtpPort != 0) &&
            (recipient.emailAddress != "") && (senderAddress != "")) //email!!!
            attachments.Add(new Attachment(fileName));
    }

    /// <summary>
    /// Stores the message with its sendStatus and documentID but no dateTimeSent; returns false if
    /// save throws.
    /// </summary>
    private bool insertMessageSendStatus()
    {
        MessagesEntity myMessage = new MessagesEntity();
        myMessage.userID = recipient.ID;
        myMessage.body = body;
        myMessage.subject = subject;
        myMessage.sendStatus = sendStatus; // queue only!!!
        myMessage.documentID = documentID; // queue only!!!

        try
        {
            myMessage.save();
            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Stores the message stamped with the current UTC time as dateTimeSent; any exception from
    /// save becomes false.
    /// </summary>
    private bool insertMessage()
    {
        MessagesEntity myMessage = new MessagesEntity();
        myMessage.userID = recipient.ID;
        myMessage.body = body;
        myMessage.subject = subject;
        myMessage.dateTimeSent = DateTime.UtcNow;

        try
        {
            myMessage.save();
            return true;
        }
        catch
        {
            return false;
        }
    }

    private bool emailMessage()
    {
        SmtpClient client = new SmtpClient();
        MailMessage message = new MailMessage();

        client.Host = smtpServer;
        client.Port = smtpPort;

        message.Body = body;
        // UTF-8 is set for both body and subject so non-ASCII text is carried as written.
        message.BodyEncoding = System.Text.Encoding.UTF8;
        message.Subject = subject;
        message.SubjectEncoding = System.Text.Encoding.UTF8;

        message.From = new MailAddress(senderAddress, senderName);
        message.To.Add(new MailAddress(recipient.emailAddress, recipient.name));

        if (attachments.Count > 0)
        {
            foreach (Attachment attach in attachments)
            {
                message.Attachments.Add(attach);
            }
        }

        // Credentials are attached only for NTLM or LOGIN; any other value sends without setting
        // Credentials.
        if ((authenicationType == "NTLM") || (authenicationType == "LOGIN")) // need to add credientials
            client.Credentials = new NetworkCredential(smtpUser, smtpPass);

        client.DeliveryMethod = SmtpDeliveryMethod.Network;

        // Any failure in Send, such as an unreachable host or a rejected address, is caught and
        // reported as false instead of thrown.
        try
        {
            client.Send(message);
            return true;
        }
        catch
        {
            return false;
        }
    }
}

/// <summary>
/// Message recipient
/// </summary>
public class MessageRecipient
{
    #region variables
    private int _ID;
    private string _emailAddress;
    private string _name;
    #endregion

    #region properties
    public int ID { get { return _ID; } set { _ID = value; } }
    public string emailAddress { get { return _emailAddress; } set { _emailAddress = value; } }
    public string name { get { return _name; } set { _name = value; } }
    #endregion

    /// <summary>
    /// ID is written as userID when the message is stored, while emailAddress and name form the To
    /// address when it is emailed.
    /// </summary>
    public MessageRecipient(int ID, string emailAddress, string name)
    {
        this.ID = ID;
        this.emailAddress = emailAddress;
        this.name = name;
    }
}
