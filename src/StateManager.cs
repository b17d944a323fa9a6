/*
 * Returns the states of one country, given its int id, as the data layer's StateCollection.
 */
using eAccuster.BO;
using eAccuster.BO.Collection;
using eAccuster.DB;
namespace eAccuster.BLL
{
    public class StateManager
    {
        public static StateCollection GetAllStateByCountryId(int CountryId)
        {
            return StateDB.GetAllStateByCountryId(CountryId);
        }
    }
}
