/*
 * Lists labs and maintains their revenue types and per-test rates through DBHelper.
 */
using eAccuster.BO;
using eAccuster.BO.Collection;
namespace eAccuster.DB
{
    public static class LabDB
    {
        public static LabCollection GetAllLabs() => DBHelper.List<LabCollection, Lab>("select * from Lab order by LabName", null);
        /// <summary>
        /// isnew 1 inserts; any other value updates the row for LabId.
        /// </summary>
        public static bool InsertOrUpdateLabRevenue(LabRevenueType _lrt, int isnew) => DBHelper.Execute(isnew == 1
            ? "insert into LabRevenueType values (@LabId, @RevenueType, @RevenueValue)"
            : "update LabRevenueType set RevenueType = @RevenueType, RevenueValue = @RevenueValue where LabId = @LabId", _lrt) > 0;
        /// <summary>
        /// Deletes every rate of the lab; returns false when it had none.
        /// </summary>
        public static bool DeleteLabRate(string labid, int isnew) => DBHelper.Execute("delete from LabRate where LabId = @labid", new { labid }) > 0;
        /// <summary>
        /// Runs in one transaction. The update path touches only existing LabId and TestName pairs,
        /// so a missing pair changes nothing. Returns true if any row changed.
        /// </summary>
        public static bool InsertOrUpdateLabRate(LabRateCollection _lrcol, int isnew) => DBHelper.ExecuteAll(isnew == 1
            ? "insert into LabRate values (@LabId, @TestName, @Rate)"
            : "update LabRate set Rate = @Rate where LabId = @LabId and TestName = @TestName", _lrcol) > 0;
        public static bool UpdatelabdetregByRevenue(LabRevenueType _lrt) => DBHelper.Execute("update Lab set RevenueType = @RevenueType where LabId = @LabId", _lrt) > 0;
    }
}
