/*
 * Changes one property of a ReportLine by reflection and restores the old value on undo.
 * GetReportLineObject picks the PropertyInfo, kept in a field, and the target object. The target
 * is the line itself, its Size for Width and Height, its Location or BorderColor for side names,
 * or its EndPoint for Horizontal and Vertical. Execute and UnExecute run that lookup right before
 * SetValue, since SetValue uses the field the lookup fills.
 */
using System;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Commandpattern for ReportController
    /// http://en.wikipedia.org/wiki/Command_pattern
    /// </summary>
    internal class LinePropertyChangedCommand : ICommand
    {
        private ReportLine l_ReportLine;
        private string l_PropertyName;
        private string l_ParentPropertyName;
        private object l_OldValue;
        private object l_NewValue;

        public LinePropertyChangedCommand(ReportLine aReportLine, string aPropertyName, string aParentPropertyName, object aOldValue, object aNewValue)
        {
            l_ReportLine = aReportLine;
            l_PropertyName = aPropertyName;
            l_ParentPropertyName = aParentPropertyName;
            l_OldValue = aOldValue;
            l_NewValue = aNewValue;
        }

        /// <summary>
        /// Shared between the lookup and the SetValue that follows it; it is null when nothing
        /// matches the name and type, and SetValue then throws.
        /// </summary>
        private System.Reflection.PropertyInfo reportTextBoxPropertyInfo;

        public void Execute()
        {
            object myobject = GetReportLineObject();

            reportTextBoxPropertyInfo.SetValue(myobject, l_NewValue, null);
        }

        private object GetReportLineObject()
        {
            Type myreportLine = typeof(ReportLine);
            // Only properties declared on ReportLine itself are found here; any case below that
            // reassigns the field discards this result.
            reportTextBoxPropertyInfo = myreportLine.GetProperty(l_PropertyName, System.Reflection.BindingFlags.Public |
                                               System.Reflection.BindingFlags.Instance |
                                               System.Reflection.BindingFlags.DeclaredOnly);
            object myobject = l_ReportLine;

            //Jika reporttextbox nested property
            switch (l_PropertyName)
            {
                case "FontHeight":
                    //tidak perlu
                    break;
                case "Size":
                    //tidak perlu
                    break;
                case "Width":
                case "Height":
                    // Width and Height go to the Size object and match only Double-typed
                    // properties.
                    myreportLine = l_ReportLine.Size.GetType();
                    reportTextBoxPropertyInfo = myreportLine.GetProperty(l_PropertyName, typeof(Double));
                    myobject = l_ReportLine.Size;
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
                    // For side names only a "Location" parent picks Location; every other parent
                    // value, null included, resolves against BorderColor with a Color return type.
                    if (l_ParentPropertyName == "Location")
                    {
                        myreportLine = l_ReportLine.Location.GetType();
                        reportTextBoxPropertyInfo = myreportLine.GetProperty(l_PropertyName, typeof(Double));
                        myobject = l_ReportLine.Location;
                    }
                    
                    else
                    {
                        myreportLine = l_ReportLine.BorderColor.GetType();
                        reportTextBoxPropertyInfo = myreportLine.GetProperty(l_PropertyName, typeof(System.Drawing.Color));
                        myobject = l_ReportLine.BorderColor;
                    }
                    break;
                case "Horizontal":
                case "Vertical":
                    // Example: "Horizontal" targets the object returned by EndPoint and needs a
                    // Double-typed Horizontal property there.
                    myreportLine = l_ReportLine.EndPoint.GetType();
                    reportTextBoxPropertyInfo = myreportLine.GetProperty(l_PropertyName, typeof(Double));
                    myobject = l_ReportLine.EndPoint;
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
            object myobject = GetReportLineObject();


            // The lookup is repeated here, so undo works even if Execute was never called on this
            // instance.
            reportTextBoxPropertyInfo.SetValue(myobject, l_OldValue, null);
        }
    }
}
