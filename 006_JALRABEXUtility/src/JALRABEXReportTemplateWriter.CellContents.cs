/*
 * Builds report-definition (RDLC) markup for document bodies, both as string fragments and as
 * loaded XML documents. A body template's file bytes come from the jalrabexBodyTemplate table.
 * createTemplateRDLC writes them into the local Reports folder, and every loader here reads that
 * file afterwards, so the write must come before each Load. createMetaFromTemplateRDLC flattens a
 * stored layout into a "Rows" meta string with one Row per column. createRDLCFromMeta turns such a
 * string back into a full report by filling comment placeholders in a master template with
 * columns, cells and PNG strips from getBackgroundImage. CreatCellContnets builds one richer cell
 * from a format node's attributes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace JALRABEX.Utility
{
    public partial class JALRABEXReportTemplateWriter
    {
        /// <summary>
        /// Returns the markup for one cell: an Image bound to DetailPicture when isCellValueImage
        /// accepts sValue, otherwise a Textbox styled from formatNode's attributes. Names are built
        /// from i, so callers need a distinct i per cell in one report. Absent font, size,
        /// alignment and padding attributes fall back to fixed defaults, and absent colour, weight,
        /// decoration and border attributes emit nothing.
        /// </summary>
        static string CreatCellContnets(string sValue, int i, XmlNode nodeMeta, string sLayoutType, XmlNode formatNode, string aType)
        {
            // Markup is built by plain concatenation, so each attribute value lands in the output
            // exactly as stored in formatNode.
            string CreatTabelCell = "";
            // The image branch reads only the Sizing attribute; every other format attribute,
            // including borders and visibility, is ignored for pictures.
            if (isCellValueImage(sValue))
            {
                CreatTabelCell = CreatTabelCell + "<Image Name=\"IMAGE" + i.ToString() + "\">";
                CreatTabelCell += "<Source>Database</Source>";
                CreatTabelCell += "<Value>=Fields!DetailPicture.Value</Value>";
                CreatTabelCell += "<MIMEType>image/jpeg</MIMEType>";
                // Sizing is written only when set, so the renderer's own default applies
                // otherwise.
                if (JALRABEXXml.GetAttributes(formatNode, "Sizing") != "")
                    CreatTabelCell = CreatTabelCell + "<Sizing>" + JALRABEXXml.GetAttributes(formatNode, "Sizing") + "</Sizing>";
                CreatTabelCell += "<Style>";
                CreatTabelCell += "<PaddingLeft>2pt</PaddingLeft>";
                CreatTabelCell += "</Style>";
                CreatTabelCell += "</Image>";
            }
            else
            {
                // A meta node named NewPage gets that fixed textbox name instead of TABLETEXT plus
                // i.
                if (JALRABEXXml.GetAttributes(nodeMeta, "Name") == "NewPage")
                    CreatTabelCell += "<Textbox Name=\"NewPage\">";
                else
                    CreatTabelCell = CreatTabelCell + "<Textbox Name=\"TABLETEXT" + i.ToString() + "\">";
                CreatTabelCell += "<CanGrow>true</CanGrow>";
                CreatTabelCell += "<KeepTogether>true</KeepTogether>";
                CreatTabelCell += "<Paragraphs>";
                CreatTabelCell += "<Paragraph>";
                CreatTabelCell += "<TextRuns>";
                CreatTabelCell += "<TextRun>";
                // An empty value gives a self-closing Value element rather than an empty
                // expression.
                if (sValue == "")
                    CreatTabelCell += "<Value />";
                else
                {
                    // This is a substring test on one comma-joined string, so "IV" or "PI" skips
                    // the rewrite, and so does an empty aType, because every string contains "". A
                    // null aType makes Contains throw.
                    if (!"IV,OI,DN,QO,DO,PI".Contains(aType))
                    {
                        sValue = ReplaceDetailsValue(sValue);
                    }

                    // The value is inserted as given: every caller has already passed it
                    // through convertStringtoXML.
                    CreatTabelCell = CreatTabelCell + "<Value>" + sValue + "</Value>";
                }
                CreatTabelCell += "<Style>";
                // Tahoma is the font whenever the format node has no FontFamily.
                if (JALRABEXXml.GetAttributes(formatNode, "FontFamily") == "")
                    CreatTabelCell += "<FontFamily>Tahoma</FontFamily>";
                else
                    CreatTabelCell = CreatTabelCell + "<FontFamily>" + JALRABEXXml.GetAttributes(formatNode, "FontFamily") + "</FontFamily>";

                // For SYSTEM layouts, a non-empty system default wins and gets "pt" appended, so
                // "9" becomes 9pt. Otherwise the node's FontSize is copied verbatim and must
                // already carry its unit, with 8pt as the default.
                if (sLayoutType == "SYSTEM" && CurrentAccess.drSystemDefault["DocumentBodyFontSize"].ToString() != "")
                    CreatTabelCell = CreatTabelCell + "<FontSize>" + CurrentAccess.drSystemDefault["DocumentBodyFontSize"].ToString() + "pt</FontSize>";
                else
                {
                    if (JALRABEXXml.GetAttributes(formatNode, "FontSize") == "")
                        CreatTabelCell += "<FontSize>8pt</FontSize>";
                    else
                        CreatTabelCell = CreatTabelCell + "<FontSize>" + JALRABEXXml.GetAttributes(formatNode, "FontSize") + "</FontSize>";
                }

                // Colour, weight and decoration are optional; each is written only when its
                // attribute is non-empty.
                if (JALRABEXXml.GetAttributes(formatNode, "Color") != "")
                {
                    CreatTabelCell = CreatTabelCell + "<Color>" + JALRABEXXml.GetAttributes(formatNode, "Color") + "</Color>";
                }

                if (JALRABEXXml.GetAttributes(formatNode, "FontWeight") != "")
                {
                    CreatTabelCell = CreatTabelCell + "<FontWeight>" + JALRABEXXml.GetAttributes(formatNode, "FontWeight") + "</FontWeight>";
                }

                if (JALRABEXXml.GetAttributes(formatNode, "TextDecoration") != "")
                {
                    CreatTabelCell = CreatTabelCell + "<TextDecoration>" + JALRABEXXml.GetAttributes(formatNode, "TextDecoration") + "</TextDecoration>";
                }

                CreatTabelCell += "</Style>";
                CreatTabelCell += "</TextRun>";
                CreatTabelCell += "</TextRuns>";
                // This second Style belongs to the Paragraph, not the TextRun, which is why
                // alignment sits here; Left is the default.
                CreatTabelCell += "<Style>";
                if (JALRABEXXml.GetAttributes(formatNode, "TextAlign") == "")
                    CreatTabelCell += "<TextAlign>Left</TextAlign>";
                else
                    CreatTabelCell = CreatTabelCell + "<TextAlign>" + JALRABEXXml.GetAttributes(formatNode, "TextAlign") + "</TextAlign>";
                CreatTabelCell += "</Style>";
                CreatTabelCell += "</Paragraph>";
                CreatTabelCell += "</Paragraphs>";

                CreatTabelCell += "<rd:DefaultName>DetailInfo</rd:DefaultName>";

                // Only SOA cells get absolute placement. Each of Top, Left, Height and Width is a
                // bare number with "cm" appended, so Top="1.2" becomes <Top>1.2cm</Top>.
                if (aType == "SOA")
                {
                    if (JALRABEXXml.GetAttributes(formatNode, "Top") != "")
                    {
                        CreatTabelCell += "<Top>";
                        CreatTabelCell = CreatTabelCell + JALRABEXXml.GetAttributes(formatNode, "Top") + "cm";
                        CreatTabelCell += "</Top>";
                    }

                    if (JALRABEXXml.GetAttributes(formatNode, "Left") != "")
                    {
                        CreatTabelCell += "<Left>";
                        CreatTabelCell = CreatTabelCell + JALRABEXXml.GetAttributes(formatNode, "Left") + "cm";
                        CreatTabelCell += "</Left>";
                    }

                    if (JALRABEXXml.GetAttributes(formatNode, "Height") != "")
                    {
                        CreatTabelCell += "<Height>";
                        CreatTabelCell = CreatTabelCell + JALRABEXXml.GetAttributes(formatNode, "Height") + "cm";
                        CreatTabelCell += "</Height>";
                    }

                    if (JALRABEXXml.GetAttributes(formatNode, "Width") != "")
                    {
                        CreatTabelCell += "<Width>";
                        CreatTabelCell = CreatTabelCell + JALRABEXXml.GetAttributes(formatNode, "Width") + "cm";
                        CreatTabelCell += "</Width>";
                    }
                }

                // ShowOnRemark is compared case-insensitively. YES shows the cell only on remark
                // rows and NO hides it there. QUANTITY and AMOUNT hide it on remark rows unless
                // the matching DetailIsShow flag is set. Any other value writes no Visibility at
                // all.
                if (JALRABEXXml.GetAttributes(formatNode, "ShowOnRemark").ToUpper() == "YES")
                {
                    CreatTabelCell += "<Visibility>";
                    CreatTabelCell += "<Hidden>=Not Fields!DetailIsRemark.Value</Hidden>";
                    CreatTabelCell += "</Visibility>";
                }
                else if (JALRABEXXml.GetAttributes(formatNode, "ShowOnRemark").ToUpper() == "NO")
                {
                    CreatTabelCell += "<Visibility>";
                    CreatTabelCell += "<Hidden>=Fields!DetailIsRemark.Value</Hidden>";
                    CreatTabelCell += "</Visibility>";
                }
                else if (JALRABEXXml.GetAttributes(formatNode, "ShowOnRemark").ToUpper() == "QUANTITY")
                {
                    CreatTabelCell += "<Visibility>";
                    CreatTabelCell += "<Hidden>=(Fields!DetailIsRemark.Value AND NOT Fields!DetailIsShowQty.Value)</Hidden>";
                    CreatTabelCell += "</Visibility>";
                }
                else if (JALRABEXXml.GetAttributes(formatNode, "ShowOnRemark").ToUpper() == "AMOUNT")
                {
                    CreatTabelCell += "<Visibility>";
                    CreatTabelCell += "<Hidden>=(Fields!DetailIsRemark.Value AND NOT Fields!DetailIsShowAmt.Value)</Hidden>";
                    CreatTabelCell += "</Visibility>";
                }

                // This third Style is the textbox's own box style; each padding side defaults to
                // 0pt when absent.
                CreatTabelCell += "<Style>";
                if (JALRABEXXml.GetAttributes(formatNode, "PaddingLeft") == "")
                    CreatTabelCell += "<PaddingLeft>0pt</PaddingLeft>";
                else
                    CreatTabelCell = CreatTabelCell + "<PaddingLeft>" + JALRABEXXml.GetAttributes(formatNode, "PaddingLeft") + "</PaddingLeft>";
                if (JALRABEXXml.GetAttributes(formatNode, "PaddingRight") == "")
                    CreatTabelCell += "<PaddingRight>0pt</PaddingRight>";
                else
                    CreatTabelCell = CreatTabelCell + "<PaddingRight>" + JALRABEXXml.GetAttributes(formatNode, "PaddingRight") + "</PaddingRight>";
                if (JALRABEXXml.GetAttributes(formatNode, "PaddingTop") == "")
                    CreatTabelCell += "<PaddingTop>0pt</PaddingTop>";
                else
                    CreatTabelCell = CreatTabelCell + "<PaddingTop>" + JALRABEXXml.GetAttributes(formatNode, "PaddingTop") + "</PaddingTop>";
                if (JALRABEXXml.GetAttributes(formatNode, "PaddingBottom") == "")
                    CreatTabelCell += "<PaddingBottom>0pt</PaddingBottom>";
                else
                    CreatTabelCell = CreatTabelCell + "<PaddingBottom>" + JALRABEXXml.GetAttributes(formatNode, "PaddingBottom") + "</PaddingBottom>";

                #region Border
                //Border                        
                XmlDocument xdoc1 = new XmlDocument();
                // A scratch document, never saved; its elements only collect border values and
                // give escaped inner XML for the string being built.
                XmlElement eBorder = xdoc1.CreateElement("Border");

                string sFirstColor = string.Empty;
                string sSecondColor = string.Empty;
                // Without UsedAlternateBackColor the single-colour branch is taken.
                bool IsSecondColorUsed = false;

                XmlElement eBackgroundColor = xdoc1.CreateElement("BackgroundColor");
                XmlElement eLeftBorder = xdoc1.CreateElement("LeftBorder");
                XmlElement eRightBorder = xdoc1.CreateElement("RightBorder");
                XmlElement eTopBorder = xdoc1.CreateElement("TopBorder");
                XmlElement eBottomBorder = xdoc1.CreateElement("BottomBorder");
                XmlElement eVerticalAlign = xdoc1.CreateElement("VerticalAlign");
                XmlElement eDefaultBorderStyle = xdoc1.CreateElement("Style");
                XmlElement eLeftBorderStyle = xdoc1.CreateElement("Style");
                XmlElement eRightBorderStyle = xdoc1.CreateElement("Style");
                XmlElement eTopBorderStyle = xdoc1.CreateElement("Style");
                XmlElement eBottomBorderStyle = xdoc1.CreateElement("Style");
                XmlElement eDefaultBorderWidth = xdoc1.CreateElement("Width");
                XmlElement eLeftBorderWidth = xdoc1.CreateElement("Width");
                XmlElement eRightBorderWidth = xdoc1.CreateElement("Width");
                XmlElement eTopBorderWidth = xdoc1.CreateElement("Width");
                XmlElement eBottomBorderWidth = xdoc1.CreateElement("Width");
                XmlElement eDefaultBorderColor = xdoc1.CreateElement("Color");
                XmlElement eLeftBorderColor = xdoc1.CreateElement("Color");
                XmlElement eRightBorderColor = xdoc1.CreateElement("Color");
                XmlElement eTopBorderColor = xdoc1.CreateElement("Color");
                XmlElement eBottomBorderColor = xdoc1.CreateElement("Color");

                // With a null formatNode no attribute is read and no BackgroundColor is written,
                // leaving only an empty Border element.
                if (formatNode != null)
                {
                    // Attributes not named in the switch are skipped; those already handled
                    // earlier, such as FontSize, fall through here harmlessly.
                    foreach (XmlAttribute attr in formatNode.Attributes)
                    {
                        switch (attr.Name)
                        {
                            case "UsedAlternateBackColor":
                                IsSecondColorUsed = JALRABEXConvert.ToBoolean(attr.Value);
                                break;
                            case "FirstColor":
                                sFirstColor = attr.Value;
                                break;
                            case "SecondColor":
                                sSecondColor = attr.Value;
                                break;
                            case "BorderStyle.Default":
                                eDefaultBorderStyle.InnerText = attr.Value;
                                break;
                            case "BorderStyle.Left":
                                eLeftBorderStyle.InnerText = attr.Value;
                                break;
                            case "BorderStyle.Right":
                                eRightBorderStyle.InnerText = attr.Value;
                                break;
                            case "BorderStyle.Top":
                                eTopBorderStyle.InnerText = attr.Value;
                                break;
                            case "BorderStyle.Bottom":
                                eBottomBorderStyle.InnerText = attr.Value;
                                break;
                            case "BorderColor.Default":
                                eDefaultBorderColor.InnerText = attr.Value;
                                break;
                            case "BorderColor.Left":
                                eLeftBorderColor.InnerText = attr.Value;
                                break;
                            case "BorderColor.Right":
                                eRightBorderColor.InnerText = attr.Value;
                                break;
                            case "BorderColor.Top":
                                eTopBorderColor.InnerText = attr.Value;
                                break;
                            case "BorderColor.Bottom":
                                eBottomBorderColor.InnerText = attr.Value;
                                break;
                            // Widths are stored as bare numbers and get "pt" appended, so "1"
                            // becomes 1pt; empty values leave the element empty so it is left out
                            // below.
                            case "BorderWidth.Default":
                                // The default width, like the side widths, skips empty values.
                                if (attr.Value != string.Empty)
                                    eDefaultBorderWidth.InnerText = attr.Value+ "pt";
                                break;
                            case "BorderWidth.Left":
                                if (attr.Value != string.Empty)
                                    eLeftBorderWidth.InnerText = attr.Value+ "pt";
                                break;
                            case "BorderWidth.Right":
                                if (attr.Value != string.Empty)
                                    eRightBorderWidth.InnerText = attr.Value+ "pt";
                                break;
                            case "BorderWidth.Top":
                                if (attr.Value != string.Empty)
                                    eTopBorderWidth.InnerText = attr.Value+ "pt";
                                break;
                            case "BorderWidth.Bottom":
                                if (attr.Value != string.Empty)
                                    eBottomBorderWidth.InnerText = attr.Value+ "pt";
                                break;
                            case "VerticalAlign":
                                eVerticalAlign.InnerText = attr.Value;
                                break;
                        }
                    }
                    // The expression alternates by rendered row: row 1 gets FirstColor, row 2
                    // SecondColor, row 3 FirstColor again.
                    if (IsSecondColorUsed)
                    {
                        eBackgroundColor.InnerText = "=IIF(RowNumber(Nothing) Mod 2 = 0, \"" + sSecondColor + "\", \"" + sFirstColor + "\")";
                        // Reading InnerXml after setting InnerText escapes markup characters such
                        // as & and <, so the expression embeds as valid XML.
                        CreatTabelCell = CreatTabelCell + "<BackgroundColor>" + eBackgroundColor.InnerXml + "</BackgroundColor>";
                    }
                    else
                    {
                        // Without alternation only SecondColor is used and FirstColor is ignored;
                        // an empty SecondColor yields the expression ="".
                        eBackgroundColor.InnerText = "=\"" + sSecondColor + "\"";
                        CreatTabelCell = CreatTabelCell + "<BackgroundColor>" + eBackgroundColor.InnerXml + "</BackgroundColor>";
                    }
                }

                // Children are appended in Width, Style, Color order for each side, and only those
                // that received a value.
                if (eDefaultBorderWidth.InnerText != string.Empty)
                {
                    eBorder.AppendChild(eDefaultBorderWidth);
                }
                if (eDefaultBorderStyle.InnerText != string.Empty)
                {
                    eBorder.AppendChild(eDefaultBorderStyle);
                }
                if (eDefaultBorderColor.InnerText != string.Empty)
                {
                    eBorder.AppendChild(eDefaultBorderColor);
                }

                if (eLeftBorderWidth.InnerText != string.Empty)
                {
                    eLeftBorder.AppendChild(eLeftBorderWidth);
                }
                if (eLeftBorderStyle.InnerText != string.Empty)
                {
                    eLeftBorder.AppendChild(eLeftBorderStyle);
                }
                if (eLeftBorderColor.InnerText != string.Empty)
                {
                    eLeftBorder.AppendChild(eLeftBorderColor);
                }

                if (eRightBorderWidth.InnerText != string.Empty)
                {
                    eRightBorder.AppendChild(eRightBorderWidth);
                }
                if (eRightBorderStyle.InnerText != string.Empty)
                {
                    eRightBorder.AppendChild(eRightBorderStyle);
                }
                if (eRightBorderColor.InnerText != string.Empty)
                {
                    eRightBorder.AppendChild(eRightBorderColor);
                }

                if (eTopBorderWidth.InnerText != string.Empty)
                {
                    eTopBorder.AppendChild(eTopBorderWidth);
                }
                if (eTopBorderStyle.InnerText != string.Empty)
                {
                    eTopBorder.AppendChild(eTopBorderStyle);
                }
                if (eTopBorderColor.InnerText != string.Empty)
                {
                    eTopBorder.AppendChild(eTopBorderColor);
                }

                if (eBottomBorderWidth.InnerText != string.Empty)
                {
                    eBottomBorder.AppendChild(eBottomBorderWidth);
                }
                if (eBottomBorderStyle.InnerText != string.Empty)
                {
                    eBottomBorder.AppendChild(eBottomBorderStyle);
                }
                if (eBottomBorderColor.InnerText != string.Empty)
                {
                    eBottomBorder.AppendChild(eBottomBorderColor);
                }

                // The default Border element is always written, even with no children, while the
                // side borders and VerticalAlign appear only when they hold content.
                CreatTabelCell = CreatTabelCell + "<Border>" + eBorder.InnerXml + "</Border>";
                if (!eLeftBorder.IsEmpty) CreatTabelCell = CreatTabelCell + "<LeftBorder>" + eLeftBorder.InnerXml + "</LeftBorder>";
                if (!eRightBorder.IsEmpty) CreatTabelCell = CreatTabelCell + "<RightBorder>" + eRightBorder.InnerXml + "</RightBorder>";
                if (!eTopBorder.IsEmpty) CreatTabelCell = CreatTabelCell + "<TopBorder>" + eTopBorder.InnerXml + "</TopBorder>";
                if (!eBottomBorder.IsEmpty) CreatTabelCell = CreatTabelCell + "<BottomBorder>" + eBottomBorder.InnerXml + "</BottomBorder>";
                if (!eVerticalAlign.IsEmpty) CreatTabelCell = CreatTabelCell + "<VerticalAlign>" + eVerticalAlign.InnerText + "</VerticalAlign>";
                #endregion

                // Closes the textbox box style opened before the padding values.
                CreatTabelCell += "</Style>";

                CreatTabelCell += "</Textbox>";
            }
            // An image cell or a complete Textbox element, ready to sit inside CellContents.
            return CreatTabelCell;
        }
        /// <summary>
        /// Applies only the first matching rule. "=Fields!DetailAmount.Value" becomes
        /// "=Fields!DetailTAmt.Value", while any value mentioning DetailDiscountTotal is replaced
        /// whole by a zero formatted with [ValueFormat]. A value holding both names gets only the
        /// renaming.
        /// </summary>
        public static string ReplaceDetailsValue(string aValue)
        {
            string aNewValue = aValue;
            if (aValue.Contains("DetailAmount"))
            {
                aNewValue = aValue.Replace("DetailAmount", "DetailTAmt");
            }
            else if (aValue.Contains("DetailDiscountTotal"))
            {
                aNewValue = "=Format(0, [ValueFormat])";
            }
            return aNewValue;
        }
        /// <summary>
        /// Draws a 1500 by 10 pixel white strip with one vertical line per entry of fLineXs, taken
        /// as centimetres at 96 pixels per 2.54 cm. The positions accumulate, so each entry is a
        /// width added to the previous line's x.
        /// </summary>
        static string getBackgroundImage(int iRightShift, float fWidth, params float[] fLineXs)
        {
            int height = 10;
            float y = 0;
            float y2 = height;
            Bitmap b = new Bitmap(1500, height);
            Graphics g = Graphics.FromImage(b);
            g.Clear(Color.White);
            // A zero width draws no lines at all, which gives the plain white strip embedded as
            // "blank".
            if (fWidth > 0)
            {
                Pen p = new Pen(solidBrush, fWidth);
                float fRightShift = iRightShift;
                for (int i = 0; i < fLineXs.Length; i++)
                {
                    // With shift 0, StartCm 0.02 and widths 3.81 and 2.54, lines fall at about
                    // 0.76, 144.76 and 240.76 pixels, marking the left edge and the end of each
                    // column.
                    float fAdjustmment = JALRABEXConvert.ToFloat(JALRABEXConvert.ToDecimal(fLineXs[i]) * (96m / 2.54m));
                    fRightShift += fAdjustmment;
                    g.DrawLine(p, fRightShift, y, fRightShift, y2);
                }
            }
            g.Flush();
            System.IO.MemoryStream m = new System.IO.MemoryStream();
            b.Save(m, System.Drawing.Imaging.ImageFormat.Png);
            // Base64 of the PNG bytes, the form EmbeddedImage ImageData expects.
            return Convert.ToBase64String(m.ToArray());
        }

        /// <summary>
        /// Draws the borders of the given Textbox, Image and Line nodes onto a 1500 pixel wide
        /// canvas whose height comes from nHeight in centimetres. Positions and sizes come from
        /// each node's centimetre attributes, and iRightShift moves every Left to the right in
        /// pixels.
        /// </summary>
        static string getBackgroundImage(int iRightShift, decimal nHeight, List<XmlNode> lstNode)
        {
            // One pixel is added to the converted height; for example 2.54 cm gives 96 + 1 = 97
            // rows.
            int height = JALRABEXConvert.ToInt32(nHeight * new decimal(96) / new decimal(2.54)) + 1;
            Bitmap b = new Bitmap(1500, height);
            Graphics g = Graphics.FromImage(b);
            // An empty node list yields a fully transparent image instead of a white one.
            if (lstNode.Count > 0)
                g.Clear(Color.White);
            else
                g.Clear(Color.Transparent);
            foreach (XmlNode node in lstNode)
            {
                // l starts at 1, so an Image or Line without a BorderWidth attribute is still
                // drawn 1 pixel wide. A Textbox draws nothing unless a width is given, because its
                // four side widths start at 0.
                float l = 1;
                float l1 = 0, l2 = 0, l3 = 0, l4 = 0;
                float width = l3, height1 = l3, x = l3, y = l3;
                // Each of Left, Top, Width and Height is read in centimetres and multiplied by
                // 96/2.54, so Left 2.54 with shift 1 gives x = 97.
                foreach (XmlAttribute attr in node.Attributes)
                {
                    if (attr.Name == "BorderWidth")
                    {
                        // "pt" is stripped before parsing. A positive Default width is used for
                        // all four sides; otherwise the per-side Left, Right, Top and Bottom
                        // widths apply.
                        BorderWidthSetting settings = new BorderWidthSetting(attr.Value.Replace("pt", ""));
                        l = JALRABEXConvert.ToFloat(settings.Default);
                        if (l > 0)
                        {
                            l1 = l;
                            l2 = l;
                            l3 = l;
                            l4 = l;
                        }
                        else
                        {
                            l1 = JALRABEXConvert.ToFloat(settings.Left);
                            l2 = JALRABEXConvert.ToFloat(settings.Right);
                            l3 = JALRABEXConvert.ToFloat(settings.Top);
                            l4 = JALRABEXConvert.ToFloat(settings.Bottom);
                        }
                    }
                    else if (attr.Name == "Left")
                        x = JALRABEXConvert.ToFloat(JALRABEXConvert.ToDecimal(attr.Value) * (96m / 2.54m) + iRightShift);
                    else if (attr.Name == "Top")
                        y = JALRABEXConvert.ToFloat(JALRABEXConvert.ToDecimal(attr.Value) * (96m / 2.54m));
                    else if (attr.Name == "Width")
                        width = JALRABEXConvert.ToFloat(JALRABEXConvert.ToDecimal(attr.Value) * (96m / 2.54m));
                    else if (attr.Name == "Height")
                        height1 = JALRABEXConvert.ToFloat(JALRABEXConvert.ToDecimal(attr.Value) * (96m / 2.54m));
                }
                // Textbox sides are drawn one by one so each can have its own width: left, right,
                // top, then bottom edge.
                if (node.Name == "Textbox")
                {
                    if (l1 > 0)
                    {
                        Pen p = new Pen(solidBrush, l1);
                        g.DrawLine(p, x, y, x, y + height1);
                    }
                    if (l2 > 0)
                    {
                        Pen p = new Pen(solidBrush, l2);
                        g.DrawLine(p, x + width, y, x + width, y + height1);
                    }
                    if (l3 > 0)
                    {
                        Pen p = new Pen(solidBrush, l3);
                        g.DrawLine(p, x, y, x + width, y);
                    }
                    if (l4 > 0)
                    {
                        Pen p = new Pen(solidBrush, l4);
                        g.DrawLine(p, x, y + height1, x + width, y + height1);
                    }
                }
                else if (node.Name == "Image")
                {
                    // Images get a single rectangle using the Default width only.
                    if (l > 0)
                    {
                        Pen p = new Pen(solidBrush, l);
                        g.DrawRectangle(p, x, y, width, height1);
                    }
                }
                else if (node.Name == "Line")
                {
                    // A Line runs from its top-left corner to its bottom-right corner, so Height 0
                    // gives a horizontal line of length Width.
                    if (l > 0)
                    {
                        Pen p = new Pen(solidBrush, l);
                        g.DrawLine(p, x, y, x + width, y + height1);
                    }
                }
            }
            g.Flush();
            System.IO.MemoryStream m = new System.IO.MemoryStream();
            b.Save(m, System.Drawing.Imaging.ImageFormat.Png);
            return Convert.ToBase64String(m.ToArray());
        }
        /// <summary>
        /// Writes the stored layout to BodyTemplateTemp.rdlc, loads it, and returns a Rows meta
        /// string. Each tablix column becomes one Row whose Cell_1, Cell_2, Sum_1 and Sum_2
        /// attributes hold that column's cell expressions and whose Width and Pixel give its size.
        /// Those attribute names are the ones createRDLCFromMeta looks up.
        /// </summary>
        public static string createMetaFromTemplateRDLC(string sBodyTemplateCode)
        {
            createTemplateRDLC(sBodyTemplateCode, "BodyTemplateTemp.rdlc");
            XmlDocument xdoc = new XmlDocument();
            xdoc.Load(JALRABEXUtility.getLocalFolder("Reports") + "\\BodyTemplateTemp.rdlc");
            string sMaster = "";

            XmlNodeList xnCells = xdoc.GetElementsByTagName("TablixCells");
            XmlNodeList xnColumns = xdoc.GetElementsByTagName("TablixColumn");
            // A first DataSet named dtJE marks a journal layout, which always maps to the journal
            // master whatever its row count.
            if (xdoc.GetElementsByTagName("DataSet")[0].Attributes["Name"].Value == "dtJE")
            {
                sMaster = "MJOURNAL_1R_0S";
            }
            else
            {
                // The master is picked from the tablix row count: 1, 2 or 4 rows map to a document
                // master. Any other count leaves Master empty.
                if (xnCells.Count == 1)
                    sMaster = "MDOCUMENT_1R_0S";
                else if (xnCells.Count == 2)
                    sMaster = "MDOCUMENT_2R_0S";
                else if (xnCells.Count == 4)
                    sMaster = "MDOCUMENT_2R_2S";
            }
            // The root carries fixed values: a 1 pixel line width, a 0.02 cm start offset and a 0
            // pixel start.
            string sMeta = "<Rows Master=\"" + sMaster + "\" LineWidthPx=\"1\" StartCm=\"0.02\" StartPx=\"0\" >" + Environment.NewLine;

            // Meta Rows run over tablix columns, not tablix rows; each column's cells from every
            // tablix row are gathered into one Row.
            for (int i = 0; i < xnColumns.Count; i++)
            {
                sMeta += "<Row ";
                sMeta = sMeta + "Title=\"Title" + i.ToString() + "\" ";

                for (int j = 0; j < xnCells.Count; j++)
                {
                    // Tablix row index maps to attribute name: 0 Cell_1, 1 Cell_2, 2 Sum_1, 3
                    // Sum_2.
                    if (j == 0)
                        sMeta += "Cell_1=\"";
                    else if (j == 1)
                        sMeta += "Cell_2=\"";
                    else if (j == 2)
                        sMeta += "Sum_1=\"";
                    else if (j == 3)
                        sMeta += "Sum_2=\"";
                    string strValue = string.Empty;
                    // ChildNodes[i] is the i-th cell of tablix row j; a row with fewer cells
                    // leaves the value empty.
                    if (xnCells[j].ChildNodes[i] != null)
                    {
                        if (JALRABEXXml.GetElementsByTagName(xnCells[j].ChildNodes[i], "Value").Count > 0)
                        {
                            strValue = JALRABEXXml.GetElementsByTagName(xnCells[j].ChildNodes[i], "Value")[0].InnerText;
                            // Report field and parameter references are shortened to bracket form,
                            // so "=Fields!DetailQty.Value" becomes "=[DetailQty]".
                            strValue = strValue.Replace("Fields!", "[").Replace("Parameters!", "[").Replace(".Value", "]");
                        }
                    }
                    // A fifth or later tablix row writes neither a name nor a value, so only four
                    // rows reach the meta.
                    if (j < 4)
                    {
                        sMeta = sMeta + JALRABEXUtility.convertStringtoXML(strValue) + "\" ";
                    }
                }

                decimal l2 = 0;
                // Only inch widths are converted, at 2.54 cm per inch rounded to 4 places, so
                // "1.5in" gives 3.81; any other unit leaves the width 0.
                if (xnColumns[i].ChildNodes[0].InnerText.ToUpper().Contains("IN"))
                    l2 = Math.Round(JALRABEXConvert.ToDecimal(xnColumns[i].ChildNodes[0].InnerText.ToUpper().Replace("IN", "")) * new decimal(2.54), 4);
                sMeta = sMeta + "Width=\"" + JALRABEXUtility.convertStringtoXML(l2.ToString()) + "\" ";
                // Pixels are derived back from centimetres at 96 per 2.54 cm, so 3.81 cm gives
                // 144.
                sMeta = sMeta + "Pixel=\"" + JALRABEXUtility.convertStringtoXML(JALRABEXConvert.ToInt32(l2 * 96 / new decimal(2.54)).ToString()) + "\" ";
                sMeta = sMeta + "/>" + Environment.NewLine;
            }

            sMeta += "</Rows>";
            return sMeta;
        }
        /// <summary>
        /// Copies the sBodyFile bytes of the body template with this code into the local Reports
        /// folder under sFileName, replacing any file already there.
        /// </summary>
        public static void createTemplateRDLC(string sBodyTemplateCode, string sFileName)
        {
            // Single quotes in the code are doubled inside the literal, and a null code is
            // searched as an empty string.
            DataTable dt = JALRABEXUtility.getDataTable("SELECT * FROM jalrabexBodyTemplate WHERE sBodyCode = '" + (sBodyTemplateCode ?? "").Replace("'", "''") + "'", false);
            // With no row or no stored file, nothing is written, and any earlier file of the same
            // name is removed so callers do not load it.
            JALRABEXUtility.DeleteFile(JALRABEXUtility.getLocalFolder("Reports") + "\\" + sFileName);
            // A missing table, no matching row or a DBNull file all return here with no file
            // written.
            if (dt == null) return;
            if (dt.Rows.Count == 0) return;
            if (dt.Rows[0]["sBodyFile"] is DBNull) return;
            // The column is cast straight to a byte array, so it must hold binary data when it is
            // not DBNull.
            byte[] rdlc = (byte[])dt.Rows[0]["sBodyFile"];
            string f = JALRABEXUtility.getLocalFolder("Reports") + "\\" + sFileName;

            JALRABEXUtility.DeleteFile(f);

            FileStream fs;

            // FileMode.Create truncates an existing file, so the result holds exactly the stored
            // bytes.
            fs = new FileStream(f, FileMode.Create, FileAccess.Write);


            BinaryWriter bw = new BinaryWriter(fs);


            bw.Write(rdlc);

            bw.Flush();
            // The writer is flushed and closed before the stream so all bytes reach the file.
            bw.Close();
            fs.Close();
            fs.Dispose();

        }
        /// <summary>
        /// Uses the same BodyMasterTemplate.rdlc file as createRDLCFromMeta, so each call
        /// overwrites the file the other last wrote.
        /// </summary>
        public static XmlDocument createRDLCFromBodyTemplate(string sBodyTemplateCode)
        {
            createTemplateRDLC(sBodyTemplateCode, "BodyMasterTemplate.rdlc");

            XmlDocument xRDLC = new XmlDocument();
            xRDLC.Load(JALRABEXUtility.getLocalFolder("Reports") + "\\BodyMasterTemplate.rdlc");

            return xRDLC;
        }
        /// <summary>
        /// Reads a fixed Preview.rdlc from the application's own Reports folder, with no database
        /// lookup and no copy step.
        /// </summary>
        public static XmlDocument createRDLCFromPreviewTemplate()
        {
            XmlDocument xRDLC = new XmlDocument();
            xRDLC.Load(CurrentAccess.sBinPath + "\\Reports\\Preview.rdlc");
            return xRDLC;
        }
        /// <summary>
        /// Builds a full report from a Rows meta string. The master named in the meta is loaded and
        /// its comment placeholders are filled. Each meta Row becomes one column with one cell in
        /// every tablix row. Three background PNGs are added as embedded images.
        /// </summary>
        public static XmlDocument createRDLCFromMeta(string sMetaBody, string sLayoutType)
        {
            List<float> lstWidthCm = new List<float>();

            XmlDocument xDoc = new XmlDocument();
            // ChildNodes[0] must be the Rows element itself, so the meta string cannot start with
            // an XML declaration or comment.
            xDoc.LoadXml(sMetaBody);
            float lLineWidth = JALRABEXConvert.ToFloat(xDoc.ChildNodes[0].Attributes["LineWidthPx"].Value);

            // StartCm is the first entry, so the first body line is drawn at that offset and each
            // column width then moves the next line right.
            lstWidthCm.Add(JALRABEXConvert.ToFloat(xDoc.ChildNodes[0].Attributes["StartCm"].Value));

            // The Master attribute is itself a body template code, so the master layout lives in
            // the same table as ordinary layouts.
            createTemplateRDLC(xDoc.ChildNodes[0].Attributes["Master"].Value, "BodyMasterTemplate.rdlc");

            XmlDocument xRDLC = new XmlDocument();
            xRDLC.Load(JALRABEXUtility.getLocalFolder("Reports") + "\\BodyMasterTemplate.rdlc");
            // Every DataField name of the master is collected in bracket form, such as
            // [DetailQty], for ChangeValue below.
            XmlNodeList xnl = xRDLC.GetElementsByTagName("DataField");
            List<string> lstDataField = new List<string>();
            foreach (XmlNode x in xnl)
                lstDataField.Add("[" + x.InnerText + "]");

            string sColumns = "";
            string sMembers = "";
            int lMaxField = xRDLC.GetElementsByTagName("TablixCells").Count;
            // Each meta Row adds one TablixColumn with its width in centimetres and one empty
            // TablixMember, keeping column and hierarchy counts equal.
            foreach (XmlNode x in xDoc.ChildNodes[0].ChildNodes)
            {
                if (sColumns != "")
                    sColumns += Environment.NewLine;
                sColumns = sColumns + "<TablixColumn><Width>" + x.Attributes["Width"].Value + "cm</Width></TablixColumn>";

                if (sMembers != "")
                    sMembers += Environment.NewLine;
                sMembers += "<TablixMember />";
                lstWidthCm.Add(JALRABEXConvert.ToFloat(x.Attributes["Width"].Value));
            }
            XmlNode xColumns = xRDLC.GetElementsByTagName("TablixColumns")[0];
            // The master must contain these exact comment placeholders; they are replaced through
            // InnerXml string edits, not node operations.
            xColumns.InnerXml = xColumns.InnerXml.Replace("<!--TablixColumn-->", sColumns);
            XmlNode xMembers = xRDLC.GetElementsByTagName("TablixColumnHierarchy")[0];
            xMembers.InnerXml = xMembers.InnerXml.Replace("<!--TablixColumnMember-->", sMembers);

            int iImageNumber = 1;
            // One pass per tablix row of the master, each holding a single placeholder such as
            // <!--Tablix_Cell_1-->.
            foreach (XmlNode xCells in xRDLC.GetElementsByTagName("TablixCells"))
            {
                // Stripping the comment markers turns <!--Tablix_Cell_1--> into Cell_1. This only
                // works when the placeholder is the sole content, and every meta Row must then
                // carry an attribute of that name.
                string sTemp = xCells.InnerXml.Replace("<!--Tablix_", "").Replace("-->", "");
                string s2 = "";
                foreach (XmlNode x in xDoc.ChildNodes[0].ChildNodes)
                {
                    string sValue = x.Attributes[sTemp].Value;
                    string TablixCell = "<TablixCell><CellContents>";
                    // Picture cells ignore any stored format and get the fixed image markup.
                    if (isCellValueImage(sValue))
                    {
                        TablixCell = TablixCell + "<Image Name=\"IMAGE" + iImageNumber.ToString() + "\">";
                        TablixCell += "<Source>Database</Source>";
                        TablixCell += "<Value>=Fields!DetailPicture.Value</Value>";
                        TablixCell += "<MIMEType>image/jpeg</MIMEType>";
                        TablixCell += "<Style>";
                        TablixCell += "<PaddingLeft>2pt</PaddingLeft>";
                        TablixCell += "</Style>";
                        TablixCell += "</Image>";
                    }
                    else
                    {
                        // Each cell's format is stored as XML text in an attribute named after the
                        // cell plus _Format, such as Cell_1_Format, and parsed into a node here.
                        string sFormat = JALRABEXXml.GetAttributes(x, sTemp + "_Format");
                        XmlNode nodeMeta = JALRABEXXml.CreateXmlNode(sFormat);

                        TablixCell = TablixCell + "<Textbox Name=\"TABLETEXT" + iImageNumber.ToString() + "\">";
                        TablixCell += "<CanGrow>true</CanGrow>";
                        TablixCell += "<KeepTogether>true</KeepTogether>";
                        TablixCell += "<Paragraphs>";
                        TablixCell += "<Paragraph>";
                        TablixCell += "<TextRuns>";
                        TablixCell += "<TextRun>";
                        // Here the value is escaped with convertStringtoXML as it is inserted,
                        // because meta attribute values arrive unescaped after parsing.
                        if (sValue == "")
                            TablixCell += "<Value />";
                        else
                            TablixCell = TablixCell + "<Value>" + JALRABEXUtility.convertStringtoXML(sValue) + "</Value>";
                        TablixCell += "<Style>";
                        if (JALRABEXXml.GetAttributes(nodeMeta, "FontFamily") == "")
                            TablixCell += "<FontFamily>Tahoma</FontFamily>";
                        else
                            TablixCell = TablixCell + "<FontFamily>" + JALRABEXXml.GetAttributes(nodeMeta, "FontFamily") + "</FontFamily>";

                        // Same font size rule as CreatCellContnets: a SYSTEM default wins with
                        // "pt" appended, otherwise the stored size, otherwise 8pt.
                        if (sLayoutType == "SYSTEM" && CurrentAccess.drSystemDefault["DocumentBodyFontSize"].ToString() != "")
                            TablixCell = TablixCell + "<FontSize>" + CurrentAccess.drSystemDefault["DocumentBodyFontSize"].ToString() + "pt</FontSize>";
                        else
                        {
                            if (JALRABEXXml.GetAttributes(nodeMeta, "FontSize") == "")
                                TablixCell += "<FontSize>8pt</FontSize>";
                            else
                                TablixCell = TablixCell + "<FontSize>" + JALRABEXXml.GetAttributes(nodeMeta, "FontSize") + "</FontSize>";
                        }
                        TablixCell += "</Style>";
                        TablixCell += "</TextRun>";
                        TablixCell += "</TextRuns>";
                        TablixCell += "<Style>";
                        if (JALRABEXXml.GetAttributes(nodeMeta, "TextAlign") == "")
                            TablixCell += "<TextAlign>Left</TextAlign>";
                        else
                            TablixCell = TablixCell + "<TextAlign>" + JALRABEXXml.GetAttributes(nodeMeta, "TextAlign") + "</TextAlign>";
                        TablixCell += "</Style>";
                        TablixCell += "</Paragraph>";
                        TablixCell += "</Paragraphs>";
                        TablixCell += "<rd:DefaultName>DetailInfo</rd:DefaultName>";
                        if (JALRABEXXml.GetAttributes(nodeMeta, "ShowOnRemark").ToUpper() == "YES")
                        {
                            TablixCell += "<Visibility>";
                            TablixCell += "<Hidden>=Not Fields!DetailIsRemark.Value</Hidden>";
                            TablixCell += "</Visibility>";
                        }
                        else if (JALRABEXXml.GetAttributes(nodeMeta, "ShowOnRemark").ToUpper() == "NO")
                        {
                            TablixCell += "<Visibility>";
                            TablixCell += "<Hidden>=Fields!DetailIsRemark.Value</Hidden>";
                            TablixCell += "</Visibility>";
                        }
                        else if (JALRABEXXml.GetAttributes(nodeMeta, "ShowOnRemark").ToUpper() == "QUANTITY")
                        {
                            TablixCell += "<Visibility>";
                            TablixCell += "<Hidden>=(Fields!DetailIsRemark.Value AND NOT Fields!DetailIsShowQty.Value)</Hidden>";
                            TablixCell += "</Visibility>";
                        }
                        else if (JALRABEXXml.GetAttributes(nodeMeta, "ShowOnRemark").ToUpper() == "AMOUNT")
                        {
                            TablixCell += "<Visibility>";
                            TablixCell += "<Hidden>=(Fields!DetailIsRemark.Value AND NOT Fields!DetailIsShowAmt.Value)</Hidden>";
                            TablixCell += "</Visibility>";
                        }
                        TablixCell += "<Style>";
                        // Cells from meta always align to the top and carry only font, alignment,
                        // visibility and padding; no colours or borders are written.
                        TablixCell += "<VerticalAlign>Top</VerticalAlign>";
                        if (JALRABEXXml.GetAttributes(nodeMeta, "PaddingLeft") == "")
                            TablixCell += "<PaddingLeft>0pt</PaddingLeft>";
                        else
                            TablixCell = TablixCell + "<PaddingLeft>" + JALRABEXXml.GetAttributes(nodeMeta, "PaddingLeft") + "</PaddingLeft>";
                        if (JALRABEXXml.GetAttributes(nodeMeta, "PaddingRight") == "")
                            TablixCell += "<PaddingRight>0pt</PaddingRight>";
                        else
                            TablixCell = TablixCell + "<PaddingRight>" + JALRABEXXml.GetAttributes(nodeMeta, "PaddingRight") + "</PaddingRight>";
                        if (JALRABEXXml.GetAttributes(nodeMeta, "PaddingTop") == "")
                            TablixCell += "<PaddingTop>0pt</PaddingTop>";
                        else
                            TablixCell = TablixCell + "<PaddingTop>" + JALRABEXXml.GetAttributes(nodeMeta, "PaddingTop") + "</PaddingTop>";
                        if (JALRABEXXml.GetAttributes(nodeMeta, "PaddingBottom") == "")
                            TablixCell += "<PaddingBottom>0pt</PaddingBottom>";
                        else
                            TablixCell = TablixCell + "<PaddingBottom>" + JALRABEXXml.GetAttributes(nodeMeta, "PaddingBottom") + "</PaddingBottom>";
                        TablixCell += "</Style>";
                        TablixCell += "</Textbox>";
                    }
                    // The counter runs across all tablix rows, so two rows of three columns number
                    // cells 1 to 6 and every IMAGE and TABLETEXT name differs.
                    iImageNumber++;
                    TablixCell += "</CellContents></TablixCell>";
                    s2 += TablixCell;
                }
                // ChangeValue is given the whole row's markup and the master's bracketed field
                // names before it replaces the placeholder.
                s2 = ChangeValue(s2, lstDataField);
                xCells.InnerXml = xCells.InnerXml.Replace("<!--Tablix_" + sTemp + "-->", s2);
            }

            // The master must already have an EmbeddedImages element; its contents are replaced
            // entirely by the three images below.
            XmlNode xImage = xRDLC.GetElementsByTagName("EmbeddedImages")[0];
            // "blank" is a plain white strip, since width 0 draws no lines.
            string strImage = "<EmbeddedImage Name=\"blank\"><MIMEType>image/png</MIMEType><ImageData>" + getBackgroundImage(0, 0, new float[] { }) + "</ImageData></EmbeddedImage>";
            strImage += "<EmbeddedImage Name=\"Body\"><MIMEType>image/png</MIMEType><ImageData>" + getBackgroundImage(0, lLineWidth, lstWidthCm.ToArray()) + "</ImageData></EmbeddedImage>";
            // "BodyP1" matches "Body" but with every line moved 1 pixel to the right.
            strImage += "<EmbeddedImage Name=\"BodyP1\"><MIMEType>image/png</MIMEType><ImageData>" + getBackgroundImage(1, lLineWidth, lstWidthCm.ToArray()) + "</ImageData></EmbeddedImage>";
            xImage.InnerXml = strImage;

            return xRDLC;
        }
    }
}
