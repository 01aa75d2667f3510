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
    /// <summary>Document settings and the layout designer, opened from the menu's Document Setting entry.</summary>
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


        // frmIV as frmMenu opens it: New, customer C001, one line of FEE, Save (the viewer then shows the saved invoice).
        internal static frmIV SavedInvoice()
        {
            var iv = new frmIV { MdiParent = CurrentApp.fMain };
            iv.Show();
            AppSession.Call(iv, "btnNew_Click", iv, EventArgs.Empty);
            JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(iv, "cboBP"), "C001");
            var g = AppSession.Ctl<DataGridView>(iv, "grdDetail");
            g.Rows.Add();
            foreach (var v in new[] { Tuple.Create("DetailItem", (object)"FEE"), Tuple.Create("DetailQty", (object)1m) })
            {
                DataGridViewCell cell = g.Rows[0].Cells[v.Item1];
                if (cell is JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell) JALRABEXCombobox.SetSelectedValue(cell, (string)v.Item2); else cell.Value = v.Item2;
                AppSession.Call(iv, "grdDetail_CellValueChanged", g, new DataGridViewCellEventArgs(cell.ColumnIndex, 0));
                AppSession.Call(iv, "grdDetail_CellEndEdit", g, new DataGridViewCellEventArgs(cell.ColumnIndex, 0));
            }
            AppSession.Call(iv, "btnSave_Click", iv, EventArgs.Empty);
            return iv;
        }

        // The Document Setting entry of the side menu (Menu.xml SUDOC).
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
                s = (frmDocumentSetting)Open("SUDOC");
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

        // Two header text boxes grouped (group 1), then the first grouped again on its own (group 2): Ctrl+Z puts the
        // first back in group 1, where it was before the second grouping.
        [Fact]
        public void UndoingAGroupingGivesBackTheEarlierGroup()
        {
            Start();
            frmDocumentSetting s = null;
            frmDocuEditorNew ed = null;
            ReportTextBox[] boxes = null;
            List<string> said = AppSession.Answer(() =>
            {
                s = (frmDocumentSetting)Open("SUDOC");
                var uc = AppSession.Ctl<ucDocuSetting>(s, "ucIV");
                AppSession.Call(uc, "lblOpen2_Click", uc, EventArgs.Empty);
                Pump();
                ed = (frmDocuEditorNew)CurrentApp.fMain.MdiChildren.First(c => c is frmDocuEditorNew);
                Panel header = AppSession.Ctl<Panel>(ed, "pnlHeader");
                TreeView tools = AppSession.Ctl<TreeView>(ed, "trvFields");
                AppSession.Call(ed, "pnlHeader_MouseClick", header, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                for (int i = 0; i < 2; i++)
                    AppSession.Call(ed, "trvFields_NodeMouseDoubleClick", tools, new TreeNodeMouseClickEventArgs(tools.Nodes[0].Nodes[0], MouseButtons.Left, 2, 0, 0));
                Pump();
                boxes = header.Controls.OfType<ReportTextBox>().OrderBy(b => b.Name).ToArray();
                frmDocuEditorNew.SelectedControls = new List<Control>(boxes);
                ed.MakeGroup();
                frmDocuEditorNew.SelectedControls = new List<Control> { boxes[0] };
                ed.MakeGroup();
                AppSession.Call(ed, "ProcessCmdKey", new Message(), Keys.Control | Keys.Z);
                Pump();
            }, d =>
            {
                if (!(d is frmDocumentSettingCopy)) return false;
                AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                return true;
            });
            try
            {
                Assert.Empty(said);
                Assert.Equal(new[] { 1, 1 }, boxes.Select(b => b.GroupID));
            }
            finally
            {
                AppSession.Answer(() => { ed.Close(); s.Close(); Pump(); });
            }
        }

        // The designer on a new invoice layout (blank start in the copy dialog), its body table shown.
        static frmDocuEditorNew NewInvoiceLayout(out frmDocumentSetting s)
        {
            frmDocumentSetting ds = null;
            frmDocuEditorNew ed = null;
            Assert.Empty(AppSession.Answer(() =>
            {
                ds = (frmDocumentSetting)Open("SUDOC");
                var uc = AppSession.Ctl<ucDocuSetting>(ds, "ucIV");
                AppSession.Call(uc, "lblOpen2_Click", uc, EventArgs.Empty);
                Pump();
                ed = (frmDocuEditorNew)CurrentApp.fMain.MdiChildren.First(c => c is frmDocuEditorNew);
            }, d =>
            {
                if (!(d is frmDocumentSettingCopy)) return false;
                AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                return true;
            }));
            s = ds;
            return ed;
        }

        // In the body table a column added left of the first cell, then one right of that new first column (not the
        // last): each new cell has a border of its own, so a side set on the middle cell leaves its neighbours' alone.
        [Fact]
        public void ColumnsAddedBesideACellHaveBordersOfTheirOwn()
        {
            Start();
            frmDocumentSetting s;
            frmDocuEditorNew ed = NewInvoiceLayout(out s);
            try
            {
                DataGridView g = AppSession.Ctl<DataGridView>(ed, "dgvView");
                Assert.Empty(AppSession.Answer(() =>
                {
                    g.CurrentCell = g[0, 0];
                    AppSession.Call(ed, "mnuItemLeft_Click", new MenuItem("EmptyColumn"), EventArgs.Empty);
                    g.CurrentCell = g[0, 0];
                    AppSession.Call(ed, "mnuItemRight_Click", new MenuItem("EmptyColumn"), EventArgs.Empty);
                }));
                Assert.Equal(3, g.Columns.Count);
                foreach (DataGridViewRow r in g.Rows) ((ReportDataGridViewTextBox)r.Cells[1].Tag).BorderStyle.Left = "Dotted";
                Assert.All(g.Rows.Cast<DataGridViewRow>(), r => Assert.Equal(new[] { false, true, false },
                    r.Cells.Cast<DataGridViewCell>().Select(c => ((ReportDataGridViewTextBox)c.Tag).BorderStyle.Left == "Dotted")));
            }
            finally
            {
                AppSession.Answer(() => { ed.Close(); s.Close(); Pump(); });
            }
        }

        // In the body table a column added right of the last (only) column, which is wider than a new column: each new
        // cell's text box takes that new cell's size.
        [Fact]
        public void ColumnAddedRightOfTheLastTakesItsOwnSize()
        {
            Start();
            frmDocumentSetting s;
            frmDocuEditorNew ed = NewInvoiceLayout(out s);
            try
            {
                DataGridView g = AppSession.Ctl<DataGridView>(ed, "dgvView");
                Assert.Empty(AppSession.Answer(() =>
                {
                    g.CurrentCell = g[0, 0];
                    AppSession.Call(ed, "mnuItemRight_Click", new MenuItem("EmptyColumn"), EventArgs.Empty);
                }));
                Assert.NotEqual(g.Columns[0].Width, g.Columns[1].Width);
                var unit = new Unit();
                Assert.All(g.Rows.Cast<DataGridViewRow>(), r => Assert.Equal(Math.Round(unit.UnitConvertTo(r.Cells[1].Size.Width, UnitTypes.Px, UnitTypes.Cm).Value, 2),
                    ((ReportDataGridViewTextBox)r.Cells[1].Tag).Size.Width));
            }
            finally
            {
                AppSession.Answer(() => { ed.Close(); s.Close(); Pump(); });
            }
        }

        // The body's details row made 16 px higher: the table's last row, stretched to fill the body, gives its text
        // boxes its own height (kept in inches).
        [Fact]
        public void LastBodyRowTextBoxesTakeTheStretchedRowHeight()
        {
            Start();
            frmDocumentSetting s;
            frmDocuEditorNew ed = NewInvoiceLayout(out s);
            try
            {
                DataGridView g = AppSession.Ctl<DataGridView>(ed, "dgvView");
                Assert.Empty(AppSession.Answer(() => { g.Rows[1].Height += 16; Pump(); }));
                DataGridViewRow last = g.Rows[g.Rows.Count - 1];
                Assert.All(last.Cells.Cast<DataGridViewCell>(), c => Assert.Equal(last.Height, Math.Round(((ReportDataGridViewTextBox)c.Tag).Size.Height * 96)));
            }
            finally
            {
                AppSession.Answer(() => { ed.Close(); s.Close(); Pump(); });
            }
        }

        // A body table cell set to italic with a red left border, saved as the designer writes its format
        // (convertPropertyToXml) and loaded as the designer reads it back (convertXmlToProperty on the format's
        // element): the reloaded cell is still italic, with its red left border.
        [Fact]
        public void TableCellKeepsItsFontStyleAndBorderColorAfterSaveAndLoad()
        {
            var cell = new ReportDataGridViewTextBox();
            cell.Font.FontStyle = FontStyleEnum.Italic;
            cell.BorderColor.Left = System.Drawing.Color.Red;
            var format = new System.Xml.XmlDocument();
            format.LoadXml(cell.convertPropertyToXml());
            var loaded = new ReportDataGridViewTextBox();
            loaded.convertXmlToProperty(format.DocumentElement);
            Assert.Equal(FontStyleEnum.Italic, loaded.Font.FontStyle);
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), loaded.BorderColor.Left.ToArgb());
        }

        // Document Setting: the invoice's layout STD picked in its list previews in the settings window (A4, the sample data).
        [Fact]
        public void InvoiceLayoutPreviewsInTheSettings()
        {
            Start();
            frmDocumentSetting s = null;
            List<string> said = AppSession.Answer(() =>
            {
                s = (frmDocumentSetting)Open("SUDOC");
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
        // code the designer offers (CUS.IV.01); the saved layout holds the text box and the body table's cells, and an
        // invoice set to it in its document properties prints through it (the viewer's report holds the text box).
        // Reopened from Document Setting, its text box changed and saved again, the next invoice prints the change.
        [Fact]
        public void InvoicePrintsTheLayoutSavedInTheDesigner()
        {
            Start();
            frmDocumentSetting s = null;
            string code = null;
            List<string> said = AppSession.Answer(() =>
            {
                s = (frmDocumentSetting)Open("SUDOC");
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
                Assert.StartsWith("CUS.IV.", code);   // CUS.IV.01 unless another test of the class saved one first
                string rdlc = Rows("SELECT sLayoutDocument FROM jalrabexDocuLayout WHERE sLayoutCode = '" + code + "'").Rows[0][0] + "";
                Assert.Contains("<Textbox Name=\"TextBox1\">", rdlc);
                Assert.Contains("<Textbox Name=\"TABLETEXT1\">", rdlc);
                // An invoice (data as the registers leave it) saved, then set to the layout in its document properties.
                SeedInvoiceParties();
                Func<string> print = () => { string printed = null;
                Assert.Empty(AppSession.Answer(() =>
                {
                    frmIV iv = SavedInvoice();
                    AppSession.Call(iv, "btnDocumentProperties_Click", iv, EventArgs.Empty);
                    LocalReport r = AppSession.Ctl<ReportViewer>(iv, "reportViewer").LocalReport;
                    printed = r.ReportPath + "|" + System.IO.File.ReadAllText(r.ReportPath);
                    iv.Close();
                }, d =>
                {
                    JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ccComboBox>(d, "cboLayout"), code);
                    AppSession.Ctl<CheckBox>(d, "chkUpdate").Checked = true;
                    AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                    return true;
                })); return printed; };
                string first = print();
                Assert.Contains("IV" + code + "A4.rdlc|", first);
                Assert.Contains("<Textbox Name=\"TextBox1\">", first);
                // Reopened from the list, its header text box given a text and saved again: the next invoice prints it.
                Assert.Empty(AppSession.Answer(() =>
                {
                    var uc = AppSession.Ctl<ucDocuSetting>(s, "ucIV");
                    JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ccComboBox>(uc, "cboTemplate"), code);
                    AppSession.Call(uc, "lblOpen2_Click", uc, EventArgs.Empty);
                    Pump();
                    var ed = (frmDocuEditorNew)CurrentApp.fMain.MdiChildren.First(c => c is frmDocuEditorNew);
                    AppSession.Ctl<Panel>(ed, "pnlHeader").Controls.OfType<ReportTextBox>().Single().Text = "Paid with thanks";
                    AppSession.Call(ed, "btnSave_Click", ed, EventArgs.Empty);
                    Pump();
                }, d => { d.Close(); return true; }));
                Assert.Contains("Paid with thanks", print());
            }
            finally
            {
                AppSession.Answer(() => { s.Close(); Pump(); });
            }
        }

        static bool docAdmin;

        // Admin given the DOCADMIN role (a user role row, as frmUserReg saves it), signed off as frmMain.UserLogin does and
        // in again through frmLogin, which reads the role; input allowed again as a registered system has it.
        static void DocAdmin()
        {
            if (docAdmin) return;
            JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexUserRole (iUR_id, sUserId, sRoleId, iConcurrency_id) VALUES (77, N'Admin', N'DOCADMIN', 1)");
            CurrentAccess.jalrabexLicenseLogin.Logout();
            Assert.Empty(AppSession.Answer(() => Assert.True(AppSession.Login("Admin", "12345"))));
            CurrentAccess.isAllowInput = true;
            docAdmin = true;
        }

        // The viewer's Edit Layout button (ccReportViewer.setDocType adds it for a DOCADMIN user).
        static void EditLayout(Form f)
        {
            ToolStrip bar = (ToolStrip)AppSession.Ctl<ReportViewer>(f, "reportViewer").Controls.Find("toolStrip1", true)[0];
            bar.Items.OfType<ToolStripButton>().Single(b => b.ToolTipText == "Edit Layout").PerformClick();
            Pump();
        }

        static readonly string Unsupported = "Warning! You are about to use the Document Layout Editor. This function is UNSUPPORTED." + Environment.NewLine + "Do you want to continue?";

        // Edit Layout on an invoice set to the seeded STD (SYSTEM, a layout of the older editor): duplicating is
        // offered, the designer refuses the old layout and closes, and the invoice leaves Preview (title, buttons, its
        // viewer back on IVSTD); a second Edit Layout asks again (the form knows its editor closed).
        [Fact]
        public void EditLayoutOfTheStandardLayoutIsRefusedByTheDesignerAndCanBeAskedAgain()
        {
            Start();
            SeedInvoiceParties();
            DocAdmin();
            frmIV iv = null;
            List<string> said = AppSession.Answer(() =>
            {
                iv = SavedInvoice();
                AppSession.Call(iv, "btnDocumentProperties_Click", iv, EventArgs.Empty);
                EditLayout(iv);
                EditLayout(iv);
            }, d =>
            {
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ccComboBox>(d, "cboLayout"), "STD");
                AppSession.Ctl<CheckBox>(d, "chkUpdate").Checked = true;
                AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                return true;
            });
            try
            {
                string[] once = { Unsupported, "This is a System Standard Document Layout. Not modification is allowed." + Environment.NewLine + Environment.NewLine + "Do You Want To Duplicate This Layout?", "This old document layout cannot use in new document layout editor!" };
                Assert.Equal(once.Concat(once), said);
                Assert.DoesNotContain(CurrentApp.fMain.MdiChildren, c => c is frmDocuEditorNew);
                Assert.Equal("Invoice", iv.Text);
                Assert.Contains("IVSTD", AppSession.Ctl<ReportViewer>(iv, "reportViewer").LocalReport.ReportPath);
            }
            finally
            {
                AppSession.Answer(() => { iv.Close(); Pump(); });
            }
        }

        // A layout made in the designer from Document Setting is set on an invoice; from the invoice's viewer Edit Layout
        // duplicates it, a header text box gets "Thank you", and frmDocuEditorDialog first refuses a code with a special
        // character, then saves CUS.IV.xx as the default; the invoice's viewer is refreshed, and the next invoice prints it.
        [Fact]
        public void EditLayoutFromTheInvoiceViewerSavesACopyAsTheDefault()
        {
            Start();
            SeedInvoiceParties();
            DocAdmin();
            string first = null, copy = null;
            frmDocumentSetting s = null;
            frmIV iv = null;
            var codes = new Queue<string>(new[] { "CUS/IV" });
            List<string> said = AppSession.Answer(() =>
            {
                s = (frmDocumentSetting)Open("SUDOC");
                var uc = AppSession.Ctl<ucDocuSetting>(s, "ucIV");
                AppSession.Call(uc, "lblOpen2_Click", uc, EventArgs.Empty);
                Pump();
                var ed = (frmDocuEditorNew)CurrentApp.fMain.MdiChildren.First(c => c is frmDocuEditorNew);
                AppSession.Call(ed, "btnPreview_Click", ed, EventArgs.Empty);
                AppSession.Call(ed, "btnSave_Click", ed, EventArgs.Empty);
                Pump();
                s.Close();
                iv = SavedInvoice();
                AppSession.Call(iv, "btnDocumentProperties_Click", iv, EventArgs.Empty);
                EditLayout(iv);
                ed = (frmDocuEditorNew)CurrentApp.fMain.MdiChildren.First(c => c is frmDocuEditorNew);
                Panel header = AppSession.Ctl<Panel>(ed, "pnlHeader");
                TreeView tools = AppSession.Ctl<TreeView>(ed, "trvFields");
                AppSession.Call(ed, "pnlHeader_MouseClick", header, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                AppSession.Call(ed, "trvFields_NodeMouseDoubleClick", tools, new TreeNodeMouseClickEventArgs(tools.Nodes[0].Nodes[0], MouseButtons.Left, 2, 0, 0));
                header.Controls.OfType<ReportTextBox>().Single().Text = "Thank you";
                AppSession.Call(ed, "btnPreview_Click", ed, EventArgs.Empty);
                AppSession.Call(ed, "btnSave_Click", ed, EventArgs.Empty);
                Pump();
            }, d =>
            {
                if (d is frmDocumentSettingCopy) AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                else if (d is frmInputDialog) { first = AppSession.Ctl<TextBox>(d, "txtCode").Text; AppSession.Ctl<TextBox>(d, "txtDescription").Text = "Plain"; AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty); }
                else if (d is frmDocuProperty)
                {
                    JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ccComboBox>(d, "cboLayout"), first);
                    AppSession.Ctl<CheckBox>(d, "chkUpdate").Checked = true;
                    AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                }
                else if (d is frmDocuEditorDialog)
                {
                    copy = AppSession.Ctl<TextBox>(d, "txtCode").Text;
                    if (codes.Count > 0) AppSession.Ctl<TextBox>(d, "txtCode").Text = codes.Dequeue();
                    AppSession.Ctl<TextBox>(d, "txtName").Text = "With thanks";
                    AppSession.Ctl<CheckBox>(d, "chkDefault").Checked = true;
                    AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                }
                else d.Close();
                return true;
            });
            try
            {
                Assert.Equal(new[] { Unsupported, "Do You Want To Duplicate This Layout?\nClick 'Yes' for Duplicate.\nClick 'No' for Edit.", "Special character cannot use!" }, said);
                DataRow row = Rows("SELECT sLayoutType, sLayoutName, sLayoutDocument FROM jalrabexDocuLayout WHERE sLayoutCode = '" + copy + "'").Rows[0];
                Assert.Equal(new object[] { "CUSTOM2", "With thanks" }, new[] { row[0], row[1] });
                Assert.Contains("Thank you", row[2] + "");
                // The invoice left Preview and its viewer was refreshed through its own layout.
                Assert.Equal("Invoice", iv.Text);
                Assert.Contains("IV" + first, AppSession.Ctl<ReportViewer>(iv, "reportViewer").LocalReport.ReportPath);
                string printed = null;
                Assert.Empty(AppSession.Answer(() =>
                {
                    frmIV next = SavedInvoice();
                    LocalReport r = AppSession.Ctl<ReportViewer>(next, "reportViewer").LocalReport;
                    printed = r.ReportPath + "|" + System.IO.File.ReadAllText(r.ReportPath);
                    next.Close();
                }));
                Assert.Contains("IV" + copy + ".rdlc|", printed);
                Assert.Contains("Thank you", printed);
            }
            finally
            {
                AppSession.Answer(() => { iv.Close(); Pump(); });
            }
        }
    }
}
