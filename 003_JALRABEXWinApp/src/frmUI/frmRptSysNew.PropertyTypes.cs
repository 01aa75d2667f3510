/*
 * Defines the property-grid models for a report layout designer: a PaperSize object holding page
 * size, margins, header and footer heights and document details, a ReportDataGridView object
 * holding a grid's parent and start position, and type converters that turn string properties into
 * drop-down lists. Each converter reads its choices from a list on the enclosing form
 * (l_PaperSizeList, l_DocumentImageList, l_BodyList, mParentListString), so those lists must be
 * filled before a grid opens a drop-down. The Type and IsFullControl setters switch other
 * properties between editable and read-only by rewriting their ReadOnly attributes. Size and
 * margin values are stored unrounded but read back rounded to two decimals.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Reflection;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using System.Drawing.Design;
using System.Linq;
using Ionic.Zip;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmRptSysNew : JALRABEXFormBase
    {
        public enum PropertyTypeEnum
        {
            Control,
            Paper,
            DataGrid,
            DataGridCell
        }

        #region class global variable

        #region PaperSize
        public partial class PaperSize
        {
            // internal variable
            private decimal iHeaderHeight = 80;
            /// <summary>
            /// Defaults are in millimetres, as the Description attributes state; header and footer
            /// adjust heights start at 0.27 and 0.1.
            /// </summary>
            private decimal iFooterHeight = 55;
            private decimal iSOAHeaderHeight = 20;
            private decimal iSOAFooterHeight = 20;
            private decimal iHeaderAdjHeight = 0.27M;
            private decimal iFooterAdjHeight = 0.1M;
            private decimal iLeft = 10;
            private decimal iTop = 10;
            private decimal iRight = 10;
            private decimal iBottom = 10;
            /// <summary>
            /// The 210 by 297 default page is the A4 size in millimetres, matching the "A4" default
            /// of aPaper.
            /// </summary>
            private decimal iWidth = 210;
            private decimal iHeight = 297;
            private string aPaper = "A4";
            private string mCode = "";

            /// <summary>
            /// Only read and written through CheckedType, with no validation.
            /// </summary>
            private string mCheckedType = "";
            /// <summary>
            /// Starts at 1; the ZoomFactor setter keeps it at or above 0.1.
            /// </summary>
            private decimal mZoomFactor = 1M;
            private bool mIsNoBody = false;

            // constructor
            public PaperSize()
            {

            }
            /// <summary>
            /// Stores the given header, footer and margin values as they are; width, height, paper
            /// and every other field keep their defaults. The left margin arrives as int and is
            /// widened to decimal.
            /// </summary>
            public PaperSize(decimal headerheight, decimal footerheight, int left,
                             decimal top, decimal right, decimal button)
            {
                iHeaderHeight = headerheight;
                iFooterHeight = footerheight;
                iLeft = left;
                iTop = top;
                iRight = right;
                iBottom = button;

            }

            // other member variable
            [Browsable(false)]
            [ReadOnly(false)]
            [Category("Size")]
            [DefaultValue(0)]
            [Description("Measurement in mm")]
            [DisplayName("FooterHeight (mm)")]
            public decimal SOAFooterHeight
            {
                // Hidden from the grid by Browsable(false); a plain pass-through with no rounding,
                // unlike the margin and size properties.
                get { return iSOAFooterHeight; }
                set { iSOAFooterHeight = value; }
            }


            [ReadOnly(false)]
            [Category("Size")]
            [DefaultValue(0)]
            [Description("Measurement in mm")]
            [DisplayName("HeaderAdjHeight (mm)")]
            public decimal HeaderAdjHeight
            {
                // The getter rounds to two decimals while the field keeps full precision, so a
                // stored 0.275 reads back as 0.28.
                get { return Math.Round(iHeaderAdjHeight, 2); }
                set { iHeaderAdjHeight = value; }

            }

            [ReadOnly(false)]
            [Category("Size")]
            [DefaultValue(0)]
            [Description("Measurement in mm")]
            [DisplayName("FooterAdjHeight (mm)")]
            public decimal FooterAdjHeight
            {
                get { return Math.Round(iFooterAdjHeight, 2); }
                set { iFooterAdjHeight = value; }

            }

            [ReadOnly(false)]
            [Category("Margin")]
            [DefaultValue(0)]
            [Description("Measurement in mm")]
            [DisplayName("Left (mm)")]
            public decimal Left
            {
                // Math.Round on decimal rounds half to even, so a stored 10.125 reads as 10.12 and
                // 10.135 as 10.14; getString uses the raw field instead.
                get { return Math.Round(iLeft, 2); }
                set { iLeft = value; }

            }

            [ReadOnly(false)]
            [Category("Margin")]
            [DefaultValue(0)]
            [Description("Measurement in mm")]
            [DisplayName("Top (mm)")]
            public decimal Top
            {
                get { return Math.Round(iTop, 2); }
                set { iTop = value; }
            }

            [ReadOnly(false)]
            [Category("Margin")]
            [DefaultValue(0)]
            [Description("Measurement in mm")]
            [DisplayName("Right (mm)")]
            public decimal Right
            {
                get { return Math.Round(iRight, 2); }
                set { iRight = value; }

            }

            [ReadOnly(false)]
            [Category("Margin")]
            [DefaultValue(0)]
            [Description("Measurement in mm")]
            [DisplayName("Bottom (mm)")]
            public decimal Bottom
            {
                get { return Math.Round(iBottom, 2); }
                set { iBottom = value; }

            }

            [ReadOnly(false)]
            [Category("Paper Size")]
            [DefaultValue(0)]
            [Description("Measurement in mm")]
            [DisplayName("Width (mm)")]
            public decimal Width
            {
                // Width and Height are independent of Paper here: choosing another paper name does
                // not change them.
                get { return Math.Round(iWidth, 2); }
                set { iWidth = value; }

            }

            [ReadOnly(false)]
            [Category("Paper Size")]
            [DefaultValue(0)]
            [Description("Measurement in mm")]
            [DisplayName("Height (mm)")]
            public decimal Height
            {
                get { return Math.Round(iHeight, 2); }
                set { iHeight = value; }

            }

            [TypeConverter(typeof(PaperSizeConverter))]
            [ReadOnly(false)]
            [Category("Paper")]
            [DefaultValue(0)]
            [Description("Measurement in mm")]
            public string Paper
            {
                // Stored as a plain string; PaperSizeConverter limits grid choices to
                // l_PaperSizeList, but code can still assign any string.
                get { return aPaper; }
                set { aPaper = value; }

            }

            [TypeConverter(typeof(DocumentImageConverter))]
            [ReadOnly(false)]
            [Category("Document Image")]
            public string DocumentImage1
            {
                get { return mDocumentImage1; }
                set { mDocumentImage1 = value;
                    // GlobalEditorValue is shared, so whichever PaperSize last set DocumentImage1
                    // decides the global value, while reading the property returns this instance's
                    // field.
                    GlobalEditorValue.GDocumentImage1 = value;
                }
            }

            [TypeConverter(typeof(DocumentImageConverter))]
            [ReadOnly(false)]
            [Category("Document Image")]
            public string DocumentImage2
            {
                get { return mDocumentImage2; }
                set { mDocumentImage2 = value;
                    // Same mirroring into GlobalEditorValue as DocumentImage1, for the second
                    // image slot.
                    GlobalEditorValue.GDocumentImage2 = value;
                }
            }

            [TypeConverter(typeof(DocumentImageConverter))]
            [ReadOnly(false)]
            [Category("Document Image")]
            public string DocumentImage3
            {
                get { return mDocumentImage3; }
                set { mDocumentImage3 = value;
                    // Same mirroring into GlobalEditorValue, for the third image slot.
                    GlobalEditorValue.GDocumentImage3 = value;
                }
            }

            [TypeConverter(typeof(DocumentImageConverter))]
            [ReadOnly(false)]
            [Category("Document Image")]
            public string DocumentImage4
            {
                get { return mDocumentImage4; }
                set { mDocumentImage4 = value;
                    // Same mirroring into GlobalEditorValue, for the fourth image slot.
                    GlobalEditorValue.GDocumentImage4 = value;
                }
            }

            [Browsable(false)]
            [ReadOnly(false)]
            [Category("Document Information")]
            public string Code
            {
                get
                {
                    return mCode;
                }
                set
                {
                    // Kept so a rejected value leaves the code unchanged; writing vOldValue back
                    // restores the previous state.
                    string vOldValue = mCode;
                    // Allowed characters are ASCII letters, digits, underscore, dot and hyphen;
                    // spaces and accented letters fail.
                    string vPattern = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789_.-";
                    bool vIsValueValid = CheckValuePattern(value, vPattern);

                    // The character check runs before the length check, so "ab cd efghijk" shows
                    // the special-character message rather than the length one. An empty string
                    // passes both checks and clears the code.
                    if (!vIsValueValid)
                    {
                        MessageBox.Show("Special charater cannot be use in layout code.", "Layout code format",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        mCode = vOldValue;
                    }
                    else if (value.Length > 10)
                    {
                        // Only lengths over 10 are rejected; exactly 10 characters is accepted.
                        MessageBox.Show("Property value is not valid.\nLayout code lenght can't be greater than 10!", "Layout code format",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        mCode = vOldValue;
                    }
                    else
                    {
                        // Stored uppercase, so "inv-01" is kept as "INV-01".
                        mCode = value.ToUpper();
                    }
                }
            }

            /// <summary>
            /// Returns true only when every character of aValue occurs somewhere in aCheckPattern;
            /// order and repetition don't matter, so "aa..--" passes, and an empty value returns
            /// true because the loop never runs.
            /// </summary>
            private bool CheckValuePattern(string aValue, string aCheckPattern)
            {
                string vValue = aValue;

                for (int i = 0; i < vValue.Length; i++)
                {
                    char vChr = vValue[i];

                    // Each character is searched as a one-character string with an ordinal,
                    // case-sensitive match, so the pattern has to list both cases.
                    if (!aCheckPattern.Contains(vChr.ToString()))
                        return false;
                }
                return true;
            }

            [ReadOnly(false)]
            [Category("Document Information")]
            public string Name
            {
                get { return mName; }
                set { mName = value; }
            }

            [Browsable(false)]
            [ReadOnly(false)]
            [TypeConverter(typeof(BodyConverter))]
            [Category("Document Information")]
            public string BodyColumns
            {
                // Holds a body list Value; BodyConverter shows the matching Text in the grid.
                get { return mBody; }
                set { mBody = value; }
            }

            [Browsable(false)]
            [ReadOnly(false)]
            [Category("Document Information")]

            public string Type
            {
                get { return mType; }
                // After storing the type, Name, BodyColumns and DocumentImage1 to DocumentImage4
                // all become read-only unless the type is exactly "CUSTOM2"; "CUSTOM1" or
                // "custom2" locks all six.
                set { mType = value;

                    // Name
                    PropertyDescriptor o2 = TypeDescriptor.GetProperties(GetType())["Name"];
                    // The descriptor comes from TypeDescriptor for the PaperSize type, not from
                    // this instance, so the attribute object changed here is the one read for any
                    // PaperSize a grid shows.
                    ReadOnlyAttribute b2 = o2.Attributes[typeof(ReadOnlyAttribute)] as ReadOnlyAttribute;
                    if (b2 != null)
                    {
                        // ReadOnlyAttribute has no public setter, so its non-public field (isReadOnly
                        // on .NET, the property's backing field on Mono) is written through reflection. Each block below repeats this step
                        // for one property.
                        FieldInfo f2 = b2.GetType().GetField("isReadOnly", BindingFlags.NonPublic | BindingFlags.Instance) ?? b2.GetType().GetField("<IsReadOnly>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance);
                        // True, meaning read-only, whenever mType is anything other than
                        // "CUSTOM2".
                        f2.SetValue(b2, mType != "CUSTOM2");
                    }

                    // BodyColumns
                    PropertyDescriptor o3 = TypeDescriptor.GetProperties(GetType())["BodyColumns"];
                    // Same switch for BodyColumns, so its drop-down is editable only for
                    // "CUSTOM2".
                    ReadOnlyAttribute b3 = o3.Attributes[typeof(ReadOnlyAttribute)] as ReadOnlyAttribute;
                    if (b3 != null)
                    {
                        FieldInfo f3 = b3.GetType().GetField("isReadOnly", BindingFlags.NonPublic | BindingFlags.Instance) ?? b3.GetType().GetField("<IsReadOnly>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance);
                        f3.SetValue(b3, mType != "CUSTOM2");
                    }


                    // DocumentImage1
                    PropertyDescriptor o4 = TypeDescriptor.GetProperties(GetType())["DocumentImage1"];
                    // The four DocumentImage blocks apply the same rule, so with any other type
                    // the image drop-downs cannot be changed in the grid.
                    ReadOnlyAttribute b4 = o4.Attributes[typeof(ReadOnlyAttribute)] as ReadOnlyAttribute;
                    if (b4 != null)
                    {
                        FieldInfo f4 = b4.GetType().GetField("isReadOnly", BindingFlags.NonPublic | BindingFlags.Instance) ?? b4.GetType().GetField("<IsReadOnly>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance);
                        f4.SetValue(b4, mType != "CUSTOM2");
                    }

                    // DocumentImage2
                    PropertyDescriptor o5 = TypeDescriptor.GetProperties(GetType())["DocumentImage2"];
                    ReadOnlyAttribute b5 = o5.Attributes[typeof(ReadOnlyAttribute)] as ReadOnlyAttribute;
                    if (b5 != null)
                    {
                        FieldInfo f5 = b5.GetType().GetField("isReadOnly", BindingFlags.NonPublic | BindingFlags.Instance) ?? b5.GetType().GetField("<IsReadOnly>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance);
                        f5.SetValue(b5, mType != "CUSTOM2");
                    }

                    // DocumentImage3
                    PropertyDescriptor o6 = TypeDescriptor.GetProperties(GetType())["DocumentImage3"];
                    ReadOnlyAttribute b6 = o6.Attributes[typeof(ReadOnlyAttribute)] as ReadOnlyAttribute;
                    if (b6 != null)
                    {
                        FieldInfo f6 = b6.GetType().GetField("isReadOnly", BindingFlags.NonPublic | BindingFlags.Instance) ?? b6.GetType().GetField("<IsReadOnly>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance);
                        f6.SetValue(b6, mType != "CUSTOM2");
                    }

                    // DocumentImage4
                    PropertyDescriptor o7 = TypeDescriptor.GetProperties(GetType())["DocumentImage4"];
                    ReadOnlyAttribute b7 = o7.Attributes[typeof(ReadOnlyAttribute)] as ReadOnlyAttribute;
                    if (b7 != null)
                    {
                        FieldInfo f7 = b7.GetType().GetField("isReadOnly", BindingFlags.NonPublic | BindingFlags.Instance) ?? b7.GetType().GetField("<IsReadOnly>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance);
                        f7.SetValue(b7, mType != "CUSTOM2");
                    }

                }
            }

            /// <summary>
            /// Hidden from the grid and not validated; nothing in this class reads it.
            /// </summary>
            [Browsable(false)]
            public string CheckedType
            {
                get { return mCheckedType; }
                set { mCheckedType = value; }
            }

            [Browsable(false)]

            public bool IsFullControl
            {
                get { return mIsFullControl; }
                // False makes Remark and Description read-only, true makes them editable; like the
                // Type setter it changes type-level attributes, so the last value set applies to
                // every PaperSize shown.
                set { mIsFullControl = value;

                    // Remark
                    PropertyDescriptor o2 = TypeDescriptor.GetProperties(GetType())["Remark"];
                    ReadOnlyAttribute b2 = o2.Attributes[typeof(ReadOnlyAttribute)] as ReadOnlyAttribute;
                    if (b2 != null)
                    {
                        FieldInfo f2 = b2.GetType().GetField("isReadOnly", BindingFlags.NonPublic | BindingFlags.Instance) ?? b2.GetType().GetField("<IsReadOnly>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance);
                        f2.SetValue(b2, !value);
                    }

                    // Description
                    PropertyDescriptor o3 = TypeDescriptor.GetProperties(GetType())["Description"];
                    ReadOnlyAttribute b3 = o3.Attributes[typeof(ReadOnlyAttribute)] as ReadOnlyAttribute;
                    if (b3 != null)
                    {
                        FieldInfo f3 = b3.GetType().GetField("isReadOnly", BindingFlags.NonPublic | BindingFlags.Instance) ?? b3.GetType().GetField("<IsReadOnly>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance);
                        f3.SetValue(b3, !value);
                    }
                    
                }
            }

            [Browsable(true)]
            [ReadOnly(false)]
            [Category("Document Information")]

            public string Description
            {
                get { return mDescription; }
                set { mDescription = value; }
            }

            [Browsable(true)]
            [ReadOnly(false)]
            [Category("Document Information")]

            public string Remark
            {
                get { return mRemark; }
                set { mRemark = value; }
            }

            [Browsable(false)]
            public decimal ZoomFactor
            {
                get
                {
                    // Never below 0.1 once set through the setter, since the field starts at 1.
                    return mZoomFactor;
                }

                set
                {
                    // Values below 0.1, including zero and negatives, become 0.1; there is no
                    // upper bound, so 0.05 gives 0.1 and 3 stays 3.
                    if (value < 0.1M)
                        mZoomFactor = 0.1M;
                    else
                        mZoomFactor = value;
                }
            }

            [ReadOnly(false)]
            [Category("Document Information")]

            public bool IsNoBody
            {
                // Plain flag with no side effects; nothing in this class reads it.
                get { return mIsNoBody; }
                set { mIsNoBody = value; }
            }




            /// <summary>
            /// Builds a new PaperSize by copying size, margin, header, footer and Paper values
            /// through the rounding getters, so a stored 10.125 becomes 10.12 in the copy. Code,
            /// Name, Type, images, Description, Remark, ZoomFactor and IsNoBody are not copied and
            /// keep their defaults.
            /// </summary>
            public PaperSize Clone()
            {
                PaperSize vPaperSize = new PaperSize();

                // Remark and Description stay editable for every account type except Customer;
                // because this setter rewrites shared attributes, cloning also changes editability
                // for other PaperSize objects.
                vPaperSize.IsFullControl = CurrentAccess.norsavexAccType != CurrentAccess.NorsaVexAccountType.Customer;
                vPaperSize.HeaderHeight = this.HeaderHeight;
                vPaperSize.FooterHeight = this.FooterHeight;
                vPaperSize.SOAHeaderHeight = this.SOAHeaderHeight;
                vPaperSize.SOAFooterHeight = this.SOAFooterHeight;
                vPaperSize.HeaderAdjHeight = this.HeaderAdjHeight;
                vPaperSize.FooterAdjHeight = this.FooterAdjHeight;
                vPaperSize.Left = this.Left;
                vPaperSize.Right = this.Right;
                vPaperSize.Top = this.Top;
                vPaperSize.Bottom = this.Bottom;
                vPaperSize.Width = this.Width;
                vPaperSize.Height = this.Height;
                vPaperSize.Paper = this.Paper;

                return vPaperSize;
            }

            /// <summary>
            /// Copies the same thirteen size, margin and Paper values as Clone onto this existing
            /// object, without touching IsFullControl; aPaperSize must not be null, and the values
            /// arrive already rounded to two decimals.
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

            /// <summary>
            /// Joins header height, footer height, left, top, right and bottom with "|", using the
            /// raw unrounded fields; the defaults give "80|55|10|10|10|10". Width, height, adjust
            /// heights and Paper are left out, and decimal.ToString follows the current culture, so
            /// 0.5 becomes "0,5" where the comma is the decimal separator.
            /// </summary>
            public string getString()
            {
                return iHeaderHeight.ToString() + "|" + iFooterHeight.ToString() + "|" + iLeft.ToString() +
                       "|" + iTop.ToString() + "|" + iRight.ToString() + "|" + iBottom.ToString();
            }

        }
        // Paper
      
        public class Paper
        {
            /// <summary>
            /// Public field returned by ToString, so a Paper shown in a list or grid displays this
            /// string, and null when built with the parameterless constructor.
            /// </summary>
            public string sizevalue;

            public override string ToString()
            {
                return sizevalue;
            }

            public Paper()
            {

            }

            public Paper(string aValue)
            {
                this.sizevalue = aValue;
            }

        }

        /// <summary>
        /// Both overrides return true, so the grid shows a drop-down and refuses typed values not
        /// in the list; nested classes can read l_PaperSizeList without an instance only because it
        /// is a static member of the form.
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

        /// <summary>
        /// Offers the Value of each entry in l_DocumentImageList and shows those values directly,
        /// with no Text mapping unlike BodyConverter.
        /// </summary>
        private class DocumentImageConverter : StringConverter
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
                List<string> vDocumentImageValue = new List<string>();

                // The list is rebuilt on every call, so changes to l_DocumentImageList appear the
                // next time the drop-down opens.
                foreach (JALRABEXListItemString vItem in l_DocumentImageList)
                    vDocumentImageValue.Add(vItem.Value);

                return new StandardValuesCollection(vDocumentImageValue);
            }
        }

        /// <summary>
        /// Stores an item's Value in the property while the grid displays that item's Text, using
        /// l_BodyList for both directions.
        /// </summary>
        private class BodyConverter : StringConverter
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
                List<string> vDocumentBodyValue = new List<string>();

                foreach (JALRABEXListItemString vItem in l_BodyList)
                    vDocumentBodyValue.Add(vItem.Value);

                return new StandardValuesCollection(vDocumentBodyValue);
            }

            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            {
                // String input is always accepted so the grid can pass the Text the user picked to
                // ConvertFrom.
                if (sourceType == typeof(string))
                {
                    return true;
                }
                return base.CanConvertFrom(context, sourceType);
            }

            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            {
                if (value is string)
                {
                    // The first item whose Text equals the input wins, so duplicate texts always
                    // map to the earliest Value; an unmatched string goes to the StringConverter
                    // base, which returns it as typed.
                    foreach (JALRABEXListItemString vItem in l_BodyList)
                    {
                        if (vItem.Text == (string)value)
                            return vItem.Value;
                    }
                }
                return base.ConvertFrom(context, culture, value);
            }

            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            {
                if (value is string)
                {
                    // Maps a stored Value back to its Text by first match; when nothing matches,
                    // the base converter formats the raw value instead.
                    foreach (JALRABEXListItemString vItem in l_BodyList)
                    {
                        if (vItem.Value == (string)value)
                            return vItem.Text;
                    }
                }
               return base.ConvertTo(context, culture, value, destinationType);
            }
        }

        #endregion

        #region ReportDataGridView
        /// <summary>
        /// Holds a grid's parent name, line width in pixels and start position in both centimetres
        /// and pixels; all four properties are hidden from the grid and no conversion between units
        /// happens here.
        /// </summary>
        public class ReportDataGridView
        {
            private decimal mLineWidthPx = 0;
            private string mParent;
            private decimal mStartCm;
            private decimal mStartPx;



            [Browsable(false)]
            [TypeConverter(typeof(ListStringConverter))]
            public string Parent
            {
                get { return mParent; }
                set { mParent = value; }
            }

            [Browsable(false)]
            public decimal LineWidthPx
            {
                get { return mLineWidthPx; }
                set { mLineWidthPx = value; }
            }

            [Browsable(false)]
            public decimal StartCm
            {
                get { return mStartCm; }
                set { mStartCm = value; }
            }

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
            /// Stores the four values exactly as given; the parameterless constructor leaves Parent
            /// null and the numbers at zero.
            /// </summary>
            public ReportDataGridView(string aParentList, decimal aLineWidthPx, decimal aStartCm, decimal aStartPx)
            {
                mParent = aParentList;
                mLineWidthPx = aLineWidthPx;
                mStartCm = aStartCm;
                mStartPx = aStartPx;
            }
        }

        /// <summary>
        /// Offers the Value of each entry in the form's mParentListString as the exclusive choices
        /// for Parent, rebuilding the list on every call.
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
                List<string> vParentStringValue = new List<string>();

                foreach (JALRABEXListItemString vItem in mParentListString)
                    vParentStringValue.Add(vItem.Value);

                return new StandardValuesCollection(vParentStringValue);
            }
        }
        #endregion
        #endregion

        #region Drawing Enumerator
        public enum ContextShowItem
        {
            Control,
            Panel
        }

        /// <summary>
        /// Eight compass points followed by None, which as the ninth member has the underlying
        /// value 8.
        /// </summary>
        public enum Direction
        {
            NW,
            N,
            NE,
            W,
            E,
            SW,
            S,
            SE,
            None
        }

        #endregion
    }
}
