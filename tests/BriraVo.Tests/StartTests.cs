/*
 * Checks the program's start from its splash screen against a prepared install: a config.xml with
 * encrypted credentials in the current folder, a trial start date and limit in the registry, and,
 * when asked, the registry values that the setup writes. Install lays all this out and loads the
 * forms. Each test then shows the splash screen and reads the outcome. On a normal start it comes
 * from GlobalParams and the main form; otherwise it comes from the text of the modal dialog,
 * caught by an answerer armed before Show.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using TestsShared;
using Xunit;

namespace BriraVo.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Lays out what the setup leaves: config.xml in the current folder (user and password
        /// encrypted), a trial started daysBack ago and, when marks is set, the install marks.
        /// </summary>
        private static void Install(bool marks, int daysBack)
        {
            // Must run before any registry call: its first use runs TestDb's static constructor,
            // which points the registry at the tests' own folder.
            TestDb.UseTestDatabase();
            string dir = Path.Combine(Path.GetTempPath(), "b1_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "config.xml"),
                "<Settings><Conexion><odbc>PostgreSQL Unicode</odbc><server>127.0.0.1</server><port>" + GlobalParams.DBPort +
                "</port><database>" + GlobalParams.dbname + "</database><user>" + Functions.EncryptString(GlobalParams.user, GlobalParams.EncKey) +
                "</user><password>" + Functions.EncryptString(GlobalParams.pass, GlobalParams.EncKey) +
                "</password></Conexion><language>en-US</language><serial></serial></Settings>");
            Environment.CurrentDirectory = dir;
            // Cleared after the config is written, so the values checked later can only have come
            // from reading config.xml.
            GlobalParams.ip = GlobalParams.DBPort = GlobalParams.user = GlobalParams.pass = "";
            GlobalParams.DaysRemained = 0;
            // With false, a missing key is no error, so each test starts without the previous
            // test's keys.
            Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\Microsoft\\NetDoc", false);
            Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\Microsoft\\Ephwnd", false);
            RegistryKey k = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\Ephwnd\\SP2\\Ttxsoftkey");
            k.SetValue("MD", "30");
            // Start date written in en-US format. With MD at 30, a start 3 days back leaves 27
            // days, and 31 days back ends the trial.
            k.SetValue("6", DateTime.Now.AddDays(-daysBack).ToString(new CultureInfo("en-US")));
            if (marks)
            {
                Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\NetDoc\\INVD\\Run").SetValue("ItemList", "19x84");
                k.SetValue("SourceMem", "00x00001069");
            }
            Main_FormManager.GetInstance().LoadForms();
        }

        [Fact]
        public void B1_start_reads_config_and_shows_Main_while_the_trial_runs()
        {
            Install(true, 3);
            SplashScreen splash = new SplashScreen();
            splash.Show();
            Assert.True(Ui.Pump(() => Main_FormManager.GetInstance().main.Visible));
            Assert.Equal("127.0.0.1", GlobalParams.ip);
            Assert.Equal(Environment.GetEnvironmentVariable("BRIRAVO_TEST_PASS"), GlobalParams.pass);
            Assert.False(GlobalParams.Registered);
            Assert.Equal(27, GlobalParams.DaysRemained);
            Assert.Equal(GEN_Locale.GEN_PROGEDITION_DEMO, Ui.Find<Label>(splash, "lb_edition").Text);
            Main_FormManager.GetInstance().main.Hide();
            splash.Dispose();
        }

        [Fact]
        public void B1_start_with_the_trial_over_shows_PopDemo()
        {
            Install(true, 31);
            // Armed before Show, since the dialog is modal and only the timer can close it.
            Func<string> popdemo = Ui.Answer<PopDemo>();
            SplashScreen splash = new SplashScreen();
            splash.Show();
            Assert.Equal(GEN_Locale.POPDEMO_MAIN, popdemo());
            Assert.Equal(0, GlobalParams.DaysRemained);
            Assert.False(splash.Visible);
            Ui.TakeExit();
        }

        [Fact]
        public void B1_start_without_the_install_marks_gives_ERR_INI_02()
        {
            Install(false, 3);
            Func<string> error = Ui.Answer<GenError>();
            SplashScreen splash = new SplashScreen();
            splash.Show();
            Assert.Equal(GEN_Locale.ERR_INI_02, error());
            Assert.False(splash.Visible);
            Ui.TakeExit();
        }
    }
}
