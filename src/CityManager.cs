/*
 * Passes a state id straight to the city data layer and returns the city collection it gives back.
 */
using eAccuster.BO;
using eAccuster.BO.Collection;
using eAccuster.DB;
namespace eAccuster.BLL
{
    public class CityManager
    {
        public static CityCollection GetAllCityByStateId(long StateId)
        {
            return CityDB.GetAllCityByStateId(StateId);
        }
    }
}
