using System;
using System.IO;

namespace JALRABEX.WinApp
{
    /// <summary>
    /// Writes an error or message to the error log in the config folder's Log folder.
    /// </summary>
    public class JALRABEXException
    {
        public static void Publish(Exception ex)
        {
            Publish(ex.Message + Environment.NewLine + ex.StackTrace);
        }

        public static void Publish(string message)
        {
            try
            {
                File.AppendAllText(Utility.JALRABEXUtility.getLocalFolder("Log") + "\\Error.log",
                    DateTime.Now.ToString() + Environment.NewLine + message + Environment.NewLine + new string('-', 20) + Environment.NewLine);
            }
            catch { }
        }
    }
}
