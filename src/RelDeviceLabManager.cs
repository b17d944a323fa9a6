/*
 * Manages links between devices and labs through RelDeviceLabDB: saving a whole collection of
 * links, deleting by lab id, and listing links for all assigned devices or filtered by user, lab
 * or operator. Every read returns a RelDeviceLabCollection.
 */
using eAccuster.BO;
using eAccuster.BO.Collection;
using eAccuster.DB;
namespace eAccuster.BLL
{
    public class RelDeviceLabManager
    {
        public static bool InsertOrUpdateRelDeviceLab(RelDeviceLabCollection _relDevLabCol)
        {
            return RelDeviceLabDB.InsertOrUpdateRelDeviceLab(_relDevLabCol);
        }

        /// <summary>
        /// Removal is keyed only by LabID; no device id is given.
        /// </summary>
        public static bool DeleteRelDeviceLab(string LabID)
        {
            return RelDeviceLabDB.DeleteRelDeviceLab(LabID);
        }

        public static RelDeviceLabCollection GetAllAssignedDevices()
        {
            return RelDeviceLabDB.GetAllAssignedDevices();
        }

        /// <summary>
        /// Returns link records rather than plain labs, as a RelDeviceLabCollection.
        /// </summary>
        public static RelDeviceLabCollection GetLabsByUserID(string UserIDPkey)
        {
            return RelDeviceLabDB.GetLabsByUserID(UserIDPkey);
        }

        public static RelDeviceLabCollection GetDeviceListByLabID(string Labid)
        {
            return RelDeviceLabDB.GetDeviceListByLabID(Labid);
        }

        public static RelDeviceLabCollection GetDeviceListByOperatorID(string operatorID)
        {
            return RelDeviceLabDB.GetDeviceListByOperatorID(operatorID);
        }
    }
}
