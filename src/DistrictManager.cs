/*
 * Looks up the districts of one state by its long id, returning the data layer's collection
 * unchanged.
 */
using eAccuster.BO;
using eAccuster.BO.Collection;
using eAccuster.DB;
namespace eAccuster.BLL
{
    public class DistrictManager
    {
        public static DistrictCollection GetAllDistrictByState(long StateId)
        {
            return DistrictDB.GetAllDistrictByState(StateId);
        }
       
    }
}
