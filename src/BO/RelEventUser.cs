/*
 * Data holder for one person's registration to an event at a lab.
 */
using System;
namespace eAccuster.BO
{
    public class RelEventUser
    {
        public string Pkey { get; set; }
        public string EventId { get; set; }
        public string UserIdPkey { get; set; }
        public string MobileNo { get; set; }
        public string LabId { get; set; }
        public DateTime RegisteredOn { get; set; }
        /// <summary>
        /// These three are filled only by the joined queries in EventUserDB and stay null
        /// otherwise.
        /// </summary>
        public string EventName { get; set; }
        public string LabName { get; set; }
        public string Name { get; set; }
    }
}
