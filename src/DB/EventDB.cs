/*
 * Lists, saves and fetches events through DBHelper, with the newest event date first in the list.
 */
using eAccuster.BO;
using eAccuster.BO.Collection;
namespace eAccuster.DB
{
    public static class EventDB
    {
        public static EventCollection GetAllEvents() => DBHelper.List<EventCollection, Event>("select * from Event order by EventDate desc", null);
        /// <summary>
        /// Isnew 1 inserts and creates a 32-character hex Pkey when it is null; any other value
        /// updates by Pkey and returns false when no row has it.
        /// </summary>
        public static bool InsertOrUpdateEvent(Event _event, int Isnew) => DBHelper.Execute(Isnew == 1
            ? "insert into Event values (ifnull(@Pkey, lower(hex(randomblob(16)))), @EventName, @EventDate, @LabId, @Venue)"
            : "update Event set EventName = @EventName, EventDate = @EventDate, LabId = @LabId, Venue = @Venue where Pkey = @Pkey", _event) > 0;
        /// <summary>
        /// Returns null when no event has that key.
        /// </summary>
        public static Event GetEventDetailsByPkey(string EventId) => DBHelper.One<Event>("select * from Event where Pkey = @EventId", new { EventId });
    }
}
