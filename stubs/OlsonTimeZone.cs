// Stand-in for TZ4Net's OlsonTimeZone (not served by any registry): a System.TimeZone
// for an Olson/IANA zone name such as "America/New_York", worked out by the system's
// own zone data through System.TimeZoneInfo (IANA ids work on Mono/Linux).
using System;
using System.Globalization;

namespace TZ4Net
{
    public class OlsonTimeZone : TimeZone
    {
        private readonly TimeZoneInfo zone;

        private OlsonTimeZone(TimeZoneInfo zone)
        {
            this.zone = zone;
        }

        // Returns null when the name is empty or not a zone known to the system.
        public static OlsonTimeZone GetTimeZone(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            try
            {
                return new OlsonTimeZone(TimeZoneInfo.FindSystemTimeZoneById(name.Trim()));
            }
            catch (TimeZoneNotFoundException)
            {
                return null;
            }
            catch (InvalidTimeZoneException)
            {
                return null;
            }
        }

        public override string StandardName
        {
            get { return zone.StandardName; }
        }

        public override string DaylightName
        {
            get { return zone.DaylightName; }
        }

        // Offset from UTC of a time given as wall-clock time in this zone
        // (a time marked Utc or Local is converted first).
        public override TimeSpan GetUtcOffset(DateTime time)
        {
            return zone.GetUtcOffset(time);
        }

        public override bool IsDaylightSavingTime(DateTime time)
        {
            return zone.IsDaylightSavingTime(time);
        }

        // A UTC time (or one of unspecified kind, as read from the database) to wall-clock time in this zone.
        public override DateTime ToLocalTime(DateTime time)
        {
            DateTime utc = time.Kind == DateTimeKind.Local ? time.ToUniversalTime() : DateTime.SpecifyKind(time, DateTimeKind.Utc);
            return DateTime.SpecifyKind(TimeZoneInfo.ConvertTimeFromUtc(utc, zone), DateTimeKind.Unspecified);
        }

        // Wall-clock time in this zone (unspecified kind) to UTC.
        public override DateTime ToUniversalTime(DateTime time)
        {
            if (time.Kind == DateTimeKind.Utc)
            {
                return time;
            }
            if (time.Kind == DateTimeKind.Local)
            {
                return time.ToUniversalTime();
            }
            return DateTime.SpecifyKind(time - zone.GetUtcOffset(time), DateTimeKind.Utc);
        }

        // Start and end of daylight saving time in the given year (both dates in that year,
        // so in the southern hemisphere the end comes before the start), in this zone's
        // standard time; MinValue/MinValue/zero when the zone has no such changes that year.
        // A rule may span many years (Windows) or one period only (Mono), so each transition
        // is taken from the rule whose date range holds it.
        public override DaylightTime GetDaylightChanges(int year)
        {
            DateTime start = DateTime.MinValue;
            DateTime end = DateTime.MinValue;
            TimeSpan delta = TimeSpan.Zero;
            foreach (TimeZoneInfo.AdjustmentRule rule in zone.GetAdjustmentRules())
            {
                if (rule.DaylightDelta == TimeSpan.Zero || rule.DateStart.Year > year || rule.DateEnd.Year < year)
                {
                    continue;
                }
                DateTime s = transitionDate(rule.DaylightTransitionStart, year);
                if (s.Date >= rule.DateStart.Date && s.Date <= rule.DateEnd.Date)
                {
                    start = s;
                    delta = rule.DaylightDelta;
                }
                DateTime e = transitionDate(rule.DaylightTransitionEnd, year);
                if (e.Date >= rule.DateStart.Date && e.Date <= rule.DateEnd.Date)
                {
                    end = e;
                }
            }
            if (start == DateTime.MinValue || end == DateTime.MinValue)
            {
                return new DaylightTime(DateTime.MinValue, DateTime.MinValue, TimeSpan.Zero);
            }
            return new DaylightTime(start, end, delta);
        }

        private static DateTime transitionDate(TimeZoneInfo.TransitionTime t, int year)
        {
            DateTime day;
            if (t.IsFixedDateRule)
            {
                day = new DateTime(year, t.Month, Math.Min(t.Day, DateTime.DaysInMonth(year, t.Month)));
            }
            else
            {
                // Week 1..4 is the n-th such weekday of the month, week 5 the last one.
                DateTime first = new DateTime(year, t.Month, 1);
                int shift = ((int)t.DayOfWeek - (int)first.DayOfWeek + 7) % 7;
                day = first.AddDays(shift + (t.Week - 1) * 7);
                while (day.Month != t.Month)
                {
                    day = day.AddDays(-7);
                }
            }
            return day + t.TimeOfDay.TimeOfDay;
        }
    }
}
