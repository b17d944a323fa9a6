/*
 * Seeds a small hierarchy of countries, states, districts, cities and villages, plus two health
 * reference rows, using raw SQL. It then checks that each manager returns only the children of the
 * given parent, sorted by name, and an empty list for a parent with none.
 */
using eAccuster.BLL;
using eAccuster.DB;
using Xunit;
namespace eAccuster.Tests
{
    public class PlaceTests
    {
        [Fact]
        public void PlacesComeUnderTheirParentByName()
        {
            // State 12 gets no districts, which the final empty-list assertion relies on.
            DBHelper.Execute(@"insert into Country values (1, 'Nepal'), (2, 'India'); insert into State values (10, 'Kerala', 2), (11, 'Assam', 2), (12, 'Koshi', 1);
                insert into District values (20, 'Kollam', 10), (21, 'Idukki', 10), (22, 'Kamrup', 11); insert into City values (30, 'Kochi', 10), (31, 'Dispur', 11);
                insert into Village values (40, 'Paravur', 20), (41, 'Mayyanad', 20), (42, 'Munnar', 21)", null);
            // The countries are inserted as Nepal and then India, so expecting India first shows
            // the list is sorted by name rather than by insertion order.
            Assert.Equal(new[] { "India", "Nepal" }, CountryManager.GetAllCountry().ConvertAll(c => c.CountryName));
            Assert.Equal(new[] { "Assam", "Kerala" }, StateManager.GetAllStateByCountryId(2).ConvertAll(s => s.StateName));
            Assert.Equal(new[] { "Idukki", "Kollam" }, DistrictManager.GetAllDistrictByState(10).ConvertAll(d => d.DistrictName));
            // Dispur belongs to state 11, so state 10 yields only Kochi.
            Assert.Equal(new[] { "Kochi" }, CityManager.GetAllCityByStateId(10).ConvertAll(c => c.CityName));
            Assert.Equal(new[] { "Mayyanad", "Paravur" }, VillageManager.GetAllVillageByDistrict(20).ConvertAll(v => v.VillageName));
            Assert.Empty(DistrictManager.GetAllDistrictByState(12));
        }

        [Fact]
        public void HealthMasterDataIsListedByTestName()
        {
            DBHelper.Execute("insert into HSMaterData values ('h1', 'Glucose', 'mg/dL', '70', '110'), ('h2', 'Cholesterol', 'mg/dL', '0', '200')", null);
            // Keeping only mg/dL rows limits the list to the two seeded entries.
            var data = HSMaterDataManager.GetAllHealthMasterData().FindAll(h => h.Unit == "mg/dL");
            Assert.Equal(new[] { "Cholesterol", "Glucose" }, data.ConvertAll(h => h.TestName));
            // Sorted by name, Glucose comes second, so index 1 holds its maximum of 110.
            Assert.Equal("110", data[1].MaxValue);
        }
    }
}
