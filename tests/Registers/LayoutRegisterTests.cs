/*
 * Drives the cheque layout and envelope registers, then the payment voucher's cheque print and the
 * envelope print, through their WinForms handlers. It checks the results against rows in
 * jalrabexChequeLayout and jalrabexEnvelope and against the RDLC layouts handed to the report
 * viewers. The class fixture seeds one company's data once for the whole class. Each test then
 * gets a fresh main window from the constructor, and Dispose undoes and closes the MDI children it
 * left behind. Both cheque tests go through EditPlain, and each expects the PLAIN payee at 17mm,
 * whichever of them runs first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using JALRABEX.Tests.WinApp;
using JALRABEX.Utility;
using JALRABEX.WinApp;
using JALRABEX.WinApp.frmUI;
using Microsoft.Reporting.WinForms;
using Xunit;
using static JALRABEX.Tests.Registers.RegisterJobsTests;

namespace JALRABEX.Tests.Registers
{
    // A bank chart (9000, SGD, no bank code: cheque type "SGD-") paid from by cheque, and a vendor with an address.
    public class LayoutRegisterSession
    {
        public LayoutRegisterSession()
        {
            // The shared public connection is closed before a new session named reglay_jobs is
            // started.
            if (CurrentAccess.cnPublic != null) CurrentAccess.cnPublic.Close();
            AppSession.Start("reglay_jobs");
            // stamp is the tail appended to each VALUES tuple: the insert and update user and
            // time, then concurrency id 1.
            string c = AppSession.CompanyCode, stamp = "N'Admin', GETDATE(), N'Admin', GETDATE(), 1";
            // The statements run one by one in this order, so rows that name others come after the
            // ones they name: the mode's bank chart 9000, the vendor info's group LOCAL and the
            // item detail's group ST.
            foreach (string s in new[] {
                "INSERT INTO jalrabexChart (iChart_id, sChartCode, sCategoryCode, sChartDescription, sCurrencyCode, isChartOpenItem, isChartInactive, sInsert_id, dtInsert_dt, sLastUpdate_id, dtLastUpdate_dt, iConcurrency_id) VALUES (11, N'2200', N'22', N'Trade Creditors', N'SGD', 0, 0, " + stamp + "), (12, N'4100', N'41', N'Purchases', N'SGD', 0, 0, " + stamp + "), (13, N'1300', N'13', N'Inventory', N'SGD', 0, 0, " + stamp + "), (14, N'1310', N'10', N'Unbilled Inventory', N'SGD', 0, 0, " + stamp + "), (15, N'9000', N'90', N'Bank', N'SGD', 0, 0, " + stamp + ")",
                "INSERT INTO jalrabexMode (iMode_id, sModeCode, sCompanyCode, sModeType, sModeDescription, sChartBank, isModeCheque, sInsert_id, dtInsert_dt, sLastUpdate_id, dtLastUpdate_dt, iConcurrency_id) VALUES (1, N'CHQ', N'" + c + "', N'P', N'Cheque', N'9000', 1, " + stamp + ")",
                "INSERT INTO jalrabexBPVendorGrp (iBPVendorGrp_id, sBPVendorGrpName, sSIdebit, sSIcredit, sSDdebit, sSDcredit, sSCdebit, sSCcredit, sInsert_id, dtInsert_dt, sLastUpdate_id, dtLastUpdate_dt, iConcurrency_id) VALUES (1, N'LOCAL', N'4100', N'2200', N'4100', N'2200', N'2200', N'4100', " + stamp + ")",
                "INSERT INTO jalrabexBP (iBP_id, sBPCode, sBPName, sInsert_id, dtInsert_dt, sLastUpdate_id, dtLastUpdate_dt, iConcurrency_id) VALUES (1, N'V001', N'Vendor One', " + stamp + ")",
                "INSERT INTO jalrabexBPInfo (iBPInfo_id, sCompanyCode, sBPCode, sBPInfoVXml, sInsert_id, dtInsert_dt, sLastUpdate_id, dtLastUpdate_dt, iConcurrency_id) VALUES (1, N'" + c + "', N'V001', N'<Info><Group>LOCAL</Group><Currency>SGD</Currency><Tax>TX7</Tax></Info>', " + stamp + ")",
                "INSERT INTO jalrabexBPLocation (iBPLocation_id, sBPCode, sBPLocationCode, sBPLocationName, sBPLocationAddr1, sBPLocationAddr2, sBPLocationAddr3, sBPLocationAttn, isBPLocationDefault, iConcurrency_id) VALUES (1, 'V001', 'HQ', 'Head Office', '9 Vendor Street', 'Singapore 200002', '', 'Ms Lim', 1, 1)",
                "INSERT INTO jalrabexItemGroup (iItemGroup_id, sItemGroupCode, sItemGroupDescription, isItemGroupRemark, isItemGroupInventory, sItemGroupCost, sItemGroupStock, sItemGroupUnbill, sItemGroupCOS, isItemGroupPriority, sInsert_id, dtInsert_dt, sLastUpdate_id, dtLastUpdate_dt, iConcurrency_id) VALUES (1, N'ST', N'Stock', 0, 1, N'AVG', N'1300', N'1310', N'4100', 0, " + stamp + ")",
                "INSERT INTO jalrabexItem (iItem_id, sItemCode, sItemDescription, sInsert_id, dtInsert_dt, sLastUpdate_id, dtLastUpdate_dt, iConcurrency_id) VALUES (1, N'WIDGET', N'Widget', " + stamp + ")",
                "INSERT INTO jalrabexItemDtl (iItemDtl_id, sCompanyCode, sItemCode, sItemGroupCode, sItemDtlUOM, iItemQtyDecimal, nItemDtlCost, nItemDtlPrice, sInsert_id, dtInsert_dt, sLastUpdate_id, dtLastUpdate_dt, iConcurrency_id) VALUES (1, N'" + c + "', N'WIDGET', N'ST', N'PCS', 0, 10, 20, " + stamp + ")" })
                JALRABEXUtility.executeSqlQuery(s);
            AppSession.SelectCompany(c);
            System.IO.Directory.CreateDirectory(CurrentAccess.sConfigPath + "/Reports");   // the layouts folder of an installation
        }
    }

    /// <summary>
    /// The cheque and envelope layout registers as a user works them (opened from the side menu, New/Edit/Copy,
    /// fields set, Save, the dialogs they open answered), and the payment voucher's cheque and the envelope print
    /// on the layouts saved. The licence server stays refusing: the cheque settings come from what the database holds.
    /// </summary>
    public class LayoutRegisterTests : IClassFixture<LayoutRegisterSession>, IDisposable
    {
        /// <summary>
        /// xUnit builds the class once per test, so each test opens its own main window.
        /// </summary>
        public LayoutRegisterTests() { AppSession.MainWindow(); }

        public void Dispose()
        {
            // A form left in New/Edit (a failed test) is undone first: closing it would offer to save.
            AppSession.Answer(() =>
            {
                foreach (Form f in CurrentApp.fMain.MdiChildren)
                {
                    // Only forms based on JALRABEXFormBase are checked for btnUndo; an enabled
                    // Undo means the form is still in New or Edit.
                    if (f is JALRABEXFormBase && AppSession.Ctl<Button>(f, "btnUndo").Enabled) AppSession.Call(f, "btnUndo_Click", null, EventArgs.Empty);
                    f.Close();
                }
                // The main window is disposed here, and the next test's constructor opens a new
                // one.
                CurrentApp.fMain.Dispose();
            });
        }


        // The menu entry (Menu.xml) clicked in frmMenu.
        static Form Open(string sCode)
        {
            // The SubMenu row is matched on its Code compared as a string; First throws if no row
            // has that code.
            DataRow row = CurrentApp.dsMenu.Tables["SubMenu"].Rows.Cast<DataRow>().First(r => r["Code"] + "" == sCode);
            // The label imitates a menu entry: its Name is the code, and its Tag holds the code's
            // first two letters and the form name (for SUCHQ: "SU" and the row's Form).
            var label = new ToolStripLabel { Name = sCode, Tag = new List<string> { sCode.Substring(0, 2), row["Form"] + "" } };
            AppSession.Call(CurrentApp.fMenu, "ToolStripLabel_Click", label, EventArgs.Empty);
            // The opened form is found among the MDI children by the form name taken from the menu
            // row.
            Form f = CurrentApp.fMain.MdiChildren.First(c => c.Name == row["Form"] + "");
            Pump();
            return f;
        }

        // A button of the form pressed; what it shows modally is answered (message boxes: their texts are returned).
        static List<string> Press(Form f, string sButton, Func<Form, bool> onModal = null)
        {
            Button b = AppSession.Ctl<Button>(f, sButton);
            // A disabled button fails the test here, before its handler is called directly.
            Assert.True(b.Enabled, sButton + " is disabled");
            // The returned list holds the texts of the message boxes shown; an empty list means
            // none appeared.
            return AppSession.Answer(() => { AppSession.Call(f, sButton + "_Click", b, EventArgs.Empty); Pump(); }, onModal);
        }


        // Printer Advance: a printer the cheque settings do not list, brand Generic, on portrait A4 at the left (LL).
        static bool AddPrinter(Form m)
        {
            // Used as an onModal callback: it fills only Printer Advance and reports whether it
            // handled the modal.
            if (!(m is frmPrinterAdvance)) return false;
            AppSession.Ctl<TextBox>(m, "txtBrand").Text = "Generic";
            AppSession.Ctl<TextBox>(m, "txtModel").Text = sModel;
            AppSession.Ctl<ComboBox>(m, "cboType").Text = "LL";
            AppSession.Call(m, "btnOK_Click", null, EventArgs.Empty);
            return true;
        }
        /// <summary>
        /// Also used in assertions: as the model selected after Printer Advance and inside the
        /// metadata name "Generic|A4 Laser".
        /// </summary>
        const string sModel = "A4 Laser";

        // The seeded PLAIN layout edited: the new printer, 2 mm to the right.
        static Form EditPlain()
        {
            Form f = Open("SUCHQ");
            Pick(f, "PLAIN");
            Press(f, "btnEdit");
            // Adding the printer must show no message box, and the new model must be selected
            // afterwards.
            Assert.Empty(Press(f, "btnPtrAdvance", AddPrinter));
            Assert.Equal(sModel, AppSession.Ctl<ccComboBox>(f, "cboModel").GetSelectedValueString());
            // X is set to 1 before Right is pressed; the saved metadata then reads DisplaceX="2",
            // which puts the payee at 15 + 2 = 17mm.
            AppSession.Ctl<TextBox>(f, "txtX").Text = "1";
            Press(f, "btnRight");
            Assert.Empty(Press(f, "btnSave"));
            return f;
        }

        // The left edge (mm) of a text box of a layout.
        static string LeftOf(string sRdlc, string sBox)
        {
            // Elements are matched by local name, so the RDLC namespace does not matter. The raw
            // Left text, such as "17mm", is returned, and First throws if the box is missing.
            return XDocument.Parse(sRdlc).Descendants().First(e => e.Name.LocalName == "Textbox" && (string)e.Attribute("Name") == sBox)
                .Elements().First(e => e.Name.LocalName == "Left").Value;
        }

        // Without the licence server's cheque settings (Update refused) a new layout gets neither a printer nor a
        // cheque; the seeded PLAIN layout is edited onto a printer added here, and copied with its payee moved.
        [Fact]
        public void ChequeLayoutsEditedAndCopiedWithoutTheServersSettings()
        {
            Form f = Open("SUCHQ");
            // The licence server refuses the update, so only the settings already in the database
            // are available.
            Assert.Equal(new[] { "Update failed" }, Press(f, "btnUpdate"));
            Press(f, "btnNew");
            AppSession.Ctl<TextBox>(f, "txtCode").Text = "NEW";
            AppSession.Ctl<TextBox>(f, "txtDescription").Text = "New cheque";
            // A new layout with no printer chosen is refused with one message.
            Assert.Equal(new[] { "No Printer Selected" }, Press(f, "btnSave"));
            // Undo comes before Close, because closing a form in New would offer to save it.
            Press(f, "btnUndo");
            f.Close();

            f = EditPlain();
            string meta = Rows("SELECT sChequeMetadata FROM jalrabexChequeLayout WHERE sChequeCode = 'PLAIN'").Rows[0][0] + "";
            // The printer is stored as brand|model together with its horizontal displacement.
            Assert.Contains("<Printer Name=\"Generic|" + sModel + "\" DisplaceX=\"2\"", meta);
            string layout = Rows("SELECT sChequeLayout FROM jalrabexChequeLayout WHERE sChequeCode = 'PLAIN'").Rows[0][0] + "";
            Assert.Equal("17mm", LeftOf(layout, "txtPayee"));                    // 15 mm on the cheque + 2
            Assert.Contains("<PageWidth>210mm</PageWidth>", layout);                // the printer's A4 paper
            string sheet = null;                                                    // the alignment sheet on the printer's paper
            // The alignment sheet's RDLC is read from the viewer's report path, and the viewer is
            // closed so the modal returns.
            Assert.Empty(Press(f, "btnCheck", m => { sheet = System.IO.File.ReadAllText(AppSession.Ctl<ReportViewer>(m, "reportViewer").LocalReport.ReportPath); m.Close(); return true; }));
            Assert.Equal("7mm", LeftOf(sheet, "txtTL"));
            Assert.Contains("<PageHeight>297mm</PageHeight>", sheet);
            Pick(f, "PLAIN");                                                       // the register's print of the layout picked
            // reportViewer is a non-public instance field of JALRABEXFormBase, so it is read by
            // reflection. The Excel render is decoded as UTF-8 text to search for the layout's
            // description.
            var viewer = (ReportViewer)typeof(JALRABEXFormBase).GetField("reportViewer", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f);
            Assert.Contains("Plain cheque", System.Text.Encoding.UTF8.GetString(viewer.LocalReport.Render("EXCEL")));

            // A new layout with a printer but no cheque settings to take the cheque from: refused.
            Press(f, "btnNew");
            AppSession.Ctl<TextBox>(f, "txtCode").Text = "NEW";
            AppSession.Ctl<TextBox>(f, "txtDescription").Text = "New cheque";
            // This time a printer is chosen, so the refusal comes from the missing cheque settings
            // instead.
            AppSession.Ctl<ccComboBox>(f, "cboBrand").SetSelectedValue("Generic");
            AppSession.Ctl<ccComboBox>(f, "cboModel").SetSelectedValue(sModel);
            Assert.Equal(new[] { "Cheque has not been set" }, Press(f, "btnSave"));
            Press(f, "btnUndo");

            Pick(f, "PLAIN");
            Press(f, "btnCopy");
            AppSession.Ctl<TextBox>(f, "txtCode").Text = "WIDE";
            AppSession.Ctl<TextBox>(f, "txtDescription").Text = "Payee further in";
            // SGD- is the cheque type of the fixture's bank chart 9000: SGD with no bank code.
            AppSession.Ctl<ccComboBox>(f, "cboType").SetSelectedValue("SGD-");
            Assert.Empty(Press(f, "btnChqAdvance", m =>
            {
                var g = AppSession.Ctl<DataGridView>(m, "grdAlign");
                // Only the Payee row's Left cell is changed, to 30.
                g.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Element"].Value + "" == "Payee").Cells["Left"].Value = "30";
                AppSession.Call(m, "btnOK_Click", null, EventArgs.Empty);
                return true;
            }));
            Assert.Empty(Press(f, "btnSave"));
            DataRow wide = Rows("SELECT sChequeType, sChequeMetadata, sChequeLayout FROM jalrabexChequeLayout WHERE sChequeCode = 'WIDE'").Rows[0];
            Assert.Equal("SGD-", wide["sChequeType"]);
            Assert.Contains("<Payee Left=\"30\"", wide["sChequeMetadata"] + "");
            // The copy keeps PLAIN's printer displacement: 30 + 2 = 32mm.
            Assert.Equal("32mm", LeftOf(wide["sChequeLayout"] + "", "txtPayee"));
            // Copying and saving WIDE leaves the source PLAIN layout at 17mm.
            Assert.Equal("17mm", LeftOf(Rows("SELECT sChequeLayout FROM jalrabexChequeLayout WHERE sChequeCode = 'PLAIN'").Rows[0][0] + "", "txtPayee"));
            // The refused NEW layout was undone, so no row exists for it.
            Assert.Equal(0, Rows("SELECT * FROM jalrabexChequeLayout WHERE sChequeCode = 'NEW'").Rows.Count);
            Pick(f, "WIDE");
            // The confirmation is answered by Press, and the next assertion shows that the delete
            // went through.
            Assert.Equal(new[] { "Delete this Cheque Layout Registration?" }, Press(f, "btnDelete"));
            Assert.Equal(0, Rows("SELECT * FROM jalrabexChequeLayout WHERE sChequeCode = 'WIDE'").Rows.Count);
        }

        // A supplier invoice paid by cheque: Print Cheque prints on the PLAIN layout as the register saved it.
        [Fact]
        public void PaymentVoucherChequePrintsOnTheSavedLayout()
        {
            // The payment below prints on PLAIN as this edit saved it, with the printer and 2mm
            // displacement.
            EditPlain().Close();
            var si = new frmSI { MdiParent = CurrentApp.fMain };
            si.Show();
            AppSession.Call(si, "btnNew_Click", null, EventArgs.Empty);
            AppSession.Ctl<ccComboBox>(si, "cboBP").SetSelectedValue("V001");
            var g = AppSession.Ctl<DataGridView>(si, "grdDetail");
            g.Rows.Add();
            // Each cell is set and then CellEndEdit is raised as an edit would raise it; combo-box
            // cells are set through SetSelectedValue. The line totals 5 × 10 = 50.
            foreach (var v in new[] { Tuple.Create("DetailItem", (object)"WIDGET"), Tuple.Create("DetailQty", (object)5m), Tuple.Create("DetailPrice", (object)10m) })
            {
                var cell = g.Rows[0].Cells[v.Item1];
                if (cell is JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell) JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)cell, (string)v.Item2); else cell.Value = v.Item2;
                AppSession.Call(si, "grdDetail_CellEndEdit", g, new DataGridViewCellEventArgs(cell.ColumnIndex, 0));
            }
            // Saving the invoice must show no message box.
            Assert.Empty(AppSession.Answer(() => AppSession.Call(si, "btnSave_Click", null, EventArgs.Empty)));
            si.Close();

            var pv = new frmPV { MdiParent = CurrentApp.fMain };
            pv.Show();
            AppSession.Call(pv, "btnNew_Click", null, EventArgs.Empty);
            AppSession.Ctl<ccComboBox>(pv, "cboBP").SetSelectedValue("V001");
            AppSession.Ctl<ccComboBox>(pv, "cboMode").SetSelectedValue("CHQ");
            AppSession.Call(pv, "btnImport_Click", null, EventArgs.Empty);
            var import = AppSession.Ctl<ucDocuImportNew>(pv, "ucImport");
            // The first document type in the import list is chosen before the details are
            // imported, which brings in the invoice just saved.
            AppSession.Ctl<ListBox>(import, "lstType").SelectedIndex = 0;
            AppSession.Call(import, "btnImportDetails_Click", null, EventArgs.Empty);
            JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ccComboBox>(pv, "cboCheque"), "PLAIN");
            string rdlc = null;
            DataTable printed = null;
            int width = 0;
            // Two modals are answered: the cheque dialog is confirmed, and the print window's
            // RDLC, data table and paper width are captured before it is closed.
            Assert.Empty(AppSession.Answer(() => AppSession.Call(pv, "btnCheque_Click", null, EventArgs.Empty), m =>
            {
                if (m is frmChequeDialog) AppSession.Call(m, "btnOK_Click", null, EventArgs.Empty);
                else if (m is JALRABEXPrint)
                {
                    LocalReport r = AppSession.Ctl<ReportViewer>(m, "reportViewer").LocalReport;
                    rdlc = System.IO.File.ReadAllText(r.ReportPath);
                    printed = (DataTable)r.DataSources["dtCheque"].Value;
                    width = r.GetDefaultPageSettings().PaperSize.Width;
                    m.Close();
                }
                return true;
            }));
            pv.Close();
            Assert.Equal("Vendor One", printed.Rows[0]["Payee1"]);
            // The invoice's 5 × 10 comes out as "50.00".
            Assert.Equal("50.00", printed.Rows[0]["Amount"]);
            // This is the same 17mm that the register saved for PLAIN.
            Assert.Equal("17mm", LeftOf(rdlc, "txtPayee"));
            // 210mm ÷ 25.4 ≈ 8.27 inches, or 827 hundredths of an inch.
            Assert.Equal(827, width);                                                // A4 width in hundredths of an inch
        }

        // Two envelopes (DL as it comes, C5 with the address further in); an address outside the envelope is
        // refused; C5 edited keeps its size, and the envelope print lays the vendor's address out on it.
        [Fact]
        public void EnvelopeLayoutsAddedEditedAndPrinted()
        {
            Form f = Open("SUENV");
            foreach (string code in new[] { "DL", "C5" })
            {
                Press(f, "btnNew");
                AppSession.Ctl<TextBox>(f, "txtCode").Text = code;
                if (code == "C5")
                {
                    // The size and address settings sit in the panels' Tag objects. SelectControl
                    // names the panel, and it is set before each property change is raised.
                    var size = (frmEnvelopeRegNew.EnvelopeSize)AppSession.Ctl<Control>(f, "pEnvelope").Tag;
                    ((frmEnvelopeRegNew)f).SelectControl = "pEnvelope";
                    size.PaperSize = frmEnvelopeRegNew.l_EvSizeList.First(p => p.sizevalue == "C5");
                    AppSession.Call(f, "pgProperty_PropertyValueChanged", null, null);
                    ((frmEnvelopeRegNew)f).SelectControl = "pAddr";
                    var addr = (frmEnvelopeRegNew.AddressContent)AppSession.Ctl<Control>(f, "pAddr").Tag;
                    // An address Left of 200 is refused on save, and 60 is then accepted.
                    addr.Left = 200;
                    AppSession.Call(f, "pgProperty_PropertyValueChanged", null, null);
                    Assert.Equal(new[] { "Address has been set outside the envelope size" }, Press(f, "btnSave"));
                    addr.Left = 60;
                    AppSession.Call(f, "pgProperty_PropertyValueChanged", null, null);
                }
                Assert.Empty(Press(f, "btnSave"));
            }
            Pick(f, "C5");
            Press(f, "btnEdit");
            ((frmEnvelopeRegNew)f).SelectControl = "pAddr";
            ((frmEnvelopeRegNew.AddressContent)AppSession.Ctl<Control>(f, "pAddr").Tag).FontSize = 14;
            AppSession.Call(f, "pgProperty_PropertyValueChanged", null, null);
            Assert.Empty(Press(f, "btnSave"));
            string props = Rows("SELECT sEnvelopeProperties FROM jalrabexEnvelope WHERE sEnvelopeCode = 'C5'").Rows[0][0] + "";
            // After the edit, C5 still holds its 229 × 162 size, and the new font size is stored.
            Assert.Contains("<Size Name=\"C5\" Width=\"229\" Height=\"162\" />", props);
            Assert.Contains("<Size>14</Size>", props);
            Assert.Contains("<Size Name=\"DL\"", Rows("SELECT sEnvelopeProperties FROM jalrabexEnvelope WHERE sEnvelopeCode = 'DL'").Rows[0][0] + "");
            Pick(f, "DL");
            // Deleting DL is confirmed through Press, and its row is gone afterwards.
            Assert.Equal(new[] { "Delete this Envelope Registration?" }, Press(f, "btnDelete"));
            Assert.Equal(0, Rows("SELECT * FROM jalrabexEnvelope WHERE sEnvelopeCode = 'DL'").Rows.Count);

            using (var l = new frmLoading("Buffer")) AppSession.Call(l, "loadBuffer");
            using (var p = new frmEnvelopePrint(1))
            {
                AppSession.Call(p, "frmEnvelopePrint_Load", null, EventArgs.Empty);
                // The envelope is chosen by the id that the database holds for C5.
                JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(p, "cboEnvelope"), Convert.ToInt32(Rows("SELECT iEnvelope_id FROM jalrabexEnvelope WHERE sEnvelopeCode = 'C5'").Rows[0][0]));
                string rdlc = null, shown = null;
                // The print viewer's RDLC and its Excel render are both captured before the viewer
                // is closed.
                Assert.Empty(AppSession.Answer(() => AppSession.Call(p, "btnOK_Click", null, EventArgs.Empty), m =>
                {
                    LocalReport r = AppSession.Ctl<ReportViewer>(m, "reportViewer").LocalReport;
                    rdlc = System.IO.File.ReadAllText(r.ReportPath);
                    shown = System.Text.Encoding.UTF8.GetString(r.Render("Excel"));
                    m.Close();
                    return true;
                }));
                Assert.Contains("<PageWidth>229mm</PageWidth>", rdlc);
                // This is the address Left of 60 that was saved for C5.
                Assert.Equal("60mm", LeftOf(rdlc, "txtAddress"));
                // The vendor's default location address from the fixture appears in the rendered
                // output.
                Assert.Contains("9 Vendor Street", shown);
            }
        }
    }
}
