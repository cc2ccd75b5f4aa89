namespace EVVOZO.Bll
{
    /// <summary>
    /// Names three document visibility kinds: PUBLIC, PRIVATE and SPECIFIED.
    /// </summary>
    public enum enDocumentViewType
    {
         PUBLIC
        , PRIVATE
        , SPECIFIED
    }

}
