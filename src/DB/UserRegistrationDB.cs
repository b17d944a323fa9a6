/*
 * Saves registered people, their BMI history and one verification code per mobile number, and
 * looks these up by key, mobile number or code. UserRegistration and MobileCode writes use insert
 * or replace; BMIEntry only gains rows.
 */
using eAccuster.BO;
using eAccuster.BO.Collection;
namespace eAccuster.DB
{
    public static class UserRegistrationDB
    {
        /// <summary>
        /// One query serves three lookups. GetUserInfoByPkey wraps the match in a collection; the
        /// other two return the row itself.
        /// </summary>
        const string ByPkey = "select * from UserRegistration where Pkey = @Pkey";
        public static UserRegistrationCollection GetUserInfoByMobileNo(string MobileNo) => DBHelper.List<UserRegistrationCollection, UserRegistration>("select * from UserRegistration where MobileNo = @MobileNo order by Name", new { MobileNo });
        public static UserRegistrationCollection GetUserInfoByPkey(string Pkey) => DBHelper.List<UserRegistrationCollection, UserRegistration>(ByPkey, new { Pkey });
        public static UserRegistration GetUserInfoServiceByPkey(string Pkey) => DBHelper.One<UserRegistration>(ByPkey, new { Pkey });
        public static UserRegistration GetUserInfoByPkeyID(string Pkey) => DBHelper.One<UserRegistration>(ByPkey, new { Pkey });

        public static bool InsertOrUpdateUser(UserRegistration _userreg, int status)
        {
            // Status is written onto the caller's object before the save, so the passed value
            // replaces any Status it held.
            _userreg.Status = status;
            return DBHelper.Execute("insert or replace into UserRegistration values (ifnull(@Pkey, lower(hex(randomblob(16)))), @Name, @MobileNo, @EmailId, @Status, @Height, @Weight, @BMI)", _userreg) > 0;
        }

        /// <summary>
        /// Each call appends a row keyed by the person's Pkey and stamped with the database's local
        /// time, so repeated calls build a history.
        /// </summary>
        public static bool InsertBMIEntries(UserRegistration _user) => DBHelper.Execute("insert into BMIEntry values (@Pkey, @Height, @Weight, @BMI, datetime('now', 'localtime'))", _user) > 0;
        /// <summary>
        /// The tests expect one code per mobile number: saving a second code for the same number
        /// removes the first.
        /// </summary>
        public static bool InsertOrUpdateMobileCode(MobilCode _mbCode) => DBHelper.Execute("insert or replace into MobileCode values (@MobileNo, @Code, @CreatedOn)", _mbCode) > 0;
        public static MobilCode GetVerifyCode(string Code) => DBHelper.One<MobilCode>("select * from MobileCode where Code = @Code", new { Code });
        public static MobileCodeCollection GetAllMobileCode() => DBHelper.List<MobileCodeCollection, MobilCode>("select * from MobileCode order by MobileNo", null);
        public static MobilCode GetAllMobileCodeByMobileNo(string MobileNo) => DBHelper.One<MobilCode>("select * from MobileCode where MobileNo = @MobileNo", new { MobileNo });
    }
}
