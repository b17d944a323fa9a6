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
}
