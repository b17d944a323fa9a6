/*
 * Stores and reads operator logos through OperatorLogoDB. The single-object read takes no
 * argument, while the report logo lookup takes a lab id and returns a DataSet.
 */
using System.Data;
using eAccuster.BO;
using eAccuster.BO.Collection;
using eAccuster.DB;
namespace eAccuster.BLL
{
    public class OperatorLogoManager
    {
        public static bool InsertOperatorLogo(OperatorLogo _logo)
        {
            return OperatorLogoDB.InsertOperatorLogo(_logo);
        }

        public static OperatorLogo GetOperatorLogo()
        {
            return OperatorLogoDB.GetOperatorLogo();
        }

        public static DataSet GetReportLogo(string labid)
        {
            return OperatorLogoDB.GetReportLogo(labid);
        }

    }
}
