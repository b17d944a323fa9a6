/*
 * Lists operator-to-lab assignments and saves a collection of them through RelUserLabDB.
 */
using eAccuster.BO;
using eAccuster.BO.Collection;
using eAccuster.DB;
namespace eAccuster.BLL
{
    public class RelUserLabManager
    {
        public static RelUserLabCollection getAssignedOperator()
        {
            return RelUserLabDB.getAssignedOperator();
        }

        public static RelUserLabCollection GetOperatorListByLabId(string labid)
        {
            // Forwards to GetOperatorListByLabid, spelled with a lower-case id in the data layer.
            return RelUserLabDB.GetOperatorListByLabid(labid);
        }

        public static bool InsertOrUpdateRelUserLab(RelUserLabCollection _reluserLabcol)
        {
            // Forwards the whole collection to RelUserLabDB.InsertOrUpdateUserLab.
            return RelUserLabDB.InsertOrUpdateUserLab(_reluserLabcol);
        }
    }
}
