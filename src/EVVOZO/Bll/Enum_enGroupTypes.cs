namespace EVVOZO.Bll
{
    /// <summary>
    /// Names the kinds of groups, including their global variants.
    /// </summary>
    public enum enGroupTypes
    {
        /// <summary>
        /// Numbering starts at 1, so documentGroup is 14 and the default value 0 matches no member.
        /// </summary>
        department = 1
        , jobTitle
        , site
        , userGroup
        , category
        , categoryValue
        , departmentGroup
        , reviewerGroup
        , approverGroup
        , globalDepartment 
        , globalReviewer
        , globalApprover
        , globalUserGroup
        , documentGroup
    }
}
