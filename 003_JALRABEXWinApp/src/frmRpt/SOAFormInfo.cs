/*
 * Holds report filter inputs as plain get/set properties: a date range, boolean flags and two
 * ListView references, with no validation.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Windows.Forms;

namespace JALRABEX.WinApp.frmRpt
{
   public class SOAFormInfo
    {
        /// <summary>
        /// Nothing checks this against dtpToValue, so a from date after the to date is stored as
        /// given.
        /// </summary>
        public DateTime dtpFromValue
        {
            get;
            set;
        }
        public DateTime dtpToValue
        {
            get;
            set;
        }
        /// <summary>
        /// These three flags are independent properties; nothing here keeps exactly one of them
        /// true.
        /// </summary>
        public bool radSaleValue
        {
            get;
            set;
        }
        public bool radPurchaseValue
        {
            get;
            set;
        }
        public bool radBothValue
        {
            get;
            set;
        }
        public bool chkZeroValue
        {
            get;
            set;
        }
        public bool chkJobValue
        {
            get;
            set;
        }
        public bool chkReverseValue
        {
            get;
            set;
        }
        /// <summary>
        /// Stores a reference to the control itself, so later edits to its items show through here.
        /// </summary>
        public ListView lstViewBPValue
        {
            get;
            set;
        }
        public ListView lstViewEmployeeValue
        {
            get;
            set;
        }
    }
}
