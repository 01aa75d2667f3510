/*
 * Checks the GST F5 figures and contact details typed into the form, then passes JSON payloads to
 * the `iras` object for submission and reports what it returns. btnSubmit_Click runs its checks in
 * a fixed order. It stops at the first failing check with a message box, and only after every
 * check passes does it build the F5 JSON through getJsonF5. A separate set of methods calls HTTP
 * endpoints directly. SingPassAuthorisationCode returns a code string, SingPassToken takes an
 * authorisation code and returns a token payload, and submitF5Return takes an authorisation token,
 * posts getJsonF5Return's payload and logs the reply. The form's isSandbox, sDate and client key
 * properties are read across these methods to choose endpoints, periods and header values.
 */
namespace JALRABEX.WinApp.frmRpt
{
    using System;
    using System.IO;
    using System.Net;
    using System.Net.Mail;
    using System.Web.Script.Serialization;
    using System.Windows.Forms;
    using System.Xml;

    using JALRABEX.Utility;

    public partial class frmGstSubmit2 : ccForm
    {
        /// <summary>
        /// Each failed check shows one message box and returns, so the user sees only the first
        /// problem found. The F5 checks run only when chkF5 is ticked. Once every check passes, the
        /// method submits through `iras` and reloads the form data whatever the outcome.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
			// This runs before anything else, so a missing UEN blocks both the F5 and the
			// transaction-listing submissions.
			if(hasMissingUEN()) return;
			
            // An iState of 0 is treated as no period having been chosen on the form.
            if (iState == 0)
            {
                JALRABEXMessageBox.Show("No period selected.", "GST Submission");
                return;
            }
            // At least one of the two submission types must be ticked, or there is nothing to
            // send.
            if (!chkF5.Checked && !chkTrans.Checked)
            {
                JALRABEXMessageBox.Show("No submission selected.", "GST Submission");
                return;
            }

            // sErr is reused by each check block below and overwritten at the start of each one.
            // Only the current block's text is ever shown.
            string sErr = "";
            if (chkF5.Checked)
            {
                decimal dBox01 = JALRABEXConvert.ToDecimal(txtBox01.Text);
                decimal dBox06 = JALRABEXConvert.ToDecimal(txtBox06.Text);
                // Worked example: Box01 = 1000 and Box06 = 70 fail no test and pass. Box01 = 50
                // and Box06 = 70 hit dBox01 < dBox06. Box01 = 70 and Box06 = 70 hit the equality
                // test.
                if (dBox01 > 0 && dBox06 < 0 ||
                    dBox01 != 0 && dBox06 == 0 ||
                    dBox01 == 0 && dBox06 != 0 ||
                    dBox01 < dBox06 || dBox01 == dBox06)
                {
                    // The else-if chain picks one message in the same order as the combined test
                    // above, so the first matching rule decides the text.
                    if (dBox01 > 0 && dBox06 < 0) sErr = "Standard-rated supplies is in positive value, output tax should not be in negative value.";
                    else if (dBox01 != 0 && dBox06 == 0) sErr = "Standard-rated supplies is completed, output tax should not be NIL.";
                    else if (dBox01 == 0 && dBox06 != 0) sErr = "As output tax is completed, standard-rated supplies should not be NIL.";
                    else if (dBox01 < dBox06 || dBox01 == dBox06) sErr = "Output tax should be less than standard-rated supplies.";

                    // With no reason box ticked, the rule message is shown with the list of
                    // reasons appended. When a reason is ticked, the mismatch is allowed and the
                    // method carries on to the next block.
                    if (!chkReason01.Checked && !chkRecovery01.Checked && !chkRegister01.Checked)
                    {
                        sErr += Environment.NewLine + Environment.NewLine
                            + "You have not specified the reasons. Please indicate reasons by clicking on the following:" + Environment.NewLine
                            + " - GST on Bad Debt Recovery" + Environment.NewLine
                            + " - GST collected prior to registration" + Environment.NewLine
                            + " - Others, please specify reasons";

                        JALRABEXMessageBox.Show(sErr, "GST Submission");
                        return;
                    }
                    else if (chkReason01.Checked && txtReason01.Text.Trim() == "")
                    {
                        // "Other Reasons" alone is not enough. Its text box must hold something
                        // other than whitespace.
                        sErr += Environment.NewLine + Environment.NewLine + "Reason cannot be blank when 'Other Reasons' is selected.";

                        JALRABEXMessageBox.Show(sErr, "GST Submission");
                        return;
                    }
                }

                // Box05 must be at least Box07. When Box07 is non-zero, Box05 must not be zero and
                // must not equal Box09. As with the block above, a reason checkbox lets a mismatch
                // through.
                decimal dBox05 = JALRABEXConvert.ToDecimal(txtBox05.Text);
                decimal dBox07 = JALRABEXConvert.ToDecimal(txtBox07.Text);
                // The value is read as a decimal, so the comparisons with dBox05 below are exact
                // decimal comparisons.
                decimal iBox09 = JALRABEXConvert.ToDecimal(txtBox09.Text);
                // Worked example: Box05 = 500, Box07 = 35 and Box09 = 500 pass the first two
                // tests. They fail the third because Box07 is non-zero and Box05 equals Box09.
                if (dBox05 < dBox07 ||
                    dBox07 != 0 && dBox05 == 0 ||
                    dBox07 != 0 && dBox05 == iBox09)
                {
                    if (dBox05 < dBox07) sErr = "Input tax and refunds claimed should be less than taxable purchases.";
                    else if (dBox07 != 0 && dBox05 == 0) sErr = "Input tax and refunds claimed has been completed, taxable purchases should not be NIL.";
                    else if (dBox07 != 0 && dBox05 == iBox09) sErr = "Input tax and refunds claimed should be NIL as you had declared the same value in taxable purchases and MES/3PL/Other Approved Schemes.";

                    // The four reason boxes here are separate controls from the Box01/Box06 block,
                    // so each block needs its own reason.
                    if (!chkReason02.Checked && !chkRefund02.Checked && !chkRelief02.Checked && !chkCredit02.Checked)
                    {
                        sErr += Environment.NewLine + Environment.NewLine
                            + "You have not specified the reasons. Please indicate reasons by clicking on the following:" + Environment.NewLine
                            + " - Tourist Refund" + Environment.NewLine
                            + " - Bad Debts Relief" + Environment.NewLine
                            + " - Credit Notes" + Environment.NewLine
                            + " - Others, please specify reasons";

                        JALRABEXMessageBox.Show(sErr, "GST Submission");
                        return;
                    }
                    else if (chkReason02.Checked && txtReason02.Text.Trim() == "")
                    {
                        sErr += Environment.NewLine + Environment.NewLine + "Reason cannot be blank when 'Other Reasons' is selected.";

                        JALRABEXMessageBox.Show(sErr, "GST Submission");
                        return;
                    }

                }

                // This is only tested when Box09 is non-zero. For example, Box05 = 400 and Box09 =
                // 500 trigger it, while Box09 = 0 skips it entirely.
                if (iBox09 != 0 && dBox05 < iBox09)
                {
                    sErr = "Taxable purchases is less than MES/3PL/Other Approved Schemes figures. Taxable purchases should include MES/3PL/Other Approved Schemes and therefore be greater than MES/3PL/Other Approved Schemes figures.";

                    // The same reason rule applies, with only the credit-note and other-reason
                    // boxes allowed for this block.
                    if (!chkReason03.Checked && !chkCredit03.Checked)
                    {
                        sErr += Environment.NewLine + Environment.NewLine
                            + "You have not specified the reasons. Please indicate reasons by clicking on the following:" + Environment.NewLine
                            + " - Credit Notes" + Environment.NewLine
                            + " - Others, please specify reasons";

                        JALRABEXMessageBox.Show(sErr, "GST Submission");
                        return;
                    }
                    else if (chkReason03.Checked && txtReason03.Text.Trim() == "")
                    {
                        sErr += Environment.NewLine + Environment.NewLine + "Reason cannot be blank when 'Other Reasons' is selected.";

                        JALRABEXMessageBox.Show(sErr, "GST Submission");
                        return;
                    }

                }

                // Each claim radio set to Yes requires a non-zero Box07. The three checks re-read
                // txtBox07 rather than reuse dBox07, with the same result.
                if (radRefundYes.Checked && JALRABEXConvert.ToDecimal(txtBox07.Text) == 0)
                {
                    sErr = "Input tax and refund claims should not be 0 if you are claiming for Tourist Refund claim.";
                    JALRABEXMessageBox.Show(sErr, "GST Submission");
                    return;
                }

                if (radBadYes.Checked && JALRABEXConvert.ToDecimal(txtBox07.Text) == 0)
                {
                    sErr = "Input tax and refund claims should not be 0 if you are claiming for Bad debt relief claim.";
                    JALRABEXMessageBox.Show(sErr, "GST Submission");
                    return;
                }

                if (radPreYes.Checked && JALRABEXConvert.ToDecimal(txtBox07.Text) == 0)
                {
                    sErr = "Input tax and refund claims should not be 0 if you are claiming for Pre-registration claim.";
                    JALRABEXMessageBox.Show(sErr, "GST Submission");
                    return;
                }

                // The Box15/Box17 pair is validated only when radIGDSYes is selected. The four
                // conditions are tested in order, and the first one that matches shows its message
                // and returns.
                if (radIGDSYes.Checked)
                {
                    decimal iBox15 = JALRABEXConvert.ToDecimal(txtBox15.Text);
                    decimal iBox17 = JALRABEXConvert.ToDecimal(txtBox17.Text);

                    // Conditions one to three cover a sign clash and either value being zero while
                    // the other is not. The fourth compares the two values when both share a sign.
                    if (iBox15 < 0 && iBox17 > 0)
                    {
                        sErr = "Total value of goods imported under IGDS is in positive value, deferred import GST payable should not be in negative value. Please re-enter value.";
                        JALRABEXMessageBox.Show(sErr, "GST Submission");
                        return;
                    }
                    else if (iBox15 == 0 && iBox17 != 0)
                    {
                        sErr = "Total value of goods imported under IGDS is completed; deferred import GST payable should not be zero value. Please re-enter value.";
                        JALRABEXMessageBox.Show(sErr, "GST Submission");
                        return;
                    }
                    else if (iBox17 == 0 && iBox15 != 0)
                    {
                        sErr = "As deferred import GST payable is completed, Total value of goods imported under IGDS should not be zero value. Please re-enter the value.";
                        JALRABEXMessageBox.Show(sErr, "GST Submission");
                        return;
                    }
                    else if (iBox17 < 0 && iBox15 > 0 || (iBox17 < 0 && iBox15 < 0 && iBox15 <= iBox17) || (iBox17 > 0 && iBox15 > 0 && iBox15 >= iBox17))
                    {
                        // This message is reached only after the three cases above have been ruled
                        // out.
                        sErr = "Total value of goods imported under IGDS should be more than deferred import GST payable. Please re-enter the value.";
                        JALRABEXMessageBox.Show(sErr, "GST Submission");
                        return;
                    }
                }

                // The contact fields are checked in screen order. The first empty one is named in
                // the message.
                if (txtDesignation.Text.Trim() == "")
                {
                    JALRABEXMessageBox.Show("Designation cannot be empty", "GST Submission");
                    return;
                }
                else if (txtContactPerson.Text.Trim() == "")
                {
                    JALRABEXMessageBox.Show("Contact Person cannot be empty", "GST Submission");
                    return;
                }
                else if (txtContactNum.Text.Trim() == "")
                {
                    JALRABEXMessageBox.Show("Contact Tel No. cannot be empty", "GST Submission");
                    return;
                }
                else if (txtContactNum.Text.Trim().Length != 8 || (txtContactNum.Text.Trim().Substring(0, 1) != "6" && txtContactNum.Text.Trim().Substring(0, 1) != "8" && txtContactNum.Text.Trim().Substring(0, 1) != "9"))
                {
                    // The number is trimmed, then must be exactly 8 characters starting with 6, 8
                    // or 9. For example, "91234567" passes, "1234567" fails on length and
                    // "71234567" fails on the first character. These are the only two checks made.
                    JALRABEXMessageBox.Show("Contact Tel No. must be a 8-digit local number", "GST Submission");
                    return;
                }
                else if (txtContactEmail.Text.Trim() == "")
                {
                    JALRABEXMessageBox.Show("Contact Email cannot be empty", "GST Submission");
                    return;
                }
                else
                {
                    // The MailAddress constructor throws FormatException on text it cannot parse,
                    // which the catch turns into the same message as a mismatch.
                    try
                    {
                        MailAddress address = new MailAddress(txtContactEmail.Text.Trim());
                        if (address.Address != txtContactEmail.Text.Trim())
                        {
                            JALRABEXMessageBox.Show("Contact Email is not valid", "GST Submission");
                            return;
                        }
                    }
                    catch
                    {
                        JALRABEXMessageBox.Show("Contact Email is not valid", "GST Submission");
                        return;
                    }
                }
            }
			
			// This check runs only for transaction listings, after the F5 checks have passed.
			if(chkTrans.Checked) {
				if(hasMissingUEN()) return;
			}

            // The wait cursor covers the blocking Submission call and is reset straight after it
            // returns.
            this.Cursor = Cursors.WaitCursor;
            // JsonF5 is cleared first so that a transaction-only submission does not carry an F5
            // payload left over from an earlier click.
            iras.JsonF5 = "";
            if (chkF5.Checked)
                iras.JsonF5 = getJsonF5();
            // The jsons field is handed over as it stands. This method does not build it.
            iras.JsonTLs = jsons;
            // The two flags tell Submission which payloads to send. Its result comes back through
            // iras.ErrorMsg, where an empty string means success.
            iras.Submission(chkF5.Checked, chkTrans.Checked);
            this.Cursor = Cursors.Default;

            // An ErrorMsg that starts with "|" holds several messages separated by "|". For
            // example, "|A|B" is shown as two boxes, "A" then "B". Any other non-empty text is
            // shown as a single box.
            if (iras.ErrorMsg != "")
            {
                // Substring(0, 1) is reached only after the empty-string test above, so the string
                // has at least one character.
                if (iras.ErrorMsg.Substring(0, 1) == "|")
                {
                    string[] sMsgs = iras.ErrorMsg.Substring(1).Split('|');
                    foreach(string sMsg in sMsgs)
                        JALRABEXMessageBox.Show(sMsg, "GST Submission");
                }
                else
                    JALRABEXMessageBox.Show(iras.ErrorMsg, "GST Submission");
            }
            else
                JALRABEXMessageBox.Show("Submission completed.", "GST Submission");
            // loadForm5 runs after both success and failure, so the form is reloaded whatever
            // Submission reported.
            loadForm5();
        }

        /// <summary>
        /// Makes a GET request with sIdentifier appended as the code query value and returns the
        /// text of the first span element in the reply. If the reply has no span, it returns "".
        /// </summary>
        private string SingPassAuthorisationCode()
        {
            // isSandbox picks between the two callback paths, and both end in "code=" so
            // sIdentifier can be appended directly.
            string url = "https://callback.vendor.example/callback_live/SPAuthorisation?code=";
            if (isSandbox) url = "https://callback.vendor.example/callback/SPAuthorisation?code=";
            url += sIdentifier;

            // GetResponse throws WebException when the server answers with an error status, so
            // this method returns "" only for a successful reply that contains no span.
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            HttpWebResponse res = (HttpWebResponse)req.GetResponse();

            using (StreamReader sr = new StreamReader(res.GetResponseStream()))
            {
                string result = sr.ReadToEnd();
                XmlDocument xm = new XmlDocument();
                // The reply is wrapped in a single head element so that a fragment with several
                // top-level elements still loads as one XML document. Text that is not well-formed
                // XML makes LoadXml throw XmlException.
                xm.LoadXml("<head>" + result + "</head>");

                // The loop returns on its first pass, so only the first span in document order is
                // used.
                XmlNodeList xmlnode = xm.GetElementsByTagName("span");
                foreach (XmlNode xn in xmlnode)
                {
                    return xn.InnerText;
                }
            }
            return "";
        }

        /// <summary>
        /// Makes a GET request to the token endpoint, with the authorisation code placed in the
        /// URL, and deserialises the JSON reply into TokenResponsePayload.
        /// </summary>
        private TokenResponsePayload SingPassToken(string sAuthorisationCode)
        {
            // getURL returns a template for "SingPassToken", and its [CODE] marker is replaced
            // with the supplied code. The code is inserted as given, without URL encoding.
            string url = getURL("SingPassToken", isSandbox, isUnauthenticated).Replace("[CODE]", sAuthorisationCode);

            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);

            req.Accept = "application/json";
            req.ContentType = "application/json";

            // The client id and secret come from the properties below, so isSandbox decides which
            // pair is sent.
            req.Headers.Add("x-ibm-client-id", getClientId);
            req.Headers.Add("x-ibm-client-secret", getClientSecret);

            // No Method is set, so HttpWebRequest sends a GET. An error status raises WebException
            // instead of reaching the deserialiser.
            HttpWebResponse res = (HttpWebResponse)req.GetResponse();

            using (StreamReader sr = new StreamReader(res.GetResponseStream()))
            {
                string result = sr.ReadToEnd();
                JavaScriptSerializer jss = new JavaScriptSerializer();
                // JavaScriptSerializer fills the matching public members of TokenResponsePayload
                // by name.
                return (TokenResponsePayload)jss.Deserialize(result, typeof(TokenResponsePayload));
            }
        }

        /// <summary>
        /// Builds the F5 JSON that btnSubmit_Click stores in iras.JsonF5, taking every figure, flag
        /// and contact field from the form controls.
        /// </summary>
        private string getJsonF5()
        {
            // sDate must hold two dates separated by '-', or sDates[1] throws
            // IndexOutOfRangeException. For a value such as "2018.01.01 - 2018.03.31", Start_Date
            // becomes "2018-01-01" and End_Date becomes "2018-03-31".
            string[] sDates = sDate.Split('-');
            string Start_Date = sDates[0].Trim().Replace('.', '-');
            string End_Date = sDates[1].Trim().Replace('.', '-');
            // The company registration number of the current access context is sent as Client_ID.
            string Client_ID = CurrentAccess.sCompanyRegNum;

            // The anonymous type's property names become the JSON keys. Some boxes go through
            // ToInt32 and others through ToDecimal with "0.00", so 785.4 in Box06 is sent as
            // "785.40". The checkbox and radio flags are sent as the strings "true" and "false",
            // not as JSON booleans.
            var indata = new
            {
                info = new { Client_ID, Form_Type = "F5", Start_Date, End_Date },
                supplies = new { Box01 = JALRABEXConvert.ToInt32(txtBox01.Text).ToString(), Box02 = JALRABEXConvert.ToInt32(txtBox02.Text).ToString(), Box03 = JALRABEXConvert.ToInt32(txtBox03.Text).ToString() },
                bankAccountNumber = new { Box05 = JALRABEXConvert.ToInt32(txtBox05.Text).ToString() },
                outputTax = new { Box06 = JALRABEXConvert.ToDecimal(txtBox06.Text).ToString("0.00"), Box07 = JALRABEXConvert.ToDecimal(txtBox07.Text).ToString("0.00") },
                taxes = new { Box09 = JALRABEXConvert.ToInt32(txtBox09.Text).ToString(), RefundClaim = radRefundYes.Checked.ToString().ToLower(), Box10 = JALRABEXConvert.ToDecimal(txtBox10.Text).ToString("0.00"), BadDebtClaim = radBadYes.Checked.ToString().ToLower(), Box11 = JALRABEXConvert.ToDecimal(txtBox11.Text).ToString("0.00"), PreRegClaim = radPreYes.Checked.ToString().ToLower(), Box12 = JALRABEXConvert.ToDecimal(txtBox12.Text).ToString("0.00") },
                gstSpecialScheme = new { Box13 = JALRABEXConvert.ToInt32(txtBox13.Text).ToString() },
                deferredImportGSTScheme = new { Box15 = JALRABEXConvert.ToDecimal(txtBox15.Text).ToString("0.00"), Box17 = JALRABEXConvert.ToInt32(txtBox17.Text).ToString() },
                contactDetails = new { Designation = txtDesignation.Text.Trim(), ContactPerson = txtContactPerson.Text.Trim(), ContactNum = txtContactNum.Text.Trim(), ContactEmail = txtContactEmail.Text.Trim() },
                Misc = new { Recovery01 = chkRecovery01.Checked.ToString().ToLower(), Register01 = chkRegister01.Checked.ToString().ToLower(), Reason01 = chkReason01.Checked.ToString().ToLower(), ReasonText01 = txtReason01.Text.Trim(),
                Refund02 = chkRefund02.Checked.ToString().ToLower(), Relief02 = chkRelief02.Checked.ToString().ToLower(), Credit02 = chkCredit02.Checked.ToString().ToLower(), Reason02 = chkReason02.Checked.ToString().ToLower(), ReasonText02 = txtReason02.Text.Trim(),
                Credit03 = chkCredit03.Checked.ToString().ToLower(), Reason03 = chkReason03.Checked.ToString().ToLower(), ReasonText03 = txtReason03.Text.Trim() }
            };

            // JavaScriptSerializer writes the public properties of the nested anonymous objects as
            // nested JSON objects.
            JavaScriptSerializer jss = new JavaScriptSerializer();

            return jss.Serialize(indata);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a SQL string literal. For example,
        /// "O'Neil" becomes "O''Neil", and null becomes an empty string.
        /// </summary>
        private static string sqlText(string sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }

        /// <summary>
        /// Posts the F5 return and returns true only when the reply carries return code 10. Success
        /// and failure are both logged to jalrabexGSTSubmission, with isSubmitSuccess set to 1 or
        /// 0.
        /// </summary>
        private bool submitF5Return(string sAuthorisationToken)
        {
            // bReturn stays false unless the reply's returnCode is 10.
            bool bReturn = false;
            // The endpoint for "submitF5Return" comes from the same getURL lookup that
            // SingPassToken uses.
            string url = getURL("submitF5Return", isSandbox, isUnauthenticated);

            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);

            req.Method = "POST";
            req.Accept = "application/json";
            req.ContentType = "application/json";

            // The token travels in an access_token header, alongside the same client id and secret
            // headers that SingPassToken sends.
            req.Headers.Add("access_token", sAuthorisationToken);
            req.Headers.Add("x-ibm-client-id", getClientId);
            req.Headers.Add("x-ibm-client-secret", getClientSecret);
            // sData is the body that gets posted, and the same text is stored in the sSubmitData
            // column of the log row.
            string sData = getJsonF5Return();
            string sData2 = getJsonF5Return_Test2();
            string sData3 = getJsonF5Return_Test3();
            string sData4 = getJsonF5Return_Test4();
            string sData5 = getJsonF5Return_Test5();
            string sData6 = getJsonF5Return_Test6();
            string sData7 = getJsonF5Return_Test7();
            string sData8 = getJsonF5Return_Test8();

            string sData9 = getJsonF5Return_Test();

            // The request body must be written and the writer disposed before GetResponse is
            // called. Disposing the writer closes the request stream, which HttpWebRequest needs
            // before it sends the request.
            using (StreamWriter sw = new StreamWriter(req.GetRequestStream()))
            {
                sw.Write(sData);
            }

            // An HTTP error status makes GetResponse throw WebException. In that case no log row
            // is written and no value is returned.
            HttpWebResponse res = (HttpWebResponse)req.GetResponse();

            using (StreamReader sr = new StreamReader(res.GetResponseStream()))
            {
                JavaScriptSerializer jss = new JavaScriptSerializer();

                string result = sr.ReadToEnd();
                ResponsePayload responseP = (ResponsePayload)jss.Deserialize(result, typeof(ResponsePayload));

                // Only returnCode 10 counts as success. Every other value, including a missing one
                // deserialised as 0, takes the failure branch.
                if (responseP.returnCode == 10)
                {
                    // The success row records the company, the server time through GETDATE(), the
                    // period text, type 'F5', the posted JSON and the raw reply.
                    string iSql = "INSERT INTO [jalrabexGSTSubmission] (sCompanyCode, dtSubmitDate, sSubmitPeriod, sSubmitType, iSubmitCC, iSubmitTC, isSubmitSuccess, sSubmitData, sSubmitResult)";
                    iSql += Environment.NewLine + "VALUES ('" + sqlText(CurrentAccess.sCompanyCode) + "', GETDATE(), '" + sqlText(sDate) + "', 'F5', 1, 1, 1, '" + sqlText(sData) + "', '" + sqlText(result) + "')";
                    JALRABEXUtility.executeSqlQuery(iSql);

                    // The period row is matched on the company code and on sF5Date equal to sDate,
                    // so sDate must hold exactly the text stored in jalrabexGSTPeriod.
                    iSql = "UPDATE jalrabexGSTPeriod SET isF5Submitted = 1 WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sF5Date = '" + sqlText(sDate) + "'";
                    JALRABEXUtility.executeSqlQuery(iSql);

                    bReturn = true;
                }
                else
                {
                    // The failure row has the same shape as the success row except that
                    // isSubmitSuccess is 0. The period row is left unchanged.
                    string iSql = "INSERT INTO [jalrabexGSTSubmission] (sCompanyCode, dtSubmitDate, sSubmitPeriod, sSubmitType, iSubmitCC, iSubmitTC, isSubmitSuccess, sSubmitData, sSubmitResult)";
                    iSql += Environment.NewLine + "VALUES ('" + sqlText(CurrentAccess.sCompanyCode) + "', GETDATE(), '" + sqlText(sDate) + "', 'F5', 1, 1, 0, '" + sqlText(sData) + "', '" + sqlText(result) + "')";
                    JALRABEXUtility.executeSqlQuery(iSql);

                    string sErr = "";
                    // Each entry of the reply's info.fieldInfoList becomes one line in the form
                    // "field : message" beneath the failure heading.
                    foreach (ResponsePayloadInfoList infoL in responseP.info.fieldInfoList)
                        sErr += Environment.NewLine + infoL.field + " : " + infoL.message;

                    // The cursor is reset here because a caller may have switched to the wait
                    // cursor before posting.
                    this.Cursor = Cursors.Default;
                    JALRABEXMessageBox.Show("F5 Submission Failed." + Environment.NewLine + sErr, "GST Submission");
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Builds the same JSON shape as getJsonF5 from the same controls, except that in sandbox
        /// mode Client_ID and both dates are replaced.
        /// </summary>
        private string getJsonF5Return()
        {
            string[] sDates = sDate.Split('-');
            string Start_Date = sDates[0].Trim().Replace('.', '-');
            string End_Date = sDates[1].Trim().Replace('.', '-');
            string Client_ID = CurrentAccess.sCompanyRegNum;

            // When isSandbox is true, the company registration number and the dates parsed from
            // sDate are replaced by fixed literals. The figures and contact fields still come from
            // the form.
            if (isSandbox)
            {
                Client_ID = "M90141272P";
                Start_Date = "2018-02-01";
                End_Date = "2018-04-30";
            }

            // Number formats and flag strings follow the same rules as in getJsonF5, so a change
            // to the shape here must be made there as well.
            var indata = new
            {
                info = new { Client_ID, Form_Type = "F5", Start_Date, End_Date },
                supplies = new { Box01 = JALRABEXConvert.ToInt32(txtBox01.Text).ToString(), Box02 = JALRABEXConvert.ToInt32(txtBox02.Text).ToString(), Box03 = JALRABEXConvert.ToInt32(txtBox03.Text).ToString() },
                bankAccountNumber = new { Box05 = JALRABEXConvert.ToInt32(txtBox05.Text).ToString() },
                outputTax = new { Box06 = JALRABEXConvert.ToDecimal(txtBox06.Text).ToString("0.00"), Box07 = JALRABEXConvert.ToDecimal(txtBox07.Text).ToString("0.00") },
                taxes = new { Box09 = JALRABEXConvert.ToInt32(txtBox09.Text).ToString(), RefundClaim = radRefundYes.Checked.ToString().ToLower(), Box10 = JALRABEXConvert.ToDecimal(txtBox10.Text).ToString("0.00"), BadDebtClaim = radBadYes.Checked.ToString().ToLower(), Box11 = JALRABEXConvert.ToDecimal(txtBox11.Text).ToString("0.00"), PreRegClaim = radPreYes.Checked.ToString().ToLower(), Box12 = JALRABEXConvert.ToDecimal(txtBox12.Text).ToString("0.00") },
                gstSpecialScheme = new { Box13 = JALRABEXConvert.ToInt32(txtBox13.Text).ToString() },
                deferredImportGSTScheme = new { Box15 = JALRABEXConvert.ToDecimal(txtBox15.Text).ToString("0.00"), Box17 = JALRABEXConvert.ToInt32(txtBox17.Text).ToString() },
                contactDetails = new { Designation = txtDesignation.Text.Trim(), ContactPerson = txtContactPerson.Text.Trim(), ContactNum = txtContactNum.Text.Trim(), ContactEmail = txtContactEmail.Text.Trim() },
                Misc = new { Recovery01 = chkRecovery01.Checked.ToString().ToLower(), Register01 = chkRegister01.Checked.ToString().ToLower(), 
                                    Reason01 = chkReason01.Checked.ToString().ToLower(), ReasonText01 = txtReason01.Text.Trim(),
                                    Refund02 = chkRefund02.Checked.ToString().ToLower(), Relief02 = chkRelief02.Checked.ToString().ToLower(), 
                                    Credit02 = chkCredit02.Checked.ToString().ToLower(), Reason02 = chkReason02.Checked.ToString().ToLower(), ReasonText02 = txtReason02.Text.Trim(),
                                    Credit03 = chkCredit03.Checked.ToString().ToLower(), Reason03 = chkReason03.Checked.ToString().ToLower(), ReasonText03 = txtReason03.Text.Trim() }
            };

            JavaScriptSerializer jss = new JavaScriptSerializer();

            return jss.Serialize(indata);
        }

        /// <summary>
        /// Returns a fixed payload with the same keys as getJsonF5Return. Every value is a literal,
        /// so neither the form controls nor isSandbox affect it.
        /// </summary>
        private string getJsonF5Return_Test2()
        {
            var indata = new
            {
                info = new { Client_ID = "198000067K", Form_Type = "F5", Start_Date = "2017-10-01", End_Date = "2017-12-31" },
                supplies = new { Box01 = "0", Box02 = "0", Box03 = "0" },
                bankAccountNumber = new { Box05 = "31441" },
                outputTax = new { Box06 = "0", Box07 = "2200.88" },
                taxes = new { Box09 = "23456", RefundClaim = "true", Box10 = "1234.56", BadDebtClaim = "false", Box11 = "0.00", PreRegClaim = "false", Box12 = "0.00" },
                gstSpecialScheme = new { Box13 = "0" },
                deferredImportGSTScheme = new { Box15 = "234.51", Box17 = "3350" },
                contactDetails = new { Designation = "Director", ContactPerson = "Sandbox_Testing_1", ContactNum = "87654321", ContactEmail = "test@sandbox.com.sg" },
                Misc = new { Recovery01 = "false", Register01 = "false", Reason01 = "false", ReasonText01 = "",
                                    Refund02 = "false", Relief02 = "false", Credit02 = "false", Reason02 = "false", ReasonText02 = "",
                                    Credit03 = "false", Reason03 = "false", ReasonText03 = "" }
            };

            JavaScriptSerializer jss = new JavaScriptSerializer();

            return jss.Serialize(indata);
        }

        /// <summary>
        /// Returns a fixed payload with the same keys and every figure set to "0". Only the
        /// identity, period and contact literals differ from the other fixed payloads.
        /// </summary>
        private string getJsonF5Return_Test3()
        {
            var indata = new
            {
                info = new { Client_ID = "198000067K", Form_Type = "F5", Start_Date = "2018-07-01", End_Date = "2018-09-30" },
                supplies = new { Box01 = "0", Box02 = "0", Box03 = "0" },
                bankAccountNumber = new { Box05 = "0" },
                outputTax = new { Box06 = "0", Box07 = "0" },
                taxes = new { Box09 = "0", RefundClaim = "false", Box10 = "0", BadDebtClaim = "false", Box11 = "0", PreRegClaim = "false", Box12 = "0" },
                gstSpecialScheme = new { Box13 = "0" },
                deferredImportGSTScheme = new { Box15 = "0", Box17 = "0" },
                contactDetails = new { Designation = "Director", ContactPerson = "R2 Test case 9_20180503", ContactNum = "87654321", ContactEmail = "test@iras.gov.sg" },
                Misc = new { Recovery01 = "false", Register01 = "false", Reason01 = "false", ReasonText01 = "",
                                    Refund02 = "false", Relief02 = "false", Credit02 = "false", Reason02 = "false", ReasonText02 = "",
                                    Credit03 = "false", Reason03 = "false", ReasonText03 = "" }
            };

            JavaScriptSerializer jss = new JavaScriptSerializer();

            return jss.Serialize(indata);
        }

        /// <summary>
        /// Returns a fixed payload with the same keys whose values do not follow the formats the
        /// form-based builders produce. Its dates are not in yyyy-MM-dd form, some numbers contain
        /// letters, brackets or doubled dots, and several strings are longer than the lengths named
        /// in their own text.
        /// </summary>
        private string getJsonF5Return_Test4()
        {
            var indata = new
            {
                info = new { Client_ID = "198000067K", Form_Type = "F5", Start_Date = "01/01/2018", End_Date = "2018-31-03" },
                supplies = new { Box01 = "65432.12", Box02 = "(55432.15)", Box03 = "35432..19" },
                bankAccountNumber = new { Box05 = "-465432.95" },
                outputTax = new { Box06 = "456..874", Box07 = "133567..89" },
                taxes = new { Box09 = "5469w937", RefundClaim = "truefalse", Box10 = "0", BadDebtClaim = "nil", Box11 = "0", PreRegClaim = "falsetrue", Box12 = "0" },
                gstSpecialScheme = new { Box13 = "-65432" },
                deferredImportGSTScheme = new { Box15 = "aaa~", Box17 = "ccv^" },
                contactDetails = new { Designation = "Value exceeds 60 characters. Value exceeds 60 characters. Value exceeds 60 characters. ",
                                            ContactPerson = "Sandbox testing data validation. Value exceeds 100 characters. Value exceeds 100 characters. Value exceeds 100 characters. ",
                                            ContactNum = "yu56382g492", ContactEmail = "Value exceeds 50 characters. Value exceeds 50 characters. " },
                Misc = new { Recovery01 = "false", Register01 = "false",
                                    Reason01 = "true", ReasonText01 = "Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. ",
                                    Refund02 = "false", Relief02 = "false", Credit02 = "false", Reason02 = "true", ReasonText02 = "Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. ",
                                    Credit03 = "false", Reason03 = "true", ReasonText03 = "Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. " }
            };

            JavaScriptSerializer jss = new JavaScriptSerializer();

            return jss.Serialize(indata);
        }

        /// <summary>
        /// Returns a fixed payload with the same keys. Its Reason02 is "true" and ReasonText02 is
        /// filled, which matches the rule that btnSubmit_Click enforces for the Box05/Box07 block.
        /// </summary>
        private string getJsonF5Return_Test5()
        {
            var indata = new
            {
                info = new { Client_ID = "M90141272P", Form_Type = "F5", Start_Date = "2018-02-01", End_Date = "2018-04-30" },
                supplies = new { Box01 = "11220", Box02 = "0", Box03 = "4031" },
                bankAccountNumber = new { Box05 = "0" },
                outputTax = new { Box06 = "785.4", Box07 = "383.74" },
                taxes = new { Box09 = "0", RefundClaim = "false", Box10 = "0", BadDebtClaim = "false", Box11 = "0", PreRegClaim = "false", Box12 = "0" },
                gstSpecialScheme = new { Box13 = "11220" },
                deferredImportGSTScheme = new { Box15 = "0", Box17 = "0" },
                contactDetails = new { Designation = "Sole Proprietor", ContactPerson = "Sandbox Testing 5", ContactNum = "87654321", ContactEmail = "test@sandbox.com.sg" },
                Misc = new { Recovery01 = "false", Register01 = "false", Reason01 = "false", ReasonText01 = "",
                                    Refund02 = "false", Relief02 = "false", Credit02 = "false", Reason02 = "true", ReasonText02 = "Box 5 equals 0 and Box 7 greater than 0.",
                                    Credit03 = "false", Reason03 = "false", ReasonText03 = "" }
            };

            JavaScriptSerializer jss = new JavaScriptSerializer();

            return jss.Serialize(indata);
        }

        /// <summary>
        /// Returns a fixed payload with the same keys, using non-zero figures in most boxes and
        /// every reason flag set to "false".
        /// </summary>
        private string getJsonF5Return_Test6()
        {
            var indata = new
            {
                info = new { Client_ID = "198701441Z", Form_Type = "F5", Start_Date = "2018-01-01", End_Date = "2018-03-31" },
                supplies = new { Box01 = "1083758", Box02 = "1476236", Box03 = "4835" },
                bankAccountNumber = new { Box05 = "3118945" },
                outputTax = new { Box06 = "75863.06", Box07 = "117124.56" },
                taxes = new { Box09 = "1027435", RefundClaim = "false", Box10 = "0", BadDebtClaim = "false", Box11 = "0", PreRegClaim = "false", Box12 = "0" },
                gstSpecialScheme = new { Box13 = "2725614" },
                deferredImportGSTScheme = new { Box15 = "0", Box17 = "0" },
                contactDetails = new { Designation = "Director", ContactPerson = "Sandbox Testing 6", ContactNum = "87654321", ContactEmail = "test@sandbox.gov.sg" },
                Misc = new { Recovery01 = "false", Register01 = "false", Reason01 = "false", ReasonText01 = "",
                                    Refund02 = "false", Relief02 = "false", Credit02 = "false", Reason02 = "false", ReasonText02 = "",
                                    Credit03 = "false", Reason03 = "false", ReasonText03 = "" }
            };

            JavaScriptSerializer jss = new JavaScriptSerializer();

            return jss.Serialize(indata);
        }

        /// <summary>
        /// Returns a fixed payload with the same keys and non-zero Box15 and Box17 values in the
        /// deferred import section.
        /// </summary>
        private string getJsonF5Return_Test7()
        {
            var indata = new
            {
                info = new { Client_ID = "200209091W", Form_Type = "F5", Start_Date = "2018-03-01", End_Date = "2018-03-31" },
                supplies = new { Box01 = "1231706", Box02 = "527097", Box03 = "0" },
                bankAccountNumber = new { Box05 = "593540" },
                outputTax = new { Box06 = "86219.59", Box07 = "41547.83" },
                taxes = new { Box09 = "0", RefundClaim = "false", Box10 = "0", BadDebtClaim = "false", Box11 = "0", PreRegClaim = "false", Box12 = "0" },
                gstSpecialScheme = new { Box13 = "1758803" },
                deferredImportGSTScheme = new { Box15 = "35240.5", Box17 = "503436" },
                contactDetails = new { Designation = "Director", ContactPerson = "Sandbox Testing 7", ContactNum = "87654321", ContactEmail = "test@sandbox.gov.sg" },
                Misc = new { Recovery01 = "false", Register01 = "false", Reason01 = "false", ReasonText01 = "",
                                    Refund02 = "false", Relief02 = "false", Credit02 = "false", Reason02 = "false", ReasonText02 = "",
                                    Credit03 = "false", Reason03 = "false", ReasonText03 = "" }
            };

            JavaScriptSerializer jss = new JavaScriptSerializer();

            return jss.Serialize(indata);
        }

        // The same IRAS endpoints and client keys as frmGstSubmit.
        private string getURL(string sType, bool isSandbox, bool isUnauthenticated) {
            // sType selects the endpoint. For "SingPassToken", the text returned contains a [CODE]
            // marker that SingPassToken replaces.
            return frmGstSubmit.getURL(sType, isSandbox, isUnauthenticated);
        }

        /// <summary>
        /// Read on each use, so changing isSandbox changes the id sent in the x-ibm-client-id
        /// header by SingPassToken and submitF5Return.
        /// </summary>
        public string getClientId {
            get {
                if (isSandbox) return "YOUR_SANDBOX_CLIENT_ID";
                else return "YOUR_CLIENT_ID";
            }
        }

        /// <summary>
        /// Chosen by isSandbox in the same way as getClientId, and sent in the x-ibm-client-secret
        /// header.
        /// </summary>
        public string getClientSecret {
            get {
                if (isSandbox) return "YOUR_SANDBOX_CLIENT_SECRET";
                else return "YOUR_CLIENT_SECRET";
            }
        }
    }
}
