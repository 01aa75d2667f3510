/*
 * Describes cheque-style print layouts as a list of controls and converts that list between two
 * XML forms. Textbox, image and image-with-text controls are plain objects whose settings are all
 * strings. They load from and save to a metadata document by copying XML attributes to and from
 * same-named public properties through reflection. The outer class creates one control list and
 * hands the same list to MetaDataClass and LocalReportClass, so controls loaded by MetaData.get
 * are the ones LocalReport.getSection renders. getSection emits concatenated report-definition
 * fragments with millimetre positions and point font sizes, and splits a typed cheque date into
 * six single-character boxes.
 */
using System;
using System.Collections.Generic;

using System.Xml;
using System.Reflection;
using System.IO;
using System.Data;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Owns the shared control list. MetaData.get fills it, getControlFromList and edits act on it,
    /// and then MetaData.set saves it or LocalReport.getSection renders it.
    /// </summary>
    public class JALRABEXReportWriter
    {
        public LocalReportClass LocalReport;
        public MetaDataClass MetaData;
        public List<ControlClass> ctrlList;
        /// <summary>
        /// Copy of the layout type also given to LocalReportClass; only that copy changes any
        /// output.
        /// </summary>
        string sType = "";
        /// <summary>
        /// Keeps a reference to the outer list, not a copy, so controls added here are immediately
        /// visible to LocalReportClass.
        /// </summary>
        public class MetaDataClass
        {
            public List<ControlClass> ctrlList;
            public MetaDataClass(List<ControlClass> Ctrls)
            {
                this.ctrlList = Ctrls;
            }
            /// <summary>
            /// Walks only the direct children of each top-level element, skipping the XML
            /// declaration, and appends one control per Textbox, Image or ImageText child; other
            /// element names are ignored. It does not clear the list first, so loading twice yields
            /// every control twice.
            /// </summary>
            public void get(string sMetaData)
            {
                XmlDocument xml = new XmlDocument();
                // With no resolver set, external entities or DTDs referenced by the metadata are
                // not fetched.
                xml.XmlResolver = null;
                // Parsing sits outside the try, so malformed XML throws to the caller and leaves
                // the list untouched. Exceptions while building controls are caught silently, and
                // any controls added before the exception stay in the list.
                xml.LoadXml(sMetaData);

                try
                {
                    foreach (XmlNode node1 in xml.ChildNodes)
                    {
                        if (node1.NodeType == XmlNodeType.XmlDeclaration)
                        {
                        }
                        else
                        {
                            foreach (XmlNode node2 in node1.ChildNodes)
                            {
                                if (node2.Name == "Textbox")
                                    ctrlList.Add(new TextBoxClass(node2));
                                else if (node2.Name == "Image")
                                    ctrlList.Add(new ImageClass(node2));
                                else if (node2.Name == "ImageText")
                                    ctrlList.Add(new ImageTextClass(node2));
                            }
                        }
                    }

                }
                catch { }
                
            }
            /// <summary>
            /// Writes every control as an attribute-only element under a Cheque root, in list
            /// order, whatever the layout type.
            /// </summary>
            public string set()
            {
                XmlDocument xml = new XmlDocument();

                xml.AppendChild(xml.CreateNode(XmlNodeType.XmlDeclaration, null, null));
                XmlElement el1 = xml.CreateElement("Cheque");
                xml.AppendChild(el1);

                foreach (ControlClass c in ctrlList)
                {
                    // ImageTextClass is tested before ImageClass because it derives from it.
                    // Checked the other way round, an image-text control would match the
                    // ImageClass branch. Because getElement is hidden rather than overridden, it
                    // would then be saved as a plain Image element and reload as a plain image.
                    if (c is TextBoxClass)
                        el1.AppendChild(((TextBoxClass)c).getElement(xml));
                    else if (c is ImageTextClass)
                        el1.AppendChild(((ImageTextClass)c).getElement(xml));
                    else if (c is ImageClass)
                        el1.AppendChild(((ImageClass)c).getElement(xml));
                }

                // Serializes the whole document, declaration included, into an in-memory string
                // rather than a file.
                StringWriter sw = new StringWriter();
                XmlTextWriter xtw = new XmlTextWriter(sw);
                xml.WriteTo(xtw);
                return sw.ToString();
            }
        }
        /// <summary>
        /// Produces report-definition XML fragments from the shared list; sType switches on the
        /// cheque-date splitting in getSection.
        /// </summary>
        public class LocalReportClass
        {
            List<ControlClass> ctrlList;
            string sType = "";
            public LocalReportClass(List<ControlClass> Ctrls, string sType)
            {
                this.ctrlList = Ctrls;
                this.sType = sType;
            }
            /// <summary>
            /// Builds one Textbox element in its own XmlDocument and returns only that element's
            /// text, with no declaration, so results can be concatenated. Optional settings left as
            /// empty strings are omitted. FontSize and LineHeight get a pt suffix, while positions
            /// and HangingIndent get mm, so FontSize "10" and Top "12.5" become 10pt and 12.5mm.
            /// Border is always written and defaults to None.
            /// </summary>
            public string getTextBox(TextBoxClass ctrl)
            {
                string sRDL = "";
                Type objInfo = ctrl.GetType();
                PropertyInfo[] propInfoList = objInfo.GetProperties();

                XmlDocument xml = new XmlDocument();
                XmlElement el11 = xml.CreateElement("Textbox");
                el11.SetAttribute("Name", ctrl.Name);
                xml.AppendChild(el11);

                XmlElement el12;
                XmlElement el21, el22, el23, el24, el25;

                bool isKeepTogether = false;
                if (isKeepTogether)
                {
                    el12 = xml.CreateElement("KeepTogether");
                    el12.InnerText = "true";
                    el11.AppendChild(el12);
                }

                el12 = xml.CreateElement("Paragraphs");
                el11.AppendChild(el12);

                el21 = xml.CreateElement("Paragraph");
                el12.AppendChild(el21);

                el22 = xml.CreateElement("TextRuns");
                el21.AppendChild(el22);

                el23 = xml.CreateElement("TextRun");
                el22.AppendChild(el23);

                el24 = xml.CreateElement("Value");
                el24.InnerText = ctrl.Value;
                el23.AppendChild(el24);

                el24 = xml.CreateElement("Style");
                el23.AppendChild(el24);

                if (ctrl.FontFamily != "")
                {
                    el25 = xml.CreateElement("FontFamily");
                    el25.InnerText = ctrl.FontFamily;
                    el24.AppendChild(el25);
                }
                if (ctrl.FontSize != "")
                {
                    el25 = xml.CreateElement("FontSize");
                    el25.InnerText = ctrl.FontSize + "pt";
                    el24.AppendChild(el25);
                }

                if (ctrl.HangingIndent != "")
                {
                    // el22 is reused here, placing HangingIndent inside Paragraph after TextRuns
                    // and before the paragraph Style.
                    el22 = xml.CreateElement("HangingIndent");
                    el22.InnerText = ctrl.HangingIndent + "mm";
                    el21.AppendChild(el22);
                }

                el22 = xml.CreateElement("Style");
                el21.AppendChild(el22);

                if (ctrl.TextAlign != "")
                {
                    el23 = xml.CreateElement("TextAlign");
                    el23.InnerText = ctrl.TextAlign;
                    el22.AppendChild(el23);
                }

                if (ctrl.LineHeight != "")
                {
                    el23 = xml.CreateElement("LineHeight");
                    el23.InnerText = ctrl.LineHeight + "pt";
                    el22.AppendChild(el23);
                }

                el12 = xml.CreateElement("Top");
                el12.InnerText = ctrl.Top + "mm";
                el11.AppendChild(el12);

                el12 = xml.CreateElement("Left");
                el12.InnerText = ctrl.Left + "mm";
                el11.AppendChild(el12);

                el12 = xml.CreateElement("Height");
                el12.InnerText = ctrl.Height + "mm";
                el11.AppendChild(el12);

                el12 = xml.CreateElement("Width");
                el12.InnerText = ctrl.Width + "mm";
                el11.AppendChild(el12);

                if (ctrl.ZIndex != "")
                {
                    el12 = xml.CreateElement("ZIndex");
                    el12.InnerText = ctrl.ZIndex;
                    el11.AppendChild(el12);
                }

                if (ctrl.Hidden != "")
                {
                    el12 = xml.CreateElement("Visibility");
                    el11.AppendChild(el12);

                    el21 = xml.CreateElement("Hidden");
                    el21.InnerText = ctrl.Hidden;
                    el12.AppendChild(el21);
                }

                // This Style belongs to the Textbox itself and carries borders and vertical
                // alignment, separate from the text-run and paragraph styles above.
                el12 = xml.CreateElement("Style");
                el11.AppendChild(el12);

                el21 = xml.CreateElement("Border");
                el12.AppendChild(el21);

                el22 = xml.CreateElement("Style");
                el22.InnerText = ctrl.Border;
                el21.AppendChild(el22);

                if (ctrl.TopBorder != "")
                {
                    el21 = xml.CreateElement("TopBorder");
                    el12.AppendChild(el21);

                    el22 = xml.CreateElement("Style");
                    el22.InnerText = ctrl.TopBorder;
                    el21.AppendChild(el22);
                }

                if (ctrl.BottomBorder != "")
                {
                    el21 = xml.CreateElement("BottomBorder");
                    el12.AppendChild(el21);

                    el22 = xml.CreateElement("Style");
                    el22.InnerText = ctrl.BottomBorder;
                    el21.AppendChild(el22);
                }

                if (ctrl.VerticalAlign != "")
                {
                    el21 = xml.CreateElement("VerticalAlign");
                    el21.InnerText = ctrl.VerticalAlign;
                    el12.AppendChild(el21);
                }

                StringWriter sw = new StringWriter();
                XmlTextWriter xtw = new XmlTextWriter(sw);
                xml.WriteTo(xtw);
                sRDL = sw.ToString();

                return sRDL;
            }
            /// <summary>
            /// Variant for one character of a split value: the name suffix and Left come from the
            /// arguments. It leaves out the indent, paragraph style, text alignment, line height
            /// and vertical alignment that the plain overload writes.
            /// </summary>
            public string getTextBox(TextBoxClass ctrl, string sNum, int iLeft)
            {
                string sRDL = "";
                Type objInfo = ctrl.GetType();
                PropertyInfo[] propInfoList = objInfo.GetProperties();

                XmlDocument xml = new XmlDocument();
                XmlElement el11 = xml.CreateElement("Textbox");
                el11.SetAttribute("Name", ctrl.Name + sNum);
                xml.AppendChild(el11);

                XmlElement el12;
                XmlElement el21, el22, el23, el24, el25;

                bool isKeepTogether = false;
                if (isKeepTogether)
                {
                    el12 = xml.CreateElement("KeepTogether");
                    el12.InnerText = "true";
                    el11.AppendChild(el12);
                }

                el12 = xml.CreateElement("Paragraphs");
                el11.AppendChild(el12);

                el21 = xml.CreateElement("Paragraph");
                el12.AppendChild(el21);

                el22 = xml.CreateElement("TextRuns");
                el21.AppendChild(el22);

                el23 = xml.CreateElement("TextRun");
                el22.AppendChild(el23);

                el24 = xml.CreateElement("Value");
                // Wraps the expression in Mid so the box shows only character sNum: a Value of =X
                // with sNum 3 becomes =Mid(X, 3, 1). Replace acts on every = in the value, not
                // only the leading one.
                el24.InnerText = ctrl.Value.Replace("=", "=Mid(") + ", " + sNum + ", 1)";
                el23.AppendChild(el24);

                el24 = xml.CreateElement("Style");
                el23.AppendChild(el24);

                if (ctrl.FontFamily != "")
                {
                    el25 = xml.CreateElement("FontFamily");
                    el25.InnerText = ctrl.FontFamily;
                    el24.AppendChild(el25);
                }
                if (ctrl.FontSize != "")
                {
                    el25 = xml.CreateElement("FontSize");
                    el25.InnerText = ctrl.FontSize + "pt";
                    el24.AppendChild(el25);
                }

                el12 = xml.CreateElement("Top");
                el12.InnerText = ctrl.Top + "mm";
                el11.AppendChild(el12);

                el12 = xml.CreateElement("Left");
                // Uses the caller's computed offset instead of the control's own Left.
                el12.InnerText = iLeft.ToString() + "mm";
                el11.AppendChild(el12);

                el12 = xml.CreateElement("Height");
                el12.InnerText = ctrl.Height + "mm";
                el11.AppendChild(el12);

                el12 = xml.CreateElement("Width");
                el12.InnerText = ctrl.Width + "mm";
                el11.AppendChild(el12);

                if (ctrl.ZIndex != "")
                {
                    el12 = xml.CreateElement("ZIndex");
                    el12.InnerText = ctrl.ZIndex;
                    el11.AppendChild(el12);
                }

                if (ctrl.Hidden != "")
                {
                    el12 = xml.CreateElement("Visibility");
                    el11.AppendChild(el12);

                    el21 = xml.CreateElement("Hidden");
                    el21.InnerText = ctrl.Hidden;
                    el12.AppendChild(el21);
                }

                el12 = xml.CreateElement("Style");
                el11.AppendChild(el12);

                el21 = xml.CreateElement("Border");
                el12.AppendChild(el21);

                el22 = xml.CreateElement("Style");
                el22.InnerText = ctrl.Border;
                el21.AppendChild(el22);

                if (ctrl.TopBorder != "")
                {
                    el21 = xml.CreateElement("TopBorder");
                    el12.AppendChild(el21);

                    el22 = xml.CreateElement("Style");
                    el22.InnerText = ctrl.TopBorder;
                    el21.AppendChild(el22);
                }

                if (ctrl.BottomBorder != "")
                {
                    el21 = xml.CreateElement("BottomBorder");
                    el12.AppendChild(el21);

                    el22 = xml.CreateElement("Style");
                    el22.InnerText = ctrl.BottomBorder;
                    el21.AppendChild(el22);
                }

                StringWriter sw = new StringWriter();
                XmlTextWriter xtw = new XmlTextWriter(sw);
                xml.WriteTo(xtw);
                sRDL = sw.ToString();

                return sRDL;
            }
            /// <summary>
            /// Writes an Image element with source, value, MIME type and sizing, which default to
            /// Database, image/bmp and Fit. It also writes the mm position, an optional ZIndex and
            /// the border style.
            /// </summary>
            public string getImage(ImageClass ctrl)
            {
                string sRDL = "";
                Type objInfo = ctrl.GetType();
                PropertyInfo[] propInfoList = objInfo.GetProperties();

                XmlDocument xml = new XmlDocument();
                XmlElement el11 = xml.CreateElement("Image");
                el11.SetAttribute("Name", ctrl.Name);
                xml.AppendChild(el11);

                XmlElement el12 = xml.CreateElement("Source");
                el12.InnerText = ctrl.Source;
                el11.AppendChild(el12);

                el12 = xml.CreateElement("Value");
                el12.InnerText = ctrl.Value;
                el11.AppendChild(el12);

                el12 = xml.CreateElement("MIMEType");
                el12.InnerText = ctrl.MIMEType;
                el11.AppendChild(el12);

                el12 = xml.CreateElement("Sizing");
                el12.InnerText = ctrl.Sizing;
                el11.AppendChild(el12);

                el12 = xml.CreateElement("Top");
                el12.InnerText = ctrl.Top + "mm";
                el11.AppendChild(el12);

                el12 = xml.CreateElement("Left");
                el12.InnerText = ctrl.Left + "mm";
                el11.AppendChild(el12);

                el12 = xml.CreateElement("Height");
                el12.InnerText = ctrl.Height + "mm";
                el11.AppendChild(el12);

                el12 = xml.CreateElement("Width");
                el12.InnerText = ctrl.Width + "mm";
                el11.AppendChild(el12);

                if (ctrl.ZIndex != "")
                {
                    el12 = xml.CreateElement("ZIndex");
                    el12.InnerText = ctrl.ZIndex;
                    el11.AppendChild(el12);
                }

                el12 = xml.CreateElement("Style");
                el11.AppendChild(el12);

                XmlElement el21 = xml.CreateElement("Border");
                el12.AppendChild(el21);

                XmlElement el22 = xml.CreateElement("Style");
                el22.InnerText = ctrl.Border;
                el21.AppendChild(el22);

                StringWriter sw = new StringWriter();
                XmlTextWriter xtw = new XmlTextWriter(sw);
                xml.WriteTo(xtw);
                sRDL = sw.ToString();

                return sRDL;
            }
            /// <summary>
            /// Concatenates fragments for every control in list order. ImageTextClass controls pass
            /// the ImageClass test and are rendered as plain images, and any other ControlClass is
            /// skipped.
            /// </summary>
            public string getSection()
            {
                string sRDL = "";
                int iLeft;

                foreach (ControlClass ctrl in ctrlList)
                {
                    if (ctrl is TextBoxClass)
                    {
                        TextBoxClass txtCtrl = (TextBoxClass)ctrl;
                        // All three tests are exact, case-sensitive string matches. A match is
                        // split into six boxes for characters 1 to 6, each Space mm right of the
                        // previous one. With Left 100 and Space 5, the boxes land at 100, 105,
                        // 110, 115, 120 and 125 and are named txtDate1 to txtDate6.
                        if (sType == "Cheque" && txtCtrl.Name == "txtDate" && txtCtrl.Type == "1")
                        {
                            for (int i = 1; i < 7; i++)
                            {
                                iLeft = JALRABEXConvert.ToInt32(txtCtrl.Left) + (JALRABEXConvert.ToInt32(txtCtrl.Space) * (i - 1));
                                sRDL = sRDL + getTextBox(txtCtrl, i.ToString(),iLeft);
                            }
                        }
                        else
                            sRDL = sRDL + getTextBox(txtCtrl);
                    }
                    else if (ctrl is ImageClass)
                    {
                        ImageClass imgCtrl = (ImageClass)ctrl;
                        sRDL = sRDL + getImage(imgCtrl);
                    }
                }

                return sRDL;
            }
            public string getTextBox(string sName)
            {
                return "";
            }
            public string getTextBox(int iIndex)
            {
                return "";
            }
            public int count()
            {
                return 0;
            }
            public string getReport()
            {
                return "";
            }
        }

        /// <summary>
        /// Common layout settings kept as strings holding bare numbers. Unit suffixes are added
        /// only when rendering, so a value should be "20", not "20mm". Position and size default to
        /// "0" and Border to None, and an empty ZIndex leaves that element out.
        /// </summary>
        public class ControlClass
        {
            private Random Rnd = new Random();

            public string Name
            {
                get { return _Name; }
                set { _Name = value; }
            }
            private string _Name = "";

            public string Value
            {
                get { return _Value; }
                set { _Value = value; }
            }
            private string _Value = "";

            public string Top
            {
                get { return _Top; }
                set { _Top = value; }
            }
            private string _Top = "0";

            public string Left
            {
                get { return _Left; }
                set { _Left = value; }
            }
            private string _Left = "0";

            public string Height
            {
                get { return _Height; }
                set { _Height = value; }
            }
            private string _Height = "0";

            public string Width
            {
                get { return _Width; }
                set { _Width = value; }
            }
            private string _Width = "0";

            public string Border
            {
                get { return _Border; }
                set { _Border = value; }
            }
            private string _Border = "None";

            public string ZIndex
            {
                get { return _ZIndex; }
                set { _ZIndex = value; }
            }
            private string _ZIndex = "";
        }
        /// <summary>
        /// Text settings default to empty strings, which the renderer treats as not set and omits.
        /// </summary>
        public class TextBoxClass : ControlClass
        {
            private Random Rnd = new Random();

            public string HangingIndent
            {
                get { return _HangingIndent; }
                set { _HangingIndent = value; }
            }
            private string _HangingIndent = "";

            public string FontFamily
            {
                get { return _FontFamily; }
                set { _FontFamily = value; }
            }
            private string _FontFamily = "";

            public string FontSize
            {
                get { return _FontSize; }
                set { _FontSize = value; }
            }
            private string _FontSize = "";

            public string TextAlign
            {
                get { return _TextAlign; }
                set { _TextAlign = value; }
            }
            private string _TextAlign = "";

            public string Hidden
            {
                get { return _Hidden; }
                set { _Hidden = value; }
            }
            private string _Hidden = "";

            public string TopBorder
            {
                get { return _TopBorder; }
                set { _TopBorder = value; }
            }
            private string _TopBorder = "";

            public string BottomBorder
            {
                get { return _BottomBorder; }
                set { _BottomBorder = value; }
            }
            private string _BottomBorder = "";

            public string VerticalAlign
            {
                get { return _VerticalAlign; }
                set { _VerticalAlign = value; }
            }
            private string _VerticalAlign = "";

            public string LineHeight
            {
                get { return _LineHeight; }
                set { _LineHeight = value; }
            }
            private string _LineHeight = "";

            public string Space
            {
                get { return _Space; }
                set { _Space = value; }
            }
            private string _Space = "";

            public string Type
            {
                get { return _Type; }
                set { _Type = value; }
            }
            private string _Type = "";

            public TextBoxClass()
	        {
	        }

            /// <summary>
            /// Copies each attribute onto the public property whose name matches exactly, case
            /// included. Unknown attributes are ignored, and properties with no attribute keep
            /// their defaults.
            /// </summary>
            public TextBoxClass(XmlNode node)
            {
                System.Type objInfo = this.GetType();
                PropertyInfo[] propInfoList = objInfo.GetProperties();

                foreach (XmlAttribute att1 in node.Attributes)
                {
                    foreach (PropertyInfo p1 in propInfoList)
                    {
                        if (att1.Name == p1.Name)
                            p1.SetValue(this, att1.Value.ToString(), null);
                    }
                }
            }

            /// <summary>
            /// Gives an unnamed control a lasting name: Text plus nine random digits from 100000000
            /// to 999999998, since Next excludes its upper bound. It then writes every public
            /// property, inherited ones included, as an attribute of a Textbox element. The name
            /// stays on the object, so later saves reuse it.
            /// </summary>
            public XmlElement getElement(XmlDocument xml)
            {
                if (this.Name == "")
                    this.Name = "Text" + this.Rnd.Next(100000000, 999999999).ToString();

                System.Type objInfo = this.GetType();
                PropertyInfo[] propInfoList = objInfo.GetProperties();

                XmlElement el1 = xml.CreateElement("Textbox");
                foreach (PropertyInfo p1 in propInfoList)
                {
                    el1.SetAttribute(p1.Name, p1.GetValue(this, null).ToString());
                }
                return el1;
            }
        }
        public class ImageClass : ControlClass
        {
            private Random Rnd = new Random();

            public string Source
            {
                get { return _Source; }
                set { _Source = value; }
            }
            private string _Source = "Database";

            public string MIMEType
            {
                get { return _MIMEType; }
                set { _MIMEType = value; }
            }
            private string _MIMEType = "image/bmp";

            public string Sizing
            {
                get { return _Sizing; }
                set { _Sizing = value; }
            }
            private string _Sizing = "Fit";

            public ImageClass()
            {
            }

            /// <summary>
            /// Same attribute-to-property copy as TextBoxClass, limited to the properties
            /// ImageClass and its base expose.
            /// </summary>
            public ImageClass(XmlNode node)
            {
                Type objInfo = this.GetType();
                PropertyInfo[] propInfoList = objInfo.GetProperties();

                foreach (XmlAttribute att1 in node.Attributes)
                {
                    foreach (PropertyInfo p1 in propInfoList)
                    {
                        if (att1.Name == p1.Name)
                            p1.SetValue(this, att1.Value.ToString(), null);
                    }
                }
            }

            /// <summary>
            /// Uses the same naming rule with an Image prefix. this.GetType() returns the runtime
            /// type, so a subclass's extra properties would be written too.
            /// </summary>
            public XmlElement getElement(XmlDocument xml)
            {
                if(this.Name == "")
                    this.Name = "Image" + this.Rnd.Next(100000000, 999999999).ToString();


                Type objInfo = this.GetType();
                PropertyInfo[] propInfoList = objInfo.GetProperties();

                XmlElement el1 = xml.CreateElement("Image");
                foreach (PropertyInfo p1 in propInfoList)
                {
                    el1.SetAttribute(p1.Name, p1.GetValue(this, null).ToString());
                }

                return el1;
            }
        }
        /// <summary>
        /// An image with its own font and line settings. MetaDataClass saves and reloads them, but
        /// getSection renders this class through getImage, so they never reach the report fragment.
        /// </summary>
        public class ImageTextClass : ImageClass
        {
            private Random Rnd = new Random();

            public string HangingIndent
            {
                get { return _HangingIndent; }
                set { _HangingIndent = value; }
            }
            private string _HangingIndent = "";

            public string FontFamily
            {
                get { return _FontFamily; }
                set { _FontFamily = value; }
            }
            private string _FontFamily = "";

            public string FontSize
            {
                get { return _FontSize; }
                set { _FontSize = value; }
            }
            private string _FontSize = "";

            public string LineHeight
            {
                get { return _LineHeight; }
                set { _LineHeight = value; }
            }
            private string _LineHeight = "";

            public string TwoLine
            {
                get { return _TwoLine; }
                set { _TwoLine = value; }
            }
            private string _TwoLine = "true";

            public ImageTextClass()
            {
            }

            public ImageTextClass(XmlNode node)
            {
                Type objInfo = this.GetType();
                PropertyInfo[] propInfoList = objInfo.GetProperties();

                foreach (XmlAttribute att1 in node.Attributes)
                {
                    foreach (PropertyInfo p1 in propInfoList)
                    {
                        if (att1.Name == p1.Name)
                            p1.SetValue(this, att1.Value.ToString(), null);
                    }
                }
            }

            /// <summary>
            /// Hides rather than overrides the base method, so the static type of the reference
            /// decides which runs. set casts to ImageTextClass to reach this one and write an
            /// ImageText element.
            /// </summary>
            public new XmlElement getElement(XmlDocument xml)
            {
                if (this.Name == "")
                    this.Name = "Image" + this.Rnd.Next(100000000, 999999999).ToString();

                Type objInfo = this.GetType();
                PropertyInfo[] propInfoList = objInfo.GetProperties();

                XmlElement el1 = xml.CreateElement("ImageText");
                foreach (PropertyInfo p1 in propInfoList)
                {
                    el1.SetAttribute(p1.Name, p1.GetValue(this, null).ToString());
                }

                return el1;
            }
        }

        /// <summary>
        /// Creates a single list and passes the same reference to both helpers. Assigning a new
        /// list to ctrlList afterwards would disconnect it from them, so change its contents
        /// instead.
        /// </summary>
        public JALRABEXReportWriter(string sType)
        {
            ctrlList = new List<ControlClass>();

            MetaData = new MetaDataClass(ctrlList);
            LocalReport = new LocalReportClass(ctrlList, sType);
            this.sType = sType;
        }

        /// <summary>
        /// Returns the first control whose Name equals sName exactly, or null. Unnamed controls
        /// receive generated names only once MetaData.set has run.
        /// </summary>
        public ControlClass getControlFromList(string sName)
        {
            foreach (ControlClass c in ctrlList)
            {
                if (c.Name == sName)
                    return c;
            }
            return null;
        }
    }
}
