/*
 * Data holder for one recorded device position, with coordinates kept as strings and the time they
 * were taken.
 */
using System;
namespace eAccuster.BO
{
    public class DevicePhysicalLocation
    {
        public string DeviceID { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string Address { get; set; }
        public DateTime RecordedOn { get; set; }
    }
}
