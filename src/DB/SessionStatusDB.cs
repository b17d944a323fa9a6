/*
 * Keeps a session row per user with its token, status and login time. Reads it back either by user
 * alone or by user and token.
 */
using eAccuster.BO;
namespace eAccuster.DB
{
    public static class SessionStatusDB
    {
        /// <summary>
        /// An Isnew of 1 inserts; any other value updates the row with that UserId. After a new
        /// token is saved, a lookup with the old token finds nothing.
        /// </summary>
        public static bool InsertOrUpdateSessionStatus(SessionStatus _SS, int Isnew) => DBHelper.Execute(Isnew == 1
            ? "insert into SessionStatus values (@UserId, @Token, @Status, @LoginTime)"
            : "update SessionStatus set Token = @Token, Status = @Status, LoginTime = @LoginTime where UserId = @UserId", _SS) > 0;
        public static SessionStatus GetSessionInformationByUserIdToken(string UserId, string Token) => DBHelper.One<SessionStatus>("select * from SessionStatus where UserId = @UserId and Token = @Token", new { UserId, Token });
        public static SessionStatus GetSessionInformationByUserId(string UserId) => DBHelper.One<SessionStatus>("select * from SessionStatus where UserId = @UserId", new { UserId });
    }
}
