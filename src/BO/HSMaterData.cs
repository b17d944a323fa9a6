/*
 * Data holder for a test definition, with its unit and its minimum and maximum stored as strings.
 */
namespace eAccuster.BO
{
    public class HSMaterData
    {
        public string Pkey { get; set; }
        public string TestName { get; set; }
        public string Unit { get; set; }
        public string MinValue { get; set; }
        public string MaxValue { get; set; }
    }
}
