/*
 * Data holder for one stored device, keyed by Pkey.
 */
using System;
namespace eAccuster.BO
{
    public class Device
    {
        public string Pkey { get; set; }
        public string DeviceID { get; set; }
        public string UserIdPkey { get; set; }
        public string Organization { get; set; }
        public int Status { get; set; }
        /// <summary>
        /// Nullable; a null date skips the calibration-history insert in DeviceDB.
        /// </summary>
        public DateTime? CalibrationDate { get; set; }
    }
}
