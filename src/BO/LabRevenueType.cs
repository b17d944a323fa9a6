/*
 * Data holder pairing a lab with a revenue type and its value.
 */
namespace eAccuster.BO
{
    public class LabRevenueType
    {
        public string LabId { get; set; }
        public string RevenueType { get; set; }
        public double RevenueValue { get; set; }
    }
}
