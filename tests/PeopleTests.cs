/*
 * Exercises operator profiles, registrations, mobile codes, sessions, validation keys, signatures,
 * logos and health reports through their BLL managers. Most tests save a value, save again under
 * the same key, and check that the second write replaced the first instead of adding a row.
 */
using System;
using System.Linq;
using eAccuster.BLL;
using eAccuster.BO;
using eAccuster.DB;
using Xunit;
namespace eAccuster.Tests
{
    public class PeopleTests
    {
        /// <summary>
        /// MobileNo is "98" followed by the id, so u1 gets 98u1.
        /// </summary>
        static void Profile(string id, string name, string mail) =>
            UserProfileManager.InsertOrUpdateUserProfile(new UserProfile { UserId = id, UserName = name, RoleName = "Operator", EmailId = mail, MobileNo = "98" + id });

        [Fact]
        public void OperatorProfilesAreSavedSearchedPagedAndDeleted()
        {
            // Saving u2 a second time replaces its name with the new one.
            Profile("u1", "Carol", "c@lab.test"); Profile("u2", "Anil", "a@lab.test"); Profile("u3", "Bela", "b@clinic.test"); Profile("u2", "Anil K", "a@lab.test");
            // The update writes every column, so u3's email and mobile, which are not set here,
            // become null.
            Assert.True(UserProfileManager.UpdateUserProfile(new UserProfile { UserId = "u3", UserName = "Bela", RoleName = "Pathologist" }));
            Assert.Equal("Pathologist", UserProfileManager.GetUserInfoByUserId("u3").RoleName);
            Assert.Contains("Anil K", UserProfileManager.GetAllUserInfo().Select(u => u.UserName));
            long total = 0;
            // lab.test matches u2 and u1 but not u3. In name order, page 2 of size 1 holds u1, and
            // the total counts both matches.
            Assert.Equal("Carol", Assert.Single(UserProfileManager.GetAllUserInfoWithRole(ref total, "lab.test", 2, 1)).UserName);
            Assert.Equal(2, total);
            string role = null;
            Assert.Equal(new[] { "u1", "Carol", "c@lab.test", "98u1" }, UserProfileManager.GetAllUserInfoWithRoleByUserId("u1", ref role));
            Assert.Equal("Operator", role);
            // An unknown id gives an empty list.
            Assert.Empty(UserProfileManager.GetAllUserInfoWithRoleByUserId("u9", ref role));
            Assert.True(UserProfileManager.DeleteUserProfile("u1"));
            Assert.Null(UserProfileManager.GetUserInfoByUserId("u1"));
        }

        [Fact]
        public void PeopleRegisterByMobile()
        {
            var person = new UserRegistration { Pkey = "r1", Name = "Devi", MobileNo = "7001", BMI = 25 };
            UserRegistrationManager.InsertOrUpdateUser(person, 1);
            UserRegistrationManager.InsertOrUpdateUser(new UserRegistration { Pkey = "r2", Name = "Eka" }, 1);
            // Status 2 is written onto person and replaces the r1 row.
            Assert.True(UserRegistrationManager.InsertOrUpdateUser(person, 2));
            Assert.Equal(2, UserRegistrationManager.GetUserInfoServiceByPkey("r1").Status);
            Assert.Equal("r1", Assert.Single(UserRegistrationManager.GetUserInfoByMobileNo("7001")).Pkey);
            Assert.Equal("Eka", Assert.Single(UserRegistrationManager.GetUserInfoByPkey("r2")).Name);
            Assert.True(UserRegistrationManager.InsertBMIEntries(person));
            // BMI comes back as a double, so 25 is compared as 25.0.
            Assert.Equal(25.0, DBHelper.Table("select BMI from BMIEntry where UserIdPkey = 'r1'", null).Rows[0][0]);
            // Deleting a registration goes through UserProfileManager but removes the
            // UserRegistration row.
            Assert.True(UserProfileManager.DeleteRegisterUser("r2"));
            Assert.Null(UserRegistrationManager.GetUserInfoByPkeyID("r2"));
        }

        [Fact]
        public void MobileCodesAreReplacedAndVerified()
        {
            UserRegistrationManager.InsertOrUpdateMobileCode(new MobilCode { MobileNo = "8001", Code = "1111" });
            // The second code replaces the first for 8001, so 1111 no longer verifies.
            Assert.True(UserRegistrationManager.InsertOrUpdateMobileCode(new MobilCode { MobileNo = "8001", Code = "2222" }));
            UserRegistrationManager.InsertOrUpdateMobileCode(new MobilCode { MobileNo = "8002", Code = "3333" });
            Assert.Equal("8001", UserRegistrationManager.GetVerifyCode("2222").MobileNo);
            Assert.Null(UserRegistrationManager.GetVerifyCode("1111"));
            Assert.Equal("3333", UserRegistrationManager.GetAllMobileCodeByMobileNo("8002").Code);
            // One row is kept per mobile number: 8001 and 8002.
            Assert.Equal(2, UserRegistrationManager.GetAllMobileCode().Count);
        }

        [Fact]
        public void SessionsMatchTheLatestToken()
        {
            SessionStatusManager.InsertOrUpdateSessionStatus(new SessionStatus { UserId = "s1", Token = "t1" }, 1);
            // An Isnew of 0 updates the s1 row with the new token.
            Assert.True(SessionStatusManager.InsertOrUpdateSessionStatus(new SessionStatus { UserId = "s1", Token = "t2" }, 0));
            Assert.Null(SessionStatusManager.GetSessionInformationByUserIdToken("s1", "t1"));
            Assert.NotNull(SessionStatusManager.GetSessionInformationByUserIdToken("s1", "t2"));
            Assert.Equal("t2", SessionStatusManager.GetSessionInformationByUserId("s1").Token);
        }

        [Fact]
        public void ValidationKeysAreFoundByPidAndMobile()
        {
            ManageValidationKeyManager.InsertOrUpdateValidationKey(new ManageValidationKey { Pid = "k1", ValidationKey = "old" });
            // The Pid is the same, so the key is replaced.
            Assert.True(ManageValidationKeyManager.InsertOrUpdateValidationKey(new ManageValidationKey { Pid = "k1", ValidationKey = "new" }));
            ManageValidationKeyManager.InsertOrUpdateValidationKey(new ManageValidationKey { Pid = "k2", MobileNo = "6002" });
            Assert.Equal("new", ManageValidationKeyManager.GetValidationKeyByPid("k1").ValidationKey);
            Assert.Equal("k2", ManageValidationKeyManager.GetValidationKeyByMobileNo("6002").Pid);
        }

        [Fact]
        public void SignaturesKeepTheirBytes()
        {
            Assert.True(PathologistSignatureManager.InsertOrUpdatePathologistSignature(new PathologistSignature { Pid = "g1", UserId = "doc1", Signature = new byte[] { 1, 0, 255 } }));
            PathologistSignatureManager.InsertOrUpdatePathologistSignature(new PathologistSignature { Pid = "g2", UserId = "doc2" });
            // Bytes 0 and 255 come back unchanged.
            Assert.Equal(new byte[] { 1, 0, 255 }, Assert.Single(PathologistSignatureManager.GetUserSignatureDetails("g1")).Signature);
            // A signature record with no bytes is still found by its user.
            Assert.Equal("g2", PathologistSignatureManager.GetSignatureStatusUserEvent("doc2").Pid);
        }

        [Fact]
        public void TheNewestLogoIsGiven()
        {
            Assert.True(OperatorLogoManager.InsertOperatorLogo(new OperatorLogo { LabId = "gL1", Logo = new byte[] { 1 } }));
            OperatorLogoManager.InsertOperatorLogo(new OperatorLogo { LabId = "gL1", Logo = new byte[] { 2 } });
            OperatorLogoManager.InsertOperatorLogo(new OperatorLogo { LabId = "gL2", Logo = new byte[] { 3 } });
            // The newest logo across all labs is gL2's.
            Assert.Equal(new byte[] { 3 }, OperatorLogoManager.GetOperatorLogo().Logo);
            // Per lab, the newer of gL1's two logos is returned.
            Assert.Equal(new byte[] { 2 }, OperatorLogoManager.GetReportLogo("gL1").Tables[0].Rows[0]["Logo"]);
        }

        [Fact]
        public void HealthReportsAreUpdatedByKey()
        {
            UserHealthReportManager.InsertOrUpdateHealthReportData(new UserHealthReport { Pkey = "h1", UserIdPkey = "p1", Result = "30" });
            Assert.True(UserHealthReportManager.InsertOrUpdateHealthReportData(new UserHealthReport { Pkey = "h1", UserIdPkey = "p1", Result = "31" }));
            // With no Pkey, a generated key makes a new row for p2, so p1 keeps a single report.
            UserHealthReportManager.InsertOrUpdateHealthReportData(new UserHealthReport { UserIdPkey = "p2", Result = "40" });
            Assert.Equal("31", Assert.Single(UserHealthReportManager.GetHealthReportBuUserId("p1")).Result);
        }
    }
}
