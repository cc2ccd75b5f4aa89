namespace EVVOZO.Bll
{
    /// <summary>
    /// Names the ways a user is assigned to a document, including three DONE counterparts.
    /// </summary>
    public enum enDocumentAssignmentType
    {
        REVIEWER
        , APPROVER
        , REQUIREDREADER
        , ALLOWEDREADER
        , COMMENTER
        , IN
        , REVIEWERDONE
        , APPROVERDONE
        , READERDONE
    }
}
