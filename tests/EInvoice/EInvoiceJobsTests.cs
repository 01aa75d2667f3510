/*
 * Drives the application's Peppol and GST InvoiceNow features end to end through their own forms
 * and handlers, then checks what the access point wrote under its store directory and what the
 * database recorded. Start seeds one shared company once per process: chart accounts, customers
 * with and without a Peppol id, a supplier, a service item and an order running number. After
 * seeding it saves the Peppol setting. The helpers open forms, save documents and send them. Held
 * and Endpoint then read the access point's copies back as UBL XML. Tests that activate InvoiceNow
 * deactivate it again, so later tests begin with it off.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using JALRABEX.Tests.WinApp;
using JALRABEX.Utility;
using JALRABEX.WinApp;
using JALRABEX.WinApp.frmUI;
using Xunit;

namespace JALRABEX.Tests.EInvoice
{
    /// <summary>
    /// Peppol jobs through their forms on the Datapost stand-in (stubs/Datapost/start.sh, which
    /// scripts/build-and-test.sh runs), on one database.
    /// </summary>
    public class EInvoiceJobsTests
    {
        /// <summary>
        /// Both ids are in the "scheme:value" form that Endpoint returns, so assertions compare
        /// them directly. Own is saved as the company's Peppol id in Start, and Buyer is written
        /// into C001's partner info.
        /// </summary>
        const string Own = "0195:SGEINV0000DEMO", Buyer = "0195:SGEINV0000C001";
        /// <summary>
        /// Root the tests read from and write to: sent/&lt;kind&gt; holds documents the access
        /// point received for sending, inbox/orders holds orders waiting to be imported, and c5
        /// holds InvoiceNow activations.
        /// </summary>
        static readonly string Store = "/tmp/jalrabex-datapost";
        static readonly object gate = new object();
        /// <summary>
        /// Set only inside the lock once seeding has finished, so every test after the first skips
        /// the inserts, whose fixed ids would otherwise be added a second time.
        /// </summary>
        static bool started;

        /// <summary>
        /// Seeds the shared database once; each test calls it first, so the tests do not depend on
        /// which one runs first.
        /// </summary>
        static void Start()
        {
            lock (gate)
            {
                if (started) return;
                AppSession.Start("einv_jobs");
                // the access point forgets an earlier run's InvoiceNow activation of this Peppol id
                foreach (string f in Directory.Exists(Store + "/c5") ? Directory.GetFiles(Store + "/c5", "*SGEINV0000DEMO*") : new string[0]) File.Delete(f);
                // The main window must exist before the seeding, because the SQL uses the
                // session's company code and later helpers open forms as children of
                // CurrentApp.fMain.
                AppSession.MainWindow();
                // Pumps the message queue five times with a 20 ms pause, about 100 ms in all, so
                // the window finishes handling its pending messages before the database is
                // touched.
                for (int i = 0; i < 5; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                // Every company-scoped row below (partner info, running number, item detail) is
                // written under this code so that the forms, which query by the session's company,
                // find it.
                string c = AppSession.CompanyCode;
                foreach (string sql in new[] {
                    "INSERT INTO jalrabexChart (iChart_id, sChartCode, sCategoryCode, sChartDescription, sCurrencyCode, isChartOpenItem, isChartInactive, iConcurrency_id) VALUES (12, '1100', '12', 'Trade Debtors', 'SGD', 0, 0, 1)",
                    "INSERT INTO jalrabexChart (iChart_id, sChartCode, sCategoryCode, sChartDescription, sCurrencyCode, isChartOpenItem, isChartInactive, iConcurrency_id) VALUES (14, '4000', '50', 'Sales', 'SGD', 0, 0, 1)",
                    "INSERT INTO jalrabexBPCustomerGrp (iBPCustomerGrp_id, sBPCustomerGrpName, sIVdebit, sIVcredit, sDNdebit, sDNcredit, sCNdebit, sCNcredit, isLastSellingPrice, iConcurrency_id) VALUES (1, 'LOCAL', '1100', '4000', '1100', '4000', '4000', '1100', 0, 1)",
                    "INSERT INTO jalrabexBP (iBP_id, sBPCode, sBPName, iConcurrency_id) VALUES (1, 'C001', 'Alpha Customer', 1)",
                    "INSERT INTO jalrabexBP (iBP_id, sBPCode, sBPName, iConcurrency_id) VALUES (2, 'C002', 'Beta Customer', 1)",
                    "INSERT INTO jalrabexBP (iBP_id, sBPCode, sBPName, iConcurrency_id) VALUES (3, 'C003', 'Gamma Customer', 1)",
                    // C001 is on Peppol (its id in the partner info), C002 is not
                    "INSERT INTO jalrabexBPInfo (iBPInfo_id, sCompanyCode, sBPCode, sBPInfoCXml, sBPInfoOthers, iConcurrency_id) VALUES (1, '" + c + "', 'C001', '<Info><Group>LOCAL</Group><Currency>SGD</Currency><CreditLimit>0</CreditLimit><DefaultLocation>MAIN</DefaultLocation></Info>', '" + Buyer + "', 1)",
                    "INSERT INTO jalrabexBPInfo (iBPInfo_id, sCompanyCode, sBPCode, sBPInfoCXml, iConcurrency_id) VALUES (2, '" + c + "', 'C002', '<Info><Group>LOCAL</Group><Currency>SGD</Currency><CreditLimit>0</CreditLimit><DefaultLocation>MAIN</DefaultLocation></Info>', 1)",
                    // C003 has no address
                    "INSERT INTO jalrabexBPInfo (iBPInfo_id, sCompanyCode, sBPCode, sBPInfoCXml, sBPInfoOthers, iConcurrency_id) VALUES (3, '" + c + "', 'C003', '<Info><Group>LOCAL</Group><Currency>SGD</Currency><CreditLimit>0</CreditLimit></Info>', '0195:SGEINV0000C003', 1)",
                    "INSERT INTO jalrabexBPLocation (iBPLocation_id, sBPCode, sBPLocationCode, sBPLocationName, sBPLocationAddr1, isBPLocationDefault, iConcurrency_id) VALUES (1, 'C001', 'MAIN', 'Main', '1 Alpha Road', 1, 1)",
                    "INSERT INTO jalrabexBPLocation (iBPLocation_id, sBPCode, sBPLocationCode, sBPLocationName, sBPLocationAddr1, isBPLocationDefault, iConcurrency_id) VALUES (2, 'C002', 'MAIN', 'Main', '2 Beta Road', 1, 1)",
                    // V001 is a supplier on Peppol
                    "INSERT INTO jalrabexBPVendorGrp (iBPVendorGrp_id, sBPVendorGrpName, sSIdebit, sSIcredit, sSDdebit, sSDcredit, sSCdebit, sSCcredit, iConcurrency_id) VALUES (1, 'LOCAL', '4000', '1100', '4000', '1100', '1100', '4000', 1)",
                    "INSERT INTO jalrabexBP (iBP_id, sBPCode, sBPName, iConcurrency_id) VALUES (4, 'V001', 'Vendor One', 1)",
                    "INSERT INTO jalrabexBPInfo (iBPInfo_id, sCompanyCode, sBPCode, sBPInfoVXml, sBPInfoOthers, iConcurrency_id) VALUES (4, '" + c + "', 'V001', '<Info><Group>LOCAL</Group><Currency>SGD</Currency></Info>', '0195:SGEINV0000V001', 1)",
                    // a running number for Peppol orders (Setup > Running No.; the new company has none for EO)
                    "INSERT INTO jalrabexDocuNum (iNum_id, sCompanyCode, sNumType, sNumName, sNumFormat, iNumNext, iNumReset, iConcurrency_id) VALUES (900, '" + c + "', 'EO', 'Default', 'EO.[00000000]', 1, 0, 1)",
                    "INSERT INTO jalrabexItemGroup (iItemGroup_id, sItemGroupCode, sItemGroupDescription, isItemGroupRemark, isItemGroupInventory, sItemGroupCost, sItemGroupStock, sItemGroupIncome, sItemGroupType, isItemGroupPriority, isItemGroupChartEdit, iConcurrency_id) VALUES (1, 'SERV', 'Services', 0, 0, '4000', '4000', '4000', 'S', 0, 0, 1)",
                    "INSERT INTO jalrabexItem (iItem_id, sItemCode, sItemDescription, iConcurrency_id) VALUES (1, 'SUPPORT', 'Support hour', 1)",
                    "INSERT INTO jalrabexItemDtl (iItemDtl_id, sCompanyCode, sItemCode, sItemGroupCode, sItemDtlUOM, iItemQtyDecimal, nItemDtlCost, nItemDtlPrice, nItemDtlPriceTax, isItemDtlInactive, iConcurrency_id) VALUES (1, '" + c + "', 'SUPPORT', 'SERV', 'HR', 0, 0, 50, 50, 0, 1)" })
                    JALRABEXUtility.executeSqlQuery(sql);
                // Loads the buffer only after the inserts, so the data it reads includes the
                // customers, groups and item just added.
                using (var l = new frmLoading("Buffer")) AppSession.Call(l, "loadBuffer");
                // An empty list means Save showed no message. The setting saved here is what the
                // send tests rely on, and PeppolSettingIsKeptAndABlankKeyIsRefused later checks it
                // survives a refused save.
                Assert.Empty(SavePeppolSetting("key-einv", "secret-einv", Own));
                started = true;
            }
        }

        /// <summary>Tools > PEPPOL Setting as frmMain opens it: key, secret and Peppol id typed, Save.</summary>
        static List<string> SavePeppolSetting(string key, string secret, string id)
        {
            // Opens the form through frmMain's own menu handler rather than constructing it, so it
            // is set up the way a user would get it.
            AppSession.Call(CurrentApp.fMain, "mPeppolApi_Click", null, EventArgs.Empty);
            // Takes the last frmPeppolApi among the MDI children, the one the click above just
            // added, in case an earlier call left another open.
            var f = CurrentApp.fMain.MdiChildren.OfType<frmPeppolApi>().Last();
            AppSession.Ctl<TextBox>(f, "txtKey").Text = key;
            AppSession.Ctl<TextBox>(f, "txtSecret").Text = secret;
            AppSession.Ctl<TextBox>(f, "txtId").Text = id;
            // Runs Save inside Answer, which returns the message texts shown during the call;
            // callers compare that list to decide whether Save accepted or refused the input.
            List<string> msgs = AppSession.Answer(() => AppSession.Call(f, "btnSave_Click", f, EventArgs.Empty));
            f.Dispose();
            return msgs;
        }

        /// <summary>A new document of the form (an MDI child as frmMenu opens it) for the customer with one line (and the reference given), saved.</summary>
        static T Saved<T>(string sBP, decimal qty, decimal discPct = 0m, string sRef = null) where T : JALRABEXFormBase, new()
        {
            // A new instance each call, shown as an MDI child of the main window as the menu would
            // open it; the caller owns it and disposes it, usually with using.
            var f = new T { MdiParent = CurrentApp.fMain };
            f.Show();
            // New must run before the fields are filled, because it resets the form to an empty
            // document.
            AppSession.Call(f, "btnNew_Click", f, EventArgs.Empty);
            JALRABEXCombobox.SetSelectedValue(AppSession.Ctl<ComboBox>(f, "cboBP"), sBP);
            if (sRef != null) AppSession.Ctl<TextBox>(f, "txtRef").Text = sRef;
            var g = AppSession.Ctl<DataGridView>(f, "grdDetail");
            // When the grid only has its placeholder new row, a real row is added so row 0 can
            // hold values.
            if (g.Rows[0].IsNewRow) g.Rows.Add();
            // The item goes in first, then the quantity, so the line has its item before the
            // quantity is applied; the discount cell is only touched when a nonzero percentage is
            // given, e.g. Saved<frmIV>("C001", 3m, 10m) sets SUPPORT, 3 and 10.
            var cells = new List<Tuple<string, object>> { Tuple.Create("DetailItem", (object)"SUPPORT"), Tuple.Create("DetailQty", (object)qty) };
            if (discPct != 0m) cells.Add(Tuple.Create("DetailDiscPct", (object)discPct));
            foreach (var cell in cells)
            {
                DataGridViewCell c = g.Rows[0].Cells[cell.Item1];
                // Combo-box cells are set through SetSelectedValue with the code as a string;
                // plain cells take the value as it is.
                if (c is JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell) JALRABEXCombobox.SetSelectedValue(c, (string)cell.Item2); else c.Value = cell.Item2;
                // The value-changed and end-edit handlers are called by hand after each cell, in
                // that order, so the form runs its line recalculation for every value before the
                // next one is set.
                AppSession.Call(f, "grdDetail_CellValueChanged", g, new DataGridViewCellEventArgs(c.ColumnIndex, 0));
                AppSession.Call(f, "grdDetail_CellEndEdit", g, new DataGridViewCellEventArgs(c.ColumnIndex, 0));
            }
            // Save must show no message at all; any prompt or error fails the calling test here
            // rather than later at the send.
            Assert.Empty(AppSession.Answer(() => AppSession.Call(f, "btnSave_Click", f, EventArgs.Empty)));
            // Returned still open, because UploadPEPPOL, UploadC5 and edits are called on this
            // same form afterwards.
            return f;
        }

        /// <summary>
        /// Every query in the tests goes through here and returns the whole result as a DataTable.
        /// </summary>
        static DataTable Q(string sql) { return JALRABEXUtility.getDataTable(sql, false); }

        /// <summary>The stand-in's copy of a sent document with this number (sent/kind/*.xml).</summary>
        static XDocument Held(string kind, string no)
        {
            // Files are ordered by last write time and Last keeps the newest whose root ID equals
            // the number, so a number that was sent twice yields its latest copy; no match throws,
            // which fails the test.
            return Directory.GetFiles(Path.Combine(Store, "sent", kind), "*.xml").OrderBy(File.GetLastWriteTimeUtc).Select(XDocument.Load)
                .Last(x => x.Root.Elements().First(e => e.Name.LocalName == "ID").Value == no);
        }

        static string Endpoint(XDocument x, string party)
        {
            // Looks in the first direct child of the root with the party's local name, then takes
            // the first EndpointID anywhere beneath it.
            XElement e = x.Root.Elements().First(p => p.Name.LocalName == party).Descendants().First(p => p.Name.LocalName == "EndpointID");
            // Joins the schemeID attribute and the element text with a colon, e.g. schemeID 0195
            // and SGEINV0000C001 give the value of Buyer.
            return e.Attribute("schemeID").Value + ":" + e.Value;
        }

        [Fact]
        public void PeppolSettingIsKeptAndABlankKeyIsRefused()
        {
            Start();
            // A blank API key gives exactly this one message and nothing else.
            Assert.Equal(new[] { "API Key / API Secret / PEPPOL Id cannot be blank." }, SavePeppolSetting("", "secret-einv", Own));
            var s = new JALRABEXPeppolSetting();
            s.Load();
            // Reloading from storage after the refused save still shows the values Start saved, so
            // the refusal did not overwrite them.
            Assert.Equal("key-einv|secret-einv|" + Own, s.ApiKey + "|" + s.ApiSecret + "|" + s.PeppolId);
            Assert.True(CurrentAccess.isPeppolReady);
        }

        /// <summary>An invoice saved for the customer and sent with the viewer's Upload PEPPOL button (the credit question answered Yes).</summary>
        static List<string> SendInvoice(string sBP, out string num)
        {
            using (var f = Saved<frmIV>(sBP, 3m))
            {
                // The newest jalrabexIV row by id is taken as the invoice Saved just stored.
                num = Q("SELECT sIVNum FROM jalrabexIV ORDER BY iIV_id DESC").Rows[0][0].ToString();
                // Sends from the saved form; per the summary, the credit question is answered Yes,
                // and the last message shown is what callers assert on.
                return AppSession.Answer(() => f.UploadPEPPOL());
            }
        }

        [Fact]
        public void InvoiceIsSentAsPeppolUbl()
        {
            Start();
            // Total usage before sending, so the test can check that exactly one unit is added by
            // this send.
            decimal used = JALRABEXConvert.ToDecimal(Q("SELECT SUM(iUsageValue) FROM jalrabexPeppolUsage").Rows[0][0]);
            string num;
            Assert.Equal("Invoice Sent", SendInvoice("C001", out num).Last());
            // The file the application built (its path kept in CurrentAccess.sPeppolInvoice) must
            // be identical to the copy the access point holds for the invoice number.
            XDocument built = XDocument.Load(CurrentAccess.sPeppolInvoice), held = Held("invoices", num);
            Assert.Equal(built.ToString(), held.ToString());
            Assert.Equal(Own + ">" + Buyer, Endpoint(held, "AccountingSupplierParty") + ">" + Endpoint(held, "AccountingCustomerParty"));
            // Three SUPPORT hours at the item price of 50 give a payable amount of 150.00.
            Assert.Equal("150.00", held.Root.Descendants().First(e => e.Name.LocalName == "PayableAmount").Value);
            Assert.Equal(used + 1, JALRABEXConvert.ToDecimal(Q("SELECT SUM(iUsageValue) FROM jalrabexPeppolUsage").Rows[0][0]));
        }

        /// <summary>A line with a 10% discount: its LineExtensionAmount is the amount after the allowance, as the invoice total is.</summary>
        [Fact]
        public void DiscountedInvoiceLineIsSentAfterItsAllowance()
        {
            Start();
            string num;
            // Three hours at 50 with a 10% discount: 150.00 before the allowance, 15.00 off.
            using (var f = Saved<frmIV>("C001", 3m, 10m))
            {
                num = Q("SELECT sIVNum FROM jalrabexIV ORDER BY iIV_id DESC").Rows[0][0].ToString();
                Assert.Equal("Invoice Sent", AppSession.Answer(() => f.UploadPEPPOL()).Last());
            }
            // The invoice has only one line, so Single both finds it and checks that no second
            // line was written.
            XElement root = Held("invoices", num).Root, line = root.Elements().Single(e => e.Name.LocalName == "InvoiceLine");
            Func<XElement, string, string> child = (e, n) => e.Elements().First(c => c.Name.LocalName == n).Value;
            // The line's extension amount is 150.00 − 15.00 = 135.00, and its AllowanceCharge
            // carries the 15.00 taken off.
            Assert.Equal("135.00|15.00", child(line, "LineExtensionAmount") + "|" + child(line.Elements().First(c => c.Name.LocalName == "AllowanceCharge"), "Amount"));
            // The document-level line extension total must match the discounted line, 135.00, not
            // the 150.00 gross.
            Assert.Equal("135.00", child(root.Elements().First(e => e.Name.LocalName == "LegalMonetaryTotal"), "LineExtensionAmount"));
        }

        /// <summary>Tools > PEPPOL Credit: the prepaid credit record, which each newly sent document uses up (none is bought here).</summary>
        [Fact]
        public void PeppolCreditWindowShowsTheCreditThatSendingUses()
        {
            Start();
            // Opens the credit window through the main menu each time and returns "credit|status",
            // so a value read before sending can be compared with one read after.
            Func<string> shown = () =>
            {
                AppSession.Call(CurrentApp.fMain, "mPeppolCredit_Click", null, EventArgs.Empty);
                var f = CurrentApp.fMain.MdiChildren.OfType<frmPeppolCredit>().Last();
                string t = AppSession.Ctl<TextBox>(f, "txtCredit").Text + "|" + AppSession.Ctl<TextBox>(f, "txtStatus").Text;
                f.Close();
                return t;
            };
            // Parsing allows a sign and thousands separators, because the box shows formatted
            // numbers such as 1,000 or a negative credit.
            int before = int.Parse(shown().Split('|')[0], System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowThousands);
            string num;
            SendInvoice("C001", out num);
            // One sent invoice lowers the credit by one, formatted the same way, e.g. 1,000 before
            // gives "999|No credit".
            Assert.Equal((before - 1).ToString("#,##0") + "|No credit", shown());
        }

        [Fact]
        public void InvoiceToACustomerWithoutPeppolIdIsRefused()
        {
            Start();
            // Usage before the refused send; it must be unchanged afterwards.
            decimal used = JALRABEXConvert.ToDecimal(Q("SELECT SUM(iUsageValue) FROM jalrabexPeppolUsage").Rows[0][0]);
            string num;
            // C002 has no Peppol id in its partner info, so sending stops with this message.
            Assert.Equal("Unable to create file. Business Partner is not or has yet to check for PEPPOL ready.", SendInvoice("C002", out num).Last());
            // The refused invoice still has a UUID stored in sPeppolData; the test uses it to
            // search every sent invoice file for it.
            string uuid = JALRABEXUtility.getDocumentUUID(Q("SELECT sPeppolData FROM jalrabexIV WHERE sIVNum = '" + num + "'").Rows[0][0] + "");
            Assert.NotEqual("", uuid);
            // No file in sent/invoices mentions that UUID, so nothing reached the access point.
            Assert.False(Directory.GetFiles(Path.Combine(Store, "sent", "invoices")).Any(x => File.ReadAllText(x).Contains(uuid)));
            Assert.Equal(used, JALRABEXConvert.ToDecimal(Q("SELECT SUM(iUsageValue) FROM jalrabexPeppolUsage").Rows[0][0]));
        }

        [Fact]
        public void CreditNoteIsSentAsPeppolUbl()
        {
            Start();
            List<string> msgs;
            string num;
            using (var f = Saved<frmCN>("C001", 1m))
            {
                // Credit notes share jalrabexCD with debit notes and are told apart by the CN
                // prefix of their number.
                num = Q("SELECT sCDNum FROM jalrabexCD WHERE sCDNum LIKE 'CN%' ORDER BY iCD_id DESC").Rows[0][0].ToString();
                msgs = AppSession.Answer(() => f.UploadPEPPOL());
            }
            Assert.Equal("Credit Note Sent", msgs.Last());
            XDocument held = Held("credit-notes", num);
            // The built credit-note file is kept at CurrentAccess.sPeppolCredit, not at the
            // invoice path.
            Assert.Equal(XDocument.Load(CurrentAccess.sPeppolCredit).ToString(), held.ToString());
            // A credit note goes out under sent/credit-notes with a CreditNote root, unlike a
            // debit note.
            Assert.Equal("CreditNote", held.Root.Name.LocalName);
            Assert.Equal(Own + ">" + Buyer, Endpoint(held, "AccountingSupplierParty") + ">" + Endpoint(held, "AccountingCustomerParty"));
        }

        [Fact]
        public void DebitNoteIsSentAsPeppolInvoice()
        {
            Start();
            List<string> msgs;
            string num;
            using (var f = Saved<frmDN>("C001", 2m))
            {
                // Debit notes are picked from jalrabexCD by their DN prefix.
                num = Q("SELECT sCDNum FROM jalrabexCD WHERE sCDNum LIKE 'DN%' ORDER BY iCD_id DESC").Rows[0][0].ToString();
                msgs = AppSession.Answer(() => f.UploadPEPPOL());
            }
            Assert.Equal("Debit Note Sent", msgs.Last());
            // A debit note is held under sent/invoices and built at the invoice path, i.e. it is
            // sent as an Invoice.
            XDocument held = Held("invoices", num);
            Assert.Equal(XDocument.Load(CurrentAccess.sPeppolInvoice).ToString(), held.ToString());
            Assert.Equal(Buyer, Endpoint(held, "AccountingCustomerParty"));
            // Two hours at 50 give 100.00.
            Assert.Equal("100.00", held.Root.Descendants().First(e => e.Name.LocalName == "PayableAmount").Value);
        }

        /// <summary>A note in US dollars from each debit and credit note writer (Peppol, InvoiceNow, supplier's): its company-currency references come before the parties, as UBL orders them.</summary>
        [Fact]
        public void ForeignCurrencyNotesKeepTheUblElementOrder()
        {
            Start();
            // The note is built directly in memory, with no form and no save, in USD, which
            // differs from the SGD the seeded accounts use, so the writers emit their
            // company-currency references.
            var note = new JALRABEX.BusinessLayer.CD { sCompanyCode = AppSession.CompanyCode, sCDNum = "DN-USD", dtCDDate = DateTime.Today.ToString("yyyy-MM-dd"), dtCDDueDate = DateTime.Today.ToString("yyyy-MM-dd"), sBPCode = "C001", sBPLocationCode = "MAIN", sBPLocationCode2 = "MAIN", sCurrencyCode = "USD" };
            var lines = new List<JALRABEX.BusinessLayer.CDDtl> { new JALRABEX.BusinessLayer.CDDtl { sItemCode = "SUPPORT", nCDDtlQty = 1m, nCDDtlTAmt = 50m, nCDDtlTTotal = 50m, nCDDtlAAmt = 67.5m, nCDDtlATotal = 67.5m } };
            // Reads the session company's record; each writer takes it in its constructor.
            var company = new JALRABEX.BusinessLayer.Company(CurrentAccess.cnPublic) { sCompanyCode = AppSession.CompanyCode, WhereFilter = JALRABEX.BusinessLayer.Company.WhereFilters.sCompanyCode };
            company.Open(false);
            company.Read();
            // All six writers write to the same temporary file, each overwriting the one before,
            // and each result is checked right after it is written.
            string file = Path.Combine(Path.GetTempPath(), "einv_note_usd.xml");
            // Six writers in all; the last calls the supplier credit-note writer through its
            // overload without the final argument, so both overloads are covered.
            Assert.All(new Action[] { () => new JALRABEXPintC5_DebitNote(company).CreateXML(file, note, lines, Own, Buyer, ""),
                () => new JALRABEXPint_DebitNote(company).CreateXML(file, note, lines, Own, Buyer, ""), () => new JALRABEXPintC5_SupplierDebitNote(company).CreateXML(file, note, lines, Own, Buyer, ""),
                () => new JALRABEXPint_CreditNote(company).CreateXML(file, note, lines, Own, Buyer, ""), () => new JALRABEXPintC5_SupplierCreditNote(company).CreateXML(file, note, lines, Own, Buyer, ""),
                () => new JALRABEXPintC5_SupplierCreditNote(company).CreateXML(file, note, lines, Own, Buyer) }, write =>
            {
                write();
                IEnumerable<string> names = XDocument.Load(file).Root.Elements().Select(e => e.Name.LocalName);
                // Skips to the first AdditionalDocumentReference and requires the next three root
                // elements to be two such references followed by AccountingSupplierParty; if a
                // writer emits no reference, the join is empty and the check fails.
                Assert.Equal("AdditionalDocumentReference|AdditionalDocumentReference|AccountingSupplierParty", string.Join("|", names.SkipWhile(n => n != "AdditionalDocumentReference").Take(3)));
            });
        }

        // GST InvoiceNow send of a supplier debit note: the purchase invoice it writes (numbered with
        // the supplier's reference, carrying the note's UUID) is the one sent.
        [Fact]
        public void SupplierDebitNoteIsSentAsThePurchaseInvoiceItWrote()
        {
            Start();
            List<string> msgs;
            string uuid;
            using (var f = Saved<frmSD>("V001", 2m))
            {
                // The supplier's reference is set through Edit and a second Save, so the sent
                // document is numbered VDN-1.
                AppSession.Call(f, "btnEdit_Click", f, EventArgs.Empty);
                AppSession.Ctl<TextBox>(f, "txtRef").Text = "VDN-1";
                Assert.Empty(AppSession.Answer(() => AppSession.Call(f, "btnSave_Click", f, EventArgs.Empty)));
                // The note's UUID is read by that reference so it can be compared with the
                // document that arrives.
                uuid = JALRABEXUtility.getDocumentUUID(Q("SELECT sPeppolData FROM jalrabexCD WHERE sCDRef = 'VDN-1'").Rows[0][0] + "");
                // Sends through the InvoiceNow path (UploadC5), not UploadPEPPOL.
                msgs = AppSession.Answer(() => f.UploadC5());
            }
            Assert.Equal("S.Debit Note Sent", msgs.Last());
            // The access point holds the note under purchase-invoices with ID VDN-1, the
            // supplier's reference rather than the note's own number.
            XDocument held = Held("purchase-invoices", "VDN-1");
            Assert.Equal(XDocument.Load(CurrentAccess.sPeppolInvoice).ToString(), held.ToString());
            // The purchase invoice carries the note's UUID, linking it back to the stored note.
            Assert.Equal(uuid, held.Root.Elements().First(e => e.Name.LocalName == "UUID").Value);
        }

        [Fact]
        public void DocumentLogListsTheSentInvoice()
        {
            Start();
            string num;
            SendInvoice("C001", out num);
            AppSession.Call(CurrentApp.fMain, "mPeppolReport_Click", null, EventArgs.Empty);
            using (var f = CurrentApp.fMain.MdiChildren.OfType<frmPeppolReport>().Last())
            {
                // this week (the log keeps Singapore time)
                AppSession.Ctl<DateTimePicker>(f, "dtpFrom").Value = DateTime.Today.AddDays(-3);
                // The range from three days before to three days after today covers the send even
                // where the log's date falls on a different day from local time.
                AppSession.Ctl<DateTimePicker>(f, "dtpTo").Value = DateTime.Today.AddDays(3);
                AppSession.Call(f, "btnRefresh_Click", f, EventArgs.Empty);
                var rows = AppSession.Ctl<DataGridView>(f, "grdData").Rows.Cast<DataGridViewRow>();
                // A row matches only when document type, number and Peppol type are all as
                // expected, e.g. "IV:IV.00000012:Invoice".
                Assert.Contains(rows, r => r.Cells["sDocuType"].Value + ":" + r.Cells["sDocuNum"].Value + ":" + r.Cells["sPeppolType"].Value == "IV:" + num + ":Invoice");
            }
        }

        [Fact]
        public void GstInvoiceNowLogListsTheSentInvoice()
        {
            Start();
            string num;
            SendInvoice("C001", out num);
            // The UUID the invoice stored is what the InvoiceNow log must show for it.
            string uuid = JALRABEXUtility.getDocumentUUID(Q("SELECT sPeppolData FROM jalrabexIV WHERE sIVNum = '" + num + "'").Rows[0][0] + "");
            AppSession.Call(CurrentApp.fMain, "mGSTInvoiceNowLog_Click", null, EventArgs.Empty);
            using (var f = CurrentApp.fMain.MdiChildren.OfType<frmC5Log>().Last())
            {
                // Selects the invoice list before Refresh, so the invoice grid is filled.
                AppSession.Ctl<RadioButton>(f, "radInvoice").Checked = true;
                AppSession.Call(f, "btnRefresh_Click", f, EventArgs.Empty);
                // Document number, UUID and status SENT must all be on the same row.
                Assert.Contains(AppSession.Ctl<DataGridView>(f, "grdInvoice").Rows.Cast<DataGridViewRow>(),
                    r => r.Cells["cDocument"].Value + ":" + r.Cells["cUUID"].Value + ":" + r.Cells["cStatus"].Value == num + ":" + uuid + ":SENT");
            }
        }

        /// <summary>Tools > GST InvoiceNow Registration: the signer typed in, Activate (Deactivate once it is active).</summary>
        static List<string> InvoiceNowButton()
        {
            // Opens the registration form through the main menu, as the other Tools windows are
            // opened.
            AppSession.Call(CurrentApp.fMain, "mGSTInvoiceNowReg_Click", null, EventArgs.Empty);
            using (var f = CurrentApp.fMain.MdiChildren.OfType<frmGstInvoiceNow>().Last())
            {
                // The form must already show the company's Peppol id saved in Start.
                Assert.Equal(Own, AppSession.Ctl<TextBox>(f, "txtPeppol").Text);
                AppSession.Ctl<TextBox>(f, "txtEmail").Text = "finance@demo.example";
                AppSession.Ctl<TextBox>(f, "txtCName").Text = "Dee Mo";
                AppSession.Ctl<TextBox>(f, "txtCNumber").Text = "60000000";
                // The same button activates or deactivates depending on the current state, so
                // callers pair calls to leave InvoiceNow as they found it.
                return AppSession.Answer(() => AppSession.Call(f, "btnActivate_Click", f, EventArgs.Empty));
            }
        }

        [Fact]
        public void GstInvoiceNowIsActivatedForTheCompanysPeppolId()
        {
            Start();
            List<string> msgs = InvoiceNowButton();
            // The access point's reply, shown as a message, reports the state ACTIVATED.
            Assert.Contains(msgs, m => m.Contains("\"state\":\"ACTIVATED\""));
            // The registration is stored in jalrabexC5Status under row 1, with the signer's
            // details in its info column.
            DataRow st = Q("SELECT sC5State, sC5StatusInfo FROM jalrabexC5Status WHERE isC5Status_id = 1").Rows[0];
            Assert.Equal("Activate", st["sC5State"]);
            Assert.Contains("finance@demo.example", st["sC5StatusInfo"] + "");
            // Loading the setting again is what sets CurrentAccess.isC5Ready from the stored
            // registration.
            new JALRABEXPeppolSetting().Load();
            Assert.True(CurrentAccess.isC5Ready);
        }

        /// <summary>
        /// Invoices saved once InvoiceNow is active are listed NEW in Tools > GST InvoiceNow Report (Refresh) and sent by
        /// Batch Send; one whose customer has no address is marked FAILED with the reason instead.
        /// </summary>
        [Fact]
        public void GstInvoiceNowReportBatchSendsNewInvoices()
        {
            Start();
            // Activates; the second call at the end deactivates.
            InvoiceNowButton();
            new JALRABEXPeppolSetting().Load();   // as the program reads the activation on its next start
            string a, b;
            // Each invoice is saved and its form disposed right away; only the number, read as the
            // newest jalrabexIV row, is kept.
            using (Saved<frmIV>("C001", 1m)) a = Q("SELECT sIVNum FROM jalrabexIV ORDER BY iIV_id DESC").Rows[0][0].ToString();
            // C003 has no location, so this invoice lacks a customer address.
            using (Saved<frmIV>("C003", 2m)) b = Q("SELECT sIVNum FROM jalrabexIV ORDER BY iIV_id DESC").Rows[0][0].ToString();
            AppSession.Call(CurrentApp.fMain, "mGSTInvoiceNowReport_Click", null, EventArgs.Empty);
            using (var f = CurrentApp.fMain.MdiChildren.OfType<frmC5Report>().Last())
            {
                var g = AppSession.Ctl<DataGridView>(f, "grdInvoice");
                // Reads the status cell of the one row whose document equals the number; Single
                // fails if the number is missing or listed twice.
                Func<string, string> status = n => g.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["cDocument"].Value + "" == n).Cells["cStatus"].Value + "";
                AppSession.Call(f, "btnRefresh_Click", f, EventArgs.Empty);
                Assert.Equal("NEW|NEW", status(a) + "|" + status(b));
                // Batch Send shows no message even though one invoice fails; the failure appears
                // only in the grid and in jalrabexC5Recon.
                Assert.Empty(AppSession.Answer(() => AppSession.Call(f, "btnBatch_Click", f, EventArgs.Empty)));
                // The failed invoice's row now reads FAILED, read from the same grid after Batch
                // Send.
                Assert.Equal("FAILED", status(b));
            }
            // the InvoiceNow copy names the buyer by UEN (C5UID...), B2C for a customer without one
            Assert.Equal(Own + ">0195:B2C", Endpoint(Held("invoices", a), "AccountingSupplierParty") + ">" + Endpoint(Held("invoices", a), "AccountingCustomerParty"));
            // The failure reason is stored against invoice b's number in jalrabexC5Recon.
            Assert.Equal("Unable to create file. Business Partner Address cannot be blank.", Q("SELECT sC5ReconInfo FROM jalrabexC5Recon WHERE sC5ReconDocuNum = '" + b + "'").Rows[0][0]);
            InvoiceNowButton();   // Deactivate: off again, as the other tests begin
            new JALRABEXPeppolSetting().Load();
            // After deactivation and a reload, InvoiceNow reads as off.
            Assert.False(CurrentAccess.isC5Ready);
        }

        /// <summary>
        /// A document the C5 log records as sent (no status report stored for it yet) beside a new one: Refresh in
        /// Tools > GST InvoiceNow Report lists both, the sent one with its status.
        /// </summary>
        [Fact]
        public void GstInvoiceNowReportListsASentDocumentWithoutItsReport()
        {
            Start();
            try
            {
                // C5-SENT gets an INSERT and then a SEND entry, C5-NEW only an INSERT, so one
                // document has been sent and one has not.
                JALRABEXUtility.insertC5Log("IV", "C5-SENT", "INSERT");
                JALRABEXUtility.insertC5Log("IV", "C5-SENT", "SEND");
                JALRABEXUtility.insertC5Log("IV", "C5-NEW", "INSERT");
                AppSession.Call(CurrentApp.fMain, "mGSTInvoiceNowReport_Click", null, EventArgs.Empty);
                using (var f = CurrentApp.fMain.MdiChildren.OfType<frmC5Report>().Last())
                {
                    AppSession.Call(f, "btnRefresh_Click", f, EventArgs.Empty);
                    var g = AppSession.Ctl<DataGridView>(f, "grdInvoice");
                    // Only the C5- rows are compared, and they are sorted, so rows from other
                    // tests and the grid's own ordering do not matter; the sent document shows
                    // SEND as its status.
                    Assert.Equal(new[] { "C5-NEW:NEW", "C5-SENT:SEND" }, g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["cDocument"].Value + ":" + r.Cells["cStatus"].Value)
                        .Where(d => d.StartsWith("C5-")).OrderBy(d => d));
                }
            }
            finally
            {
                // Runs even when an assertion fails, removing the C5- rows from jalrabexC5Recon so
                // later report refreshes do not list them.
                JALRABEXUtility.executeSqlQuery("DELETE FROM jalrabexC5Recon WHERE sC5ReconDocuNum LIKE 'C5-%'");
            }
        }

        /// <summary>
        /// A supplier invoice saved once InvoiceNow is active, by a company marked GST-registered without its GST number:
        /// Batch Send marks its report row FAILED with the reason.
        /// </summary>
        [Fact]
        public void GstInvoiceNowReportMarksAFailedSupplierInvoice()
        {
            Start();
            // Reloads first so isC5Ready reflects the stored state before deciding whether to
            // activate.
            new JALRABEXPeppolSetting().Load();
            if (!CurrentAccess.isC5Ready) InvoiceNowButton();   // Activate, unless a case before left it active
            new JALRABEXPeppolSetting().Load();
            try
            {
                // The invoice is saved with reference SUP-77, which is the number its report row
                // is later found by.
                using (Saved<frmSI>("V001", 1m, 0m, "SUP-77")) { }
                // Marked GST-registered only after the save, in memory; the seeded company has no
                // GST number, which is what makes the batch send fail.
                CurrentAccess.isCompanyGstRegistered = true;
                AppSession.Call(CurrentApp.fMain, "mGSTInvoiceNowReport_Click", null, EventArgs.Empty);
                using (var f = CurrentApp.fMain.MdiChildren.OfType<frmC5Report>().Last())
                {
                    AppSession.Call(f, "btnRefresh_Click", f, EventArgs.Empty);
                    // The messages shown by Batch Send are answered but not checked; the outcome
                    // is read from jalrabexC5Recon below.
                    AppSession.Answer(() => AppSession.Call(f, "btnBatch_Click", f, EventArgs.Empty));
                }
                DataRow r = Q("SELECT sC5ReconStatus, sC5ReconInfo FROM jalrabexC5Recon WHERE sC5ReconDocuType = 'SI' AND sC5ReconDocuNum = 'SUP-77'").Rows[0];
                // The status and reason are joined as "status: reason" so one assertion checks
                // both.
                Assert.Equal("FAILED: Unable to create file. Company does not have GST Registration Number.", r[0] + ": " + r[1]);
            }
            finally
            {
                // Resets the in-memory flag so later tests see the company as not GST-registered.
                CurrentAccess.isCompanyGstRegistered = false;
                // Always toggles once, so this deactivates whether this test or an earlier one
                // activated InvoiceNow.
                InvoiceNowButton();   // Deactivate: off again, as the other tests begin
                new JALRABEXPeppolSetting().Load();
            }
        }

        /// <summary>
        /// A buyer's order put in the access point's inbox, then Sales > Peppol Order (as the side menu opens it), Import
        /// Peppol: the received orders listed (Refresh), the order's Download link. The form stays open.
        /// </summary>
        static frmEO ReceiveOrder(string no, out List<string> msgs)
        {
            // Creates the inbox folder if absent; the order file is named after its number.
            Directory.CreateDirectory(Path.Combine(Store, "inbox", "orders"));
            // A minimal order: buyer C001 by its Peppol endpoint, the company as seller, one line
            // of 2 hours at 50.00 for a payable amount of 100.00, and SO-1 as the sales order id.
            File.WriteAllText(Path.Combine(Store, "inbox", "orders", no + ".xml"),
                "<Order xmlns=\"urn:oasis:names:specification:ubl:schema:xsd:Order-2\" xmlns:cac=\"urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2\" xmlns:cbc=\"urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2\">"
                + "<cbc:CustomizationID>urn:fdc:peppol.eu:poacc:trns:order:3</cbc:CustomizationID><cbc:ID>" + no + "</cbc:ID><cbc:SalesOrderID>SO-1</cbc:SalesOrderID><cbc:IssueDate>" + DateTime.Today.ToString("yyyy-MM-dd") + "</cbc:IssueDate>"
                + "<cbc:OrderTypeCode>220</cbc:OrderTypeCode><cbc:DocumentCurrencyCode>SGD</cbc:DocumentCurrencyCode>"
                + "<cac:BuyerCustomerParty><cac:Party><cbc:EndpointID schemeID=\"0195\">SGEINV0000C001</cbc:EndpointID><cac:PartyName><cbc:Name>Alpha Customer</cbc:Name></cac:PartyName></cac:Party></cac:BuyerCustomerParty>"
                + "<cac:SellerSupplierParty><cac:Party><cbc:EndpointID schemeID=\"0195\">SGEINV0000DEMO</cbc:EndpointID></cac:Party></cac:SellerSupplierParty>"
                + "<cac:AnticipatedMonetaryTotal><cbc:PayableAmount currencyID=\"SGD\">100.00</cbc:PayableAmount></cac:AnticipatedMonetaryTotal>"
                + "<cac:OrderLine><cac:LineItem><cbc:ID>1</cbc:ID><cbc:Quantity unitCode=\"HUR\">2</cbc:Quantity><cac:Price><cbc:PriceAmount currencyID=\"SGD\">50.00</cbc:PriceAmount></cac:Price><cac:Item><cbc:Name>Support hour</cbc:Name></cac:Item></cac:LineItem></cac:OrderLine></Order>");
            // Finds the side menu's AREO entry so the form name it opens can be passed on as a
            // user's click would.
            DataRow entry = CurrentApp.dsMenu.Tables["SubMenu"].Rows.Cast<DataRow>().First(r => r["Code"] + "" == "AREO");
            // The label's Tag carries the module code and the form name; opening the form must
            // show no message.
            Assert.Empty(AppSession.Answer(() => AppSession.Call(CurrentApp.fMenu, "ToolStripLabel_Click", new ToolStripLabel { Name = "AREO", Tag = new List<string> { "AR", entry["Form"] + "" } }, EventArgs.Empty)));
            var f = CurrentApp.fMain.MdiChildren.OfType<frmEO>().Last();
            // The import dialog is handled in the callback: Refresh lists the access point's
            // received orders, the row for this number must show the buyer's name, and a click on
            // its Download cell imports it.
            msgs = AppSession.Answer(() => AppSession.Call(f, "lblImportPEPPOL_Click", f, EventArgs.Empty), m =>
            {
                AppSession.Call(m, "btnRefresh_Click", m, EventArgs.Empty);
                var g = AppSession.Ctl<DataGridView>(m, "grdInvoice");

                DataGridViewRow row = g.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["cDocument"].Value + "" == no);
                Assert.Equal("Alpha Customer", row.Cells["cName"].Value);
                AppSession.Call(m, "grdInvoice_CellClick", g, new DataGridViewCellEventArgs(g.Columns["cDownload"].Index, row.Index));
                return true;
            });
            // Returned open with the imported order; the caller must undo and close it.
            return f;
        }

        /// <summary>An order without delivery period, party identification or legal name: its acknowledgement leaves those blocks out rather than sending them empty.</summary>
        [Fact]
        public void OrderAcknowledgementHasNoEmptyBlocks()
        {
            Start();
            // A number from the clock's ticks, unique per run, so files from earlier runs left in
            // the store do not match it.
            string no = "PO-" + DateTime.Now.Ticks;
            List<string> msgs;
            var f = ReceiveOrder(no, out msgs);
            // Undo and Close run inside Answer so any prompts they raise are answered; the form is
            // closed before the acknowledgement is checked.
            AppSession.Answer(() => { AppSession.Call(f, "btnUndo_Click", f, EventArgs.Empty); f.Close(); });
            Assert.Equal(new[] { "Import Complete" }, msgs);
            // Exactly one acknowledgement must reference the order, found by the first child of
            // its OrderReference.
            XDocument ack = Directory.GetFiles(Path.Combine(Store, "sent", "order-responses"), "*.xml").Select(XDocument.Load)
                .Single(x => x.Descendants().Any(e => e.Name.LocalName == "OrderReference" && e.Elements().First().Value == no));
            // No aggregate (cac) element may be empty; the failing names are listed so the
            // assertion shows which block was sent empty.
            Assert.Empty(ack.Descendants().Where(e => e.Name.NamespaceName.EndsWith("CommonAggregateComponents-2") && !e.HasElements).Select(e => e.Name.LocalName));
        }

        /// <summary>The order responses the stand-in holds for order <paramref name="no"/>, their response codes.</summary>
        static IEnumerable<string> Responses(string no)
        {
            // Returns the response code of every held response that references the order; the
            // order of the files is not fixed, so callers sort before comparing.
            return Directory.GetFiles(Path.Combine(Store, "sent", "order-responses"), "*.xml").Select(XDocument.Load)
                .Where(x => x.Descendants().Any(e => e.Name.LocalName == "OrderReference" && e.Elements().First().Value == no))
                .Select(x => x.Descendants().First(e => e.Name.LocalName == "OrderResponseCode").Value);
        }

        /// <summary>
        /// An order received from the inbox (acknowledged with AB), then answered with Update Response: Select without
        /// a code is refused, then Accepted (AP) goes back through the access point.
        /// </summary>
        [Fact]
        public void OrderInTheInboxIsReceivedAndAccepted()
        {
            Start();
            string no = "PO-" + DateTime.Now.Ticks;
            List<string> msgs;
            var f = ReceiveOrder(no, out msgs);
            Assert.Equal(new[] { "Import Complete" }, msgs);
            // The order is stored under the buyer's order number, with the buyer's sales order id
            // as its reference.
            DataRow eo = Q("SELECT sEORef, sPeppolData FROM jalrabexEO WHERE sEONum = '" + no + "'").Rows[0];
            Assert.Equal("SO-1", eo["sEORef"]);
            // sPeppolData keeps the received XML, including the order's ID element.
            Assert.Contains("<cbc:ID>" + no + "</cbc:ID>", eo["sPeppolData"] + "");
            // Importing sends exactly one response for the order, the acknowledgement AB.
            Assert.Equal(new[] { "AB" }, Responses(no));
            // the order opened from the list (double click), then Update Response
            var list = AppSession.Ctl<DataGridView>(f, "grdList");
            // After import the list's selected row is the new order.
            Assert.Equal(no, list.SelectedRows[0].Cells["sDocu"].Value);
            // Double clicking row 0 opens the order; it must show no message.
            Assert.Empty(AppSession.Answer(() => AppSession.Call(f, "grdList_CellDoubleClick", list, new DataGridViewCellEventArgs(1, 0))));
            string header = null;
            // The dialog runs modally, so the clicks are posted to it with BeginInvoke and run
            // inside its own message loop, where Answer can still answer its message box.
            msgs = AppSession.Answer(() => AppSession.Call(f, "btnUpdateResponse_Click", f, EventArgs.Empty), m =>
            {
                // clicked in the dialog's own loop, so that its message box is answered as well
                m.BeginInvoke((Action)(() =>
                {
                    // the hidden action list of invoice responses fails when Mono validates it on closing: left out
                    AppSession.Ctl<ComboBox>(m, "ccComboBox2").SelectedIndexChanged -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), m, "ccComboBox2_SelectedIndexChanged");
                    // The first Select runs with no code chosen, which gives the refusal message
                    // asserted later.
                    AppSession.Call(m, "btnSelect_Click", m, EventArgs.Empty);
                    // The header is captured while the dialog is open, since its controls are gone
                    // after Select closes it.
                    header = AppSession.Ctl<Control>(m, "txtOrder").Text + " / " + AppSession.Ctl<Control>(m, "txtCustomer").Text;
                    var code = AppSession.Ctl<ComboBox>(m, "ccComboBox1");
                    // Chooses AP by finding its index among the list items by value.
                    code.SelectedIndex = code.Items.Cast<JALRABEXListItemString>().ToList().FindIndex(i => i.Value == "AP");
                    AppSession.Call(m, "btnSelect_Click", m, EventArgs.Empty);
                }));
                return true;
            });
            // Undo, then the form closed with its lines gone (Mono validates the currency box on closing, whose
            // recalculation needs a DetailLAmt column that this grid lacks)
            AppSession.Answer(() => { AppSession.Call(f, "btnUndo_Click", f, EventArgs.Empty); f.Close(); });
            // The dialog shows the order number and the buyer named in the order.
            Assert.Equal("Order : " + no + " / Buyer : Alpha Customer", header);
            // Only the refusal was shown; the accepted response produced no message.
            Assert.Equal(new[] { "No response code selected." }, msgs);
            // After acceptance the order has both responses, AB from the import and AP from Update
            // Response.
            Assert.Equal(new[] { "AB", "AP" }, Responses(no).OrderBy(c => c));
            // both kept in the Peppol document log under the order's number
            Assert.Equal(2, Q("SELECT sDocuNum FROM jalrabexPeppolDocu WHERE sDocuType = 'OP' AND sDocuNum = '" + no + "'").Rows.Count);
        }
    }
}
