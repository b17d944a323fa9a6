/*
 * Data holder for a user's login session: token, numeric status and login time.
 */
using System;
namespace eAccuster.BO
{
    public class SessionStatus
    {
        public string UserId { get; set; }
        public string Token { get; set; }
        public int Status { get; set; }
        public DateTime LoginTime { get; set; }
    }
}
