/*
 * Data holder for a lab's logo image bytes; UploadedOn is set by the database on insert.
 */
using System;
namespace eAccuster.BO
{
    public class OperatorLogo
    {
        public string Pkey { get; set; }
        public string LabId { get; set; }
        public byte[] Logo { get; set; }
        public DateTime UploadedOn { get; set; }
    }
}
