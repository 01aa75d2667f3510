/*
 * Undoable change of one property of a ReportImage, applied through reflection with the same
 * pattern as the text box command. GetReportImageObject picks the object that owns the named
 * property, either the image or its Size, BorderColor, Padding, BorderWidth or BorderStyle. It
 * stores the matching PropertyInfo in a field and returns that owner, and Execute or UnExecute
 * then writes the new or old value into it. Property and parent names are compared with the PN_
 * constants of ReportImage. An edge name under a parent that matches none of the listed ones keeps
 * the default lookup on the image.
 */
using System.Drawing;
using System.Reflection;

namespace JALRABEX.Utility
{
    #region Image Property Value Changed Command
    class ImagePropertyChangedCommand : ICommand
    {
        ReportImage l_ReportImage;
        string l_PropertyName;
        object l_OldValue;
        object l_NewValue;
        string l_ParentPropertyName;
        /// <summary>
        /// Overwritten on every lookup and read immediately after it by Execute or UnExecute.
        /// </summary>
        PropertyInfo reportImagePropertyInfo;

        public ImagePropertyChangedCommand(ReportImage aReportImage, string aPropertyName, string aParentPropertyName, object aOldValue, object aNewValue)
        {
            l_ReportImage = aReportImage;
            l_PropertyName = aPropertyName;
            l_OldValue = aOldValue;
            l_NewValue = aNewValue;
            l_ParentPropertyName = aParentPropertyName;
        }

        public void Execute()
        {
            object imgCommandObj = GetReportImageObject();
            reportImagePropertyInfo.SetValue(imgCommandObj, l_NewValue, null);
        }

        private object GetReportImageObject()
        {
            var imgCommandType = typeof(ReportImage);
            // Default lookup: a public instance property declared on ReportImage itself. Inherited
            // properties are excluded, and the cases below replace this where needed.
            reportImagePropertyInfo = imgCommandType.GetProperty(l_PropertyName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            object imgCommandObj = l_ReportImage;
            switch (l_PropertyName)
            {
                case ReportImage.PN_Width:
                case ReportImage.PN_Height:
                    imgCommandType = l_ReportImage.Size.GetType();
                    // On sub-objects the lookup uses the name alone, so any public property of
                    // that name matches, whatever its type.
                    reportImagePropertyInfo = imgCommandType.GetProperty(l_PropertyName);
                    imgCommandObj = l_ReportImage.Size;
                    break;
                case ReportImage.PN_BorderColor:
                    imgCommandType = l_ReportImage.BorderColor.GetType();
                    reportImagePropertyInfo = imgCommandType.GetProperty(l_PropertyName);
                    imgCommandObj = l_ReportImage.BorderColor;
                    break;
                case ReportImage.PN_N_Point:
                    // GetProperty with only a name also searches inherited public members and
                    // static ones, so this name may resolve to a property of a base type of
                    // ReportImage.
                    reportImagePropertyInfo = imgCommandType.GetProperty(l_PropertyName);
                    break;
                case ReportImage.PN_Default:
                case ReportImage.PN_Left:
                case ReportImage.PN_Right:
                case ReportImage.PN_Top:
                case ReportImage.PN_Bottom:
                    // A parent that matches none of the names below, Location included, leaves the
                    // lookup on the image itself.
                    if (l_ParentPropertyName == ReportImage.PN_Location)
                    {
                    }
                    else if (l_ParentPropertyName == ReportImage.PN_Padding)
                    {
                        imgCommandType = l_ReportImage.Padding.GetType();
                        reportImagePropertyInfo = imgCommandType.GetProperty(l_PropertyName);
                        imgCommandObj = l_ReportImage.Padding;
                    }
                    else if (l_ParentPropertyName == ReportImage.PN_BorderWidth)
                    {
                        imgCommandType = l_ReportImage.BorderWidth.GetType();
                        reportImagePropertyInfo = imgCommandType.GetProperty(l_PropertyName);
                        imgCommandObj = l_ReportImage.BorderWidth;
                    }
                    else if (l_ParentPropertyName == ReportImage.PN_BorderStyle)
                    {
                        imgCommandType = l_ReportImage.BorderStyle.GetType();
                        reportImagePropertyInfo = imgCommandType.GetProperty(l_PropertyName);
                        imgCommandObj = l_ReportImage.BorderStyle;
                    }
                    else if (l_ParentPropertyName == ReportImage.PN_BorderColor)
                    {
                        imgCommandType = l_ReportImage.BorderColor.GetType();
                        // Same object as the PN_BorderColor case above, but here only a
                        // Color-typed property of that name matches.
                        reportImagePropertyInfo = imgCommandType.GetProperty(l_PropertyName, typeof(Color));
                        imgCommandObj = l_ReportImage.BorderColor;
                    }
                    break;
                case ReportImage.PN_Padding: break;
                case ReportImage.PN_BorderStyle:
                    break;
                case ReportImage.PN_BorderWidth:
                    break;
                case ReportImage.PN_Location: break;
                case ReportImage.PN_Size: break;
            }
            // Returns the owner that the cached PropertyInfo belongs to; the caller uses the two
            // together.
            return imgCommandObj;
        }

        public void UnExecute()
        {
            object imgCommandObj = GetReportImageObject();
            // Repeats the lookup, so undo needs no earlier Execute on this instance.
            reportImagePropertyInfo.SetValue(imgCommandObj, l_OldValue, null);
        }
    }//End of Class ImagePropertyChangedCommand
    #endregion
}
