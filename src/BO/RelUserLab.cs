/*
 * Data holder linking a user to a lab, with the user's name.
 */
namespace eAccuster.BO
{
    public class RelUserLab
    {
        public string UserIdPkey { get; set; }
        public string LabId { get; set; }
        public string UserName { get; set; }
    }
}
