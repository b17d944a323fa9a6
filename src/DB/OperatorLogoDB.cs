/*
 * Stores lab logos and reads back the newest one, overall or for a single lab.
 */
using System.Data;
using eAccuster.BO;
namespace eAccuster.DB
{
    public static class OperatorLogoDB
    {
        /// <summary>
        /// UploadedOn comes from SQLite's local clock, not from the object.
        /// </summary>
        public static bool InsertOperatorLogo(OperatorLogo _logo) => DBHelper.Execute("insert into OperatorLogo values (ifnull(@Pkey, lower(hex(randomblob(16)))), @LabId, @Logo, datetime('now', 'localtime'))", _logo) > 0;
        /// <summary>
        /// rowid desc breaks ties between uploads in the same second, because datetime() keeps only
        /// whole seconds.
        /// </summary>
        public static OperatorLogo GetOperatorLogo() => DBHelper.One<OperatorLogo>("select * from OperatorLogo order by UploadedOn desc, rowid desc limit 1", null);
        public static DataSet GetReportLogo(string LabId) => DBHelper.DataSet("select * from OperatorLogo where LabId = @LabId order by UploadedOn desc, rowid desc limit 1", new { LabId });
    }
}
