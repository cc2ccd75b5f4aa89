namespace EVVOZO.Bll
{
    /// <summary>
    /// Names login failure reasons, with none as the zero default.
    /// </summary>
    public enum enLoginFailTypes
    {
        none,
        alreadyLoggedIn,
        licenseInUse,
        lockedOut,
        invalidLogin,
        invalidTimeSpan
    }
}
