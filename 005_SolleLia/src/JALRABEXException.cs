/*
 * Writes error and message entries to the error log file, with an optional message box. Each entry
 * holds the time, the text and the current CurrentAccess.sTraceFlag. The streams are opened for
 * each entry and released afterwards, so no file stays open between calls.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace SolleLia
{
    public class JALRABEXException
    {
        private static System.IO.StreamWriter streamWriter;
        private static FileStream fileStream;

        // log in catch                
        private static void Info(object info)
        {
            //Write log information in catch-block
            string texttoWrite;
            // Entry layout: a timestamp line, the text, then a line of 20 dashes.
            texttoWrite = DateTime.Now.ToString();
            texttoWrite += "\r\n";
            texttoWrite += info.ToString();
            texttoWrite += "\r\n";
            for (int i1 = 1; i1 <= 20; i1++) { texttoWrite += "-"; }
   
            // Appends to an existing log. Otherwise it creates the folder, which is harmless if it
            // exists, and a new file.
            if (File.Exists(CurrentAccess.sErrorLogFile))
            {
                fileStream = new FileStream(CurrentAccess.sErrorLogFile, FileMode.Append, FileAccess.Write);
                streamWriter = new StreamWriter(fileStream);
            }
            else
            {
                System.IO.Directory.CreateDirectory(CurrentAccess.sErrorLogPath);
                fileStream = File.Create(CurrentAccess.sErrorLogFile);
                streamWriter = new StreamWriter(fileStream);
            }

            streamWriter.WriteLine(texttoWrite);
            streamWriter.Close();
            fileStream.Close();
        }
        
        /// <summary>
        /// The message box comes before the write. A failure to write is shown in a message box
        /// instead of being thrown.
        /// </summary>
        public static void Publish(string message, Exception ex, Boolean isShowMessageBox)
        {
            if (isShowMessageBox) MessageBox.Show("Updater error occurred, please check the Error Log!");
            try
            {
                Info("Error: " + message + "\r\nTrace Flag: " + CurrentAccess.sTraceFlag + "\r\nException Message:\r\n" + ex.Message + "\r\nException StackTrace:\r\n" + ex.StackTrace);
            }
            catch (Exception lex)
            {
                MessageBox.Show("Updater - Error Publish Error: " + lex.Message);
            }
            finally
            {
                // Clears the static streams even if Info failed before closing them.
                Dispose();
            }
        }

        public static void Publish(string message, Boolean isShowMessageBox)
        {
            if (isShowMessageBox) MessageBox.Show("Updater error occurred, please check the Error Log!");
            try
            {
                Info("Message: " + message + "\r\nTrace Flag: " + CurrentAccess.sTraceFlag);
            }
            catch (Exception lex)
            {
                MessageBox.Show("Updater - Message Publish Error: " + lex.Message);
            }
            finally
            {
                Dispose();
            }
        }

        /// <summary>
        /// Closes and clears both static streams so the next entry starts fresh.
        /// </summary>
        private static void Dispose()
        {
            if (streamWriter != null)
            {
                streamWriter.Close();
                streamWriter.Dispose();
                streamWriter = null;
            }

            if (fileStream != null)
            {
                fileStream.Dispose();
                fileStream = null;
            }
        }
    }
}
