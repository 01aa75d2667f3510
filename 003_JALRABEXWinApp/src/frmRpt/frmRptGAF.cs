/*
 * Builds a GST audit export for a chosen month range of the current company, either as XML or as
 * pipe-delimited text. Form_Load fills the month and year pickers around the company's GST lock
 * date. btnOk_Click checks the range against that lock date, asks for a save path through
 * selectFileLocation, then runs generateIAF_XML or generateIAF_TXT. Both generators read the same
 * three tables from getAP, getAR and getGL, and write a header, one record per row and a footer of
 * counts and totals. The range and path are held in dtFrom, dtTo, sFrom, sTo and sFile, which must
 * be set before any generator or query runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmRpt
{
    public partial class frmRptGAF : ccForm
    {
        /// <summary>
        /// Written as the ProductVersion element in the XML header and as the eighth field of the
        /// text "C|" line.
        /// </summary>
        private string sProductVersion = "Sample Accounting Software V10 Plus SQL Edition";
        /// <summary>
        /// Written as the GAFVersion element in the XML header and as the last field of the text
        /// "C|" line.
        /// </summary>
        private string sIAFVersion = "IAFv2.0.0";
        /// <summary>
        /// dtFrom and dtTo hold the defaults that Form_Load shows, then the range picked in
        /// btnOk_Click; getAP, getAR and getGL read them directly to build their date filters.
        /// </summary>
        private DateTime dtFrom;
        private DateTime dtTo;

        /// <summary>
        /// Path chosen in selectFileLocation; both generators write to it, so it must be set before
        /// either one is called.
        /// </summary>
        private string sFile;
        /// <summary>
        /// sFrom and sTo are the range as yyyy-MM-dd text, set in btnOk_Click just before
        /// generation; getGL also parses sFrom back to date its opening-balance rows.
        /// </summary>
        private string sFrom;
        private string sTo;

        public frmRptGAF()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, System.EventArgs e)
        {
            this.StartPosition = FormStartPosition.CenterScreen;
            // Clears the menu status text through CurrentApp.fMenu while this form is open;
            // Form_FormClosing passes the form name back when it closes.
            CurrentApp.fMenu.MenuTextStatus("");

            // The lock date is cut to the first of its month, so the default range and the year
            // list work in whole months.
            DateTime dtGstLockDate = JALRABEXUtility.GetGstLockDate(CurrentAccess.sCompanyCode);
            dtGstLockDate = new DateTime(dtGstLockDate.Year, dtGstLockDate.Month, 1);

            List<JALRABEXListItem> liMonths = new List<JALRABEXListItem>();
            liMonths.Add(new JALRABEXListItem(1, "Jan"));
            liMonths.Add(new JALRABEXListItem(2, "Feb"));
            liMonths.Add(new JALRABEXListItem(3, "Mar"));
            liMonths.Add(new JALRABEXListItem(4, "Apr"));
            liMonths.Add(new JALRABEXListItem(5, "May"));
            liMonths.Add(new JALRABEXListItem(6, "Jun"));
            liMonths.Add(new JALRABEXListItem(7, "Jul"));
            liMonths.Add(new JALRABEXListItem(8, "Aug"));
            liMonths.Add(new JALRABEXListItem(9, "Sep"));
            liMonths.Add(new JALRABEXListItem(10, "Oct"));
            liMonths.Add(new JALRABEXListItem(11, "Nov"));
            liMonths.Add(new JALRABEXListItem(12, "Dec"));

            List<JALRABEXListItem> liYears = new List<JALRABEXListItem>();
            // Years are based on the month after the lock date, so a lock date in December of year
            // Y gives a list of Y-4 through Y+1. In every case the list has six entries, from
            // nDateYear-5 up to nDateYear.
            int nDateYear = dtGstLockDate.AddMonths(1).Year;
            for (int i = (nDateYear - 5); i < (nDateYear + 1); i++)
            {
                liYears.Add(new JALRABEXListItem(i, i.ToString()));
            }

            // Each combo gets its own array, but both arrays hold the same item objects; selection
            // is set through the item values, not through object identity.
            cboFromMonth.Items.AddRange(liMonths.ToArray());
            cboToMonth.Items.AddRange(liMonths.ToArray());
            cboFromYear.Items.AddRange(liYears.ToArray());
            cboToYear.Items.AddRange(liYears.ToArray());

            // The default range covers three months, running from two months before the lock month
            // up to the lock month itself.
            dtFrom = dtGstLockDate.AddMonths(-2);
            dtTo = dtGstLockDate;

            JALRABEXCombobox.SetSelectedValue(cboFromMonth, dtFrom.Month);
            JALRABEXCombobox.SetSelectedValue(cboToMonth, dtTo.Month);
            JALRABEXCombobox.SetSelectedValue(cboFromYear, dtFrom.Year);
            JALRABEXCombobox.SetSelectedValue(cboToYear, dtTo.Year);
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            CurrentApp.fMenu.MenuTextStatus(this.Name);
        }

        #region IAF Generation
        /// <summary>
        /// Runs in this order: read and check the period, choose a file, generate, report. A
        /// failure at any step ends the handler with a message and does not continue to later
        /// steps.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Building the DateTime values throws when a combo has no selection or holds a bad
            // value; the bare catch turns any such error into the "Invalid Period" message and
            // returns before any file work.
            try
            {
                dtFrom = new DateTime(JALRABEXCombobox.GetSelectedValue(cboFromYear), JALRABEXCombobox.GetSelectedValue(cboFromMonth), 1);
                dtTo = new DateTime(JALRABEXCombobox.GetSelectedValue(cboToYear), JALRABEXCombobox.GetSelectedValue(cboToMonth), 1);
                // dtTo is moved by JALRABEXDate.MonthEnd, and that moved value is the one checked
                // against the lock date and used in every query's upper bound.
                dtTo = JALRABEXDate.MonthEnd(dtTo);
            }
            catch
            {
                JALRABEXMessageBox.Show("Invalid Period. Please make sure that you have selecet both the month and year for the period.", "GST Report");
                return;
            }

            // The lock date is read again here, without the cut to the first of its month that
            // Form_Load applies, so the raw date is compared with both ends of the range.
            DateTime dtGstLockDate = JALRABEXUtility.GetGstLockDate(CurrentAccess.sCompanyCode);
            // Both ends of the range must be on or before the lock date. A range whose
            // MonthEnd-adjusted end falls after the lock date is rejected, even when its first
            // month is allowed.
            if (dtGstLockDate < dtFrom || dtGstLockDate < dtTo)
            {
                JALRABEXMessageBox.Show("Invalid Period. Date Cannot Be Later Than GST Lock Date", "GST Submission");
            }
            else if (dtTo <= dtFrom)
            {
                JALRABEXMessageBox.Show("Invalid Period.", "GST Submission");
            }
            else
            {
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    bool isSuccess = false;
                    // These strings must be set before generation, because both generators write
                    // them and getGL parses sFrom.
                    sFrom = dtFrom.ToString("yyyy-MM-dd");
                    sTo = dtTo.ToString("yyyy-MM-dd");

                    // If the user cancels the save dialog, isSuccess stays false and no message is
                    // shown.
                    if (radXml.Checked)
                    {
                        if (selectFileLocation("XML"))
                            isSuccess = generateIAF_XML();
                    }
                    else if (radText.Checked)
                    {
                        if (selectFileLocation("TXT"))
                            isSuccess = generateIAF_TXT();
                    }

                    if (isSuccess)
                        JALRABEXMessageBox.Show("IAF file generated", "IAF Generation");
                }
                catch
                {
                    JALRABEXMessageBox.Show("IAF file generation error", "IAF Generation");
                }
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes the XML document in a fixed element order: the company header, then Purchases,
        /// Supplies and Ledger, then a Footer whose totals are summed while each section is
        /// written. It returns true on every path that does not throw.
        /// </summary>
        private bool generateIAF_XML()
        {
            XmlWriter writer = XmlWriter.Create(sFile);

            // Passing true to WriteStartDocument writes standalone="yes" in the XML declaration.
            writer.WriteStartDocument(true);
            writer.WriteStartElement("GSTAuditFile");
            {
                writer.WriteStartElement("Companies");
                writer.WriteStartElement("Company");

                writer.WriteElementString("BusinessName", CurrentAccess.sCompanyName);
                writer.WriteElementString("BusinessRN", CurrentAccess.sCompanyRegNum);
                writer.WriteElementString("GSTNumber", CurrentAccess.sCompanyGstNum);
                writer.WriteElementString("PeriodStart", sFrom);
                writer.WriteElementString("PeriodEnd", sTo);
                writer.WriteElementString("GAFCreationDate", JALRABEXDate.Now().ToString("yyyy-MM-dd"));
                writer.WriteElementString("ProductVersion", sProductVersion);
                writer.WriteElementString("GAFVersion", sIAFVersion);
                
                // These two calls close Company and Companies, so the sections that follow sit as
                // siblings of Companies under GSTAuditFile.
                writer.WriteEndElement();
                writer.WriteEndElement();

                #region AP
                // Footer totals for the Purchases section: iCount is the row count, and the two
                // decimals sum PurchaseValueSGD and GSTValueSGD as they come from getAP.
                int iCount = 0;
                decimal nSupplyValueSGD = 0;
                decimal nGSTValueSGD = 0;

                // iLineNo and sInvoice carry state from one row to the next, so line numbering
                // depends on the row order from getAP, which is sorted by TransactionID.
                int iLineNo = 0;
                string sInvoice = "";

                DataTable dt = getAP();

                writer.WriteStartElement("Purchases");
                foreach (DataRow dr in dt.Rows)
                {
                    string sInv = dr["InvoiceNo"].ToString();
                    if (sInv.Contains("|-|"))
                    {
                        String[] sSplitDoc = sInv.Split(new[] { "|-|" }, StringSplitOptions.None);
                        sInvoice = sSplitDoc[0];
                        iLineNo = JALRABEXConvert.ToInt32(sSplitDoc[1]);
                    }
                    else
                    {
                        if (sInvoice != sInv)
                        {
                            iLineNo = 1;
                            sInvoice = dr["InvoiceNo"].ToString();
                        }
                        else
                            iLineNo++;
                    }

                    writer.WriteStartElement("Purchase");

                    writer.WriteElementString("SupplierName", dr["SupplierName"].ToString());
                    writer.WriteElementString("SupplierBRN", dr["SupplierUEN"].ToString());
                    writer.WriteElementString("InvoiceDate", JALRABEXConvert.ToDateTime(dr["InvoiceDate"]).ToString("yyyy-MM-dd"));
                    writer.WriteElementString("InvoiceNumber", sInvoice);
                    // ImportDeclarationNo is left out entirely when PermitNo is blank; every other
                    // Purchase element is always written.
                    if (dr["PermitNo"].ToString().Trim() != "") writer.WriteElementString("ImportDeclarationNo", dr["PermitNo"].ToString());
                    writer.WriteElementString("LineNumber", iLineNo.ToString());
                    writer.WriteElementString("ProductDescription", dr["ProductDescription"].ToString());
                    writer.WriteElementString("PurchaseValueMYR", JALRABEXConvert.ToDecimal(dr["PurchaseValueSGD"]).ToString());
                    writer.WriteElementString("GSTValueMYR", JALRABEXConvert.ToDecimal(dr["GSTValueSGD"]).ToString());
                    writer.WriteElementString("TaxCode", dr["TaxCode"].ToString());
                    writer.WriteElementString("FCYCode", dr["FCYCode"].ToString());
                    writer.WriteElementString("PurchaseFCY", JALRABEXConvert.ToDecimal(dr["PurchaseFCY"]).ToString());     // nTaxTAmt
                    writer.WriteElementString("GSTFCY", JALRABEXConvert.ToDecimal(dr["GSTFCY"]).ToString());               // nGLTAmt

                    writer.WriteEndElement();

                    // Totals are added after the element is written, using the same converted
                    // values that were written, so the footer matches the sum of the rows.
                    nSupplyValueSGD += JALRABEXConvert.ToDecimal(dr["PurchaseValueSGD"]);
                    nGSTValueSGD += JALRABEXConvert.ToDecimal(dr["GSTValueSGD"]);
                    iCount++;
                }
                writer.WriteEndElement();
                #endregion

                #region AR
                // The Supplies section keeps its own counters and resets the line-number state, so
                // numbering from Purchases never carries over.
                int iOutCount = 0;
                decimal nOutSupplyValueSGD = 0;
                decimal nOutGSTValueSGD = 0;

                iLineNo = 0;
                sInvoice = "";

                dt = getAR();
                writer.WriteStartElement("Supplies");
                foreach (DataRow dr in dt.Rows)
                {
                    string sInv = dr["InvoiceNo"].ToString();
                    if (sInv.Contains("|-|"))
                    {
                        String[] sSplitDoc = sInv.Split(new[] { "|-|" }, StringSplitOptions.None);
                        sInvoice = sSplitDoc[0];
                        iLineNo = JALRABEXConvert.ToInt32(sSplitDoc[1]);
                    }
                    else
                    {
                        if (sInvoice != sInv)
                        {
                            iLineNo = 1;
                            sInvoice = dr["InvoiceNo"].ToString();
                        }
                        else
                            iLineNo++;
                    }

                    // Element order follows the text S line, but here Country is left out when
                    // blank; the text format always writes a Country field.
                    writer.WriteStartElement("Supply");

                    writer.WriteElementString("CustomerName", dr["CustomerName"].ToString());
                    writer.WriteElementString("CustomerBRN", dr["CustomerUEN"].ToString());
                    writer.WriteElementString("InvoiceDate", JALRABEXConvert.ToDateTime(dr["InvoiceDate"]).ToString("yyyy-MM-dd"));
                    writer.WriteElementString("InvoiceNumber", sInvoice);
                    writer.WriteElementString("LineNumber", iLineNo.ToString());
                    writer.WriteElementString("ProductDescription", dr["ProductDescription"].ToString());
                    writer.WriteElementString("SupplyValueMYR", JALRABEXConvert.ToDecimal(dr["SupplyValueSGD"]).ToString());
                    writer.WriteElementString("GSTValueMYR", JALRABEXConvert.ToDecimal(dr["GSTValueSGD"]).ToString());
                    writer.WriteElementString("TaxCode", dr["TaxCode"].ToString());
                    if (dr["Country"].ToString().Trim() != "") writer.WriteElementString("Country", dr["Country"].ToString());
                    writer.WriteElementString("FCYCode", dr["FCYCode"].ToString());
                    writer.WriteElementString("SupplyFCY", JALRABEXConvert.ToDecimal(dr["SupplyFCY"]).ToString());       // nTaxTAmt
                    writer.WriteElementString("GSTFCY", JALRABEXConvert.ToDecimal(dr["GSTFCY"]).ToString());             // nGLTAmt

                    writer.WriteEndElement();

                    nOutSupplyValueSGD += JALRABEXConvert.ToDecimal(dr["SupplyValueSGD"]);
                    nOutGSTValueSGD += JALRABEXConvert.ToDecimal(dr["GSTValueSGD"]);
                    iOutCount++;
                }
                writer.WriteEndElement();
                #endregion

                #region GL
                // nTotalClosing adds up the last Balance of each account. It depends on getGL
                // returning all rows for one account together, which its ORDER BY AccountID makes
                // sure of.
                decimal nDebit = 0;
                decimal nCredit = 0;
                decimal nTotalClosing = 0;
                string sAccId = "";
                decimal nOldBal = 0;
                int iGlCount = 0;

                dt = getGL();
                writer.WriteStartElement("Ledger");
                foreach (DataRow dr in dt.Rows)
                {
                    writer.WriteStartElement("LedgerEntry");

                    writer.WriteElementString("TransactionDate", JALRABEXConvert.ToDateTime(dr["TransactionDate"]).ToString("yyyy-MM-dd"));
                    writer.WriteElementString("AccountID", dr["AccountID"].ToString());
                    writer.WriteElementString("AccountName", dr["AccountName"].ToString());
                    writer.WriteElementString("TransactionDescription", dr["TransactionDescription"].ToString());
                    // Name, TransactionID, SourceDocumentID and SourceType are written only when
                    // they are not blank, so opening-balance rows, which have NULL in these
                    // columns, leave all four out.
                    if (dr["Name"].ToString().Trim() != "") writer.WriteElementString("Name", dr["Name"].ToString());
                    if (dr["TransactionID"].ToString().Trim() != "") writer.WriteElementString("TransactionID", dr["TransactionID"].ToString());
                    if (dr["SourceDocumentID"].ToString().Trim() != "") writer.WriteElementString("SourceDocumentID", dr["SourceDocumentID"].ToString());
                    if (dr["SourceType"].ToString().Trim() != "") writer.WriteElementString("SourceType", dr["SourceType"].ToString());
                    writer.WriteElementString("Debit", JALRABEXConvert.ToDecimal(dr["Debit"]).ToString());
                    writer.WriteElementString("Credit", JALRABEXConvert.ToDecimal(dr["Credit"]).ToString());
                    writer.WriteElementString("Balance", JALRABEXConvert.ToDecimal(dr["Balance"]).ToString());

                    writer.WriteEndElement();

                    nDebit += JALRABEXConvert.ToDecimal(dr["Debit"]);
                    nCredit += JALRABEXConvert.ToDecimal(dr["Credit"]);
                    // An empty sAccId marks the first row. When the AccountID changes, the balance
                    // held so far belongs to the previous account's last row and is added to the
                    // total. For example, account 100 with balances 50 then 80, followed by
                    // account 200 with a balance of 10, gives 80 + 10 = 90.
                    if (sAccId == "")
                    {
                        sAccId = dr["AccountID"].ToString();
                        nOldBal = JALRABEXConvert.ToDecimal(dr["Balance"]);
                    }
                    else if (sAccId != dr["AccountID"].ToString())
                    {
                        nTotalClosing += nOldBal;
                        sAccId = dr["AccountID"].ToString();
                        nOldBal = JALRABEXConvert.ToDecimal(dr["Balance"]);
                    }
                    else
                        nOldBal = JALRABEXConvert.ToDecimal(dr["Balance"]);
                    iGlCount++;
                }
                // The last account has no following change of AccountID, so its final balance is
                // added here. With no rows at all, nOldBal is still 0 and nothing changes.
                nTotalClosing += nOldBal;
                writer.WriteEndElement();
                #endregion

                #region Footer
                writer.WriteStartElement("Footer");

                writer.WriteElementString("TotalPurchaseCount", iCount.ToString());
                // The footer totals are formatted with "0.00", while the row amounts above use the
                // default decimal ToString, so the number of decimal places can differ between
                // rows and footer.
                writer.WriteElementString("TotalPurchaseAmount", nSupplyValueSGD.ToString("0.00"));
                writer.WriteElementString("TotalPurchaseAmountGST", nGSTValueSGD.ToString("0.00"));
                writer.WriteElementString("TotalSupplyCount", iOutCount.ToString());
                writer.WriteElementString("TotalSupplyAmount", nOutSupplyValueSGD.ToString("0.00"));
                writer.WriteElementString("TotalSupplyAmountGST", nOutGSTValueSGD.ToString("0.00"));
                writer.WriteElementString("TotalLedgerCount", iGlCount.ToString());
                writer.WriteElementString("TotalLedgerDebit", nDebit.ToString("0.00"));
                writer.WriteElementString("TotalLedgerCredit", nCredit.ToString("0.00"));
                writer.WriteElementString("TotalLedgerBalance", nTotalClosing.ToString("0.00"));

                writer.WriteEndElement();
                #endregion
            }
            writer.WriteEndElement();
            writer.WriteEndDocument();

            writer.Close();
            return true;
        }

        /// <summary>
        /// Writes one line per record, with fields separated by "|" and each line ending in "|": a
        /// C header, then P, S and L lines, then one F footer line. The footer is built in sFormat
        /// while the sections are written, and is output only after the ledger section.
        /// </summary>
        private bool generateIAF_TXT()
        {
            // selectFileLocation has already deleted this path; File.CreateText would overwrite it
            // in any case.
            JALRABEXUtility.DeleteFile(sFile);

            int iLineNo;
            int iCount;
            decimal nDebit;
            decimal nCredit;
            string sLine;
            string sFormat;
            DataTable dt;

            TextWriter txtWriter = File.CreateText(sFile);

            // sFormat collects the footer fields: count, value total and GST total for P, the same
            // three for S, then count, debit, credit and closing-balance total for L.
            sFormat = "F|";
            txtWriter.WriteLine("C|" + CurrentAccess.sCompanyName
                + "|" + CurrentAccess.sCompanyRegNum + "|" + CurrentAccess.sCompanyGstNum + "|" + sFrom + "|" + sTo
                + "|" + JALRABEXDate.Now().ToString("yyyy-MM-dd") + "|" + sProductVersion + "|" + sIAFVersion + "|");

            #region AP
            iCount = 0;
            nDebit = 0;
            nCredit = 0;
            iLineNo = 0;
            string sInvoice = "";

            dt = getAP();
            foreach (DataRow dr in dt.Rows)
            {
                string sInv = dr["InvoiceNo"].ToString();
                if (sInv.Contains("|-|"))
                {
                    String[] sSplitDoc = sInv.Split(new[] { "|-|" }, StringSplitOptions.None);
                    sInvoice = sSplitDoc[0];
                    iLineNo = JALRABEXConvert.ToInt32(sSplitDoc[1]);
                }
                else
                {
                    if (sInvoice != sInv)
                    {
                        iLineNo = 1;
                        sInvoice = dr["InvoiceNo"].ToString();
                    }
                    else
                        iLineNo++;
                }

                // Row values are joined through object ToString without the "0.00" format. A "|"
                // inside the invoice or description is replaced with a space so the field count
                // stays fixed; other text fields are written as they are.
                sLine = "P|" + dr["SupplierName"] + "|";
                sLine += dr["SupplierUEN"] + "|";
                sLine += JALRABEXConvert.ToDateTime(dr["InvoiceDate"]).ToString("yyyy-MM-dd") + "|";
                sLine += sInvoice.Replace("|", " ") + "|";
                sLine += dr["PermitNo"] + "|";
                sLine += iLineNo.ToString() + "|";
                sLine += dr["ProductDescription"].ToString().Replace("|", " ") + "|";
                sLine += dr["PurchaseValueSGD"] + "|";
                sLine += dr["GSTValueSGD"] + "|";
                sLine += dr["TaxCode"] + "|";
                sLine += dr["FCYCode"] + "|";
                sLine += dr["PurchaseFCY"] + "|";
                sLine += dr["GSTFCY"] + "|";
                txtWriter.WriteLine(sLine);

                // In this section nDebit and nCredit hold the purchase value and GST totals, not
                // ledger debits and credits; they are reset before the S section.
                nDebit += JALRABEXConvert.ToDecimal(dr["PurchaseValueSGD"]);
                nCredit += JALRABEXConvert.ToDecimal(dr["GSTValueSGD"]);
                iCount++;
            }
            sFormat = sFormat + iCount.ToString() + "|" + nDebit.ToString("0.00") + "|" + nCredit.ToString("0.00") + "|";
            #endregion

            #region AR
            // The line-number state is reset so the S section numbers its invoices on its own.
            iCount = 0;
            nDebit = 0;
            nCredit = 0;
            iLineNo = 0;
            sInvoice = "";

            dt = getAR();
            foreach (DataRow dr in dt.Rows)
            {
                string sInv = dr["InvoiceNo"].ToString();
                if (sInv.Contains("|-|"))
                {
                    String[] sSplitDoc = sInv.Split(new[] { "|-|" }, StringSplitOptions.None);
                    sInvoice = sSplitDoc[0];
                    iLineNo = JALRABEXConvert.ToInt32(sSplitDoc[1]);
                }
                else
                {
                    if (sInvoice != sInv)
                    {
                        iLineNo = 1;
                        sInvoice = dr["InvoiceNo"].ToString();
                    }
                    else
                        iLineNo++;
                }

                sLine = "S|" + dr["CustomerName"] + "|";
                sLine += dr["CustomerUEN"] + "|";
                sLine += JALRABEXConvert.ToDateTime(dr["InvoiceDate"]).ToString("yyyy-MM-dd") + "|";
                sLine += sInvoice.Replace("|", " ") + "|";
                sLine += iLineNo.ToString() + "|";
                sLine += dr["ProductDescription"].ToString().Replace("|", " ") + "|";
                sLine += dr["SupplyValueSGD"] + "|";
                sLine += dr["GSTValueSGD"] + "|";
                sLine += dr["TaxCode"] + "|";
                // In getAR, Country comes from the sIAFPermit column; it is written even when
                // empty, so every S line has the same number of fields.
                sLine += dr["Country"] + "|";
                sLine += dr["FCYCode"] + "|";
                sLine += dr["SupplyFCY"] + "|";
                sLine += dr["GSTFCY"] + "|";
                txtWriter.WriteLine(sLine);

                nDebit += JALRABEXConvert.ToDecimal(dr["SupplyValueSGD"]);
                nCredit += JALRABEXConvert.ToDecimal(dr["GSTValueSGD"]);
                iCount++;
            }
            sFormat = sFormat + iCount.ToString() + "|" + nDebit.ToString("0.00") + "|" + nCredit.ToString("0.00") + "|";
            #endregion

            #region GL
            // This uses the same closing-balance rule as the XML Ledger: it adds the last Balance
            // of each run of rows with the same AccountID.
            decimal nTotalClosing = 0;
            iCount = 0;
            nDebit = 0;
            nCredit = 0;
            string sAccId = "";
            decimal nOldBal = 0;

            dt = getGL();
            foreach (DataRow dr in dt.Rows)
            {
                sLine = "L|" + JALRABEXConvert.ToDateTime(dr["TransactionDate"]).ToString("yyyy-MM-dd") + "|";
                sLine += dr["AccountID"] + "|";
                sLine += dr["AccountName"] + "|";
                sLine += dr["TransactionDescription"].ToString().Replace("|", " ") + "|";
                sLine += dr["Name"] + "|";
                sLine += dr["TransactionID"] + "|";
                // Only TransactionDescription and SourceDocumentID have "|" replaced here;
                // AccountName, Name and the other fields are written as they come from getGL.
                sLine += dr["SourceDocumentID"].ToString().Replace("|", " ") + "|";
                sLine += dr["SourceType"] + "|";
                sLine += dr["Debit"] + "|";
                sLine += dr["Credit"] + "|";
                sLine += dr["Balance"] + "|";
                txtWriter.WriteLine(sLine);

                nDebit += JALRABEXConvert.ToDecimal(dr["Debit"]);
                nCredit += JALRABEXConvert.ToDecimal(dr["Credit"]);

                if (sAccId == "")
                {
                    sAccId = dr["AccountID"].ToString();
                    nOldBal = JALRABEXConvert.ToDecimal(dr["Balance"]);
                }
                else if (sAccId != dr["AccountID"].ToString())
                {
                    nTotalClosing += nOldBal;
                    sAccId = dr["AccountID"].ToString();
                    nOldBal = JALRABEXConvert.ToDecimal(dr["Balance"]);
                }
                else
                    nOldBal = JALRABEXConvert.ToDecimal(dr["Balance"]);

                iCount++;
            }
            nTotalClosing += nOldBal;

            sFormat = sFormat + iCount.ToString() + "|" + nDebit.ToString("0.00") + "|" + nCredit.ToString("0.00") + "|" + nTotalClosing.ToString("0.00") + "|";
            // The footer goes on the last line, after all L lines, because it needs the totals
            // from all three sections.
            txtWriter.WriteLine(sFormat);
            #endregion

            txtWriter.Close();

            return true;
        }

        /// <summary>
        /// Shows the save dialog with a timestamped default name and a filter for sType ("XML", or
        /// anything else for text). On Cancel it returns false and leaves sFile unchanged.
        /// Otherwise it stores the path and deletes any existing file there, so the generators
        /// always start from no file.
        /// </summary>
        private bool selectFileLocation(string sType)
        {
            saveFileDialog.Title = "Select Location to Save File";
            saveFileDialog.InitialDirectory = "C:\\";
            saveFileDialog.FileName = "IAF_" + DateTime.Now.ToString("yyyyMMdd_HHmmss");
            if (sType == "XML")
                saveFileDialog.Filter = "XML Files|*.xml";
            else
                saveFileDialog.Filter = "Text Files|*.txt";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.OverwritePrompt = true;

            if (saveFileDialog.ShowDialog() == DialogResult.Cancel)
                return false;

            sFile = saveFileDialog.FileName;
            JALRABEXUtility.DeleteFile(sFile);

            return true;
        }
        #endregion

        #region 1412 Incorrect Form Download

        public class ChartBalance
        {
            public string sCode;
            public decimal nAmt;

            public ChartBalance(string sCode, decimal nAmt)
            {
                this.sCode = sCode;
                this.nAmt = nAmt;
            }
        }

        private void getIAFTotalDebitCredit(DataTable dt, out decimal nAmt1, out decimal nAmt2, out int iCount)
        {
            nAmt1 = 0;
            nAmt2 = 0;
            iCount = 0;
            foreach (DataRow dr in dt.Rows)
            {
                nAmt1 += JALRABEXConvert.ToDecimal(dr["Debit"]);
                nAmt2 += JALRABEXConvert.ToDecimal(dr["Credit"]);
                iCount += 1;
            }
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal in the
        /// queries below; null becomes an empty literal.
        /// </summary>
        private static string sqlText(string sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }

        /// <summary>
        /// Returns one row per group of input-tax (sTaxType 'I') postings whose GST date falls in
        /// dtFrom..dtTo, sorted by TransactionID. Amounts are signed so a debit posting adds and a
        /// credit posting subtracts. Groups whose four sums are all zero are dropped.
        /// </summary>
        private DataTable getAP()
        {
            string sSql = "SELECT SupplierName, SupplierUEN, InvoiceDate, InvoiceNo, PermitNo, ProductDescription, TaxCode, FCYCode, TransactionID,";
            sSql += Environment.NewLine + "SUM(TaxLAmt) AS PurchaseValueSGD, SUM(GLLAmt) AS GSTValueSGD, SUM(TaxTAmt) AS PurchaseFCY, SUM(GLTAmt) AS GSTFCY";
            sSql += Environment.NewLine + "FROM (";
            // When a posting has no sBPCode, the name and UEN come from its own sIAFName and
            // sIAFUEN columns; otherwise they come from the joined jalrabexBP row.
            sSql += Environment.NewLine + "  SELECT sDocuNum, (CASE WHEN gl.sBPCode IS NULL THEN sIAFName ELSE sBPName END) AS SupplierName, (CASE WHEN gl.sBPCode IS NULL THEN sIAFUEN ELSE sBPUEN END) AS SupplierUEN,";
            sSql += Environment.NewLine + "  dtIAFDate AS InvoiceDate, sIAFInvoice AS InvoiceNo, sIAFPermit as PermitNo, sIAFDescription AS ProductDescription, sTaxIras AS TaxCode,";
            // Postings in the company's GST currency get FCYCode 'XXX' and zero foreign amounts,
            // so only postings in other currencies carry PurchaseFCY and GSTFCY values.
            sSql += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + sqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 'XXX' ELSE sCurrencyCode END) AS FCYCode,";
            sSql += Environment.NewLine + "  (CASE WHEN isGLDebit = 1 THEN nTaxLAmt ELSE -nTaxLAmt END) AS TaxLAmt,";
            sSql += Environment.NewLine + "  (CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END) AS GLLAmt,";
            sSql += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + sqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 0 ELSE (CASE WHEN isGLDebit = 1 THEN nTaxTAmt ELSE -nTaxTAmt END) END) AS TaxTAmt,";
            sSql += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + sqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 0 ELSE (CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) END) AS GLTAmt,";
            // A source document ID of the form "doc|-|rest" gives "rest" as its TransactionID; IDs
            // without the separator use iGLGroup.
            sSql += Environment.NewLine + "  (CASE WHEN charIndex('|-|', sIAFSourceDocID) = 0 THEN iGLGroup ELSE SUBSTRING(sIAFSourceDocID, charIndex('|-|', sIAFSourceDocID) + 3, LEN(sIAFSourceDocID)) END) AS TransactionID";
            sSql += Environment.NewLine + "  FROM jalrabexGLTax gl";
            sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode";
            sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode";
            sSql += Environment.NewLine + "  WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sTaxType = 'I'";
            sSql += Environment.NewLine + "  AND dtGstDate >= '" + JALRABEXDate.DateToDBString(dtFrom, true) + "' AND dtGstDate <= '" + JALRABEXDate.DateToDBString(dtTo, true) + "'";
            sSql += Environment.NewLine + "  ";
            sSql += Environment.NewLine + ") a";
            // sDocuNum is in the GROUP BY but not in the SELECT, so identical invoice fields from
            // different documents stay as separate rows.
            sSql += Environment.NewLine + "GROUP BY sDocuNum, SupplierName, SupplierUEN, InvoiceDate, InvoiceNo, PermitNo, ProductDescription, TaxCode, FCYCode, TransactionID";
            sSql += Environment.NewLine + "HAVING NOT (SUM(TaxLAmt) = 0 AND SUM(GLLAmt) = 0 AND SUM(TaxTAmt) = 0 AND SUM(GLTAmt) = 0)";
            sSql += Environment.NewLine + "ORDER BY TransactionID";

            return JALRABEXUtility.getDataTable(sSql, false);
        }

        /// <summary>
        /// Works like getAP, but for output-tax postings (sTaxType 'O'). The sign is reversed, so
        /// credit postings add. sIAFPermit is returned under the name Country.
        /// </summary>
        private DataTable getAR()
        {
            string sSql = "SELECT CustomerName, CustomerUEN, InvoiceDate, InvoiceNo, Country, ProductDescription, TaxCode, FCYCode, ";
            sSql += Environment.NewLine + "SUM(TaxLAmt) AS SupplyValueSGD, SUM(GLLAmt) AS GSTValueSGD, SUM(TaxTAmt) AS SupplyFCY, SUM(GLTAmt) AS GSTFCY  ";
            sSql += Environment.NewLine + "FROM (";
            sSql += Environment.NewLine + "  SELECT sDocuNum, (CASE WHEN gl.sBPCode IS NULL THEN sIAFName ELSE sBPName END) AS CustomerName, (CASE WHEN gl.sBPCode IS NULL THEN sIAFUEN ELSE sBPUEN END) AS CustomerUEN,";
            sSql += Environment.NewLine + "  dtIAFDate AS InvoiceDate, sIAFInvoice AS InvoiceNo, sIAFPermit as Country, sIAFDescription AS ProductDescription, sTaxIras AS TaxCode,";
            sSql += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + sqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 'XXX' ELSE sCurrencyCode END) AS FCYCode,";
            sSql += Environment.NewLine + "  (CASE WHEN isGLDebit = 0 THEN nTaxLAmt ELSE -nTaxLAmt END) AS TaxLAmt,";
            sSql += Environment.NewLine + "  (CASE WHEN isGLDebit = 0 THEN nGLLAmt ELSE -nGLLAmt END) AS GLLAmt,";
            sSql += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + sqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 0 ELSE (CASE WHEN isGLDebit = 0 THEN nTaxTAmt ELSE -nTaxTAmt END) END) AS TaxTAmt,";
            sSql += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + sqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 0 ELSE (CASE WHEN isGLDebit = 0 THEN nGLTAmt ELSE -nGLTAmt END) END) AS GLTAmt,";
            sSql += Environment.NewLine + "  (CASE WHEN charIndex('|-|', sIAFSourceDocID) = 0 THEN iGLGroup ELSE SUBSTRING(sIAFSourceDocID, charIndex('|-|', sIAFSourceDocID) + 3, LEN(sIAFSourceDocID)) END) AS TransactionID";
            sSql += Environment.NewLine + "  FROM jalrabexGLTax gl";
            sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode";
            sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode";
            sSql += Environment.NewLine + "  WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sTaxType = 'O'";
            sSql += Environment.NewLine + "  AND dtGstDate >= '" + JALRABEXDate.DateToDBString(dtFrom, true) + "' AND dtGstDate <= '" + JALRABEXDate.DateToDBString(dtTo, true) + "'";
            sSql += Environment.NewLine + ") a";
            sSql += Environment.NewLine + "GROUP BY sDocuNum, CustomerName, CustomerUEN, InvoiceDate, InvoiceNo, Country, ProductDescription, TaxCode, FCYCode, TransactionID";
            sSql += Environment.NewLine + "HAVING NOT (SUM(TaxLAmt) = 0 AND SUM(GLLAmt) = 0 AND SUM(TaxTAmt) = 0 AND SUM(GLTAmt) = 0)";
            sSql += Environment.NewLine + "ORDER BY TransactionID";

            return JALRABEXUtility.getDataTable(sSql, false);
        }

        /// <summary>
        /// Returns the ledger for dtFrom..dtTo: one opening row for each chart account, followed by
        /// that account's grouped postings in the period. A running Balance is then filled in on
        /// the client side.
        /// </summary>
        private DataTable getGL()
        {
            int iDecimal = JALRABEXUtility.getDecimalPlace(CurrentAccess.sCompanyGstCurrency);
            string sSql = "SELECT TransactionDate, TransactionDescription, AccountID, AccountName, Name, TransactionID,";
            // SourceDocumentID uses the invoice part of sIAFInvoice when there is one and it
            // differs; otherwise it keeps the part of sIAFSourceDocID before the separator.
            sSql += Environment.NewLine + "CASE WHEN IAFInvoice IS NULL OR IAFInvoice = SourceDocumentID THEN SourceDocumentID ELSE IAFInvoice END AS SourceDocumentID,";
            // Source type codes '1' to '6' become AR, DN, CN, AP, SD and SC; any other value
            // passes through unchanged.
            sSql += Environment.NewLine + "CASE SourceType WHEN '1' THEN 'AR' WHEN '2' THEN 'DN' WHEN '3' THEN 'CN' WHEN '4' THEN 'AP' WHEN '5' THEN 'SD' WHEN '6' THEN 'SC' ELSE SourceType END AS SourceType,";
            sSql += Environment.NewLine + "Debit, Credit, Balance";
            sSql += Environment.NewLine + "FROM (";
            // Every jalrabexChart account gets an opening row dated at the start of the range,
            // with zero debit and credit. Its Balance is the net of debit minus credit over all
            // postings before dtFrom. Thanks to the LEFT JOIN and ISNULL, an account with no
            // earlier postings opens at 0.00.
            sSql += Environment.NewLine + "  SELECT '" + JALRABEXConvert.ToDateTime(sFrom).ToString("yyyy-MM-dd") + "' AS TransactionDate, 'OPENING BALANCE' AS TransactionDescription,";
            sSql += Environment.NewLine + "  coa.sChartCode AS AccountID, sChartDescription AS AccountName,";
            sSql += Environment.NewLine + "  NULL AS Name, NULL AS TransactionID, NULL AS SourceDocumentID, NULL AS IAFInvoice, NULL AS SourceType,";
            sSql += Environment.NewLine + "  0.00 AS Debit, 0.00 AS Credit, ISNULL(Balance, 0.00) AS Balance, 0 AS isGLDebit";
            sSql += Environment.NewLine + "  FROM jalrabexChart coa";
            sSql += Environment.NewLine + "  LEFT OUTER JOIN (";
            sSql += Environment.NewLine + "    SELECT sChartCode, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS Balance FROM jalrabexGLSummary";
            sSql += Environment.NewLine + "    WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "'";
            sSql += Environment.NewLine + "    AND dtGLPostDate < '" + JALRABEXDate.DateToDBString(dtFrom, true) + "'";
            sSql += Environment.NewLine + "    GROUP BY sChartCode";
            sSql += Environment.NewLine + "  ) gl ON coa.sChartCode = gl.sChartCode";
            sSql += Environment.NewLine + "  UNION ALL";
            sSql += Environment.NewLine + "  SELECT TransactionDate, TransactionDescription, AccountID, AccountName, Name,";
            sSql += Environment.NewLine + "  TransactionID, SourceDocument, IAFInvoice, SourceType, SUM(Debit) AS Debit, SUM(Credit) AS Credit, Balance, isGLDebit";
            sSql += Environment.NewLine + "  FROM (";
            sSql += Environment.NewLine + "    SELECT dtGLPostDate AS TransactionDate, ISNULL(sIAFDescription, sGLDescription) AS TransactionDescription,";
            sSql += Environment.NewLine + "    gl.sChartCode AS AccountID, sChartDescription AS AccountName,";
            sSql += Environment.NewLine + "    CASE WHEN bp.sBPCode IS NULL THEN sGLName ELSE sBPName END AS Name,";
            sSql += Environment.NewLine + "    CASE WHEN charIndex('|-|', sIAFSourceDocID) = 0 THEN iGLGroup ELSE SUBSTRING(sIAFSourceDocID, charIndex('|-|', sIAFSourceDocID) + 3, LEN(sIAFSourceDocID)) END AS TransactionID,";
            sSql += Environment.NewLine + "    CASE WHEN charIndex('|-|', sIAFSourceDocID) = 0 THEN sIAFSourceDocID ELSE SUBSTRING(sIAFSourceDocID, 1, charIndex('|-|', sIAFSourceDocID) - 1) END AS SourceDocument,";
            sSql += Environment.NewLine + "    CASE WHEN charIndex('|-|', sIAFInvoice) = 0 THEN sIAFInvoice ELSE SUBSTRING(sIAFInvoice, 1, charIndex('|-|', sIAFInvoice) - 1) END AS IAFInvoice,";
            // For split source IDs, the type is the single character right after the "|-|"
            // separator; otherwise it is sDocuType.
            sSql += Environment.NewLine + "    CASE WHEN charIndex('|-|', sIAFSourceDocID) = 0 THEN sDocuType ELSE SUBSTRING(sIAFSourceDocID, charIndex('|-|', sIAFSourceDocID) + 3, 1) END AS SourceType,";
            sSql += Environment.NewLine + "    CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE 0 END AS Debit, CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE 0 END AS Credit, 0 AS Balance, isGLDebit";
            sSql += Environment.NewLine + "    FROM jalrabexGLSummary gl";
            sSql += Environment.NewLine + "    LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode";
            sSql += Environment.NewLine + "    LEFT OUTER JOIN jalrabexChart coa ON gl.sChartCode = coa.sChartCode";
            sSql += Environment.NewLine + "    WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND nGLAAmt <> 0";
            sSql += Environment.NewLine + "    AND dtGLPostDate >= '" + JALRABEXDate.DateToDBString(dtFrom, true) + "' AND dtGLPostDate <= '" + JALRABEXDate.DateToDBString(dtTo, true) + "'";
            sSql += Environment.NewLine + "  ) b";
            sSql += Environment.NewLine + "  GROUP BY TransactionDate, TransactionDescription, AccountID, AccountName, Name, TransactionID, SourceDocument, IAFInvoice, SourceType, Balance, isGLDebit";
            // Postings are summed per transaction key and side, and groups whose debit and credit
            // both sum to zero are dropped. Opening rows are not filtered this way, so they appear
            // even when zero.
            sSql += Environment.NewLine + "  HAVING SUM(Debit) <> 0 OR SUM(Credit) <> 0";
            sSql += Environment.NewLine + ") a";
            // Sorting by AccountID first keeps each account's rows together; both the running
            // balance below and the closing totals in the generators depend on this.
            sSql += Environment.NewLine + "ORDER BY AccountID,";
            sSql += Environment.NewLine + "  CASE SourceType WHEN '1' THEN 'AR' WHEN '2' THEN 'DN' WHEN '3' THEN 'CN' WHEN '4' THEN 'AP' WHEN '5' THEN 'SD' WHEN '6' THEN 'SC' ELSE SourceType END,";
            sSql += Environment.NewLine + "  TransactionDate, TransactionID,";
            // Within one date and transaction, credit lines of types 1 to 3 and debit lines of
            // types 4 to 6 are ranked '1', so they sort after the other side's lines.
            sSql += Environment.NewLine + "  CASE WHEN (isGLDebit = 0 AND SourceType IN ('1','2','3')) OR (isGLDebit = 1 AND SourceType IN ('4','5','6')) THEN '1' ELSE '0' END";

            DataTable dt = JALRABEXUtility.getDataTable(sSql, false);
            string sOldAccountID = "";
            decimal nClosingBal = 0;
            // The first row of each account, expected to be its opening row, supplies the starting
            // balance. Each later row adds debit minus credit and stores the result rounded to the
            // GST currency's decimal places. For example, an opening balance of 100, then a debit
            // of 30, then a credit of 50 gives balances of 130 and then 80.
            foreach (DataRow dr in dt.Rows)
            {
                if (sOldAccountID == dr["AccountID"].ToString())
                {
                    nClosingBal += JALRABEXConvert.ToDecimal(dr["Debit"]) - JALRABEXConvert.ToDecimal(dr["Credit"]);
                    dr["Balance"] = JALRABEXMath.Round(nClosingBal, iDecimal);
                }
                else
                {
                    sOldAccountID = dr["AccountID"].ToString();
                    nClosingBal = JALRABEXConvert.ToDecimal(dr["Balance"]);
                }
            }
            return dt;
        }
        #endregion

        #region Tax Website Button
        /// <summary>
        /// Opens the address shown on label3 through Process.Start, which passes it to the system's
        /// default handler.
        /// </summary>
        private void label3_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.gst.customs.gov.my");
        }

        /// <summary>
        /// The Enter and Leave handlers switch the form's cursor to a hand and back, so label3
        /// behaves like a link.
        /// </summary>
        private void label3_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void label3_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }
        #endregion
    }
}
