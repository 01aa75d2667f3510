/*
 * Reads the command-line switches into the shared static CurrentAccess fields, then derives the
 * product name and every application, data, log and configuration path from them. The order
 * matters: the product branch sets sAppPath, the fixed paths are built from it, and the profile
 * then adds a subfolder to the config and data paths. A named mutex built from the same switches
 * keeps two updaters with the same switches from running together, and then frmLoad runs modally.
 * Any exception is logged with the last trace code and error message that were set.
 */
using TorreDex;
using System;
using System.IO;
using System.Windows.Forms;

namespace PridaFen
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread for its dialogs and
        /// controls.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            //Trace Flag - 1x 000X

            //Initialize Error Trace Flag
            CurrentAccess.sTraceFlag = "1x000001";
            // Each step first stores a trace code in CurrentAccess.sTraceFlag, so the catch block
            // below can log the code of the last step reached.
            Application.EnableVisualStyles();
            CurrentAccess.sTraceFlag = "1x000002";
            // This has to run before any window is created, which is why it comes before the
            // argument parsing and the form.
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                //Initialize Error Message
                CurrentAccess.sErrorMsg = "Updater - Invalid Arguments";
                //Determine Arguments
                CurrentAccess.sTraceFlag = "1x000101";
                foreach (string arg in args)
                {
                    CurrentAccess.sTraceFlag = "1x000102";
                    // Trimming and upper-casing make the switches case-insensitive, so " -p07 "
                    // becomes "-P07".
                    string arg_act = arg.Trim().ToUpper();
                    CurrentAccess.sTraceFlag = "1x000103";
                    // A profile switch is exactly "-P" plus two digits, such as "-P07". An
                    // argument that fails this test and is shorter than two characters makes
                    // Substring throw, which the catch logs under the "Invalid Arguments" message.
                    if (arg_act.Length == 4 && arg_act.Substring(0, 2) == "-P" && Char.IsDigit(arg_act, 2) && Char.IsDigit(arg_act, 3))
                    {
                        CurrentAccess.sTraceFlag = "1x000104";
                        CurrentAccess.sProfileArgs = arg_act;
                    }
                    else if (arg_act.Substring(0, 2) == "-H")
                    {
                        // Only the first two characters are compared, so "-HOST" also turns
                        // hosting on.
                        CurrentAccess.sTraceFlag = "1x000105";
                        CurrentAccess.isHosting = true;
                    }
                    else if (arg_act.Substring(0, 2) == "-A")
                    {
                        CurrentAccess.sTraceFlag = "1x000106";
                        CurrentAccess.isSAM = true;
                    }
                    else if (arg_act.Substring(0, 2) == "-E")
                    {
                        CurrentAccess.sTraceFlag = "1x000107";
                        // The rest of the argument is kept, and it is already upper-cased, so
                        // "-Ec:\x" stores "C:\X".
                        CurrentAccess.sStarterLocation = arg_act.Substring(2);
                    }
                }
                //Hosting + SAM = SAMR2, SAM = SAM, Hosting = AC10R2
                if (CurrentAccess.isHosting && CurrentAccess.isSAM)
                {
                    // If neither -H nor -A is given, no branch runs and sProduct, sAppPath and
                    // sDataPath keep the values they already had.
                    CurrentAccess.sTraceFlag = "1x000201";
                    CurrentAccess.sProduct = "SAMR2";
                    CurrentAccess.sAppPath = CurrentAccess.sNorsaVexSystemPath + @"\SAMR2";
                    CurrentAccess.sDataPath = CurrentAccess.sNorsaVexProgramData + @"\SAMR2";
                }
                else if (!CurrentAccess.isHosting && CurrentAccess.isSAM)
                {
                    CurrentAccess.sTraceFlag = "1x000202";
                    CurrentAccess.sProduct = "SAM";
                    CurrentAccess.sAppPath = CurrentAccess.sNorsaVexSystemPath + @"\SAM";
                    CurrentAccess.sDataPath = CurrentAccess.sNorsaVexProgramData + @"\SAM";
                }
                else if (CurrentAccess.isHosting && !CurrentAccess.isSAM)
                {
                    CurrentAccess.sTraceFlag = "1x000203";
                    CurrentAccess.sProduct = "AC10R2";
                    CurrentAccess.sAppPath = CurrentAccess.sNorsaVexSystemPath + @"\AC10R2";
                    CurrentAccess.sDataPath = CurrentAccess.sNorsaVexProgramData + @"\AC10R2";
                }
                //Build System Paths Based On Profile
                CurrentAccess.sTraceFlag = "1x000204";
                // Every path here hangs off sAppPath, so this block must come after the product
                // branch.
                CurrentAccess.sBinPath = CurrentAccess.sAppPath + @"\bin";
                CurrentAccess.sBinBackupPath = CurrentAccess.sAppPath + @"\bin.bak";
                CurrentAccess.sTempPath = CurrentAccess.sAppPath + @"\temp_bin";
                CurrentAccess.sErrorLogPath = CurrentAccess.sAppPath + @"\Log";
                CurrentAccess.sBinFile = CurrentAccess.sBinPath + @"\jalrabex.exe";
                CurrentAccess.sErrorLogFile = CurrentAccess.sErrorLogPath + @"\UpdaterError.Log";
                CurrentAccess.sConfigXmlFile = CurrentAccess.sAppPath + @"\Config.xml";
                CurrentAccess.sLastUpdateFile = CurrentAccess.sAppPath + @"\LastUpdate.xml";
                CurrentAccess.sAppZipFile = CurrentAccess.sTempPath + @"\JALRABEX.zip";
                CurrentAccess.sCheckSumFile = CurrentAccess.sTempPath + @"\ocCheckSum.txt";
                //Build Configuration Paths Based On Profile
                CurrentAccess.sTraceFlag = "1x000205";
                if (CurrentAccess.sProfileArgs == "")
                    CurrentAccess.sConfigPath = CurrentAccess.sAppPath;
                else
                {
                    // Characters 2 and 3 of the profile switch are its digits, so "-P07" puts the
                    // config files in sAppPath\07 and the data files in sDataPath\07.
                    CurrentAccess.sConfigPath = CurrentAccess.sAppPath + @"\" + CurrentAccess.sProfileArgs.Substring(2, 2);
                    CurrentAccess.sDataPath = CurrentAccess.sDataPath + @"\" + CurrentAccess.sProfileArgs.Substring(2, 2);
                }
                //Build Configuration Files Path
                CurrentAccess.sTraceFlag = "1x000206";
                CurrentAccess.sAppConfigFile = CurrentAccess.sConfigPath + @"\App.config";
                CurrentAccess.sLoginTimeLogFile = CurrentAccess.sConfigPath + @"\LoginTimeLog.xml";
                // PCID.config is read from the data path, while the other two files are read from
                // the config path.
                CurrentAccess.sPCConfigFile = CurrentAccess.sDataPath + @"\PCID.config";
                //Check If More Than One Instance Running
                CurrentAccess.sErrorMsg = "Updater - Unable To Check Application Status";
                CurrentAccess.sTraceFlag = "0x000201";
                // The mutex name encodes the switches. With -A, -H and -P07 it becomes
                // "UpdaterAH-P07", so each product and profile pair can have only one instance.
                string mtxName = "Updater";
                CurrentAccess.sTraceFlag = "0x000202";
                if (CurrentAccess.isSAM) mtxName = mtxName + "A";
                CurrentAccess.sTraceFlag = "0x000203";
                if (CurrentAccess.isHosting) mtxName = mtxName + "H";
                CurrentAccess.sTraceFlag = "0x000204";
                // When the check fails, the updater logs the clash and returns before any form is
                // shown.
                if (!NorsaVexMutex.Check(mtxName + CurrentAccess.sProfileArgs))
                {
                    CurrentAccess.sTraceFlag = "0x000205";
                    NorsaVexLog.ACStarterLog(CurrentAccess.sErrorLogFile, CurrentAccess.sTraceFlag, "Updater - More Than One Instance Running", true);
                    return;
                }
                //Start Main Form
                CurrentAccess.sErrorMsg = "Updater - Unable To Check Application Status";
                CurrentAccess.sTraceFlag = "0x000301";
                // ShowDialog blocks until frmLoad closes, and the using block disposes it
                // afterwards.
                using (frmLoad frm = new frmLoad())
                {
                    CurrentAccess.sTraceFlag = "0x000302";
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                //Log an error
                NorsaVexLog.ACUpdaterLog(CurrentAccess.sErrorLogFile, CurrentAccess.sTraceFlag, CurrentAccess.sErrorMsg, ex, true);
            }
        }
    }
}
