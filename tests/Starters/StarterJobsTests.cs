/*
 * Runs the Starter, Updater and Updater R2 jobs against an UpdateServer. The constructor starts
 * that server on the loopback address with the certificate in Pfx, serving zip packages from a
 * temp folder that Dispose deletes. Point rewrites each program's static string settings to that
 * folder and the server's port, always from the first values it saw. Program compiles small
 * executables with a chosen FileVersion that write their arguments to a .args file; Pack zips them
 * with a checksum list, and Args waits for that file to see how a job started them. Work, Dialogs,
 * Call, Set and Find reach private form members by reflection while a timer records and closes
 * modal windows.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using TorreDex;
using UpdateService;
using Xunit;

namespace JALRABEX.Tests.Starters
{
    // The Starter, Updater and Updater R2 jobs against the update service stand-in on 127.0.0.1.
    // The packages hold small programs that note their arguments in place of Updater.exe / jalrabex.exe.
    public class StarterJobsTests : IDisposable
    {
        /// <summary>
        /// Covers public, private, instance and static members, so Call and Set reach private
        /// handlers and fields.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        /// <summary>
        /// Static, so it survives the new class instance xUnit makes for each test. Point keeps
        /// each field's value from before its first rewrite, so later tests can rewrite it again
        /// with their own port and folder.
        /// </summary>
        static readonly Dictionary<FieldInfo, string> original = new Dictionary<FieldInfo, string>();
        // The stand-in's certificate for https://127.0.0.1 (self-signed, no password)
        const string Pfx =
            "MIIJYQIBAzCCCScGCSqGSIb3DQEHAaCCCRgEggkUMIIJEDCCA8cGCSqGSIb3DQEHBqCCA7gwggO0AgEAMIIDrQYJKoZIhvcNAQcB" +
            "MBwGCiqGSIb3DQEMAQYwDgQIjY+gnFbpj98CAggAgIIDgBLe0JAxApmpHAItK8NHxEyl50hoxdwbIysL1WOWyznbuouuxw05FECY" +
            "JiO2Kzq6jFUTZ1jxrd9p9kVTVXe/01tWlFpnEFKijHWO5pJO3K93pIaOQmzUwsagvXNlHW/c1IhMOnXphIogom0bqc52bQTQ3l0/" +
            "2xpzJd9BlSvg++TeyPJTdSrmjf78eMrs7LsqUFB9UGa34VFoShytr6+iqbxpxlYJ/pzOtZIgiIeY6712W2gzw8d54CWCcI2iCrV9" +
            "gbaHBARyr3MGhTLHdJ7aVgsaqoiW2jrakoOGGDRPp85SX8Xce7ZcqDdb5WcJWAb9Q0Vail+0oa2w0vxKPNnE+6MwoEfBJFFXc4yt" +
            "B4PnR8YHD3l6b41Oi5aw8prFJX3lxTViq9HdTq4Yk1mBbczPvkBHReEpXtfN1tRZ0UognVNHmu3caqpHV6JoyDwiKlyC3nR95w54" +
            "3x1/sIwThdtTClkBOLqnCLp0zBma4YHtfLCTv7F7DNEuo+5pWi8jVOuK126WABXL2fg+FY9IUZRCernl6gARqoUpbTmFxHduZgLW" +
            "5lVve6CE2gYO+WNWXMQ4zcC0hX69Re120riSKEO3T1uw941f19pAW4L10pQ94iIaE7as99wT36FKJwx84jE4UOWVezumDMx3il/D" +
            "dvZ3q7vhMrE8aCnNCaQe+4Kq2784m2oVwj1TNDWJQlhIjiA3ic+E2k93WWPHokS/omMxbSoAmBIbHuWT9keMfHc12YpngC9r2vuU" +
            "OHIkcbDdCWQnsPR9rKCn4xS+/0TSCa0ZFHJSHqC3flbfy1hKouy6vMa65vFUmyqCYdu/kf/OvcvcbCrXLC2LXJsAj0INmq/ABLE5" +
            "8igt60Xb7tNu177fAxQLrT7pSY8th4ZLwuscTquyeTavBPuKubY1hpM8ALpoGg4JUc2NqDaMGXjsYhV8knF993uuICaAaRmZuqTt" +
            "jqJR7NLjEE5axwSTMZj9LnZVW0cvzYbNASHoEw4huRjcTW9F2Cg378WZ5KGmDoyAHxtCRgdXsoznY1WDdeEYK8mWQ4Q63y9BFxxc" +
            "aP8VX1FDJKcp8JuLoZ4b56AVX7kijmnNgps1dUbxs8jTloE6mn0Y2YPg95uH20bkPJ/JN6imjvsIgyGxnHfzCIQ6w086R1sMBaUQ" +
            "l7lYF5jLuWi928uwt0cxR/sDmrUqNtEuPh2LHTDYMIIFQQYJKoZIhvcNAQcBoIIFMgSCBS4wggUqMIIFJgYLKoZIhvcNAQwKAQKg" +
            "ggTuMIIE6jAcBgoqhkiG9w0BDAEDMA4ECIz2NwOeebuEAgIIAASCBMhhIt45mej2bCibcQPANhyTRAzFX2mJP2JKcqW4HbWtDoos" +
            "A/628V//XLJcbeAbuINUEyy7i2vpGRooPQZ4O3x/GQ3OFq4gzGk/IGJ5qcasIMrjupt2jqdWBvEgz4Cz9n5n3JIqyZmEVmldHNre" +
            "2cgiQTHdwB5RQM6NLTDU+GZodRjSIRGhApAv2H/AAePyCGhz//GaAhzK0Lfi58M15bOuZNik9ZwbpRa1yXylupvasiMqcbfxjH+W" +
            "ksylVlpL5KZPq8bhL7nEC80N23he4us4a7S5CZzMyL1sbOgc1gDnwcoxL1XSTgoJGj0Cb17Yj9ARQ//XUl746aluc6H0FcLYZ0ZH" +
            "brMrjuf0voX+ErHdMioTFMaXMxUU4+Nz7GQtXnmvklSaDWBBguUZPlLOIvjazAvm9PsXHY3d+Xm9ZGK5MCERt2JekGdCCPJc0RXY" +
            "a6Z/WOJotTCDioU3S08Tgpo5JxBTVlU0fnuZnBpHJC7j71PgongkTkAP3S3jCw9COg+wZ2VnfVyVBOv0394fMoLBF8/F3Qumu9bk" +
            "nM2NiWkRdoGGwqD2kKXmyqrQOIMtS6NDeBmk31qMOKwes03YXZ45/s6nPAzJOpD4PkK01OOq8qO/HnO6REjJlqnmSogzoeCNkOim" +
            "Ga2A+e7LtPJgKckKOvcei1oR/LyQqAzVat3kQcV5mL4ZWSxeGEAvTl77dE5RhW9rZ83xwMWss2Qpag7XwIkezP52PN+MdvSzlm6G" +
            "kUW39q6wdgYpU8Qu+hgq0VZrWBOw3kY6AG+hy31bsero4mkxHeEjBdFtBrhwvcnLz8TcM2oGqVbr7em6w5hL1QGEbjhxU10tq8lS" +
            "r6Ey+Gp6uC2dWKs30REN63xaVuG/DPktZey4c1YJSsWzAxAzcIJ6+p+noKgOsmWqmOTq2Zw6cyjufAbrP1suiyYAmH43MH3XPiOB" +
            "rSw2iyGSq9wAsLs4Jf+6rVx98t26TCnTqTmVF4eCrivNjx4ysVZ7SYVuu6zome/EQpoxSuUnAHgtTlhYcr6RqShXGqofBvwaYgoF" +
            "N150DfZn4QtMB/8xISE2tZKJwF3P8i9NSkNunvdmKbeVpEZE04WKCnLmO8B3OFQ9E22IYVpIXxiU8hBXGVNnthjBpW6B+Pq6ZwX4" +
            "GXu8W9end+dbpJPzmev6MFI1hQ6Ggr4Vtmg02ZMadxDFeKsOk80AKYScdM5Dws6MxIvCaXw6WDVjqnHGoNUazKyxD38wucFoy2dF" +
            "0fO0YmVaUAMgsszwihA9IdtYFNeio3MXFggHTupTxIoibDIOXOCTrwRYmXJFlQ2DTbMjT9egPat2jt1wK1XorhClkm726a/Smk0k" +
            "R7JEmkN5Cs0hRlBigVwfmF1v9SoEEYxztxIHTCw+dSP6+cKvuYfLqNMiSbezQTTPApAfkShJy9hPnq7C4nPM6q51QQNV0tgJQFUk" +
            "2PY8e4xEyU75x8ALi1wtXSN9qLGjmz+DGD9GLdvbtnGo2sd6ssaf0Vzh40N2oQLEZdsDdd1pcV+BdtCFj/p6CtIXYA6PsJrIM9IV" +
            "LnnHdnFJ2kPJEfsCodN9oubLBB2ArpoGnWi5HaPJaN3aK4rQsMzpuZov8f+4lQ1pgK0cfOc9yLKUn8HsdMz+IJ0xJTAjBgkqhkiG" +
            "9w0BCRUxFgQUsFQoB2fQeJB6Owx9cmv6XcBlsSAwMTAhMAkGBSsOAwIaBQAEFOS8hmfJSYshr0xDpmlG5lAeFL1JBAjqQIOvl6R5" +
            "VgICCAA=";
        /// <summary>
        /// Each instance, and so each test, gets its own folder.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "jalrabex-starters-" + Guid.NewGuid().ToString("N"));
        readonly UpdateServer server;
        readonly int port;

        public StarterJobsTests()
        {
            Directory.CreateDirectory(Path.Combine(dir, "packages"));
            // The certificate is loaded with an empty password, and the server serves the packages
            // folder under dir.
            X509Certificate2 cert = new X509Certificate2(Convert.FromBase64String(Pfx), "");
            server = new UpdateServer(Path.Combine(dir, "packages"), cert);
            // The port returned by Start is used for every URL Point writes.
            port = server.Start(0);
            // The callback is process-wide and accepts only a certificate whose hash equals this
            // one's thumbprint. Dispose clears it.
            ServicePointManager.ServerCertificateValidationCallback = (s, c, ch, e) => c.GetCertHashString() == cert.Thumbprint;
        }

        public void Dispose()
        {
            // The callback is cleared, then the server stopped, then the folder removed with all
            // its contents.
            ServicePointManager.ServerCertificateValidationCallback = null;
            server.Stop();
            Directory.Delete(dir, true);
        }

        // Points a program's CurrentAccess at this test: its folders under dir, its hosts at the stand-in.
        void Point(Type currentAccess, string folder)
        {
            // Only public static string fields are rewritten.
            foreach (FieldInfo f in currentAccess.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(string)))
            {
                // Only the first value seen for each field is kept.
                if (!original.ContainsKey(f)) original[f] = (string)f.GetValue(null);
                string v = Regex.Replace(original[f], @"https?://webservice[^/]*", "http://127.0.0.1:" + port);
                // Paths under local application data move to dir/folder, and those under common
                // application data to dir/common.
                v = v.Replace(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Path.Combine(dir, folder));
                f.SetValue(null, v.Replace(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Path.Combine(dir, "common")));
            }
        }

        // A program with the given FileVersion that writes its arguments to <file>.args.
        static void Program(string file, string version)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // Built as winexe, so running it opens no console window.
            CompilerParameters p = new CompilerParameters { OutputAssembly = file, GenerateExecutable = true, CompilerOptions = "/target:winexe" };
            // The source sets AssemblyFileVersion to the given version, and Main writes its
            // arguments, joined by spaces, to the file path plus .args.
            CompilerResults r = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(p,
                "[assembly: System.Reflection.AssemblyFileVersion(\"" + version + "\")] class P { static void Main(string[] a) { " +
                "System.IO.File.WriteAllText(@\"" + file + ".args\", string.Join(\" \", a)); } }");
            // Any compile error fails the test here instead of later.
            Assert.Empty(r.Errors);
        }

        // packages/<name>.zip from the given files, with ocCheckSum.txt as the vendor's packages have it
        void Pack(string name, params string[] files)
        {
            // One line per file: the lowercase hex MD5 without dashes, a space, a backslash, then
            // the file name.
            string sums = Path.Combine(dir, "ocCheckSum.txt");
            using (MD5 md5 = MD5.Create())
                File.WriteAllLines(sums, files.Select(f => BitConverter.ToString(md5.ComputeHash(File.ReadAllBytes(f))).Replace("-", "").ToLower() + " \\" + Path.GetFileName(f)));
            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile())
            {
                // The "" directory puts the files and the checksum list at the zip root.
                zip.AddFiles(files.Concat(new[] { sums }), "");
                zip.Save(Path.Combine(dir, "packages", name + ".zip"));
            }
        }

        static string Args(string exe)
        {
            // Polls up to 100 times at 100 ms, about 10 seconds, because the started program runs
            // as its own process. "(not started)" then shows in the failing assertion.
            for (int i = 0; i < 100 && !File.Exists(exe + ".args"); i++) Thread.Sleep(100);
            return File.Exists(exe + ".args") ? File.ReadAllText(exe + ".args") : "(not started)";
        }

        // Runs a job on this thread; each dialog it shows is noted and closed.
        static List<string> Dialogs(Action job)
        {
            List<string> seen = new List<string>();
            // The job runs on this thread, so the 300 ms ticks fire only while a modal window is
            // pumping messages. Each modal form is recorded as its title, a colon and all its
            // control texts, then closed.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 300 };
            t.Tick += (s, e) => {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    seen.Add(f.Text + ":" + Texts(f));
                    f.Close();
                }
            };
            t.Start();
            try { job(); }
            finally { t.Dispose(); }
            return seen;
        }

        static string Texts(Control c)
        {
            // Depth-first: each control's text is prefixed with a space and followed by its
            // children's texts.
            return string.Concat(c.Controls.Cast<Control>().Select(x => " " + x.Text + Texts(x)));
        }

        static object Call(object o, string method, params object[] args)
        {
            // The lookup is by name only, so it finds private handlers; args are passed as the
            // method's parameters.
            return o.GetType().GetMethod(method, Any).Invoke(o, args);
        }

        static void Set(object o, string field, object value)
        {
            // Writes a private or static field by name.
            o.GetType().GetField(field, Any).SetValue(o, value);
        }

        // The background worker's job, run here; its progress goes nowhere as the form is not shown.
        static List<string> Work(Form f)
        {
            ((BackgroundWorker)f.GetType().GetField("bgworker", Any).GetValue(f)).WorkerReportsProgress = true;
            // bgworker_DoWork is called directly with a null sender and null event args.
            // WorkerReportsProgress is set first because ReportProgress throws when it is false.
            return Dialogs(() => Call(f, "bgworker_DoWork", null, null));
        }

        // The Updater's paths as Program.Main sets them (no profile).
        static void Updater()
        {
            // The chained assignment gives the config and error-log paths the app path. The
            // remaining paths hang under it with backslashes, as Program.Main builds them.
            string app = PridaFen.CurrentAccess.sConfigPath = PridaFen.CurrentAccess.sErrorLogPath = PridaFen.CurrentAccess.sAppPath;
            PridaFen.CurrentAccess.sBinPath = app + "\\bin";
            PridaFen.CurrentAccess.sBinBackupPath = app + "\\bin.bak";
            PridaFen.CurrentAccess.sTempPath = app + "\\temp_bin";
            PridaFen.CurrentAccess.sBinFile = app + "\\bin\\jalrabex.exe";
            PridaFen.CurrentAccess.sAppZipFile = app + "\\temp_bin\\JALRABEX.zip";
            PridaFen.CurrentAccess.sCheckSumFile = app + "\\temp_bin\\ocCheckSum.txt";
            PridaFen.CurrentAccess.sErrorLogFile = app + "\\UpdaterError.Log";
            PridaFen.CurrentAccess.sConfigXmlFile = app + "\\Config.xml";
            PridaFen.CurrentAccess.sAppConfigFile = app + "\\App.config";
            PridaFen.CurrentAccess.sLoginTimeLogFile = app + "\\LoginTimeLog.xml";
            PridaFen.CurrentAccess.sPCConfigFile = app + "\\PCID.config";
            // The app folder must exist before jobs write their logs and config files into it.
            Directory.CreateDirectory(app);
        }

        static void Sql(string conn, string sql, object param = null)
        {
            using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(conn))
            using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql, cn))
            {
                // At most one parameter, named @p.
                if (param != null) cmd.Parameters.AddWithValue("@p", param);
                cn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        static Control Find(Form f, string name)
        {
            // Searches all descendants and takes the first match; with no match, indexing [0]
            // throws.
            return f.Controls.Find(name, true)[0];
        }

        [Fact]
        public void StarterReplacesAnOlderUpdaterWithTheServedOneAndStartsIt()
        {
            Point(typeof(SAMStarter.CurrentAccess), "local");
            string served = Path.Combine(dir, "served", "Updater.exe");
            Program(served, "9.9.9.0");
            Pack("PridaFen", served);
            string updater = SAMStarter.CurrentAccess.sUpdaterFile;
            Program(updater, "9.0.0.0");
            SAMStarter.CurrentAccess.sProfileArgs = "-P07";

            using (SAMStarter.frmLoad f = new SAMStarter.frmLoad())
                Assert.Empty(Work(f));

            // The served version is installed and the old one is kept in the backup folder.
            Assert.Equal("9.9.9.0", NorsaVexVersion.getAppVersion(updater));
            Assert.Equal("9.0.0.0", NorsaVexVersion.getAppVersion(SAMStarter.CurrentAccess.sUpdaterBackupPath + "\\Updater.exe"));
            // The arguments are the profile, -A, and -E followed by the test host's executable
            // path with every space replaced by '*'.
            Assert.Equal("-P07 -A -E" + Application.ExecutablePath.Replace(" ", "*"), Args(served));
        }

        // The new package is swapped in, but has no Updater.exe to start: the old updater comes back.
        [Fact]
        public void StarterPutsTheOldUpdaterBackWhenTheNewOneDoesNotStart()
        {
            Point(typeof(SAMStarter.CurrentAccess), "local");
            string readme = Path.Combine(dir, "readme.txt");
            File.WriteAllText(readme, "no updater in here");
            // The package holds only a text file, so after the swap there is no Updater.exe to
            // start.
            Pack("PridaFen", readme);
            Program(SAMStarter.CurrentAccess.sUpdaterFile, "9.0.0.0");

            using (SAMStarter.frmLoad f = new SAMStarter.frmLoad())
                Assert.Single(Work(f));

            Assert.Equal("9.0.0.0", NorsaVexVersion.getAppVersion(SAMStarter.CurrentAccess.sUpdaterFile));
            Assert.Contains("Trace Flag: 0x01062", File.ReadAllText(SAMStarter.CurrentAccess.sErrorLogFile));
        }
    

        // A network that is reached only through the Config.xml proxy: the download goes through it too.
        [Fact]
        public void DownloadGoesThroughTheGivenProxy()
        {
            // A listener on a free loopback port acts as the proxy. Its thread reads each request
            // byte by byte up to the blank line, then answers with 5000 x's and a Content-Length.
            // l.Stop makes AcceptTcpClient throw, which the empty catch turns into the thread's
            // end.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            new Thread(() => {
                try
                {
                    while (true)
                        using (TcpClient c = l.AcceptTcpClient())
                        {
                            Stream s = c.GetStream();
                            for (string head = ""; !head.EndsWith("\r\n\r\n"); head += (char)s.ReadByte()) { }
                            byte[] b = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: 5000\r\n\r\n" + new string('x', 5000));
                            s.Write(b, 0, b.Length);
                        }
                }
                catch { }
            }) { IsBackground = true }.Start();
            BackgroundWorker w = new BackgroundWorker { WorkerReportsProgress = true };

            // Names under the reserved .invalid domain never resolve, so the file can only arrive
            // through the proxy.
            NorsaVexHttpWeb.Download("http://updates.invalid/jalrabex_bin/x.zip", Path.Combine(dir, "x.zip"), new WebProxy("http://127.0.0.1:" + ((IPEndPoint)l.LocalEndpoint).Port), w);
            l.Stop();

            Assert.Equal(5000, new FileInfo(Path.Combine(dir, "x.zip")).Length);
        }

        [Fact]
        public void DownloadWithoutContentLengthEndsAtHundredPercent()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            new Thread(() => {
                try
                {
                    while (true)
                        using (TcpClient c = l.AcceptTcpClient())
                        {
                            Stream s = c.GetStream();
                            for (string head = ""; !head.EndsWith("\r\n\r\n"); head += (char)s.ReadByte()) { }
                            // There is no Content-Length; under HTTP/1.0 the body ends when the
                            // using block closes the connection.
                            byte[] b = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\n\r\n" + new string('x', 5000));
                            s.Write(b, 0, b.Length);
                        }
                }
                catch { }
            }) { IsBackground = true }.Start();
            List<int> seen = new List<int>();
            BackgroundWorker w = new BackgroundWorker { WorkerReportsProgress = true };
            // Every reported percentage is recorded. The last must be 100 and none may fall
            // outside 0 to 100.
            w.ProgressChanged += (s, e) => seen.Add(e.ProgressPercentage);

            // No proxy: the listener is reached directly.
            NorsaVexHttpWeb.Download("http://127.0.0.1:" + ((IPEndPoint)l.LocalEndpoint).Port + "/x.zip", Path.Combine(dir, "x.zip"), null, w);
            l.Stop();

            Assert.Equal(5000, new FileInfo(Path.Combine(dir, "x.zip")).Length);
            Assert.Equal(100, seen.Last());
            Assert.DoesNotContain(seen, p => p < 0 || p > 100);
        }

        [Fact]
        public void UpdaterShowsDatabaseSetupOnPremiseWithoutAppConfig()
        {
            Point(typeof(PridaFen.CurrentAccess), "local");
            Updater();
            // isHosting false means on premise.
            PridaFen.CurrentAccess.isHosting = false;
            using (PridaFen.frmLoad f = new PridaFen.frmLoad())
                Assert.StartsWith("Database Setup:", Assert.Single(Dialogs(() => Call(f, "frmLoad_Load", null, EventArgs.Empty))));
        }

        [Fact]
        public void DatabaseSetupTakesAJalrabexDatabaseAndWritesAppConfig()
        {
            Point(typeof(PridaFen.CurrentAccess), "local");
            Updater();
            // A fresh database holding only a jalrabexDataBaseVersion table with one column named
            // NorsaVex.AC.V10.
            Sql(SqlServer.StandIn.NewDatabase("starters_setup"), "CREATE TABLE [jalrabexDataBaseVersion] ([NorsaVex.AC.V10] [nvarchar](50) NULL)");
            using (PridaFen.frmDatabase f = new PridaFen.frmDatabase())
            {
                Find(f, "cboServer").Text = "127.0.0.1,14330";
                Find(f, "txtUser").Text = "sa";
                Find(f, "txtPassword").Text = "stand-in";
                Find(f, "cboDatabase").Text = "starters_setup";
                // Accepting shows no dialog, sets DialogResult to OK, and writes the form's
                // connection string to App.config.
                Assert.Empty(Dialogs(() => Call(f, "btnOK_Click", null, EventArgs.Empty)));
                Assert.Equal(DialogResult.OK, f.DialogResult);
                Assert.Equal(f.ConnectionString, NorsaVexXmlStd.getAC10ConnectionString(PridaFen.CurrentAccess.sAppConfigFile));
            }
        }

        // On premise, no licence row (so no licence question): the package stored in jalrabexApplication
        // is newer than the installed jalrabex.exe, so it replaces it and is started.
        [Fact]
        public void UpdaterReplacesJalrabexWithThePackageInTheDatabaseAndStartsIt()
        {
            Point(typeof(PridaFen.CurrentAccess), "local");
            Updater();
            PridaFen.CurrentAccess.isHosting = false;
            // Profile arguments are empty, so the program is started with the starter location
            // alone.
            PridaFen.CurrentAccess.sProfileArgs = "";
            PridaFen.CurrentAccess.sStarterLocation = "/OPT/STARTER.EXE";
            string served = Path.Combine(dir, "served", "jalrabex.exe");
            Program(served, "9.2.0.0");
            Pack("JALRABEX", served);
            string conn = SqlServer.StandIn.NewDatabase("starters_update");
            Sql(conn, "CREATE TABLE [jalrabexApplication] ([AppFile] [image] NULL, [AppVersion] [nvarchar](50) NULL)");
            Sql(conn, "INSERT INTO [jalrabexApplication] ([AppFile], [AppVersion]) VALUES (@p, '9.2.0.0')", File.ReadAllBytes(Path.Combine(dir, "packages", "JALRABEX.zip")));
            Program(PridaFen.CurrentAccess.sBinFile, "9.0.0.0");
            using (PridaFen.frmLoad f = new PridaFen.frmLoad())
            {
                // The private connection string points the job at this database.
                Set(f, "sConnectionString", conn);
                Assert.Empty(Work(f));
            }

            Assert.Equal("9.2.0.0", NorsaVexVersion.getAppVersion(PridaFen.CurrentAccess.sBinFile));
            Assert.Equal("9.0.0.0", NorsaVexVersion.getAppVersion(PridaFen.CurrentAccess.sBinBackupPath + "\\jalrabex.exe"));
            // Only -E and the starter location, since the profile arguments are empty.
            Assert.Equal("-E/OPT/STARTER.EXE", Args(served));
        }

        // Four refused tries already; the fifth locks the log-in, also after a restart.
        [Fact]
        public void UpdaterHostedLoginLocksAfterTheFifthRefusedTry()
        {
            Point(typeof(PridaFen.CurrentAccess), "local");
            Updater();
            PridaFen.CurrentAccess.sProduct = "AC10R2";
            using (PridaFen.frmLogin f = new PridaFen.frmLogin())
            {
                // Four refused tries are already counted, so this click is the fifth. It is
                // refused with "Invalid Serial No." and disables the login button.
                Set(f, "iTryCount", 4);
                Find(f, "txtSerial").Text = "SN-1001";
                Find(f, "txtPassword").Text = "secret";
                Assert.Contains("Invalid Serial No.", Assert.Single(Dialogs(() => Call(f, "btnLogin_Click", null, EventArgs.Empty))));
                Assert.False(Find(f, "btnLogin").Enabled);
            }
            // A new form reads the stored lock on load: the serial box is disabled and the message
            // includes "Please try again in 1".
            using (PridaFen.frmLogin f = new PridaFen.frmLogin())
            {
                Call(f, "frmLogin_Load", null, EventArgs.Empty);
                Assert.False(Find(f, "txtSerial").Enabled);
                Assert.Contains("Please try again in 1", Find(f, "lblMessage").Text);
            }
        }

        // After the hosted log-in: the licence server refuses the version question (APH), so the
        // installed jalrabex.exe is started with the connection encrypted for it.
        [Fact]
        public void UpdaterStartsJalrabexWithItsArguments()
        {
            Point(typeof(PridaFen.CurrentAccess), "local");
            Updater();
            // Program.Main is called by reflection to set CurrentAccess from the given arguments.
            Type program = typeof(PridaFen.frmLoad).Assembly.GetType("PridaFen.Program");
            // "-" is one character too short: logged as invalid, after the arguments before it are read
            Assert.Single(Dialogs(() => program.GetMethod("Main", Any).Invoke(null, new object[] { new[] { "-p03", "-H", "-E/opt/Starter.exe", "-" } })));
            string erp = PridaFen.CurrentAccess.sBinFile;
            Program(erp, "9.1.0.0");
            // The connection string the job is given and must pass on encrypted.
            const string conn = "Server=127.0.0.1,14330;Database=AC10;User ID=sa;Password=p";
            using (PridaFen.frmLoad f = new PridaFen.frmLoad())
            {
                Set(f, "sConnectionString", conn);
                Set(f, "sSerial", "SN-1001");
                Assert.Empty(Work(f));
            }

            // The profile comes out upper-cased as -P03, then -H. After -C, the first 10
            // characters are taken as the key and the rest as the encrypted text; the starter path
            // follows upper-cased.
            Match m = Regex.Match(Args(erp), "^-P03 -H -C(.{10})(\\S+) -E/OPT/STARTER.EXE$");
            Assert.True(m.Success, Args(erp));
            // Decrypting that text with that key must give back conn.
            Assert.Equal(conn, JALRABEX.Utility.JALRABEXEncrypt.Decrypt(m.Groups[2].Value, m.Groups[1].Value));
        }

        [Fact]
        public void UpdaterWithoutJalrabexTellsTheLicenceWasRefused()
        {
            Point(typeof(PridaFen.CurrentAccess), "local");
            Updater();
            // Hosted, with no installed jalrabex.exe to fall back on.
            PridaFen.CurrentAccess.isHosting = true;
            using (PridaFen.frmLoad f = new PridaFen.frmLoad())
            {
                Set(f, "sSerial", "SN-1001");
                // The single dialog must mention the licence error.
                Assert.Contains("due to licence error", Assert.Single(Work(f)));
            }
        }

        [Fact]
        public void UpdaterDownloadsTheServedJalrabexPackage()
        {
            Point(typeof(PridaFen.CurrentAccess), "local");
            Updater();
            string served = Path.Combine(dir, "served", "jalrabex.exe");
            Program(served, "9.2.0.0");
            Pack("JALRABEX", served);
            // The temp folder must exist before DownloadApp writes the zip into it.
            Directory.CreateDirectory(PridaFen.CurrentAccess.sTempPath);
            using (PridaFen.frmLoad f = new PridaFen.frmLoad())
            {
                ((BackgroundWorker)f.GetType().GetField("bgworker", Any).GetValue(f)).WorkerReportsProgress = true;
                // DownloadApp returns true, and the saved zip must equal the served package byte
                // for byte.
                Assert.True((bool)Call(f, "DownloadApp", "9.2.0.0"));
            }
            Assert.Equal(File.ReadAllBytes(Path.Combine(dir, "packages", "JALRABEX.zip")), File.ReadAllBytes(PridaFen.CurrentAccess.sAppZipFile));
        }

        [Fact]
        public void UpdaterR2LoginLocksAfterTheFifthRefusedTry()
        {
            Point(typeof(SolleLia.CurrentAccess), "local");
            using (SolleLia.frmLogin f = new SolleLia.frmLogin())
            {
                // Four refused tries are already counted, so the next click is the fifth.
                Set(f, "mNumberOfTry", 4);
                Find(f, "txtUserID").Text = "R2-5000";
                Find(f, "txtPassword").Text = "secret";
                Assert.StartsWith("Login Error:", Assert.Single(Dialogs(() => Call(f, "btnLogin_Click", null, EventArgs.Empty))));
                // The refusal is shown as a Login Error dialog, and the label gives the 15-minute
                // lock.
                Assert.Contains("Try again in 15 minutes", Find(f, "lblInformation").Text);
            }
            // The lock is recorded in LoginTimesLog.xml under the config path.
            Assert.True(File.Exists(SolleLia.CurrentAccess.sConfigPath + "\\LoginTimesLog.xml"));
        }

        // The fifth refused try locks the log-in; when the 15 minutes are over, the same dialog's countdown opens it again.
        [Fact]
        public void UpdaterR2LoginOpensAgainInTheSameDialogWhenTheLockIsOver()
        {
            Point(typeof(SolleLia.CurrentAccess), "local");
            using (SolleLia.frmLogin f = new SolleLia.frmLogin())
            {
                Set(f, "mNumberOfTry", 4);
                Find(f, "txtUserID").Text = "R2-5000";
                Find(f, "txtPassword").Text = "secret";
                Dialogs(() => Call(f, "btnLogin_Click", null, EventArgs.Empty));
                // A tick during the lock keeps login disabled and cancel enabled.
                Call(f, "timerLogin_Tick", null, EventArgs.Empty);
                Assert.False(Find(f, "btnLogin").Enabled);
                Assert.True(Find(f, "btnCancel").Enabled);
                // the lock recorded 16 minutes ago, then the countdown's next tick
                ((SolleLia.JALRABEXDataBase)f.GetType().GetField("mJALRABEXDataBase", Any).GetValue(f)).CreateLoginTimesLog(DateTime.Now.AddMinutes(-16));
                // With the lock written as 16 minutes ago, the next tick finds 15 minutes passed
                // and enables login again.
                Call(f, "timerLogin_Tick", null, EventArgs.Empty);
                Assert.True(Find(f, "btnLogin").Enabled);
            }
        }

        // The version question (APU) carries the licence, which the stand-in refuses: the update begins behind it, where
        // a passing check leaves the served version (9.2.0.0): https download, extract, checksum, swap, as bgworker_DoWork
        // does them; then the Updater R2's job, refused, makes jalrabexTableStatus and starts the installed (served) one.
        [Fact]
        public void UpdaterR2ReplacesJalrabexWithTheServedOneAndStartsIt()
        {
            Point(typeof(SolleLia.CurrentAccess), "local");
            // These three pieces must appear in this order in the started program's arguments.
            SolleLia.CurrentAccess.sProfileArgs = "-P05";
            SolleLia.CurrentAccess.sAppArgsStarterVersion = "-S1.0";
            SolleLia.CurrentAccess.sAppArgsStarterLocation = "-E/OPT/STARTER.EXE";
            string served = Path.Combine(dir, "served", "JALRABEX.exe");
            Program(served, "9.2.0.0");
            Pack("JALRABEX", served);
            Program(SolleLia.CurrentAccess.sAppFile, "9.0.0.0");
            // The app config's connect string and conn both point at the fresh database.
            string conn = SolleLia.VALNOLIAAppConfig.ConnectString = SqlServer.StandIn.NewDatabase("starters_r2");
            using (SolleLia.frmLoading f = new SolleLia.frmLoading())
            {
                // The zip is named after the version and saved in the temp folder.
                string zip = SolleLia.CurrentAccess.sTempPath + @"\JALRABEX9.2.0.0.zip";
                Directory.CreateDirectory(SolleLia.CurrentAccess.sTempPath);
                ((BackgroundWorker)f.GetType().GetField("bgworker", Any).GetValue(f)).WorkerReportsProgress = true;
                // The URL is switched to https, so the download passes the certificate check set
                // up in the constructor.
                Call(f, "downloadFile", SolleLia.CurrentAccess.sWebServiceServerUrl.Replace("http://", "https://") + "/jalrabex_bin/JALRABEX9.2.0.0.zip", zip);
                using (Ionic.Zip.ZipFile z = Ionic.Zip.ZipFile.Read(zip)) z.ExtractAll(SolleLia.CurrentAccess.sTempPath, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);
                // The extracted ocCheckSum.txt must match the extracted files.
                Assert.True(SolleLia.JALRABEXUtility.isCheckSumCorrect(SolleLia.CurrentAccess.sTempPath));
                // The old bin moves to the backup first, so the extracted temp folder can take the
                // bin path.
                SolleLia.JALRABEXUtility.moveDirectory(SolleLia.CurrentAccess.sBinPath, SolleLia.CurrentAccess.sBinBackupPath);
                SolleLia.JALRABEXUtility.moveDirectory(SolleLia.CurrentAccess.sTempPath, SolleLia.CurrentAccess.sBinPath);

                // The user ID and server string are private fields, and the server string
                // reappears after -C in the arguments.
                Set(f, "mUserID", "R2-5000");
                Set(f, "mWebS1ServerString", "K123456789encrypted");
                // The job shows no dialog.
                Assert.Empty(Work(f));
            }

            Assert.Equal("9.2.0.0", NorsaVexVersion.getAppVersion(SolleLia.CurrentAccess.sAppFile));
            Assert.Equal("9.0.0.0", NorsaVexVersion.getAppVersion(SolleLia.CurrentAccess.sBinBackupPath + "\\JALRABEX.exe"));
            // Profile, starter version, starter location, then -C with the server string, in that
            // order.
            Assert.Equal("-P05 -S1.0 -E/OPT/STARTER.EXE -CK123456789encrypted", Args(served));
            // The query fails if jalrabexTableStatus was not created, so it checks that the table
            // exists.
            Sql(conn, "SELECT sCompanyCode, sTableName, dtLastUpdate FROM jalrabexTableStatus");
        }
    }
}
