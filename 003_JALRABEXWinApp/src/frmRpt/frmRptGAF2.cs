/*
 * Lets the user pick a range of reporting periods and writes an audit file for it, either as XML
 * or as pipe-delimited text, with a company header, purchase lines, supply lines, ledger entries
 * and a footer of counts and totals. Form_Load fills both period lists from the distinct sF5Date
 * values of the company's GL rows. btnOk_Click stores the chosen range in sFrom and sTo, and
 * selectFileLocation stores the target path in sFile; both must happen before either generator
 * runs. Both generators call getAP, getAR and getGL, which build their SQL from the current period
 * combo text. The generators add up totals while they write each section, so the footer always
 * matches the detail rows written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace JALRABEX.WinApp.frmRpt
{
    public class frmRptGAF2 : Utility.ccForm
    {
        /// <summary>
        /// Written into the header as ProductVersion in XML and as a header field in text; the next
        /// field is written as GAFVersion.
        /// </summary>
        private string sProductVersion = "Sample Ledger Suite V10 Plus SQL Edition";
        private string sIAFVersion = "IAFv2.0.0";

        /// <summary>
        /// Output path. selectFileLocation sets it and both generators read it, so it is only valid
        /// after the save dialog has been confirmed.
        /// </summary>
        private string sFile;
        /// <summary>
        /// Period start and end text with dots turned into hyphens, set in btnOk_Click. getGL also
        /// parses sFrom as a date for the opening-balance rows.
        /// </summary>
        private string sFrom;
        private string sTo;

        private Button btnOk;
        
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private Utility.ccComboBox cboPeriodFrom;
        private Label lblPeriod;
        private RadioButton radXml;
        private RadioButton radText;
        private Utility.ccComboBox cboPeriodTo;
        private Label lblTo;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;

        /// <summary>
        /// All layout and event wiring is done in InitializeComponent.
        /// </summary>
        public frmRptGAF2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the From and To lists before the form is shown, with the wait cursor on while the
        /// query runs.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            StartPosition = FormStartPosition.CenterScreen;

            // Clears the main menu's status text while this form is open. Form_FormClosing sets it
            // back to this form's Name.
            CurrentApp.fMenu.MenuTextStatus("");

            List<string> dtPeriod = new List<string>();
            // DISTINCT and ORDER BY give one row per period in sorted order. Both lists are filled
            // from the same rows, so index i in one list always pairs with index i in the other,
            // and the period handlers depend on that.
            string zSQL = "SELECT DISTINCT sF5Date FROM jalrabexGL WHERE sCompanyCode = '" + Utility.CurrentAccess.sCompanyCode + "' AND sF5Date IS NOT NULL ORDER BY sF5Date";
            DataSet dsPeriod = Utility.JALRABEXUtility.getDataSet(zSQL, false);
            foreach (DataRow dr in dsPeriod.Tables[0].Rows)
            {
                // Each sF5Date must contain a '-'. The text before it goes to the From list and
                // the text after it goes to the To list, trimmed. A value with no '-' makes
                // zDate[1] throw.
                string[] zDate = dr["sF5Date"].ToString().Split('-');
                cboPeriodFrom.Items.Add(zDate[0].Trim());
                cboPeriodTo.Items.Add(zDate[1].Trim());
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Hands the menu status text back when the form closes.
        /// </summary>
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            CurrentApp.fMenu.MenuTextStatus(Name);
            
        }
                
        /// <summary>
        /// Checks that a range is chosen, asks for a save path in the selected format, runs the
        /// matching generator and reports the result.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only the From list is checked. With a From value selected, the To list normally
            // holds a value too, because the period handlers copy the index across.
            if (cboPeriodFrom.SelectedIndex == -1)
            {
                Utility.JALRABEXMessageBox.Show("No Range Selected");
                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                bool bGenerated = false;
                string[] zPeriod = cboPeriodFrom.Text.Split('-');

                // Each '.' becomes '-' in the values written as PeriodStart and PeriodEnd. getAP,
                // getAR and getGL still filter on the raw combo text, not on these fields.
                sFrom = cboPeriodFrom.Text.Replace('.','-').Trim();
                sTo = cboPeriodTo.Text.Replace('.','-').Trim();

                // If neither radio button is checked, nothing is written and bGenerated stays
                // false.
                if (radXml.Checked)
                {
                    if (selectFileLocation("XML"))
                        bGenerated = generateIAF_XML();
                }
                else if (radText.Checked)
                {
                    if (selectFileLocation("TXT"))
                        bGenerated = generateIAF_TXT();
                }

                // bGenerated is false when the user cancels the dialog, so a cancel shows no
                // message at all.
                if (bGenerated)
                    Utility.JALRABEXMessageBox.Show("IAF file generated", "IAF Generation");
            }
            catch
            {
                Utility.JALRABEXMessageBox.Show("IAF file generation error", "IAF Generation");
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Writes the whole XML document in one pass: Companies header, Purchases, Supplies,
        /// Ledger, then a Footer built from totals gathered during the loops. It returns true only
        /// after the writer is closed. Any exception reaches the catch in btnOk_Click.
        /// </summary>
        private bool generateIAF_XML()
        {
            XmlWriter xmlWriter = XmlWriter.Create(sFile);

            // The true argument writes standalone="yes" in the XML declaration.
            xmlWriter.WriteStartDocument(true);
            xmlWriter.WriteStartElement("GSTAuditFile");
            {
                xmlWriter.WriteStartElement("Companies");
                xmlWriter.WriteStartElement("Company");
                xmlWriter.WriteElementString("BusinessName", Utility.CurrentAccess.sCompanyName);
                xmlWriter.WriteElementString("BusinessRN", Utility.CurrentAccess.sCompanyRegNum);
                xmlWriter.WriteElementString("GSTNumber", Utility.CurrentAccess.sCompanyGstNum);
                xmlWriter.WriteElementString("PeriodStart", sFrom);
                xmlWriter.WriteElementString("PeriodEnd", sTo);
                // GAFCreationDate comes from the app's own clock, not DateTime.Now.
                xmlWriter.WriteElementString("GAFCreationDate", Utility.JALRABEXDate.Now().ToString("yyyy-MM-dd"));
                xmlWriter.WriteElementString("ProductVersion", sProductVersion);
                xmlWriter.WriteElementString("GAFVersion", sIAFVersion);
                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndElement();

                // iCount, nPTotal and nPGSTTotal are filled by the purchase loop and written only
                // in the Footer.
                int iCount = 0;
                decimal nPTotal = 0, nPGSTTotal = 0;
                int iPLine = 0;
                string zPName = "";

                DataTable dtPurchase = getAP();
                xmlWriter.WriteStartElement("Purchases");
                foreach (DataRow dr in dtPurchase.Rows)
                {
                    // Line numbers come from one of two sources. If InvoiceNo contains "|-|", the
                    // text before it is the invoice number and the text after it is the line
                    // number. Otherwise, adjacent rows with the same invoice restart at 1 on a new
                    // invoice and count up on a repeat. For example, rows A, A, B give 1, 2, 1,
                    // and rows X|-|3 then X give 3 then 4.
                    string zInvoiceNo = dr["InvoiceNo"].ToString();

                    if (zInvoiceNo.Contains("|-|"))
                    {
                        string[] zInfo = zInvoiceNo.Split(new string[] { "|-|" }, StringSplitOptions.None);
                        zPName = zInfo[0];
                        iPLine = Utility.JALRABEXConvert.ToInt32(zInfo[1]);
                    }
                    else
                    {
                        // The count depends on getAP's ORDER BY TransactionID. Rows of one invoice
                        // that are not adjacent each restart at 1.
                        if (zPName != zInvoiceNo)
                        {
                            iPLine = 1;
                            zPName = dr["InvoiceNo"].ToString();
                        }
                        else
                            iPLine++;
                    }

                    xmlWriter.WriteStartElement("Purchase");
                    xmlWriter.WriteElementString("SupplierName", dr["SupplierName"].ToString());
                    xmlWriter.WriteElementString("SupplierBRN", dr["SupplierUEN"].ToString());
                    xmlWriter.WriteElementString("InvoiceDate", Utility.JALRABEXConvert.ToDateTime(dr["InvoiceDate"]).ToString("yyyy-MM-dd"));
                    xmlWriter.WriteElementString("InvoiceNumber", zPName);
                    // ImportDeclarationNo is left out when PermitNo is blank. The text format
                    // always writes that field, even when it is empty.
                    if (dr["PermitNo"].ToString().Trim() != "")
                        xmlWriter.WriteElementString("ImportDeclarationNo", dr["PermitNo"].ToString());
                    xmlWriter.WriteElementString("LineNumber", iPLine.ToString());
                    xmlWriter.WriteElementString("ProductDescription", dr["ProductDescription"].ToString());
                    // The ...MYR elements take their values from the ...SGD columns, which getAP
                    // sums from the local-amount fields. Values use default decimal formatting,
                    // unlike the Footer's fixed two places.
                    xmlWriter.WriteElementString("PurchaseValueMYR", Utility.JALRABEXConvert.ToDecimal(dr["PurchaseValueSGD"]).ToString());
                    xmlWriter.WriteElementString("GSTValueMYR", Utility.JALRABEXConvert.ToDecimal(dr["GSTValueSGD"]).ToString());
                    xmlWriter.WriteElementString("TaxCode", dr["TaxCode"].ToString());
                    xmlWriter.WriteElementString("FCYCode", dr["FCYCode"].ToString());
                    xmlWriter.WriteElementString("PurchaseFCY", Utility.JALRABEXConvert.ToDecimal(dr["PurchaseFCY"]).ToString());
                    xmlWriter.WriteElementString("GSTFCY", Utility.JALRABEXConvert.ToDecimal(dr["GSTFCY"]).ToString());
                    xmlWriter.WriteEndElement();

                    // These are the same converted values written above, so the footer totals
                    // match the detail elements.
                    nPTotal += Utility.JALRABEXConvert.ToDecimal(dr["PurchaseValueSGD"]);
                    nPGSTTotal += Utility.JALRABEXConvert.ToDecimal(dr["GSTValueSGD"]);

                    iCount++;
                }
                xmlWriter.WriteEndElement();


                int iSCount = 0;
                decimal nSTotal = 0, nSGSTTotal = 0;
                int iSLine = 0;
                string zSName = "";

                DataTable dtSupply = getAR();
                xmlWriter.WriteStartElement("Supplies");
                // Same invoice/line-number logic as the purchase loop, with its own zSName and
                // iSLine, so the supply numbering does not continue from purchases.
                foreach (DataRow dr in dtSupply.Rows)
                {
                    string zInvoiceNo = dr["InvoiceNo"].ToString();

                    if (zInvoiceNo.Contains("|-|"))
                    {
                        string[] zInfo = zInvoiceNo.Split(new string[] { "|-|" }, StringSplitOptions.None);
                        zSName = zInfo[0];
                        iSLine = Utility.JALRABEXConvert.ToInt32(zInfo[1]);
                    }
                    else
                    {
                        if (zSName != zInvoiceNo)
                        {
                            iSLine = 1;
                            zSName = dr["InvoiceNo"].ToString();
                        }
                        else
                            iSLine++;
                    }

                    xmlWriter.WriteStartElement("Supply");
                    xmlWriter.WriteElementString("CustomerName", dr["CustomerName"].ToString());
                    xmlWriter.WriteElementString("CustomerBRN", dr["CustomerUEN"].ToString());
                    xmlWriter.WriteElementString("InvoiceDate", Utility.JALRABEXConvert.ToDateTime(dr["InvoiceDate"]).ToString("yyyy-MM-dd"));
                    xmlWriter.WriteElementString("InvoiceNumber", zSName);
                    xmlWriter.WriteElementString("LineNumber", iSLine.ToString());
                    xmlWriter.WriteElementString("ProductDescription", dr["ProductDescription"].ToString());
                    xmlWriter.WriteElementString("SupplyValueMYR", Utility.JALRABEXConvert.ToDecimal(dr["SupplyValueSGD"]).ToString());
                    xmlWriter.WriteElementString("GSTValueMYR", Utility.JALRABEXConvert.ToDecimal(dr["GSTValueSGD"]).ToString());
                    xmlWriter.WriteElementString("TaxCode", dr["TaxCode"].ToString());
                    // getAR fills Country from sIAFPermit. The element is left out when that value
                    // is blank.
                    if (dr["Country"].ToString().Trim() != "")
                        xmlWriter.WriteElementString("Country", dr["Country"].ToString());
                    xmlWriter.WriteElementString("FCYCode", dr["FCYCode"].ToString());
                    xmlWriter.WriteElementString("SupplyFCY", Utility.JALRABEXConvert.ToDecimal(dr["SupplyFCY"]).ToString());
                    xmlWriter.WriteElementString("GSTFCY", Utility.JALRABEXConvert.ToDecimal(dr["GSTFCY"]).ToString());
                    xmlWriter.WriteEndElement();

                    nSTotal += Utility.JALRABEXConvert.ToDecimal(dr["SupplyValueSGD"]);
                    nSGSTTotal += Utility.JALRABEXConvert.ToDecimal(dr["GSTValueSGD"]);

                    iSCount++;
                }
                xmlWriter.WriteEndElement();


                decimal nLTotalDebit = 0, nLTotalCredit = 0, nLTotalBalance = 0;
                string zCName = "";
                decimal nBalance = 0;
                int iLCount = 0;

                DataTable dtLedger = getGL();
                xmlWriter.WriteStartElement("Ledger");
                foreach (DataRow dr in dtLedger.Rows)
                {
                    // Name, TransactionID, SourceDocumentID and SourceType are only written when
                    // non-blank. getGL's opening-balance rows have NULL in those columns, so those
                    // entries carry none of them.
                    xmlWriter.WriteStartElement("LedgerEntry");
                    xmlWriter.WriteElementString("TransactionDate", Utility.JALRABEXConvert.ToDateTime(dr["TransactionDate"]).ToString("yyyy-MM-dd"));
                    xmlWriter.WriteElementString("AccountID", dr["AccountID"].ToString());
                    xmlWriter.WriteElementString("AccountName", dr["AccountName"].ToString());
                    xmlWriter.WriteElementString("TransactionDescription", dr["TransactionDescription"].ToString());
                    if (dr["Name"].ToString().Trim() != "")
                        xmlWriter.WriteElementString("Name", dr["Name"].ToString());
                    if (dr["TransactionID"].ToString().Trim() != "")
                        xmlWriter.WriteElementString("TransactionID", dr["TransactionID"].ToString());
                    if (dr["SourceDocumentID"].ToString().Trim() != "")
                        xmlWriter.WriteElementString("SourceDocumentID", dr["SourceDocumentID"].ToString());
                    if (dr["SourceType"].ToString().Trim() != "")
                        xmlWriter.WriteElementString("SourceType", dr["SourceType"].ToString());
                    xmlWriter.WriteElementString("Debit", Utility.JALRABEXConvert.ToDecimal(dr["Debit"]).ToString());
                    xmlWriter.WriteElementString("Credit", Utility.JALRABEXConvert.ToDecimal(dr["Credit"]).ToString());
                    xmlWriter.WriteElementString("Balance", Utility.JALRABEXConvert.ToDecimal(dr["Balance"]).ToString());
                    xmlWriter.WriteEndElement();

                    nLTotalDebit += Utility.JALRABEXConvert.ToDecimal(dr["Debit"]);
                    nLTotalCredit += Utility.JALRABEXConvert.ToDecimal(dr["Credit"]);
                    // Sums one closing balance per account. nBalance follows the Balance of the
                    // latest row of the current account and is added to the total when the next
                    // AccountID begins or the rows end. This depends on getGL keeping each account's rows
                    // together.
                    if (zCName == "")
                    {
                        zCName = dr["AccountID"].ToString();
                        nBalance = Utility.JALRABEXConvert.ToDecimal(dr["Balance"]);
                    }
                    else if (zCName != dr["AccountID"].ToString())
                    {
                        nLTotalBalance += nBalance;
                        zCName = dr["AccountID"].ToString();
                        nBalance = Utility.JALRABEXConvert.ToDecimal(dr["Balance"]);
                    }
                    else
                        nBalance = Utility.JALRABEXConvert.ToDecimal(dr["Balance"]);
                        
                    iLCount++;
                }
                // Adds the final account's balance, which the loop never adds because no later
                // AccountID follows. For example, account A with balances 100 then 150, then
                // account B with 20, gives 150 + 20 = 170. An empty ledger adds 0.
                nLTotalBalance += nBalance;
                xmlWriter.WriteEndElement();

                // Counts are plain integers and amounts are fixed to two decimals with "0.00".
                xmlWriter.WriteStartElement("Footer");
                xmlWriter.WriteElementString("TotalPurchaseCount", iCount.ToString());
                xmlWriter.WriteElementString("TotalPurchaseAmount", nPTotal.ToString("0.00"));
                xmlWriter.WriteElementString("TotalPurchaseAmountGST", nPGSTTotal.ToString("0.00"));

                xmlWriter.WriteElementString("TotalSupplyCount", iSCount.ToString());
                xmlWriter.WriteElementString("TotalSupplyAmount", nSTotal.ToString("0.00"));
                xmlWriter.WriteElementString("TotalSupplyAmountGST", nSGSTTotal.ToString("0.00"));

                xmlWriter.WriteElementString("TotalLedgerCount", iLCount.ToString());
                xmlWriter.WriteElementString("TotalLedgerDebit", nLTotalDebit.ToString("0.00"));
                xmlWriter.WriteElementString("TotalLedgerCredit", nLTotalCredit.ToString("0.00"));
                xmlWriter.WriteElementString("TotalLedgerBalance", nLTotalBalance.ToString("0.00"));
                xmlWriter.WriteEndElement();

                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndDocument();
            // Close flushes the buffered output to sFile.
            xmlWriter.Close();


            return true;
        }

        /// <summary>
        /// Writes the same content as the XML version as '|'-separated lines: one C header line,
        /// then P lines for purchases, S lines for supplies and L lines for ledger entries, then
        /// one F footer line. Every line ends with a trailing '|'.
        /// </summary>
        private bool generateIAF_TXT()
        {
            Utility.JALRABEXUtility.DeleteFile(sFile);

            string zLine;
            string zFooter;
            
            TextWriter tw = File.CreateText(sFile);

            // The footer is built up in pieces: after purchases, after supplies and after the
            // ledger. It is written only as the last line.
            zFooter = "F|";
            tw.WriteLine("C|" + Utility.CurrentAccess.sCompanyName + "|" + 
                Utility.CurrentAccess.sCompanyRegNum + "|" + Utility.CurrentAccess.sCompanyGstNum + "|" +
                sFrom + "|" + sTo + "|" + Utility.JALRABEXDate.Now().ToString("yyyy-MM-dd") + "|" +
                sProductVersion + "|" + sIAFVersion + "|");

            // iCount is reused for each section and reset to 0 before supplies and before the
            // ledger.
            int iCount = 0;
            decimal nPTotal = 0, nPGSTTotal = 0;
            int iPLine = 0;
            string zPName = "";

            DataTable dtRetAP = getAP();
            foreach (DataRow dr in dtRetAP.Rows)
            {
                string zInvoiceNo = dr["InvoiceNo"].ToString();

                // Same invoice/line-number rule as the XML purchases, so both formats number lines
                // the same way.
                if (zInvoiceNo.Contains("|-|"))
                {
                    string[] zInfo = zInvoiceNo.Split(new string[] { "|-|" }, StringSplitOptions.None);
                    zPName = zInfo[0];
                    iPLine = Utility.JALRABEXConvert.ToInt32(zInfo[1]);
                }
                else
                {
                    if (zPName != zInvoiceNo)
                    {
                        iPLine = 1;
                        zPName = dr["InvoiceNo"].ToString();
                    }
                    else
                        iPLine++;
                }

                // DataRow values are joined through their ToString, so a DBNull field becomes an
                // empty field. Amounts go out as the database value's own text, not with "0.00".
                zLine = "P|" + dr["SupplierName"] + "|";
                zLine += dr["SupplierUEN"] + "|";
                zLine += Utility.JALRABEXConvert.ToDateTime(dr["InvoiceDate"]).ToString("yyyy-MM-dd") + "|";
                // Any '|' in the invoice number or description becomes a space so the field count
                // per line stays fixed. Other text fields are written as they are.
                zLine += zPName.Replace("|", " ") + "|";
                zLine += dr["PermitNo"] + "|";
                zLine += iPLine.ToString() + "|";
                zLine += dr["ProductDescription"].ToString().Replace("|", " ") + "|";
                zLine += dr["PurchaseValueSGD"] + "|";
                zLine += dr["GSTValueSGD"] + "|";
                zLine += dr["TaxCode"] + "|";
                zLine += dr["FCYCode"] + "|";
                zLine += dr["PurchaseFCY"] + "|";
                zLine += dr["GSTFCY"] + "|";
                tw.WriteLine(zLine);

                nPTotal += Utility.JALRABEXConvert.ToDecimal(dr["PurchaseValueSGD"]);
                nPGSTTotal += Utility.JALRABEXConvert.ToDecimal(dr["GSTValueSGD"]);

                iCount++;
            }
            // Appends purchase count, total value and total GST to the footer, each as two-decimal
            // text.
            zFooter = zFooter + iCount.ToString() + "|" + nPTotal.ToString("0.00") + "|" + nPGSTTotal.ToString("0.00") + "|";


            iCount = 0;
            decimal nSTotal = 0, nSGSTTotal = 0;
            int iSLine = 0;
            string zSName = "";

            DataTable dtRetAR = getAR();
            foreach (DataRow dr in dtRetAR.Rows)
            {
                string zInvoiceNo = dr["InvoiceNo"].ToString();

                if (zInvoiceNo.Contains("|-|"))
                {
                    string[] zInfo = zInvoiceNo.Split(new string[] { "|-|" }, StringSplitOptions.None);
                    zSName = zInfo[0];
                    iSLine = Utility.JALRABEXConvert.ToInt32(zInfo[1]);
                }
                else
                {
                    if (zSName != zInvoiceNo)
                    {
                        iSLine = 1;
                        zSName = dr["InvoiceNo"].ToString();
                    }
                    else
                        iSLine++;
                }

                zLine = "S|" + dr["CustomerName"] + "|";
                zLine += dr["CustomerUEN"] + "|";
                zLine += Utility.JALRABEXConvert.ToDateTime(dr["InvoiceDate"]).ToString("yyyy-MM-dd") + "|";
                zLine += zSName.Replace("|", " ") + "|";
                zLine += iSLine.ToString() + "|";
                zLine += dr["ProductDescription"].ToString().Replace("|", " ") + "|";
                zLine += dr["SupplyValueSGD"] + "|";
                zLine += dr["GSTValueSGD"] + "|";
                zLine += dr["TaxCode"] + "|";
                // Country is always written here, even when empty, which keeps S lines at a fixed
                // number of fields.
                zLine += dr["Country"] + "|";
                zLine += dr["FCYCode"] + "|";
                zLine += dr["SupplyFCY"] + "|";
                zLine += dr["GSTFCY"] + "|";
                tw.WriteLine(zLine);

                nSTotal += Utility.JALRABEXConvert.ToDecimal(dr["SupplyValueSGD"]);
                nSGSTTotal += Utility.JALRABEXConvert.ToDecimal(dr["GSTValueSGD"]);

                iCount++;
            }
            // Appends the supply count and totals after the purchase part of the footer.
            zFooter = zFooter + iCount.ToString() + "|" + nSTotal.ToString("0.00") + "|" + nSGSTTotal.ToString("0.00") + "|";


            decimal nLTotalDebit = 0, nLTotalCredit = 0, nLTotalBalance = 0;

            iCount = 0;
            string zCName = "";
            decimal nBalance = 0;

            DataTable dtRetGL = getGL();
            foreach (DataRow dr in dtRetGL.Rows)
            {
                zLine = "L|" + Utility.JALRABEXConvert.ToDateTime(dr["TransactionDate"]).ToString("yyyy-MM-dd") + "|";
                zLine += dr["AccountID"] + "|";
                zLine += dr["AccountName"] + "|";
                zLine += dr["TransactionDescription"].ToString().Replace("|", " ") + "|";
                zLine += dr["Name"] + "|";
                zLine += dr["TransactionID"] + "|";
                zLine += dr["SourceDocumentID"].ToString().Replace("|", " ") + "|";
                zLine += dr["SourceType"] + "|";
                zLine += dr["Debit"] + "|";
                zLine += dr["Credit"] + "|";
                zLine += dr["Balance"] + "|";
                tw.WriteLine(zLine);

                nLTotalDebit += Utility.JALRABEXConvert.ToDecimal(dr["Debit"]);
                nLTotalCredit += Utility.JALRABEXConvert.ToDecimal(dr["Credit"]);

                // Same per-account closing-balance sum as the XML ledger: the last Balance seen
                // for each AccountID is added when the account changes, plus once after the loop.
                if (zCName == "")
                {
                    zCName = dr["AccountID"].ToString();
                    nBalance = Utility.JALRABEXConvert.ToDecimal(dr["Balance"]);
                }
                else if (zCName != dr["AccountID"].ToString())
                {
                    nLTotalBalance += nBalance;
                    zCName = dr["AccountID"].ToString();
                    nBalance = Utility.JALRABEXConvert.ToDecimal(dr["Balance"]);
                }
                else
                    nBalance = Utility.JALRABEXConvert.ToDecimal(dr["Balance"]);
                
                iCount++;

            }
            nLTotalBalance += nBalance;
            // Appends the ledger count, debit, credit and balance totals, which completes the
            // footer line.
            zFooter = zFooter + iCount.ToString() + "|" + nLTotalDebit.ToString("0.00") + "|" + nLTotalCredit.ToString("0.00") + "|" + nLTotalBalance.ToString("0.00") + "|";
            tw.WriteLine(zFooter);

            tw.Close();

            return true;
        }
        

        /// <summary>
        /// Shows the save dialog set up for the requested type ("XML" or anything else for text).
        /// It sets sFile and returns true, or returns false only on Cancel.
        /// </summary>
        private bool selectFileLocation(string sType)
        {
            saveFileDialog.Title = "Select Location to Save File";
            saveFileDialog.InitialDirectory = @"C:\";
            // The default file name is IAF_ followed by the current local time in yyyyMMdd_HHmmss
            // form.
            saveFileDialog.FileName = "IAF_" + DateTime.Now.ToString("yyyyMMdd_HHmmss");
            if (sType == "XML")
                saveFileDialog.Filter = "XML Files|*.xml";
            else
                saveFileDialog.Filter = "Text Files|*.txt";
            saveFileDialog.FilterIndex = 1;
            // The user has already confirmed overwriting an existing file at this point, so
            // deleting it below does not discard anything unasked.
            saveFileDialog.OverwritePrompt = true;

            if (saveFileDialog.ShowDialog() == DialogResult.Cancel)
                return false;

            sFile = saveFileDialog.FileName;

            Utility.JALRABEXUtility.DeleteFile(sFile);

            return true;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; null becomes
        /// an empty string. For example, a'b becomes a''b.
        /// </summary>
        private static string sqlText(string sValue)
        {
            return (sValue ?? "").Replace("'", "''");
        }


        private void getIAFTotalDebitCredit(DataTable dt, out decimal nAmt1, out decimal nAmt2, out int iCount)
        {
            nAmt1 = 0;
            nAmt2 = 0;
            iCount = 0;

            foreach (DataRow dr in dt.Rows)
            {
                nAmt1 += Utility.JALRABEXConvert.ToDecimal(dr["Debit"]);
                nAmt2 += Utility.JALRABEXConvert.ToDecimal(dr["Credit"]);
                iCount++;
            }
        }

        /// <summary>
        /// Returns one row per purchase line for sTaxType 'I' GL rows whose sF5Date falls within
        /// the chosen From and To text. Rows are grouped per document and line fields, and amounts
        /// are signed positive for debits.
        /// </summary>
        private DataTable getAP()
        {
            string zSql = "SELECT SupplierName, SupplierUEN, InvoiceDate, InvoiceNo, PermitNo, ProductDescription, TaxCode, FCYCode, TransactionID,";
            zSql += Environment.NewLine + "SUM(TaxLAmt) AS PurchaseValueSGD, SUM(GLLAmt) AS GSTValueSGD, SUM(TaxTAmt) AS PurchaseFCY, SUM(GLTAmt) AS GSTFCY";
            zSql += Environment.NewLine + "FROM (";
            // The party name and number come from the business partner table when the GL row has
            // an sBPCode, and from the GL row's own sIAF fields otherwise.
            zSql += Environment.NewLine + "  SELECT sDocuNum, (CASE WHEN gl.sBPCode IS NULL THEN sIAFName ELSE sBPName END) AS SupplierName, (CASE WHEN gl.sBPCode IS NULL THEN sIAFUEN ELSE sBPUEN END) AS SupplierUEN,";
            zSql += Environment.NewLine + "  dtIAFDate AS InvoiceDate, sIAFInvoice AS InvoiceNo, sIAFPermit as PermitNo, sIAFDescription AS ProductDescription, sTaxIras AS TaxCode,";
            // Rows in the company's GST currency get FCYCode 'XXX', and their two foreign amounts
            // below are forced to 0, so only foreign-currency rows carry FCY values.
            zSql += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + Utility.CurrentAccess.sCompanyGstCurrency + "' THEN 'XXX' ELSE sCurrencyCode END) AS FCYCode,";
            zSql += Environment.NewLine + "  (CASE WHEN isGLDebit = 1 THEN nTaxLAmt ELSE -nTaxLAmt END) AS TaxLAmt,";
            zSql += Environment.NewLine + "  (CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END) AS GLLAmt,";
            zSql += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + Utility.CurrentAccess.sCompanyGstCurrency + "' THEN 0 ELSE (CASE WHEN isGLDebit = 1 THEN nTaxTAmt ELSE -nTaxTAmt END) END) AS TaxTAmt,";
            zSql += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + Utility.CurrentAccess.sCompanyGstCurrency + "' THEN 0 ELSE (CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) END) AS GLTAmt,";
            // TransactionID is iGLGroup unless sIAFSourceDocID contains "|-|". In that case it is
            // the text after the separator; the +3 skips the three separator characters.
            zSql += Environment.NewLine + "  (CASE WHEN charIndex('|-|', sIAFSourceDocID) = 0 THEN iGLGroup ELSE SUBSTRING(sIAFSourceDocID, charIndex('|-|', sIAFSourceDocID) + 3, LEN(sIAFSourceDocID)) END) AS TransactionID";
            zSql += Environment.NewLine + "  FROM jalrabexGL gl";
            zSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode";
            zSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode";
            zSql += Environment.NewLine + "  WHERE sCompanyCode = '" + Utility.CurrentAccess.sCompanyCode + "' AND sTaxType = 'I'";
            zSql += Environment.NewLine + "  AND sF5Date >= '" + sqlText(cboPeriodFrom.Text) + "' AND sF5Date <= '" + sqlText(cboPeriodTo.Text) + "'";
            zSql += Environment.NewLine + "  ";
            zSql += Environment.NewLine + ") a";
            // Grouping also includes sDocuNum, so identical line details from different documents
            // stay as separate rows.
            zSql += Environment.NewLine + "GROUP BY sDocuNum, SupplierName, SupplierUEN, InvoiceDate, InvoiceNo, PermitNo, ProductDescription, TaxCode, FCYCode, TransactionID";
            // Drops groups whose four sums are all zero, such as a debit and a credit of the same
            // amount cancelling out.
            zSql += Environment.NewLine + "HAVING NOT (SUM(TaxLAmt) = 0 AND SUM(GLLAmt) = 0 AND SUM(TaxTAmt) = 0 AND SUM(GLTAmt) = 0)";
            // This order drives the line numbering in both generators.
            zSql += Environment.NewLine + "ORDER BY TransactionID";

            return Utility.JALRABEXUtility.getDataTable(zSql, false);
        }

        /// <summary>
        /// Mirrors getAP for sTaxType 'O' rows, but credits count as positive. sIAFPermit is
        /// returned as Country instead of PermitNo.
        /// </summary>
        private DataTable getAR()
        {
            string zSql = "SELECT CustomerName, CustomerUEN, InvoiceDate, InvoiceNo, Country, ProductDescription, TaxCode, FCYCode, ";
            zSql += Environment.NewLine + "SUM(TaxLAmt) AS SupplyValueSGD, SUM(GLLAmt) AS GSTValueSGD, SUM(TaxTAmt) AS SupplyFCY, SUM(GLTAmt) AS GSTFCY  ";
            zSql += Environment.NewLine + "FROM (";
            zSql += Environment.NewLine + "  SELECT sDocuNum, (CASE WHEN gl.sBPCode IS NULL THEN sIAFName ELSE sBPName END) AS CustomerName, (CASE WHEN gl.sBPCode IS NULL THEN sIAFUEN ELSE sBPUEN END) AS CustomerUEN,";
            zSql += Environment.NewLine + "  dtIAFDate AS InvoiceDate, sIAFInvoice AS InvoiceNo, sIAFPermit as Country, sIAFDescription AS ProductDescription, sTaxIras AS TaxCode,";
            zSql += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + Utility.CurrentAccess.sCompanyGstCurrency + "' THEN 'XXX' ELSE sCurrencyCode END) AS FCYCode,";
            // isGLDebit = 0 here versus 1 in getAP, so a credit of 100 becomes +100 in the supply
            // values and a debit of 100 becomes -100.
            zSql += Environment.NewLine + "  (CASE WHEN isGLDebit = 0 THEN nTaxLAmt ELSE -nTaxLAmt END) AS TaxLAmt,";
            zSql += Environment.NewLine + "  (CASE WHEN isGLDebit = 0 THEN nGLLAmt ELSE -nGLLAmt END) AS GLLAmt,";
            zSql += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + Utility.CurrentAccess.sCompanyGstCurrency + "' THEN 0 ELSE (CASE WHEN isGLDebit = 0 THEN nTaxTAmt ELSE -nTaxTAmt END) END) AS TaxTAmt,";
            zSql += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + Utility.CurrentAccess.sCompanyGstCurrency + "' THEN 0 ELSE (CASE WHEN isGLDebit = 0 THEN nGLTAmt ELSE -nGLTAmt END) END) AS GLTAmt,";
            zSql += Environment.NewLine + "  (CASE WHEN charIndex('|-|', sIAFSourceDocID) = 0 THEN iGLGroup ELSE SUBSTRING(sIAFSourceDocID, charIndex('|-|', sIAFSourceDocID) + 3, LEN(sIAFSourceDocID)) END) AS TransactionID";
            zSql += Environment.NewLine + "  FROM jalrabexGL gl";
            zSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode";
            zSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode";
            zSql += Environment.NewLine + "  WHERE sCompanyCode = '" + Utility.CurrentAccess.sCompanyCode + "' AND sTaxType = 'O'";
            zSql += Environment.NewLine + "  AND sF5Date >= '" + sqlText(cboPeriodFrom.Text) + "' AND sF5Date <= '" + sqlText(cboPeriodTo.Text) + "'";
            zSql += Environment.NewLine + ") a";
            zSql += Environment.NewLine + "GROUP BY sDocuNum, CustomerName, CustomerUEN, InvoiceDate, InvoiceNo, Country, ProductDescription, TaxCode, FCYCode, TransactionID";
            zSql += Environment.NewLine + "HAVING NOT (SUM(TaxLAmt) = 0 AND SUM(GLLAmt) = 0 AND SUM(TaxTAmt) = 0 AND SUM(GLTAmt) = 0)";
            zSql += Environment.NewLine + "ORDER BY TransactionID";

            return Utility.JALRABEXUtility.getDataTable(zSql, false);
        }

        /// <summary>
        /// Builds ledger rows for each chart account: one opening-balance row followed by that
        /// account's grouped period transactions. It then fills in the running Balance of each
        /// transaction row in memory. Output is ordered by AccountID, so each account's rows are
        /// contiguous, which the generators' closing-balance sums rely on.
        /// </summary>
        private DataTable getGL()
        {
            // Running balances are rounded to the decimal places of the company's GST currency.
            int iDecPlace = Utility.JALRABEXUtility.getDecimalPlace(Utility.CurrentAccess.sCompanyGstCurrency);

                string zSql;
                zSql = "SELECT TransactionDate, TransactionDescription, AccountID, AccountName, Name, TransactionID,";
                // The invoice is shown as the source document unless it is NULL or the same as the
                // source document ID.
                zSql += Environment.NewLine + "CASE WHEN IAFInvoice IS NULL OR IAFInvoice = SourceDocumentID THEN SourceDocumentID ELSE IAFInvoice END AS SourceDocumentID,";
                // Single-digit source type codes become two-letter labels, and any other value
                // passes through unchanged.
                zSql += Environment.NewLine + "CASE SourceType WHEN '1' THEN 'AR' WHEN '2' THEN 'DN' WHEN '3' THEN 'CN' WHEN '4' THEN 'AP' WHEN '5' THEN 'SD' WHEN '6' THEN 'SC' ELSE SourceType END AS SourceType,";
                zSql += Environment.NewLine + "Debit, Credit, Balance";
                zSql += Environment.NewLine + "FROM (";
                // One opening row per chart account, dated at the start of the period. Balance is
                // the signed total of nGLAAmt (debits minus credits) for all GL rows before the
                // From period. The LEFT JOIN with ISNULL gives 0 to accounts with no earlier rows.
                zSql += Environment.NewLine + "  SELECT '" + Utility.JALRABEXConvert.ToDateTime(sFrom).ToString("yyyy-MM-dd") + "' AS TransactionDate, 'OPENING BALANCE' AS TransactionDescription,";
                zSql += Environment.NewLine + "  coa.sChartCode AS AccountID, sChartDescription AS AccountName,";
                zSql += Environment.NewLine + "  NULL AS Name, NULL AS TransactionID, NULL AS SourceDocumentID, NULL AS IAFInvoice, NULL AS SourceType,";
                zSql += Environment.NewLine + "  0.00 AS Debit, 0.00 AS Credit, ISNULL(Balance, 0.00) AS Balance, 0 AS isGLDebit";
                zSql += Environment.NewLine + "  FROM jalrabexChart coa";
                zSql += Environment.NewLine + "  LEFT OUTER JOIN (";
                zSql += Environment.NewLine + "    SELECT sChartCode, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS Balance FROM jalrabexGL";
                zSql += Environment.NewLine + "    WHERE sCompanyCode = '" + Utility.CurrentAccess.sCompanyCode + "' AND sF5Date < '" + sqlText(cboPeriodFrom.Text) + "'";
                zSql += Environment.NewLine + "    GROUP BY sChartCode";
                zSql += Environment.NewLine + "  ) gl ON coa.sChartCode = gl.sChartCode";
                zSql += Environment.NewLine + "  UNION ALL";
                zSql += Environment.NewLine + "  SELECT TransactionDate, TransactionDescription, AccountID, AccountName, Name,";
                zSql += Environment.NewLine + "  TransactionID, SourceDocument, IAFInvoice, SourceType, SUM(Debit) AS Debit, SUM(Credit) AS Credit, Balance, isGLDebit";
                zSql += Environment.NewLine + "  FROM (";
                zSql += Environment.NewLine + "    SELECT dtGLPostDate AS TransactionDate, ISNULL(sIAFDescription, sGLDescription) AS TransactionDescription,";
                zSql += Environment.NewLine + "    gl.sChartCode AS AccountID, sChartDescription AS AccountName,";
                zSql += Environment.NewLine + "    CASE WHEN bp.sBPCode IS NULL THEN sGLName ELSE sBPName END AS Name,";
                // When sIAFSourceDocID contains "|-|", the text before it is the source document
                // and the text after it is the TransactionID. The first character after the
                // separator is the SourceType. Otherwise iGLGroup and sDocuType are used.
                zSql += Environment.NewLine + "    CASE WHEN charIndex('|-|', sIAFSourceDocID) = 0 THEN iGLGroup ELSE SUBSTRING(sIAFSourceDocID, charIndex('|-|', sIAFSourceDocID) + 3, LEN(sIAFSourceDocID)) END AS TransactionID,";
                zSql += Environment.NewLine + "    CASE WHEN charIndex('|-|', sIAFSourceDocID) = 0 THEN sIAFSourceDocID ELSE SUBSTRING(sIAFSourceDocID, 1, charIndex('|-|', sIAFSourceDocID) - 1) END AS SourceDocument,";
                zSql += Environment.NewLine + "    CASE WHEN charIndex('|-|', sIAFInvoice) = 0 THEN sIAFInvoice ELSE SUBSTRING(sIAFInvoice, 1, charIndex('|-|', sIAFInvoice) - 1) END AS IAFInvoice,";
                zSql += Environment.NewLine + "    CASE WHEN charIndex('|-|', sIAFSourceDocID) = 0 THEN sDocuType ELSE SUBSTRING(sIAFSourceDocID, charIndex('|-|', sIAFSourceDocID) + 3, 1) END AS SourceType,";
                // Balance is a 0 placeholder here. The loop below overwrites it on every
                // transaction row.
                zSql += Environment.NewLine + "    CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE 0 END AS Debit, CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE 0 END AS Credit, 0 AS Balance, isGLDebit";
                zSql += Environment.NewLine + "    FROM jalrabexGL gl";
                zSql += Environment.NewLine + "    LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode";
                zSql += Environment.NewLine + "    LEFT OUTER JOIN jalrabexChart coa ON gl.sChartCode = coa.sChartCode";
                zSql += Environment.NewLine + "    WHERE sCompanyCode = '" + Utility.CurrentAccess.sCompanyCode + "' AND nGLAAmt <> 0";
                zSql += Environment.NewLine + "  AND sF5Date >= '" + sqlText(cboPeriodFrom.Text) + "' AND sF5Date <= '" + sqlText(cboPeriodTo.Text) + "'";
                zSql += Environment.NewLine + "  ) b";
                zSql += Environment.NewLine + "  GROUP BY TransactionDate, TransactionDescription, AccountID, AccountName, Name, TransactionID, SourceDocument, IAFInvoice, SourceType, Balance, isGLDebit";
                // Drops groups whose debit and credit both sum to zero.
                zSql += Environment.NewLine + "  HAVING SUM(Debit) <> 0 OR SUM(Credit) <> 0";
                zSql += Environment.NewLine + ") a";
                // Within an account, the opening row has a NULL SourceType, so in SQL Server's
                // ascending order it sorts ahead of the transactions. The loop below takes its
                // Balance as the starting value.
                zSql += Environment.NewLine + "ORDER BY AccountID,";
                zSql += Environment.NewLine + "  CASE SourceType WHEN '1' THEN 'AR' WHEN '2' THEN 'DN' WHEN '3' THEN 'CN' WHEN '4' THEN 'AP' WHEN '5' THEN 'SD' WHEN '6' THEN 'SC' ELSE SourceType END,";
                zSql += Environment.NewLine + "  TransactionDate, TransactionID,";
                // The final key puts credits of types 1 to 3 and debits of types 4 to 6 after the
                // other rows of the same date and transaction.
                zSql += Environment.NewLine + "  CASE WHEN (isGLDebit = 0 AND SourceType IN ('1','2','3')) OR (isGLDebit = 1 AND SourceType IN ('4','5','6')) THEN '1' ELSE '0' END";
                DataTable dt = Utility.JALRABEXUtility.getDataTable(zSql, false);


                string zChartCode = "";
                decimal nBalance = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    // The first row of each account (the opening row) seeds nBalance and keeps its
                    // own Balance. Each later row adds its debit minus its credit. For example,
                    // opening 100, then a debit of 30 gives 130, then a credit of 50 gives 80.
                    // Only the stored value is rounded; nBalance keeps full precision.
                    if (zChartCode == dr["AccountID"].ToString())
                    {
                        nBalance = nBalance + Utility.JALRABEXConvert.ToDecimal(dr["Debit"]) - Utility.JALRABEXConvert.ToDecimal(dr["Credit"]);
                        dr["Balance"] = Utility.JALRABEXMath.Round(nBalance, iDecPlace);
                    }
                    else
                    {
                        zChartCode = dr["AccountID"].ToString();
                        nBalance = Utility.JALRABEXConvert.ToDecimal(dr["Balance"]);
                    }
                }
                return dt;
        }

    private DataTable getGLOld()
        {
            string zSql;
            int iRow = 0;
            decimal nBal = 0;

            List<ChartBalance> dtBalance = new List<ChartBalance>();

            DataSet dsGL = Utility.JALRABEXUtility.createDataSet(new string[] { "TransactionDate", "AccountID", "AccountName", "TransactionDescription",
                "Name", "TransactionID", "SourceDocumentID", "SourceType", "Debit", "Credit", "Balance" });
            DataTable dtGL = dsGL.Tables[0];


            DataView ds = new DataView(Utility.CurrentAccess.buffer.bfChart.Data);
            ds.Sort = "sChartCode";

            DataSet dsChart = new DataSet();
            dsChart.Tables.Add(ds.ToTable());

            // loop through chart and get gl transaction
            foreach (DataRow drChart in dsChart.Tables[0].Rows)
            {
                nBal = 0;
                zSql = "SELECT SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS nTotal  FROM jalrabexGL";
                zSql += Environment.NewLine + "WHERE sCompanyCode = '" + Utility.CurrentAccess.sCompanyCode + "' AND sF5Date < '" + sqlText(cboPeriodFrom.Text) + "' AND sChartCode = '" + drChart["sChartCode"] + "'";
                DataSet dsAmt = Utility.JALRABEXUtility.getDataSet(zSql, false);

                foreach (DataRow dr in dsAmt.Tables[0].Rows)
                    nBal += Utility.JALRABEXConvert.ToDecimal(dr["nTotal"]);

                dsGL.Tables[0].Rows.Add();
                dsGL.Tables[0].Rows[iRow]["TransactionDate"] = Utility.JALRABEXConvert.ToDateTime(sFrom).ToString("yyyy-MM-dd");
                dsGL.Tables[0].Rows[iRow]["AccountID"] = drChart["sChartCode"];
                dsGL.Tables[0].Rows[iRow]["AccountName"] = drChart["sChartDescription"];
                dsGL.Tables[0].Rows[iRow]["TransactionDescription"] = "OPENING BALANCE";
                dsGL.Tables[0].Rows[iRow]["Name"] = "";
                dsGL.Tables[0].Rows[iRow]["TransactionID"] = "";
                dsGL.Tables[0].Rows[iRow]["SourceDocumentID"] = "";
                dsGL.Tables[0].Rows[iRow]["SourceType"] = "";
                dsGL.Tables[0].Rows[iRow]["Debit"] = "0.00";
                dsGL.Tables[0].Rows[iRow]["Credit"] = "0.00";
                dsGL.Tables[0].Rows[iRow]["Balance"] = nBal.ToString("0.00");
                iRow++;


                zSql = "SELECT dtGLPostDate AS TransactionDate, sIAFDescription AS TransactionDescription, sBPCode AS Name, sGLName AS Name2,";
                zSql += Environment.NewLine + "iGLGroup AS TransactionID, sIAFInvoice, sIAFSourceDocID AS SourceDocumentID, sDocuType AS SourceType, sGLRef_1,";
                zSql += Environment.NewLine + "CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE 0 END AS Debit,";
                zSql += Environment.NewLine + "CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE 0 END AS Credit";
                zSql += Environment.NewLine + "FROM jalrabexGL";
                zSql += Environment.NewLine + "WHERE sCompanyCode = '" + Utility.CurrentAccess.sCompanyCode + "' AND sF5Date = '" + sqlText(cboPeriodFrom.Text) + "' AND sChartCode = '" + drChart["sChartCode"] + "' AND nGLAAmt <> 0";
                zSql += Environment.NewLine + "ORDER BY dtGLPostDate";
                DataSet ds1 = Utility.JALRABEXUtility.getDataSet(zSql, false);

                foreach (DataRow dr in ds1.Tables[0].Rows)
                {
                    dsGL.Tables[0].Rows.Add();
                    dsGL.Tables[0].Rows[iRow]["TransactionDate"] = dr["TransactionDate"];
                    dsGL.Tables[0].Rows[iRow]["AccountID"] = drChart["sChartCode"];
                    dsGL.Tables[0].Rows[iRow]["AccountName"] = drChart["sChartDescription"];
                    dsGL.Tables[0].Rows[iRow]["TransactionDescription"] = dr["TransactionDescription"];
                    dsGL.Tables[0].Rows[iRow]["Name"] = Utility.JALRABEXUtility.getBPName(dr["Name"].ToString(), dr["Name2"].ToString());

                    string zSource = dr["SourceDocumentID"].ToString();
                    if (zSource.Contains("|-|"))
                    {
                        string[] zSplit = zSource.Split(new string[] { "|-|" }, StringSplitOptions.None);
                        dsGL.Tables[0].Rows[iRow]["TransactionID"] = zSplit[1];
                        zSource = zSplit[0] ?? "";
                    }
                    else
                        dsGL.Tables[0].Rows[iRow]["TransactionID"] = dr["TransactionID"];

                    string zInvoice = dr["sIAFInvoice"].ToString();
                    if (zInvoice.Contains("|-|"))
                    {
                        string[] zSplit = zInvoice.Split(new string[] { "|-|" }, StringSplitOptions.None);
                        zInvoice = zSplit[0];
                    }
                    if (zInvoice == "" || zInvoice == zSource)
                        dsGL.Tables[0].Rows[iRow]["SourceDocumentID"] = zSource;
                    else
                    {
                        zInvoice = zInvoice.Replace("(" + zSource + ")", "");
                        zInvoice = zInvoice.Trim();

                        dsGL.Tables[0].Rows[iRow]["SourceDocumentID"] = zInvoice + " (" + zSource + ")";
                    }

                    string zSourceType = dr["SourceType"].ToString();
                    if (zSourceType == "IV")
                        zSourceType = "AR";
                    else if (zSourceType == "SI")
                        zSourceType = "AP";
                    else if (zSourceType == "RV" || zSourceType == "PV")
                    {
                        if (dr["sGLRef_1"].ToString() == "IV")
                            zSourceType = "AR";
                        else if (dr["sGLRef_1"].ToString() == "SI")
                            zSourceType = "AP";
                    }

                    dsGL.Tables[0].Rows[iRow]["SourceType"] = zSourceType;
                    dsGL.Tables[0].Rows[iRow]["Debit"] = dr["Debit"];
                    dsGL.Tables[0].Rows[iRow]["Credit"] = dr["Credit"];
                    nBal = nBal + Utility.JALRABEXConvert.ToDecimal(dr["Debit"]) - Utility.JALRABEXConvert.ToDecimal(dr["Credit"]);
                    dsGL.Tables[0].Rows[iRow]["Balance"] = nBal.ToString("0.00");
                    iRow++;
                }
            }

            return dtGL;
        }
        /// <summary>
        /// If the From text sorts after the To text, To is moved to From's index, so the range
        /// never runs backward. This needs the two lists to share the same ordering, which
        /// Form_Load provides.
        /// </summary>
        private void cboPeriodFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iComp = string.Compare(cboPeriodFrom.Text,cboPeriodTo.Text);
            if (iComp == 1)
                cboPeriodTo.SelectedIndex = cboPeriodFrom.SelectedIndex;
        }

        /// <summary>
        /// Same rule when To changes. Setting SelectedIndex raises this handler again, but the
        /// texts then compare equal, so it stops there.
        /// </summary>
        private void cboPeriodTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iComp = string.Compare(cboPeriodFrom.Text, cboPeriodTo.Text);
            if (iComp == 1)
                cboPeriodTo.SelectedIndex = cboPeriodFrom.SelectedIndex;
        }

        /// <summary>
        /// Opens the address shown in label3 with the system's default handler.
        /// </summary>
        private void label3_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.gst.customs.gov.my");
        }

        /// <summary>
        /// A hand cursor over label3 marks it as clickable; MouseLeave puts the default back.
        /// </summary>
        private void label3_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void label3_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        #region Dispose
        /// <summary>
        /// Releases designer components when disposing, then lets the base form finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptGAF));
            this.btnOk = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.cboPeriodFrom = new JALRABEX.Utility.ccComboBox();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.radXml = new System.Windows.Forms.RadioButton();
            this.radText = new System.Windows.Forms.RadioButton();
            this.cboPeriodTo = new JALRABEX.Utility.ccComboBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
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
            // cboPeriodFrom
            // 
            this.cboPeriodFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPeriodFrom.FormattingEnabled = true;
            this.cboPeriodFrom.Location = new System.Drawing.Point(10, 35);
            this.cboPeriodFrom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPeriodFrom.Name = "cboPeriodFrom";
            this.cboPeriodFrom.Size = new System.Drawing.Size(125, 24);
            this.cboPeriodFrom.TabIndex = 2;
            this.cboPeriodFrom.SelectedIndexChanged += new System.EventHandler(this.cboPeriodFrom_SelectedIndexChanged);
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
            // cboPeriodTo
            // 
            this.cboPeriodTo.FormattingEnabled = true;
            this.cboPeriodTo.Location = new System.Drawing.Point(185, 35);
            this.cboPeriodTo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPeriodTo.Name = "cboPeriodTo";
            this.cboPeriodTo.Size = new System.Drawing.Size(125, 24);
            this.cboPeriodTo.TabIndex = 4;
            this.cboPeriodTo.SelectedIndexChanged += new System.EventHandler(this.cboPeriodTo_SelectedIndexChanged);
            // 
            // lblTo
            // 
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Location = new System.Drawing.Point(140, 35);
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
            this.label2.Size = new System.Drawing.Size(142, 16);
            this.label2.TabIndex = 9;
            this.label2.Text = "GST Audit File (GAF)*";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(200, 121);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(192, 16);
            this.label3.TabIndex = 10;
            this.label3.Text = "http://www.gst.customs.gov.my";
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
            this.label4.Text = "Step 1: Select the data period which you are required to submit to JKDM.\r\nStep 2" +
    ": Click Generate and Save the file.\r\nStep 3: Attached the generated for submiss" +
    "ion to JKDM.";
            // 
            // frmRptGAF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 322);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.cboPeriodTo);
            this.Controls.Add(this.radXml);
            this.Controls.Add(this.radText);
            this.Controls.Add(this.cboPeriodFrom);
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.btnOk);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRptGAF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GAF";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.Load += new System.EventHandler(this.Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region classes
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
        #endregion
    }
}
