/*
 * Data holder for a state, tied to its country through CountryId.
 */
namespace eAccuster.BO
{
    public class State
    {
        public int StateId { get; set; }
        public string StateName { get; set; }
        public int CountryId { get; set; }
    }
}
