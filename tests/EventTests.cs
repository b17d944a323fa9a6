/*
 * Exercises events, people registered at events and operators assigned to events, all against data
 * seeded once in the static constructor. The seed holds e1 in lab eL1 and, a week later, e2 in lab
 * eL2, and only eL1 exists in Lab. Its three registrations sit on either side of the midnight that
 * ends Day, and several assertions rely on those times and on ordering by name.
 */
using System;
using System.Linq;
using eAccuster.BLL;
using eAccuster.BO;
using eAccuster.BO.Collection;
using eAccuster.DB;
using Xunit;
using static eAccuster.Tests.Setup;
namespace eAccuster.Tests
{
    public class EventTests
    {
        static readonly DateTime Day = new DateTime(2026, 6, 1);

        /// <summary>
        /// Runs once, before the first test in the class, so all tests share these rows. One test
        /// changes p2's mobile number from 901 to 905.
        /// </summary>
        static EventTests()
        {
            EventManager.InsertOrUpdateEvent(new Event { Pkey = "e1", EventName = "Camp One", EventDate = Day, LabId = "eL1" }, 1);
            EventManager.InsertOrUpdateEvent(new Event { Pkey = "e2", EventName = "Camp Two", EventDate = Day.AddDays(7), LabId = "eL2" }, 1);
            DBHelper.Execute("insert into Lab values ('eL1', 'East Lab', null); insert into UserRegistration (Pkey, Name) values ('p1', 'Ravi'), ('p2', 'Mina'), ('p3', 'Kiran')", null);
            // p2 at 23:59 on Day and p3 at the following midnight set the boundary that the date
            // filters are checked against.
            Register("p1", "e1", "eL1", "900", Day.AddHours(10)); Register("p2", "e1", "eL1", "901", Day.AddDays(1).AddMinutes(-1)); Register("p3", "e2", "eL2", "902", Day.AddDays(1));
        }

        static void Register(string person, string eventId, string lab, string mobile, DateTime on) =>
            Assert.True(UserEventManager.InsertOrUpdateUserEvent(new RelEventUser { UserIdPkey = person, EventId = eventId, LabId = lab, MobileNo = mobile, RegisteredOn = on }));

        static RelUserEvent Assign(string user, string eventId, string lab) => new RelUserEvent { UserIdPkey = user, EventId = eventId, LabId = lab };

        [Fact]
        public void EventsAreSavedListedNewestFirstAndUpdated()
        {
            // A key length of 2 keeps only the keys made here. e2 comes first because it is the
            // newer event.
            Assert.Equal(new[] { "e2", "e1" }, EventManager.GetAllEvents().Where(e => e.Pkey.Length == 2).Select(e => e.Pkey));
            EventManager.InsertOrUpdateEvent(new Event { Pkey = "e3", EventName = "Draft" }, 1);
            // An Isnew of 0 updates the e3 row that was created with Isnew 1 just above.
            Assert.True(EventManager.InsertOrUpdateEvent(new Event { Pkey = "e3", EventName = "Camp Three", Venue = "Hall" }, 0));
            Assert.Equal("Hall", EventManager.GetEventDetailsByPkey("e3").Venue);
        }

        [Fact]
        public void PeopleAtEventsAreFoundByMobileEventDateAndLab()
        {
            var detail = Assert.Single(UserEventManager.GetAllUserEventDetailByMobileNo("900"));
            // A single lookup joins the event name, the lab name and the person's name.
            Assert.Equal("Camp One East Lab Ravi", $"{detail.EventName} {detail.LabName} {detail.Name}");
            var own = Assert.Single(UserEventManager.GetAllUserEventByMobileNo("901"));
            own.MobileNo = "905";
            // Saving the fetched row with a new mobile number changes it in place, so nothing is
            // left under 901.
            Assert.True(UserEventManager.InsertOrUpdateUserEvent(own));
            Assert.Empty(UserEventManager.GetAllUserEventByMobileNo("901"));
            Assert.Single(UserEventManager.GetAllUserEventByMobileNo("905"));
            Assert.Equal(new[] { "Mina", "Ravi" }, UserEventManager.GetAllUserByEvent("Camp One").Select(u => u.Name));
            // The range Day to Day takes p1 and p2, registered up to 23:59, but not p3, registered
            // at the next midnight.
            Assert.Equal(new[] { "Mina", "Ravi" }, UserEventManager.GetAllUserByDate(Day, Day).Select(u => u.Name));
            Assert.Equal(2, UserEventManager.getAllUserByLab("East Lab").Count);
        }

        [Fact]
        public void OperatorsAtEventsAndTheirReports()
        {
            Assert.True(RelUserEventManager.InsertOrUpdateRelUserEvent(Assign("eop1", "e1", "eL1")));
            // eop1 on e1 under eL2 replaces the earlier eop1 and e1 row. So eop1 ends with e1 and
            // e2, both in eL2, and three eop rows remain.
            Assert.True(RelUserEventManager.InsertOrUpdateRelUserEventCollection(new RelUserEventCollection { Assign("eop1", "e2", "eL2"), Assign("eop2", "e1", "eL1"), Assign("eop1", "e1", "eL2") }));
            Assert.Equal(new[] { "eL2" }, RelUserEventManager.getAllLabByUserId("eop1").Select(r => r.LabId));
            Assert.Equal(new[] { "eop1", "eop2" }, RelUserEventManager.GetOperatorListByEventId("e1").Select(r => r.UserIdPkey));
            Assert.Equal(new[] { "Camp Two", "Camp One" }, RelUserEventManager.GetAllEventsByOperatorId("eop1").Select(r => r.EventName));
            Assert.Equal(3, RelUserEventManager.getAssignedOperator().Count(r => r.UserIdPkey.StartsWith("eop")));
            Assert.Equal(new[] { "e1" }, Column(RelUserEventManager.GetAllEventsByOperatorId_New("eop2"), "Pkey"));
            tblLabsAssignToUsersManager.AssignLabsToUser(new() { "eL2" }, "eop2");
            // This lookup goes by lab: e2 shows up for eop2 through eL2, although eop2 is assigned
            // only to e1.
            Assert.Equal(new[] { "e2" }, Column(RelUserEventManager.GetAllEventsByOperatorId_ByLabId("eop2").Tables[0], "Pkey"));
            Assert.Equal(new[] { "Mina", "Ravi" }, Column(RelUserEventManager.GetAlluserbyEventId("e1"), "Name"));
            // All of e1's registrations are under eL1, so asking for eL2 returns no rows.
            Assert.Empty(RelUserEventManager.GetAlluserbyEventId("e1", "eL2").Rows);
            Assert.Equal(new[] { "Mina", "Ravi" }, Column(RelUserEventManager.GetAlluserbyDate("2026-06-01", "2026-06-01", "eL1"), "Name"));
            Assert.Equal(new[] { "Kiran" }, Column(RelUserEventManager.GetAllEventuserbyDate("2026-06-02", "2026-06-30", "e2"), "Name"));
        }
    }
}
