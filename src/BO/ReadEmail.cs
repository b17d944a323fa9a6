/*
 * Data holder for one test result of a sample on a device.
 */
using System;
namespace eAccuster.BO
{
    public class ReadEmail
    {
        public string Pkey { get; set; }
        public string DeviceID { get; set; }
        public string SampleID { get; set; }
        public string TestName { get; set; }
        public double Result { get; set; }
        public string ControlStatus { get; set; }
        public DateTime TestDate { get; set; }
        /// <summary>
        /// Not stored by the ReadEmail inserts; filled only by the used-credit count query.
        /// </summary>
        public int UsedCredit { get; set; }
    }
}
