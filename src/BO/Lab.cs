/*
 * Data holder for a lab: id, name and revenue type.
 */
namespace eAccuster.BO
{
    public class Lab
    {
        public string LabId { get; set; }
        public string LabName { get; set; }
        public string RevenueType { get; set; }
    }
}
