/*
 * Reads a file's version string and parses version text, turning failures into empty or zero
 * results.
 */
using System;

namespace TorreDex
{
    public class NorsaVexVersion
    {
        public static string getAppVersion(string fileName)
        {
            try
            {
                return System.Diagnostics.FileVersionInfo.GetVersionInfo(fileName).FileVersion;
            }
            catch
            {
                // A missing or unreadable file gives an empty string.
                return "";
            }
        }

        public static System.Version getVersion(string sVersion)
        {
            try
            {
                return new System.Version(sVersion);
            }
            catch
            {
                return new System.Version("0.0.0.0");
            }
        }
    }
}
