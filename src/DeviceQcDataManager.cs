/*
 * Stores and reads device QC data by forwarding to DeviceQCDataDB: a list insert, a one-record
 * insert, and a DataSet lookup by device, date and QC type.
 */
using System;
using System.Data;
using System.Collections.Generic;
using eAccuster.BO;
using eAccuster.BO.Collection;
using eAccuster.DB;

namespace eAccuster.BLL
{
    public class DeviceQcDataManager
    {
        /// <summary>
        /// Hands the whole list to the data layer in one call; InsertDeviceQcData1 below serves
        /// single records.
        /// </summary>
        public static bool InsertDeviceQcData(List<DeviceQCData> _Devices)
        {
            return DeviceQCDataDB.InsertDeviceQcData(_Devices);
        }
        public static bool InsertDeviceQcData1(DeviceQCData _Device)
        {
            return DeviceQCDataDB.InsertDeviceQcData1(_Device);
        }
        /// <summary>
        /// The date arrives as a DateTime while QcType stays a string; both go through unchanged.
        /// </summary>
        public static DataSet GetDeviceQcData(string deviceid, DateTime _Date, string QcType)
        {
            return DeviceQCDataDB.GetDeviceQcData(deviceid, _Date, QcType);
        }
    }
}
