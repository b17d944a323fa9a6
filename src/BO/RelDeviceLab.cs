/*
 * Data holder linking a device to a lab, carrying the lab's name.
 */
namespace eAccuster.BO
{
    public class RelDeviceLab
    {
        public string DeviceID { get; set; }
        public string LabId { get; set; }
        public string LabName { get; set; }
    }
}
