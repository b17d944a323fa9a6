/*
 * Points the data layer at a fresh temporary database file before any test runs. Tests get two
 * helpers: one flattens a table column to strings, and one inserts a single result and asserts
 * that it succeeded. Parallel runs are disabled because every test shares that one file.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using eAccuster.BLL;
using eAccuster.BO;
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
            // The module initializer runs once when the assembly loads; GetTempFileName creates an
            // empty file with a unique name.
            DBHelper.ConnectionString = "Data Source=" + Path.GetTempFileName();
        }

        public static string[] Column(DataTable table, string name) => table.Rows.Cast<DataRow>().Select(r => r[name].ToString()).ToArray();

        public static void Result(string device, string test, DateTime date, string control = null, string sample = "s1", double result = 5)
        {
            // By default the sample is s1, the result is 5 and there is no control status.
            Assert.True(ReadEmailManager.InsertOrUpdateEmailSamples(new ReadEmail { DeviceID = device, SampleID = sample, TestName = test, Result = result, TestDate = date, ControlStatus = control }, 1));
        }
    }
}
