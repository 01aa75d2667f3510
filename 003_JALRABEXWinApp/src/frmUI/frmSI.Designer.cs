namespace JALRABEX.WinApp.frmUI
{
    partial class frmSI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private JALRABEX.Utility.ccDataGridView grdDetail;
        private JALRABEX.Utility.ccDateTimePicker dtpDate;
        private JALRABEX.Utility.ccCheckBox chkInclusive;
        private JALRABEX.Utility.ccComboBox cboCurrency;
        private JALRABEX.Utility.ccComboBox cboBP;
        private JALRABEX.Utility.ccTextBox txtExchange;
        private System.Windows.Forms.Panel pDocu;
        private JALRABEX.Utility.ucDocuImportNew ucImport;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailUOMcode;
        private JALRABEX.Utility.ccTextBox txtResponse;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
