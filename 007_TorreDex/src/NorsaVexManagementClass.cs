/*
 * Builds a text identifier for the machine from the operating system's WMI record. It joins the OS
 * serial number, the first 14 characters of the install date and the machine name with hyphens,
 * then trims and upper-cases the result. The overload taking profile appends that text unchanged.
 */
using System;
using System.Management;
using System.Net.NetworkInformation;

namespace TorreDex
{
    public class NorsaVexManagementClass
    {
        public static string getComputerID()
        {
            string serial = string.Empty;

            ManagementClass mc = new ManagementClass("Win32_OperatingSystem");
            ManagementObjectCollection moc = mc.GetInstances();

            // Only the first instance is used; if the query returns none, serial stays empty and
            // the result is an empty string.
            foreach (ManagementObject mo in moc)
            {
                // InstallDate comes in the WMI datetime form yyyymmddHHMMSS.ffffff plus an offset,
                // so Substring(0, 14) keeps date and time to the second. A null property value
                // throws NullReferenceException.
                serial = mo.Properties["SerialNumber"].Value.ToString() + "-" + mo.Properties["InstallDate"].Value.ToString().Substring(0, 14) + "-" + System.Environment.MachineName;
                break;
            }

            return serial.Trim().ToUpper();
        }

        public static string getComputerID(string profile)
        {
            string serial = string.Empty;

            ManagementClass mc = new ManagementClass("Win32_OperatingSystem");
            ManagementObjectCollection moc = mc.GetInstances();

            foreach (ManagementObject mo in moc)
            {
                serial = mo.Properties["SerialNumber"].Value.ToString() + "-" + mo.Properties["InstallDate"].Value.ToString().Substring(0, 14) + "-" + System.Environment.MachineName;
                break;
            }

            // profile is appended after ToUpper, so it keeps its own case.
            return serial.Trim().ToUpper() + profile;
        }
    }
}
