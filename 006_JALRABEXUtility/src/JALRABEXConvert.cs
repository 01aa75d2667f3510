/*
 * Provides conversion helpers. Tolerant extension methods turn arbitrary objects into bool, int,
 * decimal, float and DateTime, returning fallback values instead of throwing. Other helpers escape
 * text for SQL equality and LIKE comparisons, render text or HTML to BMP bytes through an
 * off-screen WinForms WebBrowser, and spell amounts out in English words. ToInt32 and the string
 * number-to-words routine both parse through ToDecimal. The String2Bmp methods build HTML and pass
 * it to Html2Bmp or Html2BmpEnvelope. The number-to-words overloads reduce their input to a
 * string, resolve unit words through JALRABEXUtility.getCurrencyCent when given a currency, and
 * end in one string routine built on UnitPlace, ConvertDigit, ConvertTens and ConvertOnes.
 */
using System;
using System.Net.Mail;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
namespace JALRABEX.Utility
{
    public static class JALRABEXConvert
    {
        /// <summary>
        /// Delegates with false as the fallback; a null input also gives false, as
        /// Convert.ToBoolean returns for null.
        /// </summary>
        public static bool ToBoolean(this object sInput)
        {
            try
            {
                return ToBoolean(sInput, false);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Only boolean values, convertible numbers and the texts true and false (any case,
        /// surrounding spaces allowed) convert. Text such as "1" or "yes", and DBNull, make Convert
        /// throw, and the method returns bBool.
        /// </summary>
        public static bool ToBoolean(this object sInput, bool bBool)
        {
            try
            {
                return Convert.ToBoolean(sInput);
            }
            catch
            {
                return bBool;
            }
        }

        /// <summary>
        /// Parses through ToDecimal, so "(1,234.6)" is read as -1234.6 and then rounded by
        /// JALRABEXMath.Round. A result outside the Int32 range makes Convert throw and returns 0,
        /// and unparseable text also ends as 0.
        /// </summary>
        public static int ToInt32(this object sInput)
        {
            try
            {
                return Convert.ToInt32(JALRABEXMath.Round(ToDecimal(sInput)));
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Raises results below iMin to iMin; "-5" with iMin 0 gives 0. Unparseable text first
        /// becomes 0, so it also ends as iMin whenever iMin is above 0.
        /// </summary>
        public static int ToInt32(this object sInput,int iMin)
        {
            try
            {
                int iValue = ToInt32(sInput);
                if (iValue < iMin)
                    iValue = iMin;
                return iValue;
            }
            catch
            {
                return iMin;
            }
        }

        /// <summary>
        /// Accepts accounting-style text: "(1,234.50)" becomes "-1234.50". Null, empty or
        /// still-invalid text returns 0. The final parse uses the current culture.
        /// </summary>
        public static decimal ToDecimal(this object sInput)
        {
            try
            {
                string sDecimal = sInput.ToString().Replace(",", "");  //remove commma
                sDecimal = sDecimal.Replace(")", "");   //remove )
                sDecimal = sDecimal.Replace("(", "-");  //( change to -
                // Keeps only the first dot. For "1.2.3", iDot is 1, and the head "1." is joined to
                // ".2.3" with its dots removed, giving "1.23".
                int iDot = sDecimal.IndexOf(".");
                if (iDot >= 0)
                    sDecimal = sDecimal.Substring(0, iDot + 1) + sDecimal.Substring(iDot).Replace(".", "");  //remove dot after first dot
                return Convert.ToDecimal(sDecimal);
            }
            catch
            {
                return 0;
            }
        }

        public static float ToFloat(this object sInput)
        {
            try
            {
                // Unlike ToDecimal, nothing is stripped first, so text in parentheses fails and
                // returns 0f, as do null and empty input.
                return float.Parse(sInput.ToString());
            }
            catch
            {
                return 0f;
            }
        }

        /// <summary>
        /// 1900-01-01 is returned both for null and for anything Convert.ToDateTime rejects, such
        /// as DBNull, so that value cannot be told apart from a real date on that day.
        /// </summary>
        public static DateTime ToDateTime(this object sInput)
        {
            try
            {
                if (sInput == null)
                    return new DateTime(1900, 1, 1);
                return Convert.ToDateTime(sInput);
            }
            catch
            {
                return new DateTime(1900, 1, 1);
            }
        }

        /// <summary>
        /// Null gives "" (DBNull already prints as "").
        /// </summary>
        public static string ToString(object sInput)
        {
            return sInput == null ? "" : sInput.ToString();
        }

        /// <summary>
        /// Doubles single quotes so the text can sit inside a single-quoted SQL literal.
        /// </summary>
        public static string ToSQLEqualString(string sInput)
        {
            // A null sInput throws here, because Replace is called on it.
            string sOut = sInput;
            sOut = sOut.Replace("'", "''");                 //replace ' to ' '

            return sOut;
        }

        /// <summary>
        /// Returns a whole LIKE clause fragment with a leading and a trailing space, ready to
        /// follow a column name. The CurrentAccess.bPreciseSearch flag selects pattern mode or
        /// contains mode.
        /// </summary>
        public static string ToSQLLikeString(string sInput)
        {
            string sOut = sInput;
            if (CurrentAccess.bPreciseSearch)
            {
                // The [ character must be escaped first. The [%] and [_] inserted next contain
                // brackets, and escaping [ afterwards would turn [%] into [[]%].
                sOut = sOut.Replace("[", "[[]");                //add for [ char
                sOut = sOut.Replace("%", "[%]");                //add for % char
                sOut = sOut.Replace("_", "[_]");                //add for _ char
                sOut = sOut.Replace("'", "''");                 //replace ' to ' '
                // This runs after % is escaped, so a typed * becomes a real wildcard while a typed
                // % stays literal. "ab*" gives " LIKE 'ab%' ", and because the pattern is not
                // wrapped it matches only from the start.
                sOut = sOut.Replace("*", "%");                  //replace * to %
                sOut = " LIKE '" + sOut + "' ";
            }
            else
            {
                sOut = sOut.Replace("[", "[[]");                //add for [ char
                sOut = sOut.Replace("%", "[%]");                //add for % char
                sOut = sOut.Replace("_", "[_]");                //add for _ char
                sOut = sOut.Replace("'", "''");                 //replace ' to ' '
                // Contains mode: "ab" gives " LIKE '%ab%' ", and * is left as a literal character.
                sOut = " LIKE '%" + sOut + "%' ";
            }
            return sOut;
        }

        /// <summary>
        /// Must run on a thread that can host a WinForms WebBrowser (STA). The returned bytes are
        /// BMP file data of exactly iWidth by iHeight pixels.
        /// </summary>
        public static byte[] Html2Bmp(string sHtml, int iWidth, int iHeight)
        {
            WebBrowser webBrowser1 = new WebBrowser();
            webBrowser1.ScrollBarsEnabled = false;
            webBrowser1.Navigate("about:blank");                                                                    
            // Pumps the message loop until about:blank has finished loading, so Document.Body
            // exists before InnerHtml is set; without this wait, Body can still be null.
            while (webBrowser1.ReadyState != WebBrowserReadyState.Complete) { Application.DoEvents(); }             
            webBrowser1.Document.Body.InnerHtml = sHtml;                                                       
            // The control is sized before drawing so that the captured area matches the bitmap.
            webBrowser1.Width = iWidth;
            webBrowser1.Height = iHeight;
            Bitmap bitmap = new Bitmap(iWidth, iHeight);
            webBrowser1.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, iWidth, iHeight));

            MemoryStream streamBMP = new MemoryStream();
            bitmap.Save(streamBMP, ImageFormat.Bmp);
            byte[] arrayBMP = streamBMP.ToArray();
            // Also writes a copy to a timestamped .bmp file under the Reports folder of
            // CurrentAccess.sConfigPath. If that folder is missing, Save throws and no bytes are
            // returned.
            bitmap.Save(CurrentAccess.sConfigPath + "\\Reports\\" + DateTime.Now.ToString("yyyy-MM-ddHHmmssfffffff") + ".bmp");

            return arrayBMP;
        }

        /// <summary>
        /// All size inputs are text read through ToInt32, so fractions are rounded and invalid text
        /// becomes 0.
        /// </summary>
        public static byte[] String2Bmp(string sString, string sWidth, string sHeight, string sIndent, string sLineHeight, string sFont, string sFontSize)
        {
            int iZoom = 4;  //all size x 4

            // Converts millimetres to pixels at 96 DPI, times the zoom: width "50" gives
            // 50*4*96/25.4 = 755.9, which ToInt32 rounds. Font size, line height and indent are
            // multiplied by the same zoom, so the text keeps its proportions.
            int iWidth = ToInt32(ToInt32(sWidth) * iZoom * 96 / 25.4);
            int iHeight = ToInt32(ToInt32(sHeight) * iZoom * 96 / 25.4);
            string sHtml = "<p style=\"color:Black;font-family:" + sFont +
                    ";font-size:" + (ToInt32(sFontSize) * iZoom).ToString() +
                    "pt;line-height:" + (ToInt32(sLineHeight) * iZoom).ToString() +
                    "mm;text-indent:" + (ToInt32(sIndent) * iZoom).ToString() + "mm;\">";
            // Line breaks become <br>; the rest of the text is inserted into the HTML unchanged.
            sHtml += sString.Replace(System.Environment.NewLine, "<br>");
            sHtml += "</p>";

            return Html2Bmp(sHtml, iWidth, iHeight);
        }

        public static byte[] String2Bmp(string sString, string sWidth, string sHeight, string sIndent, string sLineHeight, string sFont, string sFontSize, string sTwoLine)
        {
            int iZoom = 4;  //all size x 4

            int iWidth = ToInt32(ToInt32(sWidth) * iZoom * 96 / 25.4);
            int iHeight = ToInt32(ToInt32(sHeight) * iZoom * 96 / 25.4);

            string sValign;
            // Only the exact lowercase string "true" aligns the text to the top of the cell.
            // Anything else, including "True", aligns it to the bottom.
            if (sTwoLine == "true")
                sValign = "vertical-align:top;";
            else
                sValign = "vertical-align:bottom;";

            string sHtml = "<table><tr>";
            // The cell is 15 pixels smaller than the bitmap in each direction.
            sHtml += "<td style=\"font-family:" + sFont +
                    ";" + sValign +
                    "height:" + (iHeight - 15).ToString() +
                    "px;width:" + (iWidth - 15).ToString() +
                    "px;font-size:" + (ToInt32(sFontSize) * iZoom).ToString() +
                    "pt;line-height:" + (ToInt32(sLineHeight) * iZoom).ToString() +
                    "mm;text-indent:" + (ToInt32(sIndent) * iZoom).ToString() + "mm;\">";
            sHtml += sString.Replace(System.Environment.NewLine, "<br>");
            sHtml += "</td></tr></table>";

            return Html2Bmp(sHtml, iWidth, iHeight);
        }

        public static byte[] String2BmpEnvelope(string sString, string sWidth, string sHeight, string sIndent, string sLineHeight, string sFont, string sFontSize, string sTwoLine)
        {
            // No zoom is applied, so sizes map straight from millimetres at 96 DPI; 100 mm gives
            // about 378 pixels.
            int iZoom = 1;

            int iWidth = ToInt32(ToInt32(sWidth) * iZoom * 96 / 25.4);
            int iHeight = ToInt32(ToInt32(sHeight) * iZoom * 96 / 25.4);

            string sValign;
            if (sTwoLine == "true")
                sValign = "vertical-align:top;";
            else
                sValign = "vertical-align:bottom;";

            string sHtml = "<table><tr>";
            // Unlike String2Bmp, the cell fills the whole bitmap, and the line height gets an
            // extra 5 mm.
            sHtml += "<td style=\"font-family:" + sFont +
                    ";" + sValign +
                    "height:" + iHeight +
                    "px;width:" + iWidth +
                    "px;font-size:" + (ToInt32(sFontSize) * iZoom).ToString() +
                    "pt;line-height:" + (ToInt32(sLineHeight) * iZoom + 5).ToString() +
                    "mm;text-indent:" + (ToInt32(sIndent) * iZoom).ToString() + "mm;\">";
            sHtml += sString.Replace(System.Environment.NewLine, "<br>");
            sHtml += "</td></tr></table>";

            return Html2BmpEnvelope(sHtml, iWidth, iHeight);
        }

        /// <summary>
        /// Renders the same way as Html2Bmp, but writes no file copy and crops the result.
        /// </summary>
        public static byte[] Html2BmpEnvelope(string sHtml, int iWidth, int iHeight)
        {
            WebBrowser webBrowser1 = new WebBrowser();
            webBrowser1.ScrollBarsEnabled = false;
            webBrowser1.Navigate("about:blank");
            while (webBrowser1.ReadyState != WebBrowserReadyState.Complete) { Application.DoEvents(); }
            webBrowser1.Document.Body.InnerHtml = sHtml;
            webBrowser1.Width = iWidth;
            webBrowser1.Height = iHeight;
            Bitmap bitmap = new Bitmap(iWidth, iHeight);
            webBrowser1.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, iWidth, iHeight));                            

            // Cuts 10 pixels off the left and 18 off the top, so the output is (iWidth - 10) by
            // (iHeight - 18). A width of 10 or less, or a height of 18 or less, leaves no area to
            // crop.
            Bitmap bitmap2 = bitmap.Clone(new Rectangle(10, 18, iWidth - 10, iHeight - 18), bitmap.PixelFormat);
            bitmap = bitmap2;

            MemoryStream streamBMP = new MemoryStream();
            bitmap.Save(streamBMP, ImageFormat.Bmp);
            byte[] arrayBMP = streamBMP.ToArray();

            bitmap.Dispose();
            streamBMP.Close();
            return arrayBMP;
        }

        /// <summary>
        /// Currency overloads look up the singular and plural fraction unit words for sCurrency,
        /// then call the string routine. Any exception is shown in a JALRABEXMessageBox and yields
        /// "".
        /// </summary>
        public static string ConvertNumberToWords(int Number, string sCurrency)
        {
            try
            {
                string sNumber = Number.ToString();
                string sCent = "";
                string sCents = "";
                JALRABEXUtility.getCurrencyCent(sCurrency, out sCent, out sCents);
                return ConvertNumberToWords(sNumber, sCent, sCents);
            }
            catch (Exception ex)
            {
                JALRABEXMessageBox.Show(ex.Message);
                return "";
            }
        }

        public static string ConvertNumberToWords(long Number, string sCurrency)
        {
            try
            {
                string sNumber = Number.ToString();
                string sCent = "";
                string sCents = "";
                JALRABEXUtility.getCurrencyCent(sCurrency, out sCent, out sCents);
                return ConvertNumberToWords(sNumber, sCent, sCents);
            }
            catch (Exception ex)
            {
                JALRABEXMessageBox.Show(ex.Message);
                return "";
            }
        }

        public static string ConvertNumberToWords(decimal Number, string sCurrency)
        {
            try
            {
                // Rounds to two places with JALRABEXMath.Round first, so the fraction in words
                // matches a two-decimal amount.
                string sNumber = JALRABEXMath.Round(Number, 2).ToString();
                string sCent = "";
                string sCents = "";
                JALRABEXUtility.getCurrencyCent(sCurrency, out sCent, out sCents);
                return ConvertNumberToWords(sNumber, sCent, sCents);
            }
            catch (Exception ex)
            {
                JALRABEXMessageBox.Show(ex.Message);
                return "";
            }
        }

        public static string ConvertNumberToWords(string Number, string sCurrency)
        {
            try
            {
                string sNumber = Number;
                string sCent = "";
                string sCents = "";
                JALRABEXUtility.getCurrencyCent(sCurrency, out sCent, out sCents);
                return ConvertNumberToWords(sNumber, sCent, sCents);
            }
            catch (Exception ex)
            {
                JALRABEXMessageBox.Show(ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Behaves like the currency overloads, except that the caller passes the unit words
        /// directly.
        /// </summary>
        public static string ConvertNumberToWords(int Number, string sCent, string sCents)
        {
            try
            {
                string sNumber = Number.ToString();
                return ConvertNumberToWords(sNumber, sCent, sCents);
            }
            catch (Exception ex)
            {
                JALRABEXMessageBox.Show(ex.Message);
                return "";
            }
        }

        public static string ConvertNumberToWords(long Number, string sCent, string sCents)
        {
            try
            {
                string sNumber = Number.ToString();
                return ConvertNumberToWords(sNumber, sCent, sCents);
            }
            catch (Exception ex)
            {
                JALRABEXMessageBox.Show(ex.Message);
                return "";
            }
        }

        public static string ConvertNumberToWords(decimal Number, string sCent, string sCents)
        {
            try
            {
                // Rounds to two places with JALRABEXMath.Round first, so the fraction in words
                // matches a two-decimal amount.
                string sNumber = JALRABEXMath.Round(Number, 2).ToString();
                return ConvertNumberToWords(sNumber, sCent, sCents);
            }
            catch (Exception ex)
            {
                JALRABEXMessageBox.Show(ex.Message);
                return "";
            }
        }

        /// <summary>
        /// This core routine has no exception handling of its own; the overloads above catch its
        /// failures. Example with sCents "Cents": "-1234.50" gives "Negative One Thousand Two
        /// Hundred Thirty Four And Cents Fifty Only". Input is read by ToDecimal, so "(12)" becomes
        /// -12, and invalid text reads as 0, giving "Zero Only".
        /// </summary>
        public static string ConvertNumberToWords(string Number, string sCent, string sCents)
        {
            string Temp = JALRABEXConvert.ToDecimal(Number).ToString("0.00");
            Int32 iDecimalPlace;
            string sRetval = "";

            if (Temp.Substring(0, 1) == "-")
            {
                sRetval = " Negative ";
                Temp = Temp.Substring(1);
            }

            int iDotPlace = Temp.IndexOf(".");
            string sDecimalDigits = "";
            if (iDotPlace != -1)
            {
                // After "0.00" formatting the fraction always has two digits, so .05 and .50 read
                // as 5 and 50. Only 1 takes the singular sCent.
                iDecimalPlace = Convert.ToInt32(Temp.Substring(iDotPlace + 1));

                switch (iDecimalPlace)
                {
                    case 0:
                        break;
                    case 1:
                        sDecimalDigits = " And " + sCent + " " + ConvertDigit(iDecimalPlace);
                        break;
                    default:
                        sDecimalDigits = " And " + sCents + " " + ConvertDigit(iDecimalPlace);
                        break;
                }
                sDecimalDigits = sDecimalDigits.Trim();
                Temp = Temp.Substring(0, iDotPlace);
            }

            // x counts three-digit groups from the right and selects the scale word: 1 gets none,
            // 2 Thousand, 3 Million, and so on up to 10 Octillion.
            Int32 x = 0;
            string sWords = "";
            while (Temp != "")
            {
                x += 1;

                // A leading group of one or two digits is taken whole. For "1005000" the groups
                // are 000, then 005, then 1.
                if (Temp.Length < 3)
                {
                    iDecimalPlace = Convert.ToInt32(Temp);
                    Temp = "";
                }
                else
                {
                    iDecimalPlace = Convert.ToInt32(Temp.Substring(Temp.Length - 3));
                    Temp = Temp.Substring(0, Temp.Length - 3);
                }

                // A zero group that has a scale word is skipped, so 1000005 gives "One Million
                // Five" and not "One Million Thousand Five".
                if (ConvertDigit(iDecimalPlace).Trim() == "" & UnitPlace(x).Trim() != "")
                {
                }
                else
                {
                    sWords = " " + ConvertDigit(iDecimalPlace) + UnitPlace(x) + sWords;
                }
            }
            sWords = sWords.Trim();
            if (sWords == "")
                sWords = " Zero ";
            sRetval = (sRetval + " " + sWords + " " + sDecimalDigits + " Only").Trim();
            // Every piece carries padding spaces; this loop collapses each run of spaces to one.
            while (sRetval.IndexOf("  ") != -1)
                sRetval = sRetval.Replace("  ", " ");
            return sRetval;
        }

        /// <summary>
        /// Group 1 and any unlisted count return empty. A decimal has at most 29 integer digits,
        /// which fit in ten groups.
        /// </summary>
        private static string UnitPlace(Int32 iPlace)
        {
            switch (iPlace)
            {
                case 2:
                    return " Thousand ";
                case 3:
                    return " Million ";
                case 4:
                    return " Billion ";
                case 5:
                    return " Trillion ";
                case 6:
                    return " Quadrillion ";
                case 7:
                    return " Quintillion ";
                case 8:
                    return " Sextillion ";
                case 9:
                    return " Septillion ";
                case 10:
                    return " Octillion ";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Convert.ToInt32 throws on non-numeric text.
        /// </summary>
        private static string ConvertDigit(string Digit)
        {
            return ConvertDigit(Convert.ToInt32(Digit));
        }

        /// <summary>
        /// Spells 0 to 999: the hundreds, then a tens word for 20 and up, then the remaining 1 to
        /// 19 through ConvertOnes. 115 gives "One Hundred Fifteen", and 0 gives only spaces, which
        /// the caller treats as empty.
        /// </summary>
        private static string ConvertDigit(int iDigit)
        {

            string sWord = "";

            int iDecimal = iDigit;
            if (iDecimal > 99)
            {
                sWord += " " + ConvertOnes(iDecimal / 100) + " Hundred ";
                iDecimal %= 100;
            }
            if (iDecimal > 19)
            {
                sWord += " " + ConvertTens(iDecimal / 10) + " ";
                iDecimal %= 10;
            }
            sWord += " " + ConvertOnes(iDecimal) + " ";
            return sWord;
        }

        private static string ConvertTens(string Digit)
        {
            return ConvertTens(Convert.ToInt32(Digit));
        }

        /// <summary>
        /// Only 2 to 9 have words; the teens are spelled by ConvertOnes.
        /// </summary>
        private static string ConvertTens(int Digit)
        {
            switch (Digit)
            {
                case 2:
                    return " Twenty ";
                case 3:
                    return " Thirty ";
                case 4:
                    return " Forty ";
                case 5:
                    return " Fifty ";
                case 6:
                    return " Sixty ";
                case 7:
                    return " Seventy ";
                case 8:
                    return " Eighty ";
                case 9:
                    return " Ninety ";
                default:
                    return "";
            }
        }

        private static string ConvertOnes(string Digit)
        {
            return ConvertOnes(Convert.ToInt32(Digit));
        }

        /// <summary>
        /// Covers 1 to 19 so the teens need no tens word; 0 and any other value return empty.
        /// </summary>
        private static string ConvertOnes(int Digit)
        {
            switch (Digit)
            {
                case 1:
                    return " One ";
                case 2:
                    return " Two ";
                case 3:
                    return " Three ";
                case 4:
                    return " Four ";
                case 5:
                    return " Five ";
                case 6:
                    return " Six ";
                case 7:
                    return " Seven ";
                case 8:
                    return " Eight ";
                case 9:
                    return " Nine ";
                case 10:
                    return " Ten ";
                case 11:
                    return " Eleven ";
                case 12:
                    return " Twelve ";
                case 13:
                    return " Thirteen ";
                case 14:
                    return " Fourteen ";
                case 15:
                    return " Fifteen ";
                case 16:
                    return " Sixteen ";
                case 17:
                    return " Seventeen ";
                case 18:
                    return " Eighteen ";
                case 19:
                    return " Nineteen ";
                default:
                    return "";
            }
        }


    }
}
