/*
 * Replays one worksheet of a spreadsheet into an already open form, filling its controls and
 * clicking its buttons as a user would. StartProcess maps the sheet number to a form name and a
 * worksheet name through one XML file. It reads that worksheet through Jet OLE DB, then looks up
 * each filled cell in a second XML file to learn whether it feeds a header control, a row of the
 * grdDetail grid, or an import control. A HEADER value in the first column starts a new record, so
 * the previous record is saved or undone and btnNew is clicked. Header values are held in
 * HeaderControlItem objects and written back just before each save, and the last record is saved
 * or undone after the loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using JALRABEX.Utility;
using JALRABEX.Utility.DataGridViewCustomColumn;

namespace JALRABEX.WinApp
{
    /// <summary>
    /// Holds only static members; StartProcess drives the whole replay and RefreshWholeForm is its
    /// repaint helper.
    /// </summary>
    public class KeyboardBuffer
    {
        /// <summary>
        /// Does nothing when the sheet number has no mapping row or the mapped form is not open.
        /// Exceptions raised while cells are applied, for example a bad date, reach the caller
        /// after the cursor is reset.
        /// </summary>
        public static void StartProcess(int aExcelSheetNumber)
        {
            #region - read index reference -
            // The mapping file's first table is expected to hold SheetNumber, FormName and
            // TableName columns; only the first matching row is used.
            DataSet aExcelDataMappingTable = new DataSet();
            aExcelDataMappingTable.ReadXml(CurrentAccess.sBinPath + @"\XML\SheetIndexReference.xml");
            if (aExcelDataMappingTable.Tables.Count > 0 && aExcelDataMappingTable.Tables[0].Rows.Count > 0)
            {
                // The sheet number is compared as quoted text, so it must be stored as text in the
                // XML, for example SheetNumber = '3'.
                DataRow[] aFilterDataMappingRows = aExcelDataMappingTable.Tables[0].Select(string.Format("SheetNumber = '{0}'", aExcelSheetNumber));
                if (aFilterDataMappingRows.Length != 0)
                {
                    // The form is looked up by its Name among open forms; the code never opens it,
                    // so a closed form ends the method quietly.
                    Form aForm = Application.OpenForms[aFilterDataMappingRows[0]["FormName"].ToString()];
                    if (aForm != null)
                    {
                        // The wait cursor is reset on each exit path below: normal end, exception,
                        // and an empty sheet.
                        aForm.Cursor = Cursors.WaitCursor;
                        // rowCheckingIndex is the target row in grdDetail, counted from the last
                        // spreadsheet row that held a header value.
                        int rowCheckingIndex = 0;
                        #region - Get Excel Sheet Data sFileName -
                        string sFilePath = CurrentAccess.sConfigPath + @"\ProcessesFlow.xls";
                        // HDR=NO makes the worksheet's first row arrive as ordinary data, and row
                        // 0 is later read as the list of column names. IMEX=1 asks the driver to
                        // read mixed columns as text.
                        string strConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sFilePath + ";Extended Properties=\"Excel 8.0;HDR=NO;IMEX=1\"";
                        System.Data.DataSet aExcelDataSet = new System.Data.DataSet();
                        DataTable aSheetData = new DataTable();
                        using (System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(strConn))
                        {
                            conn.Open();

                            // Jet lists each worksheet as a table whose name ends in "$". The
                            // schema check below skips the query when the mapped worksheet does
                            // not exist, which leaves aSheetData empty.
                            DataTable sheetsInBook = conn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
                            DataRow[] filterSheetName = sheetsInBook.Select(string.Format("TABLE_NAME = '{0}'", aFilterDataMappingRows[0]["TableName"] + "$"));
                            if (filterSheetName.Length != 0)
                            {
                                using (System.Data.OleDb.OleDbCommand excelCommand = conn.CreateCommand())
                                {
                                    // The worksheet name is placed in brackets because sheet names
                                    // can contain spaces.
                                    excelCommand.CommandText = "SELECT * FROM [" + aFilterDataMappingRows[0]["TableName"] + "$] ";

                                    System.Data.OleDb.OleDbDataAdapter excelDataAdapter = new System.Data.OleDb.OleDbDataAdapter(excelCommand);
                                    excelDataAdapter.Fill(aExcelDataSet);
                                }
                            }
                            // conn will automatically be closed by the using
                        }

                        // When no worksheet was read, aSheetData stays the empty table created
                        // above, and the row and column check below skips all processing.
                        if (aExcelDataSet.Tables.Count > 0)
                            aSheetData = aExcelDataSet.Tables[0];

                        #endregion

                        // A sheet holding only the name row still passes this check, but the loop
                        // does no work. The final block then clicks btnUndo, because feature is
                        // still "Preview".
                        if (aSheetData.Rows.Count > 0 && aSheetData.Columns.Count > 0)
                        {
                            try
                            {
                                int aRows = aSheetData.Rows.Count;
                                int aColumns = aSheetData.Columns.Count;
                                #region - variable for checking header/detail column index -

                                // headerChecking is created here and not read again in this
                                // method.
                                List<int> headerChecking = new List<int>();
                                #endregion
                                #region - BindingIndexReference XML -
                                DataSet BindingIndexReference = new DataSet();
                                // IndexReference.xml maps each TableName and ColumnName pair to a
                                // ColumnType (HEADER, DETAIL or DETAILIMPORT), a DataType, a
                                // ControlName and a 1-based ColumnIndex.
                                BindingIndexReference.ReadXml(CurrentAccess.sBinPath + @"\XML\IndexReference.xml");
                                #endregion
                                rowCheckingIndex = 0;
                                // feature is "Preview" until the first record is opened with
                                // btnNew, and "Detail" from then on. Reaching "Detail" is what
                                // allows the final save.
                                string feature = "Preview";
                                bool hasDetailImport = false;
                                // isSave turns false when a combo value cannot be matched. It
                                // stays false until the next record starts, so that whole record
                                // is undone instead of saved.
                                bool isSave = true;
                                // Header values applied to the current record, replayed into their
                                // controls just before btnSave is clicked.
                                List<HeaderControlItem> aHeaderControlItems = new List<HeaderControlItem>();
                                // Starts at 1 because row 0 holds the column names.
                                for (int i = 1; i < aRows; i++)
                                {
                                    // Incremented for every spreadsheet row, then reset to 0 by
                                    // any HEADER cell in that row. A row with header values
                                    // therefore writes its detail cells to grid row 0, and the
                                    // next detail-only row writes to grid row 1.
                                    rowCheckingIndex = rowCheckingIndex + 1;
                                    for (int j = 0; j < aColumns; j++)
                                    {
                                        // A cell is applied only when both its column name in row
                                        // 0 and its own value are non-empty, so blank cells leave
                                        // the control unchanged.
                                        if (aSheetData.Rows[0][j] != null && !string.IsNullOrEmpty(aSheetData.Rows[0][j].ToString()) &&
                                                    aSheetData.Rows[i][j] != null && !string.IsNullOrEmpty(aSheetData.Rows[i][j].ToString()))
                                        {
                                            // Single quotes are doubled because DataTable.Select
                                            // uses quoted string literals; a column name such as
                                            // O'Brien becomes O''Brien.
                                            string filterValues = string.Format("TableName = '{0}' AND ColumnName = '{1}'", aFilterDataMappingRows[0]["TableName"].ToString().Replace("'", "''"),
                                            aSheetData.Rows[0][j].ToString().Replace("'", "''"));
                                            DataRow[] matRows = BindingIndexReference.Tables[0].Select(filterValues);
                                            if (matRows.Length != 0)
                                            {
                                                if (matRows[0]["ColumnType"].ToString() == "HEADER")
                                                {
                                                    // A header value in the first column marks the first
                                                    // row of a new record. Header values in later
                                                    // columns of the same row only fill controls.
                                                    if (j == 0)
                                                    {
                                                        // First record: no previous record exists, so a New
                                                        // is enough before filling.
                                                        if (feature == "Preview")
                                                        {
                                                            isSave = true;
                                                            Control[] cNew = aForm.Controls.Find("btnNew", true);
                                                            if (cNew.Length != 0)
                                                            {
                                                                (cNew[0] as Button).PerformClick();
                                                                // Repaints every nested control so the cleared form
                                                                // shows before values are typed into it.
                                                                RefreshWholeForm(aForm.Controls);
                                                            }
                                                            feature = "Detail";
                                                        }
                                                        else if (feature == "Detail")
                                                        {
                                                            // Later record: the previous record is closed before
                                                            // a new one is opened.
                                                            Control[] cSave = aForm.Controls.Find("btnSave", true);
                                                            Control[] cUndo = aForm.Controls.Find("btnUndo", true);
                                                            // The previous record is closed only when the form
                                                            // has both buttons. If either is missing, the record
                                                            // is neither saved nor undone before btnNew is
                                                            // clicked.
                                                            if (cSave.Length != 0 && cUndo.Length != 0)
                                                            {
                                                                if (isSave)
                                                                {
                                                                    // Header values are written again because the
                                                                    // intervening clicks and grid edits may have changed
                                                                    // the header controls. Each control thus holds the
                                                                    // spreadsheet value when save runs.
                                                                    foreach (HeaderControlItem aHeaderControlItem in aHeaderControlItems)
                                                                    {
                                                                        if (aHeaderControlItem.ControlType == "TEXT")
                                                                            aHeaderControlItem.HeaderControl.Text = aHeaderControlItem.ControlValue;
                                                                        else if (aHeaderControlItem.ControlType == "COMBO")
                                                                        {
                                                                            string sVal = aHeaderControlItem.ControlValue;
                                                                            for (int l = 0; l < (aHeaderControlItem.HeaderControl as ComboBox).Items.Count; l++)
                                                                            {
                                                                                if ((aHeaderControlItem.HeaderControl as ComboBox).Items[l].ToString() == sVal)
                                                                                {
                                                                                    (aHeaderControlItem.HeaderControl as ComboBox).SelectedIndex = l;
                                                                                    break;
                                                                                }
                                                                            }
                                                                        }
                                                                        else if (aHeaderControlItem.ControlType == "DATE")
                                                                        {
                                                                            // The date must be exactly eight digits, year then
                                                                            // month then day, such as 20240131. Any other text
                                                                            // throws a FormatException, which the outer catch
                                                                            // rethrows.
                                                                            string sVal = aHeaderControlItem.ControlValue;
                                                                            (aHeaderControlItem.HeaderControl as DateTimePicker).Value = DateTime.ParseExact(sVal, "yyyyMMdd",
                                                                                null);
                                                                        }
                                                                        else if (aHeaderControlItem.ControlType == "CHECK")
                                                                        {
                                                                            // Convert.ToBoolean accepts "True" or "False" in any
                                                                            // case, so a value such as "1" or "Y" throws.
                                                                            string sVal = aHeaderControlItem.ControlValue;
                                                                            (aHeaderControlItem.HeaderControl as CheckBox).Checked = Convert.ToBoolean(sVal);
                                                                        }
                                                                    }

                                                                    (cSave[0] as Button).PerformClick();
                                                                }
                                                                else
                                                                    (cUndo[0] as Button).PerformClick();
                                                            }
                                                            // Starts the next record with an empty header list
                                                            // and a fresh save flag.
                                                            aHeaderControlItems.Clear();
                                                            isSave = true;
                                                            Control[] cNew = aForm.Controls.Find("btnNew", true);
                                                            if (cNew.Length != 0)
                                                            {
                                                                (cNew[0] as Button).PerformClick();
                                                                RefreshWholeForm(aForm.Controls);
                                                            }
                                                            // feature stays "Detail" for every record after the
                                                            // first.
                                                            feature = "Detail";
                                                        }
                                                    }
                                                    #region - Master -

                                                    // Resetting here points the grid row back to 0 for
                                                    // the record whose header row is being read.
                                                    rowCheckingIndex = 0;
                                                    //Binding Master
                                                    #region - check column have details -

                                                    if (matRows[0]["ColumnIndex"].ToString() == Convert.ToString(j + 1))
                                                    {
                                                        // This branch runs only when the mapping's
                                                        // ColumnIndex equals the 1-based position j + 1. A
                                                        // mapping whose column has moved in the spreadsheet
                                                        // is ignored.
                                                        string control = matRows[0]["ControlName"].ToString();
                                                        Control[] c = aForm.Controls.Find(control, true);

                                                        if (c.Length != 0)
                                                        {
                                                            if (matRows[0]["DataType"].ToString() == "TEXT")
                                                            {
                                                                // The value is both recorded for the later replay
                                                                // and applied at once, so events fired by this
                                                                // control see it now.
                                                                aHeaderControlItems.Add(new HeaderControlItem(c[0], "TEXT", aSheetData.Rows[i][j].ToString()));
                                                                c[0].Text = aSheetData.Rows[i][j].ToString();
                                                            }
                                                            else if (matRows[0]["DataType"].ToString() == "COMBO")
                                                            {
                                                                // Combo items are matched by their ToString text,
                                                                // not by any underlying value.
                                                                string sVal = aSheetData.Rows[i][j].ToString();
                                                                bool isExist = false;
                                                                // The item is recorded only when a match is found,
                                                                // so an unmatched value is never replayed at save
                                                                // time.
                                                                for (int l = 0; l < (c[0] as ComboBox).Items.Count; l++)
                                                                {
                                                                    if ((c[0] as ComboBox).Items[l].ToString() == sVal)
                                                                    {
                                                                        aHeaderControlItems.Add(new HeaderControlItem(c[0], "COMBO", aSheetData.Rows[i][j].ToString()));
                                                                        (c[0] as ComboBox).SelectedIndex = l;
                                                                        isExist = true;
                                                                        break;
                                                                    }
                                                                }
                                                                if (!isExist)
                                                                {
                                                                    // An unmatched combo value marks the record for undo
                                                                    // and reports the row and column. The break then
                                                                    // skips the remaining columns of this spreadsheet
                                                                    // row.
                                                                    isSave = false;
                                                                    JALRABEXException.Publish(string.Format("Excel Row {0} Cell {1} of Sheet " + aExcelSheetNumber + " occur issue!\n Combo value" +
                                                                        " doesn't show properly", i, j));
                                                                    break;
                                                                }
                                                            }
                                                            else if (matRows[0]["DataType"].ToString() == "DATE")
                                                            {
                                                                // The value is recorded before parsing, so a date
                                                                // that fails to parse is already in
                                                                // aHeaderControlItems when the exception leaves the
                                                                // method.
                                                                aHeaderControlItems.Add(new HeaderControlItem(c[0], "DATE", aSheetData.Rows[i][j].ToString()));
                                                                string sVal = aSheetData.Rows[i][j].ToString();
                                                                (c[0] as DateTimePicker).Value = DateTime.ParseExact(sVal, "yyyyMMdd",
                                                                                null);

                                                            }
                                                            else if (matRows[0]["DataType"].ToString() == "CHECK")
                                                            {
                                                                aHeaderControlItems.Add(new HeaderControlItem(c[0], "CHECK", aSheetData.Rows[i][j].ToString()));
                                                                string sVal = aSheetData.Rows[i][j].ToString();
                                                                (c[0] as CheckBox).Checked = Convert.ToBoolean(sVal);
                                                            }
                                                            // Repaints the control so the replayed value shows
                                                            // while the rest of the sheet is processed.
                                                            c[0].Refresh();
                                                        }
                                                    }

                                                    #endregion
                                                    #endregion
                                                }
                                                else if (matRows[0]["ColumnType"].ToString() == "DETAIL")
                                                {


                                                    #region - Detail -

                                                    #region - check column have details -

                                                    // Same position rule as the header branch: the
                                                    // mapping applies only when its ColumnIndex equals j
                                                    // + 1.
                                                    if (matRows[0]["ColumnIndex"].ToString() == Convert.ToString(j + 1))
                                                    {
                                                        // Every DETAIL mapping writes to the single grid
                                                        // named grdDetail. ControlName names a column of
                                                        // that grid, not a form control.
                                                        Control[] c = aForm.Controls.Find("grdDetail", true);
                                                        if (c.Length != 0)
                                                        {
                                                            DataGridView aDetailGridView = (c[0] as DataGridView);
                                                            // Values are written only into rows the grid already
                                                            // has; this method never adds grid rows. For
                                                            // example, with 2 rows and rowCheckingIndex 2, the
                                                            // value is dropped with no message.
                                                            if (aDetailGridView.Rows.Count > rowCheckingIndex)
                                                            {
                                                                string sVal = aSheetData.Rows[i][j].ToString();
                                                                if (matRows[0]["DataType"].ToString() == "GRIDCOMBO")
                                                                {
                                                                    string Name = matRows[0]["ControlName"].ToString();
                                                                    // A GRIDCOMBO column is expected to be a
                                                                    // ccComboBoxColumn whose ListItemString holds text
                                                                    // and value pairs.
                                                                    ccComboBoxColumn aComboBoxColumn = (aDetailGridView.Columns[Name] as ccComboBoxColumn);

                                                                    bool isExist = false;
                                                                    // The spreadsheet holds the displayed text, and the
                                                                    // cell receives the matching item's Value as its
                                                                    // KeyValue.
                                                                    foreach (JALRABEXListItemString aListItemString in aComboBoxColumn.ListItemString)
                                                                    {
                                                                        if (aListItemString.Text == sVal)
                                                                        {
                                                                            (aDetailGridView.Rows[rowCheckingIndex].Cells[matRows[0]["ControlName"].ToString()]
                                                                                as ccComboBoxCell).KeyValue = aListItemString.Value;
                                                                            if (aDetailGridView.Rows[rowCheckingIndex].Cells[matRows[0]["ControlName"].ToString()].Visible)
                                                                            {
                                                                                // For a visible cell, making it current and running
                                                                                // BeginEdit then EndEdit passes the value through
                                                                                // the grid's edit cycle, as typing would. Hidden
                                                                                // cells get only the stored value.
                                                                                aDetailGridView.CurrentCell = aDetailGridView.Rows[rowCheckingIndex].Cells[matRows[0]["ControlName"].ToString()];
                                                                                aDetailGridView.BeginEdit(true);
                                                                                aDetailGridView.EndEdit();

                                                                            }
                                                                            isExist = true;
                                                                            break;
                                                                        }
                                                                    }
                                                                    // Same handling as an unmatched header combo: this
                                                                    // record will be undone, and the rest of this
                                                                    // spreadsheet row is skipped.
                                                                    if (!isExist)
                                                                    {
                                                                        isSave = false;
                                                                        JALRABEXException.Publish(string.Format("Excel Row {0} Cell {1} of Sheet " + aExcelSheetNumber + " occur issue!\n" +
                                                                            "Detail combo value" +
                                                                            " doesn't show properly", i, j));
                                                                        break;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // Non-combo detail values are stored as the raw
                                                                    // spreadsheet text, and any conversion is left to
                                                                    // the grid column.
                                                                    aDetailGridView.Rows[rowCheckingIndex].Cells[matRows[0]["ControlName"].ToString()].Value = sVal;
                                                                    if (aDetailGridView.Rows[rowCheckingIndex].Cells[matRows[0]["ControlName"].ToString()].Visible)
                                                                    {
                                                                        aDetailGridView.CurrentCell = aDetailGridView.Rows[rowCheckingIndex].Cells[matRows[0]["ControlName"].ToString()];
                                                                        aDetailGridView.BeginEdit(true);
                                                                        aDetailGridView.EndEdit();
                                                                    }
                                                                }
                                                            }
                                                            // Repaints the grid even when the row was out of
                                                            // range and nothing was written.
                                                            aDetailGridView.Refresh();
                                                        }
                                                    }
                                                    #endregion



                                                    #endregion
                                                }
                                                else if (matRows[0]["ColumnType"].ToString() == "DETAILIMPORT")
                                                {


                                                    #region - Detail Import -
                                                    // btnImport is clicked at most once per StartProcess
                                                    // call, on the first DETAILIMPORT cell, because
                                                    // hasDetailImport is never reset. A later record
                                                    // does not trigger another import.
                                                    if (!hasDetailImport)
                                                    {
                                                        Control[] cBtnImport = aForm.Controls.Find("btnImport", true);
                                                        if (cBtnImport.Length != 0)
                                                        {
                                                            (cBtnImport[0] as Button).PerformClick();
                                                            hasDetailImport = true;
                                                        }
                                                    }

                                                    #region - check column have details import -

                                                    if (matRows[0]["ColumnIndex"].ToString() == Convert.ToString(j + 1))
                                                    {
                                                        Control[] c = aForm.Controls.Find(matRows[0]["ControlName"].ToString(), true);
                                                        if (c.Length != 0)
                                                        {
                                                            // An item is selected only when its text matches the
                                                            // cell exactly. A value with no match leaves the
                                                            // selection unchanged and does not affect isSave.
                                                            if (matRows[0]["DataType"].ToString() == "LISTBOX")
                                                            {
                                                                string sVal = aSheetData.Rows[i][j].ToString();
                                                                for (int k = 0; k < (c[0] as ListBox).Items.Count; k++)
                                                                {
                                                                    string sListItem = (c[0] as ListBox).Items[k].ToString();
                                                                    if (sListItem == sVal)
                                                                    {
                                                                        (c[0] as ListBox).SelectedIndex = -1;
                                                                        (c[0] as ListBox).SelectedIndex = k;
                                                                        break;
                                                                    }
                                                                }
                                                            }
                                                            else if (matRows[0]["DataType"].ToString() == "BUTTON")
                                                            {
                                                                string sVal = aSheetData.Rows[i][j].ToString();
                                                                // The match ignores case, so "true" and "TRUE" click
                                                                // the button and any other text does nothing.
                                                                if (sVal.ToUpper() == "TRUE")
                                                                {
                                                                    (c[0] as Button).PerformClick();
                                                                }
                                                            }

                                                            // Repaints the import control after the selection or
                                                            // click.
                                                            c[0].Refresh();
                                                        }
                                                    }

                                                    #endregion

                                                    #endregion
                                                }

                                            }
                                        }
                                    }
                                }
                                #region Write is save or not
                                // The last record is saved only when at least one record was
                                // opened and no combo value failed. Otherwise btnUndo is clicked,
                                // including when no row started a record at all.
                                if (feature == "Detail" & isSave)
                                {
                                    Control[] cSave = aForm.Controls.Find("btnSave", true);
                                    if (cSave.Length != 0)
                                    {
                                        // Replays the last record's header values so btnSave sees
                                        // the spreadsheet values, as in the save between records
                                        // above.
                                        foreach (HeaderControlItem aHeaderControlItem in aHeaderControlItems)
                                        {
                                            if (aHeaderControlItem.ControlType == "TEXT")
                                                aHeaderControlItem.HeaderControl.Text = aHeaderControlItem.ControlValue;
                                            else if (aHeaderControlItem.ControlType == "COMBO")
                                            {
                                                string sVal = aHeaderControlItem.ControlValue;
                                                for (int l = 0; l < (aHeaderControlItem.HeaderControl as ComboBox).Items.Count; l++)
                                                {
                                                    if ((aHeaderControlItem.HeaderControl as ComboBox).Items[l].ToString() == sVal)
                                                    {
                                                        (aHeaderControlItem.HeaderControl as ComboBox).SelectedIndex = l;
                                                        break;
                                                    }
                                                }
                                            }
                                            else if (aHeaderControlItem.ControlType == "DATE")
                                            {
                                                string sVal = aHeaderControlItem.ControlValue;
                                                (aHeaderControlItem.HeaderControl as DateTimePicker).Value = DateTime.ParseExact(sVal, "yyyyMMdd",
                                                    null);
                                            }
                                            else if (aHeaderControlItem.ControlType == "CHECK")
                                            {
                                                string sVal = aHeaderControlItem.ControlValue;
                                                (aHeaderControlItem.HeaderControl as CheckBox).Checked = Convert.ToBoolean(sVal);
                                            }
                                        }

                                        (cSave[0] as Button).PerformClick();
                                    }

                                }
                                else
                                {
                                    // A missing btnUndo leaves the form as it is.
                                    Control[] cUndo = aForm.Controls.Find("btnUndo", true);
                                    if (cUndo.Length != 0)
                                        (cUndo[0] as Button).PerformClick();
                                }
                                #endregion
                                aForm.Cursor = Cursors.Default;
                            }
                            catch (Exception ex)
                            {
                                // The cursor is restored before the exception is passed on.
                                aForm.Cursor = Cursors.Default;
                                throw ex;
                            }
                        }
                        // Also reached when the worksheet was missing or empty, so the cursor is
                        // always restored once the form has been found.
                        aForm.Cursor = Cursors.Default;
                    }
                }
            }
            #endregion


        }

        /// <summary>
        /// Repaints each control, then recurses into its children, so panels and group boxes at any
        /// depth are refreshed; a control with no children ends the recursion.
        /// </summary>
        private static void RefreshWholeForm(Control.ControlCollection aControlCollection)
        {
            foreach (Control c in aControlCollection)
            {
                c.Refresh();
                RefreshWholeForm(c.Controls);
            }
        }
    }

    /// <summary>
    /// Pairs a header control with the kind of value it takes and the raw spreadsheet text applied
    /// to it. StartProcess uses these pairs to write the same values back just before each save.
    /// </summary>
    public class HeaderControlItem
    {
        private Control mHeaderControl;
        /// <summary>
        /// One of "TEXT", "COMBO", "DATE" or "CHECK"; it picks how ControlValue is applied and
        /// which control type HeaderControl is cast to.
        /// </summary>
        private string mControlType;
        /// <summary>
        /// Kept as unparsed spreadsheet text: a DATE entry holds eight digits, year first, and a
        /// CHECK entry holds "True" or "False".
        /// </summary>
        private string mControlValue;

        public Control HeaderControl
        {
            get { return mHeaderControl; }
            set { mHeaderControl = value; }
        }

        public string ControlType
        {
            get { return mControlType; }
            set { mControlType = value; }
        }

        public string ControlValue
        {
            get { return mControlValue; }
            set { mControlValue = value; }
        }

        public HeaderControlItem(Control aHeaderControl, string aControlType, string aControlValue)
        {
            mHeaderControl = aHeaderControl;
            mControlType = aControlType;
            mControlValue = aControlValue;
        }
    }
}
