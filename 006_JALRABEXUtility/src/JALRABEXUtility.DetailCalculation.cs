/*
 * Works out prices, costs and money columns for the rows of a line-item DataGridView, reading and
 * writing cells by fixed names such as DetailItem, DetailQty and DetailPrice. A price comes from
 * the jalrabexPrice table when the license has the multi-price module, from the item master buffer
 * otherwise, and optionally from the customer's last invoice. The price is then converted into the
 * document currency. Each row's money then flows through three column sets: T in the transaction
 * currency, A in the company currency, and L in the company GST currency, each built from the one
 * before. The caculateDetailTotal overloads sum those sets over all rows. Company code,
 * currencies, GST registration and the item buffer all come from the shared CurrentAccess state,
 * so it must be set before any method here runs.
 */
using System;
using System.CodeDom;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Net.Security;
using System.Net.Mail;
using SendGrid;
using SendGrid.Helpers.Mail;
using System.Drawing.Design;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Web.UI.WebControls;
using System.Web.UI;

using System.Reflection.Emit;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility.DataGridViewCustomColumn;
using Microsoft.Win32;
using System.Security.Principal;

using RestSharp;
using System.Web.Script.Serialization;


using Google.Apis.Gmail.v1;
using Google.Apis.Gmail.v1.Data;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Google.Apis.Util.Store;
using System.Windows.Forms.VisualStyles;
using MimeKit;
using System.Management;
using System.Web;
using Button = System.Windows.Forms.Button;
using CheckBox = System.Windows.Forms.CheckBox;
using ComboBox = System.Windows.Forms.ComboBox;
using Label = System.Windows.Forms.Label;
using RadioButton = System.Windows.Forms.RadioButton;
using RichTextBox = System.Windows.Forms.RichTextBox;
using TextBox = System.Windows.Forms.TextBox;

namespace JALRABEX.Utility {
    public partial class JALRABEXUtility {
        /// <summary>
        /// Returns a unit price for an item in sCurrency. It takes the first matching jalrabexPrice
        /// row if the multi-price module is licensed, and falls back to the item master otherwise.
        /// isCost picks the cost column; else isInclusive picks the tax-inclusive or tax-exclusive
        /// price column. Any exception while reading a row is swallowed, so a bad or missing row
        /// yields the fallback price or 0 rather than an error.
        /// </summary>
        public static decimal getItemPrice(string sItem, string sBP, string sCurrency, string sJob, decimal nQty, bool isCost, bool isInclusive, DateTime dtDate, decimal nExchange, bool isUpdatePrice) {
            bool hasFound = false;
            decimal nPrice = 0;

            if (JALRABEXLicenseClient.LicenseData.hasMultiPriceModule) {
                // A blank sBPCode, sJobCode or sCurrencyCode in a price row acts as a wildcard.
                // Such a row matches any customer, job or currency alongside rows that name the
                // exact code.
                string sSQl = "SELECT * FROM jalrabexPrice WHERE sCompanyCode = '" + escapeSqlText(CurrentAccess.sCompanyCode) + "' AND sItemCode = N'" + escapeSqlText(sItem) + "'";
                sSQl += Environment.NewLine + "AND (sBPCode = '' OR sBPCode = '" + escapeSqlText(sBP) + "')";
                sSQl += Environment.NewLine + "AND (sJobCode = '' OR sJobCode = '" + escapeSqlText(sJob) + "')";
                sSQl += Environment.NewLine + "AND (sCurrencyCode = '' OR sCurrencyCode = '" + escapeSqlText(sCurrency) + "')";
                // Quantity tiers treat 0 or NULL as an open bound, as in the grid overload below.
                string sQty = nQty.ToString(System.Globalization.CultureInfo.InvariantCulture);
                sSQl += Environment.NewLine + "AND ((ISNULL(nMinQty, 0) = 0 AND ISNULL(nMaxQty, 0) = 0)";
                sSQl += Environment.NewLine + "OR (ISNULL(nMinQty, 0) = 0 AND ISNULL(nMaxQty, 0) >= " + sQty + ")";
                sSQl += Environment.NewLine + "OR (ISNULL(nMinQty, 0) <= " + sQty + " AND ISNULL(nMaxQty, 0) = 0)";
                sSQl += Environment.NewLine + "OR (ISNULL(nMinQty, 0) <= " + sQty + " AND ISNULL(nMaxQty, 0) >= " + sQty + "))";
                // Rows are taken in iPrice_id order and only the first is used, so the
                // earliest-created matching row wins even when a later row names a more specific
                // customer or job. Example for nQty 5: rows (min 0, max 0), (min 0, max 10) and
                // (min 3, max 0) all match, while (min 6, max 0) does not.
                sSQl += Environment.NewLine + "ORDER By iPrice_id";
                DataTable dt = JALRABEXUtility.getDataTable(sSQl, false);

                if (dt.Rows.Count > 0) {
                    try {
                        if (isCost)
                            nPrice = JALRABEXConvert.ToDecimal(dt.Rows[0]["nItemDtlCost"]);
                        else {
                            if (isInclusive)
                                nPrice = JALRABEXConvert.ToDecimal(dt.Rows[0]["nItemDtlPriceTax"]);
                            else
                                nPrice = JALRABEXConvert.ToDecimal(dt.Rows[0]["nItemDtlPrice"]);
                        }

                        // A row with a blank currency holds a company-currency price, so it is
                        // converted to sCurrency with 6 decimal places. A row priced in sCurrency
                        // itself is used unchanged.
                        if (dt.Rows[0]["sCurrencyCode"] + "" == "")
                            nPrice = JALRABEXUtility.convertAmountFromAccountCurrency(sCurrency, dtDate, nExchange, nPrice, 6);

                        // hasFound is set only after every read succeeded, so a throw anywhere
                        // above still sends control to the item master fallback.
                        hasFound = true;
                    }
                    catch {
                    }
                }
            }

            // Fallback path: the item master price is always held in the company currency, so it
            // is converted to sCurrency unconditionally.
            if (!hasFound) {
                try {
                    // getRowByPK failing, or the column read failing, leaves nPrice as it was
                    // (normally 0). That value still passes through the conversion below.
                    DataRow drItem = CurrentAccess.buffer.bfItem.getRowByPK(sItem);

                    if (isCost)
                        nPrice = JALRABEXConvert.ToDecimal(drItem["nItemDtlCost"]);
                    else {
                        if (isInclusive)
                            nPrice = JALRABEXConvert.ToDecimal(drItem["nItemDtlPriceTax"]);
                        else
                            nPrice = JALRABEXConvert.ToDecimal(drItem["nItemDtlPrice"]);
                    }
                }
                catch {
                }

                nPrice = JALRABEXUtility.convertAmountFromAccountCurrency(sCurrency, dtDate, nExchange, nPrice, 6);
            }

            return nPrice;
        }

        /// <summary>
        /// Grid-row variant of the price lookup that writes DetailPrice itself. It returns false at
        /// once without the multi-price module, so callers can tell whether the cell was touched.
        /// Item, quantity and job are read from the row's own cells.
        /// </summary>
        public static bool getItemPrice(DataGridViewRow grdRow, string sBP, string sCurrency, bool isCost, bool isInclusive, DateTime dtDate, decimal nExchange, bool isUpdatePrice) {
            if (!JALRABEXLicenseClient.LicenseData.hasMultiPriceModule)
                return false;

            decimal nPrice = 0;
            String sItem = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)grdRow.Cells["DetailItem"]);
            decimal nQty = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailQty"].Value);
            String sJob = "";
            // Some grids have no DetailJob column. The lookup throws there and sJob stays empty,
            // so only price rows with a blank job code can match.
            try {
                sJob = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)grdRow.Cells["DetailJob"]);
            }
            catch {
            }

            string sSQl = "SELECT * FROM jalrabexPrice WHERE sCompanyCode = '" + escapeSqlText(CurrentAccess.sCompanyCode) + "' AND sItemCode = N'" + escapeSqlText(sItem) + "'";
            sSQl += Environment.NewLine + "AND (sBPCode = '' OR sBPCode = '" + escapeSqlText(sBP) + "')";
            sSQl += Environment.NewLine + "AND (sJobCode = '' OR sJobCode = '" + escapeSqlText(sJob) + "')";
            sSQl += Environment.NewLine + "AND (sCurrencyCode = '' OR sCurrencyCode = '" + escapeSqlText(sCurrency) + "')";
            sSQl += Environment.NewLine + "AND ((ISNULL(nMinQty, 0) = 0 AND ISNULL(nMaxQty, 0) = 0)";
            sSQl += Environment.NewLine + "OR (ISNULL(nMinQty, 0) = 0 AND ISNULL(nMaxQty, 0) >= " + nQty.ToString() + ")";
            sSQl += Environment.NewLine + "OR (ISNULL(nMinQty, 0) <= " + nQty.ToString() + " AND ISNULL(nMaxQty, 0) = 0)";
            sSQl += Environment.NewLine + "OR (ISNULL(nMinQty, 0) <= " + nQty.ToString() + " AND ISNULL(nMaxQty, 0) >= " + nQty.ToString() + "))";
            sSQl += Environment.NewLine + "ORDER By iPrice_id";
            DataTable dt = JALRABEXUtility.getDataTable(sSQl, false);

            // A matching row that fails to read falls through to return false without writing the
            // cell. Only the no-match branch uses the item master fallback.
            if (dt.Rows.Count > 0) {
                try {
                    if (isCost)
                        nPrice = JALRABEXConvert.ToDecimal(dt.Rows[0]["nItemDtlCost"]);
                    else {
                        if (isInclusive)
                            nPrice = JALRABEXConvert.ToDecimal(dt.Rows[0]["nItemDtlPriceTax"]);
                        else
                            nPrice = JALRABEXConvert.ToDecimal(dt.Rows[0]["nItemDtlPrice"]);
                    }

                    if (dt.Rows[0]["sCurrencyCode"] + "" == "")
                        nPrice = JALRABEXUtility.convertAmountFromAccountCurrency(sCurrency, dtDate, nExchange, nPrice, 6);

                    // The "#,##0.00####" format shows at least two and at most six decimals, e.g.
                    // 12.5 becomes "12.50" and 1.2345678 becomes "1.234568".
                    grdRow.Cells["DetailPrice"].Value = nPrice.ToString("#,##0.00####");

                    return true;
                }
                catch {
                }
            }
            else {
                // No price row matched: the item master price is converted from the company
                // currency and written. This branch reports true even when the item lookup threw
                // and the price is 0.
                try {
                    DataRow drItem = CurrentAccess.buffer.bfItem.getRowByPK(sItem);

                    if (isCost)
                        nPrice = JALRABEXConvert.ToDecimal(drItem["nItemDtlCost"]);
                    else {
                        if (isInclusive)
                            nPrice = JALRABEXConvert.ToDecimal(drItem["nItemDtlPriceTax"]);
                        else
                            nPrice = JALRABEXConvert.ToDecimal(drItem["nItemDtlPrice"]);
                    }
                }
                catch {
                }

                nPrice = JALRABEXUtility.convertAmountFromAccountCurrency(sCurrency, dtDate, nExchange, nPrice, 6);

                grdRow.Cells["DetailPrice"].Value = nPrice.ToString("#,##0.00####");

                return true;
            }

            return false;
        }

        /// <summary>
        /// Item master tax-exclusive price with no currency conversion. A missing item surfaces as
        /// whatever getRowByPK does on an unknown key.
        /// </summary>
        public static decimal getItemPrice(string sItem) {
            DataRow drItem = CurrentAccess.buffer.bfItem.getRowByPK(sItem);
            return JALRABEXConvert.ToDecimal(drItem["nItemDtlPrice"]);
        }

        /// <summary>
        /// Price of the item in a specific unit of measure from jalrabexItemUOM. With no matching
        /// row, dt.Rows[0] throws IndexOutOfRangeException, so callers must only pass UOM codes
        /// defined for the item.
        /// </summary>
        public static decimal getItemPrice(string sItem, string sUOMCode) {
            String sSQl = "SELECT * FROM [jalrabexItemUOM] WHERE sItemCode = '" + escapeSqlText(sItem) + "' AND sUOMCode = '" + escapeSqlText(sUOMCode) + "'";
            DataTable dt = getDataTable(sSQl, false);
            return JALRABEXConvert.ToDecimal(dt.Rows[0]["nUOMPrice"]);
        }

        /// <summary>
        /// This overload takes sBP before the three update flags. It first delegates to the
        /// overload with sBP last, which fills description, UOM and list price, then optionally
        /// replaces the price with the customer's last selling price.
        /// </summary>
        public static void fillDetailWithProductInfo(DataGridViewRow grdRow, bool isInclusive, bool isCost, String sCurrency, decimal nExchange, DateTime dtDate, String sBP, bool isUpdateDesc, bool isUpdateUOM, bool isUpdatePrice) {
            fillDetailWithProductInfo(grdRow, isInclusive, isCost, sCurrency, nExchange, dtDate, isUpdateDesc, isUpdateUOM, isUpdatePrice, sBP);

            String sItem = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)grdRow.Cells["DetailItem"]);

            if (isUpdatePrice) {
                // isBaseOnLastSellingPrice decides per business partner whether the last invoice
                // price overrides the list price.
                if (isBaseOnLastSellingPrice(sBP)) {
                    string sSQL = "SELECT jalrabexIV.sBPCode, jalrabexIV.sCurrencyCode, jalrabexIV.isIVInclusive, jalrabexIVDtl.sItemCode, jalrabexIVDtl.nIVDtlPrice ";
                    sSQL += "FROM jalrabexIV INNER JOIN jalrabexIVDtl ON jalrabexIV.sCompanyCode = jalrabexIVDtl.sCompanyCode AND jalrabexIV.sIVNum = jalrabexIVDtl.sIVNum ";
                    // Only invoices for the same company, customer, currency and item count, so a
                    // price is never carried across currencies.
                    sSQL += "WHERE jalrabexIV.sCompanyCode = '" + escapeSqlText(CurrentAccess.sCompanyCode) + "' AND jalrabexIV.sBPCode = '" + escapeSqlText(sBP) + "' AND jalrabexIV.sCurrencyCode = '" + escapeSqlText(sCurrency) + "' AND jalrabexIVDtl.sItemCode = N'" + escapeSqlText(sItem) + "' ";

                    // The inclusive flag must match too, because nIVDtlPrice is stored as entered
                    // on that invoice, either with or without tax.
                    if (isInclusive)
                        sSQL += "AND jalrabexIV.isIVInclusive = 1 ";
                    else
                        sSQL += "AND jalrabexIV.isIVInclusive = 0 ";

                    // Descending invoice id, then line id, puts the newest invoice's last line for
                    // the item first. If nothing matches, the list price from the first step stays
                    // in the cell.
                    sSQL += "ORDER BY jalrabexIV.iIV_id DESC, jalrabexIVDtl.iIVDtl_id DESC ";

                    DataSet ds = JALRABEXUtility.getDataSet(sSQL, false);

                    if (ds.Tables[0].Rows.Count > 0)
                        grdRow.Cells["DetailPrice"].Value = JALRABEXConvert.ToDecimal(ds.Tables[0].Rows[0]["nIVDtlPrice"]).ToString("#,##0.00####");
                }
            }
        }

        /// <summary>
        /// Fills a row after an item is chosen: description, UOM and price, each only when its flag
        /// is set. The price comes from the string-argument getItemPrice using the row's current
        /// quantity, so quantity tiers are applied.
        /// </summary>
        public static void fillDetailWithProductInfo(DataGridViewRow grdRow, bool isInclusive, bool isCost, String sCurrency, decimal nExchange, DateTime dtDate, bool isUpdateDesc, bool isUpdateUOM, bool isUpdatePrice, String sBP) {
            String sItem = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)grdRow.Cells["DetailItem"]);

            String sJob = "";
            try {
                sJob = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)grdRow.Cells["DetailJob"]);
            }
            catch {
            }

            if (isUpdateDesc)
                grdRow.Cells["DetailDescription"].Value = getItemDescription(sItem);

            // A missing item leaves DetailUOM unchanged instead of failing the whole fill.
            try {
                DataRow drItem = CurrentAccess.buffer.bfItem.getRowByPK(sItem);

                if (isUpdateUOM)
                    grdRow.Cells["DetailUOM"].Value = drItem["sItemDtlUOM"] + "";
            }
            catch {
            }

            if (isUpdatePrice) {
                decimal nQty = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailQty"].Value);
                decimal nPrice = getItemPrice(sItem, sBP, sCurrency, sJob, nQty, isCost, isInclusive, dtDate, nExchange, isUpdatePrice);
                grdRow.Cells["DetailPrice"].Value = nPrice.ToString("#,##0.00####");
            }
        }

        /// <summary>
        /// Defaults all three flags to true and routes to the overload that also applies the
        /// last-selling-price rule.
        /// </summary>
        public static void fillDetailWithProductInfo(DataGridViewRow grdRow, bool isInclusive, bool isCost, String sCurrency, decimal nExchange, DateTime dtDate, String sBP) {
            fillDetailWithProductInfo(grdRow, isInclusive, isCost, sCurrency, nExchange, dtDate, sBP, true, true, true);
        }

        /// <summary>
        /// Same defaults, but with sBP last; this reaches the overload that skips the
        /// last-selling-price rule. The two wrappers differ only in argument order.
        /// </summary>
        public static void fillDetailWithProductInfo(DataGridViewRow grdRow, bool isInclusive, bool isCost, String sCurrency, decimal nExchange, String sBP, DateTime dtDate) {
            fillDetailWithProductInfo(grdRow, isInclusive, isCost, sCurrency, nExchange, dtDate, true, true, true, sBP);
        }

        /// <summary>
        /// Writes DetailItemCost in the company currency format. When isCost is false the cell is
        /// set to 0. When true, inventory items get getItemCost, other items get 0, and the cell is
        /// made editable so the cost can be typed in.
        /// </summary>
        public static void fillProductCost(DataGridViewRow grdRow, bool isCost) {
            string sDecimalFormat = getDecimalFormat(CurrentAccess.sCompanyCurrency);
            decimal nCost = 0;

            if (isCost) {
                string sItem = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)grdRow.Cells["DetailItem"]);

                if (isItemInventory(sItem))
                    nCost = getItemCost(sItem);

                setGrdCellReadOnly(grdRow.Cells["DetailItemCost"], false);
            }

            grdRow.Cells["DetailItemCost"].Value = nCost.ToString(sDecimalFormat);
        }

        /// <summary>
        /// Line total before discount and tax: calculatePrice on quantity and unit price, rounded
        /// and formatted to sCurrency's decimal places. Errors are swallowed, leaving the previous
        /// DetailTPrice in place.
        /// </summary>
        public static void calculateDetailPrice(DataGridViewRow grdRow, string sCurrency) {
            try {
                int nDecimalPlace = getDecimalPlace(sCurrency);
                string sDecimalFormat = getDecimalFormat(nDecimalPlace);
                decimal nTPrice = calculatePrice(JALRABEXConvert.ToDecimal(grdRow.Cells["DetailQty"].Value), JALRABEXConvert.ToDecimal(grdRow.Cells["DetailPrice"].Value), nDecimalPlace);
                grdRow.Cells["DetailTPrice"].Value = nTPrice.ToString(sDecimalFormat);
            }
            catch {
            }
        }

        /// <summary>
        /// Derives the T (transaction-currency) amount, GST and total from DetailTPrice, discounts
        /// and the row's tax code. Run it after calculateDetailPrice and before calculateDetailA
        /// and calculateDetailL, which read the T cells.
        /// </summary>
        public static void calculateDetailT(DataGridViewRow grdRow, string sCurrency, bool isInclusive, DataGridView grdDetail) {
            decimal nTPrice = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailTPrice"].Value);
            string sTaxCode = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)grdRow.Cells["DetailTax"]);
            decimal nDiscPct = 0;
            decimal nDiscAmt = 0;

            // Discount columns are optional per grid. Checking column names first avoids an
            // exception on grids without them, where both discounts stay 0.
            foreach (DataGridViewColumn dgvCol in grdDetail.Columns) {
                if (dgvCol.Name == "DetailDiscPct") nDiscPct = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailDiscPct"].Value);
                if (dgvCol.Name == "DetailDiscAmt") nDiscAmt = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailDiscAmt"].Value);
            }

            int nDecimalPlace = getDecimalPlace(sCurrency);
            decimal nTAmt;
            decimal nTGst;
            decimal nTTotal;

            // For tax-inclusive prices the discounted line price is the gross total, GST is taken
            // out of it, and the net amount is what remains. For exclusive prices the discounted
            // price is the net amount and GST is added to reach the total.
            if (isInclusive) {
                nTTotal = calculateTAmt(nTPrice, nDiscPct, nDiscAmt, nDecimalPlace);
                nTGst = calculateTGst(isInclusive, nTTotal, sTaxCode, nDecimalPlace);
                nTAmt = calculateTAmt(nTTotal, nTGst, nDecimalPlace);
            }
            else {
                nTAmt = calculateTAmt(nTPrice, nDiscPct, nDiscAmt, nDecimalPlace);
                nTGst = calculateTGst(isInclusive, nTAmt, sTaxCode, nDecimalPlace);
                nTTotal = calculateTotal(nTAmt, nTGst, nDecimalPlace);
            }

            string sDecimalFormat = getDecimalFormat(nDecimalPlace);
            grdRow.Cells["DetailTAmt"].Value = nTAmt.ToString(sDecimalFormat);
            grdRow.Cells["DetailTGst"].Value = nTGst.ToString(sDecimalFormat);
            grdRow.Cells["DetailTTotal"].Value = nTTotal.ToString(sDecimalFormat);
        }

        /// <summary>
        /// Used after DetailTGst is edited by hand; the typed GST is kept and only the dependent
        /// cell is recomputed. Inclusive: the total stays fixed and the amount becomes total less
        /// GST. Exclusive: the amount stays fixed and the total becomes amount plus GST.
        /// </summary>
        public static void calculateDetailTGst(DataGridViewRow grdRow, string sCurrency, bool isInclusive) {
            int nDecimalPlace = getDecimalPlace(sCurrency);
            string sDecimalFormat = getDecimalFormat(sCurrency);
            decimal nTGst = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailTGst"].Value);

            decimal nTAmt;
            decimal nTTotal;

            if (isInclusive) {
                nTTotal = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailTTotal"].Value);
                nTAmt = calculateTAmt(nTTotal, nTGst, nDecimalPlace);
                grdRow.Cells["DetailTAmt"].Value = nTAmt.ToString(sDecimalFormat);
            }
            else {
                nTAmt = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailTAmt"].Value);
                nTTotal = calculateTotal(nTAmt, nTGst, nDecimalPlace);
                grdRow.Cells["DetailTTotal"].Value = nTTotal.ToString(sDecimalFormat);
            }
        }

        /// <summary>
        /// Fills the A columns in the company currency from the T amount and GST, rounded to the
        /// company currency's decimals. No conversion is done when the document already uses the
        /// company currency; the total is always recomputed from the converted parts. Errors are
        /// swallowed.
        /// </summary>
        public static void calculateDetailA(DataGridViewRow grdRow, string sCurrency, decimal nExchange, DateTime dtDate) {
            try {
                int nDecimalPlace = getDecimalPlace(CurrentAccess.sCompanyCurrency);
                string sDecimalFormat = getDecimalFormat(nDecimalPlace);
                decimal nAAmt = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailTAmt"].Value);
                decimal nAGst = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailTGst"].Value);

                if (sCurrency != CurrentAccess.sCompanyCurrency) {
                    // Amount and GST are converted separately and the total is then summed, so A
                    // total always equals A amount plus A GST after rounding.
                    nAAmt = convertAmountToAccountCurrency(sCurrency, dtDate, nExchange, nAAmt);
                    nAGst = convertAmountToAccountCurrency(sCurrency, dtDate, nExchange, nAGst);
                }

                decimal nATotal = calculateTotal(nAAmt, nAGst, nDecimalPlace);

                grdRow.Cells["DetailAAmt"].Value = nAAmt.ToString(sDecimalFormat);
                grdRow.Cells["DetailAGst"].Value = nAGst.ToString(sDecimalFormat);
                grdRow.Cells["DetailATotal"].Value = nATotal.ToString(sDecimalFormat);
            }
            catch {
            }
        }

        /// <summary>
        /// Recomputes only DetailATotal after the user edits DetailAAmt or DetailAGst directly.
        /// </summary>
        public static void calculateDetailAManual(DataGridViewRow grdRow) {
            int nDecimalPlace = getDecimalPlace(CurrentAccess.sCompanyCurrency);
            string sDecimalFormat = getDecimalFormat(nDecimalPlace);

            decimal nAAmt = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailAAmt"].Value);
            decimal nAGst = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailAGst"].Value);
            decimal nATotal = calculateTotal(nAAmt, nAGst, nDecimalPlace);

            grdRow.Cells["DetailATotal"].Value = nATotal.ToString(sDecimalFormat);
        }

        /// <summary>
        /// Copies the L columns back into A. This happens only when the GST currency is the company
        /// currency, since the two sets then mean the same money and an edit to L must show in A.
        /// Otherwise A is left alone.
        /// </summary>
        public static void calculateDetailABack(DataGridViewRow grdRow) {
            if (CurrentAccess.sCompanyGstCurrency == CurrentAccess.sCompanyCurrency) {
                grdRow.Cells["DetailAAmt"].Value = grdRow.Cells["DetailLAmt"].Value;
                grdRow.Cells["DetailAGst"].Value = grdRow.Cells["DetailLGst"].Value;
                grdRow.Cells["DetailATotal"].Value = grdRow.Cells["DetailLTotal"].Value;
            }
        }

        /// <summary>
        /// Fills the L columns in the company GST currency. When the company is not GST registered
        /// all three are zero. This overload reads the A cells in two of its branches, so
        /// calculateDetailA must have run first.
        /// </summary>
        public static void calculateDetailL(DataGridViewRow grdRow, string sCurrency, DateTime dtDate) {
            int nDecimalPlace = getDecimalPlace(CurrentAccess.sCompanyGstCurrency);
            string sDecimalFormat = getDecimalFormat(nDecimalPlace);

            if (!CurrentAccess.isCompanyGstRegistered) {
                decimal x = 0;
                grdRow.Cells["DetailLAmt"].Value = x.ToString(sDecimalFormat);
                grdRow.Cells["DetailLGst"].Value = x.ToString(sDecimalFormat);
                grdRow.Cells["DetailLTotal"].Value = x.ToString(sDecimalFormat);
            }
            else {
                try {
                    decimal nLAmt = 0;
                    decimal nLGst = 0;

                    // Three cases. Document in the GST currency: copy T. Company currency equals
                    // the GST currency: copy A. Otherwise convert A from the company currency at
                    // the GST currency's rate for dtDate.
                    if (sCurrency == CurrentAccess.sCompanyGstCurrency) {
                        nLAmt = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailTAmt"].Value);
                        nLGst = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailTGst"].Value);
                    }
                    else if (CurrentAccess.sCompanyCurrency == CurrentAccess.sCompanyGstCurrency) {
                        nLAmt = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailAAmt"].Value);
                        nLGst = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailAGst"].Value);
                    }
                    else {
                        decimal nExchange = getExchangeRate(CurrentAccess.sCompanyGstCurrency, dtDate);
                        nLAmt = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailAAmt"].Value);
                        nLGst = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailAGst"].Value);

                        nLAmt = convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, dtDate, nExchange, nLAmt);
                        nLGst = convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, dtDate, nExchange, nLGst);
                    }

                    decimal nLTotal = calculateTotal(nLAmt, nLGst, nDecimalPlace);

                    grdRow.Cells["DetailLAmt"].Value = nLAmt.ToString(sDecimalFormat);
                    grdRow.Cells["DetailLGst"].Value = nLGst.ToString(sDecimalFormat);
                    grdRow.Cells["DetailLTotal"].Value = nLTotal.ToString(sDecimalFormat);
                }
                catch {
                }
            }
        }

        /// <summary>
        /// Alternative L calculation that goes from the T cells through the company currency, using
        /// the given document rate, then into the GST currency with the rate looked up for dtDate.
        /// It does not depend on the A cells.
        /// </summary>
        public static void calculateDetailL(DataGridViewRow grdRow, string sCurrency, decimal nExchange, DateTime dtDate) {
            int nDecimalPlace = getDecimalPlace(CurrentAccess.sCompanyCurrency);
            string sDecimalFormat = getDecimalFormat(nDecimalPlace);

            if (!CurrentAccess.isCompanyGstRegistered) {
                decimal x = 0;
                grdRow.Cells["DetailLAmt"].Value = x.ToString(sDecimalFormat);
                grdRow.Cells["DetailLGst"].Value = x.ToString(sDecimalFormat);
                grdRow.Cells["DetailLTotal"].Value = x.ToString(sDecimalFormat);
            }
            else {
                decimal nLAmt = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailTAmt"].Value);
                decimal nLGst = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailTGst"].Value);

                nLAmt = convertAmountToAccountCurrency(sCurrency, dtDate, nExchange, nLAmt);
                nLGst = convertAmountToAccountCurrency(sCurrency, dtDate, nExchange, nLGst);

                // The format is switched to the GST currency's after the zero branch above has
                // used the company currency format. The total below is still rounded with
                // nDecimalPlace taken from the company currency.
                sDecimalFormat = getDecimalFormat(CurrentAccess.sCompanyGstCurrency);
                decimal nGstExchange = getExchangeRate(CurrentAccess.sCompanyGstCurrency, dtDate);

                nLAmt = convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, dtDate, nGstExchange, nLAmt);
                nLGst = convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, dtDate, nGstExchange, nLGst);

                decimal nLTotal = calculateTotal(nLAmt, nLGst, nDecimalPlace);

                grdRow.Cells["DetailLAmt"].Value = nLAmt.ToString(sDecimalFormat);
                grdRow.Cells["DetailLGst"].Value = nLGst.ToString(sDecimalFormat);
                grdRow.Cells["DetailLTotal"].Value = nLTotal.ToString(sDecimalFormat);
            }
        }

        /// <summary>
        /// Recomputes only DetailLTotal, with GST currency decimals, after the user edits the L
        /// amount or GST.
        /// </summary>
        public static void calculateDetailLManual(DataGridViewRow grdRow) {
            int nDecimalPlace = getDecimalPlace(CurrentAccess.sCompanyGstCurrency);
            string sDecimalFormat = getDecimalFormat(nDecimalPlace);

            decimal nLAmt = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailLAmt"].Value);
            decimal nLGst = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailLGst"].Value);
            decimal nLTotal = calculateTotal(nLAmt, nLGst, nDecimalPlace);

            grdRow.Cells["DetailLTotal"].Value = nLTotal.ToString(sDecimalFormat);
        }

        /// <summary>
        /// Converts DetailPrice between tax-exclusive and tax-inclusive using the row's tax rate,
        /// which is treated as a fraction. With a rate of 0.06, a price of 100 becomes 106 when
        /// isInclusive is true, and 106 becomes 100 when false. The result is rounded to 6 places.
        /// </summary>
        public static void calculateDetailUnitPrice(DataGridViewRow grdRow, bool isInclusive) {
            decimal nUnitPrice = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailPrice"].Value);
            string sTaxCode = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)grdRow.Cells["DetailTax"]);
            decimal nTaxPct = getTaxPercentage(sTaxCode);

            if (isInclusive)
                nUnitPrice *= (decimal)1 + nTaxPct;
            else
                nUnitPrice /= (decimal)1 + nTaxPct;

            nUnitPrice = JALRABEXMath.Round(nUnitPrice, 6);
            grdRow.Cells["DetailPrice"].Value = nUnitPrice.ToString("#,##0.00####");
        }

        /// <summary>
        /// Backs out the discount amount implied by a total the user typed. It only runs when a
        /// discount amount is already present; a zero amount returns without change.
        /// </summary>
        public static void calculateDetailDiscount(DataGridViewRow grdRow, bool isInclusive, string sCurrency) {
            decimal nDiscAmt = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailDiscAmt"].Value);

            if (nDiscAmt == 0)
                return;

            decimal nPrice = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailTPrice"].Value);
            decimal nTotal = 0;
            decimal nDiscPct = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailDiscPct"].Value);
            decimal nDiscln = (100 - nDiscPct) / 100;
            int nDecimalPlace = getDecimalPlace(sCurrency);

            // The comparison total is the gross total for inclusive pricing and the net amount for
            // exclusive pricing, matching what calculateDetailT treats as the discounted line
            // price.
            if (isInclusive)
                nTotal = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailTTotal"].Value);
            else
                nTotal = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailTAmt"].Value);

            // A percentage discount is applied first, so the amount is what remains beyond it.
            // Example: TPrice 100, 10% gives 90; with DetailTAmt 80 the discount amount becomes
            // 10.
            if (nDiscPct != 0)
                nPrice = JALRABEXMath.Round(nPrice * nDiscln, nDecimalPlace);

            nDiscAmt = nPrice - nTotal;

            string sDecimalFormat = getDecimalFormat(nDecimalPlace);
            grdRow.Cells["DetailDiscAmt"].Value = nDiscAmt.ToString(sDecimalFormat);
        }

        /// <summary>
        /// Sums one column set over the grid: sType "T", "A" or "L" picks DetailTAmt/Gst/Total and
        /// so on. Each sum is rounded and formatted in sCurrency. Slots 0 to 2 hold amount, GST and
        /// total.
        /// </summary>
        public static string[] caculateDetailTotal(DataGridView dgv, string sCurrency, string sType) {
            int nDecimalPlace = getDecimalPlace(sCurrency);
            string sDecimalFormat = getDecimalFormat(sCurrency);

            string[] sTotals = new string[3] { "", "", "" };
            decimal[] nTotals = new decimal[3];
            foreach (DataGridViewRow dr in dgv.Rows) {
                // Skips the last row by index, on the assumption that it is the grid's new-row
                // placeholder. If the grid does not allow adding rows, the real last row is also
                // left out.
                if (dr.Index >= dgv.RowCount - 1)
                    continue;

                nTotals[0] = nTotals[0] + JALRABEXConvert.ToDecimal(dr.Cells["Detail" + sType + "Amt"].Value);
                nTotals[1] = nTotals[1] + JALRABEXConvert.ToDecimal(dr.Cells["Detail" + sType + "Gst"].Value);
                nTotals[2] = nTotals[2] + JALRABEXConvert.ToDecimal(dr.Cells["Detail" + sType + "Total"].Value);
            }

            for (int i = 0; i < 3; i++)
                sTotals[i] = JALRABEXMath.Round(nTotals[i], nDecimalPlace).ToString(sDecimalFormat);

            return sTotals;
        }

        /// <summary>
        /// Sums T into slots 0 to 2, rounded in sCurrency, and, when hasLocal is set, L into slots
        /// 3 to 5, rounded in the GST currency. Without hasLocal, slots 3 to 5 stay empty strings.
        /// </summary>
        public static string[] caculateDetailTotal(DataGridView dgv, string sCurrency, bool hasLocal) {
            string[] sTotals = new string[6] { "", "", "", "", "", "" };
            decimal[] nTotals = new decimal[6];
            foreach (DataGridViewRow dr in dgv.Rows) {
                if (dr.IsNewRow)
                    continue;

                nTotals[0] = nTotals[0] + JALRABEXConvert.ToDecimal(dr.Cells["DetailTAmt"].Value);
                nTotals[1] = nTotals[1] + JALRABEXConvert.ToDecimal(dr.Cells["DetailTGst"].Value);
                nTotals[2] = nTotals[2] + JALRABEXConvert.ToDecimal(dr.Cells["DetailTTotal"].Value);

                if (hasLocal) {
                    nTotals[3] = nTotals[3] + JALRABEXConvert.ToDecimal(dr.Cells["DetailLAmt"].Value);
                    nTotals[4] = nTotals[4] + JALRABEXConvert.ToDecimal(dr.Cells["DetailLGst"].Value);
                    nTotals[5] = nTotals[5] + JALRABEXConvert.ToDecimal(dr.Cells["DetailLTotal"].Value);
                }
            }

            int nDecimalPlace = getDecimalPlace(sCurrency);
            string sDecimalFormat = getDecimalFormat(nDecimalPlace);
            for (int i = 0; i < 3; i++)
                sTotals[i] = JALRABEXMath.Round(nTotals[i], nDecimalPlace).ToString(sDecimalFormat);

            if (hasLocal) {
                int nGSTDecimalPlace = getDecimalPlace(CurrentAccess.sCompanyGstCurrency);
                string sGSTDecimalFormat = getDecimalFormat(nGSTDecimalPlace);

                for (int i = 3; i < 6; i++)
                    sTotals[i] = JALRABEXMath.Round(nTotals[i], nGSTDecimalPlace).ToString(sGSTDecimalFormat);
            }

            return sTotals;
        }

        /// <summary>
        /// Unrounded, unformatted sums: T in slots 0 to 2, A in 3 to 5 when hasAccount, L in 6 to 8
        /// when hasLocal. Skipped groups stay 0.
        /// </summary>
        public static decimal[] caculateDetailTotal(DataGridView dgv, bool hasAccount, bool hasLocal) {
            decimal[] nTotals = new decimal[9];
            foreach (DataGridViewRow dr in dgv.Rows) {
                if (dr.IsNewRow)
                    continue;

                nTotals[0] = nTotals[0] + JALRABEXConvert.ToDecimal(dr.Cells["DetailTAmt"].Value);
                nTotals[1] = nTotals[1] + JALRABEXConvert.ToDecimal(dr.Cells["DetailTGst"].Value);
                nTotals[2] = nTotals[2] + JALRABEXConvert.ToDecimal(dr.Cells["DetailTTotal"].Value);

                if (hasAccount) {
                    nTotals[3] = nTotals[3] + JALRABEXConvert.ToDecimal(dr.Cells["DetailAAmt"].Value);
                    nTotals[4] = nTotals[4] + JALRABEXConvert.ToDecimal(dr.Cells["DetailAGst"].Value);
                    nTotals[5] = nTotals[5] + JALRABEXConvert.ToDecimal(dr.Cells["DetailATotal"].Value);
                }

                if (hasLocal) {
                    nTotals[6] = nTotals[6] + JALRABEXConvert.ToDecimal(dr.Cells["DetailLAmt"].Value);
                    nTotals[7] = nTotals[7] + JALRABEXConvert.ToDecimal(dr.Cells["DetailLGst"].Value);
                    nTotals[8] = nTotals[8] + JALRABEXConvert.ToDecimal(dr.Cells["DetailLTotal"].Value);
                }
            }

            return nTotals;
        }

        private static bool isTaxPrescribed(DataGridViewRow dr) {
            try {
                string sTaxCode = dr.Cells["DetailTax"].Value + "";
            }
            catch {
            }

            return false;
        }

        /// <summary>
        /// Cost of taking nQty out of a stock record found by item, lot, warehouse and location;
        /// blank or NULL keys match each other. Only the first record read is used. No record or
        /// zero stock gives 0, which also avoids dividing by zero.
        /// </summary>
        public static decimal calculateStockCost(string sItem, string sLot, string sWarehouse, string sLocation, decimal nQty) {
            int nDecimalPlace = getDecimalPlace(CurrentAccess.sCompanyCurrency);

            Stock oStock = new Stock(CurrentAccess.cnPublic);
            oStock.WhereFilter = Stock.WhereFilters.ISCDWhereCustom;
            oStock.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + escapeSqlText(CurrentAccess.sCompanyCode) + "' AND sItemCode = N'" + escapeSqlText(sItem) + "' AND ISNULL(sStockLot, '') = '" + escapeSqlText(sLot) + "' AND ISNULL(sWarehouseCode, '') = '" + escapeSqlText(sWarehouse) + "' AND ISNULL(sStockLocation, '') = '" + escapeSqlText(sLocation) + "' ";
            oStock.Open(false);

            if (oStock.Read()) {
                if (oStock.nStockQty == (decimal)0)
                    return (decimal)0;
                else if (oStock.nStockQty == nQty)
                    return JALRABEXMath.Round(oStock.nStockCost, nDecimalPlace);
                else
                    return JALRABEXMath.Round(oStock.nStockCost / oStock.nStockQty * nQty, nDecimalPlace);
            }
            else
                return (decimal)0;
        }

        /// <summary>
        /// Fills DetailCost and DetailUCost for inventory items; other items return without
        /// touching the row. The quantity is first converted through getUOMQty when a UOM code is
        /// set, so cost is taken in the stock's own units.
        /// </summary>
        public static void calculateStockCost(DataGridViewRow grdRow) {
            if (!isItemInventory(JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)grdRow.Cells["DetailItem"]))) return;
            int nDecimalPlace = getDecimalPlace(CurrentAccess.sCompanyCurrency);
            decimal nTCost = 0;
            decimal nUCost = 0;
            decimal nQty = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailQty"].Value + "");

            string sItem = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)grdRow.Cells["DetailItem"]);
            string sUOM = grdRow.Cells["DetailUOMcode"].Value + "";
            if (sUOM != "") nQty = getUOMQty(sItem, sUOM, nQty);

            // With zero quantity both costs are written as 0. Otherwise the unit cost is total
            // over converted quantity to 6 places, e.g. 100 over 4 gives 25, so it is per stock
            // unit and not per entered UOM.
            if (nQty != 0) {
                nTCost = calculateStockCost(
                    JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)grdRow.Cells["DetailItem"]),
                    grdRow.Cells["DetailLot"].Value + "",
                    JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)grdRow.Cells["DetailWarehouse"]),
                    JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)grdRow.Cells["DetailLocation"]),
                    nQty);

                nTCost = JALRABEXMath.Round(nTCost, nDecimalPlace);
                nUCost = Math.Round(nTCost / nQty, 6);
            }

            grdRow.Cells["DetailCost"].Value = convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, nTCost);
            grdRow.Cells["DetailUCost"].Value = convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, nUCost);
        }

        /// <summary>
        /// Gross margin as a share of the company-currency line amount, written as a percentage.
        /// Example: DetailAAmt 200 and DetailCost 150 give 0.25, shown as "25.00%". A zero amount
        /// gives 0%. It reads DetailCost, so calculateStockCost must run first.
        /// </summary>
        public static void calculateStockMargin(DataGridViewRow grdRow) {
            if (!isItemInventory(JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)grdRow.Cells["DetailItem"]))) return;
            decimal nTAmt = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailAAmt"].Value);
            decimal nCost = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailCost"].Value);

            decimal nMargin = 0;

            if (nTAmt != 0)
                nMargin = JALRABEXMath.Round((nTAmt - nCost) / nTAmt, 4);

            grdRow.Cells["DetailMargin"].Value = nMargin.ToString("0.00%");
        }

        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b. A null value becomes an empty string through the concatenation.
        /// </summary>
        private static string escapeSqlText(string sValue) {
            return (sValue + "").Replace("'", "''");
        }
    }
}
