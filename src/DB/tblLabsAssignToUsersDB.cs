/*
 * Replaces the whole set of labs an operator holds in RelUserLab with the given list.
 */
using System.Collections.Generic;
using System.Linq;
using eAccuster.BO;
namespace eAccuster.DB
{
    public static class tblLabsAssignToUsersDB
    {
        /// <summary>
        /// The prepended null item runs only the delete, which clears the old labs. Every later
        /// item runs only the insert.
        /// </summary>
        public static bool AssignLabsToUser(List<string> LabIDs, string UserIdPkey) => DBHelper.ExecuteAll(
            "delete from RelUserLab where UserIdPkey = @UserIdPkey and @LabId is null; insert or ignore into RelUserLab select @UserIdPkey, @LabId where @LabId is not null",
            LabIDs.Prepend(null).Select(LabId => new { UserIdPkey, LabId })) > 0;
    }
}
