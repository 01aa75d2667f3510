/*
 * Supplies static helpers for document entry grids: stock cost and margin per row, stock shortfall
 * warnings, line serial numbering, tax, discount and currency amounts, slide animations for
 * panels, and reflective copying between data objects. Most row helpers read named cells from a
 * DataGridViewRow, look up stock, UOM, tax or GL figures through database helpers and
 * CurrentAccess session values, and write formatted strings back into other cells of the same row.
 * Later steps therefore read text that earlier steps wrote. Feature switches come from XML
 * fragments that are wrapped in a Property root and parsed on each call, and a missing element or
 * bad XML leaves the feature off. The detail amount helpers form a chain: the T amount and tax
 * cells are settled first, then converted into the company-currency A cells.
 */
namespace JALRABEX.Utility
{
    using JALRABEX.BusinessLayer;
    using System;
    using System.Data;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;

    public partial class JALRABEXUtility
    {
        /// <summary>
        /// Fills DetailCost with the stock cost of the row quantity and DetailMargin with the
        /// profit share of DetailAAmt; rows whose item is not an inventory item are left untouched.
        /// When the quantity equals the whole stocked quantity, the stored total cost is used
        /// directly instead of dividing and multiplying back. Example: cost 300 over 4 units,
        /// quantity 1, amount 100 gives cost 75.00 and margin (100 - 75) / 100 = 0.25, shown as
        /// 25.00%.
        /// </summary>
        public static void calculateStockMargin1(DataGridViewRow grdRow)
        {
            if (!isItemInventory(JALRABEXCombobox.GetSelectedValueString((DataGridViewCustomColumn.ccComboBoxCell)grdRow.Cells["DetailItem"])))
            {
                return;
            }
            int decimalPlace = JALRABEXUtility.getDecimalPlace(CurrentAccess.sCompanyCurrency);
            decimal d = JALRABEXConvert.ToDecimal(Convert.ToString(grdRow.Cells["DetailQty"].Value));
            decimal num2 = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailAAmt"].Value);
            decimal amt = 0M;
            decimal rate = 0M;
            // A zero amount skips the stock lookup entirely, which also keeps the margin division
            // from dividing by zero; both cells then show 0.
            if (num2 != 0M)
            {
                Stock stock = new Stock(CurrentAccess.cnPublic);
                stock.WhereFilter = Stock.WhereFilters.ISCDWhereCustom;
                // Matches on company, item, lot, warehouse and location, with NULL columns
                // compared as empty strings so that blank cells find records that lack those keys;
                // the N prefix makes the item code a Unicode literal.
                stock.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + convertStringtoSQL(CurrentAccess.sCompanyCode) + "' AND sItemCode = N'" + convertStringtoSQL(JALRABEXCombobox.GetSelectedValueString((DataGridViewCustomColumn.ccComboBoxCell)grdRow.Cells["DetailItem"])) + "' AND ISNULL(sStockLot, '') = '" + convertStringtoSQL(Convert.ToString(grdRow.Cells["DetailLot"].Value)) + "' AND ISNULL(sWarehouseCode, '') = '" + convertStringtoSQL(JALRABEXCombobox.GetSelectedValueString((DataGridViewCustomColumn.ccComboBoxCell)grdRow.Cells["DetailWarehouse"])) + "' AND ISNULL(sStockLocation, '') = '" + convertStringtoSQL(JALRABEXCombobox.GetSelectedValueString((DataGridViewCustomColumn.ccComboBoxCell)grdRow.Cells["DetailLocation"])) + "' ";
                stock.Open(false);
                // With no matching record amt stays 0, so any non-zero amount gives a margin of
                // 100.00%.
                if (stock.Read())
                {
                    if (d == stock.nStockQty)
                    {
                        amt = JALRABEXMath.Round(stock.nStockCost, decimalPlace);
                    }
                    // With no stock quantity left there is no cost to spread, so cost stays 0.
                    else if (stock.nStockQty != 0M)
                    {
                        // Average unit cost times line quantity, e.g. 300 / 4 * 3 = 225.
                        amt = JALRABEXMath.Round((stock.nStockCost / stock.nStockQty) * d, decimalPlace);
                    }
                }
                // Kept to four places because the value is a fraction shown as a two-decimal
                // percentage; a cost above the amount gives a negative margin.
                rate = JALRABEXMath.Round(((num2 - amt) / num2), 4);
            }
            // Both cells are always written as strings, also when the amount is zero.
            grdRow.Cells["DetailCost"].Value = convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, amt);
            grdRow.Cells["DetailMargin"].Value = rate.ToString("0.00%");
        }

        /// <summary>
        /// Same as calculateStockMargin1, except that a stock record with zero quantity is treated
        /// like a missing one, giving cost 0 even for a line quantity of zero.
        /// </summary>
        public static void calculateStockMargin2(DataGridViewRow grdRow)
        {
            if (!isItemInventory(JALRABEXCombobox.GetSelectedValueString((DataGridViewCustomColumn.ccComboBoxCell)grdRow.Cells["DetailItem"])))
            {
                return;
            }
            int decimalPlace = JALRABEXUtility.getDecimalPlace(CurrentAccess.sCompanyCurrency);
            decimal d = JALRABEXConvert.ToDecimal(Convert.ToString(grdRow.Cells["DetailQty"].Value));
            decimal num2 = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailAAmt"].Value);
            decimal amt = 0M;
            decimal rate = 0M;
            if (num2 != 0M)
            {
                Stock stock = new Stock(CurrentAccess.cnPublic);
                stock.WhereFilter = Stock.WhereFilters.ISCDWhereCustom;
                stock.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + convertStringtoSQL(CurrentAccess.sCompanyCode) + "' AND sItemCode = N'" + convertStringtoSQL(JALRABEXCombobox.GetSelectedValueString((DataGridViewCustomColumn.ccComboBoxCell)grdRow.Cells["DetailItem"])) + "' AND ISNULL(sStockLot, '') = '" + convertStringtoSQL(Convert.ToString(grdRow.Cells["DetailLot"].Value)) + "' AND ISNULL(sWarehouseCode, '') = '" + convertStringtoSQL(JALRABEXCombobox.GetSelectedValueString((DataGridViewCustomColumn.ccComboBoxCell)grdRow.Cells["DetailWarehouse"])) + "' AND ISNULL(sStockLocation, '') = '" + convertStringtoSQL(JALRABEXCombobox.GetSelectedValueString((DataGridViewCustomColumn.ccComboBoxCell)grdRow.Cells["DetailLocation"])) + "' ";
                stock.Open(false);
                // Because the zero-quantity check is evaluated together with the read, the divisor
                // in the else branch below is never zero.
                if (stock.Read() && (stock.nStockQty != 0M))
                {
                    if (d == stock.nStockQty)
                    {
                        amt = JALRABEXMath.Round(stock.nStockCost, decimalPlace);
                    }
                    else
                    {
                        amt = JALRABEXMath.Round((stock.nStockCost / stock.nStockQty) * d, decimalPlace);
                    }
                }
                rate = JALRABEXMath.Round(((num2 - amt) / num2), 4);
            }
            grdRow.Cells["DetailCost"].Value = convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, amt);
            grdRow.Cells["DetailMargin"].Value = rate.ToString("0.00%");
        }

        /// <summary>
        /// Shows a message box when the row quantity, scaled to base units, exceeds the stock still
        /// free after nStockDOQty is taken off; it only reports and does not change the row.
        /// </summary>
        public static void checkStockQuantity(DataGridViewRow grdRow)
        {
            bool flag = false;
            try
            {
                // The CheckStock switch is stored in the sOtherProperties column of the system
                // defaults row; wrapping it in a Property root lets a run of sibling elements
                // parse as one document. A missing element, empty column or malformed XML all land
                // in the empty catch and leave the check off.
                string xml = "<Property>" + CurrentAccess.drSystemDefault["sOtherProperties"] + "</Property>";
                XmlDocument document = new XmlDocument();
                document.LoadXml(xml);
                // The comparison is case-sensitive, so only the exact text True turns the check
                // on.
                flag = document.GetElementsByTagName("CheckStock")[0].InnerText == "True";
            }
            catch
            {
            }
            if (flag)
            {
                if (!isItemInventory(JALRABEXCombobox.GetSelectedValueString((DataGridViewCustomColumn.ccComboBoxCell)grdRow.Cells["DetailItem"])))
                {
                    return;
                }
                decimal qty = JALRABEXConvert.ToDecimal(Convert.ToString(grdRow.Cells["DetailQty"].Value));
                // A zero quantity needs no stock and ends the check silently; a negative quantity
                // goes on to the lookup and only warns if available stock is below it.
                if (qty == 0M)
                {
                    return;
                }
                string itemcode = JALRABEXCombobox.GetSelectedValueString((DataGridViewCustomColumn.ccComboBoxCell)grdRow.Cells["DetailItem"]);
                string uomcode = Convert.ToString(grdRow.Cells["DetailUOMcode"].Value);
                // A row with a UOM code has its quantity multiplied by that unit's base quantity
                // through getUOMQty; an empty code leaves the quantity as entered.
                if (uomcode != "")
                {
                    qty = JALRABEXUtility.getUOMQty(itemcode, uomcode, qty);
                }
                string str4 = "";
                Stock stock = new Stock(CurrentAccess.cnPublic);
                stock.WhereFilter = Stock.WhereFilters.ISCDWhereCustom;
                // Uses the same company, item, lot, warehouse and location keys as the margin
                // calculations, so all three work on one stock record.
                stock.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sItemCode = N'" + convertStringtoSQL(itemcode) + "' AND ISNULL(sStockLot, '') = '" + convertStringtoSQL(Convert.ToString(grdRow.Cells["DetailLot"].Value)) + "' AND ISNULL(sWarehouseCode, '') = '" + convertStringtoSQL(JALRABEXCombobox.GetSelectedValueString((DataGridViewCustomColumn.ccComboBoxCell)grdRow.Cells["DetailWarehouse"])) + "' AND ISNULL(sStockLocation, '') = '" + convertStringtoSQL(JALRABEXCombobox.GetSelectedValueString((DataGridViewCustomColumn.ccComboBoxCell)grdRow.Cells["DetailLocation"])) + "' ";
                stock.Open(false);
                if (stock.Read())
                {
                    // Available stock is nStockQty less nStockDOQty. Example: stock 10, reserved
                    // 4, selling 7 gives available 6 and exceeding quantity 1.
                    if (qty > (stock.nStockQty - stock.nStockDOQty))
                    {
                        str4 = "Stock Quantity Not Enough";
                        str4 = str4 + Environment.NewLine + "==========================";
                        // The format shows up to six decimals with thousands grouping and drops
                        // trailing zeros, so 1234.5 prints as 1,234.5.
                        str4 = str4 + Environment.NewLine + "Current Stock: " + stock.nStockQty.ToString("#,##0.######");
                        str4 = str4 + Environment.NewLine + "Reserved Stock: " + stock.nStockDOQty.ToString("#,##0.######");
                        str4 = str4 + Environment.NewLine + "Available Stock: " + (stock.nStockQty - stock.nStockDOQty).ToString("#,##0.######");
                        str4 = str4 + Environment.NewLine + "Selling Stock: " + qty.ToString("#,##0.######");
                        str4 = str4 + Environment.NewLine + "Exceeding Quantity: " + (qty - (stock.nStockQty - stock.nStockDOQty)).ToString("#,##0.######");
                    }
                }
                else
                {
                    // No stock record at all counts as zero on hand, so the whole non-zero
                    // quantity is reported as exceeding.
                    str4 = "Stock Quantity Not Enough";
                    str4 = str4 + Environment.NewLine + "==========================";
                    str4 = str4 + Environment.NewLine + "Current Stock: 0";
                    str4 = str4 + Environment.NewLine + "Reserved Stock: 0";
                    str4 = str4 + Environment.NewLine + "Available Stock: 0";
                    str4 = str4 + Environment.NewLine + "Selling Stock: " + qty.ToString("#,##0.######");
                    str4 = str4 + Environment.NewLine + "Exceeding Quantity: " + qty.ToString("#,##0.######");
                }
                // str4 stays empty when stock suffices, so the message appears only on a
                // shortfall.
                if (str4 != "")
                {
                    JALRABEXMessageBox.Show(str4, "Stock Insufficent");
                }
            }
        }

        /// <summary>
        /// Multiplies qty by nUOMBaseQty of the matching jalrabexItemUOM row, e.g. 3 of a unit with
        /// base quantity 12 gives 36. If no row matches (Rows[0] throws) or the query fails, the
        /// exception is swallowed and qty comes back unchanged.
        /// </summary>
        public static decimal getUOMQty(string itemcode, string uomcode, decimal qty)
        {
            decimal num = qty;
            try
            {
                string sql = "SELECT * FROM [jalrabexItemUOM] WHERe sItemCode = '" + convertStringtoSQL(itemcode) + "' AND sUOMCode = '" + convertStringtoSQL(uomcode) + "'";
                DataTable dataTable = JALRABEXUtility.getDataTable(sql, false);
                num = JALRABEXConvert.ToDecimal(dataTable.Rows[0]["nUOMBaseQty"]) * qty;
            }
            catch
            {
            }
            return num;
        }

        /// <summary>
        /// Renumbers the DetailSN cell of the grid rows from 1 in row order, using the AutoSerial
        /// element of sProperty as the style: 1 gives plain numbers, while 1. and 1) append that
        /// suffix.
        /// </summary>
        public static void updateAutoSerial(DataGridView dgv, string sProperty)
        {
            string str = "";
            bool flag = false;
            try
            {
                XmlDocument document = new XmlDocument();
                document.LoadXml("<Property>" + sProperty + "</Property>");
                str = document.GetElementsByTagName("AutoSerial")[0].InnerText;
                // SkipZeroItem is read after AutoSerial in the same try, so if it is missing the
                // style already read is kept and skipping stays off.
                flag = JALRABEXConvert.ToBoolean(document.GetElementsByTagName("SkipZeroItem")[0].InnerText);
            }
            catch
            {
            }
            // An empty style, from a missing element or unparsable XML, leaves every serial cell
            // as it was.
            if (str != "")
            {
                int num = 1;
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    // The uncommitted new row gets no number and does not advance the counter.
                    if (row.IsNewRow)
                    {
                        continue;
                    }
                    else
                    {
                        // With skipping on, zero-quantity rows get a blank serial and do not use
                        // up a number, so quantities 5, 0, 2 give serials 1, blank, 2.
                        if (flag && (JALRABEXConvert.ToInt32(row.Cells["DetailQty"].Value) == 0))
                        {
                            row.Cells["DetailSN"].Value = "";
                            continue;
                        }
                        else
                        {
                            if (str == "1")
                            {
                                row.Cells["DetailSN"].Value = num.ToString();
                            }
                            else if (str == "1.")
                            {
                                row.Cells["DetailSN"].Value = num.ToString() + ".";
                            }
                            else if (str == "1)")
                            {
                                row.Cells["DetailSN"].Value = num.ToString() + ")";
                            }
                            // A style string other than the three known ones still advances the
                            // counter but leaves the cell unchanged.
                            num++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when sProperty holds a non-empty AutoSerial element, the same condition under which
        /// updateAutoSerial renumbers; an absent element or bad XML gives false.
        /// </summary>
        public static bool isAutoSerial(string sProperty)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                document.LoadXml("<Property>" + sProperty + "</Property>");
                return (document.GetElementsByTagName("AutoSerial")[0].InnerText != "");
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Only the exact text 1 in HideDOPrice returns true; any other text, including True,
        /// returns false, as do a missing element and bad XML.
        /// </summary>
        public static bool isHideDOPrice(string sProperty)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                document.LoadXml("<Property>" + sProperty + "</Property>");
                return (document.GetElementsByTagName("HideDOPrice")[0].InnerText == "1");
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads CopyRemark in the same way as isHideDOPrice, so only the text 1 enables it.
        /// </summary>
        public static bool isCopyRemark(string sProperty)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                document.LoadXml("<Property>" + sProperty + "</Property>");
                return (document.GetElementsByTagName("CopyRemark")[0].InnerText == "1");
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Multiplies quantity by unit price and rounds once to iDecimal places, so the price
        /// itself is not rounded first.
        /// </summary>
        public static decimal calculatePrice(decimal nQty, decimal nPrice, int iDecimal)
        {
            return JALRABEXMath.Round(nQty * nPrice, iDecimal);
        }

        /// <summary>
        /// Applies the percentage discount first and then the fixed discount, rounding after each
        /// step. Example at 2 places: amount 200 with 10% and 5 off gives 200 * 0.90 = 180.00, then
        /// 175.00.
        /// </summary>
        public static decimal calculateTAmt(decimal nAmount, decimal nDiscPct, decimal nDiscAmt, int iDecimal)
        {
            decimal num = nAmount;
            if (nDiscPct != 0M)
            {
                decimal d = (100M - JALRABEXConvert.ToDecimal((object)nDiscPct)) / 100M;
                num = JALRABEXMath.Round(num * d, iDecimal);
            }
            if (nDiscAmt != 0M)
            {
                num = JALRABEXMath.Round(num - nDiscAmt, iDecimal);
            }
            // This last round also applies when neither discount is set, so an unchanged amount
            // still comes back at iDecimal places.
            return JALRABEXMath.Round(num, iDecimal);
        }

        /// <summary>
        /// Returns nAmt less nGst, rounded, e.g. 107 - 7 = 100; with an inclusive tax from
        /// calculateTGst this leaves the net amount.
        /// </summary>
        public static decimal calculateTAmt(decimal nAmt, decimal nGst, int iDecimal)
        {
            return JALRABEXMath.Round(nAmt - nGst, iDecimal);
        }

        /// <summary>
        /// The tax rate is used as a fraction, since it is added to 1. An inclusive amount already
        /// contains the tax, so tax is amt / (1 + rate) * rate: 107 at 0.07 gives 100 * 0.07 =
        /// 7.00. An exclusive 100 at 0.07 also gives 7.00 by plain multiplication.
        /// </summary>
        public static decimal calculateTGst(bool isInclusive, decimal nAmt, string sTaxCode, int iDecimal)
        {
            decimal taxRate = getTaxPercentage(sTaxCode);
            if (isInclusive)
            {
                return JALRABEXMath.Round(nAmt / (1M + taxRate) * taxRate, iDecimal);
            }
            return JALRABEXMath.Round(nAmt * taxRate, iDecimal);
        }

        public static decimal calculateTotal(decimal nAmt, decimal nGst, int iDecimal)
        {
            return JALRABEXMath.Round(nAmt + nGst, iDecimal);
        }

        /// <summary>
        /// Gathers the document keys, currency, exchange rate and document total from a detail row
        /// and passes them to the full overload.
        /// </summary>
        public static decimal getDocumentAAmount(DataGridViewRow grdRow, string sRPType, string sRPNum, string sBP, DateTime dtDate)
        {
            string sType = Convert.ToString(grdRow.Cells["DetailType"].Value);
            string sNum = Convert.ToString(grdRow.Cells["DetailDocu"].Value);
            string sRef = Convert.ToString(grdRow.Cells["DetailRef"].Value);
            string sJob = Convert.ToString(grdRow.Cells["DetailJobCode"].Value);
            string sCurrency = Convert.ToString(grdRow.Cells["DetailCurrency"].Value);
            decimal nExch = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailExchange"].Value);
            decimal nAmt = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailDocuTAmt"].Value);
            return getDocumentAAmount(sRPType, sRPNum, sBP, dtDate, sType, sNum, sRef, sCurrency, nExch, nAmt, sJob);
        }

        /// <summary>
        /// Same as getDocumentAAmount but reads the Import columns and uses ImportOutstandAmt as
        /// the amount to convert.
        /// </summary>
        public static decimal getDocumentAAmount2(DataGridViewRow grdRow, string sRPType, string sRPNum, string sBP, DateTime dtDate)
        {
            string sType = Convert.ToString(grdRow.Cells["ImportType"].Value);
            string sNum = Convert.ToString(grdRow.Cells["ImportDocu"].Value);
            string sRef = Convert.ToString(grdRow.Cells["ImportRef"].Value);
            string sJob = Convert.ToString(grdRow.Cells["ImportJob"].Value);
            string sCurrency = Convert.ToString(grdRow.Cells["ImportCurrency"].Value);
            decimal nExch = JALRABEXConvert.ToDecimal(grdRow.Cells["ImportExchange"].Value);
            decimal nAmt = JALRABEXConvert.ToDecimal(grdRow.Cells["ImportOutstandAmt"].Value);
            return getDocumentAAmount(sRPType, sRPNum, sBP, dtDate, sType, sNum, sRef, sCurrency, nExch, nAmt, sJob);
        }

        /// <summary>
        /// Variant of the Import overload that takes the amount from the caller instead of a cell.
        /// </summary>
        public static decimal getDocumentAAmount2(DataGridViewRow grdRow, string sRPType, string sRPNum, string sBP, DateTime dtDate, decimal nAmt)
        {
            string sType = Convert.ToString(grdRow.Cells["ImportType"].Value);
            string sNum = Convert.ToString(grdRow.Cells["ImportDocu"].Value);
            string sRef = Convert.ToString(grdRow.Cells["ImportRef"].Value);
            string sJob = Convert.ToString(grdRow.Cells["ImportJob"].Value);
            string sCurrency = Convert.ToString(grdRow.Cells["ImportCurrency"].Value);
            decimal nExch = JALRABEXConvert.ToDecimal(grdRow.Cells["ImportExchange"].Value);
            return getDocumentAAmount(sRPType, sRPNum, sBP, dtDate, sType, sNum, sRef, sCurrency, nExch, nAmt, sJob);
        }

        /// <summary>
        /// Works out the company-currency value of nAmt for a referenced document from what
        /// jalrabexGLSummary already holds for it. Postings of the document sRPType / sRPNum are
        /// excluded, so that document's own entries do not count toward the balances.
        /// </summary>
        public static decimal getDocumentAAmount(string sRPType, string sRPNum, string sBP, DateTime dtDate, string sType, string sNum, string sRef, string sCurrency, decimal nExch, decimal nAmt, string sJob)
        {
            int decimalPlace = JALRABEXUtility.getDecimalPlace(CurrentAccess.sCompanyCurrency);
            // Debits add and credits subtract, so nTAmt is the net T balance and nAAmt the net A
            // balance of the referenced document.
            string sql = "SELECT SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) AS nTAmt, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS nAAmt FROM jalrabexGLSummary";
            sql = sql + Environment.NewLine + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "'";
            sql = sql + Environment.NewLine + "AND sGLRef_1 = '" + JALRABEXUtility.convertStringtoSQL(sType) + "' AND sGLRef_2 = '" + JALRABEXUtility.convertStringtoSQL(sNum) + "'";
            sql = sql + Environment.NewLine + "AND sBPCode = '" + JALRABEXUtility.convertStringtoSQL(sBP) + "' AND ISNULL(sJobCode, '') = '" + JALRABEXUtility.convertStringtoSQL(sJob) + "'";
            // Only AO documents also match sGLRef_4 against the row reference.
            if (sType == "AO")
            {
                sql = sql + Environment.NewLine + "AND ISNULL(sGLRef_4, '') = '" + JALRABEXUtility.convertStringtoSQL(sRef) + "'";
            }
            sql = sql + Environment.NewLine + "AND NOT (sDocuType = '" + JALRABEXUtility.convertStringtoSQL(sRPType) + "' AND sDocuNum = '" + JALRABEXUtility.convertStringtoSQL(sRPNum) + "')";
            DataTable dataTable = JALRABEXUtility.getDataTable(sql, false);
            decimal d = 0;
            decimal num3 = 0;
            // The aggregate query returns one row, but summing over the rows also copes with an
            // empty table.
            foreach (DataRow row in dataTable.Rows)
            {
                d += JALRABEXConvert.ToDecimal(row["nTAmt"]);
                num3 += JALRABEXConvert.ToDecimal(row["nAAmt"]);
            }
            // With no net balance on either side, the amount is converted using the row's own
            // exchange rate and date.
            if ((d == 0) && (num3 == 0))
            {
                return JALRABEXUtility.convertAmountToAccountCurrency(sCurrency, JALRABEXConvert.ToDateTime((object)dtDate), nExch, nAmt);
            }
            // Equal T and A balances imply a rate of 1, so the amount is only rounded.
            if (d == num3)
            {
                return JALRABEXMath.Round(nAmt, decimalPlace);
            }
            // Converting exactly the full T balance returns the booked A balance, which avoids
            // rounding from the ratio.
            if (nAmt == d)
            {
                return JALRABEXMath.Round(num3, decimalPlace);
            }
            // Otherwise the booked average rate is applied: T balance 1,000 and A balance 4,200
            // with nAmt 250 gives 4.2 * 250 = 1,050.
            return JALRABEXMath.Round((num3 / d) * nAmt, decimalPlace);
        }

        /// <summary>
        /// Copies the document total into the pay amount only when the row currency equals
        /// sCurrency; otherwise DetailPayTAmt is left unchanged.
        /// </summary>
        public static void calculateVoucherT(DataGridViewRow grdRow, string sCurrency)
        {
            if (Convert.ToString(grdRow.Cells["DetailCurrency"].Value) == sCurrency)
            {
                grdRow.Cells["DetailPayTAmt"].Value = grdRow.Cells["DetailDocuTAmt"].Value;
            }
        }

        public static void calculateVoucher2T(DataGridViewRow grdRow, string sCurrency)
        {
            // A null currency cell ends the method with the row unchanged.
            if (grdRow.Cells["DetailCurrency"].Value == null)
            {
                return;
            }
            // Matching currency forces the rate to 1, so the pay amount equals the document total.
            if (grdRow.Cells["DetailCurrency"].Value.ToString() == sCurrency)
            {
                grdRow.Cells["DetailBExch"].Value = 1;
            }
            decimal num = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailBExch"].Value);
            // A zero or blank rate leaves DetailPayTAmt unchanged; otherwise pay is document total
            // times rate, e.g. 100 * 3.5 = 350, formatted for sCurrency.
            if (num != 0M)
            {
                decimal amt = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailDocuTAmt"].Value) * num;
                grdRow.Cells["DetailPayTAmt"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(sCurrency, amt);
            }
        }

        /// <summary>
        /// Converts DetailPayTAmt from sCurrency at nExchange for dtDate and stores it with the
        /// company currency's decimal format.
        /// </summary>
        public static void calculateVoucherA(DataGridViewRow grdRow, string sCurrency, decimal nExchange, DateTime dtDate)
        {
            string decimalFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency);
            decimal d = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailPayTAmt"].Value);
            d = JALRABEXUtility.convertAmountToAccountCurrency(sCurrency, dtDate, nExchange, d);
            grdRow.Cells["DetailPayAAmt"].Value = d.ToString(decimalFormat);
        }

        /// <summary>
        /// Treats DetailTAmt as tax-exclusive: it rounds the amount, computes tax from the row's
        /// tax code, and rewrites amount, tax and total as formatted strings. Example at 2 places
        /// and rate 0.06: 100.004 becomes 100.00, tax 6.00, total 106.00.
        /// </summary>
        public static void calculateDetailT(DataGridViewRow grdRow, string sCurrency)
        {
            int decimalPlace = JALRABEXUtility.getDecimalPlace(sCurrency);
            string decimalFormat = JALRABEXUtility.getDecimalFormat(sCurrency);
            decimal d = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailTAmt"].Value);
            decimal taxPercentage = JALRABEXUtility.getTaxPercentage(JALRABEXCombobox.GetSelectedValueString((DataGridViewCustomColumn.ccComboBoxCell)grdRow.Cells["DetailTax"]));
            // Rounding before taxing makes the tax and total follow from the amount as displayed.
            d = JALRABEXMath.Round(d, decimalPlace);
            decimal num4 = JALRABEXMath.Round(d * taxPercentage, decimalPlace);
            decimal num5 = JALRABEXMath.Round(d + num4, decimalPlace);
            grdRow.Cells["DetailTAmt"].Value = d.ToString(decimalFormat);
            grdRow.Cells["DetailTGst"].Value = num4.ToString(decimalFormat);
            grdRow.Cells["DetailTTotal"].Value = num5.ToString(decimalFormat);
        }

        /// <summary>
        /// Keeps the tax already in DetailTGst rather than recomputing it from the tax code; it
        /// only rounds amount and tax and rebuilds the total.
        /// </summary>
        public static void calculateDetailTGst(DataGridViewRow grdRow, string sCurrency)
        {
            int decimalPlace = JALRABEXUtility.getDecimalPlace(sCurrency);
            string decimalFormat = JALRABEXUtility.getDecimalFormat(sCurrency);
            decimal num = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailTAmt"].Value);
            decimal d = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailTGst"].Value);
            num = JALRABEXMath.Round(num, decimalPlace);
            d = JALRABEXMath.Round(d, decimalPlace);
            decimal num4 = JALRABEXMath.Round(num + d, decimalPlace);
            grdRow.Cells["DetailTAmt"].Value = num.ToString(decimalFormat);
            grdRow.Cells["DetailTGst"].Value = d.ToString(decimalFormat);
            grdRow.Cells["DetailTTotal"].Value = num4.ToString(decimalFormat);
        }

        /// <summary>
        /// Performs the same steps on the same cells as calculateDetailT.
        /// </summary>
        public static void calculateDetail2T(DataGridViewRow grdRow, string sCurrency)
        {
            int decimalPlace = JALRABEXUtility.getDecimalPlace(sCurrency);
            string decimalFormat = JALRABEXUtility.getDecimalFormat(sCurrency);
            decimal d = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailTAmt"].Value);
            decimal taxPercentage = JALRABEXUtility.getTaxPercentage(JALRABEXCombobox.GetSelectedValueString((DataGridViewCustomColumn.ccComboBoxCell)grdRow.Cells["DetailTax"]));
            d = JALRABEXMath.Round(d, decimalPlace);
            decimal num4 = JALRABEXMath.Round(d * taxPercentage, decimalPlace);
            decimal num5 = JALRABEXMath.Round(d + num4, decimalPlace);
            grdRow.Cells["DetailTAmt"].Value = d.ToString(decimalFormat);
            grdRow.Cells["DetailTGst"].Value = num4.ToString(decimalFormat);
            grdRow.Cells["DetailTTotal"].Value = num5.ToString(decimalFormat);
        }

        /// <summary>
        /// Performs the same steps on the same cells as calculateDetailTGst.
        /// </summary>
        public static void calculateDetail2TGst(DataGridViewRow grdRow, string sCurrency)
        {
            int decimalPlace = JALRABEXUtility.getDecimalPlace(sCurrency);
            string decimalFormat = JALRABEXUtility.getDecimalFormat(sCurrency);
            decimal num = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailTAmt"].Value);
            decimal d = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailTGst"].Value);
            num = JALRABEXMath.Round(num, decimalPlace);
            d = JALRABEXMath.Round(d, decimalPlace);
            decimal num4 = JALRABEXMath.Round(num + d, decimalPlace);
            grdRow.Cells["DetailTAmt"].Value = num.ToString(decimalFormat);
            grdRow.Cells["DetailTGst"].Value = d.ToString(decimalFormat);
            grdRow.Cells["DetailTTotal"].Value = num4.ToString(decimalFormat);
        }

        /// <summary>
        /// Needs the T cells settled first, since it converts DetailTAmt and DetailTGst into
        /// company currency. Amount and tax are converted separately, and the A total is their sum
        /// rather than a separate conversion of DetailTTotal.
        /// </summary>
        public static void calculateDetail2A(DataGridViewRow grdRow, string sCurrency, decimal nExchange, DateTime dtDate)
        {
            string decimalFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency);
            decimal num = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailTAmt"].Value);
            decimal d = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailTGst"].Value);
            num = JALRABEXUtility.convertAmountToAccountCurrency(sCurrency, dtDate, nExchange, num);
            d = JALRABEXUtility.convertAmountToAccountCurrency(sCurrency, dtDate, nExchange, d);
            decimal num4 = num + d;
            grdRow.Cells["DetailAAmt"].Value = num.ToString(decimalFormat);
            grdRow.Cells["DetailAGst"].Value = d.ToString(decimalFormat);
            grdRow.Cells["DetailATotal"].Value = num4.ToString(decimalFormat);
        }

        /// <summary>
        /// Zero counts as matching either sign. Otherwise value / |value| is 1 or -1, so the signs
        /// are compared: 5 and -3 give 1 versus -1, so the result is false.
        /// </summary>
        public static bool isValuePolaritySame(decimal value1, decimal value2)
        {
            if (value1 == 0M || value2 == 0)
            {
                return true;
            }
            if ((value1 / System.Math.Abs(value1)) != (value2 / System.Math.Abs(value2)))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Slides ucImport sideways in steps of half the panel width, pausing 1 ms on the calling
        /// thread between steps. Hiding shows p, moves the control right until Left reaches the
        /// panel width, then hides the control. Showing moves it left, clamping the last step at 0,
        /// then hides p. With a panel 400 wide and the control at 0, hiding takes two moves.
        /// </summary>
        public static void ImportScreenAnimation(Panel p, ucDocuImportNew ucImport, bool bHide)
        {
            int width = p.Width;
            int num2 = p.Width / 2;
            if (bHide)
            {
                p.Visible = true;
                while (ucImport.Left < width)
                {
                    ucImport.Left += num2;
                    Thread.Sleep(1);
                }
                ucImport.Visible = false;
            }
            else
            {
                ucImport.Visible = true;
                while (ucImport.Left > 0)
                {
                    if ((ucImport.Left - num2) < 0)
                    {
                        ucImport.Left = 0;
                    }
                    else
                    {
                        ucImport.Left -= num2;
                    }
                    Thread.Sleep(1);
                }
                p.Visible = false;
            }
        }

        /// <summary>
        /// Moves the splitter in 16-pixel steps toward 16 pixels per count, capped at five counts,
        /// plus 4 pixels of padding when non-zero. Example: iCount 3 gives a target of 48 + 4 = 52,
        /// and iCount 0 gives target 0, which collapses Panel1.
        /// </summary>
        public static void SplitContainerCollapseAnimation(SplitContainer container, int iCount)
        {
            int num = 0x10;
            int num2 = iCount * num;
            if (iCount > 5)
            {
                num2 = 5 * num;
            }
            int splitterDistance = container.SplitterDistance;
            // This comparison uses the target before padding, so with iCount 3 and the splitter
            // already at 52 the loops do not move it, but the minimum size and collapse state
            // below are still set.
            if (num2 != splitterDistance)
            {
                if (num2 != 0)
                {
                    num2 += 4;
                }
                // Panel1MinSize is dropped to 0 first so that the splitter can pass below the
                // usual minimum while moving.
                container.Panel1MinSize = 0;
                if (num2 > splitterDistance)
                {
                    while (num2 > splitterDistance)
                    {
                        splitterDistance += num;
                        // Clamping makes the last step land exactly on the target instead of
                        // overshooting by up to 15 pixels.
                        if (splitterDistance > num2)
                        {
                            splitterDistance = num2;
                        }
                        container.SplitterDistance = splitterDistance;
                        container.Refresh();
                        Thread.Sleep(1);
                    }
                }
                else
                {
                    while (num2 < splitterDistance)
                    {
                        splitterDistance -= num;
                        if (splitterDistance < num2)
                        {
                            splitterDistance = num2;
                        }
                        container.SplitterDistance = splitterDistance;
                        container.Refresh();
                        Thread.Sleep(1);
                    }
                }
                // Once the splitter has moved, a non-zero distance restores a 20-pixel minimum (16
                // + 4), and Panel1 is collapsed only when the splitter ended at 0.
                if (container.SplitterDistance > 0)
                {
                    container.Panel1MinSize = num + 4;
                }
                if (container.SplitterDistance > 0)
                {
                    container.Panel1Collapsed = false;
                }
                else
                {
                    container.Panel1Collapsed = true;
                }
            }
        }

        /// <summary>
        /// Copies each public property of objTo that also exists by name on objFrom, leaving out
        /// the listed framework members such as filters, connection, transaction, SQL and
        /// primary-key metadata, so only data fields move. After each copy the source null flag is
        /// mirrored, because a plain value cannot mark a field as NULL. It returns true whenever it
        /// completes; a property that cannot be read or set throws out of the method.
        /// </summary>
        public static bool CloneDCObj(ISCDDC objFrom, ISCDDC objTo)
        {
            Type type = objFrom.GetType();
            Type type2 = objTo.GetType();
            PropertyInfo[] properties = type.GetProperties();
            PropertyInfo[] infoArray2 = type2.GetProperties();
            for (int i = 0; i < infoArray2.Length; i++)
            {
                PropertyInfo info = (PropertyInfo)infoArray2.GetValue(i);
                if ((((((!(info.Name == "DBSchemaName") && !(info.Name == "CancelDataset")) && (!(info.Name == "SelectFilter") && !(info.Name == "WhereFilter"))) && ((!(info.Name == "VALNOLIAWhereCustom") && !(info.Name == "OrderByFilter")) && (!(info.Name == "VALNOLIAOrderByCustom") && !(info.Name == "VALNOLIASelectCustom")))) && (((!(info.Name == "InsertFilter") && !(info.Name == "UpdateFilter")) && (!(info.Name == "DeleteFilter") && !(info.Name == "RowCountFilter"))) && ((!(info.Name == "UseAuditTracking") && !(info.Name == "PKFields")) && (!(info.Name == "PKValues") && !(info.Name == "NoAuditTrackList"))))) && (((!(info.Name == "RowNumber") && !(info.Name == "RowAsXML")) && (!(info.Name == "TransType") && !(info.Name == "ModificationState"))) && ((!(info.Name == "PKGenerateType") && !(info.Name == "TableName")) && (!(info.Name == "ClassName") && !(info.Name == "TotalRows"))))) && ((((((!(info.Name == "ConnectionString") && !(info.Name == "Connection")) && (!(info.Name == "Command") && !(info.Name == "CommandTimeout"))) && ((!(info.Name == "Transaction") && !(info.Name == "DataSet")) && (!(info.Name == "RowsAffected") && !(info.Name == "SQL")))) && ((!(info.Name == "PKGenerate") && !(info.Name == "UseISCDEncryption")) && (!(info.Name == "UseStoredProcs") && !(info.Name == "UseParameters")))) && !(info.Name == "isCompactDatabase"))))
                {
                    // Matching is by name only, so the source value must be assignable to the
                    // target property's type.
                    for (int j = 0; j < properties.Length; j++)
                    {
                        PropertyInfo info2 = (PropertyInfo)properties.GetValue(j);
                        if (info.Name == info2.Name)
                        {
                            info.SetValue(objTo, info2.GetValue(objFrom, new object[0]), new object[0]);
                            if (objFrom.NullFlagGet(info2.Name) == VALNOLIANullFlagsEnum.IsNull)
                            {
                                objTo.FieldToNull(info2.Name);
                            }
                            break;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Performs the same copy as CloneDCObj, but also leaves objTo's first primary-key field,
        /// sInsert_id, dtInsert_dt and iConcurrency_id alone. The target therefore keeps its key,
        /// insert stamp and concurrency value while taking the source's other data. objTo.PKFields
        /// needs at least one entry once a property gets past the earlier names.
        /// </summary>
        public static bool UpdateDCObj(ISCDDC objFrom, ISCDDC objTo)
        {
            Type type = objFrom.GetType();
            Type type2 = objTo.GetType();
            PropertyInfo[] properties = type.GetProperties();
            PropertyInfo[] infoArray2 = type2.GetProperties();
            for (int i = 0; i < infoArray2.Length; i++)
            {
                PropertyInfo info = (PropertyInfo)infoArray2.GetValue(i);
                if ((((((((!(info.Name == "DBSchemaName") && !(info.Name == "CancelDataset")) && (!(info.Name == "SelectFilter") && !(info.Name == "WhereFilter"))) && ((!(info.Name == "VALNOLIAWhereCustom") && !(info.Name == "OrderByFilter")) && (!(info.Name == "VALNOLIAOrderByCustom") && !(info.Name == "VALNOLIASelectCustom")))) && (((!(info.Name == "InsertFilter") && !(info.Name == "UpdateFilter")) && (!(info.Name == "DeleteFilter") && !(info.Name == "RowCountFilter"))) && ((!(info.Name == "UseAuditTracking") && !(info.Name == "PKFields")) && (!(info.Name == "PKValues") && !(info.Name == "NoAuditTrackList"))))) && (((!(info.Name == "RowNumber") && !(info.Name == "RowAsXML")) && (!(info.Name == "TransType") && !(info.Name == "ModificationState"))) && ((((!(info.Name == "PKGenerateType") && !(info.Name == "TableName")) && (!(info.Name == "ClassName") && !(info.Name == "TotalRows"))) && (!(info.Name == "ConnectionString") && !(info.Name == "Connection"))) && (((!(info.Name == "Command") && !(info.Name == "CommandTimeout")) && (!(info.Name == "Transaction") && !(info.Name == "DataSet"))) && ((!(info.Name == "RowsAffected") && !(info.Name == "SQL")) && (!(info.Name == "PKGenerate") && !(info.Name == "UseISCDEncryption")))))) && ((((!(info.Name == "UseStoredProcs") && !(info.Name == "UseParameters")) && (!(info.Name == "isCompactDatabase") && !(info.Name == objTo.PKFields[0]))) && (!(info.Name == "sInsert_id") && !(info.Name == "dtInsert_dt"))) && !(info.Name == "iConcurrency_id"))))))
                {
                    for (int j = 0; j < properties.Length; j++)
                    {
                        PropertyInfo info2 = (PropertyInfo)properties.GetValue(j);
                        if (info.Name == info2.Name)
                        {
                            info.SetValue(objTo, info2.GetValue(objFrom, new object[0]), new object[0]);
                            if (objFrom.NullFlagGet(info2.Name) == VALNOLIANullFlagsEnum.IsNull)
                            {
                                objTo.FieldToNull(info2.Name);
                            }
                            break;
                        }
                    }
                }
            }
            return true;
        }
    }
}
