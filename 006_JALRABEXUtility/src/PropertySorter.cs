/*
 * Serves as the converter that the property-grid classes in this namespace name in their
 * TypeConverter attribute. It lists their sub-properties, turns each supported object into a short
 * comma-separated summary, and parses edited summary text back into an object. GetProperties pairs
 * each property with its PropertyOrder value before passing the names to the collection's Sort.
 * ConvertFrom chooses its parser by the name of the property being edited, not by the object's
 * type, and for four of the five names it starts from the object the edited control already holds
 * and changes only the parts supplied. Parse failures do not throw; instead they clear the static
 * IsValidEntry flag for the caller to read.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Text.RegularExpressions;

namespace JALRABEX.Utility
{
    public class PropertySorter : ExpandableObjectConverter
    {
        /// <summary>
        /// Matches a positive integer with no sign, spaces or leading zero: "1" and "250" match,
        /// while "0", "01" and "" do not.
        /// </summary>
        private string mNumberOnlyPattern = "^[1-9][0-9]*$";
        /// <summary>
        /// Because the flag is static, every converter instance and every grid shares it. Each
        /// Padding, BorderWidth, Location or Size conversion sets it to true first and to false on
        /// any bad part, so it reports only the latest such call. BorderStyle conversions never
        /// touch it.
        /// </summary>
        public static bool IsValidEntry = true;
        public PropertySorter()
        {
        }

        public override bool GetPropertiesSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            // Returning true makes the grid show the object as expandable, with its own
            // sub-properties.
            return true;
        }

        /// <summary>
        /// Builds the list of sub-properties the grid shows under the expanded object.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // Takes the value's own property descriptors, filtered by the attributes the grid
            // passes in.
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(value, attributes);
            ArrayList orderedProperties = new ArrayList();
            foreach (PropertyDescriptor pd in pdc)
            {
                // Looks up the integer key set by PropertyOrderAttribute on this property.
                Attribute attribute = pd.Attributes[typeof(PropertyOrderAttribute)];
                if (attribute != null)
                {
                    PropertyOrderAttribute poa = (PropertyOrderAttribute)attribute;
                    orderedProperties.Add(new PropertyOrderPair(pd.Name,
                    poa.Order));
                }
                else
                {
                    // no order specified, give it zero
                    orderedProperties.Add(new PropertyOrderPair(pd.Name,
                    0));
                }
            }
            // The names are copied in the order orderedProperties holds them.
            ArrayList orderedNames = new ArrayList();
            foreach (PropertyOrderPair pop in orderedProperties)
            {
                orderedNames.Add(pop.Name);
            }
            // Sort(string[]) returns a new collection that lists the properties in the order of
            // this names array.
            return pdc.Sort((string[])orderedNames.ToArray(typeof(string)));
        }

        public override bool CanConvertTo(ITypeDescriptorContext
            context, Type destinationType)
        {
            // Text output is offered for every value; values that ConvertTo does not format itself
            // go to the base converter.
            if (destinationType == typeof(String))
            {
                return true;
            }

            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Chooses a summary format by the runtime type of value; each branch applies only when the
        /// target is string.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is BorderColorClass)
            {
                // All five colours are always written, including empty sides, in the order
                // Default, Left, Right, Top, Bottom.
                BorderColorClass lBorderColor = (BorderColorClass)value;
                return lBorderColor.Default.Name + ", " + lBorderColor.Left.Name + ", " + lBorderColor.Right.Name + ", " + lBorderColor.Top.Name + ", " + lBorderColor.Bottom.Name;
            }
            else if (destinationType == typeof(string) && value is BorderStyleClass)
            {
                BorderStyleClass lBorderStyle = (BorderStyleClass)value;
                string lBorderStyleStr = string.Empty;
                // Default is written first when it is not empty. The side list follows only if at
                // least one side is set, and then all four sides are written, empty ones included.
                // Example: Default "Solid", Left "Dashed" and the other sides empty give "Solid,
                // Dashed, , , ".
                if (lBorderStyle.Default.ToString() != string.Empty)
                {
                    lBorderStyleStr += lBorderStyle.Default;
                }
                if (lBorderStyle.Left != string.Empty || lBorderStyle.Right != string.Empty || lBorderStyle.Top != string.Empty || lBorderStyle.Bottom != string.Empty)
                {
                    lBorderStyleStr += ", " + lBorderStyle.Left.ToString() + ", " + lBorderStyle.Right.ToString() + ", " + lBorderStyle.Top.ToString() + ", " + lBorderStyle.Bottom.ToString();
                }

                return lBorderStyleStr;
            }    
            else if (destinationType == typeof(string) && value is PaddingClass)
            {
                // All four sides are always written, each using decimal's ToString in the current
                // culture.
                PaddingClass p = (PaddingClass)value;
                return p.Left.ToString() + ", " + p.Right.ToString() + ", " + p.Top.ToString() + ", " + p.Bottom.ToString();
            }
            else if (destinationType == typeof(string) && value is BorderWidthClass)
            {
                // An empty entry is dropped together with its separator, and every entry except
                // Bottom carries a trailing ", ". Example: Default "1", Left "", Right "2", Top ""
                // and Bottom "4" give "1, 2, 4".
                BorderWidthClass p = (BorderWidthClass)value;
                string Padding_String
                    = (String.IsNullOrEmpty(p.Default) ? "" : p.Default.ToString() + ", ")
                    + (String.IsNullOrEmpty(p.Left) ? "" : p.Left.ToString() + ", ")
                    + (String.IsNullOrEmpty(p.Right) ? "" : p.Right.ToString() + ", ")
                    + (String.IsNullOrEmpty(p.Top) ? "" : p.Top.ToString() + ", ")
                    + (String.IsNullOrEmpty(p.Bottom) ? "" : p.Bottom.ToString());

                return Padding_String;
            }
            else if (destinationType == typeof(string) && value is BackgroundImageClass)
                {
                    return string.Empty;
                }
            else if (destinationType == typeof(string) && value is UserSortClas)
                {
                    return string.Empty;
                }
            else if (destinationType == typeof(string) && value is FontClass)
            {
                // The font family is left out when it is null; size, style, weight and decoration
                // are always written.
                FontClass p = (FontClass)value;
                string Font_String = (p.FontFamily == null ? "" : p.FontFamily.ToString() + ", ")
                    + p.FontSize.ToString() + ", " + p.FontStyle.ToString() + ", " + p.FontWeight.ToString() + ", " + p.TextDecoration.ToString();
                return Font_String;
            }
            else if (destinationType == typeof(string) && value is LocationClass)
            {
                LocationClass p = (LocationClass)value;
                return p.Left.ToString() + ", " + p.Top.ToString();
            }
            else if (destinationType == typeof(string) && value is SizeClass)
            {
                SizeClass p = (SizeClass)value;
                return p.Width.ToString() + ", " + p.Height.ToString();
            }
            else if (destinationType == typeof(string) && value is EndPointClass)
            {
                EndPointClass p = (EndPointClass)value;
                return p.Horizontal.ToString() + ", " + p.Vertical.ToString();
            }

            // Any other value or target type gets the base behaviour.
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// The decision rests on the edited property's name, so context and its PropertyDescriptor
        /// must be set. For these five names every source type is reported as convertible.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (context.PropertyDescriptor.Name == "BorderStyle" || context.PropertyDescriptor.Name == "Padding" || context.PropertyDescriptor.Name == "BorderWidth" || 
                context.PropertyDescriptor.Name == "Location" || context.PropertyDescriptor.Name == "Size")
            {
                return true;
            }

            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // The branch is chosen by the property's name, not by the type of value, so any
            // property named BorderStyle gets a BorderStyleClass back.
            if (value is string && context.PropertyDescriptor.Name == "BorderStyle")
            {
                BorderStyleClass lBorderStyle = new BorderStyleClass();
                // Parts map in order to Default, Left, Right, Top and Bottom; extra parts are
                // ignored and missing ones keep the new object's start values. Parts are not
                // trimmed, and the sides go through the setters, so a part that is exactly
                // "Default" clears its side. Example: "Solid,Default,Dashed" gives Default
                // "Solid", Left "" and Right "Dashed".
                string[] lVar = value.ToString().Split(',');

                if (lVar.Length > 0)
                {
                    lBorderStyle.Default = lVar[0];
                }
                if (lVar.Length > 1)
                {
                   lBorderStyle.Left = lVar[1];
                }
                if (lVar.Length > 2)
                {
                    lBorderStyle.Right = lVar[2];
                }
                if (lVar.Length > 3)
                {
                    lBorderStyle.Top = lVar[3];
                }
                if (lVar.Length > 4)
                {
                    lBorderStyle.Bottom = lVar[4];
                }
                return lBorderStyle;
            }
            else if (value is string && context.PropertyDescriptor.Name == "Padding")
            {
                // Reset before parsing so the flag reports only this call.
                PropertySorter.IsValidEntry = true;
                PaddingClass lPaddingClass = new PaddingClass();
                string[] lPaddingStr = value.ToString().Split(',');

                // For the listed control types, parsing starts from the object that the control's
                // Padding property returns, so sides that are not given keep their values. Any
                // other instance type starts from a new PaddingClass with every side at zero.
                if (context.Instance.GetType() == typeof(ReportTextBox))
                {
                    lPaddingClass = ((ReportTextBox)context.Instance).Padding;      
                }
                else if (context.Instance.GetType() == typeof(ReportLabel))
                {
                    lPaddingClass = ((ReportTextBox)context.Instance).Padding;
                }
                else if (context.Instance.GetType() == typeof(ReportImage))
                {
                    lPaddingClass = ((ReportImage)context.Instance).Padding;      
                }
                else if (context.Instance.GetType() == typeof(ReportDataGridViewTextBox))
                {
                    lPaddingClass = ((ReportDataGridViewTextBox)context.Instance).Padding;
                }
                else if (context.Instance.GetType() == typeof(ReportMultiDataGridViewTextBox))
                {
                    lPaddingClass = ((ReportMultiDataGridViewTextBox)context.Instance).Padding;
                }

                // int.TryParse allows spaces around each part. A part that does not parse, such as
                // "x" or "1.5", leaves its side unchanged and clears IsValidEntry. Example: "2, 3,
                // x" sets Left to 2 and Right to 3, keeps Top and Bottom, and marks the entry
                // invalid. Parts after the fourth are ignored.
                if (lPaddingStr.Length > 0)
                {

                    int result;
                    if (int.TryParse(lPaddingStr[0], out result)) lPaddingClass.Left = result;
                    else PropertySorter.IsValidEntry = false;

                }
                if (lPaddingStr.Length > 1)
                {
                    int result;
                    if (int.TryParse(lPaddingStr[1], out result)) lPaddingClass.Right = result;
                    else PropertySorter.IsValidEntry = false;
                }
                if (lPaddingStr.Length > 2)
                {
                    int result;
                    if (int.TryParse(lPaddingStr[2], out result)) lPaddingClass.Top = result;
                    else PropertySorter.IsValidEntry = false; 
                }
                if (lPaddingStr.Length > 3)
                {
                    int result;
                    if (int.TryParse(lPaddingStr[3], out result)) lPaddingClass.Bottom = result;
                    else PropertySorter.IsValidEntry = false; 
                }
                return lPaddingClass;
            }
            else if (value is string && context.PropertyDescriptor.Name == "BorderWidth")
            {
                // Starts from a new object with Default "1" and empty sides, unless the instance
                // is one of the listed controls, in which case it starts from that control's
                // BorderWidth.
                BorderWidthClass lBorderWidthClass = new BorderWidthClass();
                PropertySorter.IsValidEntry = true;

                string[] lBorderWidthStr = value.ToString().Split(',');
                if (context.Instance.GetType() == typeof(ReportTextBox))
                {
                    lBorderWidthClass = ((ReportTextBox)context.Instance).BorderWidth;
                }
                else if (context.Instance.GetType() == typeof(ReportLabel))
                {
                    lBorderWidthClass = ((ReportTextBox)context.Instance).BorderWidth;
                }
                else if (context.Instance.GetType() == typeof(ReportImage))
                {
                    lBorderWidthClass = ((ReportImage)context.Instance).BorderWidth;
                }
                else if (context.Instance.GetType() == typeof(ReportDataGridViewTextBox))
                {
                    lBorderWidthClass = ((ReportDataGridViewTextBox)context.Instance).BorderWidth;
                }
                else if (context.Instance.GetType() == typeof(ReportMultiDataGridViewTextBox))
                {
                    lBorderWidthClass = ((ReportMultiDataGridViewTextBox)context.Instance).BorderWidth;
                }
                // Each part is trimmed and must match mNumberOnlyPattern. A part that fails,
                // including an empty one, leaves that width unchanged and clears IsValidEntry.
                // Example: "2, , 3" sets Default to 2, keeps Left, sets Right to 3, and marks the
                // entry invalid. Parts after the fifth are ignored.
                if (lBorderWidthStr.Length > 0)
                {
                    if (Regex.IsMatch(lBorderWidthStr[0].Trim(), mNumberOnlyPattern)){
                        lBorderWidthClass.Default = lBorderWidthStr[0].Trim();
                    }
                    else{
                        PropertySorter.IsValidEntry = false;
                    }
                  
                }
                if (lBorderWidthStr.Length > 1)
                {
                    if (Regex.IsMatch(lBorderWidthStr[1].Trim(), mNumberOnlyPattern))
                    {
                        lBorderWidthClass.Left = lBorderWidthStr[1].Trim();
                    }
                    else
                    {
                        PropertySorter.IsValidEntry = false;
                    }
                    
                }
                if (lBorderWidthStr.Length > 2)
                {

                    if (Regex.IsMatch(lBorderWidthStr[2].Trim(), mNumberOnlyPattern))
                    {
                        lBorderWidthClass.Right = lBorderWidthStr[2].Trim();
                    }
                    else
                    {
                        PropertySorter.IsValidEntry = false;
                    }
                    
                }
                if (lBorderWidthStr.Length > 3)
                {
                    if (Regex.IsMatch(lBorderWidthStr[3].Trim(), mNumberOnlyPattern))
                    {
                        lBorderWidthClass.Top = lBorderWidthStr[3].Trim();
                    }
                    else
                    {
                        PropertySorter.IsValidEntry = false;
                    }

                   
                }
                if (lBorderWidthStr.Length > 4)
                {

                    if (Regex.IsMatch(lBorderWidthStr[4].Trim(), mNumberOnlyPattern))
                    {
                        lBorderWidthClass.Bottom = lBorderWidthStr[4].Trim();
                    }
                    else
                    {
                        PropertySorter.IsValidEntry = false;
                    }

                    
                }
                return lBorderWidthClass;
            }
            else if (value is string && context.PropertyDescriptor.Name == "Location")
            {
                PropertySorter.IsValidEntry = true;
                LocationClass lLocation = new LocationClass();
                string[] lLocationStr = value.ToString().Split(',');

                // For the listed control types, parsing starts from the object that the control's
                // Location property returns; any other instance type starts from a new
                // LocationClass.
                if (context.Instance.GetType() == typeof(ReportTextBox))
                {
                    lLocation = ((ReportTextBox)context.Instance).Location;
                }
                else if (context.Instance.GetType() == typeof(ReportLabel))
                {
                    lLocation = ((ReportLabel)context.Instance).Location;
                }
                else if (context.Instance.GetType() == typeof(ReportTextBox))
                {
                    lLocation = ((ReportTextBox)context.Instance).Location;
                }
                else if (context.Instance.GetType() == typeof(ReportImage))
                {
                    lLocation = ((ReportImage)context.Instance).Location;
                }
                else if (context.Instance.GetType() == typeof(ReportLine))
                {
                    lLocation = ((ReportLine)context.Instance).Location;
                }

                // Only the first two parts are read, as Left and Top, with decimal.TryParse in the
                // current culture, which allows surrounding spaces. A part that does not parse
                // leaves its value unchanged and clears IsValidEntry. Example: "12.5, 30" gives
                // Left 12.5 and Top 30 where '.' is the decimal separator.
                if (lLocationStr.Length > 0)
                {
                    decimal result;
                    if (decimal.TryParse(lLocationStr[0], out result))
                    {
                       lLocation.Left = result;
                    }
                    else
                    {
                        PropertySorter.IsValidEntry = false; 
                    }
                }
                if (lLocationStr.Length > 1)
                {
                    decimal result;
                    if (decimal.TryParse(lLocationStr[1], out result))
                    {
                        lLocation.Top = result;
                    }
                    else
                    {
                        PropertySorter.IsValidEntry = false;    
                    }
                }
                return lLocation;
            }
            else if (value is string && context.PropertyDescriptor.Name == "Size")
            {
                PropertySorter.IsValidEntry = true;
                SizeClass lSize = new SizeClass();
                string[] lSizeStr = value.ToString().Split(',');

                // Size follows the same steps as Location, starting from the control's Size for
                // the listed types.
                if (context.Instance.GetType() == typeof(ReportTextBox))
                {
                    lSize = ((ReportTextBox)context.Instance).Size;
                }
                else if (context.Instance.GetType() == typeof(ReportLabel))
                {
                    lSize = ((ReportLabel)context.Instance).Size;
                }
                else if (context.Instance.GetType() == typeof(ReportTextBox))
                {
                    lSize = ((ReportTextBox)context.Instance).Size;
                }
                else if (context.Instance.GetType() == typeof(ReportDataGridViewTextBox))
                {
                    lSize = ((ReportDataGridViewTextBox)context.Instance).Size;
                }
                else if (context.Instance.GetType() == typeof(ReportImage))
                {
                    lSize = ((ReportImage)context.Instance).Size;
                }
                // The first part sets Width and the second sets Height; a bad part keeps the old
                // value and marks the entry invalid.
                if (lSizeStr.Length > 0)
                {
                    decimal result;
                    if (decimal.TryParse(lSizeStr[0], out result))
                    {
                        lSize.Width = result;
                    }
                    else
                    {
                        PropertySorter.IsValidEntry = false;
                    }
                }
                if (lSizeStr.Length > 1)
                {
                    decimal result;
                    if (decimal.TryParse(lSizeStr[1], out result))
                    {
                        lSize.Height = result;
                    }
                    else
                    {
                        PropertySorter.IsValidEntry = false;
                    }
                }
                return lSize;
            }

            // Non-string values and all other property names go to the base converter.
            return base.ConvertFrom(context, culture, value);
        }
    }
    /// <summary>
    /// Marks a property with the integer sort key that GetProperties reads; it may only be applied
    /// to properties.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyOrderAttribute : Attribute
    {
        int _order;
        public PropertyOrderAttribute(int order)
        {
            _order = order;
        }
        public int Order { get { return _order; } }

    }
    /// <summary>
    /// Pairs a property name with its order key; CompareTo puts the lower order first and breaks
    /// ties by name.
    /// </summary>
    public class PropertyOrderPair : IComparable
    {
        int _order;
        string _name;
        public string Name { get { return _name; } }
        public PropertyOrderPair(string name, int order)
        {
            _order = order;
            _name = name;
        }
        public int CompareTo(object obj)
        {
            // obj must be a PropertyOrderPair, or the cast throws InvalidCastException. Example:
            // (Top, 1) against (Left, 2) returns -1. (Top, 0) against (Left, 0) compares the names
            // with the culture-sensitive String.Compare, which returns a positive number because
            // Left sorts first.
            int otherOrder = ((PropertyOrderPair)obj)._order;
            if (otherOrder == _order)
            {
                string otherName = ((PropertyOrderPair)obj)._name;
                return String.Compare(_name, otherName);
            }
            else if (otherOrder > _order)
            {
                return -1;
            }
            else
                return 1;
        }
    }
}
