/*
 * Holds four report settings, a hide flag, an end date and two include/exclude flags, which the
 * constructor fills and the properties read or overwrite.
 */
using JALRABEX.BusinessLogic;
using System;

namespace JALRABEX.WinApp.frmRpt
{
    public class BSInformation
    {
        /// <summary>
        /// Backing fields for the properties below, which read and write them directly with no
        /// checks.
        /// </summary>
        private bool mIsHide;
        private DateTime mToDate;
        private bool mIsIncludeClosing;
        private bool mIsExcludeUnrealise;

        public bool IsHide
        {
            get { return mIsHide; }
            set { mIsHide = value; }
        }

        public DateTime ToDate
        {
            get { return mToDate; }
            set { mToDate = value; }
        }

        public bool IsIncludeClosing
        {
            get { return mIsIncludeClosing; }
            set { mIsIncludeClosing = value; }
        }

        public bool IsExcludeUnrealise
        {
            get { return mIsExcludeUnrealise; }
            set { mIsExcludeUnrealise = value; }
        }

        /// <summary>
        /// Copies each argument into its field in parameter order; no value is checked, so even a
        /// default DateTime is kept as given.
        /// </summary>
        public BSInformation(bool aIsHide, DateTime aToDate,bool aIsIncludeClosing, bool aIsExcludeUnrealise)
        {
            mIsHide = aIsHide;
            mToDate = aToDate;
            mIsIncludeClosing = aIsIncludeClosing;
            mIsExcludeUnrealise = aIsExcludeUnrealise;
        }
    }
}
