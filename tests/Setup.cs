using System.IO;
using System.Runtime.CompilerServices;
using eAccuster.DB;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
namespace eAccuster.Tests
{
    static class Setup
    {
        [ModuleInitializer]
        internal static void UseTemporaryDatabase()
        {
            DBHelper.ConnectionString = "Data Source=" + Path.GetTempFileName();
        }
    }
}
