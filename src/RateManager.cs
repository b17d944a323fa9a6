/*
 * Saves test rates and reads rate data through RateDB: device and test-name lists, a lab's rates
 * as a LabRateCollection, and the rate for one sample on one device.
 */
using eAccuster.BO;
using eAccuster.BO.Collection;
using eAccuster.DB;
namespace eAccuster.BLL
{
    public class RateManager
    {
        public static bool InsertOrUpdateTestRates(Rate _rate)
        {
            return RateDB.InsertOrUpdateTestRates(_rate);
        }

        /// <summary>
        /// Though named for devices, this returns a RateCollection from RateDB.getAllDevices.
        /// </summary>
        public static RateCollection getAllDevices()
        {
            return RateDB.getAllDevices();
        }

        public static RateCollection getAllTestNames()
        {
            return RateDB.getAllTestNames();
        }

        public static LabRateCollection getAllTestRateByLabID(string labid)
        {
            return RateDB.getAllTestRateByLabID(labid);
        }



        /// <summary>
        /// Both a device id and a sample id are needed; they go to RateDB in that order.
        /// </summary>
        public static Rate GetTestRateBySampleId(string deviceid, string sampleid)
        {
            return RateDB.GetTestRateBySampleId(deviceid, sampleid);
        }
    }
}
