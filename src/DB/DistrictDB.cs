/*
 * Lists the districts of one state, ordered by name, through DBHelper.List.
 */
using eAccuster.BO;
using eAccuster.BO.Collection;
namespace eAccuster.DB
{
    public static class DistrictDB
    {
        public static DistrictCollection GetAllDistrictByState(long StateId) => DBHelper.List<DistrictCollection, District>("select * from District where StateId = @StateId order by DistrictName", new { StateId });
    }
}
