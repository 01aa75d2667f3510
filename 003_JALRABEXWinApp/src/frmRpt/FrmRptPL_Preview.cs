using System;
using System.Data;

namespace JALRABEX.WinApp.frmRpt
{
    /// <summary>
    /// On-screen profit and loss ("PL", with PLInfo) or job costing ("JC", with JCInfo). The
    /// report form reuses an open preview: it sets the new table and info, then RefreshPreview.
    /// </summary>
    public class FrmRptPL_Preview : frmRptPreviewBase
    {
        private string sType;
        public DataTable PreviewDataTable;
        public PLInformation PLInfo;
        public JCInformation JCInfo;

        public FrmRptPL_Preview(DataTable dtPreview, string sType)
        {
            PreviewDataTable = dtPreview;
            this.sType = sType;
            Load += (s, e) => RefreshPreview();
        }

        public void RefreshPreview()
        {
            string sInfo = "";
            if (sType == "PL" && PLInfo != null)
                sInfo = Period(PLInfo.FromDate, PLInfo.ToDate) + (PLInfo.Job != "" ? "   Job: " + PLInfo.Job : "");
            else if (sType == "JC" && JCInfo != null && JCInfo.Job != "")
                sInfo = "Job: " + JCInfo.Job;
            ShowTable(PreviewDataTable, sInfo);
        }
    }
}
