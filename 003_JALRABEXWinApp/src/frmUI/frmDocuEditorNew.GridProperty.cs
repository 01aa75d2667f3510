/*
 * Connects the report editor's data grid (dgvView) to its property grid and to the report's stored
 * layout. Each grid cell's Tag holds a ReportDataGridViewTextBox, and dgvView.Tag holds the
 * ReportDataGridView. Clicking a cell or changing the selection shows that cell's object in
 * propGrid, or sends a multi-cell selection to SetGridMultiSelectProperty, while
 * GetValueForMultiSelectGridTextBox reduces one property across several cells to a single value.
 * The Bind methods copy grid pixel sizes into the boxes' sizes (in inches, after ZoomFactor) and
 * rebuild GlobalEditorValue.GNearByList, or copy a box's properties back into its cell's text,
 * alignment, colour and font. WrapDataGrid re-breaks cell text, and getXml builds a panel's XML,
 * adding a footer rule line sized to the grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmDocuEditorNew : ccForm
    {
        #region "property grid multiselection methods and event"

        /// <summary>
        /// Returns the value of attributeName that is shared by every box in aCheckControlList, as
        /// a string. If any box differs from the first, it returns a neutral value instead of a
        /// shared one. An empty list, or a name matched by neither switch, gives an empty string.
        /// </summary>
        private string GetValueForMultiSelectGridTextBox(List<ReportDataGridViewTextBox> aCheckControlList, string attributeName)
        {
            // Stays empty unless the list has at least one box and attributeName matches a case
            // below.
            string tmpVal = "";
            #region if control count is more than 0

            // The first box supplies the reference value, formatted the same way the loop below
            // formats each later box.
            if (aCheckControlList.Count > 0)
            {
                ReportDataGridViewTextBox firstTextBox = aCheckControlList[0];
                switch (attributeName)
                {
                    case "PrintOnPage":
                        tmpVal = firstTextBox.PrintOnPage;
                        break;
                    case "ShowOnGst":
                        tmpVal = firstTextBox.ShowOnGst;
                        break;
                    case "LocalGstItem":
                        tmpVal = firstTextBox.LocalGstItem;
                        break;
                    case "Size.Height":
                        tmpVal = firstTextBox.Size.Height.ToString();
                        break;
                    case "Size.Width":
                        tmpVal = firstTextBox.Size.Width.ToString();
                        break;
                    case "Font.FontFamily":
                        tmpVal = firstTextBox.Font.FontFamily.ToString();
                        break;
                    case "Font.FontSize":
                        tmpVal = firstTextBox.Font.FontSize.ToString();
                        break;
                    case "Font.FontWeight":
                        tmpVal = firstTextBox.Font.FontWeight.ToString();
                        break;
                    case "Font.FontStyle":
                        tmpVal = firstTextBox.Font.FontStyle.ToString();
                        break;
                    case "Font.TextDecoration":
                        tmpVal = firstTextBox.Font.TextDecoration.ToString();
                        break;
                    // Colours are kept as HTML colour strings, so two colours count as equal when
                    // their HTML forms match.
                    case "Color":
                        tmpVal = ColorTranslator.ToHtml(firstTextBox.Color).ToString();
                        break;
                    case "UsedAlternateBackColor":
                        tmpVal = firstTextBox.UsedAlternateBackColor.ToString();
                        break;
                    case "FirstColor":
                        tmpVal = ColorTranslator.ToHtml(firstTextBox.FirstColor).ToString();
                        break;
                    case "SecondColor":
                        tmpVal = ColorTranslator.ToHtml(firstTextBox.SecondColor).ToString();
                        break;
                    case "Padding.Left":
                        tmpVal = firstTextBox.Padding.Left.ToString();
                        break;
                    case "Padding.Right":
                        tmpVal = firstTextBox.Padding.Right.ToString();
                        break;
                    case "Padding.Top":
                        tmpVal = firstTextBox.Padding.Top.ToString();
                        break;
                    case "Padding.Bottom":
                        tmpVal = firstTextBox.Padding.Bottom.ToString();
                        break;
                    case "TextAlign":
                        tmpVal = firstTextBox.TextAlign.ToString();
                        break;
                    case "HideOnZeroAmount":
                        tmpVal = firstTextBox.HideOnZeroAmount.ToString();
                        break;
                    case "BorderStyle.Default":
                        tmpVal = firstTextBox.BorderStyle.Default.ToString();
                        break;
                    case "BorderStyle.Left":
                        tmpVal = firstTextBox.BorderStyle.Left.ToString();
                        break;
                    case "BorderStyle.Right":
                        tmpVal = firstTextBox.BorderStyle.Right.ToString();
                        break;
                    case "BorderStyle.Top":
                        tmpVal = firstTextBox.BorderStyle.Top.ToString();
                        break;
                    case "BorderStyle.Bottom":
                        tmpVal = firstTextBox.BorderStyle.Bottom.ToString();
                        break;
                    case "BorderWidth.Default":
                        tmpVal = firstTextBox.BorderWidth.Default.ToString();
                        break;
                    case "BorderWidth.Left":
                        tmpVal = firstTextBox.BorderWidth.Left.ToString();
                        break;
                    case "BorderWidth.Right":
                        tmpVal = firstTextBox.BorderWidth.Right.ToString();
                        break;
                    case "BorderWidth.Top":
                        tmpVal = firstTextBox.BorderWidth.Top.ToString();
                        break;
                    case "BorderWidth.Bottom":
                        tmpVal = firstTextBox.BorderWidth.Bottom.ToString();
                        break;
                    case "VerticalAlign":
                        tmpVal = firstTextBox.VerticalAlign.ToString();
                        break;
                }
            }

            #endregion

            #region check all control's is same or changed

            // Starts at index 1 because index 0 gave the reference value. The method returns on
            // the first box that differs, so the later boxes are not checked. Example: for
            // PrintOnPage values "A", "A", "B", boxes 0 and 1 agree and box 2 makes it return
            // string.Empty.
            for (int j = 1; j < aCheckControlList.Count; j++)
            {
                ReportDataGridViewTextBox currentTextBox = aCheckControlList[j];

                switch (attributeName)
                {
                    // On a mismatch, a property whose runtime value is a string gives
                    // string.Empty, and any other type gives "0".
                    case "PrintOnPage":
                        if (tmpVal.ToString() != currentTextBox.PrintOnPage.ToString())
                            return (currentTextBox.PrintOnPage.GetType() == typeof(string) ? string.Empty : "0");
                        break;

                    case "ShowOnGst":
                        if (tmpVal.ToString() != currentTextBox.ShowOnGst.ToString())
                             return (currentTextBox.ShowOnGst.GetType() == typeof(string) ? string.Empty : "0");
                        break;
                    case "LocalGstItem":
                        if (tmpVal.ToString() != currentTextBox.LocalGstItem.ToString())
                            return (currentTextBox.LocalGstItem.GetType() == typeof(string) ? string.Empty : "0");
                        break;
                    case "Size.Height":
                        if (tmpVal.ToString() != currentTextBox.Size.Height.ToString())
                            return (currentTextBox.Size.Height.GetType() == typeof(string) ? string.Empty : "0");
                        break;
                    case "Size.Width":
                        if (tmpVal.ToString() != currentTextBox.Size.Width.ToString())
                            return (currentTextBox.Size.Height.GetType() == typeof(string) ? string.Empty : "0");
                        break;
                    case "Font.FontFamily":
                        if (tmpVal.ToString() != currentTextBox.Font.FontFamily.ToString())
                            return (currentTextBox.Font.FontFamily.GetType() == typeof(string) ? string.Empty : "0");
                        break;
                    case "Font.FontSize":
                        if (tmpVal.ToString() != currentTextBox.Font.FontSize.ToString())
                            return (currentTextBox.Font.FontSize.GetType() == typeof(string) ? string.Empty : "0");
                        break;
                    case "Font.FontStyle":
                        if (tmpVal.ToString() != currentTextBox.Font.FontStyle.ToString())
                            return (currentTextBox.Font.FontStyle.GetType() == typeof(string) ? string.Empty : "0");
                        break;
                    case "Font.FontWeight":
                        if (tmpVal.ToString() != currentTextBox.Font.FontWeight.ToString())
                            return (currentTextBox.Font.FontWeight.GetType() == typeof(string) ? string.Empty : "0");
                        break;
                    case "Font.TextDecoration":
                        if (tmpVal.ToString() != currentTextBox.Font.TextDecoration.ToString())
                            return (currentTextBox.Font.TextDecoration.GetType() == typeof(string) ? string.Empty : "0");
                        break;
                    // Colour properties do not use the empty-or-"0" rule: a mixed Color returns
                    // black in HTML form.
                    case "Color":
                        if (tmpVal.ToString() != ColorTranslator.ToHtml(currentTextBox.Color).ToString())
                            return ColorTranslator.ToHtml(Color.Black).ToString();
                        break;
                    case "UsedAlternateBackColor":
                        if (tmpVal.ToString() != currentTextBox.UsedAlternateBackColor.ToString())
                            return (currentTextBox.UsedAlternateBackColor.GetType() == typeof(string) ? string.Empty : "0");
                        break;
                    // A mixed FirstColor, and likewise a mixed SecondColor, returns white in HTML
                    // form.
                    case "FirstColor":
                        if (tmpVal.ToString() != ColorTranslator.ToHtml(currentTextBox.FirstColor).ToString())
                            return ColorTranslator.ToHtml(Color.White).ToString();
                        break;
                    case "SecondColor":
                        if (tmpVal.ToString() != ColorTranslator.ToHtml(currentTextBox.SecondColor).ToString())
                            return ColorTranslator.ToHtml(Color.White).ToString();
                        break;
                    case "Padding.Left":
                        if (tmpVal.ToString() != currentTextBox.Padding.Left.ToString())
                            return (currentTextBox.Padding.Left.GetType() == typeof(string) ? string.Empty : "0");
                        break;
                    case "Padding.Right":
                        if (tmpVal.ToString() != currentTextBox.Padding.Right.ToString())
                            return (currentTextBox.Padding.Right.GetType() == typeof(string) ? string.Empty : "0");
                        break;
                    case "Padding.Top":
                        if (tmpVal.ToString() != currentTextBox.Padding.Top.ToString())
                            return (currentTextBox.Padding.Top.GetType() == typeof(string) ? string.Empty : "0");
                        break;
                    case "Padding.Bottom":
                        if (tmpVal.ToString() != currentTextBox.Padding.Bottom.ToString())
                            return (currentTextBox.Padding.Bottom.GetType() == typeof(string) ? string.Empty : "0");
                        break;
                    case "TextAlign":
                        if (tmpVal.ToString() != currentTextBox.TextAlign.ToString())
                            return (currentTextBox.TextAlign.GetType() == typeof(string) ? string.Empty : "0");
                        break;
                    case "HideOnZeroAmount":
                        if (tmpVal.ToString() != currentTextBox.HideOnZeroAmount.ToString())
                            return (currentTextBox.HideOnZeroAmount.GetType() == typeof(string) ? string.Empty : "0");
                        break;
                    case "BorderStyle.Default":
                        if (tmpVal.ToString() != currentTextBox.BorderStyle.Default.ToString())
                            return (currentTextBox.BorderStyle.Default.GetType() == typeof(string) ? string.Empty : "0");
                        break;
                    case "BorderStyle.Left":
                        if (tmpVal.ToString() != currentTextBox.BorderStyle.Left.ToString())
                            return (currentTextBox.BorderStyle.Left.GetType() == typeof(string) ? string.Empty : "0");
                        break;
                    case "BorderStyle.Right":
                        if (tmpVal.ToString() != currentTextBox.BorderStyle.Right.ToString())
                            return (currentTextBox.BorderStyle.Right.GetType() == typeof(string) ? string.Empty : "0");
                        break;
                    case "BorderStyle.Top":
                        if (tmpVal.ToString() != currentTextBox.BorderStyle.Top.ToString())
                            return (currentTextBox.BorderStyle.Top.GetType() == typeof(string) ? string.Empty : "0");
                        break;
                    case "BorderStyle.Bottom":
                        if (tmpVal.ToString() != currentTextBox.BorderStyle.Bottom.ToString())
                            return (currentTextBox.BorderStyle.Bottom.GetType() == typeof(string) ? string.Empty : "0");
                        break;
                    case "BorderWidth.Default":
                        if (tmpVal.ToString() != currentTextBox.BorderWidth.Default.ToString())
                            return (currentTextBox.BorderWidth.Default.GetType() == typeof(string) ? string.Empty : "0");
                        break;
                    case "BorderWidth.Left":
                        if (tmpVal.ToString() != currentTextBox.BorderWidth.Left.ToString())
                            return (currentTextBox.BorderWidth.Left.GetType() == typeof(string) ? string.Empty : "0");
                        break;
                    case "BorderWidth.Right":
                        if (tmpVal.ToString() != currentTextBox.BorderWidth.Right.ToString())
                            return (currentTextBox.BorderWidth.Right.GetType() == typeof(string) ? string.Empty : "0");
                        break;
                    case "BorderWidth.Top":
                        if (tmpVal.ToString() != currentTextBox.BorderWidth.Top.ToString())
                            return (currentTextBox.BorderWidth.Top.GetType() == typeof(string) ? string.Empty : "0");
                        break;
                    case "BorderWidth.Bottom":
                        if (tmpVal.ToString() != currentTextBox.BorderWidth.Bottom.ToString())
                            return (currentTextBox.BorderWidth.Bottom.GetType() == typeof(string) ? string.Empty : "0");
                        break;
                    case "VerticalAlign":
                        if (tmpVal.ToString() != currentTextBox.VerticalAlign.ToString())
                            return (currentTextBox.VerticalAlign.GetType() == typeof(string) ? string.Empty : "0");
                        break;
                }
            }

            #endregion

            // Reached only when every box matched the first, or when the list held at most one
            // box.
            return tmpVal;
        }

        #endregion

        /// <summary>
        /// Header and row-header clicks have negative indices and do not change what propGrid
        /// shows. After any click, the panel-side selection state is reset so that the grid cell is
        /// the only active target.
        /// </summary>
        void mDataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // With more than one cell selected, SetGridMultiSelectProperty fills the grid.
                // Otherwise propGrid shows the clicked cell's Tag directly.
                if (dgvView.SelectedCells.Count > 1)
                    SetGridMultiSelectProperty();
                else
                    propGrid.SelectedObject = ((DataGridView)sender)[e.ColumnIndex, e.RowIndex].Tag;
            }

            // Both values are replaced with fresh objects, an empty list and a blank Control,
            // rather than set to null.
            if (SelectedControls != null)
                SelectedControls = new List<Control>();

            if (mSelectedControl != null)
                mSelectedControl = new Control();

            ActivePanel = null;
        }

        /// <summary>
        /// Keeps mDGViewColIndex and mDGViewRowIndex in step with the current cell, and refreshes
        /// propGrid the same way a cell click does.
        /// </summary>
        void mDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            DataGridView mDataGridView = (DataGridView)sender;

            if (mDataGridView.CurrentCell != null)
            {
                // These fields hold the last current cell's position. They are updated only while
                // a current cell exists.
                mDGViewColIndex = mDataGridView.CurrentCell.ColumnIndex;
                mDGViewRowIndex = mDataGridView.CurrentCell.RowIndex;

                if (dgvView.SelectedCells.Count > 1)
                    SetGridMultiSelectProperty();
                else
                    propGrid.SelectedObject = ((DataGridView)sender)[mDGViewColIndex, mDGViewRowIndex].Tag;
            }
        }
      
        /// <summary>
        /// Resizes the grid's client area to exactly fit all rows and columns. Example: three 22 px
        /// rows and columns of 100 and 150 px give a 250 x 66 client size. DataGridSizing runs
        /// after the new size is set.
        /// </summary>
        private void DataGridViewSizeChange(DataGridView aDataGridView)
        {
            DataGridView dgv = aDataGridView;
            int height = 0;
            foreach (DataGridViewRow row in dgv.Rows)
            {
                height += row.Height;
            }

            int width = 0;
            foreach (DataGridViewColumn column in dgv.Columns)
            {
                width += column.Width;
            }

            dgv.ClientSize = new Size(width, height);
            DataGridSizing();
        }

        #region http://www.codeproject.com/Questions/612018/Wrap-multiple-row-values-in-one-cell-of-datagridvi

        /// <summary>
        /// For every row, converts each tagged cell's on-screen size into the box's Size in inches,
        /// then re-wraps the cell text. GNearByList is rebuilt for each row, so when the loop ends
        /// it holds the running right edges of the last row's boxes.
        /// </summary>
        private void BindPropertyByDataGridView(DataGridView l_DataGridView)
        {
            // Two pixels added to the width of whichever column is shown first (DisplayIndex 0).
            decimal extraHeight = 2;
            decimal totalWidthSum = 0;
            foreach (DataGridViewRow dgvr in (l_DataGridView.Rows))
            {
                // A new list for each row, so no edges carry over from an earlier row.
                GlobalEditorValue.GNearByList = new List<decimal>();
                totalWidthSum = 0;

                foreach (DataGridViewColumn dgc in l_DataGridView.Columns)
                {
                    ReportDataGridViewTextBox txtBox = (ReportDataGridViewTextBox)dgvr.Cells[dgc.Index].Tag;
                    if (txtBox != null)
                    {
                        // Pixel values are divided by mPaperSize.ZoomFactor before the px-to-inch
                        // conversion. Example: a 98 px first-shown column at zoom 2 becomes
                        // floor(98 + 2) / 2 = 50 px before conversion. The height uses the row
                        // height divided by the same factor.
                        if (dgc.DisplayIndex == 0)
                        {
                            txtBox.Size = new SizeClass(mUnit.UnitConvertTo(
                            (Math.Floor(dgvView.Columns[(dgc.Index)].Width + extraHeight) / mPaperSize.ZoomFactor),
                            UnitTypes.Px, UnitTypes.In).Value, mUnit.UnitConvertTo(dgvr.Height / mPaperSize.ZoomFactor, UnitTypes.Px,
                            UnitTypes.In).Value);
                        }
                        else
                        {
                            // Other columns use their own width with no extra pixels.
                            txtBox.Size = new SizeClass(mUnit.UnitConvertTo(
                            (Math.Floor(dgvView.Columns[(dgc.Index)].Width.ToDecimal()) / mPaperSize.ZoomFactor), UnitTypes.Px,
                            UnitTypes.In).Value, mUnit.UnitConvertTo(dgvr.Height / mPaperSize.ZoomFactor, UnitTypes.Px,
                            UnitTypes.In).Value);
                        }
                        // The width just changed, so the cell's line breaks are recomputed for it.
                        WrapDataGrid(dgc.Index, dgvr.Index);

                        // Running sum of box widths in column-index order. Example: widths 1.0,
                        // 1.5 and 2.0 give 1.0, 2.5 and 4.5 in GNearByList.
                        totalWidthSum += txtBox.Size.Width;
                        GlobalEditorValue.GNearByList.Add(totalWidthSum);
                    }
                }
            }
        }

        /// <summary>
        /// Does the same as BindPropertyByDataGridView, but only the column at aColumnIndex is
        /// resized and re-wrapped. Every tagged box still adds its current width to the running
        /// sum, so GNearByList is still rebuilt in full for each row.
        /// </summary>
        private void BindPropertyByDataGridViewColumn(DataGridView l_DataGridView, int aColumnIndex)
        {
            decimal extraHeight = 2;
            decimal totalWidthSum = 0;

            foreach (DataGridViewRow dgvr in (l_DataGridView.Rows))
            {
                GlobalEditorValue.GNearByList = new List<decimal>();
                totalWidthSum = 0;

                foreach (DataGridViewColumn dgc in l_DataGridView.Columns)
                {
                    ReportDataGridViewTextBox txtBox = (ReportDataGridViewTextBox)dgvr.Cells[dgc.Index].Tag;
                    if (txtBox != null)
                    {
                        // Boxes in other columns keep their stored Size. They are only counted
                        // below.
                        if (dgc.Index == aColumnIndex)
                        {
                            if (dgc.DisplayIndex == 0)
                            {
                                txtBox.Size = new SizeClass(mUnit.UnitConvertTo(
                                (Math.Floor(dgvView.Columns[(dgc.Index)].Width + extraHeight) / mPaperSize.ZoomFactor),
                                UnitTypes.Px, UnitTypes.In).Value, mUnit.UnitConvertTo(dgvr.Height / mPaperSize.ZoomFactor, UnitTypes.Px,
                                UnitTypes.In).Value);
                            }
                            else
                            {
                                txtBox.Size = new SizeClass(mUnit.UnitConvertTo(
                                (Math.Floor(dgvView.Columns[(dgc.Index)].Width.ToDecimal()) / mPaperSize.ZoomFactor), UnitTypes.Px,
                                UnitTypes.In).Value, mUnit.UnitConvertTo(dgvr.Height / mPaperSize.ZoomFactor, UnitTypes.Px,
                                UnitTypes.In).Value);
                             }

                            WrapDataGrid(dgc.Index, dgvr.Index);
                        }

                        // Uses the width just set for the target column and the existing width for
                        // the others.
                        totalWidthSum += txtBox.Size.Width;
                        GlobalEditorValue.GNearByList.Add(totalWidthSum);
                    }
                }
            }
        }

        /// <summary>
        /// Resizes and re-wraps only the boxes in the row at aRowIndex. GNearByList ends up holding
        /// that row's running right edges.
        /// </summary>
        private void BindPropertyByDataGridViewRow(DataGridView l_DataGridView, int aRowIndex)
        {
            decimal extraHeight = 2;
            decimal totalWidthSum = 0;
            foreach (DataGridViewRow dgvr in (l_DataGridView.Rows))
            {
                // Only the matching row is processed, so totalWidthSum starts at zero for it even
                // though it is not reset inside the loop.
                if (dgvr.Index == aRowIndex)
                {
                    GlobalEditorValue.GNearByList = new List<decimal>();

                    foreach (DataGridViewColumn dgc in l_DataGridView.Columns)
                    {
                        ReportDataGridViewTextBox txtBox = (ReportDataGridViewTextBox)dgvr.Cells[dgc.Index].Tag;
                        if (txtBox != null)
                        {
                            if (dgc.DisplayIndex == 0)
                            {
                                txtBox.Size = new SizeClass(mUnit.UnitConvertTo((Math.Floor(dgvView.Columns[(dgc.Index)].Width + extraHeight) / mPaperSize.ZoomFactor),
                                UnitTypes.Px, UnitTypes.In).Value, mUnit.UnitConvertTo(dgvr.Height / mPaperSize.ZoomFactor, UnitTypes.Px,
                                UnitTypes.In).Value);
                            }
                            else
                            {
                                txtBox.Size = new SizeClass(mUnit.UnitConvertTo(
                                (Math.Floor(dgvView.Columns[(dgc.Index)].Width.ToDecimal()) / mPaperSize.ZoomFactor), UnitTypes.Px,
                                UnitTypes.In).Value, mUnit.UnitConvertTo(dgvr.Height / mPaperSize.ZoomFactor, UnitTypes.Px,
                                UnitTypes.In).Value);

                            }

                            WrapDataGrid(dgc.Index, dgvr.Index);
                            
                            totalWidthSum += txtBox.Size.Width;
                            GlobalEditorValue.GNearByList.Add(totalWidthSum);
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Copies a box's text, alignment, colour and font into its cell, found by the box's own
        /// ColumnIndex and RowIndex.
        /// </summary>
        private void BindDataGridViewByProperty(ReportDataGridViewTextBox aDataGridViewTextBox)
        {
            // The cell shows the box's Text as is. Any wrapping is applied separately by
            // WrapDataGrid.
            dgvView[aDataGridViewTextBox.ColumnIndex, aDataGridViewTextBox.RowIndex].Value = aDataGridViewTextBox.Text;

            // The cell alignment is built from TextAlign and VerticalAlign compared as strings.
            // Any vertical value other than Top, Middle or Bottom falls back to Top.
            if (aDataGridViewTextBox.TextAlign.ToString() == "Left")
            {
                if (aDataGridViewTextBox.VerticalAlign.ToString() == "Top")
                    dgvView[aDataGridViewTextBox.ColumnIndex, aDataGridViewTextBox.RowIndex].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                else if (aDataGridViewTextBox.VerticalAlign.ToString() == "Middle")
                    dgvView[aDataGridViewTextBox.ColumnIndex, aDataGridViewTextBox.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                else if (aDataGridViewTextBox.VerticalAlign.ToString() == "Bottom")
                    dgvView[aDataGridViewTextBox.ColumnIndex, aDataGridViewTextBox.RowIndex].Style.Alignment = DataGridViewContentAlignment.BottomLeft;
                else
                    dgvView[aDataGridViewTextBox.ColumnIndex, aDataGridViewTextBox.RowIndex].Style.Alignment = DataGridViewContentAlignment.TopLeft;
            }
            else if (aDataGridViewTextBox.TextAlign.ToString() == "Center")
            {
                if (aDataGridViewTextBox.VerticalAlign.ToString() == "Top")
                    dgvView[aDataGridViewTextBox.ColumnIndex, aDataGridViewTextBox.RowIndex].Style.Alignment = DataGridViewContentAlignment.TopCenter;
                else if (aDataGridViewTextBox.VerticalAlign.ToString() == "Middle")
                    dgvView[aDataGridViewTextBox.ColumnIndex, aDataGridViewTextBox.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                else if (aDataGridViewTextBox.VerticalAlign.ToString() == "Bottom")
                    dgvView[aDataGridViewTextBox.ColumnIndex, aDataGridViewTextBox.RowIndex].Style.Alignment = DataGridViewContentAlignment.BottomCenter;
                else
                    dgvView[aDataGridViewTextBox.ColumnIndex, aDataGridViewTextBox.RowIndex].Style.Alignment = DataGridViewContentAlignment.TopCenter;
            }
            else if (aDataGridViewTextBox.TextAlign.ToString() == "Right")
            {
                if (aDataGridViewTextBox.VerticalAlign.ToString() == "Top")
                    dgvView[aDataGridViewTextBox.ColumnIndex, aDataGridViewTextBox.RowIndex].Style.Alignment = DataGridViewContentAlignment.TopRight;
                else if (aDataGridViewTextBox.VerticalAlign.ToString() == "Middle")
                    dgvView[aDataGridViewTextBox.ColumnIndex, aDataGridViewTextBox.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                else if (aDataGridViewTextBox.VerticalAlign.ToString() == "Bottom")
                    dgvView[aDataGridViewTextBox.ColumnIndex, aDataGridViewTextBox.RowIndex].Style.Alignment = DataGridViewContentAlignment.BottomRight;
                else
                    dgvView[aDataGridViewTextBox.ColumnIndex, aDataGridViewTextBox.RowIndex].Style.Alignment = DataGridViewContentAlignment.TopRight;
            }
            else
            {
                // A TextAlign other than Left, Center or Right is treated as Left.
                if (aDataGridViewTextBox.VerticalAlign.ToString() == "Top")
                    dgvView[aDataGridViewTextBox.ColumnIndex, aDataGridViewTextBox.RowIndex].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                else if (aDataGridViewTextBox.VerticalAlign.ToString() == "Middle")
                    dgvView[aDataGridViewTextBox.ColumnIndex, aDataGridViewTextBox.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                else if (aDataGridViewTextBox.VerticalAlign.ToString() == "Bottom")
                    dgvView[aDataGridViewTextBox.ColumnIndex, aDataGridViewTextBox.RowIndex].Style.Alignment = DataGridViewContentAlignment.BottomLeft;
                else
                    dgvView[aDataGridViewTextBox.ColumnIndex, aDataGridViewTextBox.RowIndex].Style.Alignment = DataGridViewContentAlignment.TopLeft;
            }

            // The cell's text colour follows the box's Color.
            dgvView[aDataGridViewTextBox.ColumnIndex, aDataGridViewTextBox.RowIndex].Style.ForeColor = aDataGridViewTextBox.Color;

            // Each of the three strings below must name a System.Drawing.FontStyle member, because
            // Enum.Parse (ignoring case) reads them. A style other than Default or Normal, such as
            // Italic, passes through unchanged.
            string fontStyle = "Regular";
            if (aDataGridViewTextBox.Font.FontStyle.ToString() != "Default" && aDataGridViewTextBox.Font.FontStyle.ToString() != "Normal")
                fontStyle = aDataGridViewTextBox.Font.FontStyle.ToString();
            // SemiBold and ExtraBold map to Bold. The listed lighter, medium and Heavy weights map
            // to Regular. Any other name, such as Bold, passes through.
            string fontWeight = "Regular";
            if (aDataGridViewTextBox.Font.FontWeight.ToString() == "SemiBold" || aDataGridViewTextBox.Font.FontWeight.ToString() == "ExtraBold")
                fontWeight = "Bold";
            else if (aDataGridViewTextBox.Font.FontWeight.ToString() != "Default" && aDataGridViewTextBox.Font.FontWeight.ToString() != "Normal" &&
                      aDataGridViewTextBox.Font.FontWeight.ToString() != "Thin" && aDataGridViewTextBox.Font.FontWeight.ToString() != "ExtraLight" &&
                      aDataGridViewTextBox.Font.FontWeight.ToString() != "Light" && aDataGridViewTextBox.Font.FontWeight.ToString() != "Medium" &&
                      aDataGridViewTextBox.Font.FontWeight.ToString() != "Heavy")
                fontWeight = aDataGridViewTextBox.Font.FontWeight.ToString();

            // LineThrough maps to Strikeout. Default, Normal, Overline and None map to Regular.
            // Other values, such as Underline, pass through.
            string fontTextDec = "Regular";
            if (aDataGridViewTextBox.Font.TextDecoration.ToString() == "LineThrough")
                fontTextDec = "Strikeout";
            else if (aDataGridViewTextBox.Font.TextDecoration.ToString() != "Default" && aDataGridViewTextBox.Font.TextDecoration.ToString() != "Normal" &&
                      aDataGridViewTextBox.Font.TextDecoration.ToString() != "Overline" && aDataGridViewTextBox.Font.TextDecoration.ToString() != "None")
                fontTextDec = aDataGridViewTextBox.Font.TextDecoration.ToString();

            // The three parsed flags are combined with OR, and Regular is zero, so it adds
            // nothing. Example: Italic with SemiBold and LineThrough gives Italic | Bold |
            // Strikeout. The size is taken in pixels.
            dgvView[aDataGridViewTextBox.ColumnIndex, aDataGridViewTextBox.RowIndex].Style.Font = new Font(aDataGridViewTextBox.Font.FontFamily,
                (float)aDataGridViewTextBox.Font.FontSize, (FontStyle)(Enum.Parse(typeof(FontStyle), fontWeight, true))
                | (FontStyle)(Enum.Parse(typeof(FontStyle), fontStyle, true))
                | (FontStyle)(Enum.Parse(typeof(FontStyle), fontTextDec, true)), GraphicsUnit.Pixel);
        }

        /// <summary>
        /// After a cell edit, records a text change for undo and then re-wraps the cell and
        /// refreshes the layout.
        /// </summary>
        private void mDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // A cleared cell is normalised to an empty string so the ToString calls below have a
            // value.
            if (dgvView[e.ColumnIndex, e.RowIndex].Value == null)
                dgvView[e.ColumnIndex, e.RowIndex].Value = string.Empty;

            if (dgvView[e.ColumnIndex, e.RowIndex].Tag != null)
            {
                ReportDataGridViewTextBox dgvCurrenttxtBox = (ReportDataGridViewTextBox)dgvView[e.ColumnIndex, e.RowIndex].Tag;
                // Only a real change in text creates an undo entry and asks for a new preview.
                if (dgvCurrenttxtBox.Text.ToString() != dgvView[e.ColumnIndex, e.RowIndex].Value.ToString())
                {
                    mIsNeedPreview = true;
                    // A new edit pushes one undo level and clears the redo stack, so undone steps
                    // can no longer be redone.
                    UnDoObject._UndocommandLevels.Push(1);
                    UnDoObject._RedocommandLevels.Clear();

                    // The undo record holds the box, the property name, the old Text and the new
                    // cell value.
                    UnDoObject.InsertInUnDoRedoForDataGridTextBoxProperty(dgvCurrenttxtBox, "Text",
                        string.Empty, dgvCurrenttxtBox.Text, dgvView[e.ColumnIndex, e.RowIndex].Value.ToString());
                }
            }

            // Runs whether or not the text changed, and also for cells with no box.
            WrapDataGrid(e.ColumnIndex, e.RowIndex);
            DataGridLayoutRefresh();
        }

        /// <summary>
        /// Re-breaks a cell's text into pieces joined by double spaces, based on the column width.
        /// A null cell value is left alone.
        /// </summary>
        public void WrapDataGrid(int ColumnIndex, int RowIndex)
        {
            if (dgvView.Rows[RowIndex].Cells[ColumnIndex].Value != null)
            {
                DataGridViewCell currentCell = dgvView.Rows[RowIndex].Cells[ColumnIndex];
                // Every double space is removed first, which removes any breaks from an earlier
                // wrap. A double space typed by the user is removed the same way.
                string strCombined = dgvView.Rows[RowIndex].Cells[ColumnIndex].Value.ToString().Replace("  ", "");

                string lastword = string.Empty;
                string combinedString = string.Empty;

                // A Graphics object is created and disposed for each character so the current
                // piece can be measured in the cell's font.
                foreach (char c in strCombined)
                {
                    using (Graphics gr = dgvView.CreateGraphics())
                    {
                        // A piece is flushed only after it already measures wider than the column.
                        // Example: at 50 px with 10 px characters, "ABCDEFGH" becomes "ABCDEF
                        // GH".
                        if (gr.MeasureString(lastword, dgvView[ColumnIndex, RowIndex].Style.Font).Width >
                            dgvView.Columns[ColumnIndex].Width)
                        {
                            // Two spaces mark each break. That is why the step above strips double
                            // spaces before wrapping again.
                            combinedString = combinedString + lastword + "  ";
                            lastword = string.Empty;
                        }

                        lastword = lastword + c.ToString();
                    }
                }

                // When nothing was wide enough to break, the value is written back with only the
                // double spaces removed.
                if (combinedString != string.Empty)
                    dgvView[ColumnIndex, RowIndex].Value = (combinedString + lastword);
                else
                    dgvView[ColumnIndex, RowIndex].Value = strCombined;
            }

        }

        /// <summary>
        /// Shortens text to fit contentWidth pixels in font, ending each shortened line with an
        /// ellipsis.
        /// </summary>
        private static string TrimTextToFit(string text, int contentWidth, Font font)
        {
            Size size = TextRenderer.MeasureText(text, font);

            // The fit test is strict: text exactly as wide as contentWidth goes on to be trimmed.
            if (size.Width < contentWidth)
                return text; //if we fit no need to trim :)

            int index = 0;

            var strFill = new System.Text.StringBuilder();
            // Builds the output one character at a time and measures it after each character.
            while (index < text.Length)
            {
                strFill.Append(text[index++]);
                size = TextRenderer.MeasureText(strFill.ToString(), font);
                // Once the text overflows, "..." is added, and the character just before it is
                // removed until the text fits or only the ellipsis is left. The index then skips
                // to the next character equal to the first character of Environment.NewLine, so
                // the rest of that line is dropped and any following line continues.
                if (size.Width > contentWidth)
                {
                    strFill.Append("...");

                    while (strFill.Length > 3 && size.Width > contentWidth)
                    {
                        strFill.Remove(strFill.Length - 4, 1);
                        size = TextRenderer.MeasureText(strFill.ToString(), font);
                    }
                    while (index < text.Length && text[index] != Environment.NewLine[0]) index++;
                }
            }
            return strFill.ToString();
        }

        /// <summary>
        /// Returns the inner text of the first Paper element found anywhere in aXML. LoadXml throws
        /// XmlException on malformed input. If no Paper element exists, the indexer gives null and
        /// reading InnerText throws.
        /// </summary>
        private string getPaperSizeFromXML(string aXML)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external resources that the XML references are not fetched.
            xmlDoc.XmlResolver = null;

            xmlDoc.LoadXml(aXML);
            XmlNode node = xmlDoc.GetElementsByTagName("Paper")[0];
            return node.InnerText;
        }

        /// <summary>
        /// Builds a panel's XML by joining each report control's fragment, with a newline after
        /// every control.
        /// </summary>
        public string getXml(Panel aPanel)
        {
            string mActualXML = "";

            // Controls in panel order. A control that matches no branch still adds a newline.
            foreach (Control mControl in aPanel.Controls)
            {
                if (mControl is ReportTextBox)
                    mActualXML += ((ReportTextBox)mControl).convertPropertyToXml();
                else if (mControl is ReportLabel)
                    mActualXML += ((ReportTextBox)mControl).convertPropertyToXml();
                else if (mControl is ReportImage)
                    mActualXML += ((ReportImage)mControl).convertPropertyToXml();
                else if (mControl is ReportLine)
                    mActualXML += ((ReportLine)mControl).convertPropertyToXml();
                else if (mControl.Tag is TemplateSetting)
                    mActualXML += ((TemplateSetting)mControl.Tag).convertPropertyToXml();
                // The newline follows each control, whether or not it added XML.
                mActualXML += Environment.NewLine;
            }
            // dgvView.Tag must hold the ReportDataGridView, or this cast throws.
            ReportDataGridView mReportDataGridView = (ReportDataGridView)dgvView.Tag;
            // The footer rule is added only for the panel named pnlFooter, when HorizontalLinePx
            // is positive and the paper has a body.
            if (mReportDataGridView.HorizontalLinePx > 0 && aPanel.Name == "pnlFooter" && !mPaperSize.IsNoBody)
            {
                ReportLine reportLineFooter = new ReportLine();
                reportLineFooter.Name = "SystemNameFooterLine";
                reportLineFooter.Location = new LocationClass(0, 0);
                decimal totalWidthColumn = 0;

                // Sums the first row's box widths, which the Bind methods store in inches. This
                // needs at least one row.
                for (int j = 0; j < dgvView.Columns.Count; j++)
                {
                    if (dgvView.Rows[0].Cells[j].Tag != null)
                    {
                        ReportDataGridViewTextBox txtBox = (ReportDataGridViewTextBox)dgvView.Rows[0].Cells[j].Tag;
                        // Each box adds its width plus 0.01. Example: widths 1.5 and 2.0 give
                        // 3.52.
                        totalWidthColumn = totalWidthColumn + System.Convert.ToDecimal(txtBox.Size.Width) + Convert.ToDecimal(0.01);
                    }
                }

                // A further 0.3 is added to the end point, so the example above ends at 3.82. The
                // line starts at (0, 0).
                reportLineFooter.EndPoint.Horizontal = totalWidthColumn + Convert.ToDecimal(0.3);
                mActualXML += reportLineFooter.convertPropertyToXml();
                mActualXML += Environment.NewLine;
            }
            return mActualXML;

        }
    }
}
