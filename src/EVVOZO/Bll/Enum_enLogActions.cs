namespace EVVOZO.Bll
{
    /// <summary>
    /// Names loggable actions, such as rename, assign, and status or owner changes.
    /// </summary>
    public enum enLogActions
    {
        RENAME,
        DELETE,
        ADD,
        ASSIGN,
        UNASSIGN,
        MERGERIGHTINTOLEFT,
        STATUS_CHANGE,
        OWNER_CHANGE,
        PROXY_CHANGE,
    }
}
