/*
 * Runs a two-step CorpPass sign-in against a remote authentication API and returns an access
 * token. CorpPassAuth creates a fresh state identifier, asks the API for a sign-in page for the
 * chosen scope and opens it in the browser. After the user signs in, CorpPassToken reads the
 * authorisation code from a relay page keyed by that same identifier and exchanges it for a token.
 * Both calls must run on the same instance, in that order, because _Identifier and _Scope live in
 * fields. The sandbox flag, set at construction, chooses every endpoint and credential.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Xml;
using System.Web;
using System.Net;
using RestSharp;
using System.Web.Script.Serialization;
using System.Diagnostics;

namespace JALRABEX.Utility
{

    /// <summary>
    /// CorpPass authorisation and token handling
    /// </summary>
    public class NorsaVexCorppass
    {
        /// <summary>
        /// Each of these properties reads _IsSandbox on every access, and the flag is set only at
        /// construction, so one instance never mixes sandbox and production values.
        /// </summary>
        private string ClientId
        {
            get { if (_IsSandbox) return "YOUR_SANDBOX_CLIENT_ID"; else return "YOUR_CLIENT_ID"; }
        }

        private string ClientSecret
        {
            get { if (_IsSandbox) return "YOUR_SANDBOX_CLIENT_SECRET"; else return "YOUR_CLIENT_SECRET"; }
        }
        private string BaseURL
        {
            get { if (_IsSandbox) return "https://apisandbox.iras.gov.sg/iras/sb/Authentication/"; else return "https://apiservices.iras.gov.sg/iras/prod/Authentication/"; }
        }
        private string Callback
        {
            get { if (_IsSandbox) return "https://auth-relay.example/callback/iras"; else return "https://auth-relay.example/callback_live/iras"; }
        }

        /// <summary>
        /// Built from _Identifier, so it names the right code only after CorpPassAuth has run;
        /// before that the query ends in an empty code.
        /// </summary>
        private string AuthorisationURL
        { get { if (_IsSandbox) return "https://auth-relay.example/callback/SPAuthorisation?code=" + _Identifier; else return "https://auth-relay.example/callback_live/SPAuthorisation?code=" + _Identifier; } }

        /// <summary>
        /// Without the flag the instance uses the production endpoints.
        /// </summary>
        public NorsaVexCorppass(NorsaVexCorppassScope scope)
        {
            SetScope(scope);
        }

        public NorsaVexCorppass(NorsaVexCorppassScope scope, bool isSandbox)
        {
            _IsSandbox = isSandbox;
            SetScope(scope);
        }

        /// <summary>
        /// Maps the enum to the scope string the API expects. A value not listed leaves _Scope
        /// empty, and the combined value sends both GST scope names joined by a plus sign.
        /// </summary>
        private void SetScope(NorsaVexCorppassScope scope)
        {
            if (scope == NorsaVexCorppassScope.EmpIncomeSub) _Scope = "EmpIncomeSub";
            else if (scope == NorsaVexCorppassScope.CITPrefillCS) _Scope = "CITPrefillCS";
            else if (scope == NorsaVexCorppassScope.CITFormCSSub) _Scope = "CITFormCSSub";
            else if (scope == NorsaVexCorppassScope.IITFormIR21Sub) _Scope = "IITFormIR21Sub";
            else if (scope == NorsaVexCorppassScope.GSTF5F8SubCP) _Scope = "GSTF5F8SubCP";
            else if (scope == NorsaVexCorppassScope.GSTTxnLstgSubCP) _Scope = "GSTTxnLstgSubCP";
            else if (scope == NorsaVexCorppassScope.GSTF7SubCP) _Scope = "GSTF7SubCP";
            else if (scope == NorsaVexCorppassScope.eStamping) _Scope = "e-Stamping";
            else if (scope == NorsaVexCorppassScope.CommissionSub) _Scope = "CommissionSub";
            else if (scope == NorsaVexCorppassScope.DonationSub) _Scope = "DonationSub";
            else if (scope == NorsaVexCorppassScope.GSTF5F8SubCP_GSTTxnLstgSubCP) _Scope = "GSTF5F8SubCP+GSTTxnLstgSubCP";
        }

        /// <summary>
        /// Handle CorpPass Permission Sign-In
        /// </summary>
        /// <param name="bAgent"> Whether we are here in Agent capacity or for Self capacity. Default false if this CorpPass Authorisation will not be used by Tax Agent for Client.</param>
        public void CorpPassAuth(bool bAgent)
        {
            // A new identifier for each sign-in. It goes out as state here, and CorpPassToken
            // reuses it both to look up the code and in the token request.
            _Identifier = NorsaVexGuid.NewGuid();

            string sIsAgent = "false";
            if (bAgent) sIsAgent = "true";

            // Only the callback is encoded by hand, with ':' and '/' turned into %3a and %2f so it
            // stays one query value; other characters and the other parameters are left as they
            // are.
            String urlA = BaseURL + "CorpPassAuth?" + "scope=" + _Scope + "&callback_url=" + Callback.Replace(":", "%3a").Replace("/", "%2f") + "&tax_agent=" + sIsAgent + "&state=" + _Identifier;

            var client = new RestClient(urlA);
            client.Timeout = -1;
            var request = new RestRequest(Method.GET);
            request.AddHeader("X-IBM-Client-Id", ClientId);
            request.AddHeader("X-IBM-Client-Secret", ClientSecret);
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Accept", "application/json");

            IRestResponse response = client.Execute(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                JavaScriptSerializer js = new JavaScriptSerializer();

                AuthResponsePayload authResponse = (AuthResponsePayload)js.Deserialize(response.Content, typeof(AuthResponsePayload));

                // Only return codes 10 and 30 are handled; any other code is reported as an
                // invalid response together with the raw body.
                if (authResponse.returnCode == 10)   // Success
                {
                    // Opens the returned sign-in URL in the default browser and returns at once,
                    // without waiting for the user.
                    Process.Start(authResponse.data.url);
                }
                else if (authResponse.returnCode == 30)  // Failure
                    NorsaVexMessageBox.Show(authResponse.info.messageCode + ": " + authResponse.info.message, "CorpPass Authentication", response.Content);
                else
                    NorsaVexMessageBox.Show("Invalid Response", "CorpPass Authentication", response.Content);
            }
            else
                NorsaVexMessageBox.Show(response.ErrorMessage, "CorpPass Authentication");
        }

        public string CorpPassToken()
        {
            string token = "";

            #region GET Authorisation Code

            // GET Authorisation Code from Browser
            var client = new RestClient(AuthorisationURL);
            client.Timeout = -1;
            var request = new RestRequest(Method.GET);
            IRestResponse response = client.Execute(request);

            if (response.StatusCode == HttpStatusCode.OK)
            {
                XmlDocument doc = new XmlDocument();
                // A null resolver keeps the parser from fetching any external resource the page
                // refers to.
                doc.XmlResolver = null;
                // The page body is wrapped in one root element so it parses as a single XML
                // document; content that is not well-formed XML makes LoadXml throw.
                doc.LoadXml("<head>" + response.Content + "</head>");
                XmlNodeList nodelist = doc.GetElementsByTagName("span");

                // Only the first span is read, and its text is taken as the authorisation code.
                foreach (XmlNode nd in nodelist)
                {
                    token = nd.InnerText;
                    break; 
                }
            }
            else
            {
                NorsaVexMessageBox.Show(response.ErrorMessage, "CorpPass Authorisation");
                return "";
            }

            // No span, or an empty one, is treated as a sign-in that was not finished or a session
            // that has expired.
            if (token == "")
            {
                NorsaVexMessageBox.Show("Unable to proceed with the submission. You have not login in with your corppass or your corppass session has already expired.", "CorpPass Authorisation");
                return "";
            }

            #endregion

            #region POST Access Token

            String urlA = BaseURL + "CorpPassToken";

            client = new RestSharp.RestClient(urlA);
            client.Timeout = -1;
            request = new RestRequest(Method.POST);
            request.AddHeader("X-IBM-Client-Id", ClientId);
            request.AddHeader("X-IBM-Client-Secret", ClientSecret);
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Accept", "application/json");

            JavaScriptSerializer serializer = new JavaScriptSerializer();
            // Here the callback is sent unencoded because the serializer quotes it inside the
            // JSON. State must equal the identifier sent by CorpPassAuth.
            String bodyVal = serializer.Serialize(new
            {
                scope = _Scope,
                callback_url = Callback,
                token = token, // the Auth code in the Auth step, this is uniquely identify the auth user.
                state = _Identifier
            });

            request.AddJsonBody(bodyVal);

            response = client.Execute(request);

            if (response.StatusCode == HttpStatusCode.OK)
            {
                JavaScriptSerializer js = new JavaScriptSerializer();

                TokenResponsePayload tokenResponse = (TokenResponsePayload)js.Deserialize(response.Content, typeof(TokenResponsePayload));

                if (tokenResponse.returnCode == 10)    // Success
                    return tokenResponse.data.token;
                else if (tokenResponse.returnCode == 30)  // Failure
                    NorsaVexMessageBox.Show(tokenResponse.info.messageCode + ": " + tokenResponse.info.message, "CorpPass Token", response.Content);
                else
                    NorsaVexMessageBox.Show("Invalid Response", "CorpPass Token", response.Content);

            }
            else
                NorsaVexMessageBox.Show(response.ErrorMessage, "CorpPass Token");

            // Every path that does not succeed ends with an empty string, which is how callers
            // detect failure.
            return "";

            #endregion
        }

        private bool _IsSandbox = false;
        private string _Scope = "";
        private string _Identifier = "";
    }
}
