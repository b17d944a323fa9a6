/*
 * Data holder for the amount set for one test on one device.
 */
namespace eAccuster.BO
{
    public class Rate
    {
        public string DeviceID { get; set; }
        public string TestName { get; set; }
        public double Amount { get; set; }
    }
}
