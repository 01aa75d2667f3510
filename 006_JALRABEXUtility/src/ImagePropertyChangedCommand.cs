/*
 * Changes one property of a ReportImage by reflection and writes the old value back on undo.
 * GetReportImageObject turns the property name into a PropertyInfo, stored in a field, and a
 * target object; for shared side names it also uses the parent property name. The target is either
 * the image itself or one of its nested Size, Location, Padding, BorderWidth, BorderStyle or
 * BorderColor objects. Execute and UnExecute each call that lookup right before SetValue, because
 * SetValue reads the field the lookup has just filled.
 */
using System;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Commandpattern for ReportController
    /// http://en.wikipedia.org/wiki/Command_pattern
    /// </summary>
    internal class ImagePropertyChangedCommand : ICommand
    {
        private ReportImage l_ReportImage;
        private string l_PropertyName;
        private string l_ParentPropertyName;
        private object l_OldValue;
        private object l_NewValue;

        public ImagePropertyChangedCommand(ReportImage aReportImage, string aPropertyName, string aParentPropertyName, object aOldValue, object aNewValue)
        {
            l_ReportImage = aReportImage;
            l_PropertyName = aPropertyName;
            l_ParentPropertyName = aParentPropertyName;
            l_OldValue = aOldValue;
            l_NewValue = aNewValue;
        }

        /// <summary>
        /// Filled by GetReportImageObject and read by the SetValue call after it; it holds null
        /// when no property of the given name and return type is found, and SetValue then throws.
        /// </summary>
        private System.Reflection.PropertyInfo reportTextBoxPropertyInfo;

        public void Execute()
        {
            object myobject = GetReportImageObject();

            reportTextBoxPropertyInfo.SetValue(myobject, l_NewValue, null);
        }

        private object GetReportImageObject()
        {
            Type myreporttextbox = typeof(ReportImage);
            // DeclaredOnly limits this first lookup to properties declared on ReportImage itself,
            // not inherited ones; the nested cases below replace its result.
            reportTextBoxPropertyInfo = myreporttextbox.GetProperty(l_PropertyName, System.Reflection.BindingFlags.Public |
                                               System.Reflection.BindingFlags.Instance |
                                               System.Reflection.BindingFlags.DeclaredOnly);
            object myobject = l_ReportImage;

            //Jika reporttextbox nested property
            switch (l_PropertyName)
            {
              
                // Cases that only break keep the image as the target, with the lookup above.
                case "Size":
                    //tidak perlu
                    break;
                case "Width":
                case "Height":
                    // Example: PropertyName "Height" targets the object returned by Size and
                    // matches only a Height property whose type is exactly Double.
                    myreporttextbox = l_ReportImage.Size.GetType();
                    reportTextBoxPropertyInfo = myreporttextbox.GetProperty(l_PropertyName, typeof(Double));
                    myobject = l_ReportImage.Size;
                    break;
              
                case "Color":
                    //tidak perlu
                    break;
                case "Default":
                case "Left":
                case "Right":
                case "Top":
                case "Bottom":
                    // Left, Right, Top, Bottom and Default exist on several nested objects, so the
                    // parent name chooses one; for example "Left" under "Padding" resolves to an
                    // Int32 Left on the Padding object.
                    if (l_ParentPropertyName == "Location")
                    {
                        myreporttextbox = l_ReportImage.Location.GetType();
                        reportTextBoxPropertyInfo = myreporttextbox.GetProperty(l_PropertyName, typeof(Double));
                        myobject = l_ReportImage.Location;
                    }
                    else if (l_ParentPropertyName == "Padding")
                    {
                        myreporttextbox = l_ReportImage.Padding.GetType();
                        reportTextBoxPropertyInfo = myreporttextbox.GetProperty(l_PropertyName, typeof(Int32));
                        myobject = l_ReportImage.Padding;
                    }
                    else if (l_ParentPropertyName == "BorderWidth")
                    {
                        myreporttextbox = l_ReportImage.BorderWidth.GetType();
                        reportTextBoxPropertyInfo = myreporttextbox.GetProperty(l_PropertyName, typeof(string));
                        myobject = l_ReportImage.BorderWidth;
                    }
                    else if (l_ParentPropertyName == "BorderStyle")
                    {
                        myreporttextbox = l_ReportImage.BorderStyle.GetType();
                        reportTextBoxPropertyInfo = myreporttextbox.GetProperty(l_PropertyName, typeof(string));
                        myobject = l_ReportImage.BorderStyle;
                    }
                    else
                    {
                        // Any other parent name, null included, lands on BorderColor with a
                        // Color-typed lookup.
                        myreporttextbox = l_ReportImage.BorderColor.GetType();
                        reportTextBoxPropertyInfo = myreporttextbox.GetProperty(l_PropertyName, typeof(System.Drawing.Color));
                        myobject = l_ReportImage.BorderColor;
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

            return myobject;
        }

        public void UnExecute()
        {
            object myobject = GetReportImageObject();


            reportTextBoxPropertyInfo.SetValue(myobject, l_OldValue, null);
        }
    }
}
