/*
 * Lists every test definition, ordered by test name, through DBHelper.List.
 */
using eAccuster.BO;
using eAccuster.BO.Collection;
namespace eAccuster.DB
{
    public static class HSMaterDataDB
    {
        public static HSMaterDataCollection GetAllHealthMasterData() => DBHelper.List<HSMaterDataCollection, HSMaterData>("select * from HSMaterData order by TestName", null);
    }
}
