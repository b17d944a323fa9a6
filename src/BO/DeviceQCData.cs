/*
 * Data holder for one quality-control reading of a device, grouped by QcType and OptionName.
 */
using System;
namespace eAccuster.BO
{
    public class DeviceQCData
    {
        public string DeviceID { get; set; }
        public string QcType { get; set; }
        public string OptionName { get; set; }
        public double Value { get; set; }
        public DateTime QcDate { get; set; }
    }
}
