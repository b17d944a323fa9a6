/*
 * Links operators to events and labs in RelUserEvent. It also reads events and event registrations
 * back, as typed collections, DataSets or DataTables. Writes use insert or replace, so saving the
 * same key again overwrites the row instead of adding one. Shared SQL fragments keep the joins and
 * the ordering the same across lookups: event names come from Event, person names from
 * UserRegistration, and event lists sort by EventDate with the newest first.
 */
using System.Data;
using eAccuster.BO;
using eAccuster.BO.Collection;
namespace eAccuster.DB
{
    public static class RelUserEventDB
    {
        /// <summary>
        /// The tests treat a user and event pair as the replaced key. Saving eop1 with e1 under eL1
        /// and then under eL2 leaves one row, with eL2.
        /// </summary>
        const string Save = "insert or replace into RelUserEvent values (@UserIdPkey, @EventId, @LabId)";
        const string WithEventName = "select r.*, e.EventName from RelUserEvent r left join Event e on e.Pkey = r.EventId ";
        const string OperatorEvents = "select e.* from Event e join RelUserEvent r on r.EventId = e.Pkey where r.UserIdPkey = @OperatorId order by e.EventDate desc";
        /// <summary>
        /// Ends in "where" so each caller appends its own condition. The left join keeps
        /// registrations that have no UserRegistration row; their Name is null.
        /// </summary>
        const string People = "select u.*, r.Name from RelEventUser u left join UserRegistration r on r.Pkey = u.UserIdPkey where ";
        public static bool InsertOrUpdateRelUserEvent(RelUserEvent _event) => DBHelper.Execute(Save, _event) > 0;
        public static bool InsertOrUpdateRelUserEventCollection(RelUserEventCollection _reluserevecol) => DBHelper.ExecuteAll(Save, _reluserevecol) > 0;
        public static RelUserEventCollection getAssignedOperator() => DBHelper.List<RelUserEventCollection, RelUserEvent>(WithEventName + "order by e.EventDate desc", null);
        public static RelUserEventCollection GetOperatorListByEventId(string _eventid) => DBHelper.List<RelUserEventCollection, RelUserEvent>("select * from RelUserEvent where EventId = @_eventid order by UserIdPkey", new { _eventid });
        public static RelUserEventCollection GetAllEvenstByOperatorId(string OperatorId) => DBHelper.List<RelUserEventCollection, RelUserEvent>(WithEventName + "where r.UserIdPkey = @OperatorId order by e.EventDate desc", new { OperatorId });
        /// <summary>
        /// These lab IDs come from event assignments, not from RelUserLab.
        /// </summary>
        public static RelUserEventCollection getAllLabByUserId(string OperatorId) => DBHelper.List<RelUserEventCollection, RelUserEvent>("select distinct LabId from RelUserEvent where UserIdPkey = @OperatorId order by LabId", new { OperatorId });
        /// <summary>
        /// Uses the same query and arguments as GetAllEventsByOperatorId_New1; the DataTable
        /// version differs only in the container type.
        /// </summary>
        public static DataSet GetAllEventByOperatorId(string OperatorId) => DBHelper.DataSet(OperatorEvents, new { OperatorId });
        public static DataTable GetAllEventsByOperatorId_New(string OperatorId) => DBHelper.Table(OperatorEvents, new { OperatorId });
        public static DataSet GetAllEventsByOperatorId_New1(string OperatorId) => DBHelper.DataSet(OperatorEvents, new { OperatorId });
        /// <summary>
        /// Picks events by the labs the operator holds in RelUserLab, so it also lists events the
        /// operator was never assigned to directly.
        /// </summary>
        public static DataSet GetAllEventsByOperatorId_ByLabId(string operatorId) => DBHelper.DataSet("select * from Event where LabId in (select LabId from RelUserLab where UserIdPkey = @operatorId) order by EventDate desc", new { operatorId });
        public static DataTable GetAlluserbyEventId(string EventId) => DBHelper.Table(People + "u.EventId = @EventId order by r.Name", new { EventId });
        public static DataTable GetAlluserbyEventId(string EventId, string LabId) => DBHelper.Table(People + "u.EventId = @EventId and u.LabId = @LabId order by r.Name", new { EventId, LabId });
        /// <summary>
        /// date() drops the time of day, so a registration late on toDate still counts and both
        /// bounds are inclusive. The bounds are compared as text, so they need the yyyy-MM-dd form
        /// that date() returns.
        /// </summary>
        public static DataTable GetAlluserbyDate(string fromDate, string toDate, string labid) => DBHelper.Table(People
            + "date(u.RegisteredOn) between @fromDate and @toDate and u.LabId = @labid order by r.Name", new { fromDate, toDate, labid });
        public static DataTable GetAllEventuserbyDate(string fromDate, string toDate, string EventId) => DBHelper.Table(People
            + "date(u.RegisteredOn) between @fromDate and @toDate and u.EventId = @EventId order by r.Name", new { fromDate, toDate, EventId });
    }
}
