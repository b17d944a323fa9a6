/*
 * Returns the villages of one district, given its int id, as the data layer's collection.
 */
using eAccuster.BO;
using eAccuster.BO.Collection;
using eAccuster.DB;
namespace eAccuster.BLL
{
    public class VillageManager
    {
        public static VillageCollection GetAllVillageByDistrict(int DistrictId)
        {
            return VillageDB.GetAllVillageByDistrict(DistrictId);
        }
    }
}
