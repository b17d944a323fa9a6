/*
 * Data holder for a user's signature image bytes, keyed by Pid, with a numeric status.
 */
namespace eAccuster.BO
{
    public class PathologistSignature
    {
        public string Pid { get; set; }
        public string UserId { get; set; }
        public byte[] Signature { get; set; }
        public int Status { get; set; }
    }
}
