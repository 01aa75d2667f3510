/*
 * Checks a GST F5 return entered on the form, then sends it, a transaction listing, or both
 * through either the corppass or the iras object. It also holds lower-level helpers that call the
 * web APIs directly. btnSubmit_Click runs its checks in a fixed order and stops at the first
 * failure with a message box. Only when every check passes does it build the JSON with getJsonF5
 * and hand it, together with the shared jsons field, to the chosen submitter. submitF5Return posts
 * the payload from getJsonF5Return and records every outcome in jalrabexGSTSubmission. The other
 * get*Json* methods build the same nested JSON shape, some of them from fixed literals.
 */
using System;
using JALRABEX.Utility;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Xml;
using System.Web.Script.Serialization;
using System.Net.Mail;

namespace JALRABEX.WinApp.frmRpt
{
    public partial class frmGstSubmit : ccForm
    {
        /// <summary>
        /// A period must be chosen (iState non-zero) and at least one of chkF5 or chkTrans must be
        /// ticked. The F5 box and contact checks run only when chkF5 is ticked, and the UEN check
        /// only when chkTrans is ticked. A submission of only the transaction list therefore skips
        /// every box and contact check.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (iState == 0) { JALRABEXMessageBox.Show("No period selected.", "GST Submission"); return; }
            if (!chkF5.Checked && !chkTrans.Checked) { JALRABEXMessageBox.Show("No submission selected.", "GST Submission"); return; }
            // Each rule block reassigns sMsg with = before appending anything. A message from an
            // earlier block that passed because a reason was ticked never carries into a later
            // block's text.
            string sMsg = "";
            if (chkF5.Checked)
            {
                // Box 1 and Box 6 form the first rule group.
                decimal deltaTotal = JALRABEXConvert.ToDecimal(txtBox01.Text);
                decimal outtax = JALRABEXConvert.ToDecimal(txtBox06.Text);
                // Any of these five conditions flags a mismatch. Box 1 = 1000 with Box 6 = 70
                // passes all five. Box 1 = 70 with Box 6 = 70 trips only the last one. Box 1 = 0
                // with Box 6 = 5 trips both the third and the fourth.
                if ((deltaTotal > 0 && outtax < 0) ||
                    (deltaTotal != 0 && outtax == 0) ||
                    (deltaTotal == 0 && outtax != 0) ||
                    (deltaTotal < outtax) ||
                    deltaTotal == outtax)
                {
                    // The else-if chain picks one message, from the first condition that matches.
                    // For Box 1 = 0 and Box 6 = 5 the 'standard-rated supplies should not be NIL'
                    // text wins, even though the less-than rule also holds.
                    if (deltaTotal > 0 && outtax < 0) sMsg = "Standard-rated supplies is in positive value, output tax should not be in negative value.";
                    else if (deltaTotal != 0 && outtax == 0) sMsg = "Standard-rated supplies is completed, output tax should not be NIL.";
                    else if (deltaTotal == 0 && outtax != 0) sMsg = "As output tax is completed, standard-rated supplies should not be NIL.";
                    else if (deltaTotal < outtax || deltaTotal == outtax) sMsg = "Output tax should be less than standard-rated supplies.";
                    // A flagged mismatch blocks only when none of the three reason checkboxes is
                    // ticked. Ticking any one of them lets the flow continue with the mismatch,
                    // and the ticked options are sent in the others group of the JSON.
                    if (chkReason01.Checked == false && chkRecovery01.Checked == false && chkRegister01.Checked == false) {
                        sMsg += Environment.NewLine + Environment.NewLine + "You have not specified the reasons. Please indicate reasons by clicking on the following:" +
                            Environment.NewLine + " - GST on Bad Debt Recovery" +
                            Environment.NewLine + " - GST collected prior to registration" +
                            Environment.NewLine + " - Others, please specify reasons";
                        JALRABEXMessageBox.Show(sMsg, "GST Submission"); return;
                    }

                    // Ticking chkReason01 also requires reason text. Because of Trim, text made
                    // only of spaces counts as blank.
                    if (chkReason01.Checked == true && txtReason01.Text.Trim() == "") {
                        sMsg += Environment.NewLine + Environment.NewLine + "Reason cannot be blank when 'Other Reasons' is selected."; JALRABEXMessageBox.Show(sMsg, "GST Submission"); return;
                    }
                }

                // Box 5, Box 7 and Box 9 feed the second and third rule groups. The claim checks
                // further down read Box 7 again straight from txtBox07.
                decimal dTaxPur = JALRABEXConvert.ToDecimal(txtBox05.Text);
                decimal dTaxPurFig = JALRABEXConvert.ToDecimal(txtBox07.Text);

                decimal dMES = JALRABEXConvert.ToDecimal(txtBox09.Text);

                // The else-if below tests dTaxPur < dTaxPurFig first. So the 'taxable purchases
                // should not be NIL' message appears only when Box 5 is 0 and Box 7 is negative;
                // Box 5 = 0 with Box 7 = 35 shows the less-than message instead. The third
                // condition fires when Box 7 is non-zero and Box 5 equals Box 9, for example both
                // 500.
                if (dTaxPur < dTaxPurFig || (dTaxPurFig != 0 && dTaxPur == 0) || (dTaxPurFig != 0 && dTaxPur == dMES))
                {
                    if (dTaxPur < dTaxPurFig) sMsg = "Input tax and refunds claimed should be less than taxable purchases.";
                    else if (dTaxPurFig != 0 && dTaxPur == 0) sMsg = "Input tax and refunds claimed has been completed, taxable purchases should not be NIL.";
                    else if (dTaxPurFig != 0 && dTaxPur == dMES) sMsg = "Input tax and refunds claimed should be NIL as you had declared the same value in taxable purchases and MES/3PL/Other Approved Schemes.";
                    // This group has four reason checkboxes. Ticking any one makes the warning
                    // non-blocking, as in the first group.
                    if (chkReason02.Checked == false && chkRefund02.Checked == false && chkRelief02.Checked == false && chkCredit02.Checked == false)
                    {
                        sMsg += Environment.NewLine + Environment.NewLine + "You have not specified the reasons. Please indicate reasons by clicking on the following:" +
                            Environment.NewLine + " - Tourist Refund" +
                            Environment.NewLine + " - Bad Debts Relief" +
                            Environment.NewLine + " - Credit Notes" +
                            Environment.NewLine + " - Others, please specify reasons";
                        JALRABEXMessageBox.Show(sMsg, "GST Submission"); return;
                    }

                    // Same rule as the first group: a ticked chkReason02 needs non-blank
                    // txtReason02.
                    if (chkReason02.Checked == true && txtReason02.Text.Trim() == "") { sMsg += Environment.NewLine + Environment.NewLine + "Reason cannot be blank when 'Other Reasons' is selected."; JALRABEXMessageBox.Show(sMsg, "GST Submission"); return; }
                }

                // When Box 9 is non-zero it must not exceed Box 5. Box 9 = 600 with Box 5 = 500 is
                // flagged, while Box 9 = 0 skips the check whatever Box 5 holds.
                if (dMES != 0 && dTaxPur < dMES)
                {
                    sMsg = "Taxable purchases is less than MES/3PL/Other Approved Schemes figures. " +
                        "Taxable purchases should include MES/3PL/Other Approved Schemes and therefore be greater than MES/3PL/Other Approved Schemes figures.";
                    // Only two reason options exist here, chkReason03 and chkCredit03, and either
                    // one makes the warning non-blocking.
                    if (chkReason03.Checked == false && chkCredit03.Checked == false)
                    {
                        sMsg += Environment.NewLine + Environment.NewLine + "You have not specified the reasons. Please indicate reasons by clicking on the following:" +
                            Environment.NewLine + " - Credit Notes" +
                            Environment.NewLine + " - Others, please specify reasons";
                        JALRABEXMessageBox.Show(sMsg, "GST Submission"); return;
                    }

                    if (chkReason03.Checked == true && txtReason03.Text.Trim() == "") {
                        sMsg += Environment.NewLine + Environment.NewLine + "Reason cannot be blank when 'Other Reasons' is selected."; JALRABEXMessageBox.Show(sMsg, "GST Submission"); return;
                    }
                }

                // Each Yes radio for a claim requires Box 7 to be non-zero. These three checks
                // block outright with no reason override, and only the first one that applies is
                // reported.
                if (radRefundYes.Checked == true && JALRABEXConvert.ToDecimal(txtBox07.Text) == 0)
                {
                    sMsg = "Input tax and refund claims should not be 0 if you are claiming for Tourist Refund claim.";
                    JALRABEXMessageBox.Show(sMsg, "GST Submission"); return;
                }
                if (radBadYes.Checked == true && JALRABEXConvert.ToDecimal(txtBox07.Text) == 0)
                {
                    sMsg = "Input tax and refund claims should not be 0 if you are claiming for Bad debt relief claim.";
                    JALRABEXMessageBox.Show(sMsg, "GST Submission"); return;
                }
                if (radPreYes.Checked == true && JALRABEXConvert.ToDecimal(txtBox07.Text) == 0)
                {
                    sMsg = "Input tax and refund claims should not be 0 if you are claiming for Pre-registration claim.";
                    JALRABEXMessageBox.Show(sMsg, "GST Submission"); return;
                }

                // The Box 15 and Box 17 pair is checked only when radIGDSYes is selected. The
                // branches form one else-if chain, so at most one message is shown before the
                // handler returns.
                if (radIGDSYes.Checked == true)
                {
                    // Both values are read only inside this branch, so with IGDS set to No their
                    // contents are never checked here.
                    decimal t15 = JALRABEXConvert.ToDecimal(txtBox15.Text);
                    decimal t17 = JALRABEXConvert.ToDecimal(txtBox17.Text);

                    if (t15 < 0 && t17 > 0)
                    {
                        sMsg = "Total value of goods imported under IGDS is in positive value, deferred import GST payable should not be in negative value. Please re-enter value.";
                        JALRABEXMessageBox.Show(sMsg, "GST Submission"); return;
                    }
                    else if (t15 == 0 && t17 != 0)
                    {
                        sMsg = "Total value of goods imported under IGDS is completed; deferred import GST payable should not be zero value. Please re-enter value.";
                        JALRABEXMessageBox.Show(sMsg, "GST Submission"); return;
                    }
                    else if (t17 == 0 && t15 != 0)
                    {
                        sMsg = "As deferred import GST payable is completed, Total value of goods imported under IGDS should not be zero value. Please re-enter the value.";
                        JALRABEXMessageBox.Show(sMsg, "GST Submission"); return;
                    }
                    else if ((t17 < 0 && t15 > 0) ||
                        (t17 < 0 && t15 < 0 && t15 <= t17) ||
                        (t17 > 0 && t15 > 0 && t15 >= t17))
                    {
                        sMsg = "Total value of goods imported under IGDS should be more than deferred import GST payable. Please re-enter the value.";
                        JALRABEXMessageBox.Show(sMsg, "GST Submission"); return;
                    }
                }

                // Contact details are required only for an F5 submission, because they are sent in
                // the contact group of the F5 JSON. Each value is trimmed before the emptiness
                // test.
                if (txtDesignation.Text.Trim() == "") { JALRABEXMessageBox.Show("Designation cannot be empty", "GST Submission"); return; }
                if (txtContactPerson.Text.Trim() == "") { JALRABEXMessageBox.Show("Contact Person cannot be empty", "GST Submission"); return; }
                if (txtContactNum.Text.Trim() == "") { JALRABEXMessageBox.Show("Contact Tel No. cannot be empty", "GST Submission"); return; }
                // The trimmed number must be exactly 8 characters and start with 6, 8 or 9:
                // '61234567' passes, while '51234567' and '6123456' fail. The length test
                // short-circuits the OR, so Substring(0, 1) is reached only on an 8-character
                // string.
                if (txtContactNum.Text.Trim().Length != 8 || (txtContactNum.Text.Trim().Substring(0, 1) != "6" &&
                    txtContactNum.Text.Trim().Substring(0, 1) != "8" && txtContactNum.Text.Trim().Substring(0, 1) != "9"))
                {
                    JALRABEXMessageBox.Show("Contact Tel No. must be a 8-digit local number", "GST Submission"); return;
                }
                if (txtContactEmail.Text.Trim() == "") { JALRABEXMessageBox.Show("Contact Email cannot be empty", "GST Submission"); return; }
                try
                {
                    // MailAddress throws on text it cannot parse, and the catch turns that into
                    // the invalid message. The comparison with Address also rejects text that
                    // parses but carries extra parts. A display name followed by an address in
                    // angle brackets parses, but Address then holds only the part inside the
                    // brackets, so it differs from the typed text.
                    MailAddress address = new MailAddress(txtContactEmail.Text.Trim());
                    if (address.Address != txtContactEmail.Text.Trim())
                    {
                        JALRABEXMessageBox.Show("Contact Email is not valid", "GST Submission"); return;
                    }
                }
                catch { JALRABEXMessageBox.Show("Contact Email is not valid", "GST Submission"); return; }
            }
            if (chkTrans.Checked)
            {
                // A true result from hasMissingUEN ends the click handler before anything is sent.
                if (hasMissingUEN()) return;
            }
            // The wait cursor is set before the network work. The iras branch restores it before
            // showing its result messages, while the corppass branch leaves it in place until the
            // end of the method.
            this.Cursor = Cursors.WaitCursor;
            if (isCorppass) 
            {
                // JsonF5 is cleared first, so a payload from an earlier click does not remain on
                // the object when chkF5 is unticked.
                corppass.JsonF5 = "";
                if (chkF5.Checked) corppass.JsonF5 = getJsonF5();
                // JsonTLs takes the jsons field as it stands; nothing in this handler builds or
                // checks it.
                corppass.JsonTLs = jsons;
                // The next line treats an empty string from CorpPassToken as a missing or expired
                // login.
                string sToken = corppass.CorpPassToken();
                if (sToken == "") JALRABEXMessageBox.Show("Unable to submit. You have not login in with your corppass or your corppass session has already expired.", "F5 Submission - Corppass");
                // isF5 starts true, so a run with only the transaction list ticked goes straight
                // to SubmitTransList. When F5 is ticked, the list is sent only if SubmitF5 returns
                // true.
                bool isF5 = true;
                if (chkF5.Checked) isF5 = corppass.SubmitF5(sToken);
                if (isF5)
                {
                    if (chkTrans.Checked) corppass.SubmitTransList(sToken);
                }
                if (corppass.ErrorMsg != "")
                {
                    // An ErrorMsg that starts with '|' is treated as a pipe-separated list, and
                    // each entry gets its own message box. '|A|B' becomes 'A|B' once the first
                    // character is dropped, then splits into 'A' and 'B'. Any other non-empty text
                    // is shown whole.
                    if (corppass.ErrorMsg.Substring(0, 1) == "|")
                    {
                        string[] sErr = corppass.ErrorMsg.Substring(1).Split('|');
                        foreach (string s in sErr) JALRABEXMessageBox.Show(s, "F5 Submission - Corppass");
                    }
                    else JALRABEXMessageBox.Show(corppass.ErrorMsg, "F5 Submission - Corppass");

                }
                else JALRABEXMessageBox.Show("Submission completed.", "F5 Submission - Corppass");
            }
            else
            {
                // Same JsonF5 reset as in the corppass branch, for the same reason.
                iras.JsonF5 = "";
                if (chkF5.Checked) iras.JsonF5 = getJsonF5();
                iras.JsonTLs = jsons;
                // Submission receives both tick states and handles which parts to send. Unlike the
                // corppass branch, this path has no token step.
                iras.Submission(chkF5.Checked, chkTrans.Checked);
                this.Cursor = Cursors.Default;
                if (iras.ErrorMsg != "")
                {
                    // Same '|'-prefixed list format as the corppass branch, shown under the GST
                    // Submission caption.
                    if (iras.ErrorMsg.Substring(0, 1) == "|")
                    {
                        string[] sErr = iras.ErrorMsg.Substring(1).Split('|');
                        foreach (string s in sErr) JALRABEXMessageBox.Show(s, "GST Submission");
                    }
                    else JALRABEXMessageBox.Show(iras.ErrorMsg, "GST Submission");
                }
                else JALRABEXMessageBox.Show("Submission completed.", "GST Submission");
            }
            
            // loadForm5 runs after every attempt that got past validation, whether it succeeded or
            // failed. The cursor is reset again afterwards because the corppass branch has not
            // done so.
            loadForm5();
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Fetches an authorisation code with a plain GET. The sandbox flag picks one of two
        /// endpoints, and sIdentifier is appended as the code query value. The body is wrapped in a
        /// head element so that several top-level fragments still load as one XML document. The
        /// text of the first span element is returned, or "" when there is none. Network and XML
        /// parse errors are not caught here and reach the caller.
        /// </summary>
        private string SingPassAuthorisationCode()
        {
            string sURL = "https://callback-api.example/callback_live/SPAuthorisation?code=";
            if (isSandbox) sURL = "https://callback-api.example/callback/SPAuthorisation?code=";
            sURL += sIdentifier;
            HttpWebRequest objRequest = (HttpWebRequest)HttpWebRequest.Create(sURL);
            HttpWebResponse objResponse = (HttpWebResponse)objRequest.GetResponse();
            string sCode;
            using (StreamReader sr = new StreamReader(objResponse.GetResponseStream()))
            {
                sCode = sr.ReadToEnd();
                XmlDocument doc = new XmlDocument();
                // With XmlResolver set to null, LoadXml does not fetch external DTDs or entities
                // referenced in the response text.
                doc.XmlResolver = null;
                doc.LoadXml("<head>" + sCode + "</head>");
                XmlNodeList lList = doc.GetElementsByTagName("span");
                // The loop returns on its first pass, so only the first span element counts.
                foreach (XmlNode node in lList)
                {
                    return node.InnerText;
                }
            }
            return "";
        }
        /// <summary>
        /// Exchanges an authorisation code for a token. getURL supplies the endpoint for the
        /// current sandbox and authentication mode, and its [CODE] placeholder is replaced by the
        /// code. The client id and secret travel as headers. The JSON reply is deserialised
        /// straight into TokenResponsePayload, and an HTTP error status surfaces as a WebException
        /// thrown by GetResponse.
        /// </summary>
        private TokenResponsePayload SingPassToken(string sAuthorisationCode)
        {
            string sURL = getURL("SingPassToken", isSandbox, isUnauthenticated).Replace("[CODE]", sAuthorisationCode);
            HttpWebRequest objRequest = (HttpWebRequest)HttpWebRequest.Create(sURL);
            objRequest.Accept = "application/json";
            objRequest.ContentType = "application/json";
            objRequest.Headers.Add("x-ibm-client-id", getClientId);
            objRequest.Headers.Add("x-ibm-client-secret", getClientSecret);
            HttpWebResponse objResponse = (HttpWebResponse)objRequest.GetResponse();
            using (StreamReader sr = new StreamReader(objResponse.GetResponseStream()))
            {
                string sCode = sr.ReadToEnd();
                var serializer = new JavaScriptSerializer();
                return (TokenResponsePayload)serializer.Deserialize(sCode, typeof(TokenResponsePayload));
            }
        }
        /// <summary>
        /// Builds the F5 JSON from the form for the corppass and iras submitters. Integer boxes go
        /// through ToInt32 and then ToString. Decimal boxes use the "0.00" format, so 785.4 is sent
        /// as "785.40". Checkbox and radio states are lowercased, so True is sent as "true". The
        /// period comes from dtFrom and dtTo in yyyy-MM-dd form, and every value is sent as a JSON
        /// string.
        /// </summary>
        private string getJsonF5()
        {
            string start = dtFrom.ToString("yyyy-MM-dd");
            string end = dtTo.ToString("yyyy-MM-dd");
            string coREgNum = CurrentAccess.sCompanyRegNum;
            // Each anonymous object becomes a nested JSON object keyed by its property name, so
            // renaming a property changes the key that is sent.
            return new JavaScriptSerializer().Serialize(new
            {
                periodDetail = new
                {
                    coRegNo = coREgNum,
                    taxReturnType = "F5",
                    periodStart = start,
                    periodEnd = end
                },
                outputTaxDetail = new
                {
                    standardRatedSupply = JALRABEXConvert.ToInt32(txtBox01.Text).ToString(), //Integer
                    zeroRatedSupply = JALRABEXConvert.ToInt32(txtBox02.Text).ToString(), //Integer
                    totalSuppliesExcem = JALRABEXConvert.ToInt32(txtBox03.Text).ToString() //Integer
                },
                taxablePurchase = new
                {
                    value = JALRABEXConvert.ToInt32(txtBox05.Text).ToString() //Integer
                },
                outputAndInputTaxDetails = new
                {
                    outputTax = JALRABEXConvert.ToDecimal(txtBox06.Text).ToString("0.00"), //Decimal to 2 point, if none then '0.00'
                    inputTax = JALRABEXConvert.ToDecimal(txtBox07.Text).ToString("0.00") //Decimal to 2 point, if none then '0.00'
                },
                totalInputTax = new
                {
                    mes = JALRABEXConvert.ToInt32(txtBox09.Text).ToString(), //Integer

                    isTouristRefundClaim = radRefundYes.Checked.ToString().ToLower(), //true or false
                    touristRefundClaim = JALRABEXConvert.ToDecimal(txtBox10.Text).ToString("0.00"), //Decimal to 2 point

                    isBadDebtReliefClaim = radBadYes.Checked.ToString().ToLower(), //true or false
                    badDebtReliefClaim = JALRABEXConvert.ToDecimal(txtBox11.Text).ToString("0.00"), //Decimal to 2 point

                    isPreRegistrationClaim = radPreYes.Checked.ToString().ToLower(), //'true' or 'false'
                    preRegistrationClaim = JALRABEXConvert.ToDecimal(txtBox12.Text).ToString("0.00") //Decimal to 2 point
                },
                totalOutput = new
                {
                    totalOutput = JALRABEXConvert.ToInt32(txtBox13.Text).ToString() //Integer
                },
                importSpecialScheme = new
                {
                    goods = JALRABEXConvert.ToDecimal(txtBox15.Text).ToString("0.00"), //Decimal to 2 point, if none then '0.00'
                    gst = JALRABEXConvert.ToInt32(txtBox17.Text).ToString() //Integer
                },
                contact = new
                {
                    contactDesg = txtDesignation.Text.Trim(),
                    contactName = txtContactPerson.Text.Trim(),
                    contactNum = txtContactNum.Text.Trim(),
                    contactEmail = txtContactEmail.Text.Trim()
                },
                others = new
                {
                    recoveryOption01 = chkRecovery01.Checked.ToString().ToLower(), //'true' or 'false'
                    registerOption01 = chkRegister01.Checked.ToString().ToLower(), //'true' or 'false'
                    otherOption01 = chkReason01.Checked.ToString().ToLower(), //'true' or 'false'
                    otherReason01 = txtReason01.Text.Trim(),
                    refundOption02 = chkRefund02.Checked.ToString().ToLower(), //'true' or 'false'
                    reliefOption02 = chkRelief02.Checked.ToString().ToLower(), //'true' or 'false'
                    creditOption02 = chkCredit02.Checked.ToString().ToLower(), //'true' or 'false'
                    otherOption02 = chkReason02.Checked.ToString().ToLower(), //'true' or 'false'
                    otherReason02 = txtReason02.Text.Trim(),
                    creditOption03 = chkCredit03.Checked.ToString().ToLower(), //'true' or 'false'
                    otherOption03 = chkReason03.Checked.ToString().ToLower(), //'true' or 'false'
                    otherReason03 = txtReason03.Text.Trim()
                }
            });
        }
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL string literal: it's
        /// becomes it''s. A null value is turned into an empty string first.
        /// </summary>
        private static string escapeSqlText(string sValue)
        {
            return (sValue ?? "").Replace("'", "''");
        }
        /// <summary>
        /// Posts the F5 payload from getJsonF5Return to the endpoint getURL returns for
        /// submitF5Return. It authenticates with the given token plus the client id and secret
        /// headers. The reply is deserialised into ResponsePayload; a returnCode of 10 takes the
        /// success path and any other value the failure path. Either way one row holding the sent
        /// payload and the raw reply is written to jalrabexGSTSubmission. Returns true only on the
        /// success path.
        /// </summary>
        private bool submitF5Return(string sAuthorisationToken)
        {
            bool isSuccess = false;
            string sURL = getURL("submitF5Return", isSandbox, isUnauthenticated);
            HttpWebRequest objRequest = (HttpWebRequest)HttpWebRequest.Create(sURL);
            objRequest.Method = "POST";
            objRequest.Accept = "application/json";
            objRequest.ContentType = "application/json";
            objRequest.Headers.Add("access_token", sAuthorisationToken);
            objRequest.Headers.Add("x-ibm-client-id", getClientId);
            objRequest.Headers.Add("x-ibm-client-secret", getClientSecret);
            // The payload is built once and kept, so the exact text that is sent is also what is
            // stored in sSubmitData.
            string sPayload = getJsonF5Return();

            // Disposing the writer closes the request stream. The body has to be complete before
            // GetResponse is called.
            using (StreamWriter streamWriter = new StreamWriter(objRequest.GetRequestStream()))
            {
                streamWriter.Write(sPayload);
            }
            HttpWebResponse objResponse = (HttpWebResponse)objRequest.GetResponse();
            using (StreamReader sr = new StreamReader(objResponse.GetResponseStream()))
            {
                var serializer = new JavaScriptSerializer();
                string sResult = sr.ReadToEnd();
                var response = (ResponsePayload)serializer.Deserialize(sResult, typeof(ResponsePayload));
                if (response.returnCode == 10)
                {
                    // Both branches share this column list; only isSubmitSuccess differs, 1 here
                    // and 0 below. Every text value passes through escapeSqlText before it is
                    // placed between quotes, and GETDATE() stamps the time on the database side.
                    string SQL = @"INSERT INTO [jalrabexGSTSubmission] (sCompanyCode, dtSubmitDate, sSubmitPeriod, sSubmitType, iSubmitCC, iSubmitTC, isSubmitSuccess, sSubmitData, sSubmitResult)";
                    SQL += Environment.NewLine + @"VALUES ('" + escapeSqlText(CurrentAccess.sCompanyCode) + "', GETDATE(), '" + escapeSqlText(sDate) + "', 'F5', 1, 1, 1, '" + escapeSqlText(sPayload) + "', '" + escapeSqlText(sResult) + "')";
                    JALRABEXUtility.executeSqlQuery(SQL);
                    // Flags the period as submitted only after the success row is inserted. The
                    // WHERE clause matches the current company and the form's sDate value against
                    // sF5Date.
                    JALRABEXUtility.executeSqlQuery("UPDATE jalrabexGSTPeriod SET isF5Submitted = 1 WHERE sCompanyCode = '" + escapeSqlText(CurrentAccess.sCompanyCode) + "' AND sF5Date = '" + escapeSqlText(sDate) + "'");
                    isSuccess = true;
                }
                else
                {
                    // Failure row: same columns and values as above, but with isSubmitSuccess set
                    // to 0.
                    string SQL = @"INSERT INTO [jalrabexGSTSubmission] (sCompanyCode, dtSubmitDate, sSubmitPeriod, sSubmitType, iSubmitCC, iSubmitTC, isSubmitSuccess, sSubmitData, sSubmitResult)";
                    SQL += Environment.NewLine + @"VALUES ('" + escapeSqlText(CurrentAccess.sCompanyCode) + "', GETDATE(), '" + escapeSqlText(sDate) + "', 'F5', 1, 1, 0, '" + escapeSqlText(sPayload) + "', '" + escapeSqlText(sResult) + "')";
                    JALRABEXUtility.executeSqlQuery(SQL);
                    string sError = "";
                    // Each entry in response.info.fieldInfoList becomes its own 'field : message'
                    // line, and each line is preceded by a newline.
                    foreach (ResponsePayloadInfoList l in response.info.fieldInfoList)
                    {
                        sError += Environment.NewLine + l.field + " : " + l.message;
                    }
                    // The cursor is reset before the blocking message box is shown.
                    this.Cursor = Cursors.Default;
                    JALRABEXMessageBox.Show("F5 Submission Failed." + Environment.NewLine + sError, "GST Submission");
                }
            }
            return isSuccess;
        }
        
        /// <summary>
        /// Builds the same payload as getJsonF5, field for field. The one difference is that in
        /// sandbox mode the company registration number and the period are replaced by fixed
        /// values, so a sandbox post does not carry the company's own number or dates.
        /// </summary>
        private string getJsonF5Return()
        {
            string start = dtFrom.ToString("yyyy-MM-dd");
            string end = dtTo.ToString("yyyy-MM-dd");
            string coREgNum = CurrentAccess.sCompanyRegNum;
            if (isSandbox) { coREgNum = "M90141272P"; start = "2018-02-01"; end = "2018-04-30"; }
            return new JavaScriptSerializer().Serialize(new
            {
                periodDetail = new
                {
                    coRegNo = coREgNum,
                    taxReturnType = "F5",
                    periodStart = start,
                    periodEnd = end
                },
                outputTaxDetail = new
                {
                    standardRatedSupply = JALRABEXConvert.ToInt32(txtBox01.Text).ToString(), //Integer
                    zeroRatedSupply = JALRABEXConvert.ToInt32(txtBox02.Text).ToString(), //Integer
                    totalSuppliesExcem = JALRABEXConvert.ToInt32(txtBox03.Text).ToString() //Integer
                },
                taxablePurchase = new
                {
                    value = JALRABEXConvert.ToInt32(txtBox05.Text).ToString() //Integer
                },
                outputAndInputTaxDetails = new
                {
                    outputTax = JALRABEXConvert.ToDecimal(txtBox06.Text).ToString("0.00"), //Decimal to 2 point, if none then '0.00'
                    inputTax = JALRABEXConvert.ToDecimal(txtBox07.Text).ToString("0.00") //Decimal to 2 point, if none then '0.00'
                },
                totalInputTax = new
                {
                    mes = JALRABEXConvert.ToInt32(txtBox09.Text).ToString(), //Integer

                    isTouristRefundClaim = radRefundYes.Checked.ToString().ToLower(), //true or false
                    touristRefundClaim = JALRABEXConvert.ToDecimal(txtBox10.Text).ToString("0.00"), //Decimal to 2 point

                    isBadDebtReliefClaim = radBadYes.Checked.ToString().ToLower(), //true or false
                    badDebtReliefClaim = JALRABEXConvert.ToDecimal(txtBox11.Text).ToString("0.00"), //Decimal to 2 point

                    isPreRegistrationClaim = radPreYes.Checked.ToString().ToLower(), //'true' or 'false'
                    preRegistrationClaim = JALRABEXConvert.ToDecimal(txtBox12.Text).ToString("0.00") //Decimal to 2 point
                },
                totalOutput = new
                {
                    totalOutput = JALRABEXConvert.ToInt32(txtBox13.Text).ToString() //Integer
                },
                importSpecialScheme = new
                {
                    goods = JALRABEXConvert.ToDecimal(txtBox15.Text).ToString("0.00"), //Decimal to 2 point, if none then '0.00'
                    gst = JALRABEXConvert.ToInt32(txtBox17.Text).ToString() //Integer
                },
                contact = new
                {
                    contactDesg = txtDesignation.Text.Trim(),
                    contactName = txtContactPerson.Text.Trim(),
                    contactNum = txtContactNum.Text.Trim(),
                    contactEmail = txtContactEmail.Text.Trim()
                },
                others = new
                {
                    recoveryOption01 = chkRecovery01.Checked.ToString().ToLower(), //'true' or 'false'
                    registerOption01 = chkRegister01.Checked.ToString().ToLower(), //'true' or 'false'
                    otherOption01 = chkReason01.Checked.ToString().ToLower(), //'true' or 'false'
                    otherReason01 = txtReason01.Text.Trim(),
                    refundOption02 = chkRefund02.Checked.ToString().ToLower(), //'true' or 'false'
                    reliefOption02 = chkRelief02.Checked.ToString().ToLower(), //'true' or 'false'
                    creditOption02 = chkCredit02.Checked.ToString().ToLower(), //'true' or 'false'
                    otherOption02 = chkReason02.Checked.ToString().ToLower(), //'true' or 'false'
                    otherReason02 = txtReason02.Text.Trim(),
                    creditOption03 = chkCredit03.Checked.ToString().ToLower(), //'true' or 'false'
                    otherOption03 = chkReason03.Checked.ToString().ToLower(), //'true' or 'false'
                    otherReason03 = txtReason03.Text.Trim()
                }
            });
        }
        /// <summary>
        /// Builds the F5 JSON shape from fixed literals only; no form control is read. All amounts
        /// are "0", every flag is "false", the reason texts are empty, and the contact details are
        /// fixed placeholders. The decimal fields hold "0" rather than the "0.00" form that
        /// getJsonF5 produces.
        /// </summary>
        private string getErrorJsonF5()
        {
            return new JavaScriptSerializer().Serialize(new
            {
                periodDetail = new
                {
                    coRegNo = "200000000X",
                    taxReturnType = "F5",
                    periodStart = "2014-10-01",
                    periodEnd = "2014-12-31"
                },
                outputTaxDetail = new
                {
                    standardRatedSupply = "0", //Integer
                    zeroRatedSupply = "0", //Integer
                    totalSuppliesExcem = "0" //Integer
                },
                taxablePurchase = new
                {
                    value = "0" //Integer
                },
                outputAndInputTaxDetails = new
                {
                    outputTax = "0", //Decimal to 2 point, if none then '0.00'
                    inputTax = "0" //Decimal to 2 point, if none then '0.00'
                },
                totalInputTax = new
                {
                    mes = "0", //Integer

                    isTouristRefundClaim = "false", //true or false
                    touristRefundClaim = "0", //Decimal to 2 point

                    isBadDebtReliefClaim = "false", //true or false
                    badDebtReliefClaim = "0", //Decimal to 2 point

                    isPreRegistrationClaim = "false", //'true' or 'false'
                    preRegistrationClaim = "0" //Decimal to 2 point
                },
                totalOutput = new
                {
                    totalOutput = "0" //Integer
                },
                importSpecialScheme = new
                {
                    goods = "0", //Decimal to 2 point, if none then '0.00'
                    gst = "0" //Integer
                },
                contact = new
                {
                    contactDesg = "Accountant",
                    contactName = "Connectivity Testing",
                    contactNum = "87654321",
                    contactEmail = "test@sandbox.com.sg"
                },
                others = new
                {
                    recoveryOption01 = "false", //'true' or 'false'
                    registerOption01 = "false", //'true' or 'false'
                    otherOption01 = "false", //'true' or 'false'
                    otherReason01 = "", //String
                    refundOption02 = "false", //'true' or 'false'
                    reliefOption02 = "false", //'true' or 'false'
                    creditOption02 = "false", //'true' or 'false'
                    otherOption02 = "false", //'true' or 'false'
                    otherReason02 = "", //String
                    creditOption03 = "false", //'true' or 'false'
                    otherOption03 = "false", //'true' or 'false'
                    otherReason03 = "" //String
                }
            });
        }
        /// <summary>
        /// Another fixed-literal payload in the same shape, reading nothing from the form. Unlike
        /// getErrorJsonF5 it sets non-zero Box 5, Box 7 and Box 9 values, a true tourist-refund
        /// flag with an amount, and both import-scheme values. All reason options stay false.
        /// </summary>
        private string getJsonF5Return_Test2()
        {
            return new JavaScriptSerializer().Serialize(new
            {
                periodDetail = new
                {
                    coRegNo = "198000067K",
                    taxReturnType = "F5",
                    periodStart = "2017-10-01",
                    periodEnd = "2017-12-31"
                },
                outputTaxDetail = new
                {
                    standardRatedSupply = "0", //Integer
                    zeroRatedSupply = "0", //Integer
                    totalSuppliesExcem = "0" //Integer
                },
                taxablePurchase = new
                {
                    value = "31441" //Integer
                },
                outputAndInputTaxDetails = new
                {
                    outputTax = "0", //Decimal to 2 point, if none then '0.00'
                    inputTax = "2200.88" //Decimal to 2 point, if none then '0.00'
                },
                totalInputTax = new
                {
                    mes = "23456", //Integer

                    isTouristRefundClaim = "true", //true or false
                    touristRefundClaim = "1234.56", //Decimal to 2 point

                    isBadDebtReliefClaim = "false", //true or false
                    badDebtReliefClaim = "0.00", //Decimal to 2 point

                    isPreRegistrationClaim = "false", //'true' or 'false'
                    preRegistrationClaim = "0.00" //Decimal to 2 point
                },
                totalOutput = new
                {
                    totalOutput = "0" //Integer
                },
                importSpecialScheme = new
                {
                    goods = "234.51", //Decimal to 2 point, if none then '0.00'
                    gst = "3350" //Integer
                },
                contact = new
                {
                    contactDesg = "Director",
                    contactName = "Sandbox_Testing_1",
                    contactNum = "87654321",
                    contactEmail = "test@sandbox.com.sg"
                },
                others = new
                {
                    recoveryOption01 = "false", //'true' or 'false'
                    registerOption01 = "false", //'true' or 'false'
                    otherOption01 = "false", //'true' or 'false'
                    otherReason01 = "", //String
                    refundOption02 = "false", //'true' or 'false'
                    reliefOption02 = "false", //'true' or 'false'
                    creditOption02 = "false", //'true' or 'false'
                    otherOption02 = "false", //'true' or 'false'
                    otherReason02 = "", //String
                    creditOption03 = "false", //'true' or 'false'
                    otherOption03 = "false", //'true' or 'false'
                    otherReason03 = "" //String
                }
            });
        }
        /// <summary>
        /// Fixed-literal payload with every amount zero and every flag false. It differs from
        /// getErrorJsonF5 only in its registration number, period and contact literals.
        /// </summary>
        private string getJsonF5Return_Test3()
        {
            return new JavaScriptSerializer().Serialize(new
            {
                periodDetail = new
                {
                    coRegNo = "198000067K",
                    taxReturnType = "F5",
                    periodStart = "2018-07-01",
                    periodEnd = "2018-09-30"
                },
                outputTaxDetail = new
                {
                    standardRatedSupply = "0", //Integer
                    zeroRatedSupply = "0", //Integer
                    totalSuppliesExcem = "0" //Integer
                },
                taxablePurchase = new
                {
                    value = "0" //Integer
                },
                outputAndInputTaxDetails = new
                {
                    outputTax = "0", //Decimal to 2 point, if none then '0.00'
                    inputTax = "0" //Decimal to 2 point, if none then '0.00'
                },
                totalInputTax = new
                {
                    mes = "0", //Integer

                    isTouristRefundClaim = "false", //true or false
                    touristRefundClaim = "0", //Decimal to 2 point

                    isBadDebtReliefClaim = "false", //true or false
                    badDebtReliefClaim = "0", //Decimal to 2 point

                    isPreRegistrationClaim = "false", //'true' or 'false'
                    preRegistrationClaim = "0" //Decimal to 2 point
                },
                totalOutput = new
                {
                    totalOutput = "0" //Integer
                },
                importSpecialScheme = new
                {
                    goods = "0", //Decimal to 2 point, if none then '0.00'
                    gst = "0" //Integer
                },
                contact = new
                {
                    contactDesg = "Director",
                    contactName = "R2 Test case 9_20180503",
                    contactNum = "87654321",
                    contactEmail = "test@iras.gov.sg"
                },
                others = new
                {
                    recoveryOption01 = "false", //'true' or 'false'
                    registerOption01 = "false", //'true' or 'false'
                    otherOption01 = "false", //'true' or 'false'
                    otherReason01 = "", //String
                    refundOption02 = "false", //'true' or 'false'
                    reliefOption02 = "false", //'true' or 'false'
                    creditOption02 = "false", //'true' or 'false'
                    otherOption02 = "false", //'true' or 'false'
                    otherReason02 = "", //String
                    creditOption03 = "false", //'true' or 'false'
                    otherOption03 = "false", //'true' or 'false'
                    otherReason03 = "" //String
                }
            });
        }

        /// <summary>
        /// Fixed-literal payload whose values do not fit the formats given in the side comments. It
        /// has parenthesised, negative or doubled-decimal-point amounts and letters in Integer
        /// fields. It sends flags such as "nil" instead of "true" or "false", dates not in
        /// yyyy-MM-dd form, and contact and reason strings longer than the limits their own text
        /// names.
        /// </summary>
        private string getJsonF5Return_Test4()
        {
            return new JavaScriptSerializer().Serialize(new
            {
                periodDetail = new
                {
                    coRegNo = "198000067K",
                    taxReturnType = "F5",
                    periodStart = "01/01/2018",
                    periodEnd = "2018-31-03"
                },
                outputTaxDetail = new
                {
                    standardRatedSupply = "65432.12", //Integer
                    zeroRatedSupply = "(55432.15)", //Integer
                    totalSuppliesExcem = "35432..19" //Integer
                },
                taxablePurchase = new
                {
                    value = "-465432.95" //Integer
                },
                outputAndInputTaxDetails = new
                {
                    outputTax = "456..874", //Decimal to 2 point, if none then '0.00'
                    inputTax = "133567..89" //Decimal to 2 point, if none then '0.00'
                },
                totalInputTax = new
                {
                    mes = "5469w937", //Integer

                    isTouristRefundClaim = "truefalse", //true or false
                    touristRefundClaim = "0", //Decimal to 2 point

                    isBadDebtReliefClaim = "nil", //true or false
                    badDebtReliefClaim = "0", //Decimal to 2 point

                    isPreRegistrationClaim = "falsetrue", //'true' or 'false'
                    preRegistrationClaim = "0" //Decimal to 2 point
                },
                totalOutput = new
                {
                    totalOutput = "-65432" //Integer
                },
                importSpecialScheme = new
                {
                    goods = "aaa~", //Decimal to 2 point, if none then '0.00'
                    gst = "ccv^" //Integer
                },
                contact = new
                {
                    contactDesg = "Value exceeds 60 characters. Value exceeds 60 characters. Value exceeds 60 characters. ",
                    contactName = "Sandbox testing data validation. Value exceeds 100 characters. Value exceeds 100 characters. Value exceeds 100 characters. ",
                    contactNum = "yu56382g492",
                    contactEmail = "Value exceeds 50 characters. Value exceeds 50 characters. "
                },
                others = new
                {
                    recoveryOption01 = "false", //'true' or 'false'
                    registerOption01 = "false", //'true' or 'false'
                    otherOption01 = "true", //'true' or 'false'
                    otherReason01 = "Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. ", //String
                    refundOption02 = "false", //'true' or 'false'
                    reliefOption02 = "false", //'true' or 'false'
                    creditOption02 = "false", //'true' or 'false'
                    otherOption02 = "true", //'true' or 'false'
                    otherReason02 = "Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. ", //String
                    creditOption03 = "false", //'true' or 'false'
                    otherOption03 = "true", //'true' or 'false'
                    otherReason03 = "Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. "
                }
            });
        }
        /// <summary>
        /// Fixed-literal payload with its registration number and period equal to the sandbox
        /// values that getJsonF5Return substitutes. Box 5 is zero while Box 7 is not, which
        /// btnSubmit_Click would flag. The second group's 'Others' option is ticked with reason
        /// text, which is what lets such a return through those checks.
        /// </summary>
        private string getJsonF5Return_Test5()
        {
            return new JavaScriptSerializer().Serialize(new
            {
                periodDetail = new
                {
                    coRegNo = "M90141272P",
                    taxReturnType = "F5",
                    periodStart = "2018-02-01",
                    periodEnd = "2018-04-30"
                },
                outputTaxDetail = new
                {
                    standardRatedSupply = "11220", //Integer
                    zeroRatedSupply = "0", //Integer
                    totalSuppliesExcem = "4031" //Integer
                },
                taxablePurchase = new
                {
                    value = "0" //Integer
                },
                outputAndInputTaxDetails = new
                {
                    outputTax = "785.4", //Decimal to 2 point, if none then '0.00'
                    inputTax = "383.74" //Decimal to 2 point, if none then '0.00'
                },
                totalInputTax = new
                {
                    mes = "0", //Integer

                    isTouristRefundClaim = "false", //true or false
                    touristRefundClaim = "0", //Decimal to 2 point

                    isBadDebtReliefClaim = "false", //true or false
                    badDebtReliefClaim = "0", //Decimal to 2 point

                    isPreRegistrationClaim = "false", //'true' or 'false'
                    preRegistrationClaim = "0" //Decimal to 2 point
                },
                totalOutput = new
                {
                    totalOutput = "11220" //Integer
                },
                importSpecialScheme = new
                {
                    goods = "0", //Decimal to 2 point, if none then '0.00'
                    gst = "0" //Integer
                },
                contact = new
                {
                    contactDesg = "Sole Proprietor",
                    contactName = "Sandbox Testing 5",
                    contactNum = "87654321",
                    contactEmail = "test@sandbox.com.sg"
                },
                others = new
                {
                    recoveryOption01 = "false", //'true' or 'false'
                    registerOption01 = "false", //'true' or 'false'
                    otherOption01 = "false", //'true' or 'false'
                    otherReason01 = "", //String
                    refundOption02 = "false", //'true' or 'false'
                    reliefOption02 = "false", //'true' or 'false'
                    creditOption02 = "false", //'true' or 'false'
                    otherOption02 = "true", //'true' or 'false'
                    otherReason02 = "Box 5 equals 0 and Box 7 greater than 0.", //String
                    creditOption03 = "false", //'true' or 'false'
                    otherOption03 = "false", //'true' or 'false'
                    otherReason03 = "" //String
                }
            });
        }
    }
}
