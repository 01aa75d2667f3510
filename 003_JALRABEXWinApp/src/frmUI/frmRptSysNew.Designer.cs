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
                ReportDataGridViewTextBox firstTextBox = aCheckControlList[0];
                switch (attributeName)
                {
                    case "PrintOnPage": _attributeValue = firstTextBox.PrintOnPage; break;
                    case "ShowOnGst": _attributeValue = firstTextBox.ShowOnGst; break;
                    case "LocalGstItem": _attributeValue = firstTextBox.LocalGstItem; break;
                    case "Size.Height": _attributeValue = firstTextBox.Size.Height.ToString(); break;
                    case "Size.Width": _attributeValue = firstTextBox.Size.Width.ToString(); break;
                    case "Font.FontFamily": _attributeValue = firstTextBox.Font.FontFamily.ToString(); break;
                    case "Font.FontSize": _attributeValue = firstTextBox.Font.FontSize.ToString(); break;
                    case "Font.FontWeight": _attributeValue = firstTextBox.Font.FontWeight.ToString(); break;
                    case "Font.FontStyle": _attributeValue = firstTextBox.Font.FontStyle.ToString(); break;
                    case "Font.TextDecoration": _attributeValue = firstTextBox.Font.TextDecoration.ToString(); break;
                    case "Color": _attributeValue = System.Drawing.ColorTranslator.ToHtml(firstTextBox.Color).ToString(); break;
                    case "UsedAlternateBackColor": _attributeValue = firstTextBox.UsedAlternateBackColor.ToString(); break;
                    case "FirstColor": _attributeValue = System.Drawing.ColorTranslator.ToHtml(firstTextBox.FirstColor).ToString(); break;
                    case "SecondColor": _attributeValue = System.Drawing.ColorTranslator.ToHtml(firstTextBox.SecondColor).ToString(); break;
                    case "Padding.Left": _attributeValue = firstTextBox.Padding.Left.ToString(); break;
                    case "Padding.Right": _attributeValue = firstTextBox.Padding.Right.ToString(); break;
                    case "Padding.Top": _attributeValue = firstTextBox.Padding.Top.ToString(); break;
                    case "Padding.Bottom": _attributeValue = firstTextBox.Padding.Bottom.ToString(); break;
                    case "TextAlign": _attributeValue = firstTextBox.TextAlign.ToString(); break;
                    case "HideOnZeroAmount": _attributeValue = firstTextBox.HideOnZeroAmount.ToString(); break;
                    case "BorderStyle.Default": _attributeValue = firstTextBox.BorderStyle.Default.ToString(); break;
                    case "BorderStyle.Left": _attributeValue = firstTextBox.BorderStyle.Left.ToString(); break;
                    case "BorderStyle.Right": _attributeValue = firstTextBox.BorderStyle.Right.ToString(); break;
                    case "BorderStyle.Top": _attributeValue = firstTextBox.BorderStyle.Top.ToString(); break;
                    case "BorderStyle.Bottom": _attributeValue = firstTextBox.BorderStyle.Bottom.ToString(); break;
                    case "BorderWidth.Default": _attributeValue = firstTextBox.BorderWidth.Default.ToString(); break;
                    case "BorderWidth.Left": _attributeValue = firstTextBox.BorderWidth.Left.ToString(); break;
                    case "BorderWidth.Right": _attributeValue = firstTextBox.BorderWidth.Right.ToString(); break;
                    case "BorderWidth.Top": _attributeValue = firstTextBox.BorderWidth.Top.ToString(); break;
                    case "BorderWidth.Bottom": _attributeValue = firstTextBox.BorderWidth.Bottom.ToString(); break;
                    case "VerticalAlign": _attributeValue = firstTextBox.VerticalAlign.ToString(); break;
                    default: break;
                }
            }
            for (int i = 1; i < aCheckControlList.Count; i++)
            {
                ReportDataGridViewTextBox firstTextBox = aCheckControlList[i];
                switch (attributeName)
                {
                    case "PrintOnPage": if (_attributeValue.ToString() != firstTextBox.PrintOnPage.ToString()) { if (firstTextBox.PrintOnPage.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "ShowOnGst": if (_attributeValue.ToString() != firstTextBox.ShowOnGst.ToString()) { if (firstTextBox.ShowOnGst.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "LocalGstItem": if (_attributeValue.ToString() != firstTextBox.LocalGstItem.ToString()) { if (firstTextBox.LocalGstItem.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "Size.Height": if (_attributeValue.ToString() != firstTextBox.Size.Height.ToString()) { if (firstTextBox.Size.Height.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "Size.Width": if (_attributeValue.ToString() != firstTextBox.Size.Width.ToString()) { if (firstTextBox.Size.Height.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "Font.FontFamily": if (_attributeValue.ToString() != firstTextBox.Font.FontFamily.ToString()) { if (firstTextBox.Font.FontFamily.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "Font.FontSize": if (_attributeValue.ToString() != firstTextBox.Font.FontSize.ToString()) { if (firstTextBox.Font.FontSize.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "Font.FontStyle": if (_attributeValue.ToString() != firstTextBox.Font.FontStyle.ToString()) { if (firstTextBox.Font.FontStyle.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "Font.TextDecoration": if (_attributeValue.ToString() != firstTextBox.Font.TextDecoration.ToString()) { if (firstTextBox.Font.TextDecoration.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "Font.FontWeight": if (_attributeValue.ToString() != firstTextBox.Font.FontWeight.ToString()) { if (firstTextBox.Font.FontWeight.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "Color": if (_attributeValue.ToString() != System.Drawing.ColorTranslator.ToHtml(firstTextBox.Color).ToString()) return System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.Black).ToString(); break;
                    case "UsedAlternateBackColor": if (_attributeValue.ToString() != firstTextBox.UsedAlternateBackColor.ToString()) { if (firstTextBox.UsedAlternateBackColor.GetType() == typeof(string)) return string.Empty; else return "False"; } break;
                    case "FirstColor": if (_attributeValue.ToString() != System.Drawing.ColorTranslator.ToHtml(firstTextBox.FirstColor).ToString()) return System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.White).ToString(); break;
                    case "SecondColor": if (_attributeValue.ToString() != System.Drawing.ColorTranslator.ToHtml(firstTextBox.SecondColor).ToString()) return System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.White).ToString();
                        break;
                    case "Padding.Left": if (_attributeValue.ToString() != firstTextBox.Padding.Left.ToString()) { if (firstTextBox.Padding.Left.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "Padding.Right": if (_attributeValue.ToString() != firstTextBox.Padding.Right.ToString()) { if (firstTextBox.Padding.Right.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "Padding.Top": if (_attributeValue.ToString() != firstTextBox.Padding.Top.ToString()) { if (firstTextBox.Padding.Top.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "Padding.Bottom": if (_attributeValue.ToString() != firstTextBox.Padding.Bottom.ToString()) { if (firstTextBox.Padding.Bottom.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "TextAlign": if (_attributeValue.ToString() != firstTextBox.TextAlign.ToString()) { if (firstTextBox.TextAlign.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "HideOnZeroAmount": if (_attributeValue.ToString() != firstTextBox.HideOnZeroAmount.ToString()) { if (firstTextBox.HideOnZeroAmount.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "BorderStyle.Default": if (_attributeValue.ToString() != firstTextBox.BorderStyle.Default.ToString()) { if (firstTextBox.BorderStyle.Default.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "BorderStyle.Left": if (_attributeValue.ToString() != firstTextBox.BorderStyle.Left.ToString()) { if (firstTextBox.BorderStyle.Left.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "BorderStyle.Right": if (_attributeValue.ToString() != firstTextBox.BorderStyle.Right.ToString()) { if (firstTextBox.BorderStyle.Right.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "BorderStyle.Top": if (_attributeValue.ToString() != firstTextBox.BorderStyle.Top.ToString()) { if (firstTextBox.BorderStyle.Top.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "BorderStyle.Bottom": if (_attributeValue.ToString() != firstTextBox.BorderStyle.Bottom.ToString()) { if (firstTextBox.BorderStyle.Bottom.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "BorderWidth.Default": if (_attributeValue.ToString() != firstTextBox.BorderWidth.Default.ToString()) { if (firstTextBox.BorderWidth.Default.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "BorderWidth.Left": if (_attributeValue.ToString() != firstTextBox.BorderWidth.Left.ToString()) { if (firstTextBox.BorderWidth.Left.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "BorderWidth.Right": if (_attributeValue.ToString() != firstTextBox.BorderWidth.Right.ToString()) { if (firstTextBox.BorderWidth.Right.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "BorderWidth.Top": if (_attributeValue.ToString() != firstTextBox.BorderWidth.Top.ToString()) { if (firstTextBox.BorderWidth.Top.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "BorderWidth.Bottom": if (_attributeValue.ToString() != firstTextBox.BorderWidth.Bottom.ToString()) { if (firstTextBox.BorderWidth.Bottom.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    case "VerticalAlign": if (_attributeValue.ToString() != firstTextBox.VerticalAlign.ToString()) { if (firstTextBox.VerticalAlign.GetType() == typeof(string)) return string.Empty; else return "0"; } break;
                    default: break;
                }
            }
            return _attributeValue;
        }
    }
}
