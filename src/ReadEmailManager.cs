/*
 * Forwards email-sample storage and device test-count and result queries to ReadEmailDB. Writes
 * return bool, most queries return DataTable, and the credit and per-sample lookups return a
 * ReadEmail object or collection. Dates and months are passed as strings, so their format is set
 * by the caller and read by the data layer.
 */
using System.Data;
using eAccuster.BO;
using eAccuster.BO.Collection;
using eAccuster.DB;
namespace eAccuster.BLL
{
    public class ReadEmailManager
    {
        /// <summary>
        /// isNew is forwarded unchanged alongside the ReadEmail object.
        /// </summary>
        public static bool InsertOrUpdateEmailSamples(ReadEmail _readmail, int isNew)
        {
            return ReadEmailDB.InsertOrUpdateEmailSamples(_readmail, isNew);
        }

        public static DataTable getDeviceControlStatusByDeviceId(string deviceid)
        {
            return ReadEmailDB.getDeviceControlStatusByDeviceId(deviceid);
        }

        /// <summary>
        /// The email and password are passed through as plain strings; nothing here changes them.
        /// </summary>
        public static bool insertOrUpdateEmailAdd(string email, string password)
        {
            return ReadEmailDB.insertOrUpdateEmailAdd(email, password);
        }

        public static DataTable getEmailAddress()
        {
            return ReadEmailDB.getEmailAddress(); 
        }

        public static DataTable getTestCountByDate(string deviceID, string date)
        {
            return ReadEmailDB.getTestCountByDate(deviceID, date);
        }

        /// <summary>
        /// month is a string, so any format rules come from ReadEmailDB.
        /// </summary>
        public static DataTable getTestCountByMonth(string deviceID, string month)
        {
            return ReadEmailDB.getTestCountByMonth(deviceID, month);
        }

        public static DataTable CompareResultsByDeviceID(string deviceid)
        {
            return ReadEmailDB.CompareResultsByDeviceID(deviceid);
        }

        public static DataTable CompareResultsByMonth(string deviceid, string month)
        {
            return ReadEmailDB.CompareResultsByMonth(deviceid, month);
        }

        /// <summary>
        /// toDate comes before fromDate in the argument list, and they are forwarded in that order.
        /// </summary>
        public static DataTable getTestCountByToFromDate(string deviceID, string toDate, string fromDate)
        {
            return ReadEmailDB.getTestCountByToFromDate(deviceID, toDate, fromDate);
        }

        /// <summary>
        /// Returns a single ReadEmail object carrying the used-credit details for the device.
        /// </summary>
        public static ReadEmail getUsedCreditDetailsByDeviceId(string deviceid)
        {
            return ReadEmailDB.getUsedCreditDetailsByDeviceId(deviceid);
        }

        public static DataTable getDeviceTestDetailsAfterTopup(string deviceid)
        {
            return ReadEmailDB.getDeviceTestDetailsAfterTopup(deviceid);
        }


        /// <summary>
        /// Needs both a device and a sample; the result is a ReadEmailCollection.
        /// </summary>
        public static ReadEmailCollection GetDateWiseTestBySampleId(string device, string sample)
        {
            return ReadEmailDB.GetDateWiseTestBySampleId(device, sample);
        }
    }
}
