/*
 * Data holder linking a user to an event and a lab, with the event name.
 */
namespace eAccuster.BO
{
    public class RelUserEvent
    {
        public string UserIdPkey { get; set; }
        public string EventId { get; set; }
        public string LabId { get; set; }
        public string EventName { get; set; }
    }
}
