/*
 * Builds sample GST transaction-listing payloads and drives the GST return form's controls and
 * data checks. Each sample method writes a pipe-delimited listing with two sections framed by
 * OCACIAF start, header and end lines, encodes it to Base64 and wraps each encoded file in a JSON
 * object with info and dataFile parts. The event handlers keep the box text fields enabled,
 * cleared, formatted and summed in step with their radio buttons and check boxes, and several of
 * them store the parsed amount in the box's Tag. hasMissingUEN, getAP and getAR query the same GL,
 * business-partner and tax joins, filtered by the current company and the sDate period.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX.BusinessLogic;

namespace JALRABEX.WinApp.frmRpt
{
    public partial class frmGstSubmit2 : ccForm
    {
        /// <summary>
        /// Returns one JSON string per encoded listing file. Here there is a single file with two
        /// rows in each section, so the list has one entry with iPage 1 and totalFile 1.
        /// </summary>
        private List<string> getJsonTransactionListing_Test3()
        {
            var retList = new List<string>();

            var stbl = new System.Text.StringBuilder();
            // Passing true selects the first section's start and header lines and false selects
            // the second's. The same flag goes to getDataEnd so that each section closes with its
            // own end line.
            stbl.AppendLine(OCACIAF.getDataStart(true));
            stbl.AppendLine(OCACIAF.getDataHeader(true));
            // Rows in the first section have 13 pipe-separated fields and a trailing pipe,
            // including a permit field and a foreign currency with its amounts.
            stbl.AppendLine("TEST_SAMPLE TRADING|200500001B|2017-11-01|10142|A201701|1|Consultancy services|30500.00|0.00|OP|USD|25000.00|0.00|");
            stbl.AppendLine("TEST_SAMPLE TRADING|200500001B|2017-11-10|11245|1|1|PSS4 game sets|5000.00|350.00|TX|AUD|100.00|0.00|");
            // The totals match the rows above: 30500.00 + 5000.00 = 35500.00 for value, 0.00 +
            // 350.00 = 350.00 for tax, over 2 rows.
            stbl.AppendLine(OCACIAF.getDataEnd(true, 35500.00M, 350.00M, 2));
            // A blank line separates the first section's end line from the second section's start
            // line.
            stbl.AppendLine("");
            stbl.AppendLine(OCACIAF.getDataStart(false));
            stbl.AppendLine(OCACIAF.getDataHeader(false));
            // The second field is empty on these rows, and the currency code XXX with zero foreign
            // amounts matches what getAP and getAR put in FCYCode when a line's currency equals
            // the company GST currency.
            stbl.AppendLine("TEST_SAMPLE TRADING||2017-11-15|10021|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            stbl.AppendLine("TEST_SAMPLE TRADING||2017-11-27|11101|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            // Second-section totals: 15000.00 + 5000.00 = 20000.00 for value and 1050.00 + 350.00
            // = 1400.00 for tax, over 2 rows.
            stbl.AppendLine(OCACIAF.getDataEnd(false, 20000.00M, 1400.00M, 2));
            // The whole builder, with both sections and all line breaks, becomes one Base64 file
            // entry.
            retList.Add(ConvertStringToBase64String(stbl));

            // totalFile is fixed before the loop, so every page reports the same file count.
            int totalFile = retList.Count;
            int iPage = 1;
            // One GUID is made per call and written into scheme on every page, so all files of one
            // payload share it. Each new call gets a new value.
            string sGuid = Guid.NewGuid().ToString();
            List<string> retJson = new List<string>();
            foreach (string s in retList)
            {
                // JavaScriptSerializer turns the anonymous object into JSON whose property names
                // are the member names, with info and dataFile as nested objects. iPage and
                // totalFile go in as JSON strings because they are converted with ToString first.
                var json = new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(
                    new
                    {
                        info = new
                        {
                            companyUEN = "199900001A",
                            uploaderUEN = "199900001A",
                            dateFrom = "2017-11-01",
                            dateTo = "2017-11-30"
                        },
                        dataFile = new
                        {
                            scheme = sGuid,
                            iPage = iPage.ToString(),
                            totalFile = totalFile.ToString(),
                            filesData = s,
                            submissionDate = "2017-09-13",
                            version = "IAFv2.0.1"
                        }
                    }
                );
                retJson.Add(json);
                // Pages count from 1. With three files they would read 1, 2 and 3, each against a
                // totalFile of 3.
                iPage++;
            }

            return retJson;
        }
        
        /// <summary>
        /// Builds the same JSON envelope as the other samples, but its only file is an empty
        /// string. That string is placed directly in filesData without Base64 encoding, and the
        /// period, submission date and version differ from the first sample.
        /// </summary>
        private List<string> getJsonTransactionListing_Test4()
        {
            var retList = new List<string>();

            string s = "";
            retList.Add(s);

            // The list still holds one entry, so totalFile and iPage are both 1.
            int totalFile = retList.Count;
            int iPage = 1;
            string sGuid = Guid.NewGuid().ToString();
            List<string> retJson = new List<string>();
            foreach (string s2 in retList)
            {
                var json = new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(
                    new
                    {
                        info = new
                        {
                            companyUEN = "199900001A",
                            uploaderUEN = "199900001A",
                            dateFrom = "2017-09-01",
                            dateTo = "2017-09-30"
                        },
                        dataFile = new
                        {
                            scheme = sGuid,
                            iPage = iPage.ToString(),
                            totalFile = totalFile.ToString(),
                            filesData = s2,
                            submissionDate = "2017-10-01",
                            version = "IAFv2.0.0"
                        }
                    }
                );
                retJson.Add(json);
                iPage++;
            }

            return retJson;
        }

        /// <summary>
        /// Uses the same layout as the first sample, with dates in a different month, invoice
        /// numbers containing letters, and both UEN fields in info left blank.
        /// </summary>
        private List<string> getJsonTransactionListing_Test5()
        {
            var retList = new List<string>();

            var stbl = new System.Text.StringBuilder();
            stbl.AppendLine(OCACIAF.getDataStart(true));
            stbl.AppendLine(OCACIAF.getDataHeader(true));
            // These rows' dates fall inside the dateFrom to dateTo range given in info, but they
            // are not in date order.
            stbl.AppendLine("TEST_SAMPLE TRADING|200500001B|2017-09-28|1142|A201701|1|Consultancy services|30500.00|0.00|OP|USD|25000.00|0.00|");
            stbl.AppendLine("TEST_SAMPLE TRADING|200500001B|2017-09-12|A1245|1|1|PSS4 game sets|5000.00|350.00|TX|AUD|100.00|0.00|");
            stbl.AppendLine(OCACIAF.getDataEnd(true, 35500.00M, 350.00M, 2));
            stbl.AppendLine("");
            stbl.AppendLine(OCACIAF.getDataStart(false));
            stbl.AppendLine(OCACIAF.getDataHeader(false));
            stbl.AppendLine("TEST_SAMPLE TRADING||2017-09-14|1002C|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            stbl.AppendLine("TEST_SAMPLE TRADING||2017-09-28|1110F|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            stbl.AppendLine(OCACIAF.getDataEnd(false, 20000.00M, 1400.00M, 2));
            retList.Add(ConvertStringToBase64String(stbl));

            int totalFile = retList.Count;
            int iPage = 1;
            string sGuid = Guid.NewGuid().ToString();
            List<string> retJson = new List<string>();
            foreach (string s in retList)
            {
                // Unlike the other samples, companyUEN and uploaderUEN are empty strings here.
                var json = new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(
                    new
                    {
                        info = new
                        {
                            companyUEN = "",
                            uploaderUEN = "",
                            dateFrom = "2017-09-01",
                            dateTo = "2017-09-30"
                        },
                        dataFile = new
                        {
                            scheme = sGuid,
                            iPage = iPage.ToString(),
                            totalFile = totalFile.ToString(),
                            filesData = s,
                            submissionDate = "2017-10-01",
                            version = "IAFv2.0.0"
                        }
                    }
                );
                retJson.Add(json);
                iPage++;
            }

            return retJson;
        }

        /// <summary>
        /// Builds one file whose first section has no rows and whose second section holds twenty
        /// rows, several of them with malformed fields.
        /// </summary>
        private List<string> getJsonTransactionListing_Test6()
        {
            var retList = new List<string>();

            var stbl = new System.Text.StringBuilder();
            stbl.AppendLine(OCACIAF.getDataStart(true));
            stbl.AppendLine(OCACIAF.getDataHeader(true));
            // A literal end line with empty fields takes the place of getDataEnd(true, ...), so
            // the first section ends directly after its header.
            stbl.AppendLine("PurcDataEnd||||");
            stbl.AppendLine("");
            stbl.AppendLine(OCACIAF.getDataStart(false));
            stbl.AppendLine(OCACIAF.getDataHeader(false));
            stbl.AppendLine("TEST_SAMPLE TRADING||2017-10-14|1002C|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            // This row fills in the second field that the neighbouring rows leave empty.
            stbl.AppendLine("TEST_SAMPLE TRADING|200500001B|2017-10-28|1110F|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            // From here on, several rows carry values such as asterisks in amounts, blank dates or
            // numbers, a non-numeric quantity, an overlong first field or a date in day-month-year
            // order.
            stbl.AppendLine("TEST_SAMPLE TRADING|200500001)| |1002*||Hitichi Television sets|15000.0|1050.00|SR||XXX|| |");
            stbl.AppendLine("OOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOO|**|28-10-2017|| | || |||null|| |");
            stbl.AppendLine("TEST_SAMPLE TRADING||2017-0*-14| |*|TV Monitors|0.00|.00|S*||XX*|0.0|0..0|");
            stbl.AppendLine("TEST_SAMPLE TRADING||2017-10-28|1110A|1|SOFA|5*00.00|35*.00|SR|AAAAAAAAAABBBBBBBBBBCCCCCCCCCCAAAAAAAAAABBBBBBBBBBCCCCCCCCCC|KRW|0.00|0.**|");
            stbl.AppendLine("TEST_SAMPLE TRADING||2017-10-14|1002B|1|Hitichi Television sets|15000.00|1050.00|SR|*|XXX|150.00|0.00|");
            stbl.AppendLine("TEST_SAMPLE TRADING||2017-10-28|1110D|1|SOFA|5000.00|350.00|SR||SGD|50.00|0.00|");
            stbl.AppendLine("TEST_SAMPLE TRADING||2017-10-14|1002E|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.*0|0.00|");
            stbl.AppendLine("TEST_SAMPLE TRADING||2017-10-28|1110F|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            stbl.AppendLine("TEST_SAMPLE TRADING||2017-10-14|1002G|a|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            stbl.AppendLine("TEST_SAMPLE TRADING||2017-10-28|1110H|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            stbl.AppendLine("TEST_SAMPLE TRADING||2017-10-14|1002I|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            stbl.AppendLine("TEST_SAMPLE TRADING||2017-10-28|1110J|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            stbl.AppendLine("TEST_SAMPLE TRADING||2017-10-14|1002K|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            stbl.AppendLine("TEST_SAMPLE TRADING||2017-10-28|1110L|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            stbl.AppendLine("TEST_SAMPLE TRADING||2017-10-14|1002M|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            stbl.AppendLine("TEST_SAMPLE TRADING||2017-10-28|1110N|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            stbl.AppendLine("TEST_SAMPLE TRADING||2017-10-14|1002O|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            stbl.AppendLine("TEST_SAMPLE TRADING||2017-10-28|1110P|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            // The count argument 20 equals the number of rows appended after the second header.
            stbl.AppendLine(OCACIAF.getDataEnd(false, 20000.00M, 1400.00M, 20));
            retList.Add(ConvertStringToBase64String(stbl));

            int totalFile = retList.Count;
            int iPage = 1;
            string sGuid = Guid.NewGuid().ToString();
            List<string> retJson = new List<string>();
            foreach (string s in retList)
            {
                var json = new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(
                    new
                    {
                        info = new
                        {
                            companyUEN = "199900001A",
                            uploaderUEN = "199900001A",
                            dateFrom = "2017-07-01",
                            dateTo = "2017-09-30"
                        },
                        dataFile = new
                        {
                            scheme = sGuid,
                            iPage = iPage.ToString(),
                            totalFile = totalFile.ToString(),
                            filesData = s,
                            submissionDate = "2017-11-01",
                            version = "IAFv2.0.0"
                        }
                    }
                );
                retJson.Add(json);
                iPage++;
            }

            return retJson;
        }
        
        /// <summary>
        /// Encodes the builder's text as UTF-8 and then as Base64, so every 3 bytes become 4
        /// characters; a 5-byte text gives 8 characters, one of them padding. Non-ASCII characters
        /// take more than one byte each, so the output length follows bytes, not characters.
        /// </summary>
        private string ConvertStringToBase64String(System.Text.StringBuilder sb)
        {
            byte[] byts = System.Text.Encoding.UTF8.GetBytes(sb.ToString());
            return Convert.ToBase64String(byts);
        }
        
        /// <summary>
        /// This handler and its No partner both test radRefundYes, so whichever button is clicked,
        /// box 10 follows the Yes state. Turning it off resets the amount to 0.00 before disabling,
        /// so no old figure stays behind a disabled box.
        /// </summary>
        private void radRefundYes_Click(object sender, EventArgs e)
        {
            if (radRefundYes.Checked) txtBox10.Enabled = true;
            else
            {
                txtBox10.Text = "0.00";
                txtBox10.Enabled = false;
            }
        }

        /// <summary>
        /// Mirrors radRefundYes_Click and tests the Yes button rather than the one clicked.
        /// </summary>
        private void radRefundNo_Click(object sender, EventArgs e)
        {
            if (radRefundYes.Checked) txtBox10.Enabled = true;
            else
            {
                txtBox10.Text = "0.00";
                txtBox10.Enabled = false;
            }
        }

        /// <summary>
        /// Applies the same enable-or-reset rule to box 11, keyed on radBadYes.
        /// </summary>
        private void radBadYes_Click(object sender, EventArgs e)
        {
            if (radBadYes.Checked) txtBox11.Enabled = true;
            else
            {
                txtBox11.Text = "0.00";
                txtBox11.Enabled = false;
            }
        }

        /// <summary>
        /// Mirrors radBadYes_Click for the No button.
        /// </summary>
        private void radBadNo_Click(object sender, EventArgs e)
        {
            if (radBadYes.Checked) txtBox11.Enabled = true;
            else
            {
                txtBox11.Text = "0.00";
                txtBox11.Enabled = false;
            }
        }

        /// <summary>
        /// Applies the same rule to box 12, keyed on radPreYes.
        /// </summary>
        private void radPreYes_Click(object sender, EventArgs e)
        {
            if (radPreYes.Checked) txtBox12.Enabled = true;
            else
            {
                txtBox12.Text = "0.00";
                txtBox12.Enabled = false;
            }
        }

        /// <summary>
        /// Mirrors radPreYes_Click for the No button.
        /// </summary>
        private void radPreNo_Click(object sender, EventArgs e)
        {
            if (radPreYes.Checked) txtBox12.Enabled = true;
            else
            {
                txtBox12.Text = "0.00";
                txtBox12.Enabled = false;
            }
        }

        /// <summary>
        /// Keyed on radIGDSYes like the other pairs. When that button is checked, box 14 is filled
        /// from box 8 and box 16 is derived.
        /// </summary>
        private void radIGDSYes_Click(object sender, EventArgs e)
        {
            if (radIGDSYes.Checked)
            {
                // Box 14 is a copy of box 8's text rather than a separate entry, and it is not
                // enabled for editing here.
                txtBox14.Text = txtBox08.Text;
                txtBox15.Text = JALRABEXConvert.ToDecimal(txtBox15.Text).ToString("#,##0.00");
                // Box 16 is the sum of boxes 14 and 15 after box 15 is reformatted; for example,
                // 14 = 1,000.00 and 15 = 70 gives 16 = 1,070.00.
                txtBox16.Text = (JALRABEXConvert.ToDecimal(txtBox14.Text) + JALRABEXConvert.ToDecimal(txtBox15.Text)).ToString("#,##0.00");
                // Box 17 is parsed as a whole number and then shown with two decimals, so 12
                // becomes 12.00.
                txtBox17.Text = JALRABEXConvert.ToInt32(txtBox17.Text).ToString("#,##0.00");
                txtBox15.Enabled = true;
                txtBox17.Enabled = true;
            }
            else
            {
                // Turning the option off blanks boxes 14 to 17 instead of setting zeros, and locks
                // the two entry boxes.
                txtBox14.Text = "";
                txtBox15.Text = "";
                txtBox16.Text = "";
                txtBox17.Text = "";
                txtBox15.Enabled = false;
                txtBox17.Enabled = false;
            }
        }

        /// <summary>
        /// Mirrors radIGDSYes_Click and tests radIGDSYes rather than the clicked button.
        /// </summary>
        private void radIGDSNo_Click(object sender, EventArgs e)
        {
            if (radIGDSYes.Checked)
            {
                txtBox14.Text = txtBox08.Text;
                txtBox15.Text = JALRABEXConvert.ToDecimal(txtBox15.Text).ToString("#,##0.00");
                txtBox16.Text = (JALRABEXConvert.ToDecimal(txtBox14.Text) + JALRABEXConvert.ToDecimal(txtBox15.Text)).ToString("#,##0.00");
                txtBox17.Text = JALRABEXConvert.ToInt32(txtBox17.Text).ToString("#,##0.00");
                txtBox15.Enabled = true;
                txtBox17.Enabled = true;
            }
            else
            {
                txtBox14.Text = "";
                txtBox15.Text = "";
                txtBox16.Text = "";
                txtBox17.Text = "";
                txtBox15.Enabled = false;
                txtBox17.Enabled = false;
            }
        }

        /// <summary>
        /// Runs after the box passes validation on leaving focus. It parses the text, rounds to two
        /// places, writes it back with thousands separators and keeps the decimal in Tag for code
        /// that needs the number; typed 1234.5 shows as 1,234.50.
        /// </summary>
        private void txtBox10_Validated(object sender, EventArgs e)
        {
            decimal cal = JALRABEXConvert.ToDecimal(txtBox10.Text);
            cal = JALRABEXMath.Round(cal, 2);
            txtBox10.Text = cal.ToString("#,##0.00");
            txtBox10.Tag = cal;
        }

        /// <summary>
        /// Normalises box 11 the same way as txtBox10_Validated.
        /// </summary>
        private void txtBox11_Validated(object sender, EventArgs e)
        {
            decimal cal = JALRABEXConvert.ToDecimal(txtBox11.Text);
            cal = JALRABEXMath.Round(cal, 2);
            txtBox11.Text = cal.ToString("#,##0.00");
            txtBox11.Tag = cal;
        }

        /// <summary>
        /// Normalises box 12 the same way as txtBox10_Validated.
        /// </summary>
        private void txtBox12_Validated(object sender, EventArgs e)
        {
            decimal cal = JALRABEXConvert.ToDecimal(txtBox12.Text);
            cal = JALRABEXMath.Round(cal, 2);
            txtBox12.Text = cal.ToString("#,##0.00");
            txtBox12.Tag = cal;
        }

        /// <summary>
        /// Normalises box 15 like the other amount boxes, then recomputes box 16 as box 14 plus box
        /// 15 so the total follows any edit.
        /// </summary>
        private void txtBox15_Validated(object sender, EventArgs e)
        {
            decimal cal = JALRABEXConvert.ToDecimal(txtBox15.Text);
            cal = JALRABEXMath.Round(cal, 2);
            txtBox15.Text = cal.ToString("#,##0.00");
            txtBox15.Tag = cal;
            txtBox16.Text = (JALRABEXConvert.ToDecimal(txtBox14.Text) + JALRABEXConvert.ToDecimal(txtBox15.Text)).ToString("#,##0.00");
        }

        /// <summary>
        /// Box 17 holds a whole count. The text is parsed as an integer, shown with thousands
        /// separators and no decimals, and kept as a decimal in Tag.
        /// </summary>
        private void txtBox17_TextChanged(object sender, EventArgs e)
        {
            decimal dec = JALRABEXConvert.ToInt32(txtBox17.Text);
            // Setting Text inside TextChanged raises TextChanged again, so this handler runs a
            // second time on its own formatted text.
            txtBox17.Text = dec.ToString("#,##0");
            txtBox17.Tag = dec;
        }


        /// <summary>
        /// Shows a message listing each input-tax item in the sDate period whose supplier UEN is
        /// blank, then returns true. When there are no such items it returns false without a
        /// message.
        /// </summary>
        public bool hasMissingUEN()
        {
            // The outer DISTINCT keeps document type and number only for lines without a business
            // partner. A partner therefore appears once however many documents it has, while each
            // document without a partner is listed separately.
            string sSQL = "SELECT DISTINCT sBPCode, SupplierName, CASE WHEN sBPCode IS NULL THEN sDocuType ELSE '' END AS sDocuType, CASE WHEN sBPCode IS NULL THEN sDocuNum ELSE '' END AS sDocuNum";
            sSQL += Environment.NewLine + "FROM (";
            sSQL += Environment.NewLine + "  SELECT sDocuNum, sDocuType, gl.sBPCode,";
            // Name and UEN come from the business partner when the GL line has one; otherwise they
            // come from the line's own IAF fields.
            sSQL += Environment.NewLine + "  (CASE WHEN gl.sBPCode IS NULL THEN sIAFName ELSE sBPName END) AS SupplierName, (CASE WHEN gl.sBPCode IS NULL THEN sIAFUEN ELSE sBPUEN END) AS SupplierUEN,";
            sSQL += Environment.NewLine + "  dtIAFDate AS InvoiceDate, sIAFInvoice AS InvoiceNo, sIAFPermit as PermitNo, sIAFDescription AS ProductDescription, sTaxIras AS TaxCode,";
            // Lines in the company GST currency report FCYCode XXX and zero foreign amounts.
            sSQL += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + sqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 'XXX' ELSE sCurrencyCode END) AS FCYCode,";
            // For input tax, debits count positive and credits negative, so a line and its
            // reversal sum to zero.
            sSQL += Environment.NewLine + "  (CASE WHEN isGLDebit = 1 THEN nTaxLAmt ELSE -nTaxLAmt END) AS TaxLAmt,";
            sSQL += Environment.NewLine + "  (CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END) AS GLLAmt,";
            sSQL += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + sqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 0 ELSE (CASE WHEN isGLDebit = 1 THEN nTaxTAmt ELSE -nTaxTAmt END) END) AS TaxTAmt,";
            sSQL += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + sqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 0 ELSE (CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) END) AS GLTAmt,";
            // TransactionID is the text after the first '|-|' in sIAFSourceDocID, or iGLGroup when
            // that marker is absent; for example, 'AB|-|77' gives '77'.
            sSQL += Environment.NewLine + "  (CASE WHEN charIndex('|-|', sIAFSourceDocID) = 0 THEN iGLGroup ELSE SUBSTRING(sIAFSourceDocID, charIndex('|-|', sIAFSourceDocID) + 3, LEN(sIAFSourceDocID)) END) AS TransactionID";
            sSQL += Environment.NewLine + "  FROM jalrabexGL gl";
            sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode";
            sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode";
            // sTaxType 'I' limits the query to input-tax lines. The company code, GST currency and
            // sDate pass through sqlText before being joined into the text.
            sSQL += Environment.NewLine + "  WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sTaxType = 'I' AND sF5Date = '" + sqlText(sDate) + "'";
            sSQL += Environment.NewLine + ") a";
            sSQL += Environment.NewLine + "GROUP BY sDocuNum, sDocuType, sBPCode, SupplierName, SupplierUEN, InvoiceDate, InvoiceNo, PermitNo, ProductDescription, TaxCode, FCYCode, TransactionID";
            // Groups whose four sums are all zero are dropped, so fully reversed entries raise no
            // warning. ISNULL treats a NULL UEN the same as a blank one.
            sSQL += Environment.NewLine + "HAVING NOT (SUM(TaxLAmt) = 0 AND SUM(GLLAmt) = 0 AND SUM(TaxTAmt) = 0 AND SUM(GLTAmt) = 0) AND ISNULL(SupplierUEN, '') = ''";
            sSQL += Environment.NewLine + "ORDER BY sBPCode, sDocuType, sDocuNum";

            DataTable dtb = JALRABEXUtility.getDataTable(sSQL, false);
            if (dtb.Rows.Count > 0)
            {
                string sRemark = "The following Document/Supplier does not have UEN. " +
                    "Please update the UEN before submitting";
                foreach (DataRow dr in dtb.Rows)
                {
                    // A NULL sBPCode comes back as DBNull, whose ToString gives an empty string,
                    // so such rows take the document branch.
                    var sBPCode = dr["sBPCode"].ToString();
                    if (sBPCode == "")
                    {
                        var sDocuNum = dr["sDocuNum"].ToString();
                        // Document type PC is listed as petty cash; every other type is listed as
                        // a payment voucher.
                        if (dr["sDocuType"].ToString() == "PC") sRemark += Environment.NewLine + "Petty Cash - " + sDocuNum;
                        else sRemark += Environment.NewLine + "Payment Voucher - " + sDocuNum;
                    }
                    else
                    {
                        var sSupplierName = dr["SupplierName"].ToString();
                        sRemark += Environment.NewLine + "Supplier, " + sSupplierName;
                    }
                }
                JALRABEXMessageBox.Show(sRemark, "GST Submission");
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Returns the input-tax listing for the sDate period, one row per document and distinct
        /// line details. Amounts are summed as purchase value and GST, in both company and foreign
        /// currency.
        /// </summary>
        private DataTable getAP()
        {
            string sSQL = "SELECT SupplierName, SupplierUEN, InvoiceDate, InvoiceNo, PermitNo, ProductDescription, TaxCode, FCYCode, TransactionID,";
            sSQL += Environment.NewLine + "SUM(TaxLAmt) AS PurchaseValueSGD, SUM(GLLAmt) AS GSTValueSGD, SUM(TaxTAmt) AS PurchaseFCY, SUM(GLTAmt) AS GSTFCY";
            sSQL += Environment.NewLine + "FROM (";
            sSQL += Environment.NewLine + "  SELECT sDocuNum, (CASE WHEN gl.sBPCode IS NULL THEN sIAFName ELSE sBPName END) AS SupplierName, (CASE WHEN gl.sBPCode IS NULL THEN sIAFUEN ELSE sBPUEN END) AS SupplierUEN,";
            sSQL += Environment.NewLine + "  dtIAFDate AS InvoiceDate, sIAFInvoice AS InvoiceNo, sIAFPermit as PermitNo, sIAFDescription AS ProductDescription, sTaxIras AS TaxCode,";
            sSQL += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + sqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 'XXX' ELSE sCurrencyCode END) AS FCYCode,";
            sSQL += Environment.NewLine + "  (CASE WHEN isGLDebit = 1 THEN nTaxLAmt ELSE -nTaxLAmt END) AS TaxLAmt,";
            sSQL += Environment.NewLine + "  (CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END) AS GLLAmt,";
            sSQL += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + sqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 0 ELSE (CASE WHEN isGLDebit = 1 THEN nTaxTAmt ELSE -nTaxTAmt END) END) AS TaxTAmt,";
            sSQL += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + sqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 0 ELSE (CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) END) AS GLTAmt,";
            sSQL += Environment.NewLine + "  (CASE WHEN charIndex('|-|', sIAFSourceDocID) = 0 THEN iGLGroup ELSE SUBSTRING(sIAFSourceDocID, charIndex('|-|', sIAFSourceDocID) + 3, LEN(sIAFSourceDocID)) END) AS TransactionID";
            sSQL += Environment.NewLine + "  FROM jalrabexGL gl";
            sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode";
            sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode";
            sSQL += Environment.NewLine + "  WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sTaxType = 'I' AND sF5Date = '" + sqlText(sDate) + "'";
            sSQL += Environment.NewLine + ") a";
            // sDocuNum is grouped on but not selected, so identical lines from different documents
            // stay as separate rows.
            sSQL += Environment.NewLine + "GROUP BY sDocuNum, SupplierName, SupplierUEN, InvoiceDate, InvoiceNo, PermitNo, ProductDescription, TaxCode, FCYCode, TransactionID";
            sSQL += Environment.NewLine + "HAVING NOT (SUM(TaxLAmt) = 0 AND SUM(GLLAmt) = 0 AND SUM(TaxTAmt) = 0 AND SUM(GLTAmt) = 0)";
            // Rows come back in TransactionID order.
            sSQL += Environment.NewLine + "ORDER BY TransactionID";

            return JALRABEXUtility.getDataTable(sSQL, false);
        }

        /// <summary>
        /// Returns the output-tax listing for the sDate period in the same shape as getAP, with
        /// customer fields and supply values in place of supplier and purchase ones.
        /// </summary>
        private DataTable getAR()
        {
            string sSQL = "SELECT CustomerName, CustomerUEN, InvoiceDate, InvoiceNo, Country, ProductDescription, TaxCode, FCYCode, ";
            sSQL += Environment.NewLine + "SUM(TaxLAmt) AS SupplyValueSGD, SUM(GLLAmt) AS GSTValueSGD, SUM(TaxTAmt) AS SupplyFCY, SUM(GLTAmt) AS GSTFCY  ";
            sSQL += Environment.NewLine + "FROM (";
            sSQL += Environment.NewLine + "  SELECT sDocuNum, (CASE WHEN gl.sBPCode IS NULL THEN sIAFName ELSE sBPName END) AS CustomerName, (CASE WHEN gl.sBPCode IS NULL THEN sIAFUEN ELSE sBPUEN END) AS CustomerUEN,";
            // The permit column is returned here under the name Country.
            sSQL += Environment.NewLine + "  dtIAFDate AS InvoiceDate, sIAFInvoice AS InvoiceNo, sIAFPermit as Country, sIAFDescription AS ProductDescription, sTaxIras AS TaxCode,";
            sSQL += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + sqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 'XXX' ELSE sCurrencyCode END) AS FCYCode,";
            // The sign rule is the reverse of getAP: credits count positive and debits negative.
            sSQL += Environment.NewLine + "  (CASE WHEN isGLDebit = 0 THEN nTaxLAmt ELSE -nTaxLAmt END) AS TaxLAmt,";
            sSQL += Environment.NewLine + "  (CASE WHEN isGLDebit = 0 THEN nGLLAmt ELSE -nGLLAmt END) AS GLLAmt,";
            sSQL += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + sqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 0 ELSE (CASE WHEN isGLDebit = 0 THEN nTaxTAmt ELSE -nTaxTAmt END) END) AS TaxTAmt,";
            sSQL += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + sqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 0 ELSE (CASE WHEN isGLDebit = 0 THEN nGLTAmt ELSE -nGLTAmt END) END) AS GLTAmt,";
            sSQL += Environment.NewLine + "  (CASE WHEN charIndex('|-|', sIAFSourceDocID) = 0 THEN iGLGroup ELSE SUBSTRING(sIAFSourceDocID, charIndex('|-|', sIAFSourceDocID) + 3, LEN(sIAFSourceDocID)) END) AS TransactionID";
            sSQL += Environment.NewLine + "  FROM jalrabexGL gl";
            sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode";
            sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode";
            // sTaxType 'O' selects output-tax lines.
            sSQL += Environment.NewLine + "  WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sTaxType = 'O'";
            sSQL += Environment.NewLine + "  AND sF5Date = '" + sqlText(sDate) + "'";
            sSQL += Environment.NewLine + ") a";
            sSQL += Environment.NewLine + "GROUP BY sDocuNum, CustomerName, CustomerUEN, InvoiceDate, InvoiceNo, Country, ProductDescription, TaxCode, FCYCode, TransactionID";
            sSQL += Environment.NewLine + "HAVING NOT (SUM(TaxLAmt) = 0 AND SUM(GLLAmt) = 0 AND SUM(TaxTAmt) = 0 AND SUM(GLTAmt) = 0)";
            // Rows are sorted by invoice date first, then by TransactionID.
            sSQL += Environment.NewLine + "ORDER BY InvoiceDate, TransactionID";

            return JALRABEXUtility.getDataTable(sSQL, false);
        }

        /// <summary>
        /// The reason text box is editable only while its check box is ticked, and unticking also
        /// clears the text.
        /// </summary>
        private void chkReason01_Click(object sender, EventArgs e)
        {
            txtReason01.Enabled = chkReason01.Checked;
            if (!chkReason01.Checked) txtReason01.Text = "";
        }

        /// <summary>
        /// Applies the same tick-to-edit, untick-to-clear rule to the second reason.
        /// </summary>
        private void chkReason02_Click(object sender, EventArgs e)
        {
            txtReason02.Enabled = chkReason02.Checked;
            if (!chkReason02.Checked) txtReason02.Text = "";
        }

        /// <summary>
        /// Applies the same rule to the third reason.
        /// </summary>
        private void chkReason03_Click(object sender, EventArgs e)
        {
            txtReason03.Enabled = chkReason03.Checked;
            if (!chkReason03.Checked) txtReason03.Text = "";
        }

        /// <summary>
        /// Re-checks boxes 5, 7 and 9 after box 9 is edited, then enables the reason controls that
        /// apply.
        /// </summary>
        private void txtBox09_Validated(object sender, EventArgs e)
        {
            decimal dcGIT = JALRABEXConvert.ToDecimal(txtBox05.Text);
            decimal dec7A = JALRABEXConvert.ToDecimal(txtBox07.Text);
            decimal dec8 = JALRABEXConvert.ToDecimal(txtBox09.Text);
            bool isEnabled = true;

            // The first matching case sets the message. Box 5 = 100 with box 7 = 150 hits the
            // first case. Box 7 = -50 with box 5 = 0 reaches the second, because box 5 must not be
            // below box 7 to get past the first. Box 7 = 50 with boxes 5 and 9 both 200 hits the
            // third. Otherwise the group is disabled and label3 keeps its old text.
            if (dcGIT < dec7A) label3.Text = "Input tax and refunds claimed should be less than taxable purchases. Please indicate reasons by clicking on the following:";
            else if ((dec7A != 0.00M) && (dcGIT == 0.00M)) label3.Text = "Input tax and refunds claimed has been completed, taxable purchases should not be NIL. Please indicate reasons by clicking on the following:";
            else if ((dec7A != 0.00M) && (dcGIT == dec8)) label3.Text = "Input tax and refunds claimed should be NIL as you had declared the same value in taxable purchases and MES/3PL/Other Approved Schemes. Please indicate reasons by clicking on the following:";
            else isEnabled = false;
            // All of the first group's controls take the same enabled state.
            label3.Enabled = isEnabled;
            label9.Enabled = isEnabled;
            chkRefund02.Enabled = isEnabled;
            chkRelief02.Enabled = isEnabled;
            chkCredit02.Enabled = isEnabled;
            chkReason02.Enabled = isEnabled;

            // isEnabled is set afresh here, so this group is enabled when box 9 is non-zero and
            // box 5 is below box 9. For
            // example, with box 5 = 100, box 7 = 150 and box 9 = 200, both groups are enabled.
            if ((dec8 != 0.00M) && (dcGIT < dec8)) isEnabled = true;
            else isEnabled = false;
            // The second group's labels and check boxes share the state just recomputed from boxes
            // 5 and 9.
            label4.Enabled = isEnabled;
            label10.Enabled = isEnabled;
            chkCredit03.Enabled = isEnabled;
            chkReason03.Enabled = isEnabled;
        }
    }
}
