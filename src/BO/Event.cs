/*
 * Data holder for an event, keyed by Pkey and linked to a lab through LabId.
 */
using System;
namespace eAccuster.BO
{
    public class Event
    {
        public string Pkey { get; set; }
        public string EventName { get; set; }
        public DateTime EventDate { get; set; }
        public string LabId { get; set; }
        public string Venue { get; set; }
    }
}
