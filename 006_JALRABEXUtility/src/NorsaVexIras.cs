/*
 * Calls a GST web API with RestSharp to submit F5/F8 and F7 returns under a caller-supplied access
 * token, and to look up a GST registration. The client id and secret come from _IsCheckGstRegister
 * and _IsSandbox, so each public method sets the check flag before it reads the credential
 * properties. On HTTP 200 the raw body is kept in RespondContent, deserialized with
 * JavaScriptSerializer, and handled by branching on returnCode 10 or 30. Other outcomes are
 * reported in NorsaVexMessageBox dialogs, and F5/F8 results with code 10 or 30 are also written to
 * the jalrabexGSTSubmission table. The payload classes at the end describe the response JSON that
 * the serializer fills.
 */
using JALRABEX.BusinessLayer;
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;

namespace JALRABEX.Utility
{
    /// <summary>
    /// An instance targets either sandbox or production for its whole life, because only the
    /// constructor sets _IsSandbox.
    /// </summary>
    public class NorsaVexIras
    {
        /// <summary>
        /// Leaves _IsSandbox false, so BaseURL resolves to the production address.
        /// </summary>
        public NorsaVexIras() { }
        public NorsaVexIras(bool sandbox)
        {
            _IsSandbox = sandbox;
        }

        /// <summary>
        /// Switches the credential pair between registration check and submission. Every public
        /// method sets it before building headers, so the ClientId and ClientSecret read after that
        /// point match the endpoint being called.
        /// </summary>
        private bool _IsCheckGstRegister = false;

        private bool _IsSandbox = false;

        #region | Property |

        /// <summary>
        /// Four-way choice of check versus submit crossed with sandbox versus production. For
        /// example, _IsCheckGstRegister true with _IsSandbox false gives the check production id.
        /// </summary>
        private string ClientId
        {
            get
            {
                if (_IsCheckGstRegister == true)
                    if (_IsSandbox)
                        return "YOUR_GST_CHECK_SANDBOX_CLIENT_ID";
                    else
                        return "YOUR_GST_CHECK_PRODUCTION_CLIENT_ID";
                else
                    if (_IsSandbox)
                    return "YOUR_GST_SUBMIT_SANDBOX_CLIENT_ID";
                else
                    return "YOUR_GST_SUBMIT_PRODUCTION_CLIENT_ID";
            }
        }
        /// <summary>
        /// Tests the same two flags in the same order as ClientId, so an id and a secret read
        /// together belong to the same pair.
        /// </summary>
        private string ClientSecret
        {
            get
            {
                if (_IsCheckGstRegister == true)
                    if (_IsSandbox)
                        return "YOUR_GST_CHECK_SANDBOX_CLIENT_SECRET";
                    else
                        return "YOUR_GST_CHECK_PRODUCTION_CLIENT_SECRET";
                else
                    if (_IsSandbox)
                    return "YOUR_GST_SUBMIT_SANDBOX_CLIENT_SECRET";
                else
                    return "YOUR_GST_SUBMIT_PRODUCTION_CLIENT_SECRET";
            }
        }
        /// <summary>
        /// Depends only on _IsSandbox; each method appends its endpoint path to this prefix.
        /// </summary>
        private string BaseURL
        {
            get
            {
                if (_IsSandbox)
                    return "https://apisandbox.iras.gov.sg/iras/sb/";
                else
                    return "https://apiservices.iras.gov.sg/iras/prod/";
            }
        }
        /// <summary>
        /// Holds the body of the last HTTP 200 response from any of the calls. It is assigned only
        /// on status OK, so after a non-OK call it still holds the earlier body.
        /// </summary>
        public string RespondContent
        {
            get
            {
                return _RespondContent;
            }
        }
        #endregion

        #region | General variable |
        private string sIdentifier = "";
        private string _RespondContent = "";

        #endregion

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' SQL literal; for example, it's
        /// becomes it''s. Null stays null, and string concatenation turns null into an empty
        /// string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region | SubmitF5F8Return |

        /// <summary>
        /// Submits an F5/F8 return and records the outcome in jalrabexGSTSubmission. Returns true
        /// only for return code 10. Every other outcome shows a dialog and returns false.
        /// </summary>
        public bool SubmitF5F8ReturnCorpPass(string token, string json, string date)
        {
            // Selects the submission credentials before ClientId and ClientSecret are read below.
            _IsCheckGstRegister = false;

            string url = BaseURL + "gst/submitF5F8ReturnCorpPass";
            var client = new RestSharp.RestClient(url);
            client.Timeout = -1;
            var request = new RestSharp.RestRequest(RestSharp.Method.POST);
            request.AddHeader("X-IBM-Client-Id", this.ClientId);
            request.AddHeader("X-IBM-Client-Secret", this.ClientSecret);
            request.AddHeader("Access_Token", token);
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Accept", "application/json");
            // The caller's JSON string is sent as given, and the same text is stored in
            // sSubmitData for codes 10 and 30.
            request.AddJsonBody(json);

            RestSharp.IRestResponse response = client.Execute(request);

            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                _RespondContent = response.Content;
                System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                // Only returnCode is read here; the branches below handle 10, 30 and any other
                // value.
                NorsaVexResponsePayload payload = (NorsaVexResponsePayload)serializer.Deserialize(response.Content, typeof(NorsaVexResponsePayload));
                if (payload.returnCode == 10)
                {
                    // For code 10, the row has isSubmitSuccess = 1 and the request and response
                    // text, and GETDATE() stamps it with the database server's time.
                    string queryString = "INSERT INTO [jalrabexGSTSubmission] (sCompanyCode, dtSubmitDate, sSubmitPeriod, sSubmitType, iSubmitCC, iSubmitTC, isSubmitSuccess, sSubmitData, sSubmitResult)";
                    // sSubmitType is written as 'F5', and iSubmitCC and iSubmitTC as 1, on both
                    // the code 10 and code 30 branches.
                    queryString += Environment.NewLine + "VALUES ('" + EscapeSql(CurrentAccess.sCompanyCode) + "', GETDATE(), '" + EscapeSql(date) + "', 'F5', 1, 1, 1, '" + EscapeSql(json) + "', '" + EscapeSql(_RespondContent) + "')";

                    JALRABEXUtility.executeSqlQuery(queryString);
                    JALRABEXMessageBox.Show("Your GST Submission has been transmitted to IRAS.\nPlease check your email for IRAS notification if the submission is successful.\n(If you do not receive IRAS notifcation in an hour, please login to IRAS website on the submission status)", "F5/F8 Return Submission");
                    return true;
                }
                else if (payload.returnCode == 30)
                {
                    // Code 30 still gets a row, identical except that isSubmitSuccess = 0, so a
                    // rejected attempt is kept together with the response that explains it.
                    string queryString = "INSERT INTO [jalrabexGSTSubmission] (sCompanyCode, dtSubmitDate, sSubmitPeriod, sSubmitType, iSubmitCC, iSubmitTC, isSubmitSuccess, sSubmitData, sSubmitResult)";
                    queryString += Environment.NewLine + "VALUES ('" + EscapeSql(CurrentAccess.sCompanyCode) + "', GETDATE(), '" + EscapeSql(date) + "', 'F5', 1, 1, 0, '" + EscapeSql(json) + "', '" + EscapeSql(_RespondContent) + "')";

                    JALRABEXUtility.executeSqlQuery(queryString);
                    // Shows the raw response JSON, then falls through to return false.
                    JALRABEXMessageBox.Show(response.Content);
                }
                else
                    NorsaVexMessageBox.Show("Invalid Response", "F5/F8 Return Submission", response.Content);
            }
            else
                NorsaVexMessageBox.Show(response.ErrorMessage, "F5/F8 Return Submission");
            // Reached for code 30, for any other code, and for any non-200 status. A non-200
            // status writes no row and leaves RespondContent unchanged.
            return false;
        }
        /// <summary>
        /// Sends the same request shape as the F5/F8 call to the F7 endpoint, but writes nothing to
        /// the database, and code 10 returns true without a dialog.
        /// </summary>
        public bool SubmitF7ReturnCorpPass(string token, string json)
        {
            _IsCheckGstRegister = false;

            string url = BaseURL + "gst/submitF7ReturnCorpPass";
            var client = new RestSharp.RestClient(url);
            client.Timeout = -1;
            var request = new RestSharp.RestRequest(RestSharp.Method.POST);
            request.AddHeader("X-IBM-Client-Id", this.ClientId);
            request.AddHeader("X-IBM-Client-Secret", this.ClientSecret);
            request.AddHeader("Access_Token", token);
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Accept", "application/json");
            request.AddJsonBody(json);

            RestSharp.IRestResponse response = client.Execute(request);

            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                _RespondContent = response.Content;
                System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                ResponsePayload payload = (ResponsePayload)serializer.Deserialize(response.Content, typeof(ResponsePayload));
                // For code 30, the dialog headline is info.messageCode and info.message joined as
                // "code: message", and the full response appears as the log. Any other code gets a
                // generic headline.
                if (payload.returnCode == 10)
                    return true;
                else if (payload.returnCode == 30)
                    NorsaVexMessageBox.Show(payload.info.messageCode + ": " + payload.info.message, "F7 Return Submission", response.Content);
                else
                    NorsaVexMessageBox.Show("Invalid Response", "F7 Return Submission", response.Content);
            }
            else
                NorsaVexMessageBox.Show(response.ErrorMessage, "F7 Return Submission");
            return false;
        }
        #endregion

        #region | CheckGSTRegister |
        /// <summary>
        /// On HTTP 200 this returns the deserialized payload whatever its returnCode, so the caller
        /// must check it. Any other status shows the error and returns null.
        /// </summary>
        public CheckGstRegisterPayload CheckGSTRegister(String RegId)
        {
            // ServicePointManager settings apply to the whole process, so this callback stays in
            // force for later HTTPS calls, including the submission calls. The TLS setting below
            // does the same. The callback accepts a certificate only when there are no policy
            // errors.
            System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(
                delegate (object sender, System.Security.Cryptography.X509Certificates.X509Certificate cert, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                {
                    return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                });

            // This assigns rather than ORs, so TLS 1.2 becomes the only enabled protocol from here
            // on.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            // Must come before the ClientId reads below, including the userId in the body, so the
            // check credentials are used.
            _IsCheckGstRegister = true;

            string url = BaseURL + "GSTListing/SearchGSTRegistered";
            var client = new RestSharp.RestClient(url);
            client.Timeout = -1;
            var request = new RestSharp.RestRequest(RestSharp.Method.POST);
            request.AddHeader("X-IBM-Client-Id", this.ClientId);
            request.AddHeader("X-IBM-Client-Secret", this.ClientSecret);
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Accept", "application/json");
            // userId in the body is the same check client id sent in the header, and RegId goes
            // out unchanged as registrationId.
            request.AddJsonBody(new { userId = ClientId, registrationId = RegId });

            RestSharp.IRestResponse response = client.Execute(request);

            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                _RespondContent = response.Content;
                System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                return (CheckGstRegisterPayload)serializer.Deserialize(response.Content, typeof(CheckGstRegisterPayload));
            }
            else
            {
                NorsaVexMessageBox.Show(response.ErrorMessage, "Check GST Register");
                return null;
            }
        }
        /// <summary>
        /// Flattens a code 10 result into one pipe-separated string and returns an empty string for
        /// every other outcome. Callers therefore test for empty rather than null.
        /// </summary>
        public string CheckGSTRegister(string RegId, bool showMsg)
        {
            System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(
                delegate (object sender, System.Security.Cryptography.X509Certificates.X509Certificate cert,
                        System.Security.Cryptography.X509Certificates.X509Chain chain,
                        System.Net.Security.SslPolicyErrors sslPolicyErrors)
                { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; });

            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            _IsCheckGstRegister = true;
            string url = BaseURL + "GSTListing/SearchGSTRegistered";
            var client = new RestSharp.RestClient(url);
            client.Timeout = -1;
            var request = new RestSharp.RestRequest(RestSharp.Method.POST);
            request.AddHeader("X-IBM-Client-Id", this.ClientId);
            request.AddHeader("X-IBM-Client-Secret", this.ClientSecret);
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Accept", "application/json");
            request.AddJsonBody(new { userId = ClientId, registrationId = RegId });

            RestSharp.IRestResponse response = client.Execute(request);

            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                _RespondContent = response.Content;

                System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                var payload = (CheckGstRegisterPayload)serializer.Deserialize(response.Content, typeof(CheckGstRegisterPayload));
                if (payload.returnCode == 10)
                {
                    // showMsg governs only the code 10 and code 30 dialogs; invalid codes and HTTP
                    // failures always show one.
                    if (showMsg)
                        NorsaVexMessageBox.Show("OK", "Check GST Register", response.Content);
                    // For example, name A, registrationId R1 and gstRegistrationNumber G1 give
                    // "name=A|uen=R1|gst=G1|datefrom=…", followed by the two dates and the status.
                    return "name=" + payload.data.name + "|uen=" + payload.data.registrationId + "|gst=" + payload.data.gstRegistrationNumber + "|datefrom=" + payload.data.RegisteredFrom + "|dateto=" + payload.data.RegisteredTo + "|Status=" + payload.data.Status;
                }
                else if (payload.returnCode == 30)
                {
                    if (showMsg)
                        NorsaVexMessageBox.Show(payload.info.messageCode + ": " + payload.info.message, "Check GST Register", response.Content);
                    return "";
                }
                else
                {
                    NorsaVexMessageBox.Show("Invalid Response", "Check GST Register");
                    return "";
                }
            }
            else
            {
                NorsaVexMessageBox.Show(response.ErrorMessage, "Check GST Register");
                return "";
            }
        }
        #endregion
    }

    /// <summary>
    /// Describes a registration search response: the common returnCode and info, plus one data
    /// record.
    /// </summary>
    public class NorsaVexCheckGstRegisterPayload : NorsaVexResponsePayload
    {
        public NorsaVexCheckGstRegisterPayloadData data;
    }
    /// <summary>
    /// JavaScriptSerializer fills public fields by matching JSON key names, so renaming a field
    /// changes which value it receives.
    /// </summary>
    public class NorsaVexCheckGstRegisterPayloadData
    {
        public string name;
        public string gstRegistrationNumber;
        public string registrationId;
        public string RegisteredFrom;
        public string RegisteredTo;
        public string Status;
    }
    /// <summary>
    /// Common envelope; 10 and 30 are the two return codes the methods above branch on, and info
    /// supplies the code 30 message.
    /// </summary>
    public class NorsaVexResponsePayload
    {
        public int returnCode;
        public NorsaVexResponsePayloadInfo info;
    }
    /// <summary>
    /// messageCode and message are joined as "code: message" in the dialogs above.
    /// </summary>
    public class NorsaVexResponsePayloadInfo
    {
        public string message;
        public int messageCode;
        public NorsaVexResponsePayloadInfoList[] fieldInfoList;
    }
    /// <summary>
    /// One field-level message, identified by recordID and field name.
    /// </summary>
    public class NorsaVexResponsePayloadInfoList
    {
        public int recordID;
        public string field;
        public string message;
    }
}
