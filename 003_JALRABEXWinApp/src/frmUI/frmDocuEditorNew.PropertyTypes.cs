/*
 * Declares, inside frmDocuEditorNew, the objects that a property grid edits for a document layout,
 * together with the type converters that fill their drop-down lists. PaperSize holds millimetre
 * sizes, margins, the paper name, four document images and layout details; its Type setter, like
 * the AgeingFormat setter of AgeingFormatClass, flips ReadOnlyAttribute values on sibling
 * properties through reflection, so the set of editable rows follows the chosen value. The
 * converters build exclusive lists from shared collections (l_PaperSizeList, mParentListString,
 * l_BodyList) or from fixed values, and BodyConverter maps between the text a user sees and the
 * value that is stored. ControlMoverOrResizer keeps static move and resize state that every
 * control it handles shares.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using JALRABEX.Utility;
using JALRABEX.BusinessLogic;
using System.Drawing;
using System.Linq;
using System.Drawing.Printing;
using System.Reflection;
using System.Drawing.Drawing2D;
using System.ComponentModel;




namespace JALRABEX.WinApp.frmUI
{
    public partial class frmDocuEditorNew : ccForm
    {
        #region Private Declaration

        #region Moving And Resizing By Control

        internal partial class ControlMoverOrResizer
        {
            /// <summary>
            /// One static point for the whole class, so every control handled here reads and writes
            /// the same value.
            /// </summary>
            private static Point _cursorStartPoint;

            #region Access Modifiers
            /// <summary>
            /// Static and internal, so one direction, location and size are shared by all controls
            /// and can be read anywhere in the assembly.
            /// </summary>
            internal static Direction direction;
            internal static Point newLocation;
            internal static Size newSize;

            /// <summary>
            /// Edge flags are static as well, so they describe the one control currently under the
            /// mouse rather than each control separately.
            /// </summary>
            internal static bool MouseIsInLeftEdge { get; set; }
            internal static bool MouseIsInRightEdge { get; set; }
            internal static bool MouseIsInTopEdge { get; set; }
            internal static bool MouseIsInBottomEdge { get; set; }
            internal static MoveOrResize WorkType { get; set; }

            /// <summary>
            /// Selection rectangle and its start and end points, held once for the class like the
            /// fields above.
            /// </summary>
            internal static Rectangle mSelectedRectangle;
            internal static Point mSelectedStartPoint;
            internal static Point mSelectedEndPoint;
            #endregion

            /// <summary>
            /// Private constant, so only code inside ControlMoverOrResizer can read the drag handle
            /// size.
            /// </summary>
            private const int DRAG_HANDLE_SIZE = 7;

            /// <summary>
            /// Passes the control as both arguments of the two-argument Init overload, then calls
            /// ShowByControlZIndex with it, in that order.
            /// </summary>
            internal static void Init(Control control)
            {
                Init(control, control);
                ShowByControlZIndex(control);
            }

        }


        #endregion

        #region JALRABEX Ageing Icon

        /// <summary>
        /// Layout settings object shown in a property grid; with the default constructor it starts
        /// with a header of 80, a footer of 55, margins of 10, a width of 179, a height of 89 and
        /// the paper name "Custom".
        /// </summary>
        public class PaperSize
        {
            /// <summary>
            /// These initial values stay in effect for every field that a constructor or setter
            /// does not overwrite.
            /// </summary>
            private decimal iHeaderHeight = 80, iFooterHeight = 55, iSOAHeaderHeight = 20, iSOAFooterHeight = 20, iHeaderAdjHeight = 0.27M, iFooterAdjHeight = 0.1M;
            private decimal iLeft = 10, iTop = 10, iRight = 10, iBottom = 10;
            private decimal iWidth = 179, iHeight = 89;
            private string aPaper = "Custom";
            private string mCode = "";
            private string mDocumentImage1, mDocumentImage2, mDocumentImage3, mDocumentImage4;
            private string mCheckedType = "";

            private decimal mZoomFactor = (decimal)1.0;
            private string mName;
            private string mBody;
            private string mType;
            private bool mIsNoBody = false;

            /// <summary>
            /// Keeps every field initialiser above, so a new object carries the default sizes and
            /// margins and an empty Code.
            /// </summary>
            public PaperSize()
            {
            }

            /// <summary>
            /// Sets only the header, footer and four margins; width, height, paper and the other
            /// fields keep their initial values. The int left widens to decimal, and the button
            /// argument becomes the bottom margin.
            /// </summary>
            public PaperSize(decimal headerheight, decimal footerheight, int left, decimal top, decimal right, decimal button)
            {
                iHeaderHeight = headerheight;
                iFooterHeight = footerheight;
                iLeft = left;
                iTop = top;
                iRight = right;
                iBottom = button;
            }



            /// <summary>
            /// Joins six values with pipes in the order header, footer, left, top, right, bottom;
            /// width, height and paper are left out. With the defaults it returns
            /// "80|55|10|10|10|10". Decimal.ToString follows the current culture, so fractional
            /// values may show a comma.
            /// </summary>
            public string getString()
            {
                return iHeaderHeight.ToString() + "|" + iFooterHeight.ToString() + "|" + iLeft.ToString() + "|" + iTop.ToString() + "|" + iRight.ToString() + "|" + iBottom.ToString();
            }

            #region INPUT
            /// <summary>
            /// Category groups the row in the grid, DisplayName gives its label and Description is
            /// the help text shown under the grid.
            /// </summary>
            [Category("Size")]
            [DefaultValue(0)]
            [Description("Measurement in mm")]
            [DisplayName("HeaderHeight (mm)")]
            public decimal HeaderHeight
            {
                get
                {
                    return iHeaderHeight;
                }
                set
                {
                    iHeaderHeight = value;
                }
            }

            [Category("Size")]
            [DefaultValue(0)]
            [Description("Measurement in mm")]
            [DisplayName("FooterHeight (mm)")]
            public decimal FooterHeight
            {
                get
                {
                    return iFooterHeight;
                }
                set
                {
                    iFooterHeight = value;
                }
            }

            /// <summary>
            /// Browsable(false) hides this row from the grid, yet Clone and UpdateAttribute still
            /// copy the value.
            /// </summary>
            [Browsable(false)]
            [Category("Size")]
            [DefaultValue(0)]
            [Description("Measurement in mm")]
            [DisplayName("HeaderHeight (mm)")]
            public decimal SOAHeaderHeight
            {
                get
                {
                    return iSOAHeaderHeight;
                }
                set
                {
                    iSOAHeaderHeight = value;
                }
            }

            /// <summary>
            /// Hidden in the same way as SOAHeaderHeight; its display name is the same as that of
            /// the visible FooterHeight.
            /// </summary>
            [Browsable(false)]
            [Category("Size")]
            [DefaultValue(0)]
            [Description("Measurement in mm")]
            [DisplayName("FooterHeight (mm)")]
            public decimal SOAFooterHeight
            {
                get
                {
                    return iSOAFooterHeight;
                }
                set
                {
                    iSOAFooterHeight = value;
                }
            }

            /// <summary>
            /// Starts at 0.27 and has no range check, so any decimal is stored.
            /// </summary>
            [Category("Size")]
            [DefaultValue(0)]
            [Description("Measurement in mm")]
            [DisplayName("HeaderAdjHeight (mm)")]
            public decimal HeaderAdjHeight
            {
                get
                {
                    return iHeaderAdjHeight;
                }
                set
                {
                    iHeaderAdjHeight = value;
                }
            }

            [Category("Size")]
            [DefaultValue(0)]
            [Description("Measurement in mm")]
            [DisplayName("FooterAdjHeight (mm)")]
            public decimal FooterAdjHeight
            {
                get
                {
                    return iFooterAdjHeight;
                }
                set
                {
                    iFooterAdjHeight = value;
                }
            }

            /// <summary>
            /// Margins, like all sizes here, are stored as given; no setter in this class checks
            /// for negative values or for margins that exceed the paper size.
            /// </summary>
            [Category("Margin")]
            [DefaultValue(0)]
            [Description("Measurement in mm")]
            [DisplayName("Left (mm)")]
            public decimal Left
            {
                get
                {
                    return iLeft;
                }
                set
                {
                    iLeft = value;
                }
            }

            [Category("Margin")]
            [DefaultValue(0)]
            [Description("Measurement in mm")]
            [DisplayName("Top (mm)")]
            public decimal Top
            {
                get
                {
                    return iTop;
                }
                set
                {
                    iTop = value;
                }
            }

            [Category("Margin")]
            [DefaultValue(0)]
            [Description("Measurement in mm")]
            [DisplayName("Right (mm)")]
            public decimal Right
            {
                get
                {
                    return iRight;
                }
                set
                {
                    iRight = value;
                }
            }

            [Category("Margin")]
            [DefaultValue(0)]
            [Description("Measurement in mm")]
            [DisplayName("Bottom (mm)")]
            public decimal Bottom
            {
                get
                {
                    return iBottom;
                }
                set
                {
                    iBottom = value;
                }
            }

            [Category("Paper Size")]
            [DefaultValue(0)]
            [Description("Measurement in mm")]
            [DisplayName("Width (mm)")]
            public decimal Width
            {
                get
                {
                    return iWidth;
                }
                set
                {
                    iWidth = value;
                }
            }

            [Category("Paper Size")]
            [DefaultValue(0)]
            [Description("Measurement in mm")]
            [DisplayName("Height (mm)")]
            public decimal Height
            {
                get
                {
                    return iHeight;
                }
                set
                {
                    iHeight = value;
                }
            }

            /// <summary>
            /// PaperSizeConverter turns this row into an exclusive drop-down filled from
            /// l_PaperSizeList.
            /// </summary>
            [TypeConverter(typeof(PaperSizeConverter))]
            [Category("Paper")]
            [DefaultValue(0)]
            [Description("Measurement in mm")]
            public string Paper
            {
                get
                {
                    return aPaper;
                }
                set
                {
                    aPaper = value;
                }
            }


            /// <summary>
            /// The setter writes the value both to this object and to
            /// GlobalEditorValue.GDocumentImage1, so the shared store always holds the value last
            /// set on any PaperSize.
            /// </summary>
            [TypeConverter(typeof(DocumentImageConverter))]
            [Category("Document Image")]
            public string DocumentImage1
            {
                get
                {
                    return mDocumentImage1;
                }
                set
                {
                    mDocumentImage1 = value;
                    GlobalEditorValue.GDocumentImage1 = value;
                }
            }

            /// <summary>
            /// Same double write as DocumentImage1, to GlobalEditorValue.GDocumentImage2.
            /// </summary>
            [TypeConverter(typeof(DocumentImageConverter))]
            [Category("Document Image")]
            public string DocumentImage2
            {
                get
                {
                    return mDocumentImage2;
                }
                set
                {
                    mDocumentImage2 = value;
                    GlobalEditorValue.GDocumentImage2 = value;
                }
            }

            /// <summary>
            /// Same double write, to GlobalEditorValue.GDocumentImage3.
            /// </summary>
            [TypeConverter(typeof(DocumentImageConverter))]
            [Category("Document Image")]
            public string DocumentImage3
            {
                get
                {
                    return mDocumentImage3;
                }
                set
                {
                    mDocumentImage3 = value;
                    GlobalEditorValue.GDocumentImage3 = value;
                }
            }

            /// <summary>
            /// Same double write, to GlobalEditorValue.GDocumentImage4.
            /// </summary>
            [TypeConverter(typeof(DocumentImageConverter))]
            [Category("Document Image")]
            public string DocumentImage4
            {
                get
                {
                    return mDocumentImage4;
                }
                set
                {
                    mDocumentImage4 = value;
                    GlobalEditorValue.GDocumentImage4 = value;
                }
            }

            /// <summary>
            /// Hidden from the grid, but every assignment is still checked here: first the
            /// characters, then the length, and only then is the value stored in upper case.
            /// </summary>
            [Browsable(false)]
            [Category("Document Information")]
            public string Code
            {
                get
                {
                    return mCode;
                }
                set
                {
                    // The old value is kept so that a rejected input leaves Code as it was.
                    string aOldValue = mCode;
                    string lCheckPattern = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789_.-";
                    // Runs before the length test, so a twelve-character code that contains "#"
                    // gets the special-character message, not the length message.
                    bool lPatternCheck = CheckValuePattern(value, lCheckPattern);
                    if (!lPatternCheck)
                    {
                        System.Windows.Forms.MessageBox.Show("Special charater cannot be use in layout code.", "Layout code format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        mCode = aOldValue;
                    }
                    else if (value.Length > 10)
                    {
                        System.Windows.Forms.MessageBox.Show("Property value is not valid.\nLayout code lenght can't be greater than 10!", "Layout code format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        mCode = aOldValue;
                    }
                    else
                    {
                        // Example: "inv-01" passes both checks and is stored as "INV-01"; an empty
                        // string also passes and is stored as empty.
                        mCode = value.ToUpper();
                    }
                }
            }

            /// <summary>
            /// Returns false at the first character that is not found in aCheckPattern and true if
            /// every character is found, which includes an empty aValue. The match is
            /// case-sensitive, so the pattern lists both cases.
            /// </summary>
            private bool CheckValuePattern(string aValue, string aCheckPattern)
            {
                string TestValue = aValue;

                for (int i = 0; i < TestValue.Length; i++)
                {
                    char ch = TestValue[i];

                    if (!aCheckPattern.Contains(ch.ToString()))
                        return false;
                }

                return true;
            }

            /// <summary>
            /// Whether this row can be edited is switched by the Type setter, not by an attribute
            /// declared here.
            /// </summary>
            [Category("Document Information")]
            public string Name
            {
                get
                {
                    return mName;
                }
                set
                {
                    mName = value;
                }
            }

            /// <summary>
            /// Through BodyConverter the grid shows the Text of the matching l_BodyList item while
            /// the property stores its Value; ReadOnly(false) is the starting state that the Type
            /// setter later switches.
            /// </summary>
            [Browsable(true)]
            [ReadOnly(false)]
            [TypeConverter(typeof(BodyConverter))]
            [Category("Document Information")]
            public string BodyColumns
            {
                get
                {
                    return mBody;
                }
                set
                {
                    mBody = value;
                }
            }

            /// <summary>
            /// Setting Type switches the read-only state of six properties: Name, BodyColumns and
            /// DocumentImage1 to DocumentImage4. They become editable only when the value is
            /// exactly "CUSTOM2".
            /// </summary>
            [Browsable(false)]
            [Category("Document Information")]
            public string Type
            {
                get
                {
                    return mType;
                }
                set
                {
                    mType = value;

                    // Looked up on the type, not on the instance, so the same attribute objects
                    // are reached for every PaperSize.
                    PropertyDescriptor descriptor = TypeDescriptor.GetProperties(GetType())["Name"];
                    ReadOnlyAttribute attribute = descriptor.Attributes[typeof(ReadOnlyAttribute)] as ReadOnlyAttribute;
                    if (attribute != null)
                    {
                        // Switches the private isReadOnly field of the ReadOnlyAttribute through
                        // reflection. The attribute comes from the type-level descriptors, so the
                        // change reaches every PaperSize shown, not only this one. The field is
                        // isReadOnly on .NET and the property's backing field on Mono.
                        FieldInfo fieldinfo = attribute.GetType().GetField("isReadOnly", BindingFlags.NonPublic | BindingFlags.Instance) ?? attribute.GetType().GetField("<IsReadOnly>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance);
                        // Example: Type "CUSTOM2" stores false and leaves the row editable;
                        // "CUSTOM1", "custom2" or null store true and lock it, because the test is
                        // an exact, case-sensitive comparison.
                        fieldinfo.SetValue(attribute, (mType != "CUSTOM2"));
                    }

                    // The same switch repeats for BodyColumns and then for each document image,
                    // always with the same CUSTOM2 test, so all six rows lock or unlock together.
                    descriptor = TypeDescriptor.GetProperties(GetType())["BodyColumns"];
                    attribute = descriptor.Attributes[typeof(ReadOnlyAttribute)] as ReadOnlyAttribute;
                    if (attribute != null)
                    {
                        FieldInfo fieldinfo = attribute.GetType().GetField("isReadOnly", BindingFlags.NonPublic | BindingFlags.Instance) ?? attribute.GetType().GetField("<IsReadOnly>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance);
                        fieldinfo.SetValue(attribute, (mType != "CUSTOM2"));
                    }

                    descriptor = TypeDescriptor.GetProperties(GetType())["DocumentImage1"];
                    attribute = descriptor.Attributes[typeof(ReadOnlyAttribute)] as ReadOnlyAttribute;
                    if (attribute != null)
                    {
                        FieldInfo fieldinfo = attribute.GetType().GetField("isReadOnly", BindingFlags.NonPublic | BindingFlags.Instance) ?? attribute.GetType().GetField("<IsReadOnly>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance);
                        fieldinfo.SetValue(attribute, (mType != "CUSTOM2"));
                    }

                    descriptor = TypeDescriptor.GetProperties(GetType())["DocumentImage2"];
                    attribute = descriptor.Attributes[typeof(ReadOnlyAttribute)] as ReadOnlyAttribute;
                    if (attribute != null)
                    {
                        FieldInfo fieldinfo = attribute.GetType().GetField("isReadOnly", BindingFlags.NonPublic | BindingFlags.Instance) ?? attribute.GetType().GetField("<IsReadOnly>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance);
                        fieldinfo.SetValue(attribute, (mType != "CUSTOM2"));
                    }

                    descriptor = TypeDescriptor.GetProperties(GetType())["DocumentImage3"];
                    attribute = descriptor.Attributes[typeof(ReadOnlyAttribute)] as ReadOnlyAttribute;
                    if (attribute != null)
                    {
                        FieldInfo fieldinfo = attribute.GetType().GetField("isReadOnly", BindingFlags.NonPublic | BindingFlags.Instance) ?? attribute.GetType().GetField("<IsReadOnly>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance);
                        fieldinfo.SetValue(attribute, (mType != "CUSTOM2"));
                    }

                    descriptor = TypeDescriptor.GetProperties(GetType())["DocumentImage4"];
                    attribute = descriptor.Attributes[typeof(ReadOnlyAttribute)] as ReadOnlyAttribute;
                    if (attribute != null)
                    {
                        FieldInfo fieldinfo = attribute.GetType().GetField("isReadOnly", BindingFlags.NonPublic | BindingFlags.Instance) ?? attribute.GetType().GetField("<IsReadOnly>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance);
                        fieldinfo.SetValue(attribute, (mType != "CUSTOM2"));
                    }
                }
            }

            /// <summary>
            /// Hidden from the grid; the setter stores any string without checks.
            /// </summary>
            [Browsable(false)]
            public string CheckedType
            {
                get
                {
                    return mCheckedType;
                }
                set
                {
                    mCheckedType = value;
                }
            }

            /// <summary>
            /// Starts at 1.0; any value below 0.1, zero and negatives included, is raised to 0.1,
            /// and there is no upper bound. Example: 0.05 becomes 0.1 and 3 stays 3.
            /// </summary>
            [Browsable(false)]
            public decimal ZoomFactor
            {
                get
                {
                    return mZoomFactor;
                }
                set
                {
                    if (value < (decimal)0.1)
                    {
                        mZoomFactor = (decimal)0.1;
                    }
                    else
                    {
                        mZoomFactor = value;
                    }
                }
            }

            /// <summary>
            /// Plain flag, false by default, with no side effects when set.
            /// </summary>
            [Category("Document Information")]
            public bool IsNoBody
            {
                get
                {
                    return mIsNoBody;
                }
                set
                {
                    mIsNoBody = value;
                }
            }
            #endregion


            /// <summary>
            /// Copies thirteen values into a fresh PaperSize through its setters: the six header
            /// and footer heights, the four margins, width, height and Paper. Code, Name,
            /// BodyColumns, Type, the document images, CheckedType, ZoomFactor and IsNoBody keep
            /// the new object's initial values.
            /// </summary>
            public PaperSize Clone()
            {
                PaperSize lReturnObject = new PaperSize();
                lReturnObject.HeaderHeight = this.HeaderHeight;
                lReturnObject.FooterHeight = this.FooterHeight;
                lReturnObject.SOAHeaderHeight = this.SOAHeaderHeight;
                lReturnObject.SOAFooterHeight = this.SOAFooterHeight;
                lReturnObject.HeaderAdjHeight = this.HeaderAdjHeight;
                lReturnObject.FooterAdjHeight = this.FooterAdjHeight;
                lReturnObject.Left = this.Left;
                lReturnObject.Right = this.Right;
                lReturnObject.Top = this.Top;
                lReturnObject.Bottom = this.Bottom;
                lReturnObject.Width = this.Width;
                lReturnObject.Height = this.Height;
                lReturnObject.Paper = this.Paper;
                return lReturnObject;
            }

            /// <summary>
            /// Copies the same thirteen values as Clone onto this object and leaves all other
            /// fields as they were.
            /// </summary>
            public void UpdateAttribute(PaperSize aPaperSize)
            {
                this.HeaderHeight = aPaperSize.HeaderHeight;
                this.FooterHeight = aPaperSize.FooterHeight;
                this.HeaderAdjHeight = aPaperSize.HeaderAdjHeight;
                this.FooterAdjHeight = aPaperSize.FooterAdjHeight;
                this.SOAHeaderHeight = aPaperSize.SOAHeaderHeight;
                this.SOAFooterHeight = aPaperSize.SOAFooterHeight;
                this.Left = aPaperSize.Left;
                this.Right = aPaperSize.Right;
                this.Top = aPaperSize.Top;
                this.Bottom = aPaperSize.Bottom;
                this.Width = aPaperSize.Width;
                this.Height = aPaperSize.Height;
                this.Paper = aPaperSize.Paper;
            }








        }

        /// <summary>
        /// Wraps one string; ToString returns it, so a list or grid displays sizevalue, which is
        /// null after the parameterless constructor.
        /// </summary>
        public class Paper
        {
            public string sizevalue;

            public override string ToString()
            {
                return sizevalue;
            }

            public Paper()
            { }

            public Paper(string aValue)
            {
                sizevalue = aValue;
            }

        }

        /// <summary>
        /// Marks its values as both supported and exclusive, so the grid offers a drop-down and
        /// accepts only its entries. The list is rebuilt from l_PaperSizeList each time it is asked
        /// for.
        /// </summary>
        private class PaperSizeConverter : TypeConverter
        {
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                return new StandardValuesCollection(l_PaperSizeList);
            }

        }
        //************************************DataGrid Properties**********************
        public class ReportDataGridView
        {

            /// <summary>
            /// Backing field for Parent, set directly by the five-argument constructor.
            /// </summary>
            string mParent;


            /// <summary>
            /// Hidden from the grid, yet it carries ListStringConverter, so its allowed values come
            /// from mParentListString.
            /// </summary>
            [Browsable(false)]
            [TypeConverter(typeof(ListStringConverter))]
            public string Parent
            {
                get
                {
                    return mParent;
                }
                set
                {
                    mParent = value;
                }
            }

            /// <summary>
            /// Line widths default to 1 when the parameterless constructor is used.
            /// </summary>
            decimal mVerticalLinePx=1;
            public decimal VerticalLinePx
            {
                get
                {
                    return mVerticalLinePx;
                }
                set
                {
                    mVerticalLinePx = value;
                }
            }

            decimal mHorizontalLinePx=1;
            public decimal HorizontalLinePx
            {
                get
                {
                    return mHorizontalLinePx;
                }
                set
                {
                    mHorizontalLinePx = value;
                }
            }

            /// <summary>
            /// StartCm and StartPx are hidden from the grid, so only code or the constructor sets
            /// them.
            /// </summary>
            decimal mStartCm;
            [Browsable(false)]
            public decimal StartCm
            {
                get { return mStartCm; }
                set { mStartCm = value; }
            }

            decimal mStartPx;
            [Browsable(false)]
            public decimal StartPx
            {
                get { return mStartPx; }
                set { mStartPx = value; }
            }


            public ReportDataGridView()
            {
            }

            /// <summary>
            /// The aLineWidthPx argument sets the vertical line width, and aHorizontalLinePx sets
            /// the horizontal one.
            /// </summary>
            public ReportDataGridView(string aParentList, decimal aLineWidthPx, decimal aHorizontalLinePx, decimal aStartCm,decimal aStartPx)
            {
                mParent = aParentList;
                mVerticalLinePx = aLineWidthPx;
                mHorizontalLinePx = aHorizontalLinePx;
                mStartCm = aStartCm;
                mStartPx = aStartPx;
            }

        }
        /// <summary>
        /// Provides an exclusive list of strings for Parent.
        /// </summary>
        private class ListStringConverter : StringConverter
        {
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Rebuilt on each call from the Value of every item in mParentListString, in that
                // order and with any duplicates kept.
                List<string> lstring = new List<string>();
                foreach (JALRABEXListItemString  lDataUnit in mParentListString)
                    lstring.Add(lDataUnit.Value);
                return new StandardValuesCollection(lstring);
            }
        }
        
        /// <summary>
        /// Provides an exclusive list of range counts for TotalRangeIn.
        /// </summary>
        public class RangeInConverter : StringConverter
        {
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }


            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<string> list = new List<string>();
                // The loop stops before 12, so the list holds the eleven strings "1" to "11", the
                // same range that the TotalRangeIn setter accepts.
                for (int i = 1; i < 12; i++)
                {
                    list.Add(i.ToString());
                }
                return new StandardValuesCollection(list);
            }
        }
        
        /// <summary>
        /// Ageing settings for the grid; the chosen AgeingFormat decides whether SeparateDayBy and
        /// TotalRangeIn can be edited.
        /// </summary>
        public class AgeingFormatClass
        {
            private string mAgeingFormat;
            /// <summary>
            /// RefreshProperties.All makes the grid read every row again after this value changes,
            /// so the read-only switches below show at once.
            /// </summary>
            [TypeConverter(typeof(AgeingFormatConverter))]
            [Category("Ageing")]
            [DisplayName("Ageing Format")]
            [RefreshProperties(RefreshProperties.All)]
            [ReadOnly(false)]
            public string AgeingFormat
            {
                get
                {
                    return mAgeingFormat;
                }
                set
                {
                    // Stored first because the checks below compare against mAgeingFormat.
                    mAgeingFormat = value;

                    // SeparateDayBy is editable only for "Day"; "Month", "Month In Words" and
                    // "Year" lock it and reset it to 1. Any other value, such as the empty
                    // default, leaves the attribute as it was.
                    PropertyDescriptor descriptor = TypeDescriptor.GetProperties(GetType())["SeparateDayBy"];
                    ReadOnlyAttribute attribute = descriptor.Attributes[typeof(ReadOnlyAttribute)] as ReadOnlyAttribute;
                    if (attribute != null)
                    {
                        FieldInfo fieldinfo = attribute.GetType().GetField("isReadOnly", BindingFlags.NonPublic | BindingFlags.Instance) ?? attribute.GetType().GetField("<IsReadOnly>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (mAgeingFormat == "Day")
                        {
                            fieldinfo.SetValue(attribute, false);
                        }
                        else if (mAgeingFormat == "Month")
                        {
                            fieldinfo.SetValue(attribute, true);
                            // Goes through the SeparateDayBy setter, which accepts 1, so the reset
                            // always succeeds.
                            SeparateDayBy = 1;
                        }
                        else if (mAgeingFormat == "Month In Words")
                        {
                            fieldinfo.SetValue(attribute, true);
                            SeparateDayBy = 1;
                        }
                        else if (mAgeingFormat == "Year")
                        {
                            fieldinfo.SetValue(attribute, true);
                            SeparateDayBy = 1;
                        }

                    }

                    // TotalRangeIn stays editable for "Day", "Month" and "Month In Words"; only
                    // "Year" locks it and sets it to "1".
                    descriptor = TypeDescriptor.GetProperties(GetType())["TotalRangeIn"];
                    attribute = descriptor.Attributes[typeof(ReadOnlyAttribute)] as ReadOnlyAttribute;
                    if (attribute != null)
                    {
                        FieldInfo fieldinfo = attribute.GetType().GetField("isReadOnly", BindingFlags.NonPublic | BindingFlags.Instance) ?? attribute.GetType().GetField("<IsReadOnly>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (mAgeingFormat == "Day")
                        {
                            fieldinfo.SetValue(attribute, false);
                        }
                        else if (mAgeingFormat == "Month")
                        {
                            fieldinfo.SetValue(attribute, false);
                        }
                        else if (mAgeingFormat == "Month In Words")
                        {
                            fieldinfo.SetValue(attribute, false);
                        }
                        else if (mAgeingFormat == "Year")
                        {
                            fieldinfo.SetValue(attribute, true);
                            // "1" passes both checks of the TotalRangeIn setter, so it is stored.
                            TotalRangeIn = "1";
                        }

                    }
                }
            }


            /// <summary>
            /// Starts as ReadOnly(true) and becomes editable only when AgeingFormat is set to
            /// "Day".
            /// </summary>
            private int mSeparateDayBy;
            [Category("Ageing")]
            [DisplayName("Separate Day By")]
            [ReadOnly(true)]
            public int SeparateDayBy
            {
                get
                {
                    return mSeparateDayBy;
                }
                set
                {
                    // A value below 1 shows an error and keeps the old value; there is no upper
                    // limit. Example: 0 is rejected and 30 is stored.
                    if (value < 1)
                    {
                        System.Windows.Forms.MessageBox.Show("Property value is not valid.\nSeparate day must be at least 1!", "Separate day number format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        mSeparateDayBy = value;
                    }
                }
            }

            /// <summary>
            /// Starts as ReadOnly(true); for every AgeingFormat except "Year", the AgeingFormat
            /// setter makes it editable.
            /// </summary>
            private string mTotalRangeIn;
            [TypeConverter(typeof(RangeInConverter))]
            [Category("Ageing")]
            [DisplayName("Total Range In")]
            [ReadOnly(true)]
            public string TotalRangeIn
            {
                get
                {
                    return mTotalRangeIn;
                }
                set
                {
                    // The string is converted with JALRABEXConvert.ToInt32 for each check, and
                    // only values from 1 to 11 are stored, kept as the string that was given.
                    // Example: "12" is rejected and "4" is stored as "4".
                    if (JALRABEXConvert.ToInt32(value) > 11)
                    {
                        System.Windows.Forms.MessageBox.Show("Property value is not valid.\nTotal Range can't over 12!", "Total range number format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (JALRABEXConvert.ToInt32(value) < 1)
                    {
                        System.Windows.Forms.MessageBox.Show("Property value is not valid.\nTotal Range must be at least 1!", "Total range number format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        mTotalRangeIn = value;
                    }
                }
            }


            /// <summary>
            /// Written to the XML as "1" or "0" by convertPropertyToXml.
            /// </summary>
            private bool mShowZero = true;
            [Category("Ageing")]
            [DisplayName("Show Zero")]
            public bool ShowZero
            {
                get
                {
                    return mShowZero;
                }
                set
                {
                    mShowZero = value;
                }
            }

            /// <summary>
            /// Defaults to false; neither constructor has a parameter for it.
            /// </summary>
            private bool mShowTotalAmountInWords = false;
            [Category("Document Information")]
            public bool ShowTotalAmountInWords
            {
                get
                {
                    return mShowTotalAmountInWords;
                }
                set
                {
                    mShowTotalAmountInWords = value;
                }
            }


            /// <summary>
            /// Sets the fields directly, without the setters, so no ReadOnly attribute is switched
            /// and AgeingFormat starts empty.
            /// </summary>
            public AgeingFormatClass()
            {
                this.mAgeingFormat = string.Empty;
                this.mSeparateDayBy = 1;
                this.mTotalRangeIn = "1";
                this.mShowZero = true;
            }

            /// <summary>
            /// Assigns AgeingFormat through its property so the read-only switches run. The field
            /// writes after it then overwrite the resets to 1 made by that setter, without the
            /// setters' range checks. Example: ("Month", 7, "3", true) locks SeparateDayBy, yet it
            /// holds 7.
            /// </summary>
            public AgeingFormatClass(string aAgingFormat, int aSeparateDayBy, string aTotalRangeIn, bool aShowZero)
            {
                this.mAgeingFormat = aAgingFormat;
                this.AgeingFormat = this.mAgeingFormat;
                this.mSeparateDayBy = aSeparateDayBy;
                this.mTotalRangeIn = aTotalRangeIn;
                this.mShowZero = aShowZero;
            }

            /// <summary>
            /// Builds one self-closing Ageing element as a string by joining attribute texts.
            /// ShowZero is written as "1" or "0", and ShowTotalAmountInWords as bool.ToString,
            /// "True" or "False".
            /// </summary>
            public string convertPropertyToXml()
            {
                string lStr;

                lStr = "<Ageing ";
                // Each attribute piece starts and ends with a space, so the result has doubled
                // spaces, for example: <Ageing  AgeingFormat="Day"  SeparateDayBy="30"
                // TotalRangeIn="4"  ShowZero="1"  ShowTotalAmountInWords="False"  />.
                lStr = lStr + " AgeingFormat=\"" + this.mAgeingFormat.ToString() + "\" ";
                lStr = lStr + " SeparateDayBy=\"" + this.mSeparateDayBy.ToString() + "\" ";
                lStr = lStr + " TotalRangeIn=\"" + this.mTotalRangeIn.ToString() + "\" ";
                if (this.mShowZero)
                    lStr = lStr + " ShowZero=\"1\" ";
                else
                    lStr = lStr + " ShowZero=\"0\" ";
                lStr = lStr + " ShowTotalAmountInWords=\"" + this.mShowTotalAmountInWords.ToString() + "\" ";
                lStr = lStr + " />";


                return lStr;
            }


        }

        /// <summary>
        /// Supplies the four format names as an exclusive list.
        /// </summary>
        public class AgeingFormatConverter : StringConverter
        {
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<string> list = new List<string>();
                // These strings must match the literals that the AgeingFormat setter compares
                // against, character for character, or no read-only switch applies.
                list.Add("Day");
                list.Add("Month");
                list.Add("Month In Words");
                list.Add("Year");
                return new StandardValuesCollection(list);
            }
        }

        private partial class BodyConverter : StringConverter
        {

            /// <summary>
            /// Turns the text a user picks into the Value of the first l_BodyList item whose Text
            /// matches exactly. With no match, the base StringConverter hands the string back
            /// unchanged.
            /// </summary>
            public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
            {
                if (value is string)
                {
                    foreach (JALRABEXListItemString lItem in l_BodyList)
                    {
                        if (lItem.Text == (string)value)
                        {
                            return lItem.Value;
                        }
                    }
                }
                return base.ConvertFrom(context, culture, value);
            }

            /// <summary>
            /// Turns a stored Value into the Text of the first l_BodyList item with that Value. If
            /// items share a Value, the first one wins; with no match, the base converter is used.
            /// </summary>
            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
            {
                if (value is string)
                {
                    foreach (JALRABEXListItemString lItem in l_BodyList)
                    {
                        if (lItem.Value == (string)value)
                        {
                            return lItem.Text;
                        }
                    }
                }
                return base.ConvertTo(context, culture, value, destinationType);
            }
        }

        #endregion

        #endregion
    }
}
