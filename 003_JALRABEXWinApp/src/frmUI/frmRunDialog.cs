using System;
using System.Data;
using System.Windows.Forms;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Chooses which running number a new document takes when its type has several
    /// (jalrabexDocuNum rows of the company and type). RunName holds the chosen sNumName.
    /// </summary>
    public partial class frmRunDialog : ccForm
    {
        private DataTable dtRun;
        private string sRunName;

        public string RunName
        {
            get { return lstRun.SelectedItem == null ? sRunName : lstRun.SelectedItem.ToString(); }
        }

        public frmRunDialog(DataTable dtRun, string sRunName)
        {
            InitializeComponent();
            this.dtRun = dtRun;
            this.sRunName = sRunName ?? "";
        }

        private void frmRunDialog_Load(object sender, EventArgs e)
        {
            foreach (DataRow dr in dtRun.Rows)
                lstRun.Items.Add(dr["sNumName"] + "");
            int i = lstRun.Items.IndexOf(sRunName);
            lstRun.SelectedIndex = i >= 0 ? i : 0;
            lstRun.DoubleClick += (s, a) => btnOK_Click(s, a);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
