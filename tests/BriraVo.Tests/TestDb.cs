using System;
using System.Data.Odbc;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BriraVo.Tests
{
    /// <summary>
    /// The tests' database (BRIRAVO_TEST_* of the README) and a registry of the tests' own.
    /// </summary>
    static class TestDb
    {
        static TestDb()
        {
            TestsShared.Ui.OwnRegistry("briravo-tests");
        }

        /// <summary>
        /// Points the program at the tests' database, with no form of an earlier test left on
        /// screen.
        /// </summary>
        public static void UseTestDatabase()
        {
            TestsShared.Ui.HideAll();
            Params();
        }

        private static void Params()
        {
            GlobalParams.ODBCDriver = "PostgreSQL Unicode";
            GlobalParams.ip = "127.0.0.1";
            GlobalParams.DBPort = Environment.GetEnvironmentVariable("BRIRAVO_TEST_PORT");
            GlobalParams.dbname = Environment.GetEnvironmentVariable("BRIRAVO_TEST_DB");
            GlobalParams.user = Environment.GetEnvironmentVariable("BRIRAVO_TEST_USER");
            GlobalParams.pass = Environment.GetEnvironmentVariable("BRIRAVO_TEST_PASS");
        }

        public static object Scalar(string sql)
        {
            Params();
            using (OdbcConnection cn = new OdbcConnection(GlobalParams.ConnStr))
            {
                cn.Open();
                return new OdbcCommand(sql, cn).ExecuteScalar();
            }
        }
    }
}
