/*
 * Data holder for an outgoing message: To, CC and BCC recipients, subject and custom text.
 */
namespace eAccuster.BO
{
    public class EmailService
    {
        public string ToEmail { get; set; }
        public string CCEmail { get; set; }
        public string BCCEmail { get; set; }
        public string subject { get; set; }
        public string CustomMessage { get; set; }
    }
}
