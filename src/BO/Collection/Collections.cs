/*
 * Named List subclasses give each data holder a concrete collection type, which DBHelper.List
 * creates with new() and fills one row at a time. They add no members of their own, so they behave
 * exactly like List of their element type.
 */
using System.Collections.Generic;
namespace eAccuster.BO.Collection
{
    public class CountryCollection : List<Country> { }
    public class StateCollection : List<State> { }
    public class DistrictCollection : List<District> { }
    public class CityCollection : List<City> { }
    public class VillageCollection : List<Village> { }
    public class HSMaterDataCollection : List<HSMaterData> { }
    public class DeviceCollection : List<Device> { }
    public class ReadEmailCollection : List<ReadEmail> { }
    public class PaymentCollection : List<Payment> { }
    public class LabCollection : List<Lab> { }
    public class LabRateCollection : List<LabRate> { }
    public class RateCollection : List<Rate> { }
    public class RelDeviceLabCollection : List<RelDeviceLab> { }
    public class RelUserLabCollection : List<RelUserLab> { }
    public class EventCollection : List<Event> { }
    /// <summary>
    /// Holds RelEventUser items; RelUserEventCollection is the one holding RelUserEvent.
    /// </summary>
    public class EventUserCollection : List<RelEventUser> { }
    public class RelUserEventCollection : List<RelUserEvent> { }
    public class UserProfileCollection : List<UserProfile> { }
    public class UserRegistrationCollection : List<UserRegistration> { }
    public class MobileCodeCollection : List<MobilCode> { }
    public class PathologistSignatureCollection : List<PathologistSignature> { }
    public class UserHealthReportCollection : List<UserHealthReport> { }
}
