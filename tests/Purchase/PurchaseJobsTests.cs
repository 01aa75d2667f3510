using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using JALRABEX.Tests.WinApp;
using JALRABEX.Utility;
using JALRABEX.Utility.DataGridViewCustomColumn;
using JALRABEX.WinApp;
using JALRABEX.WinApp.frmUI;
using Xunit;

namespace JALRABEX.Tests.Purchase
{
    /// <summary>
    /// Purchase documents done as a user does them: the form opened as frmMenu opens it (an MDI
    /// child of the main window), New, a vendor, a line typed into the grid, Save. The company is not
    /// GST-registered, so no tax lines post.
    /// </summary>
    public class PurchaseJobsTests
    {
        public PurchaseJobsTests()
        {
            if (CurrentAccess.cnPublic != null) CurrentAccess.cnPublic.Close(); // the database is made anew for each test
            AppSession.Start("purch_jobs");
            string stamp = "N'Admin', GETDATE(), N'Admin', GETDATE(), 1";
            Sql("INSERT INTO jalrabexChart (iChart_id, sChartCode, sCategoryCode, sChartDescription, sCurrencyCode, isChartOpenItem, isChartInactive, sInsert_id, dtInsert_dt, sLastUpdate_id, dtLastUpdate_dt, iConcurrency_id) VALUES (11, N'2200', N'22', N'Trade Creditors', N'SGD', 0, 0, " + stamp + "), (12, N'4100', N'41', N'Purchases', N'SGD', 0, 0, " + stamp + "), (13, N'1300', N'13', N'Inventory', N'SGD', 0, 0, " + stamp + "), (14, N'1310', N'10', N'Unbilled Inventory', N'SGD', 0, 0, " + stamp + "), (15, N'9000', N'90', N'Bank', N'SGD', 0, 0, " + stamp + ")");
            Sql("INSERT INTO jalrabexMode (iMode_id, sModeCode, sCompanyCode, sModeType, sModeDescription, sChartBank, isModeCheque, sInsert_id, dtInsert_dt, sLastUpdate_id, dtLastUpdate_dt, iConcurrency_id) VALUES (1, N'CHQ', N'" + AppSession.CompanyCode + "', N'P', N'Cheque', N'9000', 1, " + stamp + ")");
            Sql("INSERT INTO jalrabexBPVendorGrp (iBPVendorGrp_id, sBPVendorGrpName, sSIdebit, sSIcredit, sSDdebit, sSDcredit, sSCdebit, sSCcredit, sInsert_id, dtInsert_dt, sLastUpdate_id, dtLastUpdate_dt, iConcurrency_id) VALUES (1, N'LOCAL', N'4100', N'2200', N'4100', N'2200', N'2200', N'4100', " + stamp + ")");
            Sql("INSERT INTO jalrabexBP (iBP_id, sBPCode, sBPName, sInsert_id, dtInsert_dt, sLastUpdate_id, dtLastUpdate_dt, iConcurrency_id) VALUES (1, N'V001', N'Vendor One', " + stamp + ")");
            Sql("INSERT INTO jalrabexBPInfo (iBPInfo_id, sCompanyCode, sBPCode, sBPInfoVXml, sInsert_id, dtInsert_dt, sLastUpdate_id, dtLastUpdate_dt, iConcurrency_id) VALUES (1, N'" + AppSession.CompanyCode + "', N'V001', N'<Info><Group>LOCAL</Group><Currency>SGD</Currency><Tax>TX7</Tax></Info>', " + stamp + ")");
            Sql("INSERT INTO jalrabexItemGroup (iItemGroup_id, sItemGroupCode, sItemGroupDescription, isItemGroupRemark, isItemGroupInventory, sItemGroupCost, sItemGroupStock, sItemGroupUnbill, sItemGroupCOS, isItemGroupPriority, sInsert_id, dtInsert_dt, sLastUpdate_id, dtLastUpdate_dt, iConcurrency_id) VALUES (1, N'ST', N'Stock', 0, 1, N'AVG', N'1300', N'1310', N'4100', 0, " + stamp + ")");
            Sql("INSERT INTO jalrabexItem (iItem_id, sItemCode, sItemDescription, sInsert_id, dtInsert_dt, sLastUpdate_id, dtLastUpdate_dt, iConcurrency_id) VALUES (1, N'WIDGET', N'Widget', " + stamp + ")");
            Sql("INSERT INTO jalrabexItemDtl (iItemDtl_id, sCompanyCode, sItemCode, sItemGroupCode, sItemDtlUOM, iItemQtyDecimal, nItemDtlCost, nItemDtlPrice, sInsert_id, dtInsert_dt, sLastUpdate_id, dtLastUpdate_dt, iConcurrency_id) VALUES (1, N'" + AppSession.CompanyCode + "', N'WIDGET', N'ST', N'PCS', 0, 10, 20, " + stamp + ")");
            AppSession.SelectCompany(AppSession.CompanyCode);
            AppSession.MainWindow();
        }

        static void Sql(string s) { JALRABEXUtility.executeSqlQuery(s); }
        static DataTable Rows(string s) { return JALRABEXUtility.getDataTable(s, false); }

        // As frmMenu opens a document form: an MDI child of the main window.
        static T Open<T>() where T : Form, new()
        {
            var f = new T { MdiParent = CurrentApp.fMain };
            f.Show();
            Application.DoEvents();
            return f;
        }

        // A cell typed into and left, as grdDetail_CellEndEdit sees it.
        static void Type(Form f, int row, string col, object value)
        {
            var g = AppSession.Ctl<DataGridView>(f, "grdDetail");
            if (g.Rows[row].IsNewRow) g.Rows.Add();
            var cell = g.Rows[row].Cells[col];
            if (cell is ccComboBoxCell) JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)cell, (string)value); else cell.Value = value;
            AppSession.Call(f, "grdDetail_CellEndEdit", g, new DataGridViewCellEventArgs(cell.ColumnIndex, row));
        }

        // A button handler of the form or of JALRABEXFormBase (private there).
        static void Click(object f, string sHandler)
        {
            AppSession.Call(f, sHandler, null, EventArgs.Empty);
            Application.DoEvents();
        }

        // The document's ledger lines as "chart D|C amount", the same in GL and GLSummary.
        static string[] Ledger(string sDocuNum)
        {
            string[] gl = null;
            foreach (string t in new[] { "jalrabexGL", "jalrabexGLSummary" })
            {
                DataTable dt = Rows("SELECT sChartCode, isGLDebit, nGLTAmt FROM " + t + " WHERE sDocuNum = '" + sDocuNum + "' ORDER BY iGL_id");
                var lines = new string[dt.Rows.Count];
                for (int i = 0; i < lines.Length; i++)
                    lines[i] = dt.Rows[i]["sChartCode"] + (Convert.ToBoolean(dt.Rows[i]["isGLDebit"]) ? " D " : " C ") + Convert.ToDecimal(dt.Rows[i]["nGLTAmt"]).ToString("0.00");
                if (gl != null) Assert.Equal(gl, lines);
                gl = lines;
            }
            return gl;
        }

        static decimal StockQty() { return Convert.ToDecimal(Rows("SELECT SUM(nStockQty) FROM jalrabexStock WHERE sItemCode = 'WIDGET'").Rows[0][0]); }

        static Form NewDocument<T>() where T : Form, new()
        {
            T f = Open<T>();
            Click(f, "btnNew_Click");
            AppSession.Ctl<ccComboBox>(f, "cboBP").SetSelectedValue("V001");
            Type(f, 0, "DetailItem", "WIDGET");
            Type(f, 0, "DetailQty", 5m);
            Type(f, 0, "DetailPrice", 10m);
            return f;
        }

        [Fact]
        public void PurchaseOrderSavesWithTheRunsNumber()
        {
            Form f = NewDocument<frmPO>();
            Click(f, "btnSave_Click");

            DataTable po = Rows("SELECT sPONum, sBPCode FROM jalrabexPO");
            Assert.Equal("PO.00000001", po.Rows[0]["sPONum"]);
            DataTable dtl = Rows("SELECT sItemCode, nPODtlQty, nPODtlTAmt FROM jalrabexPODtl WHERE sPONum = 'PO.00000001'");
            Assert.Equal(5m, Convert.ToDecimal(dtl.Rows[0]["nPODtlQty"]));
            Assert.Equal(50m, Convert.ToDecimal(dtl.Rows[0]["nPODtlTAmt"]));
            Assert.Equal(2, Convert.ToInt32(Rows("SELECT iNumNext FROM jalrabexDocuNum WHERE sNumType = 'PO'").Rows[0][0]));
            f.Close();
        }

        // Edit loads the saved order back into the form (its date through ccDateTimePicker.Text)
        // and Save rewrites the lines.
        [Fact]
        public void PurchaseOrderEditRewritesItsLine()
        {
            Form f = NewDocument<frmPO>();
            Click(f, "btnSave_Click");
            Click(f, "btnEdit_Click");
            Type(f, 0, "DetailQty", 7m);
            Click(f, "btnSave_Click");

            DataTable dtl = Rows("SELECT nPODtlQty, nPODtlTAmt FROM jalrabexPODtl");
            Assert.Equal(1, dtl.Rows.Count);
            Assert.Equal(70m, Convert.ToDecimal(dtl.Rows[0]["nPODtlTAmt"]));
            f.Close();
        }

        [Fact]
        public void PurchaseOrderCopySavesUnderTheNextNumberWithTheSameLine()
        {
            Form f = NewDocument<frmPO>();
            Click(f, "btnSave_Click");
            Click(f, "btnCopy_Click");
            Click(f, "btnSave_Click");

            DataTable dtl = Rows("SELECT sItemCode, nPODtlTAmt FROM jalrabexPODtl WHERE sPONum = 'PO.00000002'");
            Assert.Equal("WIDGET", dtl.Rows[0]["sItemCode"]);
            Assert.Equal(50m, Convert.ToDecimal(dtl.Rows[0]["nPODtlTAmt"]));
            Assert.Equal("V001", Rows("SELECT sBPCode FROM jalrabexPO WHERE sPONum = 'PO.00000002'").Rows[0][0]);
            f.Close();
        }

        [Fact]
        public void VoidedPurchaseOrderIsMarkedVoid()
        {
            Form f = NewDocument<frmPO>();
            Click(f, "btnSave_Click");
            Assert.Single(AppSession.Answer(() => Click(f, "btnDelete_Click")));
            Assert.True(Convert.ToBoolean(Rows("SELECT isPOVoid FROM jalrabexPO WHERE sPONum = 'PO.00000001'").Rows[0][0]));
            f.Close();
        }

        // GL view of a saved invoice: the ledger report opened on its document, debits and credits of its posting.
        [Fact]
        public void GLViewOfASupplierInvoiceShowsItsPosting()
        {
            Form f = NewDocument<frmSI>();
            Click(f, "btnSave_Click");
            Assert.Empty(AppSession.Answer(() => Click(f, "btnGL_Click")));
            Form gl = CurrentApp.fMain.MdiChildren.Single(x => x.Name == "frmRptGL");
            Assert.Equal("50.00", AppSession.Ctl<TextBox>(gl, "txtDebit").Text);
            Assert.Equal("50.00", AppSession.Ctl<TextBox>(gl, "txtCredit").Text);
            gl.Close();
            f.Close();
        }

        // What the print viewer shows: the base form's viewer (frmSI declares an unused field of the same name).
        static string Printed(Form f)
        {
            var rv = (Microsoft.Reporting.WinForms.ReportViewer)typeof(JALRABEXFormBase).GetField("reportViewer", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f);
            return System.Text.Encoding.UTF8.GetString(rv.LocalReport.Render("Excel"));
        }

        // Saved, the invoice shows in the viewer (print layout) with its figures.
        [Fact]
        public void SupplierInvoicePrintsItsFigures()
        {
            Form f = NewDocument<frmSI>();
            Click(f, "btnSave_Click");
            string text = Printed(f);
            Assert.Contains("|sDocuNum=SI.00000001|", text);
            Assert.Contains("|AmtTotal=50.00|", text);
            Assert.Contains("WIDGET", text);
            f.Close();
        }

        // Edit reposts (the payable is the new amount); History shows the invoice as it was before.
        [Fact]
        public void EditedSupplierInvoiceRepostsAndItsHistoryShowsThePreviousVersion()
        {
            Form f = NewDocument<frmSI>();
            Click(f, "btnSave_Click");
            AppSession.Answer(() => Click(f, "btnEdit_Click"));
            Type(f, 0, "DetailQty", 7m);
            Assert.Empty(AppSession.Answer(() => Click(f, "btnSave_Click")));
            Assert.Equal(70m, Convert.ToDecimal(Rows("SELECT SUM(CASE WHEN isGLDebit = 0 THEN nGLTAmt ELSE -nGLTAmt END) FROM jalrabexGLSummary WHERE sDocuNum = 'SI.00000001' AND sChartCode = '2200'").Rows[0][0]));
            Assert.Equal(7m, StockQty());
            AppSession.Ctl<CheckBox>(f, "chkHistory").Checked = true;
            Click(f, "chkHistory_Click");
            Assert.Contains("|AmtTotal=50.00|", Printed(f));
            f.Close();
        }

        // Set in Document Properties to print on letterhead with GST in local currency, the viewer gets the Hidden flags
        // as the purchase order's print gives them (letterhead printed, item images hidden, local flag).
        [Theory]
        [InlineData(typeof(frmRO))]
        [InlineData(typeof(frmSI))]
        public void DocumentSetToLetterheadPrintsItsLetterhead(Type form)
        {
            var f = (Form)typeof(PurchaseJobsTests).GetMethod("NewDocument", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).MakeGenericMethod(form).Invoke(null, null);
            Click(f, "btnSave_Click");
            AppSession.Answer(() => Click(f, "btnDocumentProperties_Click"), d =>
            {
                AppSession.Ctl<CheckBox>(d, "chkLetterhead").Checked = true;
                AppSession.Ctl<CheckBox>(d, "chkLocalGst").Checked = true;
                AppSession.Ctl<CheckBox>(d, "chkUpdate").Checked = true;
                AppSession.Call(d, "btnOK_Click", d, EventArgs.Empty);
                return true;
            });
            Assert.Contains("Hidden = 011", Printed(f));
            f.Close();
        }

        [Fact]
        public void SupplierInvoicePostsPayableInventoryTaxAndStock()
        {
            Form f = NewDocument<frmSI>();
            Click(f, "btnSave_Click");

            Assert.Equal("V001", Rows("SELECT sBPCode FROM jalrabexSI WHERE sSINum = 'SI.00000001'").Rows[0][0]);
            Assert.Equal(new[] { "2200 C 50.00", "1300 D 50.00" }, Ledger("SI.00000001"));
            Assert.Equal(5m, StockQty());
            f.Close();
        }

        [Fact]
        public void GoodsReceiptTakesStockInAgainstUnbilled()
        {
            Form f = NewDocument<frmRO>();
            Click(f, "btnSave_Click");

            Assert.Equal(new[] { "1300 D 50.00", "1310 C 50.00" }, Ledger("RO.00000001"));
            Assert.Equal(5m, StockQty());
            Assert.Equal("RO", Rows("SELECT sStockTransType FROM jalrabexStockTrans WHERE sStockTransDocu = 'RO.00000001'").Rows[0][0]);
            f.Close();
        }

        [Fact]
        public void SupplierDebitNoteRaisesThePayable()
        {
            Form f = NewDocument<frmSD>();
            Click(f, "btnSave_Click");

            Assert.True(Convert.ToBoolean(Rows("SELECT isCDDebit FROM jalrabexCD WHERE sCDNum = 'SD.00000001'").Rows[0][0]));
            Assert.Equal(new[] { "2200 C 50.00", "4100 D 50.00" }, Ledger("SD.00000001"));
            f.Close();
        }

        // Void of a debit note: marked void, the journal nets to nothing.
        [Fact]
        public void VoidedSupplierDebitNoteTakesItsPostingBack()
        {
            Form f = NewDocument<frmSD>();
            Click(f, "btnSave_Click");
            Assert.Equal(new[] { "Cancel this Supplier Debit Note?" }, AppSession.Answer(() => Click(f, "btnDelete_Click")));
            Assert.True(Convert.ToBoolean(Rows("SELECT isCDVoid FROM jalrabexCD WHERE sCDNum = 'SD.00000001'").Rows[0][0]));
            Assert.Equal(0, Rows("SELECT sChartCode FROM jalrabexGL WHERE sDocuNum = 'SD.00000001' GROUP BY sChartCode, isGLDebit HAVING SUM(nGLAAmt) <> 0").Rows.Count);
            f.Close();
        }

        [Fact]
        public void SupplierCreditNoteLowersThePayable()
        {
            Form f = NewDocument<frmSC>();
            Click(f, "btnSave_Click");

            Assert.Equal(new[] { "2200 D 50.00", "4100 C 50.00" }, Ledger("SC.00000001"));
            f.Close();
        }

        // The company GST-registered; two 0% purchase codes marked as JALRABEXPatch marks them (sOtherProperties): RC reverse
        // charge and PG prescribed goods, each accounting its tax through TX9 (input, chart 1500) and SR9 (output, chart 2500).
        static void GstCodes()
        {
            Sql("UPDATE jalrabexCompany SET isCompanyGstRegistered = 1, sCompanyGstNum = N'M9-0000001-X'");
            foreach (var c in new[] { new[] { "101", "RC", "ReverseGST", "ReverseInputTax", "ReverseOutputTax" }, new[] { "102", "PG", "PrescribedTax", "PrescribedInputTax", "PrescribedOutputTax" } })
                Sql("INSERT INTO jalrabexTax (iTax_id, sTaxCode, sTaxType, sTaxIras, sTaxDescription, nTaxPercent, sChartCode, sOtherProperties, iConcurrency_id) VALUES (" + c[0] + ", N'" + c[1] + "', N'I', N'" + c[1] + "', N'" + c[1] + "', 0, N'1500', N'<Properties><" + c[2] + ">True</" + c[2] + "><" + c[3] + ">TX9</" + c[3] + "><" + c[4] + ">SR9</" + c[4] + "></Properties>', 1)");
            AppSession.SelectCompany(AppSession.CompanyCode);
            AppSession.MainWindow();
        }

        static Form TaxedInvoice(string sTax)
        {
            GstCodes();
            Form f = NewDocument<frmSI>();
            Type(f, 0, "DetailTax", sTax);
            Click(f, "btnSave_Click");
            return f;
        }

        // Reverse charge: the vendor charges no GST; the 9% is accounted as input tax and output tax alike. Void takes
        // back the same lines (the journal nets to nothing on every chart).
        [Fact]
        public void SupplierInvoiceWithReverseChargeAccountsInputAndOutputTaxAndVoidsThem()
        {
            Form f = TaxedInvoice("RC");
            Assert.Equal(new[] { "2200 C 50.00", "1300 D 50.00", "1500 D 4.50", "2500 C 4.50" }, Ledger("SI.00000001"));
            Assert.Equal(new[] { "Cancel this Supplier Invoice?" }, AppSession.Answer(() => Click(f, "btnDelete_Click")));
            Assert.Equal(0, Rows("SELECT sChartCode FROM jalrabexGL WHERE sDocuNum = 'SI.00000001' GROUP BY sChartCode, isGLDebit HAVING SUM(nGLAAmt) <> 0").Rows.Count);
            Assert.Equal(0, Rows("SELECT * FROM jalrabexGLSummary WHERE sDocuNum = 'SI.00000001'").Rows.Count);
            f.Close();
        }

        [Fact]
        public void SupplierInvoiceOfPrescribedGoodsAccountsInputAndOutputTax()
        {
            Form f = TaxedInvoice("PG");
            Assert.Equal(new[] { "2200 C 50.00", "1300 D 50.00", "1500 D 4.50", "2500 C 4.50" }, Ledger("SI.00000001"));
            f.Close();
        }

        static decimal InputTax(string sDocuNum)
        {
            return Convert.ToDecimal(Rows("SELECT SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) FROM jalrabexGL WHERE sDocuNum = '" + sDocuNum + "' AND sChartCode = '1500'").Rows[0][0]);
        }

        // Made tax-inclusive on edit, the 50 line holds its 9% prescribed tax (4.13); the old posting is taken back as it
        // was saved (4.50), not at the edited header's terms.
        [Fact]
        public void SupplierCreditNoteOfPrescribedGoodsMadeInclusiveRepostsItsTax()
        {
            GstCodes();
            Form f = NewDocument<frmSC>();
            Type(f, 0, "DetailTax", "PG");
            Click(f, "btnSave_Click");
            Assert.Equal(-4.50m, InputTax("SC.00000001"));
            AppSession.Answer(() => Click(f, "btnEdit_Click"));
            AppSession.Ctl<CheckBox>(f, "chkInclusive").Checked = true;
            Assert.Empty(AppSession.Answer(() => Click(f, "btnSave_Click")));
            Assert.Equal(-4.13m, InputTax("SC.00000001"));
            f.Close();
        }

        [Fact]
        public void SupplierInvoiceOfPrescribedGoodsMadeInclusiveRepostsItsTax()
        {
            Form f = TaxedInvoice("PG");
            AppSession.Answer(() => Click(f, "btnEdit_Click"));
            AppSession.Ctl<CheckBox>(f, "chkInclusive").Checked = true;
            Assert.Empty(AppSession.Answer(() => Click(f, "btnSave_Click")));
            Assert.Equal(4.13m, InputTax("SI.00000001"));
            f.Close();
        }

        // The invoice's import panel (Import Docu): the vendor's open documents of the type picked, the first one's lines
        // brought in (Import All), then Save. The source's boxes named are ticked before it is saved.
        static frmSI InvoicePulledFrom<T>(int iType, params string[] ticks) where T : Form, new()
        {
            Form src = NewDocument<T>();
            foreach (string t in ticks) AppSession.Ctl<CheckBox>(src, t).Checked = true;
            Click(src, "btnSave_Click");
            src.Close();
            frmSI f = Open<frmSI>();
            Click(f, "btnNew_Click");
            AppSession.Ctl<ccComboBox>(f, "cboBP").SetSelectedValue("V001");
            Click(f, "btnImport_Click");
            var import = AppSession.Ctl<ucDocuImportNew>(f, "ucImport");
            AppSession.Ctl<ListBox>(import, "lstType").SelectedIndex = iType;
            AppSession.Ctl<ListBox>(import, "lstDocu").SelectedIndex = 0;
            Click(import, "btnImportDetails_Click");
            Click(f, "btnSave_Click");
            return f;
        }

        [Fact]
        public void SupplierInvoicePulledFromAnOrderTakesItsLineAndClosesIt()
        {
            frmSI f = InvoicePulledFrom<frmPO>(2, "chkContract", "chkApproved", "chkInvoice"); // Purchase Order [Contract], approved, to be invoiced
            DataTable dtl = Rows("SELECT nSIDtlQty, sSIDtlRefNum FROM jalrabexSIDtl WHERE sSINum = 'SI.00000001'");
            Assert.Equal("PO.00000001", dtl.Rows[0]["sSIDtlRefNum"]);
            Assert.Equal(5m, Convert.ToDecimal(dtl.Rows[0]["nSIDtlQty"]));
            Assert.Equal(new[] { "2200 C 50.00", "1300 D 50.00" }, Ledger("SI.00000001"));
            Click(f, "btnNew_Click");
            AppSession.Ctl<ccComboBox>(f, "cboBP").SetSelectedValue("V001");
            Assert.Empty(f.lstType1_Click("PO1", "")); // nothing left to invoice on the order: it is listed as completed
            Assert.Equal("PO.00000001", f.lstType1_Click("PO2", "")[0].Text);
            Click(f, "btnUndo_Click");
            f.Close();
        }

        // Goods already received: the invoice clears the unbilled account and takes no stock in again.
        [Fact]
        public void SupplierInvoicePulledFromAGoodsReceiptClearsUnbilledWithoutStockingAgain()
        {
            frmSI f = InvoicePulledFrom<frmRO>(0); // Receive Order
            Assert.Equal("RO.00000001", Rows("SELECT sSIDtlRefNum FROM jalrabexSIDtl WHERE sSINum = 'SI.00000001'").Rows[0][0]);
            Assert.Equal(new[] { "2200 C 50.00", "1310 D 50.00" }, Ledger("SI.00000001"));
            Assert.Equal(5m, StockQty());
            f.Close();
        }

        // The vendor left empty: Save and Import Docu both say so; nothing is saved, the running number stays.
        [Fact]
        public void SupplierInvoiceWithoutVendorIsNeitherSavedNorImported()
        {
            Form f = Open<frmSI>();
            Click(f, "btnNew_Click");
            Type(f, 0, "DetailItem", "WIDGET");
            Type(f, 0, "DetailQty", 5m);
            Assert.Equal(new[] { "Business Partner Not Selected" }, AppSession.Answer(() => Click(f, "btnSave_Click")));
            Assert.Single(AppSession.Answer(() => Click(f, "btnImport_Click")));
            Assert.False(AppSession.Ctl<ucDocuImportNew>(f, "ucImport").Visible);
            Assert.Equal(0, Rows("SELECT * FROM jalrabexSI").Rows.Count);
            Assert.Equal(0, Rows("SELECT * FROM jalrabexDocuNum WHERE sNumType = 'SI' AND iNumNext > 1").Rows.Count);
            Click(f, "btnUndo_Click");
            f.Close();
        }

        // An imported invoice line with quantity and price but no amounts: Import Single keeps the
        // line's own description and price and works out its amounts.
        [Fact]
        public void ImportedSupplierInvoiceLineWithoutAmountIsWorkedOut()
        {
            string c = "N'" + AppSession.CompanyCode + "'";
            Sql("INSERT INTO jalrabexSI_Import (iSI_id, sCompanyCode, sSINum, dtSIDate, sBPCode, sSIRef, sCurrencyCode, nSIExchange, isSIVoid, isSIInclusive, isSIOpen, dtPostDate, sImportStatus) VALUES (1, " + c + ", N'', GETDATE(), N'V001', N'INV-9', N'SGD', 1, 0, 0, 0, GETDATE(), N'0')");
            Sql("INSERT INTO jalrabexSIDtl_Import (iSIDtl_id, sCompanyCode, sSINum, sItemCode, sSIDtlDescription, nSIDtlQty, nSIDtlPrice, iSI_id) VALUES (1, " + c + ", N'', N'WIDGET', N'Imported widget', 3, 7, 1)");
            Form f = NewDocument<frmSI>();
            Click(f, "btnSave_Click");
            Click(f, "btnEdit_Click"); // an invoice of the widget opened: its item flags are the ones the import reads
            Click(f, "btnUndo_Click");
            Click(f, "btnImportSingle_Click");
            DataGridViewRow row = AppSession.Ctl<DataGridView>(f, "grdDetail").Rows[0];
            Assert.Equal("Imported widget|7.00|21.00|21.00", row.Cells["DetailDescription"].Value + "|" + row.Cells["DetailPrice"].Value + "|" + row.Cells["DetailTPrice"].Value + "|" + row.Cells["DetailTAmt"].Value);
            Click(f, "btnUndo_Click");
            f.Close();
        }

        // Void of a goods receipt: the stock goes out again and the journal nets to nothing.
        [Fact]
        public void VoidedGoodsReceiptTakesItsStockAndPostingBack()
        {
            Form f = NewDocument<frmRO>();
            Click(f, "btnSave_Click");
            Assert.Single(AppSession.Answer(() => Click(f, "btnDelete_Click")));
            Assert.True(Convert.ToBoolean(Rows("SELECT isROVoid FROM jalrabexRO WHERE sRONum = 'RO.00000001'").Rows[0][0]));
            Assert.Equal(0m, StockQty());
            Assert.Equal(0, Rows("SELECT sChartCode FROM jalrabexGL WHERE sDocuNum = 'RO.00000001' GROUP BY sChartCode, isGLDebit HAVING SUM(nGLAAmt) <> 0").Rows.Count);
            f.Close();
        }

        // A voucher paying the vendor's posted invoice, picked from the import panel's outstanding list (ucDocuImportNew).
        static frmPV VoucherForInvoice()
        {
            Form si = NewDocument<frmSI>();
            Click(si, "btnSave_Click");
            si.Close();
            frmPV f = Open<frmPV>();
            Click(f, "btnNew_Click");
            AppSession.Ctl<ccComboBox>(f, "cboBP").SetSelectedValue("V001");
            AppSession.Ctl<ccComboBox>(f, "cboMode").SetSelectedValue("CHQ");
            Click(f, "btnImport_Click");
            var import = AppSession.Ctl<ucDocuImportNew>(f, "ucImport");
            AppSession.Ctl<ListBox>(import, "lstType").SelectedIndex = 0; // Docu Outstanding
            Click(import, "btnImportDetails_Click");
            Assert.Equal("SI.00000001", AppSession.Ctl<DataGridView>(f, "grdDetail").Rows[0].Cells["DetailDocu"].Value);
            return f;
        }

        [Fact]
        public void PaymentVoucherKnocksOffAPostedInvoice()
        {
            frmPV f = VoucherForInvoice();
            Click(f, "btnSave_Click");

            Assert.Equal(new[] { "9000 C 50.00", "2200 D 50.00" }, Ledger("PV.00000001"));
            // Nothing left owing on the invoice (what the voucher's outstanding list sums).
            Assert.Equal(0m, Convert.ToDecimal(Rows("SELECT SUM(CASE WHEN isGLDebit = 0 THEN nGLTAmt ELSE -nGLTAmt END) FROM jalrabexGLSummary WHERE sGLRef_2 = 'SI.00000001'").Rows[0][0]));
            f.Close();
        }

        // Void of the voucher: the invoice it paid is owing again.
        [Fact]
        public void VoidedPaymentVoucherLeavesTheInvoiceOwingAgain()
        {
            frmPV f = VoucherForInvoice();
            Click(f, "btnSave_Click");
            Assert.Single(AppSession.Answer(() => Click(f, "btnDelete_Click")));
            Assert.Equal(50m, Convert.ToDecimal(Rows("SELECT SUM(CASE WHEN isGLDebit = 0 THEN nGLTAmt ELSE -nGLTAmt END) FROM jalrabexGLSummary WHERE sGLRef_2 = 'SI.00000001'").Rows[0][0]));
            f.Close();
        }

        // Print Cheque: the cheque dialog proposes the bank's first number, OK saves the voucher with it as
        // reference and prints on the default layout of the schema (PLAIN, SGD bank charts); the counter moves on.
        [Fact]
        public void PaymentVoucherPrintsItsChequeAndMovesTheCounter()
        {
            frmPV f = VoucherForInvoice();
            Assert.Equal("PLAIN", JALRABEXCombobox.GetSelectedValueString(AppSession.Ctl<ccComboBox>(f, "cboCheque")));
            DataTable printed = null;
            var said = AppSession.Answer(() => Click(f, "btnCheque_Click"), m =>
            {
                if (m is frmChequeDialog) AppSession.Call(m, "btnOK_Click", null, EventArgs.Empty);
                else if (m is JALRABEXPrint)
                {
                    printed = (DataTable)AppSession.Ctl<Microsoft.Reporting.WinForms.ReportViewer>(m, "reportViewer").LocalReport.DataSources["dtCheque"].Value;
                    m.Close();
                }
                return true;
            });
            Assert.Empty(said);

            Assert.Equal("000001", Rows("SELECT sRPRef FROM jalrabexRP WHERE sRPNum = 'PV.00000001'").Rows[0][0]);
            Assert.Equal(new[] { "9000 C 50.00", "2200 D 50.00" }, Ledger("PV.00000001"));
            Assert.Equal("Vendor One", printed.Rows[0]["Payee1"]);
            Assert.Equal("50.00", printed.Rows[0]["Amount"]);
            Assert.StartsWith("Fifty", (string)printed.Rows[0]["TextAmount"], StringComparison.OrdinalIgnoreCase);
            Assert.Equal(2, Convert.ToInt32(Rows("SELECT iChequeNum FROM jalrabexCheque WHERE sChartCode = '9000'").Rows[0][0]));
            using (var next = new frmChequeDialog("9000", DateTime.Today))
            {
                AppSession.Call(next, "frmChequeDialog_Load", null, EventArgs.Empty);
                Assert.Equal("000002", AppSession.Ctl<TextBox>(next, "txtNum").Text);
                AppSession.Ctl<TextBox>(next, "txtNum").Text = "0"; // no number: the dialog says so and stays
                Assert.Equal(new[] { "Please enter the cheque number." }, AppSession.Answer(() => AppSession.Call(next, "btnOK_Click", null, EventArgs.Empty)));
                Assert.NotEqual(DialogResult.OK, next.DialogResult);
            }
            f.Close();
        }

        // Print Cheque with the counter left alone on a voucher that cannot save (no vendor): the typed reference stays.
        [Fact]
        public void PaymentVoucherThatCannotSaveKeepsItsReferenceAfterTheChequeDialog()
        {
            frmPV f = Open<frmPV>();
            Click(f, "btnNew_Click");
            AppSession.Ctl<ccComboBox>(f, "cboMode").SetSelectedValue("CHQ");
            AppSession.Ctl<TextBox>(f, "txtRef").Text = "OWN-REF";
            var said = AppSession.Answer(() => Click(f, "btnCheque_Click"), m =>
            {
                if (!(m is frmChequeDialog)) return false;
                AppSession.Ctl<CheckBox>(m, "chkUpdate").Checked = false;
                AppSession.Call(m, "btnOK_Click", null, EventArgs.Empty);
                return true;
            });
            Assert.Contains("Business Partner Not Selected", said);
            Assert.Equal("OWN-REF", AppSession.Ctl<TextBox>(f, "txtRef").Text);
            Assert.Empty(Rows("SELECT * FROM jalrabexRP").Rows);
        }
    }
}
