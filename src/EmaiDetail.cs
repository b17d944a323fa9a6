/*
 * Sends one HTML, high-priority email built from an EmailService object and reports success as a
 * bool. The sender and SMTP host come from environment variables, with a fixed host used when
 * SMTP_HOST is unset, on port 25 without SSL. Any exception while building or sending yields false
 * instead of propagating.
 */
using System;
using eAccuster.BO;
using eAccuster.BO.Collection;
using eAccuster.DB;
using System.Net.Mail;

namespace eAccuster.BLL
{
    public class EmaiDetail
    {

        public static bool SendMail(EmailService email)
        {
            bool flag = false;
            using MailMessage message = new MailMessage();

            try
            {
                // The recipient address is also used as its display name.
                message.To.Add(new MailAddress(email.ToEmail, email.ToEmail));
                message.From = new MailAddress(Environment.GetEnvironmentVariable("SMTP_FROM"));
            try
            {
                // A CC or BCC address that cannot be parsed, such as an empty one, is ignored so
                // the mail still goes to the main recipient.
                message.CC.Add(new MailAddress(email.CCEmail, email.CCEmail));
            }
            catch (Exception) { }
            try
            {
                message.Bcc.Add(new MailAddress(email.BCCEmail, email.BCCEmail));
            }
            catch (Exception) { }

            message.Subject = email.subject;
            message.Body = email.CustomMessage;
            message.IsBodyHtml = true;
            message.Priority = MailPriority.High;

            
                using SmtpClient smtpClient = new SmtpClient(Environment.GetEnvironmentVariable("SMTP_HOST") ?? "dedrelay.secureserver.net");
                smtpClient.Port =25;
                smtpClient.EnableSsl = false;
                smtpClient.Send(message);
                smtpClient.UseDefaultCredentials = true;
                // flag becomes true only after Send returns without throwing.
                flag = true;
    }
    catch (Exception) { flag = false;
    }

            return flag;

        }
    }
}
