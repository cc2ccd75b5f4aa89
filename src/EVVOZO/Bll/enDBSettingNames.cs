namespace EVVOZO.Bll
{
    /// <summary>
    /// Names general settings: business title, list display, review interval and warning, public
    /// comments, watermark, automatic reference numbering, file-based data storage, database
    /// version, lockout, GUID and public login unblocking.
    /// </summary>
    public enum enDBSettingNames
    {
        BUS_TITLE                   
        , ARRLIST_SHOW_ALL_ITEMS    
        , ARRLIST_SHOW_DOCUMENT_COUNT
        , DEF_REV_INT               
        , WARN_BEFORE_REVIEW        
        , PUBLIC_DOC_COMMENTS       
        , USE_WATER_MARK
        , WATER_MARK_COLOR
        , JOBTITLE_AFFECTED_DEPARTMENTS
        , AUTO_REF_NUM              
        , AUTO_REF_START            
        , AUTO_REF_OFFSET
        , USE_FILES_FOR_DATA
        , DATA_FILES_PATH
        , DB_VERSION
        , GLOBAL_LOCKOUT
        , DBGUID
        , unblockPublicLogin
    }
}
