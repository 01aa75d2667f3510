/*
 * Builds an audit file for one company and a range of filing periods, in either XML or
 * pipe-delimited text. Form_Load fills two parallel combo boxes with the start and end halves of
 * each distinct period string stored on the ledger. The Generate button records the chosen range
 * in sFrom and sTo and asks for a target path, which selectFileLocation stores in sFile. It then
 * runs generateIAF_XML or generateIAF_TXT, and each of these calls getAP, getAR and getGL in that
 * order to write a purchase section, a supply section and a general-ledger section. The queries
 * read the combo texts directly, and getGL also reads sFrom, so generation must only run after
 * btnOk has set those fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;
using System.IO;
using JALRABEX.Utility;
using JALRABEX.BusinessLogic;

namespace JALRABEX.WinApp.frmRpt
{
    /// <summary>
    /// Form that collects a period range and output format, then writes the audit file; its state
    /// lives in the fields below and in the two period combos.
    /// </summary>
    public class frmRptIAF2 : ccForm
    {
        /// <summary>
        /// Fixed text written as ProductVersion in the company block of both output formats.
        /// </summary>
        string sProductVersion = "Sample Sales and Accounting Management System (SAM) Version 11";
        /// <summary>
        /// Fixed text written as IAFVersion next to the product version in both formats.
        /// </summary>
        string sIAFVersion = "IAFv3.0.0";

        /// <summary>
        /// Target path chosen in selectFileLocation and read by both generators; it holds the
        /// previous choice until the dialog is confirmed again.
        /// </summary>
        string sFile;
        /// <summary>
        /// Period start text with '.' turned into '-', set in btnOk_Click; written as PeriodStart
        /// and parsed by getGL as the opening-balance date.
        /// </summary>
        string sFrom;
        /// <summary>
        /// Period end text with '.' turned into '-', set in btnOk_Click and written as PeriodEnd.
        /// </summary>
        string sTo;

        Button btnOk;
        SaveFileDialog saveFileDialog;
        Label lblPeriod;
        RadioButton radXml;
        RadioButton radText;
        /// <summary>
        /// Holds the start half of each stored period string, in the same order as cboPeriodTo, so
        /// one index refers to one period in both lists.
        /// </summary>
        ccComboBox cboPeriodFrom;
        /// <summary>
        /// Holds the end half of each stored period string, index-aligned with cboPeriodFrom.
        /// </summary>
        ccComboBox cboPeriodTo;
        private Label lblTo;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmRptIAF2()
        {
            InitializeComponent();
        }

        #region Form Event
        /// <summary>
        /// Fills both period lists from the company's distinct ledger period strings; nothing is
        /// preselected, so the user must pick a start before generating.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            StartPosition = FormStartPosition.CenterScreen;

            // Clears the main menu's status text while this form is open; Form_FormClosing sets it
            // back to this form's Name.
            CurrentApp.fMenu.MenuTextStatus("");

            //Populate Period
            List<string> lstPeriod = new List<string>();
            // DISTINCT with ORDER BY gives each period once, in string order, which is the order
            // the combos show and the order the change handlers compare in.
            string sSQL = "SELECT DISTINCT sF5Date FROM jalrabexGL ";
            sSQL += "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sF5Date IS NOT NULL ";
            sSQL += "ORDER BY sF5Date";
            DataSet ds = JALRABEXUtility.getDataSet(sSQL, false);
            foreach (DataRow dataRow in ds.Tables[0].Rows)
            {
                // Each stored value is expected to hold a '-' between its start and end parts; a
                // value with no '-' makes sArr[1] throw and stops the load. For a value "X - Y",
                // "X" goes to the From list and "Y" to the To list, both trimmed.
                string[] sArr = dataRow["sF5Date"].ToString().Split('-');
                cboPeriodFrom.Items.Add(sArr[0].Trim());
                cboPeriodTo.Items.Add(sArr[1].Trim());
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Restores the menu status text that Form_Load cleared.
        /// </summary>
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            CurrentApp.fMenu.MenuTextStatus(this.Name);
        }

        /// <summary>
        /// Validates the range, picks the format, asks for a file and runs the matching generator,
        /// showing one message for success and one for any exception.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only the start is checked; picking a start also fills an empty end through the
            // SelectedIndexChanged handlers, since any text compares after an empty one.
            if (cboPeriodFrom.SelectedIndex == -1)
            {
                JALRABEXMessageBox.Show("No Range Selected");
                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                bool bFound = false;

                string[] sArrFrom = cboPeriodFrom.Text.Split('-');
                // The combo texts keep their stored form for the SQL filters, while sFrom and sTo
                // get dashes for the file header and for date parsing in getGL.
                sFrom = cboPeriodFrom.Text.Replace('.', '-').Trim();
                sTo = cboPeriodTo.Text.Replace('.', '-').Trim();

                if (radXml.Checked)
                {
                    // The && short-circuit means a cancelled save dialog skips generation and
                    // leaves bFound false, so no message is shown.
                    if (selectFileLocation("XML")) bFound = generateIAF_XML();
                }
                else if (radText.Checked)
                {
                    if (selectFileLocation("TXT")) bFound = generateIAF_TXT();
                }

                // Both generators return true whenever they finish without throwing, so this
                // message follows every completed run.
                if (bFound) JALRABEXMessageBox.Show("IAF file generated", "IAF Generation");
            }
            catch
            {
                // Any exception from the dialog, a query or the writers lands here; a file already
                // created may be left partly written.
                JALRABEXMessageBox.Show("IAF file generation error", "IAF Generation");
            }

            // Runs after both the success path and the caught failure, so the wait cursor never
            // sticks.
            Cursor = Cursors.Default;
        }
        #endregion

        #region Generate IAF
        /// <summary>
        /// Writes the XML form: a Company root holding CompanyInfo, then Purchase, Supply and
        /// GLData sections, each with totals as attributes and one child element per row.
        /// </summary>
        private bool generateIAF_XML()
        {
            int iLine, iCount;
            decimal nAmtTotal, nGSTTotal;
            string sInvGrp;
            DataTable dt;

            // selectFileLocation has already deleted any file at sFile, so this starts from an
            // empty file.
            XmlWriter xmlWriter = XmlWriter.Create(sFile);

            // The true argument writes standalone="yes" in the XML declaration.
            xmlWriter.WriteStartDocument(true);
            xmlWriter.WriteStartElement("Company");

            //Company Details
            xmlWriter.WriteStartElement("CompanyInfo");
            xmlWriter.WriteElementString("CompanyName", CurrentAccess.sCompanyName);
            xmlWriter.WriteElementString("CompanyUEN", CurrentAccess.sCompanyRegNum);
            xmlWriter.WriteElementString("GSTNo", CurrentAccess.sCompanyGstNum);
            xmlWriter.WriteElementString("PeriodStart", sFrom);
            xmlWriter.WriteElementString("PeriodEnd", sTo);
            xmlWriter.WriteElementString("IAFCreationDate", JALRABEXDate.Now().ToString("yyyy-MM-dd"));
            xmlWriter.WriteElementString("ProductVersion", sProductVersion);
            xmlWriter.WriteElementString("IAFVersion", sIAFVersion);
            xmlWriter.WriteEndElement();


            //Purchase
            iCount = 0;
            nAmtTotal = 0;
            nGSTTotal = 0;
            iLine = 0;
            sInvGrp = "";

            dt = getAP();

            // A first pass over the rows computes the totals, because XmlWriter only accepts
            // attributes right after WriteStartElement, before any child element is written.
            foreach (DataRow dataRow in dt.Rows)
            {
                nAmtTotal = nAmtTotal + JALRABEXConvert.ToDecimal(dataRow["PurchaseValueSGD"]);
                nGSTTotal = nGSTTotal + JALRABEXConvert.ToDecimal(dataRow["GSTValueSGD"]);
                iCount++;
            }

            xmlWriter.WriteStartElement("Purchase");
            // Totals use "0.00", so a total of 12.5 is written as "12.50"; the per-line amounts
            // further down use default decimal formatting.
            xmlWriter.WriteAttributeString("PurchaseTotalSGD", nAmtTotal.ToString("0.00"));
            xmlWriter.WriteAttributeString("GSTTotalSGD", nGSTTotal.ToString("0.00"));
            xmlWriter.WriteAttributeString("TransactionCountTotal", iCount.ToString());

            // Second pass writes one PurchaseLines element per row, numbering lines within each
            // invoice.
            foreach (DataRow dataRow in dt.Rows)
            {
                string sInvGrpNew = dataRow["InvoiceNo"].ToString();
                if (sInvGrpNew.Contains("|-|"))
                {
                    string[] sArr = sInvGrpNew.Split(new string[] { "|-|" }, StringSplitOptions.None);
                    sInvGrp = sArr[0];
                    iLine = JALRABEXConvert.ToInt32(sArr[1]);
                }
                else
                {
                    if (sInvGrp != sInvGrpNew)
                    {
                        iLine = 1;
                        sInvGrp = dataRow["InvoiceNo"].ToString();
                    }
                    else
                        iLine++;
                }

                xmlWriter.WriteStartElement("PurchaseLines");

                xmlWriter.WriteElementString("SupplierName", dataRow["SupplierName"].ToString());
                xmlWriter.WriteElementString("SupplierUEN", dataRow["SupplierUEN"].ToString());
                xmlWriter.WriteElementString("InvoiceDate", JALRABEXConvert.ToDateTime(dataRow["InvoiceDate"]).ToString("yyyy-MM-dd"));
                xmlWriter.WriteElementString("InvoiceNo", sInvGrp);
                // PermitNo is left out entirely when blank rather than written as an empty
                // element.
                if (dataRow["PermitNo"].ToString().Trim() != "") xmlWriter.WriteElementString("PermitNo", dataRow["PermitNo"].ToString());
                xmlWriter.WriteElementString("LineNo", iLine.ToString());
                xmlWriter.WriteElementString("ProductDescription", dataRow["ProductDescription"].ToString());
                xmlWriter.WriteElementString("PurchaseValueSGD", JALRABEXConvert.ToDecimal(dataRow["PurchaseValueSGD"]).ToString());
                xmlWriter.WriteElementString("GSTValueSGD", JALRABEXConvert.ToDecimal(dataRow["GSTValueSGD"]).ToString());
                xmlWriter.WriteElementString("TaxCode", dataRow["TaxCode"].ToString());
                xmlWriter.WriteElementString("FCYCode", dataRow["FCYCode"].ToString());
                xmlWriter.WriteElementString("PurchaseFCY", JALRABEXConvert.ToDecimal(dataRow["PurchaseFCY"]).ToString());
                xmlWriter.WriteElementString("GSTFCY", JALRABEXConvert.ToDecimal(dataRow["GSTFCY"]).ToString());

                xmlWriter.WriteEndElement();
            }

            xmlWriter.WriteEndElement();


            //Sales
            iCount = 0;
            nAmtTotal = 0;
            nGSTTotal = 0;
            iLine = 0;
            sInvGrp = "";

            // Supply section mirrors the purchase section, using SupplyValueSGD for the amount
            // total and the AR query's rows.
            dt = getAR();

            foreach (DataRow dataRow in dt.Rows)
            {
                nAmtTotal = nAmtTotal + JALRABEXConvert.ToDecimal(dataRow["SupplyValueSGD"]);
                nGSTTotal = nGSTTotal + JALRABEXConvert.ToDecimal(dataRow["GSTValueSGD"]);
                iCount++;
            }

            xmlWriter.WriteStartElement("Supply");
            xmlWriter.WriteAttributeString("SupplyTotalSGD", nAmtTotal.ToString("0.00"));
            xmlWriter.WriteAttributeString("GSTTotalSGD", nGSTTotal.ToString("0.00"));
            xmlWriter.WriteAttributeString("TransactionCountTotal", iCount.ToString());

            foreach (DataRow dataRow in dt.Rows)
            {
                string sInvGrpNew = dataRow["InvoiceNo"].ToString();
                // Same line-numbering rule as the purchase section: "INV|-|N" sets group and line
                // directly, plain values count up within consecutive rows of one invoice.
                if (sInvGrpNew.Contains("|-|"))
                {
                    string[] sArr = sInvGrpNew.Split(new string[] { "|-|" }, StringSplitOptions.None);
                    sInvGrp = sArr[0];
                    iLine = JALRABEXConvert.ToInt32(sArr[1]);
                }
                else
                {
                    if (sInvGrp != sInvGrpNew)
                    {
                        iLine = 1;
                        sInvGrp = dataRow["InvoiceNo"].ToString();
                    }
                    else
                        iLine++;
                }

                xmlWriter.WriteStartElement("SupplyLines");

                xmlWriter.WriteElementString("CustomerName", dataRow["CustomerName"].ToString());
                xmlWriter.WriteElementString("CustomerUEN", dataRow["CustomerUEN"].ToString());
                xmlWriter.WriteElementString("InvoiceDate", JALRABEXConvert.ToDateTime(dataRow["InvoiceDate"]).ToString("yyyy-MM-dd"));
                xmlWriter.WriteElementString("InvoiceNo", sInvGrp);
                xmlWriter.WriteElementString("LineNo", iLine.ToString());
                xmlWriter.WriteElementString("ProductDescription", dataRow["ProductDescription"].ToString());
                xmlWriter.WriteElementString("SupplyValueSGD", JALRABEXConvert.ToDecimal(dataRow["SupplyValueSGD"]).ToString());
                xmlWriter.WriteElementString("GSTValueSGD", JALRABEXConvert.ToDecimal(dataRow["GSTValueSGD"]).ToString());
                xmlWriter.WriteElementString("TaxCode", dataRow["TaxCode"].ToString());
                // Country is left out when blank; its value comes from the column that getAR
                // aliases as Country.
                if (dataRow["Country"].ToString().Trim() != "") xmlWriter.WriteElementString("Country", dataRow["Country"].ToString());
                xmlWriter.WriteElementString("FCYCode", dataRow["FCYCode"].ToString());
                xmlWriter.WriteElementString("SupplyFCY", JALRABEXConvert.ToDecimal(dataRow["SupplyFCY"]).ToString());
                xmlWriter.WriteElementString("GSTFCY", JALRABEXConvert.ToDecimal(dataRow["GSTFCY"]).ToString());

                xmlWriter.WriteEndElement();
            }

            xmlWriter.WriteEndElement();


            //General Ledger
            nAmtTotal = 0;
            nGSTTotal = 0;
            iCount = 0;

            // GL rows come back with the running Balance already filled in by getGL.
            dt = getGL();

            xmlWriter.WriteStartElement("GLData");
            // Totals are taken before the child lines, for the same attribute-ordering reason as
            // the other sections.
            getIAFTotalDebitCredit(dt, out nAmtTotal, out nGSTTotal, out iCount);
            // nAmtTotal and nGSTTotal hold the debit and credit totals here; unlike the other
            // sections these attributes use default decimal formatting.
            xmlWriter.WriteAttributeString("TotalDebit", nAmtTotal.ToString());
            xmlWriter.WriteAttributeString("TotalCredit", nGSTTotal.ToString());
            xmlWriter.WriteAttributeString("TransactionCountTotal", iCount.ToString());
            xmlWriter.WriteAttributeString("GLTCurrency", CurrentAccess.sCompanyCurrency);

            foreach (DataRow dataRow in dt.Rows)
            {
                xmlWriter.WriteStartElement("GLDataLines");

                xmlWriter.WriteElementString("TransactionDate", JALRABEXConvert.ToDateTime(dataRow["TransactionDate"]).ToString("yyyy-MM-dd"));
                xmlWriter.WriteElementString("AccountID", dataRow["AccountID"].ToString());
                xmlWriter.WriteElementString("AccountName", dataRow["AccountName"].ToString());
                xmlWriter.WriteElementString("TransactionDescription", dataRow["TransactionDescription"].ToString());
                // Name, TransactionID, SourceDocumentID and SourceType are each omitted when
                // blank, which is the case on the opening-balance rows getGL produces.
                if (dataRow["Name"].ToString().Trim() != "") xmlWriter.WriteElementString("Name", dataRow["Name"].ToString());
                if (dataRow["TransactionID"].ToString().Trim() != "") xmlWriter.WriteElementString("TransactionID", dataRow["TransactionID"].ToString());
                if (dataRow["SourceDocumentID"].ToString().Trim() != "") xmlWriter.WriteElementString("SourceDocumentID", dataRow["SourceDocumentID"].ToString());
                if (dataRow["SourceType"].ToString().Trim() != "") xmlWriter.WriteElementString("SourceType", dataRow["SourceType"].ToString());
                xmlWriter.WriteElementString("Debit", JALRABEXConvert.ToDecimal(dataRow["Debit"]).ToString());
                xmlWriter.WriteElementString("Credit", JALRABEXConvert.ToDecimal(dataRow["Credit"]).ToString());
                xmlWriter.WriteElementString("Balance", JALRABEXConvert.ToDecimal(dataRow["Balance"]).ToString());

                xmlWriter.WriteEndElement();
            }

            xmlWriter.WriteEndElement();

            //End Docu
            xmlWriter.WriteEndElement();
            // The preceding WriteEndElement closes the Company root; Close flushes the output and
            // releases the file.
            xmlWriter.WriteEndDocument();
            xmlWriter.Close();

            return true;
        }

        /// <summary>
        /// Writes the pipe-delimited form: a company block, then purchase, supply and GL blocks,
        /// each with a start marker, a header row, one line per row and an end line carrying
        /// totals.
        /// </summary>
        private bool generateIAF_TXT()
        {
            // Removes any existing file; File.CreateText below creates a new UTF-8 file at the
            // same path.
            JALRABEXUtility.DeleteFile(sFile);

            int iLine, iCount;
            decimal nAmtTotal, nGSTTotal;
            string sInvGrp, sLine;
            DataTable dt;

            TextWriter tw = File.CreateText(sFile);

            //Company Details
            tw.WriteLine("CompInfoStart|");
            // Header row naming the fields; the next line writes the values in that order, each
            // followed by '|'.
            tw.WriteLine("CompanyName|CompanyUEN|GSTNo|PeriodStart|PeriodEnd|IAFCreationDate|ProductVersion|IAFVersion|");
            tw.WriteLine(CurrentAccess.sCompanyName + "|" + CurrentAccess.sCompanyRegNum + "|" + CurrentAccess.sCompanyGstNum + "|" +
                sFrom + "|" + sTo + "|" + JALRABEXDate.Now().ToString("yyyy-MM-dd") + "|" + sProductVersion + "|" + sIAFVersion + "|");
            tw.WriteLine("CompInfoEnd|");
            tw.WriteLine("");

            //Purchase
            iCount = 0;
            nAmtTotal = 0;
            nGSTTotal = 0;
            iLine = 0;
            sInvGrp = "";

            dt = getAP();

            // Start, header, line and trailer text for both transaction sections come from
            // OCACIAF; true is passed throughout the purchase section and false throughout the
            // supply section.
            tw.WriteLine(OCACIAF.getDataStart(true));
            tw.WriteLine(OCACIAF.getDataHeader(true));

            foreach (DataRow dataRow in dt.Rows)
            {
                string sInvGrpNew = dataRow["InvoiceNo"].ToString();
                // Same invoice grouping and line numbering as the XML generator, so both formats
                // number lines alike.
                if (sInvGrpNew.Contains("|-|"))
                {
                    string[] sArr = sInvGrpNew.Split(new string[] { "|-|" }, StringSplitOptions.None);
                    sInvGrp = sArr[0];
                    iLine = JALRABEXConvert.ToInt32(sArr[1]);
                }
                else
                {
                    if (sInvGrp != sInvGrpNew)
                    {
                        iLine = 1;
                        sInvGrp = dataRow["InvoiceNo"].ToString();
                    }
                    else
                        iLine++;
                }

                sLine = OCACIAF.getDataLine(true, dataRow, sInvGrp, iLine);

                tw.WriteLine(sLine);

                // Totals are accumulated in the same pass as the lines because the trailer is
                // written only after the last line.
                nAmtTotal = nAmtTotal + JALRABEXConvert.ToDecimal(dataRow["PurchaseValueSGD"]);
                nGSTTotal = nGSTTotal + JALRABEXConvert.ToDecimal(dataRow["GSTValueSGD"]);
                iCount++;
            }

            // Trailer for the purchase block carries the amount total, GST total and row count.
            tw.WriteLine(OCACIAF.getDataEnd(true, nAmtTotal, nGSTTotal, iCount));
            tw.WriteLine("");


            //Sales
            iCount = 0;
            nAmtTotal = 0;
            nGSTTotal = 0;
            iLine = 0;
            sInvGrp = "";

            dt = getAR();

            tw.WriteLine(OCACIAF.getDataStart(false));
            tw.WriteLine(OCACIAF.getDataHeader(false));

            foreach (DataRow dataRow in dt.Rows)
            {
                string sInvGrpNew = dataRow["InvoiceNo"].ToString();
                if (sInvGrpNew.Contains("|-|"))
                {
                    string[] sArr = sInvGrpNew.Split(new string[] { "|-|" }, StringSplitOptions.None);
                    sInvGrp = sArr[0];
                    iLine = JALRABEXConvert.ToInt32(sArr[1]);
                }
                else
                {
                    if (sInvGrp != sInvGrpNew)
                    {
                        iLine = 1;
                        sInvGrp = dataRow["InvoiceNo"].ToString();
                    }
                    else
                        iLine++;
                }

                sLine = OCACIAF.getDataLine(false, dataRow, sInvGrp, iLine);

                tw.WriteLine(sLine);

                nAmtTotal = nAmtTotal + JALRABEXConvert.ToDecimal(dataRow["SupplyValueSGD"]);
                nGSTTotal = nGSTTotal + JALRABEXConvert.ToDecimal(dataRow["GSTValueSGD"]);
                iCount++;
            }

            tw.WriteLine(OCACIAF.getDataEnd(false, nAmtTotal, nGSTTotal, iCount));
            tw.WriteLine("");


            //General Ledger
            nAmtTotal = 0;
            nGSTTotal = 0;
            iCount = 0;

            dt = getGL();

            // The GL block's start marker and header are written inline rather than through
            // OCACIAF.
            tw.WriteLine("GLDataStart|");
            tw.WriteLine("TransactionDate|AccountID|AccountName|TransactionDescription|Name|TransactionID|SourceDocumentID|SourceType|Debit|Credit|Balance|");

            foreach (DataRow dataRow in dt.Rows)
            {
                sLine = JALRABEXConvert.ToDateTime(dataRow["TransactionDate"]).ToString("yyyy-MM-dd") + "|";
                sLine += dataRow["AccountID"] + "|";
                sLine += dataRow["AccountName"] + "|";
                // Any '|' inside the description is replaced with a space so it cannot split the
                // field; SourceDocumentID gets the same treatment.
                sLine += dataRow["TransactionDescription"].ToString().Replace("|", " ") + "|";
                sLine += dataRow["Name"] + "|";
                sLine += dataRow["TransactionID"] + "|";
                sLine += dataRow["SourceDocumentID"].ToString().Replace("|", " ") + "|";
                sLine += dataRow["SourceType"] + "|";
                // Debit, Credit and Balance are appended as their own text with no explicit
                // format, unlike the trailer's "0.00" totals.
                sLine += dataRow["Debit"] + "|";
                sLine += dataRow["Credit"] + "|";
                sLine += dataRow["Balance"] + "|";

                tw.WriteLine(sLine);

                nAmtTotal = nAmtTotal + JALRABEXConvert.ToDecimal(dataRow["Debit"]);
                nGSTTotal = nGSTTotal + JALRABEXConvert.ToDecimal(dataRow["Credit"]);
                iCount++;
            }

            // GL trailer: total debit and total credit in "0.00", row count, then the company
            // currency code.
            tw.WriteLine("GLDataEnd|" + nAmtTotal.ToString("0.00") + "|" + nGSTTotal.ToString("0.00") + "|" + iCount.ToString() + "|" + CurrentAccess.sCompanyCurrency + "|");
            tw.Close();

            return true;
        }
        #endregion

        /// <summary>
        /// Shows the save dialog for the given format ("XML" or anything else for text); on confirm
        /// stores the path in sFile, deletes any file there and returns true, and returns false on
        /// Cancel.
        /// </summary>
        private bool selectFileLocation(string sType)
        {
            saveFileDialog.Title = "Select Location to Save File";
            saveFileDialog.InitialDirectory = @"C:\";
            // Default name is "IAF_" plus the current local time, so two saves in the same second
            // propose the same name.
            saveFileDialog.FileName = "IAF_" + DateTime.Now.ToString("yyyyMMdd_HHmmss");
            if (sType == "XML")
                saveFileDialog.Filter = "XML Files|*.xml";
            else
                saveFileDialog.Filter = "Text Files|*.txt";
            saveFileDialog.FilterIndex = 1;
            // The dialog asks before replacing an existing file, and the file is then deleted here
            // before the generator writes it.
            saveFileDialog.OverwritePrompt = true;

            if (saveFileDialog.ShowDialog() == DialogResult.Cancel)
            {
                return false;
            }
            else
            {
                sFile = saveFileDialog.FileName;
                JALRABEXUtility.DeleteFile(sFile);
                return true;
            }


        }

        /// <summary>
        /// Pairs an account code with an amount; getGLOld holds a list of them.
        /// </summary>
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
        /// Sums the Debit and Credit columns and counts rows in one pass; an empty table yields
        /// zero for all three outputs.
        /// </summary>
        private void getIAFTotalDebitCredit(DataTable dt, out decimal nAmt1, out decimal nAmt2, out int iCount)
        {
            nAmt1 = 0;
            nAmt2 = 0;
            iCount = 0;

            foreach (DataRow dr in dt.Rows)
            {
                nAmt1 = nAmt1 + JALRABEXConvert.ToDecimal(dr["Debit"]);
                nAmt2 = nAmt2 + JALRABEXConvert.ToDecimal(dr["Credit"]);
                iCount++;
            }
        }

        /// <summary>
        /// Returns purchase rows (tax type 'I') for the selected range, one row per document and
        /// invoice detail, with amounts signed so debits count positive.
        /// </summary>
        private DataTable getAP()
        {
            string sSQL = "SELECT SupplierName, SupplierUEN, InvoiceDate, InvoiceNo, PermitNo, ProductDescription, TaxCode, FCYCode, TransactionID,";
            sSQL += Environment.NewLine + "SUM(TaxLAmt) AS PurchaseValueSGD, SUM(GLLAmt) AS GSTValueSGD, SUM(TaxTAmt) AS PurchaseFCY, SUM(GLTAmt) AS GSTFCY";
            sSQL += Environment.NewLine + "FROM (";
            // When the ledger row has no business-partner code, the name and registration number
            // come from the row's own fields instead of the partner record.
            sSQL += Environment.NewLine + "  SELECT sDocuNum, (CASE WHEN gl.sBPCode IS NULL THEN sIAFName ELSE sBPName END) AS SupplierName, (CASE WHEN gl.sBPCode IS NULL THEN sIAFUEN ELSE sBPUEN END) AS SupplierUEN,";
            sSQL += Environment.NewLine + "  dtIAFDate AS InvoiceDate, sIAFInvoice AS InvoiceNo, sIAFPermit as PermitNo, sIAFDescription AS ProductDescription, sTaxIras AS TaxCode,";
            // Rows in the company's GST currency get FCY code 'XXX' and, in the two columns below,
            // zero foreign amounts; other currencies keep their code and transaction-currency
            // amounts.
            sSQL += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + CurrentAccess.sCompanyGstCurrency + "' THEN 'XXX' ELSE sCurrencyCode END) AS FCYCode,";
            // A debit adds and a credit subtracts, so a credit of 50 against a debit of 200 on the
            // same document sums to 150.
            sSQL += Environment.NewLine + "  (CASE WHEN isGLDebit = 1 THEN nTaxLAmt ELSE -nTaxLAmt END) AS TaxLAmt,";
            sSQL += Environment.NewLine + "  (CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END) AS GLLAmt,";
            sSQL += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + CurrentAccess.sCompanyGstCurrency + "' THEN 0 ELSE (CASE WHEN isGLDebit = 1 THEN nTaxTAmt ELSE -nTaxTAmt END) END) AS TaxTAmt,";
            sSQL += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + CurrentAccess.sCompanyGstCurrency + "' THEN 0 ELSE (CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) END) AS GLTAmt,";
            // TransactionID is the text after the "|-|" marker in the source-document field, or
            // the GL group number when that marker is absent.
            sSQL += Environment.NewLine + "  (CASE WHEN charIndex('|-|', sIAFSourceDocID) = 0 THEN iGLGroup ELSE SUBSTRING(sIAFSourceDocID, charIndex('|-|', sIAFSourceDocID) + 3, LEN(sIAFSourceDocID)) END) AS TransactionID";
            sSQL += Environment.NewLine + "  FROM jalrabexGL gl";
            sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode";
            sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode";
            sSQL += Environment.NewLine + "  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sTaxType = 'I'";
            // The range filter compares the stored period strings with the combo texts as strings,
            // so it relies on their text ordering.
            sSQL += Environment.NewLine + "  AND sF5Date >= '" + cboPeriodFrom.Text + "' AND sF5Date <= '" + cboPeriodTo.Text + "'";
            sSQL += Environment.NewLine + "  ";
            sSQL += Environment.NewLine + ") a";
            // Grouping by sDocuNum keeps rows from different documents apart even when every
            // reported column matches.
            sSQL += Environment.NewLine + "GROUP BY sDocuNum, SupplierName, SupplierUEN, InvoiceDate, InvoiceNo, PermitNo, ProductDescription, TaxCode, FCYCode, TransactionID";
            // Groups whose four sums are all zero are dropped, so fully reversed entries do not
            // appear.
            sSQL += Environment.NewLine + "HAVING NOT (SUM(TaxLAmt) = 0 AND SUM(GLLAmt) = 0 AND SUM(TaxTAmt) = 0 AND SUM(GLTAmt) = 0)";
            // Rows come out in TransactionID order, and the line numbering in the generators
            // follows this order.
            sSQL += Environment.NewLine + "ORDER BY TransactionID";

            return JALRABEXUtility.getDataTable(sSQL, false);
        }

        /// <summary>
        /// Returns supply rows (tax type 'O') for the range, built like getAP but signed so credits
        /// count positive, and sorted by invoice date first.
        /// </summary>
        private DataTable getAR()
        {
            string sSQL = "SELECT CustomerName, CustomerUEN, InvoiceDate, InvoiceNo, Country, ProductDescription, TaxCode, FCYCode, ";
            sSQL += Environment.NewLine + "SUM(TaxLAmt) AS SupplyValueSGD, SUM(GLLAmt) AS GSTValueSGD, SUM(TaxTAmt) AS SupplyFCY, SUM(GLTAmt) AS GSTFCY  ";
            sSQL += Environment.NewLine + "FROM (";
            sSQL += Environment.NewLine + "  SELECT sDocuNum, (CASE WHEN gl.sBPCode IS NULL THEN sIAFName ELSE sBPName END) AS CustomerName, (CASE WHEN gl.sBPCode IS NULL THEN sIAFUEN ELSE sBPUEN END) AS CustomerUEN,";
            // The value aliased PermitNo in getAP is aliased Country here.
            sSQL += Environment.NewLine + "  dtIAFDate AS InvoiceDate, sIAFInvoice AS InvoiceNo, sIAFPermit as Country, sIAFDescription AS ProductDescription, sTaxIras AS TaxCode,";
            sSQL += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + CurrentAccess.sCompanyGstCurrency + "' THEN 'XXX' ELSE sCurrencyCode END) AS FCYCode,";
            // Sign is the reverse of getAP: a credit adds and a debit subtracts.
            sSQL += Environment.NewLine + "  (CASE WHEN isGLDebit = 0 THEN nTaxLAmt ELSE -nTaxLAmt END) AS TaxLAmt,";
            sSQL += Environment.NewLine + "  (CASE WHEN isGLDebit = 0 THEN nGLLAmt ELSE -nGLLAmt END) AS GLLAmt,";
            sSQL += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + CurrentAccess.sCompanyGstCurrency + "' THEN 0 ELSE (CASE WHEN isGLDebit = 0 THEN nTaxTAmt ELSE -nTaxTAmt END) END) AS TaxTAmt,";
            sSQL += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + CurrentAccess.sCompanyGstCurrency + "' THEN 0 ELSE (CASE WHEN isGLDebit = 0 THEN nGLTAmt ELSE -nGLTAmt END) END) AS GLTAmt,";
            sSQL += Environment.NewLine + "  (CASE WHEN charIndex('|-|', sIAFSourceDocID) = 0 THEN iGLGroup ELSE SUBSTRING(sIAFSourceDocID, charIndex('|-|', sIAFSourceDocID) + 3, LEN(sIAFSourceDocID)) END) AS TransactionID";
            sSQL += Environment.NewLine + "  FROM jalrabexGL gl";
            sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode";
            sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode";
            sSQL += Environment.NewLine + "  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sTaxType = 'O'";
            sSQL += Environment.NewLine + "  AND sF5Date >= '" + cboPeriodFrom.Text + "' AND sF5Date <= '" + cboPeriodTo.Text + "'";
            sSQL += Environment.NewLine + ") a";
            sSQL += Environment.NewLine + "GROUP BY sDocuNum, CustomerName, CustomerUEN, InvoiceDate, InvoiceNo, Country, ProductDescription, TaxCode, FCYCode, TransactionID";
            sSQL += Environment.NewLine + "HAVING NOT (SUM(TaxLAmt) = 0 AND SUM(GLLAmt) = 0 AND SUM(TaxTAmt) = 0 AND SUM(GLTAmt) = 0)";
            // Sorting by InvoiceDate before TransactionID means invoice grouping follows date
            // order.
            sSQL += Environment.NewLine + "ORDER BY InvoiceDate, TransactionID";

            return JALRABEXUtility.getDataTable(sSQL, false);
        }

        /// <summary>
        /// Returns GL rows for every chart account: an opening-balance row built from all postings
        /// before the range, then the range's postings, with a running balance filled in
        /// afterwards.
        /// </summary>
        private DataTable getGL()
        {
            // Running balances are rounded to the decimal places of the company's GST currency.
            int iDecimalPlace = JALRABEXUtility.getDecimalPlace(CurrentAccess.sCompanyGstCurrency);

            string sSQL = "SELECT TransactionDate, TransactionDescription, AccountID, AccountName, Name, TransactionID,";
            // SourceDocumentID shows the invoice reference when there is one that differs from the
            // source document, otherwise the source document itself.
            sSQL += Environment.NewLine + "CASE WHEN IAFInvoice IS NULL OR IAFInvoice = SourceDocumentID THEN SourceDocumentID ELSE IAFInvoice END AS SourceDocumentID,";
            // Source-type codes '1' to '6' are turned into two-letter labels; any other value
            // passes through unchanged.
            sSQL += Environment.NewLine + "CASE SourceType WHEN '1' THEN 'AR' WHEN '2' THEN 'DN' WHEN '3' THEN 'CN' WHEN '4' THEN 'AP' WHEN '5' THEN 'SD' WHEN '6' THEN 'SC' ELSE SourceType END AS SourceType,";
            sSQL += Environment.NewLine + "Debit, Credit, Balance";
            sSQL += Environment.NewLine + "FROM (";
            //Opening Balance
            sSQL += Environment.NewLine + "  SELECT '" + JALRABEXConvert.ToDateTime(sFrom).ToString("yyyy-MM-dd") + "' AS TransactionDate, 'OPENING BALANCE' AS TransactionDescription,";
            sSQL += Environment.NewLine + "  coa.sChartCode AS AccountID, sChartDescription AS AccountName,";
            sSQL += Environment.NewLine + "  NULL AS Name, NULL AS TransactionID, NULL AS SourceDocumentID, NULL AS IAFInvoice, NULL AS SourceType,";
            // Opening rows carry zero debit and credit, and their Balance is the signed sum of
            // earlier postings, or 0.00 for an account with none.
            sSQL += Environment.NewLine + "  0.00 AS Debit, 0.00 AS Credit, ISNULL(Balance, 0.00) AS Balance, 0 AS isGLDebit";
            sSQL += Environment.NewLine + "  FROM jalrabexChart coa";
            sSQL += Environment.NewLine + "  LEFT OUTER JOIN (";
            // Debits minus credits in the amount column nGLAAmt, summed per account over postings
            // dated before the selected start period.
            sSQL += Environment.NewLine + "    SELECT sChartCode, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS Balance FROM jalrabexGL";
            sSQL += Environment.NewLine + "    WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sF5Date < '" + cboPeriodFrom.Text + "'";
            sSQL += Environment.NewLine + "    GROUP BY sChartCode";
            sSQL += Environment.NewLine + "  ) gl ON coa.sChartCode = gl.sChartCode";
            // UNION ALL takes column names from the first branch, so the second branch's
            // SourceDocument column arrives named SourceDocumentID.
            sSQL += Environment.NewLine + "  UNION ALL";
            sSQL += Environment.NewLine + "  SELECT TransactionDate, TransactionDescription, AccountID, AccountName, Name,";
            sSQL += Environment.NewLine + "  TransactionID, SourceDocument, IAFInvoice, SourceType, SUM(Debit) AS Debit, SUM(Credit) AS Credit, Balance, isGLDebit";
            sSQL += Environment.NewLine + "  FROM (";
            //Current Balance
            sSQL += Environment.NewLine + "    SELECT dtGLPostDate AS TransactionDate, ISNULL(sIAFDescription, sGLDescription) AS TransactionDescription,";
            sSQL += Environment.NewLine + "    gl.sChartCode AS AccountID, sChartDescription AS AccountName,";

            sSQL += Environment.NewLine + "    CASE WHEN bp.sBPCode IS NULL THEN sGLName ELSE sBPName END AS Name,";
            // Text after the "|-|" marker becomes the transaction ID; the next two columns take
            // the text before it as the source document and invoice.
            sSQL += Environment.NewLine + "    CASE WHEN charIndex('|-|', sIAFSourceDocID) = 0 THEN iGLGroup ELSE SUBSTRING(sIAFSourceDocID, charIndex('|-|', sIAFSourceDocID) + 3, LEN(sIAFSourceDocID)) END AS TransactionID,";
            sSQL += Environment.NewLine + "    CASE WHEN charIndex('|-|', sIAFSourceDocID) = 0 THEN sIAFSourceDocID ELSE SUBSTRING(sIAFSourceDocID, 1, charIndex('|-|', sIAFSourceDocID) - 1) END AS SourceDocument,";
            sSQL += Environment.NewLine + "    CASE WHEN charIndex('|-|', sIAFInvoice) = 0 THEN sIAFInvoice ELSE SUBSTRING(sIAFInvoice, 1, charIndex('|-|', sIAFInvoice) - 1) END AS IAFInvoice,";
            // With the marker present, the source type is the single character right after "|-|";
            // without it, the document type is used.
            sSQL += Environment.NewLine + "    CASE WHEN charIndex('|-|', sIAFSourceDocID) = 0 THEN sDocuType ELSE SUBSTRING(sIAFSourceDocID, charIndex('|-|', sIAFSourceDocID) + 3, 1) END AS SourceType,";
            // Each posting goes to Debit or Credit by isGLDebit; Balance is 0 here and is filled
            // in by the loop below.
            sSQL += Environment.NewLine + "    CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE 0 END AS Debit, CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE 0 END AS Credit, 0 AS Balance, isGLDebit";
            sSQL += Environment.NewLine + "    FROM jalrabexGL gl";
            sSQL += Environment.NewLine + "    LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode";
            sSQL += Environment.NewLine + "    LEFT OUTER JOIN jalrabexChart coa ON gl.sChartCode = coa.sChartCode";
            sSQL += Environment.NewLine + "    WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND nGLAAmt <> 0";
            sSQL += Environment.NewLine + "  AND sF5Date >= '" + cboPeriodFrom.Text + "' AND sF5Date <= '" + cboPeriodTo.Text + "'";
            sSQL += Environment.NewLine + "  ) b";
            // Postings that match on every listed column are merged, summing their debits and
            // credits.
            sSQL += Environment.NewLine + "  GROUP BY TransactionDate, TransactionDescription, AccountID, AccountName, Name, TransactionID, SourceDocument, IAFInvoice, SourceType, Balance, isGLDebit";
            // Merged groups whose debit and credit both sum to zero are dropped.
            sSQL += Environment.NewLine + "  HAVING SUM(Debit) <> 0 OR SUM(Credit) <> 0";
            sSQL += Environment.NewLine + ") a";

            // Opening rows have a NULL source type, which SQL Server sorts first, so each
            // account's opening row leads its group; the loop below depends on that.
            sSQL += Environment.NewLine + "ORDER BY AccountID,";
            sSQL += Environment.NewLine + "  CASE SourceType WHEN '1' THEN 'AR' WHEN '2' THEN 'DN' WHEN '3' THEN 'CN' WHEN '4' THEN 'AP' WHEN '5' THEN 'SD' WHEN '6' THEN 'SC' ELSE SourceType END,";
            //Debit Credit
            sSQL += Environment.NewLine + "  TransactionDate, TransactionID,";
            // Final tie-breaker within one transaction: flag '0' sorts first, so AR/DN/CN debits
            // come before their credits and AP/SD/SC credits before their debits.
            sSQL += Environment.NewLine + "  CASE WHEN (isGLDebit = 0 AND SourceType IN ('1','2','3')) OR (isGLDebit = 1 AND SourceType IN ('4','5','6')) THEN '1' ELSE '0' END";

            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
            string sChart = "";
            decimal nBal = 0;

            // Walks rows in query order keeping one running balance per account.
            foreach (DataRow dr in dt.Rows)
            {
                // Rows after the first in an account add Debit minus Credit: an opening balance of
                // 100, then a debit of 30 and a credit of 50, gives 130 and then 80.
                if (sChart == dr["AccountID"].ToString())
                {
                    nBal = nBal + JALRABEXConvert.ToDecimal(dr["Debit"]) - JALRABEXConvert.ToDecimal(dr["Credit"]);
                    dr["Balance"] = JALRABEXMath.Round(nBal, iDecimalPlace);
                }
                else
                {
                    // The first row of a new account seeds the balance from its own Balance, which
                    // is the opening balance when that row is the opening row.
                    sChart = dr["AccountID"].ToString();
                    nBal = JALRABEXConvert.ToDecimal(dr["Balance"]);
                }
            }

            return dt;
        }
        
        /// <summary>
        /// Builds a GL table with one query per chart account: an opening balance from earlier
        /// postings, then postings whose period equals the selected start, with a running balance.
        /// </summary>
        private DataTable getGLOld()
        {
            string sSQL;
            int iCount = 0;
            decimal nBal;

            DataSet ds;
            List <ChartBalance> colData = new List<ChartBalance>();
            // The returned dt1 is this data set's first table, so rows added through dsGL appear
            // in it.
            DataSet dsGL = JALRABEXUtility.createDataSet(new string[] { "TransactionDate", "AccountID", "AccountName", "TransactionDescription", "Name", "TransactionID", "SourceDocumentID", "SourceType", "Debit", "Credit", "Balance" });
            DataTable dt1 = dsGL.Tables[0];

            // Accounts are taken from the in-memory chart buffer, sorted by code, not from the
            // database.
            DataView sd = new DataView(CurrentAccess.buffer.bfChart.Data);
            sd.Sort = "sChartCode";
            DataSet dsChart = new DataSet();
            dsChart.Tables.Add(sd.ToTable());

            foreach (DataRow drChart in dsChart.Tables[0].Rows)
            {
                //================================= Opening Balance =================================

                nBal = 0;

                // Signed sum of postings before the start period for this account; a NULL sum from
                // no rows converts to 0 here.
                sSQL = "SELECT SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS nTotal  FROM jalrabexGL";
                sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sF5Date < '" + cboPeriodFrom.Text + "' AND sChartCode = '" + drChart["sChartCode"] + "'";

                ds = JALRABEXUtility.getDataSet(sSQL, false);
                foreach (DataRow dataRow in ds.Tables[0].Rows)
                {
                    nBal = nBal + JALRABEXConvert.ToDecimal(dataRow["nTotal"]);
                }

                // Rows.Add() appends a blank row, and iCount always equals its index, so each
                // field below is set by position.
                dsGL.Tables[0].Rows.Add();
                dsGL.Tables[0].Rows[iCount]["TransactionDate"] = JALRABEXConvert.ToDateTime(sFrom).ToString("yyyy-MM-dd");
                dsGL.Tables[0].Rows[iCount]["AccountID"] = drChart["sChartCode"];
                dsGL.Tables[0].Rows[iCount]["AccountName"] = drChart["sChartDescription"];
                dsGL.Tables[0].Rows[iCount]["TransactionDescription"] = "OPENING BALANCE";
                dsGL.Tables[0].Rows[iCount]["Name"] = "";
                dsGL.Tables[0].Rows[iCount]["TransactionID"] = "";
                dsGL.Tables[0].Rows[iCount]["SourceDocumentID"] = "";
                dsGL.Tables[0].Rows[iCount]["SourceType"] = "";
                dsGL.Tables[0].Rows[iCount]["Debit"] = "0.00";
                dsGL.Tables[0].Rows[iCount]["Credit"] = "0.00";
                dsGL.Tables[0].Rows[iCount]["Balance"] = nBal.ToString("0.00");
                iCount++;


                //================================= Current Balance =================================

                sSQL = "SELECT dtGLPostDate AS TransactionDate, sIAFDescription AS TransactionDescription, sBPCode AS Name, sGLName AS Name2,";
                // Only postings in the single start period are read here, ordered by post date.
                sSQL += Environment.NewLine + "iGLGroup AS TransactionID, sIAFInvoice, sIAFSourceDocID AS SourceDocumentID, sDocuType AS SourceType, sGLRef_1,";
                sSQL += Environment.NewLine + "CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE 0 END AS Debit,";
                sSQL += Environment.NewLine + "CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE 0 END AS Credit";
                sSQL += Environment.NewLine + "FROM jalrabexGL";
                sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sF5Date = '" + cboPeriodFrom.Text + "' AND sChartCode = '" + drChart["sChartCode"] + "' AND nGLAAmt <> 0";
                sSQL += Environment.NewLine + "ORDER BY dtGLPostDate";

                ds = JALRABEXUtility.getDataSet(sSQL, false);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    dsGL.Tables[0].Rows.Add();
                    dsGL.Tables[0].Rows[iCount]["TransactionDate"] = dr["TransactionDate"];
                    dsGL.Tables[0].Rows[iCount]["AccountID"] = drChart["sChartCode"];
                    dsGL.Tables[0].Rows[iCount]["AccountName"] = drChart["sChartDescription"];
                    dsGL.Tables[0].Rows[iCount]["TransactionDescription"] = dr["TransactionDescription"];
                    dsGL.Tables[0].Rows[iCount]["Name"] = JALRABEXUtility.getBPName(dr["Name"].ToString(), dr["Name2"].ToString());

                    // A source value "D|-|T" puts T in TransactionID and keeps D as the source
                    // document; without the marker the GL group number is used.
                    string sSourceDocuNum = dr["SourceDocumentID"].ToString();
                    if (sSourceDocuNum.Contains("|-|"))
                    {
                        string[] sArr = sSourceDocuNum.Split(new string[] { "|-|" }, StringSplitOptions.None);
                        dsGL.Tables[0].Rows[iCount]["TransactionID"] = sArr[1];
                        sSourceDocuNum = sArr[0] ?? "";
                    }
                    else
                        dsGL.Tables[0].Rows[iCount]["TransactionID"] = dr["TransactionID"];

                    string sInvoice = dr["sIAFInvoice"].ToString();
                    if (sInvoice.Contains("|-|"))
                    {
                        string[] sArr = sInvoice.Split(new string[] { "|-|" }, StringSplitOptions.None);
                        sInvoice = sArr[0];
                    }

                    // An empty invoice or one equal to the source document shows just the source
                    // document; otherwise any "(source)" text is stripped from the invoice and
                    // rebuilt as "invoice (source)", so "I1 (D9)" with source "D9" stays "I1
                    // (D9)".
                    if (sInvoice == "" || sInvoice == sSourceDocuNum)
                        dsGL.Tables[0].Rows[iCount]["SourceDocumentID"] = sSourceDocuNum;
                    else
                    {
                        sInvoice = sInvoice.Replace("(" + sSourceDocuNum + ")", "");
                        sInvoice = sInvoice.Trim();
                        dsGL.Tables[0].Rows[iCount]["SourceDocumentID"] = sInvoice + " (" + sSourceDocuNum + ")";
                    }

                    // IV maps to AR and SI to AP; RV and PV take AR or AP from sGLRef_1, and other
                    // types pass through.
                    string sDocuType = dr["SourceType"].ToString();
                    if (sDocuType == "IV") sDocuType = "AR";           
                    else if (sDocuType == "SI") sDocuType = "AP";
                    else if (sDocuType == "RV" || sDocuType == "PV") 
                    { 
                        if (dr["sGLRef_1"].ToString() == "IV") sDocuType = "AR";                  
                        else if (dr["sGLRef_1"].ToString() == "SI") sDocuType = "AP";
                    }
                    dsGL.Tables[0].Rows[iCount]["SourceType"] = sDocuType;

                    dsGL.Tables[0].Rows[iCount]["Debit"] = dr["Debit"];
                    dsGL.Tables[0].Rows[iCount]["Credit"] = dr["Credit"];
                    // Running balance is debit minus credit added to the opening balance, stored
                    // as "0.00" text.
                    nBal = nBal + JALRABEXConvert.ToDecimal(dr["Debit"]) - JALRABEXConvert.ToDecimal(dr["Credit"]);
                    dsGL.Tables[0].Rows[iCount]["Balance"] = nBal.ToString("0.00");
                    iCount++;
                }
            }

            return dt1;
        }

        #region Event
        /// <summary>
        /// If the start now sorts after the end, the end jumps to the same index, which is the
        /// matching end of the chosen period because both lists were filled from the same rows.
        /// </summary>
        private void cboPeriodFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iOrder = string.Compare(cboPeriodFrom.Text, cboPeriodTo.Text);
            if (iOrder == 1) cboPeriodTo.SelectedIndex = cboPeriodFrom.SelectedIndex;
        }

        /// <summary>
        /// Same check when the end changes: choosing an end that sorts before the start snaps it
        /// back to the start's index.
        /// </summary>
        private void cboPeriodTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iOrder = string.Compare(cboPeriodFrom.Text, cboPeriodTo.Text);
            if (iOrder == 1) cboPeriodTo.SelectedIndex = cboPeriodFrom.SelectedIndex;
        }
        #endregion

        #region hyperlink
        /// <summary>
        /// Opens the address shown in label3 with the system's default handler.
        /// </summary>
        private void label3_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.iras.gov.sg");
        }

        /// <summary>
        /// Hand cursor while over the link label, reset on leave.
        /// </summary>
        private void label3_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void label3_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }
        #endregion

        /// <summary>
        /// Disposes the designer container before the base form's cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: XML is the default format, both combos are drop-down lists so their
        /// text is always one of the loaded periods, and the button, combos and link label are
        /// wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptIAF));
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
            this.cboPeriodTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
            this.label4.Text = "Step 1: Select the data period which you are required to submit to IRAS.\r\nStep 2" +
                ": Click Generate and Save the file.\r\nStep 3: Attached the generated for submiss" +
                "ion to IRAS.";
            // 
            // frmRptIAF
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
            this.Name = "frmRptIAF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "IAF";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.Load += new System.EventHandler(this.Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
