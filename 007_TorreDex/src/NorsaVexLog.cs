/*
 * Formats error reports, optionally shows them in a modal dialog, and appends them to a text log
 * file. Every public overload builds the same block: the current time, an Error line with the
 * message, a Trace Flag line, and, in the overloads taking an Exception, that exception's message
 * and stack trace. The overloads differ only in the dialog text: the AC and CW methods use fixed
 * starter or updater captions, while CreateLog takes them from the caller. The dialog is shown
 * through ShowMessageForm before the file is written, and a failure while formatting, showing or
 * writing is reported with a MessageBox instead of being rethrown.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace TorreDex
{
    public class NorsaVexLog
    {
        /// <summary>
        /// Logs a starter error with exception details. Because ex.Message is read without a check,
        /// a null ex throws NullReferenceException inside the try, which ends in the Log Error box
        /// with nothing written to the file.
        /// </summary>
        public static void ACStarterLog(string file, string flag, string message, Exception ex, bool showMsg)
        {
            try
            {             
                // DateTime.Now.ToString uses the current culture's format, so the timestamp layout
                // can differ between machines. Parts are joined with CRLF, and the exception
                // message and stack trace each sit under their own header line.
                string errmsg = DateTime.Now.ToString() + "\r\nError: " + message + "\r\nTrace Flag: " + flag + 
                            "\r\nException Message:\r\n" + ex.Message + "\r\nException StackTrace:\r\n" + ex.StackTrace;

                // ShowDialog is modal, so the file is written only after the user closes the
                // dialog. The dialog gets the entry before the separator is added.
                if (showMsg) ShowMessageForm("An error occured while running the starter application.", "NorsaVex System - Starter Error", errmsg);

                // A line of 20 dashes ends each entry, keeping consecutive entries apart in the
                // file.
                errmsg = errmsg + "\r\n" + new string('-', 20);

                // An existing file is opened for append so earlier entries are kept; otherwise
                // File.Create makes a new one. Both branches write the same text, and WriteLine
                // adds a trailing newline.
                if (File.Exists(file))
                {
                    using (FileStream fs = new FileStream(file, FileMode.Append, FileAccess.Write))
                    {
                        // Disposing the writer flushes the entry to the file and closes the
                        // underlying stream before the outer using runs.
                        using (StreamWriter sw = new StreamWriter(fs))
                        {
                            sw.WriteLine(errmsg);
                        }
                    }
                }
                else
                {
                    using (FileStream fs = File.Create(file))
                    {
                        using (StreamWriter sw = new StreamWriter(fs))
                        {
                            sw.WriteLine(errmsg);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Failures such as a missing directory, a locked file or no write permission end
                // here and are shown to the user instead of reaching the caller.
                MessageBox.Show("Starter - Log Error: " + e.Message);
            }
        }

        /// <summary>
        /// Same entry as the overload above without the exception lines, for errors that have no
        /// Exception object. The file then holds timestamp, Error, Trace Flag and the dashes.
        /// </summary>
        public static void ACStarterLog(string file, string flag, string message, bool showMsg)
        {
            try
            {
                // With message "Config missing" and flag "S1", the entry reads the timestamp, then
                // "Error: Config missing", then "Trace Flag: S1".
                string errmsg = DateTime.Now.ToString() + "\r\nError: " + message + "\r\nTrace Flag: " + flag;

                if (showMsg) ShowMessageForm("An error occured while running the starter application.", "NorsaVex System - Starter Error", errmsg);

                errmsg = errmsg + "\r\n" + new string('-', 20);

                // Same append-or-create choice as in the exception overload.
                if (File.Exists(file))
                {
                    using (FileStream fs = new FileStream(file, FileMode.Append, FileAccess.Write))
                    {
                        using (StreamWriter sw = new StreamWriter(fs))
                        {
                            sw.WriteLine(errmsg);
                        }
                    }
                }
                else
                {
                    using (FileStream fs = File.Create(file))
                    {
                        using (StreamWriter sw = new StreamWriter(fs))
                        {
                            sw.WriteLine(errmsg);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Starter - Log Error: " + e.Message);
            }
        }

        /// <summary>
        /// Updater counterpart of the exception overload above; only the dialog text, the caption
        /// and the prefix of the fallback box differ. A null ex ends in the fallback box, as in
        /// ACStarterLog.
        /// </summary>
        public static void ACUpdaterLog(string file, string flag, string message, Exception ex, bool showMsg)
        {
            try
            {
                string errmsg = DateTime.Now.ToString() + "\r\nError: " + message + "\r\nTrace Flag: " + flag + 
                     "\r\nException Message:\r\n" + ex.Message + "\r\nException StackTrace:\r\n" + ex.StackTrace;

                if (showMsg) ShowMessageForm("An error occured while running the updater application.", "NorsaVex System - Updater Error", errmsg);

                // The separator goes on after the dialog text is built, so the user never sees it.
                errmsg = errmsg + "\r\n" + new string('-', 20);

                if (File.Exists(file))
                {
                    using (FileStream fs = new FileStream(file, FileMode.Append, FileAccess.Write))
                    {
                        using (StreamWriter sw = new StreamWriter(fs))
                        {
                            sw.WriteLine(errmsg);
                        }
                    }
                }
                else
                {
                    using (FileStream fs = File.Create(file))
                    {
                        using (StreamWriter sw = new StreamWriter(fs))
                        {
                            sw.WriteLine(errmsg);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The Updater prefix tells a logging failure here apart from one in the starter
                // methods.
                MessageBox.Show("Updater - Log Error: " + e.Message);
            }
        }

        /// <summary>
        /// Updater entry without exception lines; the layout matches ACStarterLog without an
        /// exception.
        /// </summary>
        public static void ACUpdaterLog(string file, string flag, string message, bool showMsg)
        {
            try
            {
                string errmsg = DateTime.Now.ToString() + "\r\nError: " + message + "\r\nTrace Flag: " + flag;

                if (showMsg) ShowMessageForm("An error occured while running the updater application.", "NorsaVex System - Updater Error", errmsg);

                errmsg = errmsg + "\r\n" + new string('-', 20);

                if (File.Exists(file))
                {
                    using (FileStream fs = new FileStream(file, FileMode.Append, FileAccess.Write))
                    {
                        using (StreamWriter sw = new StreamWriter(fs))
                        {
                            sw.WriteLine(errmsg);
                        }
                    }
                }
                else
                {
                    using (FileStream fs = File.Create(file))
                    {
                        using (StreamWriter sw = new StreamWriter(fs))
                        {
                            sw.WriteLine(errmsg);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Updater - Log Error: " + e.Message);
            }
        }

        /// <summary>
        /// Produces the same text, dialog captions, file layout and fallback box as ACStarterLog
        /// with an exception; only the method name differs.
        /// </summary>
        public static void CWStarterLog(string file, string flag, string message, Exception ex, bool showMsg)
        {
            try
            {
                string errmsg = DateTime.Now.ToString() + "\r\nError: " + message + "\r\nTrace Flag: " + flag +
                    "\r\nException Message:\r\n" + ex.Message + "\r\nException StackTrace:\r\n" + ex.StackTrace;

                if (showMsg) ShowMessageForm("An error occured while running the starter application.", "NorsaVex System - Starter Error", errmsg);

                errmsg = errmsg + "\r\n" + new string('-', 20);

                if (File.Exists(file))
                {
                    using (FileStream fs = new FileStream(file, FileMode.Append, FileAccess.Write))
                    {
                        using (StreamWriter sw = new StreamWriter(fs))
                        {
                            sw.WriteLine(errmsg);
                        }
                    }
                }
                else
                {
                    using (FileStream fs = File.Create(file))
                    {
                        using (StreamWriter sw = new StreamWriter(fs))
                        {
                            sw.WriteLine(errmsg);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Starter - Log Error: " + e.Message);
            }
        }

        /// <summary>
        /// Matches ACStarterLog without an exception in every output, including the Starter prefix
        /// of the fallback box.
        /// </summary>
        public static void CWStarterLog(string file, string flag, string message, bool showMsg)
        {
            try
            {
                string errmsg = DateTime.Now.ToString() + "\r\nError: " + message + "\r\nTrace Flag: " + flag;

                if (showMsg) ShowMessageForm("An error occured while running the starter application.", "NorsaVex System - Starter Error", errmsg);

                errmsg = errmsg + "\r\n" + new string('-', 20);

                if (File.Exists(file))
                {
                    using (FileStream fs = new FileStream(file, FileMode.Append, FileAccess.Write))
                    {
                        using (StreamWriter sw = new StreamWriter(fs))
                        {
                            sw.WriteLine(errmsg);
                        }
                    }
                }
                else
                {
                    using (FileStream fs = File.Create(file))
                    {
                        using (StreamWriter sw = new StreamWriter(fs))
                        {
                            sw.WriteLine(errmsg);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Starter - Log Error: " + e.Message);
            }
        }

        /// <summary>
        /// General form whose dialog text and caption come from msgtext and msgtitle; they are used
        /// only when showMsg is true. Its fallback box is prefixed Log Process Error.
        /// </summary>
        public static void CreateLog(string file, string flag, string message, Exception ex, bool showMsg, string msgtext, string msgtitle)
        {
            try
            {
                string errmsg = DateTime.Now.ToString() + "\r\nError: " + message + "\r\nTrace Flag: " + flag +
                     "\r\nException Message:\r\n" + ex.Message + "\r\nException StackTrace:\r\n" + ex.StackTrace;

                // With showMsg false, msgtext and msgtitle are ignored and only the file is
                // written.
                if (showMsg) ShowMessageForm(msgtext, msgtitle, errmsg);

                errmsg = errmsg + "\r\n" + new string('-', 20);

                if (File.Exists(file))
                {
                    using (FileStream fs = new FileStream(file, FileMode.Append, FileAccess.Write))
                    {
                        using (StreamWriter sw = new StreamWriter(fs))
                        {
                            sw.WriteLine(errmsg);
                        }
                    }
                }
                else
                {
                    using (FileStream fs = File.Create(file))
                    {
                        using (StreamWriter sw = new StreamWriter(fs))
                        {
                            sw.WriteLine(errmsg);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Log Process Error: " + e.Message);
            }
        }

        /// <summary>
        /// CreateLog without exception lines; its fallback box carries the Updater - Log Error
        /// prefix, unlike the Log Process Error prefix of the overload above.
        /// </summary>
        public static void CreateLog(string file, string flag, string message, bool showMsg, string msgtext, string msgtitle)
        {
            try
            {
                string errmsg = DateTime.Now.ToString() + "\r\nError: " + message + "\r\nTrace Flag: " + flag;

                if (showMsg) ShowMessageForm(msgtext, msgtitle, errmsg);

                errmsg = errmsg + "\r\n" + new string('-', 20);

                if (File.Exists(file))
                {
                    using (FileStream fs = new FileStream(file, FileMode.Append, FileAccess.Write))
                    {
                        using (StreamWriter sw = new StreamWriter(fs))
                        {
                            sw.WriteLine(errmsg);
                        }
                    }
                }
                else
                {
                    using (FileStream fs = File.Create(file))
                    {
                        using (StreamWriter sw = new StreamWriter(fs))
                        {
                            sw.WriteLine(errmsg);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Updater - Log Error: " + e.Message);
            }
        }

        /// <summary>
        /// Passes the short text, the caption and the full entry to frmMessageBox with an OK button
        /// and an error icon, blocks until the dialog closes, then disposes the form through using.
        /// </summary>
        private static void ShowMessageForm(string msgtext, string msgtitle, string msglog)
        {
            using (frmMessageBox f = new frmMessageBox(msgtext, msgtitle, msglog, NorsaVexMessageBoxButtons.OK, NorsaVexMessageBoxIcon.Error))
            {
                f.ShowDialog();
            }
        }
    }
}
