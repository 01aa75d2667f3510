using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using JALRABEX.Tests.WinApp;
using JALRABEX.Utility;
using JALRABEX.WinApp;
using JALRABEX.WinApp.frmUI;
using Xunit;

namespace JALRABEX.Tests.Registers
{
    /// <summary>Document settings and the layout designer (issue 12), opened from the menu's Document Setting entry.</summary>
    public class LayoutEditorTests
    {
        static readonly object gate = new object();
        static bool started;

        static void Start()
        {
            lock (gate)
            {
                if (started) return;
                AppSession.Start("regle_jobs");
                AppSession.MainWindow();
                started = true;
            }
        }

        static void Pump() { for (int i = 0; i < 5; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); } }

        // The Document Setting entry of the side menu (Menu.xml SUDOC).
        static frmDocumentSetting Settings()
        {
            DataRow row = CurrentApp.dsMenu.Tables["SubMenu"].Rows.Cast<DataRow>().First(r => r["Code"] + "" == "SUDOC");
            var label = new ToolStripLabel { Name = "SUDOC", Tag = new List<string> { "SU", row["Form"] + "" } };
            AppSession.Call(CurrentApp.fMenu, "ToolStripLabel_Click", label, EventArgs.Empty);
            Pump();
            return (frmDocumentSetting)CurrentApp.fMain.MdiChildren.First(c => c is frmDocumentSetting);
        }

        // The designer on a new invoice layout (blank start in the copy dialog): a text tool double-clicked before a
        // section is chosen is refused; with the header clicked, the text box lands in the header.
        [Fact]
        public void DesignerAddsATextBoxToTheChosenSection()
        {
            Start();
            frmDocumentSetting s = null;
            frmDocuEditorNew ed = null;
            Panel header = null;
            List<string> said = AppSession.Answer(() =>
            {
                s = Settings();
                var uc = AppSession.Ctl<ucDocuSetting>(s, "ucIV");
                AppSession.Call(uc, "lblOpen2_Click", uc, EventArgs.Empty);
                Pump();
                ed = (frmDocuEditorNew)CurrentApp.fMain.MdiChildren.First(c => c is frmDocuEditorNew);
                header = AppSession.Ctl<Panel>(ed, "pnlHeader");
                TreeView tools = AppSession.Ctl<TreeView>(ed, "trvFields");
                var text = new TreeNodeMouseClickEventArgs(tools.Nodes[0].Nodes[0], MouseButtons.Left, 2, 0, 0);
                AppSession.Call(ed, "trvFields_NodeMouseDoubleClick", tools, text);
                Assert.Empty(header.Controls.OfType<ReportTextBox>());
                AppSession.Call(ed, "pnlHeader_MouseClick", header, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                AppSession.Call(ed, "trvFields_NodeMouseDoubleClick", tools, text);
                Pump();
            }, d =>
            {
                if (!(d is frmDocumentSettingCopy)) return false;
                AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                return true;
            });
            try
            {
                Assert.Equal(new[] { "Please select header or footer to add control!" }, said);
                Assert.Equal("TextBox1", header.Controls.OfType<ReportTextBox>().Single().Name);
            }
            finally
            {
                AppSession.Answer(() => { ed.Close(); s.Close(); Pump(); });
            }
        }

        // Document Setting: the invoice's layout STD picked in its list previews in the settings window (A4, the sample data).
        [Fact]
        public void InvoiceLayoutPreviewsInTheSettings()
        {
            Start();
            frmDocumentSetting s = null;
            List<string> said = AppSession.Answer(() =>
            {
                s = Settings();
                var uc = AppSession.Ctl<ucDocuSetting>(s, "ucIV");
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ccComboBox>(uc, "cboTemplate"), "STD");
                Pump();
            });
            try
            {
                Assert.Empty(said);
                var r = AppSession.Ctl<Microsoft.Reporting.WinForms.ReportViewer>(s, "reportViewer").LocalReport;
                Assert.EndsWith("IVSTDA4.rdlc", r.ReportPath);
                Assert.True(System.IO.File.Exists(r.ReportPath), r.ReportPath);
                Assert.Contains("|sDocuNum=[Number]|", System.Text.Encoding.UTF8.GetString(r.Render("Excel")));
            }
            finally
            {
                AppSession.Answer(() => { s.Close(); Pump(); });
            }
        }
        // A new invoice layout gets a text box in its header, is previewed (the preview window closed) and saved under the
        // code the designer offers (CUS.IV.01); the saved layout holds the text box and the body table's cells.
        [Fact]
        public void InvoiceLayoutSavedInTheDesignerKeepsItsTextBox()
        {
            Start();
            frmDocumentSetting s = null;
            string code = null;
            List<string> said = AppSession.Answer(() =>
            {
                s = Settings();
                var uc = AppSession.Ctl<ucDocuSetting>(s, "ucIV");
                AppSession.Call(uc, "lblOpen2_Click", uc, EventArgs.Empty);
                Pump();
                var ed = (frmDocuEditorNew)CurrentApp.fMain.MdiChildren.First(c => c is frmDocuEditorNew);
                Panel header = AppSession.Ctl<Panel>(ed, "pnlHeader");
                TreeView tools = AppSession.Ctl<TreeView>(ed, "trvFields");
                AppSession.Call(ed, "pnlHeader_MouseClick", header, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                AppSession.Call(ed, "trvFields_NodeMouseDoubleClick", tools, new TreeNodeMouseClickEventArgs(tools.Nodes[0].Nodes[0], MouseButtons.Left, 2, 0, 0));
                Pump();
                AppSession.Call(ed, "btnPreview_Click", ed, EventArgs.Empty);
                AppSession.Call(ed, "btnSave_Click", ed, EventArgs.Empty);
                Pump();
            }, d =>
            {
                if (d is frmInputDialog)
                {
                    code = AppSession.Ctl<TextBox>(d, "txtCode").Text;
                    AppSession.Ctl<TextBox>(d, "txtDescription").Text = "With thanks";
                }
                else if (!(d is frmDocumentSettingCopy)) { d.Close(); return true; }
                AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                return true;
            });
            try
            {
                Assert.Empty(said);
                Assert.Equal("CUS.IV.01", code);
                string rdlc = JALRABEXUtility.getDataTable("SELECT sLayoutDocument FROM jalrabexDocuLayout WHERE sLayoutCode = 'CUS.IV.01'", false).Rows[0][0] + "";
                Assert.Contains("<Textbox Name=\"TextBox1\">", rdlc);
                Assert.Contains("<Textbox Name=\"TABLETEXT1\">", rdlc);
            }
            finally
            {
                AppSession.Answer(() => { s.Close(); Pump(); });
            }
        }
    }
}
