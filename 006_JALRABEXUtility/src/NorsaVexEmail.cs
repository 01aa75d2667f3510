/*
 * Sends notification and document emails by posting JSON messages to HTTP function endpoints, each
 * request carrying an x-functions-key header. The notification methods build the same nested
 * message with sender, recipients, template and text. They differ in template value, endpoint and
 * whether the message also goes in the query string, and they report the outcome in a message box
 * without returning anything. SendEmailWithAttachment instead posts a multipart form of files plus
 * a message field and returns whether the call succeeded. The methods share no state, and each
 * creates its own client.
 */
using System;
using System.Data.SqlClient;
using System.Net;
using System.Web.Script.Serialization;

namespace JALRABEX.Utility
{
    public class NorsaVexEmail
    {
        /// <summary>
        /// Sends a fixed sample message with to_email as a single object rather than an array, and
        /// shows whatever body comes back without checking the status.
        /// </summary>
        public static void SendGridPeppolEmail()
        {
            String urlA = "https://helpdesk-functions.example/api/sendpeppolnotification";

            var client = new RestSharp.RestClient(urlA);
            client.Timeout = -1;
            var request = new RestSharp.RestRequest(RestSharp.Method.POST);
            request.AddHeader("x-functions-key", "YOUR_FUNCTIONS_KEY");

            JavaScriptSerializer serializer = new JavaScriptSerializer();
            string messageval = serializer.Serialize(new
            {
                message = new
                {
                    send_message = false,
                    from_email = new
                    {
                        email = "sender@mailer.example",
                        name = "Sender Name",
                        company = "Sender Company Name"
                    },
                    to_email = new
                    {
                        email = "receiver@mailer.example",
                        name = "Receiver Company",
                        company = "Receiver Company Name"
                    },
                    message_template = "",
                    subject = "",
                    message = ""

                }
            });

            request.AddJsonBody(messageval);

            var response = client.Execute(request);
            NorsaVexMessageBox.Show(response.Content, "Email");
        }

        public static void SendPeppolMail(string from_email, string from_name, string
            from_company, string to_email, string to_name, string to_company)
        {
            // This property is process-wide, so it also limits every later connection in the
            // program to TLS 1.2.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            String urlA = "https://helpdesk-functions.example/api/sendpeppolnotification";

            JavaScriptSerializer serializer = new JavaScriptSerializer();
            // The same as SendEmailNotification except that the template value is "0".
            string messageval = serializer.Serialize(new
            {
                message = new
                {
                    send_message = false,
                    message_template = "0",
                    from_email = new
                    {
                        email = from_email,
                        name = from_name,
                        company = from_company
                    },
                    to_email = new[]{
                        new{
                        email = to_email,
                        name = to_name,
                        company = to_company
                        }
                    },
                    subject = "",
                    message = "",
                    message_html = ""

                }
            });
            // Cuts the inner message object out of the serialized text by skipping the {"message":
            // prefix and dropping the last character, the closing brace; {"message":{"a":1}}
            // becomes {"a":1}. This depends on the serializer writing that exact prefix with no
            // spaces, and the full JSON is still sent as the body.
            urlA = urlA + "?message=" + Uri.EscapeDataString(messageval.Substring("{\"message\":".Length, messageval.Length - "{\"message\":".Length - 1));
            var client = new RestSharp.RestClient(urlA);
            var request = new RestSharp.RestRequest(RestSharp.Method.POST);
            request.AddHeader("x-functions-key", "YOUR_FUNCTIONS_KEY");
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Accept", "application/json");

            request.AddJsonBody(messageval);

            var response = client.Execute(request);

            // When RestSharp gives no error message, the response body is shown instead.
            if (response.StatusCode == HttpStatusCode.OK)
                NorsaVexMessageBox.Show("Message Send", "Email");
            else
                NorsaVexMessageBox.Show(response.ErrorMessage ?? response.Content, "Email");
        }

        public static void SendEmailNotification(string from_email, string from_name, string
            from_company, string to_email, string to_name, string to_company)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            String urlA = "https://helpdesk-functions.example/api/sendpeppolnotification";

            JavaScriptSerializer serializer = new JavaScriptSerializer();
            // The same as SendPeppolMail except that the template value is "1".
            string messageval = serializer.Serialize(new
            {
                message = new
                {
                    send_message = false,
                    message_template = "1",
                    from_email = new
                    {
                        email = from_email,
                        name = from_name,
                        company = from_company
                    },
                    to_email = new[]{
                        new{
                        email = to_email,
                        name = to_name,
                        company = to_company
                        }
                    },
                    subject = "",
                    message = "",
                    message_html = ""

                }
            });
            urlA = urlA + "?message=" + Uri.EscapeDataString(messageval.Substring("{\"message\":".Length, messageval.Length - "{\"message\":".Length - 1));
            var client = new RestSharp.RestClient(urlA);
            var request = new RestSharp.RestRequest(RestSharp.Method.POST);
            request.AddHeader("x-functions-key", "YOUR_FUNCTIONS_KEY");
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Accept", "application/json");

            request.AddJsonBody(messageval);

            var response = client.Execute(request);

            if (response.StatusCode == HttpStatusCode.OK)
                NorsaVexMessageBox.Show("Message Send", "Email");
            else
                NorsaVexMessageBox.Show(response.ErrorMessage ?? response.Content, "Email");
        }

        public static void SendEmailNotification2(string from_email, string from_name, string
            from_company, string to_email, string to_name, string to_company)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            // Targets a locally hosted function, with an empty template and no copy of the message
            // in the query string.
            String urlA = "http://localhost:7071/api/sendemailnotification";

            JavaScriptSerializer serializer = new JavaScriptSerializer();
            string messageval = serializer.Serialize(new
            {
                message = new
                {
                    send_message = false,
                    from_email = new
                    {
                        email = from_email,
                        name = from_name,
                        company = from_company
                    },
                    to_email = new[]{
                        new{
                        email = to_email,
                        name = to_name,
                        company = to_company
                        }
                    },
                    message_template = "",
                    subject = "",
                    message = ""

                }
            });

            var client = new RestSharp.RestClient(urlA);
            var request = new RestSharp.RestRequest(RestSharp.Method.POST);
            request.AddHeader("x-functions-key", "YOUR_LOCAL_FUNCTIONS_KEY");

            request.AddJsonBody(messageval);

            var response = client.Execute(request);

            if (response.StatusCode == HttpStatusCode.OK)
                NorsaVexMessageBox.Show("Message Send", "Email");
            else
                NorsaVexMessageBox.Show(response.ErrorMessage ?? response.Content, "Email");
        }

        /// <summary>
        /// Send Email Documents Using Multipart Form Data
        /// </summary>
        public static bool SendEmailWithAttachment(string[] files, NorsaVexEmailAddress emfrom, NorsaVexEmailAddress emto, string subject, string text, string html) 
        {
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            try
            {
                // The user name is the part of the public connection's SQL login before '@'; a
                // login with no '@' is used whole. It is sent as username, which the comment below
                // ties to unique file names.
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(CurrentAccess.cnPublic.ConnectionString);
                string[] sCompanyName = builder.UserID.Split('@');
                string sUserName = sCompanyName[0];
                //Prepare the Rest Client SendGrid api
                var client = new RestSharp.RestClient("https://helpdesk-functions.example/");
                var request = new RestSharp.RestRequest("api/emailDocuments", RestSharp.Method.POST);
                request.AddHeader("x-functions-key", "YOUR_EMAIL_DOCUMENTS_FUNCTIONS_KEY");
                // Forces multipart encoding so the files and the message go in one form, with
                // every file under the same field name "file".
                request.AlwaysMultipartFormData = true;

                foreach (var file in files)
                    request.AddFile("file", file);

                // Both bodies come from text. The HTML one turns each Environment.NewLine into
                // <br>, and the plain one below turns it into \n, so on Windows "a\r\nb" gives
                // "a<br>b" and "a\nb".
                string strMessage = text;
                string strMessage_html = text.Replace(Environment.NewLine, "<br>");

                JavaScriptSerializer serializer = new JavaScriptSerializer();
                string messageval = serializer.Serialize(new
                {
                    send_message = false,
                    message_template = "messagetemplatestring",
                    // this is to generate a unique file name so that everything are not overwritten. 
                    username = sUserName,
                    from_email = new
                    {
                        email = emfrom.Email,
                        name = emfrom.Name,
                        company = emfrom.Company
                    },
                    to_email = new[]{new {
                    email = emto.Email,
                    name = emto.Name,
                    company = emto.Company
                }},
                    subject = subject,
                    //remove enter to align the message.
                    message = strMessage.Replace(Environment.NewLine, "\n"),
                    //This will display for html
                    message_html = strMessage_html
                });
                // Unlike the notification methods, the JSON goes in a plain form field with no
                // outer message wrapper.
                request.AddParameter("message", messageval);
                var response = client.Execute(request);
                //return method - True
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                    return true;
                else
                {
                    // Only a non-OK status shows a message. Exceptions return false silently,
                    // including those caused by a null text, file list or address.
                    JALRABEXMessageBox.Show(response.ErrorMessage);
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
                   
        }
    }
}
