/*
 * Data holder for a registered person: contact details, a numeric status, and height, weight and
 * BMI values.
 */
namespace eAccuster.BO
{
    public class UserRegistration
    {
        public string Pkey { get; set; }
        public string Name { get; set; }
        public string MobileNo { get; set; }
        public string EmailId { get; set; }
        public int Status { get; set; }
        public double Height { get; set; }
        public double Weight { get; set; }
        public double BMI { get; set; }
    }
}
