/*
 * Wraps REST calls to a PEPPOL e-document service: uploading invoice, credit-note, order and
 * response XML files, downloading documents, querying them by client reference or criteria, and
 * reading or changing C5 activation and GST registration status. Each request URI starts as a
 * template string whose placeholders are filled by successive Replace calls; the request is then
 * sent with RestSharp and the raw response body is returned. Upload, download and query calls
 * authenticate with Basic credentials built from the key and secret. The C5 and GST calls instead
 * send a Bearer token that only GetToken fills in, so GetToken has to run before them. The classes
 * at the end are plain shapes for the service's JSON replies.
 */
using System;
using System.Net;
using System.Web.Script.Serialization;
using System.IO;
using System.Text;
using RestSharp;
using Newtonsoft.Json.Linq;
using System.Web;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Holds one set of credentials and the host roots, and issues one synchronous HTTP call per
    /// public method. Failures in the lookup tables show a message box and return an empty string
    /// instead of throwing.
    /// </summary>
    public class NorsaVexDatapost
    {
        /// <summary>
        /// Root for every document, query, C5 and GST call. The constructor swaps it for the test
        /// host when isUAT is set.
        /// </summary>
        private string base_uri = "https://peppol.datapost.com.sg/services/rest/peppol";
        /// <summary>
        /// Root used only by GetToken for the /auth/token call.
        /// </summary>
        private string base_tokenuri = "https://peppol.datapost.com.sg/app/services/rest";
        /// <summary>
        /// Client key, set by the constructor. It is used both in the Basic header and in the token
        /// request body.
        /// </summary>
        private string api_key = "";
        private string api_secret = "";
        /// <summary>
        /// Version segment inserted after "/business/" in every document, query, C5 and GST URI.
        /// </summary>
        private string api_version = "v10";

        /// <summary>
        /// When true, the constructor points both roots at the test hosts and CheckGST returns true
        /// without calling the service.
        /// </summary>
        private bool isUAT = false;
        /// <summary>
        /// When true, SentDocument shows the raw upload response in a message box before returning
        /// it.
        /// </summary>
        private bool showMessage = false;

        /// <summary>
        /// Bearer token for the C5 and GST calls. It stays empty until GetToken succeeds, and no
        /// expiry is tracked here.
        /// </summary>
        private string token = "";

        /// <summary>
        /// Both branches store the credentials; only the isUAT branch also replaces the hosts.
        /// Field initializers run before this body, so with isUAT initialized to false the
        /// production roots stay in place.
        /// </summary>
        public NorsaVexDatapost(string key, string secret)
        {
            if (isUAT)
            {
                api_key = key;
                api_secret = secret;

                base_uri = "https://peppoltest.datapost.com.sg/services/rest/peppol";
                base_tokenuri = "https://peppoltest.datapost.com.sg/app/services/rest";
            }
            else
            {
                api_key = key;
                api_secret = secret;
            }
        }

        /// <summary>
        /// Recomputed on every read, so later changes to key or secret take effect at once. For
        /// example, key "abc" and secret "xyz" become "abc:xyz", which encodes to "YWJjOnh5eg==".
        /// </summary>
        private string AuthorizationValue
        {
            get
            {
                string strApiKey = api_key + ":" + api_secret;
                byte[] byteValue = Encoding.UTF8.GetBytes(strApiKey);
                return Convert.ToBase64String(byteValue);
            }
        }

        /// <summary>
        /// Posts the credentials twice, as a Basic header and as a JSON body with clientId and
        /// secret. It keeps only access_token from the reply; the refresh token and expiry times
        /// are dropped. Deserialization errors are not caught here and reach the caller.
        /// </summary>
        public void GetToken()
        {
            // ServicePointManager is process-wide, so forcing TLS 1.2 here also applies to every
            // later connection in the process. Every other method repeats this line before its own
            // call.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            RestClient mClient = new RestClient(base_tokenuri);

            RestRequest mRequest = new RestRequest("/auth/token", Method.POST); ;
            mRequest.AddHeader("Content-Type", "application/json");
            mRequest.AddHeader("Authorization", "Basic " + AuthorizationValue);
            // The key and secret are concatenated into the JSON text as they are, with no
            // escaping.
            string requestcontent = "{\"clientId\":\"" + api_key + "\", \"secret\":\"" + api_secret + "\"}";
            mRequest.AddJsonBody(requestcontent);
            IRestResponse mResponse = mClient.Execute(mRequest);

            JavaScriptSerializer ser = new JavaScriptSerializer();
            NorsaVexDatapostToken info = (NorsaVexDatapostToken)ser.Deserialize(mResponse.Content, typeof(NorsaVexDatapostToken));
            token = info.access_token;
        }

        public void RefreshToken()
        {

        }

        /// <summary>
        /// Uploads the XML file at filename as a multipart PUT and returns the raw response body.
        /// For a type outside the eleven mapped below, it shows a message and returns "" before
        /// reading the file.
        /// </summary>
        public string SentDocument(NorsaVexDatapostDocumentType type, string uuid, string filename)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // Uses brace placeholders; the Replace calls below must match these names exactly.
            string requesturi = "{base_uri}/business/{api_version}/{document_type}/{document_format}/{client_ref}";

            // Non-PEPPOL sales documents and all four purchase types go through the iras/submit
            // path; the five plain PEPPOL types keep the shorter template.
            if (type == NorsaVexDatapostDocumentType.nonpeppolinvoice || 
                    type == NorsaVexDatapostDocumentType.nonpeppolcreditnote ||
                    type == NorsaVexDatapostDocumentType.peppolpurchaseinvoice ||
                    type == NorsaVexDatapostDocumentType.peppolpurchasecreditnote ||
                    type == NorsaVexDatapostDocumentType.nonpeppolpurchaseinvoice ||
                    type == NorsaVexDatapostDocumentType.nonpeppolpurchasecreditnote)
                requesturi = "{base_uri}/business/{api_version}/iras/submit/{document_type}/{document_format}/{client_ref}";

            requesturi = requesturi.Replace("{base_uri}", base_uri);
            requesturi = requesturi.Replace("{api_version}", api_version);
            // A fresh GUID per call becomes the client_ref, so every upload gets its own
            // reference. The GUID is not returned separately; the caller gets only the response
            // body.
            Guid g = Guid.NewGuid();
            string clientref = g.ToString();
            requesturi = requesturi.Replace("{client_ref}", clientref);

            // Replaces the combined "{document_type}/{document_format}" pair in one step. For
            // example, peppolinvoice yields base/business/v10/invoices/peppol-invoice-2/<guid>,
            // and nonpeppolinvoice yields
            // base/business/v10/iras/submit/invoices/non-peppol/<guid>.
            if (type == NorsaVexDatapostDocumentType.peppolinvoice) requesturi = requesturi.Replace("{document_type}/{document_format}", "invoices/peppol-invoice-2");
            else if (type == NorsaVexDatapostDocumentType.peppolcreditnote) requesturi = requesturi.Replace("{document_type}/{document_format}", "credit-notes/peppol-credit-note-2");
            else if (type == NorsaVexDatapostDocumentType.peppolorder) requesturi = requesturi.Replace("{document_type}/{document_format}", "orders/peppol-order-2");
            else if (type == NorsaVexDatapostDocumentType.peppolorderresponse) requesturi = requesturi.Replace("{document_type}/{document_format}", "order-responses/peppol-order-response-2");
            else if (type == NorsaVexDatapostDocumentType.peppolinvoiceresponse) requesturi = requesturi.Replace("{document_type}/{document_format}", "invoice-responses/peppol-invoice-response-2");
            else if (type == NorsaVexDatapostDocumentType.nonpeppolinvoice) requesturi = requesturi.Replace("{document_type}/{document_format}", "invoices/non-peppol");
            else if (type == NorsaVexDatapostDocumentType.nonpeppolcreditnote) requesturi = requesturi.Replace("{document_type}/{document_format}", "credit-notes/non-peppol");
            else if (type == NorsaVexDatapostDocumentType.peppolpurchaseinvoice) requesturi = requesturi.Replace("{document_type}/{document_format}", "purchase-invoices/peppol");
            else if (type == NorsaVexDatapostDocumentType.peppolpurchasecreditnote) requesturi = requesturi.Replace("{document_type}/{document_format}", "purchase-credit-notes/peppol");
            else if (type == NorsaVexDatapostDocumentType.nonpeppolpurchaseinvoice) requesturi = requesturi.Replace("{document_type}/{document_format}", "purchase-invoices/non-peppol");
            else if (type == NorsaVexDatapostDocumentType.nonpeppolpurchasecreditnote) requesturi = requesturi.Replace("{document_type}/{document_format}", "purchase-credit-notes/non-peppol");
            else
            {
                // Reached only for a type outside the eleven listed, so no request is sent.
                JALRABEXMessageBox.Show("Invalid Action", "Datapost - Send Document");
                return "";
            }
            
            RestClient mClient = new RestClient(requesturi);
            // With a timeout of -1, RestSharp applies no client-side time limit, so a stalled
            // upload blocks the calling thread.
            mClient.Timeout = -1;
            RestRequest mRequest = new RestRequest(Method.PUT);

            mRequest.AddHeader("Accept", "application/json");
            mRequest.AddHeader("Content-Type", "multipart/form-data");
            mRequest.AddHeader("Authorization", "Basic " + AuthorizationValue);

            // Read only after the URI is built and validated; a missing or locked file throws
            // here, uncaught.
            byte[] fileconvert = File.ReadAllBytes(filename);

            // Chooses the upload filename by document family, always under the form field
            // "document". Each of the eleven types accepted above has a case, so a file part is
            // always attached.
            switch (type)
            {
                case NorsaVexDatapostDocumentType.peppolinvoice:
                case NorsaVexDatapostDocumentType.peppolpurchaseinvoice:
                case NorsaVexDatapostDocumentType.nonpeppolinvoice:
                case NorsaVexDatapostDocumentType.nonpeppolpurchaseinvoice:
                    mRequest.AddFile("document", fileconvert, "invoice.xml");
                    break;
                case NorsaVexDatapostDocumentType.peppolcreditnote:
                case NorsaVexDatapostDocumentType.peppolpurchasecreditnote:
                case NorsaVexDatapostDocumentType.nonpeppolcreditnote:
                case NorsaVexDatapostDocumentType.nonpeppolpurchasecreditnote:
                    mRequest.AddFile("document", fileconvert, "creditnote.xml");
                    break;
                case NorsaVexDatapostDocumentType.peppolorder:
                    mRequest.AddFile("document", fileconvert, "order.xml");
                    break;
                case NorsaVexDatapostDocumentType.peppolorderresponse:
                    mRequest.AddFile("document", fileconvert, "orderresponse.xml");
                    break;
                case NorsaVexDatapostDocumentType.peppolinvoiceresponse:
                    mRequest.AddFile("document", fileconvert, "invoiceresponse.xml");
                    break;
            }

            IRestResponse response = mClient.Execute(mRequest);
            // The body is shown and also returned, so callers still receive it when showMessage is
            // on.
            if (showMessage) JALRABEXMessageBox.Show(response.Content);
            return response.Content;
        }

        public void DocumentsByClientBatchReference()
        {

        }

        public void QueryDocument()
        {

        }

        public void DownloadDocumentContents()
        {

        }
        
        /// <summary>
        /// Downloads one document as XML. It supports only the five PEPPOL document types, and any
        /// other type shows a message and returns "". An empty peppolid drops the party filter from
        /// the query string.
        /// </summary>
        public string DownloadDocument(NorsaVexDatapostDocumentType type, string document, string peppolid, bool received, NorsaVexDatapostNonPeppolState nonpeppol)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            string requesturi = base_uri + "/business/" + api_version + "/[document_type]/[document_no].xml?[peppol_id]&[non_peppol]";

            if (type == NorsaVexDatapostDocumentType.peppolinvoice) requesturi = requesturi.Replace("[document_type]", "invoices");
            else if (type == NorsaVexDatapostDocumentType.peppolcreditnote) requesturi = requesturi.Replace("[document_type]", "credit-notes");
            else if (type == NorsaVexDatapostDocumentType.peppolorder) requesturi = requesturi.Replace("[document_type]", "orders");
            else if (type == NorsaVexDatapostDocumentType.peppolorderresponse) requesturi = requesturi.Replace("[document_type]", "order-responses");
            else if (type == NorsaVexDatapostDocumentType.peppolinvoiceresponse) requesturi = requesturi.Replace("[document_type]", "invoice-responses");
            else
            {
                JALRABEXMessageBox.Show("Invalid PEPPOL Type", "Datapost - Download Document");
                return "";
            }

            // The document number is URL-encoded in full, so "INV/001" becomes "INV%2f001" and
            // stays a single path segment.
            string encoded = HttpUtility.UrlEncode(document);
            requesturi = requesturi.Replace("[document_no]", encoded);

            // Orders always filter by receiver. Other types filter by sender when the document was
            // received, and by receiver otherwise. peppolid is inserted without encoding.
            if (peppolid != "")
            {
                if (type == NorsaVexDatapostDocumentType.peppolorder) requesturi = requesturi.Replace("[peppol_id]", "receiver=" + peppolid);
                else
                {
                    if (received) requesturi = requesturi.Replace("[peppol_id]", "sender=" + peppolid);
                    else requesturi = requesturi.Replace("[peppol_id]", "receiver=" + peppolid);
                }
            }
            else
            {
                // Removing "[peppol_id]&" together with its ampersand leaves "?[non_peppol]". For
                // example, with no peppolid and Exclude the URI ends ".xml?nonPeppol=Exclude",
                // while received=true and peppolid "P1" give ".xml?sender=P1&nonPeppol=Exclude".
                requesturi = requesturi.Replace("[peppol_id]&", "");
            }

            if (nonpeppol == NorsaVexDatapostNonPeppolState.Include) requesturi = requesturi.Replace("[non_peppol]", "nonPeppol=Include");
            else if (nonpeppol == NorsaVexDatapostNonPeppolState.Exclude) requesturi = requesturi.Replace("[non_peppol]", "nonPeppol=Exclude");
            else if (nonpeppol == NorsaVexDatapostNonPeppolState.Only) requesturi = requesturi.Replace("[non_peppol]", "nonPeppol=Only");

            RestClient mClient = new RestClient(requesturi);
            mClient.Timeout = -1;
            RestRequest mRequest = new RestRequest(Method.GET);
            mRequest.AddHeader("Content-Type", "application/xml");
            mRequest.AddHeader("Authorization", "Basic " + AuthorizationValue);
            IRestResponse mResponse = mClient.Execute(mRequest);
            return mResponse.Content;
        }

        /// <summary>
        /// Overload with the state parameter moved to second place, which is how it differs in
        /// signature from the first. It accepts PEPPOL and non-PEPPOL invoices and credit notes,
        /// mapping each pair to the same invoices or credit-notes path.
        /// </summary>
        public string DownloadDocument(NorsaVexDatapostDocumentType type, NorsaVexDatapostNonPeppolState nonpeppol, string document, string peppolid, bool received)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // Same template as the first overload, with square-bracket placeholders.
            string requesturi = base_uri + "/business/" + api_version + "/[document_type]/[document_no].xml?[peppol_id]&[non_peppol]";

            switch (type)
            {
                case NorsaVexDatapostDocumentType.peppolinvoice:
                case NorsaVexDatapostDocumentType.nonpeppolinvoice:
                    requesturi = requesturi.Replace("[document_type]", "invoices");
                    break;
                case NorsaVexDatapostDocumentType.peppolcreditnote:
                case NorsaVexDatapostDocumentType.nonpeppolcreditnote:
                    requesturi = requesturi.Replace("[document_type]", "credit-notes");
                    break;
                default:
                    JALRABEXMessageBox.Show("Invalid PEPPOL Type", "Datapost - Download Document");
                    return "";
            }

            if (type == NorsaVexDatapostDocumentType.peppolinvoice || type == NorsaVexDatapostDocumentType.nonpeppolinvoice) requesturi = requesturi.Replace("[document_type]", "invoices");
            else if (type == NorsaVexDatapostDocumentType.peppolcreditnote || type == NorsaVexDatapostDocumentType.nonpeppolcreditnote) requesturi = requesturi.Replace("[document_type]", "credit-notes");
            else
            {
                JALRABEXMessageBox.Show("Invalid PEPPOL Type", "Datapost - Download Document");
                return "";
            }

            // Only slashes are escaped here, unlike the full UrlEncode in the first overload, so
            // other reserved characters in the number pass through unchanged.
            requesturi = requesturi.Replace("[document_no]", document.Replace("/", "%2F"));

            // There is no empty check here, so an empty peppolid yields "receiver=" or "sender="
            // with no value instead of removing the parameter.
            if (received) requesturi = requesturi.Replace("[peppol_id]", "sender=" + peppolid);
            else requesturi = requesturi.Replace("[peppol_id]", "receiver=" + peppolid);

            if (nonpeppol == NorsaVexDatapostNonPeppolState.Include) requesturi = requesturi.Replace("[non_peppol]", "nonPeppol=Include");
            else if (nonpeppol == NorsaVexDatapostNonPeppolState.Exclude) requesturi = requesturi.Replace("[non_peppol]", "nonPeppol=Exclude");
            else if (nonpeppol == NorsaVexDatapostNonPeppolState.Only) requesturi = requesturi.Replace("[non_peppol]", "nonPeppol=Only");

            RestClient mClient = new RestClient(requesturi);
            mClient.Timeout = -1;
            RestRequest mRequest = new RestRequest(Method.GET);
            mRequest.AddHeader("Content-Type", "application/xml");
            mRequest.AddHeader("Authorization", "Basic " + AuthorizationValue);
            IRestResponse mResponse = mClient.Execute(mRequest);
            return mResponse.Content;
        }

        /// <summary>
        /// Downloads an invoice or credit note in XML, CSV or TXT. The format sets both the file
        /// extension and the Content-Type header. The nonPeppol filter is derived from the document
        /// type instead of being passed in.
        /// </summary>
        public string DownloadDocument(NorsaVexDatapostDocumentType doctype, NorsaVexDatapostResponseType restype, string document, string peppolid, bool received)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // Adds a [response_type] placeholder for the extension, where the other overloads fix
            // it to ".xml".
            string requesturi = base_uri + "/business/" + api_version + "/[document_type]/[document_no].[response_type]?[peppol_id]&[non_peppol]";

            switch (doctype)
            {
                case NorsaVexDatapostDocumentType.peppolinvoice:
                case NorsaVexDatapostDocumentType.nonpeppolinvoice:
                    requesturi = requesturi.Replace("[document_type]", "invoices");
                    break;
                case NorsaVexDatapostDocumentType.peppolcreditnote:
                case NorsaVexDatapostDocumentType.nonpeppolcreditnote:
                    requesturi = requesturi.Replace("[document_type]", "credit-notes");
                    break;
                default:
                    JALRABEXMessageBox.Show("Invalid PEPPOL Type", "Datapost - Download Document");
                    return "";
            }

            // Slashes in the document number become %2F so the number stays one path segment.
            requesturi = requesturi.Replace("[document_no]", document.Replace("/", "%2F"));

            if (restype == NorsaVexDatapostResponseType.XML) requesturi = requesturi.Replace("[response_type]", "xml");
            else if (restype == NorsaVexDatapostResponseType.CSV) requesturi = requesturi.Replace("[response_type]", "csv");
            else if (restype == NorsaVexDatapostResponseType.TXT) requesturi = requesturi.Replace("[response_type]", "txt");

            if (received) requesturi = requesturi.Replace("[peppol_id]", "sender=" + peppolid);
            else requesturi = requesturi.Replace("[peppol_id]", "receiver=" + peppolid);

            // PEPPOL types ask for nonPeppol=Exclude and non-PEPPOL types for Only. For example,
            // nonpeppolcreditnote with CSV, number "CN/9", peppolid "P" and received=false gives
            // ".../credit-notes/CN%2F9.csv?receiver=P&nonPeppol=Only".
            switch (doctype)
            {
                case NorsaVexDatapostDocumentType.peppolinvoice:
                case NorsaVexDatapostDocumentType.peppolcreditnote:
                    requesturi = requesturi.Replace("[non_peppol]", "nonPeppol=Exclude");
                    break;
                case NorsaVexDatapostDocumentType.nonpeppolinvoice:
                case NorsaVexDatapostDocumentType.nonpeppolcreditnote:
                    requesturi = requesturi.Replace("[non_peppol]", "nonPeppol=Only");
                    break;
                default:
                    requesturi = requesturi.Replace("[non_peppol]", "nonPeppol=Include");
                    break;
            }

            RestClient mClient = new RestClient(requesturi);
            mClient.Timeout = -1;
            RestRequest mRequest = new RestRequest(Method.GET);
            // The header follows the same format choice as the extension above.
            if (restype == NorsaVexDatapostResponseType.XML) mRequest.AddHeader("Content-Type", "application/xml");
            else if (restype == NorsaVexDatapostResponseType.CSV) mRequest.AddHeader("Content-Type", "application/csv");
            else if (restype == NorsaVexDatapostResponseType.TXT) mRequest.AddHeader("Content-Type", "text/plain");
            mRequest.AddHeader("Authorization", "Basic " + AuthorizationValue);
            IRestResponse mResponse = mClient.Execute(mRequest);
            return mResponse.Content;
        }

        /// <summary>
        /// Queries documents either by a client batch reference (the GUID style used as client_ref
        /// in uploads) or by a caller-built query string, and returns JSON or CSV text. criteria
        /// means the reference in the first mode and the whole query string in the second.
        /// </summary>
        public string QueryDocument(NorsaVexDatapostQueryType querytype, NorsaVexDatapostResponseType responsetype, NorsaVexDatapostDocumentType documenttype, string criteria)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            string requesturi = "";

            // The two modes use different templates: the reference mode has type and format path
            // segments, while the criteria mode has only the type and a query string.
            if (querytype == NorsaVexDatapostQueryType.ClientBatchRef)
                requesturi = base_uri + "/business/" + api_version + "/[document_type]/[document_format]/[client_ref].[response_type]";
            else if (querytype == NorsaVexDatapostQueryType.Criteria)
                requesturi = base_uri + "/business/" + api_version + "/[document_type].[response_type]?[criteria]";

            // Only JSON and CSV are mapped to an extension.
            if (responsetype == NorsaVexDatapostResponseType.JSON) requesturi = requesturi.Replace("[response_type]", "json");
            else if (responsetype == NorsaVexDatapostResponseType.CSV) requesturi = requesturi.Replace("[response_type]", "csv");

            // In reference mode the format segment must match what was uploaded. Non-PEPPOL
            // invoices and credit notes map here to "non-peppol-invoice-2" and
            // "non-peppol-credit-note-2", which differ from the upload formats used in
            // SentDocument.
            if (querytype == NorsaVexDatapostQueryType.ClientBatchRef)
            {
                switch (documenttype)
                {
                    case NorsaVexDatapostDocumentType.peppolinvoice:
                        requesturi = requesturi.Replace("[document_type]/[document_format]", "invoices/peppol-invoice-2");
                        break;
                    case NorsaVexDatapostDocumentType.peppolcreditnote:
                        requesturi = requesturi.Replace("[document_type]/[document_format]", "credit-notes/peppol-credit-note-2");
                        break;
                    case NorsaVexDatapostDocumentType.peppolorder:
                        requesturi = requesturi.Replace("[document_type]/[document_format]", "orders/peppol-order-2");
                        break;
                    case NorsaVexDatapostDocumentType.peppolorderresponse:
                        requesturi = requesturi.Replace("[document_type]/[document_format]", "order-responses/peppol-order-response-2");
                        break;
                    case NorsaVexDatapostDocumentType.peppolinvoiceresponse:
                        requesturi = requesturi.Replace("[document_type]/[document_format]", "invoice-responses/peppol-invoice-response-2");
                        break;
                    case NorsaVexDatapostDocumentType.nonpeppolinvoice:
                        requesturi = requesturi.Replace("[document_type]/[document_format]", "invoices/non-peppol-invoice-2");
                        break;
                    case NorsaVexDatapostDocumentType.nonpeppolcreditnote:
                        requesturi = requesturi.Replace("[document_type]/[document_format]", "credit-notes/non-peppol-credit-note-2");
                        break;
                    default:
                        JALRABEXMessageBox.Show("Invalid PEPPOL Type", "Datapost - Query Document");
                        return "";
                }
            }
            else
            {
                // In criteria mode PEPPOL and non-PEPPOL variants share one type path, so the
                // criteria string has to do any further narrowing.
                switch (documenttype)
                {
                    case NorsaVexDatapostDocumentType.peppolinvoice:
                    case NorsaVexDatapostDocumentType.nonpeppolinvoice:
                        requesturi = requesturi.Replace("[document_type]", "invoices");
                        break;
                    case NorsaVexDatapostDocumentType.peppolcreditnote:
                    case NorsaVexDatapostDocumentType.nonpeppolcreditnote:
                        requesturi = requesturi.Replace("[document_type]", "credit-notes");
                        break;
                    case NorsaVexDatapostDocumentType.peppolorder:
                        requesturi = requesturi.Replace("[document_type]", "orders");
                        break;
                    case NorsaVexDatapostDocumentType.peppolorderresponse:
                        requesturi = requesturi.Replace("[document_type]", "order-responses");
                        break;
                    case NorsaVexDatapostDocumentType.peppolinvoiceresponse:
                        requesturi = requesturi.Replace("[document_type]", "invoice-responses");
                        break;
                    default:
                        JALRABEXMessageBox.Show("Invalid PEPPOL Type", "Datapost - Download Document");
                        return "";
                }
            }

            // criteria is inserted without encoding. For example, the Criteria mode with JSON,
            // peppolcreditnote and "a=1&b=2" gives ".../credit-notes.json?a=1&b=2".
            if (querytype == NorsaVexDatapostQueryType.ClientBatchRef) requesturi = requesturi.Replace("[client_ref]", criteria);
            else if (querytype == NorsaVexDatapostQueryType.Criteria) requesturi = requesturi.Replace("[criteria]", criteria);

            RestClient mClient = new RestClient(requesturi);
            mClient.Timeout = -1;
            RestRequest mRequest = new RestRequest(Method.GET);
            mRequest.AddHeader("Authorization", "Basic " + AuthorizationValue);
            IRestResponse mResponse = mClient.Execute(mRequest);
            return mResponse.Content;
        }

        /// <summary>
        /// Shorthand for a JSON criteria query on invoices (isinvoice true) or credit notes
        /// (false). The criteria string is appended unencoded after the "?".
        /// </summary>
        public string QueryDocument(string criteria, bool isinvoice)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            string requesturi = base_uri + "/business/" + api_version + "/invoices.json?[criteria]";
            if (!isinvoice) requesturi = base_uri + "/business/" + api_version + "/credit-notes.json?[criteria]";
            requesturi = requesturi.Replace("[criteria]", criteria);
            RestClient mClient = new RestClient(requesturi);
            mClient.Timeout = -1;
            RestRequest mRequest = new RestRequest(Method.GET);
            mRequest.AddHeader("Authorization", "Basic " + AuthorizationValue);
            IRestResponse mResponse = mClient.Execute(mRequest);
            return mResponse.Content;
        }

        /// <summary>
        /// Reads the C5 status for one PEPPOL id using the Bearer token, and stores the returned
        /// state in CurrentAccess.sC5State. It returns true only when that state equals "ACTIVATED"
        /// exactly. Any exception, such as a failed call, a non-JSON body or a missing data object,
        /// returns false and leaves sC5State unchanged.
        /// </summary>
        public bool GetC5Activation(string peppolid)
        {
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                string requesturi = "{base_uri}/business/{api_version}/iras/c5status?peppolId={peppolId}";
                requesturi = requesturi.Replace("{base_uri}", base_uri);
                requesturi = requesturi.Replace("{api_version}", api_version);
                // Unlike the download methods, the id is fully URL-encoded here, so characters
                // such as ":" are escaped in the query.
                requesturi = requesturi.Replace("{peppolId}", HttpUtility.UrlEncode(peppolid));
                RestClient mClient = new RestClient(requesturi);
                mClient.Timeout = -1;
                RestRequest mRequest = new RestRequest(Method.GET);
                mRequest.AddHeader("Accept", "application/json");
                mRequest.AddHeader("Content-Type", "application/json");
                mRequest.AddHeader("Authorization", "Bearer " + token);
                IRestResponse mResponse = mClient.Execute(mRequest);

                NorsaVexDatapostC5ActivationInfo info = Newtonsoft.Json.JsonConvert.DeserializeObject<NorsaVexDatapostC5ActivationInfo>(mResponse.Content);
                // Stored before the comparison, so callers see the state even when the result is
                // false, for example a pending state.
                CurrentAccess.sC5State = info.data.state;
                
                if (info.data.state == "ACTIVATED")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Changes C5 activation for a PEPPOL id: "A" activates with POST, "D" deactivates and "C"
        /// cancels, both with PUT. Any other code shows a message and sends nothing. The signer
        /// name and email are sent in the body for all three actions, and the response is only
        /// shown in a message box, not returned.
        /// </summary>
        public void SetC5Activation(string type, string peppolid, string signeremail, string signername)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            string requesturi = "{base_uri}/business/{api_version}/iras/{action}/{peppolId}";
            requesturi = requesturi.Replace("{base_uri}", base_uri);
            requesturi = requesturi.Replace("{api_version}", api_version);
            requesturi = requesturi.Replace("{peppolId}", HttpUtility.UrlEncode(peppolid));
            if (type == "A") requesturi = requesturi.Replace("{action}", "activate");
            else if (type == "D") requesturi = requesturi.Replace("{action}", "deactivate");
            else if (type == "C") requesturi = requesturi.Replace("{action}", "cancel");
            else
            {
                JALRABEXMessageBox.Show("Invalid Action", "Set C5 Activation");
                return;
            }
            RestClient mClient = new RestClient(requesturi);
            mClient.Timeout = -1;
            // The action and the HTTP method are chosen by separate checks on the same code, so
            // they have to stay in step when codes are added.
            RestRequest mRequest = null;
            if (type == "A") mRequest = new RestRequest(Method.POST);
            else mRequest = new RestRequest(Method.PUT);
            mRequest.AddHeader("Accept", "application/json");
            mRequest.AddHeader("Content-Type", "application/json");
            mRequest.AddHeader("Authorization", "Bearer " + token);
            var requestcontent = new
            {
                signerEmail = signeremail,
                signerName = signername
            };
            mRequest.AddJsonBody(requestcontent);
            IRestResponse mResponse = mClient.Execute(mRequest);
            JALRABEXMessageBox.Show(mResponse.Content, "Datapost - C5 Activation/Deactivation");
        }

        /// <summary>
        /// Checks GST registration for the company number held in CurrentAccess.sCompanyGstNum, and
        /// returns true when registered. In UAT mode it returns true without any call. Both a
        /// non-matching reply and any exception show the same message and return false.
        /// </summary>
        public bool CheckGST()
        {
            if (isUAT)
            {
                return true;
            }
            else
            {
                try
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    string requesturi = "{base_uri}/business/{api_version}/iras/gst/search";
                    requesturi = requesturi.Replace("{base_uri}", base_uri);
                    requesturi = requesturi.Replace("{api_version}", api_version);
                    RestClient mClient = new RestClient(requesturi);
                    mClient.Timeout = -1;
                    RestRequest mRequest = new RestRequest(Method.POST);
                    mRequest.AddHeader("Accept", "application/json");
                    mRequest.AddHeader("Content-Type", "application/json");
                    mRequest.AddHeader("Authorization", "Bearer " + token);
                    var requestcontent = new
                    {
                        gstNum = CurrentAccess.sCompanyGstNum
                    };
                    mRequest.AddJsonBody(requestcontent);
                    IRestResponse mResponse = mClient.Execute(mRequest);
                    // Spaces are removed and the text uppercased before a plain substring test. So
                    // {"status": "Registered"} becomes {"STATUS":"REGISTERED"} and matches, while
                    // "Deregistered" does not, because the quote must sit directly before
                    // REGISTERED. A null body throws here and ends in the catch.
                    if (mResponse.Content.Replace(" ","").ToUpper().Contains("\"STATUS\":\"REGISTERED\"")) return true;
                    else
                    {
                        JALRABEXMessageBox.Show("Unable to activate GST InvoiceNow. Company is not GST registered/Valid");
                        return false;
                    }
                }
                catch
                {
                    JALRABEXMessageBox.Show("Unable to activate GST InvoiceNow. Company is not GST registered/Valid");
                    return false;
                }
            }
        }
    }

    /// <summary>
    /// Shape of a JSON reply that lists documents: a server receipt, the client reference, an
    /// overall status and one info entry per document.
    /// </summary>
    public class NorsaVexDatapostResponse
    {
        public string serverReceipt { get; set; }
        public string clientRef { get; set; }
        public string status { get; set; }
        public NorsaVexDatapostResponseInfo[] info { get; set; }
    }

    /// <summary>
    /// One document's entry in a listing. amount and uploadTime arrive as strings, so any parsing
    /// falls to the caller.
    /// </summary>
    public class NorsaVexDatapostResponseInfo
    {
        public string documentNo { get; set; }
        public string uploadTime { get; set; }
        public string sender { get; set; }
        public string receiver { get; set; }
        public string amount { get; set; }
        public string status { get; set; }
        public string statusMessage { get; set; }
        public bool invalidated { get; set; }
        public bool nonPeppol { get; set; }
    }

    /// <summary>
    /// Reply of the /auth/token call; GetToken reads only access_token. The property names match
    /// the reply's snake_case keys.
    /// </summary>
    public class NorsaVexDatapostToken
    {
        public string username { get; set; }
        public string access_token { get; set; }
        public string access_token_expiration { get; set; }
        public string refresh_token { get; set; }
        public string refresh_token_expiration { get; set; }
    }

    /// <summary>
    /// Wrapper matching the reply's top-level "data" object; GetC5Activation reads data.state.
    /// </summary>
    public class NorsaVexDatapostC5ActivationInfo
    {
        public NorsaVexDatapostC5ActivationData data { get; set; }
    }

    /// <summary>
    /// C5 status details. Every field, including signed and the dates, is a string, and state is
    /// the value GetC5Activation compares with "ACTIVATED".
    /// </summary>
    public class NorsaVexDatapostC5ActivationData
    {
        public string actualSignerName { get; set; }
        public string actualSignerEmail { get; set; }
        public string initiatedDate { get; set; }
        public string signed { get; set; }
        public string signerEmail { get; set; }
        public string signerName { get; set; }
        public string signingLink { get; set; }
        public string signedDate { get; set; }
        public string state { get; set; }
    }
}
