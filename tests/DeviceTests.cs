/*
 * Exercises device records, calibration history, test results, collective reports and
 * quality-control readings through the BLL managers, against the shared test database. Save and QC
 * build the inputs. The fixed days Day1 and Day2 keep the date filters predictable; the ten-day
 * test uses the current time instead.
 */
using System;
using System.Linq;
using eAccuster.BLL;
using eAccuster.BO;
using eAccuster.DB;
using Xunit;
using static eAccuster.Tests.Setup;
namespace eAccuster.Tests
{
    public class DeviceTests
    {
        /// <summary>
        /// Day1's date is the one the tests pass as strings, so the text filters and the DateTime
        /// filters pick the same rows.
        /// </summary>
        static readonly DateTime Day1 = new DateTime(2026, 3, 10, 9, 0, 0), Day2 = Day1.AddDays(1);

        static Device Save(string id, string user = null, string org = null, DateTime? calibrated = null)
        {
            var device = new Device { DeviceID = id, UserIdPkey = user, Organization = org, CalibrationDate = calibrated };
            Assert.True(DeviceManager.InsertOrUpdateDeviceDetails(device, 1));
            // The key is read back by DeviceID so that later lookups and updates by Pkey can use
            // it.
            device.Pkey = DeviceManager.GetDeviceByDeviceId(id);
            return device;
        }

        static DeviceQCData QC(string type, double value, DateTime date, string device = "qc1") => new DeviceQCData { DeviceID = device, QcType = type, OptionName = "G", Value = value, QcDate = date };

        [Fact]
        public void DevicesAreFoundByIdUserAndOrganization()
        {
            Save("dv1", "du1", "oA"); Save("dv2", "du1", "oB"); var device = Save("dv3", "du2", "oC");
            Assert.Equal("dv3", DeviceManager.GetDeviceByPkey(device.Pkey).DeviceID);
            Assert.Single(DeviceManager.GetAllDevicesByDeviceID("dv2"));
            Assert.Single(DeviceManager.GetGetAllDeviceDetailsByUserID("du1", "dv2"));
            Assert.Empty(DeviceManager.GetGetAllDeviceDetailsByUserID("du2", "dv2"));
            DeviceManager.ChangeDeviceStatus(new Device { DeviceID = "dv3", Status = 2 });
            Assert.Equal(2, DeviceManager.GetDeviceStatusByDeviceID("dv3").Status);
            Assert.Contains("dv3", DeviceManager.GetAllDevices().Select(d => d.DeviceID));
            Assert.Contains("oC", Column(DeviceManager.GetOrganizationList(), "Organization"));
            Assert.Equal(new[] { "dv1", "dv2" }, Column(DeviceManager.GetAllDeviceID("du1"), "DeviceID"));
            // Organizations go in as one comma-separated string. oA and oC give dv1 and dv3, but
            // not dv2, which is in oB.
            Assert.Equal(new[] { "dv1", "dv3" }, Column(DeviceManager.GetAllDeviceIDUsingOrganization("oA,oC"), "DeviceID"));
        }

        [Fact]
        public void IsnewOneInsertsAndAnyOtherValueUpdatesTheRowWithThatKey()
        {
            var device = Save("up1");
            device.Organization = "Moved";
            Assert.True(DeviceManager.InsertOrUpdateDeviceDetails(device, 2));
            Assert.Equal("Moved", Assert.Single(DeviceManager.GetAllDevicesByDeviceID("up1")).Organization);
            // An Isnew of 0 with a Pkey that matches no row updates nothing, so the call reports
            // false.
            Assert.False(DeviceManager.InsertOrUpdateDeviceDetails(new Device { Pkey = "none", DeviceID = "up2" }, 0));
        }

        [Fact]
        public void CalibrationDatesAreRecordedOnce()
        {
            var device = Save("cal1", calibrated: Day1); Save("cal2");
            device.CalibrationDate = Day2;
            // Saving the same new date twice adds only one history row. The list then holds
            // exactly Day2 then Day1, newest first.
            DeviceManager.InsertOrUpdateDeviceDetails(device, 0); DeviceManager.InsertOrUpdateDeviceDetails(device, 0);
            Assert.Equal(new[] { Day2, Day1 }, Column(DeviceManager.getCalibrationByDevice("cal1"), "CalibrationDate").Select(DateTime.Parse));
            Assert.Equal(Day2, DeviceManager.getLastCalibrationByDevice("cal1").CalibrationDate);
            // A device saved without a calibration date has no history, so its last calibration is
            // null.
            Assert.Null(DeviceManager.getLastCalibrationByDevice("cal2"));
            Assert.Equal(new[] { "cal1" }, DeviceManager.GetAllCalibrateDevices().Select(d => d.DeviceID).Where(d => d.StartsWith("cal")));
        }

        [Fact]
        public void DeviceResultsAndReportsKeepToTheirDevice()
        {
            Save("rp1", "ru1"); Save("rp2", "ru1"); Save("rp3", "ru2");
            Result("rp1", "Glucose", Day1); Result("rp1", "Glucose", Day1.AddHours(1), "Pass"); Result("rp1", "Urea", Day2); Result("rp3", "Glucose", Day1);
            Assert.Equal(3, DeviceManager.GetDeviceDataByID("rp1").Tables[0].Rows.Count);
            Assert.Equal(new[] { "Urea", "Glucose" }, Column(DeviceManager.GetDeviceDataByIDvr1("rp1").Tables[0], "TestName"));
            // Only the two results on Day1's date count; the Urea result on Day2 is left out.
            Assert.Equal(2, DeviceManager.GetDeviceDataByID_Date("rp1", Day1.Date).Tables[0].Rows.Count);
            Assert.Equal(2, DeviceManager.TestList("2026-03-10", "rp1", "Glucose").Tables[0].Rows.Count);
            // Report rows cover only ru1's devices: rp1 has three results and rp2 has none. rp3
            // belongs to ru2, so it gets no row.
            Assert.Equal(new[] { "3", "0" }, Column(DeviceManager.getCallectiveReport("ru1", "rp2,rp1,rp3"), "TestCount"));
            // Flag "0" keeps the given range, which holds the two Glucose results on Day1.
            Assert.Equal(new[] { "2" }, Column(DeviceManager.getCallectiveReportTest("rp1", "2026-03-10", "2026-03-10", "0"), "TestCount"));
        }

        [Fact]
        public void QualityControlReadingsAreStoredAndListed()
        {
            Assert.True(DeviceQcDataManager.InsertDeviceQcData(new() { QC("L1", 2, Day2), QC("L1", 1, Day1), QC("L1", 9, Day1, "qc2") }));
            Assert.True(DeviceQcDataManager.InsertDeviceQcData1(QC("L2", 3, Day1)));
            // Only qc1's L1 reading on Day1 matches. The Day2 reading and qc2's value of 9 are
            // excluded.
            Assert.Equal(new[] { "1" }, Column(DeviceQcDataManager.GetDeviceQcData("qc1", Day1.Date, "L1").Tables[0], "Value"));
            Assert.Equal(new[] { "3" }, Column(DeviceManager.QCList("2026-03-10", "qc1", "L2").Tables[0], "Value"));
            // Values come back in date order, and flag "0" keeps the range from Day1 to Day2.
            Assert.Equal(new[] { "1", "2" }, Column(DeviceManager.QCValueList("qc1", Day1, Day2, "L1", "G", "0").Tables[0], "Value"));
            Assert.Equal(new[] { "L1", "L2" }, Column(DeviceManager.GetAllQCTest("qc1").Tables[0], "QcType"));
        }

        [Fact]
        public void LastTenDaysReplacesTheGivenDates()
        {
            Result("ten1", "Urea", DateTime.Now.AddDays(-2)); Result("ten1", "Urea", DateTime.Now.AddDays(-20));
            // Flag "1" ignores the far-past range passed in and uses the last ten days instead. So
            // the result from two days ago counts and the one from twenty days ago does not.
            Assert.Equal(new[] { "1" }, Column(DeviceManager.getCallectiveReportTest("ten1", "2000-01-01", "2000-01-02", "1"), "TestCount"));
            DeviceQcDataManager.InsertDeviceQcData(new() { QC("L", 1, DateTime.Now.AddDays(-2), "ten1"), QC("L", 2, DateTime.Now.AddDays(-20), "ten1") });
            // QC values follow the same rule: the two-day-old reading is kept and the
            // twenty-day-old one is dropped, whatever dates are passed.
            Assert.Equal(new[] { "1" }, Column(DeviceManager.QCValueList("ten1", Day1, Day1, "L", "G", "1").Tables[0], "Value"));
        }

        [Fact]
        public void PhysicalLocationIsStored()
        {
            // BLL and BO both define DevicePhysicalLocation, so each use is qualified.
            Assert.True(BLL.DevicePhysicalLocation.InsertDevicePhysicalLocation(new BO.DevicePhysicalLocation { DeviceID = "loc1", Address = "Ward 4" }));
            Assert.Equal(new[] { "Ward 4" }, Column(DBHelper.Table("select Address from DevicePhysicalLocation", null), "Address"));
        }
    }
}
