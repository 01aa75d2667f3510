using System;

namespace JALRABEX.WinApp.frmRpt
{
    public class PLFormInfo
    {
        public String cboToFinancialValue { get; set; }
        public String cboFromFinancialValue { get; set; }
        public DateTime dtpAsAtValue { get; set; }
        public String cboFinancialValue { get; set; }
        public String cboDisplayValue { get; set; }
        public String ucMLSelection1CodeValue { get; set; }
        public Int32 ucMLSelection1LevelValue { get; set; }
        public Boolean chkIncludeClosingValue { get; set; }
        public System.Windows.Forms.ListView lstViewJobValue { get; set; }
        public Boolean chkExcludeUnrealiseValue { get; set; }
        public DateTime dtpFromValue { get; set; }
        public DateTime dtpToValue { get; set; }
    }
}
