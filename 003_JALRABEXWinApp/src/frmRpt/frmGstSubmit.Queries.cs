/*
 * Builds and runs the SQL behind a GST submission: a pre-submission check that reports input-tax
 * documents or suppliers without a UEN for the period in sDate, and two listings of purchase (tax
 * type I) and supply (tax type O) lines for dtFrom to dtTo. All three queries read jalrabexGLTax
 * joined to the partner and tax tables. They reuse the same signed-amount and transaction-ID
 * expressions, and they drop groups whose four totals all sum to zero. The rest of the form code
 * enables or clears reason inputs from the checkboxes and the box 9 values, and picks sandbox or
 * live IRAS endpoints and client credentials for F5 return, transaction listing and SingPass
 * requests.
 */
using System;
using System.Data;
using System.Windows.Forms;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmRpt {
    public partial class frmGstSubmit : ccForm {
        
        /// <summary>
        /// Returns true after showing one message that lists every offender when any grouped
        /// input-tax line for sDate has a non-zero total and a null or empty UEN; otherwise returns
        /// false and shows nothing. It uses the same grouping and zero-total filter as getAP, so
        /// only lines with a value are checked.
        /// </summary>
        public bool hasMissingUEN() {
            // The outer DISTINCT blanks type and number when a partner code exists, so a supplier
            // with many documents is listed once, while partnerless documents keep their type and
            // number and are listed one by one.
            string sql = "SELECT DISTINCT sBPCode, SupplierName, CASE WHEN sBPCode IS NULL THEN sDocuType ELSE '' END AS sDocuType, CASE WHEN sBPCode IS NULL THEN sDocuNum ELSE '' END AS sDocuNum";
            sql += Environment.NewLine + "FROM (";
            sql += Environment.NewLine + "  SELECT sDocuNum, sDocuType, gl.sBPCode,";
            // With no linked partner, name and UEN come from the line's own sIAF fields; otherwise
            // they come from the joined partner record.
            sql += Environment.NewLine + "  (CASE WHEN gl.sBPCode IS NULL THEN sIAFName ELSE sBPName END) AS SupplierName, (CASE WHEN gl.sBPCode IS NULL THEN sIAFUEN ELSE sBPUEN END) AS SupplierUEN,";
            sql += Environment.NewLine + "  dtIAFDate AS InvoiceDate, sIAFInvoice AS InvoiceNo, sIAFPermit as PermitNo, sIAFDescription AS ProductDescription, sTaxIras AS TaxCode,";
            // Lines in the company's GST currency get FCYCode 'XXX' and zero foreign amounts
            // below, so only foreign-currency lines carry FCY totals.
            sql += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + sqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 'XXX' ELSE sCurrencyCode END) AS FCYCode,";
            // For input tax a debit counts positive and a credit negative, so reversals net off in
            // the SUMs; a debit of 100 and a credit of 100 in one group sum to 0 and HAVING drops
            // the group.
            sql += Environment.NewLine + "  (CASE WHEN isGLDebit = 1 THEN nTaxLAmt ELSE -nTaxLAmt END) AS TaxLAmt,";
            sql += Environment.NewLine + "  (CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END) AS GLLAmt,";
            sql += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + sqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 0 ELSE (CASE WHEN isGLDebit = 1 THEN nTaxTAmt ELSE -nTaxTAmt END) END) AS TaxTAmt,";
            sql += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + sqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 0 ELSE (CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) END) AS GLTAmt,";
            // Takes the text after the first '|-|' in sIAFSourceDocID, else the GL row id;
            // 'ABC|-|42' gives '42', because the start is the marker position plus its 3
            // characters and LEN as length just runs to the end.
            sql += Environment.NewLine + "  (CASE WHEN charIndex('|-|', sIAFSourceDocID) = 0 THEN iGL_id ELSE SUBSTRING(sIAFSourceDocID, charIndex('|-|', sIAFSourceDocID) + 3, LEN(sIAFSourceDocID)) END) AS TransactionID";
            sql += Environment.NewLine + "  FROM jalrabexGLTax gl";
            sql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode";
            sql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode";
            sql += Environment.NewLine + "  WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sTaxType = 'I' AND sF5Date = '" + sqlText(sDate) + "'";
            sql += Environment.NewLine + ") a";
            sql += Environment.NewLine + "GROUP BY sDocuNum, sDocuType, sBPCode, SupplierName, SupplierUEN, InvoiceDate, InvoiceNo, PermitNo, ProductDescription, TaxCode, FCYCode, TransactionID";
            // Keeps a group only if at least one of the four totals is non-zero and the UEN is
            // null or empty.
            sql += Environment.NewLine + "HAVING NOT (SUM(TaxLAmt) = 0 AND SUM(GLLAmt) = 0 AND SUM(TaxTAmt) = 0 AND SUM(GLTAmt) = 0) AND ISNULL(SupplierUEN, '') = ''";
            sql += Environment.NewLine + "ORDER BY sBPCode, sDocuType, sDocuNum";

            DataTable dt = JALRABEXUtility.getDataTable(sql, false);

            if (dt.Rows.Count > 0) {
                string sMsg = "The following Document/Supplier does not have UEN. Please update the UEN before submitting";
                foreach (DataRow dr in dt.Rows) {
                    string sBPCode = Convert.ToString(dr["sBPCode"]);
                    // Convert.ToString turns a DBNull partner code into an empty string, so ""
                    // marks a row without a partner and with its document type and number kept.
                    if (sBPCode == "") {
                        string sDocuNum = Convert.ToString(dr["sDocuNum"]);
                        // Only type "PC" is labelled petty cash; every other type is reported as a
                        // payment voucher.
                        if (Convert.ToString(dr["sDocuType"]) == "PC") {
                            sMsg += Environment.NewLine + "Petty Cash - " + sDocuNum;
                        } else {
                            sMsg += Environment.NewLine + "Payment Voucher - " + sDocuNum;
                        }
                    }
                    else {
                        string supplierName = Convert.ToString(dr["SupplierName"]);
                        sMsg += Environment.NewLine + "Supplier, " + supplierName;
                    }
                }
                // The message is shown here, before true is returned, so the user sees the full
                // list in one box.
                JALRABEXMessageBox.Show(sMsg, "GST Submission");
                return true;
            }
            else {
                return false;
            }
        }

        /// <summary>
        /// Lists purchase lines for dtFrom to dtTo, one row per grouped document line with summed
        /// SGD and FCY values, ordered by TransactionID. sDocuNum is grouped on but not selected,
        /// so two documents with otherwise identical fields stay as separate rows.
        /// </summary>
        private DataTable getAP() {
            string sql = "SELECT SupplierName, SupplierUEN, InvoiceDate, InvoiceNo, PermitNo, ProductDescription, TaxCode, FCYCode, TransactionID,";
            sql += Environment.NewLine + "SUM(TaxLAmt) AS PurchaseValueSGD, SUM(GLLAmt) AS GSTValueSGD, SUM(TaxTAmt) AS PurchaseFCY, SUM(GLTAmt) AS GSTFCY";
            sql += Environment.NewLine + "FROM (";
            sql += Environment.NewLine + "  SELECT sDocuNum, (CASE WHEN gl.sBPCode IS NULL THEN sIAFName ELSE sBPName END) AS SupplierName, (CASE WHEN gl.sBPCode IS NULL THEN sIAFUEN ELSE sBPUEN END) AS SupplierUEN,";
            sql += Environment.NewLine + "  dtIAFDate AS InvoiceDate, sIAFInvoice AS InvoiceNo, sIAFPermit as PermitNo, sIAFDescription AS ProductDescription, sTaxIras AS TaxCode,";
            sql += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + sqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 'XXX' ELSE sCurrencyCode END) AS FCYCode,";
            sql += Environment.NewLine + "  (CASE WHEN isGLDebit = 1 THEN nTaxLAmt ELSE -nTaxLAmt END) AS TaxLAmt,";
            sql += Environment.NewLine + "  (CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END) AS GLLAmt,";
            sql += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + sqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 0 ELSE (CASE WHEN isGLDebit = 1 THEN nTaxTAmt ELSE -nTaxTAmt END) END) AS TaxTAmt,";
            sql += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + sqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 0 ELSE (CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) END) AS GLTAmt,";
            sql += Environment.NewLine + "  (CASE WHEN charIndex('|-|', sIAFSourceDocID) = 0 THEN iGL_id ELSE SUBSTRING(sIAFSourceDocID, charIndex('|-|', sIAFSourceDocID) + 3, LEN(sIAFSourceDocID)) END) AS TransactionID";
            sql += Environment.NewLine + "  FROM jalrabexGLTax gl";
            sql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode";
            sql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode";
            sql += Environment.NewLine + "  WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sTaxType = 'I'";
            // Both ends of the range are compared inclusively against dtGstDate.
            sql += Environment.NewLine + "  AND dtGstDate >= '" + JALRABEXDate.DateToDBString(dtFrom, true) + "' AND dtGstDate <= '" + JALRABEXDate.DateToDBString(dtTo, false) + "'";
            sql += Environment.NewLine + ") a";
            sql += Environment.NewLine + "GROUP BY sDocuNum, SupplierName, SupplierUEN, InvoiceDate, InvoiceNo, PermitNo, ProductDescription, TaxCode, FCYCode, TransactionID";
            sql += Environment.NewLine + "HAVING NOT (SUM(TaxLAmt) = 0 AND SUM(GLLAmt) = 0 AND SUM(TaxTAmt) = 0 AND SUM(GLTAmt) = 0)";
            sql += Environment.NewLine + "ORDER BY TransactionID";
            
            return JALRABEXUtility.getDataTable(sql, false);
        }
        
        /// <summary>
        /// Lists supplies (tax type O) with the same shape as getAP, except that sIAFPermit is
        /// reported as Country, TransactionID is grouped on but not output, and rows are ordered by
        /// InvoiceDate and then TransactionID.
        /// </summary>
        private DataTable getAR() {
            string sql = "SELECT CustomerName, CustomerUEN, InvoiceDate, InvoiceNo, Country, ProductDescription, TaxCode, FCYCode, ";
            sql += Environment.NewLine + "SUM(TaxLAmt) AS SupplyValueSGD, SUM(GLLAmt) AS GSTValueSGD, SUM(TaxTAmt) AS SupplyFCY, SUM(GLTAmt) AS GSTFCY  ";
            sql += Environment.NewLine + "FROM (";
            sql += Environment.NewLine + "  SELECT sDocuNum, (CASE WHEN gl.sBPCode IS NULL THEN sIAFName ELSE sBPName END) AS CustomerName, (CASE WHEN gl.sBPCode IS NULL THEN sIAFUEN ELSE sBPUEN END) AS CustomerUEN,";
            sql += Environment.NewLine + "  dtIAFDate AS InvoiceDate, sIAFInvoice AS InvoiceNo, sIAFPermit as Country, sIAFDescription AS ProductDescription, sTaxIras AS TaxCode,";
            sql += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + sqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 'XXX' ELSE sCurrencyCode END) AS FCYCode,";
            // The sign is the reverse of getAP: for output tax a credit counts positive, so a
            // credit of 200 with a debit note of 50 in one group totals 150.
            sql += Environment.NewLine + "  (CASE WHEN isGLDebit = 0 THEN nTaxLAmt ELSE -nTaxLAmt END) AS TaxLAmt,";
            sql += Environment.NewLine + "  (CASE WHEN isGLDebit = 0 THEN nGLLAmt ELSE -nGLLAmt END) AS GLLAmt,";
            sql += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + sqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 0 ELSE (CASE WHEN isGLDebit = 0 THEN nTaxTAmt ELSE -nTaxTAmt END) END) AS TaxTAmt,";
            sql += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + sqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 0 ELSE (CASE WHEN isGLDebit = 0 THEN nGLTAmt ELSE -nGLTAmt END) END) AS GLTAmt,";
            sql += Environment.NewLine + "  (CASE WHEN charIndex('|-|', sIAFSourceDocID) = 0 THEN iGL_id ELSE SUBSTRING(sIAFSourceDocID, charIndex('|-|', sIAFSourceDocID) + 3, LEN(sIAFSourceDocID)) END) AS TransactionID";
            sql += Environment.NewLine + "  FROM jalrabexGLTax gl";
            sql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode";
            sql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode";
            sql += Environment.NewLine + "  WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sTaxType = 'O'";
            sql += Environment.NewLine + "  AND dtGstDate >= '" + JALRABEXDate.DateToDBString(dtFrom, true) + "' AND dtGstDate <= '" + JALRABEXDate.DateToDBString(dtTo, false) + "'";
            sql += Environment.NewLine + ") a";
            sql += Environment.NewLine + "GROUP BY sDocuNum, CustomerName, CustomerUEN, InvoiceDate, InvoiceNo, Country, ProductDescription, TaxCode, FCYCode, TransactionID";
            sql += Environment.NewLine + "HAVING NOT (SUM(TaxLAmt) = 0 AND SUM(GLLAmt) = 0 AND SUM(TaxTAmt) = 0 AND SUM(GLTAmt) = 0)";
            sql += Environment.NewLine + "ORDER BY InvoiceDate, TransactionID";
            
            return JALRABEXUtility.getDataTable(sql, false);
        }
        
        /// <summary>
        /// Checking enables the reason box; unchecking disables it and clears its text so a stale
        /// reason is not kept.
        /// </summary>
        void chkReason01_Click(object sender, EventArgs e) {
            txtReason01.Enabled = chkReason01.Checked;
            if (!chkReason01.Checked) txtReason01.Text = "";
        }
        
        void chkReason02_Click(object sender, EventArgs e) {
            txtReason02.Enabled = chkReason02.Checked;
            if (!chkReason02.Checked) txtReason02.Text = "";
        }
        
        void chkReason03_Click(object sender, EventArgs e) {
            txtReason03.Enabled = chkReason03.Checked;
            if (!chkReason03.Checked) txtReason03.Text = "";
        }

        /// <summary>
        /// Reads boxes 5, 7 and 9 as decimals. A warning is chosen for label3 and the group 02
        /// controls are enabled only when one condition matches, checked in order so the first
        /// match wins. The group 03 controls are decided separately.
        /// </summary>
        void txtBox09_Validated(object sender, EventArgs e) {
            decimal boxTaxable = JALRABEXConvert.ToDecimal(txtBox05.Text);
            decimal boxInput = JALRABEXConvert.ToDecimal(txtBox07.Text);
            decimal boxApproves = JALRABEXConvert.ToDecimal(txtBox09.Text);
            bool bTrue = true;

            // Example: box 5 = 1000, box 7 = 70 and box 9 = 1000 fail the first two tests and
            // match the third, because taxable equals approved, so the third message is shown.
            if (boxTaxable < boxInput) {
                label3.Text = "Input tax and refunds claimed should be less than taxable purchases. Please indicate reasons by clicking on the following:";
            } else if (boxInput != 0 && boxTaxable == 0) {
                label3.Text = "Input tax and refunds claimed has been completed, taxable purchases should not be NIL. Please indicate reasons by clicking on the following:";
            } else if (boxInput != 0 && boxTaxable == boxApproves) {
                label3.Text = "Input tax and refunds claimed should be NIL as you had declared the same value in taxable purchases and MES/3PL/Other Approved Schemes. Please indicate reasons by clicking on the following:";
            } else bTrue = false;
            
            // When no condition matched, label3 keeps its last text but is disabled along with the
            // group 02 controls.
            label3.Enabled = bTrue;
            label9.Enabled = bTrue;
            chkRefund02.Enabled = bTrue;
            chkRelief02.Enabled = bTrue;
            chkCredit02.Enabled = bTrue;
            chkReason02.Enabled = bTrue;

            // Group 03 is enabled only when box 9 is non-zero and exceeds box 5; for example box 5
            // = 500 and box 9 = 800 enables it.
            if (boxApproves != 0 && boxTaxable < boxApproves) {
                 bTrue = true;
            } else bTrue = false;

            label4.Enabled = bTrue;
            label10.Enabled = bTrue;
            chkCredit03.Enabled = bTrue;
            chkReason03.Enabled = bTrue;
        }

        /// <summary>
        /// Maps a request type to an endpoint address. The sandbox has separate unauthenticated
        /// variants of both submissions, while the live branch ignores isUnauthenticated. The
        /// [GUID] and [CODE] tokens are left literally in the returned string.
        /// </summary>
        internal static string getURL(string sType, bool isSandbox, bool isUnauthenticated) {
            // The two scopes are joined with '+' and appended as they are, together with the
            // callback address.
            string scope = "GSTReturnsSub+GSTTransListSub";

            if (isSandbox) {
                // Each environment has its own callback address, appended to the SingPass
                // addresses without encoding.
                string callback_url = "https://callback.example/callback/iras";
                if (sType == "submitF5Return") {
                    if (isUnauthenticated) return "https://apisandbox.iras.gov.sg/iras/sb/gst/submitF5Return_UA";
                    else return "https://apisandbox.iras.gov.sg/iras/sb/gst/submitF5Return";
                }
                else if (sType == "submitTransactionListing") {
                    if (isUnauthenticated) return "https://apisandbox.iras.gov.sg/iras/sb/gst/submitTransactionListing_UA";
                    else return "https://apisandbox.iras.gov.sg/iras/sb/gst/submitTransactionListing";
                }
                else if (sType == "SingPassAuth") return "https://apisandbox.iras.gov.sg/iras/sb/Authentication/SingPassAuth?scope=" + scope + "&callback_url=" + callback_url + "&state=[GUID]";
                else if (sType == "SingPassToken") return "https://apisandbox.iras.gov.sg/iras/sb/Authentication/SingPassToken?scope=" + scope + "&callback_url=" + callback_url + "&code=[CODE]";
            }
            else {
                string callback_url = "https://callback.example/callback_live/iras";
                if (sType == "submitF5Return") return "https://apiservices.iras.gov.sg/iras/prod/gst/submitF5Return";
                else if (sType == "submitTransactionListing") return "https://apiservices.iras.gov.sg/iras/prod/gst/submitTransactionListing";
                else if (sType == "SingPassAuth") return "https://apiservices.iras.gov.sg/iras/prod/Authentication/SingPassAuth?scope=" + scope + "&callback_url=" + callback_url + "&state=[GUID]";
                else if (sType == "SingPassToken") return "https://apiservices.iras.gov.sg/iras/prod/Authentication/SingPassToken?scope=" + scope + "&callback_url=" + callback_url + "&code=[CODE]";
            }

            // An unrecognised sType falls through both branches and yields an empty string.
            return "";
        }

        /// <summary>
        /// Chooses the client identifier by the form's isSandbox flag, so it matches the
        /// environment of addresses built with the same flag.
        /// </summary>
        public string getClientId {
            get {
                if (isSandbox) return "YOUR_SANDBOX_CLIENT_ID";
                else return "YOUR_CLIENT_ID";
            }
        }

        /// <summary>
        /// Chooses the client secret by the same isSandbox flag as getClientId, keeping the pair
        /// consistent.
        /// </summary>
        public string getClientSecret {
            get {
                if (isSandbox) return "YOUR_SANDBOX_CLIENT_SECRET";
                else return "YOUR_CLIENT_SECRET";
            }
        }

        /// <summary>
        /// Disposes the form's component container when disposing is true, before the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
