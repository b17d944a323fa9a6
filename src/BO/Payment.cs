/*
 * Data holder used for payments and, through Balance and TopupDate, for a device's running balance
 * row.
 */
using System;
namespace eAccuster.BO
{
    public class Payment
    {
        public string Pkey { get; set; }
        public string LabId { get; set; }
        public string DeviceID { get; set; }
        public double Amount { get; set; }
        public DateTime PaymentDate { get; set; }
        public double Balance { get; set; }
        public DateTime TopupDate { get; set; }
    }
}
