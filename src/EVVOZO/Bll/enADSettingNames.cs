namespace EVVOZO.Bll
{
    /// <summary>
    /// Names AD settings: domain, user and password, site, alternate method, base DN and filter,
    /// synch schedule and last synch date, restoring deleted entries, root, and failure email.
    /// </summary>
    public enum enADSettingNames
    {
        AD_DOMAIN                   
        , AD_USER                   
        , AD_PASSWORD               
        , AD_SITE                   
        , AD_ALT_METHOD             
        , AD_BASEDN                 
        , AD_FILTER                 
        , AD_SYCH                   
        , AD_LASTSYNCHDATE          
        , AD_SYNCHTIME              
        , AD_RESTOREDELETED         
        , AD_ROOT                   
        , AD_EMAILFAIL              
    }
}
