/*
 * Carries four report parameters as one object: a selector integer, a from/to date pair and a
 * boolean flag, which the constructor fills and plain properties read or replace.
 */
using System;

namespace JALRABEX.WinApp.frmRpt
{
    public class StockTransInformation
    {
        private int mISelect;
        private DateTime mFromDate;
        private DateTime mToDate;
        private Boolean mIsBDocu;

        public int ISelect
        {
            get { return mISelect; }
            set { mISelect = value; }
        }

        public DateTime FromDate
        {
            get { return mFromDate; }
            set { mFromDate = value; }
        }

        public DateTime ToDate
        {
            get { return mToDate; }
            set { mToDate = value; }
        }

        public Boolean IsBDocu
        {
            get { return mIsBDocu; }
            set { mIsBDocu = value; }
        }

        /// <summary>
        /// Stores each argument exactly as given; nothing checks that aFromDate comes before
        /// aToDate, so a reversed range is kept as passed.
        /// </summary>
        public StockTransInformation(int aISelect, DateTime aFromDate, DateTime aToDate, Boolean aIsBDocu)
        {
            this.mISelect = aISelect;
            this.mFromDate = aFromDate;
            this.mToDate = aToDate;
            this.mIsBDocu = aIsBDocu;
        }
    }
}
