/*
 * Collects stock movements from document lines in memory and then queues database inserts and
 * updates for them on a transaction the caller supplies. Each updateStockTrans* method converts
 * the line quantity to base units, negates values when reversing, and then passes them to
 * updateDsStock and addDsStockTrans. updateDsStock keeps one net change per item, warehouse,
 * location and lot. addDsStockTrans keeps one history row per movement. updateStock is called
 * after these and turns both data sets into Stock and StockTrans objects. dsStockTemp is a
 * snapshot of stock loaded by the constructor; calculateCost reads it, and updateStockTransIV
 * adjusts it.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.BusinessLogic
{
    public class StockBL
    {
        /// <summary>
        /// Written into the Type column of every history row that addDsStockTrans adds.
        /// </summary>
        string DocuType;
        SqlConnection cnSQL;
        /// <summary>
        /// Holds one row per movement and never merges rows. Numbers are stored as strings and
        /// parsed again in updateStock.
        /// </summary>
        public DataSet dsStockTrans;
        /// <summary>
        /// Holds the net change for each Item, Warehouse, Location and Lot key. updateStock adds
        /// these changes to the stored balance; it does not replace the balance.
        /// </summary>
        public DataSet dsStock;
        /// <summary>
        /// Holds the company's stored stock rows with NULL keys turned into empty strings. This
        /// lets calculateCost compare them directly with the codes from document lines.
        /// </summary>
        public DataSet dsStockTemp;//18dec2014, for temporary store stock data

        /// <summary>
        /// Sets only the connection and leaves all three data sets null. The accumulating methods
        /// and updateStock need the two-argument constructor.
        /// </summary>
        public StockBL(SqlConnection cn)
        {
            cnSQL = cn;
        }

        public StockBL(SqlConnection cn, string DocuType)
        {
            cnSQL = cn;
            this.DocuType = DocuType;
            // These column names must match the keys used in the Select filter of updateDsStock
            // and the fields that updateStock reads.
            dsStock = JALRABEXUtility.createDataSet(new string[]{
                "Item", "Qty", "DOQty", "Cost", "Warehouse", "Location", "Lot"
            });
            dsStockTrans = JALRABEXUtility.createDataSet(new string[]{
                "Item", "Qty", "DOQty", "Cost", "Warehouse", "Location", "Lot", "Docu", "Date", "PostDate",
                "Type", "BP", "Ref", "Revision"
            });

            //18dec2014, get stock
            string cmdText = "SELECT ISNULL(sItemCode, '') AS sItemCode, ISNULL(sStockLot, '') AS sStockLot, ISNULL(sWarehouseCode, '') AS sWarehouseCode, ISNULL(sStockLocation, '') AS sStockLocation,";
                   cmdText += Environment.NewLine + "nStockQty, nStockCost";
                   cmdText += Environment.NewLine + "FROM jalrabexStock WHERE sCompanyCode = '" + escapeSql(CurrentAccess.sCompanyCode) + "'";
            // The snapshot is loaded once per instance. Later changes come only from
            // updateDsStockTemp.
            dsStockTemp = JALRABEXUtility.getDataSet(cmdText);
        }

        private static string escapeSql(string value)
        {
            // Doubles single quotes so the value fits inside a quoted SQL literal. A null is
            // returned as null, and string concatenation then turns it into an empty literal.
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Finds the stored stock row for a dsStock key and returns its id, or 0 when there is
        /// none. updateStock treats 0 as "insert". The ISNULL wrappers let an empty key part match
        /// a NULL column. If several rows match, the first one read wins.
        /// </summary>
        private int getStockId(DataRow dr)
        {
            var BO = new Stock(cnSQL);
            BO.WhereFilter = Stock.WhereFilters.ISCDWhereCustom;
            BO.VALNOLIAWhereCustom = "WHERE sCompanyCode = '" + escapeSql(CurrentAccess.sCompanyCode) + "' AND sItemCode = N'" + escapeSql(dr["Item"].ToString()) + "'";
            BO.VALNOLIAWhereCustom += " AND ISNULL(sWarehouseCode, '') = '" + escapeSql(dr["Warehouse"].ToString()) + "'";
            BO.VALNOLIAWhereCustom += " AND ISNULL(sStockLocation, '') = '" + escapeSql(dr["Location"].ToString()) + "'";
            BO.VALNOLIAWhereCustom += " AND ISNULL(sStockLot, '') = '" + escapeSql(dr["Lot"].ToString()) + "'";
            BO.Open(false);
            if (BO.Read())
                return BO.iStock_id;
            return 0;
        }

        /// <summary>
        /// Returns the cost of taking nQty out of stock, rounded to the decimal places of the
        /// company currency. It returns 0 in three cases: the item or its group cannot be read from
        /// the buffer (the exception is swallowed), or the group is not an inventory group.
        /// </summary>
        public decimal calculateCost(string sItem, decimal nQty, string sWarehouse, string sLocation, string sLot)
        {
            int intDecimal = JALRABEXUtility.getDecimalPlace(CurrentAccess.sCompanyCurrency);
            decimal nCost;
            string group;
            try
            {
                var drItem = CurrentAccess.buffer.bfItem.getRowByPK(sItem);
                nCost = JALRABEXConvert.ToDecimal(drItem["nItemDtlCost"]);
                group = "" + drItem["sItemGroupCode"];
            }
            catch { return 0; }

            string type = "";
            try
            {
                var drGroup = CurrentAccess.buffer.bfItemGroup.getRowByPK(group);
                type = "" + drGroup["sItemGroupType"];
                if (!JALRABEXConvert.ToBoolean(drGroup["isItemGroupInventory"])) return 0;
            }
            catch { return 0; }

            // WAC groups take a share of the current stock cost in proportion to the quantity. For
            // example, stock of 10 units costing 250, with nQty 4, gives 250 / 10 * 4 = 100. Every
            // other group type uses the item's fixed cost.
            switch (type)
            {
                case "WAC":
                    decimal nCostStock = 0;
                    decimal nQtyStock = 0;

                    foreach (DataRow dr in dsStockTemp.Tables[0].Rows)
                    {
                        // The lot is compared without regard to case, while item, warehouse and
                        // location must match exactly. The first matching row is used. If nothing
                        // matches, the quantity stays 0.
                        if ("" + dr["sItemCode"] == sItem && ("" + dr["sStockLot"]).ToUpper() == sLot.ToUpper() && "" + dr["sWarehouseCode"] == sWarehouse && "" + dr["sStockLocation"] == sLocation)
                        {
                            nCostStock = JALRABEXConvert.ToDecimal(dr["nStockCost"]);
                            nQtyStock = JALRABEXConvert.ToDecimal(dr["nStockQty"]);
                            break;
                        }
                    }

                    // Zero stock returns 0, which also avoids dividing by zero. When the whole
                    // quantity is taken, the stored cost is returned directly, so the division
                    // cannot leave a rounding remainder.
                    if (nQtyStock == 0) return 0;
                    else if (nQtyStock == nQty) return JALRABEXMath.Round(nCostStock, intDecimal);
                    else
                    {
                        return JALRABEXMath.Round(nCostStock / nQtyStock * nQty, intDecimal);
                    }

                default:
                    // Fixed cost times quantity. For example, 12.5 × 3 = 37.5, then rounded.
                    return JALRABEXMath.Round(nCost * nQty, intDecimal);
            }
        }

        /// <summary>
        /// Adds quantity and cost to the matching snapshot row, so later calculateCost calls in the
        /// same batch see the running balance. If no row matches, nothing happens; no row is added.
        /// </summary>
        public void updateDsStockTemp(string sItem, decimal nQty, decimal nCost, string sWarehouse, string sLocation, string sLot)
        {
            DataRow[] drf = dsStockTemp.Tables[0].Select("sItemCode = '" + sItem.Replace("'", "''") + "' AND sStockLot = '" + sLot.Replace("'", "''") + "' AND sWarehouseCode = '" + sWarehouse.Replace("'", "''") + "' AND sStockLocation = '" + sLocation.Replace("'", "''") + "'");

            if (drf.Length > 0)
            {
                drf[0]["nStockQty"] = JALRABEXConvert.ToDecimal(drf[0]["nStockQty"]) + nQty;
                drf[0]["nStockCost"] = JALRABEXConvert.ToDecimal(drf[0]["nStockCost"]) + nCost;
            }
        }

        //17dec2014
        public void updateStockTransDO(DO BOmain, DODtl BOdtl, int iRevision, bool isIncrease)
        {
            // Non-inventory lines produce no stock or history rows.
            if (!BOdtl.isDOItemInventory)
                return;

            // Delivery order lines change only DOQty. Qty and Cost are passed as zero, so the
            // on-hand quantity and cost are left alone.
            decimal nQty = BOdtl.nDODtlQty;
            if (BOdtl.sUOMCode != "")
                nQty = getUOMQty(BOdtl.sItemCode, BOdtl.sUOMCode, nQty);

            // Reversal negates the quantity. For example, undoing a delivery of 5 records -5
            // DOQty.
            if(!isIncrease) nQty = -nQty;
            updateDsStock(BOdtl.sItemCode, decimal.Zero, nQty, decimal.Zero, BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot);
            addDsStockTrans(BOdtl.sItemCode, decimal.Zero, nQty, decimal.Zero, BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot, BOmain.sDONum, BOmain.dtDODate, BOmain.dtPostDate, "",
                iRevision, BOmain.sBPCode);
        }

        //18dec2014
        public void updateStockTransIV(IV BOmain, IVDtl BOdtl, int iRevision, bool isIncrease)
        {

            if (!BOdtl.isIVItemInventory)
                return;

            // Only the quantity is scaled by the UOM factor; the cost is passed through unchanged.
            decimal nQty = BOdtl.nIVDtlQty, nCost = BOdtl.nIVDtlCost;
            if (BOdtl.sUOMCode != "")
            {
                nQty = getUOMQty(BOdtl.sItemCode, BOdtl.sUOMCode, nQty);
                
            }

            // Reversal negates both values, so posting and then reversing the same line nets to
            // zero in dsStock.
            if (!isIncrease)
            {
                nQty = -nQty;
                nCost = -nCost;
            }


            //18dec2014
            if (BOdtl.sDocuType == "DO")
            {
                // When an invoice line comes from a delivery order, the same quantity goes into
                // both Qty and DOQty. Otherwise DOQty stays zero.
                updateDsStock(BOdtl.sItemCode, nQty, nQty, nCost, BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot);
                addDsStockTrans(BOdtl.sItemCode, nQty, nQty, nCost, BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot, BOmain.sIVNum, BOmain.dtIVDate, BOmain.dtPostDate, BOdtl.sIVDtlRefNum, iRevision, BOmain.sBPCode);
            }
            else
            {

                updateDsStock(BOdtl.sItemCode, nQty, decimal.Zero, nCost, BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot);
                addDsStockTrans(BOdtl.sItemCode, nQty, decimal.Zero, nCost, BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot, BOmain.sIVNum, BOmain.dtIVDate, BOmain.dtPostDate, BOdtl.sIVDtlRefNum, iRevision, BOmain.sBPCode);
            }
            
            // Applies this invoice line to the cost snapshot, so that calculateCost for later
            // lines in the batch uses the updated stock.
            updateDsStockTemp(BOdtl.sItemCode, nQty, nCost, BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot);
            
        }

        //18dec2014
        public void updateStockTransRO(RO BOmain, RODtl BOdtl, int iRevision, bool isIncrease)
        {

            if (!BOdtl.isROItemInventory)
                return;

            // The line amount nRODtlAAmt is used as the cost value.
            decimal nQty = BOdtl.nRODtlQty, nAmt = BOdtl.nRODtlAAmt;
            if (BOdtl.sUOMCode != "")
                nQty = getUOMQty(BOdtl.sItemCode, BOdtl.sUOMCode, nQty);

            if (!isIncrease)
            {
                nQty = -nQty;
                nAmt = -nAmt;
            }
            updateDsStock(BOdtl.sItemCode, nQty, decimal.Zero, nAmt, BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot);
            addDsStockTrans(BOdtl.sItemCode, nQty, decimal.Zero, nAmt, BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot, BOmain.sRONum, BOmain.dtRODate, BOmain.dtPostDate, "",
                iRevision, BOmain.sBPCode);
        }

        //18dec2014
        public void updateStockTransSI(SI BOmain, SIDtl BOdtl, int iRevision, bool isIncrease)
        {
            if (!BOdtl.isSIItemInventory)
                return;

            // Lines whose source document type is RO are left out completely, with no net or
            // history row.
            if (BOdtl.sDocuType == "RO")
                return;

            decimal nQty = BOdtl.nSIDtlQty, nCost = BOdtl.nSIDtlAAmt;
            if (BOdtl.sUOMCode != "")
                nQty = getUOMQty(BOdtl.sItemCode, BOdtl.sUOMCode, nQty);

            // When the debit chart equals the tax chart, the line total nSIDtlATotal is used as
            // the cost instead of nSIDtlAAmt.
            if (BOdtl.sSIChartDebit == BOdtl.sSIChartTax)
                    nCost = BOdtl.nSIDtlATotal;

            if (!isIncrease)
            {
                nQty = -nQty;
                nCost = -nCost;
            }
            updateDsStock(BOdtl.sItemCode, nQty, decimal.Zero, nCost, BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot);
            addDsStockTrans(BOdtl.sItemCode, nQty, decimal.Zero, nCost, BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot, BOmain.sSINum, BOmain.dtSIDate, BOmain.dtPostDate, BOdtl.sSIDtlRefNum,
                iRevision, BOmain.sBPCode);
        }

        //18dec2014
        public void updateStockTransCD(CD BOmain, CDDtl BOdtl, int iRevision, bool isIncrease)
        {
            if (!BOdtl.isCDItemInventory)
                return;

            // Same pattern as the other handlers, using nCDDtlCost as the cost.
            decimal nQty = BOdtl.nCDDtlQty, nCost = BOdtl.nCDDtlCost;
            if (BOdtl.sUOMCode != "")
                nQty = getUOMQty(BOdtl.sItemCode, BOdtl.sUOMCode, nQty);

            if (!isIncrease)
            {
                nQty = -nQty;
                nCost = -nCost;
            }
            updateDsStock(BOdtl.sItemCode, nQty, decimal.Zero, nCost, BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot);
            addDsStockTrans(BOdtl.sItemCode, nQty, decimal.Zero, nCost, BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot, BOmain.sCDNum, BOmain.dtCDDate, BOmain.dtPostDate, "",
                iRevision, BOmain.sBPCode);
        }

        //18dec2014
        public void updateStockTransSA(SA BOmain, int iRevision, bool isIncrease)
        {
            // Throws before anything is accumulated, so a failed job code check leaves both data
            // sets unchanged.
            string msg = JALRABEXUtility.checkJobCode(BOmain.sJobCode);
            if (msg != "")
            {
                Exception ex = new Exception(msg);
                throw ex;
            }

            string adjtype = JALRABEXUtility.getAdjustmentType(BOmain.sAdjCode);
            // For adjustments other than NEW, the old values are recorded with the opposite sign
            // to the new ones. For example, with isIncrease, changing a quantity from 10 to 12 on
            // the same key records -10 and +12, a net +2 in dsStock. If the old and new keys
            // differ, two separate net rows change.
            if (adjtype != "NEW")
            {
                decimal nQtyOld = BOmain.nSAQtyOld, nCostOld = BOmain.nSACostOld;
                if (isIncrease)
                {
                    nQtyOld = -nQtyOld;
                    nCostOld = -nCostOld;
                }
                updateDsStock(BOmain.sItemCodeOld, nQtyOld, decimal.Zero, nCostOld, BOmain.sWarehouseCodeOld, BOmain.sSALocationOld, BOmain.sSALotOld);
                // Adjustment history rows carry no business partner and no reference.
                addDsStockTrans(BOmain.sItemCodeOld, nQtyOld, decimal.Zero, nCostOld, BOmain.sWarehouseCodeOld, BOmain.sSALocationOld, BOmain.sSALotOld, BOmain.sSANum, BOmain.dtSADate, BOmain.dtPostDate, "",
                    iRevision, "");
            }

            decimal nQtyNew = BOmain.nSAQtyNew, nCostNew = BOmain.nSACostNew;
            if (!isIncrease)
            {
                nQtyNew = -nQtyNew;
                nCostNew = -nCostNew;
            }
            updateDsStock(BOmain.sItemCodeNew, nQtyNew, decimal.Zero, nCostNew, BOmain.sWarehouseCodeNew, BOmain.sSALocationNew, BOmain.sSALotNew);
            addDsStockTrans(BOmain.sItemCodeNew, nQtyNew, decimal.Zero, nCostNew, BOmain.sWarehouseCodeNew, BOmain.sSALocationNew, BOmain.sSALotNew, BOmain.sSANum, BOmain.dtSADate, BOmain.dtPostDate, "",
                iRevision, "");
        }

        //25oct2014
        public void updateStockTransOpen(SA BOmain, int iRevision, bool isIncrease)
        {
            // Records only the new values. Unlike updateStockTransSA, there is no job code check
            // and no reversal of old values.
            decimal nQtyNew = BOmain.nSAQtyNew, nCostNew = BOmain.nSACostNew;
            if (!isIncrease)
            {
                nQtyNew = -nQtyNew;
                nCostNew = -nCostNew;
            }
            updateDsStock(BOmain.sItemCodeNew, nQtyNew, decimal.Zero, nCostNew, BOmain.sWarehouseCodeNew, BOmain.sSALocationNew, BOmain.sSALotNew);
            addDsStockTrans(BOmain.sItemCodeNew, nQtyNew, decimal.Zero, nCostNew, BOmain.sWarehouseCodeNew, BOmain.sSALocationNew, BOmain.sSALotNew, BOmain.sSANum, BOmain.dtSADate, BOmain.dtPostDate, "",
                iRevision, "");
        }

        /// <summary>
        /// Converts a quantity into base units with nUOMBaseQty from the first matching row. For
        /// example, a base quantity of 12 with qty 3 gives 36. Any exception, such as no matching
        /// row, returns qty unchanged.
        /// </summary>
        private decimal getUOMQty(string itemcode, string uomcode, decimal qty)
        {
            decimal def = qty;
            try
            {
                string cmdtext = "SELECT * FROM [jalrabexItemUOM] WHERe sItemCode = '" + escapeSql(itemcode) + "' AND sUOMCode = '" + escapeSql(uomcode) + "'";
                DataTable dt = JALRABEXUtility.getDataTable(cmdtext);
                def = JALRABEXConvert.ToDecimal(dt.Rows[0]["nUOMBaseQty"]) * qty;
            }
            catch
            {
            }
            return def;
        }

        //17dec2014
        public void updateDsStock(string sItem, decimal nQty, decimal nDOQty, decimal nCost, string sWarehouse, string sLocation, string sLot)
        {
            // Finds the net row for this key. Repeated calls with the same key add to one row, so
            // one item posted on several lines ends up as one stored update.
            DataRow[] drf = dsStock.Tables[0].Select("Item = '" + sItem.Replace("'","''") + "' AND Lot = '" + sLot.Replace("'", "''") + "' AND Warehouse = '" + sWarehouse.Replace("'", "''") + "' AND Location = '" + sLocation.Replace("'", "''") + "'");

            if (drf.Length == 0)
            {
                // The first movement for a key creates the row with the values stored as strings.
                // Later calls parse them back before adding.
                DataRow dr = dsStock.Tables[0].Rows.Add();
                dr["Item"] = sItem;
                dr["Qty"] = nQty.ToString();
                dr["DOQty"] = nDOQty.ToString();
                dr["Cost"] = nCost.ToString();
                dr["Warehouse"] = sWarehouse;
                dr["Location"] = sLocation;
                dr["Lot"] = sLot;
            }
            else
            {
                DataRow dr = drf[0];
                // Adds the signed changes to the existing row. For example, +5 and then -2 leaves
                // Qty at 3.
                dr["Qty"] = JALRABEXConvert.ToDecimal(dr["Qty"]) + nQty;
                dr["DOQty"] = JALRABEXConvert.ToDecimal(dr["DOQty"]) + nDOQty;
                dr["Cost"] = JALRABEXConvert.ToDecimal(dr["Cost"]) + nCost;
                dr["Lot"] = sLot;
            }
        }

        //17dec2014
        public void addDsStockTrans(string sItem, decimal nQty, decimal nDOQty, decimal nCost, string sWarehouse, string sLocation, string sLot, string sDocuNum, string sDate, 
            string sPostDate, string sRef, int iRevision, string sBP)
        {
            int i = dsStockTrans.Tables[0].Rows.Count;
            DataRow dr = dsStockTrans.Tables[0].Rows.Add();
            dr["Item"] = sItem;
            dr["Qty"] = nQty.ToString();
            dr["DOQty"] = nDOQty.ToString();
            dr["Cost"] = nCost.ToString();
            dr["Warehouse"] = sWarehouse;
            dr["Location"] = sLocation;
            dr["Lot"] = sLot;
            dr["Docu"] = sDocuNum;
            dr["Date"] = sDate;
            dr["PostDate"] = sPostDate;
            // Every history row gets the document type given to the constructor, whatever the kind
            // of document that produced it.
            dr["Type"] = DocuType;
            dr["BP"] = sBP;
            dr["Ref"] = sRef;
            // Stored as text and read back with Convert.ToInt16 in updateStock, so a revision
            // above 32767 throws there.
            dr["Revision"] = iRevision.ToString();
        }

        /// <summary>
        /// Writes nothing itself: each Stock and StockTrans object is only added to tran, for the
        /// caller to run. The data sets are not cleared afterwards, so a second call would queue
        /// the same changes again.
        /// </summary>
        public void updateStock(VALNOLIATransaction tran, string strDate, string strId)
        {
            Stock BO;
            int id;
            foreach (DataRow dr in dsStock.Tables[0].Rows)
            {
                BO = new Stock(cnSQL);
                // Looks up the existing row through cnSQL, once for each net row.
                id = getStockId(dr);
                if (id == 0) // add
                {
                    BO.TransType = JALRABEX.BusinessLayer.VALNOLIATransTypeEnum.Insert;
                    BO.sCompanyCode = JALRABEX.Utility.CurrentAccess.sCompanyCode;
                    BO.sItemCode = dr["Item"].ToString();
                    BO.nStockQty = JALRABEXConvert.ToDecimal(dr["Qty"]);
                    BO.nStockDOQty = JALRABEXConvert.ToDecimal(dr["DOQty"]);
                    BO.nStockCost = JALRABEXConvert.ToDecimal(dr["Cost"]);
                    BO.sWarehouseCode = dr["Warehouse"].ToString();
                    BO.sStockLocation = dr["Location"].ToString();
                    BO.sStockLot = dr["Lot"].ToString();
                    BO.sInsert_id = strId;
                    BO.dtInsert_dt = strDate;
                    BO.sLastUpdate_id = strId;
                    BO.dtLastUpdate_dt = strDate;
                    // A new stock row starts with concurrency id 1 and holds just this batch's net
                    // change as its balance.
                    BO.iConcurrency_id = 1;
                    tran.Add(BO);
                }
                else // modify
                {
                    BO.TransType = JALRABEX.BusinessLayer.VALNOLIATransTypeEnum.Update;
                    BO.LoadByPK(id);

                    // Adds the batch change to the loaded balance. For example, a stored 40 with a
                    // change of -5 becomes 35.
                    BO.nStockQty = BO.nStockQty + JALRABEXConvert.ToDecimal(dr["Qty"]);
                    BO.nStockDOQty = BO.nStockDOQty + JALRABEXConvert.ToDecimal(dr["DOQty"]);
                    BO.nStockCost = BO.nStockCost + JALRABEXConvert.ToDecimal(dr["Cost"]);
                    BO.sStockLot = dr["Lot"].ToString();
                    BO.sLastUpdate_id = strId;
                    BO.dtLastUpdate_dt = strDate;
                    tran.Add(BO);
                }
            }

            // Every history row becomes its own insert, whether or not its key was merged in
            // dsStock.
            foreach (DataRow dr in dsStockTrans.Tables[0].Rows)
            {
                var StockTransBO = new StockTrans(cnSQL);
                StockTransBO.TransType = JALRABEX.BusinessLayer.VALNOLIATransTypeEnum.Insert;
                StockTransBO.sCompanyCode = JALRABEX.Utility.CurrentAccess.sCompanyCode;
                StockTransBO.sItemCode = dr["Item"].ToString();
                StockTransBO.nStockTransQty = JALRABEXConvert.ToDecimal(dr["Qty"]);
                StockTransBO.nStockDOQty = JALRABEXConvert.ToDecimal(dr["DOQty"]);
                StockTransBO.nStockTransCost = JALRABEXConvert.ToDecimal(dr["Cost"]);
                StockTransBO.sStockTransDocu = dr["Docu"].ToString();
                StockTransBO.dtStockTransDate = dr["Date"].ToString();
                StockTransBO.dtStockPostDate = dr["PostDate"].ToString();
                StockTransBO.sStockTransType = dr["Type"].ToString();
                // The revision text is parsed back into a short here.
                StockTransBO.iStockRevision = Convert.ToInt16(dr["Revision"]);
                StockTransBO.sWarehouseCode = dr["Warehouse"].ToString();
                StockTransBO.sStockTransLocation = dr["Location"].ToString();
                StockTransBO.sStockTransLot = dr["Lot"].ToString();
                StockTransBO.sBPCode = dr["BP"].ToString();
                StockTransBO.sInsert_id = strId;
                StockTransBO.dtInsert_dt = strDate;
                StockTransBO.sLastUpdate_id = strId;
                StockTransBO.dtLastUpdate_dt = strDate;
                StockTransBO.iConcurrency_id = 1;
                tran.Add(StockTransBO);
            }
        }
    }
}
