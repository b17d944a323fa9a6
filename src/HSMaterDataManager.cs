/*
 * Returns the whole HSMaterData collection straight from the data layer, with no filtering here.
 */
using eAccuster.BO;
using eAccuster.BO.Collection;
using eAccuster.DB;
namespace eAccuster.BLL
{
    public class HSMaterDataManager
    {
        public static HSMaterDataCollection GetAllHealthMasterData()
        {
            return HSMaterDataDB.GetAllHealthMasterData();
        }
    }
}
