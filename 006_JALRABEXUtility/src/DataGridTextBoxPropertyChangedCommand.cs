/*
 * Undoable change of one property of a ReportDataGridViewTextBox, applied through reflection.
 * Execute and UnExecute both call GetReporDataGridtTextBoxObject, which works out from the
 * property name, and for edge names from the parent name, whether the property belongs to the text
 * box or to its Font, Size, Padding, BorderWidth, BorderStyle or BorderColor. It caches the
 * matching PropertyInfo in a field and returns the owning object, and the caller then writes the
 * new or old value through that PropertyInfo. The lookup therefore has to run right before each
 * write.
 */
using System.Drawing;
using System.Reflection;

namespace JALRABEX.Utility
{
    class DataGridTextBoxPropertyChangedCommand : ICommand
    {
        ReportDataGridViewTextBox l_DataGridTextBox;
        string l_PropertyName;
        string l_ParentPropertyName;
        object l_OldValue;
        object l_NewValue;
        /// <summary>
        /// Filled in by each lookup and read right after it; it holds nothing until the first
        /// Execute or UnExecute.
        /// </summary>
        PropertyInfo reportTextBoxPropertyInfo;

        public DataGridTextBoxPropertyChangedCommand(ReportDataGridViewTextBox aDataGridTextBox, string aPropertyName, string aParentPropertyName, object aOldValue, object aNewValue)
        {
            l_DataGridTextBox = aDataGridTextBox;
            l_PropertyName = aPropertyName;
            l_ParentPropertyName = aParentPropertyName;
            l_OldValue = aOldValue;
            l_NewValue = aNewValue;
        }

        public void Execute()
        {
            object tbCommandObj = GetReporDataGridtTextBoxObject();
            reportTextBoxPropertyInfo.SetValue(tbCommandObj, l_NewValue, null);
        }

        private object GetReporDataGridtTextBoxObject()
        {
            var tbCommandType = typeof(ReportDataGridViewTextBox);
            // Default lookup: a public instance property declared on ReportDataGridViewTextBox
            // itself, not inherited. The switch below replaces it for names that belong to a
            // sub-object.
            reportTextBoxPropertyInfo = tbCommandType.GetProperty(l_PropertyName, BindingFlags.Public | BindingFlags.DeclaredOnly | BindingFlags.Instance);
            object tbCommandObj = l_DataGridTextBox;
            switch (l_PropertyName)
            {
                case "TextAlign":
                    break;
                case "FontFamily":
                case "FontSize":
                case "FontStyle":
                case "FontWeight":
                case "TextDecoration":
                    // Font names are resolved on the runtime type of the text box's Font, and the
                    // value is then written into that Font object rather than into the text box.
                    tbCommandType = l_DataGridTextBox.Font.GetType();
                    reportTextBoxPropertyInfo = tbCommandType.GetProperty(l_PropertyName);
                    tbCommandObj = l_DataGridTextBox.Font;
                    break;
                case "FontHeight":
                    break;
                case "Width":
                case "Height":
                    tbCommandType = l_DataGridTextBox.Size.GetType();
                    // Only a property of this name whose type is double matches here.
                    reportTextBoxPropertyInfo = tbCommandType.GetProperty(l_PropertyName, typeof(double));
                    tbCommandObj = l_DataGridTextBox.Size;
                    break;
                case "Color":
                    break;
                case "Default":
                case "Left":
                case "Right":
                case "Top":
                case "Bottom":
                    // Edge names such as Left or Top occur under several parents, so the parent
                    // name picks the sub-object. Under Location, the default lookup on the text
                    // box stays in place.
                    if (l_ParentPropertyName == "Location")
                    {
                    }
                    else if (l_ParentPropertyName == "Padding")
                    {
                        tbCommandType = l_DataGridTextBox.Padding.GetType();
                        // Padding edges are looked up as int-typed properties.
                        reportTextBoxPropertyInfo = tbCommandType.GetProperty(l_PropertyName, typeof(int));
                        tbCommandObj = l_DataGridTextBox.Padding;
                    }
                    else if (l_ParentPropertyName == "BorderWidth")
                    {
                        tbCommandType = l_DataGridTextBox.BorderWidth.GetType();
                        reportTextBoxPropertyInfo = tbCommandType.GetProperty(l_PropertyName, typeof(string));
                        tbCommandObj = l_DataGridTextBox.BorderWidth;
                    }
                    else if (l_ParentPropertyName == "BorderStyle")
                    {
                        tbCommandType = l_DataGridTextBox.BorderStyle.GetType();
                        reportTextBoxPropertyInfo = tbCommandType.GetProperty(l_PropertyName, typeof(string));
                        tbCommandObj = l_DataGridTextBox.BorderStyle;
                    }
                    else
                    {
                        // Any parent other than Location, Padding, BorderWidth and BorderStyle
                        // falls through to BorderColor, with a Color-typed property.
                        tbCommandType = l_DataGridTextBox.BorderColor.GetType();
                        reportTextBoxPropertyInfo = tbCommandType.GetProperty(l_PropertyName, typeof(Color));
                        tbCommandObj = l_DataGridTextBox.BorderColor;
                    }
                    break;
                case "Padding": break;
                case "BorderStyle": break;
                case "Location": break;
                case "Size": break;
            }
            // The returned object is the one the cached PropertyInfo applies to; the two are used
            // as a pair.
            return tbCommandObj;
        }

        public void UnExecute()
        {
            object tbCommandObj = GetReporDataGridtTextBoxObject();
            // Repeats the lookup rather than relying on a PropertyInfo from an earlier Execute, so
            // undo works even when this instance has never executed.
            reportTextBoxPropertyInfo.SetValue(tbCommandObj, l_OldValue, null);
        }
    }//End of DataGridTextBoxPropertyChangedCommand
}
