/*
 * Reads and saves user-event records through EventUserDB: by mobile number in two levels of
 * detail, by event name, by a DateTime range and by lab name; saving takes a RelEventUser.
 */
using System;
using eAccuster.BO;
using eAccuster.BO.Collection;
using eAccuster.DB;
namespace eAccuster.BLL
{
    public class UserEventManager
    {
        public static EventUserCollection GetAllUserEventByMobileNo(string MobileNo)
        {
            return EventUserDB.GetAllUserEventByMobileNo(MobileNo);
        }

        public static bool InsertOrUpdateUserEvent(RelEventUser _eve)
        {
            return EventUserDB.InsertOrUpdateUserEvent(_eve);
        }

        public static EventUserCollection GetAllUserEventDetailByMobileNo(string MobileNo)
        {
            return EventUserDB.GetAllUserEventDetailByMobileNo(MobileNo);
        }


        /// <summary>
        /// Filters by event name, not by an id.
        /// </summary>
        public static EventUserCollection GetAllUserByEvent(string eventname)
        {
            return EventUserDB.GetAllUserByEvent(eventname);
        }
        /// <summary>
        /// Takes DateTime values, unlike the string dates used by other managers.
        /// </summary>
        public static EventUserCollection GetAllUserByDate(DateTime datefrom, DateTime dateto)
        {
            return EventUserDB.GetAllUserByDate(datefrom, dateto);
        }
        /// <summary>
        /// Filters by lab name rather than lab id.
        /// </summary>
        public static EventUserCollection getAllUserByLab( string labname)
        {
            return EventUserDB.getAllUserByLab( labname);
        }
    }
}
