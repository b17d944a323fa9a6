/*
 * Reads and writes operator profiles in UserProfile and searches them by name, email or mobile
 * number. The paged search runs two queries with the same filter and arguments: one counts all
 * matches and one fetches a single page.
 */
using System.Collections.Generic;
using eAccuster.BO;
using eAccuster.BO.Collection;
namespace eAccuster.DB
{
    public static class UserProfileDB
    {
        /// <summary>
        /// || builds the pattern %Search% for each column. A null Search makes every pattern null,
        /// so nothing matches.
        /// </summary>
        const string Matching = "from UserProfile where UserName like '%' || @Search || '%' or EmailId like '%' || @Search || '%' or MobileNo like '%' || @Search || '%'";
        /// <summary>
        /// insert or replace overwrites a profile saved again under the same UserId.
        /// </summary>
        public static bool InsertOrUpdateUserProfile(UserProfile _userp) => DBHelper.Execute("insert or replace into UserProfile values (@UserId, @UserName, @RoleName, @EmailId, @MobileNo)", _userp) > 0;
        public static bool UpdateUserProfile(UserProfile _userp) => DBHelper.Execute("update UserProfile set UserName = @UserName, RoleName = @RoleName, EmailId = @EmailId, MobileNo = @MobileNo where UserId = @UserId", _userp) > 0;
        public static bool DeleteUserProfile(string UserId) => DBHelper.Execute("delete from UserProfile where UserId = @UserId", new { UserId }) > 0;
        public static bool DeleteRegisterUser(string Pkey) => DBHelper.Execute("delete from UserRegistration where Pkey = @Pkey", new { Pkey }) > 0;
        public static UserProfile GetUserInfoByUserId(string UserId) => DBHelper.One<UserProfile>("select * from UserProfile where UserId = @UserId", new { UserId });
        public static UserProfileCollection GetAllUserInfo() => DBHelper.List<UserProfileCollection, UserProfile>("select * from UserProfile order by UserName", null);

        public static UserProfileCollection GetAllUserInfoWithRole(ref long TotalRows, string Search, long PageNo, long NoOfRecords)
        {
            var args = new { Search, PageNo, NoOfRecords };
            // The count uses the same filter with no limit, so TotalRows covers every match, not
            // just the page.
            TotalRows = (long)DBHelper.Table("select count(*) " + Matching, args).Rows[0][0];
            // Page 2 with 1 record gives offset (2 - 1) * 1 = 1, which skips the first match.
            return DBHelper.List<UserProfileCollection, UserProfile>("select * " + Matching + " order by UserName limit @NoOfRecords offset (@PageNo - 1) * @NoOfRecords", args);
        }

        /// <summary>
        /// Returns id, name, email and mobile in that order, and the role through RoleName. An
        /// unknown id returns an empty list and leaves RoleName as it was.
        /// </summary>
        public static List<string> GetAllUserInfoWithRoleByUserId(string UserId, ref string RoleName)
        {
            var user = GetUserInfoByUserId(UserId);
            if (user == null) return new List<string>();
            RoleName = user.RoleName;
            return new List<string> { user.UserId, user.UserName, user.EmailId, user.MobileNo };
        }
    }
}
