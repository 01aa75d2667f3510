/*
 * Blocks the calling thread for a given time, in milliseconds or converted from seconds, minutes
 * or hours.
 */
namespace TorreDex
{
    public class NorsaVexSleep
    {
        public static void Sleep(int milliseconds)
        {
            System.Threading.Thread.Sleep(milliseconds);
        }

        public static void Sleep(int value, NorsaVexTimeType type)
        {
            int milliseconds = value;

            // Example: 5 Minutes gives 300,000 ms. Any other type keeps value as milliseconds. The
            // math is int, so Hours above 596 exceed the int range.
            if (type == NorsaVexTimeType.Seconds) milliseconds = value * 1000;
            else if (type == NorsaVexTimeType.Minutes) milliseconds = value * 1000 * 60;
            else if (type == NorsaVexTimeType.Hours) milliseconds = value * 1000 * 60 * 60;

            System.Threading.Thread.Sleep(milliseconds);
        }
    }


}
