/*
 * Gathers in memory the changes a save would make to document lines, to receipt and payment
 * balances and to stock, then checks them against the values stored in the database. Callers pass
 * each old detail to a decrease method and each new detail to an increase method. These add signed
 * quantities and amounts into the working "Changed" tables and record, in the matching "CSet"
 * tables, the document numbers or stock keys that need a check. Validate then runs one check for
 * each non-empty CSet table; each check loads the stored rows for the recorded keys, merges them
 * into the same Changed table and compares the totals. All increase and decrease calls must come
 * before Validate, because the checks read only what has been gathered by then.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;

namespace JALRABEX.BusinessLogic
{
    /// <summary>
    /// Every working table is an instance field, so one instance gathers one set of changes.
    /// Nothing shown clears the tables, so the stored rows that Validate merges in stay there after
    /// it returns.
    /// </summary>
    public class OCACBR
    {
        /// <summary>
        /// Placed between quoted document numbers when the check methods build their SQL IN lists,
        /// giving text such as 'Q1', 'Q2'.
        /// </summary>
        private const string _SEPARATOR = ", ";
        private SqlConnection cnSQL;

        // Documents changed
        private DataSet dsQO_DOChanged = JALRABEXUtility.createDataSet(
            new string[] { "BP", "Num", "Line", "Item", "QtyA", "AmtA", "QtyB", "AmtB" });
        /// <summary>
        /// Like the table above, each row sums signed values under one partner, number, line and
        /// item key; here Docu is part of the key too, so the same line under two Docu texts makes
        /// two rows. In every Changed table of this kind, the A columns take the lines of the
        /// document being referred to and the B columns take the lines that refer to it.
        /// </summary>
        private DataSet dsDO_IVChanged = JALRABEXUtility.createDataSet(
            new string[] { "BP", "Num", "Line", "Item", "Docu", "QtyA", "AmtA", "QtyB", "AmtB" });
        /// <summary>
        /// A side: lines of contract QOs whose invoice flag is set. B side: invoice lines referring
        /// to a QO. Every row the shown code adds here carries Docu QO.
        /// </summary>
        private DataSet dsQO_IVChanged = JALRABEXUtility.createDataSet(
            new string[] { "BP", "Num", "Line", "Item", "Docu", "QtyA", "AmtA", "QtyB", "AmtB" });
        /// <summary>
        /// A side: lines of contract POs whose invoice flag is not set. B side: RO lines referring
        /// to a PO. No Docu column, as in the QO and DO table.
        /// </summary>
        private DataSet dsPO_ROChanged = JALRABEXUtility.createDataSet(
            new string[] { "BP", "Num", "Line", "Item", "QtyA", "AmtA", "QtyB", "AmtB" });
        /// <summary>
        /// A side: every RO line that is not a remark. B side: SI lines whose reference type is
        /// anything other than PO.
        /// </summary>
        private DataSet dsRO_SIChanged = JALRABEXUtility.createDataSet(
            new string[] { "BP", "Num", "Line", "Item", "Docu", "QtyA", "AmtA", "QtyB", "AmtB" });
        /// <summary>
        /// A side: lines of contract POs whose invoice flag is set. B side: SI lines whose
        /// reference type is PO.
        /// </summary>
        private DataSet dsPO_SIChanged = JALRABEXUtility.createDataSet(
            new string[] { "BP", "Num", "Line", "Item", "Docu", "QtyA", "AmtA", "QtyB", "AmtB" });
        /// <summary>
        /// One row per partner, number, Type, Job and Currency. AmtA gathers the document's own
        /// totals and the stored document-side GL totals. AmtB gathers the amounts from RP details
        /// and the stored PV and RV totals.
        /// </summary>
        private DataSet dsRPChanged = JALRABEXUtility.createDataSet(
            new string[] { "BP", "Num", "Type", "Job", "AmtA", "AmtB", "Currency" });
        /// <summary>
        /// One row per item, lot, warehouse and location. Qty and DOQty hold signed changes, and
        /// the stock check adds the stored quantities to them before it tests for negatives. Rows
        /// merge on a lot compared without regard to case.
        /// </summary>
        private DataSet dsStockChanged = JALRABEXUtility.createDataSet(
            new string[] { "Item", "Lot", "Warehouse", "Location", "Qty", "DOQty" });

        // Doc num to be check
        private DataSet dsCSet_QO_DO = JALRABEXUtility.createDataSet(
            new string[] { "DocuNum" });
        /// <summary>
        /// Each CSet table lists its keys without duplicates. The single-column sets hold only
        /// DocuNum and feed the IN list of the matching check method.
        /// </summary>
        private DataSet dsCSet_DO_IV = JALRABEXUtility.createDataSet(
            new string[] { "DocuNum" });
        private DataSet dsCSet_QO_IV = JALRABEXUtility.createDataSet(
            new string[] { "DocuNum" });
        private DataSet dsCSet_PO_RO = JALRABEXUtility.createDataSet(
            new string[] { "DocuNum" });
        private DataSet dsCSet_RO_SI = JALRABEXUtility.createDataSet(
            new string[] { "DocuNum" });
        private DataSet dsCSet_PO_SI = JALRABEXUtility.createDataSet(
            new string[] { "DocuNum" });
        /// <summary>
        /// Keyed by document number, type and job together, because the RP check filters GL rows on
        /// all three.
        /// </summary>
        private DataSet dsCSet_RP = JALRABEXUtility.createDataSet(
            new string[] { "DocuNum", "Type", "Job" });
        /// <summary>
        /// Keyed by item, lot, warehouse and location. Lots here are compared with their exact
        /// case, unlike in the stock Changed table.
        /// </summary>
        private DataSet dsCSet_Stock = JALRABEXUtility.createDataSet(
            new string[] { "Item", "Lot", "Warehouse", "Location" });

        /// <summary>
        /// Distinct business partner codes, added through updateDsCSet_BP.
        /// </summary>
        private DataSet dsCSet_BP = JALRABEXUtility.createDataSet(
            new string[] { "BPCode" });

        /// <summary>
        /// Only stores the connection. Every working table starts empty, so a new instance has
        /// nothing to validate until increase or decrease calls fill it.
        /// </summary>
        public OCACBR(SqlConnection cn)
        {
            this.cnSQL = cn;
        }

        /// <summary>
        /// Runs the checks in a fixed order and skips any check whose CSet table is empty. Each
        /// check reads its own pair of tables, so the order only decides which message is reported
        /// when several checks would fail. Returns an empty string when nothing fails or when
        /// nothing was recorded.
        /// </summary>
        public string Validate()
        {
            // An empty string means a check passed. Any other text is returned at once, so the
            // later checks never run and never load their stored rows.
            string sErr = "";

            // Contract Handling
            if (dsCSet_QO_DO.Tables[0].Rows.Count > 0)
            {
                // The QO to DO contract check comes first; its message names the first item whose
                // DO quantity goes past the QO line.
                sErr = checkCSet_QO_DO();
                if (sErr != "") return sErr;
            }

            // The QO to invoice check runs second, for QOs whose invoice flag was set when they
            // were recorded.
            if (dsCSet_QO_IV.Tables[0].Rows.Count > 0)
            {
                sErr = checkCSet_QO_IV();
                if (sErr != "") return sErr;
            }

            if (dsCSet_DO_IV.Tables[0].Rows.Count > 0)
            {
                sErr = checkCSet_DO_IV();
                if (sErr != "") return sErr;
            }

            // The purchase-side contract checks follow the sales-side ones, in the order PO to RO,
            // PO to SI, then RO to SI.
            if (dsCSet_PO_RO.Tables[0].Rows.Count > 0)
            {
                sErr = checkCSet_PO_RO();
                if (sErr != "") return sErr;
            }

            if (dsCSet_PO_SI.Tables[0].Rows.Count > 0)
            {
                sErr = checkCSet_PO_SI();
                if (sErr != "") return sErr;
            }

            if (dsCSet_RO_SI.Tables[0].Rows.Count > 0)
            {
                sErr = checkCSet_RO_SI();
                if (sErr != "") return sErr;
            }

            // Receipt and Payment check
            if (dsCSet_RP.Tables[0].Rows.Count > 0)
            {
                // Receipt and payment totals are checked after every contract check. The IV, SI,
                // CD and RP methods fill this table.
                sErr = checkCSet_RP();
                if (sErr != "") return sErr;
            }

            // Stock check
            if (dsCSet_Stock.Tables[0].Rows.Count > 0)
            {
                // Stock runs last. Its keys come from the DO, IV, RO, SI, CD and SA methods.
                sErr = checkCSet_Stock();
                if (sErr != "") return sErr;
            }

            // Reached only when every check that ran returned an empty string.
            return "";
        }

        /// <summary>
        /// Records a QO line only when the QO is a contract; a line on any other QO adds nothing,
        /// so it takes no part in any check. The invoice flag decides whether the line is measured
        /// against invoice lines (QO_IV) or DO lines (QO_DO). Quantity and total go into the A
        /// columns as positive values, and B gets zero.
        /// </summary>
        public void increaseQO(QO BOmain, QODtl BOdtl)
        {
            // A remark line returns before any table is touched. The other detail methods, all but
            // the RP pair, start with the same guard.
            if (BOdtl.isQOItemRemark) return;

            // Contract Handling
            if (BOmain.isQOContract)
            {
                if (BOmain.isQOInvoice)
                {
                    // Docu is the literal QO, the same text used by increaseIV and
                    // checkCSet_QO_IV, so all of these rows share one key.
                    updateDsQO_IVChanged(BOmain.sBPCode, BOmain.sQONum, BOdtl.iQODtlLine,
                        BOdtl.sItemCode, "QO", BOdtl.nQODtlQty, BOdtl.nQODtlTTotal, 0, 0);

                    // Registers the QO number, so that checkCSet_QO_IV loads the stored QO lines
                    // and the invoice lines that refer to it.
                    updateDsCSet_QO_IV(BOmain.sQONum);
                }
                else
                {
                    // On a contract without the invoice flag, the line is measured against DO
                    // lines referring to it instead.
                    updateDsQO_DOChanged(BOmain.sBPCode, BOmain.sQONum, BOdtl.iQODtlLine,
                        BOdtl.sItemCode, BOdtl.nQODtlQty, BOdtl.nQODtlTTotal, 0, 0);

                    updateDsCSet_QO_DO(BOmain.sQONum);
                }
            }
        }

        /// <summary>
        /// Mirror of increaseQO with the quantity and total negated. Calling it with the old line
        /// and increaseQO with the new line leaves only the net change. Example: old quantity 10
        /// and new quantity 8 give QtyA -10 + 8 = -2 before any stored rows are added.
        /// </summary>
        public void decreaseQO(QO BOmain, QODtl BOdtl)
        {
            if (BOdtl.isQOItemRemark) return;

            // Contract Handling
            if (BOmain.isQOContract)
            {
                if (BOmain.isQOInvoice)
                {
                    updateDsQO_IVChanged(BOmain.sBPCode, BOmain.sQONum, BOdtl.iQODtlLine,
                        BOdtl.sItemCode, "QO", -BOdtl.nQODtlQty, -BOdtl.nQODtlTTotal, 0, 0);

                    updateDsCSet_QO_IV(BOmain.sQONum);
                }
                else
                {
                    updateDsQO_DOChanged(BOmain.sBPCode, BOmain.sQONum, BOdtl.iQODtlLine,
                        BOdtl.sItemCode, -BOdtl.nQODtlQty, -BOdtl.nQODtlTTotal, 0, 0);

                    updateDsCSet_QO_DO(BOmain.sQONum);
                }
            }
        }

        /// <summary>
        /// Records a DO line in up to three places. It goes into the A side of DO_IV, to be
        /// compared later with invoices referring to this DO. It goes into the B side of the QO it
        /// refers to, when the reference number is not empty. For inventory items it becomes a
        /// DOQty change. No contract flag is tested here, unlike in increaseQO.
        /// </summary>
        public void increaseDO(DO BOmain, DODtl BOdtl)
        {
            if (BOdtl.isDOItemRemark) return;

            // Contract Handling
            updateDsDO_IVChanged(BOmain.sBPCode, BOmain.sDONum, BOdtl.iDODtlLine,
                BOdtl.sItemCode, "DO", BOdtl.nDODtlQty, BOdtl.nDODtlTTotal, 0, 0);

            // Registers the DO number so that checkCSet_DO_IV loads both this DO's stored lines
            // and the invoice lines that point at it.
            updateDsCSet_DO_IV(BOmain.sDONum);

            if (BOdtl.sDODtlRefNum != "") // Invoiced
            {
                // The reference is keyed by the QO number and reference line, but the partner code
                // is the DO header's. It therefore merges with the QO's own row only when both
                // documents carry the same partner.
                updateDsQO_DOChanged(BOmain.sBPCode, BOdtl.sDODtlRefNum, BOdtl.iDODtlRefLine,
                    BOdtl.sItemCode, 0, 0, BOdtl.nDODtlQty, BOdtl.nDODtlTTotal);

                // Registers the referenced QO, so its stored lines and every DO line that refers
                // to it are loaded.
                updateDsCSet_QO_DO(BOdtl.sDODtlRefNum);
            }

            // Inventory Handling
            if (BOdtl.isDOItemInventory)
            {
                // Only DOQty moves here; Qty stays 0. An invoice that later refers to this DO
                // takes the quantity out of both columns.
                updateDsStockChanged(BOdtl.sItemCode, BOdtl.sStockLot,
                    BOdtl.sWarehouseCode, BOdtl.sStockLocation, 0, BOdtl.nDODtlQty);

                // Registering the key makes the stock check add the stored Qty and DOQty before it
                // tests this row.
                updateDsCSet_Stock(BOdtl.sItemCode, BOdtl.sStockLot,
                    BOdtl.sWarehouseCode, BOdtl.sStockLocation);
            }
        }

        /// <summary>
        /// Mirror of increaseDO with every quantity and total negated, the DOQty change included.
        /// </summary>
        public void decreaseDO(DO BOmain, DODtl BOdtl)
        {
            if (BOdtl.isDOItemRemark) return;

            // Contract Handling
            updateDsDO_IVChanged(BOmain.sBPCode, BOmain.sDONum, BOdtl.iDODtlLine,
                BOdtl.sItemCode, "DO", -BOdtl.nDODtlQty, -BOdtl.nDODtlTTotal, 0, 0);

            updateDsCSet_DO_IV(BOmain.sDONum);

            if (BOdtl.sDODtlRefNum != "") // Invoiced
            {
                // Negated B values lower the quantity already drawn from the QO line, by the
                // amount the old DO line used.
                updateDsQO_DOChanged(BOmain.sBPCode, BOdtl.sDODtlRefNum, BOdtl.iDODtlRefLine,
                    BOdtl.sItemCode, 0, 0, -BOdtl.nDODtlQty, -BOdtl.nDODtlTTotal);

                updateDsCSet_QO_DO(BOdtl.sDODtlRefNum);
            }

            // Inventory Handling
            if (BOdtl.isDOItemInventory)
            {
                // Removing an old DO line lowers DOQty. If nothing stored offsets it, DOQty can
                // fall below zero and fail the stock check.
                updateDsStockChanged(BOdtl.sItemCode, BOdtl.sStockLot,
                    BOdtl.sWarehouseCode, BOdtl.sStockLocation, 0, -BOdtl.nDODtlQty);

                updateDsCSet_Stock(BOdtl.sItemCode, BOdtl.sStockLot,
                    BOdtl.sWarehouseCode, BOdtl.sStockLocation);
            }
        }

        /// <summary>
        /// Adds the invoice total to the document side of the receipt and payment table, records
        /// the quantity against a referenced QO or DO line, and reduces stock for inventory items.
        /// The RP key includes the detail's job, so lines of one invoice with different jobs make
        /// separate rows.
        /// </summary>
        public void increaseIV(IV BOmain, IVDtl BOdtl)
        {
            if (BOdtl.isIVItemRemark) return;

            // Receipt and Payment Handling
            string sRPType;
            // The type starts as IV and becomes OI for an open invoice. The type is part of both
            // the RP key and the GL filter in checkCSet_RP, where it is matched against sGLRef_1.
            sRPType = "IV";
            if (BOmain.isIVOpen) sRPType = "OI";

            // AmtA gets the line total and AmtB gets zero. The currency comes from the invoice
            // header, so lines of one invoice with the same job add up into one row.
            updateDsRPChanged(BOmain.sBPCode, BOmain.sIVNum, sRPType, BOdtl.sJobCode,
                BOdtl.nIVDtlTTotal, 0, BOmain.sCurrencyCode);

            // Registers number, type and job for the GL query. A second line with the same three
            // values adds no new entry.
            updateDsCSet_RP(BOmain.sIVNum, sRPType, BOdtl.sJobCode);

            // Contract Handling
            if (BOdtl.sIVDtlRefNum != "") // Referenced
            {
                // Only the reference types QO and DO are recorded. A non-empty reference of any
                // other type leaves the contract tables unchanged.
                if (BOdtl.sDocuType == "QO")
                {
                    // The invoice line goes into the B side of the QO line it names, keyed by
                    // reference number and reference line.
                    updateDsQO_IVChanged(BOmain.sBPCode, BOdtl.sIVDtlRefNum, BOdtl.iIVDtlRefLine,
                        BOdtl.sItemCode, BOdtl.sDocuType, 0, 0, BOdtl.nIVDtlQty, BOdtl.nIVDtlTTotal);

                    updateDsCSet_QO_IV(BOdtl.sIVDtlRefNum);
                }
                else if (BOdtl.sDocuType == "DO")
                {
                    // The same for a DO reference; the Docu passed is DO, matching the rows that
                    // increaseDO writes.
                    updateDsDO_IVChanged(BOmain.sBPCode, BOdtl.sIVDtlRefNum, BOdtl.iIVDtlRefLine,
                        BOdtl.sItemCode, BOdtl.sDocuType, 0, 0, BOdtl.nIVDtlQty, BOdtl.nIVDtlTTotal);

                    updateDsCSet_DO_IV(BOdtl.sIVDtlRefNum);
                }
            }

            // Inventory Handling
            if (BOdtl.isIVItemInventory)
            {
                // An invoice that refers to a DO removes the quantity from both Qty and DOQty,
                // undoing the DOQty that increaseDO added. Any other inventory line removes it
                // from Qty only. Example: stored Qty 5 and DOQty 3, with an invoice of 3 on that
                // DO, give Qty 2 and DOQty 0.
                if (BOdtl.sIVDtlRefNum != "" && BOdtl.sDocuType == "DO")
                    updateDsStockChanged(BOdtl.sItemCode, BOdtl.sStockLot, 
                        BOdtl.sWarehouseCode, BOdtl.sStockLocation, 
                        -BOdtl.nIVDtlQty, -BOdtl.nIVDtlQty);
                else
                    updateDsStockChanged(BOdtl.sItemCode, BOdtl.sStockLot,
                        BOdtl.sWarehouseCode, BOdtl.sStockLocation, 
                        -BOdtl.nIVDtlQty, 0);

                // The stock key is registered after either branch, so the check loads the stored
                // quantities in both cases.
                updateDsCSet_Stock(BOdtl.sItemCode, BOdtl.sStockLot, 
                    BOdtl.sWarehouseCode, BOdtl.sStockLocation);
            }
        }

        /// <summary>
        /// Mirror of increaseIV: totals and quantities are negated, and stock is put back rather
        /// than taken out.
        /// </summary>
        public void decreaseIV(IV BOmain, IVDtl BOdtl)
        {
            if (BOdtl.isIVItemRemark) return;

            // Receipt and Payment Handling
            string sRPType;
            sRPType = "IV";
            // Open invoices are tracked under type OI, and the increase path uses the same type,
            // so such a pair cancels under the same key.
            if (BOmain.isIVOpen) sRPType = "OI";

            // A negated total in AmtA, so an old invoice line cancels the amount its increase call
            // added under the same key.
            updateDsRPChanged(BOmain.sBPCode, BOmain.sIVNum, sRPType, BOdtl.sJobCode,
                -BOdtl.nIVDtlTTotal, 0, BOmain.sCurrencyCode);

            updateDsCSet_RP(BOmain.sIVNum, sRPType, BOdtl.sJobCode);

            // Contract Handling
            if (BOdtl.sIVDtlRefNum != "") // Referenced
            {
                if (BOdtl.sDocuType == "QO")
                {
                    // Negated B values take the old invoice quantity off the referenced QO line.
                    updateDsQO_IVChanged(BOmain.sBPCode, BOdtl.sIVDtlRefNum, BOdtl.iIVDtlRefLine,
                        BOdtl.sItemCode, BOdtl.sDocuType, 0, 0, -BOdtl.nIVDtlQty, -BOdtl.nIVDtlTTotal);

                    updateDsCSet_QO_IV(BOdtl.sIVDtlRefNum);
                }
                else if (BOdtl.sDocuType == "DO")
                {
                    updateDsDO_IVChanged(BOmain.sBPCode, BOdtl.sIVDtlRefNum, BOdtl.iIVDtlRefLine,
                        BOdtl.sItemCode, BOdtl.sDocuType, 0, 0, -BOdtl.nIVDtlQty, -BOdtl.nIVDtlTTotal);

                    updateDsCSet_DO_IV(BOdtl.sIVDtlRefNum);
                }
            }

            // Inventory Handling
            if (BOdtl.isIVItemInventory)
            {
                // The same DO test as increaseIV with positive signs, so an old invoice line on a
                // DO returns its quantity to both Qty and DOQty.
                if (BOdtl.sIVDtlRefNum != "" && BOdtl.sDocuType == "DO")
                    updateDsStockChanged(BOdtl.sItemCode, BOdtl.sStockLot, 
                        BOdtl.sWarehouseCode, BOdtl.sStockLocation,
                        BOdtl.nIVDtlQty, BOdtl.nIVDtlQty);
                else 
                    updateDsStockChanged(BOdtl.sItemCode, BOdtl.sStockLot,
                        BOdtl.sWarehouseCode, BOdtl.sStockLocation,
                        BOdtl.nIVDtlQty, 0);
                updateDsCSet_Stock(BOdtl.sItemCode, BOdtl.sStockLot,
                    BOdtl.sWarehouseCode, BOdtl.sStockLocation);
            }
        }

        /// <summary>
        /// Purchase-side copy of increaseQO. Only contract POs are recorded: invoice contracts go
        /// into PO_SI with Docu PO, and other contracts go into PO_RO, which has no Docu.
        /// </summary>
        public void increasePO(PO BOmain, PODtl BOdtl)
        {
            if (BOdtl.isPOItemRemark) return;

            // Contract Handling
            if (BOmain.isPOContract)
            {
                if (BOmain.isPOInvoice)
                {
                    updateDsPO_SIChanged(BOmain.sBPCode, BOmain.sPONum, BOdtl.iPODtlLine,
                        BOdtl.sItemCode, "PO", BOdtl.nPODtlQty, BOdtl.nPODtlTTotal, 0, 0);

                    updateDsCSet_PO_SI(BOmain.sPONum);
                }
                else
                {
                    updateDsPO_ROChanged(BOmain.sBPCode, BOmain.sPONum, BOdtl.iPODtlLine,
                        BOdtl.sItemCode, BOdtl.nPODtlQty, BOdtl.nPODtlTTotal, 0, 0);

                    updateDsCSet_PO_RO(BOmain.sPONum);
                }
            }
        }

        /// <summary>
        /// Negated mirror of increasePO, with the same contract and invoice tests.
        /// </summary>
        public void decreasePO(PO BOmain, PODtl BOdtl)
        {
            if (BOdtl.isPOItemRemark) return;

            // Contract Handling
            if (BOmain.isPOContract)
            {
                if (BOmain.isPOInvoice)
                {
                    updateDsPO_SIChanged(BOmain.sBPCode, BOmain.sPONum, BOdtl.iPODtlLine,
                        BOdtl.sItemCode, "PO", -BOdtl.nPODtlQty, -BOdtl.nPODtlTTotal, 0, 0);

                    updateDsCSet_PO_SI(BOmain.sPONum);
                }
                else
                {
                    updateDsPO_ROChanged(BOmain.sBPCode, BOmain.sPONum, BOdtl.iPODtlLine,
                        BOdtl.sItemCode, -BOdtl.nPODtlQty, -BOdtl.nPODtlTTotal, 0, 0);

                    updateDsCSet_PO_RO(BOmain.sPONum);
                }
            }
        }

        /// <summary>
        /// Records an RO line in up to three places. It goes into the A side of RO_SI with Docu RO.
        /// It goes into the B side of the referenced PO line when a reference exists. For inventory
        /// items it raises Qty. No contract flag is tested.
        /// </summary>
        public void increaseRO(RO BOmain, RODtl BOdtl)
        {
            if (BOdtl.isROItemRemark) return;

            // Contract Handling
            updateDsRO_SIChanged(BOmain.sBPCode, BOmain.sRONum, BOdtl.iRODtlLine,
                    BOdtl.sItemCode, "RO", BOdtl.nRODtlQty, BOdtl.nRODtlTTotal, 0, 0);

            // Registers the RO number, so checkCSet_RO_SI loads the RO's stored lines and the SI
            // lines referring to it.
            updateDsCSet_RO_SI(BOmain.sRONum);

            if (BOdtl.sRODtlRefNum != "") // Invoiced
            {
                // The PO side has no Docu, so any RO line with a reference is counted against the
                // PO line with that number and line.
                updateDsPO_ROChanged(BOmain.sBPCode, BOdtl.sRODtlRefNum, BOdtl.iRODtlRefLine,
                    BOdtl.sItemCode, 0, 0, BOdtl.nRODtlQty, BOdtl.nRODtlTTotal);

                updateDsCSet_PO_RO(BOdtl.sRODtlRefNum);
            }

            // Inventory Handling
            if (BOdtl.isROItemInventory)
            {
                // Adds to Qty only and leaves DOQty unchanged.
                updateDsStockChanged(BOdtl.sItemCode, BOdtl.sStockLot,
                    BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.nRODtlQty, 0);

                updateDsCSet_Stock(BOdtl.sItemCode, BOdtl.sStockLot,
                    BOdtl.sWarehouseCode, BOdtl.sStockLocation);
            }
        }

        /// <summary>
        /// Negated mirror of increaseRO. For inventory items Qty falls, so removing an RO line can
        /// push stock below zero and fail the stock check.
        /// </summary>
        public void decreaseRO(RO BOmain, RODtl BOdtl)
        {
            if (BOdtl.isROItemRemark) return;

            // Contract Handling
            updateDsRO_SIChanged(BOmain.sBPCode, BOmain.sRONum, BOdtl.iRODtlLine,
                BOdtl.sItemCode, "RO", -BOdtl.nRODtlQty, -BOdtl.nRODtlTTotal, 0, 0);

            updateDsCSet_RO_SI(BOmain.sRONum);

            if (BOdtl.sRODtlRefNum != "") // Invoiced
            {
                updateDsPO_ROChanged(BOmain.sBPCode, BOdtl.sRODtlRefNum, BOdtl.iRODtlRefLine,
                    BOdtl.sItemCode, 0, 0, -BOdtl.nRODtlQty, -BOdtl.nRODtlTTotal);

                updateDsCSet_PO_RO(BOdtl.sRODtlRefNum);
            }

            // Inventory Handling
            if (BOdtl.isROItemInventory)
            {
                updateDsStockChanged(BOdtl.sItemCode, BOdtl.sStockLot,
                    BOdtl.sWarehouseCode, BOdtl.sStockLocation, -BOdtl.nRODtlQty, 0);

                updateDsCSet_Stock(BOdtl.sItemCode, BOdtl.sStockLot,
                    BOdtl.sWarehouseCode, BOdtl.sStockLocation);
            }
        }

        /// <summary>
        /// Purchase-side copy of increaseIV. The total goes into AmtA under type SI, or OS for an
        /// open SI. A referenced document line gets the quantity on its B side.
        /// </summary>
        public void increaseSI(SI BOmain, SIDtl BOdtl)
        {
            if (BOdtl.isSIItemRemark) return;

            // Receipt and Payment Handling
            string sRPType;
            sRPType = "SI";
            if (BOmain.isSIOpen) sRPType = "OS";

            // The SI header's partner, number and currency, together with the detail's job, form
            // the RP key.
            updateDsRPChanged(BOmain.sBPCode, BOmain.sSINum, sRPType, BOdtl.sJobCode,
                BOdtl.nSIDtlTTotal, 0, BOmain.sCurrencyCode);

            updateDsCSet_RP(BOmain.sSINum, sRPType, BOdtl.sJobCode);

            // Contract Handling
            if (BOdtl.sSIDtlRefNum != "") // Referenced
            {
                // A PO reference goes to PO_SI. Every other non-empty reference type goes to
                // RO_SI, keyed with the detail's own type as Docu.
                if (BOdtl.sDocuType == "PO")
                {
                    updateDsPO_SIChanged(BOmain.sBPCode, BOdtl.sSIDtlRefNum, BOdtl.iSIDtlRefLine,
                        BOdtl.sItemCode, BOdtl.sDocuType, 0, 0, BOdtl.nSIDtlQty, BOdtl.nSIDtlTTotal);

                    updateDsCSet_PO_SI(BOdtl.sSIDtlRefNum);
                }
                else
                {
                    updateDsRO_SIChanged(BOmain.sBPCode, BOdtl.sSIDtlRefNum, BOdtl.iSIDtlRefLine,
                        BOdtl.sItemCode, BOdtl.sDocuType, 0, 0, BOdtl.nSIDtlQty, BOdtl.nSIDtlTTotal);

                    updateDsCSet_RO_SI(BOdtl.sSIDtlRefNum);
                }
            }

            // Inventory Handling
            if (BOdtl.isSIItemInventory)
            {
                // Qty rises unless the line refers to an RO, so a quantity already added by
                // increaseRO is not counted again. The stock key is registered either way.
                if (BOdtl.sSIDtlRefNum == "" || BOdtl.sDocuType != "RO")
                    updateDsStockChanged(BOdtl.sItemCode, BOdtl.sStockLot,
                         BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.nSIDtlQty, 0);

                updateDsCSet_Stock(BOdtl.sItemCode, BOdtl.sStockLot, 
                    BOdtl.sWarehouseCode, BOdtl.sStockLocation);
            }   
        }

        /// <summary>
        /// Negated mirror of increaseSI, with the same reference and RO tests.
        /// </summary>
        public void decreaseSI(SI BOmain, SIDtl BOdtl)
        {
            if (BOdtl.isSIItemRemark) return;

            // Receipt and Payment Handling
            string sRPType;
            sRPType = "SI";
            if (BOmain.isSIOpen) sRPType = "OS";

            updateDsRPChanged(BOmain.sBPCode, BOmain.sSINum, sRPType, BOdtl.sJobCode,
                -BOdtl.nSIDtlTTotal, 0, BOmain.sCurrencyCode);

            updateDsCSet_RP(BOmain.sSINum, sRPType, BOdtl.sJobCode);

            // Contract Handling
            if (BOdtl.sSIDtlRefNum != "") // Referenced
            {
                if (BOdtl.sSIDtlRefNum != "") // Invoiced
                {
                    if (BOdtl.sDocuType == "PO")
                    {
                        updateDsPO_SIChanged(BOmain.sBPCode, BOdtl.sSIDtlRefNum, BOdtl.iSIDtlRefLine,
                            BOdtl.sItemCode, BOdtl.sDocuType, 0, 0, -BOdtl.nSIDtlQty, -BOdtl.nSIDtlTTotal);

                        updateDsCSet_PO_SI(BOdtl.sSIDtlRefNum);
                    }
                    else
                    {
                        // Any reference type other than PO is recorded here, with negated B
                        // values.
                        updateDsRO_SIChanged(BOmain.sBPCode, BOdtl.sSIDtlRefNum, BOdtl.iSIDtlRefLine,
                            BOdtl.sItemCode, BOdtl.sDocuType, 0, 0, -BOdtl.nSIDtlQty, -BOdtl.nSIDtlTTotal);

                        updateDsCSet_RO_SI(BOdtl.sSIDtlRefNum);
                    }
                }
            }

            // Inventory Handling
            if (BOdtl.isSIItemInventory)
            {
                // The same RO test as increaseSI, taking the quantity back out of Qty.
                if (BOdtl.sSIDtlRefNum == "" || BOdtl.sDocuType != "RO")
                    updateDsStockChanged(BOdtl.sItemCode, BOdtl.sStockLot, 
                        BOdtl.sWarehouseCode, BOdtl.sStockLocation, -BOdtl.nSIDtlQty, 0);

                updateDsCSet_Stock(BOdtl.sItemCode, BOdtl.sStockLot, 
                    BOdtl.sWarehouseCode, BOdtl.sStockLocation);
            }
        }

        /// <summary>
        /// Records a CD line's total under the type returned by JALRABEXUtility.getCDType, then
        /// moves stock for inventory lines in the direction that type selects. CD rows take part in
        /// the stock check only when that type is one of the four listed below.
        /// </summary>
        public void increaseCD(CD BOmain, CDDtl BOdtl)
        {
            if (BOdtl.isCDItemRemark) return;

            // Receipt and Payment Handling
            string sRPType;
            // The type depends on the header's customer and debit flags. It is both the Type in
            // the RP key and the switch for the stock direction.
            sRPType = JALRABEXUtility.getCDType(BOmain.isCDCustomer, BOmain.isCDDebit);

            updateDsRPChanged(BOmain.sBPCode, BOmain.sCDNum, sRPType, 
                BOdtl.sJobCode, BOdtl.nCDDtlTTotal, 0, BOmain.sCurrencyCode);

            updateDsCSet_RP(BOmain.sCDNum, sRPType, BOdtl.sJobCode);

            // Inventory Handling
            if (BOdtl.isCDItemInventory)
            {
                // CN and SD add the quantity to Qty, and DN and SC remove it. Any other type
                // changes no stock and registers no stock key.
                if (sRPType == "CN" || sRPType == "SD")
                {
                    updateDsStockChanged(BOdtl.sItemCode, BOdtl.sStockLot,
                        BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.nCDDtlQty, 0);

                    updateDsCSet_Stock(BOdtl.sItemCode, BOdtl.sStockLot,
                        BOdtl.sWarehouseCode, BOdtl.sStockLocation);
                }
                else if (sRPType == "DN" || sRPType == "SC")
                {
                    updateDsStockChanged(BOdtl.sItemCode, BOdtl.sStockLot,
                        BOdtl.sWarehouseCode, BOdtl.sStockLocation, -BOdtl.nCDDtlQty, 0);

                    updateDsCSet_Stock(BOdtl.sItemCode, BOdtl.sStockLot,
                        BOdtl.sWarehouseCode, BOdtl.sStockLocation);
                }
            }
        }

        /// <summary>
        /// Negated mirror of increaseCD: CN and SD now remove stock, and DN and SC put it back.
        /// </summary>
        public void decreaseCD(CD BOmain, CDDtl BOdtl)
        {
            if (BOdtl.isCDItemRemark) return;

            // Receipt and Payment Handling
            string sRPType;
            sRPType = JALRABEXUtility.getCDType(BOmain.isCDCustomer, BOmain.isCDDebit);

            // A negated total in AmtA, so the old CD line cancels its earlier entry under the same
            // type, job and currency.
            updateDsRPChanged(BOmain.sBPCode, BOmain.sCDNum, sRPType, 
                BOdtl.sJobCode, -BOdtl.nCDDtlTTotal, 0, BOmain.sCurrencyCode);

            updateDsCSet_RP(BOmain.sCDNum, sRPType, BOdtl.sJobCode);

            // Inventory Handling
            if (BOdtl.isCDItemInventory)
            {
                if (sRPType == "CN" || sRPType == "SD")
                {
                    updateDsStockChanged(BOdtl.sItemCode, BOdtl.sStockLot,
                        BOdtl.sWarehouseCode, BOdtl.sStockLocation, -BOdtl.nCDDtlQty, 0);

                    updateDsCSet_Stock(BOdtl.sItemCode, BOdtl.sStockLot,
                        BOdtl.sWarehouseCode, BOdtl.sStockLocation);
                }
                else if (sRPType == "DN" || sRPType == "SC")
                {
                    updateDsStockChanged(BOdtl.sItemCode, BOdtl.sStockLot,
                        BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.nCDDtlQty, 0);

                    updateDsCSet_Stock(BOdtl.sItemCode, BOdtl.sStockLot,
                        BOdtl.sWarehouseCode, BOdtl.sStockLocation);
                }
            }
        }

        /// <summary>
        /// Records an RP detail as an amount settled against the document named in sRPDtlRef. It
        /// goes into AmtB of the row with that number, type and job. AmtA stays 0 here; the
        /// document's own lines or the stored GL totals fill it.
        /// </summary>
        public void increaseRP(RP BOmain, RPDtl1 BOdtl)
        {
            // A detail without a reference, or of type AO, returns before any table changes.
            if (BOdtl.sRPDtlRef == "") return;
            if (BOdtl.sRPDtlType == "AO") return;

            // The amount starts from the detail's total and only its sign changes below.
            decimal nAmt = BOdtl.nRPDtlTAmt;

            // The sign depends on the referenced type and on the receipt flag. Example: 100
            // against type SI becomes -100 on a receipt and stays 100 otherwise. 100 against any
            // unlisted type, such as IV, stays 100 on a receipt and becomes -100 otherwise.
            switch (BOdtl.sRPDtlType)
            {
                case "CN":
                case "SI":
                case "OS":
                case "SD":
                    if (BOmain.isRPReceipt) nAmt = -nAmt;
                    break;

                default:
                    if (!BOmain.isRPReceipt) nAmt = -nAmt;
                    break;
            }

            // The partner comes from the RP header and the currency from the detail. The row
            // therefore merges with the document's own row only when both values equal those
            // recorded for that document.
            updateDsRPChanged(BOmain.sBPCode, BOdtl.sRPDtlRef, BOdtl.sRPDtlType, BOdtl.sJobCode,
                0, nAmt, BOdtl.sCurrencyCode);

            // Registers the referenced number with its type and job, so that the GL totals for
            // that document are loaded.
            updateDsCSet_RP(BOdtl.sRPDtlRef, BOdtl.sRPDtlType, BOdtl.sJobCode);
        }

        /// <summary>
        /// Same sign rules as increaseRP, then negated once more so an old detail cancels its
        /// earlier entry. Example: a receipt of 100 against IV gives +100 in increaseRP and -100
        /// here.
        /// </summary>
        public void decreaseRP(RP BOmain, RPDtl1 BOdtl)
        {
            if (BOdtl.sRPDtlRef == "") return;
            if (BOdtl.sRPDtlType == "AO") return;

            decimal nAmt = BOdtl.nRPDtlTAmt;

            switch (BOdtl.sRPDtlType)
            {
                case "CN":
                case "SI":
                case "OS":
                case "SD":
                    if (BOmain.isRPReceipt) nAmt = -nAmt;
                    break;

                default:
                    if (!BOmain.isRPReceipt) nAmt = -nAmt;
                    break;
            }

            updateDsRPChanged(BOmain.sBPCode, BOdtl.sRPDtlRef, BOdtl.sRPDtlType, BOdtl.sJobCode,
                0, -nAmt, BOdtl.sCurrencyCode);

            updateDsCSet_RP(BOdtl.sRPDtlRef, BOdtl.sRPDtlType, BOdtl.sJobCode);
        }

        /// <summary>
        /// Applies a stock adjustment. It takes nSAQtyOld out of the old item key unless the
        /// adjustment type is NEW, then adds nSAQtyNew to the new item key in every case. When the
        /// old and new keys are equal, both changes land in one stock row. Example: same key, old 5
        /// and new 7 give Qty -5 + 7 = +2.
        /// </summary>
        public void increaseSA(SA BOmain)
        {
            // getAdjustmentType turns the header's adjustment code into a type string. Only the
            // value NEW is tested here.
            string sAdjustType = JALRABEXUtility.getAdjustmentType(BOmain.sAdjCode);

            // If Old Item is deducted
            if (sAdjustType != "NEW")
            {
                // Only Qty changes for adjustments; DOQty gets 0 in every SA call.
                updateDsStockChanged(
                    BOmain.sItemCodeOld, BOmain.sSALotOld, BOmain.sWarehouseCodeOld, BOmain.sSALocationOld,
                    -BOmain.nSAQtyOld, 0);

                // Stock Check
                updateDsCSet_Stock(BOmain.sItemCodeOld, BOmain.sSALotOld,
                    BOmain.sWarehouseCodeOld, BOmain.sSALocationOld);
            }

            // If New Item is added
            updateDsStockChanged(
                BOmain.sItemCodeNew, BOmain.sSALotNew, BOmain.sWarehouseCodeNew, BOmain.sSALocationNew,
                BOmain.nSAQtyNew, 0);
            
            // Stock Check
            updateDsCSet_Stock(BOmain.sItemCodeNew, BOmain.sSALotNew,
                BOmain.sWarehouseCodeNew, BOmain.sSALocationNew);
        }

        /// <summary>
        /// Reverse of increaseSA: the old quantity goes back and the new one is taken out, under
        /// the same NEW test.
        /// </summary>
        public void decreaseSA(SA BOmain)
        {
            string sAdjustType = JALRABEXUtility.getAdjustmentType(BOmain.sAdjCode);

            // If Old Item is deducted
            if (sAdjustType != "NEW")
            {
                updateDsStockChanged(
                    BOmain.sItemCodeOld, BOmain.sSALotOld, BOmain.sWarehouseCodeOld, BOmain.sSALocationOld,
                    BOmain.nSAQtyOld, 0);

                // Stock Check
                updateDsCSet_Stock(BOmain.sItemCodeOld, BOmain.sSALotOld,
                    BOmain.sWarehouseCodeOld, BOmain.sSALocationOld);
            }

            // If New Item is added
            updateDsStockChanged(BOmain.sItemCodeNew, BOmain.sSALotNew, BOmain.sWarehouseCodeNew,
                BOmain.sSALocationNew, -BOmain.nSAQtyNew, 0);

            // Stock Check
            updateDsCSet_Stock(BOmain.sItemCodeNew, BOmain.sSALotNew, BOmain.sWarehouseCodeNew, BOmain.sSALocationNew);
        }
        #region Document Changed

        /// <summary>
        /// Adds signed values into the QO_DO row for this partner, number, line and item, and
        /// creates the row when none matches. The scan is linear over all rows and stops at the
        /// first match. Every write to this table goes through this method, so each key appears
        /// once. Example: a row holding QtyA 10 that receives QtyB 4 ends with QtyA 10 and QtyB 4.
        /// </summary>
        private void updateDsQO_DOChanged(string sBP, string sNum, int iLine,
            string sItem, decimal nQtyA, decimal nAmtA, decimal nQtyB, decimal nAmtB)
        {
            bool bFound = false;
            foreach (DataRow dr in dsQO_DOChanged.Tables[0].Rows)
            {
                // Line is compared as an integer through JALRABEXConvert; the other key columns
                // are compared as exact strings.
                if (dr["BP"].ToString() == sBP && dr["Num"].ToString() == sNum
                    && JALRABEXConvert.ToInt32(dr["Line"]) == iLine && dr["Item"].ToString() == sItem)
                {
                    // Existing values are read through JALRABEXConvert.ToDecimal before the
                    // addition, so every column sums as a decimal.
                    dr["QtyA"] = JALRABEXConvert.ToDecimal(dr["QtyA"]) + nQtyA;
                    dr["AmtA"] = JALRABEXConvert.ToDecimal(dr["AmtA"]) + nAmtA;
                    dr["QtyB"] = JALRABEXConvert.ToDecimal(dr["QtyB"]) + nQtyB;
                    dr["AmtB"] = JALRABEXConvert.ToDecimal(dr["AmtB"]) + nAmtB;
                    bFound = true;
                    break;
                }
            }

            // Without a match, a new row starts with the given values, so the first call decides
            // the row's starting totals.
            if (!bFound)
            {
                // Rows.Add with no values appends a row whose columns are all empty. iCnt is read
                // before the add, so it is the new row's index, and the assignments below fill
                // that row.
                int iCnt = dsQO_DOChanged.Tables[0].Rows.Count;
                dsQO_DOChanged.Tables[0].Rows.Add();
                dsQO_DOChanged.Tables[0].Rows[iCnt]["BP"] = sBP;
                dsQO_DOChanged.Tables[0].Rows[iCnt]["Num"] = sNum;
                dsQO_DOChanged.Tables[0].Rows[iCnt]["Line"] = iLine;
                dsQO_DOChanged.Tables[0].Rows[iCnt]["Item"] = sItem;
                dsQO_DOChanged.Tables[0].Rows[iCnt]["QtyA"] = nQtyA;
                dsQO_DOChanged.Tables[0].Rows[iCnt]["AmtA"] = nAmtA;
                dsQO_DOChanged.Tables[0].Rows[iCnt]["QtyB"] = nQtyB;
                dsQO_DOChanged.Tables[0].Rows[iCnt]["AmtB"] = nAmtB;
            }
        }

        /// <summary>
        /// Same merge as updateDsQO_DOChanged with Docu added to the key, so one line under
        /// different Docu values stays in separate rows.
        /// </summary>
        private void updateDsDO_IVChanged(string sBP, string sNum, int iLine,
            string sItem, string sDocu, decimal nQtyA, decimal nAmtA, decimal nQtyB, decimal nAmtB)
        {
            bool bFound = false;
            foreach (DataRow dr in dsDO_IVChanged.Tables[0].Rows)
            {
                if (dr["BP"].ToString() == sBP && dr["Num"].ToString() == sNum
                    && JALRABEXConvert.ToInt32(dr["Line"]) == iLine && dr["Item"].ToString() == sItem
                    && dr["Docu"].ToString() == sDocu)
                {
                    dr["QtyA"] = JALRABEXConvert.ToDecimal(dr["QtyA"]) + nQtyA;
                    dr["AmtA"] = JALRABEXConvert.ToDecimal(dr["AmtA"]) + nAmtA;
                    dr["QtyB"] = JALRABEXConvert.ToDecimal(dr["QtyB"]) + nQtyB;
                    dr["AmtB"] = JALRABEXConvert.ToDecimal(dr["AmtB"]) + nAmtB;
                    bFound = true;
                    break;
                }
            }

            if (!bFound)
            {
                int iCnt = dsDO_IVChanged.Tables[0].Rows.Count;
                dsDO_IVChanged.Tables[0].Rows.Add();
                dsDO_IVChanged.Tables[0].Rows[iCnt]["BP"] = sBP;
                dsDO_IVChanged.Tables[0].Rows[iCnt]["Num"] = sNum;
                dsDO_IVChanged.Tables[0].Rows[iCnt]["Line"] = iLine;
                dsDO_IVChanged.Tables[0].Rows[iCnt]["Item"] = sItem;
                dsDO_IVChanged.Tables[0].Rows[iCnt]["Docu"] = sDocu;
                dsDO_IVChanged.Tables[0].Rows[iCnt]["QtyA"] = nQtyA;
                dsDO_IVChanged.Tables[0].Rows[iCnt]["AmtA"] = nAmtA;
                dsDO_IVChanged.Tables[0].Rows[iCnt]["QtyB"] = nQtyB;
                dsDO_IVChanged.Tables[0].Rows[iCnt]["AmtB"] = nAmtB;
            }
        }

        /// <summary>
        /// Same merge with Docu in the key, for QO lines compared with invoice lines.
        /// </summary>
        private void updateDsQO_IVChanged(string sBP, string sNum, int iLine,
            string sItem, string sDocu, decimal nQtyA, decimal nAmtA, decimal nQtyB, decimal nAmtB)
        {
            bool bFound = false;
            foreach (DataRow dr in dsQO_IVChanged.Tables[0].Rows)
            {
                if (dr["BP"].ToString() == sBP && dr["Num"].ToString() == sNum
                    && JALRABEXConvert.ToInt32(dr["Line"]) == iLine && dr["Item"].ToString() == sItem
                    && dr["Docu"].ToString() == sDocu)
                {
                    dr["QtyA"] = JALRABEXConvert.ToDecimal(dr["QtyA"]) + nQtyA;
                    dr["AmtA"] = JALRABEXConvert.ToDecimal(dr["AmtA"]) + nAmtA;
                    dr["QtyB"] = JALRABEXConvert.ToDecimal(dr["QtyB"]) + nQtyB;
                    dr["AmtB"] = JALRABEXConvert.ToDecimal(dr["AmtB"]) + nAmtB;
                    bFound = true;
                    break;
                }
            }

            if (!bFound)
            {
                int iCnt = dsQO_IVChanged.Tables[0].Rows.Count;
                dsQO_IVChanged.Tables[0].Rows.Add();
                dsQO_IVChanged.Tables[0].Rows[iCnt]["BP"] = sBP;
                dsQO_IVChanged.Tables[0].Rows[iCnt]["Num"] = sNum;
                dsQO_IVChanged.Tables[0].Rows[iCnt]["Line"] = iLine;
                dsQO_IVChanged.Tables[0].Rows[iCnt]["Item"] = sItem;
                dsQO_IVChanged.Tables[0].Rows[iCnt]["Docu"] = sDocu;
                dsQO_IVChanged.Tables[0].Rows[iCnt]["QtyA"] = nQtyA;
                dsQO_IVChanged.Tables[0].Rows[iCnt]["AmtA"] = nAmtA;
                dsQO_IVChanged.Tables[0].Rows[iCnt]["QtyB"] = nQtyB;
                dsQO_IVChanged.Tables[0].Rows[iCnt]["AmtB"] = nAmtB;
            }
        }

        /// <summary>
        /// Same merge as updateDsQO_DOChanged, without Docu, for PO lines compared with RO lines.
        /// </summary>
        private void updateDsPO_ROChanged(string sBP, string sNum, int iLine,
            string sItem, decimal nQtyA, decimal nAmtA, decimal nQtyB, decimal nAmtB)
        {
            bool bFound = false;
            foreach (DataRow dr in dsPO_ROChanged.Tables[0].Rows)
            {
                if (dr["BP"].ToString() == sBP && dr["Num"].ToString() == sNum
                    && JALRABEXConvert.ToInt32(dr["Line"]) == iLine && dr["Item"].ToString() == sItem)
                {
                    dr["QtyA"] = JALRABEXConvert.ToDecimal(dr["QtyA"]) + nQtyA;
                    dr["AmtA"] = JALRABEXConvert.ToDecimal(dr["AmtA"]) + nAmtA;
                    dr["QtyB"] = JALRABEXConvert.ToDecimal(dr["QtyB"]) + nQtyB;
                    dr["AmtB"] = JALRABEXConvert.ToDecimal(dr["AmtB"]) + nAmtB;
                    bFound = true;
                    break;
                }
            }

            if (!bFound)
            {
                int iCnt = dsPO_ROChanged.Tables[0].Rows.Count;
                dsPO_ROChanged.Tables[0].Rows.Add();
                dsPO_ROChanged.Tables[0].Rows[iCnt]["BP"] = sBP;
                dsPO_ROChanged.Tables[0].Rows[iCnt]["Num"] = sNum;
                dsPO_ROChanged.Tables[0].Rows[iCnt]["Line"] = iLine;
                dsPO_ROChanged.Tables[0].Rows[iCnt]["Item"] = sItem;
                dsPO_ROChanged.Tables[0].Rows[iCnt]["QtyA"] = nQtyA;
                dsPO_ROChanged.Tables[0].Rows[iCnt]["AmtA"] = nAmtA;
                dsPO_ROChanged.Tables[0].Rows[iCnt]["QtyB"] = nQtyB;
                dsPO_ROChanged.Tables[0].Rows[iCnt]["AmtB"] = nAmtB;
            }
        }

        /// <summary>
        /// Same merge with Docu in the key, for RO lines compared with SI lines.
        /// </summary>
        private void updateDsRO_SIChanged(string sBP, string sNum, int iLine,
            string sItem, string sDocu, decimal nQtyA, decimal nAmtA, decimal nQtyB, decimal nAmtB)
        {
            bool bFound = false;
            foreach (DataRow dr in dsRO_SIChanged.Tables[0].Rows)
            {
                if (dr["BP"].ToString() == sBP && dr["Num"].ToString() == sNum
                    && JALRABEXConvert.ToInt32(dr["Line"]) == iLine && dr["Item"].ToString() == sItem
                    && dr["Docu"].ToString() == sDocu)
                {
                    dr["QtyA"] = JALRABEXConvert.ToDecimal(dr["QtyA"]) + nQtyA;
                    dr["AmtA"] = JALRABEXConvert.ToDecimal(dr["AmtA"]) + nAmtA;
                    dr["QtyB"] = JALRABEXConvert.ToDecimal(dr["QtyB"]) + nQtyB;
                    dr["AmtB"] = JALRABEXConvert.ToDecimal(dr["AmtB"]) + nAmtB;
                    bFound = true;
                    break;
                }
            }

            if (!bFound)
            {
                int iCnt = dsRO_SIChanged.Tables[0].Rows.Count;
                dsRO_SIChanged.Tables[0].Rows.Add();
                dsRO_SIChanged.Tables[0].Rows[iCnt]["BP"] = sBP;
                dsRO_SIChanged.Tables[0].Rows[iCnt]["Num"] = sNum;
                dsRO_SIChanged.Tables[0].Rows[iCnt]["Line"] = iLine;
                dsRO_SIChanged.Tables[0].Rows[iCnt]["Item"] = sItem;
                dsRO_SIChanged.Tables[0].Rows[iCnt]["Docu"] = sDocu;
                dsRO_SIChanged.Tables[0].Rows[iCnt]["QtyA"] = nQtyA;
                dsRO_SIChanged.Tables[0].Rows[iCnt]["AmtA"] = nAmtA;
                dsRO_SIChanged.Tables[0].Rows[iCnt]["QtyB"] = nQtyB;
                dsRO_SIChanged.Tables[0].Rows[iCnt]["AmtB"] = nAmtB;
            }
        }

        /// <summary>
        /// Same merge with Docu in the key, for PO lines compared with SI lines.
        /// </summary>
        private void updateDsPO_SIChanged(string sBP, string sNum, int iLine,
            string sItem, string sDocu, decimal nQtyA, decimal nAmtA, decimal nQtyB, decimal nAmtB)
        {
            bool bFound = false;
            foreach (DataRow dr in dsPO_SIChanged.Tables[0].Rows)
            {
                if (dr["BP"].ToString() == sBP && dr["Num"].ToString() == sNum
                    && JALRABEXConvert.ToInt32(dr["Line"]) == iLine && dr["Item"].ToString() == sItem
                    && dr["Docu"].ToString() == sDocu)
                {
                    dr["QtyA"] = JALRABEXConvert.ToDecimal(dr["QtyA"]) + nQtyA;
                    dr["AmtA"] = JALRABEXConvert.ToDecimal(dr["AmtA"]) + nAmtA;
                    dr["QtyB"] = JALRABEXConvert.ToDecimal(dr["QtyB"]) + nQtyB;
                    dr["AmtB"] = JALRABEXConvert.ToDecimal(dr["AmtB"]) + nAmtB;
                    bFound = true;
                    break;
                }
            }

            if (!bFound)
            {
                int iCnt = dsPO_SIChanged.Tables[0].Rows.Count;
                dsPO_SIChanged.Tables[0].Rows.Add();
                dsPO_SIChanged.Tables[0].Rows[iCnt]["BP"] = sBP;
                dsPO_SIChanged.Tables[0].Rows[iCnt]["Num"] = sNum;
                dsPO_SIChanged.Tables[0].Rows[iCnt]["Line"] = iLine;
                dsPO_SIChanged.Tables[0].Rows[iCnt]["Item"] = sItem;
                dsPO_SIChanged.Tables[0].Rows[iCnt]["Docu"] = sDocu;
                dsPO_SIChanged.Tables[0].Rows[iCnt]["QtyA"] = nQtyA;
                dsPO_SIChanged.Tables[0].Rows[iCnt]["AmtA"] = nAmtA;
                dsPO_SIChanged.Tables[0].Rows[iCnt]["QtyB"] = nQtyB;
                dsPO_SIChanged.Tables[0].Rows[iCnt]["AmtB"] = nAmtB;
            }
        }

        /// <summary>
        /// Adds signed amounts into the RP row keyed by partner, number, type, job and currency,
        /// and creates the row when none matches. A stored GL row whose partner or currency differs
        /// from the recorded one forms a separate row and is compared on its own.
        /// </summary>
        private void updateDsRPChanged(string sBP, string sNum, string sType, string sJob,
            decimal nAmtA, decimal nAmtB, string sCurrency)
        {
            bool bFound = false;
            foreach (DataRow dr in dsRPChanged.Tables[0].Rows)
            {
                if (dr["BP"].ToString() == sBP && dr["Num"].ToString() == sNum
                    && dr["Type"].ToString() == sType && dr["Job"].ToString() == sJob 
                    && dr["Currency"].ToString() == sCurrency)
                {
                    dr["AmtA"] = JALRABEXConvert.ToDecimal(dr["AmtA"]) + nAmtA;
                    dr["AmtB"] = JALRABEXConvert.ToDecimal(dr["AmtB"]) + nAmtB;
                    bFound = true;
                    break;
                }
            }

            if (!bFound)
            {
                int iCnt = dsRPChanged.Tables[0].Rows.Count;
                dsRPChanged.Tables[0].Rows.Add();
                dsRPChanged.Tables[0].Rows[iCnt]["BP"] = sBP;
                dsRPChanged.Tables[0].Rows[iCnt]["Num"] = sNum;
                dsRPChanged.Tables[0].Rows[iCnt]["Type"] = sType;
                dsRPChanged.Tables[0].Rows[iCnt]["Job"] = sJob;
                dsRPChanged.Tables[0].Rows[iCnt]["Currency"] = sCurrency;
                dsRPChanged.Tables[0].Rows[iCnt]["AmtA"] = nAmtA;
                dsRPChanged.Tables[0].Rows[iCnt]["AmtB"] = nAmtB;
            }
        }

        /// <summary>
        /// Adds signed Qty and DOQty changes into the row for an item, lot, warehouse and location.
        /// The lot is compared after ToUpper on both sides, so lots that differ only in case share
        /// a row. sLot must not be null, since ToUpper is called on it. A new row keeps the lot
        /// text of the first call.
        /// </summary>
        private void updateDsStockChanged(string sItem, string sLot,
            string sWarehouse, string sLocation, decimal nQty, decimal nDOQty)
        {
            bool bFound = false;
            foreach (DataRow dr in dsStockChanged.Tables[0].Rows)
            {
                if (dr["Item"].ToString() == sItem && dr["Lot"].ToString().ToUpper() == sLot.ToUpper() && dr["Warehouse"].ToString() == sWarehouse
                    && dr["Location"].ToString() == sLocation)
                {
                    dr["Qty"] = JALRABEXConvert.ToDecimal(dr["Qty"]) + nQty;
                    dr["DOQty"] = JALRABEXConvert.ToDecimal(dr["DOQty"]) + nDOQty;
                    bFound = true;
                    break;
                }
            }

            if (!bFound)
            {
                int iCnt = dsStockChanged.Tables[0].Rows.Count;
                dsStockChanged.Tables[0].Rows.Add();
                dsStockChanged.Tables[0].Rows[iCnt]["Item"] = sItem;
                dsStockChanged.Tables[0].Rows[iCnt]["Lot"] = sLot;
                dsStockChanged.Tables[0].Rows[iCnt]["Warehouse"] = sWarehouse;
                dsStockChanged.Tables[0].Rows[iCnt]["Location"] = sLocation;
                dsStockChanged.Tables[0].Rows[iCnt]["Qty"] = nQty;
                dsStockChanged.Tables[0].Rows[iCnt]["DOQty"] = nDOQty;
            }
        }

        #endregion

        #region Doc to be change

        /// <summary>
        /// Each CSet update adds its key only when it is not already present, so each number is
        /// queried once however many lines refer to it.
        /// </summary>
        private void updateDsCSet_QO_DO(string sNum)
        {
            bool isExist = isDsCSetDocuNumExist(dsCSet_QO_DO.Tables[0], sNum);
            if (!isExist) updateDsCSet(dsCSet_QO_DO.Tables[0], sNum);
        }

        private void updateDsCSet_DO_IV(string sNum)
        {
            bool isExist = isDsCSetDocuNumExist(dsCSet_DO_IV.Tables[0], sNum);
            if (!isExist) updateDsCSet(dsCSet_DO_IV.Tables[0], sNum);
        }

        private void updateDsCSet_QO_IV(string sNum)
        {
            bool isExist = isDsCSetDocuNumExist(dsCSet_QO_IV.Tables[0], sNum);
            if (!isExist) updateDsCSet(dsCSet_QO_IV.Tables[0], sNum);
        }

        private void updateDsCSet_PO_RO(string sNum)
        {
            bool isExist = isDsCSetDocuNumExist(dsCSet_PO_RO.Tables[0], sNum);
            if (!isExist) updateDsCSet(dsCSet_PO_RO.Tables[0], sNum);
        }

        private void updateDsCSet_RO_SI(string sNum)
        {
            bool isExist = isDsCSetDocuNumExist(dsCSet_RO_SI.Tables[0], sNum);
            if (!isExist) updateDsCSet(dsCSet_RO_SI.Tables[0], sNum);
        }

        private void updateDsCSet_PO_SI(string sNum)
        {
            bool isExist = isDsCSetDocuNumExist(dsCSet_PO_SI.Tables[0], sNum);
            if (!isExist) updateDsCSet(dsCSet_PO_SI.Tables[0], sNum);
        }

        /// <summary>
        /// Checks and adds number, type and job together. The same number with another type or job
        /// becomes a separate entry and a separate OR term in the GL query.
        /// </summary>
        private void updateDsCSet_RP(string sNum, string sType, string sJob)
        {
            bool isExist = isDsCSetDocuNumExist(dsCSet_RP.Tables[0], sNum, sType, sJob);
            if (!isExist) updateDsCSet(dsCSet_RP.Tables[0], sNum, sType, sJob);
        }

        /// <summary>
        /// Adds the stock key when it is absent. Unlike updateDsStockChanged, the lot keeps its
        /// exact case here, so two lots that differ only in case give two entries and two OR terms
        /// in the stock query.
        /// </summary>
        private void updateDsCSet_Stock(string sItem, string sLot, string sWarehouse, string sLocation)
        {
            bool bFound = false;
            foreach (DataRow dr in dsCSet_Stock.Tables[0].Rows)
            {
                if (dr["Item"].ToString() == sItem && dr["Lot"].ToString() == sLot && dr["Warehouse"].ToString() == sWarehouse
                    && dr["Location"].ToString() == sLocation)
                {
                    bFound = true;
                    break;
                }
            }

            if (!bFound)
            {
                int iCnt = dsCSet_Stock.Tables[0].Rows.Count;
                dsCSet_Stock.Tables[0].Rows.Add();
                dsCSet_Stock.Tables[0].Rows[iCnt]["Item"] = sItem;
                dsCSet_Stock.Tables[0].Rows[iCnt]["Lot"] = sLot;
                dsCSet_Stock.Tables[0].Rows[iCnt]["Warehouse"] = sWarehouse;
                dsCSet_Stock.Tables[0].Rows[iCnt]["Location"] = sLocation;
            }
        }

        /// <summary>
        /// Adds a partner code to dsCSet_BP when the code is not already there.
        /// </summary>
        private void updateDsCSet_BP(string sBP)
        {
            bool isExist = isDsCSetDocuBPExist(dsCSet_BP.Tables[0], sBP);
            if (!isExist) updateDsBPCSet(dsCSet_BP.Tables[0], sBP);
        }

        /// <summary>
        /// Linear search on DocuNum by exact string match. Returns false for an empty table.
        /// </summary>
        private bool isDsCSetDocuNumExist(DataTable dt, string sNum)
        {
            bool isExist = false;
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["DocuNum"].ToString() == sNum)
                {
                    isExist = true;
                    break;
                }
            }

            return isExist;
        }

        /// <summary>
        /// Overload for the RP set; it matches DocuNum, Type and Job together.
        /// </summary>
        private bool isDsCSetDocuNumExist(DataTable dt, string sNum, string sType, string sJob)
        {
            bool isExist = false;
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["DocuNum"].ToString() == sNum &&
                    dr["Type"].ToString() == sType && dr["Job"].ToString() == sJob)
                {
                    isExist = true;
                    break;
                }
            }

            return isExist;
        }

        /// <summary>
        /// Appends a row and fills DocuNum. Callers check for duplicates first, so this method adds
        /// without looking.
        /// </summary>
        private void updateDsCSet(DataTable dt, string sNum)
        {
            int iCnt = dt.Rows.Count;
            dt.Rows.Add();
            dt.Rows[iCnt]["DocuNum"] = sNum;
        }

        /// <summary>
        /// Three-column overload used for the RP set after its own duplicate check.
        /// </summary>
        private void updateDsCSet(DataTable dt, string sNum, string sType, string sJob)
        {
            int iCnt = dt.Rows.Count;
            dt.Rows.Add();
            dt.Rows[iCnt]["DocuNum"] = sNum;
            dt.Rows[iCnt]["Type"] = sType;
            dt.Rows[iCnt]["Job"] = sJob;
        }

        /// <summary>
        /// Linear search on BPCode by exact string match.
        /// </summary>
        private bool isDsCSetDocuBPExist(DataTable dt, string sBP)
        {
            bool isExist = false;
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["BPCode"].ToString() == sBP)
                {
                    isExist = true;
                    break;
                }
            }

            return isExist;
        }

        private void updateDsBPCSet(DataTable dt, string sBP)
        {
            int iCnt = dt.Rows.Count;
            dt.Rows.Add();
            dt.Rows[iCnt]["BPCode"] = sBP;
        }

        #endregion

        #region Check DocuChange

        /// <summary>
        /// Turns a value into text for a quoted SQL literal by doubling each apostrophe, so A'1
        /// becomes A''1 inside the quotes. A null reference becomes an empty string. DBNull is not
        /// null, and its ToString also gives an empty string.
        /// </summary>
        private static string sqlText(object oValue)
        {
            if (oValue == null) return "";
            return oValue.ToString().Replace("'", "''");
        }

        // Valiation for Data Change
        private string checkCSet_QO_DO()
        {
            // Builds a quoted, comma-separated list of the recorded QO numbers. Example: Q1 and Q2
            // give 'Q1', 'Q2'.
            string sList = "";
            foreach (DataRow dr in dsCSet_QO_DO.Tables[0].Rows)
            {
                if (sList == "")
                    sList = "'" + sqlText(dr["DocuNum"]) + "'";
                else
                    sList = sList + _SEPARATOR + "'" + sqlText(dr["DocuNum"]) + "'";
            }
            // The list is empty only when dsCSet_QO_DO is empty, a case Validate already skips. If
            // it were empty, the comparison below would run on the pending deltas alone.
            if (sList != "")
            {
                // The first part of the UNION ALL returns the stored lines of each listed QO,
                // tagged iType 1. The second part returns DO lines whose reference number is in
                // the list, tagged 2, with the reference number and line renamed sNum and iLine so
                // that both parts share one key. UNION ALL keeps duplicate rows, so two identical
                // DO lines both count.
                string sSQL = "SELECT 1 AS iType, sBPCode, p.sQONum AS sNum, iQODtlLine AS iLine, sItemCode, nQODtlQty AS nQty, nQODtlTTotal AS nTotal";
                sSQL = sSQL + Environment.NewLine + "FROM jalrabexQO p";
                sSQL = sSQL + Environment.NewLine + "INNER JOIN jalrabexQODtl dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sQONum = dtl.sQONum";
                // Both parts are limited to the company in CurrentAccess.sCompanyCode.
                sSQL = sSQL + Environment.NewLine + "WHERE p.sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND p.sQONum IN (" + sList + ")";
                sSQL = sSQL + Environment.NewLine + "UNION ALL";
                sSQL = sSQL + Environment.NewLine + "SELECT 2 AS iType, sBPCode, sDODtlRefNum AS sNum, iDODtlRefLine AS iLine, sItemCode, nDODtlQty AS nQty, nDODtlTTotal AS nTotal";
                sSQL = sSQL + Environment.NewLine + "FROM jalrabexDO p";
                sSQL = sSQL + Environment.NewLine + "INNER JOIN jalrabexDODtl dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sDONum = dtl.sDONum";
                // Only DO lines whose isPrintLH is 0 are taken into the B side.
                sSQL = sSQL + Environment.NewLine + "WHERE p.sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sDODtlRefNum IN (" + sList + ")  AND isPrintLH = 0";

                // The result is merged into the same table that already holds the pending deltas.
                DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

                foreach (DataRow dr in dt.Rows)
                {
                    int iType = JALRABEXConvert.ToInt32(dr["iType"]);
                    // Type 1 rows add to the A columns and type 2 rows to the B columns; any other
                    // iType is ignored. Each merge lands on the row with the same partner, number,
                    // line and item, so stored and pending values add up together.
                    if (iType == 1) // Orders
                        updateDsQO_DOChanged(dr["sBPCode"].ToString(), dr["sNum"].ToString(), 
                            JALRABEXConvert.ToInt32(dr["iLine"]), dr["sItemCode"].ToString(),
                            JALRABEXConvert.ToDecimal(dr["nQty"]), JALRABEXConvert.ToDecimal(dr["nTotal"]), 0, 0);
                    else if (iType == 2) // Delivery
                        updateDsQO_DOChanged(dr["sBPCode"].ToString(), dr["sNum"].ToString(), 
                            JALRABEXConvert.ToInt32(dr["iLine"]), dr["sItemCode"].ToString(),
                            0, 0, JALRABEXConvert.ToDecimal(dr["nQty"]), JALRABEXConvert.ToDecimal(dr["nTotal"]));
                }
            }

            // Comparison
            foreach (DataRow dr in dsQO_DOChanged.Tables[0].Rows)
            {
                // Rows whose line is 0 are not compared.
                if (JALRABEXConvert.ToInt32(dr["Line"]) == 0) continue;

                // Example: pending QtyA of -10 + 8 plus a stored 10 gives 8, and the DO lines
                // referring to it give QtyB 9. Since |8| < |9|, the item is reported. Only
                // quantities are compared; the amount columns are summed but never tested.
                if (isOverOriginalValue(JALRABEXConvert.ToDecimal(dr["QtyA"]),
                    JALRABEXConvert.ToDecimal(dr["QtyB"])))
                {
                    // Returns at the first failing row and names only its item. Rows are visited
                    // in the order they were first added.
                    return "DO Quantity more than Contract Quantity: " + dr["Item"].ToString();
                }
            }

            return "";
        }

        /// <summary>
        /// Same steps as checkCSet_QO_DO, for DOs and invoices. A holds the DO's own lines, and B
        /// holds invoice lines whose sDocuType is DO and whose reference is a listed DO.
        /// </summary>
        private string checkCSet_DO_IV()
        {
            string sList = "";
            foreach (DataRow dr in dsCSet_DO_IV.Tables[0].Rows)
            {
                if (sList == "")
                    sList = "'" + sqlText(dr["DocuNum"]) + "'";
                else
                    sList = sList + _SEPARATOR + "'" + sqlText(dr["DocuNum"]) + "'";
            }
            if (sList != "")
            {
                string sSQL = "SELECT 1 AS iType, sBPCode, p.sDONum AS sNum, iDODtlLine AS iLine, sItemCode, nDODtlQty AS nQty, nDODtlTTotal AS nTotal";
                sSQL = sSQL + Environment.NewLine + "FROM jalrabexDO p";
                sSQL = sSQL + Environment.NewLine + "INNER JOIN jalrabexDODtl dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sDONum = dtl.sDONum";
                sSQL = sSQL + Environment.NewLine + "WHERE p.sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND p.sDONum IN (" + sList + ")";
                sSQL = sSQL + Environment.NewLine + "UNION ALL";
                sSQL = sSQL + Environment.NewLine + "SELECT 2 AS iType, sBPCode, sIVDtlRefNum AS sNum, iIVDtlRefLine AS iLine, sItemCode, nIVDtlQty AS nQty, nIVDtlTTotal AS nTotal";
                sSQL = sSQL + Environment.NewLine + "FROM jalrabexIV p";
                sSQL = sSQL + Environment.NewLine + "INNER JOIN jalrabexIVDtl dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sIVNum = dtl.sIVNum";
                // The sDocuType filter keeps out invoice lines that refer to a QO with a matching
                // number.
                sSQL = sSQL + Environment.NewLine + "WHERE p.sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sDocuType = 'DO' AND sIVDtlRefNum IN (" + sList + ") AND isPrintLH = 0";
                DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

                foreach (DataRow dr in dt.Rows)
                {
                    int iType = JALRABEXConvert.ToInt32(dr["iType"]);
                    // Stored rows are merged with Docu DO, the same text the increase methods use,
                    // so they join the pending rows.
                    if (iType == 1) // Orders
                        updateDsDO_IVChanged(dr["sBPCode"].ToString(), dr["sNum"].ToString(),
                            JALRABEXConvert.ToInt32(dr["iLine"]), dr["sItemCode"].ToString(), "DO",
                            JALRABEXConvert.ToDecimal(dr["nQty"]), JALRABEXConvert.ToDecimal(dr["nTotal"]), 0, 0);
                    else if (iType == 2) // Delivery
                        updateDsDO_IVChanged(dr["sBPCode"].ToString(), dr["sNum"].ToString(),
                            JALRABEXConvert.ToInt32(dr["iLine"]), dr["sItemCode"].ToString(), "DO",
                            0, 0, JALRABEXConvert.ToDecimal(dr["nQty"]), JALRABEXConvert.ToDecimal(dr["nTotal"]));
                }
            }

            // Comparison
            foreach (DataRow dr in dsDO_IVChanged.Tables[0].Rows)
            {
                // The same line-0 skip and quantity-only test as the QO to DO check.
                if (JALRABEXConvert.ToInt32(dr["Line"]) == 0) continue;
                if (isOverOriginalValue(JALRABEXConvert.ToDecimal(dr["QtyA"]),
                    JALRABEXConvert.ToDecimal(dr["QtyB"])))
                {
                    return "Invoice Quantity more than DO Quantity : " + dr["Item"].ToString();
                }
            }

            return "";
        }

        /// <summary>
        /// Same steps for QOs and the invoice lines that refer to them with sDocuType QO, merged
        /// with Docu QO.
        /// </summary>
        private string checkCSet_QO_IV()
        {
            string sList = "";
            foreach (DataRow dr in dsCSet_QO_IV.Tables[0].Rows)
            {
                if (sList == "")
                    sList = "'" + sqlText(dr["DocuNum"]) + "'";
                else
                    sList = sList + _SEPARATOR + "'" + sqlText(dr["DocuNum"]) + "'";
            }
            if (sList != "")
            {
                string sSQL = "SELECT 1 AS iType, sBPCode, p.sQONum AS sNum, iQODtlLine AS iLine, sItemCode, nQODtlQty AS nQty, nQODtlTTotal AS nTotal";
                sSQL = sSQL + Environment.NewLine + "FROM jalrabexQO p";
                sSQL = sSQL + Environment.NewLine + "INNER JOIN jalrabexQODtl dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sQONum = dtl.sQONum";
                sSQL = sSQL + Environment.NewLine + "WHERE p.sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND p.sQONum IN (" + sList + ")";
                sSQL = sSQL + Environment.NewLine + "UNION ALL";
                sSQL = sSQL + Environment.NewLine + "SELECT 2 AS iType, sBPCode, sIVDtlRefNum AS sNum, iIVDtlRefLine AS iLine, sItemCode, nIVDtlQty AS nQty, nIVDtlTTotal AS nTotal";
                sSQL = sSQL + Environment.NewLine + "FROM jalrabexIV p";
                sSQL = sSQL + Environment.NewLine + "INNER JOIN jalrabexIVDtl dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sIVNum = dtl.sIVNum";
                // Only invoice lines of type QO with isPrintLH 0 are counted against the listed
                // QOs.
                sSQL = sSQL + Environment.NewLine + "WHERE p.sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sDocuType = 'QO' AND sIVDtlRefNum IN (" + sList + ") AND isPrintLH = 0";
                DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

                foreach (DataRow dr in dt.Rows)
                {
                    int iType = JALRABEXConvert.ToInt32(dr["iType"]);
                    if (iType == 1) // Orders
                        updateDsQO_IVChanged(dr["sBPCode"].ToString(), dr["sNum"].ToString(),
                            JALRABEXConvert.ToInt32(dr["iLine"]), dr["sItemCode"].ToString(), "QO",
                            JALRABEXConvert.ToDecimal(dr["nQty"]), JALRABEXConvert.ToDecimal(dr["nTotal"]), 0, 0);
                    else if (iType == 2) // Delivery
                        updateDsQO_IVChanged(dr["sBPCode"].ToString(), dr["sNum"].ToString(),
                            JALRABEXConvert.ToInt32(dr["iLine"]), dr["sItemCode"].ToString(), "QO",
                            0, 0, JALRABEXConvert.ToDecimal(dr["nQty"]), JALRABEXConvert.ToDecimal(dr["nTotal"]));
                }
            }

            // Comparison
            foreach (DataRow dr in dsQO_IVChanged.Tables[0].Rows)
            {
                if (JALRABEXConvert.ToInt32(dr["Line"]) == 0) continue;
                if (isOverOriginalValue(JALRABEXConvert.ToDecimal(dr["QtyA"]),
                    JALRABEXConvert.ToDecimal(dr["QtyB"])))
                {
                    return "Invoice Quantity more than QO Quantity : " + dr["Item"].ToString();
                }
            }

            return "";
        }

        /// <summary>
        /// Same steps for POs and the RO lines that refer to them. The RO part has no sDocuType
        /// filter, and the key has no Docu.
        /// </summary>
        private string checkCSet_PO_RO()
        {
            string sList = "";
            foreach (DataRow dr in dsCSet_PO_RO.Tables[0].Rows)
            {
                if (sList == "")
                    sList = "'" + sqlText(dr["DocuNum"]) + "'";
                else
                    sList = sList + _SEPARATOR + "'" + sqlText(dr["DocuNum"]) + "'";
            }
            if (sList != "")
            {
                string sSQL = "SELECT 1 AS iType, sBPCode, p.sPONum AS sNum, iPODtlLine AS iLine, sItemCode, nPODtlQty AS nQty, nPODtlTTotal AS nTotal";
                sSQL = sSQL + Environment.NewLine + "FROM jalrabexPO p";
                sSQL = sSQL + Environment.NewLine + "INNER JOIN jalrabexPODtl dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sPONum = dtl.sPONum";
                sSQL = sSQL + Environment.NewLine + "WHERE p.sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND p.sPONum IN (" + sList + ")";
                sSQL = sSQL + Environment.NewLine + "UNION ALL";
                sSQL = sSQL + Environment.NewLine + "SELECT 2 AS iType, sBPCode, sRODtlRefNum AS sNum, iRODtlRefLine AS iLine, sItemCode, nRODtlQty AS nQty, nRODtlTTotal AS nTotal";
                sSQL = sSQL + Environment.NewLine + "FROM jalrabexRO p";
                sSQL = sSQL + Environment.NewLine + "INNER JOIN jalrabexRODtl dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sRONum = dtl.sRONum";
                // The RO part keeps only rows whose isPrintLH is 0, like the DO part of the QO
                // check.
                sSQL = sSQL + Environment.NewLine + "WHERE p.sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sRODtlRefNum IN (" + sList + ") AND isPrintLH = 0";

                DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

                foreach (DataRow dr in dt.Rows)
                {
                    int iType = JALRABEXConvert.ToInt32(dr["iType"]);
                    if (iType == 1) // Orders
                        updateDsPO_ROChanged(dr["sBPCode"].ToString(), dr["sNum"].ToString(),
                            JALRABEXConvert.ToInt32(dr["iLine"]), dr["sItemCode"].ToString(),
                            JALRABEXConvert.ToDecimal(dr["nQty"]), JALRABEXConvert.ToDecimal(dr["nTotal"]), 0, 0);
                    else if (iType == 2) // Delivery
                        updateDsPO_ROChanged(dr["sBPCode"].ToString(), dr["sNum"].ToString(),
                            JALRABEXConvert.ToInt32(dr["iLine"]), dr["sItemCode"].ToString(),
                            0, 0, JALRABEXConvert.ToDecimal(dr["nQty"]), JALRABEXConvert.ToDecimal(dr["nTotal"]));
                }
            }

            // Comparison
            foreach (DataRow dr in dsPO_ROChanged.Tables[0].Rows)
            {
                if (JALRABEXConvert.ToInt32(dr["Line"]) == 0) continue;
                if (isOverOriginalValue(JALRABEXConvert.ToDecimal(dr["QtyA"]),
                    JALRABEXConvert.ToDecimal(dr["QtyB"])))
                {
                    return "RO Quantity more than PO Contract Quantity : " + dr["Item"].ToString();
                }
            }

            return "";
        }

        /// <summary>
        /// Same steps for ROs and SI lines whose sDocuType is RO, merged with Docu RO.
        /// </summary>
        private string checkCSet_RO_SI()
        {
            string sList = "";
            foreach (DataRow dr in dsCSet_RO_SI.Tables[0].Rows)
            {
                if (sList == "")
                    sList = "'" + sqlText(dr["DocuNum"]) + "'";
                else
                    sList = sList + _SEPARATOR + "'" + sqlText(dr["DocuNum"]) + "'";
            }
            if (sList != "")
            {
                string sSQL = "SELECT 1 AS iType, sBPCode, p.sRONum AS sNum, iRODtlLine AS iLine, sItemCode, nRODtlQty AS nQty, nRODtlTTotal AS nTotal";
                sSQL = sSQL + Environment.NewLine + "FROM jalrabexRO p";
                sSQL = sSQL + Environment.NewLine + "INNER JOIN jalrabexRODtl dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sRONum = dtl.sRONum";
                sSQL = sSQL + Environment.NewLine + "WHERE p.sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND p.sRONum IN (" + sList + ")";
                sSQL = sSQL + Environment.NewLine + "UNION ALL";
                sSQL = sSQL + Environment.NewLine + "SELECT 2 AS iType, sBPCode, sSIDtlRefNum AS sNum, iSIDtlRefLine AS iLine, sItemCode, nSIDtlQty AS nQty, nSIDtlTTotal AS nTotal";
                sSQL = sSQL + Environment.NewLine + "FROM jalrabexSI p";
                sSQL = sSQL + Environment.NewLine + "INNER JOIN jalrabexSIDtl dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sSINum = dtl.sSINum";
                // SI lines of type PO are left to checkCSet_PO_SI by this filter.
                sSQL = sSQL + Environment.NewLine + "WHERE p.sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sDocuType = 'RO' AND sSIDtlRefNum IN (" + sList + ") AND isPrintLH = 0";
                DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

                foreach (DataRow dr in dt.Rows)
                {
                    int iType = JALRABEXConvert.ToInt32(dr["iType"]);
                    if (iType == 1) // Orders
                        updateDsRO_SIChanged(dr["sBPCode"].ToString(), dr["sNum"].ToString(),
                            JALRABEXConvert.ToInt32(dr["iLine"]), dr["sItemCode"].ToString(), "RO",
                            JALRABEXConvert.ToDecimal(dr["nQty"]), JALRABEXConvert.ToDecimal(dr["nTotal"]), 0, 0);
                    else if (iType == 2) // Delivery
                        updateDsRO_SIChanged(dr["sBPCode"].ToString(), dr["sNum"].ToString(),
                            JALRABEXConvert.ToInt32(dr["iLine"]), dr["sItemCode"].ToString(), "RO",
                            0, 0, JALRABEXConvert.ToDecimal(dr["nQty"]), JALRABEXConvert.ToDecimal(dr["nTotal"]));
                }
            }

            // Comparison
            foreach (DataRow dr in dsRO_SIChanged.Tables[0].Rows)
            {
                if (JALRABEXConvert.ToInt32(dr["Line"]) == 0) continue;
                if (isOverOriginalValue(JALRABEXConvert.ToDecimal(dr["QtyA"]),
                    JALRABEXConvert.ToDecimal(dr["QtyB"])))
                {
                    return "Invoice Quantity more than RO Quantity : " + dr["Item"].ToString();
                }
            }

            return "";
        }

        /// <summary>
        /// Same steps for POs and SI lines whose sDocuType is PO, merged with Docu PO.
        /// </summary>
        private string checkCSet_PO_SI()
        {
            string sList = "";
            foreach (DataRow dr in dsCSet_PO_SI.Tables[0].Rows)
            {
                if (sList == "")
                    sList = "'" + sqlText(dr["DocuNum"]) + "'";
                else
                    sList = sList + _SEPARATOR + "'" + sqlText(dr["DocuNum"]) + "'";
            }
            if (sList != "")
            {
                string sSQL = "SELECT 1 AS iType, sBPCode, p.sPONum AS sNum, iPODtlLine AS iLine, sItemCode, nPODtlQty AS nQty, nPODtlTTotal AS nTotal";
                sSQL = sSQL + Environment.NewLine + "FROM jalrabexPO p";
                sSQL = sSQL + Environment.NewLine + "INNER JOIN jalrabexPODtl dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sPONum = dtl.sPONum";
                sSQL = sSQL + Environment.NewLine + "WHERE p.sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND p.sPONum IN (" + sList + ")";
                sSQL = sSQL + Environment.NewLine + "UNION ALL";
                sSQL = sSQL + Environment.NewLine + "SELECT 2 AS iType, sBPCode, sSIDtlRefNum AS sNum, iSIDtlRefLine AS iLine, sItemCode, nSIDtlQty AS nQty, nSIDtlTTotal AS nTotal";
                sSQL = sSQL + Environment.NewLine + "FROM jalrabexSI p";
                sSQL = sSQL + Environment.NewLine + "INNER JOIN jalrabexSIDtl dtl ON p.sCompanyCode = dtl.sCompanyCode AND p.sSINum = dtl.sSINum";
                sSQL = sSQL + Environment.NewLine + "WHERE p.sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sDocuType = 'PO' AND sSIDtlRefNum IN (" + sList + ") AND isPrintLH = 0";
                DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

                foreach (DataRow dr in dt.Rows)
                {
                    int iType = JALRABEXConvert.ToInt32(dr["iType"]);
                    if (iType == 1) // Orders
                        updateDsPO_SIChanged(dr["sBPCode"].ToString(), dr["sNum"].ToString(),
                            JALRABEXConvert.ToInt32(dr["iLine"]), dr["sItemCode"].ToString(), "PO",
                            JALRABEXConvert.ToDecimal(dr["nQty"]), JALRABEXConvert.ToDecimal(dr["nTotal"]), 0, 0);
                    else if (iType == 2) // Delivery
                        updateDsPO_SIChanged(dr["sBPCode"].ToString(), dr["sNum"].ToString(),
                            JALRABEXConvert.ToInt32(dr["iLine"]), dr["sItemCode"].ToString(), "PO",
                            0, 0, JALRABEXConvert.ToDecimal(dr["nQty"]), JALRABEXConvert.ToDecimal(dr["nTotal"]));
                }
            }

            // Comparison
            foreach (DataRow dr in dsPO_SIChanged.Tables[0].Rows)
            {
                if (JALRABEXConvert.ToInt32(dr["Line"]) == 0) continue;
                if (isOverOriginalValue(JALRABEXConvert.ToDecimal(dr["QtyA"]),
                    JALRABEXConvert.ToDecimal(dr["QtyB"])))
                {
                    return "Invoice Quantity more than PO Quantity : " + dr["Item"].ToString();
                }
            }

            return "";
        }


        /// <summary>
        /// Checks settlements. For each recorded number, type and job it loads the GL summary
        /// totals, signs them into AmtA or AmtB, and merges them into dsRPChanged. It then tests
        /// every row of that table with isOverOriginalValue.
        /// </summary>
        private string checkCSet_RP()
        {
            // Each entry is one condition matching sGLRef_2 to the number, sGLRef_1 to the type
            // and the job column to the job, with a null job treated as empty, so a recorded empty
            // job matches GL rows that have none.
            List<string> lsRPEvent = new List<string>();
            foreach (DataRow dr in dsCSet_RP.Tables[0].Rows)
                lsRPEvent.Add("sGLRef_2 = '" + sqlText(dr["DocuNum"]) + "' AND sGLRef_1 = '" + sqlText(dr["Type"]) + "' AND ISNULL(sJobCode, '') = '" + sqlText(dr["Job"]) + "'");

            if (lsRPEvent.Count > 0)
            {
                // Retrive all data
                bool bFirst = true;
                // Debits sum as positive and credits as negative within each group. Example:
                // debits of 150 and a credit of 50 in one group give nTotal 100.
                string sSQL = "SELECT sDocuType, sCurrencyCode, sBPCode, sGLRef_1, sGLRef_2, sJobCode, SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) AS nTotal";
                sSQL = sSQL + Environment.NewLine + "FROM jalrabexGLSummary";
                // The conditions are joined with OR inside one bracket after the company filter,
                // so the company limit applies to every entry.
                sSQL = sSQL + Environment.NewLine + "WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND (";
                foreach (string s in lsRPEvent)
                {
                    if (bFirst)
                    {
                        sSQL = sSQL + Environment.NewLine + "(" + s + ")";
                        bFirst = false;
                    }
                    else
                        sSQL = sSQL + Environment.NewLine + "OR (" + s + ")";
                }
                sSQL = sSQL + Environment.NewLine + ")";
                // sDocuType is part of the grouping, so postings of different document types
                // against one reference come back as separate rows and get their signs separately
                // below.
                sSQL = sSQL + Environment.NewLine + "GROUP BY sDocuType, sCurrencyCode, sBPCode, sGLRef_1, sGLRef_2, sJobCode";

                DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

                foreach (DataRow dr in dt.Rows)
                {
                    string sDocuType = dr["sDocuType"].ToString();
                    string sDocuRefType = dr["sGLRef_1"].ToString();
                    decimal nAmountA = 0, nAmountB = 0;
                    // The posting type picks the column and the sign. IV, OI, DN and SC go to AmtA
                    // unchanged. SI, OS, SD and CN go to AmtA negated. PV and RV go to AmtB, and
                    // JE goes to AmtA, each signed by the referenced type below. Any other type
                    // adds zero to both columns but still creates a row.
                    if (sDocuType == "IV" || sDocuType == "OI" || sDocuType == "DN" || sDocuType == "SC")
                        nAmountA = JALRABEXConvert.ToDecimal(dr["nTotal"]);
                    else if (sDocuType == "SI" || sDocuType == "OS" || sDocuType == "SD" || sDocuType == "CN")
                        nAmountA = -JALRABEXConvert.ToDecimal(dr["nTotal"]);
                    else if (sDocuType == "PV" || sDocuType == "RV")
                    {
                        // For PV and RV, the sign is flipped when the referenced type is IV, OI,
                        // DN or SC and kept otherwise.
                        if (sDocuRefType == "IV" || sDocuRefType == "OI" || sDocuRefType == "DN" || sDocuRefType == "SC")
                            nAmountB = -JALRABEXConvert.ToDecimal(dr["nTotal"]);
                        else
                            nAmountB = JALRABEXConvert.ToDecimal(dr["nTotal"]);
                    }
                    else if (sDocuType == "JE")
                    {
                        // For JE the rule is the reverse: the total is kept for those four
                        // referenced types and negated for the rest.
                        if (sDocuRefType == "IV" || sDocuRefType == "OI" || sDocuRefType == "DN" || sDocuRefType == "SC")
                            nAmountA = JALRABEXConvert.ToDecimal(dr["nTotal"]);
                        else
                            nAmountA = -JALRABEXConvert.ToDecimal(dr["nTotal"]);
                    }

                    // sGLRef_2 and sGLRef_1 become Num and Type, so the row merges with the one
                    // written by the increase and decrease methods when partner, job and currency
                    // also match. A null sJobCode becomes an empty string through ToString.
                    updateDsRPChanged(dr["sBPCode"].ToString(), dr["sGLRef_2"].ToString(), dr["sGLRef_1"].ToString(), dr["sJobCode"].ToString(), nAmountA, nAmountB, dr["sCurrencyCode"].ToString());
                }
            }


            // Comparison
            foreach (DataRow dr in dsRPChanged.Tables[0].Rows)
            {
                // Every RP row is tested, with no line skip. Example: AmtA of 100 from an invoice
                // and AmtB of 120 from receipts give |100| < |120|, so the number is reported.
                // Opposite signs fail as well.
                if (isOverOriginalValue(JALRABEXConvert.ToDecimal(dr["AmtA"]),
                    JALRABEXConvert.ToDecimal(dr["AmtB"])))
                {
                    return "Over Payment/Receive: " + dr["Num"].ToString();
                }
            }

            return "";
        }

        /// <summary>
        /// Loads the stored Qty and DOQty for every recorded stock key and adds them to the pending
        /// changes. It fails when Qty, DOQty or the difference Qty minus DOQty is negative on any
        /// row.
        /// </summary>
        private string checkCSet_Stock()
        {
            List<string> lsStock = new List<string>();
            // The item is written as a Unicode literal with N. Lot, warehouse and location are
            // wrapped in ISNULL, so a null column matches an empty recorded value.
            foreach (DataRow dr in dsCSet_Stock.Tables[0].Rows)
                lsStock.Add("sItemCode = N'" + sqlText(dr["Item"]) + "' AND ISNULL(sStockLot,'') = '" + sqlText(dr["Lot"]) + "' AND ISNULL(sWarehouseCode, '') = '" + sqlText(dr["Warehouse"]) + "' AND ISNULL(sStockLocation, '') = '" + sqlText(dr["Location"]) + "'");

            if (lsStock.Count > 0)
            {
                bool bFirst = true;
                // No GROUP BY is used: each stored stock row is merged on its own, so two stored
                // rows with the same key add together.
                string sSQL = "SELECT sItemCode, sStockLot, sWarehouseCode, sStockLocation, nStockQty, nStockDOQty";
                sSQL = sSQL + Environment.NewLine + "FROM jalrabexStock";
                sSQL = sSQL + Environment.NewLine + "WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND (";
                foreach (string s in lsStock)
                {
                    if (bFirst)
                    {
                        sSQL = sSQL + Environment.NewLine + "(" + s + ")";
                        bFirst = false;
                    }
                    else
                        sSQL = sSQL + Environment.NewLine + "OR (" + s + ")";
                }
                sSQL = sSQL + Environment.NewLine + ")";

                DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

                // A key with no stored row keeps only its pending change, which is then tested as
                // if the stored quantities were 0.
                foreach (DataRow dr in dt.Rows)
                    updateDsStockChanged(dr["sItemCode"].ToString(), dr["sStockLot"].ToString(), dr["sWarehouseCode"].ToString(), dr["sStockLocation"].ToString(), JALRABEXConvert.ToDecimal(dr["nStockQty"]), JALRABEXConvert.ToDecimal(dr["nStockDOQty"]));
            }

            // Example: stored Qty 5 and DOQty 3, plus a pending DOQty of +4, give Qty 5 and DOQty
            // 7. Neither is negative, but 5 - 7 = -2, so the third test reports the item and lot.
            foreach (DataRow dr in dsStockChanged.Tables[0].Rows)
            {
                // The tests run row by row in this order and return at the first failure. The
                // first and third tests give the same message.
                if (JALRABEXConvert.ToDecimal(dr["Qty"]) < 0)
                    return "Stock Quantity lesser than Zero: " + dr["Item"].ToString() + " (" + dr["Lot"].ToString() + ")";
                if (JALRABEXConvert.ToDecimal(dr["DOQty"]) < 0)
                    return "Stock DO Quantity lesser than Zero: " + dr["Item"].ToString() + " (" + dr["Lot"].ToString() + ")";
                if (JALRABEXConvert.ToDecimal(dr["Qty"]) - JALRABEXConvert.ToDecimal(dr["DOQty"]) < 0)
                    return "Stock Quantity lesser than Zero: " + dr["Item"].ToString() + " (" + dr["Lot"].ToString() + ")";
            }

            return "";
        }

        /// <summary>
        /// Returns true when the two values have opposite signs, or when B is larger than A in
        /// absolute value. Examples: 10 and 12 give true; 10 and -3 give true, since the product is
        /// -30; 0 and 5 give true by size; 10 and 10, and 0 and 0, give false. A zero on either
        /// side makes the product 0, so only the size test can fail it.
        /// </summary>
        private bool isOverOriginalValue(decimal nValueA, decimal nValueB)
        {
            if (nValueA * nValueB < 0) return true;
            if (System.Math.Abs(nValueA) < System.Math.Abs(nValueB)) return true;
            return false;
        }
        #endregion
    }
}
