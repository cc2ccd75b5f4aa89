namespace EVVOZO.Bll
{
    /// <summary>
    /// Names password policy settings for length, user changes, change interval, history, and
    /// uppercase, special and numeric characters.
    /// </summary>
    public enum enPasswordSettingNames
    {
        PASSWORD_LENGTH 
        ,USER_PWD_CHANGE 
        ,CHANGE_PASSWORD_INT
        ,CHG_PASSWORD_FIRST_LOGIN
        ,PASSWORD_HISTORY            
        ,PASSWORD_UCASE
        ,PASSWORD_SPECIAL
        ,PASSWORD_NUMERIC
    }
}
