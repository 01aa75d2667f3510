using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using JALRABEX.Tests.WinApp;
using JALRABEX.Utility;
using JALRABEX.WinApp;
using JALRABEX.WinApp.frmUI;
using Microsoft.Reporting.WinForms;
using Xunit;
using static JALRABEX.Tests.Registers.RegisterJobsTests;

namespace JALRABEX.Tests.Registers
{
    /// <summary>Statement of account (SOA) layouts in the layout designer (frmDocuEditorNew), issue 12.</summary>
    public class StatementLayoutTests
    {
        static readonly object gate = new object();
        static bool started;

        static void Start()
        {
            lock (gate)
            {
                if (started) return;
                AppSession.Start("reg_e_soa");
                AppSession.MainWindow();
                started = true;
            }
        }

        static frmDocumentSetting Settings()
        {
            DataRow row = CurrentApp.dsMenu.Tables["SubMenu"].Rows.Cast<DataRow>().First(r => r["Code"] + "" == "SUDOC");
            var label = new ToolStripLabel { Name = "SUDOC", Tag = new List<string> { "SU", row["Form"] + "" } };
            AppSession.Call(CurrentApp.fMenu, "ToolStripLabel_Click", label, EventArgs.Empty);
            Pump();
            return (frmDocumentSetting)CurrentApp.fMain.MdiChildren.First(c => c is frmDocumentSetting);
        }

        [Fact]
        public void NewStatementLayoutOpensInTheDesignerAndSaves()
        {
            Start();
            frmDocumentSetting s = null;
            frmDocuEditorNew ed = null;
            string previewed = "";
            List<string> said = AppSession.Answer(() =>
            {
                s = Settings();
                var uc = AppSession.Ctl<ucDocuSetting>(s, "ucSOA");
                AppSession.Call(uc, "lblOpen2_Click", uc, EventArgs.Empty);
                Pump();
                ed = (frmDocuEditorNew)CurrentApp.fMain.MdiChildren.First(c => c is frmDocuEditorNew);
                Panel header = AppSession.Ctl<Panel>(ed, "pnlHeader");
                TreeView tools = AppSession.Ctl<TreeView>(ed, "trvFields");
                AppSession.Call(ed, "pnlHeader_MouseClick", header, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                AppSession.Call(ed, "trvFields_NodeMouseDoubleClick", tools, new TreeNodeMouseClickEventArgs(tools.Nodes[0].Nodes[0], MouseButtons.Left, 2, 0, 0));
                Pump();
                header.Controls.OfType<ReportTextBox>().Single().Text = "Statement E";
                AppSession.Call(ed, "btnPreview_Click", ed, EventArgs.Empty);
                AppSession.Call(ed, "btnSave_Click", ed, EventArgs.Empty);
                Pump();
            }, d =>
            {
                if (d is JALRABEXPrint) previewed = System.IO.File.ReadAllText(JALRABEXUtility.getLocalFolder("Reports") + "\\Preview.rdlc");
                if (d is frmInputDialog) AppSession.Ctl<TextBox>(d, "txtDescription").Text = "Statement E";
                else if (!(d is frmDocumentSettingCopy)) { d.Close(); return true; }
                AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                return true;
            });
            try
            {
                Assert.Empty(said);
                Assert.Contains("Statement E", previewed);
                Assert.Contains("=Format(Fields!Outstand.Value,Fields!sCurrencyFormat.Value)", previewed);
                Assert.Contains("=Code.IsNewPage(Fields!sBPCode.Value &amp; \"|\" &amp; Fields!sCurrencyCode.Value &amp; \"|\" &amp; Fields!sJobCode.Value ,  Count(Fields!DocuNum.Value))", previewed);
                Assert.Contains("Statement E", Rows("SELECT sLayoutDocument FROM jalrabexDocuLayout WHERE sCompanyCode = '" + AppSession.CompanyCode + "' AND sDocuType = 'SOA' AND sLayoutCode = 'CUS.SOA.01'").Rows[0][0] + "");
            }
            finally
            {
                AppSession.Answer(() => { ed?.Close(); s?.Close(); Pump(); });
            }
        }
    }
}
