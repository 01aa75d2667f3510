/*
 * Shows the balance sheet table in the shared preview grid, headed by the as-at date. When IsHide
 * is set, account rows with nothing to show are dropped. It runs on Load and again whenever the
 * caller calls RefreshPreview after changing the table or BSInfo.
 */
using System;
using System.Data;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmRpt
{
    /// <summary>
    /// On-screen balance sheet as at BSInfo.ToDate; with IsHide, accounts without a balance are
    /// left out.
    /// </summary>
    public class frmRptBS_Preview : frmRptPreviewBase
    {
        public DataTable PreviewDataTable;
        public BSInformation BSInfo;

        public frmRptBS_Preview(DataTable dtPreview, string sType)
        {
            PreviewDataTable = dtPreview;
            Load += (s, e) => RefreshPreview();
        }

        public void RefreshPreview()
        {
            DataTable dt = PreviewDataTable;
            string sInfo = "";
            if (BSInfo != null)
            {
                sInfo = "As at " + BSInfo.ToDate.ToString(CurrentAccess.sDateFormat);
                if (BSInfo.IsHide && dt != null && dt.Columns.Contains("Account") && dt.Columns.Contains("Amount"))
                {
                    // Rows are removed from a copy, so PreviewDataTable keeps all its rows and a
                    // later refresh with IsHide off shows them again.
                    dt = dt.Copy();
                    // Select() returns a fixed array, so rows can be deleted inside the loop. Rows
                    // with an empty Account, such as headings, always stay. An account row goes
                    // only when Amount is zero and Amount2, where that column exists, is zero too.
                    foreach (DataRow dr in dt.Select())
                        if ((dr["Account"] + "") != "" && JALRABEXConvert.ToDecimal(dr["Amount"]) == 0
                            && (!dt.Columns.Contains("Amount2") || JALRABEXConvert.ToDecimal(dr["Amount2"]) == 0))
                            dr.Delete();
                    dt.AcceptChanges();
                }
            }
            ShowTable(dt, sInfo);
        }
    }
}
