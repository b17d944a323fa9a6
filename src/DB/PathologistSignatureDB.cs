/*
 * Saves pathologist signatures and reads them by user or by Pid.
 */
using eAccuster.BO;
using eAccuster.BO.Collection;
namespace eAccuster.DB
{
    public static class PathologistSignatureDB
    {
        /// <summary>
        /// Insert or replace means a row clashing on a unique key is replaced rather than making
        /// the insert fail.
        /// </summary>
        public static bool InsertOrUpdatePathologistSignature(PathologistSignature _psign) => DBHelper.Execute("insert or replace into PathologistSignature values (@Pid, @UserId, @Signature, @Status)", _psign) > 0;
        /// <summary>
        /// Returns the first row for the user, or null.
        /// </summary>
        public static PathologistSignature GetSignatureStatusUserEvent(string UserId) => DBHelper.One<PathologistSignature>("select * from PathologistSignature where UserId = @UserId", new { UserId });
        /// <summary>
        /// Returns an empty list when no row has that Pid.
        /// </summary>
        public static PathologistSignatureCollection GetUserSignatureDetails(string Pid) => DBHelper.List<PathologistSignatureCollection, PathologistSignature>("select * from PathologistSignature where Pid = @Pid", new { Pid });
    }
}
