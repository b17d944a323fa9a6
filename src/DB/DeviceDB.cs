/*
 * Device queries, plus device-level views of results and QC readings, all run through DBHelper.
 * Saving a device also appends to DeviceCalibration when a calibration date is given. Date-range
 * reports share the InRange template, whose {0} is replaced by the date column before the SQL
 * runs. Other reads return Device objects or raw rows in a DataTable or a one-table DataSet.
 */
using System;
using System.Data;
using eAccuster.BO;
using eAccuster.BO.Collection;
namespace eAccuster.DB
{
    public static class DeviceDB
    {
        const string InRange = "(@Last10Days = '1' and {0} between datetime('now', 'localtime', '-10 days') and datetime('now', 'localtime') or @Last10Days is not '1' and date({0}) between date(@From) and date(@To))";
        /// <summary>
        /// Isnew 1 inserts and generates a 32-character hex Pkey when none is given; any other
        /// value updates the row with that Pkey. The trailing insert logs the calibration date only
        /// if the first statement changed a row and the date is not null.
        /// </summary>
        public static bool InsertOrUpdateEvent(Device _device, int Isnew) => DBHelper.Execute((Isnew == 1
            ? "insert into Device values (ifnull(@Pkey, lower(hex(randomblob(16)))), @DeviceID, @UserIdPkey, @Organization, @Status, @CalibrationDate);"
            : "update Device set DeviceID = @DeviceID, UserIdPkey = @UserIdPkey, Organization = @Organization, Status = @Status, CalibrationDate = @CalibrationDate where Pkey = @Pkey;")
            + "insert or ignore into DeviceCalibration select @DeviceID, @CalibrationDate where @CalibrationDate is not null and changes() > 0", _device) > 0;
        public static DeviceCollection GetAllDevices() => DBHelper.List<DeviceCollection, Device>("select * from Device order by DeviceID", null);
        public static DeviceCollection GetAllDevicesByDeviceID(string DeviceID) => DBHelper.List<DeviceCollection, Device>("select * from Device where DeviceID = @DeviceID", new { DeviceID });
        public static DeviceCollection GetGetAllDeviceDetailsByUserID(string UserIdPkey, string DeviceID) => DBHelper.List<DeviceCollection, Device>("select * from Device where UserIdPkey = @UserIdPkey and DeviceID = @DeviceID", new { UserIdPkey, DeviceID });
        public static bool ChangeDeviceStatus(Device _device) => DBHelper.Execute("update Device set Status = @Status where DeviceID = @DeviceID", _device) > 0;
        public static DeviceCollection GetAllCalibrateDevices() => DBHelper.List<DeviceCollection, Device>("select * from Device where CalibrationDate is not null order by DeviceID", null);
        public static Device GetDeviceStatusByDeviceID(string deviceid) => DBHelper.One<Device>("select * from Device where DeviceID = @deviceid", new { deviceid });
        /// <summary>
        /// Only Pkey is selected; returns null when no device has that DeviceID.
        /// </summary>
        public static string GetDeviceByDeviceId(string deviceid) => DBHelper.One<Device>("select Pkey from Device where DeviceID = @deviceid", new { deviceid })?.Pkey;
        public static DataSet GetDeviceDataByID(string deviceid) => DBHelper.DataSet("select * from ReadEmail where DeviceID = @deviceid order by TestDate desc", new { deviceid });
        /// <summary>
        /// Keeps only results whose ControlStatus is NULL or empty;
        /// ReadEmailDB.getDeviceControlStatusByDeviceId returns the other rows.
        /// </summary>
        public static DataSet GetDeviceDataByIDvr1(string deviceid) => DBHelper.DataSet("select * from ReadEmail where DeviceID = @deviceid and ifnull(ControlStatus, '') = '' order by TestDate desc", new { deviceid });
        /// <summary>
        /// Time must be a yyyy-MM-dd string, because it is compared as text with date(TestDate).
        /// </summary>
        public static DataSet TestList(string Time, string DeviceId, string Type) => DBHelper.DataSet("select * from ReadEmail where DeviceID = @DeviceId and date(TestDate) = @Time and TestName = @Type order by TestDate desc", new { Time, DeviceId, Type });
        public static DataSet QCValueList(string DeviceId, DateTime From, DateTime To, string QcType, string OptionName, string Last10Days) => DBHelper.DataSet(string.Format(
            "select QcDate, Value from DeviceQCData where DeviceID = @DeviceId and QcType = @QcType and OptionName = @OptionName and " + InRange + " order by QcDate", "QcDate"), new { DeviceId, From, To, QcType, OptionName, Last10Days });
        public static DataSet QCList(string Time, string DeviceId, string Type) => DBHelper.DataSet("select * from DeviceQCData where DeviceID = @DeviceId and date(QcDate) = @Time and QcType = @Type order by QcDate desc", new { Time, DeviceId, Type });
        public static DataSet GetAllQCTest(string DeviceId) => DBHelper.DataSet("select distinct QcType, OptionName from DeviceQCData where DeviceID = @DeviceId order by QcType, OptionName", new { DeviceId });
        public static DataSet GetDeviceDataByID_Date(string deviceid, DateTime Date) => DBHelper.DataSet("select * from ReadEmail where DeviceID = @deviceid and date(TestDate) = date(@Date) order by TestDate desc", new { deviceid, Date });
        public static Device GetDeviceByPkey(string pkey) => DBHelper.One<Device>("select * from Device where Pkey = @pkey", new { pkey });
        public static DataTable getCalibrationByDevice(string device) => DBHelper.Table("select * from DeviceCalibration where DeviceID = @device order by CalibrationDate desc", new { device });
        /// <summary>
        /// Returns the device row when its CalibrationDate is set, else null; the full history
        /// lives in DeviceCalibration.
        /// </summary>
        public static Device getLastCalibrationByDevice(string device) => DBHelper.One<Device>("select * from Device where DeviceID = @device and CalibrationDate is not null", new { device });
        public static DataTable GetOrganizationList() => DBHelper.Table("select distinct Organization from Device order by Organization", null);
        public static DataTable GetAllDeviceID(string UserID) => DBHelper.Table("select DeviceID from Device where UserIdPkey = @UserID order by DeviceID", new { UserID });
        /// <summary>
        /// Organizations is a comma-separated list matched by whole entries: for 'A,B', the string
        /// ',A,B,' contains ',B,', so Organization B matches. A space after a comma, as in 'A, B',
        /// stops B from matching, and a null list matches nothing.
        /// </summary>
        public static DataTable GetAllDeviceIDUsingOrganization(string Organizations) => DBHelper.Table("select DeviceID from Device where instr(',' || @Organizations || ',', ',' || Organization || ',') > 0 order by DeviceID", new { Organizations });
        /// <summary>
        /// The left join keeps listed devices that have no results, giving them TestCount 0
        /// (count(r.Pkey) skips NULLs) and a NULL LastTestDate. DeviceIDs is matched the same
        /// comma-separated way.
        /// </summary>
        public static DataTable getCallectiveReport(string UserId, string DeviceIDs) => DBHelper.Table(@"select d.DeviceID, count(r.Pkey) TestCount, max(r.TestDate) LastTestDate from Device d left join ReadEmail r on r.DeviceID = d.DeviceID
            where d.UserIdPkey = @UserId and instr(',' || @DeviceIDs || ',', ',' || d.DeviceID || ',') > 0 group by d.DeviceID order by d.DeviceID", new { UserId, DeviceIDs });
        /// <summary>
        /// DateFrom and DateTo are renamed From and To so InRange's parameters find them.
        /// </summary>
        public static DataTable getCallectiveReportTest(string DeviceId, string DateFrom, string DateTo, string Last10Days) => DBHelper.Table(string.Format(
            "select TestName, count(*) TestCount from ReadEmail where DeviceID = @DeviceId and " + InRange + " group by TestName order by TestName", "TestDate"), new { DeviceId, From = DateFrom, To = DateTo, Last10Days });
    }
}
