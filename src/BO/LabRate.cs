/*
 * Data holder for the rate of one test at one lab.
 */
namespace eAccuster.BO
{
    public class LabRate
    {
        public string LabId { get; set; }
        public string TestName { get; set; }
        public double Rate { get; set; }
    }
}
