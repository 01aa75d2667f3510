/*
 * Undoable change of one property of a ReportLine, applied through reflection. GetReportLineObject
 * decides from the property name, and for edge names from the parent name, whether the property
 * belongs to the line or to its Size, BorderColor, Padding, BorderWidth or BorderStyle. It stores
 * the matching PropertyInfo in a field and returns that owner. Execute writes the new value and
 * UnExecute the old one through that field, each right after its own lookup. Names are compared
 * with the PN_ constants of ReportLine.
 */
using System.Drawing;
using System.Reflection;

namespace JALRABEX.Utility
{
    #region Shape Property Value Changed Command
    class LinePropertyChangedCommand : ICommand
    {
        ReportLine l_ReportLine;
        string l_PropertyName;
        object l_OldValue;
        object l_NewValue;
        string l_ParentPropertyName;
        /// <summary>
        /// Filled in by GetReportLineObject and read by the SetValue call that follows it; empty
        /// until the first Execute or UnExecute.
        /// </summary>
        PropertyInfo reportLinePropertyInfo;
        public LinePropertyChangedCommand(ReportLine aReportLine, string aPropertyName, string aParentPropertyName, object aOldValue, object aNewValue)
        {
            l_ReportLine = aReportLine;
            l_PropertyName = aPropertyName;
            l_OldValue = aOldValue;
            l_NewValue = aNewValue;
            l_ParentPropertyName = aParentPropertyName;
        }
        public void Execute()
        {
            object shpCommandObj = GetReportLineObject();
            reportLinePropertyInfo.SetValue(shpCommandObj, l_NewValue, null);
        }
        private object GetReportLineObject()
        {
            var shpCommandType = typeof(ReportLine);
            // Default lookup: a public instance property declared on ReportLine itself, not
            // inherited. Location, Size, Padding, BorderStyle and BorderWidth keep it unchanged.
            reportLinePropertyInfo = shpCommandType.GetProperty(l_PropertyName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            object shpCommandObj = l_ReportLine;
            switch (l_PropertyName)
            {
                case ReportLine.PN_Location: break;
                case ReportLine.PN_Size: break;
                case ReportLine.PN_Width:
                case ReportLine.PN_Height:
                    shpCommandType = l_ReportLine.Size.GetType();
                    // The lookup on Size uses the name alone, so any public property of that name
                    // on Size's runtime type matches.
                    reportLinePropertyInfo = shpCommandType.GetProperty(l_PropertyName);
                    shpCommandObj = l_ReportLine.Size;
                    break;
                case ReportLine.PN_BorderColor:
                    shpCommandType = l_ReportLine.BorderColor.GetType();
                    reportLinePropertyInfo = shpCommandType.GetProperty(l_PropertyName);
                    shpCommandObj = l_ReportLine.BorderColor;
                    break;
                case ReportLine.PN_N_Point:
                    // A name-only GetProperty also finds inherited and static public properties,
                    // which the default DeclaredOnly lookup above excludes.
                    reportLinePropertyInfo = shpCommandType.GetProperty(l_PropertyName);
                    break;
                case ReportLine.PN_Default:
                case ReportLine.PN_Left:
                case ReportLine.PN_Right:
                case ReportLine.PN_Top:
                case ReportLine.PN_Bottom:
                    // Location, or a parent matching none of the branches, leaves the default
                    // lookup on the line.
                    if (l_ParentPropertyName == ReportLine.PN_Location)
                    {
                    }
                    else if (l_ParentPropertyName == ReportLine.PN_Padding)
                    {
                        shpCommandType = l_ReportLine.Padding.GetType();
                        reportLinePropertyInfo = shpCommandType.GetProperty(l_PropertyName);
                        shpCommandObj = l_ReportLine.Padding;
                    }
                    else if (l_ParentPropertyName == ReportLine.PN_BorderWidth)
                    {
                        shpCommandType = l_ReportLine.BorderWidth.GetType();
                        reportLinePropertyInfo = shpCommandType.GetProperty(l_PropertyName);
                        shpCommandObj = l_ReportLine.BorderWidth;
                    }
                    else if (l_ParentPropertyName == ReportLine.PN_BorderStyle)
                    {
                        shpCommandType = l_ReportLine.BorderStyle.GetType();
                        reportLinePropertyInfo = shpCommandType.GetProperty(l_PropertyName);
                        shpCommandObj = l_ReportLine.BorderStyle;
                    }
                    else if (l_ParentPropertyName == ReportLine.PN_BorderColor)
                    {
                        shpCommandType = l_ReportLine.BorderColor.GetType();
                        // Only a Color-typed property of this name matches, unlike the name-only
                        // lookup in the PN_BorderColor case above.
                        reportLinePropertyInfo = shpCommandType.GetProperty(l_PropertyName, typeof(Color));
                        shpCommandObj = l_ReportLine.BorderColor;
                    }
                    break;
                case ReportLine.PN_Padding: break;
                case ReportLine.PN_BorderStyle: break;
                case ReportLine.PN_BorderWidth:
                    break;
            }
            // Returns the owner that the cached PropertyInfo applies to.
            return shpCommandObj;
        }
        public void UnExecute()
        {
            object shpCommandObj = GetReportLineObject();
            // Looks the property up again, so undo works whether or not Execute ran before on this
            // instance.
            reportLinePropertyInfo.SetValue(shpCommandObj, l_OldValue, null);
        }
    }//End of Class LinePropertyChangedCommand
    #endregion
}
