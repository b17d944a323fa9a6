/*
 * Assigns a list of lab ids to one user in a single data-layer call, returning its success flag.
 */
using System.Collections.Generic;
using eAccuster.BO;
using eAccuster.BO.Collection;
using eAccuster.DB;
namespace eAccuster.BLL
{
    public class tblLabsAssignToUsersManager
    {
        public static bool AssignLabsToUser(List<string> LabIDs, string UserIdPkey)
        {
            return tblLabsAssignToUsersDB.AssignLabsToUser(LabIDs, UserIdPkey);
        }
    }
}
