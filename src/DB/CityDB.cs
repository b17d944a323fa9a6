/*
 * Lists the cities of one state, ordered by name, mapped through DBHelper.List.
 */
using eAccuster.BO;
using eAccuster.BO.Collection;
namespace eAccuster.DB
{
    public static class CityDB
    {
        public static CityCollection GetAllCityByStateId(long StateId) => DBHelper.List<CityCollection, City>("select * from City where StateId = @StateId order by CityName", new { StateId });
    }
}
