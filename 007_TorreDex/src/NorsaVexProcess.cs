/*
 * Starts a program by its full path, resolving a relative filename against the current working
 * directory.
 */
using System.Diagnostics;

namespace TorreDex
{
    public class NorsaVexProcess
    {
        public static void Start(string filename, string arguments)
        {
            System.Diagnostics.Process.Start(System.IO.Path.GetFullPath(filename), arguments);
        }
    }
}
