using System;
using System.Threading;

namespace TorreDex
{
    public class NorsaVexMutex
    {
        public static bool Check(string name)
        {
            Boolean createdNew = false;
            Mutex mutex = new Mutex(true, name, out createdNew);
            return createdNew;
        }
    }
}
