/*
 * Changes one property of a ReportTextBox by reflection and puts the old value back on undo.
 * GetReportTextBoxObject decides both the PropertyInfo, kept in a field, and the target object.
 * The target is the text box itself, its Font for the font names, or its Size for Width and
 * Height. For side names it is the Location, Padding, BorderWidth, BorderStyle or BorderColor
 * object, chosen by the parent property name. Execute and UnExecute each redo that lookup right
 * before SetValue, which reads the field just filled.
 */
using System;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Commandpattern for ReportController
    /// http://en.wikipedia.org/wiki/Command_pattern
    /// </summary>
    internal class TextBoxPropertyChangedCommand : ICommand
    {
        private ReportTextBox l_ReportTextBox;
        private string l_PropertyName;
        private string l_ParentPropertyName;
        private object l_OldValue;
        private object l_NewValue;

        public TextBoxPropertyChangedCommand(ReportTextBox aReportTextBox, string aPropertyName, string aParentPropertyName, object aOldValue, object aNewValue)
        {
            l_ReportTextBox = aReportTextBox;
            l_PropertyName = aPropertyName;
            l_ParentPropertyName = aParentPropertyName;
            l_OldValue = aOldValue;
            l_NewValue = aNewValue;
        }

        /// <summary>
        /// Set by each lookup and used by the SetValue right after it; it is null when no property
        /// matches, and SetValue then throws.
        /// </summary>
        private System.Reflection.PropertyInfo reportTextBoxPropertyInfo;

        public void Execute()
        {
            object myobject = GetReportTextBoxObject();

            reportTextBoxPropertyInfo.SetValue(myobject, l_NewValue, null);
        }

        private object GetReportTextBoxObject()
        {
            Type myreporttextbox = typeof(ReportTextBox);
            // DeclaredOnly finds only properties declared on ReportTextBox itself; cases that only
            // break keep this result, with the text box as target.
            reportTextBoxPropertyInfo = myreporttextbox.GetProperty(l_PropertyName, System.Reflection.BindingFlags.Public |
                                               System.Reflection.BindingFlags.Instance |
                                               System.Reflection.BindingFlags.DeclaredOnly);
            object myobject = l_ReportTextBox;

            //Jika reporttextbox nested property
            switch (l_PropertyName)
            {
                case "FontFamily":
                case "FontSize":
                case "FontStyle":
                case "FontWeight":
                case "TextDecoration":
                    // Font properties are found by name alone, with no return-type filter, unlike
                    // the other nested cases.
                    myreporttextbox = l_ReportTextBox.Font.GetType();
                    reportTextBoxPropertyInfo = myreporttextbox.GetProperty(l_PropertyName);
                    myobject = l_ReportTextBox.Font;
                    break;
                case "FontHeight":
                    //tidak perlu
                    break;
                case "Size":
                    //tidak perlu
                    break;
                case "Width":
                case "Height":
                    // Example: "Width" targets the object returned by Size and matches only a
                    // Width property of type Double.
                    myreporttextbox = l_ReportTextBox.Size.GetType();
                    reportTextBoxPropertyInfo = myreporttextbox.GetProperty(l_PropertyName, typeof(Double));
                    myobject = l_ReportTextBox.Size;
                    break;
                case "TextAlign":
                    //tidak perlu
                    break;
                case "Color":
                    //tidak perlu
                    break;
                case "Default":
                case "Left":
                case "Right":
                case "Top":
                case "Bottom":
                    // The same side names appear on several nested objects, so the parent name
                    // picks one; for example "Top" with parent "BorderStyle" resolves to a
                    // string-typed Top on BorderStyle.
                    if (l_ParentPropertyName == "Location")
                    {
                        myreporttextbox = l_ReportTextBox.Location.GetType();
                        reportTextBoxPropertyInfo = myreporttextbox.GetProperty(l_PropertyName, typeof(Double));
                        myobject = l_ReportTextBox.Location;
                    }
                    else if (l_ParentPropertyName == "Padding")
                    {
                        myreporttextbox = l_ReportTextBox.Padding.GetType();
                        reportTextBoxPropertyInfo = myreporttextbox.GetProperty(l_PropertyName, typeof(Int32));
                        myobject = l_ReportTextBox.Padding;
                    }
                    else if (l_ParentPropertyName == "BorderWidth")
                    {
                        myreporttextbox = l_ReportTextBox.BorderWidth.GetType();
                        reportTextBoxPropertyInfo = myreporttextbox.GetProperty(l_PropertyName, typeof(string));
                        myobject = l_ReportTextBox.BorderWidth;
                    }
                    else if (l_ParentPropertyName == "BorderStyle")
                    {
                        myreporttextbox = l_ReportTextBox.BorderStyle.GetType();
                        reportTextBoxPropertyInfo = myreporttextbox.GetProperty(l_PropertyName, typeof(string));
                        myobject = l_ReportTextBox.BorderStyle;
                    }
                    else
                    {
                        // Any other parent name, null included, resolves against BorderColor with
                        // a Color return type.
                        myreporttextbox = l_ReportTextBox.BorderColor.GetType();
                        reportTextBoxPropertyInfo = myreporttextbox.GetProperty(l_PropertyName, typeof(System.Drawing.Color));
                        myobject = l_ReportTextBox.BorderColor;
                    }
                    break;
                case "Padding":
                    //tidak perlu
                    break;
                case "BorderStyle":
                    //tidak perlu
                    break;
                case "Location":
                    //tidak perlu
                    break;
            }

            // The returned target belongs to the PropertyInfo just stored, so the two must stay
            // paired.
            return myobject;
        }

        public void UnExecute()
        {
            object myobject = GetReportTextBoxObject();

            
            // UnExecute repeats the lookup itself, so it does not depend on Execute having run
            // first.
            reportTextBoxPropertyInfo.SetValue(myobject, l_OldValue, null);
        }
    }
}
