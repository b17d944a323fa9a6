/*
 * Reads and saves event registrations. Most lists use Detail, which left-joins the event, the lab
 * and the registered person so EventName, LabName and Name are filled. Each such list appends its
 * own filter after Detail's trailing where.
 */
using System;
using eAccuster.BO;
using eAccuster.BO.Collection;
namespace eAccuster.DB
{
    public static class EventUserDB
    {
        const string Detail = @"select u.*, e.EventName, l.LabName, r.Name from RelEventUser u left join Event e on e.Pkey = u.EventId
            left join Lab l on l.LabId = u.LabId left join UserRegistration r on r.Pkey = u.UserIdPkey where ";
        /// <summary>
        /// No joins here, so EventName, LabName and Name stay null.
        /// </summary>
        public static EventUserCollection GetAllUserEventByMobileNo(string MobileNo) => DBHelper.List<EventUserCollection, RelEventUser>("select * from RelEventUser where MobileNo = @MobileNo order by RegisteredOn desc", new { MobileNo });
        /// <summary>
        /// Insert or replace swaps out any row that clashes on a unique key; a null Pkey gets a
        /// fresh 32-character hex key.
        /// </summary>
        public static bool InsertOrUpdateUserEvent(RelEventUser _eve) => DBHelper.Execute("insert or replace into RelEventUser values (ifnull(@Pkey, lower(hex(randomblob(16)))), @EventId, @UserIdPkey, @MobileNo, @LabId, @RegisteredOn)", _eve) > 0;
        public static EventUserCollection GetAllUserEventDetailByMobileNo(string MobileNo) => DBHelper.List<EventUserCollection, RelEventUser>(Detail + "u.MobileNo = @MobileNo order by u.RegisteredOn desc", new { MobileNo });
        public static EventUserCollection GetAllUserByEvent(string eventname) => DBHelper.List<EventUserCollection, RelEventUser>(Detail + "e.EventName = @eventname order by u.RegisteredOn desc", new { eventname });
        /// <summary>
        /// Compares calendar days, so both end days are included whatever their times.
        /// </summary>
        public static EventUserCollection GetAllUserByDate(DateTime datefrom, DateTime dateto) => DBHelper.List<EventUserCollection, RelEventUser>(Detail
            + "date(u.RegisteredOn) between date(@datefrom) and date(@dateto) order by u.RegisteredOn desc", new { datefrom, dateto });
        /// <summary>
        /// Matches on the joined lab name, so a registration whose LabId has no Lab row is left
        /// out.
        /// </summary>
        public static EventUserCollection getAllUserByLab(string labname) => DBHelper.List<EventUserCollection, RelEventUser>(Detail + "l.LabName = @labname order by u.RegisteredOn desc", new { labname });
    }
}
