using System;
namespace JALRABEX.Utility
{
    public static class JALRABEXDate
    {
        // String format to compatible with Database Date
        public const string DBDateFormat = "yyyy-MM-dd";
        // String format to compatible with Database DateTime
        public const string DBDateTimeFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// Sentinel for "no date" in the database, matching NullDate below; DateToDBString falls
        /// back to this string on failure.
        /// </summary>
        public static string NullDBDate = "1900-01-01";
        public static DateTime NullDate = new DateTime(1900, 1, 1);

        /// <summary>
        /// Returns the 1900-01-01 sentinel with a time part, e.g. "1900-01-01 00:00:00".
        /// </summary>
        public static string OpenDate()
        {
            DateTime dtOpenDate = new DateTime(1900, 1, 1);
            return dtOpenDate.ToString(DBDateTimeFormat, System.Globalization.CultureInfo.InvariantCulture);
        }

        // return date part only at 00:00:00:0000
        public static DateTime Now()
        {
            // Read once so year, month and day come from the same instant; the time part is
            // dropped.
            DateTime dt = DateTime.Now;
            return new DateTime(dt.Year, dt.Month, dt.Day);
        }

        // return datetime yyyy-MM-dd HH:mm:ss
        public static string NowFormatted()
        {
            return DateTime.Now.ToString(DBDateTimeFormat, System.Globalization.CultureInfo.InvariantCulture);
        }

        // return datetime
        public static string NowFormatted(string sFromat)
        {
            return DateTime.Now.ToString(sFromat);
        }
        
        /// <summary>
        /// To Get start date of the week of the date
        /// </summary>
        public static DateTime WeekStart(DateTime Value)
        {
            // DayOfWeek counts Sunday as 0, so weeks here run Sunday to Saturday; e.g. Wednesday
            // (3) steps back 3 days. The time part of Value is kept.
            int i = (int) Value.DayOfWeek;
            return Value.AddDays(0 - i);
        }

        /// <summary>
        /// To Get end date of the week of the date
        /// </summary>
        public static DateTime WeekEnd(DateTime Value)
        {
            DateTime start = WeekStart(Value);
            return start.AddDays(6);
        }

        public static string GetMonthName(DateTime Value)
        {
            return GetMonthName(Value.Month);
        }
        
        public static string GetMonthName(int Value)
        {
            switch (Value) 
            {
                case 1: return "January";
                case 2: return "February";
                case 3: return "March";
                case 4: return "April";
                case 5: return "May";
                case 6: return "June";
                case 7: return "July";
                case 8: return "August";
                case 9: return "September";
                case 10: return "October";
                case 11: return "November";
                case 12: return "December";
            }
            // Any value outside 1..12 gives an empty string.
            return "";
        }
       
        public static DateTime MonthStart()
        {
            return MonthStart(Now());
        }
        
        public static DateTime MonthStart(DateTime Value)
        {
            return new DateTime(Value.Year,Value.Month,1);
        }
        
        public static DateTime MonthEnd(this DateTime Value)
        {
            DateTime start = MonthStart(Value);
            // Day 1 plus one month minus one day handles month lengths and leap years, e.g. Feb
            // 2024 gives the 29th.
            return start.AddMonths(1).AddDays(-1);
        }

        /// <summary>
        /// Get current quater value 
        /// </summary>
        public static int GetQuarter(DateTime Value)
        {
            // Integer division maps months 1-3 to 1, 4-6 to 2, 7-9 to 3 and 10-12 to 4; e.g.
            // August (8) gives 7/3+1 = 3.
            return ((Value.Month - 1) / 3) + 1;
        }

        /// <summary>
        /// Get the start date of the quater of the date
        /// </summary>
        public static DateTime QuarterStart(DateTime Value)
        {
            int iQuater = GetQuarter(Value);
            // First month of the quarter: quarter 3 gives 3*3-2 = 7 (July).
            return new DateTime(Value.Year, (iQuater * 3) - 2, 1);
        }
        
        /// <summary>
        /// Get the end date of the quater of the date
        /// </summary>
        public static DateTime QuarterEnd(DateTime Value)
        {
            DateTime start = QuarterStart(Value);
            return start.AddMonths(3).AddDays(-1);
        }
        
        /// <summary>
        /// Get current half year value 
        /// </summary>
        public static int GetHalf(DateTime Value)
        {
            // Months 1-6 give 1 and 7-12 give 2; e.g. July gives 6/6+1 = 2.
            return ((Value.Month - 1) / 6) + 1;
        }

        /// <summary>
        /// Get the start date of the half of the date
        /// </summary>
		public static DateTime HalfStart(DateTime Value)
		{
			int iHalf = GetHalf(Value);
			// First month of the half: half 1 gives month 1, half 2 gives 6*2-5 = 7.
			return new DateTime(Value.Year, (iHalf * 6) - 5, 1);
		}
        
        /// <summary>
        /// Get the end date of the half of the date
        /// </summary>
        public static DateTime HalfEnd(DateTime Value)
        {
            DateTime start = HalfStart(Value);
            return start.AddMonths(6).AddDays(-1);
		}
		
        /// <summary>
        /// Get the start date of the year of the date
        /// </summary>
        public static DateTime YearStart(DateTime Value)
        {
            return new DateTime(Value.Year, 1, 1);
        }
        
        /// <summary>
        /// Get the end date of the year of the date
        /// </summary>
        public static DateTime YearEnd(DateTime Value)
        {
            DateTime start = YearStart(Value);
            return start.AddYears(1).AddDays(-1);
        }

        /// <summary>
        /// return datetime in the default format
        /// </summary>
        public static string DateToString(DateTime dtDate)
        {
            // Uses the current culture's format, so the result is not in DBDateTimeFormat.
            return dtDate.ToString();
        }

        /// <summary>
        /// return date of that string
        /// </summary>
        public static DateTime StirngToDate(string sDate)
        {
            return JALRABEXConvert.ToDateTime(sDate);
        }

        /// <summary>return datetime in yyyy-MM-dd HH:mm:ss</summary> 
        public static string DateToDBString (DateTime dtDate)
        {
            try
            {
                return dtDate.ToString(DBDateTimeFormat, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
                return NullDBDate;
            }
        }

        /// <summary>return datetime in yyyy-MM-dd HH:mm:ss.fff (start or end of day)</summary> 
        public static string DateToDBString(DateTime dtDate, bool isFrom)
        {
            try
            {
                // The end-of-day bound stops at .998, which lets a "from"/"to" pair bracket the
                // whole day for an inclusive range query.
                if (isFrom)
                    return dtDate.ToString(DBDateFormat, System.Globalization.CultureInfo.InvariantCulture) + " 00:00:00.000";
                else
                    return dtDate.ToString(DBDateFormat, System.Globalization.CultureInfo.InvariantCulture) + " 23:59:59.998";
			}
			catch
			{
				return NullDBDate;
			}
		}

        /// <summary>
        /// return difference in the given interval as integer
        /// </summary>
        public static int DateDiff(string sInterval, DateTime dt1, DateTime dt2)
        {
            // Any interval code not listed below returns 0.
            int iDateDiff = 0;
            switch (sInterval)
            {
                case "Y":
                    iDateDiff = dt2.Year - dt1.Year;
                    break;
                case "M":
                    // Counts calendar month boundaries only, ignoring the day; e.g. Jan 31 to Feb
                    // 1 gives 1.
                    iDateDiff = (DateDiff("Y",dt1, dt2) * 12) + dt2.Month - dt1.Month;
                    break;
                case "D":
                    // Whole days only; a partial day is truncated toward zero, and the result is
                    // negative when dt2 is before dt1.
                    iDateDiff = dt2.Subtract(dt1).Days;
                    break;
                case "h":
                    // Hours, Minutes and Seconds are components of the span, not totals; e.g. 1
                    // day 2 hours gives 2 for "h".
                    iDateDiff = dt2.Subtract(dt1).Hours;
                    break;
                case "m":
                    iDateDiff = dt2.Subtract(dt1).Minutes;
                    break;
                case "s":
                    iDateDiff = dt2.Subtract(dt1).Seconds;
                    break;
            }
            return iDateDiff;
        }

        /// <summary>
        /// check if is dt is between dt1 and dt2
        /// </summary>
        public static bool isDateBetween(DateTime dt, DateTime dt1, DateTime dt2)
        {
            // Day differences from dt to each bound; dt is inside when the two signs differ or one
            // is zero, so bound order does not matter and both ends are inclusive.
            int diffStart = DateDiff("D", dt, dt1);
            int diffEnd = DateDiff("D", dt, dt2);

            if (diffStart > 0 && diffEnd > 0) //has to be both positive or None
                return false;
            else if (diffStart < 0 && diffEnd < 0)
                return false;
            else
                return true;
        }


    }
}
