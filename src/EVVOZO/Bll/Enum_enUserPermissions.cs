namespace EVVOZO.Bll
{
    /// <summary>
    /// Names seven user permissions, from DCA through ALLSITES.
    /// </summary>
    public enum enUserPermissions
    {
        DCA,
        HR,
        IT,
        CATEGORIES,
        TEMPLATE,
        ARCHIVED,
        ALLSITES
    }
}
