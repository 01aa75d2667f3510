/*
 * Creates or opens a named system mutex and reports whether this call created it.
 */
using System;
using System.Threading;

namespace TorreDex
{
    public class NorsaVexMutex
    {
        private static Mutex mutex;

        public static bool Check(string name)
        {
            Boolean createdNew = false;
            mutex = new Mutex(true, name, out createdNew);
            return createdNew;
        }
    }
}
