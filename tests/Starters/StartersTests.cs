using System;
using System.IO;
using System.Windows.Forms;
using TorreDex;
using Xunit;

namespace JALRABEX.Tests.Starters
{
    public class StartersTests
    {
        // Computed once with JALRABEX.Utility.JALRABEXEncrypt (006), which jalrabex.exe uses to
        // decrypt the -C argument and the licence data the Updater handles.
        const string Conn = "Server=db,1433;Database=AC10;User ID=sa;Password=p|w";
        const string Key = "Ab3dE6gH9j";
        const string ConnCipher = "8woruISW0Dlphip1PrrwHdez6UfkHDlCkzXNOChL/8E8cP7OGiWSZQ6ywRC9x4VBIZZ8JaytT89hefXv0SAXeH98QP9qzkDJ/IBDavCFQsf7pC9gfaoRYUyB5hE6WJ5FHXwWnf1pkUg/Hclr+6zLzw==";
        const string Licence = "<x><Name>ACME</Name><Key>K-1</Key></x>";
        const string LicenceCipher = "ItS6dj8XayfPafHANuU6WjDmlf7bCL/lKAfUtSODcvZ/UYOWmLpX3pTy3pecq9dA6UJGjNLQmtetBoQYPpvu7Yfqasi9fOJ5D9eJrZMzh0M=";

        [Fact]
        public void TorreDexEncryptGivesTheCiphertextJalrabexDecrypts()
        {
            Assert.Equal(ConnCipher, NorsaVexSecurity.Encrypt(Conn, Key));
            Assert.Equal(Conn, NorsaVexSecurity.Decrypt(ConnCipher, Key));
        }

        [Fact]
        public void TorreDexDecryptWithoutPasswordReadsLicenceData()
        {
            Assert.Equal(Licence, NorsaVexSecurity.Decrypt(LicenceCipher));
            Assert.Equal("", NorsaVexSecurity.Decrypt("not base64"));
        }

        // The key is cut with Substring(0, 10) and the values around it are split on '|'.
        [Fact]
        public void GeneratedKeysAreTenCharactersWithoutPipe()
        {
            string first = NorsaVexSecurity.GenerateKey(10);
            bool differs = false;
            for (int i = 0; i < 200; i++)
            {
                string k = NorsaVexSecurity.GenerateKey(10);
                string r2 = SolleLia.JALRABEXEncrypt.GenerateKey();
                Assert.Equal(10, k.Length);
                Assert.Equal(10, r2.Length);
                Assert.DoesNotContain("|", k + r2);
                differs |= k != first;
            }
            Assert.True(differs);
        }

        [Fact]
        public void SolleLiaEncryptGivesTheSameCiphertext()
        {
            Assert.Equal(ConnCipher, SolleLia.JALRABEXEncrypt.Encrypt(Conn, Key));
            Assert.Equal(Licence, SolleLia.JALRABEXEncrypt.Decrypt(LicenceCipher));
        }

        // frmDatabase writes App.config; the next start reads it with getAC10ConnectionString.
        [Fact]
        public void DatabaseSetupAppConfigIsReadBackByNorsaVexXmlStd()
        {
            string file = Path.GetTempFileName();
            try
            {
                string conn = "Server=db;Database=AC10;User ID=sa;Password=\"a&b<c>';d\"";
                PridaFen.frmDatabase.SaveAppConfig(file, conn);
                Assert.Equal(conn, NorsaVexXmlStd.getAC10ConnectionString(file));
            }
            finally { File.Delete(file); }
        }

        // App.config and LoginTimeLog.xml are deleted without checking that they exist.
        [Fact]
        public void DeletingAMissingFileDoesNothing()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            NorsaVexFile.Delete(file);
            Assert.False(NorsaVexFile.Exists(file));
        }

        // The saved login holds the computer ID, so it must come out the same on every call.
        [Fact]
        public void ComputerIdIsStableAndEndsWithHostAndProfile()
        {
            string id = NorsaVexManagementClass.getComputerID("-P01");
            Assert.Equal(NorsaVexManagementClass.getComputerID() + "-P01", id);
            Assert.EndsWith("-" + Environment.MachineName.ToUpper() + "-P01", id);
            Assert.Equal(NorsaVexManagementClass.getComputerID(), SolleLia.JALRABEXUtility.getComputerID());
        }

        // The Starter's and Updater's single-instance check: a garbage collection while the first one runs must not let a
        // second start pass.
        [Fact]
        public void SecondStartIsRefusedAfterAGarbageCollection()
        {
            string name = "SAMStarter-" + Guid.NewGuid().ToString("N");
            bool first = false;
            System.Threading.Thread t = new System.Threading.Thread(() => first = NorsaVexMutex.Check(name));
            t.Start();
            t.Join();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            Assert.True(first);
            Assert.False(NorsaVexMutex.Check(name));
        }

        [Fact]
        public void MessageBoxReturnsTheClickedButtonsResult()
        {
            using (frmMessageBox f = new frmMessageBox("m", "t", "log", NorsaVexMessageBoxButtons.YesNoCancel))
            {
                f.Shown += (s, e) => ((Button)f.Controls.Find("btn02", true)[0]).PerformClick();
                Assert.Equal(DialogResult.No, f.ShowDialog());
            }
        }
    }
}
