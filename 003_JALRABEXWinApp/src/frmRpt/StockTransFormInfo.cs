/*
 * Holds a stock-transaction report's option values as plain auto-properties (flags, a date range,
 * filter strings and an item list) with no checks or defaults, so any validation falls to the code
 * that fills or reads it.
 */
using System;
using System.Windows.Forms;



namespace JALRABEX.WinApp.frmRpt
{
    public class StockTransFormInfo
    {
        public bool radBalanceValue { get; set; }
        public bool radTillValue { get; set; }
        public bool radPeriodValue { get; set; }
        public bool chkDocuValue { get; set; }
        public DateTime dtpFromValue { get; set; }
        public DateTime dtpToValue { get; set; }
        public string cboExcludeValue { get; set; }
        /// <summary>
        /// Keeps a reference to a ListView control rather than a copy of its items, so readers see
        /// the control's current contents.
        /// </summary>
        public ListView lstViewItemValue { get; set; }
        public string ucCTLotValue { get; set; }
        public string ucCTWarehouseValue { get; set; }
        public string ucCTLocationValue { get; set; }
        public string ucCTCat1Value { get; set; }
        public string ucCTCat2Value { get; set; }
        public string ucCTCat3Value { get; set; }
        public bool chkDateValue { get; set; }
        public bool chkDetailValue { get; set; }
    }
}
