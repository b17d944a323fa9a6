/*
 * Lists, saves and fetches events by forwarding to EventDB; the Isnew int is passed unchanged to
 * the save call.
 */
using eAccuster.BO;
using eAccuster.BO.Collection;
using eAccuster.DB;
namespace eAccuster.BLL
{
    public class EventManager
    {
        public static EventCollection GetAllEvents()
        {
            return EventDB.GetAllEvents();
        }

        public static bool InsertOrUpdateEvent(Event _event,int Isnew)
        {
            return EventDB.InsertOrUpdateEvent(_event,Isnew);
        }
        public static Event GetEventDetailsByPkey(string EventId)
        {
            return EventDB.GetEventDetailsByPkey(EventId);
        }
    }
}
