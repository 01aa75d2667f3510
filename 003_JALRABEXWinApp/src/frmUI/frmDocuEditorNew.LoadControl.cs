/*
 * Builds and applies the XML layout of a report editor. getReportHeader turns the first grid row
 * into header text box XML, with GetTotalWidth letting a caption span the empty cells to its
 * right. CheckForDragAndDrop writes the paper's margins into the layout, derives the report width
 * from them and sizes the named system lines to the body height. LoadControl rebuilds text boxes,
 * images and lines from layout XML on a panel, wiring events, undo entries and group IDs. The
 * handlers keep the property grid, active panel and layout type on the clicked control, and
 * recompute the header height from a dragged splitter.
 */
#region "Library Reference"

using System;
using System.Drawing;
using System.Xml;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using System.Security.Policy;

#endregion "Library Reference"

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmDocuEditorNew : ccForm
    {
        #region "Utility Functions"

        /// <summary>
        /// Emits one XML text box per non-empty caption in the first grid row, in on-screen column
        /// order, all bottom-aligned to aReportHeaderHeight. The outer loop walks display positions
        /// and the inner loop finds the column holding each position, so a reordered grid still
        /// emits left to right. A cell is skipped when its Tag is null, its value is null or empty,
        /// or the paper has IsNoBody set; a fully skipped grid returns an empty string.
        /// </summary>
        private string getReportHeader(decimal aReportHeaderHeight)
        {
            string sMeta = "";
            // y is the running left edge in mm, advanced by each emitted box's width so the boxes
            // sit side by side.
            decimal y = this.mUnit.UnitConvertTo((decimal)2 / 100, UnitTypes.Cm, UnitTypes.Mm).Value;
            for (int g = 0; g <= this.dgvView.Columns.Count - 1; g++)
            {
                foreach (DataGridViewColumn l in this.dgvView.Columns)
                {
                    if ((l.DisplayIndex == g))
                    {
                        // The Tag holds the styled grid text box whose font, colours, borders and
                        // alignment are copied onto the emitted box.
                        if (((ReportDataGridViewTextBox)(this.dgvView.Rows[0].Cells[l.Index].Tag)) != null &&
                            !this.mPaperSize.IsNoBody)
                        {
                            if (this.dgvView.Rows[0].Cells[l.Index].Value != null &&
                                dgvView.Rows[0].Cells[l.Index].Value.ToString() != "")
                            {
                                var tgrid = ((ReportDataGridViewTextBox)(this.dgvView.Rows[0].Cells[l.Index].Tag));
                                var tnew = new ReportTextBox();
                                // Spaces and slashes are stripped and then anything outside ASCII
                                // letters, digits and underscore, so a caption "Unit Price/Qty" at
                                // display position 2 gives "SystemName2" followed by
                                // convertStringToXml of "UnitPriceQty". The "SystemName" prefix is
                                // what LoadControl checks to skip these boxes.
                                tnew.Name = "SystemName" + g.ToString() + tnew.convertStringToXml(RemoveSpecialCharacters(this.dgvView.Rows[0].Cells[l.Index].Value.ToString().Replace(" ", "").Replace("/", "")));
                                // Only pairs of spaces are removed; a single space between words
                                // stays in the shown text.
                                tnew.Text = this.dgvView.Rows[0].Cells[l.Index].Value.ToString().Replace("  ", "");
                                tnew.Font = tgrid.Font;
                                tnew.Color = tgrid.Color;
                                tnew.Padding = tgrid.Padding;
                                tnew.UsedAlternateBackColor = tgrid.UsedAlternateBackColor;
                                tnew.FirstColor = tgrid.FirstColor;
                                tnew.SecondColor = tgrid.SecondColor;
                                tnew.BorderColor = tgrid.BorderColor;
                                tnew.BorderStyle = tgrid.BorderStyle;
                                tnew.BorderWidth = tgrid.BorderWidth;
                                tnew.BorderGraphic = tgrid.BorderGraphic;
                                tnew.PrintOnPage = tgrid.PrintOnPage;
                                tnew.ShowOnGst = tgrid.ShowOnGst;
                                tnew.LocalGstItem = tgrid.LocalGstItem;
                                tnew.Multiline = true;

                                // The width includes the empty cells to the right, so one caption
                                // can cover several columns.
                                decimal tWidth = GetTotalWidth(dgvView.Rows[0], l.Index);

                                tnew.Size = new SizeClass(tWidth, tgrid.Size.Height);
                                tnew.TextAlign = tgrid.TextAlign;
                                tnew.VerticalAlign = tgrid.VerticalAlign;
                                SizeClass tSize = tnew.Size;
                                // The top is the header height minus the box height plus 0.1411,
                                // so each box's bottom sits just below the header's bottom edge.
                                // The 0.2 subtracted from x offsets the starting value of y; if
                                // that conversion yields 0.2 mm, the first box starts at 0.
                                tnew.Location = new LocationClass(y - (decimal)0.2, aReportHeaderHeight - tnew.Size.Height + (decimal)0.1411);
                                sMeta += tnew.convertPropertyToXml();
                                sMeta += System.Environment.NewLine;
                                y += tWidth;
                            }
                        }
                    }
                }
            }

            return sMeta;
        }

        /// <summary>
        /// Keeps only ASCII digits, letters and underscore, in order. For example "Net Amt.(%)"
        /// gives "NetAmt". An empty string gives an empty string; a null argument throws
        /// NullReferenceException at str.Length.
        /// </summary>
        public static string RemoveSpecialCharacters(string str)
        {
            var sb = new StringBuilder();
            string sTemp = str;
            for (int i = 0; i < sTemp.Length; i++)
            {
                char c = sTemp[i];
                if ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || c == '_')
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Starts from the width of the cell at aColIndex and adds the widths of the following
        /// cells, by column Index rather than display order, while they are null or empty. It stops
        /// at the first cell with text. Example: cells "Qty", "", "", "Rate" with widths 2, 1, 1.5
        /// and 3 give 4.5 for "Qty". Every cell walked needs a ReportDataGridViewTextBox in its
        /// Tag.
        /// </summary>
        private decimal GetTotalWidth(DataGridViewRow aDataGridViewRow, int aColIndex)
        {
            decimal dTotalWidth = 0;

            ReportDataGridViewTextBox tTextBox = (ReportDataGridViewTextBox)aDataGridViewRow.Cells[aColIndex].Tag;

            dTotalWidth += tTextBox.Size.Width;

            for (int i = aColIndex + 1; i <= this.dgvView.Columns.Count - 1; i++)
            {
                if (aDataGridViewRow.Cells[i].Value == null || aDataGridViewRow.Cells[i].Value.ToString() == "")
                {
                    ReportDataGridViewTextBox tempTextBox = (ReportDataGridViewTextBox)aDataGridViewRow.Cells[i].Tag;
                    dTotalWidth += tempTextBox.Size.Width;
                }
                else
                {
                    break;
                }
            }

            return dTotalWidth;
        }

        /// <summary>
        /// This function updates the page margins, report width and system lines in the layout XML.
        /// </summary>
        private string CheckForDragAndDrop(string sCode)
        {
            // Throws XmlException if sCode is not well-formed XML.
            XmlDocument oXmldoc = new XmlDocument();
            oXmldoc.LoadXml(sCode);
            var xnPage = oXmldoc.GetElementsByTagName("Page");
            if (xnPage.Count > 0)
            {
                // Margins come from the PaperSize on pnlPaper.Tag in mm and are written as cm text
                // such as "1cm", which the next step reads back.
                var tSize = (PaperSize)this.pnlPaper.Tag;
                foreach (XmlNode xnPages in xnPage)
                {
                    foreach (XmlNode mXmlNode in xnPages.ChildNodes)
                    {
                        if (mXmlNode.Name == "LeftMargin")
                            mXmlNode.InnerText = this.mUnit.UnitConvertTo(tSize.Left, UnitTypes.Mm, UnitTypes.Cm) + "cm";
                        else if (mXmlNode.Name == "RightMargin")
                            mXmlNode.InnerText = this.mUnit.UnitConvertTo(tSize.Right, UnitTypes.Mm, UnitTypes.Cm) + "cm";
                        else if (mXmlNode.Name == "TopMargin")
                            mXmlNode.InnerText = this.mUnit.UnitConvertTo(tSize.Top, UnitTypes.Mm, UnitTypes.Cm) + "cm";
                        else if (mXmlNode.Name == "BottomMargin")
                            mXmlNode.InnerText = this.mUnit.UnitConvertTo(tSize.Bottom, UnitTypes.Mm, UnitTypes.Cm) + "cm";
                    }
                }
            }

            // Only LeftMargin and RightMargin elements directly under Page are read; with several
            // Page elements the last one wins. If none exist both margins stay 0.
            decimal dLeftMargin = 0;
            decimal dRightMargin = 0;
            decimal dReportWidth = (decimal)20; // Default -> A4 -> 21-1=20
            var xnLeftMargin = oXmldoc.GetElementsByTagName("LeftMargin");
            foreach (XmlNode mNode in xnLeftMargin)
            {
                if (mNode.ParentNode.Name == "Page")
                    dLeftMargin = JALRABEXConvert.ToDecimal(mNode.InnerText.Replace("cm", ""));
            }

            var xnRightMargin = oXmldoc.GetElementsByTagName("RightMargin");
            foreach (XmlNode mNode in xnRightMargin)
            {
                if (mNode.ParentNode.Name == "Page")
                    dRightMargin = JALRABEXConvert.ToDecimal(mNode.InnerText.Replace("cm", ""));
            }

            var xnWidth = oXmldoc.GetElementsByTagName("Width");
            foreach (XmlNode mNode in xnWidth)
            {
                // Example: with 1cm left and 1cm right margins the Report Width becomes "18cm".
                // The width is always derived from the fixed 20cm, whatever the paper size.
                if (mNode.ParentNode.Name == "Report")
                    mNode.InnerXml = Convert.ToString(dReportWidth - (dLeftMargin + dRightMargin)) + "cm";
            }

            // Right & Bottom line adjustment..
            var xnLine = oXmldoc.GetElementsByTagName("Line");
            // Holds the Left of the most recent SysLine met earlier in document order;
            // SysFirstLine and SysLastLine widths are set from it. If no SysLine comes before them
            // the value is still 0 and the width becomes "-0.02cm".
            decimal ReportWidth = 0;
            foreach (XmlNode mNode in xnLine)
            {
                // Only lines directly under ReportItems are touched, and each needs a Name
                // attribute. Names are matched exactly against suffixes 0 to column count + 2; a
                // line with a larger suffix is left unchanged.
                if (mNode.ParentNode.Name == "ReportItems")
                {
                    for (int tColCount = 0; tColCount <= this.dgvView.Columns.Count + 2; tColCount++)
                    {
                        if (mNode.Attributes["Name"].Value == "SysLine" + tColCount)
                        {
                            foreach (XmlNode mXmlNode in mNode)
                            {
                                switch (mXmlNode.Name)
                                {
                                    // Outside SOA layouts system lines start at the body top, 0cm.
                                    case "Top":
                                        if (this.sType != "SOA")
                                            mXmlNode.InnerText = "0cm";

                                        break;

                                    case "Height":

                                        if (this.sType != "SOA")
                                        {
                                            // Body height in cm: paper height less header and
                                            // footer (each with its adjustment, rounded to 5
                                            // places) and top and bottom margins, plus 0.012.
                                            // Example: 29.7 - (3 + 2 + 1 + 1) + 0.012 = 22.712cm.
                                            // A negative result is clamped to 0.
                                            decimal t1 = this.mUnit.UnitConvertTo(this.mPaperSize.Height, UnitTypes.Mm, UnitTypes.Cm).Value;
                                            decimal t2 = Math.Round(this.mUnit.UnitConvertTo(this.l_ReportHeaderHeight + this.mPaperSize.HeaderAdjHeight, UnitTypes.Mm, UnitTypes.Cm).Value, 5);
                                            decimal t3 = Math.Round(this.mUnit.UnitConvertTo(this.l_ReportFooterHeight + this.mPaperSize.FooterAdjHeight, UnitTypes.Mm, UnitTypes.Cm).Value, 5);
                                            decimal t4 = this.mUnit.UnitConvertTo(this.mPaperSize.Top, UnitTypes.Mm, UnitTypes.Cm).Value;
                                            decimal t5 = this.mUnit.UnitConvertTo(this.mPaperSize.Bottom, UnitTypes.Mm, UnitTypes.Cm).Value;
                                            decimal tFinal = t1 - (t2 + t3 + t4 + t5) + (decimal)0.012;

                                            if (tFinal < 0)
                                                tFinal = 0;
                                            mXmlNode.InnerText = tFinal + "cm";
                                        }
                                        break;

                                    case "Left":
                                        // Read for both SOA and other layouts, unlike Top and
                                        // Height.
                                        ReportWidth = JALRABEXConvert.ToDecimal(mXmlNode.InnerText.Replace("cm", ""));
                                        break;
                                }
                            }
                        }
                        else if (mNode.Attributes["Name"].Value == "SysFirstLine" + tColCount)
                        {
                            foreach (XmlNode mXmlNode in mNode)
                            {
                                if (this.sType != "SOA")
                                {
                                    switch (mXmlNode.Name)
                                    {
                                        // Top is left unchanged for the first line.
                                        case "Top":
                                            break;

                                        case "Width":
                                            decimal tWidth = ReportWidth;

                                            mXmlNode.InnerText = Convert.ToString(tWidth - (decimal)0.02) + "cm"; // Width => 0.02cm less than Report Width should be provided
                                            break;
                                    }
                                }
                            }
                        }
                        else if (mNode.Attributes["Name"].Value == "SysLastLine" + tColCount)
                        {
                            foreach (XmlNode mXmlNode in mNode)
                            {
                                if (this.sType != "SOA")
                                {
                                    switch (mXmlNode.Name)
                                    {
                                        case "Top":
                                            // Puts the last line at the body bottom: the same body
                                            // height less 0.07325, with no clamp at zero. Example:
                                            // 22.7 - 0.07325 = 22.62675cm.
                                            decimal t1 = this.mUnit.UnitConvertTo(this.mPaperSize.Height, UnitTypes.Mm, UnitTypes.Cm).Value;
                                            decimal t2 = Math.Round(this.mUnit.UnitConvertTo(this.l_ReportHeaderHeight + this.mPaperSize.HeaderAdjHeight, UnitTypes.Mm, UnitTypes.Cm).Value, 5);
                                            decimal t3 = Math.Round(this.mUnit.UnitConvertTo(this.l_ReportFooterHeight + this.mPaperSize.FooterAdjHeight, UnitTypes.Mm, UnitTypes.Cm).Value, 5);
                                            decimal t4 = this.mUnit.UnitConvertTo(this.mPaperSize.Top, UnitTypes.Mm, UnitTypes.Cm).Value;
                                            decimal t5 = this.mUnit.UnitConvertTo(this.mPaperSize.Bottom, UnitTypes.Mm, UnitTypes.Cm).Value;
                                            decimal tFinal = t1 - (t2 + t3 + t4 + t5) - (decimal)0.07325;
                                            mXmlNode.InnerText = Convert.ToString(tFinal) + "cm";
                                            break;

                                        case "Width":
                                            decimal tWidth = ReportWidth;

                                            mXmlNode.InnerText = Convert.ToString(tWidth - (decimal)0.02) + "cm"; // Width => 0.02cm less than Report Width should be provided

                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Returns the whole modified document, not only the nodes that changed.
            return oXmldoc.InnerXml;
        }

        /// <summary>
        /// This function used to Draw controls
        /// </summary>
        /// <param name="aIsTemplate">TRUE, IS mean when new template is open, FALSE mean when template updated (GroupID update)</param>
        private void LoadControl(string xmlString, Panel pnlPanel, ref decimal aGridHeaderHeight, int aGroupID, bool aIsTemplate)
        {
            #region "Textbox loader"

            // Every textbox node in the XML is visited at any depth, since getControlNodeList
            // matches by tag name alone.
            XmlNodeList xnlst = this.getControlNodeList(xmlString, "Textbox");
            // Counts the controls added under a template load so they can be undone as one step;
            // text boxes count only when renamed, while images and lines always count.
            int xCount = 0;
            foreach (XmlNode xnd in xnlst)
            {
                // Loading TextBox at Properties
                if ((xnd.Attributes["Name"].Value.Contains("SystemName") == false &&
                     xnd.Attributes["Name"].Value.Contains("txt_Title") == false) &&
                    xnd.Attributes["Name"].Value.Contains("NewPage") == false)
                {
                    // mIsLoading stays true from creation until every property, handler and group
                    // ID is set, and is cleared last.
                    ReportTextBox l_NewTextBox = new ReportTextBox();
                    l_NewTextBox.mIsLoading = true;
                    l_NewTextBox.Multiline = true;
                    l_NewTextBox.RatioFactor = this.mPaperSize.ZoomFactor;
                    l_NewTextBox.BackColor = SystemColors.Control;
                    l_NewTextBox.Color = Color.Black;
                    // Properties are loaded before the box is added, so the ZIndex used by
                    // SetChildIndex below is the stored one.
                    l_NewTextBox.convertXmlToProperty(xnd);
                    if ((aIsTemplate == true))
                    {
                        // A template text box keeps its stored name unless some control anywhere
                        // under pnlPaper already uses it; then it takes the name CheckControlName
                        // gives for the count of existing text boxes plus one.
                        if ((this.IsAlreadyUsedControlName(this.pnlPaper, l_NewTextBox.Name)))
                        {
                            List<Control> mControl = this.GetAllControls(this.pnlPaper, new List<Control>(), typeof(ReportTextBox));
                            int iCount = mControl.Count + 1;
                            string tName = this.CheckControlName(typeof(ReportTextBox), iCount);
                            l_NewTextBox.Name = tName;
                            xCount += 1;
                        }
                        UnDoObject.InsertInUnDoRedoForInsert(l_NewTextBox);
                    }

                    pnlPanel.Controls.Add(l_NewTextBox);
                    pnlPanel.Controls.SetChildIndex(l_NewTextBox, l_NewTextBox.ZIndex);
                    l_NewTextBox.Click += new EventHandler(this.l_NewTextBox_Click);

                    // This Will handle Update the TextBox while TextBox Resized
                    l_NewTextBox.SizeChanged += new EventHandler(this.l_NewTextBox_SizeChanged);
                    l_NewTextBox.TextChanged += new EventHandler(this.l_NewTextBox_TextChanged);

                    l_NewTextBox.MouseDoubleClick += new MouseEventHandler(this.l_NewTextBox_MouseDoubleClick);

                    ControlMoverOrResizer.Init(l_NewTextBox);

                    // The non-short-circuit | evaluates both sides; the stored group is replaced
                    // when it is 0 or when loading a template.
                    if (l_NewTextBox.GroupID == 0 | aIsTemplate == true)
                        l_NewTextBox.GroupID = aGroupID;
                    // Each loaded control is selected in turn and the property change handler run
                    // for it, so the last control loaded stays selected.
                    this.propGrid.SelectedObject = l_NewTextBox;
                    this.propGrid_PropertyValueChanged(null, null);

                    l_NewTextBox.mIsLoading = false;
                }
                else
                {
                    // SystemName, txt_Title and NewPage boxes are not drawn; their Height
                    // attribute, when not empty, is passed out through aGridHeaderHeight, and the
                    // last such box wins.
                    if (xnd.Attributes["Height"].InnerText != string.Empty)
                        aGridHeaderHeight = JALRABEXConvert.ToDecimal(xnd.Attributes["Height"].InnerText);
                }
            }

            #endregion "Textbox loader"

            #region "Image loader"

            XmlNodeList xnlstImages = this.getControlNodeList(xmlString, "Image");
            var pagesizeimg = (PaperSize)this.pnlPaper.Tag;
            foreach (XmlNode xnd in xnlstImages)
            {
                ReportImage l_NewPictureBox = new ReportImage();
                l_NewPictureBox.mIsLoading = true;
                l_NewPictureBox.RatioFactor = this.mPaperSize.ZoomFactor;
                // Unlike text boxes, the image is added and its ZIndex applied before its
                // properties are loaded, so ZIndex here is the new control's value. SendToBack
                // then puts it behind its siblings in any case.
                pnlPanel.Controls.Add(l_NewPictureBox);
                pnlPanel.Controls.SetChildIndex(l_NewPictureBox, l_NewPictureBox.ZIndex);
                l_NewPictureBox.SendToBack();
                l_NewPictureBox.Click += new EventHandler(this.l_PictureBox_Click);

                // This Will handle Update the PictureBox while PictureBox Resized & Relocated
                l_NewPictureBox.SizeChanged += new EventHandler(this.l_PictureBox_SizeChanged);

                l_NewPictureBox.LocationChanged += new EventHandler(this.l_PictureBox_LocationChanged);

                l_NewPictureBox.MouseDoubleClick += new MouseEventHandler(this.l_ReportImage_MouseDoubleClick);

                ControlMoverOrResizer.Init(l_NewPictureBox);
                // Handlers are already attached, so any size or location change made by this load
                // raises them.
                l_NewPictureBox.convertXmlToProperty(xnd);

                if ((aIsTemplate == true))
                {
                    // Template images are always renamed from the count of existing images plus
                    // one, whether or not the stored name is taken.
                    List<Control> mControl = this.GetAllControls(this.pnlPaper, new List<Control>(), typeof(ReportImage));
                    int iCount = mControl.Count + 1;
                    string tName = this.CheckControlName(typeof(ReportImage), iCount);
                    l_NewPictureBox.Name = tName;

                    UnDoObject.InsertInUnDoRedoForInsert(l_NewPictureBox, 1);
                    xCount += 1;
                }
                if (l_NewPictureBox.GroupID == 0 | aIsTemplate == true)
                    l_NewPictureBox.GroupID = aGroupID;
                this.propGrid.SelectedObject = l_NewPictureBox;
                this.propGrid_PropertyValueChanged(null, null);

                l_NewPictureBox.mIsLoading = false;
            }

            #endregion "Image loader"

            #region "Line loader"

            XmlNodeList xnlstLines = this.getControlNodeList(xmlString, "Line");
            foreach (XmlNode xnd in xnlstLines)
            {
                // SystemName and NewPage lines are skipped with no other effect.
                if ((xnd.Attributes["Name"].Value.Contains("SystemName") == false) &&
                    xnd.Attributes["Name"].Value.Contains("NewPage") == false)
                {
                    ReportLine l_NewLine = new ReportLine();
                    l_NewLine.mIsLoading = true;
                    l_NewLine.RatioFactor = this.mPaperSize.ZoomFactor;
                    pnlPanel.Controls.Add(l_NewLine);
                    // As with images, ZIndex is applied before convertXmlToProperty loads the
                    // stored value.
                    pnlPanel.Controls.SetChildIndex(l_NewLine, l_NewLine.ZIndex);
                    l_NewLine.Click += new EventHandler(this.l_ReportLine_Click);

                    // This Will handle Update the Line while Line Resized
                    l_NewLine.SizeChanged += new EventHandler(this.l_ReportLine_SizeChanged);

                    ControlMoverOrResizer.Init(l_NewLine);
                    l_NewLine.convertXmlToProperty(xnd);

                    if ((aIsTemplate == true))
                    {
                        // Template lines are always renamed, the same way as images.
                        List<Control> mControl = this.GetAllControls(this.pnlPaper, new List<Control>(), typeof(ReportLine));
                        int iCount = mControl.Count + 1;
                        string tName = this.CheckControlName(typeof(ReportLine), iCount);
                        l_NewLine.Name = tName;
                        UnDoObject.InsertInUnDoRedoForInsert(l_NewLine, 1);
                        xCount += 1;
                    }
                    if (l_NewLine.GroupID == 0 | aIsTemplate == true)
                        l_NewLine.GroupID = aGroupID;
                    this.propGrid.SelectedObject = l_NewLine;
                    this.propGrid_PropertyValueChanged(null, null);

                    l_NewLine.mIsLoading = false;
                }
            }

            #endregion "Line loader"

            // One undo level covering the xCount controls just inserted, which can be 0 when
            // nothing was added or renamed.
            if ((aIsTemplate == true))
            {
                UnDoObject._UndocommandLevels.Push(xCount);
            }
            // Redo history is cleared on every load, template or not.
            UnDoObject._RedocommandLevels.Clear();
        }

        /// <summary>
        /// Depth-first search through every nested child; names are compared exactly and
        /// case-sensitively, and the first match returns true.
        /// </summary>
        private bool IsAlreadyUsedControlName(Control aParentControl, string aName)
        {
            foreach (Control mControl in aParentControl.Controls)
            {
                if ((mControl.Name == aName))
                {
                    return true;
                }
                else if ((mControl.Controls.Count > 0))
                {
                    if (this.IsAlreadyUsedControlName(mControl, aName))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Searches row by row, then column by column, and returns (row Index, column Index) of the
        /// first cell whose text equals aValue once both are trimmed and stripped of spaces.
        /// Example: "Unit Price" matches a cell holding " UnitPrice ". When nothing matches the
        /// default pair (0, 0) is returned.
        /// </summary>
        private KeyValuePair<int, int> GetCellIndex(DataGridView aDgvView, string aValue)
        {
            KeyValuePair<int, int> ResultIndex = new KeyValuePair<int, int>();
            foreach (DataGridViewRow tDataGridViewRow in aDgvView.Rows)
            {
                foreach (DataGridViewColumn mCol in aDgvView.Columns)
                {
                    if ((aDgvView.Rows[tDataGridViewRow.Index].Cells[mCol.Index].Value != null &&
                        aDgvView.Rows[tDataGridViewRow.Index].Cells[mCol.Index].Value.ToString().Trim().Replace(" ", "") ==
                        aValue.Trim().Replace(" ", "")))
                    {
                        ResultIndex = new KeyValuePair<int, int>(tDataGridViewRow.Index, mCol.Index);
                        return ResultIndex;
                    }
                }
            }
            return ResultIndex;
        }

        /// <summary>
        /// This function used to get particular Node from XmlString
        /// </summary>
        private XmlNodeList getControlNodeList(string sMeta, string sName)
        {
            // The string is parsed again on each call, and the list returned holds nodes of that
            // new document; LoadControl parses its XML once for each of the three control kinds.
            XmlDocument mXmlDoc = new XmlDocument();

            mXmlDoc.LoadXml(sMeta);

            return mXmlDoc.GetElementsByTagName(sName);
        }

        #endregion "Utility Functions"

        #region "Event Generated Functions"

        /// <summary>
        /// Sets the layout type to SOASubHeader for boxes on pnlSOAHeader and to SOAHeader
        /// elsewhere in an SOA layout; in other layouts it is left as it was.
        /// </summary>
        private void l_NewTextBox_Click(object sender, EventArgs e)
        {
            if (((ReportTextBox)sender).Parent.Name == "pnlSOAHeader")
                GlobalEditorValue.gLayoutType = "SOASubHeader";
            else
            {
                if (this.sType == "SOA")
                    GlobalEditorValue.gLayoutType = "SOAHeader";
            }

            if (((ReportTextBox)sender).Parent != null)
            {
                this.ActivePanel = ((ReportTextBox)sender).Parent;
                this.ExpandControlList(((ReportTextBox)sender).Parent.Name);
            }

            // The property grid shows mSelectedControl only for a single selection, so a
            // multi-selection keeps its current grid object.
            if ((SelectedControls.Count <= 1))
                this.propGrid.SelectedObject = mSelectedControl;
        }

        private void l_NewTextBox_LocationChanged(object sender, EventArgs e)
        {
            this.propGrid.SelectedObject = (ReportTextBox)sender;
        }

        private void l_NewTextBox_SizeChanged(object sender, EventArgs e)
        {
            this.propGrid.SelectedObject = (ReportTextBox)sender;
        }

        private void l_NewTextBox_TextChanged(object sender, EventArgs e)
        {
            ReportTextBox txt = (ReportTextBox)sender;
            if ((txt.Parent != null))
            {
                // Only body boxes drive header text; the lookup searches pnlHeader and its
                // children for a control named by this box's Tag.
                if (((ReportTextBox)sender).Parent.Name == "pnlBody")
                {
                    Control[] ctlGrid = this.pnlHeader.Controls.Find(txt.Tag, true);

                    // For body boxes, the text between "=[" and the first "]" is copied to the
                    // header control named by Tag. Example: "=[Amount]" gives "Amount". Text
                    // without both markers in that order, as while typing, is not copied. The named
                    // control must exist, or this throws.
                    if (txt.Text.IndexOf("=[") >= 0 && txt.Text.IndexOf("]") >= txt.Text.IndexOf("=[") + 2)
                        ctlGrid[0].Text = txt.Text.Substring(txt.Text.IndexOf("=[") + 2, txt.Text.IndexOf("]") - txt.Text.IndexOf("=[") - 2);
                }
            }
        }

        /// <summary>
        /// Same layout type and active panel logic as the text box click, but the property grid is
        /// set to the label itself first.
        /// </summary>
        private void l_NewLable_Click(object sender, EventArgs e)
        {
            this.propGrid.SelectedObject = (ReportLabel)sender;
            if (((ReportLabel)sender).Parent.Name == "pnlSOAHeader")
                GlobalEditorValue.gLayoutType = "SOASubHeader";
            else
            {
                if (this.sType == "SOA")
                    GlobalEditorValue.gLayoutType = "SOAHeader";
            }

            if (((ReportLabel)sender).Parent != null)
            {
                this.ActivePanel = ((ReportLabel)sender).Parent;
                this.ExpandControlList(((Control)sender).Parent.Name);
            }
        }

        private void l_NewLable_LocationChanged(object sender, EventArgs e)
        {
            this.propGrid.SelectedObject = (ReportLabel)sender;
        }

        private void l_NewLable_SizeChanged(object sender, EventArgs e)
        {
            this.propGrid.SelectedObject = (ReportLabel)sender;
        }

        private void l_PictureBox_Click(object sender, EventArgs e)
        {
            this.propGrid.SelectedObject = (ReportImage)sender;
            if (((ReportImage)sender).Parent.Name == "pnlSOAHeader")
                GlobalEditorValue.gLayoutType = "SOASubHeader";
            else
            {
                if (this.sType == "SOA")
                    GlobalEditorValue.gLayoutType = "SOAHeader";
            }

            if (((ReportImage)sender).Parent != null)
            {
                this.ActivePanel = ((ReportImage)sender).Parent;
                this.ExpandControlList(((ReportImage)sender).Parent.Name);
            }
        }

        private void l_PictureBox_LocationChanged(object sender, EventArgs e)
        {
            this.propGrid.SelectedObject = (ReportImage)sender;
        }

        private void l_PictureBox_SizeChanged(object sender, EventArgs e)
        {
            this.propGrid.SelectedObject = (ReportImage)sender;
        }

        private void l_ReportLine_SizeChanged(object sender, EventArgs e)
        {
            this.propGrid.SelectedObject = (ReportLine)sender;
        }

        /// <summary>
        /// Lines do not change the layout type, only the selection and active panel.
        /// </summary>
        private void l_ReportLine_Click(object sender, EventArgs e)
        {
            this.propGrid.SelectedObject = (ReportLine)sender;
            if (((ReportLine)sender).Parent != null)
            {
                this.ActivePanel = ((ReportLine)sender).Parent;
                this.ExpandControlList(((ReportLine)sender).Parent.Name);
            }
        }

        /// <summary>
        /// Fixing the splitter hands dragging to splInnerCotainer_MouseMove, which moves it to the
        /// mouse.
        /// </summary>
        private void splInnerCotainer_MouseDown(object sender, MouseEventArgs e)
        {
            ((SplitContainer)sender).IsSplitterFixed = true;
        }

        private void splInnerCotainer_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // On release the splitter is freed and the section height recomputed: it becomes the
            // larger of the section's pixel height and the lowest bottom edge of its controls,
            // converted to mm. The SOA branch sets SOAHeaderHeight from splSOAHeader.Panel2; other
            // layouts set HeaderHeight from splInnerCotainer.Panel1.
            if (this.sType == "SOA")
            {
                ((SplitContainer)sender).IsSplitterFixed = false;
                PaperSize tSize = (PaperSize)this.pnlPaper.Tag;
                decimal SectionHeight = splSOAHeader.Panel2.Height;

                decimal ChildMaxYPos = 0;
                // The height is recomputed only while section plus footer stays under the paper
                // height; otherwise the stored value is kept.
                if (Math.Round(this.mUnit.UnitConvertTo(SectionHeight, UnitTypes.Px, UnitTypes.Mm).Value, 2) + tSize.FooterHeight < tSize.Height)
                {
                    foreach (Control c in this.pnlSOAHeader.Controls)
                    {
                        // Example: section 120px and a control ending at 150px give the 150px
                        // value in mm, so the header cannot hide its controls.
                        if ((decimal)(c.Location.Y + c.Size.Height) > ChildMaxYPos)
                            ChildMaxYPos = c.Location.Y + c.Size.Height;
                    }

                    if (SectionHeight < ChildMaxYPos)
                        tSize.SOAHeaderHeight = Math.Round(this.mUnit.UnitConvertTo(ChildMaxYPos, UnitTypes.Px, UnitTypes.Mm).Value, 5);
                    else
                        tSize.SOAHeaderHeight = Math.Round(this.mUnit.UnitConvertTo(SectionHeight, UnitTypes.Px, UnitTypes.Mm).Value, 5);
                }

                this.propGrid.SelectedObject = pnlPaper.Tag;

                // The splitter is freed while the property change handler runs and fixed again
                // afterwards.
                this.splInnerCotainer.IsSplitterFixed = false;
                this.propGrid_PropertyValueChanged(null, null);
                this.splInnerCotainer.IsSplitterFixed = true;
            }
            else
            {
                ((SplitContainer)sender).IsSplitterFixed = false;
                PaperSize tSize = (PaperSize)this.pnlPaper.Tag;
                decimal SectionHeight = splInnerCotainer.Panel1.Height;

                decimal ChildMaxYPos = 0;
                // Footer and paper height are scaled by ZoomFactor because the section's pixels
                // are measured at the current zoom.
                if (Math.Round(this.mUnit.UnitConvertTo(SectionHeight, UnitTypes.Px, UnitTypes.Mm).Value, 2) + (tSize.FooterHeight * this.mPaperSize.ZoomFactor) < (tSize.Height * this.mPaperSize.ZoomFactor))
                {
                    Type ctltype;
                    foreach (Control c in this.pnlHeader.Controls)
                    {
                        ctltype = c.GetType();

                        // Only the four report control types count toward the lowest bottom edge;
                        // other children of pnlHeader are ignored.
                        if (ctltype == typeof(ReportTextBox)
                            || ctltype == typeof(ReportLabel)
                            || ctltype == typeof(ReportImage)
                            || ctltype == typeof(ReportLine))
                        {
                            if ((decimal)(c.Location.Y + c.Size.Height) > ChildMaxYPos)
                                ChildMaxYPos = c.Location.Y + c.Size.Height;
                        }
                    }

                    // Pixel values are divided by ZoomFactor before conversion to get unzoomed mm;
                    // when controls set the height, 0.2 mm is taken off.
                    if (SectionHeight < ChildMaxYPos)
                        tSize.HeaderHeight = Math.Round(this.mUnit.UnitConvertTo((ChildMaxYPos / this.mPaperSize.ZoomFactor), UnitTypes.Px, UnitTypes.Mm).Value - 0.2M, 5);
                    else
                        tSize.HeaderHeight = Math.Round(this.mUnit.UnitConvertTo((SectionHeight / this.mPaperSize.ZoomFactor), UnitTypes.Px, UnitTypes.Mm).Value, 5);
                }

                // With no body the footer takes all remaining height. Example: 297 - (40 + 5 + 5)
                // = 247 mm.
                if (tSize.IsNoBody)
                    tSize.FooterHeight = tSize.Height - (tSize.HeaderHeight + tSize.HeaderAdjHeight + tSize.FooterAdjHeight);

                this.propGrid.SelectedObject = pnlPaper.Tag;

                this.splInnerCotainer.IsSplitterFixed = false;
                this.propGrid_PropertyValueChanged(null, null);
                this.splInnerCotainer.IsSplitterFixed = true;
            }
        }

        /// <summary>
        /// While the splitter is fixed and the left button is held, the splitter follows the mouse,
        /// limited to points strictly inside the container; any other button frees the splitter.
        /// </summary>
        private void splInnerCotainer_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (((SplitContainer)sender).IsSplitterFixed)
            {
                if (e.Button.Equals(System.Windows.Forms.MouseButtons.Left))
                {
                    if (((SplitContainer)sender).Orientation.Equals(System.Windows.Forms.Orientation.Vertical))
                    {
                        if (e.X > 0 && e.X < ((SplitContainer)sender).Width)
                        {
                            ((SplitContainer)sender).SplitterDistance = e.X;
                            ((SplitContainer)sender).Refresh();
                        }
                    }
                    else
                    {
                        if (e.Y > 0 && e.Y < ((SplitContainer)sender).Height)
                        {
                            ((SplitContainer)sender).SplitterDistance = e.Y;
                            ((SplitContainer)sender).Refresh();
                        }
                    }
                }
                else
                {
                    ((SplitContainer)sender).IsSplitterFixed = false;
                }
            }
        }

        /// <summary>
        /// Same fixing as splInnerCotainer_MouseDown, so splInnerCotainer_MouseMove takes over
        /// dragging for this container too.
        /// </summary>
        private void splInnerContainer2_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ((SplitContainer)sender).IsSplitterFixed = true;
        }

        private void splInnerCotainer_SplitterMoved(System.Object sender, System.Windows.Forms.SplitterEventArgs e)
        {
        }

        #endregion "Event Generated Functions"
    }
}
