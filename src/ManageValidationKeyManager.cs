/*
 * Saves validation keys and reads one back by either Pid or mobile number, forwarding every call
 * to ManageValidationKeyDB.
 */
using eAccuster.BO;
using eAccuster.BO.Collection;
using eAccuster.DB;
namespace eAccuster.BLL
{
    public class ManageValidationKeyManager
    {
        public static bool InsertOrUpdateValidationKey(ManageValidationKey _Vkey)
        {
            return ManageValidationKeyDB.InsertOrUpdateValidationKey(_Vkey);
        }

        public static ManageValidationKey GetValidationKeyByPid(string Pid)
        {
            return ManageValidationKeyDB.GetValidationKeyByPid(Pid);
        }

        /// <summary>
        /// A second lookup path to the same ManageValidationKey type, keyed by mobile number
        /// instead of Pid.
        /// </summary>
        public static ManageValidationKey GetValidationKeyByMobileNo(string MobileNo)
        {
            return ManageValidationKeyDB.GetValidationKeyByMobileNo(MobileNo);
        }


    }
}
