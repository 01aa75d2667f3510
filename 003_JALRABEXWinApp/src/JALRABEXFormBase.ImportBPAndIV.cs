/*
 * Imports business partners and invoices from CSV files into the database through the
 * business-layer objects, then refreshes the form's grid. ImportBPCSV builds a BP, BPInfo and
 * BPLocation object for each CSV row and hands them to BPInsert, which runs them in one
 * transaction under the database token and then writes register-log entries through LogImportBP.
 * ImportIV_BKK reads a fixed layout where every five physical lines form one invoice, builds one
 * single-line invoice per record on a shared IVBL object, and inserts it under the same token.
 * Both imports collect per-row failures and show them together at the end instead of stopping at
 * the first bad row. The getRecalculateValue overloads and getCurrencyDecimal are standalone
 * helpers that read XML node text with a fallback and pick decimal places per currency.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.Text.RegularExpressions;

using JALRABEX.Utility;

namespace JALRABEX.WinApp
{
    public partial class JALRABEXFormBase : Form, IFccReportViewer
    {   

        /// <summary>
        /// BP Import 20191028
        /// </summary>
        private void ImportBPCSV()
        {
            /*
             * BPCode, BPName, UEN, CountryCode
             * AddressCode, AddressName, AddressLine1, AddressLine2, AddressLine3, Attn, Contact, Fax, EMail, Website
             * CustomerGroup, CustomerTerm, CustomerCurrency, CustomerRemark, CustomerTax, CustomerRef, CustomerAddress, CustomerPIC, CustomerCredit
             * VendorGroup, VendorTerm, VendorCurrency, VendorRemark, VendorTax, VendorRef, VendorAddress, VendorGSTNum
             */

            List<string> sErrorMsg = new List<string>();
            string sNow = JALRABEX.Utility.JALRABEXDate.NowFormatted();

            // Each row is read below by these column names, so a rename here must be matched in
            // every dr["..."] lookup further down.
            string[] colNames = { "BPCode", "BPName", "BPUEN", "CountryCode", "AddressCode", "AddressName", "AddressLine1", "AddressLine2", "AddressLine3", "Attn", "Contact", "Fax", "Email", "Website", "CustomerGroup", "CustomerTerm", "CustomerCurrency", "CustomerRemark", "CustomerTax", "CustomerRef", "CustomerAddress", "CustomerPIC", "CustomerCredit", "VendorGroup", "VendorTerm", "VendorCurrency", "VendorRemark", "VendorTax", "VendorRef", "VendorAddress", "VendorGSTNum" };
            DataTable dtBP = NorsaVexCSV.ImportCsv2Datatable(colNames);

            // A null table ends the import silently, while a table with no rows shows a cancel
            // message.
            if (dtBP == null)
                return;

            if (dtBP.Rows.Count == 0)
            {
                JALRABEXMessageBox.Show("Import Cancelled. No Data Found", "Import Business Partner (CSV)");
                return;
            }

            int iCount = 1;
            foreach(DataRow dr in dtBP.Rows)
            {
                // New business objects are created for every row, so no values carry over from one
                // partner to the next.
                JALRABEX.BusinessLayer.BP BOReg = new JALRABEX.BusinessLayer.BP(CurrentAccess.cnPublic);
                JALRABEX.BusinessLayer.BPInfo BOInfo = new JALRABEX.BusinessLayer.BPInfo(CurrentAccess.cnPublic);

                string now = JALRABEX.Utility.JALRABEXDate.NowFormatted();
                BOReg.dtInsert_dt = now;
                BOReg.sInsert_id = CurrentAccess.sUserId;

                BOReg.sBPCode = dr["BPCode"].ToString();
                BOReg.sBPName = dr["BPName"].ToString();
                BOReg.sBPUEN = dr["BPUEN"].ToString();
                BOReg.sBPCountry = dr["CountryCode"].ToString();

                // Insert stamps are set only while the info object has no id.
                if(BOInfo.iBPInfo_id == 0)
                {
                    BOInfo.dtInsert_dt = now;
                    BOInfo.sInsert_id = CurrentAccess.sUserId;
                }

                BOInfo.sCompanyCode = CurrentAccess.sCompanyCode;
                BOInfo.sBPCode = BOReg.sBPCode;
                // The customer XML is built only when CustomerGroup is filled; otherwise it is
                // stored empty. Each value except CustomerCredit passes through
                // convertStringtoXML, and InclusiveGst and CreditLimitType are written as the
                // fixed values False and AC.
                if (dr["CustomerGroup"].ToString() != "")
                {
                    BOInfo.sBPInfoCXml = "<Info>" +
                        "<Group>" + JALRABEXUtility.convertStringtoXML(dr["CustomerGroup"].ToString()) + "</Group>" +
                        "<Term>" + JALRABEXUtility.convertStringtoXML(dr["CustomerTerm"].ToString()) + "</Term>" +
                        "<Currency>" + JALRABEXUtility.convertStringtoXML(dr["CustomerCurrency"].ToString()) + "</Currency>" +
                        "<Remark>" + JALRABEXUtility.convertStringtoXML(dr["CustomerRemark"].ToString()) + "</Remark>" +
                        "<Reference>" + JALRABEXUtility.convertStringtoXML(dr["CustomerRef"].ToString()) + "</Reference>" +
                        "<InclusiveGst>False</InclusiveGst>" +
                        "<Tax>" + JALRABEXUtility.convertStringtoXML(dr["CustomerTax"].ToString()) + "</Tax>" +
                        "<DefaultLocation>" + JALRABEXUtility.convertStringtoXML(dr["CustomerAddress"].ToString()) + "</DefaultLocation>" +
                        "<PersonInCharge>" + JALRABEXUtility.convertStringtoXML(dr["CustomerPIC"].ToString()) + "</PersonInCharge>" +
                        "<CreditLimitType>AC</CreditLimitType>" +
                        "<CreditLimit>" + dr["CustomerCredit"].ToString() + "</CreditLimit></Info>";
                }
                else
                    BOInfo.sBPInfoCXml = "";

                // The vendor XML follows the same rule, keyed on VendorGroup. It carries
                // GstRegistration instead of the customer's person-in-charge and credit fields.
                if (dr["VendorGroup"].ToString() != "")
                {
                    BOInfo.sBPInfoVXml = "<Info>" +
                        "<Group>" + JALRABEXUtility.convertStringtoXML(dr["VendorGroup"].ToString()) + "</Group>" +
                        "<Term>" + JALRABEXUtility.convertStringtoXML(dr["VendorTerm"].ToString()) + "</Term>" +
                        "<Currency>" + JALRABEXUtility.convertStringtoXML(dr["VendorCurrency"].ToString()) + "</Currency>" +
                        "<Remark>" + JALRABEXUtility.convertStringtoXML(dr["VendorRemark"].ToString()) + "</Remark>" +
                        "<Reference>" + JALRABEXUtility.convertStringtoXML(dr["VendorRef"].ToString()) + "</Reference>" +
                        "<InclusiveGst>False</InclusiveGst>" +
                        "<Tax>" + JALRABEXUtility.convertStringtoXML(dr["VendorTax"].ToString()) + "</Tax>" +
                        "<DefaultLocation>" + JALRABEXUtility.convertStringtoXML(dr["VendorAddress"].ToString()) + "</DefaultLocation>" +
                        "<GstRegistration>" + JALRABEXUtility.convertStringtoXML(dr["VendorGSTNum"].ToString()) + "</GstRegistration></Info>";
                }
                else
                    BOInfo.sBPInfoVXml = "";

                BOInfo.sBPInfoOthers = "";
                BOInfo.dtLastUpdate_dt = now;
                BOInfo.sLastUpdate_id = CurrentAccess.sUserId;
                        
                JALRABEX.BusinessLayer.BPLocation BOLoc = new JALRABEX.BusinessLayer.BPLocation();

                BOLoc.sBPCode = BOReg.sBPCode;
                // Imported addresses are never marked as the partner's default location.
                BOLoc.isBPLocationDefault = false;
                BOLoc.sBPLocationCode = dr["AddressCode"].ToString();
                BOLoc.sBPLocationName = dr["AddressName"].ToString();
                BOLoc.sBPLocationAddr1 = dr["AddressLine1"].ToString();
                BOLoc.sBPLocationAddr2 = dr["AddressLine2"].ToString();
                BOLoc.sBPLocationAddr3 = dr["AddressLine3"].ToString();
                BOLoc.sBPLocationAttn = dr["Attn"].ToString();
                BOLoc.sBPLocationContact = dr["Contact"].ToString();
                BOLoc.sBPLocationFax = dr["Fax"].ToString();
                BOLoc.sBPLocationEmail = dr["Email"].ToString();
                BOLoc.sBPLocationWebsite = dr["Website"].ToString();
                BOLoc.dtLastUpdate_dt = now;
                BOLoc.sLastUpdate_id = CurrentAccess.sUserId;
                BOLoc.dtInsert_dt = now;
                BOLoc.sInsert_id = CurrentAccess.sUserId;
                // New location rows start at concurrency 1; BPInsert sets the same value on the BP
                // row.
                BOLoc.iConcurrency_id = 1;

                BOReg.dtLastUpdate_dt = now;
                BOReg.sLastUpdate_id = CurrentAccess.sUserId;
                

            // BP, info and location are queued in one VALNOLIATransaction and executed together by
            // BPInsert. An empty return string means success.
            string sResult = BPInsert(BOReg, BOInfo, BOLoc, dr["CustomerGroup"].ToString(), dr["VendorGroup"].ToString());
                // An empty string means the row went in; any other text is the exception message
                // returned by BPInsert, which is matched against known database errors to give a
                // shorter line.
                if (sResult != "")
                {
                    if (sResult.Contains("Violation of UNIQUE KEY constraint 'IX_jalrabexBP'"))
                        sErrorMsg.Add("Line " + iCount + ": Business Partner Code already exist.");
                    else if (sResult.Contains("String or binary data would be truncated in table"))
                    {
                        // The column name is taken from nine characters after the start of
                        // "column" up to the next apostrophe in the truncation message.
                        string sField = sResult.Substring(sResult.IndexOf("column") + 9);
                        sField = sField.Substring(0, sField.IndexOf("'"));
                        sErrorMsg.Add("Line " + iCount + ": " + sField + " has exceed the maximum character limit.");
                    }
                    else
                        sErrorMsg.Add("Line " + iCount + ": " + sResult.Substring(0, sResult.IndexOf('.') + 1 ));
                }

                iCount++;
            }

            // Rows that failed are listed together, headed by a separator line; rows that
            // succeeded are not rolled back.
            if (sErrorMsg.Count == 0)
                JALRABEXMessageBox.Show("Import Complete", "Import");
            else
            {
                string sList = "The following record is not imported.";
                sList += System.Environment.NewLine + "========================================";
                foreach (string s in sErrorMsg)
                    sList += System.Environment.NewLine + s;
                JALRABEXMessageBox.Show(sList);
            }

            // Last-update markers and the cached buffers are refreshed after the loop even when
            // some or all rows failed.
            JALRABEXUtility.updateTableLastUpdate("jalrabexBP");
            JALRABEXUtility.updateTableLastUpdate("jalrabexBPLocation");

            CurrentAccess.buffer.bfBP.Refresh();
            CurrentAccess.buffer.bfBPLocation.Refresh();                

            // The transaction grid is reloaded so the screen reflects the import.
            LoadTransationGridList();
        }

        /// <summary>
        /// IV Import 20191113
        /// </summary>
        private void ImportIV_BKK()
        {
            List<string> sErrorMsg = new List<string>();
            string sNow = JALRABEX.Utility.JALRABEXDate.NowFormatted();

            string fileSelected = "";

            // Cancelling the dialog leaves fileSelected empty, and the method returns at the next
            // check.
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Title = "SELECT CSV File";
                openFileDialog.Filter = "CSV File|*.csv";
                openFileDialog.Multiselect = false;

                DialogResult res = openFileDialog.ShowDialog();
                if (res == DialogResult.OK)
                    fileSelected = openFileDialog.FileName;
            }

            if (fileSelected == "")
                return;

            List<string> lStr = new List<string>();
            string s = "";
            int count = 1;

            // The file is read in groups of five lines: lines one to four of a group are joined
            // with commas into one record, and the fifth is read and dropped. For lines A to J
            // this gives "A,B,C,D" and "F,G,H,I", skipping E and J. A trailing group of fewer than
            // four lines never reaches lStr.
            using (StreamReader reader = new StreamReader(fileSelected))
            {
                while (!reader.EndOfStream)
                {
                    // The line read here is discarded, because the count == 1 branch on the next
                    // pass reads a fresh line into s.
                    if (count == 5)
                    {
                        s = reader.ReadLine();
                        count = 1;
                    }
                    else
                    { 
                        if (count == 1)
                            s = reader.ReadLine();
                        else if (count == 2 || count == 3 || count == 4)
                            s = s + "," + reader.ReadLine();
                        if (count == 4)
                            lStr.Add(s);
                        count++;
                    }
                }
            }

            // This also covers files with fewer than four lines, since no group was completed.
            if (lStr.Count == 0)
            {
                JALRABEXMessageBox.Show("No Data", "Invoice CSV Import");
                return;
            }

            DataTable dt = new DataTable();
            // Every record maps onto 24 string columns named Col01 to Col24. A record that splits
            // into more than 24 values makes Rows.Add throw, and this loop sits outside the
            // per-row try; fewer values leave the remaining columns empty.
            for (int i = 1; i <= 24; i++)
                dt.Columns.Add("Col" + i.ToString("00"), typeof(string));

            // The pattern splits only at commas followed by an even number of double quotes up to
            // the end of the line, so commas inside quoted fields stay in their field. The quote
            // characters themselves are kept in the values.
            string pattern = ",(?=(?:[^\"]*\"[^\"]*\")*[^\"]*$)";

            foreach (string sLine in lStr)
            {
                string[] fields = Regex.Split(sLine, pattern);
                dt.Rows.Add(fields);
            }

            DataRow drSD = CurrentAccess.drSystemDefault;

            // One IVBL object is reused for every record. Each header field is reassigned and
            // DtlList is cleared per row, so nothing from the previous invoice is sent again.
            JALRABEX.BusinessLogic.IVBL BOI = new JALRABEX.BusinessLogic.IVBL(CurrentAccess.cnPublic);

            string sSkippedBills = "";
            foreach (DataRow dr in dt.Rows)
            {
                try
                {
                    BOI.sCompanyCode = CurrentAccess.sCompanyCode;

                    // The invoice date comes from Col02 and is formatted as yyyy-MM-dd. Posting
                    // and due dates reuse the same value.
                    BOI.dtIVDate = JALRABEX.Utility.JALRABEXConvert.ToDateTime(dr["Col02"]).ToString("yyyy-MM-dd");
                    BOI.dtPostDate = BOI.dtIVDate;
                    // sIVNum is set after the date conversion. If that conversion throws, the
                    // catch below reports the previous row's invoice number.
                    BOI.sIVNum = dr["Col01"] + "";

                    // The BP code is the first nine characters of Col09. A shorter value makes
                    // Substring throw, and the catch reports that exception's message for this
                    // invoice.
                    string localBP = (dr["Col09"] + "").Substring(0, 9);

                    BOI.sBPCode = localBP;
                    BOI.sBPLocationCode = JALRABEXUtility.getBPDefaultLocation(localBP, true);
                    BOI.sIVSubject = drSD["sIVSubject"] + "";
                    BOI.sIVRef = drSD["sIVRef"] + "";

                    // The pay term, location and tax code all come from the partner's own customer
                    // settings. Subject, reference, remark and document fields come from the
                    // system-default row.
                    BOI.sIVPayTerm = JALRABEXUtility.getBPTerms(localBP, "C");
                    BOI.sIVTerms = JALRABEXUtility.getPayTermName(BOI.sIVPayTerm);
                    BOI.dtIVDueDate = BOI.dtIVDate;

                    BOI.sEmployeeCode = "";
                    // Currency is fixed to SGD at exchange rate 1.
                    BOI.sCurrencyCode = "SGD";
                    BOI.nIVExchange = 1;
                    BOI.sIVRemark = drSD["sIVRemark"] + "";
                    BOI.isIVInclusive = false;
                    BOI.isIVCashSale = false;
                    BOI.sIVChartBank = "";
                    BOI.isIVVoid = false;
                    BOI.isIVOpen = false;
                    BOI.sDocuTitle = drSD["sIVDocuTitle"] + "";
                    BOI.sDocuRef1 = drSD["sIVDocuRef1"] + "";
                    BOI.sDocuRef2 = drSD["sIVDocuRef2"] + "";
                    BOI.sDocuRef3 = drSD["sIVDocuRef3"] + "";
                    BOI.sDocuRef4 = drSD["sIVDocuRef4"] + "";
                    BOI.sDocuRef5 = drSD["sIVDocuRef5"] + "";

                    BOI.sBPLocationCode2 = "";
                    BOI.sBPLocationCode3 = "";
                    BOI.sBPLocationCode4 = "";
                    BOI.sIVComment = "";
                    BOI.isPrintLH = false;
                    BOI.dtInsert_dt = JALRABEX.Utility.JALRABEXDate.NowFormatted();
                    BOI.sInsert_id = CurrentAccess.sUserId;
                    BOI.dtLastUpdate_dt = JALRABEX.Utility.JALRABEXDate.NowFormatted();
                    BOI.sLastUpdate_id = CurrentAccess.sUserId;
                    BOI.sPeppolData = "";

                    BOI.DtlList.Clear();
                    JALRABEX.BusinessLogic.IVBL.DtlBO dtlBO = new JALRABEX.BusinessLogic.IVBL.DtlBO();
                    dtlBO.sItemChart = "";
                    dtlBO.sIVDtlSN = "";
                    dtlBO.sItemCode = dr["Col06"] + "";
                    dtlBO.sStockLot = "";
                    // The description joins Col15 and Col21 on two lines.
                    dtlBO.sIVDtlDescription = dr["Col15"] + Environment.NewLine + dr["Col21"];
                    dtlBO.nIVDtlQty = 1;
                    // Each invoice has a single line of quantity 1. Its net price is Col04 minus
                    // Col05: for Col04 = 107.00 and Col05 = 7.00 the price and amount are 100.00,
                    // the GST is 7.00 and the total is 107.00.
                    dtlBO.nIVDtlPrice = JALRABEX.Utility.JALRABEXConvert.ToDecimal(dr["Col04"]) - JALRABEX.Utility.JALRABEXConvert.ToDecimal(dr["Col05"]);
                    dtlBO.nIVDtlAmount = dtlBO.nIVDtlPrice;
                    dtlBO.sUOMCode = "";
                    dtlBO.sIVDtlUOM = JALRABEXUtility.getItemUOM(dtlBO.sItemCode); ;
                    dtlBO.nIVDtlDiscPct = 0;
                    dtlBO.nIVDtlDiscAmt = 0;
                    dtlBO.sTaxCode = JALRABEXUtility.getBPTax(localBP, "C");
                    dtlBO.nIVDtlTAmt = dtlBO.nIVDtlPrice;
                    dtlBO.nIVDtlTGst = JALRABEX.Utility.JALRABEXConvert.ToDecimal(dr["Col05"]);
                    dtlBO.nIVDtlTTotal = JALRABEX.Utility.JALRABEXConvert.ToDecimal(dr["Col04"]);
                    // The A and L amount sets copy the T set unchanged, with no rate applied.
                    dtlBO.nIVDtlAAmt = dtlBO.nIVDtlTAmt;
                    dtlBO.nIVDtlAGst = dtlBO.nIVDtlTGst;
                    dtlBO.nIVDtlATotal = dtlBO.nIVDtlTTotal;
                    dtlBO.nIVDtlLAmt = dtlBO.nIVDtlTAmt;
                    dtlBO.nIVDtlLGst = dtlBO.nIVDtlTGst;
                    dtlBO.nIVDtlLTotal = dtlBO.nIVDtlTTotal;
                    dtlBO.sIVDtlRefNum = "";
                    dtlBO.FieldToNull(JALRABEX.BusinessLayer.IVDtlDCSchema.iIVDtlRefLine);
                    dtlBO.sDocuType = "";
                    dtlBO.sJobCode = "";
                    dtlBO.sWarehouseCode = "";
                    dtlBO.sStockLocation = "";
                    dtlBO.sIVDtlRemark = "";
                    dtlBO.nIVDtlCost = JALRABEX.Utility.JALRABEXMath.nullDouble;
                    BOI.DtlList.Add(dtlBO);

                    // The token is taken before the insert and released in finally, so a failing
                    // tranInsert still releases it before the outer catch runs.
                    JALRABEX.Utility.JALRABEXDataBaseToken.getDataBaseToken();
                    try
                    {
                        BOI.tranInsert();
                    }
                    finally
                    {
                        JALRABEX.Utility.JALRABEXDataBaseToken.releaseDataBaseToken();
                    }
                }
                catch (Exception ex)
                {
                    // Known constraint names in the exception message are turned into short
                    // reasons; any other message is reported in full. Each failed invoice adds one
                    // line, and processing continues with the next record.
                    if(ex.Message.Contains("FK_jalrabexIV_jalrabexPayTerm"))
                        sSkippedBills += BOI.sIVNum + ": Invalid Payment Term" + System.Environment.NewLine;
                    else if (ex.Message.Contains("FK_jalrabexIVDtl_jalrabexJob"))
                        sSkippedBills += BOI.sIVNum + ": Invalid Project Code" + System.Environment.NewLine;
                    else if (ex.Message.Contains("FK_jalrabexIVDtl_jalrabexItemDtl"))
                        sSkippedBills += BOI.sIVNum + ": Invalid Item Code" + System.Environment.NewLine;
                    else if (ex.Message.Contains("IX_jalrabexIV"))
                        sSkippedBills += BOI.sIVNum + ": Invoice already exist" + System.Environment.NewLine;
                    else if (ex.Message.Contains("Object reference not set to an instance of an object."))
                        sSkippedBills += BOI.sIVNum + ": Invoice contain code that is not in system" + System.Environment.NewLine;
                    else
                        sSkippedBills += BOI.sIVNum + ": " + ex.Message + System.Environment.NewLine;
                }
            }

            // An empty sSkippedBills means every record was inserted. Otherwise the collected
            // lines are passed to NorsaVexMessageBox as the detail text.
            if (sSkippedBills == "")
                JALRABEXMessageBox.Show("Invoice(s) has been imported successfully", "Invoice CSV Import");
            else
                NorsaVexMessageBox.Show("1 or more invoices failed to import:", "Invoice CSV Import", sSkippedBills);

            LoadTransationGridList();
        }

        #region BP Import
        /// <summary>
        /// Queues the BP insert, and optionally the info and location inserts, into one
        /// VALNOLIATransaction and executes it while the database token is held. It returns "" on
        /// success or the exception message on failure. The catch also releases the token, so every
        /// exit path releases it, including a failure in getDataBaseToken itself.
        /// </summary>
        protected string BPInsert(JALRABEX.BusinessLayer.BP BOreg, JALRABEX.BusinessLayer.BPInfo BOinfo, JALRABEX.BusinessLayer.BPLocation loc, string cgrp, string vgrp)
        {
            try
            {
                JALRABEX.Utility.JALRABEXDataBaseToken.getDataBaseToken();
                JALRABEX.BusinessLayer.VALNOLIATransaction t = new JALRABEX.BusinessLayer.VALNOLIATransaction(JALRABEX.Utility.CurrentAccess.cnPublic, JALRABEX.Utility.CurrentAccess.iCommandTimeout);


                BOreg.TransType = JALRABEX.BusinessLayer.VALNOLIATransTypeEnum.Insert;
                BOreg.iConcurrency_id = (short)1;
                t.Add(BOreg);

                // Info is added only if the partner has a customer or vendor group, matching the
                // XML rule in ImportBPCSV, so a partner with neither gets no info row.
                if (cgrp != "" || vgrp != "")
                {
                    BOinfo.TransType = JALRABEX.BusinessLayer.VALNOLIATransTypeEnum.Insert;
                    BOinfo.sBPCode = BOreg.sBPCode;
                    t.Add(BOinfo);
                }

                // A row with an empty AddressCode creates the partner without a location.
                if (loc.sBPLocationCode != "")
                {
                    loc.TransType = JALRABEX.BusinessLayer.VALNOLIATransTypeEnum.Insert;
                    loc.sBPCode = BOreg.sBPCode;
                    t.Add(loc);
                }

                t.Execute();

                // Logging runs after Execute and inside the try. An exception here is returned as
                // the result even though Execute has already run.
                LogImportBP(BOreg, "Insert");

                JALRABEX.Utility.JALRABEXDataBaseToken.releaseDataBaseToken();

                return "";
            }
            catch (Exception ex)
            {
                JALRABEX.Utility.JALRABEXDataBaseToken.releaseDataBaseToken();
                return ex.Message;
            }
        }
        /// <summary>
        /// Writes register-log entries for a BP, its info rows and its location rows. For INSERT
        /// and UPDATE (case-insensitive) the BP is first reloaded by iBP_id, so the logged table
        /// holds the row as read back. DELETE logs only the BP and stops.
        /// </summary>
        private void LogImportBP(JALRABEX.BusinessLayer.BP BO, string sStatus)
        {
            if (sStatus.ToUpper() == "INSERT" || sStatus.ToUpper() == "UPDATE")
                BO.LoadByPK(BO.iBP_id);
            JALRABEX.Utility.JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sBPCode, BO.DataSet.Tables[0], sStatus);

            if (sStatus.ToUpper() == "DELETE")
                return;

            JALRABEX.BusinessLayer.BPInfo BOinfo = new JALRABEX.BusinessLayer.BPInfo(JALRABEX.Utility.CurrentAccess.cnPublic);
            BOinfo.WhereFilter = JALRABEX.BusinessLayer.BPInfoDC.WhereFilters.ISCDWhereCustom;
            // Company code and BP code go into a hand-built WHERE clause with single quotes
            // doubled, so a code such as O'NEIL becomes 'O''NEIL' in the SQL text.
            BOinfo.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + (JALRABEX.Utility.CurrentAccess.sCompanyCode + "").Replace("'", "''") + "' AND sBPCode = '" + (BO.sBPCode + "").Replace("'", "''") + "' ";
            BOinfo.Open(false);
            // The info log key has the form "(company)|code", while the BP and location entries
            // use the BP code alone.
            JALRABEX.Utility.JALRABEXRegLog.InsertRegLog(BO.TableName + ";" + BOinfo.TableName, "(" + JALRABEX.Utility.CurrentAccess.sCompanyCode + ")|" + BO.sBPCode, BOinfo.DataSet.Tables[0], sStatus);

            JALRABEX.BusinessLayer.BPLocation BOLoc = new JALRABEX.BusinessLayer.BPLocation(JALRABEX.Utility.CurrentAccess.cnPublic);
            BOLoc.sBPCode = BO.sBPCode;
            // Locations are loaded through the foreign-key filter on sBPCode, so every location of
            // the partner is logged, not only the one just imported.
            BOLoc.WhereFilter = JALRABEX.BusinessLayer.BPLocationDC.WhereFilters.FK_jalrabexBPLocation_jalrabexBP;
            BOLoc.Open(false);
            JALRABEX.Utility.JALRABEXRegLog.InsertRegLog(BO.TableName + ";" + BOLoc.TableName, BO.sBPCode, BOLoc.DataSet.Tables[0], sStatus);
        }
        /// <summary>
        /// Empty node text keeps the given string; otherwise the node text is returned as is.
        /// </summary>
        private string getRecalculateValue(XmlNode node, string value)
        {
            if (node.InnerText == "")
                return value;
            else
                return node.InnerText;           
        }

        /// <summary>
        /// Empty node text keeps the given decimal. Otherwise the text is converted with
        /// JALRABEXConvert.ToDecimal.
        /// </summary>
        private decimal getRecalculateValue(XmlNode node, decimal value)
        {
            if (node.InnerText == "")
                return value;
            else
                return JALRABEX.Utility.JALRABEXConvert.ToDecimal(node.InnerText);
        }

        /// <summary>
        /// Empty node text keeps the given flag. Otherwise the text is converted with
        /// JALRABEXConvert.ToBoolean.
        /// </summary>
        private bool getRecalculateValue(XmlNode node, bool value)
        {
            if (node.InnerText == "")
                return value;
            else
                return JALRABEX.Utility.JALRABEXConvert.ToBoolean(node.InnerText);
        }

        /// <summary>
        /// Returns three decimal-place counts for a transaction currency. A reuses T when the
        /// company currency equals the transaction currency. L reuses T first, then A, and looks
        /// itself up only when neither currency matches. For company currency SGD, GST currency SGD
        /// and transaction USD, T is USD's places, A is SGD's places, and L takes A through the
        /// second branch.
        /// </summary>
        private void getCurrencyDecimal(string sTCurrrency, out int iTDecimal, out int iADecimal, out int iLDecimal)
        {
            // Transaction Decimal Place
            iTDecimal = JALRABEX.Utility.JALRABEXUtility.getDecimalPlace(sTCurrrency);

            // Base Decimal Place
            if (JALRABEX.Utility.CurrentAccess.sCompanyCurrency == sTCurrrency)
                iADecimal = iTDecimal;
            else
                iADecimal = JALRABEX.Utility.JALRABEXUtility.getDecimalPlace(JALRABEX.Utility.CurrentAccess.sCompanyCurrency);

            // Local Decimal Place
            if (JALRABEX.Utility.CurrentAccess.sCompanyGstCurrency == sTCurrrency)
                iLDecimal = iTDecimal;
            else if (JALRABEX.Utility.CurrentAccess.sCompanyGstCurrency == JALRABEX.Utility.CurrentAccess.sCompanyCurrency)
                iLDecimal = iADecimal;
            else
                iLDecimal = JALRABEX.Utility.JALRABEXUtility.getDecimalPlace(JALRABEX.Utility.CurrentAccess.sCompanyGstCurrency);
        }        
        #endregion
    }
}
