/*
 * Stores test results for devices and builds per-test counts and statistics from them. Queries are
 * put together from fragments: Compare and Count start a per-device select, a date filter may
 * follow Count's trailing and, and ByTest groups and sorts by TestName. AfterTopup limits rows to
 * those after the device's TopupDate in DeviceBalance.
 */
using System.Data;
using eAccuster.BO;
using eAccuster.BO.Collection;
namespace eAccuster.DB
{
    public static class ReadEmailDB
    {
        const string Compare = "select TestName, count(*) TestCount, min(Result) MinResult, max(Result) MaxResult, avg(Result) AvgResult from ReadEmail where DeviceID = @deviceid";
        const string Count = "select TestName, count(*) TestCount from ReadEmail where DeviceID = @deviceID and ";
        const string ByTest = " group by TestName order by TestName";
        /// <summary>
        /// With no DeviceBalance row, ifnull yields '' and every stored TestDate sorts after it, so
        /// all results count. Dates are compared as text: a top-up at 10:00 with tests at 09:00 and
        /// 11:00 leaves one.
        /// </summary>
        const string AfterTopup = "from ReadEmail where DeviceID = @deviceid and TestDate > ifnull((select TopupDate from DeviceBalance where DeviceID = @deviceid), '')";
        public static bool InsertOrUpdateEmailSamples(ReadEmail _readmail, int isNew) => DBHelper.Execute(isNew == 1
            ? "insert into ReadEmail values (ifnull(@Pkey, lower(hex(randomblob(16)))), @DeviceID, @SampleID, @TestName, @Result, @ControlStatus, @TestDate)"
            : "update ReadEmail set DeviceID = @DeviceID, SampleID = @SampleID, TestName = @TestName, Result = @Result, ControlStatus = @ControlStatus, TestDate = @TestDate where Pkey = @Pkey", _readmail) > 0;
        public static DataTable getDeviceControlStatusByDeviceId(string deviceid) => DBHelper.Table("select * from ReadEmail where DeviceID = @deviceid and ifnull(ControlStatus, '') <> '' order by TestDate desc", new { deviceid });
        /// <summary>
        /// Deletes every stored address first, so only the latest pair remains.
        /// </summary>
        public static bool insertOrUpdateEmailAdd(string email, string password) => DBHelper.Execute("delete from EmailAddress; insert into EmailAddress values (@email, @password)", new { email, password }) > 0;
        public static DataTable getEmailAddress() => DBHelper.Table("select * from EmailAddress", null);
        /// <summary>
        /// date must be yyyy-MM-dd to equal date(TestDate); one Glucose and one Urea result on that
        /// day give two rows, each with TestCount 1.
        /// </summary>
        public static DataTable getTestCountByDate(string deviceID, string date) => DBHelper.Table(Count + "date(TestDate) = @date" + ByTest, new { deviceID, date });
        public static DataTable getTestCountByMonth(string deviceID, string month) => DBHelper.Table(Count + "strftime('%Y-%m', TestDate) = @month" + ByTest, new { deviceID, month });
        public static DataTable CompareResultsByDeviceID(string deviceid) => DBHelper.Table(Compare + ByTest, new { deviceid });
        public static DataTable CompareResultsByMonth(string deviceid, string month) => DBHelper.Table(Compare + " and strftime('%Y-%m', TestDate) = @month" + ByTest, new { deviceid, month });
        /// <summary>
        /// Parameters bind by name, so fromDate is always the lower bound whatever the argument
        /// order; a from later than to returns no rows.
        /// </summary>
        public static DataTable getTestCountByToFromDate(string deviceID, string toDate, string fromDate) => DBHelper.Table(Count + "date(TestDate) between @fromDate and @toDate" + ByTest, new { deviceID, toDate, fromDate });
        /// <summary>
        /// An aggregate without group by yields exactly one row, so this never returns null;
        /// DeviceID echoes the argument and UsedCredit is 0 when no row qualifies.
        /// </summary>
        public static ReadEmail getUsedCreditDetailsByDeviceId(string deviceid) => DBHelper.One<ReadEmail>("select @deviceid DeviceID, count(*) UsedCredit " + AfterTopup, new { deviceid });
        public static DataTable getDeviceTestDetailsAfterTopup(string deviceid) => DBHelper.Table("select * " + AfterTopup + " order by TestDate desc", new { deviceid });
        public static ReadEmailCollection GetDateWiseTestBySampleId(string device, string sample) => DBHelper.List<ReadEmailCollection, ReadEmail>("select * from ReadEmail where DeviceID = @device and SampleID = @sample order by TestDate", new { device, sample });
    }
}
