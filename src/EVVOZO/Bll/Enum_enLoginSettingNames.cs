namespace EVVOZO.Bll
{
    /// <summary>
    /// Names login settings covering timeout, login message, failed-attempt limits and lockout,
    /// logging of logins and logouts, and FROM/TO IP address ranges.
    /// </summary>
    public enum enLoginSettingNames
    {
        TIMEOUT                     
        , LOGIN_OPTION              
        , LOGIN_MSG                 
        , LOGIN_ATTEMPTS            
        , ATTEMPTS_INTERVAL         
        , LOCKOUT_TIMEOUT           
        , LOG_LOGINS                
        , LOG_LOGOUTS               
        , IP_ALLOW_FROM             
        , IP_ALLOW_TO               
        , IP_PUBLIC_FROM            
        , IP_PUBLIC_TO              
    }
}
