/*
 * Shows the work in progress table in the shared preview grid, headed by the job from WIPInfo, or
 * with no heading when WIPInfo is null or its job is empty. RefreshPreview runs on Load and after
 * each change.
 */
using System;
using System.Data;

namespace JALRABEX.WinApp.frmRpt
{
    /// <summary>
    /// On-screen work in progress of the jobs in WIPInfo.
    /// </summary>
    public class frmRptWIP_Preview : frmRptPreviewBase
    {
        public DataTable PreviewDataTable;
        public WIPInformation WIPInfo;

        public frmRptWIP_Preview(DataTable dtPreview)
        {
            PreviewDataTable = dtPreview;
            Load += (s, e) => RefreshPreview();
        }

        public void RefreshPreview()
        {
            ShowTable(PreviewDataTable, WIPInfo != null && WIPInfo.Job != "" ? "Job: " + WIPInfo.Job : "");
        }
    }
}
