/*
 * Lets the user pick one key/value pair from a list shown by key in a drop-down. The caller passes
 * the list to the constructor or sets DisplayList before showing the form, then reads ResultValue
 * after the dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolleLia
{
    public partial class FrmCompanySelection : Form
    {
        public FrmCompanySelection()
        {
            InitializeComponent();
        }

        List<KeyValuePair<string, string>> mDisplayList;
        KeyValuePair<string, string> mResultValue;

        public List<KeyValuePair<string, string>> DisplayList
        {
            get { return mDisplayList; }
            set { mDisplayList = value; }
        }

        public KeyValuePair<string, string> ResultValue
        {
            set { mResultValue = value; }
            get { return mResultValue; }
        }

        public FrmCompanySelection(List<KeyValuePair<string, string>> aDisplayList)
        {
            InitializeComponent();
            mDisplayList = aDisplayList;
        }

        private void FrmCompanySelection_Load(object sender, EventArgs e)
        {

            // Binding happens in Load, so a list assigned through DisplayList after construction
            // is still used if it is set before the form is shown.
            cboCompany.DataSource = mDisplayList;
            cboCompany.DisplayMember = "Key";
            cboCompany.ValueMember = "Value";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // btnOK has DialogResult set to OK, so the form closes right after this handler stores
            // the selection.
            mResultValue = (KeyValuePair<string, string>)cboCompany.SelectedItem;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel asks for confirmation first, and answering No leaves the dialog open. Esc
            // also reaches this handler because btnCancel is the form's CancelButton.
            DialogResult cResult = MessageBox.Show("Are your sure want to cancel?", "Cancellation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (cResult == DialogResult.Yes)
                this.Close();
        }
    }
}
