/*
 * Three undoable commands on a DataGridView's columns: inserting one, deleting one and changing
 * one's display order. Each implements Execute and UnExecute, so the undo manager can replay or
 * revert it. Insert and delete mirror each other. Removal records the column's current index.
 * Reinsertion puts the same column object back at that index and then rewrites Value and Tag of
 * the listed cells from each ReportDataGridViewTextBox. A Contains guard makes reinsertion do
 * nothing when the column is already in the grid.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    #region DataGrid Column Commands
    class DataGridColumnInsertCommand : ICommand
    {
        DataGridView l_DataGridView;
        DataGridViewColumn l_DataGridViewColumn;
        List<ReportDataGridViewTextBox> l_ReportDataGridViewTextBoxList;
        int l_ColumnIndex;

        public DataGridColumnInsertCommand(DataGridView aDataGridView, DataGridViewColumn aDataGridViewColumn, List<ReportDataGridViewTextBox> aReportDataGridViewTextBoxList)
        {
            l_DataGridView = aDataGridView;
            l_DataGridViewColumn = aDataGridViewColumn;
            l_ReportDataGridViewTextBoxList = aReportDataGridViewTextBoxList;
            // Captured at construction. A column that is not yet in a grid reports -1 here, and
            // Execute then appends it instead.
            l_ColumnIndex = aDataGridViewColumn.Index;
        }

        public void Execute()
        {
            if (!l_DataGridView.Columns.Contains(l_DataGridViewColumn))
            {
                // A negative stored index means append: with 5 columns and l_ColumnIndex -1, the
                // column goes to position 5.
                l_DataGridView.Columns.Insert(l_ColumnIndex >= 0 ? l_ColumnIndex : l_DataGridView.Columns.Count, l_DataGridViewColumn);

                // Each text box carries its own column and row index, so the cells of the
                // reinserted column get their text and Tag back from this list.
                foreach (ReportDataGridViewTextBox rTextBox in l_ReportDataGridViewTextBoxList)
                {
                    l_DataGridView[rTextBox.ColumnIndex, rTextBox.RowIndex].Value = rTextBox.Text;
                    l_DataGridView[rTextBox.ColumnIndex, rTextBox.RowIndex].Tag = rTextBox;
                }
            }
        }

        public void UnExecute()
        {
            // The index is read again just before removal, so a later Execute reinserts at the
            // position the column held at that moment, even if other columns shifted since
            // construction.
            l_ColumnIndex = l_DataGridViewColumn.Index;
            l_DataGridView.Columns.Remove(l_DataGridViewColumn);
        }
    }//End of DataGridColumnInsertCommand

    class DataGridColumnDeleteCommand : ICommand
    {
        DataGridView l_DataGridView;
        DataGridViewColumn l_DataGridViewColumn;
        List<ReportDataGridViewTextBox> l_ReportDataGridViewTextBoxList;

        int l_ColumnIndex;

        public DataGridColumnDeleteCommand(DataGridView aDataGridView, DataGridViewColumn aDataGridViewColumn, List<ReportDataGridViewTextBox> aReportDataGridViewTextBoxList)
        {
            l_DataGridView = aDataGridView;
            l_DataGridViewColumn = aDataGridViewColumn;
            l_ReportDataGridViewTextBoxList = aReportDataGridViewTextBoxList;
        }

        public void Execute()
        {
            // Records the position Execute removes from, which UnExecute reuses; until Execute has
            // run, the field holds 0.
            l_ColumnIndex = l_DataGridViewColumn.Index;
            l_DataGridView.Columns.Remove(l_DataGridViewColumn);
        }

        public void UnExecute()
        {
            // Keeps a repeated undo from inserting the same column object a second time.
            if (!l_DataGridView.Columns.Contains(l_DataGridViewColumn))
            {
                l_DataGridView.Columns.Insert(l_ColumnIndex, l_DataGridViewColumn);

                foreach (ReportDataGridViewTextBox rTextBox in l_ReportDataGridViewTextBoxList)
                {
                    l_DataGridView[rTextBox.ColumnIndex, rTextBox.RowIndex].Value = rTextBox.Text;
                    l_DataGridView[rTextBox.ColumnIndex, rTextBox.RowIndex].Tag = rTextBox;
                }
            }
        }
    }//End of DataGridColumnDeleteCommand

    class DataGridColumnReOrderCommand : ICommand
    {
        DataGridView l_DataGridView;
        int l_OldIndex;
        int l_NewIndex;

        public DataGridColumnReOrderCommand(DataGridView aDataGridView, int aOldIndex, int aNewIndex)
        {
            l_DataGridView = aDataGridView;
            l_OldIndex = aOldIndex;
            l_NewIndex = aNewIndex;
        }

        public void Execute()
        {
            // Columns[l_OldIndex] looks the column up by collection index, not display index. Only
            // DisplayIndex changes, so UnExecute finds the same column again.
            l_DataGridView.Columns[l_OldIndex].DisplayIndex = l_NewIndex;
        }

        public void UnExecute()
        {
            // Restores by setting the display position equal to the collection index. For example,
            // with old 2 and new 4, Execute shows column 2 in slot 4 and UnExecute puts it back in
            // slot 2.
            l_DataGridView.Columns[l_OldIndex].DisplayIndex = l_OldIndex;
        }
    }//End of DataGridColumnReOrderCommand
    #endregion
}
