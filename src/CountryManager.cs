/*
 * Returns the full country collection exactly as the country data layer builds it, with no
 * filtering here.
 */
using eAccuster.BO;
using eAccuster.BO.Collection;
using eAccuster.DB;
namespace eAccuster.BLL
{
    public class CountryManager
    {
        public static CountryCollection GetAllCountry()
        {
            return CountryDB.GetAllCountry();
        }
    }
}
