using System;
using System.Data;
using System.Linq;
using eAccuster.BLL;
using eAccuster.BO;
using Xunit;
using static eAccuster.Tests.Setup;
namespace eAccuster.Tests
{
    public class ReadEmailTests
    {
        static readonly DateTime Day = new DateTime(2026, 4, 1);


        [Fact]
        public void MailedResultsAreCountedComparedAndFoundBySample()
        {
            Result("re1", "Glucose", Day.AddHours(8), result: 4); Result("re1", "Glucose", Day.AddHours(9), sample: "s2", result: 6);
            Result("re1", "Glucose", Day.AddHours(10), "Low", result: 7); Result("re1", "Urea", Day.AddDays(40), sample: "s2");
            Result("re2", "Glucose", Day.AddHours(8), sample: "s2", result: 100);
            Assert.Equal(new[] { "Low" }, Column(ReadEmailManager.getDeviceControlStatusByDeviceId("re1"), "ControlStatus"));
            Assert.Equal(new[] { "3" }, Column(ReadEmailManager.getTestCountByDate("re1", "2026-04-01"), "TestCount"));
            Assert.Equal(new[] { "Urea" }, Column(ReadEmailManager.getTestCountByMonth("re1", "2026-05"), "TestName"));
            Assert.Equal(new[] { "Glucose", "Urea" }, Column(ReadEmailManager.getTestCountByToFromDate("re1", "2026-06-01", "2026-04-01"), "TestName"));
            var compare = ReadEmailManager.CompareResultsByDeviceID("re1").Rows[0];
            Assert.Equal(("Glucose", 3L, 4.0, 7.0, 17 / 3.0), ((string)compare["TestName"], (long)compare["TestCount"], (double)compare["MinResult"], (double)compare["MaxResult"], (double)compare["AvgResult"]));
            Assert.Equal(new[] { "Urea" }, Column(ReadEmailManager.CompareResultsByMonth("re1", "2026-05"), "TestName"));
            Assert.Equal(new[] { "Glucose", "Urea" }, ReadEmailManager.GetDateWiseTestBySampleId("re1", "s2").Select(r => r.TestName));
        }

        [Fact]
        public void DayMonthAndRangeBoundsAreInclusive()
        {
            Result("rb1", "Urea", Day.AddMinutes(-1)); Result("rb1", "Urea", Day); Result("rb1", "Urea", Day.AddMonths(1).AddMinutes(-1)); Result("rb1", "Urea", Day.AddMonths(1));
            Assert.Equal(new[] { "1" }, Column(ReadEmailManager.getTestCountByDate("rb1", "2026-04-01"), "TestCount"));
            Assert.Equal(new[] { "2" }, Column(ReadEmailManager.getTestCountByMonth("rb1", "2026-04"), "TestCount"));
            Assert.Equal(new[] { "2" }, Column(ReadEmailManager.getTestCountByToFromDate("rb1", "2026-04-30", "2026-04-01"), "TestCount"));
            Assert.Empty(ReadEmailManager.getTestCountByDate("rb1", "2026-04-02").Rows);
        }

        [Fact]
        public void TheMailboxAddressIsReplaced()
        {
            Assert.True(ReadEmailManager.insertOrUpdateEmailAdd("old@lab.test", "one"));
            Assert.True(ReadEmailManager.insertOrUpdateEmailAdd("results@lab.test", "two"));
            var row = Assert.Single(ReadEmailManager.getEmailAddress().Rows.Cast<DataRow>());
            Assert.Equal(("results@lab.test", "two"), ((string)row["Email"], (string)row["Password"]));
        }

        [Fact]
        public void CreditCountsOnlyResultsAfterTheTopUp()
        {
            Assert.True(PaymentManager.InsertOperatorPaymentDetails(new Payment { LabId = "pl1", DeviceID = "cr1", Amount = 50, PaymentDate = Day }));
            Assert.True(PaymentManager.InsertOperatorPaymentDetails(new Payment { LabId = "pl1", DeviceID = "cr1", Amount = 70, PaymentDate = Day.AddDays(1) }));
            Assert.True(PaymentManager.InsertOperatorPaymentDetails(new Payment { LabId = "pl2", DeviceID = "cr2", Amount = 90, PaymentDate = Day }));
            Assert.Equal(new[] { 70.0, 50.0 }, PaymentManager.GetPaymentDetailsBylabid("pl1").Select(p => p.Amount));
            Result("cr1", "Urea", Day.AddHours(1)); Result("cr1", "Urea", Day.AddHours(3)); Result("cr2", "Urea", Day.AddHours(3));
            Assert.Null(PaymentManager.getBlncDetailByDeviceID("cr1"));
            Assert.Equal(2, ReadEmailManager.getUsedCreditDetailsByDeviceId("cr1").UsedCredit);
            Assert.True(PaymentManager.UpdateBalnceDetails(new Payment { DeviceID = "cr1", Balance = 100, TopupDate = Day.AddHours(2) }));
            var balance = PaymentManager.getBlncDetailByDeviceID("cr1");
            Assert.Equal((100.0, Day.AddHours(2)), (balance.Balance, balance.TopupDate));
            var used = ReadEmailManager.getUsedCreditDetailsByDeviceId("cr1");
            Assert.Equal(("cr1", 1), (used.DeviceID, used.UsedCredit));
            Assert.Equal(new[] { Day.AddHours(3).ToString("yyyy-MM-dd HH:mm:ss") }, Column(ReadEmailManager.getDeviceTestDetailsAfterTopup("cr1"), "TestDate"));
        }
    }
}
