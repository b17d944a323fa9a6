/*
 * Lists the states of one country, sorted by StateName, as a StateCollection.
 */
using eAccuster.BO;
using eAccuster.BO.Collection;
namespace eAccuster.DB
{
    public static class StateDB
    {
        public static StateCollection GetAllStateByCountryId(int CountryId) => DBHelper.List<StateCollection, State>("select * from State where CountryId = @CountryId order by StateName", new { CountryId });
    }
}
