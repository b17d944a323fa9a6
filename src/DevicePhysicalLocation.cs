/*
 * Saves a device physical location record through the data layer and returns its success flag; the
 * parameter type is written in full because this class has the same simple name.
 */
using eAccuster.BO;
using eAccuster.BO.Collection;
using eAccuster.DB;
namespace eAccuster.BLL
{
    public class DevicePhysicalLocation
    {
        public static bool InsertDevicePhysicalLocation(eAccuster.BO.DevicePhysicalLocation _Device)
        {
            return DevicePhysicalLocationDB.InsertDevicePhysicalLocation(_Device);
        }
    }
}
