/*
 * Starts the program. On load it reads settings from config.xml into GlobalParams and works out
 * the licence or trial state from the registry. It then either exits or starts the database
 * service. Once the splash is shown, a one-second timer tests the connection. On success it hides
 * the splash and shows the main form from Main_FormManager; after too many failures it shows an
 * error and ends the process.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ADODB;
using System.Xml;

namespace BriraVo
{
    public partial class SplashScreen : Form
    {
        /// <summary>
        /// counter is the number of ticks still to skip, intconex counts failed connection tests,
        /// and topeconex is how many failures are allowed.
        /// </summary>
        private Timer tm;
        private int counter;
        private int intconex;
        private int topeconex = 5;
        public SplashScreen()
        {
            InitializeComponent();
        }

        private void SplashScreen_Load(object sender, EventArgs e)
        {
            DMSoft.SkinCrafter skin = new DMSoft.SkinCrafter();
            skin.SetCustomSkinWnd(this.Handle.ToInt32(), "LG_Frame", true);
            skin.SetCustomSkinWnd(this.Handle.ToInt32(), "LG_Background", false);
            skin.SetCustomSkinWnd(lb_name.Handle.ToInt32(), "LG_font", false);
            skin.SetCustomSkinWnd(lb_edition.Handle.ToInt32(), "LG_font", false);
            skin.SetCustomSkinWnd(lb_version.Handle.ToInt32(), "LG_font", false);
            skin.SetCustomSkinWnd(lb_cp.Handle.ToInt32(), "LG_font", false);
            this.Icon = Properties.Resources.icono;
            //Leer parámetros de configuración

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                // If the file or a node is missing, the catch leaves that value and the ones after
                // it as they were.
                doc.Load("config.xml");
                GlobalParams.ODBCDriver = doc.SelectSingleNode("Settings/Conexion/odbc").InnerText;
                GlobalParams.lang = doc.SelectSingleNode("Settings/language").InnerText;
                GlobalParams.ip = doc.SelectSingleNode("Settings/Conexion/server").InnerText;
                GlobalParams.DBPort = doc.SelectSingleNode("Settings/Conexion/port").InnerText;
                GlobalParams.dbname = doc.SelectSingleNode("Settings/Conexion/database").InnerText;
                // User name and password are stored encrypted and are decrypted with
                // GlobalParams.EncKey.
                GlobalParams.user = Functions.DecryptString(doc.SelectSingleNode("Settings/Conexion/user").InnerText, GlobalParams.EncKey);
                GlobalParams.pass = Functions.DecryptString(doc.SelectSingleNode("Settings/Conexion/password").InnerText, GlobalParams.EncKey);
            }
            catch { }

            try
            {
                // An unknown language name makes CultureInfo throw, and the catch keeps the
                // current UI culture.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(GlobalParams.lang);
            }
            catch { }

            lb_name.Text = GEN_Locale.GEN_PROGNAME+" ";
            lb_version.Text = GlobalParams.PROGVERSION+" ";
            lb_cp.Text = GEN_Locale.GEN_COPYRIGHT;

            
            // Registered reads the value named by EditionID, so it has to be set first.
            GlobalParams.EditionID = 6;
            Registered();
            // The return keeps the rest of the setup from running after Application.Exit.
            if (!GlobalParams.Registered && GlobalParams.DaysRemained <= 0)
            {
                PopDemo oPDemo = new PopDemo();
                oPDemo.Owner = this;
                oPDemo.ShowDialog(this);
                Application.Exit();
                return;
            }

            if (GlobalParams.Registered)
            {
                lb_edition.Text = GEN_Locale.GEN_PROGEDITION_FULL;
                GlobalParams.LCSignature = GEN_Locale.SIGNATURE + " " + GEN_Locale.GEN_PROGNAME + " " + GlobalParams.PROGVERSION + " " + GEN_Locale.GEN_PROGEDITION_FULL + " - " + GEN_Locale.ABOUT_WEBLINK;
            }
            else
            {
                lb_edition.Text = GEN_Locale.GEN_PROGEDITION_DEMO;
                GlobalParams.LCSignature = GEN_Locale.SIGNATURE + " " + GEN_Locale.GEN_PROGNAME + " " + GlobalParams.PROGVERSION + " " + GEN_Locale.GEN_PROGEDITION_DEMO + " - " + GEN_Locale.ABOUT_WEBLINK;
            }

            GlobalParams.AppName = GEN_Locale.GEN_PROGNAME+" " + GlobalParams.PROGVERSION + " - " + lb_edition.Text;

            // If the check fails, the program exits before the database service is started.
            if (!SecReg())
            {
                GenError error = new GenError();
                error.Owner = this;
                error.lb_main.Text = GEN_Locale.ERR_INI_02;
                error.ShowDialog();
                Application.Exit();
                return;
            }
            Pgsql.StartPgsql();
        }

        private void SplashScreen_Shown(object sender, EventArgs e)
        {
            tm = new System.Windows.Forms.Timer();
            tm.Interval = 1000;
            tm.Tick += new EventHandler(OnTimerTick);
            tm.Enabled = true;
            AxAcroPDFLib.AxAcroPDF m = new AxAcroPDFLib.AxAcroPDF();
        }

        /// <summary>
        /// With a failing connection, each failure raises intconex and sets one tick to skip, so
        /// tests run on ticks 1, 3, 5, 7 and 9. The test on tick 11 finds intconex at 5 and ends
        /// the process.
        /// </summary>
        void OnTimerTick(object sender, EventArgs e)
        {
            if (counter > 0)
            {
                counter--;
                return;
            }
            // When this test passes, the else branch tests again, so one tick can call TestConn
            // twice.
            if (!Pgsql.TestConn(0) && (intconex < topeconex))
            {
                intconex++;
                counter += 1;
                return;
            }
            else
            {
                if (!Pgsql.TestConn(0) && (intconex >= topeconex))
                {
                    // The timer is stopped first, so no ticks are handled while the modal dialog
                    // is open.
                    tm.Enabled = false;
                    GenError error = new GenError();
                    error.Text = GEN_Locale.ERRCONEXION_TITLEBAR;
                    error.lb_main.Text = GEN_Locale.ERR_INI_01;
                    error.bt_ok.Text = GEN_Locale.GEN_OK;
                    error.ShowDialog();
                    Environment.Exit(0);

                }
            }
            tm.Enabled = false;
            this.Hide();
            Main_FormManager.GetInstance().main.Show();

        }


        /// <summary>
        /// Método para comprobar si la aplicacion está registrada y en caso de no estarlo, busca en el registro del sistema los días con los que aún cuenta para evaluar.
        /// </summary>
        private void Registered()
        {
            string RegDate = "";
            DateTime dtRegDate = DateTime.Now;
            TimeSpan miResultado;
            string MaxDays = "";

            // This default is replaced by the registry value; if reading fails, the catch leaves
            // DaysRemained unchanged.
            RegDate = dtRegDate.ToString(new System.Globalization.CultureInfo("en-US"));

            try
            {

                // A missing key or value yields null, and the next call throws into the catch.
                RegDate = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Ephwnd\\SP2\\Ttxsoftkey").GetValue(GlobalParams.EditionID.ToString().Trim()).ToString();
                MaxDays = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Ephwnd\\SP2\\Ttxsoftkey").GetValue("MD").ToString();
                GlobalParams.MaxDays = Convert.ToInt32(MaxDays);
                // A stored "0" marks a registered copy; any other value is parsed as an en-US date
                // that the trial counts from.
                if (RegDate.Trim() == "0")
                {
                    GlobalParams.Registered = true;
                }
                else
                {
                    GlobalParams.Registered = false;
                    dtRegDate = Convert.ToDateTime(RegDate, new System.Globalization.CultureInfo("en-US"));
                    miResultado = Convert.ToDateTime(DateTime.Now, new System.Globalization.CultureInfo("en-US")) - dtRegDate;
                    // Convert.ToInt32 rounds the elapsed days: with MaxDays 30 and 10.6 days
                    // elapsed, 11 is subtracted, which leaves 19.
                    GlobalParams.DaysRemained = (GlobalParams.MaxDays - Convert.ToInt32(miResultado.TotalDays));
                    if (GlobalParams.DaysRemained < 0)
                    {
                        GlobalParams.DaysRemained = 0;
                    }
                }
            }
            catch
            {
                GlobalParams.Registered = false;
            }
        }

        /// <summary>
        /// Returns true only when both values exist and equal the fixed strings; a missing key or
        /// value returns false through the catch.
        /// </summary>
        private bool SecReg()
        {
            bool retorno = true;
            try
            {
                if (Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\NetDoc\\INVD\\Run").GetValue("ItemList").ToString() != "19x84") retorno = false;
                if (Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Ephwnd\\SP2\\Ttxsoftkey").GetValue("SourceMem").ToString() != "00x00001069") retorno = false;
            }
            catch
            {
                retorno = false;
            }
            return retorno;
        }

        private void lb_cp_Click(object sender, EventArgs e)
        {

        }
        

    }
}
