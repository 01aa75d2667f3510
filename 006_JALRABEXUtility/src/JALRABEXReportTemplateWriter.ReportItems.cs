/*
 * Builds report-definition XML elements for textboxes, images and lines out of a source node whose
 * settings arrive as XML attributes. Each method creates an element named after the source node in
 * the given XmlDocument and walks the node's attributes through a switch. That switch drops the
 * attributes that produce no output, maps known ones into nested elements (positions get "cm",
 * suffixed border widths get "pt") and copies the rest as same-named child elements. A ShowOnGst
 * value of "Yes" or "No" wraps values, border styles, backgrounds or visibility in IIF expressions
 * on [isGstRegistered], each passed through convertUIcodeToXMLcode. The methods are static, share
 * no state, and return an unattached element that the caller must insert into the report tree.
 */
#region Namespaces

using System;
using System.Xml;

using JALRABEX.BusinessLayer;

#endregion

namespace JALRABEX.Utility
{
    #region Document Template Writer Implementation

    //================================================
    // Document Template Writer Implementation
    //================================================
    public partial class JALRABEXReportTemplateWriter
    {
        //================================================
        // XML Creator for <ReportItems>-<Textbox> Node
        //================================================
        private static XmlElement xmlReportTextbox(XmlDocument xml, XmlNode node)
        {
            // The textbox skeleton is built before any attribute is read, so the switch can drop
            // values into fixed slots. The child order is KeepTogether, then
            // Paragraphs/Paragraph/TextRuns/TextRun with its run Style, then the paragraph Style,
            // then the textbox Style with its Border. Elements created from attributes are
            // appended after these.
            XmlElement reporttextbox = xml.CreateElement(node.Name);
            // KeepTogether is always written as the first child with the value true, whatever
            // attributes the node carries.
            XmlElement element = xml.CreateElement("KeepTogether");
            element.InnerText = "true";
            reporttextbox.AppendChild(element);

            XmlElement colspan = xml.CreateElement("ColSpan");
            XmlElement visibility = xml.CreateElement("Visibility");
            
            XmlElement paragraphs = xml.CreateElement("Paragraphs");
            reporttextbox.AppendChild(paragraphs);

            XmlElement paragraph = xml.CreateElement("Paragraph");
            paragraphs.AppendChild(paragraph);

            XmlElement textruns = xml.CreateElement("TextRuns");
            paragraph.AppendChild(textruns);

            XmlElement textrun = xml.CreateElement("TextRun");
            textruns.AppendChild(textrun);

            // The run Style is appended to the TextRun before any Value element, so font settings
            // always come before the text inside the run.
            XmlElement runstyle = xml.CreateElement("Style");
            textrun.AppendChild(runstyle);

            // The paragraph Style follows TextRuns inside Paragraph and receives only TextAlign
            // from the switch below.
            XmlElement paragraphstyle = xml.CreateElement("Style");
            paragraph.AppendChild(paragraphstyle);

            //Get local gst item
            bool isLocalGstItem = false;
            // LocalGstItem and ShowOnGst are read in their own pass before the main switch. This
            // way the border-style and Value cases see the final flags wherever these attributes
            // sit in the node's attribute order. Only the exact string "Yes" sets isLocalGstItem.
            // ShowOnGst stays empty when it is absent, and every later test then treats it as
            // neither "Yes" nor "No".
            string showOnGst = string.Empty;
            foreach (XmlAttribute attribute in node.Attributes)
            {
                if (attribute.Name == "LocalGstItem")
                {
                    if (attribute.Value == "Yes") isLocalGstItem = true;
                }
                else if (attribute.Name == "ShowOnGst")
                {
                    showOnGst = attribute.Value;
                }
            }
            
            // The textbox Style always contains a Border element, even when it stays empty.
            // Padding and VerticalAlign elements follow in attribute order, then BackgroundColor,
            // then any side borders attached after the loop.
            XmlElement style = xml.CreateElement("Style");
            reporttextbox.AppendChild(style);

            XmlElement borderstyle = xml.CreateElement("Border");
            style.AppendChild(borderstyle);

            // The colors and the alternation flag are only collected during the switch and are
            // used after it, so their position among the attributes does not matter.
            string firstcolor = string.Empty;
            string secondcolor = string.Empty;
            bool isAltColorText = false;

            XmlElement backgroundcolor = xml.CreateElement("BackgroundColor");
            XmlElement leftborder = xml.CreateElement("LeftBorder");
            XmlElement rightborder = xml.CreateElement("RightBorder");
            XmlElement topborder = xml.CreateElement("TopBorder");
            XmlElement bottomborder = xml.CreateElement("BottomBorder");

            // The border holders come as fifteen detached elements: a Default plus four sides for
            // each of Style, Width and Color. The switch only fills their text. After the loop
            // each one is attached only if its text is non-empty, which keeps unset border parts
            // out of the output.
            XmlElement borderstyledefault = xml.CreateElement("Style");
            XmlElement borderstyleleft = xml.CreateElement("Style");
            XmlElement borderstyleright = xml.CreateElement("Style");
            XmlElement borderstyletop = xml.CreateElement("Style");
            XmlElement borderstylebottom = xml.CreateElement("Style");

            XmlElement borderthicknessdefault = xml.CreateElement("Width");
            XmlElement borderthicknessleft = xml.CreateElement("Width");
            XmlElement borderthicknessright = xml.CreateElement("Width");
            XmlElement borderthicknesstop = xml.CreateElement("Width");
            XmlElement borderthicknessbottom = xml.CreateElement("Width");

            XmlElement bordercolordefault = xml.CreateElement("Color");
            XmlElement bordercolorleft = xml.CreateElement("Color");
            XmlElement bordercolorright = xml.CreateElement("Color");
            XmlElement bordercolortop = xml.CreateElement("Color");
            XmlElement bordercolorbottom = xml.CreateElement("Color");

            // Main pass: each attribute is dispatched once by its name. Cases that only break
            // write nothing for that attribute.
            foreach (XmlAttribute attribute in node.Attributes)
            {
                switch (attribute.Name)
                {
                    // These attributes produce no output. The flags already read in the first pass
                    // are consumed there, and the unsuffixed BorderWidth and BorderStyle are
                    // dropped because only the suffixed forms feed the border holders.
                    case "PrintOnPage":
                    case "ShowOnGst":
                    case "BorderGraphic":
                    case "LocalGstItem":
                    case "BorderWidth":
                    case "BorderStyle":
                    case "GroupID":
                        break;
                    // Name becomes an XML attribute on the textbox element itself rather than a
                    // child element.
                    case "Name":
                        reporttextbox.SetAttribute(attribute.Name, attribute.Value);
                        break;
                    case "UsedAlternateBackColor":
                        // The parsed flag later chooses between the row-alternating background
                        // expression and a single SecondColor background.
                        isAltColorText = JALRABEXConvert.ToBoolean(attribute.Value);
                        break;
                    case "FirstColor":
                        firstcolor = attribute.Value;
                        break;
                    case "SecondColor":
                        secondcolor = attribute.Value;
                        break;

                    // Example: BorderStyle.Default "Solid" with ShowOnGst "Yes" builds =IIF( 1 =
                    // [isGstRegistered] , "Solid", "None") before conversion, so the border shows
                    // only when that flag is 1. "No" builds the same expression testing 0. Any
                    // other ShowOnGst value writes the raw style text.
                    case "BorderStyle.Default":
                        if (showOnGst == "Yes")
                        {
                            string ifVal = string.Format(
                                "=IIF( 1 = {0} , \"{1}\", \"None\") ",
                                "[isGstRegistered]",
                                attribute.Value);
                            borderstyledefault.InnerText = convertUIcodeToXMLcode(ifVal);
                        }
                        else if (showOnGst == "No")
                        {
                            string ifVal = string.Format(
                                "=IIF( 0 = {0} , \"{1}\", \"None\" ) ",
                                "[isGstRegistered]",
                                attribute.Value);
                            borderstyledefault.InnerText = convertUIcodeToXMLcode(ifVal);
                        }
                        else
                        {
                            borderstyledefault.InnerText = attribute.Value;
                        }

                        break;

                    // Left, Right, Top and Bottom repeat the Default logic exactly, each writing
                    // into its own side holder.
                    case "BorderStyle.Left":
                        if (showOnGst == "Yes")
                        {
                            string ifVal = string.Format(
                                "=IIF( 1 = {0} , \"{1}\", \"None\") ",
                                "[isGstRegistered]",
                                attribute.Value);
                            borderstyleleft.InnerText = convertUIcodeToXMLcode(ifVal);
                        }
                        else if (showOnGst == "No")
                        {
                            string ifVal = string.Format(
                                "=IIF( 0 = {0} , \"{1}\", \"None\" ) ",
                                "[isGstRegistered]",
                                attribute.Value);
                            borderstyleleft.InnerText = convertUIcodeToXMLcode(ifVal);
                        }
                        else
                        {
                            borderstyleleft.InnerText = attribute.Value;
                        }
                        break;

                    case "BorderStyle.Right":
                        if (showOnGst == "Yes")
                        {
                            string ifVal = string.Format(
                                "=IIF( 1 = {0} , \"{1}\", \"None\") ",
                                "[isGstRegistered]",
                                attribute.Value);
                            borderstyleright.InnerText = convertUIcodeToXMLcode(ifVal);
                        }
                        else if (showOnGst == "No")
                        {
                            string ifVal = string.Format(
                                "=IIF( 0 = {0} , \"{1}\", \"None\" ) ",
                                "[isGstRegistered]",
                                attribute.Value);
                            borderstyleright.InnerText = convertUIcodeToXMLcode(ifVal);
                        }
                        else
                        {
                            borderstyleright.InnerText = attribute.Value;
                        }
                        break;

                    case "BorderStyle.Top":
                        if (showOnGst == "Yes")
                        {
                            string ifVal = string.Format(
                                "=IIF( 1 = {0} , \"{1}\", \"None\") ",
                                "[isGstRegistered]",
                                attribute.Value);
                            borderstyletop.InnerText = convertUIcodeToXMLcode(ifVal);
                        }
                        else if (showOnGst == "No")
                        {
                            string ifVal = string.Format(
                                "=IIF( 0 = {0} , \"{1}\", \"None\" ) ",
                                "[isGstRegistered]",
                                attribute.Value);
                            borderstyletop.InnerText = convertUIcodeToXMLcode(ifVal);
                        }
                        else
                        {
                            borderstyletop.InnerText = attribute.Value;
                        }
                        break;

                    case "BorderStyle.Bottom":
                        if (showOnGst == "Yes")
                        {
                            string ifVal = string.Format(
                                "=IIF( 1 = {0} , \"{1}\", \"None\") ",
                                "[isGstRegistered]",
                                attribute.Value);
                            borderstylebottom.InnerText = convertUIcodeToXMLcode(ifVal);
                        }
                        else if (showOnGst == "No")
                        {
                            string ifVal = string.Format(
                                "=IIF( 0 = {0} , \"{1}\", \"None\" ) ",
                                "[isGstRegistered]",
                                attribute.Value);
                            borderstylebottom.InnerText = convertUIcodeToXMLcode(ifVal);
                        }
                        else
                        {
                            borderstylebottom.InnerText = attribute.Value;
                        }
                        break;

                    // Border colors are copied verbatim with no GST condition, unlike border
                    // styles.
                    case "BorderColor.Default":
                        bordercolordefault.InnerText = attribute.Value;
                        break;

                    case "BorderColor.Left":
                        bordercolorleft.InnerText = attribute.Value;
                        break;

                    case "BorderColor.Right":
                        bordercolorright.InnerText = attribute.Value;
                        break;

                    case "BorderColor.Top":
                        bordercolortop.InnerText = attribute.Value;
                        break;

                    case "BorderColor.Bottom":
                        bordercolorbottom.InnerText = attribute.Value;
                        break;

                    // The default width always gets "pt" appended, for example "1" becomes "1pt".
                    case "BorderWidth.Default":
                        borderthicknessdefault.InnerText = attribute.Value + "pt";
                        break;

                    // Side widths skip empty values, so an empty side width leaves the holder
                    // empty and it is not attached. For example "0.5" becomes "0.5pt".
                    case "BorderWidth.Left":
                        if (attribute.Value != string.Empty)
                            borderthicknessleft.InnerText = attribute.Value + "pt";
                        break;

                    case "BorderWidth.Right":
                        if (attribute.Value != string.Empty)
                            borderthicknessright.InnerText = attribute.Value + "pt";
                        break;

                    case "BorderWidth.Top":
                        if (attribute.Value != string.Empty)
                            borderthicknesstop.InnerText = attribute.Value + "pt";
                        break;

                    case "BorderWidth.Bottom":
                        if (attribute.Value != string.Empty)
                            borderthicknessbottom.InnerText = attribute.Value + "pt";
                        break;

                    // These go straight into the textbox Style in the order the attributes appear,
                    // ahead of the BackgroundColor and side borders added after the loop.
                    case "VerticalAlign":
                    case "PaddingLeft":
                    case "PaddingRight":
                    case "PaddingTop":
                    case "PaddingBottom":
                        element = xml.CreateElement(attribute.Name);
                        element.InnerText = attribute.Value;
                        style.AppendChild(element);
                        break;

                    // The Value element goes inside the TextRun. Its wrapping depends on
                    // isLocalGstItem and ShowOnGst from the first pass.
                    case "Value":
                        element = xml.CreateElement(attribute.Name);
                        
                        if (isLocalGstItem)
                        {
                            // Local GST path: the converted value is first adapted so it can be
                            // nested. A leading "=" marks an expression and is stripped. A literal
                            // is quoted only when a GST wrapper will follow. Example: "Total" with
                            // ShowOnGst "Yes" becomes "\"Total\"" and then =IIF( 1 =
                            // [isGstRegistered] , "Total", "" ) before conversion.
                            string value = convertUIcodeToXMLcode(attribute.Value);
                            if (!string.IsNullOrEmpty(value))
                            {
                                if (value.Substring(0,1) == "=")  value = value.Substring(1);
                                else if (showOnGst == "Yes" || showOnGst == "No") value = "\"" + value + "\"";

                                if (showOnGst == "Yes")
                                {
                                    value = convertUIcodeToXMLcode(
                                        string.Format("=IIF( 1 = {0} , {1}, \"\" ) ",
                                        "[isGstRegistered]",
                                        value));
                                }
                                else if (showOnGst == "No")
                                {
                                    value = convertUIcodeToXMLcode(
                                        string.Format("=IIF( 0 = {0} , {1}, \"\" ) ",
                                        "[isGstRegistered]",
                                        value));
                                }
                            }

                            // Final wrap: when Code.HideLocalGst(Parameters) is true the textbox
                            // shows an empty string. A value that begins with "=" has its
                            // remainder embedded as an expression; any other value is quoted as
                            // literal text. Example: "Total" with no ShowOnGst is left unchanged
                            // above and ends as =IIf(Code.HideLocalGst(Parameters), "", "Total").
                            // An empty value gives a final argument of "".
                            if (!string.IsNullOrEmpty(value) && value.Substring(0, 1) == "=") //=[Proformadate]
                                element.InnerText = "=IIf(Code.HideLocalGst(Parameters), \"\", " + value.Substring(1) + ")";
                            else //[Proformadate]
                                element.InnerText = "=IIf(Code.HideLocalGst(Parameters), \"\", \"" + value + "\")";
                        }
                        else
                        {
                            // Non-local path: only ShowOnGst "Yes" or "No" adds a wrapper.
                            // Otherwise the converted value is written as is, so a leading "="
                            // stays an expression and anything else stays literal text.
                            string value = convertUIcodeToXMLcode(attribute.Value);
                            if (!string.IsNullOrEmpty(value))
                            {
                                if (showOnGst == "Yes")
                                {
                                    // An expression loses its "=" and is nested unquoted, for
                                    // example "=[Amount]" becomes =IIF( 1 = [isGstRegistered] ,
                                    // [Amount], "" ). A literal such as "Tax" is quoted inside the
                                    // IIF instead. In both cases the else-branch shows an empty
                                    // string.
                                    if (value.Substring(0, 1) == "=")
                                    {
                                        value = value.Substring(1);
                                        value = convertUIcodeToXMLcode(
                                            string.Format("=IIF( 1 = {0} , {1}, \"\" ) ",
                                            "[isGstRegistered]",
                                            value));
                                    }
                                    else
                                    {
                                        value = convertUIcodeToXMLcode(
                                            string.Format("=IIF( 1 = {0} , \"{1}\", \"\" ) ",
                                            "[isGstRegistered]",
                                            value));
                                    }
                                }
                                else if (showOnGst == "No")
                                {
                                    // Mirrors the "Yes" case but tests for 0, so the value shows
                                    // only when the registered flag is 0.
                                    if (value.Substring(0, 1) == "=")
                                    {
                                        value = value.Substring(1);
                                        value = convertUIcodeToXMLcode(
                                            string.Format("=IIF( 0 = {0} , {1}, \"\" ) ",
                                            "[isGstRegistered]",
                                            value));
                                    }
                                    else
                                    {
                                        value = convertUIcodeToXMLcode(
                                            string.Format("=IIF( 0 = {0} , \"{1}\", \"\" ) ",
                                            "[isGstRegistered]",
                                            value));
                                    }
                                }
                            }

                            // An empty or null converted value skips all wrapping and is written
                            // unchanged.
                            element.InnerText = value;
                        }

                        // Appended after the run Style created earlier, so the TextRun holds Style
                        // first and then Value.
                        textrun.AppendChild(element);
                        break;

                    // TextAlign belongs to the paragraph Style, while the font and color
                    // attributes below go to the run Style.
                    case "TextAlign":
                        element = xml.CreateElement(attribute.Name);
                        element.InnerText = attribute.Value;
                        paragraphstyle.AppendChild(element);
                        break;

                    case "FontFamily":
                    case "FontSize":
                    case "FontWeight":
                    case "FontStyle":
                    case "Color":
                    case "TextDecoration":
                        element = xml.CreateElement(attribute.Name);
                        element.InnerText = attribute.Value;
                        runstyle.AppendChild(element);
                        break;

                    // Position and size become direct textbox children in centimetres, for example
                    // Top "2.5" is written as "2.5cm".
                    case "Top":
                    case "Left":
                    case "Height":
                    case "Width":
                        element = xml.CreateElement(attribute.Name);
                        element.InnerText = attribute.Value + "cm";
                        reporttextbox.AppendChild(element);
                        break;

                    // ColSpan belongs beside the textbox in a table cell. The textbox built here
                    // has no parent yet, so a ColSpan on it is not written.
                    case "ColSpan":
                        colspan.InnerText = attribute.Value;
                        reporttextbox.ParentNode?.AppendChild(colspan);
                        break;

                    // Any attribute not listed above is copied as a same-named child element
                    // holding the raw attribute text.
                    default:
                        element = xml.CreateElement(attribute.Name);
                        element.InnerText = attribute.Value;
                        reporttextbox.AppendChild(element);
                        break;
                }
            }

            // A BackgroundColor element is always written, in one branch or the other. Example
            // with FirstColor "White" and SecondColor "Gainsboro": IIF(RowNumber(Nothing) Mod 2 =
            // 0, "Gainsboro", "White"), so even rows take SecondColor and odd rows take
            // FirstColor. With ShowOnGst "Yes" or "No" this is nested in an IIF that falls back to
            // "Transparent"; otherwise it just gets a leading "=".
            if (isAltColorText == true)
            {
                string bgColor = "IIF(RowNumber(Nothing) Mod 2 = 0, \"" + secondcolor + "\", \"" + firstcolor + "\")";
                if (showOnGst == "Yes")
                {
                    bgColor = convertUIcodeToXMLcode(
                          string.Format("=IIF( 1 = {0} , {1}, \"Transparent\" ) ",
                          "[isGstRegistered]",
                          bgColor));
                }
                else if (showOnGst == "No")
                {
                    bgColor = convertUIcodeToXMLcode(
                          string.Format("=IIF( 0 = {0} , {1}, \"Transparent\" ) ",
                          "[isGstRegistered]",
                          bgColor));
                }
                else
                {
                    bgColor = "=" + bgColor;
                }

                backgroundcolor.InnerText = bgColor;
                style.AppendChild(backgroundcolor);
            }
            else
            {
                // Without alternation only SecondColor is used and FirstColor has no effect. For
                // example "White" gives ="White", and a node with no SecondColor attribute gives
                // ="".
                string bgColor = "\"" + secondcolor + "\"";
                if (showOnGst == "Yes")
                {
                    bgColor = convertUIcodeToXMLcode(
                          string.Format("=IIF( 1 = {0} , {1}, \"Transparent\" ) ",
                          "[isGstRegistered]",
                          bgColor));
                }
                else if (showOnGst == "No")
                {
                    bgColor = convertUIcodeToXMLcode(
                          string.Format("=IIF( 0 = {0} , {1}, \"Transparent\" ) ",
                          "[isGstRegistered]",
                          bgColor));
                }
                else
                {
                    bgColor = "=" + bgColor;
                }

                backgroundcolor.InnerText = bgColor;
                style.AppendChild(backgroundcolor);
            }

            // Each holder is attached only when it received text, in Width, Style, Color order.
            // Default parts go directly under Border and side parts go under their side element.
            if (borderthicknessdefault.InnerText != String.Empty)
            {
                borderstyle.AppendChild(borderthicknessdefault);
            }

            if (borderstyledefault.InnerText != String.Empty)
            {
                borderstyle.AppendChild(borderstyledefault);
            }

            if (bordercolordefault.InnerText != String.Empty)
            {
                borderstyle.AppendChild(bordercolordefault);
            }

            if (borderthicknessleft.InnerText != String.Empty)
            {
                leftborder.AppendChild(borderthicknessleft);
            }

            if (borderstyleleft.InnerText != String.Empty)
            {
                leftborder.AppendChild(borderstyleleft);
            }

            if (bordercolorleft.InnerText != String.Empty)
            {
                leftborder.AppendChild(bordercolorleft);
            }

            if (borderthicknessright.InnerText != String.Empty)
            {
                rightborder.AppendChild(borderthicknessright);
            }

            if (borderstyleright.InnerText != String.Empty)
            {
                rightborder.AppendChild(borderstyleright);
            }

            if (bordercolorright.InnerText != String.Empty)
            {
                rightborder.AppendChild(bordercolorright);
            }

            if (borderthicknesstop.InnerText != String.Empty)
            {
                topborder.AppendChild(borderthicknesstop);
            }

            if (borderstyletop.InnerText != String.Empty)
            {
                topborder.AppendChild(borderstyletop);
            }

            if (bordercolortop.InnerText != String.Empty)
            {
                topborder.AppendChild(bordercolortop);
            }

            if (borderthicknessbottom.InnerText != String.Empty)
            {
                bottomborder.AppendChild(borderthicknessbottom);
            }

            if (borderstylebottom.InnerText != String.Empty)
            {
                bottomborder.AppendChild(borderstylebottom);
            }

            if (bordercolorbottom.InnerText != String.Empty)
            {
                bottomborder.AppendChild(bordercolorbottom);
            }

            // The side elements are created empty, and IsEmpty stays true until a child is
            // appended. Sides with no settings are therefore left out of Style entirely. Those
            // written follow BackgroundColor.
            if (!leftborder.IsEmpty)
                style.AppendChild(leftborder);
            if(!rightborder.IsEmpty)
                 style.AppendChild(rightborder);
            if (!topborder.IsEmpty)
                 style.AppendChild(topborder);
            if(!bottomborder.IsEmpty)
                style.AppendChild(bottomborder);

            // The textbox is returned without a parent, so the caller decides where it goes in the
            // report tree.
            return reporttextbox;
        }

        //================================================
        // XML Creator for <ReportItems>-<Image> Node
        //================================================
        private static XmlElement xmlImage(XmlDocument xml, XmlNode node)
        {
            // Image builder: only Name, BorderStyle, BorderWidth, position and size, Value and
            // unlisted attributes produce output. All suffixed border attributes and the GST flag
            // are dropped, so no GST condition applies to this image.
            XmlElement image = xml.CreateElement(node.Name);
            XmlElement text;
            XmlElement style = xml.CreateElement("Style");
            image.AppendChild(style);

            XmlElement borderstyle = xml.CreateElement("Border");
            style.AppendChild(borderstyle);

            // Check border graphic
            bool isBorderGhaphicTrue = false;
            // This first pass stops at the first BorderGraphic attribute and records whether its
            // value is exactly "Yes".
            foreach (XmlAttribute attribute in node.Attributes)
            {
                if (attribute.Name == "BorderGraphic")
                {
                    if (attribute.Value == "Yes") isBorderGhaphicTrue = true;
                    break;
                }
            }

            foreach (XmlAttribute attribute in node.Attributes)
            {
                switch (attribute.Name)
                {
                    case "PrintOnPage":
                    case "ShowOnGst":
                    case "BorderGraphic":
                    case "BorderStyle.Default":
                    case "BorderStyle.Left":
                    case "BorderStyle.Right":
                    case "BorderStyle.Top":
                    case "BorderStyle.Bottom":
                    case "BorderWidth.Default":
                    case "BorderWidth.Left":
                    case "BorderWidth.Right":
                    case "BorderWidth.Top":
                    case "BorderWidth.Bottom":
                    case "BorderColor.Default":
                    case "BorderColor.Left":
                    case "BorderColor.Right":
                    case "BorderColor.Top":
                    case "BorderColor.Bottom":
                    case "GroupID":
                        break;
                    case "Name":
                        image.SetAttribute(attribute.Name, attribute.Value);
                        break;
                    case "BorderStyle":
                        // Replace removes "Border" from the name, so BorderStyle becomes a Style
                        // element under Border holding the attribute value, for example
                        // <Border><Style>Solid</Style></Border>.
                        text = xml.CreateElement(attribute.Name.Replace("Border", ""));
                        if (isBorderGhaphicTrue) text.InnerText = "None";
                        else text.InnerText = attribute.Value;
                        text.InnerText = attribute.Value;
                        borderstyle.AppendChild(text);
                        break;

                    // BorderWidth likewise becomes Width under Border, but its value is copied
                    // without the "pt" suffix used for the suffixed widths elsewhere.
                    case "BorderWidth":
                        text = xml.CreateElement(attribute.Name.Replace("Border", ""));
                        text.InnerText = attribute.Value;
                        borderstyle.AppendChild(text);
                        break;

                    case "Top":
                    case "Left":
                    case "Height":
                    case "Width":
                        text = xml.CreateElement(attribute.Name);
                        text.InnerText = attribute.Value + "cm";
                        image.AppendChild(text);
                        break;
                    // The image Value is passed through convertUIcodeToXMLcode before it is
                    // written, unlike the copied default attributes.
                    case "Value":
                        text = xml.CreateElement(attribute.Name);
                        text.InnerText = convertUIcodeToXMLcode(attribute.Value);
                        image.AppendChild(text);
                        break;

                    default:
                        text = xml.CreateElement(attribute.Name);
                        text.InnerText = attribute.Value;
                        image.AppendChild(text);
                        break;
                }
            }
            // MIMEType is appended last and always says image/jpeg, whatever the source image is.
            text = xml.CreateElement("MIMEType");
            text.InnerText = "image/jpeg";
            image.AppendChild(text);

            return image;
        }

        //========================================================
        // XML Creator for <ReportHeader><ReportItems><Image> Node
        //========================================================
        private static XmlElement xmlReportImage(XmlDocument xml, XmlNode node)
        {
            // Header image builder: unlike xmlImage, it honours the default and per-side border
            // attributes the way the textbox does. It turns ShowOnGst into a Visibility element
            // and adds no MIMEType. The unsuffixed BorderStyle and BorderWidth are not listed here
            // and fall through to the default copy.
            XmlElement image = xml.CreateElement(node.Name);
            XmlElement text;

            // For Report Image hiding
            XmlElement visibility = xml.CreateElement("Visibility");

            XmlElement style = xml.CreateElement("Style");
            image.AppendChild(style);

            XmlElement borderstyle = xml.CreateElement("Border");
            style.AppendChild(borderstyle);

            XmlElement leftborder = xml.CreateElement("LeftBorder");
            XmlElement rightborder = xml.CreateElement("RightBorder");
            XmlElement topborder = xml.CreateElement("TopBorder");
            XmlElement bottomborder = xml.CreateElement("BottomBorder");

            XmlElement borderstyledefault = xml.CreateElement("Style");
            XmlElement borderstyleleft = xml.CreateElement("Style");
            XmlElement borderstyleright = xml.CreateElement("Style");
            XmlElement borderstyletop = xml.CreateElement("Style");
            XmlElement borderstylebottom = xml.CreateElement("Style");

            XmlElement borderthicknessdefault = xml.CreateElement("Width");
            XmlElement borderthicknessleft = xml.CreateElement("Width");
            XmlElement borderthicknessright = xml.CreateElement("Width");
            XmlElement borderthicknesstop = xml.CreateElement("Width");
            XmlElement borderthicknessbottom = xml.CreateElement("Width");

            XmlElement bordercolordefault = xml.CreateElement("Color");
            XmlElement bordercolorleft = xml.CreateElement("Color");
            XmlElement bordercolorright = xml.CreateElement("Color");
            XmlElement bordercolortop = xml.CreateElement("Color");
            XmlElement bordercolorbottom = xml.CreateElement("Color");

            // Get Show On GST
            string showOnGst = string.Empty;

            // A single pass is enough here: ShowOnGst is captured inside the switch but only used
            // after the loop, so its position among the attributes does not matter. Border styles
            // are copied without any GST wrapping.
            foreach (XmlAttribute attribute in node.Attributes)
            {
                switch (attribute.Name)
                {
                    case "PrintOnPage":
                    case "BorderGraphic":
                    case "LocalGstItem":
                    case "GroupID":
                        break;
                    case "ShowOnGst":
                        showOnGst = attribute.Value;
                        break;
                    case "Name":
                        image.SetAttribute(attribute.Name, attribute.Value);
                        break;

                    case "BorderStyle.Default":
                        borderstyledefault.InnerText = attribute.Value;
                        break;

                    case "BorderStyle.Left":
                        borderstyleleft.InnerText = attribute.Value;
                        break;

                    case "BorderStyle.Right":
                        borderstyleright.InnerText = attribute.Value;
                        break;

                    case "BorderStyle.Top":
                        borderstyletop.InnerText = attribute.Value;
                        break;

                    case "BorderStyle.Bottom":
                        borderstylebottom.InnerText = attribute.Value;
                        break;

                    case "BorderColor.Default":
                        bordercolordefault.InnerText = attribute.Value;
                        break;

                    case "BorderColor.Left":
                        bordercolorleft.InnerText = attribute.Value;
                        break;

                    case "BorderColor.Right":
                        bordercolorright.InnerText = attribute.Value;
                        break;

                    case "BorderColor.Top":
                        bordercolortop.InnerText = attribute.Value;
                        break;

                    case "BorderColor.Bottom":
                        bordercolorbottom.InnerText = attribute.Value;
                        break;

                    case "BorderWidth.Default":
                        // Widths get "pt" as in the textbox: the default always does, and the
                        // sides only when their value is non-empty.
                        borderthicknessdefault.InnerText = attribute.Value + "pt";
                        break;

                    case "BorderWidth.Left":
                        if (attribute.Value != string.Empty)
                            borderthicknessleft.InnerText = attribute.Value + "pt";
                        break;

                    case "BorderWidth.Right":
                        if (attribute.Value != string.Empty)
                            borderthicknessright.InnerText = attribute.Value + "pt";
                        break;

                    case "BorderWidth.Top":
                        if (attribute.Value != string.Empty)
                            borderthicknesstop.InnerText = attribute.Value + "pt";
                        break;

                    case "BorderWidth.Bottom":
                        if (attribute.Value != string.Empty)
                            borderthicknessbottom.InnerText = attribute.Value + "pt";
                        break;

                    case "Top":
                    case "Left":
                    case "Height":
                    case "Width":
                        text = xml.CreateElement(attribute.Name);
                        text.InnerText = attribute.Value + "cm";
                        image.AppendChild(text);
                        break;
                    // The Value text is passed through convertUIcodeToXMLcode, and the result
                    // becomes a child of the image.
                    case "Value":
                        text = xml.CreateElement(attribute.Name);
                        text.InnerText = convertUIcodeToXMLcode(attribute.Value);
                        image.AppendChild(text);
                        break;
                    default:
                        text = xml.CreateElement(attribute.Name);
                        text.InnerText = attribute.Value;
                        image.AppendChild(text);
                        break;
                }
            }

            // For Report image just for GST Report
            if (showOnGst == "Yes")
            {
                string ifVal = convertUIcodeToXMLcode(
                    string.Format(
                    "=IIF( 1 = {0} , false, true ) ",
                    "[isGstRegistered]"));
                // Assigning InnerXml parses the string, so Hidden becomes a real child element and
                // the converted expression is inserted as markup rather than escaped text.
                visibility.InnerXml = "<Hidden>" + ifVal + "</Hidden>";
                image.AppendChild(visibility);
            }
            else if (showOnGst == "No")
            {
                string ifVal = convertUIcodeToXMLcode(
                    string.Format(
                    "=IIF( 0 = {0} , false, true ) ",
                    "[isGstRegistered]"));
                visibility.InnerXml = "<Hidden>" + ifVal + "</Hidden>";
                image.AppendChild(visibility);
            }

            // The border pieces are assembled exactly as in the textbox: non-empty holders only,
            // in Width, Style, Color order, with each side attached only if it gained a child.
            if (borderthicknessdefault.InnerText != String.Empty)
            {
                borderstyle.AppendChild(borderthicknessdefault);
            }

            if (borderstyledefault.InnerText != String.Empty)
            {
                borderstyle.AppendChild(borderstyledefault);
            }

            if (bordercolordefault.InnerText != String.Empty)
            {
                borderstyle.AppendChild(bordercolordefault);
            }

            if (borderthicknessleft.InnerText != String.Empty)
            {
                leftborder.AppendChild(borderthicknessleft);
            }

            if (borderstyleleft.InnerText != String.Empty)
            {
                leftborder.AppendChild(borderstyleleft);
            }

            if (bordercolorleft.InnerText != String.Empty)
            {
                leftborder.AppendChild(bordercolorleft);
            }

            if (borderthicknessright.InnerText != String.Empty)
            {
                rightborder.AppendChild(borderthicknessright);
            }

            if (borderstyleright.InnerText != String.Empty)
            {
                rightborder.AppendChild(borderstyleright);
            }

            if (bordercolorright.InnerText != String.Empty)
            {
                rightborder.AppendChild(bordercolorright);
            }

            if (borderthicknesstop.InnerText != String.Empty)
            {
                topborder.AppendChild(borderthicknesstop);
            }

            if (borderstyletop.InnerText != String.Empty)
            {
                topborder.AppendChild(borderstyletop);
            }

            if (bordercolortop.InnerText != String.Empty)
            {
                topborder.AppendChild(bordercolortop);
            }

            if (borderthicknessbottom.InnerText != String.Empty)
            {
                bottomborder.AppendChild(borderthicknessbottom);
            }

            if (borderstylebottom.InnerText != String.Empty)
            {
                bottomborder.AppendChild(borderstylebottom);
            }

            if (bordercolorbottom.InnerText != String.Empty)
            {
                bottomborder.AppendChild(bordercolorbottom);
            }

            if (!leftborder.IsEmpty) style.AppendChild(leftborder);
            if (!rightborder.IsEmpty) style.AppendChild(rightborder);
            if (!topborder.IsEmpty) style.AppendChild(topborder);
            if (!bottomborder.IsEmpty) style.AppendChild(bottomborder);

            return image;
        }

        //================================================
        // XML Creator for <CustomReport><Body><ReportItems><Line> Node
        //================================================
        private static XmlElement xmlLine(XmlDocument xml, XmlNode node)
        {
            // Body line builder: every suffixed border attribute, LineStyle and LineWidth are
            // dropped. Only the plain BorderStyle and BorderWidth reach the Border element, and
            // ShowOnGst affects only visibility.
            XmlElement line = xml.CreateElement(node.Name);
            XmlElement text;
            XmlElement style = xml.CreateElement("Style");
            line.AppendChild(style);

            XmlElement borderstyle = xml.CreateElement("Border");
            style.AppendChild(borderstyle);

            // For Report Line hiding
            XmlElement visibility = xml.CreateElement("Visibility");

            // Check border graphic
            bool isBorderGhaphicTrue = false;

            // Get Show on GST flag
            string showOnGst = string.Empty;

            // This first pass reads both flags. The continue moves past a BorderGraphic attribute
            // without testing it as ShowOnGst, and the loop runs to the end so a later ShowOnGst
            // is still seen.
            foreach (XmlAttribute attribute in node.Attributes)
            {
                if (attribute.Name == "BorderGraphic")
                {
                    if (attribute.Value == "Yes") isBorderGhaphicTrue = true;
                    continue;
                }
                else if (attribute.Name == "ShowOnGst")
                {
                    showOnGst = attribute.Value;
                }
            }

            foreach (XmlAttribute attribute in node.Attributes)
            {
                switch (attribute.Name)
                {
                    case "PrintOnPage":
                    case "ShowOnGst":
                    case "BorderGraphic":
                    case "LocalGstItem":
                    case "BorderStyle.Default":
                    case "BorderStyle.Left":
                    case "BorderStyle.Right":
                    case "BorderStyle.Top":
                    case "BorderStyle.Bottom":
                    case "BorderWidth.Default":
                    case "BorderWidth.Left":
                    case "BorderWidth.Right":
                    case "BorderWidth.Top":
                    case "BorderWidth.Bottom":
                    case "BorderColor.Default":
                    case "BorderColor.Left":
                    case "BorderColor.Right":
                    case "BorderColor.Top":
                    case "BorderColor.Bottom":
                    // LineStyle and LineWidth produce nothing in body lines, whereas xmlReportLine
                    // maps them into the Border element.
                    case "LineStyle":
                    case "LineWidth":
                    case "GroupID":
                        break;
                    case "Name":
                        line.SetAttribute(attribute.Name, attribute.Value);
                        break;
                    case "BorderStyle":
                        // As in xmlImage, the element name loses "Border" and becomes Style under
                        // Border, holding the attribute value.
                        text = xml.CreateElement(attribute.Name.Replace("Border", ""));
                        if (isBorderGhaphicTrue) text.InnerText = "None";
                        else text.InnerText = attribute.Value;

                        text.InnerText = attribute.Value;
                        borderstyle.AppendChild(text);
                        break;

                    // BorderWidth becomes Width under Border, with its value copied as is and no
                    // unit added.
                    case "BorderWidth":
                        text = xml.CreateElement(attribute.Name.Replace("Border", ""));
                        text.InnerText = attribute.Value;
                        borderstyle.AppendChild(text);
                        break;

                    // Position and size are written in centimetres, for example Height "0.1"
                    // becomes "0.1cm".
                    case "Top":
                    case "Left":
                    case "Height":
                    case "Width":
                        text = xml.CreateElement(attribute.Name);
                        text.InnerText = attribute.Value + "cm";
                        line.AppendChild(text);
                        break;

                    // Any unlisted attribute becomes a same-named child of the line holding the
                    // raw text.
                    default:
                        text = xml.CreateElement(attribute.Name);
                        text.InnerText = attribute.Value;
                        line.AppendChild(text);
                        break;
                }
            }

            // For Report Line just for GST Report
            if (showOnGst == "Yes")
            {
                string ifVal = convertUIcodeToXMLcode(
                    string.Format(
                    "=IIF( 1 = {0} , false, true ) ",
                    "[isGstRegistered]"));
                visibility.InnerXml = "<Hidden>" + ifVal + "</Hidden>";
                line.AppendChild(visibility);
            }
            else if (showOnGst == "No")
            {
                string ifVal = convertUIcodeToXMLcode(
                    string.Format(
                    "=IIF( 0 = {0} , false, true ) ",
                    "[isGstRegistered]"));
                visibility.InnerXml = "<Hidden>" + ifVal + "</Hidden>";
                line.AppendChild(visibility);
            }

            return line;
        }

        //================================================
        // XML Creator for <ReportHeader><ReportItems><Line> Node
        //================================================
        private static XmlElement xmlReportLine(XmlDocument xml, XmlNode node)
        {
            // Header line builder: no GST handling happens here. ShowOnGst is dropped, no
            // Visibility is written, and LocalGstItem and the suffixed border attributes are not
            // listed, so they fall to the default copy.
            XmlElement line = xml.CreateElement(node.Name);
            XmlElement text;
            XmlElement style = xml.CreateElement("Style");
            line.AppendChild(style);

            XmlElement borderstyle = xml.CreateElement("Border");
            style.AppendChild(borderstyle);

            // Check border graphic
            bool isBorderGhaphicTrue = false;
            // This first pass stops at the first BorderGraphic attribute and records whether it is
            // exactly "Yes".
            foreach (XmlAttribute attribute in node.Attributes)
            {
                if (attribute.Name == "BorderGraphic")
                {
                    if (attribute.Value == "Yes") isBorderGhaphicTrue = true;
                    break;
                }
            }

            foreach (XmlAttribute attribute in node.Attributes)
            {
                switch (attribute.Name)
                {
                    case "PrintOnPage":
                    case "ShowOnGst":
                    case "BorderGraphic":
                    case "GroupID":
                        break;
                    case "Name":
                        line.SetAttribute(attribute.Name, attribute.Value);
                        break;
                    case "BorderStyle":
                        text = xml.CreateElement(attribute.Name.Replace("Border", ""));
                        if (isBorderGhaphicTrue) text.InnerText = "None";
                        else text.InnerText = attribute.Value;
                        text.InnerText = attribute.Value;
                        borderstyle.AppendChild(text);
                        break;
                    // LineStyle is written as a Style element under Border. If the node has both
                    // BorderStyle and LineStyle, Border receives two Style children in attribute
                    // order.
                    case "LineStyle":
                        text = xml.CreateElement("Style");
                        text.InnerText = attribute.Value;
                        borderstyle.AppendChild(text);
                        break;
                    case "BorderWidth":
                        text = xml.CreateElement(attribute.Name.Replace("Border", ""));
                        text.InnerText = attribute.Value;
                        borderstyle.AppendChild(text);
                        break;
                    // LineWidth gets "pt" appended, so "1" becomes "1pt", while BorderWidth above
                    // is copied without a unit.
                    case "LineWidth":
                        text = xml.CreateElement("Width");
                        text.InnerText = attribute.Value + "pt";
                        borderstyle.AppendChild(text);
                        break;
                    case "Top":
                    case "Left":
                    case "Height":
                    case "Width":
                        text = xml.CreateElement(attribute.Name);
                        text.InnerText = attribute.Value + "cm";
                        line.AppendChild(text);
                        break;
                    default:
                        text = xml.CreateElement(attribute.Name);
                        text.InnerText = attribute.Value;
                        line.AppendChild(text);
                        break;
                }
            }

            // The line is returned unattached for the caller to insert.
            return line;
        }
    }
    #endregion
}
