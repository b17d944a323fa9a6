/*
 * Saves pathologist signatures and reads them back through PathologistSignatureDB, either as one
 * status object for a user id or as a collection for a pid.
 */
using eAccuster.BO;
using eAccuster.BO.Collection;
using eAccuster.DB;
namespace eAccuster.BLL
{
    public class PathologistSignatureManager
    {
        public static bool InsertOrUpdatePathologistSignature(PathologistSignature _psign)
        {
            return PathologistSignatureDB.InsertOrUpdatePathologistSignature(_psign);
        }

        public static PathologistSignature GetSignatureStatusUserEvent(string UserId)
        {
            return PathologistSignatureDB.GetSignatureStatusUserEvent(UserId);
        }

        /// <summary>
        /// Returns a collection rather than one object, unlike the status lookup above.
        /// </summary>
        public static PathologistSignatureCollection GetUserSignatureDetails(string pid)
        {
            return PathologistSignatureDB.GetUserSignatureDetails(pid);
        }
    }
}
