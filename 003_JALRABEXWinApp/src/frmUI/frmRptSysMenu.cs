/*
 * Shows the rows of DataTable as a checked list labelled by the "Key" column, pre-checking rows
 * whose "Value" is True, and on OK writes "True" or "False" back into each row's Value from the
 * checked items. DataTable must be set before the form loads.
 */
using System.Windows.Forms;
using System.Data;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmRptSysMenu : ccForm
    {
        private DataTable mDataTable;

        public DataTable DataTable
        {
            get { return mDataTable; }
            set { mDataTable = value; }
        }
        
        public frmRptSysMenu()
        {
            InitializeComponent();
        }

        private void frmRptSysMenu_Load(object sender, System.EventArgs e)
        {
            chklstValue.DataSource = mDataTable;
            chklstValue.DisplayMember = "Key";
            chklstValue.ValueMember = "Value";

            // The filter reads "Value = True"; each matching row's index in Rows is used as the
            // item index to check.
            DataRow[] _DataRows = mDataTable.Select("Value = " + true.ToString());
            foreach (DataRow _DataRow in _DataRows)
                chklstValue.SetItemChecked(mDataTable.Rows.IndexOf(_DataRow), true);
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Each row is reset to "False", then set to "True" if any checked item has the same
            // Key text, so rows sharing a key all take that state.
            foreach (DataRow _DataRow in mDataTable.Rows)
            {
                _DataRow["Value"] = "False";
                for (int i = 0; i < chklstValue.CheckedItems.Count; i++)
                {
                    if (((DataRowView)chklstValue.CheckedItems[i]).Row["Key"].ToString() == _DataRow["Key"].ToString())
                        _DataRow["Value"] = "True";
                }
            }
        }
    }
}
