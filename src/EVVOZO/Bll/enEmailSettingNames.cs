namespace EVVOZO.Bll
{
    /// <summary>
    /// Names email settings: service install, send and reminder intervals, SMTP server, port,
    /// domain, account, password and workstation, sender address, link URL, process, and timestamps
    /// for when notices were sent.
    /// </summary>
    public enum enEmailSettingNames
    {
        INSTALL_SERVICE         
        , MAIL_SEND_INTERVAL    
        , REMIND_INTERVAL       
        , SERVER_AUTH           
        , SMTP_SERVER           
        , SMTP_PORT             
        , SMTP_DOMAIN           
        , SMTP_AUTH_ACCT        
        , SMTP_AUTH_PASS        
        , SENDER_EMAIL          
        , LINK_URL
        , PROCESS
        , DATETIME_NOT_PENDING_NOTICES_SENT
        , DATETIME_EXPIRATION_NOTICES_SENT
        , SMTP_WORKSTATION          
     }
}
