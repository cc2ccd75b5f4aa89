namespace EVVOZO.Bll
{
    /// <summary>
    /// Names six document statuses, listed from DRAFT through ARCHIVED.
    /// </summary>
    public enum enDocumentStatus
    {
        DRAFT
        , REVIEW
        , APPROVAL
        , PENDING
        , APPROVED
        , ARCHIVED
    }
}
