/*
 * AccountBL turns sales invoice (IV) and RO document lines into paired accounting entries, each
 * passed to addDsAccTrans with its amounts sign-adjusted by valuePolarity. The one-argument
 * constructor prepares the two statement datasets, and the three-argument one prepares dsAccTrans
 * along with DocType and Version. updateAccTransIV reads the business partner row, so setBP must
 * run before it for that document. Small helpers cut descriptions and names to fixed lengths and
 * build a padded warehouse/location/lot reference.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.BusinessLogic
{
    public partial class AccountBL
    {
        // Bounded Values

        private SqlConnection cnSQL;
        /// <summary>
        /// Passed as the first reference value of non-cash invoice debits and opening invoice
        /// debits. It stays null when the one-argument constructor is used.
        /// </summary>
        private string DocType;
        private int Version;
        /// <summary>
        /// Set by setBP. The credit and tax entries in updateAccTransIV read sBPName and sBPUEN
        /// from it, so it must be loaded first.
        /// </summary>
        private DataRow drBP;

        // Public

        public DataSet dsAccTrans;
        public DataSet dsSOA1;
        public DataSet dsSOA2;

        // Private

        private string getRef10(string sType)
        {
            return JALRABEXUtility.getRef10(sType);
        }

        // Constructor

        public AccountBL(SqlConnection cn)
        {
            cnSQL = cn;

            // dsSOA1 has an invoice/paid/outstanding layout, while dsSOA2 has a debit/credit
            // layout over the same date, partner, document and currency columns.
            this.dsSOA1 = JALRABEXUtility.createDataSet(new string[] { "Date", "BP", "Document", "Currency", "Invoice", "Paid", "Outstand", "DocuType" });
            this.dsSOA2 = JALRABEXUtility.createDataSet(new string[] { "Date", "BP", "Document", "Currency", "Debit", "Credit" });
        }

        public AccountBL(SqlConnection cn, string DocType, int Version)
        {
            this.cnSQL = cn;
            this.DocType = DocType;
            this.Version = Version;

            // These names fix the column set of the entries dataset, grouped into reference,
            // quantity, amount and IAF fields.
            this.dsAccTrans = JALRABEXUtility.createDataSet(new string[] { "isDocu", "isDebit", "COA", "PDate", "Date", "BP", "Name", "Docu",
                "Ref", "Item", "Description", "Currency", "Exchange", "Emp", "Job", "Tax", "DueDate",
                "Version", "Ref1", "Ref2", "Ref3", "Ref4", "Ref5", "Ref6", "Ref7", "Ref8", "Ref9", "Ref10",
                /* Qty */ "Qty", "YERef", 
                /* Amount */ 
                "TAmt", "AAmt", "LAmt", "TaxTAmt", "TaxTTotal", "TaxAAmt", "TaxATotal", "TaxLAmt", "TaxLTotal",
                /* IAF */ "IAFName", "IAFUEN", "IAFDate", "IAFInvoice", "IAFPermit", 
                /* IAF3 */ "IAFDescription", "IAFDocu",
                "OpenItem",
                "LineNo"});
        }

        public void setBP(string sBPCode)
        {
            this.drBP = JALRABEXUtility.getBP(sBPCode);
        }

        /// <summary>
        /// Keeps only the text before the first Environment.NewLine and caps it at 100 characters,
        /// so null becomes "". For example, "Widget" + NewLine + "Blue" becomes "Widget".
        /// </summary>
        private string shortGLDescription(string sDesc)
        {
            if (sDesc == null)
                return "";
            else
            {
                string sDescTrim = sDesc;
                int iLineBreakPos = sDescTrim.IndexOf(Environment.NewLine);

                if (iLineBreakPos >= 0)
                    sDescTrim = sDescTrim.Substring(0, iLineBreakPos);

                if (sDescTrim.Length > 100)
                    sDescTrim = sDescTrim.Substring(0, 100);

                return sDescTrim;
            }
        }

        /// <summary>
        /// Removes every double quote first, then keeps the first line and caps it at 50
        /// characters. Because the quotes go first, the 50-character limit counts only the
        /// characters that remain.
        /// </summary>
        private string trimIAFDescription(string sDesc)
        {
            if (sDesc == null)
                return "";
            else
            {
                string sDescTrim = sDesc;

                sDescTrim = sDescTrim.Replace("\"", "");
                int iLineBreakPos = sDescTrim.IndexOf(Environment.NewLine);

                if (iLineBreakPos >= 0)
                    sDescTrim = sDescTrim.Substring(0, iLineBreakPos);

                if (sDescTrim.Length > 50)
                    sDescTrim = sDescTrim.Substring(0, 50);

                return sDescTrim;
            }
        }

        /// <summary>
        /// A name of 50 characters or more becomes its first 47 characters plus "...", which is
        /// exactly 50. A 49-character name is returned unchanged.
        /// </summary>
        private string trimIAFName(string sName)
        {
            string sNameTrim = sName;

            if (sName.Length >= 50)
                sNameTrim = sName.Substring(0, 47) + "...";

            return sNameTrim;
        }

        /// <summary>
        /// Each part is right-padded to 10 characters and followed by "|", so "WH1", "A", "" gives
        /// "WH1       |A         |          |". A part longer than 10 characters is not cut, which
        /// shifts the later fields.
        /// </summary>
        private string generateRef8(string wh, string loc, string lot)
        {
            return wh.PadRight(10, ' ') + "|" + loc.PadRight(10, ' ') + "|" + lot.PadRight(10, ' ') + "|";
        }

        /// <summary>
        /// Keeps the sign when isDocu is true and negates it otherwise, so 25.50 becomes -25.50.
        /// The same routine can then post mirror-image entries.
        /// </summary>
        private decimal valuePolarity(decimal nValue, bool isDocu)
        {
            if (isDocu == true)
                return nValue;
            else
                return -nValue;
        }

        // Public

        public void updateAccTransIV(IV BOmain, IVDtl BOdtl, bool isDocu, int iLine)
        {
            // Remark lines produce no entries at all.
            if (BOdtl.isIVItemRemark)
                return;

            // Cash sales leave the first seven reference values empty and use the "IVCash" tag.
            // Other invoices pass DocType, the invoice number and the invoice reference instead,
            // with the "IVDebit" tag.
            if (BOmain.isIVCashSale)
            {
                // The last argument joins the invoice number, "|-|1" and the id with no separator,
                // so number "A100" with id 7 gives "A100|-|17".
                this.addDsAccTrans(isDocu, true, BOdtl.sIVChartDebit, BOmain.dtPostDate, BOmain.dtIVDate, BOmain.sIVNum, BOmain.sBPCode, "", BOmain.sCurrencyCode, BOmain.sIVRef,
                    BOdtl.sItemCode, BOdtl.sIVDtlDescription, BOdtl.sJobCode, "", BOmain.dtIVDueDate, BOmain.nIVExchange,
                    valuePolarity(BOdtl.nIVDtlQty, isDocu), BOmain.sEmployeeCode,
                    "", "", "", "", "", "", "", generateRef8(BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot), "", getRef10("IVCash"),
                    valuePolarity(BOdtl.nIVDtlTTotal, isDocu), valuePolarity(BOdtl.nIVDtlATotal, isDocu), 0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "",
                    BOmain.sIVNum + "|-|1" + BOmain.iIV_id);
            }
            else
            {
                this.addDsAccTrans(isDocu, true, BOdtl.sIVChartDebit, BOmain.dtPostDate, BOmain.dtIVDate, BOmain.sIVNum, BOmain.sBPCode, "", BOmain.sCurrencyCode, BOmain.sIVRef,
                    BOdtl.sItemCode, BOdtl.sIVDtlDescription, BOdtl.sJobCode, "", BOmain.dtIVDueDate, BOmain.nIVExchange,
                    valuePolarity(BOdtl.nIVDtlQty, isDocu), BOmain.sEmployeeCode,
                    DocType, BOmain.sIVNum, "", BOmain.sIVRef, "", "", "", generateRef8(BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot), "", getRef10("IVDebit"),
                    valuePolarity(BOdtl.nIVDtlTTotal, isDocu), valuePolarity(BOdtl.nIVDtlATotal, isDocu), 0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "",
                    BOmain.sIVNum + "|-|1" + BOmain.iIV_id);
            }

            // The credit entry carries the net, tax and total amounts, the partner name and UEN,
            // the country name from sBPLocationCode4, the trimmed description and the line number.
            // None of the debit-side calls pass a line number.
            this.addDsAccTrans(isDocu, false, BOdtl.sIVChartCredit, BOmain.dtPostDate, BOmain.dtIVDate, BOmain.sIVNum, BOmain.sBPCode, "", BOmain.sCurrencyCode, BOmain.sIVRef,
                BOdtl.sItemCode, BOdtl.sIVDtlDescription, BOdtl.sJobCode, "", BOmain.dtIVDueDate, BOmain.nIVExchange,
                valuePolarity(BOdtl.nIVDtlQty, isDocu), BOmain.sEmployeeCode,
                "", "", "", BOmain.sIVRef, "", "", "", generateRef8(BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot), "", getRef10("IVCredit"), 
                valuePolarity(BOdtl.nIVDtlTAmt, isDocu), valuePolarity(BOdtl.nIVDtlAAmt, isDocu), valuePolarity(BOdtl.nIVDtlLAmt, isDocu), 
                valuePolarity(BOdtl.nIVDtlTGst, isDocu), valuePolarity(BOdtl.nIVDtlAGst, isDocu), valuePolarity(BOdtl.nIVDtlLGst, isDocu),
                valuePolarity(BOdtl.nIVDtlTTotal, isDocu), valuePolarity(BOdtl.nIVDtlATotal, isDocu), valuePolarity(BOdtl.nIVDtlLTotal, isDocu),
                drBP["sBPName"].ToString(), drBP["sBPUEN"].ToString(), BOmain.dtIVDate, BOmain.sIVNum, JALRABEXUtility.getCountryName(BOmain.sBPLocationCode4), 
                trimIAFDescription(BOdtl.sIVDtlDescription),
                BOmain.sIVNum + "|-|1" + BOmain.iIV_id, iLine.ToString());

            // In the tax entry, the tax amounts take the leading amount positions and the net
            // amounts follow. The quantity is 0, the IRAS code for the tax code goes in the third
            // reference value, and the credit account code goes in the ninth.
            this.addDsAccTrans(isDocu, false, BOdtl.sIVChartTax, BOmain.dtPostDate, BOmain.dtIVDate, BOmain.sIVNum, BOmain.sBPCode, "", BOmain.sCurrencyCode, BOmain.sIVRef,
                BOdtl.sItemCode, BOdtl.sIVDtlDescription, BOdtl.sJobCode, BOdtl.sTaxCode, BOmain.dtIVDueDate, BOmain.nIVExchange,
                0, BOmain.sEmployeeCode,
                "", "", JALRABEXUtility.getTaxIrasCode(BOdtl.sTaxCode), BOmain.sIVRef, "", "", "", generateRef8(BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot), 
                BOdtl.sIVChartCredit, getRef10("IVGst"),
                valuePolarity(BOdtl.nIVDtlTGst, isDocu), valuePolarity(BOdtl.nIVDtlAGst, isDocu), valuePolarity(BOdtl.nIVDtlLGst, isDocu), valuePolarity(BOdtl.nIVDtlTAmt, isDocu),
                valuePolarity(BOdtl.nIVDtlAAmt, isDocu), valuePolarity(BOdtl.nIVDtlLAmt, isDocu), valuePolarity(BOdtl.nIVDtlTTotal, isDocu),
                valuePolarity(BOdtl.nIVDtlATotal, isDocu), valuePolarity(BOdtl.nIVDtlLTotal, isDocu),
                drBP["sBPName"].ToString(), drBP["sBPUEN"].ToString(), BOmain.dtIVDate, BOmain.sIVNum, JALRABEXUtility.getCountryName(BOmain.sBPLocationCode4), 
                trimIAFDescription(BOdtl.sIVDtlDescription),
                BOmain.sIVNum + "|-|1" + BOmain.iIV_id, iLine.ToString());

            // Only inventory items post cost. They post a debit to the cost account and a credit
            // to the stock account for the same nIVDtlCost.
            if (BOdtl.isIVItemInventory == true)
            {
                // Cost entries use the company currency with an exchange rate of 1 and no due
                // date, whatever the invoice currency is.
                this.addDsAccTrans(isDocu, true, BOdtl.sIVChartCost, BOmain.dtPostDate, BOmain.dtIVDate, BOmain.sIVNum, BOmain.sBPCode, "", CurrentAccess.sCompanyCurrency, BOmain.sIVRef,
                    BOdtl.sItemCode, BOdtl.sIVDtlDescription, BOdtl.sJobCode, "", "", 1, valuePolarity(BOdtl.nIVDtlQty, isDocu), BOmain.sEmployeeCode,
                    "", "", "", "", "", "", "", generateRef8(BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot), "", getRef10("IVCost"), 
                    valuePolarity(BOdtl.nIVDtlCost, isDocu), valuePolarity(BOdtl.nIVDtlCost, isDocu), 0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "",
                    BOmain.sIVNum + "|-|1" + BOmain.iIV_id);

                this.addDsAccTrans(isDocu, false, BOdtl.sIVChartStock, BOmain.dtPostDate, BOmain.dtIVDate, BOmain.sIVNum, BOmain.sBPCode, "", CurrentAccess.sCompanyCurrency, BOmain.sIVRef,
                    BOdtl.sItemCode, BOdtl.sIVDtlDescription, BOdtl.sJobCode, "", "", 1, valuePolarity(BOdtl.nIVDtlQty, isDocu), BOmain.sEmployeeCode,
                    "", "", "", "", "", "", "", generateRef8(BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot), "", getRef10("IVInventory"), 
                    valuePolarity(BOdtl.nIVDtlCost, isDocu), valuePolarity(BOdtl.nIVDtlCost, isDocu), 0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "",
                    BOmain.sIVNum + "|-|1" + BOmain.iIV_id);
            }
        }

        /// <summary>
        /// The opening invoice debit uses the header's debit account, a fixed description and a
        /// quantity of 0. Its last argument is sIVRef rather than the number-and-id string used by
        /// updateAccTransIV.
        /// </summary>
        public void updateAccTransOpenIV(IV BOmain, IVDtl BOdtl, bool isDocu)
        {
            this.addDsAccTrans(isDocu, true, BOmain.sIVChartDebit, BOmain.dtPostDate, BOmain.dtIVDate, BOmain.sIVNum, BOmain.sBPCode, "", BOmain.sCurrencyCode, BOmain.sIVRef,
                BOdtl.sItemCode, "Opening Sales Invoice", BOdtl.sJobCode, "", BOmain.dtIVDueDate, BOmain.nIVExchange, 0, BOmain.sEmployeeCode,
                DocType, BOmain.sIVNum, "", BOmain.sIVRef, "", "", "", "", "", getRef10("OIDebit"), 
                valuePolarity(BOdtl.nIVDtlTTotal, isDocu), valuePolarity(BOdtl.nIVDtlATotal, isDocu), 0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "",
                BOmain.sIVRef);
        }

        /// <summary>
        /// This is the credit side of an opening invoice. It takes caller-supplied totals and has
        /// no item or job, so one call can balance the debits from several detail lines.
        /// </summary>
        public void updateAccTransOpenIV(IV BOmain, decimal nTAmt, decimal nAAmt, bool isDocu)
        {
            this.addDsAccTrans(isDocu, false, BOmain.sIVChartCredit, BOmain.dtPostDate, BOmain.dtIVDate, BOmain.sIVNum, BOmain.sBPCode, "", BOmain.sCurrencyCode, BOmain.sIVRef,
                "", "Opening Sales Invoice", "", "", BOmain.dtIVDueDate, BOmain.nIVExchange, 0, BOmain.sEmployeeCode,
                "", "", "", BOmain.sIVRef, "", "", "", "", "", getRef10("OICredit"),
                valuePolarity(nTAmt, isDocu), valuePolarity(nAAmt, isDocu), 0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "",
                BOmain.sIVRef);
        }

        /// <summary>
        /// RO lines post only for inventory items. The debit and credit carry the same TAmt and
        /// AAmt, and the credit also puts the RO number in its fifth reference value.
        /// </summary>
        public void updateAccTransRO(RO BOmain, RODtl BOdtl, bool isDocu)
        {
            if (!BOdtl.isROItemInventory)
                return;

            this.addDsAccTrans(isDocu, true, BOdtl.sROChartDebit, BOmain.dtPostDate, BOmain.dtRODate, BOmain.sRONum, BOmain.sBPCode, "", BOmain.sCurrencyCode, BOmain.sRORef,
                BOdtl.sItemCode, BOdtl.sRODtlDescription, BOdtl.sJobCode, "", "", BOmain.nROExchange, valuePolarity(BOdtl.nRODtlQty, isDocu), BOmain.sEmployeeCode,
                "", "", "", "", "", "", "", generateRef8(BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot), "", getRef10("RODebit"), 
                valuePolarity(BOdtl.nRODtlTAmt, isDocu), valuePolarity(BOdtl.nRODtlAAmt, isDocu), 0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "",
                BOmain.sRONum);

            this.addDsAccTrans(isDocu, false, BOdtl.sROChartCredit, BOmain.dtPostDate, BOmain.dtRODate, BOmain.sRONum, BOmain.sBPCode, "", BOmain.sCurrencyCode, BOmain.sRORef,
                BOdtl.sItemCode, BOdtl.sRODtlDescription, BOdtl.sJobCode, "", "", BOmain.nROExchange, valuePolarity(BOdtl.nRODtlQty, isDocu), BOmain.sEmployeeCode,
                "", "", "", "", BOmain.sRONum, "", "", generateRef8(BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot), "", getRef10("ROCredit"), 
                valuePolarity(BOdtl.nRODtlTAmt, isDocu), valuePolarity(BOdtl.nRODtlAAmt, isDocu), 0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "",
                BOmain.sRONum);
        }
    }
}
