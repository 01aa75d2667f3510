using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    #region DataGrid Row Commands
    /// <summary>
    /// The DataRow is inserted into the bound DataTable, not into the grid directly. The grid row
    /// at the same index is then expected to exist for the tag.
    /// </summary>
    class DataGridRowInsertCommand : ICommand
    {
        /// <summary>
        /// DataGridView Control.
        /// </summary>
        DataGridView l_DataGridView;

        /// <summary>
        /// DataGridView Control's DataTable.
        /// </summary>
        DataTable l_DataTable;

        /// <summary>
        /// DataGridView Control's DataRow.
        /// </summary>
        DataRow l_DataRow;

        /// <summary>
        /// DataGridView Control's Row Index.
        /// </summary>
        int l_RowIndex;

        /// <summary>
        /// Datar Generator Dependency List
        /// </summary>
        List<ReportDataGridViewTextBox> l_ReportDataGridViewTextBoxList;
        string l_RowTagString;

        /// <summary>
        /// Command to insert new row in DataGridView Control..
        /// </summary>
        /// <param name="aDataGridView">DataGridView Control</param>
        /// <param name="aDataTable">DataGridView Control's DataTable</param>
        /// <param name="aDataRow">DataGridView Control's DataRow</param>
        /// <param name="aRowIndex">DataGridView Control's Index</param>
        public DataGridRowInsertCommand(DataGridView aDataGridView, DataTable aDataTable, DataRow aDataRow, int aRowIndex, List<ReportDataGridViewTextBox> aReportDataGridViewTextBoxList, string aRowTagString)
        {
            l_DataGridView = aDataGridView;
            l_DataTable = aDataTable;
            l_DataRow = aDataRow;
            l_RowIndex = aRowIndex;
            l_ReportDataGridViewTextBoxList = aReportDataGridViewTextBoxList;
            l_RowTagString = aRowTagString;
        }

        public void Execute()
        {
            // InsertAt needs a row that belongs to this table and is currently detached, which
            // Remove in UnExecute ensures on the next redo.
            l_DataTable.Rows.InsertAt(l_DataRow, l_RowIndex);
            foreach (ReportDataGridViewTextBox rTextBox in l_ReportDataGridViewTextBoxList)
            {
                l_DataGridView[rTextBox.ColumnIndex, rTextBox.RowIndex].Value = rTextBox.Text;
                l_DataGridView[rTextBox.ColumnIndex, rTextBox.RowIndex].Tag = rTextBox;
            }
            // The row tag is set after the cells so the grid row created by the table insert
            // exists at l_RowIndex.
            l_DataGridView.Rows[l_RowIndex].Tag = l_RowTagString;
        }

        public void UnExecute()
        {
            l_DataTable.Rows.Remove(l_DataRow);
        }
    }//End of DataGridRowInsertCommand

    /// <summary>
    /// Deletion mirror of the row insert command. UnExecute reinserts the same DataRow at its old
    /// index and restores the cells and the row tag.
    /// </summary>
    class DataGridRowDeleteCommand : ICommand
    {
        /// <summary>
        /// DataGridView Control.
        /// </summary>
        DataGridView l_DataGridView;
        /// <summary>
        /// DataGridView Control's DataTable.
        /// </summary>
        DataTable l_DataTable;
        /// <summary>
        /// DataGridView Control's DataRow.
        /// </summary>
        DataRow l_DataRow;
        /// <summary>
        /// DataGridView Control's Row Index.
        /// </summary>
        int l_RowIndex;
        /// <summary>
        /// Datar Generator Dependency List
        /// </summary>
        List<ReportDataGridViewTextBox> l_ReportDataGridViewTextBoxList;
        string l_RowTagString;

        /// <summary>
        /// Command to delete row from DataGridView Control..
        /// </summary>
        /// <param name="aDataGridView">DataGridView Control</param>
        /// <param name="aDataTable">DataGridView Control's DataTable</param>
        /// <param name="aDataRow">DataGridView Control's DataRow</param>
        /// <param name="aRowIndex">DataGridView Control's Index</param>
        public DataGridRowDeleteCommand(DataGridView aDataGridView, DataTable aDataTable, DataRow aDataRow, int aRowIndex, List<ReportDataGridViewTextBox> aReportDataGridViewTextBoxList, string aRowTagString)
        {
            l_DataGridView = aDataGridView;
            l_DataTable = aDataTable;
            l_DataRow = aDataRow;
            l_RowIndex = aRowIndex;
            l_ReportDataGridViewTextBoxList = aReportDataGridViewTextBoxList;
            l_RowTagString = aRowTagString;
        }

        public void Execute()
        {
            l_DataTable.Rows.Remove(l_DataRow);
        }

        public void UnExecute()
        {
            l_DataTable.Rows.InsertAt(l_DataRow, l_RowIndex);
            foreach (ReportDataGridViewTextBox rTextBox in l_ReportDataGridViewTextBoxList)
            {
                l_DataGridView[rTextBox.ColumnIndex, rTextBox.RowIndex].Value = rTextBox.Text;
                l_DataGridView[rTextBox.ColumnIndex, rTextBox.RowIndex].Tag = rTextBox;
            }
            l_DataGridView.Rows[l_RowIndex].Tag = l_RowTagString;
        }
    }//End of DataGridRowDeleteCommand

    #endregion
}
