using System;
using System.Data.Odbc;
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BriraVo.Tests
{
    /// <summary>
    /// The tests' database (BRIRAVO_TEST_* of the README), a registry of the tests' own, and
    /// helpers to drive the program's forms.
    /// </summary>
    static class TestDb
    {
        static TestDb()
        {
            string reg = Path.Combine(Path.GetTempPath(), "briravo-tests-registry");
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", reg);
        }

        public static void UseTestDatabase()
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
            UseTestDatabase();
            using (OdbcConnection cn = new OdbcConnection(GlobalParams.ConnStr))
            {
                cn.Open();
                return new OdbcCommand(sql, cn).ExecuteScalar();
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Pumps the message loop until done() holds or the time runs out.
        /// </summary>
        public static bool Pump(Func<bool> done, int ms = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return done();
        }

        /// <summary>
        /// Takes the quit that the program's Application.Exit left in the queue, so that the
        /// next tests' dialogs open.
        /// </summary>
        public static void TakeExit()
        {
            Form f = new Form();
            Timer tm = new Timer();
            tm.Interval = 500;
            tm.Tick += delegate { f.Close(); };
            tm.Start();
            f.ShowDialog();
            tm.Stop();
            f.Dispose();
        }

        /// <summary>
        /// Answers the first modal dialog of type T that opens with its OK button, and gives the
        /// text it showed (null if none opened).
        /// </summary>
        public static Func<string> Answer<T>(DialogResult result = DialogResult.OK) where T : Form
        {
            string seen = null;
            Timer tm = new Timer();
            tm.Interval = 100;
            tm.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is T && f.Visible)
                    {
                        seen = Find<Label>(f, "lb_main").Text;
                        f.DialogResult = result;
                        tm.Stop();
                        return;
                    }
                }
            };
            tm.Start();
            return () => seen;
        }
    }
}
