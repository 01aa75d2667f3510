/*
 * Builds the report designer's XML layout metadata from the column grid and header titles. It also
 * runs the parameter, query, enquiry and menu dialogs, fills the paper-size list and the
 * toolbox/template tree, and handles drops onto the design panels. GetStringMeta and
 * getReportHeader both walk dgvView in on-screen column order and treat row 0 as column titles and
 * later rows as band rows identified by their Tag. The parameter and query dialogs share
 * mParameterString and mQueryString, and a confirmed query is run to turn its result columns into
 * the field list in GlobalEditorValue.mEditorList. LoadPaperSize must run before BindPaperSize,
 * and ShowTree creates the node names that pnlMaster_DragDrop checks on a dropped node's parent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Reporting.WinForms;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;
using System.Drawing.Imaging;
using iTextSharp.text;
namespace JALRABEX.WinApp.frmUI
{
    public partial class frmRptSysNew : JALRABEXFormBase
    {
        /// <summary>
        /// Returns a Rows element with one Row child per grid column. Its attributes come from the
        /// PaperSize in pnlPaper.Tag, the ReportDataGridView in dgvView.Tag, and the margin and
        /// header/footer height fragments. Both Tags must already hold those types or the casts
        /// throw.
        /// </summary>
        private string GetStringMeta()
        {
            PaperSize aPaperSize = (PaperSize)pnlPaper.Tag;
            decimal dgvWidth;
            dgvWidth = 0;
              ReportDataGridView aDataGridView = (ReportDataGridView)dgvView.Tag;
            string tBodyMaster = string.Empty;
            // An empty or "__CUSTOM__" BodyColumns falls back to the fixed master name
            // "MDOCUMENT_2R_2S"; any other value is written as it is.
            if (aPaperSize.BodyColumns == "" || aPaperSize.BodyColumns == "__CUSTOM__") tBodyMaster = "MDOCUMENT_2R_2S"; else tBodyMaster = aPaperSize.BodyColumns;
            string result = "<Rows Master=\"" + tBodyMaster + "\" LineWidthPx=\"" + aDataGridView.LineWidthPx + "\" StartCm=\"" + aDataGridView.StartCm + "\" StartPx=\"" + aDataGridView.StartPx + "\"" + GetMargin() + GetHeaderFooterHeight() + " >" + Environment.NewLine;

            // When the paper has no body, the Rows element is written with no Row children but
            // keeps its attributes.
            if (!aPaperSize.IsNoBody)
            {
                // The outer loop over positions and the inner search for the column with that
                // DisplayIndex emit columns in the left-to-right order the user sees, not in
                // Columns index order. For example, columns A, B and C with display indexes 2, 0
                // and 1 come out as B, C, A. The search costs n squared checks for n columns.
                for (int j = 0; j < dgvView.Columns.Count; j++)
                {
                    foreach (DataGridViewColumn cCol in dgvView.Columns)
                        if (cCol.DisplayIndex == j) //from display index (means sorting left to right)
                        {
                            result += "<Row ";

                            // Row 0 is the title row; appending an empty string turns a null cell
                            // Value into "" before it is escaped for XML.
                            result += "Title=\"" + JALRABEXUtility.convertStringtoXML(dgvView.Rows[0].Cells[cCol.Index].Value + "") + "\" ";
                            ReportDataGridViewTextBox aEditor = (ReportDataGridViewTextBox)dgvView.Rows[0].Cells[cCol.Index].Tag;
                            result += "Title_Format=\"" + JALRABEXUtility.convertStringtoXML(aEditor.convertPropertyToXml() + "") + "\" ";

                            // Each band kind has its own counter, so attribute numbering restarts
                            // at 1 for every column. For example, two Details rows and one Footer
                            // row give Cell_1, Cell_2 and Sum_1.
                            int iGroupHeader = 0;
                            int iGroupFooter = 0;
                            int iDetails = 0;
                            int iFooter = 0;
                            int totalRows = dgvView.Rows.Count;


                            // Rows from index 1 onward are band rows, and each row's Tag text
                            // names the band it belongs to.
                            for (int k = 1; k < totalRows; k++)
                            {
                                // A cell holding an editor in its Tag contributes its value and
                                // format. A cell without one writes empty-valued attributes but
                                // still increments the matching counter, so later rows keep the
                                // same numbers in every column.
                                if (dgvView.Rows[k].Cells[cCol.Index].Tag != null)
                                {
                                    ReportDataGridViewTextBox aObject = (ReportDataGridViewTextBox)dgvView.Rows[k].Cells[cCol.Index].Tag;
                                    // GroupHeader and GroupFooter are matched with Contains, so
                                    // any Tag containing the word is accepted and its whole text
                                    // becomes the attribute prefix. Details and Footer need an
                                    // exact match. A row whose Tag fits none of these adds nothing
                                    // for this column.
                                    if (dgvView.Rows[k].Tag.ToString().Contains("GroupHeader"))
                                    {
                                        string GroupHeader = dgvView.Rows[k].Tag.ToString();
                                        iGroupHeader += 1;
                                        // The cell text has each pair of spaces removed, is mapped
                                        // by ConvertEditorValue.ConvertDetailsValueToName, and is
                                        // then escaped; the editor's properties go into the
                                        // matching _Format attribute.
                                        result += GroupHeader + "_" + iGroupHeader + "=\"" + JALRABEXUtility.convertStringtoXML(ConvertEditorValue.ConvertDetailsValueToName(dgvView.Rows[k].Cells[cCol.Index].Value.ToString().Replace("  ", "")) + "") + "\" ";
                                        result += GroupHeader + "_" + iGroupHeader + "_Format=\"" + JALRABEXUtility.convertStringtoXML(aObject.convertPropertyToXml() + "") + "\" ";
                                        
                                    }
                                    else if (dgvView.Rows[k].Tag.ToString().Contains("GroupFooter"))
                                    {
                                        string GroupFooter = dgvView.Rows[k].Tag.ToString();
                                        iGroupFooter += 1;
                                        result += GroupFooter + "_" + iGroupFooter + "=\"" + JALRABEXUtility.convertStringtoXML(ConvertEditorValue.ConvertDetailsValueToName(dgvView.Rows[k].Cells[cCol.Index].Value.ToString().Replace("  ", "")) + "") + "\" ";
                                        result += GroupFooter + "_" + iGroupFooter + "_Format=\"" + JALRABEXUtility.convertStringtoXML(aObject.convertPropertyToXml() + "") + "\" ";

                                    }
                                    else if (dgvView.Rows[k].Tag.ToString() == "Details")
                                    {
                                        iDetails += 1;
                                        // Details rows become Cell_n and Cell_n_Format attributes,
                                        // numbered by their order among the Details rows.
                                        result += "Cell_" + iDetails + "=\"" + JALRABEXUtility.convertStringtoXML(ConvertEditorValue.ConvertDetailsValueToName(dgvView.Rows[k].Cells[cCol.Index].Value.ToString().Replace("  ", "")) + "") + "\" ";
                                        result += "Cell_" + iDetails + "_Format=\"" + JALRABEXUtility.convertStringtoXML(aObject.convertPropertyToXml() + "") + "\" ";
                                    }
                                    else if (dgvView.Rows[k].Tag.ToString() == "Footer")
                                    {
                                        iFooter += 1;
                                        // Footer rows become Sum_n and Sum_n_Format attributes,
                                        // numbered by their order among the Footer rows.
                                        result += "Sum_" + iFooter + "=\"" + JALRABEXUtility.convertStringtoXML(ConvertEditorValue.ConvertDetailsValueToName(dgvView.Rows[k].Cells[cCol.Index].Value.ToString().Replace("  ", "")) + "") + "\" ";
                                        result += "Sum_" + iFooter + "_Format=\"" + JALRABEXUtility.convertStringtoXML(aObject.convertPropertyToXml() + "") + "\" ";
                                    }
                                }
                                else
                                {
                                    // A row with neither a cell editor nor a row Tag contributes
                                    // no attributes at all.
                                    if (dgvView.Rows[k].Tag != null)
                                    {
                                        if (dgvView.Rows[k].Tag.ToString().Contains("GroupHeader"))
                                        {
                                            iGroupHeader += 1;
                                            result += "GroupHeader_" + iDetails + "=\"\"";
                                            result += "GroupHeader_" + iDetails + "_Format=\"\"";

                                        }
                                        else if (dgvView.Rows[k].Tag.ToString().Contains("GroupFooter"))
                                        {
                                            iGroupFooter += 1;
                                            result += "GroupFooter_" + iDetails + "=\"\"";
                                            result += "GroupFooter_" + iDetails + "_Format=\"\"";

                                        }
                                        else if (dgvView.Rows[k].Tag.ToString() == "Details")
                                        {
                                            iDetails += 1;
                                            result += "Cell_" + iDetails + "=\"\"";
                                            result += "Cell_" + iDetails + "_Format=\"\"";
                                        }
                                        else if (dgvView.Rows[k].Tag.ToString() == "Footer")
                                        {
                                            iFooter += 1;
                                            result += "Sum_" + iFooter + "=\"\"";
                                            result += "Sum_" + iFooter + "_Format=\"\"";
                                        }


                                    }
                                }
                            }




                            // The column width is taken in centimetres. It comes from the title
                            // editor's Size.Width when an editor exists; otherwise the grid
                            // column's pixel width is divided by the paper's ZoomFactor, converted
                            // from px to cm and rounded to two decimals. For example, a 150 px
                            // column at zoom 1.5 is measured as 100 px.
                            decimal iWidth;
                            iWidth = 0;
                            if (dgvView.Rows[0].Cells[cCol.Index].Tag != null)
                            {
                                ReportDataGridViewTextBox aEditor2 = (ReportDataGridViewTextBox)dgvView.Rows[0].Cells[cCol.Index].Tag;
                                iWidth = aEditor2.Size.Width;
                                dgvWidth = dgvWidth + iWidth;
                            }
                            else
                            {
                                iWidth = Math.Round(mUnit.UnitConvertTo((decimal)cCol.Width / aPaperSize.ZoomFactor, UnitTypes.Px, UnitTypes.Cm).Value, 2);
                                dgvWidth = dgvWidth + iWidth;
                            }
                            // The same centimetre width is written twice: as inches in Width and
                            // as pixels in Pixel.
                            result += "Width=\"" + JALRABEXUtility.convertStringtoXML(mUnit.UnitConvertTo(iWidth, UnitTypes.Cm, UnitTypes.In).Value + "") + "\" ";
                            result += "Pixel=\"" + JALRABEXUtility.convertStringtoXML(mUnit.UnitConvertTo(iWidth, UnitTypes.Cm, UnitTypes.Px).Value + "") + "\" ";
                            result += "/>" + Environment.NewLine;
                        }
                }
            }

            result += "</Rows>";
            return result;
        }
        /// <summary>
        /// Returns one serialized ReportTextBox per titled column, in display order, set side by
        /// side so that their bottom edges line up near aReportHeaderHeight. It returns an empty
        /// string when the paper has no body. A column whose title cell has no editor is skipped
        /// and does not move the horizontal position.
        /// </summary>
        private string getReportHeader(decimal aReportHeaderHeight)
        {
            PaperSize aPaperSize = (PaperSize)pnlPaper.Tag;
            string result = "";
            // The horizontal cursor starts at 0.02 in, expressed in cm, and each placed box then
            // moves it right by that editor's width.
            decimal dgvWidth = mUnit.UnitConvertTo((decimal)0.02, UnitTypes.In, UnitTypes.Cm).Value;
            for (int j = 0; j < dgvView.Columns.Count; j++)
            {
                foreach (DataGridViewColumn cCol in dgvView.Columns)
                    if (cCol.DisplayIndex == j) //from display index (means sorting left to right)
                    {
                        if (dgvView.Rows[0].Cells[cCol.Index].Tag != null && !aPaperSize.IsNoBody)
                        {
                            ReportDataGridViewTextBox aEditor = (ReportDataGridViewTextBox)dgvView.Rows[0].Cells[cCol.Index].Tag;
                            ReportTextBox aObject = new ReportTextBox();
                            // The name joins "SystemName", the display position j and the title
                            // with spaces, slashes and other non-alphanumeric characters removed.
                            // The position keeps two columns with the same title apart. For
                            // example, title "Unit Price/Qty" at position 3 yields SystemName3
                            // followed by UnitPriceQty as passed through convertStringToXml.
                            aObject.Name = "SystemName" + j + aObject.convertStringToXml(RemoveSpecialCharacters(dgvView.Rows[0].Cells[cCol.Index].Value.ToString().Replace(" ", "").Replace("/", "")));
                            aObject.Text = aObject.convertStringToXml(dgvView.Rows[0].Cells[cCol.Index].Value.ToString().Replace("  ", ""));
                            // Font, colours, padding, border, printing and alignment are copied
                            // from the title editor, so the header box looks like the grid's title
                            // cell.
                            aObject.Font = aEditor.Font;
                            aObject.Color = aEditor.Color;
                            aObject.UsedAlternateBackColor = aEditor.UsedAlternateBackColor;
                            aObject.FirstColor = aEditor.FirstColor;
                            aObject.SecondColor = aEditor.SecondColor;
                            aObject.Padding = aEditor.Padding;
                            aObject.BorderColor = aEditor.BorderColor;
                            aObject.BorderStyle = aEditor.BorderStyle;
                            aObject.BorderWidth = aEditor.BorderWidth;
                            aObject.BorderGraphic = aEditor.BorderGraphic;
                            aObject.PrintOnPage = aEditor.PrintOnPage;
                            aObject.ShowOnGst = aEditor.ShowOnGst;
                            aObject.LocalGstItem = aEditor.LocalGstItem;
                            aObject.Multiline = true;
                            aObject.Size = new SizeClass( aEditor.Size.Width,  aEditor.Size.Height);
                            aObject.TextAlign = aEditor.TextAlign;
                            aObject.VerticalAlign = aEditor.VerticalAlign;
                            SizeClass aSC = aObject.Size;
                            // X is the cursor shifted left by 0.2, and Y is the header height
                            // minus the box height plus 0.1411, so taller boxes start higher and
                            // all share one bottom edge. For example, header height 3 and box
                            // height 0.8 give Y = 3 - 0.8 + 0.1411 = 2.3411.
                            aObject.Location = new LocationClass(dgvWidth - (decimal)0.2, aReportHeaderHeight - aObject.Size.Height + (decimal)0.1411);
                            result += aObject.convertPropertyToXml();
                            result += Environment.NewLine;

                            dgvWidth = dgvWidth + aEditor.Size.Width;
                        }
                    }
            }
            return result;
        }
        /// <summary>
        /// Keeps only ASCII digits, ASCII letters, '.' and '_', and drops everything else,
        /// including spaces and accented letters. For example, "Total (RM)" becomes "TotalRM". An
        /// empty string gives an empty string, and a null string throws in the foreach.
        /// </summary>
        public static string RemoveSpecialCharacters(string str)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in str)
            {
                if ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c == '.') || c == '_')
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
       
        private void LoadReportFile(string sRpt, DataSet ds, ReportParameter[] p)
        {
          
        }
        private void lstShowOnForm_DoubleClick(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Marks selection only through the visible text. A selected item's Text becomes "*" padded
        /// to 50 characters followed by Value, and an unselected item's Text is reset to Value. The
        /// same object is changed and returned.
        /// </summary>
        private JALRABEXListItemString setListItemSelected(object ListItem, bool isSelected)
        {
            JALRABEXListItemString aItem = (JALRABEXListItemString)ListItem;
            if (isSelected) aItem.Text = "*".PadRight(50) + aItem.Value; else
                aItem.Text = aItem.Value;
            return aItem;
        }
        /// <summary>
        /// An item counts as selected whenever Text differs from Value. This reading matches
        /// setListItemSelected only as long as no other code sets Text to something other than
        /// Value.
        /// </summary>
        private bool isListItemSelected(object ListItem)
        {
            JALRABEXListItemString aItem = (JALRABEXListItemString)ListItem;
            if (aItem.Text == aItem.Value) return false; else
                return true;
        }

        private void btnAutoIndent_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The dialog starts from the current parameter string. Only on OK does the edited string
        /// replace mParameterString and reload the custom parameter list; any other result leaves
        /// both unchanged.
        /// </summary>
        private void btnParameters_Click(object sender, EventArgs e)
        {
            frmRptSysParameter aForm = new frmRptSysParameter();
            aForm.EntryStatus = "None";
            aForm.ParameterString = mParameterString;
            if (aForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                mParameterString = aForm.ParameterString;
                LoadCustomParametersList(mParameterString);
            }
        }

        /// <summary>
        /// Prepares frmRptValueEditor for the given name, shows it, and on DialogResult.Yes writes
        /// back only the Parameters and Query values to BLreg. For Enquiry and Menu the form is
        /// filled but nothing is stored afterwards. Any other name shows the form with only its
        /// label set.
        /// </summary>
        private void ReportValueEditorFormShow(string aName)
        {
            frmRptValueEditor aForm = new frmRptValueEditor();
            aForm.mLabelName = aName;
            switch (aName)
            {
                case "Enquiry":
                    try
                    {
                        XmlDocument xdoc = new XmlDocument();
                        // The stored enquiry text is wrapped in a ReportEnquiry root so it parses
                        // as one document, and the first ReportDescription and ReportRemark
                        // elements fill the form. Any parse error is swallowed, leaving those form
                        // values unset.
                        xdoc.LoadXml("<ReportEnquiry>" + BLreg.sReportEnquiry + "</ReportEnquiry>");
                        if (xdoc.GetElementsByTagName("ReportDescription").Count != 0) aForm.mDescription = xdoc.GetElementsByTagName("ReportDescription")[0].InnerText;
                        if (xdoc.GetElementsByTagName("ReportRemark").Count != 0) aForm.mRemark = xdoc.GetElementsByTagName("ReportRemark")[0].InnerText;
                    }
                    catch { }
                    break;
                case "Parameters":
                    aForm.mValueString = BLreg.sReportParameter;
                    break;
                case "Query":
                    aForm.mValueString = BLreg.sReportQuery;
                    break;
                case "Menu":
                    // The menu table has a string Key and a bool Value column. For each menu
                    // entry, Select matches keys against the upper-cased form name, with case
                    // sensitivity off, and sets every matching row's Value to true.
                    DataTable dtMenu = new DataTable("MenuTable");
                    dtMenu.Columns.Add("Key", typeof(string));
                    dtMenu.Columns.Add("Value", typeof(bool));
                    foreach (JALRABEX.BusinessLayer.CustomReportMenu aItem in this.BLreg.MenuList)
                    {
                        dtMenu.CaseSensitive = false;
                        DataRow[] drMenuRow = dtMenu.Select(" Key = '" + aItem.sFormName.ToUpper() + "'");
                        foreach (DataRow drCol in drMenuRow)
                        {
                            drCol["Value"] = true;
                        }
                    }
                    aForm.mDataTable = dtMenu;
                    break;
            }
            if (aForm.ShowDialog() == DialogResult.Yes)
            {
                switch (aName)
                {
                    case "Enquiry":
                        break;
                    case "Parameters":
                        BLreg.sReportParameter = aForm.mValueString;
                        break;
                    case "Query":
                        BLreg.sReportQuery = aForm.mValueString;
                        break;
                    case "Menu":
                        break;
                }
            }
        }

        private void btnEnquiry_Click(object sender, EventArgs e)
        {
            ReportValueEditorFormShow("Enquiry");
        }

        /// <summary>
        /// On OK both returned strings are stored and the parameter list is reloaded. The text of
        /// the first SQL element is then handed to ReplaceCustomSqlValue and getCustomSqlDataset,
        /// together with the filter names from getParameterList, each paired with an empty string.
        /// mQueryString must be well-formed XML or LoadXml throws.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            frmRptSysQuery aForm = new frmRptSysQuery();
            aForm.QueryString = mQueryString;
            aForm.ParameterString = mParameterString;
            if (aForm.ShowDialog() == DialogResult.OK)
            {
                mQueryString = aForm.QueryString;
                mParameterString = aForm.ParameterString;
                LoadCustomParametersList(mParameterString);
                XmlDocument xdoc = new XmlDocument();
                xdoc.LoadXml(mQueryString);
                XmlNodeList xExecute = xdoc.GetElementsByTagName("SQL");
                string sSql = string.Empty;
                if (xExecute.Count > 0)
                {

                    sSql = xExecute[0].InnerText;
                }
                List<JALRABEXListItemString> aParameterList = getParameterList();
                List<JALRABEXListItemString> aSQLList = new List<JALRABEXListItemString>();
                aSQLList.Add(new JALRABEXListItemString(sSql, sSql));
                JALRABEXUtility.ReplaceCustomSqlValue(aSQLList, aParameterList);
                DataSet ds = JALRABEXUtility.getCustomSqlDataset(aSQLList);
                // The field list is rebuilt only when at least one table comes back; otherwise the
                // previous list is kept.
                if (ds.Tables.Count > 0)
                {
                    mResultFieldDataTable = ds.Tables[0];

                    // The list is cleared first so it holds only the latest query's columns, in
                    // column order, followed by [RunningNumber] and [GroupRunningNumber].
                    // GlobalEditorValue.mEditorList is then assigned this same list object.
                    mListValue.Clear();
                    foreach (DataColumn dcCol in mResultFieldDataTable.Columns)
                    {
                        mListValue.Add("[" + dcCol.ColumnName + "]");
                    }
                    mListValue.Add("[RunningNumber]");
                    mListValue.Add("[GroupRunningNumber]");
                    GlobalEditorValue.mEditorList = mListValue;
                }
            }
        }
        /// <summary>
        /// Returns one item per Parameter element whose DataType is one of the seven listed types,
        /// compared case-insensitively, each holding the FilterName and an empty second value. With
        /// no parameter string, a single placeholder of type SORT is parsed instead, which matches
        /// no case, so the list comes back empty.
        /// </summary>
        private List<JALRABEXListItemString> getParameterList()
        {
            List<JALRABEXListItemString> resultList = new List<JALRABEXListItemString>();
            string sFilterName = string.Empty;
            string sDataType = string.Empty;
            string sDisplayName = string.Empty;
            string sDefaultValue = string.Empty;
            XmlDocument xdoc = new XmlDocument();
            if (string.IsNullOrEmpty(mParameterString))
            {
                string sXmlString = @"<Parameters>" + Environment.NewLine +
                                    @"  <Parameter>" + Environment.NewLine +
                                    @"    <FilterName>Filter Name</FilterName>" + Environment.NewLine +
                                    @"    <DisplayName>Display Name</DisplayName>" + Environment.NewLine +
                                    @"    <DataType>SORT</DataType>" + Environment.NewLine +
                                    @"  </Parameter>" + Environment.NewLine +
                                    @"</Parameters>";
                xdoc.LoadXml(sXmlString);
            }
            else xdoc.LoadXml(mParameterString);
            XmlNodeList xNodeList = xdoc.GetElementsByTagName("Parameter");
            // The four value variables are declared outside this loop, so a Parameter missing,
            // say, its DataType or FilterName takes the previous Parameter's value for it.
            foreach (XmlNode xNode in xNodeList)
            {
                foreach (XmlNode xField in xNode)
                {
                    switch (xField.Name)
                    {
                        case "FilterName":
                            // InnerXml keeps escaped characters as entities, e.g. "&amp;" stays as
                            // written.
                            sFilterName = xField.InnerXml;
                            break;
                        case "DisplayName":
                            sDisplayName = xField.InnerXml;
                            break;
                        case "DataType":
                            sDataType = xField.InnerXml;
                            break;
                        case "Default":
                            sDefaultValue = xField.InnerXml;
                            break;
                    }
                }
                // Every listed type adds the same item, so this switch only decides which types
                // are included; unknown types are left out.
                switch (sDataType.ToUpper())
                {
                    case "TEXT":
                    case "NUMBER":
                        resultList.Add(new JALRABEXListItemString(sFilterName, ""));
                        break;
                    case "BOOLEAN":
                        resultList.Add(new JALRABEXListItemString(sFilterName, ""));
                        break;
                    case "COMBO3":
                        resultList.Add(new JALRABEXListItemString(sFilterName, ""));
                        break;
                    case "COMBO":
                        resultList.Add(new JALRABEXListItemString(sFilterName, ""));
                        break;
                    case "COMBOLIST":
                        resultList.Add(new JALRABEXListItemString(sFilterName, ""));
                        break;
                    case "DATE":
                        resultList.Add(new JALRABEXListItemString(sFilterName, ""));
                        break;
                    case "COMBOTEXT":
                        resultList.Add(new JALRABEXListItemString(sFilterName, ""));
                        break;

                }
            }
            return resultList;

        }
        /// <summary>
        /// Returns the inner text of the first SQL element in the query XML, or an empty string
        /// when there is none; malformed XML throws from LoadXml.
        /// </summary>
        private string GetQueryWithNoTag(string aSourceQuery)
        {
            XmlDocument xdoc = new XmlDocument();
            xdoc.LoadXml(aSourceQuery);
            XmlNodeList xExecute = xdoc.GetElementsByTagName("SQL");
            if (xExecute.Count > 0)
            {
                XmlNode xNode = xExecute[0];
                return xNode.InnerText;
            }
            else return string.Empty;
        }

        private void ccButton4_Click(object sender, EventArgs e)
        {
            ReportValueEditorFormShow("Menu");
        }

        private void tpgDetail_Click(object sender, EventArgs e)
        {

        }

        #region Paper Size
        /// <summary>
        /// Loads ReportPaperSize.xml from the XML folder under CurrentAccess.sBinPath and keeps its
        /// PaperSize elements for BindPaperSize; a missing or malformed file throws.
        /// </summary>
        private void LoadPaperSize()
        {

            XmlDocument xdoc = new XmlDocument();
            xdoc.Load(CurrentAccess.sBinPath + @"\XML\ReportPaperSize.xml");
            mPaperSizeNodeList = xdoc.GetElementsByTagName("PaperSize");

        }
        /// <summary>
        /// Rebuilds l_PaperSizeList from each node's Name attribute in file order, then appends
        /// "Custom" and "Custom2" so those two are always last. A node without a Name attribute
        /// throws.
        /// </summary>
        private void BindPaperSize()
        {
            l_PaperSizeList = new List<Paper>();
            foreach (XmlNode xnode in mPaperSizeNodeList)
            {
                var temp = new Paper();
                temp.sizevalue = xnode.Attributes["Name"].Value.ToString();
                l_PaperSizeList.Add(temp);
            }
            Paper aPaperCustom = new Paper();
            aPaperCustom.sizevalue = "Custom";
            l_PaperSizeList.Add(aPaperCustom);

            Paper aPaperCustom2 = new Paper();
            aPaperCustom2.sizevalue = "Custom2";
            l_PaperSizeList.Add(aPaperCustom2);
        }
        #endregion

        /// <summary>
        /// Rebuilds trvFields from scratch. It adds a Tools node with four fixed drawing items,
        /// then header, footer and other template groups read through XMLTemplate on
        /// CurrentAccess.cnPublic. Templates of type SYSTEM or with a null type are left out, and
        /// each group is sorted by name.
        /// </summary>
        public void ShowTree()
        {
            trvFields.ImageList = imgList;
            trvFields.ImageIndex = 100;
            trvFields.Nodes.Clear();
            TreeNode n_Tools = new TreeNode("Tools");
            n_Tools.Name = "trTools";
            n_Tools.ImageKey = "RightArrow.jpg";

            TreeNode n_Textbox = new TreeNode("TextBox");
            n_Textbox.ImageKey = "Text.png";
            n_Textbox.SelectedImageKey = "Text.png";
            TreeNode n_Image = new TreeNode("Image");
            n_Image.ImageKey = "Image.png";
            n_Image.SelectedImageKey = "Image.png";
            TreeNode n_HorizontalLine = new TreeNode("HorizontalLine");
            n_HorizontalLine.ImageKey = "HorizontalLine.jpg";
            n_HorizontalLine.SelectedImageKey = "HorizontalLine.jpg";
            TreeNode n_VerticalLine = new TreeNode("VerticalLine");
            n_VerticalLine.ImageKey = "VerticalLine.jpg";
            n_VerticalLine.SelectedImageKey = "VerticalLine.jpg";

            n_Tools.Nodes.Add(n_Textbox);
            n_Tools.Nodes.Add(n_Image);
            n_Tools.Nodes.Add(n_HorizontalLine);
            n_Tools.Nodes.Add(n_VerticalLine);

            trvFields.Nodes.Add(n_Tools);

            TreeNode n_HeaderTemplate = new TreeNode("Header Tempplate");
            n_HeaderTemplate.Name = "trHeaderTemplates";
            n_HeaderTemplate.ImageKey = "RightArrow.jpg";

            XMLTemplate aHeaderTemplate = new XMLTemplate(CurrentAccess.cnPublic);
            aHeaderTemplate.WhereFilter = XMLTemplateDC.WhereFilters.None;
            // In SQL LIKE, '_' matches any single character, so 'T.H_%' takes any code starting
            // with "T.H" followed by at least one more character. 'T.F_%' works the same way for
            // footers, and the general group excludes both patterns.
            aHeaderTemplate.VALNOLIAWhereCustom = " WHERE sTemplateType <> 'SYSTEM' AND sTemplateType IS NOT NULL AND (sTemplateCode LIKE 'T.H_%') ORDER BY sTemplateName ";
            aHeaderTemplate.Open(false);
            while (aHeaderTemplate.Read())
            {
                TreeNode n_vTemplate = new TreeNode(aHeaderTemplate.sTemplateName);
                // Each template node's key is its code and its text is "name - code";
                // pnlMaster_DragDrop later reads node.Name as the template code.
                n_HeaderTemplate.Nodes.Add(aHeaderTemplate.sTemplateCode, aHeaderTemplate.sTemplateName
                        + " - " + aHeaderTemplate.sTemplateCode, "Template.png", "Template.png");
            }
            TreeNode n_FooterTemplate = new TreeNode("Footer Templates");
            n_FooterTemplate.Name = "trFooterTemplates";
            n_FooterTemplate.ImageKey = "RightArrow.jpg";
            XMLTemplate aFooterTemplate = new XMLTemplate(CurrentAccess.cnPublic);
            aFooterTemplate.WhereFilter = XMLTemplateDC.WhereFilters.None;
            aFooterTemplate.VALNOLIAWhereCustom = " WHERE sTemplateType <> 'SYSTEM' AND sTemplateType IS NOT NULL AND (sTemplateCode LIKE 'T.F_%') ORDER BY sTemplateName ";
            aFooterTemplate.Open(false);
            while (aFooterTemplate.Read())
            {
                TreeNode n_vTemplate = new TreeNode(aFooterTemplate.sTemplateName);
                n_FooterTemplate.Nodes.Add(aFooterTemplate.sTemplateCode, aFooterTemplate.sTemplateName
                        + " - " + aFooterTemplate.sTemplateCode, "Template.png", "Template.png");
            }
            TreeNode n_Templates = new TreeNode("Templates");
            n_Templates.Name = "trTemplates";
            n_Templates.ImageKey = "RightArrow.jpg";
            XMLTemplate aTemplate = new XMLTemplate(CurrentAccess.cnPublic);
            aTemplate.WhereFilter = XMLTemplateDC.WhereFilters.None;
            aTemplate.VALNOLIAWhereCustom = " WHERE sTemplateType <> 'SYSTEM' AND sTemplateType IS NOT NULL AND (sTemplateCode NOT LIKE 'T.H_%' AND sTemplateCode NOT LIKE 'T.F_%') ORDER BY sTemplateName ";
            aTemplate.Open(false);
            while (aTemplate.Read())
            {
                TreeNode n_vTemplate = new TreeNode(aTemplate.sTemplateName);
                n_Templates.Nodes.Add(aTemplate.sTemplateCode, aTemplate.sTemplateName
                        + " - " + aTemplate.sTemplateCode, "Template.png", "Template.png");
            }
            // A template group with no entries is not added, so its name never shows up as a
            // dropped node's parent.
            if (n_HeaderTemplate.Nodes.Count > 0)
            {
                trvFields.Nodes.Add(n_HeaderTemplate);
            }
            if (n_FooterTemplate.Nodes.Count > 0)
            {
                trvFields.Nodes.Add(n_FooterTemplate);
            }
            if (n_Templates.Nodes.Count > 0)
            {
                trvFields.Nodes.Add(n_Templates);
            }
            // Only the Tools group is expanded, and it is looked up by its Name "trTools".
            trvFields.Nodes["trTools"].Expand();

        }
        #region Panel
        /// <summary>
        /// Every drag entering the panel is shown as a copy; pnlMaster_DragDrop decides whether the
        /// drop does anything.
        /// </summary>
        private void pnlMaster_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Only TreeNode payloads are handled. A node under Tools goes to PanelDragDrop, and a node
        /// under any template group is loaded as a template. Nodes with any other parent are
        /// ignored.
        /// </summary>
        private void pnlMaster_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode"))
            {
                var node = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");
                if (node.Parent.Name == "trTools") PanelDragDrop(node, (Panel)sender, false);
                else if (node.Parent.Name == "trTemplates" || node.Parent.Name == "trHeaderTemplates" || node.Parent.Name == "trFooterTemplates")
                {
                    // The template is referenced by its code at Top 0 and Left 0, wrapped in a
                    // PageHeader element, and expanded by
                    // JALRABEXReportTemplateWriter.replaceTemplate before its controls are loaded
                    // into the drop panel.
                    string aTemplateXml = @"<Template ";
                    aTemplateXml += "Code=\"" + node.Name + "\" ";
                    aTemplateXml += "Top=\"" + 0 + "\" ";
                    aTemplateXml += "Left=\"" + 0 + "\" ";
                    aTemplateXml += "/>";
                    XmlDocument xdoc = JALRABEXReportTemplateWriter.replaceTemplate("<PageHeader>" + aTemplateXml + "</PageHeader>");
                    // The template's controls get a fresh group number one above the current
                    // maximum, so they stay together as one group. The control list for pnlHeader
                    // is refreshed afterwards, whichever panel received the drop.
                    int iControlGroup = GetMaxControlGroupNumber() + 1;
                    decimal lastWidth = 0;
                    LoadControl(xdoc.InnerXml, (Panel)sender, ref lastWidth, iControlGroup, true);
                    LoadControlList(pnlHeader.Name);
                }

            }
        }
        #endregion
        /// <summary>
        /// A click on a panel shows the paper's PaperSize in the property grid, makes that panel
        /// the active one, and expands its entry in the control list.
        /// </summary>
        private void pnlMaster_MouseClick(object sender, MouseEventArgs e)
        {
            propGrid.SelectedObject = (PaperSize)pnlPaper.Tag;
            ActivePanel = (Panel)sender;
            if (ActivePanel != null) ExpandControlList( ((Panel)sender).Name);
        }

    }
}
