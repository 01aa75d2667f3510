/*
 * Undoable change of one property of a ReportTextBox, applied through reflection.
 * GetReporTextBoxObject works out from the property name, and for edge names from the parent name,
 * whether the property belongs to the text box or to its Font, Size, Padding, BorderWidth,
 * BorderStyle or BorderColor object. It caches the matching PropertyInfo and returns that owner.
 * Execute then writes the new value and UnExecute the old one through the cached PropertyInfo, so
 * each runs the lookup first. Names are compared with the PN_ constants of ReportTextBox.
 */
using System.Drawing;
using System.Reflection;

namespace JALRABEX.Utility
{
    #region TextBox Property Value Changed Command
    class TextBoxPropertyChangedCommand : ICommand
    {
        ReportTextBox l_ReportTextBox;
        string l_PropertyName;
        string l_ParentPropertyName;
        object l_OldValue;
        object l_NewValue;
        /// <summary>
        /// Set by each call of GetReporTextBoxObject and used by the SetValue right after it.
        /// </summary>
        PropertyInfo reportTextBoxPropertyInfo;

        #region Constructor
        public TextBoxPropertyChangedCommand(ReportTextBox aReportTextBox, string aPropertyName, string aParentPropertyName, object aOldValue, object aNewValue)
        {
            l_ReportTextBox = aReportTextBox;
            l_PropertyName = aPropertyName;
            l_ParentPropertyName = aParentPropertyName;
            l_OldValue = aOldValue;
            l_NewValue = aNewValue;
        }
        #endregion

        #region Execute
        public void Execute()
        {
            object tbCommandObj = GetReporTextBoxObject();
            reportTextBoxPropertyInfo.SetValue(tbCommandObj, l_NewValue, null);
        }

        private object GetReporTextBoxObject()
        {
            var tbCommandType = typeof(ReportTextBox);
            // Default lookup: a public instance property declared on ReportTextBox itself, not
            // inherited. Names like PN_TextAlign and PN_Color keep it.
            reportTextBoxPropertyInfo = tbCommandType.GetProperty(l_PropertyName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            object tbCommandObj = l_ReportTextBox;
            switch (l_PropertyName)
            {
                case ReportTextBox.PN_TextAlign:
                    break;
                case ReportTextBox.PN_FontFamily:
                case ReportTextBox.PN_FontSize:
                case ReportTextBox.PN_FontStyle:
                case ReportTextBox.PN_FontWeight:
                case ReportTextBox.PN_TextDecoration:
                    // Font-related names resolve on the Font object's runtime type, and the value
                    // is written into that Font object, not into the text box.
                    tbCommandType = l_ReportTextBox.Font.GetType();
                    reportTextBoxPropertyInfo = tbCommandType.GetProperty(l_PropertyName);
                    tbCommandObj = l_ReportTextBox.Font;
                    break;
                case ReportTextBox.PN_Width:
                case ReportTextBox.PN_Height:
                    tbCommandType = l_ReportTextBox.Size.GetType();
                    // Name-only lookup: any public property of this name on Size's runtime type
                    // matches, whatever its type.
                    reportTextBoxPropertyInfo = tbCommandType.GetProperty(l_PropertyName);
                    tbCommandObj = l_ReportTextBox.Size;
                    break;
                case ReportTextBox.PN_Color:
                    break;
                case ReportTextBox.PN_Default:
                case ReportTextBox.PN_Left:
                case ReportTextBox.PN_Right:
                case ReportTextBox.PN_Top:
                case ReportTextBox.PN_Bottom:
                    // Edge names occur under several parents, so the parent name chooses the
                    // owner. Under Location, the lookup stays on the text box.
                    if (l_ParentPropertyName == ReportTextBox.PN_Location)
                    {
                    }
                    else if (l_ParentPropertyName == ReportTextBox.PN_Padding)
                    {
                        tbCommandType = l_ReportTextBox.Padding.GetType();
                        reportTextBoxPropertyInfo = tbCommandType.GetProperty(l_PropertyName);
                        tbCommandObj = l_ReportTextBox.Padding;
                    }
                    else if (l_ParentPropertyName == ReportTextBox.PN_BorderWidth)
                    {
                        tbCommandType = l_ReportTextBox.BorderWidth.GetType();
                        reportTextBoxPropertyInfo = tbCommandType.GetProperty(l_PropertyName);
                        tbCommandObj = l_ReportTextBox.BorderWidth;
                    }
                    else if (l_ParentPropertyName == ReportTextBox.PN_BorderStyle)
                    {
                        tbCommandType = l_ReportTextBox.BorderStyle.GetType();
                        reportTextBoxPropertyInfo = tbCommandType.GetProperty(l_PropertyName);
                        tbCommandObj = l_ReportTextBox.BorderStyle;
                    }
                    else
                    {
                        // Every parent not handled above falls through to BorderColor, and only a
                        // Color-typed property there matches.
                        tbCommandType = l_ReportTextBox.BorderColor.GetType();
                        reportTextBoxPropertyInfo = tbCommandType.GetProperty(l_PropertyName, typeof(Color));
                        tbCommandObj = l_ReportTextBox.BorderColor;
                    }
                    break;
                case ReportTextBox.PN_Padding: break;
                case ReportTextBox.PN_BorderStyle: break;
                case ReportTextBox.PN_Location: break;
                case ReportTextBox.PN_Size: break;
            }
            // Returns the object that the cached PropertyInfo is meant to be applied to.
            return tbCommandObj;
        }
        #endregion

        #region UnExecute
        public void UnExecute()
        {
            object tbCommandObj = GetReporTextBoxObject();
            // Uses a fresh lookup, so undo does not depend on an earlier Execute of this instance.
            reportTextBoxPropertyInfo.SetValue(tbCommandObj, l_OldValue, null);
        }
        #endregion
    }//End of TextBoxPropertyChangedCommand
    #endregion
}
