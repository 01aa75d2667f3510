/*
 * Sends a subject, a plain-text body and two file attachments by email through one of two
 * independent paths. SenMail builds a SendGrid message and posts it through the SendGrid client,
 * while SentPeppol builds a MIME message and sends it through the Gmail API with a service-account
 * credential loaded from a certificate file. Both methods read the attachment files from disk at
 * call time and share no state. Only SentPeppol reports an outcome: it shows any exception's
 * message and returns false.
 */
using Google.Apis.Auth.OAuth2;
using Google.Apis.Gmail.v1;
using Google.Apis.Gmail.v1.Data;
using MimeKit;
using RestSharp;
using SendGrid;
using SendGrid.Helpers.Mail;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web.Script.Serialization;


namespace JALRABEX.Utility
{
    public class JALRABEXEmail
    {
        /// <summary>
        /// Each attachment path is read fully into memory, base64-encoded and named after its file
        /// name without the directory; a missing or unreadable path throws from File.ReadAllBytes
        /// before anything is sent.
        /// </summary>
        public static async void SenMail(string subject, string message, string attachment1, string attachment2)
        {
            string apiKey = Environment.GetEnvironmentVariable("");
            var sGrid = new SendGridClient("");
            EmailAddress from = new EmailAddress("peppol@company.example");
            EmailAddress to = new EmailAddress("sales@company.example");
            var msg = MailHelper.CreateSingleEmail(from, to, subject, message, "");

            byte[] bytes = File.ReadAllBytes(attachment1);
            Attachment att = new Attachment();
            att.Content = Convert.ToBase64String(bytes);
            att.Filename = Path.GetFileName(attachment1);
            msg.AddAttachment(att);

            bytes = File.ReadAllBytes(attachment2);
            Attachment att2 = new Attachment();
            att2.Content = Convert.ToBase64String(bytes);
            att2.Filename = Path.GetFileName(attachment2);
            msg.AddAttachment(att2);

            var response = await sGrid.SendEmailAsync(msg);
        }

        /// <summary>
        /// Returns true only when the Gmail send completes without throwing; a failure while
        /// reading attachments, loading the certificate or sending is shown to the user and yields
        /// false.
        /// </summary>
        public static bool SentPeppol(string subject, string message, string attachment1, string attachment2)
        {
            string[] Scopes ={
                        GmailService.Scope.GmailSend
                    };
            try
            {
                #region Google API
                System.Net.Mail.MailMessage email = new System.Net.Mail.MailMessage();
                email.From = new System.Net.Mail.MailAddress("peppol@company.example");
                email.To.Add(new System.Net.Mail.MailAddress("accounts@company.example"));
                email.Subject = subject;
                
                email.IsBodyHtml = false;
                email.Body = message;

                email.Attachments.Add(new System.Net.Mail.Attachment(attachment1));
                email.Attachments.Add(new System.Net.Mail.Attachment(attachment2));

                // MimeKit converts the System.Net.Mail message so that it can be serialized to the
                // RFC 822 text that Gmail's Raw field carries.
                MimeMessage mimeMessage = MimeMessage.CreateFromMailMessage(email);
                byte[] emailbytes = Encoding.UTF8.GetBytes(mimeMessage.ToString());
                // Raw must be base64url, so '+' and '/' become '-' and '_' and the '=' padding is
                // dropped; for example, "ab+/cw==" becomes "ab-_cw".
                Message googleMessage = new Google.Apis.Gmail.v1.Data.Message
                {
                    Raw = Convert.ToBase64String(emailbytes)
                            .Replace('+', '-')
                            .Replace('/', '_')
                            .Replace("=", "")
                };


                // Google Service
                var serviceaccount = "YOUR_SERVICE_ACCOUNT@YOUR_PROJECT.iam.gserviceaccount.com";

                X509Certificate2 certificate = new X509Certificate2("YOUR_SERVICE_ACCOUNT_KEY.p12", "notasecret", X509KeyStorageFlags.Exportable);

                // The credential is built from the certificate's key and requests the listed Gmail
                // scopes when it fetches access tokens.
                ServiceAccountCredential credential = new ServiceAccountCredential(new ServiceAccountCredential.Initializer(serviceaccount)
                {
                    Scopes = new[] { GmailService.Scope.GmailSend, GmailService.Scope.GmailCompose, GmailService.Scope.GmailModify, GmailService.Scope.MailGoogleCom }
                }.FromCertificate(certificate));

                var service = new GmailService(new Google.Apis.Services.BaseClientService.Initializer()
                {
                    HttpClientInitializer = credential,
                    ApplicationName = "Accounting System",
                    
                });

                // "me" names the authenticated account; Execute blocks until the API replies and
                // throws on an error response, which the catch below turns into false.
                var result = service.Users.Messages.Send(googleMessage, "me").Execute();
                #endregion
            }
            catch (Exception ex)
            {
                JALRABEXMessageBox.Show(ex.Message);
                return false;
            }

            return true;

        }
    }


}
