/*
 * Loads Name/Value pairs from XML files in the XML folder under CurrentAccess.sBinPath into two
 * shared static tables. It uses those tables to rewrite the bracketed tokens in report expressions
 * between their Value form and their Name form. LoadNameValeListTable rebuilds l_ListTable and
 * then always calls LoadDetailDataSetListTable, so one call refreshes both tables. The Convert
 * methods read whatever the tables hold at that moment, so a load call must come first: the
 * initial l_ListTable has no Name or Value column. The remaining types serve a property grid: a
 * fixed drop-down of border styles, millimetre position and size holders that round on read, a
 * font preview painter, and plain holders for font, sort and background-image settings.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Xml;

#endregion

namespace JALRABEX.Utility
{
    public static class ConvertEditorValue
    {
        #region Convert name to value example mindecimals to 12 or value to name example Objectname to ReportObjectName

        /// <summary>
        /// Shared by every caller in the process, and each load replaces the instance rather than
        /// clearing it, so a reference taken before a load keeps the old rows.
        /// </summary>
        public static DataTable l_ListTable = new DataTable("ListTable");
        /// <summary>
        /// Holds the detail-dataset pairs; while it has no rows, GetDetailsName and GetDetailsValue
        /// return their input unchanged.
        /// </summary>
        public static DataTable l_DetailDataSetListTable = new DataTable("Details");

        /// <summary>
        /// load From XML to Datatable
        /// </summary>
        public static void LoadNameValeListTable(string aDocuType, string aValueType)
        {
            // A fresh table on every call, so pairs from an earlier document type never mix with
            // the new ones.
            l_ListTable = new DataTable();
            l_ListTable.Columns.Add("Name", typeof(string));
            l_ListTable.Columns.Add("Value", typeof(string));


            XmlDocument oDocument = new XmlDocument();
            String aRptSubType = string.Empty;
            // The SOA branch gathers pairs from one file in three passes: the children of the
            // first element named by the sub-type, then the grandchildren of the first SOAHeader
            // element and of the first SOASubHeader element.
            if (aDocuType == "SOA" && aValueType != null)
            {
                oDocument.Load(CurrentAccess.sBinPath + @"\XML\EditorSOAValue.xml");
                // Maps the value type to an element tag: SOABALANCEAGE reads SOA2 and
                // SOAOUTSTANDAGE reads SOA1, and the same tag is later handed to the detail
                // loader.
                if(aValueType == "SOABALANCEAGE")
                {
                    aRptSubType = "SOA2";
                }
                else if (aValueType == "SOAOUTSTANDAGE")
                {
                    aRptSubType = "SOA1";
                }
                XmlNodeList NodeExportTable = oDocument.GetElementsByTagName(aRptSubType);
                // A missing tag only skips this pass, but each child that is read must carry a
                // Name attribute, because the attribute indexer then yields null and the .Value
                // access throws NullReferenceException.
                if (NodeExportTable.Count > 0)
                {
                    foreach (XmlNode NodeList in NodeExportTable[0].ChildNodes)
                    {
                        DataRow oRow = l_ListTable.NewRow();
                        // Name comes from the attribute and Value from the element text, so <Item
                        // Name="Customer">CustName</Item> gives Name Customer and Value CustName.
                        oRow["Name"] = NodeList.Attributes["Name"].Value.ToString();
                        oRow["Value"] = NodeList.InnerText.ToString();
                        l_ListTable.Rows.Add(oRow);
                    }
                }
                // Header pairs sit one level deeper, under group elements, which is why this pass
                // and the next use a nested loop.
                XmlNodeList CompanyHeader = oDocument.GetElementsByTagName("SOAHeader");
                if (CompanyHeader.Count > 0)
                {
                    foreach (XmlNode DetailList in CompanyHeader[0].ChildNodes)
                    {
                        foreach (XmlNode ListDetail in DetailList.ChildNodes)
                        {
                            DataRow oRow = l_ListTable.NewRow();
                            oRow["Name"] = ListDetail.Attributes["Name"].Value.ToString();
                            oRow["Value"] = ListDetail.InnerText.ToString();
                            l_ListTable.Rows.Add(oRow);
                        }
                    }
                }
                XmlNodeList SOASubHeader = oDocument.GetElementsByTagName("SOASubHeader");

                if (SOASubHeader.Count > 0)
                {
                    foreach (XmlNode DetailList in SOASubHeader[0].ChildNodes)
                    {
                        foreach (XmlNode ListDetail in DetailList.ChildNodes)
                        {
                            DataRow oRow = l_ListTable.NewRow();
                            oRow["Name"] = ListDetail.Attributes["Name"].Value.ToString();
                            oRow["Value"] = ListDetail.InnerText.ToString();
                            l_ListTable.Rows.Add(oRow);
                        }
                    }
                }
            }
            else
            {
                // Both files are read through the same XmlDocument, and each Load discards the
                // previous content. Rows from both files are appended to one table, so a name
                // present in both files appears twice.
                oDocument.Load(CurrentAccess.sBinPath + @"\XML\EditorValueNew.xml");
                // ChildNodes[1] takes the document's second top-level node as the root, which
                // requires exactly one node, such as the XML declaration, before the root element.
                foreach (XmlNode DetailList in oDocument.ChildNodes[1].ChildNodes)
                {
                    foreach (XmlNode ListDetail in DetailList.ChildNodes)
                    {
                        DataRow oRow = l_ListTable.NewRow();
                        oRow["Name"] = ListDetail.Attributes["Name"].Value.ToString();
                        oRow["Value"] = ListDetail.InnerText.ToString();
                        l_ListTable.Rows.Add(oRow);
                    }
                }

                oDocument.Load(CurrentAccess.sBinPath + @"\XML\ReportEditorValue.xml");
                foreach (XmlNode DetailList in oDocument.ChildNodes[1].ChildNodes)
                {
                    foreach (XmlNode ListDetail in DetailList.ChildNodes)
                    {
                        DataRow oRow = l_ListTable.NewRow();
                        oRow["Name"] = ListDetail.Attributes["Name"].Value.ToString();
                        oRow["Value"] = ListDetail.InnerText.ToString();
                        l_ListTable.Rows.Add(oRow);
                    }
                }
            }
            // Always runs, passing aRptSubType, so the detail table is rebuilt together with the
            // main table.
            LoadDetailDataSetListTable(aDocuType, aRptSubType);
        }

        /// <summary>
        /// This Function Convert Table Name to Value
        /// </summary>
        public static string ConvertXmlValueToName(string aText)
        {
            // The split only locates tokens; replacements are applied to the whole aText, so a
            // token found in one part is replaced in every part. Null or empty input is returned
            // as it is.
            if (!string.IsNullOrEmpty(aText))
            {
                string[] aSplitText = aText.Split(new Char[] { '&', '+' });
                foreach (string aString in aSplitText)
                {
                    // Matches an outer bracket that encloses another bracketed name with spaces on
                    // both sides. Group 1 spans the outer pair, so in "[Sum [Qty] x]" group 1 is
                    // the whole text.
                    string aPattern1 = "^.*(\\[(.*?) \\[(.*?)\\] (.*?)\\])";
                    string aValue1 = aString;
                    // Repeats until no nested pair is left. Each pass deletes the outer ']' first
                    // and then the outer '[', so "[Sum [Qty] x]" becomes "Sum [Qty] x". Removing
                    // the later character first keeps group 1's Index valid for the second Remove.
                    while (System.Text.RegularExpressions.Regex.IsMatch(aValue1, aPattern1,
                                                        System.Text.RegularExpressions.RegexOptions.IgnoreCase |
                                                        System.Text.RegularExpressions.RegexOptions.Multiline))
                    {
                        foreach (System.Text.RegularExpressions.Match objXML1 in System.Text.RegularExpressions.Regex.Matches(aValue1, aPattern1,
                                                        System.Text.RegularExpressions.RegexOptions.IgnoreCase |
                                                        System.Text.RegularExpressions.RegexOptions.Multiline))
                        {
                            aValue1 = aValue1.Remove(objXML1.Groups[1].Index + objXML1.Groups[1].Length - 1, 1).Remove(objXML1.Groups[1].Index, 1);
                        }
                    }
                    // Lazily captures the text between a '[' and the nearest ']'. After the
                    // flattening above, "Sum [Qty] x" yields Qty, whereas the unflattened text
                    // would yield "Sum [Qty".
                    string aPattern = "(?<=\\[)(.*?)(?=\\])";
                    foreach (System.Text.RegularExpressions.Match objXML in System.Text.RegularExpressions.Regex.Matches(aValue1, aPattern,
                                                            System.Text.RegularExpressions.RegexOptions.IgnoreCase |
                                                            System.Text.RegularExpressions.RegexOptions.Multiline))
                    {
                        // A plain string replacement of the bracketed token; when no row matches,
                        // GetXmlName returns the token itself and the text stays the same.
                        aText = aText.Replace("[" + objXML.Value + "]", "[" + GetXmlName(objXML.Value) + "]");
                    }
                }
            }
            return aText;
        }

        private static string GetXmlName(string aText)
        {
            // Quotes are doubled for DataTable filter syntax, so it's becomes 'it''s'. When
            // several rows share the value, the first row that Select returns supplies the name.
            DataRow[] aDataRow = l_ListTable.Select("Value = '" + aText.Replace("'", "''") + "'");
            if (aDataRow.Length > 0)
                return aDataRow[0]["Name"].ToString();
            else
                return aText;
        }

        /// <summary>
        /// The reverse of GetXmlName: it looks up by Name and returns Value, or returns the input
        /// when nothing matches.
        /// </summary>
        private static string GetXmlValue(string aText)
        {
            DataRow[] aDataRow = l_ListTable.Select("Name = '" + aText.Replace("'", "''") + "'");
            if (aDataRow.Length > 0)
                return aDataRow[0]["Value"].ToString();
            else
                return aText;
        }

        /// <summary>
        /// This Function Convert Table Value to Name
        /// </summary>
        /// <param name="aText"></param>
        /// <returns></returns>
        public static string ConvertXmlNameToValue(string aText)
        {
            // Uses the same nested-bracket flattening as ConvertXmlValueToName, but on the whole
            // text, without splitting on & or +.
            if (!string.IsNullOrEmpty(aText))
            {
                string aPattern1 = "^.*(\\[(.*?) \\[(.*?)\\] (.*?)\\])";
                string aValue1 = aText;
                while (System.Text.RegularExpressions.Regex.IsMatch(aValue1, aPattern1,
                                                    System.Text.RegularExpressions.RegexOptions.IgnoreCase |
                                                    System.Text.RegularExpressions.RegexOptions.Multiline))
                {
                    foreach (System.Text.RegularExpressions.Match objXML1 in System.Text.RegularExpressions.Regex.Matches(aValue1, aPattern1,
                                                    System.Text.RegularExpressions.RegexOptions.IgnoreCase |
                                                    System.Text.RegularExpressions.RegexOptions.Multiline))
                    {
                        aValue1 = aValue1.Remove(objXML1.Groups[1].Index + objXML1.Groups[1].Length - 1, 1).Remove(objXML1.Groups[1].Index, 1);
                    }
                }
                string aPattern = "(?<=\\[)(.*?)(?=\\])";
                foreach (System.Text.RegularExpressions.Match objXML in System.Text.RegularExpressions.Regex.Matches(aValue1, aPattern,
                                                        System.Text.RegularExpressions.RegexOptions.IgnoreCase |
                                                        System.Text.RegularExpressions.RegexOptions.Multiline))
                {

                    // The token text is escaped so it is matched literally, and the anchors
                    // require that no word character sits directly before or after it.
                    string aReplacePattern = "(?<!\\w)" + System.Text.RegularExpressions.Regex.Escape(objXML.Value) + "(?!\\w)";
                    // Regex.Replace rewrites every standalone occurrence of the token, inside
                    // brackets or not. Doubling '$' keeps a looked-up value that contains $1 from
                    // being read as a substitution reference.
                    aText = System.Text.RegularExpressions.Regex.Replace(aText, aReplacePattern, GetXmlValue(objXML.Value).Replace("$", "$$"));
                }
            }
            return aText;
        }

        /// <summary>
        /// load From XML to Datatable
        /// </summary>
        public static void LoadDetailDataSetListTable(string aDocuType, string aValueType)
        {
            // Rebuilt on every call, in the same way as l_ListTable.
            l_DetailDataSetListTable = new DataTable();
            l_DetailDataSetListTable.Columns.Add("Name", typeof(string));
            l_DetailDataSetListTable.Columns.Add("Value", typeof(string));
            XmlDocument oDocument = new XmlDocument();
            
            // In the SOA branch the pairs are the children of the first element named aValueType
            // plus the SOASubHeader grandchildren; SOAHeader pairs go only into l_ListTable.
            if (aDocuType == "SOA" && aValueType != null)
            {
                oDocument.Load(CurrentAccess.sBinPath + @"\XML\EditorSOAValue.xml");
                XmlNodeList NodeExportTable = oDocument.GetElementsByTagName(aValueType);
                if (NodeExportTable.Count > 0)
                {
                    foreach (XmlNode NodeList in NodeExportTable[0].ChildNodes)
                    {
                        DataRow oRow = l_DetailDataSetListTable.NewRow();
                        oRow["Name"] = NodeList.Attributes["Name"].Value.ToString();
                        oRow["Value"] = NodeList.InnerText.ToString();
                        l_DetailDataSetListTable.Rows.Add(oRow);
                    }
                }

                XmlNodeList SOASubHeader = oDocument.GetElementsByTagName("SOASubHeader");

                if (SOASubHeader.Count > 0)
                {
                    foreach (XmlNode DetailList in SOASubHeader[0].ChildNodes)
                    {
                        foreach (XmlNode ListDetail in DetailList.ChildNodes)
                        {
                            DataRow oRow = l_DetailDataSetListTable.NewRow();
                            oRow["Name"] = ListDetail.Attributes["Name"].Value.ToString();
                            oRow["Value"] = ListDetail.InnerText.ToString();
                            l_DetailDataSetListTable.Rows.Add(oRow);
                        }
                    }
                }
            }
            else
            {
                // Outside SOA, only groups whose doc attribute equals aDocuType contribute, so
                // aDocuType "INV" keeps the items of a group with doc="INV". Every group that has
                // children must carry a doc attribute.
                oDocument.Load(CurrentAccess.sBinPath + @"\XML\EditorDatasetValue.xml");
                foreach (XmlNode DetailList in oDocument.ChildNodes[1].ChildNodes)
                {
                    foreach (XmlNode ListDetail in DetailList.ChildNodes)
                    {
                        // The doc test runs once per child, so a group with no children is never
                        // checked.
                        if (DetailList.Attributes["doc"].Value == aDocuType)
                        {
                            DataRow oRow = l_DetailDataSetListTable.NewRow();
                            oRow["Name"] = ListDetail.Attributes["Name"].Value.ToString();
                            oRow["Value"] = ListDetail.InnerText.ToString();
                            l_DetailDataSetListTable.Rows.Add(oRow);
                        }
                    }
                }
            }
        }

        private static string GetDetailsName(string aText)
        {
            // An empty table short-circuits to returning the input unchanged, without running a
            // filter.
            if (l_DetailDataSetListTable.Rows.Count > 0)
            {
                DataRow[] aDataRow = l_DetailDataSetListTable.Select("Value = '" + aText.Replace("'", "''") + "'");
                if (aDataRow.Length > 0)
                    return aDataRow[0]["Name"].ToString();
                else
                    return aText;
            }
            else
                return aText;
        }

        private static string GetDetailsValue(string aText)
        {
            if (l_DetailDataSetListTable.Rows.Count > 0)
            {
                DataRow[] aDataRow = l_DetailDataSetListTable.Select("Name = '" + aText.Replace("'", "''") + "'");
                if (aDataRow.Length > 0)
                    return aDataRow[0]["Value"].ToString();
                else
                    return aText;
            }
            else
                return aText;
        }

        /// <summary>
        /// This function Convert TextBox Value to Name.
        /// </summary>
        public static string ConvertDetailsValueToName(string aText)
        {
            // Unlike the Xml converters, nested brackets are not flattened first, so each token
            // runs from a '[' to the nearest ']'. Each standalone occurrence of the token is
            // replaced by its Name from the detail table, or kept when no row matches.
            if (!string.IsNullOrEmpty(aText))
            {
                string aPattern = "(?<=\\[)(.*?)(?=\\])";
                foreach (System.Text.RegularExpressions.Match objXML in System.Text.RegularExpressions.Regex.Matches(aText, aPattern,
                                                        System.Text.RegularExpressions.RegexOptions.IgnoreCase |
                                                        System.Text.RegularExpressions.RegexOptions.Multiline))
                {
                    string aReplacePattern = "(?<!\\w)" + System.Text.RegularExpressions.Regex.Escape(objXML.Value) + "(?!\\w)";
                    aText = System.Text.RegularExpressions.Regex.Replace(aText, aReplacePattern, GetDetailsName(objXML.Value).Replace("$", "$$"));
                }
            }
            return aText;
        }

        /// <summary>
        /// This function Convert TextBox Name to Value.
        /// </summary>
        public static string ConvertDetailsNameToValue(string aText)
        {
            // Mirrors ConvertDetailsValueToName: tokens are looked up by Name and replaced by
            // their Value, with '$' doubled for the same reason.
            if (!string.IsNullOrEmpty(aText))
            {
                string aPattern = "(?<=\\[)(.*?)(?=\\])";
                foreach (System.Text.RegularExpressions.Match objXML in System.Text.RegularExpressions.Regex.Matches(aText, aPattern,
                                                        System.Text.RegularExpressions.RegexOptions.IgnoreCase |
                                                        System.Text.RegularExpressions.RegexOptions.Multiline))
                {
                    string aReplacePattern = "(?<!\\w)" + System.Text.RegularExpressions.Regex.Escape(objXML.Value) + "(?!\\w)";
                    aText = System.Text.RegularExpressions.Regex.Replace(aText, aReplacePattern, GetDetailsValue(objXML.Value).Replace("$", "$$"));

                }
            }
            return aText;
        }
        #endregion

        /// <summary>
        /// For example, Tom's &lt;b&gt; becomes Tom&amp;apos;s &amp;lt;b&amp;gt;. A null argument
        /// throws NullReferenceException at the first Replace.
        /// </summary>
        public static String convertStringToXml(String sValue)
        {
            String sResult = sValue;

            // & must be escaped first; escaping it later would double-escape the entities just
            // produced, for example turning "<" into "&amp;lt;".
            sResult = sResult.Replace("&", "&amp;");
            sResult = sResult.Replace("\"", "&quot;");
            sResult = sResult.Replace(">", "&gt;");
            sResult = sResult.Replace("<", "&lt;");
            sResult = sResult.Replace("'", "&apos;");

            return sResult;
        }

        /// <summary>
        /// For example, &amp;quot;a&amp;quot; &amp;amp; b becomes "a" &amp; b. As with
        /// convertStringToXml, a null argument throws at the first Replace.
        /// </summary>
        public static String convertXmlToString(String sValue)
        {
            String sResult = sValue;

            // &amp; is decoded first, so "&amp;lt;" becomes "&lt;" and then "<". This is not a
            // strict inverse of convertStringToXml for text that already contains literal
            // entities.
            sResult = sResult.Replace("&amp;", "&");
            sResult = sResult.Replace("&quot;", "\"");
            sResult = sResult.Replace("&gt;", ">");
            sResult = sResult.Replace("&lt;", "<");
            sResult = sResult.Replace("&apos;", "'");

            return sResult;
        }
    }

    /// <summary>
    /// Returning true from both overrides gives the property grid an exclusive list, shown as a
    /// drop-down of the six strings below with no free text typed in.
    /// </summary>
    public class BorderStyleConverter : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }
        public override TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
        {
            List<string> lst = new List<string>();
            lst.Add("Default");
            lst.Add("Dashed");
            lst.Add("Dotted");
            lst.Add("Double");
            lst.Add("None");
            lst.Add("Solid");
            return new StandardValuesCollection(lst);
        }
    }

    #region Defination Class
    /// <summary>
    /// The getters round to two decimals with Math.Round's default banker's rounding, so 12.345
    /// reads as 12.34 and 12.355 as 12.36. The setters and the public fields keep full precision.
    /// </summary>
    [TypeConverter(typeof(PropertySorter))]
    public class LocationClass
    {
        public decimal mLeft, mTop;

        /// <summary>
        /// The pattern admits only whole numbers without a leading zero, such as 5 or 120, and not
        /// 0 or 2.5.
        /// </summary>
        [PatternRule("^[1-9][0-9]*$"), DisplayName("Left (mm)"), Description("Measurement in mm")]
        public decimal Left { get { return Math.Round(mLeft, 2); } set { mLeft = value; } }
        [PatternRule("^[1-9][0-9]*$"), DisplayName("Top (mm)"), Description("Measurement in mm")]
        public decimal Top { get { return Math.Round(mTop, 2); } set { mTop = value; } }

        public LocationClass()
        {
        }
        /// <summary>
        /// Goes through the property setters, so the stored values are not rounded.
        /// </summary>
        public LocationClass(decimal aLeft, decimal aTop)
        {
            Left = aLeft; Top = aTop;
        }
    }

    /// <summary>
    /// Rounds on read in the same way as LocationClass; with the parameterless constructor both
    /// dimensions start at 6.61 mm.
    /// </summary>
    public class SizeClass
    {
        private decimal mWidth = 6.61m, mHeight = 6.61m;
        [DisplayName("Width (mm)"), Description("Measurement in mm")]
        public decimal Width { get { return Math.Round(mWidth, 2); } set { mWidth = value; } }
        [DisplayName("Height (mm)"), Description("Measurement in mm")]
        public decimal Height { get { return Math.Round(mHeight, 2); } set { mHeight = value; } }

        public SizeClass() { }

        public SizeClass(decimal aWidth, decimal aHeight)
        {
            Width = aWidth; Height = aHeight;
        }
    }

    /// <summary>
    /// Paints a preview swatch in the property grid: the fixed sample text "abc" in the font family
    /// named by the property value, at 10 points, laid out in e.Bounds. A null value falls back to
    /// Arial.
    /// </summary>
    public class SourceTypePropertyGridEditor : UITypeEditor
    {
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override void PaintValue(PaintValueEventArgs e)
        {
            // Any exception raised while painting is swallowed, so the swatch stays blank instead
            // of the grid failing.
            try
            {
                String str = "abc";
                Bitmap oBMP = new Bitmap(100, 100);
                string text = str;
                Font font;
                if (e.Value == null)
                    font = new Font("Arial", 10);
                else font = new Font(e.Value.ToString(), 10);
                SizeF size = e.Graphics.MeasureString(text, font);
                Rectangle rect = e.Bounds;
                oBMP.MakeTransparent();
                e.Graphics.DrawString(text, font, new SolidBrush(Color.Black), rect);
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Starts as Arial at 8 pt, and FontStyle, FontWeight and TextDecoration start at their enums'
    /// zero values. FontFamily is previewed through SourceTypePropertyGridEditor.
    /// </summary>
    [TypeConverter(typeof(PropertySorter))]
    public class FontClass
    {
        private string mFontFamily = "Arial";
        private decimal mFontSize = 8;

        [Editor(typeof(SourceTypePropertyGridEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(TextboxFontFamilyConverter))]
        public string FontFamily { get { return mFontFamily; } set { mFontFamily = value; } }

        [PatternRule("^[1-9][0-9]*$"), DisplayName("FontSize (pt)"), Description("Measurement in pt")]
        public decimal FontSize { get { return mFontSize; } set { mFontSize = value; } }

        public FontStyleEnum FontStyle { get; set; }

        public FontWeightEnum FontWeight { get; set; }

        public TextDecorationEnum TextDecoration { get; set; }

        public FontClass()
        {
        }
        /// <summary>
        /// Writes the family and size straight into the backing fields, bypassing the properties.
        /// </summary>
        public FontClass(string aFontFamily, decimal aFontSize, FontStyleEnum aFontStyle, FontWeightEnum aFontWeigth, TextDecorationEnum aTextDecoration)
        {
            mFontFamily = aFontFamily;
            mFontSize = aFontSize;
            FontStyle = aFontStyle;
            FontWeight = aFontWeigth;
            TextDecoration = aTextDecoration;
        }
    }

    /// <summary>
    /// A plain holder of three sort strings, all null until they are set.
    /// </summary>
    [TypeConverter(typeof(PropertySorter))]
    public class UserSortClas
    {
        private string mSortExpression;
        private string mSortExpressionScope;
        private string mSortTarget;

        public string SortExpression { get { return mSortExpression; } set { mSortExpression = value; } }
        public string SortExpressionScope { get { return mSortExpressionScope; } set { mSortExpressionScope = value; } }
        public string SortTarget { get { return mSortTarget; } set { mSortTarget = value; } }
    }

    /// <summary>
    /// A plain holder: the enum properties start at their zero value and Value is null until it is
    /// set.
    /// </summary>
    [TypeConverter(typeof(PropertySorter))]
    public class BackgroundImageClass
    {
        private SourceEnum mSource;

        public SourceEnum Source { get { return mSource; } set { mSource = value; } }

        private string mValue;

        public string Value { get { return mValue; } set { mValue = value; } }

        private MIMETypeEnum mMIMEType;

        public MIMETypeEnum MIMEType { get { return mMIMEType; } set { mMIMEType = value; } }

        private BackgroundRepeatEnum mBackgroundRepeat;

        public BackgroundRepeatEnum BackgroundRepeat { get { return mBackgroundRepeat; } set { mBackgroundRepeat = value; } }
    }
    #endregion
}
