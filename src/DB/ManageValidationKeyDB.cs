/*
 * Saves and looks up validation keys. A save replaces any row that clashes on a unique key, and
 * each lookup returns the first match or null.
 */
using eAccuster.BO;
namespace eAccuster.DB
{
    public static class ManageValidationKeyDB
    {
        public static bool InsertOrUpdateValidationKey(ManageValidationKey _Vkey) => DBHelper.Execute("insert or replace into ManageValidationKey values (@Pid, @MobileNo, @ValidationKey)", _Vkey) > 0;
        public static ManageValidationKey GetValidationKeyByPid(string Pid) => DBHelper.One<ManageValidationKey>("select * from ManageValidationKey where Pid = @Pid", new { Pid });
        public static ManageValidationKey GetValidationKeyByMobileNo(string MobileNo) => DBHelper.One<ManageValidationKey>("select * from ManageValidationKey where MobileNo = @MobileNo", new { MobileNo });
    }
}
