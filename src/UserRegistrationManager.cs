/*
 * Forwards user registration and mobile verification code calls to UserRegistrationDB. Users can
 * be read by mobile number or key, as a collection or a single object, and saved with a status
 * int; mobile codes can be saved, read by code or mobile number, or listed. BMI entries are
 * written from a UserRegistration object.
 */
using eAccuster.BO;
using eAccuster.BO.Collection;
using eAccuster.DB;
using System.Data.SqlClient;

namespace eAccuster.BLL
{
    public class UserRegistrationManager
    {
        /// <summary>
        /// A mobile number lookup that returns a collection rather than one user.
        /// </summary>
        public static UserRegistrationCollection GetUserInfoByMobileNo(string mobno)
        {
            return UserRegistrationDB.GetUserInfoByMobileNo(mobno);
        }

        public static bool InsertOrUpdateMobileCode(MobilCode _mbCode)
        {
            return UserRegistrationDB.InsertOrUpdateMobileCode(_mbCode);
        }

        public static MobilCode GetVerifyCode(string _mbCode)
        {
            return UserRegistrationDB.GetVerifyCode(_mbCode);
        }

        /// <summary>
        /// Three key lookups exist: this one returns a collection, while the next two return single
        /// UserRegistration objects from different data-layer calls.
        /// </summary>
        public static UserRegistrationCollection GetUserInfoByPkey(string _userid)
        {
            return UserRegistrationDB.GetUserInfoByPkey(_userid);
        }

        public static UserRegistration GetUserInfoServiceByPkey(string _userid)
        {
            return UserRegistrationDB.GetUserInfoServiceByPkey(_userid);
        }

        public static UserRegistration GetUserInfoByPkeyID(string UserPkey)
        {
            return UserRegistrationDB.GetUserInfoByPkeyID(UserPkey);
        }

        /// <summary>
        /// status is passed as given with the registration object.
        /// </summary>
        public static bool InsertOrUpdateUser(UserRegistration _userreg, int status)
        {
            return UserRegistrationDB.InsertOrUpdateUser(_userreg,status);
        }

        public static MobileCodeCollection GetAllMobileCode()
        {
            return UserRegistrationDB.GetAllMobileCode();
        }

        /// <summary>
        /// Returns a single MobilCode for the number, unlike GetAllMobileCode which lists all.
        /// </summary>
        public static MobilCode GetAllMobileCodeByMobileNo(string MobileNo)
        {
            return UserRegistrationDB.GetAllMobileCodeByMobileNo(MobileNo);
        }

        public static bool InsertBMIEntries(UserRegistration _user)
        {
            return UserRegistrationDB.InsertBMIEntries(_user);
 
        }
    }
}
