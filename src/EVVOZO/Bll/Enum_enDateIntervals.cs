namespace EVVOZO.Bll
{
    /// <summary>
    /// Names eight date and time units, from YEAR through SECOND.
    /// </summary>
    public enum enDateIntervals
    {
        YEAR
        , QUARTER
        , MONTH
        , DAY
        , WEEK
        , HOUR
        , MINUTE
        , SECOND   
    }
}
