/*
 * Lets the user pick one account from a combo that loadCboChart fills on load. OK is refused until
 * a list item is selected. ResultAccount then reads the selected value, or an empty string when
 * there is none.
 */
using System;
using System.Windows.Forms;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Picks one active account of the chart; ResultAccount holds its code after OK.
    /// </summary>
    public partial class frmChartDialog : ccForm
    {
        public string ResultAccount
        {
            get { return JALRABEXCombobox.GetSelectedValueString(cboChart) ?? ""; }
        }

        public frmChartDialog()
        {
            InitializeComponent();
        }

        private void frmChartDialog_Load(object sender, EventArgs e)
        {
            JALRABEXLoadCombo.loadCboChart(cboChart, "");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The combo accepts typed text, and text that is not a list item leaves SelectedIndex
            // at -1, so free text never reaches ResultAccount.
            if (cboChart.SelectedIndex == -1)
            {
                JALRABEXMessageBox.Show("No account is selected", Text);
                return;
            }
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
