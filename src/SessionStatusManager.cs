/*
 * Saves session status and reads it back through SessionStatusDB, either by user id and token
 * together or by user id alone.
 */
using eAccuster.BO;
using eAccuster.BO.Collection;
using eAccuster.DB;
namespace eAccuster.BLL
{
    public class SessionStatusManager
    {
        /// <summary>
        /// Isnew is passed unchanged as an int with the status object.
        /// </summary>
        public static bool InsertOrUpdateSessionStatus(SessionStatus _SS , int Isnew)
        {
            return SessionStatusDB.InsertOrUpdateSessionStatus(_SS, Isnew);
        }

        public static SessionStatus GetSessionInformationByUserIdToken(string UserId, string token)
        {
            return SessionStatusDB.GetSessionInformationByUserIdToken(UserId,token);
        }

        public static SessionStatus GetSessionInformationByUserId(string UserId)
        {
            return SessionStatusDB.GetSessionInformationByUserId(UserId);
        }

    }
}
