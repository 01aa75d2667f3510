/*
 * Event handlers for a report designer form, organised into three regions. The export handler
 * writes the current report definition to an XML file the user picks. It builds that file from the
 * PaperSize held in the paper panel's Tag, the report bytes, the stored parameter, query and
 * enquiry markup, and the menu form list. The grid key handler applies alignment or font-size
 * steps to selected tagged cells, records undo entries and keeps the property grid in step. The
 * remaining handlers end column reordering after one move, restack header and footer images, let
 * the user edit the code string in a dialog, and dispose designer components.
 */
#region Using Directives

using System;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;

#endregion
namespace JALRABEX.WinApp.frmUI
{
    public partial class frmRptSysNew : JALRABEX.WinApp.JALRABEXFormBase
    {
        #region DataGridView

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Stays empty if the dialog is cancelled, and the empty check below then returns
            // before anything is built or written.
            string _strFile = string.Empty;

            SaveFileDialog _objSFD = new SaveFileDialog();
            _objSFD.InitialDirectory = "C";
            _objSFD.Title = "Select location";
            _objSFD.Filter = "XML Files (*.xml)|*.xml";
            // With OverwritePrompt set, the dialog itself asks before replacing an existing file,
            // so Save further down overwrites without asking again.
            _objSFD.OverwritePrompt = true;
            if (_objSFD.ShowDialog() == DialogResult.OK)
                _strFile = _objSFD.FileName;

            if (_strFile == string.Empty)
                return;

            XmlDocument _objDoc = new XmlDocument();
            // The declaration is version 1.0 with no encoding or standalone attribute, and it must
            // be appended before the root element.
            XmlDeclaration _objDec = _objDoc.CreateXmlDeclaration("1.0", null, null);
            _objDoc.AppendChild(_objDec);

            XmlElement _xmlReport = _objDoc.CreateElement("Reports");
            _objDoc.AppendChild(_xmlReport);

            // Precondition: pnlPaper.Tag must hold a PaperSize, because its Code, Type and Name
            // fill the header elements below.
            PaperSize _objPaperSize = (PaperSize)pnlPaper.Tag;

            #region Report1

            XmlElement _xmlElementReport = _objDoc.CreateElement("Report");

            XmlAttribute _objType = _objDoc.CreateAttribute("Type");
            _objType.Value = "CUSTOM2";
            _xmlElementReport.Attributes.Append(_objType);

            //Header
            XmlElement _confighead = _objDoc.CreateElement("ReportHeader");

            XmlElement _focusItemPos = _objDoc.CreateElement("ReportCode");
            _focusItemPos.InnerText = _objPaperSize.Code;
            _confighead.AppendChild(_focusItemPos);

            //Type
            XmlElement _configform = _objDoc.CreateElement("ReportType");
            _configform.InnerText = _objPaperSize.Type;
            _confighead.AppendChild(_configform);

            //Name
            XmlElement _configcontroller = _objDoc.CreateElement("ReportName");
            _configcontroller.InnerText = _objPaperSize.Name;
            _confighead.AppendChild(_configcontroller);

            XmlElement _ConfigReportRDLC = _objDoc.CreateElement("ReportRdlc");
            // The report bytes are decoded as UTF-8 and set as InnerText, so any markup they
            // contain is escaped as character data on save rather than nested as elements.
            _ConfigReportRDLC.InnerText = GetString(GetReportBytes());
            _confighead.AppendChild(_ConfigReportRDLC);

            _xmlElementReport.AppendChild(_confighead);

            //Parameters
            XmlElement _configParams = _objDoc.CreateElement("ReportParameters");
            // InnerXml parses the stored string as an XML fragment, and malformed content throws
            // an XmlException. This happens before Save, so no file is written in that case; the
            // same holds for the query and enquiry strings below.
            _configParams.InnerXml = mParameterString;
            _xmlElementReport.AppendChild(_configParams);

            //Queries
            XmlElement _configQueries = _objDoc.CreateElement("ReportQueries");
            _configQueries.InnerXml = mQueryString;
            _xmlElementReport.AppendChild(_configQueries);

            //Enquiry
            XmlElement _configReportQueries = _objDoc.CreateElement("ReportEnquiry");
            _configReportQueries.InnerXml = mReportString;
            _xmlElementReport.AppendChild(_configReportQueries);

            //Menu
            XmlElement _configReportMenu = _objDoc.CreateElement("ReportMenu");
            // Starts the menu element empty; if MenuList has no entries, an empty ReportMenu
            // element is still written.
            _configReportMenu.InnerText = string.Empty;
            foreach (CustomReportMenu _objRow in BLreg.MenuList)
            {
                // InnerXml is re-read and re-parsed on every pass, with the form name spliced in
                // as raw markup. For example, forms A then B give two ReportForm children, A first
                // and B second.
                _configReportMenu.InnerXml = _configReportMenu.InnerXml + "<ReportForm>" + _objRow.sFormName + "</ReportForm>";
            }
            _xmlElementReport.AppendChild(_configReportMenu);

            _xmlReport.AppendChild(_xmlElementReport);

            #endregion

            // The document is only written after every element has been built, so an exception
            // above leaves no partial file.
            _objDoc.Save(_strFile);

            // Shown only after Save returns, so it confirms the file was written.
            JALRABEXMessageBox.Show("Export Document Setting Completed");
        }

        private static string GetString(byte[] bytes)
        {
            // Used by the export to turn the report bytes into text. A null array makes
            // Encoding.GetString throw ArgumentNullException.
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        private void dgvView_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData carries the modifier keys as well, so each case matches only the exact
            // Ctrl+Shift combination. Unlisted keys fall through with no effect and push no undo
            // level.
            switch (e.KeyData)
            {
                case (Keys.Control | Keys.Shift | Keys.E):
                    {
                        // One undo level is pushed per keystroke, holding the count of selected
                        // cells that have a Tag, so one undo covers the whole selection. Redo is
                        // cleared because a new edit ends the redo history.
                        UnDoObject._UndocommandLevels.Push(dgvView.SelectedCells.Cast<DataGridViewCell>().Count(c => c.Tag != null));
                        // Example: if 3 cells are selected and 2 have a Tag, 2 is pushed and the
                        // loop inserts two undo entries.
                        UnDoObject._RedocommandLevels.Clear();

                        foreach (DataGridViewCell _objCell in dgvView.SelectedCells)
                        {
                            // Untagged cells are skipped here, which keeps the entry count equal
                            // to the number pushed above.
                            if (_objCell.Tag != null)
                            {
                                ReportDataGridViewTextBox _objObject = (ReportDataGridViewTextBox)_objCell.Tag;
                                // Recorded before the change so the old TextAlign is captured. The
                                // empty second argument marks TextAlign as a property of the text
                                // box itself rather than of a nested object.
                                UnDoObject.InsertInUnDoRedoForDataGridTextBoxProperty(_objObject, "TextAlign", string.Empty, _objObject.TextAlign, ReportTextAlign.Center.ToString());
                                _objObject.TextAlign = ReportTextAlign.Center.ToString();
                                // The cell style is set by hand to match the model value.
                                // Alignment is always the Top variant, so vertical placement is
                                // unchanged by these shortcuts.
                                _objCell.Style.Alignment = DataGridViewContentAlignment.TopCenter;

                                // Precondition: propGrid must have a selected object whenever a
                                // tagged cell is selected, since GetType is called on it.
                                // Reassigning SelectedObject makes the grid show the new value.
                                if (propGrid.SelectedObject.GetType() == typeof(ReportMultiDataGridViewTextBox))
                                {
                                    ReportMultiDataGridViewTextBox _objSelectedObject = (ReportMultiDataGridViewTextBox)propGrid.SelectedObject;
                                    _objSelectedObject.TextAlign = ReportTextAlign.Center.ToString();
                                    propGrid.SelectedObject = _objSelectedObject;
                                }
                                else if (propGrid.SelectedObject.GetType() == typeof(ReportDataGridViewTextBox))
                                {
                                    ReportDataGridViewTextBox _objSelectedObject = (ReportDataGridViewTextBox)propGrid.SelectedObject;
                                    _objSelectedObject.TextAlign = ReportTextAlign.Center.ToString();
                                    propGrid.SelectedObject = _objSelectedObject;
                                }
                            }
                        }
                        break;
                    }
                case (Keys.Control | Keys.Shift | Keys.R):
                    {
                        UnDoObject._UndocommandLevels.Push(dgvView.SelectedCells.Cast<DataGridViewCell>().Count(c => c.Tag != null));
                        UnDoObject._RedocommandLevels.Clear();

                        foreach (DataGridViewCell _objCell in dgvView.SelectedCells)
                        {
                            if (_objCell.Tag != null)
                            {
                                ReportDataGridViewTextBox _objObject = (ReportDataGridViewTextBox)_objCell.Tag;
                                // Same pattern as the centre case, but with right alignment and
                                // TopRight for the cell style.
                                UnDoObject.InsertInUnDoRedoForDataGridTextBoxProperty(_objObject, "TextAlign", string.Empty, _objObject.TextAlign, ReportTextAlign.Right.ToString());
                                _objObject.TextAlign = ReportTextAlign.Right.ToString();
                                _objCell.Style.Alignment = DataGridViewContentAlignment.TopRight;

                                if (propGrid.SelectedObject.GetType() == typeof(ReportMultiDataGridViewTextBox))
                                {
                                    ReportMultiDataGridViewTextBox _objSelectedObject = (ReportMultiDataGridViewTextBox)propGrid.SelectedObject;
                                    _objSelectedObject.TextAlign = ReportTextAlign.Right.ToString();
                                    propGrid.SelectedObject = _objSelectedObject;
                                }
                                else if (propGrid.SelectedObject.GetType() == typeof(ReportDataGridViewTextBox))
                                {
                                    ReportDataGridViewTextBox _objSelectedObject = (ReportDataGridViewTextBox)propGrid.SelectedObject;
                                    _objSelectedObject.TextAlign = ReportTextAlign.Right.ToString();
                                    propGrid.SelectedObject = _objSelectedObject;
                                }
                            }
                        }
                        break;
                    }
                case (Keys.Control | Keys.Shift | Keys.L):
                    {
                        UnDoObject._UndocommandLevels.Push(dgvView.SelectedCells.Cast<DataGridViewCell>().Count(c => c.Tag != null));
                        UnDoObject._RedocommandLevels.Clear();

                        foreach (DataGridViewCell _objCell in dgvView.SelectedCells)
                        {
                            if (_objCell.Tag != null)
                            {
                                ReportDataGridViewTextBox _objObject = (ReportDataGridViewTextBox)_objCell.Tag;
                                // Same pattern as the centre case, but with left alignment and
                                // TopLeft for the cell style.
                                UnDoObject.InsertInUnDoRedoForDataGridTextBoxProperty(_objObject, "TextAlign", string.Empty, _objObject.TextAlign, ReportTextAlign.Left.ToString());
                                _objObject.TextAlign = ReportTextAlign.Left.ToString();
                                _objCell.Style.Alignment = DataGridViewContentAlignment.TopLeft;

                                if (propGrid.SelectedObject.GetType() == typeof(ReportMultiDataGridViewTextBox))
                                {
                                    ReportMultiDataGridViewTextBox _objSelectedObject = (ReportMultiDataGridViewTextBox)propGrid.SelectedObject;
                                    _objSelectedObject.TextAlign = ReportTextAlign.Left.ToString();
                                    propGrid.SelectedObject = _objSelectedObject;
                                }
                                else if (propGrid.SelectedObject.GetType() == typeof(ReportDataGridViewTextBox))
                                {
                                    ReportDataGridViewTextBox _objSelectedObject = (ReportDataGridViewTextBox)propGrid.SelectedObject;
                                    _objSelectedObject.TextAlign = ReportTextAlign.Left.ToString();
                                    propGrid.SelectedObject = _objSelectedObject;
                                }
                            }
                        }
                        break;
                    }
                case (Keys.Control | Keys.Shift | Keys.OemPeriod):
                    {
                        UnDoObject._UndocommandLevels.Push(dgvView.SelectedCells.Cast<DataGridViewCell>().Count(c => c.Tag != null));
                        UnDoObject._RedocommandLevels.Clear();

                        foreach (DataGridViewCell _objCell in dgvView.SelectedCells)
                        {
                            if (_objCell.Tag != null)
                            {
                                ReportDataGridViewTextBox _objObject = (ReportDataGridViewTextBox)_objCell.Tag;
                                // Here "Font" is passed as the parent property because FontSize
                                // lives on the Font object. Example: size 10 records old 10 and
                                // new 11, then the next line sets 11.
                                UnDoObject.InsertInUnDoRedoForDataGridTextBoxProperty(_objObject, "FontSize", "Font", _objObject.Font.FontSize, _objObject.Font.FontSize + 1);
                                _objObject.Font.FontSize += 1;
                                // Font changes are not mirrored by a cell style line here.
                                // Instead, the updated object is handed to
                                // ChangeDisplayByDataGridViewText.
                                ChangeDisplayByDataGridViewText(_objObject);

                                if (propGrid.SelectedObject.GetType() == typeof(ReportMultiDataGridViewTextBox))
                                {
                                    ReportMultiDataGridViewTextBox _objSelectedObject = (ReportMultiDataGridViewTextBox)propGrid.SelectedObject;
                                    // The property grid object takes the size of the cell just
                                    // processed. With several cells of different sizes, it ends
                                    // with the last cell's size.
                                    _objSelectedObject.Font.FontSize = _objObject.Font.FontSize;
                                    propGrid.SelectedObject = _objSelectedObject;
                                }
                                else if (propGrid.SelectedObject.GetType() == typeof(ReportDataGridViewTextBox))
                                {
                                    ReportDataGridViewTextBox _objSelectedObject = (ReportDataGridViewTextBox)propGrid.SelectedObject;
                                    _objSelectedObject.Font.FontSize = _objObject.Font.FontSize;
                                    propGrid.SelectedObject = _objSelectedObject;
                                }
                            }
                        }
                        break;
                    }
                case (Keys.Control | Keys.Shift | Keys.Oemcomma):
                    {
                        UnDoObject._UndocommandLevels.Push(dgvView.SelectedCells.Cast<DataGridViewCell>().Count(c => c.Tag != null));
                        UnDoObject._RedocommandLevels.Clear();

                        foreach (DataGridViewCell _objCell in dgvView.SelectedCells)
                        {
                            if (_objCell.Tag != null)
                            {
                                ReportDataGridViewTextBox _objObject = (ReportDataGridViewTextBox)_objCell.Tag;
                                // Mirrors the increase case, stepping down by one. Example: size
                                // 10 records 10 and 9, then sets 9.
                                UnDoObject.InsertInUnDoRedoForDataGridTextBoxProperty(_objObject, "FontSize", "Font", _objObject.Font.FontSize, _objObject.Font.FontSize - 1);
                                _objObject.Font.FontSize -= 1;
                                ChangeDisplayByDataGridViewText(_objObject);

                                if (propGrid.SelectedObject.GetType() == typeof(ReportMultiDataGridViewTextBox))
                                {
                                    ReportMultiDataGridViewTextBox _objSelectedObject = (ReportMultiDataGridViewTextBox)propGrid.SelectedObject;
                                    _objSelectedObject.Font.FontSize = _objObject.Font.FontSize;
                                    propGrid.SelectedObject = _objSelectedObject;
                                }
                                else if (propGrid.SelectedObject.GetType() == typeof(ReportDataGridViewTextBox))
                                {
                                    ReportDataGridViewTextBox _objSelectedObject = (ReportDataGridViewTextBox)propGrid.SelectedObject;
                                    _objSelectedObject.Font.FontSize = _objObject.Font.FontSize;
                                    propGrid.SelectedObject = _objSelectedObject;
                                }
                            }
                        }
                        break;
                    }
            }
        }

        private void dgvView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Acts only while reordering is switched on, and switches it off below. A display
            // index change made while it is off, such as one from the undo code, records nothing.
            if (dgvView.AllowUserToOrderColumns == true)
            {
                // One level is pushed because exactly one reorder entry is inserted on the next
                // line.
                UnDoObject._UndocommandLevels.Push(1);
                UnDoObject._RedocommandLevels.Clear();

                // Records the column's fixed Index together with its new DisplayIndex, which the
                // undo entry needs to move it.
                UnDoObject.InsertInUnDoRedoForDataGridColumnReOrder(dgvView, e.Column.Index, e.Column.DisplayIndex);

                // Hiding headers and turning reordering off ends reorder mode after a single move,
                // so each drag produces one undo level.
                dgvView.ColumnHeadersVisible = false;
                dgvView.AllowUserToOrderColumns = false;
                // Precondition: the grid's ContextMenu must contain an item named
                // mnuReOrderColumns, or the lookup gives no item to set.
                dgvView.ContextMenu.MenuItems["mnuReOrderColumns"].Text = "ReOrder Columns";
            }
        }

        #endregion

        #region Header Footer

        private void propGrid_SelectedObjectsChanged(object sender, EventArgs e)
        {
            // The image restacking runs only when the selection becomes the paper or the grid
            // itself, not when another report control is selected.
            if (propGrid.SelectedObject is PaperSize || propGrid.SelectedObject is DataGridView)
            {
                // In WinForms a higher child index places a control further back in the z-order.
                // Passing one more than GetMaxZIndex's result for the panel gives each image that
                // index.
                int _intMaxValue = GetMaxZIndex(pnlHeader);
                foreach (Control _objCtrl in pnlHeader.Controls)
                {
                    // The exact type check excludes subclasses of ReportImage. The currently
                    // selected control is skipped so its stacking is left as it is.
                    if (_objCtrl.GetType() == typeof(ReportImage) && _objCtrl != mSelectedControl)
                        ((ReportImage)_objCtrl).Parent.Controls.SetChildIndex((ReportImage)_objCtrl, _intMaxValue + 1);
                }

                // The same restacking is repeated for the footer panel, using that panel's own
                // maximum.
                _intMaxValue = GetMaxZIndex(pnlFooter);
                foreach (Control _objCtrl in pnlFooter.Controls)
                {
                    if (_objCtrl.GetType() == typeof(ReportImage) && _objCtrl != mSelectedControl)
                        ((ReportImage)_objCtrl).Parent.Controls.SetChildIndex((ReportImage)_objCtrl, _intMaxValue + 1);
                }
            }
        }

        private void btnCode_Click(object sender, EventArgs e)
        {
            frmRptSysCode _objFrm = new frmRptSysCode();
            // The dialog works on the current string, and mCodeString is replaced only when the
            // user confirms with OK. Cancelling keeps the old code.
            _objFrm.CodeString = mCodeString;
            if (_objFrm.ShowDialog() == DialogResult.OK)
                mCodeString = _objFrm.CodeString;
        }

        #endregion

        #region Designer

        /// <summary>
        /// Standard designer disposal: components held by the designer container are released only
        /// on explicit disposal. The base call comes last so the form's own cleanup runs after
        /// them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
