using System.Collections.Generic;
using System.Windows.Forms;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    partial class frmRptSysNew : JALRABEXFormBase
    {
        private string GetValueForMultiSelectGridTextBox(List<ReportDataGridViewTextBox> aCheckControlList, string attributeName)
        {
            string _attributeValue = "";
            if (aCheckControlList.Count > 0)
            {
                ReportDataGridViewTextBox aTaldevoDataGridViewTextBoxColumn = aCheckControlList[0];
                switch (attributeName)
                {
                    case "PrintOnPage": _attributeValue = aTaldevoDataGridViewTextBoxColumn.PrintOnPage; break;
                    case "ShowOnGst": _attributeValue = aTaldevoDataGridViewTextBoxColumn.ShowOnGst; break;
                    case "LocalGstItem": _attributeValue = aTaldevoDataGridViewTextBoxColumn.LocalGstItem; break;
                    case "Size.Height": _attributeValue = aTaldevoDataGridViewTextBoxColumn.Size.Height.ToString(); break;
                    case "Size.Width": _attributeValue = aTaldevoDataGridViewTextBoxColumn.Size.Width.ToString(); break;
                    case "Font.FontFamily": _attributeValue = aTaldevoDataGridViewTextBoxColumn.Font.FontFamily.ToString(); break;
                    case "Font.FontSize": _attributeValue = aTaldevoDataGridViewTextBoxColumn.Font.FontSize.ToString(); break;
                    case "Font.FontWeight": _attributeValue = aTaldevoDataGridViewTextBoxColumn.Font.FontWeight.ToString(); break;
                    case "Font.FontStyle": _attributeValue = aTaldevoDataGridViewTextBoxColumn.Font.FontStyle.ToString(); break;
                    case "Font.TextDecoration": _attributeValue = aTaldevoDataGridViewTextBoxColumn.Font.TextDecoration.ToString(); break;
                    case "Color": _attributeValue = System.Drawing.ColorTranslator.ToHtml(aTaldevoDataGridViewTextBoxColumn.Color).ToString(); break;
                    case "UsedAlternateBackColor": _attributeValue = aTaldevoDataGridViewTextBoxColumn.UsedAlternateBackColor.ToString(); break;
                    case "FirstColor": _attributeValue = System.Drawing.ColorTranslator.ToHtml(aTaldevoDataGridViewTextBoxColumn.FirstColor).ToString(); break;
                    case "SecondColor": _attributeValue = System.Drawing.ColorTranslator.ToHtml(aTaldevoDataGridViewTextBoxColumn.SecondColor).ToString(); break;
                    case "Padding.Left": _attributeValue = aTaldevoDataGridViewTextBoxColumn.Padding.Left.ToString(); break;
                    case "Padding.Right": _attributeValue = aTaldevoDataGridViewTextBoxColumn.Padding.Right.ToString(); break;
                    case "Padding.Top": _attributeValue = aTaldevoDataGridViewTextBoxColumn.Padding.Top.ToString(); break;
                    case "Padding.Bottom": _attributeValue = aTaldevoDataGridViewTextBoxColumn.Padding.Bottom.ToString(); break;
                    case "TextAlign": _attributeValue = aTaldevoDataGridViewTextBoxColumn.TextAlign.ToString(); break;
                    case "HideOnZeroAmount": _attributeValue = aTaldevoDataGridViewTextBoxColumn.HideOnZeroAmount.ToString(); break;
                    case "BorderStyle.Default": _attributeValue = aTaldevoDataGridViewTextBoxColumn.BorderStyle.Default.ToString(); break;
                    case "BorderStyle.Left": _attributeValue = aTaldevoDataGridViewTextBoxColumn.BorderStyle.Left.ToString(); break;
                    case "BorderStyle.Right": _attributeValue = aTaldevoDataGridViewTextBoxColumn.BorderStyle.Right.ToString(); break;
                    case "BorderStyle.Top": _attributeValue = aTaldevoDataGridViewTextBoxColumn.BorderStyle.Top.ToString(); break;
                    case "BorderStyle.Bottom": _attributeValue = aTaldevoDataGridViewTextBoxColumn.BorderStyle.Bottom.ToString(); break;
                    case "BorderWidth.Default": _attributeValue = aTaldevoDataGridViewTextBoxColumn.BorderWidth.Default.ToString(); break;
                    case "BorderWidth.Left": _attributeValue = aTaldevoDataGridViewTextBoxColumn.BorderWidth.Left.ToString(); break;
                    case "BorderWidth.Right": _attributeValue = aTaldevoDataGridViewTextBoxColumn.BorderWidth.Right.ToString(); break;
                    case "BorderWidth.Top": _attributeValue = aTaldevoDataGridViewTextBoxColumn.BorderWidth.Top.ToString(); break;
                    case "BorderWidth.Bottom": _attributeValue = aTaldevoDataGridViewTextBoxColumn.BorderWidth.Bottom.ToString(); break;
                    case "VerticalAlign": _attributeValue = aTaldevoDataGridViewTextBoxColumn.VerticalAlign.ToString(); break;
                    default: break;
                }
            }
            for (int i = 1; i < aCheckControlList.Count; i++)
            {
                ReportDataGridViewTextBox aTaldevoDataGridViewTextBoxColumn = aCheckControlList[i];
                switch (attributeName)
                {
                    case "PrintOnPage": if (_attributeValue.ToString() != aTaldevoDataGridViewTextBoxColumn.PrintOnPage.ToString()) { if (aTaldevoDataGridViewTextBoxColumn.PrintOnPage.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "ShowOnGst": if (_attributeValue.ToString() != aTaldevoDataGridViewTextBoxColumn.ShowOnGst.ToString()) { if (aTaldevoDataGridViewTextBoxColumn.ShowOnGst.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "LocalGstItem": if (_attributeValue.ToString() != aTaldevoDataGridViewTextBoxColumn.LocalGstItem.ToString()) { if (aTaldevoDataGridViewTextBoxColumn.LocalGstItem.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "Size.Height": if (_attributeValue.ToString() != aTaldevoDataGridViewTextBoxColumn.Size.Height.ToString()) { if (aTaldevoDataGridViewTextBoxColumn.Size.Height.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "Size.Width": if (_attributeValue.ToString() != aTaldevoDataGridViewTextBoxColumn.Size.Width.ToString()) { if (aTaldevoDataGridViewTextBoxColumn.Size.Height.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "Font.FontFamily": if (_attributeValue.ToString() != aTaldevoDataGridViewTextBoxColumn.Font.FontFamily.ToString()) { if (aTaldevoDataGridViewTextBoxColumn.Font.FontFamily.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "Font.FontSize": if (_attributeValue.ToString() != aTaldevoDataGridViewTextBoxColumn.Font.FontSize.ToString()) { if (aTaldevoDataGridViewTextBoxColumn.Font.FontSize.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "Font.FontStyle": if (_attributeValue.ToString() != aTaldevoDataGridViewTextBoxColumn.Font.FontStyle.ToString()) { if (aTaldevoDataGridViewTextBoxColumn.Font.FontStyle.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "Font.TextDecoration": if (_attributeValue.ToString() != aTaldevoDataGridViewTextBoxColumn.Font.TextDecoration.ToString()) { if (aTaldevoDataGridViewTextBoxColumn.Font.TextDecoration.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "Font.FontWeight": if (_attributeValue.ToString() != aTaldevoDataGridViewTextBoxColumn.Font.FontWeight.ToString()) { if (aTaldevoDataGridViewTextBoxColumn.Font.FontWeight.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "Color": if (_attributeValue.ToString() != System.Drawing.ColorTranslator.ToHtml(aTaldevoDataGridViewTextBoxColumn.Color).ToString()) return System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.Black).ToString(); break;
                    case "UsedAlternateBackColor": if (_attributeValue.ToString() != aTaldevoDataGridViewTextBoxColumn.UsedAlternateBackColor.ToString()) { if (aTaldevoDataGridViewTextBoxColumn.UsedAlternateBackColor.GetType() == typeof(string)) return string.Empty; else return "False"; } break;
                    case "FirstColor": if (_attributeValue.ToString() != System.Drawing.ColorTranslator.ToHtml(aTaldevoDataGridViewTextBoxColumn.FirstColor).ToString()) return System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.White).ToString(); break;
                    case "SecondColor": if (_attributeValue.ToString() != System.Drawing.ColorTranslator.ToHtml(aTaldevoDataGridViewTextBoxColumn.SecondColor).ToString()) return System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.White).ToString();
                        break;
                    case "Padding.Left": if (_attributeValue.ToString() != aTaldevoDataGridViewTextBoxColumn.Padding.Left.ToString()) { if (aTaldevoDataGridViewTextBoxColumn.Padding.Left.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "Padding.Right": if (_attributeValue.ToString() != aTaldevoDataGridViewTextBoxColumn.Padding.Right.ToString()) { if (aTaldevoDataGridViewTextBoxColumn.Padding.Right.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "Padding.Top": if (_attributeValue.ToString() != aTaldevoDataGridViewTextBoxColumn.Padding.Top.ToString()) { if (aTaldevoDataGridViewTextBoxColumn.Padding.Top.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "Padding.Bottom": if (_attributeValue.ToString() != aTaldevoDataGridViewTextBoxColumn.Padding.Bottom.ToString()) { if (aTaldevoDataGridViewTextBoxColumn.Padding.Bottom.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "TextAlign": if (_attributeValue.ToString() != aTaldevoDataGridViewTextBoxColumn.TextAlign.ToString()) { if (aTaldevoDataGridViewTextBoxColumn.TextAlign.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "HideOnZeroAmount": if (_attributeValue.ToString() != aTaldevoDataGridViewTextBoxColumn.HideOnZeroAmount.ToString()) { if (aTaldevoDataGridViewTextBoxColumn.HideOnZeroAmount.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "BorderStyle.Default": if (_attributeValue.ToString() != aTaldevoDataGridViewTextBoxColumn.BorderStyle.Default.ToString()) { if (aTaldevoDataGridViewTextBoxColumn.BorderStyle.Default.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "BorderStyle.Left": if (_attributeValue.ToString() != aTaldevoDataGridViewTextBoxColumn.BorderStyle.Left.ToString()) { if (aTaldevoDataGridViewTextBoxColumn.BorderStyle.Left.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "BorderStyle.Right": if (_attributeValue.ToString() != aTaldevoDataGridViewTextBoxColumn.BorderStyle.Right.ToString()) { if (aTaldevoDataGridViewTextBoxColumn.BorderStyle.Right.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "BorderStyle.Top": if (_attributeValue.ToString() != aTaldevoDataGridViewTextBoxColumn.BorderStyle.Top.ToString()) { if (aTaldevoDataGridViewTextBoxColumn.BorderStyle.Top.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "BorderStyle.Bottom": if (_attributeValue.ToString() != aTaldevoDataGridViewTextBoxColumn.BorderStyle.Bottom.ToString()) { if (aTaldevoDataGridViewTextBoxColumn.BorderStyle.Bottom.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "BorderWidth.Default": if (_attributeValue.ToString() != aTaldevoDataGridViewTextBoxColumn.BorderWidth.Default.ToString()) { if (aTaldevoDataGridViewTextBoxColumn.BorderWidth.Default.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "BorderWidth.Left": if (_attributeValue.ToString() != aTaldevoDataGridViewTextBoxColumn.BorderWidth.Left.ToString()) { if (aTaldevoDataGridViewTextBoxColumn.BorderWidth.Left.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "BorderWidth.Right": if (_attributeValue.ToString() != aTaldevoDataGridViewTextBoxColumn.BorderWidth.Right.ToString()) { if (aTaldevoDataGridViewTextBoxColumn.BorderWidth.Right.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "BorderWidth.Top": if (_attributeValue.ToString() != aTaldevoDataGridViewTextBoxColumn.BorderWidth.Top.ToString()) { if (aTaldevoDataGridViewTextBoxColumn.BorderWidth.Top.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "BorderWidth.Bottom": if (_attributeValue.ToString() != aTaldevoDataGridViewTextBoxColumn.BorderWidth.Bottom.ToString()) { if (aTaldevoDataGridViewTextBoxColumn.BorderWidth.Bottom.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "VerticalAlign": if (_attributeValue.ToString() != aTaldevoDataGridViewTextBoxColumn.VerticalAlign.ToString()) { if (aTaldevoDataGridViewTextBoxColumn.VerticalAlign.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    default: break;
                }
            }
            return _attributeValue;
        }
    }
}
