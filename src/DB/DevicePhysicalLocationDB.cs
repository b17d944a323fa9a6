/*
 * Stores one location record, with values in the table's column order; returns true when a row was
 * inserted.
 */
using eAccuster.BO;
namespace eAccuster.DB
{
    public static class DevicePhysicalLocationDB
    {
        public static bool InsertDevicePhysicalLocation(DevicePhysicalLocation _Device) => DBHelper.Execute("insert into DevicePhysicalLocation values (@DeviceID, @Latitude, @Longitude, @Address, @RecordedOn)", _Device) > 0;
    }
}
