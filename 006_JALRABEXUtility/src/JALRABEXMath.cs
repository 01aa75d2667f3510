/*
 * Rounds decimals so that exact halves move away from zero. The value is first rounded to 8 places
 * and nudged by 0.000000001 away from zero. It is then rounded with Math.Round's default to-even
 * mode.
 */
using System;

namespace JALRABEX.Utility {
    public class JALRABEXMath {
        public static decimal nullDouble = -999999999.88M;

        public static decimal Round(decimal value)
        {
            decimal roundedResult;
            if (value < 0)
                roundedResult = Math.Round(value, 8) - 0.000000001M;
            else
                roundedResult = Math.Round(value, 8) + 0.000000001M;

            // Example: 2.5 becomes 2.500000001, so this returns 3 rather than the to-even 2, and
            // -2.5 gives -3.
            return Math.Round(roundedResult);

        }

        public static decimal Round(decimal value, int digits)
        {
            decimal roundedResult;
            if (value < 0)
                roundedResult = Math.Round(value, 8) - 0.000000001M;
            else
                roundedResult = Math.Round(value, 8) + 0.000000001M;

            return Math.Round(roundedResult, digits);
        }

        public static decimal FixRoundError(decimal value)
        {
            return Round(value, 6);
        }

    }
}
