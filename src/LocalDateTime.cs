/*
 * Formats a nullable date in the cached user's time zone and date format, adding the time format
 * when asked. The identity name must parse as an int even when the date is null, in which case
 * null is returned.
 */
using System;
using System.Web;
using EVVOZO.Bll;

public class LocalDateTime
{
    public LocalDateTime()
    {
    }
    public static string toLocalTime(DateTime? dateTime, bool includeTime) {
        System.Web.UI.Page page = new System.Web.UI.Page();

        UsersEntity user = UserEntityCache.getUsersEntity(Int32.Parse(page.User.Identity.Name));

        if (dateTime == null)
            return null;

        DateTime gmt = ((TimeZone)user.timeZoneObject).ToLocalTime((DateTime)dateTime);
        
        string dt = user.dateFormatString;
        if (includeTime)
            dt += " " + user.timeFormatString;

        return gmt.ToString(dt);
    }

}
