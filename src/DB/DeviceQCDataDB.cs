/*
 * Writes and reads quality-control readings; the shared Insert lists values by position, so their
 * order must follow the table's columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using eAccuster.BO;
namespace eAccuster.DB
{
    public static class DeviceQCDataDB
    {
        const string Insert = "insert into DeviceQCData values (@DeviceID, @QcType, @OptionName, @Value, @QcDate)";
        /// <summary>
        /// Inserts the whole list in one transaction; returns true if any row went in, so an empty
        /// list gives false.
        /// </summary>
        public static bool InsertDeviceQcData(List<DeviceQCData> _Devices) => DBHelper.ExecuteAll(Insert, _Devices) > 0;
        public static bool InsertDeviceQcData1(DeviceQCData _Device) => DBHelper.Execute(Insert, _Device) > 0;
        public static DataSet GetDeviceQcData(string deviceid, DateTime _Date, string QcType) => DBHelper.DataSet("select * from DeviceQCData where DeviceID = @deviceid and date(QcDate) = date(@_Date) and QcType = @QcType order by QcDate desc", new { deviceid, _Date, QcType });
    }
}
