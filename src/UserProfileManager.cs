/*
 * Forwards user profile create, update, delete and lookup calls to UserProfileDB. The role listing
 * is paged: TotalRows is a ref argument the data layer can set, so callers can receive a total
 * count alongside one page. The per-user role lookup likewise returns RoleName through a ref
 * argument beside a list of strings.
 */
using System.Collections.Generic;
using eAccuster.BO;
using eAccuster.BO.Collection;
using eAccuster.DB;
namespace eAccuster.BLL
{
    public class UserProfileManager
    {
        public static bool InsertOrUpdateUserProfile(UserProfile _userp)
        {
            return UserProfileDB.InsertOrUpdateUserProfile(_userp);
        }

        /// <summary>
        /// Deletes a registered user by key string.
        /// </summary>
        public static bool DeleteRegisterUser(string UserPkey) 
        {
            return UserProfileDB.DeleteRegisterUser(UserPkey);
        }

        public static UserProfile GetUserInfoByUserId(string _user)
        {
            return UserProfileDB.GetUserInfoByUserId(_user);
        }

        public static UserProfileCollection GetAllUserInfo()
        {
            return UserProfileDB.GetAllUserInfo();
        }

        /// <summary>
        /// Search, PageNo and NoOfRecords are forwarded unchanged; no paging arithmetic happens
        /// here.
        /// </summary>
        public static UserProfileCollection GetAllUserInfoWithRole(ref long TotalRows, string Search, long PageNo, long NoOfRecords)
        {
            return UserProfileDB.GetAllUserInfoWithRole(ref TotalRows,Search,PageNo,NoOfRecords);
        }

        /// <summary>
        /// RoleName comes back through ref, while the returned list holds strings from the data
        /// layer.
        /// </summary>
        public static List<string> GetAllUserInfoWithRoleByUserId(string UserId,ref string RoleName)
        {
            return UserProfileDB.GetAllUserInfoWithRoleByUserId(UserId,ref RoleName);
        }

        public static bool UpdateUserProfile(UserProfile _userp)
        {
            return UserProfileDB.UpdateUserProfile(_userp);
        }

        /// <summary>
        /// Deletes by operatorkey through DeleteUserProfile, a separate data-layer call from
        /// DeleteRegisterUser above.
        /// </summary>
        public static bool DeleteUserProfile(string operatorkey)
        {
            return UserProfileDB.DeleteUserProfile(operatorkey);
        }
    }
}
