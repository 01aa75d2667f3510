/*
 * Gathers a date, flags, strings, integers and three ListView references into one plain object
 * with no logic of its own, so they can be passed around together.
 */
using System;
using System.Windows.Forms;


namespace JALRABEX.WinApp.frmRpt
{
    public class AgeFormInfo
    {
        public DateTime dtpToValue { get; set; }

        public bool radDocuValue { get; set; }

        public bool radDateValue { get; set; }

        public bool chkDocuDateValue { get; set; }

        public bool chkExcludeReceiptValue { get; set; }

        public bool radSaleValue { get; set; }

        public bool radPurchaseValue { get; set; }

        public bool radBothValue { get; set; }

        public bool chkReverseValue { get; set; }

        public string cboAgeTypeValue { get; set; }

        /// <summary>
        /// This int and cboSortValue take any value, since nothing here checks their range.
        /// </summary>
        public int cboAgeRecurValue { get; set; }

        public string txtAgeRangeValue { get; set; }

        /// <summary>
        /// ListView is a class, so these three properties hold references to controls, not copies
        /// of their items.
        /// </summary>
        public ListView lstViewBPValue { get; set; }

        public ListView lstViewEmployeeValue { get; set; }

        public ListView lstViewJobValue { get; set; }

        public int cboSortValue { get; set; }

        public bool chkEmployeeValue { get; set; }
    }
}
