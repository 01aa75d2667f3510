using System.Linq;
using System.Windows.Forms;
using JALRABEX.Tests.Registers;
using JALRABEX.Tests.WinApp;
using JALRABEX.WinApp;
using JALRABEX.WinApp.frmUI;
using Xunit;

namespace JALRABEX.Tests.Admin
{
    public class LicenceQuestionSession
    {
        public LicenceQuestionSession() { AppSession.Start("adm_licence"); }
    }

    /// <summary>
    /// Questions jalrabex.exe sends to the vendor's service, answered by the update service stand-in
    /// (stubs/UpdateService, started with the test run, its hosts mapped): the licence server refuses, the news has none.
    /// </summary>
    public class LicenceQuestionTests : IClassFixture<LicenceQuestionSession>
    {
        // Setup > Cheque Setting Import: the cheque settings question (CHQ) is refused, so the form lists none and says so.
        [Fact]
        public void ChequeSettingImportShowsTheRefusal()
        {
            Form f = RegisterJobsTests.Open("SUCHI");
            Assert.IsType<frmChequeImport>(f);
            Assert.Equal(new[] { "There is NO valid Information!" }, AppSession.Answer(() => AppSession.Call(f, "btnGetReport_Click", f, System.EventArgs.Empty)));
            Assert.Empty(AppSession.Ctl<ListBox>(f, "lstReport").Items);
            f.Close();
        }

        // Help > News: the service has no news, which the program says instead of opening frmNotification.
        [Fact]
        public void NewsSaysThereIsNone()
        {
            AppSession.MainWindow();
            Assert.Equal(new[] { "There is currently no news available" }, AppSession.Answer(() => AppSession.Call(CurrentApp.fMain, "mNews_Click", CurrentApp.fMain, System.EventArgs.Empty)));
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), x => x is frmNotification);
        }
    }
}
