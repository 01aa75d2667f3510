/*
 * Lets the user pick a month range that cannot pass the company's GST lock date, then writes an
 * audit file of purchase lines, supply lines and general-ledger lines in XML or pipe-delimited
 * text. Form_Load fills the month and year combos and defaults to a three-month range ending at
 * the lock month. btnOk_Click validates the range, stores it in the shared fields dtFrom, dtTo,
 * sFrom and sTo, has selectFileLocation set sFile, and then runs one generator. Each generator
 * queries getAP, getAR and getGL in that order, and all three read the shared period fields, so
 * those must be set before generation starts. getGL also computes running account balances in
 * memory before either writer sees the rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Reporting.WinForms;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmRpt
{
    /// <summary>
    /// Form that collects the period and output format and writes the file; all state between the
    /// button click, the file dialog and the query builders is carried in instance fields.
    /// </summary>
    public class frmRptIAF : ccForm
    {
        /// <summary>
        /// Period bounds shared by btnOk_Click and the three query builders: dtFrom is the first
        /// day of the start month, and after validation dtTo is the last day of the end month.
        /// </summary>
        DateTime dtFrom, dtTo;
        /// <summary>
        /// Fixed text written into the ProductVersion field of both the XML and the text header.
        /// </summary>
        string sProductVersion = "NORSAVEX Sales and Accounting Management System (SAM) Version 11";
        /// <summary>
        /// sFile is the output path chosen in selectFileLocation; sFrom and sTo are the period
        /// bounds as yyyy-MM-dd strings, set just before a generator runs.
        /// </summary>
        string sIAFVersion = "IAFv3.0.0", sFile, sFrom, sTo;

        private Button btnOk;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.RadioButton radXml;
        private System.Windows.Forms.RadioButton radText;
        private System.Windows.Forms.Label lblTo;
        private ccComboBox cboToYear;
        private ccComboBox cboFromYear;
        private ccComboBox cboToMonth;
        private ccComboBox cboFromMonth;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmRptIAF()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clears the menu status text, fills the four period combos and preselects a default range
        /// derived from the GST lock date.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.StartPosition = FormStartPosition.CenterScreen;
            CurrentApp.fMenu.MenuTextStatus("");

            DateTime dtLock = JALRABEXUtility.GetGstLockDate(CurrentAccess.sCompanyCode);
            // Moves the lock date to the first of its month, so that the AddMonths arithmetic
            // below always lands on month starts.
            dtLock = new DateTime(dtLock.Year, dtLock.Month, 1);

            List<JALRABEXListItem> li = new List<JALRABEXListItem>();
            li.Add(new JALRABEXListItem(1, "Jan"));
            li.Add(new JALRABEXListItem(2, "Feb"));
            li.Add(new JALRABEXListItem(3, "Mar"));
            li.Add(new JALRABEXListItem(4, "Apr"));
            li.Add(new JALRABEXListItem(5, "May"));
            li.Add(new JALRABEXListItem(6, "Jun"));
            li.Add(new JALRABEXListItem(7, "Jul"));
            li.Add(new JALRABEXListItem(8, "Aug"));
            li.Add(new JALRABEXListItem(9, "Sep"));
            li.Add(new JALRABEXListItem(10, "Oct"));
            li.Add(new JALRABEXListItem(11, "Nov"));
            li.Add(new JALRABEXListItem(12, "Dec"));

            List<JALRABEXListItem> li2 = new List<JALRABEXListItem>();
            // The year list is based on the month after the lock month. A lock in December of year
            // Y gives iYear = Y+1, and the loop yields the six years Y-4 through Y+1. A lock in
            // any other month of Y gives Y-5 through Y.
            int iYear = dtLock.AddMonths(1).Year;
            for (int i = iYear - 5; i < iYear + 1; i++)
                li2.Add(new JALRABEXListItem(i, i.ToString()));

            // Both month combos get the same twelve item objects, and both year combos share the
            // year items.
            cboFromMonth.Items.AddRange(li.ToArray());
            cboToMonth.Items.AddRange(li.ToArray());
            cboFromYear.Items.AddRange(li2.ToArray());
            cboToYear.Items.AddRange(li2.ToArray());

            // Default range is three months ending at the lock month. A lock in June preselects
            // April as From and June as To.
            dtFrom = dtLock.AddMonths(-2);
            dtTo = dtLock;

            JALRABEXCombobox.SetSelectedValue(cboFromMonth, dtFrom.Month);
            JALRABEXCombobox.SetSelectedValue(cboToMonth, dtTo.Month);
            JALRABEXCombobox.SetSelectedValue(cboFromYear, dtFrom.Year);
            JALRABEXCombobox.SetSelectedValue(cboToYear, dtTo.Year);
        }

        /// <summary>
        /// Puts the form's own name back as the menu status text, which Form_Load had cleared.
        /// </summary>
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            CurrentApp.fMenu.MenuTextStatus(this.Name);
        }

        /// <summary>
        /// Validates the chosen period against the GST lock date, asks for a file path and runs the
        /// XML or text generator, showing a message on success or on any failure.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Any exception while turning the four combo selections into dates ends the click here
            // with the invalid-period message, and nothing is generated.
            try
            {
                dtFrom = new DateTime(JALRABEXCombobox.GetSelectedValue(cboFromYear), JALRABEXCombobox.GetSelectedValue(cboFromMonth), 1);
                dtTo = new DateTime(JALRABEXCombobox.GetSelectedValue(cboToYear), JALRABEXCombobox.GetSelectedValue(cboToMonth), 1);
                // Extends the end date to the last day of its month, so the queries cover the
                // whole final month.
                dtTo = JALRABEXDate.MonthEnd(dtTo);
            }
            catch
            {
                JALRABEXMessageBox.Show("Invalid Period. Please make sure that you have selecet both the month and year for the period.", "GST Report");
                return;
            }

            // Both ends must be on or before the lock date, and dtTo is a month end. A lock date
            // on the 15th of month M therefore rejects an end month of M. The following check also
            // rejects an end month earlier than the start month; a single month passes because
            // dtTo is that month's last day.
            DateTime dtLock = JALRABEXUtility.GetGstLockDate(CurrentAccess.sCompanyCode);
            if (dtLock < dtFrom || dtLock < dtTo)
            {
                JALRABEXMessageBox.Show("Invalid Period. Date Cannot Be Later Than GST Lock Date", "GST Submission"); return;
            }
            else if (dtTo <= dtFrom)
            {
                JALRABEXMessageBox.Show("Invalid Period.", "GST Submission"); return;
            }

            // Wait cursor for the whole generation; it is reset after the try block, because the
            // catch swallows every exception.
            Cursor = Cursors.WaitCursor;
            try
            {
                Boolean isOk = false;

                // Must be set before either generator runs. The header writes both values, and
                // getGL parses sFrom back into a date for the opening-balance rows.
                sFrom = dtFrom.ToString("yyyy-MM-dd");
                sTo = dtTo.ToString("yyyy-MM-dd");

                // If the save dialog is cancelled, isOk stays false and the click ends silently.
                if (radXml.Checked)
                {
                    if (selectFileLocation("XML"))
                        isOk = generateIAF_XML();
                }
                else if (radText.Checked)
                {
                    if (selectFileLocation("TXT"))
                        isOk = generateIAF_TXT();
                }

                if (isOk)
                    JALRABEXMessageBox.Show("IAF file generated", "IAF Generation");
            }
            catch
            {
                JALRABEXMessageBox.Show("IAF file generation error", "IAF Generation");
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Writes the XML document: a Company root holding CompanyInfo, then Purchase, Supply and
        /// GLData elements. Each of the last three carries its totals as attributes and one child
        /// element per row. It returns true whenever it finishes without throwing.
        /// </summary>
        private Boolean generateIAF_XML()
        {
            int iC1, iC2;
            decimal nAmt1, nAmt2;
            string s1;

            DataTable dt;
            // Creates the writer at sFile, which selectFileLocation has already cleared of any
            // existing file.
            XmlWriter t = XmlWriter.Create(sFile);
            t.WriteStartDocument(true);
            t.WriteStartElement("Company");

            //...Info start
            t.WriteStartElement("CompanyInfo");
            t.WriteElementString("CompanyName", CurrentAccess.sCompanyName);
            t.WriteElementString("CompanyUEN", CurrentAccess.sCompanyRegNum);
            t.WriteElementString("GSTNo", CurrentAccess.sCompanyGstNum);
            t.WriteElementString("PeriodStart", sFrom);
            t.WriteElementString("PeriodEnd", sTo);
            t.WriteElementString("IAFCreationDate", JALRABEXDate.Now().ToString("yyyy-MM-dd"));
            t.WriteElementString("ProductVersion", sProductVersion);
            t.WriteElementString("IAFVersion", sIAFVersion);
            t.WriteEndElement();

            // Running totals, row count, current invoice number and its line counter, reset before
            // each section.
            iC2 = 0;
            nAmt1 = 0;
            nAmt2 = 0;
            iC1 = 0;
            s1 = "";

            // A first pass over the purchase rows computes the totals, because the Purchase
            // attributes must be written before any of its child elements.
            dt = getAP();
            foreach (DataRow i in dt.Rows)
            {
                nAmt1 = nAmt1 + JALRABEXConvert.ToDecimal(i["PurchaseValueSGD"]);
                nAmt2 = nAmt2 + JALRABEXConvert.ToDecimal(i["GSTValueSGD"]);
                iC2 = iC2 + 1;
            }

            t.WriteStartElement("Purchase");
            // Section totals use a fixed two-decimal format, while per-line amounts below use the
            // default decimal formatting.
            t.WriteAttributeString("PurchaseTotalSGD", nAmt1.ToString("0.00"));
            t.WriteAttributeString("GSTTotalSGD", nAmt2.ToString("0.00"));
            t.WriteAttributeString("TransactionCountTotal", iC2.ToString()); //number of purchase transactions

            foreach (DataRow i in dt.Rows)
            {
                string sInvoice = string.Format("{0}", i["InvoiceNo"]);
                if (sInvoice.Contains("|-|"))
                {
                    // Only the first two pieces of the split are used; anything after a second
                    // separator is ignored.
                    string[] sTemp = sInvoice.Split(new string[] { "|-|" }, StringSplitOptions.None);
                    s1 = sTemp[0];
                    iC1 = JALRABEXConvert.ToInt32(sTemp[1]);
                }
                else
                {
                    // Only adjacent rows are compared, so line numbers follow the row order set by
                    // the query's ORDER BY.
                    if (s1 != sInvoice)
                    {
                        iC1 = 1;
                        s1 = string.Format("{0}", i["InvoiceNo"]);
                    }
                    else
                        iC1++;
                }

                t.WriteStartElement("PurchaseLines");
                t.WriteElementString("SupplierName", i["SupplierName"].ToString());
                t.WriteElementString("SupplierUEN", i["SupplierUEN"].ToString());
                t.WriteElementString("InvoiceDate", JALRABEXConvert.ToDateTime(i["InvoiceDate"]).ToString("yyyy-MM-dd"));
                t.WriteElementString("InvoiceNo", s1);
                // PermitNo is written only when it is non-blank after trimming; every other
                // purchase element is always written.
                if (i["PermitNo"].ToString().Trim() != "") t.WriteElementString("PermitNo", i["PermitNo"].ToString());
                t.WriteElementString("LineNo", iC1.ToString());
                t.WriteElementString("ProductDescription", i["ProductDescription"].ToString());
                t.WriteElementString("PurchaseValueSGD", JALRABEXConvert.ToDecimal(i["PurchaseValueSGD"]).ToString());
                t.WriteElementString("GSTValueSGD", JALRABEXConvert.ToDecimal(i["GSTValueSGD"]).ToString());
                t.WriteElementString("TaxCode", i["TaxCode"].ToString());
                t.WriteElementString("FCYCode", i["FCYCode"].ToString());
                t.WriteElementString("PurchaseFCY", JALRABEXConvert.ToDecimal(i["PurchaseFCY"]).ToString());
                t.WriteElementString("GSTFCY", JALRABEXConvert.ToDecimal(i["GSTFCY"]).ToString());
                t.WriteEndElement();
            }

            t.WriteEndElement();

            iC2 = 0;
            nAmt1 = 0;
            nAmt2 = 0;
            iC1 = 0;
            s1 = "";

            // Supply rows come from getAR; the totals pass and the numbering follow the same rules
            // as the purchase section.
            dt = getAR();
            foreach (DataRow i in dt.Rows)
            {
                nAmt1 = nAmt1 + JALRABEXConvert.ToDecimal(i["SupplyValueSGD"]);
                nAmt2 = nAmt2 + JALRABEXConvert.ToDecimal(i["GSTValueSGD"]);
                iC2 = iC2 + 1;
            }

            t.WriteStartElement("Supply");
            t.WriteAttributeString("SupplyTotalSGD", nAmt1.ToString("0.00"));
            t.WriteAttributeString("GSTTotalSGD", nAmt2.ToString("0.00"));
            t.WriteAttributeString("TransactionCountTotal", iC2.ToString()); //number of sale transactions

            foreach (DataRow i in dt.Rows)
            {
                string sInvoice = string.Format("{0}", i["InvoiceNo"]);
                if (sInvoice.Contains("|-|"))
                {
                    string[] sTemp = sInvoice.Split(new string[] { "|-|" }, StringSplitOptions.None);
                    s1 = sTemp[0];
                    iC1 = JALRABEXConvert.ToInt32(sTemp[1]);
                }
                else
                {
                    if (s1 != sInvoice)
                    {
                        iC1 = 1;
                        s1 = string.Format("{0}", i["InvoiceNo"]);
                    }
                    else
                        iC1++;
                }

                t.WriteStartElement("SupplyLines");
                t.WriteElementString("CustomerName", i["CustomerName"].ToString());
                t.WriteElementString("CustomerUEN", i["CustomerUEN"].ToString());
                t.WriteElementString("InvoiceDate", JALRABEXConvert.ToDateTime(i["InvoiceDate"]).ToString("yyyy-MM-dd"));
                t.WriteElementString("InvoiceNo", s1);
                t.WriteElementString("LineNo", iC1.ToString());
                t.WriteElementString("ProductDescription", i["ProductDescription"].ToString());
                t.WriteElementString("SupplyValueSGD", JALRABEXConvert.ToDecimal(i["SupplyValueSGD"]).ToString());
                t.WriteElementString("GSTValueSGD", JALRABEXConvert.ToDecimal(i["GSTValueSGD"]).ToString());
                t.WriteElementString("TaxCode", i["TaxCode"].ToString());
                // Country comes from the same source column that holds PermitNo for purchases, and
                // is written only when non-blank.
                if (i["Country"].ToString().Trim() != "") t.WriteElementString("Country", i["Country"].ToString());
                t.WriteElementString("FCYCode", i["FCYCode"].ToString());
                t.WriteElementString("SupplyFCY", JALRABEXConvert.ToDecimal(i["SupplyFCY"]).ToString());
                t.WriteElementString("GSTFCY", JALRABEXConvert.ToDecimal(i["GSTFCY"]).ToString());
                t.WriteEndElement();
            }

            t.WriteEndElement();

            nAmt1 = 0;
            nAmt2 = 0;
            iC2 = 0;

            dt = getGL();
            t.WriteStartElement("GLData");
            // GL totals come from a separate helper pass over the rows and are written with
            // default decimal formatting.
            getIAFTotalDebitCredit(dt, out nAmt1, out nAmt2, out iC2);
            t.WriteAttributeString("TotalDebit", nAmt1.ToString());
            t.WriteAttributeString("TotalCredit", nAmt2.ToString());
            t.WriteAttributeString("TransactionCountTotal", iC2.ToString());
            t.WriteAttributeString("GLTCurrency", CurrentAccess.sCompanyCurrency);

            foreach (DataRow i in dt.Rows)
            {
                t.WriteStartElement("GLDataLines");
                t.WriteElementString("TransactionDate", JALRABEXConvert.ToDateTime(i["TransactionDate"]).ToString("yyyy-MM-dd"));
                t.WriteElementString("AccountID", i["AccountID"].ToString());
                t.WriteElementString("AccountName", i["AccountName"].ToString());
                t.WriteElementString("TransactionDescription", i["TransactionDescription"].ToString());
                // These four elements are skipped when blank. This includes the opening-balance
                // rows from getGL, which carry NULL in all four.
                if (i["Name"].ToString().Trim() != "") t.WriteElementString("Name", i["Name"].ToString());
                if (i["TransactionID"].ToString().Trim() != "") t.WriteElementString("TransactionID", i["TransactionID"].ToString());
                if (i["SourceDocumentID"].ToString().Trim() != "") t.WriteElementString("SourceDocumentID", i["SourceDocumentID"].ToString());
                if (i["SourceType"].ToString().Trim() != "") t.WriteElementString("SourceType", i["SourceType"].ToString());
                t.WriteElementString("Debit", JALRABEXConvert.ToDecimal(i["Debit"]).ToString());
                t.WriteElementString("Credit", JALRABEXConvert.ToDecimal(i["Credit"]).ToString());
                t.WriteElementString("Balance", JALRABEXConvert.ToDecimal(i["Balance"]).ToString());
                t.WriteEndElement();
            }

            t.WriteEndElement();

            // Closes the Company root that was opened before CompanyInfo.
            t.WriteEndElement();
            t.WriteEndDocument();

            // Closing the writer flushes the content to sFile.
            t.Close();

            return true;
        }

        /// <summary>
        /// Writes the same three sections as pipe-terminated text lines. Each section has a start
        /// line, a header line, its data lines and an end line that carries the totals, followed by
        /// a blank line. It returns true whenever it finishes without throwing.
        /// </summary>
        private Boolean generateIAF_TXT()
        {
            // Removes any existing file at sFile before File.CreateText opens it.
            JALRABEXUtility.DeleteFile(sFile);

            int iC1, iC2;
            decimal nAmt1, nAmt2;
            string s1, s2;

            DataTable dt;
            StreamWriter t = File.CreateText(sFile);
            t.WriteLine("CompInfoStart|");
            t.WriteLine("CompanyName|CompanyUEN|GSTNo|PeriodStart|PeriodEnd|IAFCreationDate|ProductVersion|IAFVersion|");
            // Header values are joined with "|" exactly as stored, with no replacement of pipes
            // inside them.
            t.WriteLine(CurrentAccess.sCompanyName + "|" + CurrentAccess.sCompanyRegNum + "|" + CurrentAccess.sCompanyGstNum + "|" + sFrom + "|" + sTo + "|" + JALRABEXDate.Now().ToString("yyyy-MM-dd") + "|" + sProductVersion + "|" + sIAFVersion + "|");
            t.WriteLine("CompInfoEnd|");
            t.WriteLine("");

            iC2 = 0;
            nAmt1 = 0;
            nAmt2 = 0;
            iC1 = 0;
            s1 = "";

            dt = getAP();
            // The OCACIAF helpers are called with true for the getAP rows and false for the getAR
            // rows; their section text comes from that class.
            t.WriteLine(OCACIAF.getDataStart(true));
            t.WriteLine(OCACIAF.getDataHeader(true));
            // A single pass is enough here, because the totals go on the section's end line, after
            // all data lines.
            foreach (DataRow i in dt.Rows)
            {
                string sInvoice = string.Format("{0}", i["InvoiceNo"]);
                if (sInvoice.Contains("|-|"))
                {
                    string[] sTemp = sInvoice.Split(new string[] { "|-|" }, StringSplitOptions.None);
                    s1 = sTemp[0];
                    iC1 = JALRABEXConvert.ToInt32(sTemp[1]);
                }
                else
                {
                    if (s1 != sInvoice)
                    {
                        iC1 = 1;
                        s1 = string.Format("{0}", i["InvoiceNo"]);
                    }
                    else
                        iC1++;
                }

                // getDataLine gets the raw row plus the invoice number and line number resolved
                // above.
                s2 = OCACIAF.getDataLine(true, i, s1, iC1);
                t.WriteLine(s2);

                nAmt1 = nAmt1 + JALRABEXConvert.ToDecimal(i["PurchaseValueSGD"]);
                nAmt2 = nAmt2 + JALRABEXConvert.ToDecimal(i["GSTValueSGD"]);
                iC2 = iC2 + 1;
            }

            // The end line is given the summed SGD value, the summed GST and the row count.
            t.WriteLine(OCACIAF.getDataEnd(true, nAmt1, nAmt2, iC2));
            t.WriteLine("");

            // Counters and s1 are reset so supply numbering starts fresh.
            iC2 = 0;
            nAmt1 = 0;
            nAmt2 = 0;
            iC1 = 0;
            s1 = "";

            dt = getAR();
            t.WriteLine(OCACIAF.getDataStart(false));
            t.WriteLine(OCACIAF.getDataHeader(false));
            foreach (DataRow i in dt.Rows)
            {
                string sInvoice = string.Format("{0}", i["InvoiceNo"]);
                if (sInvoice.Contains("|-|"))
                {
                    string[] sTemp = sInvoice.Split(new string[] { "|-|" }, StringSplitOptions.None);
                    s1 = sTemp[0];
                    iC1 = JALRABEXConvert.ToInt32(sTemp[1]);
                }
                else
                {
                    if (s1 != sInvoice)
                    {
                        iC1 = 1;
                        s1 = string.Format("{0}", i["InvoiceNo"]);
                    }
                    else
                        iC1++;
                }

                s2 = OCACIAF.getDataLine(false, i, s1, iC1);
                t.WriteLine(s2);

                nAmt1 = nAmt1 + JALRABEXConvert.ToDecimal(i["SupplyValueSGD"]);
                nAmt2 = nAmt2 + JALRABEXConvert.ToDecimal(i["GSTValueSGD"]);
                iC2 = iC2 + 1;
            }

            t.WriteLine(OCACIAF.getDataEnd(false, nAmt1, nAmt2, iC2));
            t.WriteLine("");

            nAmt1 = 0;
            nAmt2 = 0;
            iC2 = 0;

            // GL rows already carry running balances computed in getGL.
            dt = getGL();
            t.WriteLine("GLDataStart|");
            t.WriteLine("TransactionDate|AccountID|AccountName|TransactionDescription|Name|TransactionID|SourceDocumentID|SourceType|Debit|Credit|Balance|");
            foreach (DataRow i in dt.Rows)
            {

                // The GL line is built here rather than by OCACIAF. Only TransactionDescription
                // and SourceDocumentID have embedded pipes replaced by spaces; the other fields
                // are appended as their default string forms.
                s2 = JALRABEXConvert.ToDateTime(i["TransactionDate"]).ToString("yyyy-MM-dd") + "|";
                s2 = s2 + i["AccountID"] + "|";
                s2 = s2 + i["AccountName"] + "|";
                s2 = s2 + string.Format("{0}", i["TransactionDescription"]).Replace("|", " ") + "|";
                s2 = s2 + i["Name"] + "|";
                s2 = s2 + i["TransactionID"] + "|";
                s2 = s2 + string.Format("{0}", i["SourceDocumentID"]).Replace("|", " ") + "|";
                s2 = s2 + i["SourceType"] + "|";
                s2 = s2 + i["Debit"] + "|";
                s2 = s2 + i["Credit"] + "|";
                s2 = s2 + i["Balance"] + "|";

                t.WriteLine(s2);
                // Totals are accumulated during the same pass, for the GLDataEnd line.
                nAmt1 = nAmt1 + JALRABEXConvert.ToDecimal(i["Debit"]);
                nAmt2 = nAmt2 + JALRABEXConvert.ToDecimal(i["Credit"]);
                iC2 = iC2 + 1;
            }
            // End line holds total debit, total credit (both with two decimals), the row count and
            // the company currency.
            t.WriteLine("GLDataEnd|" + nAmt1.ToString("0.00") + "|" + nAmt2.ToString("0.00") + "|" + iC2.ToString() + "|" + CurrentAccess.sCompanyCurrency + "|");

            t.Close();

            return true;
        }

        /// <summary>
        /// Shows the save dialog with a timestamped default name and a filter chosen by sType. It
        /// stores the chosen path in sFile and deletes any existing file there. It returns false
        /// only when the dialog is cancelled.
        /// </summary>
        private Boolean selectFileLocation(string sType)
        {
            saveFileDialog.Title = "Select Location to Save File";
            saveFileDialog.InitialDirectory = @"C:\";
            // Default name is "IAF_" plus the current local time as yyyyMMdd_HHmmss.
            saveFileDialog.FileName = "IAF_" + System.DateTime.Now.ToString("yyyyMMdd_HHmmss");
            if (sType == "XML")
                saveFileDialog.Filter = "XML Files|*.xml";
            else
                saveFileDialog.Filter = "Text Files|*.txt";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.OverwritePrompt = true;
            // Only DialogResult.Cancel aborts; any other result continues with the dialog's
            // FileName.
            if (saveFileDialog.ShowDialog() == DialogResult.Cancel) return false;

            // sFile is the path both generators write to, so this must run before either of them.
            sFile = saveFileDialog.FileName;
            JALRABEXUtility.DeleteFile(sFile);
            return true;
        }

        /// <summary>
        /// Sums the Debit and Credit columns and counts the rows of the GL table; an empty table
        /// gives zero for all three outputs.
        /// </summary>
        private void getIAFTotalDebitCredit(DataTable dt, out decimal nAmt1, out decimal nAmt2, out int iCount)
        {
            nAmt1 = 0;
            nAmt2 = 0;
            iCount = 0;

            foreach (DataRow i in dt.Rows)
            {
                nAmt1 = nAmt1 + JALRABEXConvert.ToDecimal(i["Debit"]);
                nAmt2 = nAmt2 + JALRABEXConvert.ToDecimal(i["Credit"]);
                iCount = iCount + 1;
            }
        }

        /// <summary>
        /// Turns null into an empty string and doubles every single quote, so the value can sit
        /// inside a quoted SQL literal: a'b becomes a''b.
        /// </summary>
        private static string sqlText(string s)
        {
            return string.Format("{0}", s).Replace("'", "''");
        }

        /// <summary>
        /// Builds the purchase query. The inner select takes tax lines of type 'I' for the current
        /// company with a GST date in the period, naming the supplier from the business-partner
        /// record when one is linked. The outer select sums amounts per document, invoice,
        /// description, tax code, currency and transaction, and drops groups whose four sums are
        /// all zero.
        /// </summary>
        private DataTable getAP()
        {
            string s1 = "SELECT SupplierName, SupplierUEN, InvoiceDate, InvoiceNo, PermitNo, ProductDescription, TaxCode, FCYCode, TransactionID,";
            s1 = s1 + Environment.NewLine + "SUM(TaxLAmt) AS PurchaseValueSGD, SUM(GLLAmt) AS GSTValueSGD, SUM(TaxTAmt) AS PurchaseFCY, SUM(GLTAmt) AS GSTFCY";
            s1 = s1 + Environment.NewLine + "FROM (";
            // With no business-partner code on the line, the name and registration number stored
            // on the tax line itself are used.
            s1 = s1 + Environment.NewLine + "  SELECT sDocuNum, (CASE WHEN gl.sBPCode IS NULL THEN sIAFName ELSE sBPName END) AS SupplierName, (CASE WHEN gl.sBPCode IS NULL THEN sIAFUEN ELSE sBPUEN END) AS SupplierUEN,";
            s1 = s1 + Environment.NewLine + "  dtIAFDate AS InvoiceDate, sIAFInvoice AS InvoiceNo, sIAFPermit as PermitNo, sIAFDescription AS ProductDescription, sTaxIras AS TaxCode,";
            // Lines in the company's GST currency report FCYCode 'XXX' and, in the two amounts
            // below, zero foreign amounts.
            s1 = s1 + Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + sqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 'XXX' ELSE sCurrencyCode END) AS FCYCode,";
            // Debit lines count as positive and credit lines as negative, so reversals within a
            // group net out in the sums.
            s1 = s1 + Environment.NewLine + "  (CASE WHEN isGLDebit = 1 THEN nTaxLAmt ELSE -nTaxLAmt END) AS TaxLAmt,";
            s1 = s1 + Environment.NewLine + "  (CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END) AS GLLAmt,";
            s1 = s1 + Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + sqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 0 ELSE (CASE WHEN isGLDebit = 1 THEN nTaxTAmt ELSE -nTaxTAmt END) END) AS TaxTAmt,";
            s1 = s1 + Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + sqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 0 ELSE (CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) END) AS GLTAmt,";
            // TransactionID is the text after "|-|" in sIAFSourceDocID, or iGL_id when there is no
            // separator. For "X|-|7", charIndex returns 2, so SUBSTRING starts at 5 and yields
            // "7".
            s1 = s1 + Environment.NewLine + "  (CASE WHEN charIndex('|-|', sIAFSourceDocID) = 0 THEN iGL_id ELSE SUBSTRING(sIAFSourceDocID, charIndex('|-|', sIAFSourceDocID) + 3, LEN(sIAFSourceDocID)) END) AS TransactionID";
            s1 = s1 + Environment.NewLine + "  FROM jalrabexGLTax gl";
            s1 = s1 + Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode";
            s1 = s1 + Environment.NewLine + "  LEFT OUTER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode";
            s1 = s1 + Environment.NewLine + "  WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sTaxType = 'I'";
            s1 = s1 + Environment.NewLine + "  AND dtGstDate >= '" + JALRABEXDate.DateToDBString(dtFrom, true) + "' AND dtGstDate <= '" + JALRABEXDate.DateToDBString(dtTo, true) + "'";
            s1 = s1 + Environment.NewLine + "  ";
            s1 = s1 + Environment.NewLine + ") a";
            s1 = s1 + Environment.NewLine + "GROUP BY sDocuNum, SupplierName, SupplierUEN, InvoiceDate, InvoiceNo, PermitNo, ProductDescription, TaxCode, FCYCode, TransactionID";
            s1 = s1 + Environment.NewLine + "HAVING NOT (SUM(TaxLAmt) = 0 AND SUM(GLLAmt) = 0 AND SUM(TaxTAmt) = 0 AND SUM(GLTAmt) = 0)";
            // The invoice numbering in both generators counts adjacent rows, so this ordering
            // decides the line numbers.
            s1 = s1 + Environment.NewLine + "ORDER BY TransactionID";

            return JALRABEXUtility.getDataTable(s1, false);
        }

        /// <summary>
        /// Same shape as getAP for tax type 'O'. The sign rule is reversed so that credits are
        /// positive, sIAFPermit is reported as Country, and TransactionID is used for grouping but
        /// not selected.
        /// </summary>
        private DataTable getAR()
        {
            string s1 = "SELECT CustomerName, CustomerUEN, InvoiceDate, InvoiceNo, Country, ProductDescription, TaxCode, FCYCode, ";
            s1 = s1 + Environment.NewLine + "SUM(TaxLAmt) AS SupplyValueSGD, SUM(GLLAmt) AS GSTValueSGD, SUM(TaxTAmt) AS SupplyFCY, SUM(GLTAmt) AS GSTFCY  ";
            s1 = s1 + Environment.NewLine + "FROM (";
            s1 = s1 + Environment.NewLine + "  SELECT sDocuNum, (CASE WHEN gl.sBPCode IS NULL THEN sIAFName ELSE sBPName END) AS CustomerName, (CASE WHEN gl.sBPCode IS NULL THEN sIAFUEN ELSE sBPUEN END) AS CustomerUEN,";
            s1 = s1 + Environment.NewLine + "  dtIAFDate AS InvoiceDate, sIAFInvoice AS InvoiceNo, sIAFPermit as Country, sIAFDescription AS ProductDescription, sTaxIras AS TaxCode,";
            s1 = s1 + Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + sqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 'XXX' ELSE sCurrencyCode END) AS FCYCode,";
            // Credit lines count as positive here, the opposite of the purchase query.
            s1 = s1 + Environment.NewLine + "  (CASE WHEN isGLDebit = 0 THEN nTaxLAmt ELSE -nTaxLAmt END) AS TaxLAmt,";
            s1 = s1 + Environment.NewLine + "  (CASE WHEN isGLDebit = 0 THEN nGLLAmt ELSE -nGLLAmt END) AS GLLAmt,";
            s1 = s1 + Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + sqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 0 ELSE (CASE WHEN isGLDebit = 0 THEN nTaxTAmt ELSE -nTaxTAmt END) END) AS TaxTAmt,";
            s1 = s1 + Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + sqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 0 ELSE (CASE WHEN isGLDebit = 0 THEN nGLTAmt ELSE -nGLTAmt END) END) AS GLTAmt,";
            s1 = s1 + Environment.NewLine + "  (CASE WHEN charIndex('|-|', sIAFSourceDocID) = 0 THEN iGL_id ELSE SUBSTRING(sIAFSourceDocID, charIndex('|-|', sIAFSourceDocID) + 3, LEN(sIAFSourceDocID)) END) AS TransactionID";
            s1 = s1 + Environment.NewLine + "  FROM jalrabexGLTax gl";
            s1 = s1 + Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode";
            s1 = s1 + Environment.NewLine + "  LEFT OUTER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode";
            s1 = s1 + Environment.NewLine + "  WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sTaxType = 'O'";
            s1 = s1 + Environment.NewLine + "  AND dtGstDate >= '" + JALRABEXDate.DateToDBString(dtFrom, true) + "' AND dtGstDate <= '" + JALRABEXDate.DateToDBString(dtTo, true) + "'";
            s1 = s1 + Environment.NewLine + ") a";
            s1 = s1 + Environment.NewLine + "GROUP BY sDocuNum, CustomerName, CustomerUEN, InvoiceDate, InvoiceNo, Country, ProductDescription, TaxCode, FCYCode, TransactionID";
            s1 = s1 + Environment.NewLine + "HAVING NOT (SUM(TaxLAmt) = 0 AND SUM(GLLAmt) = 0 AND SUM(TaxTAmt) = 0 AND SUM(GLTAmt) = 0)";
            // Rows are ordered by invoice date first, then transaction, which sets the adjacency
            // the line numbering depends on.
            s1 = s1 + Environment.NewLine + "ORDER BY InvoiceDate, TransactionID";

            return JALRABEXUtility.getDataTable(s1, false);
        }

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

        /// <summary>
        /// Returns GL lines for the period. The first SELECT yields one opening-balance row per
        /// chart account, dated at sFrom; the second yields the grouped postings within the period.
        /// The loop at the end then overwrites the posting rows' Balance with a running balance per
        /// account.
        /// </summary>
        private DataTable getGL()
        {
            // Decimal places of the GST currency, used to round each running balance.
            int iDec = JALRABEXUtility.getDecimalPlace(CurrentAccess.sCompanyGstCurrency);

            string s1 = "SELECT TransactionDate, TransactionDescription, AccountID, AccountName, Name, TransactionID,";
            // Reports the invoice reference as SourceDocumentID whenever one exists and differs
            // from the source document.
            s1 = s1 + Environment.NewLine + "CASE WHEN IAFInvoice IS NULL OR IAFInvoice = SourceDocumentID THEN SourceDocumentID ELSE IAFInvoice END AS SourceDocumentID,";
            // Maps the stored codes '1' through '6' to two-letter labels; any other value passes
            // through unchanged.
            s1 = s1 + Environment.NewLine + "CASE SourceType WHEN '1' THEN 'AR' WHEN '2' THEN 'DN' WHEN '3' THEN 'CN' WHEN '4' THEN 'AP' WHEN '5' THEN 'SD' WHEN '6' THEN 'SC' ELSE SourceType END AS SourceType,";
            s1 = s1 + Environment.NewLine + "Debit, Credit, Balance";
            s1 = s1 + Environment.NewLine + "FROM (";
            // Opening rows have zero debit and credit and NULL descriptive fields, which the XML
            // writer skips.
            s1 = s1 + Environment.NewLine + "  SELECT '" + JALRABEXConvert.ToDateTime(sFrom).ToString("yyyy-MM-dd") + "' AS TransactionDate, 'OPENING BALANCE' AS TransactionDescription,";
            s1 = s1 + Environment.NewLine + "  coa.sChartCode AS AccountID, sChartDescription AS AccountName,";
            s1 = s1 + Environment.NewLine + "  NULL AS Name, NULL AS TransactionID, NULL AS SourceDocumentID, NULL AS IAFInvoice, NULL AS SourceType,";
            // ISNULL gives accounts with no postings before dtFrom an opening balance of 0.00.
            s1 = s1 + Environment.NewLine + "  0.00 AS Debit, 0.00 AS Credit, ISNULL(Balance, 0.00) AS Balance, 0 AS isGLDebit";
            s1 = s1 + Environment.NewLine + "  FROM jalrabexChart coa";
            s1 = s1 + Environment.NewLine + "  LEFT OUTER JOIN (";
            // Opening balance is debits minus credits for all postings strictly before dtFrom.
            s1 = s1 + Environment.NewLine + "    SELECT sChartCode, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS Balance FROM jalrabexGLSummary";
            s1 = s1 + Environment.NewLine + "    WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "'";
            s1 = s1 + Environment.NewLine + "    AND dtGLPostDate < '" + JALRABEXDate.DateToDBString(dtFrom, true) + "'";
            s1 = s1 + Environment.NewLine + "    GROUP BY sChartCode";
            s1 = s1 + Environment.NewLine + "  ) gl ON coa.sChartCode = gl.sChartCode";
            s1 = s1 + Environment.NewLine + "  UNION ALL";
            s1 = s1 + Environment.NewLine + "  SELECT TransactionDate, TransactionDescription, AccountID, AccountName, Name,";
            s1 = s1 + Environment.NewLine + "  TransactionID, SourceDocument, IAFInvoice, SourceType, SUM(Debit) AS Debit, SUM(Credit) AS Credit, Balance, isGLDebit";
            s1 = s1 + Environment.NewLine + "  FROM (";
            s1 = s1 + Environment.NewLine + "    SELECT dtGLPostDate AS TransactionDate, ISNULL(sIAFDescription, sGLDescription) AS TransactionDescription,";
            s1 = s1 + Environment.NewLine + "    gl.sChartCode AS AccountID, sChartDescription AS AccountName,";
            s1 = s1 + Environment.NewLine + "    CASE WHEN bp.sBPCode IS NULL THEN sGLName ELSE sBPName END AS Name,";
            // These three expressions split sIAFSourceDocID at "|-|". For "D|-|4x", SourceDocument
            // is "D", TransactionID is "4x" and SourceType is "4", the first character after the
            // separator; without a separator, iGL_id and sDocuType are used.
            s1 = s1 + Environment.NewLine + "    CASE WHEN charIndex('|-|', sIAFSourceDocID) = 0 THEN iGL_id ELSE SUBSTRING(sIAFSourceDocID, charIndex('|-|', sIAFSourceDocID) + 3, LEN(sIAFSourceDocID)) END AS TransactionID,";
            s1 = s1 + Environment.NewLine + "    CASE WHEN charIndex('|-|', sIAFSourceDocID) = 0 THEN sIAFSourceDocID ELSE SUBSTRING(sIAFSourceDocID, 1, charIndex('|-|', sIAFSourceDocID) - 1) END AS SourceDocument,";
            s1 = s1 + Environment.NewLine + "    CASE WHEN charIndex('|-|', sIAFInvoice) = 0 THEN sIAFInvoice ELSE SUBSTRING(sIAFInvoice, 1, charIndex('|-|', sIAFInvoice) - 1) END AS IAFInvoice,";
            s1 = s1 + Environment.NewLine + "    CASE WHEN charIndex('|-|', sIAFSourceDocID) = 0 THEN sDocuType ELSE SUBSTRING(sIAFSourceDocID, charIndex('|-|', sIAFSourceDocID) + 3, 1) END AS SourceType,";
            // Each posting goes into Debit or Credit according to isGLDebit; Balance is 0 here and
            // filled in by the loop below.
            s1 = s1 + Environment.NewLine + "    CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE 0 END AS Debit, CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE 0 END AS Credit, 0 AS Balance, isGLDebit";
            s1 = s1 + Environment.NewLine + "  FROM jalrabexGLSummary gl";
            s1 = s1 + Environment.NewLine + "    LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode";
            s1 = s1 + Environment.NewLine + "    LEFT OUTER JOIN jalrabexChart coa ON gl.sChartCode = coa.sChartCode";
            s1 = s1 + Environment.NewLine + "    WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND nGLAAmt <> 0";
            s1 = s1 + Environment.NewLine + "    AND dtGLPostDate >= '" + JALRABEXDate.DateToDBString(dtFrom, true) + "' AND dtGLPostDate <= '" + JALRABEXDate.DateToDBString(dtTo, true) + "'";
            s1 = s1 + Environment.NewLine + "  ) b";
            // Identical descriptive fields collapse into one row with summed amounts, and groups
            // netting to zero on both sides are dropped.
            s1 = s1 + Environment.NewLine + "  GROUP BY TransactionDate, TransactionDescription, AccountID, AccountName, Name, TransactionID, SourceDocument, IAFInvoice, SourceType, Balance, isGLDebit";
            s1 = s1 + Environment.NewLine + "  HAVING SUM(Debit) <> 0 OR SUM(Credit) <> 0";
            s1 = s1 + Environment.NewLine + ") a";
            // Rows are ordered by account, then by the mapped source label, date and transaction.
            // The last key places the rows matching the two listed type and direction combinations
            // after the others within a transaction. The loop below takes each account's first row
            // as its starting balance.
            s1 = s1 + Environment.NewLine + "ORDER BY AccountID,";
            s1 = s1 + Environment.NewLine + "  CASE SourceType WHEN '1' THEN 'AR' WHEN '2' THEN 'DN' WHEN '3' THEN 'CN' WHEN '4' THEN 'AP' WHEN '5' THEN 'SD' WHEN '6' THEN 'SC' ELSE SourceType END,";
            s1 = s1 + Environment.NewLine + "  TransactionDate, TransactionID,";
            s1 = s1 + Environment.NewLine + "  CASE WHEN (isGLDebit = 0 AND SourceType IN ('1','2','3')) OR (isGLDebit = 1 AND SourceType IN ('4','5','6')) THEN '1' ELSE '0' END";

            DataTable dt = JALRABEXUtility.getDataTable(s1, false);
            // sPrevious tracks the current account, and nPrevious its unrounded running balance.
            string sPrevious = ""; decimal nPrevious;
            nPrevious = 0;

            foreach (DataRow i in dt.Rows)
            {
                // Within an account, each row adds its debit and subtracts its credit. An opening
                // balance of 100 followed by a 30 debit gives 130, and a further 50 credit gives
                // 80. The rounded value is stored, while the unrounded one carries forward.
                if (sPrevious == string.Format("{0}", i["AccountID"]))
                {
                    nPrevious = nPrevious + JALRABEXConvert.ToDecimal(i["Debit"]) - JALRABEXConvert.ToDecimal(i["Credit"]);
                    i["Balance"] = JALRABEXMath.Round(nPrevious, iDec);
                }
                else
                {
                    // The first row of a new account supplies the starting balance from its own
                    // Balance column.
                    sPrevious = string.Format("{0}", i["AccountID"]);
                    nPrevious = JALRABEXConvert.ToDecimal(i["Balance"]);
                }
            }

            return dt;
        }

        private void cboPeriodFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cboPeriodTo_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the label's web address with the system's default handler.
        /// </summary>
        private void label3_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.iras.gov.sg");
        }

        /// <summary>
        /// Hand cursor while over the link label; MouseLeave sets it back to the default.
        /// </summary>
        private void label3_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void label3_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptIAF));
            this.btnOk = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.radXml = new System.Windows.Forms.RadioButton();
            this.radText = new System.Windows.Forms.RadioButton();
            this.lblTo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cboToYear = new JALRABEX.Utility.ccComboBox();
            this.cboFromYear = new JALRABEX.Utility.ccComboBox();
            this.cboToMonth = new JALRABEX.Utility.ccComboBox();
            this.cboFromMonth = new JALRABEX.Utility.ccComboBox();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Location = new System.Drawing.Point(402, 229);
            this.btnOk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 80);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "Generate";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblPeriod
            // 
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.BackColor = System.Drawing.Color.Transparent;
            this.lblPeriod.Location = new System.Drawing.Point(10, 10);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(44, 16);
            this.lblPeriod.TabIndex = 0;
            this.lblPeriod.Text = "Period";
            this.lblPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radXml
            // 
            this.radXml.AutoSize = true;
            this.radXml.BackColor = System.Drawing.Color.Transparent;
            this.radXml.Checked = true;
            this.radXml.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radXml.Location = new System.Drawing.Point(273, 244);
            this.radXml.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radXml.Name = "radXml";
            this.radXml.Size = new System.Drawing.Size(95, 20);
            this.radXml.TabIndex = 6;
            this.radXml.TabStop = true;
            this.radXml.Text = "XML Format";
            this.radXml.UseVisualStyleBackColor = false;
            // 
            // radText
            // 
            this.radText.AutoSize = true;
            this.radText.BackColor = System.Drawing.Color.Transparent;
            this.radText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radText.Location = new System.Drawing.Point(273, 272);
            this.radText.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radText.Name = "radText";
            this.radText.Size = new System.Drawing.Size(96, 20);
            this.radText.TabIndex = 7;
            this.radText.Text = "Text Format";
            this.radText.UseVisualStyleBackColor = false;
            // 
            // lblTo
            // 
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Location = new System.Drawing.Point(136, 34);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(40, 24);
            this.lblTo.TabIndex = 3;
            this.lblTo.Text = "To";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(10, 73);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(472, 70);
            this.label1.TabIndex = 8;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(66, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(148, 16);
            this.label2.TabIndex = 9;
            this.label2.Text = "IRAS Audit File (IAF)*";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(200, 121);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(141, 16);
            this.label3.TabIndex = 10;
            this.label3.Text = "http://www.iras.gov.sg";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            this.label3.MouseEnter += new System.EventHandler(this.label3_MouseEnter);
            this.label3.MouseLeave += new System.EventHandler(this.label3_MouseLeave);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(10, 155);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(472, 70);
            this.label4.TabIndex = 11;
            this.label4.Text = "Step 1: Select the data period which you are required to submit to IRAS.\r\nStep 2"
    + ": Click Generate and Save the file.\r\nStep 3: Attached the generated for submi" +
    "ssion to IRAS.";
            // 
            // cboToYear
            // 
            this.cboToYear.FormattingEnabled = true;
            this.cboToYear.Location = new System.Drawing.Point(238, 35);
            this.cboToYear.Name = "cboToYear";
            this.cboToYear.Size = new System.Drawing.Size(60, 24);
            this.cboToYear.TabIndex = 1047;
            // 
            // cboFromYear
            // 
            this.cboFromYear.FormattingEnabled = true;
            this.cboFromYear.Location = new System.Drawing.Point(78, 35);
            this.cboFromYear.Name = "cboFromYear";
            this.cboFromYear.Size = new System.Drawing.Size(60, 24);
            this.cboFromYear.TabIndex = 1046;
            // 
            // cboToMonth
            // 
            this.cboToMonth.FormattingEnabled = true;
            this.cboToMonth.Location = new System.Drawing.Point(173, 35);
            this.cboToMonth.Name = "cboToMonth";
            this.cboToMonth.Size = new System.Drawing.Size(60, 24);
            this.cboToMonth.TabIndex = 1045;
            // 
            // cboFromMonth
            // 
            this.cboFromMonth.FormattingEnabled = true;
            this.cboFromMonth.Location = new System.Drawing.Point(13, 35);
            this.cboFromMonth.Name = "cboFromMonth";
            this.cboFromMonth.Size = new System.Drawing.Size(60, 24);
            this.cboFromMonth.TabIndex = 1044;
            // 
            // frmRptIAF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 322);
            this.Controls.Add(this.cboToYear);
            this.Controls.Add(this.cboFromYear);
            this.Controls.Add(this.cboToMonth);
            this.Controls.Add(this.cboFromMonth);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.radXml);
            this.Controls.Add(this.radText);
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.btnOk);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRptIAF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "IAF";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.Load += new System.EventHandler(this.Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
