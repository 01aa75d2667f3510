/*
 * Date helpers for month and year bounds, month names and whole-unit differences between two
 * dates, plus yyyy-MM-dd style format strings.
 */
using System;

namespace TorreDex
{
    public class NorsaVexDateTime
    {
        public static string DBDateFormat = "yyyy-MM-dd";
        public static string DBDateTimeFormat = "yyyy-MM-dd HH:mm:ss";

        public static DateTime getFirstDayOfMonth(DateTime date)
        {
            return new DateTime(date.Year, date.Month, 1);
        }

        public static DateTime getLastDayOfMonth(DateTime date)
        {
            // The last day is the first of the next month minus one day, so leap years come out
            // right without a table. For example, any date in February of a leap year gives the
            // 29th. The result is at midnight.
            DateTime de = getFirstDayOfMonth(date);
            de = de.AddMonths(1);
            return de.AddDays(-1);
        }

        public static DateTime getFirstDayOfYear(DateTime date)
        {
            return new DateTime(date.Year, 1, 1);
        }

        public static DateTime getFirstDayOfYear(int year)
        {
            return new DateTime(year, 1, 1);
        }

        public static DateTime getLastDayOfYear(DateTime date)
        {
            return new DateTime(date.Year, 12, 31);
        }

        public static DateTime getLastDayOfYear(int year)
        {
            return new DateTime(year, 12, 31);
        }

        public static string getMonthName(DateTime dt)
        {
            // "MMMM" gives the full month name in the current culture.
            return dt.ToString("MMMM");
        }

        public static string getMonthName(int month)
        {
            try
            {
                // A month outside 1–12 makes the DateTime constructor throw, and the catch turns
                // that into an empty string.
                return getMonthName(new DateTime(1900, month, 1));
            }
            catch
            {
                return "";
            }
        }

        public static int DateDiff(NorsaVexDateTimeInterval interval,DateTime dtstart, DateTime dtend)
        {
            switch (interval)
            {
                case NorsaVexDateTimeInterval.Year:
                    return dtend.Year - dtstart.Year;
                case NorsaVexDateTimeInterval.Month:
                    // Counts calendar month boundaries and ignores the day. From the 31st of one
                    // month to the 1st of the next gives 1. Year likewise compares only year
                    // numbers.
                    return ((dtend.Year * 12) + dtend.Month) - ((dtstart.Year * 12) + dtstart.Month);
                case NorsaVexDateTimeInterval.Day:
                    // These return TimeSpan components, not totals. Two times 26 hours apart give
                    // Day 1 and Hour 2, and Minute and Second stay within 0–59. An end before the
                    // start gives negative values.
                    return dtend.Subtract(dtstart).Days;
                case NorsaVexDateTimeInterval.Hour:
                    return dtend.Subtract(dtstart).Hours;
                case NorsaVexDateTimeInterval.Minute:
                    return dtend.Subtract(dtstart).Minutes;
                case NorsaVexDateTimeInterval.Second:
                    return dtend.Subtract(dtstart).Seconds;
                default:
                    return 0;
            }
        }
    }
}
