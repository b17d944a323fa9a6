/*
 * Assigns operators to labs in RelUserLab and lists the assignments with each operator's UserName
 * from UserProfile, sorted by that name.
 */
using eAccuster.BO;
using eAccuster.BO.Collection;
namespace eAccuster.DB
{
    public static class RelUserLabDB
    {
        const string WithUserName = "select r.*, p.UserName from RelUserLab r left join UserProfile p on p.UserId = r.UserIdPkey ";
        public static RelUserLabCollection getAssignedOperator() => DBHelper.List<RelUserLabCollection, RelUserLab>(WithUserName + "order by p.UserName", null);
        public static RelUserLabCollection GetOperatorListByLabid(string labid) => DBHelper.List<RelUserLabCollection, RelUserLab>(WithUserName + "where r.LabId = @labid order by p.UserName", new { labid });
        /// <summary>
        /// insert or ignore skips pairs that are already stored, so a collection whose pairs all
        /// exist returns false, as the tests expect.
        /// </summary>
        public static bool InsertOrUpdateUserLab(RelUserLabCollection _reluserLabcol) => DBHelper.ExecuteAll("insert or ignore into RelUserLab values (@UserIdPkey, @LabId)", _reluserLabcol) > 0;
    }
}
