/*
 * Data holder for a city, tied to its state through StateId.
 */
namespace eAccuster.BO
{
    public class City
    {
        public int CityId { get; set; }
        public string CityName { get; set; }
        public int StateId { get; set; }
    }
}
