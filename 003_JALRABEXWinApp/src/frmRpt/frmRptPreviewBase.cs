using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmRpt
{
    /// <summary>
    /// Common part of the on-screen report previews (profit and loss, job costing, balance sheet,
    /// work in progress, general ledger): a read-only grid of the report's rows with the report's
    /// period above it. Amount columns take the company currency format; the helper columns the
    /// report keeps for its own grouping are hidden.
    /// </summary>
    public partial class frmRptPreviewBase : ccForm
    {
        private static readonly List<string> lstHidden = new List<string> { "iGroup", "Space", "sCategoryCode", "Category", "MLGroup", "Format" };

        public frmRptPreviewBase()
        {
            InitializeComponent();
        }

        protected void ShowTable(DataTable dt, string sInfo)
        {
            lblInfo.Text = sInfo;
            dgvView.DataSource = null;
            dgvView.Columns.Clear();
            dgvView.AutoGenerateColumns = true;
            dgvView.DataSource = dt;
            if (dt == null) return;

            string sFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);
            foreach (DataGridViewColumn col in dgvView.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                if (lstHidden.Contains(col.DataPropertyName)) col.Visible = false;
                Type t = dt.Columns[col.DataPropertyName].DataType;
                if (t == typeof(double) || t == typeof(decimal))
                {
                    col.DefaultCellStyle.Format = sFormat;
                    col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else if (t == typeof(DateTime))
                    col.DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            }
            if (dgvView.Columns.Contains("Description"))
                dgvView.Columns["Description"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        protected static string Period(DateTime dtFrom, DateTime dtTo)
        {
            return dtFrom.ToString(CurrentAccess.sDateFormat) + " - " + dtTo.ToString(CurrentAccess.sDateFormat);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
