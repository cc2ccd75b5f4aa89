namespace EVVOZO.Bll
{
    /// <summary>
    /// Names application options: database host, type, name, credentials, port and backup option,
    /// session duration, data file root path, default language, date, time and time zone formats,
    /// Unicode characters, and flags for installed modules.
    /// </summary>
    public enum enApplicationOptions
    {
        DBHOST                 
        , DBTYPE     
        , DBSIMPLETYPE         
        , DBTYPELONGNAME	    
        , DBNAME	        
        , DBDEFAULTNAME
        , DBUSERNAME	
        , DBPASS	        
        , DBPORT		    
        , DBBACKUPOPTION	
        , SESSIONDURATION	
        , DATAFILESDEFAULTROOTPATH
        , DEFAULTLANGUAGE 	
        , DEFAULTDATEFORMAT		
        , DEFAULTTIMEFORMAT		
        , DEFAULTTIMEZONE		
        , TIMEZONEARRAYTZ		
        , UNICODECHARS 		
        , PDFCONVERTERINSTALLED
        , VIEWMODULEINSTALLED
        , ADAUTHINSTALLED
        , ISYSINSTALLED
    }
}
