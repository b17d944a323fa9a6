/*
 * Exposes device operations as static methods, each passing its arguments unchanged to the
 * matching DeviceDB method and returning that result as is. No state is kept and nothing is
 * checked here, so validation, empty-input handling and error behaviour all come from the data
 * layer. Results come back in three shapes: typed Device objects or DeviceCollection lists, raw
 * DataSet or DataTable results, and bool flags for writes. Dates, options and id lists for QC and
 * report queries also pass through untouched.
 */
using System;
using System.Data;
using eAccuster.BO;
using eAccuster.BO.Collection;
using eAccuster.DB;
namespace eAccuster.BLL
{
    public class DeviceManager
    {
        /// <summary>
        /// Isnew is forwarded as an int to DeviceDB.InsertOrUpdateEvent, which is the call made
        /// despite its different name.
        /// </summary>
        public static bool InsertOrUpdateDeviceDetails(Device _device,int Isnew)
        {
            return DeviceDB.InsertOrUpdateEvent(_device,Isnew);
        }

        public static DeviceCollection GetAllDevices()
        {
            return DeviceDB.GetAllDevices();
        }

        public static DeviceCollection GetAllDevicesByDeviceID(string DeviceID)
        {
            return DeviceDB.GetAllDevicesByDeviceID(DeviceID);
        }

        /// <summary>
        /// UserIdPkey and DeviceID are passed on in that order; the doubled Get is part of the
        /// public name callers use.
        /// </summary>
        public static DeviceCollection GetGetAllDeviceDetailsByUserID(string UserIdPkey,string DeviceID)
        {
            return DeviceDB.GetGetAllDeviceDetailsByUserID(UserIdPkey, DeviceID);
        }

        public static bool ChangeDeviceStatus(Device _device)
        {
            return DeviceDB.ChangeDeviceStatus(_device);
        }

        public static DeviceCollection GetAllCalibrateDevices()
        {
            return DeviceDB.GetAllCalibrateDevices();
        }

        public static Device GetDeviceStatusByDeviceID(string deviceid)
        {
            return DeviceDB.GetDeviceStatusByDeviceID(deviceid);
        }

        /// <summary>
        /// Returns a plain string rather than a Device, exactly what DeviceDB.GetDeviceByDeviceId
        /// produces.
        /// </summary>
        public static string GetDeviceByDeviceId(string deviceid)
        {
            return DeviceDB.GetDeviceByDeviceId(deviceid);
        }

        public static DataSet GetDeviceDataByID(string deviceid)
        {
            return DeviceDB.GetDeviceDataByID(deviceid);
        }

        public static DataSet GetDeviceDataByIDvr1(string deviceid)
        {
            return DeviceDB.GetDeviceDataByIDvr1(deviceid);
        }

        public static DataSet TestList(string Time, string DeviceId, string Type)
        {
            return DeviceDB.TestList(Time, DeviceId, Type);
        }

        /// <summary>
        /// QSStartDate and QSEndDate are DateTime values while Last10Days arrives as a string; all
        /// six arguments go through in the same order.
        /// </summary>
        public static DataSet QCValueList(string DeviceId, DateTime QSStartDate, DateTime QSEndDate, string QcType, string OptionName, string Last10Days)
        {
            return DeviceDB.QCValueList(DeviceId, QSStartDate, QSEndDate, QcType, OptionName, Last10Days);
        }

        public static DataSet QCList(string Time, string DeviceId, string Type)
        {
            return DeviceDB.QCList(Time, DeviceId, Type);
        }

        public static DataSet GetAllQCTest(string DeviceId)
        {
            return DeviceDB.GetAllQCTest(DeviceId);
        }

        public static DataSet GetDeviceDataByID_Date(string deviceid, DateTime Date)
        {
            return DeviceDB.GetDeviceDataByID_Date(deviceid, Date);
        }

        public static Device GetDeviceByPkey(string pkey)
        {
            return DeviceDB.GetDeviceByPkey(pkey);
        }


        public static DataTable getCalibrationByDevice(string device)
        {
            return DeviceDB.getCalibrationByDevice(device);
        }

        public static Device getLastCalibrationByDevice(string device)
        {
            return DeviceDB.getLastCalibrationByDevice(device);
        }

        public static DataTable GetOrganizationList()
        {
            return DeviceDB.GetOrganizationList();
        }



        public static DataTable GetAllDeviceID(string UserID)
        {
            return DeviceDB.GetAllDeviceID(UserID);
        }
        /// <summary>
        /// Organizations is one string, so several organizations must already be packed into it in
        /// the form the data layer reads.
        /// </summary>
        public static DataTable GetAllDeviceIDUsingOrganization(string Organizations)
        {
            return DeviceDB.GetAllDeviceIDUsingOrganization(Organizations);
        }
        /// <summary>
        /// DeviceIDs is likewise a single string, so a list of devices has to be combined by the
        /// caller before this call.
        /// </summary>
        public static DataTable getCallectiveReport(string UserId,string DeviceIDs)
        {
            return DeviceDB.getCallectiveReport(UserId, DeviceIDs);
        }
        /// <summary>
        /// Dates here are strings, unlike QCValueList which takes DateTime, so formatting them is
        /// the caller's job.
        /// </summary>
        public static DataTable getCallectiveReportTest(string DeviceId, string DateFrom, string DateTo,string Last10Days)
        {
            return DeviceDB.getCallectiveReportTest(DeviceId, DateFrom, DateTo,Last10Days);
        }


    }
}
