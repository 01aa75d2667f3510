/*
 * Entry point: reads command-line switches into CurrentAccess, uses a named mutex so only one copy
 * runs, then shows the loading form modally. A -Pnn switch selects a profile and moves the config
 * folder and App.config into a subfolder named by its two digits, while -S and -E values are
 * stored whole. Failures are reported through JALRABEXException.Publish, and a failure while
 * parsing switches or checking for another instance ends the program.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace SolleLia
{
    static class Program
    {
        /// <summary>
        /// Kept in a static field so the mutex stays referenced, and its name held, for as long as
        /// the form runs.
        /// </summary>
        private static System.Threading.Mutex mutex;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            CurrentAccess.sTraceFlag = "1x000001";
            Application.EnableVisualStyles();
            CurrentAccess.sTraceFlag = "1x000002";
            Application.SetCompatibleTextRenderingDefault(false);
            
            try
            {
                CurrentAccess.sTraceFlag = "1x000101";
                foreach (string sArg in args)
                {
                    CurrentAccess.sTraceFlag = "1x000102";
                    // Trimming and upper-casing accept forms such as -p01, but -S and -E values
                    // are stored upper-cased too.
                    string sArgUpper = sArg.Trim().ToUpper();

                    //Setting Parameter (-P00, -P01)
                    CurrentAccess.sTraceFlag = "1x000103";
                    // Substring(0, 2) throws on an argument shorter than two characters, which the
                    // catch reports as an invalid profile before exiting. A -P switch must have
                    // exactly two digits, so -P1 or -P123 match neither branch and are ignored.
                    if (sArgUpper.Substring(0, 2) == "-P" && sArgUpper.Length == 4 && "0123456789".Contains(sArgUpper.Substring(2, 1)) && "0123456789".Contains(sArgUpper.Substring(3, 1)))
                    {
                        CurrentAccess.sTraceFlag = "1x000104";
                        CurrentAccess.sProfileArgs = sArgUpper;

                        //Change configPath to inherit foldername with Args, example :- -P01
                        CurrentAccess.sTraceFlag = "1x000105";
                        // E.g. -P01 makes the config path <app path>\01 and App.config is then
                        // read from that folder; a later -P switch overwrites an earlier one.
                        CurrentAccess.sConfigPath = CurrentAccess.sAppPath + "\\" + sArgUpper.Substring(2, 2);
                        //Change AppConfig
                        CurrentAccess.sTraceFlag = "1x000106";
                        CurrentAccess.sAppConfig = CurrentAccess.sConfigPath + "\\" + "App.config";

                    }//Version Starter update auto apply
                    else if (sArgUpper.Substring(0, 2) == "-S")
                    {
                        CurrentAccess.sTraceFlag = "1x000107";
                        // Stored with its -S prefix; a repeated switch keeps only the last value.
                        CurrentAccess.sAppArgsStarterVersion = sArgUpper;
                    }//Executable update auto apply
                    else if (sArgUpper.Substring(0, 2) == "-E")
                    {
                        CurrentAccess.sTraceFlag = "1x000108";
                        // Stored with its -E prefix, so any location after it is upper-cased.
                        CurrentAccess.sAppArgsStarterLocation = sArgUpper;
                    }
                }
                CurrentAccess.sTraceFlag = "0x000105";
            }
            catch (Exception ex)
            {
                JALRABEXException.Publish("Updater(R2) - Invalid Profile Number", ex, true);
                return;
            }


            /**
             * Make sure got only one instance
             */
            try
            {
                CurrentAccess.sTraceFlag = "1x000201";
                CurrentAccess.sTraceFlag = "1x000202";
                bool bNewStart;
                // The first process to create the name owns the mutex; bNewStart is false when
                // another process already holds the name, and this copy exits without showing the
                // form.
                mutex = new System.Threading.Mutex(true, "SolleLia", out bNewStart);

                CurrentAccess.sTraceFlag = "1x000203";
                if (!bNewStart)
                {
                    CurrentAccess.sTraceFlag = "1x000204";
                    JALRABEXException.Publish("Updater(R2) - More than one instance running!", false);
                    return;
                }
            }
            catch (Exception ex)
            {
                JALRABEXException.Publish("Updater(R2) - Unable To Check Application Status", ex, true);
                return;
            }


            try
            {
                CurrentAccess.sTraceFlag = "1x000301";
                frmLoading frmLoad = new frmLoading();

                CurrentAccess.sTraceFlag = "1x000302";
                // ShowDialog blocks until the loading form closes, after which Main returns and
                // the process ends.
                frmLoad.ShowDialog();
            }
            catch (Exception ex)
            {
                JALRABEXException.Publish("Updater(R2) - Unable To Check Application Status", ex, true);
            }
        }
    }
}
