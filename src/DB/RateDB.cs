/*
 * Keeps per-device test rates in TestRate and serves device and test lists for picking them.
 */
using eAccuster.BO;
using eAccuster.BO.Collection;
namespace eAccuster.DB
{
    public static class RateDB
    {
        public static bool InsertOrUpdateTestRates(Rate _rate) => DBHelper.Execute("insert or replace into TestRate values (@DeviceID, @TestName, @Amount)", _rate) > 0;
        /// <summary>
        /// Only DeviceID is selected, so each Rate comes back with TestName null and Amount 0.
        /// </summary>
        public static RateCollection getAllDevices() => DBHelper.List<RateCollection, Rate>("select DeviceID from Device order by DeviceID", null);
        /// <summary>
        /// Only TestName is selected, so DeviceID stays null.
        /// </summary>
        public static RateCollection getAllTestNames() => DBHelper.List<RateCollection, Rate>("select TestName from HSMaterData order by TestName", null);
        public static LabRateCollection getAllTestRateByLabID(string labid) => DBHelper.List<LabRateCollection, LabRate>("select * from LabRate where LabId = @labid order by TestName", new { labid });
        /// <summary>
        /// Finds the rate for the test run on that device under that SampleID. If the sample has
        /// several tests, the first matching row is returned; returns null when none has a rate.
        /// </summary>
        public static Rate GetTestRateBySampleId(string deviceid, string sampleid) => DBHelper.One<Rate>(@"select t.* from TestRate t join ReadEmail r on r.DeviceID = t.DeviceID and r.TestName = t.TestName
            where r.DeviceID = @deviceid and r.SampleID = @sampleid", new { deviceid, sampleid });
    }
}
