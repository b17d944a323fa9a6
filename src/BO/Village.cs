/*
 * Data holder for a village, tied to its district through DistrictId.
 */
namespace eAccuster.BO
{
    public class Village
    {
        public int VillageId { get; set; }
        public string VillageName { get; set; }
        public int DistrictId { get; set; }
    }
}
