using System;
using System.Linq;

namespace TorreDex
{
    /// <summary>
    /// This class has configure the rounding to Midpointrounding away from zero.
    /// By default, the system will convert and round the value to midpointrounding to even. eg. 0.5 will be rounded to 0.0
    /// this class will not round to 0.0, instead, it will round to 1.0.
    /// </summary>
    public class NorsaVexMath
    {
        public static decimal Round(decimal value)
        {
            bool neg = (value < 0);
            decimal d = Math.Abs(value);

            // Negatives are rounded on their absolute value and negated, keeping
            // half-away-from-zero symmetric.
            if (neg)
                return -Math.Round(d, MidpointRounding.AwayFromZero);
            else
                return Math.Round(value, MidpointRounding.AwayFromZero);
        }

        public static decimal Round(decimal value, int decimals)
        {
            bool neg = (value < 0);
            decimal d = Math.Abs(value);

            if (neg)
                return -Math.Round(d, decimals, MidpointRounding.AwayFromZero);
            else
                return Math.Round(value, decimals, MidpointRounding.AwayFromZero);
        }

        public static double Round(double value)
        {
            bool neg = (value < 0);
            double d = Math.Abs(value);

            if (neg)
                return -Math.Round(d, MidpointRounding.AwayFromZero);
            else
                return Math.Round(value, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// The double overloads act on binary values, so a value like 2.675 may sit just below the
        /// midpoint and round down.
        /// </summary>
        public static double Round(double value, int decimals)
        {
            bool neg = (value < 0);
            double d = Math.Abs(value);

            if (neg)
                return -Math.Round(d, decimals, MidpointRounding.AwayFromZero);
            else
                return Math.Round(value, decimals, MidpointRounding.AwayFromZero);
        }

        public static decimal Abs(decimal value)
        {
            return Math.Abs(value);
        }

        public static decimal Truncate(decimal value)
        {
            return Math.Truncate(value);
        }
    }
}
