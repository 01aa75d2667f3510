using System;
using System.Security.Cryptography;
using System.IO;
using System.Windows.Forms;

namespace TorreDex
{
    public class NorsaVexMD5
    {
        /// <summary>
        /// Check a file's md5 checksum with the listed line in the file.
        /// </summary>
        /// <param name="line">The line must be in the format of {checksum} {filename}. Filename should be included the directory.</param>
        /// <param name="directory">The path contains the file.</param>
        /// <returns></returns>
        public static bool isChecksumMatch(string line, string directory)
        {
            bool ret = true;

            using (var md5 = System.Security.Cryptography.MD5.Create())
            {
                // Any line shorter than 33 characters throws from Substring.
                using (var stream = File.OpenRead(directory + "\\" + line.Substring(33)))
                {
                     // The computed hash is turned into lowercase hex without dashes to match the
                     // stored text.
                     if (line.Substring(0, 32) != BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLower())
                    {
                        // A mismatch shows a dialog naming the file, then returns false; a match
                        // returns true silently.
                        MessageBox.Show("CheckSum not match! " + line.Substring(33));
                        ret = false;
                    }
                }
            }

            return ret;
        }
    }
}
