/*
 * Lenient conversions that wrap System.Convert and return a fallback instead of throwing: 0,
 * false, the year-1900 date, or a caller-given default. ConvertAmountToWords spells a money
 * amount. It rounds to the currency's decimals and splits off the fraction as a cent number. It
 * spells the whole part in three-digit groups with scale words from Unit, then joins the currency
 * name, an optional "Negative", the whole part, the cents and "Only". ConvertNumberToWord spells
 * 0–999 by combining ConvertOnes and ConvertTens.
 */
using System;
using System.Linq;

namespace TorreDex
{
    public class NorsaVexConvert
    {
        public static bool ToBoolean(object value)
        {
            // Any exception, such as a FormatException for "yes" or an InvalidCastException,
            // becomes false.
            try
            {
                return Convert.ToBoolean(value);
            }
            catch
            {
                return false;
            }
        }

        public static bool ToBoolean(object value, bool dvalue)
        {
            try
            {
                return Convert.ToBoolean(value);
            }
            catch
            {
                return dvalue;
            }
        }

        public static int ToInt(object value)
        {
            try
            {
                // Convert.ToInt32 rounds fractional numbers to nearest with ties to even (2.5
                // gives 2, 3.5 gives 4), not through NorsaVexMath. A string such as "2.5" throws
                // and gives 0.
                return Convert.ToInt32(value);
            }
            catch
            {
                return 0;
            }
        }

        public static int ToInt(object value, int dvalue)
        {
            try
            {
                return Convert.ToInt32(value);
            }
            catch
            {
                return dvalue;
            }
        }

        public static double ToDouble(object value)
        {
            try
            {
                return Convert.ToDouble(value);
            }
            catch
            {
                return 0;
            }
        }

        public static double ToDouble(object value, double dvalue)
        {
            try
            {
                return Convert.ToDouble(value);
            }
            catch
            {
                return dvalue;
            }
        }

        public static decimal ToDecimal(object value)
        {
            try
            {
                return Convert.ToDecimal(value);
            }
            catch
            {
                return 0;
            }
        }

        public static decimal ToDecimal(object value, decimal dvalue)
        {
            try
            {
                return Convert.ToDecimal(value);
            }
            catch
            {
                return dvalue;
            }
        }

        public static DateTime ToDateTime(object value)
        {
            try
            {
                return Convert.ToDateTime(value);
            }
            catch
            {
                // A value that cannot be converted comes back as 1 January 1900, not as
                // DateTime.MinValue.
                return new DateTime(1900, 1, 1);
            }
        }

        public static string ConvertAmountToWords(object value, NorsaVexCurrency currency)
        {
            decimal d = ToDecimal(value);
            // Rounding first keeps the fraction to at most DecimalPoint digits. For example,
            // 12.345 with 2 decimals becomes 12.35.
            d = NorsaVexMath.Round(d, currency.DecimalPoint);

            string neg = "";

            // The sign is kept as a word and the rest works on the absolute value. For example, -5
            // gives "Singapore Dollars Negative Five Only".
            if (d < 0)
            {
                neg = " Negative ";
                d = NorsaVexMath.Abs(d);
            }

            string cent = "";

            // Shifting the fraction DecimalPoint places left turns it into a whole cent count:
            // 0.50 with 2 decimals gives 50 ("Fifty"), and 0.05 gives 5 ("Five"). Only a count of
            // exactly 1 takes the singular Cent label.
            decimal dvar = (d - NorsaVexMath.Truncate(d));
            if (dvar != 0)
            {
                for (int i = 0; i < currency.DecimalPoint; i++)
                    dvar *= 10;

                int var = ToInt(dvar);

                if (var == 1)
                    cent = " And " + currency.Cent + " " + ConvertNumberToWord(var);
                else
                    cent = " And " + currency.Cents + " " + ConvertNumberToWord(var);
            }

            string full = "";
            int placing = 0;
            decimal dint = NorsaVexMath.Truncate(d);

            // A zero whole part, as in 0.50, gives "Zero" so the result reads "... Zero And Cents
            // Fifty Only". An unconvertible value becomes 0 and reads "... Zero Only".
            if (dint != 0)
            {
                decimal left = dint;

                string sint = left.ToString();
                int var = 0;

                // Each pass peels three digits off the right, and placing counts the groups so
                // Unit can pick the scale word. For example, 1234567 gives "567" (no unit), then
                // "234" Thousand, then "1" Million, each prepended to full.
                while (sint != "")
                {
                    placing++;

                    if (sint.Length <= 3)
                    {
                        var = ToInt(sint);
                        sint = "";
                    }
                    else
                    {
                        var = ToInt(sint.Substring(sint.Length - 3));
                        sint = sint.Substring(0, sint.Length - 3);
                    }

                    string txt = ConvertNumberToWord(var);
                    string uni = Unit(placing);

                    // A "000" group above the units produces only spaces, so it is dropped with
                    // its scale word. For example, 1000000 reads "One Million", not "One Million
                    // Thousand".
                    if ((txt.Trim() == "") && (uni.Trim() != ""))
                    {
                        //skip all  3 zeros
                    }
                    else
                        full = " " + txt + uni + full;
                }
            }
            else
                full = " Zero ";

            // The pieces carry extra spaces, so the result is trimmed and then repeated Replace
            // calls shrink every run of spaces to one.
            string final = currency.Name + " " + neg + " " + full + " " + cent + " Only";

            final = final.Trim();

            while (final.Contains("  "))
            {
                final = final.Replace("  ", " ");
            }

            return final;
        }

        /// <summary>
        /// Handles 0–999. Hundreds come first, then a tens word only above 19, because ConvertOnes
        /// covers 1–19 itself. For example, 115 gives "One Hundred Fifteen", and 0 gives only
        /// spaces.
        /// </summary>
        private static string ConvertNumberToWord(int value)
        {
            string ret = "";
            int rem = value;

            if (rem > 99)
            {
                ret = ret + " " + ConvertOnes(rem / 100) + " Hundred ";
                rem %= 100;
            }

            if (rem > 19)
            {
                ret = ret + " " + ConvertTens(rem / 10) + " ";
                rem %= 10;
            }

            ret = ret + " " + ConvertOnes(rem) + " ";

            return ret;
        }

        private static string ConvertTens(int value)
        {
            // 0 and 1 return empty text, since teens are spelled by ConvertOnes and a zero tens
            // digit adds nothing.
            switch (value)
            {
                case 2:
                    return " Twenty ";
                case 3:
                    return " Thirty ";
                case 4:
                    return " Forty ";
                case 5:
                    return " Fifty ";
                case 6:
                    return " Sixty ";
                case 7:
                    return " Seventy ";
                case 8:
                    return " Eighty ";
                case 9:
                    return " Ninety ";
                default:
                    return "";
            }
        }

        private static string ConvertOnes(int value)
        {
            // Zero maps to empty text. The word Zero is added only by ConvertAmountToWords for a
            // zero whole part.
            switch (value)
            {
                case 1:
                    return " One ";
                case 2:
                    return " Two ";
                case 3:
                    return " Three ";
                case 4:
                    return " Four ";
                case 5:
                    return " Five ";
                case 6:
                    return " Six ";
                case 7:
                    return " Seven ";
                case 8:
                    return " Eight ";
                case 9:
                    return " Nine ";
                case 10:
                    return " Ten ";
                case 11:
                    return " Eleven ";
                case 12:
                    return " Twelve ";
                case 13:
                    return " Thirteen ";
                case 14:
                    return " Fourteen ";
                case 15:
                    return " Fifteen ";
                case 16:
                    return " Sixteen ";
                case 17:
                    return " Seventeen ";
                case 18:
                    return " Eighteen ";
                case 19:
                    return " Nineteen ";
                default:
                    return "";
            }
        }

        private static string Unit(int placing)
        {
            // Placing 1 is the units group and gets no scale word. Decimal's largest value has 29
            // digits, which is at most 10 groups, so Octillion is the highest scale reached.
            switch (placing)
            {
                case 2:
                    return " Thousand ";
                case 3:
                    return " Million ";
                case 4:
                    return " Billion ";
                case 5:
                    return " Trillion ";
                case 6:
                    return " Quadrillion ";
                case 7:
                    return " Quintillion ";
                case 8:
                    return " Sextillion ";
                case 9:
                    return " Septillion ";
                case 10:
                    return " Octillion ";
                default:
                    return "";
            }
        }
    }
}
