namespace EVVOZO.Bll
{
    /// <summary>
    /// Names user import settings: field map, domain, username, password, file path, notification
    /// email, activation, synch time and purge interval.
    /// </summary>
    public enum enUserImportSettingNames
    {
        USERIMPORT_MAP             
        , USERIMPORT_DOMAIN          
        , USERIMPORT_USERNAME        
        , USERIMPORT_PASSWORD        
        , USERIMPORT_FILEPATH        
        , USERIMPORT_NOTIFY_EMAIL
        , USERIMPORT_ACTIVATED
        , USERIMPORT_SYNCH_TIME
        , USERIMPORT_PURGE_INTERVAL
        
    }
}
