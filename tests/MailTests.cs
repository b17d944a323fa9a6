/*
 * Sends mail through EmaiDetail.SendMail to a local netDumbster relay and checks what arrives.
 * SMTP_HOST and SMTP_FROM are set before sending. Send clears the relay first, so SingleOrDefault
 * sees only that one message, or null.
 */
using System;
using System.Linq;
using eAccuster.BLL;
using eAccuster.BO;
using netDumbster.smtp;
using Xunit;
namespace eAccuster.Tests
{
    public class MailTests
    {
        static (bool, SmtpMessage) Send(SimpleSmtpServer relay, string to, string cc)
        {
            relay.ClearReceivedEmail();
            return (EmaiDetail.SendMail(new EmailService { ToEmail = to, CCEmail = cc, subject = "Report", CustomMessage = "<b>Ready</b>" }), relay.ReceivedEmail.SingleOrDefault());
        }

        [Fact]
        public void MailGoesThroughTheRelayUnlessTheToAddressIsBad()
        {
            Environment.SetEnvironmentVariable("SMTP_HOST", "127.0.0.1");
            Environment.SetEnvironmentVariable("SMTP_FROM", "reports@lab.test");
            using var relay = SimpleSmtpServer.Start(25);
            var (sent, mail) = Send(relay, "doctor@clinic.test", "desk@clinic.test");
            Assert.True(sent);
            Assert.Equal("doctor@clinic.test desk@clinic.test Report <b>Ready</b>", $"{mail.ToAddresses[0].Address} {mail.CcAddresses[0].Address} {mail.Subject} {mail.MessageParts[0].BodyData}");
            Assert.Contains("text/html", mail.Data);
            (sent, mail) = Send(relay, "doctor@clinic.test", "not an address");
            // A bad CC address is dropped, but the mail still goes out.
            Assert.True(sent);
            Assert.Empty(mail.CcAddresses);
            (sent, mail) = Send(relay, "not an address", null);
            // A bad To address makes SendMail return false, and nothing reaches the relay.
            Assert.False(sent);
            Assert.Null(mail);
        }
    }
}
