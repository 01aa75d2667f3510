/*
 * Turns a spreadsheet file into rows for the caller's detail grid through a three-page wizard.
 * loadFile reads every sheet of a temporary copy into _dsData. On page 1 the user greys out rows
 * and columns of the chosen sheet, and those exclusion flags live in each row's and column's Tag.
 * Moving to page 2 copies the remaining cells into grdDataNew, where the first row can be marked
 * as a header and some of its columns as matrix columns (lstCellMatrix). Page 3 maps columns to
 * detail fields in grdMap, and Import fills _dtData for the caller to read through Data. A setting
 * saved in ImportSetting.xml and loaded into nSetting is applied again each time the user steps
 * forward.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX.Utility.DataGridViewCustomColumn;
using JALRABEX.BusinessLogic;
using System.Data;
using System.Data.OleDb;
using System.Xml;
using System.IO;
using System.Drawing;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmImportDetail : ccForm
    {
        #region Public Properties

        /// <summary>
        /// Defines wheteher to delete existing detail prior to import
        /// </summary>
        public bool DeleteExistingDetail
        {
            // Read straight from the checkbox. Only the user or an "Overwrite" element in a loaded
            // setting (applied in setMapping) checks it, so the caller should read it after the
            // dialog returns OK.
            get { return this.chkDeleteExisting.Checked; }
        }

        /// <summary>
        /// Defines whether to exclude items with zero quantity
        /// </summary>
        public bool ExcludeZeroQty
        {
            // Only exposes the checkbox. Neither ImportNormal nor ImportMatrix looks at it, so
            // rows with a zero quantity are still written to _dtData and any filtering is left to
            // whoever reads this flag.
            get { return this.chkNoQty.Checked; }
        }

        /// <summary>
        /// Data Table representing Detail Table.
        /// </summary>
        public DataTable Data
        {
            // Columns are added in frmImportDetail_Load from the caller's grid columns. Rows are
            // added only in btnImport_Click, which clears them first, so rows from an earlier
            // attempt that stopped on a bad row stay here until the next attempt.
            get { return this._dtData; }
        }

        #endregion

        #region Private Variables

        /// <summary>
        /// The caller's detail grid columns. A column's Name becomes both a _dtData column and the
        /// key of a mapping choice, and its HeaderText is the label shown in the Field drop-down.
        /// </summary>
        private DataGridViewColumnCollection _dgvCols;
        /// <summary>
        /// Document type code. "IV", "QO" and "DO" take the item's selling price and get zero
        /// discount fields, while "SI" takes the item's cost. Any other code leaves the title and
        /// checkbox text unchanged and sets no price from the item master.
        /// </summary>
        private string _sDocuType = "";
        /// <summary>
        /// Path of the user's file. Its extension also names the temporary copy made in loadFile.
        /// </summary>
        private string _sFileLocation = "";
        /// <summary>
        /// One DataTable per table that the OLE DB schema reports, each named by its TABLE_NAME.
        /// cboTable lists these names and binds the chosen one to grdData.
        /// </summary>
        private DataSet _dsData = new DataSet();
        private DataTable _dtData = new DataTable();
        /// <summary>
        /// grdDataNew column indexes whose header-row cell holds a value rather than a label.
        /// Indexes are kept in click order, and ImportMatrix writes one output row per index for
        /// each source row. The list is saved as the pipe-joined text of IsMatrix.
        /// </summary>
        private List<int> lstCellMatrix = new List<int>();
        /// <summary>
        /// The &lt;Setting&gt; element picked through Load Setting, or null until one is picked.
        /// populateNewGrid and setMapping read it each time pages 2 and 3 are entered, so a loaded
        /// setting overrides the user's page 2 and 3 choices every time they step forward.
        /// </summary>
        private XmlNode nSetting = null;

        #endregion

        #region Constructor & Destructor


        /// <summary>
        /// Stores the document type, file path and caller's columns for the Load handler. The title
        /// changes only for the four known type codes.
        /// </summary>
        public frmImportDetail(string type, string filelocation, DataGridViewColumnCollection cols)
        {
            InitializeComponent();
            _sDocuType = type;
            _sFileLocation = filelocation;
            _dgvCols = cols;

            //Get Import File Name from Type
            if (_sDocuType == "IV") this.Text = "Import Detail (Invoice)";
            else if (_sDocuType == "QO") this.Text = "Import Detail (Quotation)";
            else if (_sDocuType == "DO") this.Text = "Import Detail (Delivery Order)";
            else if (_sDocuType == "SI") this.Text = "Import Detail (Supplier Invoice)";
        }

        #endregion

        #region Form Events

        /// <summary>
        /// The whole file is read before anything else is set up, because the table list and the
        /// first grid depend on it.
        /// </summary>
        private void frmImportDetail_Load(object sender, EventArgs e)
        {
            if (!loadFile(_sFileLocation))
            {
                this.DialogResult = DialogResult.Cancel;
                // Closing is posted through BeginInvoke so that it runs from the message loop
                // after this Load handler has returned. The Cancel result set just before tells
                // the caller that nothing was imported.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    this.Close();
                }));
                return;
            }

            JALRABEXLoadCombo.loadCboItem(cboItem);
            // Index 0 is valid only when loadCboItem put at least one item in the list.
            cboItem.SelectedIndex = 0;
            List<JALRABEXListItemString> lstColumns = new List<JALRABEXListItemString>();

            //Get DataGridView Columns map to Detail Column Name and add cloumns to Data Table
            foreach (DataGridViewColumn dgvc in _dgvCols)
            {
                // These calculated and reference columns are neither offered for mapping nor added
                // to _dtData, so an import can never set them. This branch and the next one both
                // skip.
                if (dgvc.Name == "DetailAccount" || dgvc.Name == "DetailRefNum" || dgvc.Name == "DetailRefLine" || dgvc.Name == "DetailRefDocu" || dgvc.Name == "DetailCost" || dgvc.Name == "DetailUCost" ||
                    dgvc.Name == "DetailMargin" || dgvc.Name == "DetailTPrice" || dgvc.Name == "DetailTTotal" || dgvc.Name == "DetailTAmt" || dgvc.Name == "DetailAAmt" || dgvc.Name == "DetailATotal" || dgvc.Name == "DetailLTotal")
                {
                    continue;
                }
                else if (dgvc.Name == "DetailTax" || dgvc.Name == "DetailTGst" || dgvc.Name == "DetailAGst" || dgvc.Name == "DetailLAmt" || dgvc.Name == "DetailLGst")
                {
                    continue;
                }
                else
                {
                    // Because the mapping choice key and the _dtData column share the same name,
                    // the import can write newRow[item.Text] directly for any field picked in
                    // grdMap.
                    lstColumns.Add(new JALRABEXListItemString(dgvc.Name, dgvc.HeaderText));
                    _dtData.Columns.Add(dgvc.Name);
                }
            }

            //Add new columns that are not available in the Row Setup
            lstColumns.Add(new JALRABEXListItemString("DetailDescription2", "Description 2"));
            // Description 2 and 3 are offered for mapping but get no _dtData column. The import
            // routines append their values to DetailDescription instead.
            lstColumns.Add(new JALRABEXListItemString("DetailDescription3", "Description 3"));

            (grdMap.Columns["cField"] as ccComboBoxColumn).Items.AddRange(lstColumns.ToArray());

            //Replace Checkbox Description
            if (_sDocuType == "IV") chkDeleteExisting.Text = chkDeleteExisting.Text.Replace("[]", "Sales Invoice");
            else if (_sDocuType == "QO") chkDeleteExisting.Text = chkDeleteExisting.Text.Replace("[]", "Quotation");
            else if (_sDocuType == "DO") chkDeleteExisting.Text = chkDeleteExisting.Text.Replace("[]", "Delivery Order");
            else if (_sDocuType == "SI") chkDeleteExisting.Text = chkDeleteExisting.Text.Replace("[]", "Supplier Invoice");


            // Collects the sheet names in the order the schema returned them.
            string[] sTables = new string[_dsData.Tables.Count];

            for (int t = 0; t < _dsData.Tables.Count; t++)
                sTables[t] = _dsData.Tables[t].TableName;

            cboTable.Items.AddRange(sTables);
            // Selecting index 0 raises SelectedIndexChanged, which binds the first sheet to
            // grdData. It needs at least one table in _dsData.
            cboTable.SelectedIndex = 0;


            // Sets the page 1 button states: Prev and Import off, Next on.
            validButtons();
        }

        #endregion

        #region File

        /// <summary>
        /// Returns true only when an OLE DB provider opened the copy and every table was read into
        /// _dsData. Failures show a message and return false, which makes the Load handler cancel
        /// the dialog.
        /// </summary>
        private bool loadFile(string sLocation)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                string sAppPath = CurrentAccess.sAppPath + "\\TempFolder";
                if (!Directory.Exists(sAppPath)) Directory.CreateDirectory(sAppPath);

                // For a source named "orders.xlsx" this gives "<app>\TempFolder\Data.xlsx". The
                // name is the same on every call, so each import overwrites the previous copy.
                string sTempPath = sAppPath + "\\Data" + Path.GetExtension(_sFileLocation);
                // The copy is made with overwrite on. A missing source or a locked target throws,
                // and the outer catch shows the message.
                System.IO.File.Copy(sLocation, sTempPath, true);

                // Upper-cased so that ".xls" and ".XLS" both match the legacy check below.
                string ext = Path.GetExtension(sTempPath).ToUpper();

                //For excel 2007 support, need to download AccessDatabaseEngine_X64.exe
                OleDbConnection excelConnection = new OleDbConnection();
                // The ACE provider is tried first. HDR=NO reads the first sheet row as data and
                // names the columns F1, F2 and so on, which leaves the header choice to step 2.
                // IMEX=1 makes columns with mixed types come back as text.
                excelConnection.ConnectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + sTempPath + ";Extended Properties=\"Excel 12.0 Xml;HDR=NO;IMEX=1\";";
                // An open failure is swallowed here, and the connection State is checked
                // afterwards instead.
                try { excelConnection.Open(); }
                catch { }
                // The Jet 4.0 provider is tried as a fallback only for .XLS files. Any other
                // extension fails right away when ACE cannot open it.
                if (excelConnection.State != ConnectionState.Open && ext == ".XLS")
                {
                    excelConnection.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sTempPath + ";Extended Properties=\"Excel 8.0;HDR=NO;IMEX=1\";";
                    try { excelConnection.Open(); }
                    catch { }
                }

                if (excelConnection.State == ConnectionState.Open)
                {


                    // Restricting the schema query to TABLE type returns one row per sheet or
                    // named range, with names such as "Sheet1$".
                    DataTable Sheets = excelConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });

                    foreach (DataRow dr in Sheets.Rows)
                    {
                        string sName = dr["TABLE_NAME"].ToString();

                        // The name is wrapped in brackets and any "]" in it is doubled, so a sheet
                        // name that contains a closing bracket still parses as one identifier.
                        string sql = "SELECT * FROM [" + sName.Replace("]", "]]") + "] ";
                        OleDbDataAdapter dataAdapter = new OleDbDataAdapter(sql, excelConnection);

                        DataTable dt = new DataTable();
                        dataAdapter.Fill(dt);

                        // The schema name is kept as the table name so that cboTable's text can be
                        // used directly as a key into _dsData.Tables.
                        dt.TableName = sName;

                        _dsData.Tables.Add(dt);
                    }

                    excelConnection.Close();

                    this.Cursor = Cursors.Default;

                    return true;


                }
                else
                {
                    // Reached when neither provider opened the file, usually because the database
                    // engine is not installed.
                    JALRABEXMessageBox.Show("Have to download library");
                }
            }
            catch (Exception ex)
            {
                JALRABEXMessageBox.Show(ex.Message);
            }
            // Restores the cursor on both failure paths; the success path restores it before
            // returning true.
            this.Cursor = Cursors.Default;

            return false;
        }

        #endregion

        #region Button Selection

        /// <summary>
        /// Sets button states from the selected page and must be called after every page change.
        /// The designer gives the tab strip a one-pixel item height, so these buttons are the only
        /// way to move between pages.
        /// </summary>
        private void validButtons()
        {
            if (tcImportWizard.SelectedTab.Name == "page01")
            {
                btnPrev.Enabled = false;
                btnNext.Enabled = true;
                btnImport.Enabled = false;
            }
            else if (tcImportWizard.SelectedTab.Name == "page02")
            {
                btnPrev.Enabled = true;
                btnNext.Enabled = true;
                btnImport.Enabled = false;
            }
            else if (tcImportWizard.SelectedTab.Name == "page03")
            {
                btnPrev.Enabled = true;
                btnNext.Enabled = false;
                btnImport.Enabled = true;
            }
        }

        #endregion

        #region Rows & Column Selection

        /// <summary>
        /// Binding a new sheet replaces grdData's rows and columns with new objects. Exclusion
        /// flags set on the previous sheet therefore do not carry over, and all cells start white.
        /// </summary>
        private void cboTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string sTableName = cboTable.SelectedItem.ToString();
                DataTable dt = _dsData.Tables[sTableName];

                grdData.DataSource = dt;

                //No selection Highlight
                grdData.DefaultCellStyle.SelectionBackColor = grdData.DefaultCellStyle.BackColor;
                grdData.DefaultCellStyle.SelectionForeColor = grdData.DefaultCellStyle.ForeColor;
                grdDataNew.DefaultCellStyle.SelectionBackColor = grdDataNew.DefaultCellStyle.BackColor;
                grdDataNew.DefaultCellStyle.SelectionForeColor = grdDataNew.DefaultCellStyle.ForeColor;

                // With sorting off, a column-header click selects instead of reordering the rows.
                // Sorting would shift the row indexes that the exclusion flags and saved
                // ExcludeRows rely on.
                foreach (DataGridViewColumn dgvc in grdData.Columns)
                {
                    dgvc.SortMode = DataGridViewColumnSortMode.NotSortable;
                    dgvc.ReadOnly = true;
                }
            }
            catch
            {
                // A missing selection or table name leaves the grid empty instead of failing.
                grdData.DataSource = null;   
            }
        }

        private void grdData_MouseClick(object sender, MouseEventArgs e)
        {
            // HitTest gives -1 for the header areas: a row-header click has column -1 and a row
            // index, and a column-header click has row -1. The top-left corner gives -1 for both
            // and is ignored below.
            int iColumnIndex = this.grdData.HitTest(e.X, e.Y).ColumnIndex;
            int iRowIndex = this.grdData.HitTest(e.X, e.Y).RowIndex;

            if (e.Button == MouseButtons.Right)
            {
                if (iColumnIndex == -1 && iRowIndex != -1) //Just by row
                {
                    // The row's Tag holds its exclusion flag, and the menu offers the opposite
                    // action.
                    bool exclude = JALRABEXConvert.ToBoolean(grdData.Rows[iRowIndex].Tag);
                    if (exclude) cm.Items[0].Text = "Include Row";
                    else cm.Items[0].Text = "Exclude Row";
                    // cm.Tag holds only the index. menuSelect_Click decides between row and column
                    // from the menu text ("Exclude Row", "Include Column" and so on).
                    cm.Tag = iRowIndex;
                    cm.Show(this.grdData, new Point(e.X, e.Y));
                }
                else if (iColumnIndex != -1 && iRowIndex == -1) //Just by column
                {
                    bool exclude = JALRABEXConvert.ToBoolean(grdData.Columns[iColumnIndex].Tag);
                    if (exclude) cm.Items[0].Text = "Include Column";
                    else cm.Items[0].Text = "Exclude Column";
                    cm.Tag = iColumnIndex;
                    cm.Show(this.grdData, new Point(e.X, e.Y));
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                if (iColumnIndex == -1 && iRowIndex != -1) //Just by row
                {
                    bool exclude = JALRABEXConvert.ToBoolean(grdData.Rows[iRowIndex].Tag);
                    // A left click on a header toggles the flag at once without showing the menu.
                    changeImportArea(exclude, true, iRowIndex);
                }
                else if (iColumnIndex != -1 && iRowIndex == -1) //Just by column
                {
                    bool exclude = JALRABEXConvert.ToBoolean(grdData.Columns[iColumnIndex].Tag);
                    changeImportArea(exclude, false, iColumnIndex);
                }
            }
        }

        /// <summary>
        /// Sets the row or column flag to the opposite of exclude, then repaints just that row or
        /// column. A cell is white only when both its row and its column are included. For example,
        /// if row 2 is excluded and column 1 is then excluded and included again, cell (1,2) stays
        /// grey because row 2 is still excluded.
        /// </summary>
        private void changeImportArea(bool exclude, bool row, int iIndex)
        {
            if (row)
            {

                grdData.Rows[iIndex].Tag = !exclude; //Exclude
                // Read back from the Tag so that the repaint uses the stored flag.
                bool e = JALRABEXConvert.ToBoolean(grdData.Rows[iIndex].Tag);
                for (int i = 0; i < grdData.Columns.Count; i++)
                {
                    if (!JALRABEXConvert.ToBoolean(grdData.Columns[i].Tag) && !e)
                    {
                        grdData[i, iIndex].Style.BackColor = SystemColors.Window;
                        grdData[i, iIndex].Style.SelectionBackColor = SystemColors.Window;
                    }
                    else
                    {
                        grdData[i, iIndex].Style.BackColor = Color.LightGray;
                        grdData[i, iIndex].Style.SelectionBackColor = Color.LightGray;
                    }
                }
            }
            else
            {

                grdData.Columns[iIndex].Tag = !exclude; //Exclude
                bool e = JALRABEXConvert.ToBoolean(grdData.Columns[iIndex].Tag);
                // Each cell in the column also checks its own row's flag, so cells in excluded
                // rows stay grey when the column is included again.
                for (int i = 0; i < grdData.Rows.Count; i++)
                {
                    bool bRowIndex = JALRABEXConvert.ToBoolean(grdData.Rows[i].Tag);
                    if (!e && !bRowIndex)
                    {
                        grdData[iIndex, i].Style.BackColor = SystemColors.Window;
                        grdData[iIndex, i].Style.SelectionBackColor = SystemColors.Window;
                    }
                    else
                    {
                        grdData[iIndex, i].Style.BackColor = Color.LightGray;
                        grdData[iIndex, i].Style.SelectionBackColor = Color.LightGray;
                    }
                }
            }


        }
        #endregion

        #region Preview

        /// <summary>
        /// A matrix needs a header row, so unchecking the header turns matrix mode off and forgets
        /// the chosen matrix columns.
        /// </summary>
        private void chkHeader_Click(object sender, EventArgs e)
        {
            chkMatrix.Enabled = chkHeader.Checked;
            if (!chkHeader.Checked)
            {
                chkMatrix.Checked = false;
                lstCellMatrix.Clear();
            }

            updateHeaderRow();
        }

        /// <summary>
        /// The repaint runs first. With matrix unchecked it paints every header cell grey whatever
        /// the list holds, and the list is then cleared so that checking matrix again starts with
        /// no orange columns.
        /// </summary>
        private void chkMatrix_Click(object sender, EventArgs e)
        {
            updateHeaderRow();
            if (!chkMatrix.Checked)
                lstCellMatrix.Clear();
        }

        /// <summary>
        /// Colours row 0 of grdDataNew: orange for matrix columns, grey for header cells, white
        /// when there is no header. It indexes row 0 directly, so grdDataNew must hold at least one
        /// row; btnNext guarantees this by refusing to leave page 1 with every row excluded.
        /// </summary>
        private void updateHeaderRow()
        {
            for (int i = 0; i < grdDataNew.Columns.Count; i++)
            {
                if (chkHeader.Checked) //Has Header
                {
                    if (chkMatrix.Checked && lstCellMatrix.Contains(i))
                    {
                        grdDataNew[i, 0].Style.BackColor = Color.Orange;
                        grdDataNew[i, 0].Style.SelectionBackColor = grdDataNew[i, 0].Style.BackColor;
                    }
                    else
                    {
                        grdDataNew[i, 0].Style.BackColor = Color.LightGray;
                        grdDataNew[i, 0].Style.SelectionBackColor = grdDataNew[i, 0].Style.BackColor;
                    }
                }
                else
                {
                    grdDataNew[i, 0].Style.BackColor = SystemColors.Window;
                    grdDataNew[i, 0].Style.SelectionBackColor = grdDataNew[i, 0].Style.BackColor;
                }
            }
        }

        /// <summary>
        /// Rebuilds page 2 from scratch each time it is entered. The header and matrix choices are
        /// reset, so earlier page 2 choices are lost unless a loaded setting restores them. Only
        /// cells whose row and column are both included are copied.
        /// </summary>
        private void populateNewGrid()
        {
            chkHeader.Checked = false;
            chkMatrix.Checked = false;
            lstCellMatrix.Clear();

            grdDataNew.Rows.Clear();
            grdDataNew.Columns.Clear();

            // lstOrgCols[c] is the grdData column name that feeds grdDataNew column c.
            List<string> lstOrgCols = new List<string>();
            foreach (DataGridViewColumn dgvc in grdData.Columns)
            {
                bool exclude = JALRABEXConvert.ToBoolean(dgvc.Tag);
                if (exclude) continue;

                lstOrgCols.Add(dgvc.Name);

                // The clone keeps the source column's Name (for example "F3"), which setMapping
                // stores as the grdMap row Tag and the import uses as a cell key. Headers are
                // renumbered by position, so with F2 excluded, F1 and F3 appear as "Column 01" and
                // "Column 02".
                int i = grdDataNew.Columns.Add((DataGridViewColumn)dgvc.Clone());
                grdDataNew.Columns[i].HeaderText = "Column " + (i + 1).ToString("00");
            }

            foreach (DataGridViewRow dr in grdData.Rows)
            {
                bool exclude = JALRABEXConvert.ToBoolean(dr.Tag);
                if (exclude) continue;

                // Rows.Add returns the new row's index, which is used to fill its cells.
                int i = grdDataNew.Rows.Add();

                for (int c = 0; c < grdDataNew.Columns.Count; c++)
                    grdDataNew[c, i].Value = dr.Cells[lstOrgCols[c]].Value;
            }

            #region XML Setting Check

            // Setting Checked from code does not raise the Click handlers, so the repaint at the
            // end of this method shows the restored header and matrix state.
            if (nSetting != null)
            {
                foreach (XmlNode nChild in nSetting.ChildNodes)
                {
                    if (nChild.Name == "HasHeader")
                    {
                        chkHeader.Checked = true;
                    }
                    else if (nChild.Name == "IsMatrix")
                    {
                        chkMatrix.Checked = true;
                        if (nChild.InnerText != "")
                        {
                            try
                            {
                                // "2|4" becomes [2, 4]. These are grdDataNew positions after
                                // exclusion, so they match only when the same rows and columns are
                                // excluded as when the setting was saved.
                                string[] sPK = nChild.InnerText.Split(new[] {'|'});
                                foreach (string sPKVal in sPK)
                                {
                                    lstCellMatrix.Add(JALRABEXConvert.ToInt32(sPKVal));
                                }
                            }
                            catch
                            {
                                
                            }
                        }
                    }
                }
            }
            #endregion


            // With one row or fewer the header option is turned off, because a header row would
            // leave no data rows to import.
            if (grdDataNew.Rows.Count <= 1)
            {
                chkHeader.Enabled = false;
                chkHeader.Checked = false;
            }
            else
            {
                chkHeader.Enabled = true;
                if (chkHeader.Checked)
                {
                    // The row default style is set here, but the per-cell styles set by
                    // updateHeaderRow below take precedence over it.
                    grdDataNew.Rows[0].DefaultCellStyle.BackColor = Color.LightGray;
                    grdDataNew.Rows[0].DefaultCellStyle.SelectionBackColor = grdDataNew.Rows[0].DefaultCellStyle.BackColor;
                }
                else
                {
                    grdDataNew.Rows[0].DefaultCellStyle.BackColor = SystemColors.Window;
                    grdDataNew.Rows[0].DefaultCellStyle.SelectionBackColor = grdDataNew.Rows[0].DefaultCellStyle.BackColor;
                }
            }
            // Matrix mode follows the header checkbox, so a restored IsMatrix is dropped when
            // HasHeader could not be kept.
            if (chkHeader.Checked) chkMatrix.Enabled = true;
            else
            {
                chkMatrix.Enabled = false;
                chkMatrix.Checked = false;
            }

            updateHeaderRow();
        }

        /// <summary>
        /// Only clicks on row 0 cells count while matrix mode is on. Column-header clicks give row
        /// index -1 and are ignored. A grey cell turns orange and its index is added; any other
        /// colour turns grey and its index is removed.
        /// </summary>
        private void grdDataNew_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!chkMatrix.Checked) return;
            if (e.RowIndex != 0) return;
            if (e.ColumnIndex < 0) return;

            DataGridViewCell dgvc = grdDataNew[e.ColumnIndex, e.RowIndex];
            if (dgvc.Style.BackColor == Color.LightGray)
            {
                dgvc.Style.BackColor = Color.Orange;
                lstCellMatrix.Add(e.ColumnIndex);
            }
            else
            {
                dgvc.Style.BackColor = Color.LightGray;
                // Remove does nothing when the index is absent. An index is only added while the
                // cell is grey, which is its non-matrix colour, so the list never holds an index
                // twice.
                lstCellMatrix.Remove(e.ColumnIndex);;
            }
            
            dgvc.Style.SelectionBackColor = dgvc.Style.BackColor;
        }

        #endregion

        #region Mapping

        private void chkItem_Click(object sender, EventArgs e)
        {
            // The default item drop-down is usable only while the default-item option is checked.
            cboItem.Enabled = chkItem.Checked;
        }

        /// <summary>
        /// Rebuilds grdMap each time page 3 is entered, with one row per non-matrix column and, in
        /// matrix mode, two extra rows for the header and value of the matrix columns. Any field
        /// choices made earlier are lost unless a loaded setting restores them.
        /// </summary>
        private void setMapping()
        {
            chkItem.Checked = false;
            cboItem.Enabled = false;
            grdMap.Rows.Clear();

            foreach (DataGridViewColumn dgvc in grdDataNew.Columns)
            {
                // Matrix columns are left out of the list, because their content is mapped through
                // the Matrix_H and Matrix_V rows instead.
                if (chkMatrix.Checked && lstCellMatrix.Contains(dgvc.Index)) continue;

                int i = grdMap.Rows.Add();
                // The Tag holds the grdDataNew column name (for example "F3"), which is the key
                // the import uses to read cells and the key stored in the saved Mapping. The Value
                // is only the label the user sees.
                grdMap[0, i].Tag = dgvc.Name;
                if (chkHeader.Checked)
                    grdMap[0, i].Value = grdDataNew[dgvc.Index, 0].Value;
                else
                    grdMap[0, i].Value = dgvc.HeaderText;
            }

            // The pseudo rows are added only when at least one column is actually marked, which
            // matches the test btnImport_Click uses to choose ImportMatrix.
            if (chkMatrix.Checked && lstCellMatrix.Count > 0)
            {
                int i = grdMap.Rows.Add();
                grdMap[0, i].Tag = "Matrix_H";
                grdMap[0, i].Value = "Matrix Header";

                i = grdMap.Rows.Add();
                grdMap[0, i].Tag = "Matrix_V";
                grdMap[0, i].Value = "Matrix Value";
            }

            #region XML Setting Check

            // The flag elements only switch options on. chkNoQty and chkDeleteExisting are never
            // cleared here, so options from an earlier visit stay checked.
            if (nSetting != null)
            {
                foreach (XmlNode nChild in nSetting.ChildNodes)
                {
                    if (nChild.Name == "HasItem")
                    {
                        chkItem.Checked = true;
                        cboItem.Enabled = true;
                        JALRABEXCombobox.SetSelectedValue(cboItem, nChild.InnerText);
                    }
                    else if (nChild.Name == "ExcludeZeroQty")
                    {
                        chkNoQty.Checked = true;
                    }
                    else if (nChild.Name == "Overwrite")
                    {
                        chkDeleteExisting.Checked = true;
                    }
                    else if (nChild.Name == "Mapping")
                    {
                        // The Mapping text has the form "F1~DetailItem|F4~DetailQty". Each pair is
                        // matched by Tag against the current grdMap rows, and pairs with no
                        // matching row or a bad format are skipped by the catch.
                        string[] sMaps = nChild.InnerText.Split(new[] { '|' });
                        foreach (string sMap in sMaps)
                        {
                            string[] sPK = sMap.Split(new[] { '~' });
                            try
                            {
                                foreach (DataGridViewRow dgvr in grdMap.Rows)
                                {
                                    if (dgvr.Cells[0].Tag.ToString() == sPK[0])
                                    {
                                        JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)dgvr.Cells[1], sPK[1]);
                                        break;
                                    }
                                }
                            }
                            catch { }
                        }
                    }
                }
            }
            #endregion
        }

        #endregion 

        #region Form Button

        /// <summary>
        /// Page 1 may be left only when at least one column and at least one row are still
        /// included. For example, with all three columns excluded, bColumnExclude stays true and
        /// the message is shown.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (tcImportWizard.SelectedTab.Name == "page01")
            {
                bool bRowExclude = true;
                bool bColumnExclude = true;

                foreach (DataGridViewColumn dgvc in grdData.Columns)
                {
                    if (!JALRABEXConvert.ToBoolean(dgvc.Tag))
                    {
                        bColumnExclude = false;
                        break;
                    }
                }

                foreach (DataGridViewRow dgvr in grdData.Rows)
                {
                    if (!JALRABEXConvert.ToBoolean(dgvr.Tag))
                    {
                        bRowExclude = false;
                        break;
                    }
                }

                if (bRowExclude | bColumnExclude)
                {
                    JALRABEXMessageBox.Show("Unable to proceed to next step as no import area is setted.");
                    return;
                }

                // The page is switched before the grid is rebuilt. Each forward step reruns
                // populateNewGrid or setMapping, which replaces what was on that page.
                tcImportWizard.SelectedTab = tcImportWizard.TabPages["page02"];
                populateNewGrid();
            }
            else if (tcImportWizard.SelectedTab.Name == "page02")
            {
                tcImportWizard.SelectedTab = tcImportWizard.TabPages["page03"];
                setMapping();
            }
            validButtons();
        }

        /// <summary>
        /// Going back keeps the earlier page as it was, but the next forward step rebuilds the page
        /// being left.
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {

            if (tcImportWizard.SelectedTab.Name == "page02")
                tcImportWizard.SelectedTab = tcImportWizard.TabPages["page01"];
            else if (tcImportWizard.SelectedTab.Name == "page03")
                tcImportWizard.SelectedTab = tcImportWizard.TabPages["page02"];
            validButtons();
        }

        /// <summary>
        /// Returns an empty string when the mapping can be imported, otherwise the message to show.
        /// The item must come from exactly one source, either a mapped DetailItem column or the
        /// default item. No field may be chosen for two columns.
        /// </summary>
        private string validateImport()
        {
            bool bItem = false;
            foreach (DataGridViewRow dgvr in grdMap.Rows)
            {
                string sValue = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)dgvr.Cells[1]);
                if (sValue == "DetailItem")
                {
                    bItem = true;
                    break;
                }
            }

            if (chkItem.Checked && bItem)
            {
                return "Unable to use default item code when item is mapped";
            }
            else if (!chkItem.Checked && !bItem)
            {
                return "No item is selected. Either the item must be mapped or default item code is used";
            }
            else
            {
                // Each non-empty choice is compared with every later row. For example, mapping
                // both F2 and F5 to DetailQty gives the duplicate message. The outer loop stops
                // one row early because the last row has no later row to compare with.
                for (int i = 0; i < grdMap.Rows.Count - 1; i++)
                {
                    string a = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)grdMap.Rows[i].Cells[1]);
                    if (a == "") continue;

                    for (int j = i+1; j < grdMap.Rows.Count ; j++)
                    {
                        string b = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)grdMap.Rows[j].Cells[1]);
                        if (a == b) return "Duplicate columns are mapped";
                    }
                }

                return "";
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            string validate = validateImport();
            if (validate != "")
            {
                JALRABEXMessageBox.Show(validate, "Import Detail");
                return;
            }


            // Rows from any earlier attempt are dropped, so each import starts from an empty
            // table.
            _dtData.Rows.Clear();

            string sItemDtlColumn = "";
            // Read back below, each entry's Text holds the chosen field and its Value the grdMap
            // row Tag, which is a grdDataNew column name or Matrix_H or Matrix_V. Unmapped rows
            // are left out.
            List<JALRABEXListItemString> lstMaps = new List<JALRABEXListItemString>();
            foreach (DataGridViewRow dgvr in grdMap.Rows)
            {
                string Value = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)dgvr.Cells[1]);
                if (Value == "") continue;

                if (Value == "DetailItem") sItemDtlColumn = dgvr.Cells[0].Tag.ToString();

                lstMaps.Add(new JALRABEXListItemString(dgvr.Cells[0].Tag.ToString(), Value));
            }

            // The default item's description, UOM and price are looked up once here and copied
            // into every row.
            string sItem = "", sDescription = "", sUOM = ""; decimal nPrice = 0;
            if (chkItem.Checked)
            {
                sItem = JALRABEXCombobox.GetSelectedValueString(cboItem);
                sDescription = JALRABEXUtility.getItemDescription(sItem);
                DataRow drItem = CurrentAccess.buffer.bfItem.getRowByPK(sItem);
                sUOM = drItem["sItemDtlUOM"].ToString();
                nPrice = 0;
                if (_sDocuType == "IV" || _sDocuType == "DO" || _sDocuType == "QO") nPrice = JALRABEXConvert.ToDecimal(drItem["nItemDtlPrice"]);
                else if (_sDocuType == "SI") nPrice = JALRABEXConvert.ToDecimal(drItem["nItemDtlCost"]);
            }

            foreach (DataGridViewRow dgvr in grdDataNew.Rows)
            {
                // The header row is data only when the header option is off.
                if (chkHeader.Checked && dgvr.Index == 0) continue;

                // Matrix mode needs both the checkbox and at least one marked column, the same
                // test setMapping uses to add the pseudo rows.
                if (chkMatrix.Checked && lstCellMatrix.Count > 0)
                {
                    // A false result stops the whole import and leaves the dialog open with no
                    // result set.
                    if (!ImportMatrix(dgvr, lstMaps, sItemDtlColumn, sItem, sDescription, sUOM, nPrice)) return;
                }
                else
                {
                    if (!ImportNormal(dgvr, lstMaps, sItemDtlColumn, sItem, sDescription, sUOM, nPrice)) return;
                
                }
            }
            // The setting is saved only after every row has been imported, and before the OK
            // result closes the dialog.
            SaveImportSetting();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Builds one _dtData row from one grdDataNew row. Defaults come first, then the item
        /// master values, then every mapped column overwrites them. A mapped DetailQty therefore
        /// replaces the default 1, and a mapped DetailUOM or DetailPrice replaces the item master
        /// value. Returns false when the row cannot be imported or the user cancels.
        /// </summary>
        private bool ImportNormal(DataGridViewRow dr, List<JALRABEXListItemString> lstMaps, string sItemCol, string sItem, string sDescription, string sUOM, decimal nPrice)
        {
            #region Normal Import
            // The row is added before any check, so a false return leaves this partly filled row
            // in _dtData.
            DataRow newRow = _dtData.Rows.Add();

            // The caller's grid must have DetailQty and, for the selling types, DetailDiscPct and
            // DetailDiscAmt columns. Writing to a column that _dtData lacks throws.
            newRow["DetailQty"] = 1; //Default to 1 (must be inside for future check)
            if (_sDocuType == "IV" || _sDocuType == "DO" || _sDocuType == "QO")
            {
                newRow["DetailDiscPct"] = 0;
                newRow["DetailDiscAmt"] = 0;
            }

            if (chkItem.Checked)
            {
                newRow["DetailItem"] = sItem;
                newRow["DetailDescription"] = sDescription;
                newRow["DetailUOM"] = sUOM;
                newRow["DetailPrice"] = nPrice;
            }
            else
            {
                //Check for empty Item code and notify validation error
                string sItemValue = "";
                try
                {
                    // A null cell or a column name missing from the row is caught and leaves the
                    // value empty, which is rejected just below.
                    sItemValue = dr.Cells[sItemCol].Value.ToString().Trim();
                }
                catch { }
                if (sItemValue == "")
                {
                    JALRABEXMessageBox.Show("Column that map to Item Field cannot contain empty value", "Import Detail");
                    return false;
                }

                #region Ask if user would like to add. No, cancel Import

                // An unknown item code gives a Yes/No prompt. Yes opens frmAddItem prefilled from
                // this row's mapped description, UOM and price, and a Cancel result from that form
                // stops the import. No stops the import at once.
                DataRow drItem = CurrentAccess.buffer.bfItem.getRowByPK(sItemValue);
                if (drItem == null)
                {
                    if (JALRABEXMessageBox.MsgboxYesNoDefaultNo("Item: " + sItemValue + " does not exist. Add Item? Yes to add item, No to cancel import"))
                    {
                        string _desc = "", _uom = "";
                        decimal price = 0.0M;
                        foreach (JALRABEXListItemString item in lstMaps)
                        {
                            if (item.Text == "DetailDescription") _desc = dr.Cells[item.Value].Value.ToString();
                            else if (item.Text == "DetailUOM") _uom = dr.Cells[item.Value].Value.ToString();
                            else if (item.Text == "DetailPrice") price = JALRABEXConvert.ToDecimal(dr.Cells[item.Value].Value.ToString());
                        }

                        frmAddItem f = new frmAddItem(sItemValue, _desc, _uom, price, true);
                        DialogResult result = f.ShowDialog();
                        f.Dispose();

                        if (result == DialogResult.Cancel) return false;
                    }
                    else
                    {
                        return false;
                    }
                }
                #endregion

                newRow["DetailItem"] = sItemValue;
                // The buffer is read again after the add dialog. If the item is still not found,
                // only DetailItem is set, and the description, UOM and price come only from mapped
                // columns.
                drItem = CurrentAccess.buffer.bfItem.getRowByPK(sItemValue);
                if (drItem != null)
                {
                    newRow["DetailDescription"] = JALRABEXUtility.getItemDescription(sItemValue);
                    newRow["DetailUOM"] = drItem["sItemDtlUOM"].ToString();
                    if (_sDocuType == "IV" || _sDocuType == "DO" || _sDocuType == "QO") newRow["DetailPrice"] = JALRABEXConvert.ToDecimal(drItem["nItemDtlPrice"]);
                    else if (_sDocuType == "SI") newRow["DetailPrice"] = JALRABEXConvert.ToDecimal(drItem["nItemDtlCost"]);
                }
            }

            string sDescription2 = "", sDescription3 = "";
            foreach (JALRABEXListItemString item in lstMaps)
            {

                // The item column was already handled above.
                if (item.Text == "DetailItem")
                {
                    continue;
                }
                else if (item.Text == "DetailDescription2")
                {
                    sDescription2 = dr.Cells[item.Value].Value.ToString();
                }
                else if (item.Text == "DetailDescription3")
                {
                    sDescription3 = dr.Cells[item.Value].Value.ToString();
                }
                else if ((item.Text == "DetailQty" || item.Text == "DetailPrice" ))
                {
                    // Keeps only digits and dots. "$1,234.50" becomes "1234.50", "-3" becomes "3",
                    // and "abc" becomes "". The _dtData columns were added by name only, so they
                    // hold text and the result is stored as is.
                    string result = "";
                    string value1 = dr.Cells[item.Value].Value.ToString();
                    for (int j = 0; j < value1.Length; j++) //Remove invaild characters such as " and $
                    {
                        char cLetter = value1[j];
                        if (cLetter == '0' || cLetter == '1' || cLetter == '2' || cLetter == '3' || cLetter == '4' || cLetter == '5' || cLetter == '6' || cLetter == '7' || cLetter == '8' || cLetter == '9' || cLetter == '.')
                            result += cLetter;
                    }
                    newRow[item.Text] = result;
                }
                else
                    newRow[item.Text] = dr.Cells[item.Value].Value;
            }


            // Each extra description is appended after a space, so "Shirt" with "Red" and "XL"
            // becomes "Shirt Red XL".
            if (sDescription2 != "") newRow["DetailDescription"] = newRow["DetailDescription"].ToString() + " " + sDescription2;
            if (sDescription3 != "") newRow["DetailDescription"] = newRow["DetailDescription"].ToString() + " " + sDescription3;

            return true;
            #endregion
        }

        /// <summary>
        /// Writes one _dtData row for each marked column e, in lstCellMatrix order. Matrix_H gives
        /// the header-row text of column e, and Matrix_V gives this row's value in column e. With
        /// headers Item, S, M, L, the columns S, M and L marked, and Matrix_H→DetailUOM and
        /// Matrix_V→DetailQty, the source row "T01, 5, 0, 2" gives three rows: (T01, S, 5), (T01,
        /// M, 0) and (T01, L, 2).
        /// </summary>
        private bool ImportMatrix(DataGridViewRow dr, List<JALRABEXListItemString> lstMaps, string sItemCol, string sItem, string sDescription, string sUOM, decimal nPrice)
        {
            #region Non Normal Import

            foreach (int e in lstCellMatrix)
            {

                DataRow newRow = _dtData.Rows.Add();

                // Each row gets the same defaults as in ImportNormal before the mapped values are
                // applied.
                newRow["DetailQty"] = 1; //Default to 1 (must be inside for future check)
                if (_sDocuType == "IV" || _sDocuType == "DO" || _sDocuType == "QO")
                {
                    newRow["DetailDiscPct"] = 0;
                    newRow["DetailDiscAmt"] = 0;
                }

                if (chkItem.Checked)
                {
                    newRow["DetailItem"] = sItem;
                    newRow["DetailDescription"] = sDescription;
                    newRow["DetailUOM"] = sUOM;
                    newRow["DetailPrice"] = nPrice;
                }
                else
                {
                    //Check for empty Item code and notify validation error
                    string sItemValue = "";
                    try
                    {
                        // When the item itself is mapped to a pseudo row, the code comes from the
                        // header cell or this row's cell of column e, so each matrix column can
                        // carry a different item.
                        if (sItemCol == "Matrix_H") sItemValue = grdDataNew[e, 0].Value.ToString().Trim();
                        else if (sItemCol == "Matrix_V") sItemValue = dr.Cells[e].Value.ToString().Trim();
                        else sItemValue = dr.Cells[sItemCol].Value.ToString().Trim();
                    } catch {}
                    if (sItemValue == "")
                    {
                        JALRABEXMessageBox.Show("Column that map to Item Field cannot contain empty value", "Import Detail");
                        return false;
                    }

                    #region Ask if user would like to add. No, cancel Import

                    // Same lookup and add-item prompt as in ImportNormal. A missing item can be
                    // asked about once per matrix column.
                    DataRow drItem = CurrentAccess.buffer.bfItem.getRowByPK(sItemValue);
                    if (drItem == null)
                    {
                        if (JALRABEXMessageBox.MsgboxYesNoDefaultNo("Item: " + sItemValue + " does not exist. Add Item? Yes to add item, No to cancel import"))
                        {
                            string _desc = "", _uom = "";
                            decimal price = 0.0M;
                            foreach (JALRABEXListItemString item in lstMaps)
                            {
                                if (item.Text == "DetailDescription") _desc = dr.Cells[item.Value].Value.ToString();
                                else if (item.Text == "DetailUOM") _uom = dr.Cells[item.Value].Value.ToString();
                                else if (item.Text == "DetailPrice") price = JALRABEXConvert.ToDecimal(dr.Cells[item.Value].Value.ToString());
                            }


                            frmAddItem f = new frmAddItem(sItemValue, _desc, _uom, price, true);
                            DialogResult result = f.ShowDialog();
                            f.Dispose();

                            if (result == DialogResult.Cancel) return false;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    #endregion
                    
                    newRow["DetailItem"] = sItemValue;
                    drItem = CurrentAccess.buffer.bfItem.getRowByPK(sItemValue);
                    if (drItem != null)
                    {
                        newRow["DetailDescription"] = JALRABEXUtility.getItemDescription(sItemValue);
                        newRow["DetailUOM"] = drItem["sItemDtlUOM"].ToString();
                        if (_sDocuType == "IV" || _sDocuType == "DO" || _sDocuType == "QO") newRow["DetailPrice"] = JALRABEXConvert.ToDecimal(drItem["nItemDtlPrice"]);
                        else if (_sDocuType == "SI") newRow["DetailPrice"] = JALRABEXConvert.ToDecimal(drItem["nItemDtlCost"]);
                    }
                }

                string sDescription2 = "", sDescription3 = "";
                foreach (JALRABEXListItemString item in lstMaps)
                {

                    if (item.Text == "DetailItem")
                    {
                        continue;
                    }
                    else if (item.Text == "DetailDescription2")
                    {
                        sDescription2 = dr.Cells[item.Value].Value.ToString();
                    }
                    else if (item.Text == "DetailDescription3")
                    {
                        sDescription3 = dr.Cells[item.Value].Value.ToString();
                    }
                    else if (item.Value == "Matrix_H")
                    {
                        newRow[item.Text] = grdDataNew[e, 0].Value;
                    }
                    else if (item.Value == "Matrix_V")
                    {
                        newRow[item.Text] = dr.Cells[e].Value;
                    }
                    else if ((item.Text == "DetailQty" || item.Text == "DetailPrice"))
                    {
                        string result = "";
                        string value1 = dr.Cells[item.Value].Value.ToString();
                        for (int j = 0; j < value1.Length; j++) //Remove invaild characters such as " and $
                        {
                            char cLetter = value1[j];
                            if (cLetter == '0' || cLetter == '1' || cLetter == '2' || cLetter == '3' || cLetter == '4' || cLetter == '5' || cLetter == '6' || cLetter == '7' || cLetter == '8' || cLetter == '9' || cLetter == '.')
                                result += cLetter;
                        }
                        newRow[item.Text] = result;
                    }
                    else
                        newRow[item.Text] = dr.Cells[item.Value].Value;
                }
                // Extra descriptions are appended per output row, so every matrix row from one
                // source row gets the same suffix.
                if (sDescription2 != "") newRow["DetailDescription"] = newRow["DetailDescription"].ToString() + " " + sDescription2;
                if (sDescription3 != "") newRow["DetailDescription"] = newRow["DetailDescription"].ToString() + " " + sDescription3;

            }
            return true;
            #endregion
        }

        /// <summary>
        /// Runs only when Save Import Setting is checked. The dialog is prefilled with the name of
        /// the loaded setting, if there is one, and a saved setting whose name equals the name
        /// returned by the dialog is replaced.
        /// </summary>
        private void SaveImportSetting()
        {
            if (!chkSave.Checked) return;
            string sSettingName = "";
            if (nSetting != null)
            {
                foreach (XmlNode nChild in nSetting.ChildNodes)
                {
                    if (nChild.Name == "Name")
                    {
                        sSettingName = nChild.InnerText;
                        break;
                    }
                }
            }


            // The true argument and the single proposed name are passed to the dialog, whose OK
            // result supplies the name to save under.
            frmImportDetailSetting fIDS = new frmImportDetailSetting(true, new [] { sSettingName });
            if (fIDS.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                sSettingName = fIDS.SettingName;
                string sXMLFile = CurrentAccess.sConfigPath + "\\ImportSetting.xml";

                XmlDocument xmlDoc = new XmlDocument();
                if (!System.IO.File.Exists(sXMLFile))
                {
                    //If file doesnt exist yet
                    XmlDeclaration xmldecl;
                    // In a new document DocumentElement is null, so InsertBefore appends the
                    // declaration as the first node, ahead of the Settings root added next.
                    xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
                    XmlElement root = xmlDoc.DocumentElement;
                    xmlDoc.InsertBefore(xmldecl, root);

                    XmlElement xElement = xmlDoc.CreateElement(string.Empty, "Settings", string.Empty);
                    xmlDoc.AppendChild(xElement);

                    XmlElement xElementX = xmlDoc.CreateElement(string.Empty, "Setting", string.Empty);
                    xElement.AppendChild(xElementX);

                    addXmlElements(xmlDoc, xElementX, sSettingName);
                    xmlDoc.Save(sXMLFile);

                }
                else
                {
                    xmlDoc.Load(sXMLFile);

                    // Names are searched anywhere in the document. The first exact match has its
                    // whole parent <Setting> removed before the new one is appended.
                    XmlNodeList eNameList = xmlDoc.GetElementsByTagName("Name");

                    foreach (XmlNode eName in eNameList)
	                {
                        if (eName.InnerText == sSettingName)
                        {
                            // ChildNodes[1] is the Settings root in files written here, where the
                            // declaration is node 0.
                            xmlDoc.ChildNodes[1].RemoveChild(eName.ParentNode);
                            break;
                        }
	                }
           
                    XmlNode nodeSettings = xmlDoc.GetElementsByTagName("Settings")[0];
                    XmlElement xElementX = xmlDoc.CreateElement(string.Empty, "Setting", string.Empty);
                    nodeSettings.AppendChild(xElementX);

                    addXmlElements(xmlDoc, xElementX, sSettingName);
                    xmlDoc.Save(sXMLFile);
                
                }
            }

            // Disposed whether or not the user confirmed.
            fIDS.Dispose();

        }

        /// <summary>
        /// Appends a setting's children under main. Options are stored as empty elements whose
        /// presence alone means on, and the readers only check element names. An example result is
        /// &lt;Name&gt;A&lt;/Name&gt;&lt;ExcludeRows&gt;0|1&lt;/ExcludeRows&gt;&lt;HasHeader/&gt;&lt;IsMatrix&gt;2|3&lt;/IsMatrix&gt;&lt;Mapping&gt;F1~DetailItem|F4~DetailQty&lt;/Mapping&gt;.
        /// </summary>
        private void addXmlElements(XmlDocument doc, XmlElement main, string name)
        {
            XmlElement xName = doc.CreateElement(string.Empty, "Name", string.Empty);
            XmlText xValue = doc.CreateTextNode(name);
            xName.AppendChild(xValue);
            main.AppendChild(xName);

            //Rows Exclude
            string sValue = "";
            // Row indexes refer to grdData, the sheet as loaded, and are joined with "|". The
            // element is written only when at least one row is excluded.
            foreach (DataGridViewRow dgvr in grdData.Rows)
            {
                bool exclude = JALRABEXConvert.ToBoolean(dgvr.Tag);
                if (exclude)
                {
                    if (sValue == "") sValue += dgvr.Index.ToString();
                    else sValue += "|" + dgvr.Index.ToString();
                }
            }
            if (sValue != "")
            {
                XmlElement xRElement = doc.CreateElement(string.Empty, "ExcludeRows", string.Empty);
                XmlText xRValue = doc.CreateTextNode(sValue);
                xRElement.AppendChild(xRValue);
                main.AppendChild(xRElement);
            }

            //Column Exclude
            sValue = "";
            // Column indexes are written the same way. btnLoad_Click reads both lists back by
            // index, so they fit sheets with the same layout.
            foreach (DataGridViewColumn dgvr in grdData.Columns)
            {
                bool exclude = JALRABEXConvert.ToBoolean(dgvr.Tag);
                if (exclude)
                {
                    if (sValue == "") sValue += dgvr.Index.ToString();
                    else sValue += "|" + dgvr.Index.ToString();
                }
            }
            if (sValue != "")
            {
                XmlElement xCElement = doc.CreateElement(string.Empty, "ExcludeCols", string.Empty);
                XmlText xCValue = doc.CreateTextNode(sValue);
                xCElement.AppendChild(xCValue);
                main.AppendChild(xCElement);
            }

            if (chkHeader.Checked)
            {
                XmlElement xElement1 = doc.CreateElement(string.Empty, "HasHeader", string.Empty);
                main.AppendChild(xElement1);
            }
            if (chkMatrix.Checked)
            {
                XmlElement xElement1 = doc.CreateElement(string.Empty, "IsMatrix", string.Empty);
                string sValue1 = "";
                // IsMatrix is written even when no column is marked, in which case it has empty
                // text that populateNewGrid skips.
                foreach (int i in lstCellMatrix)
                {
                    if (sValue1 == "") sValue1 += i.ToString();
                    else sValue1 += "|" + i.ToString();
                }
                XmlText xValue1 = doc.CreateTextNode(sValue1);
                xElement1.AppendChild(xValue1);
                main.AppendChild(xElement1);
            }
            if (chkItem.Checked)
            {
                XmlElement xElement1 = doc.CreateElement(string.Empty, "HasItem", string.Empty);
                // Stores the default item's value, which setMapping selects again in cboItem.
                XmlText xValue1 = doc.CreateTextNode(JALRABEXCombobox.GetSelectedValueString(cboItem));
                xElement1.AppendChild(xValue1);
                main.AppendChild(xElement1);
            }
            if (chkNoQty.Checked)
            {
                XmlElement xElement1 = doc.CreateElement(string.Empty, "ExcludeZeroQty", string.Empty);
                main.AppendChild(xElement1);
            }
            if (chkDeleteExisting.Checked)
            {
                XmlElement xElement1 = doc.CreateElement(string.Empty, "Overwrite", string.Empty);
                main.AppendChild(xElement1);
            }

            sValue = "";
            // Each mapped row is written as Tag~field and the pairs are joined with "|". Unmapped
            // rows are left out.
            foreach (DataGridViewRow dgvr in grdMap.Rows)
            {
                string sValue1 = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)dgvr.Cells[1]);
                if (sValue1 == "") continue;
                if (sValue == "") sValue = sValue + dgvr.Cells[0].Tag.ToString() + "~" + sValue1;
                else sValue = sValue + "|" + dgvr.Cells[0].Tag.ToString() + "~" + sValue1;
            }
            
            if (sValue != "")
            {
                XmlElement xCElement = doc.CreateElement(string.Empty, "Mapping", string.Empty);
                XmlText xCValue = doc.CreateTextNode(sValue);
                xCElement.AppendChild(xCValue);
                main.AppendChild(xCElement);
            }

            
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel tells the caller that _dtData is not to be used.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #region Context Menu

        /// <summary>
        /// Decodes the menu text set in grdData_MouseClick. "Exclude Column" splits into "Exclude"
        /// and "Column", so the flag is set to an explicit value rather than toggled. The repaint
        /// then follows the same both-flags rule as changeImportArea.
        /// </summary>
        private void menuSelect_Click(object sender, EventArgs e)
        {
            ToolStripItem mi = (ToolStripItem)sender;
            // The row or column index that grdData_MouseClick stored before showing the menu.
            int iRowOrCol = JALRABEXConvert.ToInt32(cm.Tag);
            string[] split = mi.Text.Split(' ');

            if (split[1] == "Row")
            {
                if (split[0] == "Include") grdData.Rows[iRowOrCol].Tag = false;
                else if (split[0] == "Exclude") grdData.Rows[iRowOrCol].Tag = true;
                bool e2 = JALRABEXConvert.ToBoolean(grdData.Rows[iRowOrCol].Tag);
                for (int i = 0; i < grdData.Columns.Count; i++)
                {
                    if (!JALRABEXConvert.ToBoolean(grdData.Columns[i].Tag) && !e2)
                    {
                        grdData[i, iRowOrCol].Style.BackColor = SystemColors.Window;
                        grdData[i, iRowOrCol].Style.SelectionBackColor = SystemColors.Window;
                    }
                    else
                    {
                        grdData[i, iRowOrCol].Style.BackColor = Color.LightGray;
                        grdData[i, iRowOrCol].Style.SelectionBackColor = Color.LightGray;
                    }
                }
            }
            else if (split[1] == "Column")
            {
                if (split[0] == "Include") grdData.Columns[iRowOrCol].Tag = false;
                else if (split[0] == "Exclude") grdData.Columns[iRowOrCol].Tag = true;
                bool e2 = JALRABEXConvert.ToBoolean(grdData.Columns[iRowOrCol].Tag);
                for (int i = 0; i < grdData.Rows.Count; i++)
                {
                    bool bRowIndex = JALRABEXConvert.ToBoolean(grdData.Rows[i].Tag);
                    if (!e2 && !bRowIndex)
                    {
                        grdData[iRowOrCol, i].Style.BackColor = SystemColors.Window;
                        grdData[iRowOrCol, i].Style.SelectionBackColor = SystemColors.Window;
                    }
                    else
                    {
                        grdData[iRowOrCol, i].Style.BackColor = Color.LightGray;
                        grdData[iRowOrCol, i].Style.SelectionBackColor = Color.LightGray;
                    }
                }
            }
        }

        #endregion
        /// <summary>
        /// Lists the saved names sorted. On OK it resets every flag on the current sheet to
        /// included, stores the chosen &lt;Setting&gt; in nSetting and applies only its row and
        /// column exclusions here. Header, matrix, item, option and mapping parts are applied later
        /// by populateNewGrid and setMapping. Any error is ignored.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {


            string sXMLFile = CurrentAccess.sConfigPath + "\\ImportSetting.xml";
            if (!System.IO.File.Exists(sXMLFile))
            {
                JALRABEXMessageBox.Show("No Setting");
                return;
            }

            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(sXMLFile);

                XmlNodeList eNameList = xmlDoc.GetElementsByTagName("Name");
                string[] sNames = new string[eNameList.Count];

                for (int i = 0; i < eNameList.Count; i++)
                    sNames[i] = eNameList[i].InnerText;

                // Sorted only for display. The chosen name is matched by text against eNameList
                // below, so the order does not matter.
                Array.Sort(sNames);

                frmImportDetailSetting fIDS = new frmImportDetailSetting(false, sNames);
                if (fIDS.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Every flag is cleared first so that exclusions from before the load do not
                    // mix with the setting's own.
                    foreach (DataGridViewColumn dgvc in grdData.Columns)
                        dgvc.Tag = false;

                    foreach (DataGridViewRow dgvr in grdData.Rows)
                        dgvr.Tag = false;

                    // Only the first Setting whose Name matches is used.
                    foreach (XmlNode eName in eNameList)
                    {
                        if (eName.InnerText == fIDS.SettingName)
                        {
                            nSetting = eName.ParentNode;
                            break;
                        }
                    }

                    foreach (XmlNode nChild in nSetting.ChildNodes)
                    {
                        if (nChild.Name == "ExcludeRows")
                        {
                            string[] sRows = nChild.InnerText.Split(new[] { '|' });
                            foreach (string sRow in sRows)
                            {
                                // Entries that convert to -1 are skipped, and indexes beyond the
                                // current grid throw and are skipped by the catch.
                                int iRow = JALRABEXConvert.ToInt32(sRow, -1);
                                if (iRow == -1) continue;
                                try
                                {
                                    grdData.Rows[iRow].Tag = true;
                                }
                                catch { }
                            }
                        }
                        else if (nChild.Name == "ExcludeCols")
                        {
                            string[] sRows = nChild.InnerText.Split(new[] { '|' });
                            foreach (string sRow in sRows)
                            {
                                int iCol = JALRABEXConvert.ToInt32(sRow, -1);
                                if (iCol == -1) continue;
                                try
                                {
                                    grdData.Columns[iCol].Tag = true;
                                }
                                catch { }
                            }
                        }
                    }

                    // The row-by-row or column-by-column overload cannot be used here, because
                    // many flags changed at once.
                    changeImportArea();
                }
                fIDS.Dispose();

            }
            catch { }
        }

        /// <summary>
        /// Repaints every grdData cell from both flags: white only when neither its row nor its
        /// column is excluded. With row 0 and column 1 excluded in a 3×2 grid, cells (0,0), (1,0)
        /// and (1,1), written as column,row, turn grey.
        /// </summary>
        private void changeImportArea()
        {
            for (int i = 0; i < grdData.Rows.Count; i++)
            {
                bool bRowIndex = JALRABEXConvert.ToBoolean(grdData.Rows[i].Tag);
                for (int j = 0; j < grdData.Columns.Count; j++)
                {
                    if (!JALRABEXConvert.ToBoolean(grdData.Columns[j].Tag) && !bRowIndex)
                    {
                        grdData[j, i].Style.BackColor = SystemColors.Window;
                        grdData[j, i].Style.SelectionBackColor = SystemColors.Window;
                    }
                    else
                    {
                        grdData[j, i].Style.BackColor = Color.LightGray;
                        grdData[j, i].Style.SelectionBackColor = Color.LightGray;
                    }
                }
            }
        }
        #endregion


    }
}
