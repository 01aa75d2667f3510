using System;
using System.IO;

namespace TorreDex
{
    public class NorsaVexFile
    {
        public static bool Exists(string file)
        {
            return File.Exists(file);
        }

        public static string[] ReadAllLines(string file)
        {
            return File.ReadAllLines(file);
        }

        /// <summary>
        /// Does nothing when the file is missing, as NorsaVexDirectory.Delete.
        /// </summary>
        public static void Delete(string file)
        {
            if (File.Exists(file))
                File.Delete(file);
        }
    }
}
