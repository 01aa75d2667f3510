/*
 * Drives the document-setting form and its older layout editor end to end, then checks what each
 * run leaves behind: the jalrabexDocuLayout rows of company DEMO, the rdlc files, and the report
 * rendered to Excel. Each test opens SUDOC, clicks Open on the invoice's ucIV control, finds the
 * editor among the main window's MDI children, and fills in and saves a layout. Handlers are
 * invoked by name through AppSession.Call. AppSession.Answer runs the steps and passes each dialog
 * to the handler; the list it returns is compared with the expected message texts. All tests share
 * one session, started once by Start, and the same DEMO table, which is why each uses its own
 * layout code.
 */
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
using static JALRABEX.Tests.Registers.RegisterJobsTests;

namespace JALRABEX.Tests.Registers
{
    /// <summary>Document settings: a layout copied in the older editor, opened from the menu's Document Setting entry.</summary>
    public class DocumentSettingTests
    {
        /// <summary>
        /// Lock object for Start, so that only one caller starts the session even if tests reach it
        /// on several threads.
        /// </summary>
        static readonly object gate = new object();
        /// <summary>
        /// Set only after both session calls return, so if either throws, the next test tries the
        /// start again.
        /// </summary>
        static bool started;

        /// <summary>
        /// Every test calls this first, and only the first call does any work.
        /// </summary>
        static void Start()
        {
            lock (gate)
            {
                if (started) return;
                AppSession.Start("regds_jobs");
                AppSession.MainWindow();
                started = true;
            }
        }


        // The invoice's Open with no layout chosen asks (frmDocumentSettingCopy) which layout to start from: the seeded STD.
        // The older editor refuses to save it without a code; with code COPY1 and a body it is saved for the company,
        // listed in the invoice's layouts and previewed through its own report.
        [Fact]
        public void LayoutCopiedInTheEditorIsListedAndPrints()
        {
            Start();
            // Declared outside the lambdas so the steps can set them and the assertions and the
            // finally block can read them afterwards.
            frmDocumentSetting s = null;
            string offered = null;
            List<string> said = AppSession.Answer(() =>
            {
                // Open comes from RegisterJobsTests through the using static import; it returns
                // the form for the menu code, which is cast here.
                s = (frmDocumentSetting)Open("SUDOC");
                var uc = AppSession.Ctl<ucDocuSetting>(s, "ucIV");
                // Opening with no layout chosen brings up frmDocumentSettingCopy, which the second
                // lambda answers; Pump runs before the editor is looked up.
                AppSession.Call(uc, "lblOpen_Click", uc, EventArgs.Empty);
                Pump();
                // The editor is taken from the main window's MDI children; First throws if no
                // frmDocuEditor is open, and the test fails there.
                var ed = (frmDocuEditor)CurrentApp.fMain.MdiChildren.First(c => c is frmDocuEditor);
                // This save runs before any code is typed, and it produces the one message
                // asserted below.
                AppSession.Call(ed, "btnSave_Click", ed, EventArgs.Empty);
                AppSession.Ctl<TextBox>(ed, "txtCode").Text = "COPY1";
                AppSession.Ctl<TextBox>(ed, "txtName").Text = "Copied";
                var body = AppSession.Ctl<ComboBox>(ed, "cboBody");
                JALRABEXCombobox.SetSelectedValue(body, "DOCUMENT");
                // The second save, now with code, name and body set, adds no message, so said
                // holds exactly one entry.
                AppSession.Call(ed, "btnSave_Click", ed, EventArgs.Empty);
                Pump();
                // Picking COPY1 in the control's template list is what points the settings form's
                // viewer at the report checked after the run.
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ccComboBox>(uc, "cboTemplate"), "COPY1");
                Pump();
            }, d =>
            {
                // Returning false leaves every other window unanswered; only the copy dialog is
                // handled here.
                if (!(d is frmDocumentSettingCopy)) return false;
                var cbo = AppSession.Ctl<ComboBox>(d, "cboLayout");
                // The items are joined with commas, so the Contains check below is a substring
                // test on that string.
                offered = string.Join(",", cbo.Items.Cast<object>());
                JALRABEXCombobox.SetSelectedValue(cbo, "STD");
                AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                return true;
            });
            try
            {
                // Equal on the whole list also proves that the second save raised no message of
                // its own.
                Assert.Equal(new[] { "Layout Code cannot be blank." }, said);
                Assert.Contains("STD", offered);
                DataTable dt = JALRABEXUtility.getDataTable("SELECT sLayoutName, sLayoutType FROM jalrabexDocuLayout WHERE sCompanyCode = 'DEMO' AND sDocuType = 'IV' AND sLayoutCode = 'COPY1'", false);
                // Name and type are joined with a bar so that one assertion checks both, for
                // example "Copied|CUSTOM"; Rows[0] throws if no COPY1 row was saved.
                Assert.Equal("Copied|CUSTOM", dt.Rows[0][0] + "|" + dt.Rows[0][1]);
                var r = AppSession.Ctl<Microsoft.Reporting.WinForms.ReportViewer>(s, "reportViewer").LocalReport;
                // The report path ends with the document type, the layout code and A4, as in
                // IVCOPY1A4.rdlc.
                Assert.EndsWith("IVCOPY1A4.rdlc", r.ReportPath);
                // A non-empty byte array from Render shows that the copied report actually
                // produced output.
                Assert.NotEmpty(r.Render("Excel"));
            }
            finally
            {
                // Runs in finally so the settings form is closed even after a failed assertion; s
                // is the form the first step opened.
                AppSession.Answer(() => { s.Close(); Pump(); });
            }
        }
            // Open with the blank start: the older editor saves BLANK1 (a CUSTOM layout of the company). Export (frmDocuCustomExport)
        // lists the company's custom layouts checked and writes them to the chosen file.
        [Fact]
        public void CustomLayoutsExportToTheFile()
        {
            Start();
            frmDocumentSetting s = null;
            // A fixed name in the temp folder; deleting it first means xml.Load can only read what
            // this export writes, and File.Delete does not throw when the file is absent.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "regds_export.xml");
            System.IO.File.Delete(file);
            List<string> said = AppSession.Answer(() =>
            {
                s = (frmDocumentSetting)Open("SUDOC");
                var uc = AppSession.Ctl<ucDocuSetting>(s, "ucIV");
                AppSession.Call(uc, "lblOpen_Click", uc, EventArgs.Empty);
                Pump();
                var ed = (frmDocuEditor)CurrentApp.fMain.MdiChildren.First(c => c is frmDocuEditor);
                // The code is set before the only save, so no refusal message is expected here.
                AppSession.Ctl<TextBox>(ed, "txtCode").Text = "BLANK1";
                AppSession.Ctl<TextBox>(ed, "txtName").Text = "Blank start";
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(ed, "cboBody"), "DOCUMENT");
                AppSession.Call(ed, "btnSave_Click", ed, EventArgs.Empty);
                Pump();
                // Export comes after the save so that BLANK1 is already in the table when the
                // export dialog lists the custom layouts.
                AppSession.Call(s, "btnExport_Click", s, EventArgs.Empty);
            }, d =>
            {
                // OK is clicked with no layout picked, which is the blank start the test relies
                // on.
                if (d is frmDocumentSettingCopy) AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                else if (d is frmDocuCustomExport)
                {
                    AppSession.Ctl<TextBox>(d, "txtFilePath").Text = file;
                    // PerformClick goes through the button's Click event rather than calling a
                    // handler by name.
                    AppSession.Ctl<Button>(d, "btnOK").PerformClick();
                }
                else return false;
                return true;
            });
            try
            {
                // The completion message is the only one, so neither the save nor the export
                // reported an error.
                Assert.Equal(new[] { "Export Document Setting Completed" }, said);
                var xml = new System.Xml.XmlDocument();
                xml.Load(file);
                // The XPath collects the Code text of each Document whose DocuType is IV, and
                // BLANK1 must be one of them.
                Assert.Contains("BLANK1", xml.SelectNodes("/Documents/Document[DocuType='IV']/Code").Cast<System.Xml.XmlNode>().Select(n => n.InnerText));
            }
            finally
            {
                AppSession.Answer(() => { s.Close(); Pump(); });
            }
        }
            // The older editor's header: a text box added (its Textbox menu entry) gets its value in frmValueEditor, as the
        // property grid's Value button opens it; the layout saved as TXT1 keeps the text box and its report shows the value.
        [Fact]
        public void HeaderTextBoxValueFromTheValueEditorIsSaved()
        {
            Start();
            frmDocumentSetting s = null;
            List<string> said = AppSession.Answer(() =>
            {
                s = (frmDocumentSetting)Open("SUDOC");
                var uc = AppSession.Ctl<ucDocuSetting>(s, "ucIV");
                AppSession.Call(uc, "lblOpen_Click", uc, EventArgs.Empty);
                Pump();
                var ed = (frmDocuEditor)CurrentApp.fMain.MdiChildren.First(c => c is frmDocuEditor);
                AppSession.Ctl<TextBox>(ed, "txtCode").Text = "TXT1";
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(ed, "cboBody"), "DOCUMENT");
                var header = AppSession.Ctl<ucDocuEditor>(ed, "ucDEHeader");
                // Adding a text box selects it in the header's property grid, and the next line
                // reads it from there.
                AppSession.Call(header, "mTextbox_Click", header, EventArgs.Empty);
                object box = AppSession.Ctl<PropertyGrid>(header, "propertyGrid1").SelectedObject;
                // The Value property's UITypeEditor is fetched and called with a null context and
                // provider; this opens frmValueEditor, and the handler types "Thank you" into it.
                System.ComponentModel.PropertyDescriptor value = System.ComponentModel.TypeDescriptor.GetProperties(box)["Value"];
                var editor = (System.Drawing.Design.UITypeEditor)value.GetEditor(typeof(System.Drawing.Design.UITypeEditor));
                // The current value goes in and the edited result is written back onto the box,
                // just as the grid's Value button would do.
                value.SetValue(box, editor.EditValue(null, null, value.GetValue(box)));
                // A single save with code and body set, which is why said must stay empty.
                AppSession.Call(ed, "btnSave_Click", ed, EventArgs.Empty);
                Pump();
            }, d =>
            {
                if (d is frmDocumentSettingCopy) AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                else if (d is frmValueEditor)
                {
                    AppSession.Ctl<TextBox>(d, "txtValue").Text = "Thank you";
                    AppSession.Ctl<Button>(d, "btnOK").PerformClick();
                }
                else return false;
                return true;
            });
            try
            {
                Assert.Empty(said);
                DataTable dt = JALRABEXUtility.getDataTable("SELECT sLayoutMetaHeader, sLayoutDocument FROM jalrabexDocuLayout WHERE sCompanyCode = 'DEMO' AND sDocuType = 'IV' AND sLayoutCode = 'TXT1'", false);
                // Adding "" turns the cell into a string, DBNull included, and the text must
                // appear both in the header meta and in the stored report document.
                Assert.Contains("Thank you", dt.Rows[0][0] + "");
                Assert.Contains("Thank you", dt.Rows[0][1] + "");
            }
            finally
            {
                AppSession.Answer(() => { s.Close(); Pump(); });
            }
        }

        // The older editor's body on a copy of STD: the plain DOCUMENT body opened with its body button (frmBodyEditor, the
        // columns of its table), two columns retitled and one narrowed, OK makes it "Customize...", Title puts the titles in
        // the header; saved with no code it is refused, then saved as CBODY, previewed, and an invoice set to it prints
        // through the layout's report: it holds the titles, the narrowed column and the body's cells over the invoice lines
        // that the viewer is handed.
        [Fact]
        public void CustomisedBodyIsSavedAndPrintsItsColumns()
        {
            Start();
            frmDocumentSetting s = null;
            // preview holds the rdlc text read from the print window, and columns holds the body
            // rows as the body editor first shows them.
            string preview = null, columns = null;
            List<string> said = AppSession.Answer(() =>
            {
                s = (frmDocumentSetting)Open("SUDOC");
                var uc = AppSession.Ctl<ucDocuSetting>(s, "ucIV");
                AppSession.Call(uc, "lblOpen_Click", uc, EventArgs.Empty);
                Pump();
                var ed = (frmDocuEditor)CurrentApp.fMain.MdiChildren.First(c => c is frmDocuEditor);
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(ed, "cboBody"), "DOCUMENT");
                // The body button opens frmBodyEditor, which the handler edits; Title then runs on
                // the edited body.
                AppSession.Call(ed, "btnBT_Click", ed, EventArgs.Empty);
                AppSession.Call(ed, "btnCreateTitle_Click", ed, EventArgs.Empty);
                // Saved before any code is set: this is the refused save, and the code is filled
                // in only afterwards.
                AppSession.Call(ed, "btnSave_Click", ed, EventArgs.Empty);
                AppSession.Ctl<TextBox>(ed, "txtCode").Text = "CBODY";
                // Preview opens JALRABEXPrint before the layout is saved, so the check below shows
                // that the preview already carries the unsaved width.
                AppSession.Call(ed, "btnPreview_Click", ed, EventArgs.Empty);
                AppSession.Call(ed, "btnSave_Click", ed, EventArgs.Empty);
                Pump();
            }, d =>
            {
                if (d is frmDocumentSettingCopy)
                {
                    JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(d, "cboLayout"), "STD");
                    AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                }
                else if (d is frmBodyEditor)
                {
                    var g = AppSession.Ctl<DataGridView>(d, "grdRows");
                    // Each non-new row is recorded as cell/width before any edit, for example
                    // "=[DetailItem]/3.048", matching STD's body.
                    columns = string.Join(",", g.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["Cell_1"].Value + "/" + r.Cells["Width"].Value));
                    g.Rows[0].Cells["Title"].Value = "Code";
                    g.Rows[1].Cells["Title"].Value = "Particulars";
                    // The Particulars column goes from 7.112 to 6.5, and that value is sought
                    // below as 6.5cm.
                    g.Rows[1].Cells["Width"].Value = "6.5";
                    AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                }
                else if (d is JALRABEXPrint)
                {
                    // The print window is closed in finally even if reading the report file
                    // throws.
                    try { preview = System.IO.File.ReadAllText(AppSession.Ctl<Microsoft.Reporting.WinForms.ReportViewer>(d, "reportViewer").LocalReport.ReportPath); }
                    finally { d.Close(); }
                }
                else return false;
                return true;
            });
            try
            {
                Assert.Equal(new[] { "Layout Code cannot be blank." }, said);
                // The widths before the edit are the copied STD body's: five columns, the
                // description at 7.112.
                Assert.Equal("=[DetailItem]/3.048,=[DetailDescription]/7.112,=[DetailQty]/2.032,=[DetailPrice]/2.54,=[DetailAmount]/3.048", columns);
                Assert.Contains("<Width>6.5cm</Width>", preview);
                DataTable dt = JALRABEXUtility.getDataTable("SELECT sLayoutBody, sLayoutMetaBody, sLayoutDocument FROM jalrabexDocuLayout WHERE sCompanyCode = 'DEMO' AND sDocuType = 'IV' AND sLayoutCode = 'CBODY'", false);
                // The body column stores the marker __CUSTOM__, while the edited columns are kept
                // in the meta body.
                Assert.Equal("__CUSTOM__", dt.Rows[0][0]);
                Assert.Contains("Particulars", dt.Rows[0][1] + "");
                // An invoice (customer and item as the registers leave them) saved and set to CBODY in its document properties.
                SeedInvoiceParties();
                string printed = null;
                var iv = new frmIV { MdiParent = CurrentApp.fMain };
                Assert.Empty(AppSession.Answer(() =>
                {
                    iv.Show();
                    AppSession.Call(iv, "btnNew_Click", iv, EventArgs.Empty);
                    JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(iv, "cboBP"), "C001");
                    var g = AppSession.Ctl<DataGridView>(iv, "grdDetail");
                    g.Rows.Add();
                    // Item FEE and quantity 2 go into row 0, then both grid handlers are called
                    // for each column in turn: item first, then quantity.
                    JALRABEXCombobox.SetSelectedValue(g.Rows[0].Cells["DetailItem"], "FEE");
                    g.Rows[0].Cells["DetailQty"].Value = 2m;
                    foreach (string col in new[] { "DetailItem", "DetailQty" })
                    {
                        AppSession.Call(iv, "grdDetail_CellValueChanged", g, new DataGridViewCellEventArgs(g.Columns[col].Index, 0));
                        AppSession.Call(iv, "grdDetail_CellEndEdit", g, new DataGridViewCellEventArgs(g.Columns[col].Index, 0));
                    }
                    AppSession.Call(iv, "btnSave_Click", iv, EventArgs.Empty);
                    // The document properties dialog is answered by the handler below, which picks
                    // CBODY and ticks chkUpdate before OK.
                    AppSession.Call(iv, "btnDocumentProperties_Click", iv, EventArgs.Empty);
                    var r = AppSession.Ctl<Microsoft.Reporting.WinForms.ReportViewer>(iv, "reportViewer").LocalReport;
                    // Path, rdlc text and the Excel bytes decoded as UTF-8 are joined with bars,
                    // so each Contains below searches all three at once.
                    printed = r.ReportPath + "|" + System.IO.File.ReadAllText(r.ReportPath) + "|" + System.Text.Encoding.UTF8.GetString(r.Render("Excel"));
                    iv.Close();
                }, d =>
                {
                    JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ccComboBox>(d, "cboLayout"), "CBODY");
                    AppSession.Ctl<CheckBox>(d, "chkUpdate").Checked = true;
                    AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                    return true;
                }));
                // The trailing bar anchors the match to the end of the report path, for example
                // ...\IVCBODYA4.rdlc|.
                Assert.Contains("IVCBODYA4.rdlc|", printed);
                Assert.Contains("<Value>Particulars</Value>", printed);
                Assert.Contains("<Width>6.5cm</Width>", printed);
                // DetailUOM appears as a field in the printed report, from the body's cells rather
                // than from the retitled columns.
                Assert.Contains("<Value>=Fields!DetailUOM.Value</Value>", printed);
                // The item's name set off by tabs in the rendered output shows that the invoice
                // line was printed.
                Assert.Contains("\tFee\t", printed);
            }
            finally
            {
                AppSession.Answer(() => { s.Close(); Pump(); });
            }
        }

        // "Customize..." picked on a blank start, with no body to begin from: the column added in frmBodyEditor is saved
        // into the layout's report (the editor's empty meta named no master, and the save failed).
        [Fact]
        public void BodyCustomisedFromNothingIsSaved()
        {
            Start();
            frmDocumentSetting s = null;
            List<string> said = AppSession.Answer(() =>
            {
                s = (frmDocumentSetting)Open("SUDOC");
                var uc = AppSession.Ctl<ucDocuSetting>(s, "ucIV");
                AppSession.Call(uc, "lblOpen_Click", uc, EventArgs.Empty);
                Pump();
                var ed = (frmDocuEditor)CurrentApp.fMain.MdiChildren.First(c => c is frmDocuEditor);
                AppSession.Ctl<TextBox>(ed, "txtCode").Text = "CNEW";
                // The custom body is chosen directly, so the body editor opens with no rows.
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(ed, "cboBody"), "__CUSTOM__");
                AppSession.Call(ed, "btnBT_Click", ed, EventArgs.Empty);
                AppSession.Call(ed, "btnSave_Click", ed, EventArgs.Empty);
                Pump();
            }, d =>
            {
                if (d is frmDocumentSettingCopy) AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                else if (d is frmBodyEditor)
                {
                    // Rows go into the DataTable bound as the grid's DataSource, because a
                    // data-bound DataGridView does not accept Rows.Add.
                    DataRow r = ((DataTable)AppSession.Ctl<DataGridView>(d, "grdRows").DataSource).Rows.Add();
                    r["Title"] = "Item";
                    // A cell written as "=[DetailItem]" is expected in the saved report as
                    // =Fields!DetailItem.Value.
                    r["Cell_1"] = "=[DetailItem]";
                    // A width of "5" comes out as 5cm in the report's TablixColumn.
                    r["Width"] = "5";
                    AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                }
                else return false;
                return true;
            });
            try
            {
                Assert.Empty(said);
                string rdlc = JALRABEXUtility.getDataTable("SELECT sLayoutDocument FROM jalrabexDocuLayout WHERE sCompanyCode = 'DEMO' AND sDocuType = 'IV' AND sLayoutCode = 'CNEW'", false).Rows[0][0] + "";
                Assert.Contains("<TablixColumn><Width>5cm</Width></TablixColumn>", rdlc);
                Assert.Contains("<Value>=Fields!DetailItem.Value</Value>", rdlc);
            }
            finally
            {
                AppSession.Answer(() => { s.Close(); Pump(); });
            }
        }
    

        // A header text box whose value is an expression: "=[sDocuNum]" typed in frmValueEditor on an STD copy (saved once with
        // no body, refused) becomes Code.f(Parameters, "sDocuNum") in the layout's report (the keywords of bin\XML\EditorValue.xml),
        // and an invoice printed with it hands the viewer its number under that key in the Info parameter.
        [Fact]
        public void HeaderKeywordPrintsTheInvoiceNumber()
        {
            Start();
            frmDocumentSetting s = null;
            List<string> said = AppSession.Answer(() =>
            {
                s = (frmDocumentSetting)Open("SUDOC");
                var uc = AppSession.Ctl<ucDocuSetting>(s, "ucIV");
                AppSession.Call(uc, "lblOpen_Click", uc, EventArgs.Empty);
                Pump();
                var ed = (frmDocuEditor)CurrentApp.fMain.MdiChildren.First(c => c is frmDocuEditor);
                AppSession.Ctl<TextBox>(ed, "txtCode").Text = "KEYW";
                var body = AppSession.Ctl<ComboBox>(ed, "cboBody");
                // The body is cleared so that the next save is the refused one, asserted below as
                // "Please select document body.".
                body.NullValue();
                AppSession.Call(ed, "btnSave_Click", ed, EventArgs.Empty);
                JALRABEXCombobox.SetSelectedValue(body, "DOCUMENT");
                var header = AppSession.Ctl<ucDocuEditor>(ed, "ucDEHeader");
                AppSession.Call(header, "mTextbox_Click", header, EventArgs.Empty);
                object box = AppSession.Ctl<PropertyGrid>(header, "propertyGrid1").SelectedObject;
                System.ComponentModel.PropertyDescriptor value = System.ComponentModel.TypeDescriptor.GetProperties(box)["Value"];
                var editor = (System.Drawing.Design.UITypeEditor)value.GetEditor(typeof(System.Drawing.Design.UITypeEditor));
                // As in the text-box test, the Value editor opens frmValueEditor; here the handler
                // types the expression "=[sDocuNum]".
                value.SetValue(box, editor.EditValue(null, null, value.GetValue(box)));
                AppSession.Call(ed, "btnSave_Click", ed, EventArgs.Empty);
                Pump();
            }, d =>
            {
                if (d is frmDocumentSettingCopy)
                {
                    JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(d, "cboLayout"), "STD");
                    AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                }
                else if (d is frmValueEditor)
                {
                    AppSession.Ctl<TextBox>(d, "txtValue").Text = "=[sDocuNum]";
                    AppSession.Ctl<Button>(d, "btnOK").PerformClick();
                }
                else return false;
                return true;
            });
            try
            {
                Assert.Equal(new[] { "Please select document body." }, said);
                SeedInvoiceParties();
                string printed = null, num = null;
                var iv = new frmIV { MdiParent = CurrentApp.fMain };
                Assert.Empty(AppSession.Answer(() =>
                {
                    iv.Show();
                    AppSession.Call(iv, "btnNew_Click", iv, EventArgs.Empty);
                    JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(iv, "cboBP"), "C001");
                    var g = AppSession.Ctl<DataGridView>(iv, "grdDetail");
                    g.Rows.Add();
                    JALRABEXCombobox.SetSelectedValue(g.Rows[0].Cells["DetailItem"], "FEE");
                    // Only the item handler is called; no quantity is set for this print.
                    AppSession.Call(iv, "grdDetail_CellValueChanged", g, new DataGridViewCellEventArgs(g.Columns["DetailItem"].Index, 0));
                    AppSession.Call(iv, "btnSave_Click", iv, EventArgs.Empty);
                    // The newest invoice is taken as the one with the highest iIV_id, which should
                    // be the one just saved.
                    num = JALRABEXUtility.getDataTable("SELECT sIVNum FROM jalrabexIV ORDER BY iIV_id DESC", false).Rows[0][0] + "";
                    AppSession.Call(iv, "btnDocumentProperties_Click", iv, EventArgs.Empty);
                    var r = AppSession.Ctl<Microsoft.Reporting.WinForms.ReportViewer>(iv, "reportViewer").LocalReport;
                    printed = System.IO.File.ReadAllText(r.ReportPath) + "|" + System.Text.Encoding.UTF8.GetString(r.Render("Excel"));
                    iv.Close();
                }, d =>
                {
                    JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ccComboBox>(d, "cboLayout"), "KEYW");
                    AppSession.Ctl<CheckBox>(d, "chkUpdate").Checked = true;
                    AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                    return true;
                }));
                // The stored report calls Code.f with the keyword instead of holding the text
                // typed in the value editor.
                Assert.Contains("<Value>=Code.f(Parameters, \"sDocuNum\")</Value>", printed);
                Assert.Contains("|sDocuNum=" + num + "|", printed);
                // This guards the check above: with an empty num it would match only
                // "|sDocuNum=|".
                Assert.NotEmpty(num);
            }
            finally
            {
                AppSession.Answer(() => { s.Close(); Pump(); });
            }
        }
    }
}
