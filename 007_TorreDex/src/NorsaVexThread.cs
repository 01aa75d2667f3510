/*
 * Blocks the calling thread for timeout milliseconds.
 */
using System.Threading;

namespace TorreDex
{
    public class NorsaVexThread
    {
        public static void Sleep(int timeout)
        {
            System.Threading.Thread.Sleep(timeout);
        }
    }
}
