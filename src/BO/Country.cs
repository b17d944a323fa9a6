/*
 * Data holder for a country: numeric id and display name.
 */
namespace eAccuster.BO
{
    public class Country
    {
        public int CountryId { get; set; }
        public string CountryName { get; set; }
    }
}
