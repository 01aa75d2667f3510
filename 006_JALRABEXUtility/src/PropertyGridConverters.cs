using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Design;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Closed pick-list of an enum's member names, for the string properties of the layout
    /// settings that hold one of them.
    /// </summary>
    public class EnumNameConverter<T> : StringConverter where T : struct
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(Enum.GetNames(typeof(T)));
        }
    }

    public class TextboxTextAlignConverter : EnumNameConverter<ReportTextAlign> { }
    public class TextboxVerticalAlignConverter : EnumNameConverter<ReportVerticalAlign> { }
    public class TextboxFontStyleConverter : EnumNameConverter<FontStyleEnum> { }
    public class TextboxTextDecorationConverter : EnumNameConverter<TextDecorationEnum> { }
    public class ImageSizingConverter : EnumNameConverter<SizingEnum> { }
    public class ImageSourceConverter : EnumNameConverter<SourceEnum> { }
    public class TextboxBorderStyleConverter : BorderStyleConverter { }
    public class ImageBorderStyleConverter : BorderStyleConverter { }

    /// <summary>
    /// "Yes"/"No" flags; the writers test for "Yes" and treat anything else as no.
    /// </summary>
    public class YesNoBoleanConverter : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(new[] { "Yes", "No" });
        }
    }

    /// <summary>
    /// A layout element's name becomes the Name of an RDLC report item, so it must start with a
    /// letter and hold only letters, digits and underscores. A bad name throws FormatException,
    /// which the property grid shows and then keeps the old value.
    /// </summary>
    public class NameValidator : StringConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                string name = ((string)value).Trim();
                if (!Regex.IsMatch(name, "^[A-Za-z][A-Za-z0-9_]*$"))
                    throw new FormatException("The name must start with a letter and contain only letters, digits and underscores");
                return name;
            }
            return base.ConvertFrom(context, culture, value);
        }
    }

    /// <summary>
    /// Shows an enum member by its [Description] text (e.g. MIMETypeEnum.xpng as "image/x-png") and
    /// reads either the description or the member name back.
    /// </summary>
    public class EnumDescConverter : EnumConverter
    {
        public EnumDescConverter(Type type) : base(type) { }

        private static string Describe(Type type, string name)
        {
            FieldInfo field = type.GetField(name);
            DescriptionAttribute desc = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return desc == null ? name : desc.Description;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value != null && value.GetType() == EnumType)
                return Describe(EnumType, value.ToString());
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                foreach (string name in Enum.GetNames(EnumType))
                    if (Describe(EnumType, name) == (string)value)
                        return Enum.Parse(EnumType, name);
            }
            return base.ConvertFrom(context, culture, value);
        }
    }

    /// <summary>
    /// Edits a header or footer value in frmValueEditor, offering the fields of the layout being
    /// edited (GlobalEditorValue.mEditorList).
    /// </summary>
    public class ValueEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        protected virtual List<string> Fields()
        {
            return GlobalEditorValue.mEditorList;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService edSvc = provider == null ? null : (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            using (frmValueEditor frm = new frmValueEditor(Convert.ToString(value), Fields()))
            {
                frm.IsNewLayout = GlobalEditorValue.mIsNewLayout;
                DialogResult result = edSvc == null ? frm.ShowDialog() : edSvc.ShowDialog(frm);
                return result == DialogResult.OK ? frm.Value : value;
            }
        }
    }

    /// <summary>
    /// Same as ValueEditor for a detail-line textbox: the fields offered are the detail data set's
    /// names (ConvertEditorValue.l_DetailDataSetListTable).
    /// </summary>
    public class DetailsValueEditor : ValueEditor
    {
        protected override List<string> Fields()
        {
            List<string> fields = new List<string>();
            foreach (DataRow row in ConvertEditorValue.l_DetailDataSetListTable.Rows)
                fields.Add("[" + row["Name"] + "]");
            return fields;
        }
    }
}
