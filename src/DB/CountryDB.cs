/*
 * Lists every country ordered by name, passing null args because the query has no parameters.
 */
using eAccuster.BO;
using eAccuster.BO.Collection;
namespace eAccuster.DB
{
    public static class CountryDB
    {
        public static CountryCollection GetAllCountry() => DBHelper.List<CountryCollection, Country>("select * from Country order by CountryName", null);
    }
}
