/*
 * Keeps which lab each device belongs to in RelDeviceLab and lists those links, taking the lab
 * name from Lab. Saving deletes a device's rows before inserting, so a saved device ends with only
 * the lab just given.
 */
using eAccuster.BO;
using eAccuster.BO.Collection;
namespace eAccuster.DB
{
    public static class RelDeviceLabDB
    {
        /// <summary>
        /// Shared select prefix. The left join keeps links whose lab has no Lab row, with LabName
        /// null. Each caller appends its own where and order by.
        /// </summary>
        const string WithLabName = "select r.*, l.LabName from RelDeviceLab r left join Lab l on l.LabId = r.LabId ";
        /// <summary>
        /// The delete and insert run for each item, so relinking a device from lA to lB leaves only
        /// the lB row.
        /// </summary>
        public static bool InsertOrUpdateRelDeviceLab(RelDeviceLabCollection _relDevLabCol) => DBHelper.ExecuteAll("delete from RelDeviceLab where DeviceID = @DeviceID; insert into RelDeviceLab values (@DeviceID, @LabId)", _relDevLabCol) > 0;
        public static bool DeleteRelDeviceLab(string LabID) => DBHelper.Execute("delete from RelDeviceLab where LabId = @LabID", new { LabID }) > 0;
        public static RelDeviceLabCollection GetAllAssignedDevices() => DBHelper.List<RelDeviceLabCollection, RelDeviceLab>(WithLabName + "order by r.DeviceID", null);
        /// <summary>
        /// Lists the labs reached through devices owned by the user. Distinct removes repeats when
        /// several of those devices share a lab.
        /// </summary>
        public static RelDeviceLabCollection GetLabsByUserID(string UserIDPkey) => DBHelper.List<RelDeviceLabCollection, RelDeviceLab>(@"select distinct r.LabId, l.LabName from RelDeviceLab r
            join Device d on d.DeviceID = r.DeviceID left join Lab l on l.LabId = r.LabId where d.UserIdPkey = @UserIDPkey order by l.LabName", new { UserIDPkey });
        public static RelDeviceLabCollection GetDeviceListByLabID(string Labid) => DBHelper.List<RelDeviceLabCollection, RelDeviceLab>(WithLabName + "where r.LabId = @Labid order by r.DeviceID", new { Labid });
        /// <summary>
        /// Lists the devices in every lab the operator holds through RelUserLab.
        /// </summary>
        public static RelDeviceLabCollection GetDeviceListByOperatorID(string operatorID) => DBHelper.List<RelDeviceLabCollection, RelDeviceLab>(WithLabName
            + "where r.LabId in (select LabId from RelUserLab where UserIdPkey = @operatorID) order by r.DeviceID", new { operatorID });
    }
}
