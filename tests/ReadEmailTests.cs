/*
 * Inserts results through the shared Result helper and reads the returned tables back as strings
 * to check the reporting, mailbox and credit queries. Each test uses its own device and lab ids
 * because every test writes to the same database file. All dates derive from one fixed day, so day
 * and month boundaries fall at known points.
 */
using System;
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
            // Device re1 gets Glucose results of 4 and 7, and only the second carries a control
            // status. Urea is 40 days later, in May, under sample s2.
            Result("re1", "Glucose", Day.AddHours(8), result: 4); Result("re1", "Glucose", Day.AddHours(9), "Low", result: 7);
            Result("re1", "Urea", Day.AddDays(40), sample: "s2"); Result("re2", "Glucose", Day, sample: "s2");
            // Only the result with a control status appears; the one left null is not listed.
            Assert.Equal(new[] { "Low" }, Column(ReadEmailManager.getDeviceControlStatusByDeviceId("re1"), "ControlStatus"));
            var compare = ReadEmailManager.CompareResultsByDeviceID("re1").Rows[0];
            // Expected columns are name, count, minimum, maximum and average: two results, 4 and
            // 7, with an average of (4+7)/2 = 5.5.
            Assert.Equal("Glucose 2 4 7 5.5", string.Join(" ", compare.ItemArray));
            Assert.Equal(new[] { "Urea" }, Column(ReadEmailManager.CompareResultsByMonth("re1", "2026-05"), "TestName"));
            // Device re2 also has sample s2, so getting a single row shows the lookup is limited
            // to re1.
            Assert.Equal("Urea", Assert.Single(ReadEmailManager.GetDateWiseTestBySampleId("re1", "s2")).TestName);
        }

        [Fact]
        public void TestsAreCountedByDayMonthAndRangeWithTheBoundsIncluded()
        {
            // For rb1 the results fall at 23:59 on 31 March, midnight on 1 April, 23:59 on 30
            // April and midnight on 1 May. The rb2 result on the same day must not be counted.
            Result("rb2", "Urea", Day); Result("rb1", "Urea", Day.AddMinutes(-1)); Result("rb1", "Urea", Day); Result("rb1", "Urea", Day.AddMonths(1).AddMinutes(-1)); Result("rb1", "Urea", Day.AddMonths(1));
            Assert.Equal(new[] { "1" }, Column(ReadEmailManager.getTestCountByDate("rb1", "2026-04-01"), "TestCount"));
            Assert.Equal(new[] { "2" }, Column(ReadEmailManager.getTestCountByMonth("rb1", "2026-04"), "TestCount"));
            // The end date comes before the start date in the arguments. A count of 2 means the
            // 23:59 result on the last day is included.
            Assert.Equal(new[] { "2" }, Column(ReadEmailManager.getTestCountByToFromDate("rb1", "2026-04-30", "2026-04-01"), "TestCount"));
        }

        [Fact]
        public void TheMailboxAddressIsReplaced()
        {
            ReadEmailManager.insertOrUpdateEmailAdd("old@lab.test", "one");
            // The second call replaces the first, so exactly one row remains, holding the new
            // address and value.
            Assert.True(ReadEmailManager.insertOrUpdateEmailAdd("results@lab.test", "two"));
            Assert.Equal("results@lab.test two", string.Join(" ", Assert.Single(ReadEmailManager.getEmailAddress().Select()).ItemArray));
        }

        [Fact]
        public void CreditCountsOnlyResultsAfterTheTopUp()
        {
            PaymentManager.InsertOperatorPaymentDetails(new Payment { LabId = "pl1", Amount = 50, PaymentDate = Day });
            Assert.True(PaymentManager.InsertOperatorPaymentDetails(new Payment { LabId = "pl1", Amount = 70, PaymentDate = Day.AddDays(1) }));
            PaymentManager.InsertOperatorPaymentDetails(new Payment { LabId = "pl2", Amount = 90 });
            // Newest payment first; the pl2 payment stays out of pl1's list.
            Assert.Equal(new[] { 70.0, 50.0 }, PaymentManager.GetPaymentDetailsBylabid("pl1").Select(p => p.Amount));
            Result("cr1", "Urea", Day.AddHours(1)); Result("cr1", "Urea", Day.AddHours(3)); Result("cr2", "Urea", Day.AddHours(3));
            // With no top-up recorded, the balance is null and both cr1 results count as used
            // credit.
            Assert.Null(PaymentManager.getBlncDetailByDeviceID("cr1"));
            Assert.Equal(2, ReadEmailManager.getUsedCreditDetailsByDeviceId("cr1").UsedCredit);
            Assert.True(PaymentManager.UpdateBalnceDetails(new Payment { DeviceID = "cr1", Balance = 100, TopupDate = Day.AddHours(2) }));
            Assert.Equal(100, PaymentManager.getBlncDetailByDeviceID("cr1").Balance);
            // After a top-up at 02:00, only the 03:00 result counts, and the cr2 result never
            // does.
            Assert.Equal(1, ReadEmailManager.getUsedCreditDetailsByDeviceId("cr1").UsedCredit);
            Assert.Equal(new[] { "2026-04-01 03:00:00" }, Column(ReadEmailManager.getDeviceTestDetailsAfterTopup("cr1"), "TestDate"));
        }
    }
}
