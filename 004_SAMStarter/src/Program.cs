/*
 * Entry point: takes an optional profile argument, stops if another starter with the same profile
 * is running, and shows the loading form modally; that form does the update work and ends the
 * application.
 */
using System;
using System.Windows.Forms;
using TorreDex;

namespace SAMStarter
{
    internal static class Program
    {
        [STAThread]
        private static void Main(String[] args)
        {
            // Each step sets sTraceFlag, and sErrorMsg where the step changes, so the one catch
            // below logs the last step reached.
            CurrentAccess.sTraceFlag = "0x000001";
            Application.EnableVisualStyles();

            CurrentAccess.sTraceFlag = "0x000002";
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                CurrentAccess.sErrorMsg = "Starter - Invalid Profile";

                CurrentAccess.sTraceFlag = "0x000101";
                foreach (String sArg in args)
                {
                    CurrentAccess.sTraceFlag = "0x000102";
                    String sArgs = sArg.Trim().ToUpper();

                    CurrentAccess.sTraceFlag = "0x000103";
                    // Arguments are trimmed and upper-cased first, so " -p07 " is stored as
                    // "-P07"; "-P7" or "-PA1" are ignored, and of several matches the last wins.
                    if (sArgs.Length == 4 && sArgs.Substring(0, 2) == "-P" && Char.IsDigit(sArgs, 2) && Char.IsDigit(sArgs, 3))
                    {
                        CurrentAccess.sTraceFlag = "0x000104";
                        CurrentAccess.sProfileArgs = sArgs;
                    }
                }

                CurrentAccess.sErrorMsg = "Starter - Unable To Check Application Status";

                CurrentAccess.sTraceFlag = "0x000201";
                // The profile is part of the mutex name, so starters for "-P01" and "-P02" can run
                // at once; a false result is logged and ends Main.
                if (!NorsaVexMutex.Check("SAMStarter" + CurrentAccess.sProfileArgs))
                {
                    CurrentAccess.sTraceFlag = "0x000202";
                    NorsaVexLog.ACStarterLog(CurrentAccess.sErrorLogFile, CurrentAccess.sTraceFlag, "Starter - More Than One Instance Running", true);
                    return;
                }

                CurrentAccess.sErrorMsg = "Starter - Unable To Check Updater Status";

                CurrentAccess.sTraceFlag = "0x000301";
                using (frmLoad objfrmLoad = new frmLoad())
                {
                    CurrentAccess.sTraceFlag = "0x000302";
                    objfrmLoad.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                NorsaVexLog.ACStarterLog(CurrentAccess.sErrorLogFile, CurrentAccess.sTraceFlag, CurrentAccess.sErrorMsg, ex, true);
            }
        }
    }
}
