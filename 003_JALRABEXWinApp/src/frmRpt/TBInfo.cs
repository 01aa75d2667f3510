using System;

namespace JALRABEX.WinApp.frmRpt
{
    /// <summary>
    /// The trial balance filters handed to the preview, which opens the ledger from them.
    /// </summary>
    public class TBInfo
    {
        public TBInfo(bool isPeriodCheck, bool isTillCheck, DateTime fromDate, DateTime toDate)
        {
            IsPeriodCheck = isPeriodCheck;
            IsTillCheck = isTillCheck;
            FromDate = fromDate;
            ToDate = toDate;
        }

        public bool IsPeriodCheck { get; set; }
        public bool IsTillCheck { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
    }

    /// <summary>
    /// Names the budget report form whose grid layout the preview uses.
    /// </summary>
    public class BudgetInformation
    {
        public BudgetInformation(string formName)
        {
            FormName = formName;
        }

        public string FormName { get; set; }
    }
}
