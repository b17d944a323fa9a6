/*
 * Data holder for a district, tied to its state through StateId.
 */
namespace eAccuster.BO
{
    public class District
    {
        public int DistrictId { get; set; }
        public string DistrictName { get; set; }
        public int StateId { get; set; }
    }
}
