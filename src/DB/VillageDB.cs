/*
 * Lists the villages of one district, sorted by VillageName, as a VillageCollection.
 */
using eAccuster.BO;
using eAccuster.BO.Collection;
namespace eAccuster.DB
{
    public static class VillageDB
    {
        public static VillageCollection GetAllVillageByDistrict(int DistrictId) => DBHelper.List<VillageCollection, Village>("select * from Village where DistrictId = @DistrictId order by VillageName", new { DistrictId });
    }
}
