/*
 * Data holder for a user's account details: name, role, email and mobile number.
 */
namespace eAccuster.BO
{
    public class UserProfile
    {
        public string UserId { get; set; }
        public string UserName { get; set; }
        public string RoleName { get; set; }
        public string EmailId { get; set; }
        public string MobileNo { get; set; }
    }
}
