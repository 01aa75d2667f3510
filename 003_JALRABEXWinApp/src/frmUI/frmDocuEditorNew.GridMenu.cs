/*
 * Builds and edits the grid that forms a report body in the document editor. ShowBlankBody seeds
 * the grid with four blank rows and one column, hooks its events, loads the list of body templates
 * and binds the data. CreateContextMenuForDataGrid then builds the right-click menu from
 * PredefineColumns.xml. Each menu handler changes the grid, gives every new cell a
 * ReportDataGridViewTextBox in its Tag, and records an undo entry. Every handler works on the
 * position held in mDGViewColIndex and mDGViewRowIndex, so those fields must already hold the
 * clicked cell. After any insert or delete, ResetRowColumnIndex runs so each cell's stored indices
 * match the grid again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmDocuEditorNew : ccForm
    {
        #region Methods

        /// <summary>
        /// Builds the grid's context menu: Add Column (Left/Right), Add Row (Before/After), Delete
        /// (Column/Row) and ReOrder Columns. The column entries come from PredefineColumns.xml, and
        /// each entry's text is its Name attribute, which mnuItemLeft_Click later uses to look up
        /// the column definition.
        /// </summary>
        private void CreateContextMenuForDataGrid()
        {
            ContextMenu m = new ContextMenu();
            MenuItem mnuLeft = new MenuItem("Left");
            MenuItem mnuRight = new MenuItem("Right");

            XmlDocument mDocuments = new XmlDocument();
            // The file is read from the XML folder under CurrentAccess.sBinPath every time the
            // menu is built, so edits to it show up the next time the menu is created.
            mDocuments.Load(CurrentAccess.sBinPath + @"\XML\PredefineColumns.xml");

            // The document type picks the XML section. SOA uses SOA2 only when BodyColumns is
            // "SOABALANCEAGE" and SOA1 otherwise, JE uses JE, and every other type uses DOC.
            if (sType == "SOA")
            {
                XmlNodeList nodeList = mDocuments.GetElementsByTagName("SOA1");
                if (mPaperSize.BodyColumns == "SOAOUTSTANDAGE") nodeList = mDocuments.GetElementsByTagName("SOA1");
                else if (mPaperSize.BodyColumns == "SOABALANCEAGE") nodeList = mDocuments.GetElementsByTagName("SOA2");

                // Each child of every matching element becomes one entry under both Left and
                // Right, so the two submenus always list the same columns in the same order.
                foreach (XmlNode node in nodeList)
                {
                    foreach (XmlNode colnode in node.ChildNodes)
                    {
                        mnuLeft.MenuItems.Add(colnode.Attributes["Name"].Value, new EventHandler(mnuItemLeft_Click));
                        mnuRight.MenuItems.Add(colnode.Attributes["Name"].Value, new EventHandler(mnuItemRight_Click));
                    }
                }
            }
            else if (sType == "JE")
            {
                XmlNodeList nodeList = mDocuments.GetElementsByTagName("JE");

                foreach (XmlNode node in nodeList)
                {
                    foreach (XmlNode colnode in node.ChildNodes)
                    {
                        mnuLeft.MenuItems.Add(colnode.Attributes["Name"].Value, new EventHandler(mnuItemLeft_Click));
                        mnuRight.MenuItems.Add(colnode.Attributes["Name"].Value, new EventHandler(mnuItemRight_Click));
                    }
                }
            }
            else
            {
                XmlNodeList nodeList = mDocuments.GetElementsByTagName("DOC");

                foreach (XmlNode node in nodeList)
                {
                    foreach (XmlNode colnode in node.ChildNodes)
                    {
                        // In the DOC section a column is offered only to the types in its
                        // pipe-delimited DocuType list. For example, DocuType "|INV|DR|" matches
                        // sType "DR" because it contains "|DR|", but it does not match "D".
                        string docs = JALRABEXXml.GetAttributes(colnode, "DocuType");

                        if (docs.Contains("|" + sType + "|"))
                        {
                            mnuLeft.MenuItems.Add(colnode.Attributes["Name"].Value, new EventHandler(mnuItemLeft_Click));
                            mnuRight.MenuItems.Add(colnode.Attributes["Name"].Value, new EventHandler(mnuItemRight_Click));
                        }
                    }
                }
            }

            // The Left and Right submenus are added under Add Column only after they are filled,
            // so an empty XML section leaves them with no entries.
            MenuItem mnuAddCol = new MenuItem("Add Column");

            mnuAddCol.MenuItems.Add(mnuLeft);
            mnuAddCol.MenuItems.Add(mnuRight);
            m.MenuItems.Add(mnuAddCol);

            MenuItem mnuAddRow = new MenuItem("Add Row");
            mnuAddRow.Name = "mnuAddRow";
            mnuAddRow.MenuItems.Add("Before", new EventHandler(mnuItemBefore_Click));
            mnuAddRow.MenuItems.Add("After", new EventHandler(mnuItemAfter_Click));

            m.MenuItems.Add(mnuAddRow);

            MenuItem mnuDelete = new MenuItem("Delete");
            mnuDelete.Name = "mnuDelete";
            mnuDelete.MenuItems.Add("Column", new EventHandler(mnuDeleteColumn_Click));
            MenuItem mnuDeleteRow = mnuDelete.MenuItems.Add("Row", new EventHandler(mnuDeleteRow_Click));
            mnuDeleteRow.Name = "mnuDeleteRow";

            m.MenuItems.Add(mnuDelete);

            MenuItem mnuReOrder = new MenuItem("ReOrder Columns", new EventHandler(mnuReOrderColumn_Click));
            mnuReOrder.Name = "mnuReOrderColumns";
            m.MenuItems.Add(mnuReOrder);
            // Assigning the menu replaces any context menu the grid had before.
            dgvView.ContextMenu = m;
        }
     
        /// <summary>
        /// Prepares an empty report body. It sets the paper from the layout named in
        /// btnProperties.Tag, stores it in pnlPaper.Tag for the property grid, and adds four blank
        /// rows and one column to mDataTable. It then attaches the grid handlers, loads the body
        /// templates for the current type and builds the context menu. The grid is bound to the
        /// data last.
        /// </summary>
        private void ShowBlankBody()
        {
            PaperSize size = mPaperSize;

            // Line breaks are stripped from the tag text before it is used to look up the paper
            // size in XML.
            size.Paper = this.getPaperSizeFromXML(btnProperties.Tag.ToString().Replace(Environment.NewLine, ""));
            size.CheckedType = sType;            
            pnlPaper.Tag = size;
            propGrid.SelectedObject = (PaperSize)pnlPaper.Tag;
            RefreshLayout("pnlPaper");

            // The SOA footer panel starts with a default ageing format stored in its Tag.
            AgeingFormatClass cls = new AgeingFormatClass("Year", 1, "1", true);
            splSOAFooter.Panel1.Tag = cls;

            // Four rows and one column are added to the table before binding, so the blank body
            // starts as a 4×1 grid.
            mDataTable.Rows.Add(mDataTable.NewRow());
            mDataTable.Rows.Add(mDataTable.NewRow());
            mDataTable.Rows.Add(mDataTable.NewRow());
            mDataTable.Rows.Add(mDataTable.NewRow());
            mDataTable.Columns.Add();

            BindingSource bsource = new BindingSource();
            bsource.DataSource = mDataTable;
            // These handlers are attached before the DataSource is set, so DataBindingComplete and
            // the other events are already wired when binding fires them.
            dgvView.DataBindingComplete += mDataGridView_DataBindingComplete;
            dgvView.CellDoubleClick += mDataGridView_CellDoubleClick;
            dgvView.MouseClick += mDataGridView_MouseClick;
            dgvView.SelectionChanged += mDataGridView_SelectionChanged;
           
            dgvView.CellMouseClick += mDataGridView_CellMouseClick;
            dgvView.CellEndEdit += mDataGridView_CellEndEdit;
            dgvView.ColumnWidthChanged += mDataGridView_ColumnWidthChanged;
            dgvView.RowHeightChanged += mDataGridView_RowHeightChanged;
            dgvView.Paint += mDataGridView_Paint;
            // With AllowUserToAddRows off, the grid has no extra new-row line. As a result,
            // Rows.Count equals the table's row count, which the row handlers rely on when they
            // compare indices.
            dgvView.AllowUserToAddRows = false;
            dgvView.ColumnHeadersVisible = false;
            dgvView.RowHeadersVisible = false;
            dgvView.Dock = DockStyle.Fill;
            dgvView.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            mParentListString = new List<JALRABEXListItemString>();
            JALRABEX.BusinessLayer.BodyTemplate mBodyTemplate = new JALRABEX.BusinessLayer.BodyTemplate(CurrentAccess.cnPublic);
            mBodyTemplate.WhereFilter = JALRABEX.BusinessLayer.BodyTemplate.WhereFilters.VALNOLIAWhereCustom;

            // The filter picks templates by body kind: MJOURNAL for JE, STATEMENT for SOA,
            // MDOCUMENT for everything else. They are read in sBodyName order into
            // mParentListString.
            if (sType == "JE") mBodyTemplate.VALNOLIAWhereCustom = " WHERE sBodyDocu = 'MJOURNAL' ";
            else if (sType == "SOA") mBodyTemplate.VALNOLIAWhereCustom = " WHERE sBodyDocu = 'STATEMENT' ";
            else mBodyTemplate.VALNOLIAWhereCustom = " WHERE sBodyDocu = 'MDOCUMENT' ";
            mBodyTemplate.OrderByFilter = JALRABEX.BusinessLayer.BodyTemplate.OrderByFilters.VALNOLIAOrderByCustom; mBodyTemplate.VALNOLIAOrderByCustom = "sBodyName";
            mBodyTemplate.Open(false);
            while (mBodyTemplate.Read()) mParentListString.Add(new JALRABEXListItemString(mBodyTemplate.sBodyCode, mBodyTemplate.sBodyName));

            ReportDataGridView pGridView = new ReportDataGridView();
            // The grid's Parent is the Value of the last template in the list, which is the last
            // one when sorted by body name.
            pGridView.Parent = mParentListString[mParentListString.Count - 1].Value;

            // SOA bodies are drawn with no grid lines. They also take their BodyColumns from the
            // first entry of l_BodyList when one exists, and mIsLoadingBody is raised while the
            // body loads.
            if (sType == "SOA")
            {
                pGridView.VerticalLinePx = 0;
                pGridView.HorizontalLinePx = 0;

                mIsLoadingBody = true;
                if (l_BodyList.Count > 0) mPaperSize.BodyColumns = l_BodyList[0].Value;
            }

            // Runs with the BodyColumns value as it stands here, so for SOA it sees the value just
            // taken from l_BodyList.
            ConvertEditorValue.LoadNameValeListTable(sType, mPaperSize.BodyColumns);

            // The ReportDataGridView settings object is kept in the grid's Tag, and the property
            // grid edits that object directly.
            dgvView.Tag = pGridView;
            this.CreateContextMenuForDataGrid();
            pnlBody.Controls.Add(dgvView);
            // Bound last, with its handlers attached and its Tag set: DataBindingComplete builds each cell's settings.
            dgvView.DataSource = bsource;

            this.propGrid.SelectedObject = dgvView.Tag;
            this.propGrid.Refresh();

            // Runs the property-changed handler once with null arguments, so the settings now
            // shown are applied to the layout.
            propGrid_PropertyValueChanged(null, null);
        }

        /// <summary>
        /// Inserts a new column to the left of the clicked column. Afterwards the clicked column
        /// sits at mDGViewColIndex + 1 (nIndex). Each new cell gets a ReportDataGridViewTextBox
        /// sized from the cell in centimetres, using the cell's font and the borders of the
        /// neighbouring cell. If a predefined column was chosen, its header, detail and footer text
        /// from the XML is filled in.
        /// </summary>
        private void mnuItemLeft_Click(object sender, EventArgs e)
        {
            DataGridViewTextBoxColumn dgvColumn = new DataGridViewTextBoxColumn();

            // Inserting shifts every column at or after mDGViewColIndex one place to the right,
            // which is why the old column is now read at nIndex.
            dgvView.Columns.Insert(mDGViewColIndex, dgvColumn);

            List<ReportDataGridViewTextBox> mListReportDataGridViewTextBox = new List<ReportDataGridViewTextBox>();
            int nIndex = mDGViewColIndex + 1;

            foreach (DataGridViewRow row in dgvView.Rows)
            {
                // New cells may have no explicit font. They get the grid's font family and size
                // with Pixel units, so the size copied below is in pixels.
                if (row.Cells[mDGViewColIndex].Style.Font == null)
                {
                    dgvView[mDGViewColIndex, row.Index].Style.Font =
                        new Font(dgvView.Font.FontFamily, dgvView.Font.Size, FontStyle.Regular, GraphicsUnit.Pixel);
                }
                ReportDataGridViewTextBox mDataGridViewTextBox = new ReportDataGridViewTextBox();

                ReportDataGridViewTextBox mTempDataGridViewTextBox = new ReportDataGridViewTextBox();

                // When the neighbouring cell has no settings object, a fresh default one is used,
                // so the new cell gets default borders.
                if (row.Cells[nIndex].Tag != null)
                    mTempDataGridViewTextBox = (ReportDataGridViewTextBox)row.Cells[nIndex].Tag;

                // The cell's pixel width and height are converted to centimetres, the unit the
                // stored size uses.
                mDataGridViewTextBox.Size = new SizeClass(mUnit.UnitConvertTo(row.Cells[mDGViewColIndex].Size.Width, UnitTypes.Px, UnitTypes.Cm).Value,
                    mUnit.UnitConvertTo(row.Cells[mDGViewColIndex].Size.Height, UnitTypes.Px, UnitTypes.Cm).Value);

                mDataGridViewTextBox.Font.FontFamily = row.Cells[mDGViewColIndex].Style.Font.FontFamily.Name;
                mDataGridViewTextBox.Font.FontSize = (decimal)row.Cells[mDGViewColIndex].Style.Font.Size;
                mDataGridViewTextBox.BorderStyle = new BorderStyleClass(mTempDataGridViewTextBox.BorderStyle.Default, mTempDataGridViewTextBox.BorderStyle.Left, mTempDataGridViewTextBox.BorderStyle.Right, mTempDataGridViewTextBox.BorderStyle.Top, mTempDataGridViewTextBox.BorderStyle.Bottom);
                mDataGridViewTextBox.RowIndex = row.Index;
                mDataGridViewTextBox.ColumnIndex = mDGViewColIndex;
                row.Cells[mDGViewColIndex].Tag = mDataGridViewTextBox;
                
                row.Cells[mDGViewColIndex].Value = string.Empty;
                
                mListReportDataGridViewTextBox.Add(mDataGridViewTextBox);
            }

            // The clicked menu item's text is the column Name from the XML. "EmptyColumn" skips
            // the text lookup and leaves every cell blank.
            string sName = ((MenuItem)sender).Text;

            if (sName != "EmptyColumn")
            {
                XmlDocument mTempDocuments = new XmlDocument();
                mTempDocuments.Load(CurrentAccess.sBinPath + @"\XML\PredefineColumns.xml");
                XmlNodeList colNodes;

                // This picks the same section that CreateContextMenuForDataGrid used, so the Name
                // selected from the menu is searched in the section it came from.
                if (sType == "SOA")
                {
                    XmlElement element = (XmlElement)mTempDocuments.GetElementsByTagName("SOA1")[0];
                    colNodes = element.SelectNodes(string.Format("Column[@Name='{0}']", sName));
                    if (mPaperSize.BodyColumns == "SOAOUTSTANDAGE")
                    {
                        element = (XmlElement)mTempDocuments.GetElementsByTagName("SOA1")[0];
                        colNodes = element.SelectNodes(string.Format("Column[@Name='{0}']", sName));
                    }
                    else if (mPaperSize.BodyColumns == "SOABALANCEAGE")
                    {
                        element = (XmlElement)mTempDocuments.GetElementsByTagName("SOA2")[0];
                        colNodes = element.SelectNodes(string.Format("Column[@Name='{0}']", sName));
                    }
                }
                else if (sType == "JE")
                {
                    XmlElement element = (XmlElement)mTempDocuments.GetElementsByTagName("JE")[0];
                    colNodes = element.SelectNodes(string.Format("Column[@Name='{0}']", sName));
                }
                else
                {
                    XmlElement element = (XmlElement)mTempDocuments.GetElementsByTagName("DOC")[0];
                    colNodes = element.SelectNodes(string.Format("Column[@Name='{0}']", sName));
                }

                // Separate counters track each row's position within its own section. For example,
                // rows tagged Header, Header, Details, Footer query Header Row0 and Row1, then
                // Detail Row0, then Footer Row0. Rows with no Tag are skipped and advance no
                // counter.
                int rows = 0;
                int details = 0;
                int footer = 0;

                foreach (DataGridViewRow row in dgvView.Rows)
                {
                    if (row.Tag != null)
                    {
                        if (row.Tag.ToString() == "Header")
                        {
                            XmlNodeList rowNodes = colNodes[0].SelectNodes(
                                string.Format("Row[@Name='{0}' and @Type='{1}']", "Header", "Row" + rows.ToString()));
                            if (rowNodes.Count > 0)
                            {
                                // When a matching Row node exists, the cell value and its settings
                                // object both get the XML text, with 5 left and 2 top padding.
                                // When none exists, the cell stays blank.
                                row.Cells[mDGViewColIndex].Value = rowNodes[0].InnerText;
                                ((ReportDataGridViewTextBox)row.Cells[mDGViewColIndex].Tag).Text = rowNodes[0].InnerText;
                                ((ReportDataGridViewTextBox)row.Cells[mDGViewColIndex].Tag).Padding.Left = 5;
                                ((ReportDataGridViewTextBox)row.Cells[mDGViewColIndex].Tag).Padding.Top = 2;
                            }
                            // The counter moves on even when no Row node matched, so the next row
                            // of the section still looks for the next RowN.
                            rows += 1;
                        }
                        else if (row.Tag.ToString() == "Details")
                        {
                            XmlNodeList rowNodes = colNodes[0].SelectNodes(
                                string.Format("Row[@Name='{0}' and @Type='{1}']", "Detail", "Row" + details.ToString()));
                            if (rowNodes.Count > 0)
                            {
                                row.Cells[mDGViewColIndex].Value = rowNodes[0].InnerText;
                                ((ReportDataGridViewTextBox)row.Cells[mDGViewColIndex].Tag).Text = rowNodes[0].InnerText;
                                ((ReportDataGridViewTextBox)row.Cells[mDGViewColIndex].Tag).Padding.Left = 5;
                                ((ReportDataGridViewTextBox)row.Cells[mDGViewColIndex].Tag).Padding.Top = 2;
                            }
                            details += 1;
                        }
                        else if (row.Tag.ToString() == "Footer")
                        {
                            XmlNodeList rowNodes = colNodes[0].SelectNodes(
                                string.Format("Row[@Name='{0}' and @Type='{1}']", "Footer", "Row" + footer.ToString()));
                            if (rowNodes.Count > 0)
                            {
                                row.Cells[mDGViewColIndex].Value = rowNodes[0].InnerText;
                                ((ReportDataGridViewTextBox)row.Cells[mDGViewColIndex].Tag).Text = rowNodes[0].InnerText;
                                ((ReportDataGridViewTextBox)row.Cells[mDGViewColIndex].Tag).Padding.Left = 5;
                                ((ReportDataGridViewTextBox)row.Cells[mDGViewColIndex].Tag).Padding.Top = 2;
                            }
                            footer += 1;
                        }
                    }
                }
            }

            // The insert moved every later column, so all stored indices are rewritten before the
            // undo entry is recorded.
            ResetRowColumnIndex();

            // A new action pushes one undo level and clears the redo history. The recorded entry
            // holds the inserted column and its cell settings so the insert can be reversed.
            UnDoObject._UndocommandLevels.Push(1);
            UnDoObject._RedocommandLevels.Clear();
            UnDoObject.InsertInUnDoRedoForDataGridColumnInsert(dgvView, dgvView.Columns[mDGViewColIndex], mListReportDataGridViewTextBox);

            DataGridViewSizeChange(dgvView);
            // Both the new column and the shifted original are rebound, since each column's width
            // and position changed.
            BindPropertyByDataGridViewColumn(dgvView, mDGViewColIndex);
            BindPropertyByDataGridViewColumn(dgvView, nIndex);
        }

        /// <summary>
        /// Inserts a row above the clicked row, in the same section as that row. When the clicked
        /// row is the last one, the new row is always tagged "Footer". The row is added to
        /// mDataTable, and the bound grid shows it at mDGViewRowIndex, pushing the clicked row
        /// down.
        /// </summary>
        private void mnuItemBefore_Click(object sender, EventArgs e)
        {
            string sRowName = "";

            if (mDGViewRowIndex == dgvView.Rows.Count - 1) sRowName = "Footer";
            else sRowName = dgvView.Rows[mDGViewRowIndex].Tag.ToString();

            DataRow dRow = mDataTable.NewRow();
            mDataTable.Rows.InsertAt(dRow, mDGViewRowIndex);

            // After the insert, the new row sits at mDGViewRowIndex, so its section tag and cell
            // settings are set at that index.
            dgvView.Rows[mDGViewRowIndex].Tag = sRowName;

            // Only Header rows can be resized by the user; new rows in other sections get a fixed
            // height.
            if (sRowName != "Header") dgvView.Rows[mDGViewRowIndex].Resizable = DataGridViewTriState.False;

            List<ReportDataGridViewTextBox> mListReportDataGridViewTextBox = new List<ReportDataGridViewTextBox>();

            UnDoObject._UndocommandLevels.Push(1);
            UnDoObject._RedocommandLevels.Clear();

            foreach (DataGridViewColumn dgvColumn in dgvView.Columns)
            {
                if (dgvView.Rows[mDGViewRowIndex].Cells[dgvColumn.Index].Style.Font == null)
                {
                    dgvView[dgvColumn.Index, mDGViewRowIndex].Style.Font = new Font(dgvView.Font.FontFamily, dgvView.Font.Size, FontStyle.Regular, GraphicsUnit.Pixel);
                }

                ReportDataGridViewTextBox mDataGridViewTextBox = new ReportDataGridViewTextBox();
                mDataGridViewTextBox.Size = new SizeClass(mUnit.UnitConvertTo(dgvView.Rows[mDGViewRowIndex].Cells[dgvColumn.Index].Size.Width, UnitTypes.Px, UnitTypes.Cm).Value, mUnit.UnitConvertTo(dgvView.Rows[mDGViewRowIndex].Cells[dgvColumn.Index].Size.Height, UnitTypes.Px, UnitTypes.Cm).Value);
                mDataGridViewTextBox.Font.FontFamily = dgvView.Rows[mDGViewRowIndex].Cells[dgvColumn.Index].Style.Font.FontFamily.Name;
                mDataGridViewTextBox.Font.FontSize = (decimal)dgvView.Rows[mDGViewRowIndex].Cells[dgvColumn.Index].Style.Font.Size;
                mDataGridViewTextBox.ColumnIndex = dgvColumn.Index;
                mDataGridViewTextBox.RowIndex = mDGViewRowIndex + 1;
                dgvView.Rows[mDGViewRowIndex].Cells[dgvColumn.Index].Tag = mDataGridViewTextBox;
                dgvView.Rows[mDGViewRowIndex].Cells[dgvColumn.Index].Value = string.Empty;

                mListReportDataGridViewTextBox.Add(mDataGridViewTextBox);
            }

            // Whatever RowIndex was set in the loop above, this call rewrites it from each cell's
            // real position.
            ResetRowColumnIndex();

            // The undo entry keeps the DataRow, its index, the cell settings and the section name,
            // so undo can remove the row and redo can put it back in the same section.
            UnDoObject.InsertInUnDoRedoForDataGridRowInsert(dgvView, mDataTable, dRow, mDGViewRowIndex, mListReportDataGridViewTextBox, sRowName);

            // Runs after the row is filled in, so the size refresh sees the new row's cells.
            DataGridViewSizeChange(dgvView);
        }

        /// <summary>
        /// Inserts a row below the clicked row, in the same section. This is refused for rows with
        /// no Tag and for the last table row. In those cases the user is told to use Before, and no
        /// row or undo entry is added.
        /// </summary>
        private void mnuItemAfter_Click(object sender, EventArgs e)
        {
            if (dgvView.Rows[mDGViewRowIndex].Tag != null)
            {
                string sRowName = dgvView.Rows[mDGViewRowIndex].Tag.ToString();
                int iRowHeight = dgvView.Rows[mDGViewRowIndex].Height;

                DataRow dRow = mDataTable.NewRow();

                // For example, with 5 rows, clicking row index 4 is refused, while clicking index
                // 3 inserts the new row at index 4.
                if (mDGViewRowIndex == mDataTable.Rows.Count - 1)
                    MessageBox.Show("Please add row by using 'Before' instead of 'After'", "Adding Row", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else
                {
                    mDataTable.Rows.InsertAt(dRow, mDGViewRowIndex + 1);
                    // The new row is at mDGViewRowIndex + 1 after InsertAt, so every later step
                    // works on that index.
                    dgvView.Rows[mDGViewRowIndex + 1].Tag = sRowName;

                    if (sRowName != "Header") dgvView.Rows[mDGViewRowIndex + 1].Resizable = DataGridViewTriState.False;
                    List<ReportDataGridViewTextBox> mListReportDataGridViewTextBox = new List<ReportDataGridViewTextBox>();

                    UnDoObject._UndocommandLevels.Push(1);
                    UnDoObject._RedocommandLevels.Clear();

                    foreach (DataGridViewColumn dgvColumn in dgvView.Columns)
                    {
                        if (dgvView.Rows[mDGViewRowIndex + 1].Cells[dgvColumn.Index].Style.Font == null)
                        {
                            dgvView[dgvColumn.Index, mDGViewRowIndex + 1].Style.Font = new Font(dgvView.Font.FontFamily, dgvView.Font.Size, FontStyle.Regular, GraphicsUnit.Pixel);
                        }

                        ReportDataGridViewTextBox mDataGridViewTextBox = new ReportDataGridViewTextBox();
                        mDataGridViewTextBox.Size = new SizeClass(mUnit.UnitConvertTo(dgvView.Rows[mDGViewRowIndex + 1].Cells[dgvColumn.Index].Size.Width, UnitTypes.Px, UnitTypes.Cm).Value, mUnit.UnitConvertTo(dgvView.Rows[mDGViewRowIndex + 1].Cells[dgvColumn.Index].Size.Height, UnitTypes.Px, UnitTypes.Cm).Value);
                        mDataGridViewTextBox.Font.FontFamily = dgvView.Rows[mDGViewRowIndex + 1].Cells[dgvColumn.Index].Style.Font.FontFamily.Name;
                        mDataGridViewTextBox.Font.FontSize = (decimal)dgvView.Rows[mDGViewRowIndex + 1].Cells[dgvColumn.Index].Style.Font.Size;
                        mDataGridViewTextBox.ColumnIndex = dgvColumn.Index;
                        mDataGridViewTextBox.RowIndex = mDGViewRowIndex + 1;
                        dgvView.Rows[mDGViewRowIndex + 1].Cells[dgvColumn.Index].Tag = mDataGridViewTextBox;
                        dgvView.Rows[mDGViewRowIndex + 1].Cells[dgvColumn.Index].Value = string.Empty;

                        mListReportDataGridViewTextBox.Add(mDataGridViewTextBox);
                    }
                    ResetRowColumnIndex();

                    UnDoObject.InsertInUnDoRedoForDataGridRowInsert(dgvView, mDataTable, dRow, mDGViewRowIndex + 1, mListReportDataGridViewTextBox, sRowName);
                }

                // The size refresh runs even when the insert was refused, since it sits outside
                // the else branch.
                DataGridViewSizeChange(dgvView);
            }
            else
                MessageBox.Show("Please add row by using 'Before' instead of 'After'", "Adding Row", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Deletes the clicked column after the user confirms. The grid must keep at least one
        /// column: with one column left, an error is shown and nothing changes. The confirmation
        /// names the column by its value in row 0.
        /// </summary>
        private void mnuDeleteColumn_Click(object sender, EventArgs e)
        {
            if (dgvView.Columns.Count > 1)
            {
                if (MessageBox.Show("Are you sure want to delete " + dgvView.Rows[0].Cells[mDGViewColIndex].Value + " column?", "Deleting Column!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    UnDoObject._UndocommandLevels.Push(1);
                    UnDoObject._RedocommandLevels.Clear();

                    List<ReportDataGridViewTextBox> mListReportDataGridViewTextBox = new List<ReportDataGridViewTextBox>();

                    // The cell settings are collected before the column is removed, so undo can
                    // restore them. Cells with no Tag are left out.
                    foreach (DataGridViewRow row in dgvView.Rows)
                    {
                        if (row.Cells[mDGViewColIndex].Tag != null)
                            mListReportDataGridViewTextBox.Add((ReportDataGridViewTextBox)row.Cells[mDGViewColIndex].Tag);
                    }

                    // The undo entry is recorded while the column is still in the grid.
                    UnDoObject.InsertInUnDoRedoForDataGridColumnDelete(dgvView, dgvView.Columns[mDGViewColIndex], mListReportDataGridViewTextBox);

                    // The display position is read before removal, because afterwards the column
                    // is gone.
                    int iDisIndex = dgvView.Columns[mDGViewColIndex].DisplayIndex;
                    dgvView.Columns.RemoveAt(mDGViewColIndex);
                    ResetRowColumnIndex();
                    this.DataGridSizing();
                    // The selected index moves one column left after the delete. When the deleted
                    // column was shown first, the property grid is rebound to column 0.
                    mDGViewColIndex--;
                    if (iDisIndex == 0) BindPropertyByDataGridViewColumn(dgvView, iDisIndex);
                }
            }
            else
                MessageBox.Show("This column cannot remove. Report body must have at least one column!", "Error in deleting column!", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Deletes the clicked row after the user confirms. Rows with no Tag cannot be deleted. A
        /// Header or Details row is removed only if another row in the same section remains, while
        /// a Footer row can always be removed.
        /// </summary>
        private void mnuDeleteRow_Click(object sender, EventArgs e)
        {
            if (dgvView.Rows[mDGViewRowIndex].Tag != null)
            {
                int iLimit = 0;

                // Counts the rows in the clicked row's section. For example, two Details rows give
                // 2, so deleting is allowed, while a single Header row gives 1, so it is refused.
                foreach (DataGridViewRow row in dgvView.Rows)
                {
                    if (row.Tag != null)
                    {
                        if (row.Tag.ToString() == dgvView.Rows[mDGViewRowIndex].Tag.ToString())
                            iLimit += 1;
                    }
                }

                if (iLimit > 1 || dgvView.Rows[mDGViewRowIndex].Tag.ToString() == "Footer")
                {
                    if (MessageBox.Show("Are you sure want to delete " + dgvView.Rows[mDGViewRowIndex].Tag.ToString() + " Row?", "Deleting Row!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        UnDoObject._UndocommandLevels.Push(1);
                        UnDoObject._RedocommandLevels.Clear();

                        List<ReportDataGridViewTextBox> mListReportDataGridViewTextBox = new List<ReportDataGridViewTextBox>();

                        foreach (DataGridViewColumn dgvColumn in dgvView.Columns)
                        {
                            if (dgvView[dgvColumn.Index, mDGViewRowIndex].Tag != null)
                                mListReportDataGridViewTextBox.Add((ReportDataGridViewTextBox)dgvView[dgvColumn.Index, mDGViewRowIndex].Tag);
                        }

                        // The undo entry takes the table row, its index, the cell settings and the
                        // section tag before the grid row is removed.
                        UnDoObject.InsertInUnDoRedoForDataGridRowDelete(dgvView, mDataTable, mDataTable.Rows[mDGViewRowIndex], mDGViewRowIndex, mListReportDataGridViewTextBox, dgvView.Rows[mDGViewRowIndex].Tag.ToString());

                        // The row is removed through the grid, which is bound to mDataTable, and
                        // later indices shift up, so ResetRowColumnIndex and the resize follow.
                        dgvView.Rows.RemoveAt(mDGViewRowIndex);
                        ResetRowColumnIndex();
                        this.DataGridSizing();
                    }
                }
                else
                    MessageBox.Show("This row cannot remove. Report body must have at least one row for " + dgvView.Rows[mDGViewRowIndex].Tag.ToString() + " !", "Error in deleting Row!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                MessageBox.Show("The system row cannot remove!", "Error in deleting Row!", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Walks every cell and writes its current row and column into its settings object, so the
        /// stored indices match the grid after inserts and deletes shift them. Cells with no Tag
        /// are skipped.
        /// </summary>
        private void ResetRowColumnIndex()
        {
            foreach (DataGridViewRow row in dgvView.Rows)
            {
                foreach (DataGridViewColumn dgvColumn in dgvView.Columns)
                {
                    if (row.Cells[dgvColumn.Index].Tag != null)
                    {
                        ReportDataGridViewTextBox rCell = (ReportDataGridViewTextBox)row.Cells[dgvColumn.Index].Tag;
                        rCell.RowIndex = row.Index;
                        rCell.ColumnIndex = dgvColumn.Index;
                    }
                }
            }
        }
        #endregion
    }
}
