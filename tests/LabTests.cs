/*
 * Exercises lab revenue and rates, per-device test rates, device-to-lab links and operator-to-lab
 * assignments. The static constructor seeds two labs, two operator profiles and three devices: ld1
 * and ld2 owned by "owner", and ld3 owned by "other". The link test then moves ld2 to lB, so each
 * lab ends with a known device list.
 */
using System.Linq;
using eAccuster.BLL;
using eAccuster.BO;
using eAccuster.BO.Collection;
using eAccuster.DB;
using Xunit;
using static eAccuster.Tests.Setup;
namespace eAccuster.Tests
{
    public class LabTests
    {
        static LabTests()
        {
            DBHelper.Execute(@"insert into Lab values ('lA', 'Alpha Lab', null), ('lB', 'Beta Lab', null);
                insert into UserProfile (UserId, UserName) values ('op1', 'Asha'), ('op2', 'Bina');
                insert into Device (Pkey, DeviceID, UserIdPkey) values ('ld1', 'ld1', 'owner'), ('ld2', 'ld2', 'owner'), ('ld3', 'ld3', 'other')", null);
        }

        static RelDeviceLab Link(string device, string lab) => new RelDeviceLab { DeviceID = device, LabId = lab };

        [Fact]
        public void LabRevenueAndRatesAreSavedUpdatedAndDeleted()
        {
            Assert.True(LabManager.InsertOrUpdateLabRevenue(new LabRevenueType { LabId = "lA", RevenueType = "Share" }, 1));
            // An Isnew of 0 updates lA's revenue row instead of adding one, so the table holds
            // only Fixed.
            Assert.True(LabManager.InsertOrUpdateLabRevenue(new LabRevenueType { LabId = "lA", RevenueType = "Fixed" }, 0));
            Assert.Equal(new[] { "Fixed" }, Column(DBHelper.Table("select RevenueType from LabRevenueType", null), "RevenueType"));
            Assert.True(LabManager.UpdatelabdetregByRevenue(new LabRevenueType { LabId = "lB", RevenueType = "Share" }));
            // Alpha Lab shows an empty revenue type, since UpdatelabdetregByRevenue set one only
            // for lB.
            Assert.Equal(new[] { "Alpha Lab:", "Beta Lab:Share" }, LabManager.GetAllLabs().Where(l => l.LabId[0] == 'l').Select(l => l.LabName + ":" + l.RevenueType));
            LabManager.InsertOrUpdateLabRate(new LabRateCollection { new LabRate { LabId = "lA", TestName = "Urea", Rate = 5 }, new LabRate { LabId = "lB", TestName = "Urea", Rate = 6 } }, 1);
            // An Isnew of 0 changes lA's Urea rate from 5 to 7 and leaves lB's rate alone.
            Assert.True(LabManager.InsertOrUpdateLabRate(new LabRateCollection { new LabRate { LabId = "lA", TestName = "Urea", Rate = 7 } }, 0));
            Assert.Equal(7, Assert.Single(RateManager.getAllTestRateByLabID("lA")).Rate);
            // Deleting by lab removes only lA's rates; lB keeps its rate.
            Assert.True(LabManager.DeleteLabRate("lA", 0));
            Assert.Empty(RateManager.getAllTestRateByLabID("lA"));
            Assert.Single(RateManager.getAllTestRateByLabID("lB"));
        }

        [Fact]
        public void TestRatesAreFoundThroughTheSampleTheDeviceReported()
        {
            DBHelper.Execute("insert into HSMaterData (Pkey, TestName) values ('rt1', 'Bilirubin')", null);
            // Each result ties a sample ID to a test name, which is how the rate lookup below
            // finds its test.
            Result("ld1", "Urea", System.DateTime.Now, sample: "s7"); Result("ld1", "Glucose", System.DateTime.Now, sample: "s8");
            RateManager.InsertOrUpdateTestRates(new Rate { DeviceID = "ld1", TestName = "Urea", Amount = 3 });
            // A second rate for the same device and test replaces the first, so the Urea rate for
            // s7 is 4, not 3.
            Assert.True(RateManager.InsertOrUpdateTestRates(new Rate { DeviceID = "ld1", TestName = "Urea", Amount = 4 }));
            RateManager.InsertOrUpdateTestRates(new Rate { DeviceID = "ld1", TestName = "Glucose", Amount = 9 });
            Assert.Equal(4, RateManager.GetTestRateBySampleId("ld1", "s7").Amount);
            // An unknown sample gives null.
            Assert.Null(RateManager.GetTestRateBySampleId("ld1", "s9"));
            Assert.Contains("ld3", RateManager.getAllDevices().Select(r => r.DeviceID));
            Assert.Contains("Bilirubin", RateManager.getAllTestNames().Select(r => r.TestName));
        }

        [Fact]
        public void DevicesAreLinkedToOneLabEach()
        {
            Assert.True(RelDeviceLabManager.InsertOrUpdateRelDeviceLab(new RelDeviceLabCollection { Link("ld1", "lA"), Link("ld2", "lA"), Link("ld3", "lB") }));
            // Relinking ld2 removes its lA row. lA keeps only ld1, and ld2 now shows Beta Lab.
            Assert.True(RelDeviceLabManager.InsertOrUpdateRelDeviceLab(new RelDeviceLabCollection { Link("ld2", "lB") }));
            Assert.Equal(new[] { "ld1" }, RelDeviceLabManager.GetDeviceListByLabID("lA").Select(r => r.DeviceID));
            Assert.Equal("Beta Lab", RelDeviceLabManager.GetAllAssignedDevices().Single(r => r.DeviceID == "ld2").LabName);
            // "other" owns only ld3, which is in lB.
            Assert.Equal(new[] { "Beta Lab" }, RelDeviceLabManager.GetLabsByUserID("other").Select(r => r.LabName));
            tblLabsAssignToUsersManager.AssignLabsToUser(new() { "lA" }, "devOp");
            // devOp reaches lA, which now holds only ld1.
            Assert.Equal(new[] { "ld1" }, RelDeviceLabManager.GetDeviceListByOperatorID("devOp").Select(r => r.DeviceID));
            Assert.True(RelDeviceLabManager.DeleteRelDeviceLab("lB"));
            Assert.Empty(RelDeviceLabManager.GetDeviceListByLabID("lB"));
        }

        [Fact]
        public void OperatorsAreAssignedToLabsOncePerPair()
        {
            var pair = new RelUserLab { UserIdPkey = "op1", LabId = "lC" };
            // The duplicate pair is stored once, and the call still returns true because the first
            // item inserts.
            Assert.True(RelUserLabManager.InsertOrUpdateRelUserLab(new RelUserLabCollection { pair, pair }));
            // Nothing new is inserted, so the call returns false.
            Assert.False(RelUserLabManager.InsertOrUpdateRelUserLab(new RelUserLabCollection { pair }));
            // lC has no Lab row; the operator's name comes from UserProfile alone.
            Assert.Equal(new[] { "Asha" }, RelUserLabManager.GetOperatorListByLabId("lC").Select(r => r.UserName));
            Assert.True(tblLabsAssignToUsersManager.AssignLabsToUser(new() { "lA", "lB" }, "op2"));
            // The second call replaces op2's labs and drops lA.
            Assert.True(tblLabsAssignToUsersManager.AssignLabsToUser(new() { "lB" }, "op2"));
            Assert.Equal(new[] { "lB" }, RelUserLabManager.getAssignedOperator().Where(r => r.UserName == "Bina").Select(r => r.LabId));
        }
    }
}
