/*
 * Reads a user's health reports as a collection and saves one report, forwarding both calls to
 * UserHealthReportDB.
 */
using eAccuster.BO;
using eAccuster.BO.Collection;
using eAccuster.DB;
namespace eAccuster.BLL
{
    public class UserHealthReportManager
    {
        public static UserHealthReportCollection GetHealthReportBuUserId(string _userid)
        {
            return UserHealthReportDB.GetHealthReportBuUserId(_userid);

        }
        public static bool InsertOrUpdateHealthReportData(UserHealthReport _userhealth)
        {
            return UserHealthReportDB.InsertOrUpdateHealthReportData(_userhealth);
        }
    }
}
