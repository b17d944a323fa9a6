/*
 * Forwards lab listing and lab revenue and rate writes to LabDB, each returning the data layer's
 * result unchanged.
 */
using eAccuster.BO;
using eAccuster.BO.Collection;
using eAccuster.DB;
namespace eAccuster.BLL
{
    public class LabManager
    {
       public static LabCollection GetAllLabs()
        {
            return LabDB.GetAllLabs();
        }

       public static bool InsertOrUpdateLabRevenue(LabRevenueType _lrt, int isnew)
       {
           return LabDB.InsertOrUpdateLabRevenue(_lrt, isnew);
       }
       /// <summary>
       /// isnew is forwarded to the delete call too, exactly as given.
       /// </summary>
       public static bool DeleteLabRate(string labid, int isnew)
       {
           return LabDB.DeleteLabRate(labid, isnew);
       }
        /// <summary>
        /// The whole rate collection is handed over in one call rather than one rate at a time.
        /// </summary>
        public static bool InsertOrUpdateLabRate(LabRateCollection _lrcol, int isnew)
       {
           return LabDB.InsertOrUpdateLabRate(_lrcol,isnew);
       }

       /// <summary>
       /// Takes the same LabRevenueType object as the revenue save, but without an isnew flag.
       /// </summary>
       public static bool UpdatelabdetregByRevenue(LabRevenueType _lrt)
       {
           return LabDB.UpdatelabdetregByRevenue(_lrt);
       }
    }
}
