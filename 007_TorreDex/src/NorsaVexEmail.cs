/*
 * Sends mail through one SmtpClient held per instance. Set the host, port, SSL and credentials
 * with SetSMTP or the five-argument constructor, then call Send with one sender, one recipient, a
 * subject, a body and optional file attachments.
 */
using System.Net.Mail;

namespace TorreDex
{
    public class NorsaVexEmail
    {
        SmtpClient smtp;   
     
        public NorsaVexEmail()
        {                        
            // With the parameterless constructor the client keeps SmtpClient's own defaults until
            // SetSMTP is called.
            smtp = new SmtpClient();           
        }

        public NorsaVexEmail(string host, int port, bool enablessl, string username, string password)
        {
            smtp = new SmtpClient();
            SetSMTP(host, port, enablessl, username, password);
        }

        public void SetSMTP(string host, int port, bool enablessl, string username, string password)
        {
            smtp.Host = host;
            smtp.Port = NorsaVexConvert.ToInt(port, 25);
            smtp.EnableSsl = enablessl;
            smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
            smtp.UseDefaultCredentials = false;
            smtp.Credentials = new System.Net.NetworkCredential(username, password);
        }

        public void Send(string emailfrom, string emailto, string subject, string message, params string[] attachments)
        {
            MailMessage mail = new MailMessage();
            mail.From = new MailAddress(emailfrom);
            mail.To.Add(new MailAddress(emailto));
            mail.Subject = subject;
            mail.Body = message;

            // Each attachment is opened from its file path, so a missing file throws before
            // anything is sent. Send is synchronous and throws on delivery failure.
            if (attachments.Length > 0)
                foreach (string a in attachments)
                    mail.Attachments.Add(new Attachment(a));

            smtp.Send(mail);
        }
    }
}
