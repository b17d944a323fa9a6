/*
 * Stores test results per person and lists them in ReportDate order.
 */
using eAccuster.BO;
using eAccuster.BO.Collection;
namespace eAccuster.DB
{
    public static class UserHealthReportDB
    {
        public static UserHealthReportCollection GetHealthReportBuUserId(string UserIdPkey) => DBHelper.List<UserHealthReportCollection, UserHealthReport>("select * from UserHealthReport where UserIdPkey = @UserIdPkey order by ReportDate", new { UserIdPkey });
        /// <summary>
        /// A null Pkey gets a fresh random 32-character hex key, so each such save adds a row. A
        /// known Pkey replaces that row.
        /// </summary>
        public static bool InsertOrUpdateHealthReportData(UserHealthReport _userhealth) => DBHelper.Execute("insert or replace into UserHealthReport values (ifnull(@Pkey, lower(hex(randomblob(16)))), @UserIdPkey, @TestName, @Result, @ReportDate)", _userhealth) > 0;
    }
}
