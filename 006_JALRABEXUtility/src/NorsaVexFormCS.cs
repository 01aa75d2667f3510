/*
 * Wraps a remote ledger service's JSON API for user and company administration and for uploading
 * general-ledger rows. Every public operation first calls GrantAccessToken, which trades the API
 * secret for a bearer token kept in the shared _Token field, then posts a JSON body with that
 * token and returns the raw response text. The company identity (_Company, _UEN, _ProductKey)
 * comes from the field initializers or the three-argument constructor and is used by the user
 * calls. The ledger upload instead reads its identity from CurrentAccess and the license data, and
 * builds its records from a local SQL query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Web.Script.Serialization;
using System.Net;
using RestSharp;
using JALRABEX.BusinessLayer;


namespace JALRABEX.Utility
{
    /// <summary>
    /// One instance holds one company identity and the last token granted; both constructors also
    /// change process-wide ServicePointManager settings that affect every other HTTP call in the
    /// application.
    /// </summary>
    public class NorsaVexFormCS
    {
		/// <summary>
		/// Overwritten by every GrantAccessToken call, so it only ever holds the token for the
		/// request about to be sent.
		/// </summary>
		private string _Token = "";
        /// <summary>
        /// Chooses which secret _ApiSecret returns; the base URL does not depend on it.
        /// </summary>
        private bool _IsSandbox = false;
		private string _Company = "YOUR_COMPANY";
		private string _UEN = "YOUR_COMPANY_UEN";
        private string _ProductKey = "YOUR_PRODUCT_KEY";

        #region Properties

        /// <summary>
        /// Computed on each read so that a change to _IsSandbox takes effect on the next token
        /// grant.
        /// </summary>
        private string _ApiSecret
        {
            get
            {
                if (_IsSandbox)
                    return "YOUR_SANDBOX_API_SECRET";
                else
                    return "YOUR_API_SECRET";
            }
        }
        private string _BaseUrl
        {
            get
            {
                return "https://ledger-service.example";
            }
        }
        #endregion 

        #region Private Method

        public NorsaVexFormCS()
        {
            // Replaces any existing validation callback for the whole process with one that
            // accepts a server certificate only when the SslPolicyErrors value is None.
            System.Net.ServicePointManager.ServerCertificateValidationCallback =
        new System.Net.Security.RemoteCertificateValidationCallback(
            (sender, certificate, chain, errors) => errors == System.Net.Security.SslPolicyErrors.None
        );

            // Assigning the enum value outright limits outgoing ServicePointManager connections to
            // TLS 1.2 rather than adding it to the protocols already set.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

        }
        /// <summary>
        /// Does the same global TLS setup as the parameterless constructor, then overrides the
        /// identity used by CreateUserCompany(string, ...), DisableUser, EnableUser and ListUser.
        /// </summary>
        public NorsaVexFormCS(string company, string uen, string productkey)
        {
            System.Net.ServicePointManager.ServerCertificateValidationCallback =
        new System.Net.Security.RemoteCertificateValidationCallback(
            (sender, certificate, chain, errors) => errors == System.Net.Security.SslPolicyErrors.None
        );

            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            _Company = company;
            _UEN = uen;
            _ProductKey = productkey;
        }
        /// <summary>
        /// Posts the current _ApiSecret as {"Secret": ...} and stores the returned Token field;
        /// callers rely on this running immediately before they add the Authorization header.
        /// </summary>
        private void GrantAccessToken()
        {
            string url = _BaseUrl + "/api/token/grant";

            var client = new RestClient(url);
            client.Timeout = -1;

            var request = new RestRequest(Method.POST);
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Accept", "application/json");

            var javaScriptSerializer = new JavaScriptSerializer();
            // The body is serialized to a string first, so AddJsonBody receives already-formed
            // JSON text rather than an object.
            var json = javaScriptSerializer.Serialize(new { Secret = _ApiSecret });
            request.AddJsonBody(json);

            IRestResponse response = client.Execute(request);
            JavaScriptSerializer js = new JavaScriptSerializer();
            // The RequestToken shape maps the response by name, so only a Token property in the
            // reply fills _Token.
            RequestToken data = (RequestToken)js.Deserialize(response.Content, typeof(RequestToken));
            _Token = data.Token;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, for example O'Neil
        /// becomes O''Neil; null passes through as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion 

        #region Public Method - Client
        /// <summary>
        /// Merges the caller's user fields with this instance's company, UEN and product key into
        /// one JSON object, then delegates to the raw-JSON overload.
        /// </summary>
        public string CreateUserCompany(string name, string username, string password, string role)
        {
            var javaScriptSerializer = new JavaScriptSerializer();
            var json = javaScriptSerializer.Serialize(new { Name = name, Username = username, Password = password, Company = _Company, UEN = _UEN, ProductKey = _ProductKey,  Role = role });
            return CreateUserCompany(json);
        }
        /// <summary>
        /// Sends the given JSON unchanged, so a caller using this overload directly must include
        /// the company fields itself.
        /// </summary>
        public string CreateUserCompany(string json)
        {
            string url = _BaseUrl + "/api/client/create/user/company";
            GrantAccessToken();

            var client = new RestClient(url);
            client.Timeout = -1;
            var request = new RestRequest(Method.POST);
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Accept", "application/json");
            // _Token was set by the GrantAccessToken call above; sending the header before that
            // call would use a stale or empty token.
            request.AddHeader("authorization", "Bearer " + _Token);
            request.AddJsonBody(json);
            IRestResponse response = client.Execute(request);
            return response.Content;
        }

        #endregion 

        #region Public Method - GeneralLedger

        // YA              : YYYY
        // DateFrom/DateTo : YYYY-MM-DD
        public string UploadGeneralLedgerData(string ya, DateTime dtFrom, DateTime dtTo)
        {
            // The upload identity comes from the logged-in company's registration number and the
            // license's product key, not from the _UEN and _ProductKey fields set by the
            // constructor.
            RequestCompany g = new RequestCompany();
            g.UEN = CurrentAccess.sCompanyRegNum;
            g.ProductKey = JALRABEXLicenseClient.LicenseData.sProductKey;
            g.YearAssessment = ya;
            g.DateFrom = dtFrom.ToString("yyyy-MM-dd");
            g.DateTo = dtTo.ToString("yyyy-MM-dd");

            // Selects the company's posted GL lines with the chart joined in. Each line gets a
            // category label from its chart category code, and its single nGLAAmt is split by
            // isGLDebit into Credit, Debit and a signed Amount. For example, a credit of 100 gives
            // Credit 100, Debit 0 and Amount -100. The upper bound is the day after dtTo with a
            // strict less-than, so entries at any time on dtTo itself are included. With the left
            // join, a line whose chart code has no chart row still appears, with an empty
            // category.
            string sql =
                "SELECT a.dtGLPostDate AS PostDate, a.sChartCode AS Account, b.sChartDescription AS AccDescription," + Environment.NewLine +
                "CASE" + Environment.NewLine +
                "  WHEN b.sCategoryCode = '10' THEN 'Current Assets'" + Environment.NewLine +
                "  WHEN b.sCategoryCode = '11' THEN 'Fixed Assets'" + Environment.NewLine +
                "  WHEN b.sCategoryCode = '12' THEN 'Trade Debtors'" + Environment.NewLine +
                "  WHEN b.sCategoryCode = '13' THEN 'Inventory'" + Environment.NewLine +
                "  WHEN b.sCategoryCode = '20' THEN 'Current Liabilities'" + Environment.NewLine +
                "  WHEN b.sCategoryCode = '21' THEN 'Long-Term Liab.'" + Environment.NewLine +
                "  WHEN b.sCategoryCode = '22' THEN 'Trade Creditors'" + Environment.NewLine +
                "  WHEN b.sCategoryCode = '30' THEN 'Expense'" + Environment.NewLine +
                "  WHEN b.sCategoryCode = '31' THEN 'Taxation'" + Environment.NewLine +
                "  WHEN b.sCategoryCode = '40' THEN 'Cost of Sales'" + Environment.NewLine +
                "  WHEN b.sCategoryCode = '41' THEN 'Cost of Goods'" + Environment.NewLine +
                "  WHEN b.sCategoryCode = '50' THEN 'Revenues'" + Environment.NewLine +
                "  WHEN b.sCategoryCode = '51' THEN 'Other Income'" + Environment.NewLine +
                "  WHEN b.sCategoryCode = '60' THEN 'Share Capital'" + Environment.NewLine +
                "  WHEN b.sCategoryCode = '61' THEN 'P/L Unappropriated'" + Environment.NewLine +
                "  WHEN b.sCategoryCode = '70' THEN 'Fixed Assets Acc. Depreciation'" + Environment.NewLine +
                "  WHEN b.sCategoryCode = '90' THEN 'Bank'" + Environment.NewLine +
                "  WHEN b.sCategoryCode = '91' THEN 'Bank - Liabilities'" + Environment.NewLine +
                "ELSE '' END AS AccountCategory," + Environment.NewLine +
                "a.sDocuNum AS Document, a.sGLDescription AS Description," + Environment.NewLine +
                "CASE WHEN a.isGLDebit = 1 THEN 0 ELSE a.nGLAAmt END AS Credit,"+Environment.NewLine +
                "CASE WHEN a.isGLDebit = 1 THEN a.nGLAAmt ELSE 0 END AS Debit,"+Environment.NewLine +
                "CASE WHEN a.isGLDebit = 1 THEN a.nGLAAmt ELSE -a.nGLAAmt END AS Amount" + Environment.NewLine +
                "FROM jalrabexGLSummary a LEFT OUTER JOIN jalrabexChart b ON a.sChartCode = b.sChartCode" + Environment.NewLine +
                "WHERE a.sCompanyCode = '" + EscapeSql(CurrentAccess.sCompanyCode) + "'" + Environment.NewLine +
                "AND a.dtGLPostDate >= '" + dtFrom.ToString("yyyy-MM-dd") + "'" + Environment.NewLine +
                "AND a.dtGLPostDate < '" + dtTo.AddDays(1).ToString("yyyy-MM-dd") + "'";
            DataTable dt = JALRABEXUtility.getDataTable(sql, false);

            List<RequestAccount> records = new List<RequestAccount>();
            // DBNull.ToString() returns an empty string, so lines with no chart match send an
            // empty AccountsDescription rather than failing.
            foreach (DataRow row in dt.Rows)
                records.Add(new RequestAccount
                {
                    PostDate = JALRABEXConvert.ToDateTime(row["PostDate"]).ToString("yyyy-MM-dd"),
                    AccountCategory = row["AccountCategory"].ToString(),
                    Accounts = row["Account"].ToString(),
                    AccountsDescription = row["AccDescription"].ToString(),
                    DocumentRef = row["Document"].ToString(),
                    Description = row["Description"].ToString(),
                    Credit = JALRABEXConvert.ToDecimal(row["Credit"]),
                    Debit = JALRABEXConvert.ToDecimal(row["Debit"]),
                    Amount = JALRABEXConvert.ToDecimal(row["Amount"])
                });

            // An empty result still uploads, with a zero-length Records array.
            g.Records = records.ToArray();

            var javaScriptSerializer = new JavaScriptSerializer();
            var json = javaScriptSerializer.Serialize(g);


            string url = _BaseUrl + "/api/general/ledger/company/upload/data/new";
            // The token is granted only after the query and serialization, just before the post,
            // so a slow query does not delay the request that uses it.
            GrantAccessToken();

            var client = new RestClient(url);
            client.Timeout = -1;
            var request = new RestRequest(Method.POST);
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Accept", "application/json");
            request.AddHeader("authorization", "Bearer " + _Token);
            request.AddJsonBody(json);
            IRestResponse response = client.Execute(request);

            JavaScriptSerializer js = new JavaScriptSerializer();
            // The reply is also parsed as RequestResult, but the method returns the unparsed
            // response text to the caller.
            RequestResult data = (RequestResult)js.Deserialize(response.Content, typeof(RequestResult));

            return response.Content;
        }
        #endregion 

        #region Public Method - Company

        /// <summary>
        /// Identifies the user by username together with this instance's UEN and product key;
        /// EnableUser below sends the same body to the enable endpoint.
        /// </summary>
        public string DisableUser(string username)
        {
            string url = _BaseUrl + "/api/client/disable/user";
            GrantAccessToken();

            var client = new RestClient(url);
            client.Timeout = -1;
            var request = new RestRequest(Method.POST);
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Accept", "application/json");
            request.AddHeader("authorization", "Bearer " + _Token);
            var javaScriptSerializer = new JavaScriptSerializer();
            var json = javaScriptSerializer.Serialize(new { Username = username, UEN = _UEN, ProductKey = _ProductKey });
            request.AddJsonBody(json);
            IRestResponse response = client.Execute(request);

            JavaScriptSerializer js = new JavaScriptSerializer();
            RequestResult data = (RequestResult)js.Deserialize(response.Content, typeof(RequestResult));

            return response.Content;
        }
        public string EnableUser(string username)
        {
            string url = _BaseUrl + "/api/client/enable/user";
            GrantAccessToken();


            var client = new RestClient(url);
            client.Timeout = -1;
            var request = new RestRequest(Method.POST);
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Accept", "application/json");
            request.AddHeader("authorization", "Bearer " + _Token);
            var javaScriptSerializer = new JavaScriptSerializer();
            var json = javaScriptSerializer.Serialize(new { Username = username, UEN = _UEN, ProductKey = _ProductKey });
            request.AddJsonBody(json);
            IRestResponse response = client.Execute(request);

            JavaScriptSerializer js = new JavaScriptSerializer();
            RequestResult data = (RequestResult)js.Deserialize(response.Content, typeof(RequestResult));

            return response.Content;
        }
        /// <summary>
        /// Returns display strings, not user objects. Users whose Status is exactly "Active" appear
        /// as the bare username, and any other status is appended in brackets, so status S gives
        /// "name [S]".
        /// </summary>
        public string[] ListUser()
        {
            string url = _BaseUrl + "/api/client/company/user/list";
            GrantAccessToken();

            var client = new RestClient(url);
            client.Timeout = -1;
            var request = new RestRequest(Method.POST);
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Accept", "application/json");
            request.AddHeader("authorization", "Bearer " + _Token);
            var javaScriptSerializer = new JavaScriptSerializer();
            var json = javaScriptSerializer.Serialize(new { UEN = _UEN, ProductKey = _ProductKey });
            request.AddJsonBody(json);
            IRestResponse response = client.Execute(request);

            JavaScriptSerializer js = new JavaScriptSerializer();
            RequestListUser data = (RequestListUser)js.Deserialize(response.Content, typeof(RequestListUser));
            List<string> list = new List<string>();
            // A reply that deserializes to null is shown to the user in a message box, and an
            // empty array is returned instead of throwing.
            if (data == null)
            {
                JALRABEXMessageBox.Show(response.Content);
                return list.ToArray();
            }
            foreach (var user in data.Users)
            {
                if (user.Status == "Active")
                    list.Add(user.Username);
                else
                    list.Add(user.Username + " [" + user.Status+ "]");
            }
            return list.ToArray();
        }

        #endregion 
        #region Class

        /// <summary>
        /// Generic result envelope; JavaScriptSerializer fills these public fields by matching JSON
        /// property names.
        /// </summary>
        public class RequestResult
        {
            public Boolean Result;
            public String Message;
        }
        /// <summary>
        /// Token reply; only Token is read, by GrantAccessToken.
        /// </summary>
        class RequestToken
        {
            public Boolean Result;
            public String Message;
            public String Token;
        }
        /// <summary>
        /// User-list reply; Users is iterated directly in ListUser, so it must be present whenever
        /// the envelope itself parses.
        /// </summary>
        class RequestListUser
        {
            public Boolean Result;
            public String Message;
            public RequestUser[] Users;
        }
        class RequestUser
        {
            public string UserId;
            public string Name;
            public string Username;
            public string Status;
            public List<string> Roles;
        }

        /// <summary>
        /// Upload body for the ledger endpoint; the date fields carry yyyy-MM-dd strings and
        /// YearAssessment is passed through as the caller's string.
        /// </summary>
        public class RequestCompany
        {
            public string UEN;
            public string ProductKey;
            public string YearAssessment;
            public string DateFrom;
            public string DateTo;
            public RequestAccount[] Records;
        }
        /// <summary>
        /// One GL line as uploaded; for each row built here, one of Credit or Debit is zero and
        /// Amount is Debit minus Credit.
        /// </summary>
        public class RequestAccount
        {
            public string PostDate;
            public string AccountCategory;
            public string Accounts;
            public string AccountsDescription;
            public string DocumentRef;
            public string Description;
            public Decimal Credit;
            public Decimal Debit;
            public Decimal Amount;
        }

        #endregion
    }
}
