using System;
using System.Collections.Generic;
using System.Data;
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
        static readonly DateTime Day1 = new DateTime(2026, 3, 10, 9, 0, 0), Day2 = Day1.AddDays(1);

        static Device Save(string id, string user = "u0", string org = "Org", DateTime? calibrated = null)
        {
            var device = new Device { DeviceID = id, UserIdPkey = user, Organization = org, CalibrationDate = calibrated };
            Assert.True(DeviceManager.InsertOrUpdateDeviceDetails(device, 1));
            device.Pkey = DeviceManager.GetDeviceByDeviceId(id);
            return device;
        }

        [Fact]
        public void DevicesAreSavedAndFoundByIdUserAndOrganization()
        {
            Save("dv1", "du1", "dvOrgA"); Save("dv2", "du1", "dvOrgB"); var d3 = Save("dv3", "du2", "dvOrgC");
            Assert.Equal(d3.DeviceID, DeviceManager.GetDeviceByPkey(d3.Pkey).DeviceID);
            Assert.Equal("du1", Assert.Single(DeviceManager.GetAllDevicesByDeviceID("dv2")).UserIdPkey);
            Assert.Single(DeviceManager.GetGetAllDeviceDetailsByUserID("du1", "dv2"));
            Assert.Empty(DeviceManager.GetGetAllDeviceDetailsByUserID("du2", "dv2"));
            Assert.True(DeviceManager.ChangeDeviceStatus(new Device { DeviceID = "dv3", Status = 2 }));
            Assert.Equal(2, DeviceManager.GetDeviceStatusByDeviceID("dv3").Status);
            Assert.Contains("dv3", DeviceManager.GetAllDevices().Select(d => d.DeviceID));
            Assert.Contains("dvOrgC", Column(DeviceManager.GetOrganizationList(), "Organization"));
            Assert.Equal(new[] { "dv1", "dv2" }, Column(DeviceManager.GetAllDeviceID("du1"), "DeviceID"));
            Assert.Equal(new[] { "dv1", "dv3" }, Column(DeviceManager.GetAllDeviceIDUsingOrganization("dvOrgA,dvOrgC"), "DeviceID"));
        }

        [Fact]
        public void IsnewOneInsertsAndAnyOtherValueUpdatesTheRowWithThatKey()
        {
            var device = Save("up1");
            device.Organization = "Moved";
            Assert.True(DeviceManager.InsertOrUpdateDeviceDetails(device, 0));
            device.Status = 1;
            Assert.True(DeviceManager.InsertOrUpdateDeviceDetails(device, 2));
            var saved = Assert.Single(DeviceManager.GetAllDevicesByDeviceID("up1"));
            Assert.Equal(("Moved", 1), (saved.Organization, saved.Status));
            Assert.False(DeviceManager.InsertOrUpdateDeviceDetails(new Device { Pkey = "none", DeviceID = "up2" }, 0));
            Assert.Empty(DeviceManager.GetAllDevicesByDeviceID("up2"));

            Result("up1", "Urea", Day1, result: 3);
            var row = DeviceManager.GetDeviceDataByID("up1").Tables[0].Rows[0];
            var sample = new ReadEmail { Pkey = (string)row["Pkey"], DeviceID = "up1", SampleID = "s1", TestName = "Urea", Result = 4, TestDate = Day1 };
            Assert.True(ReadEmailManager.InsertOrUpdateEmailSamples(sample, 0));
            Assert.Equal(new[] { "4" }, Column(DeviceManager.GetDeviceDataByID("up1").Tables[0], "Result"));
        }

        [Fact]
        public void CalibrationDatesAreRecordedOnce()
        {
            var device = Save("cal1", calibrated: Day1); Save("cal2");
            device.CalibrationDate = Day2;
            Assert.True(DeviceManager.InsertOrUpdateDeviceDetails(device, 0));
            Assert.True(DeviceManager.InsertOrUpdateDeviceDetails(device, 0));
            Assert.Equal(2, DeviceManager.getCalibrationByDevice("cal1").Rows.Count);
            Assert.Equal(Day2, DateTime.Parse((string)DeviceManager.getCalibrationByDevice("cal1").Rows[0]["CalibrationDate"]));
            Assert.Equal(Day2, DeviceManager.getLastCalibrationByDevice("cal1").CalibrationDate);
            Assert.Null(DeviceManager.getLastCalibrationByDevice("cal2"));
            var calibrated = DeviceManager.GetAllCalibrateDevices().Select(d => d.DeviceID).ToList();
            Assert.Contains("cal1", calibrated);
            Assert.DoesNotContain("cal2", calibrated);
        }

        [Fact]
        public void DeviceResultsAndReportsKeepToTheirDevice()
        {
            Save("rp1", "ru1"); Save("rp2", "ru1"); Save("rp3", "ru2"); Save("rp4", "ru1");
            Result("rp1", "Glucose", Day1); Result("rp1", "Glucose", Day1.AddHours(1), "Pass"); Result("rp1", "Urea", Day2);
            Result("rp2", "Glucose", Day1); Result("rp3", "Glucose", Day1);
            Assert.Equal(3, DeviceManager.GetDeviceDataByID("rp1").Tables[0].Rows.Count);
            Assert.Equal(new[] { "Urea", "Glucose" }, Column(DeviceManager.GetDeviceDataByIDvr1("rp1").Tables[0], "TestName"));
            Assert.Equal(2, DeviceManager.GetDeviceDataByID_Date("rp1", Day1.Date).Tables[0].Rows.Count);
            Assert.Equal(2, DeviceManager.TestList("2026-03-10", "rp1", "Glucose").Tables[0].Rows.Count);
            Assert.Empty(DeviceManager.TestList("2026-03-10", "rp1", "Urea").Tables[0].Rows);
            var report = DeviceManager.getCallectiveReport("ru1", "rp4,rp1,rp3");
            Assert.Equal(new[] { "rp1", "rp4" }, Column(report, "DeviceID"));
            Assert.Equal(new[] { "3", "0" }, Column(report, "TestCount"));
            var tests = DeviceManager.getCallectiveReportTest("rp1", "2026-03-10", "2026-03-10", "0");
            Assert.Equal(new[] { "Glucose" }, Column(tests, "TestName"));
            Assert.Equal(new[] { "2" }, Column(tests, "TestCount"));
        }

        [Fact]
        public void QualityControlReadingsAreStoredAndListed()
        {
            Assert.True(DeviceQcDataManager.InsertDeviceQcData(new List<DeviceQCData> {
                new DeviceQCData { DeviceID = "qc1", QcType = "Level1", OptionName = "Glucose", Value = 2, QcDate = Day2 },
                new DeviceQCData { DeviceID = "qc1", QcType = "Level1", OptionName = "Glucose", Value = 1, QcDate = Day1 },
                new DeviceQCData { DeviceID = "qc2", QcType = "Level1", OptionName = "Glucose", Value = 9, QcDate = Day1 } }));
            Assert.True(DeviceQcDataManager.InsertDeviceQcData1(new DeviceQCData { DeviceID = "qc1", QcType = "Level2", OptionName = "Urea", Value = 3, QcDate = Day1 }));
            Assert.Equal(new[] { "1" }, Column(DeviceQcDataManager.GetDeviceQcData("qc1", Day1.Date, "Level1").Tables[0], "Value"));
            Assert.Equal(new[] { "3" }, Column(DeviceManager.QCList("2026-03-10", "qc1", "Level2").Tables[0], "Value"));
            Assert.Equal(new[] { "1", "2" }, Column(DeviceManager.QCValueList("qc1", Day1, Day2, "Level1", "Glucose", "0").Tables[0], "Value"));
            Assert.Equal(new[] { "Level1", "Level2" }, Column(DeviceManager.GetAllQCTest("qc1").Tables[0], "QcType"));
        }

        [Fact]
        public void LastTenDaysReplacesTheGivenDates()
        {
            Result("ten1", "Glucose", DateTime.Now.AddDays(-2)); Result("ten1", "Glucose", DateTime.Now.AddDays(-20));
            Assert.Equal(new[] { "1" }, Column(DeviceManager.getCallectiveReportTest("ten1", "2000-01-01", "2000-01-02", "1"), "TestCount"));
            Assert.Equal(new[] { "2" }, Column(DeviceManager.getCallectiveReportTest("ten1", "2000-01-01", "2099-01-01", "0"), "TestCount"));
            DeviceQcDataManager.InsertDeviceQcData1(new DeviceQCData { DeviceID = "ten1", QcType = "L", OptionName = "G", Value = 1, QcDate = DateTime.Now.AddDays(-2) });
            DeviceQcDataManager.InsertDeviceQcData1(new DeviceQCData { DeviceID = "ten1", QcType = "L", OptionName = "G", Value = 2, QcDate = DateTime.Now.AddDays(-20) });
            Assert.Equal(new[] { "1" }, Column(DeviceManager.QCValueList("ten1", Day1, Day1, "L", "G", "1").Tables[0], "Value"));
            Assert.Empty(DeviceManager.QCValueList("ten1", Day1, Day1, "L", "G", "0").Tables[0].Rows);
        }

        [Fact]
        public void PhysicalLocationIsStored()
        {
            Assert.True(BLL.DevicePhysicalLocation.InsertDevicePhysicalLocation(new BO.DevicePhysicalLocation { DeviceID = "loc1", Latitude = "27.7", Longitude = "85.3", Address = "Ward 4", RecordedOn = Day1 }));
            Assert.Equal(new[] { "Ward 4" }, Column(DBHelper.Table("select Address from DevicePhysicalLocation where DeviceID = 'loc1'", null), "Address"));
        }
    }
}
