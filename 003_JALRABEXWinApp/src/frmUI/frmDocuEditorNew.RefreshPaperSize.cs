/*
 * Lays out the document editor's paper preview and handles the editor's grid, tree and template
 * events. RefreshPaperSize reads the PaperSize held in pnlPaper.Tag. It sizes pnlPaper either from
 * a custom size or from the named paper list through getPaperSize. It then places and splits the
 * nested split containers for header, body and footer, adding SOA header and footer parts when
 * sType is "SOA", and finally fits the form inside its MDI parent. The other handlers copy a
 * report text box's look onto selected grid cells, stretch the last grid row, colour rows by tag,
 * select a control from its tree node, and load tools or templates into a panel. Most sizes are in
 * millimetres and are multiplied by mPaperSize.ZoomFactor before mUnit converts them to pixels.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Net.Security;
using Microsoft.Win32;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmDocuEditorNew : ccForm
    {
        private void RefreshPaperSize()
        {
            // The panel's Tag must hold the PaperSize being edited. The method writes Paper,
            // Width, Height and, for a page with no body, FooterHeight back to it.
            PaperSize obj = (PaperSize)pnlPaper.Tag;
            // With no body, the footer takes all the height left over. For example, height 297,
            // header 80, FooterAdjHeight 5, top 10 and bottom 10 give 297 − (80 + 5 + 5) − (10 +
            // 10) = 187. The body height computed below then comes to 297 − 80 − 187 − 20 = 10,
            // that is, twice FooterAdjHeight.
            if (obj.IsNoBody)
                obj.FooterHeight = (obj.Height - (obj.HeaderHeight + obj.FooterAdjHeight + obj.FooterAdjHeight)) - (obj.Top + obj.Bottom);

            // A custom paper keeps its size inside the Paper string, as name|width|height in
            // centimetres (as ReplaceReportSize reads it). The panel is sized from Width and Height, in millimetres.
            if (obj.Paper.Contains("Custom"))
            {
                // A string that already carries a size keeps only its first segment, the name. Its
                // width and height segments are rebuilt from the current Width and Height, so the
                // string follows any later edit of the size.
                if (obj.Paper.Contains("|"))
                {
                    string[] spliter = obj.Paper.Split('|');
                    obj.Paper = spliter[0] + "|" + mUnit.UnitConvertTo(obj.Width, UnitTypes.Mm, UnitTypes.Cm).Value.ToString() + "|" + mUnit.UnitConvertTo(obj.Height, UnitTypes.Mm, UnitTypes.Cm).Value.ToString();
                }
                else
                {
                    // This is the first refresh of a custom paper. The size is appended in
                    // centimetres, so 210 by 297 mm becomes "Custom|21|29.7".
                    obj.Paper += "|" + mUnit.UnitConvertTo(obj.Width, UnitTypes.Mm, UnitTypes.Cm).Value.ToString() + "|" + mUnit.UnitConvertTo(obj.Height, UnitTypes.Mm, UnitTypes.Cm).Value.ToString();
                }

                // The millimetre size is converted to pixels first and only then multiplied by the
                // zoom. At zoom 2 the panel is twice the page's pixel size.
                pnlPaper.Width = Convert.ToInt32(mUnit.UnitConvertTo(obj.Width, UnitTypes.Mm, UnitTypes.Px).Value * mPaperSize.ZoomFactor);
                pnlPaper.Height = Convert.ToInt32(mUnit.UnitConvertTo(obj.Height, UnitTypes.Mm, UnitTypes.Px).Value * mPaperSize.ZoomFactor);
            }
            else
            {
                // Named papers take their size from the paper list, in whole millimetres. An unknown
                // name gives 0 by 0 and collapses the panel.
                Point cpPaper = getPaperSize(obj.Paper, mPaperSizeNodeList);
                // getPaperSize returns whole millimetres. Casting to decimal lets the same unit
                // conversion as the custom branch be used.
                pnlPaper.Width = Convert.ToInt32(mUnit.UnitConvertTo((decimal)cpPaper.X, UnitTypes.Mm, UnitTypes.Px).Value * mPaperSize.ZoomFactor);
                pnlPaper.Height = Convert.ToInt32(mUnit.UnitConvertTo((decimal)cpPaper.Y, UnitTypes.Mm, UnitTypes.Px).Value * mPaperSize.ZoomFactor);

                // The named paper's list size replaces any earlier Width and Height. All the
                // margin, body and width sums below then work from the paper list size.
                obj.Width = cpPaper.X;
                obj.Height = cpPaper.Y;
            }

            // Margins are scaled by zoom here but stay in millimetres until they are converted below.
            decimal dblLeft = obj.Left * mPaperSize.ZoomFactor;
            decimal dblRight = obj.Right * mPaperSize.ZoomFactor;
            decimal dblTop = obj.Top * mPaperSize.ZoomFactor;
            decimal dblBottom = obj.Bottom * mPaperSize.ZoomFactor;

            // The SOA layout stacks five parts inside the margins: header, SOA header, body, SOA
            // footer and footer. The other branch stacks only header, body and footer.
            if(sType=="SOA")
            {
                // Body height in zoomed millimetres is the page height minus the four section
                // heights and the top and bottom margins. It is kept in mBodyHeight for use
                // outside this method.
                mBodyHeight = (obj.Height * mPaperSize.ZoomFactor) - (obj.HeaderHeight * mPaperSize.ZoomFactor) - (obj.FooterHeight * mPaperSize.ZoomFactor) - (obj.SOAHeaderHeight * mPaperSize.ZoomFactor) - (obj.SOAFooterHeight * mPaperSize.ZoomFactor) - (dblBottom + dblTop);
                // The inner container starts at the left and top margins, converted from zoomed
                // millimetres to pixels.
                splInnerCotainer.Location = new Point(mUnit.UnitConvertTo(dblLeft, UnitTypes.Mm, UnitTypes.Px).ToInt32(), mUnit.UnitConvertTo(dblTop, UnitTypes.Mm, UnitTypes.Px).ToInt32());

                // The height is the sum of all five parts. Because the body height was derived by
                // subtraction, this equals the zoomed page height minus the top and bottom
                // margins.
                splInnerCotainer.Height = mUnit.UnitConvertTo((obj.HeaderHeight * mPaperSize.ZoomFactor) +
                        mBodyHeight +
                        (obj.FooterHeight * mPaperSize.ZoomFactor) + (obj.SOAHeaderHeight * mPaperSize.ZoomFactor) + (obj.SOAFooterHeight * mPaperSize.ZoomFactor), UnitTypes.Mm, UnitTypes.Px).ToInt32();

                // The first splitter sits below header plus SOA header, each converted to pixels
                // separately and the sum rounded. A negative sum becomes 0; otherwise 4 pixels are
                // added to the result.
                splInnerCotainer.SplitterDistance =
                      Convert.ToInt32(Math.Round(mUnit.UnitConvertTo(obj.HeaderHeight * mPaperSize.ZoomFactor, UnitTypes.Mm, UnitTypes.Px).Value + mUnit.UnitConvertTo(obj.SOAHeaderHeight * mPaperSize.ZoomFactor, UnitTypes.Mm, UnitTypes.Px).Value, 2)) < 0 ? 0 : JALRABEXConvert.ToInt32(Math.Round(mUnit.UnitConvertTo(obj.HeaderHeight * mPaperSize.ZoomFactor, UnitTypes.Mm, UnitTypes.Px).Value + mUnit.UnitConvertTo(obj.SOAHeaderHeight * mPaperSize.ZoomFactor, UnitTypes.Mm, UnitTypes.Px).Value, 2)) + 4;

                // splSOAHeader fills the part above the first splitter. Its own splitter at the
                // header height puts the page header above the SOA header.
                splSOAHeader.Height= splInnerCotainer.SplitterDistance;
                splSOAHeader.SplitterDistance = Convert.ToInt32(mUnit.UnitConvertTo(obj.HeaderHeight * mPaperSize.ZoomFactor, UnitTypes.Mm, UnitTypes.Px).Value) < 0 ? 0 : Convert.ToInt32(mUnit.UnitConvertTo(obj.HeaderHeight * mPaperSize.ZoomFactor, UnitTypes.Mm, UnitTypes.Px).Value);

                // The second container gets what lies below the first splitter. Its splitter at
                // the body height leaves the SOA footer and footer underneath, and a negative body
                // height clamps it to 0.
                splInnerContainer2.Height = splInnerCotainer.Height - splInnerCotainer.SplitterDistance;
                splInnerContainer2.SplitterDistance = mUnit.UnitConvertTo(mBodyHeight, UnitTypes.Mm, UnitTypes.Px).ToInt32() < 0 ? 0 : mUnit.UnitConvertTo(mBodyHeight, UnitTypes.Mm, UnitTypes.Px).ToInt32();

                // splSOAFooter fills the part below the body. Its splitter at the SOA footer
                // height puts the SOA footer above the page footer.
                splSOAFooter.Height = splInnerContainer2.Height - splInnerContainer2.SplitterDistance;
                splSOAFooter.SplitterDistance = Convert.ToInt32(mUnit.UnitConvertTo(obj.SOAFooterHeight * mPaperSize.ZoomFactor, UnitTypes.Mm, UnitTypes.Px).Value) < 0 ? 0 : Convert.ToInt32(mUnit.UnitConvertTo(obj.SOAFooterHeight * mPaperSize.ZoomFactor, UnitTypes.Mm, UnitTypes.Px).Value);

                //Width of the inner container
                splInnerCotainer.Width = JALRABEXConvert.ToInt32(mUnit.UnitConvertTo(((obj.Width * mPaperSize.ZoomFactor) - (dblRight + dblLeft)), UnitTypes.Mm, UnitTypes.Px).Value);
                // Both containers get the same width: the zoomed paper width minus the zoomed left
                // and right margins.
                splInnerContainer2.Width = JALRABEXConvert.ToInt32(mUnit.UnitConvertTo(((obj.Width * mPaperSize.ZoomFactor) - (dblRight + dblLeft)), UnitTypes.Mm, UnitTypes.Px).Value);

                // Only an MDI child is resized. The wanted size is the unzoomed page in pixels
                // plus the property grid width plus 42 pixels across, and the page height plus 250
                // pixels down.
                if(this.MdiParent!=null)
                {
                    Size sNewEditorSize = new Size(mUnit.UnitConvertTo(obj.Width, UnitTypes.Mm, UnitTypes.Px).ToInt32() + propGrid.Width + 42, mUnit.UnitConvertTo(obj.Height, UnitTypes.Mm, UnitTypes.Px).ToInt32() + 250);
                    // When the page is too tall and the form is already wider than the parent, the
                    // form first takes the parent's size. The checks that follow may still replace
                    // that size.
                    if (sNewEditorSize.Height > this.MdiParent.Size.Height && this.Size.Width > this.MdiParent.Width)
                    {
                        this.Size = this.MdiParent.Size;
                    }

                    // Counts as too tall once the wanted height comes within 50 pixels of the
                    // parent. The width then stays at page plus grid, and the height becomes the
                    // parent height minus 80.
                    if (sNewEditorSize.Height > this.MdiParent.Height - 50)
                    {
                        this.Size = new Size(mUnit.UnitConvertTo(obj.Width, UnitTypes.Mm, UnitTypes.Px).ToInt32() + propGrid.Width + 42, this.MdiParent.Height - 80);
                    }
                    else if (sNewEditorSize.Width > this.MdiParent.Width)
                    {
                        // A page that fits in height but is too wide gets the parent's width and
                        // the page height plus only 50 pixels.
                        this.Size = new Size(this.MdiParent.Width, mUnit.UnitConvertTo(obj.Height, UnitTypes.Mm, UnitTypes.Px).ToInt32() + 50);
                    }
                    else
                    {
                        // When the page fits both ways, the form takes the wanted size unchanged.
                        this.Size = sNewEditorSize;
                    }
                }
                
                // These splitters are set after the form is resized, so each is an eighth of the
                // new form height. For example, a 800-pixel form gives 100.
                splToolList.SplitterDistance = this.Height / 8;
                splPropertyList.SplitterDistance = this.Height / 8;
            }
            else
            {
                // The body height is the page minus header, footer, top and bottom margins, all
                // scaled by zoom and still in millimetres. For example, 297 − 80 − 55 − 10 − 10 = 142
                // at zoom 1.
                mBodyHeight = (obj.Height * mPaperSize.ZoomFactor) - (obj.HeaderHeight * mPaperSize.ZoomFactor) - (obj.FooterHeight * mPaperSize.ZoomFactor) - (dblBottom + dblTop);
                // Same origin as the SOA branch: the container starts at the zoomed left and top
                // margins in pixels.
                splInnerCotainer.Location = new Point(mUnit.UnitConvertTo(dblLeft, UnitTypes.Mm, UnitTypes.Px).ToInt32(), mUnit.UnitConvertTo(dblTop, UnitTypes.Mm, UnitTypes.Px).ToInt32());

                // The height is header plus body plus footer, which equals the zoomed page height
                // minus the top and bottom margins.
                splInnerCotainer.Height = mUnit.UnitConvertTo((obj.HeaderHeight * mPaperSize.ZoomFactor) +
                        mBodyHeight +
                        (obj.FooterHeight * mPaperSize.ZoomFactor), UnitTypes.Mm, UnitTypes.Px).ToInt32();

                // The first splitter sits at the header height in pixels, and a negative value
                // clamps to 0. Unlike the SOA branch, no 4-pixel offset is added here.
                splInnerCotainer.SplitterDistance = Convert.ToInt32(mUnit.UnitConvertTo(obj.HeaderHeight * mPaperSize.ZoomFactor, UnitTypes.Mm, UnitTypes.Px).Value) < 0 ? 0 : Convert.ToInt32(mUnit.UnitConvertTo(obj.HeaderHeight * mPaperSize.ZoomFactor, UnitTypes.Mm, UnitTypes.Px).Value);

                // The second container takes the space below the header. Its splitter divides the
                // body from the footer.
                splInnerContainer2.Height = splInnerCotainer.Height - splInnerCotainer.SplitterDistance;
                // The test rounds the body to whole millimetres before converting; a result of 0
                // or less gives a splitter of 0. Otherwise the unrounded body height in pixels,
                // minus 4, is used.
                splInnerContainer2.SplitterDistance = JALRABEXConvert.ToInt32(Math.Round(mUnit.UnitConvertTo(Math.Round(mBodyHeight), UnitTypes.Mm, UnitTypes.Px).Value)) <= 0 ? 0 : mUnit.UnitConvertTo(mBodyHeight, UnitTypes.Mm, UnitTypes.Px).ToInt32() - 4;

                //Width of the inner container
                splInnerCotainer.Width = JALRABEXConvert.ToInt32(mUnit.UnitConvertTo(((obj.Width * mPaperSize.ZoomFactor) - (dblRight + dblLeft)), UnitTypes.Mm, UnitTypes.Px).Value);
                // Both containers share one width: the paper width minus the left and right
                // margins. For example, 210 − 10 − 10 = 190 millimetres.
                splInnerContainer2.Width = JALRABEXConvert.ToInt32(mUnit.UnitConvertTo(((obj.Width * mPaperSize.ZoomFactor) - (dblRight + dblLeft)), UnitTypes.Mm, UnitTypes.Px).Value);

                // The form is fitted to its MDI parent with the same sizes and margins as in the
                // SOA branch.
                if (this.MdiParent != null)
                {
                    Size sNewEditorSize = new Size(mUnit.UnitConvertTo(obj.Width, UnitTypes.Mm, UnitTypes.Px).ToInt32() + propGrid.Width + 42, mUnit.UnitConvertTo(obj.Height, UnitTypes.Mm, UnitTypes.Px).ToInt32() + 250);
                    if (sNewEditorSize.Height > this.MdiParent.Size.Height && this.Size.Width > this.MdiParent.Width)
                    {
                        this.Size = this.MdiParent.Size;
                    }

                    if (sNewEditorSize.Height > this.MdiParent.Height - 50)
                    {
                        this.Size = new Size(mUnit.UnitConvertTo(obj.Width, UnitTypes.Mm, UnitTypes.Px).ToInt32() + propGrid.Width + 42, this.MdiParent.Height - 80);
                    }
                    else if (sNewEditorSize.Width > this.MdiParent.Width)
                    {
                        this.Size = new Size(this.MdiParent.Width, mUnit.UnitConvertTo(obj.Height, UnitTypes.Mm, UnitTypes.Px).ToInt32() + 50);
                    }
                    else
                    {
                        this.Size = sNewEditorSize;
                    }
                }
                // Set after the form size is final, so both splitters follow the new height.
                splToolList.SplitterDistance = this.Height / 8;
                splPropertyList.SplitterDistance = this.Height / 8;
            }
        }

        /// <summary>
        /// Copies a report text box's alignment, colour and font onto every selected cell of
        /// dgvView. With no cell selected, nothing changes.
        /// </summary>
        private void DataGridRefreshLayout(ReportDataGridViewTextBox l_TextBox)
        {
                if (dgvView.SelectedCells.Count > 0)
                {
                    foreach (DataGridViewCell c in dgvView.SelectedCells)
                    {
                        //ALIGNMENT
                        if (l_TextBox.TextAlign.ToString() == "Left")
                        {
                            // Vertical Top, Middle and Bottom map to the matching content
                            // alignment. Any other vertical value is treated as Top.
                            if (l_TextBox.VerticalAlign.ToString() == "Top")
                            {
                                c.Style.Alignment = DataGridViewContentAlignment.TopLeft;
                            }
                            else if (l_TextBox.VerticalAlign.ToString() == "Middle")
                            {
                                c.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            }
                            else if (l_TextBox.VerticalAlign.ToString() == "Bottom")
                            {
                                c.Style.Alignment = DataGridViewContentAlignment.BottomLeft;
                            }
                            else
                            {
                                c.Style.Alignment = DataGridViewContentAlignment.TopLeft;
                            }
                        }
                        else if (l_TextBox.TextAlign.ToString() == "Center")
                        {
                            if (l_TextBox.VerticalAlign.ToString() == "Top")
                            {
                                c.Style.Alignment = DataGridViewContentAlignment.TopCenter;
                            }
                            else if (l_TextBox.VerticalAlign.ToString() == "Middle")
                            {
                                c.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            }
                            else if (l_TextBox.VerticalAlign.ToString() == "Bottom")
                            {
                                c.Style.Alignment = DataGridViewContentAlignment.BottomCenter;
                            }
                            else
                            {
                                c.Style.Alignment = DataGridViewContentAlignment.TopCenter;
                            }
                        }
                        else if (l_TextBox.TextAlign.ToString() == "Right")
                        {
                            if (l_TextBox.VerticalAlign.ToString() == "Top")
                            {
                                c.Style.Alignment = DataGridViewContentAlignment.TopRight;
                            }
                            else if (l_TextBox.VerticalAlign.ToString() == "Middle")
                            {
                                c.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                            }
                            else if (l_TextBox.VerticalAlign.ToString() == "Bottom")
                            {
                                c.Style.Alignment = DataGridViewContentAlignment.BottomRight;
                            }
                            else
                            {
                                c.Style.Alignment = DataGridViewContentAlignment.TopRight;

                            }
                        }
                        else
                        {
                            // Any horizontal alignment other than Left, Center or Right is laid
                            // out as Left.
                            if (l_TextBox.VerticalAlign.ToString() == "Top")
                            {
                                c.Style.Alignment = DataGridViewContentAlignment.TopLeft;
                            }
                            else if (l_TextBox.VerticalAlign.ToString() == "Middle")
                            {
                                c.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            }
                            else if (l_TextBox.VerticalAlign.ToString() == "Bottom")
                            {
                                c.Style.Alignment = DataGridViewContentAlignment.BottomLeft;
                            }
                            else
                            {
                                c.Style.Alignment = DataGridViewContentAlignment.TopLeft;
                            }
                        }

                        //FORECOLOR
                        c.Style.ForeColor = l_TextBox.Color;

                        //FONT
                        //FontStyle
                        String l_FontStyle = "Regular";
                        // Default and Normal styles become Regular. Any other style name is passed
                        // on unchanged and must match a FontStyle name for Enum.Parse below, or it
                        // throws ArgumentException.
                        if (l_TextBox.Font.FontStyle.ToString() != "Default" && l_TextBox.Font.FontStyle.ToString() != "Normal")
                            l_FontStyle = l_TextBox.Font.FontStyle.ToString();

                        //FontWeight
                        String l_FontWeight = "Regular";
                        // SemiBold and ExtraBold become Bold. Default, Normal, Thin, ExtraLight,
                        // Light, Medium and Heavy become Regular. Any other weight name, such as
                        // Bold, is passed on as it stands.
                        if (l_TextBox.Font.FontWeight.ToString() == "SemiBold" || l_TextBox.Font.FontWeight.ToString() == "ExtraBold")
                            l_FontWeight = "Bold";
                        else if (l_TextBox.Font.FontWeight.ToString() != "Default" && l_TextBox.Font.FontWeight.ToString() != "Normal" &&
                            l_TextBox.Font.FontWeight.ToString() != "Thin" && l_TextBox.Font.FontWeight.ToString() != "ExtraLight" &&
                            l_TextBox.Font.FontWeight.ToString() != "Light" && l_TextBox.Font.FontWeight.ToString() != "Medium" &&
                            l_TextBox.Font.FontWeight.ToString() != "Heavy")
                            l_FontWeight = l_TextBox.Font.FontWeight.ToString();

                        //TextDecoration
                        String l_TextDecoration = "Regular";
                        // LineThrough becomes Strikeout. Default, Normal, Overline and None become
                        // Regular. Any other name, such as Underline, is passed on to the parse.
                        if (l_TextBox.Font.TextDecoration.ToString() == "LineThrough")
                            l_TextDecoration = "Strikeout";
                        else if (l_TextBox.Font.TextDecoration.ToString() != "Default" && l_TextBox.Font.TextDecoration.ToString() != "Normal" &&
                            l_TextBox.Font.TextDecoration.ToString() != "Overline" && l_TextBox.Font.TextDecoration.ToString() != "None")
                            l_TextDecoration = l_TextBox.Font.TextDecoration.ToString();

                        
                        // The three parsed flags are combined with OR, and Regular is zero, so it
                        // adds nothing. For example, Bold, Italic and Underline give Bold | Italic
                        // | Underline. The font size is taken in pixels.
                        c.Style.Font = new Font(l_TextBox.Font.FontFamily,
                            (float)l_TextBox.Font.FontSize, (FontStyle)Enum.Parse(typeof(FontStyle), l_FontWeight, true) |
                            (FontStyle)Enum.Parse(typeof(FontStyle), l_FontStyle, true) |
                            (FontStyle)Enum.Parse(typeof(FontStyle), l_TextDecoration, true), GraphicsUnit.Pixel);  
                        
                    }
                }

        }

        /// <summary>
        /// Stretches the last grid row so that all rows together fill the grid, less 4 pixels. The
        /// new row height is then written back to that row's text boxes.
        /// </summary>
        private void DataGridSizing()
        {
            if (dgvView.Rows.Count > 0)
            {
                decimal dblRRH = 0;
                foreach (DataGridViewRow Row in dgvView.Rows)
                    dblRRH += Row.Height;
                // The last row gets the grid height minus the other rows and 4 pixels. For
                // example, grid 300 with rows 20, 20 and 30 gives 300 − (70 − 30 + 4) = 256.
                dgvView.Rows[dgvView.Rows.Count - 1].Height = Convert.ToInt32(dgvView.Height - (dblRRH - dgvView.Rows[dgvView.Rows.Count - 1].Height + 4));

                for (int X = 0; X < dgvView.Columns.Count; X++)
                {
                    // Only cells whose Tag holds a text box are updated. Cells with no Tag are
                    // skipped.
                    if (dgvView.Rows[dgvView.Rows.Count - 1].Cells[X].Tag != null)
                    {
                        ReportDataGridViewTextBox TB = (ReportDataGridViewTextBox)dgvView.Rows[dgvView.Rows.Count - 1].Cells[X].Tag;
                        // The row's pixel height is divided by the zoom and converted to inches.
                        // The text box keeps its width, so its stored height is unzoomed.
                        TB.Size = new SizeClass(TB.Size.Width, mUnit.UnitConvertTo(JALRABEXConvert.ToDecimal((decimal)dgvView.Rows[dgvView.Rows.Count - 1].Height / mPaperSize.ZoomFactor), UnitTypes.Px, UnitTypes.In).Value);
                    }
                }
            }
        }
       
        
        /// <summary>
        /// Tagged Header, Details and Footer rows take their section colour. A row with any other
        /// tag is painted white and made read-only, and an untagged row is made read-only.
        /// </summary>
        private void dgvView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (dgvView.Rows[e.RowIndex].Tag != null)
            {
                if (dgvView.Rows[e.RowIndex].Tag.ToString() == "Header")
                    e.CellStyle.BackColor = mHeaderColor;
                else if (dgvView.Rows[e.RowIndex].Tag.ToString() == "Details")
                    e.CellStyle.BackColor = mDetailsColor;
                else if (dgvView.Rows[e.RowIndex].Tag.ToString() == "Footer")
                    e.CellStyle.BackColor = mFooterColor;
                else
                {
                    e.CellStyle.BackColor = Color.White;
                    dgvView.Rows[e.RowIndex].ReadOnly = true;
                }
            }
            else
            {
                dgvView.Rows[e.RowIndex].ReadOnly = true;
            }
        }

        private void trvControlList_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {

        }

        /// <summary>
        /// For a control node, when editing is allowed, the parent node's text picks the panel to
        /// search. The control is found by name, nested children included, and only the first match
        /// is used.
        /// </summary>
        private void trvControlList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Text != "Header" && e.Node.Text != "Footer" && e.Node.Text!="SOAHeader" && isAllowEdit)
            {
                if (e.Node.Parent.Text == "Header")
                {
                    Control[] cObj = pnlHeader.Controls.Find(e.Node.Text, true);
                    if (cObj.Length != 0)
                    {
                        // In SOA mode the layout type is set to "SOAHeader" before a header
                        // control is moved, and the footer branch below does the same.
                        if (sType == "SOA") GlobalEditorValue.gLayoutType = "SOAHeader";
                        // A synthetic left-button click at 0,0 starts the move or resize on the
                        // found control.
                        ControlMoverOrResizer.StartMovingOrResizing(cObj[0], new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                        // The property grid shows the control only when at most one control is
                        // selected, so a multiple selection keeps its grid view.
                        if (SelectedControls.Count<= 1)
                            propGrid.SelectedObject = cObj[0];
                    }
                }
                else if (e.Node.Parent.Text == "Footer")
                {
                    Control[] cObj = pnlFooter.Controls.Find(e.Node.Text, true);
                    if (cObj.Length != 0)
                    {
                        if (sType == "SOA") GlobalEditorValue.gLayoutType = "SOAHeader";
                        ControlMoverOrResizer.StartMovingOrResizing(cObj[0], new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                        if (SelectedControls.Count <= 1)
                            propGrid.SelectedObject = cObj[0];
                    }
                }
                else if (e.Node.Parent.Text == "SOAHeader")
                {
                    Control[] cObj = pnlSOAHeader.Controls.Find(e.Node.Text, true);
                    if (cObj.Length != 0)
                    {
                        // Controls under the SOAHeader node set the layout type to "SOASubHeader",
                        // whatever the value of sType.
                        GlobalEditorValue.gLayoutType = "SOASubHeader";
                        ControlMoverOrResizer.StartMovingOrResizing(cObj[0], new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                        if (SelectedControls.Count <= 1)
                            propGrid.SelectedObject = cObj[0];
                    }
                }
            }
            else if (e.Node.Text == "Header")
            {
                // Clicking a section node sends a parent mouse-down for the current selection and
                // then runs the panel's click handler with null arguments. The SOAHeader section
                // node triggers neither call.
                ControlMoverOrResizer.ControlParentMouseDown(mSelectedControl, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                pnlHeader_MouseClick(null, null);
            }
            else if (e.Node.Text == "Footer")
            {
                ControlMoverOrResizer.ControlParentMouseDown(mSelectedControl, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                pnlFooter_MouseClick(null, null);
            }

            // Focus goes to the selected control. For control nodes, header controls scroll near
            // the top and footer controls to the bottom of rptPanel, keeping the control's X
            // position.
            if (mSelectedControl != null)
            {
                mSelectedControl.Select();
                if (e.Node.Text != "Header" && e.Node.Text != "Footer" && e.Node.Text != "SOAHeader" && isAllowEdit)
                {
                    float t = (float)mUnit.UnitConvertTo(mPaperSize.Top, UnitTypes.In, UnitTypes.Px).Value;
                    if (e.Node.Parent.Text == "Header")
                    {
                        rptPanel.AutoScrollPosition = new Point(mSelectedControl.Location.X, 5);
                    }
                    else if (e.Node.Parent.Text == "Footer")
                    {
                        rptPanel.AutoScrollPosition = new Point(mSelectedControl.Location.X, rptPanel.VerticalScroll.Maximum);
                    }
                }
            }
        }

        //Private Functions
        private Point getPaperSize(string sPaper, XmlNodeList aPaperSizeNodeList)
        {
            // Searches the nodes in order and takes the first one whose Name attribute equals the
            // paper name. With no match, it returns 0,0.
            Point myPoint = new Point(0, 0);

            //Look for the node
            foreach (XmlNode aNode in aPaperSizeNodeList)
            {
                // Each node checked before a match must have a Name attribute, and the matching
                // node needs Width and Height attributes too.
                if (aNode.Attributes["Name"].Value == sPaper)
                {
                    myPoint.X = JALRABEXConvert.ToInt32(aNode.Attributes["Width"].Value);
                    myPoint.Y = JALRABEXConvert.ToInt32(aNode.Attributes["Height"].Value);
                    break;
                }
            }

            return myPoint;
        }

        //EVENT PROCEDURES
        private void splSOAFooter_Panel1_Click(object sender, EventArgs e)
        {
            // Shows in the property grid whatever object is stored in the SOA footer's first panel
            // Tag.
            propGrid.SelectedObject = splSOAFooter.Panel1.Tag;
        }

        private void cboImage1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cboImage2_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cboImage3_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cboImage4_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void frmDocuEditorNew_SizeChanged(object sender, EventArgs e)
        {
            // A negative X means the properties button has slid past the form's left edge. The
            // form widens by that amount; for example, X = −30 adds 30 pixels.
            if (btnProperties.Location.X < 0)
            {
                Width = Width + Math.Abs(btnProperties.Location.X);
            }
        }

        private void trvFields_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Group nodes are ignored. Only leaves under one of the tool or template groups are
            // acted on.
            if (e.Node.Name != "trTools" && e.Node.Name != "trTemplates" && e.Node.Name != "trHeaderTemplates" &&
                e.Node.Name!="trFooterTemplates" && e.Node.Name != "trSOAHeader1Templates" && e.Node.Name != "trSOAHeader2Templates" && e.Node.Name!="trSOAFooterTemplates")
                if (e.Node.Parent.Name == "trTools")
                {
                    // A tool needs an active panel to go into; without one, the user is told to
                    // pick the header or footer.
                    if (ActivePanel != null)
                        PanelDragDrop(e.Node, (Panel)ActivePanel, true);
                    else
                        MessageBox.Show("Please select header or footer to add control!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (e.Node.Parent.Name == "trTemplates")
                {
                    //Template Point
                    String sTemplateText = "<Template ";
                    // The template is wrapped as a PageHeader holding one Template element, with
                    // the node name as Code and Top and Left at 0. For node T1 this gives
                    // <PageHeader><Template Code="T1" Top="0" Left="0" /></PageHeader>.
                    sTemplateText += "Code=\"" + e.Node.Name + "\" ";
                    sTemplateText += "Top=\"" + 0 + "\" ";
                    sTemplateText += "Left=\"" + 0 + "\" ";
                    sTemplateText += "/>";
                    sTemplateText = "<PageHeader>" + sTemplateText + "</PageHeader>";

                    // replaceTemplate turns the short template tag into the XML document whose
                    // InnerXml is loaded below.
                    XmlDocument srcXMLDoc = JALRABEX.Utility.JALRABEXReportTemplateWriter.replaceTemplate(sTemplateText);

                    // Group numbers are one above the highest in use, so every control from this
                    // template joins a new group. For example, with groups up to 7, they go into
                    // group 8.
                    int iGroupCounter = GetMaxControlGroupNumber() + 1;
                    decimal drTempDesignHeight = 0;
                    if (ActivePanel != null)
                    {
                        // The design height starts at 0 and is passed by reference to LoadControl.
                        LoadControl(srcXMLDoc.InnerXml, (Panel)ActivePanel, ref drTempDesignHeight, iGroupCounter, true);

                        // The control list for the panel is rebuilt after loading, so the tree
                        // shows the new controls.
                        LoadControlList(((Panel)ActivePanel).Name);
                    }
                    else
                        MessageBox.Show("Please select header or footer to add control!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (e.Node.Parent.Name == "trHeaderTemplates")
                {
                    String sTemplateText = "<Template ";
                    sTemplateText += "Code=\"" + e.Node.Name + "\" ";
                    sTemplateText += "Top=\"" + 0 + "\" ";
                    sTemplateText += "Left=\"" + 0 + "\" ";
                    sTemplateText += "/>";
                    sTemplateText = "<PageHeader>" + sTemplateText + "</PageHeader>";

                    XmlDocument srcXMLDoc = JALRABEX.Utility.JALRABEXReportTemplateWriter.replaceTemplate(sTemplateText);

                    int iGroupCounter = GetMaxControlGroupNumber() + 1;
                    decimal drTempDesignHeight = 0;

                    // Header templates always go into pnlHeader, whichever panel is active.
                    LoadControl(srcXMLDoc.InnerXml, pnlHeader, ref drTempDesignHeight, iGroupCounter, true);
                    LoadControlList(pnlHeader.Name);
                }
                else if (e.Node.Parent.Name == "trFooterTemplates")
                {
                    //Template Point
                    String sTemplateText = "<Template ";
                    sTemplateText += "Code=\"" + e.Node.Name + "\" ";
                    sTemplateText += "Top=\"" + 0 + "\" ";
                    sTemplateText += "Left=\"" + 0 + "\" ";
                    sTemplateText += "/>";
                    sTemplateText = "<PageHeader>" + sTemplateText + "</PageHeader>";

                    XmlDocument srcXMLDoc = JALRABEX.Utility.JALRABEXReportTemplateWriter.replaceTemplate(sTemplateText);

                    int iGroupCounter = GetMaxControlGroupNumber() + 1;
                    decimal drTempDesignHeight = 0;

                    // Footer templates always go into pnlFooter.
                    LoadControl(srcXMLDoc.InnerXml, pnlFooter, ref drTempDesignHeight, iGroupCounter, true);
                    LoadControlList(pnlFooter.Name);
                }
                else if (e.Node.Parent.Name == "trSOAHeader1Templates")
                {
                    //Template Point
                    String sTemplateText = "<Template ";
                    sTemplateText += "Code=\"" + e.Node.Name + "\" ";
                    sTemplateText += "Top=\"" + 0 + "\" ";
                    sTemplateText += "Left=\"" + 0 + "\" ";
                    sTemplateText += "/>";
                    sTemplateText = "<PageHeader>" + sTemplateText + "</PageHeader>";

                    XmlDocument srcXMLDoc = JALRABEX.Utility.JALRABEXReportTemplateWriter.replaceTemplate(sTemplateText);

                    int iGroupCounter = GetMaxControlGroupNumber() + 1;
                    decimal drTempDesignHeight = 0;

                    // First SOA header templates are loaded into pnlHeader, the same panel as page
                    // header templates.
                    LoadControl(srcXMLDoc.InnerXml, pnlHeader, ref drTempDesignHeight, iGroupCounter, true);
                    LoadControlList(pnlHeader.Name);
                }
                else if (e.Node.Parent.Name == "trSOAHeader2Templates")
                {
                    //Template Point
                    String sTemplateText = "<Template ";
                    sTemplateText += "Code=\"" + e.Node.Name + "\" ";
                    sTemplateText += "Top=\"" + 0 + "\" ";
                    sTemplateText += "Left=\"" + 0 + "\" ";
                    sTemplateText += "/>";
                    sTemplateText = "<PageHeader>" + sTemplateText + "</PageHeader>";

                    XmlDocument srcXMLDoc = JALRABEX.Utility.JALRABEXReportTemplateWriter.replaceTemplate(sTemplateText);

                    int iGroupCounter = GetMaxControlGroupNumber() + 1;
                    decimal drTempDesignHeight = 0;

                    // Second SOA header templates are loaded into pnlSOAHeader.
                    LoadControl(srcXMLDoc.InnerXml, pnlSOAHeader, ref drTempDesignHeight, iGroupCounter, true);
                    LoadControlList(pnlSOAHeader.Name);
                }
                else if (e.Node.Parent.Name == "trSOAFooterTemplates")
                {
                    //Template Point
                    String sTemplateText = "<Template ";
                    sTemplateText += "Code=\"" + e.Node.Name + "\" ";
                    sTemplateText += "Top=\"" + 0 + "\" ";
                    sTemplateText += "Left=\"" + 0 + "\" ";
                    sTemplateText += "/>";
                    sTemplateText = "<PageHeader>" + sTemplateText + "</PageHeader>";

                    XmlDocument srcXMLDoc = JALRABEX.Utility.JALRABEXReportTemplateWriter.replaceTemplate(sTemplateText);

                    int iGroupCounter = GetMaxControlGroupNumber() + 1;
                    decimal drTempDesignHeight = 0;

                    // SOA footer templates are loaded into pnlFooter, the same panel as page
                    // footer templates.
                    LoadControl(srcXMLDoc.InnerXml, pnlFooter, ref drTempDesignHeight, iGroupCounter, true);
                    LoadControlList(pnlFooter.Name);
                }
        }
    }
}
