/*
 * Data holder for a code tied to a mobile number and the time it was created.
 */
using System;
namespace eAccuster.BO
{
    public class MobilCode
    {
        public string MobileNo { get; set; }
        public string Code { get; set; }
        public DateTime CreatedOn { get; set; }
    }
}
