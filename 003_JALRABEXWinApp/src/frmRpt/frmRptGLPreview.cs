using System;
using System.Data;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmRpt
{
    /// <summary>
    /// On-screen general ledger: the lines of ResultDataSet with the debit, credit and net totals
    /// the report worked out.
    /// </summary>
    public class frmRptGLPreview : frmRptPreviewBase
    {
        public DataSet ResultDataSet;
        private decimal nCredit, nDebit, nValue;

        public frmRptGLPreview(DataSet dsResult, string sName, decimal nCredit, decimal nDebit, decimal nValue)
        {
            ResultDataSet = dsResult;
            this.nCredit = nCredit;
            this.nDebit = nDebit;
            this.nValue = nValue;
            Load += (s, e) => RefreshPreview();
        }

        public void RefreshPreview()
        {
            DataTable dt = ResultDataSet != null && ResultDataSet.Tables.Count > 0 ? ResultDataSet.Tables[0] : null;
            ShowTable(dt, "");
            // A refreshed data set comes with its own totals, so they are summed from its lines.
            if (dt != null && dt.Columns.Contains("Debit") && dt.Columns.Contains("Credit"))
            {
                nDebit = 0; nCredit = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    nDebit += JALRABEXConvert.ToDecimal(dr["Debit"]);
                    nCredit += JALRABEXConvert.ToDecimal(dr["Credit"]);
                }
                nValue = nDebit - nCredit;
            }
            string sFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);
            lblTotal.Text = "Debit: " + nDebit.ToString(sFormat) + "    Credit: " + nCredit.ToString(sFormat) + "    Net: " + nValue.ToString(sFormat);
        }
    }
}
