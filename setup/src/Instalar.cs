/*
 * Runs the install on a background thread while a WinForms timer polls it from the UI thread.
 * DoInstall starts a thread on DoWork, which installs the VC runtime and then copies the client
 * files, the database files or both, depending on the edition and, for two editions, on the
 * options form's radio buttons. The worker-thread methods update lb_step and pb_bar on the form
 * held in FormManager's instalar field through blocking Invoke calls. OnTimerTick waits for the
 * thread to stop, then clears it and, if DoWork ran to its end, asks FormManager to advance.
 * Closing while visible goes through FormManager.CloseWarning and aborts the worker if the close
 * proceeds.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace setup
{
    public partial class Instalar : Form
    {
        # region variables
        
        /// <summary>
        /// Null when no run is active. DoInstall refuses to start while it is set, OnTimerTick sets
        /// it back to null once the thread has stopped, and FormClosing aborts it.
        /// </summary>
        private Thread worker = null;
        /// <summary>
        /// A new WinForms timer is made for each run, so its ticks run on the UI thread and can
        /// call FormManager directly without Invoke.
        /// </summary>
        private System.Windows.Forms.Timer tm = null;
        /// <summary>
        /// Written by the worker thread and read by the timer after that thread has stopped. It
        /// becomes true only when DoWork reaches its last line, so an aborted run leaves it false
        /// and the wizard does not advance.
        /// </summary>
        private Boolean ToNext = false;

        public Boolean Exito;
        # endregion variables

        public Instalar()
        {
            InitializeComponent();
        }

        #region Labels and background handler

        /// <summary>
        /// Replaces the designer's placeholder texts ("button1", "label1") with localized strings.
        /// lb_step keeps no text until the install methods set it.
        /// </summary>
        private void Instalar_Load(object sender, EventArgs e)
        {
            lb_title.Text = Locale.INSTALAR_TITLE;
            lb_sub.Text = Locale.INSTALAR_SUB;

            lb_min.Text = Locale.INSTALAR_PINI;
            lb_max.Text = Locale.INSTALAR_PFIN;

            this.Text = Locale.TITLEBAR;

            bt_cancel.Text = Locale.CANCEL;
            bt_next.Text = Locale.NEXTBUTTON;
            bt_back.Text = Locale.BACKBUTTON;
        }

        #endregion Labels and background handler

        #region buttons

        /// <summary>
        /// Close raises FormClosing, which may still cancel the close after asking the user.
        /// </summary>
        private void bt_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Navigation is delegated to FormManager, which receives this form to know where the
        /// wizard stands; the timer uses the same call to advance automatically.
        /// </summary>
        private void bt_next_Click(object sender, EventArgs e)
        {
            FormManager.GetInstance().GetNext(this);
        }

        private void bt_back_Click(object sender, EventArgs e)
        {
            FormManager.GetInstance().GetBack(this);  
        }

        /// <summary>
        /// While the form is shown, FormManager.CloseWarning decides whether closing is cancelled.
        /// The worker is stopped only once the close goes ahead, so it no longer updates controls
        /// on a closing form; when the user stays, the install goes on. The wizard does not move
        /// on while the question is open.
        /// </summary>
        private void Instalar_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The question is asked only while the form is shown, so closing a hidden form goes
            // ahead without a prompt.
            if (this.Visible)
            {
                bool ticking = tm != null && tm.Enabled;
                if (ticking) tm.Enabled = false;
                e.Cancel = FormManager.GetInstance().CloseWarning(this);
                // The timer is re-enabled only if it was running before and the close was
                // cancelled, so a finished run still advances after the user chooses to stay.
                if (ticking && e.Cancel) tm.Enabled = true;
            }
            if (!e.Cancel && worker != null)
                worker.Abort();
        }

        #endregion buttons

        # region Install

        /// <summary>
        /// Entry point for starting the install. It returns immediately, and completion is reported
        /// through OnTimerTick and not through a return value.
        /// </summary>
        public void DoInstall()
        {
            // Stops a second start while a run is active; worker returns to null only once the
            // timer sees it stopped.
            if (worker!=null) return;
            pb_bar.Value = 0;
            worker = new Thread(DoWork);
            worker.Start();
            
            tm = new System.Windows.Forms.Timer();
            // A finished worker is noticed within about 200 ms of stopping.
            tm.Interval = 200;
            tm.Tick += OnTimerTick;
            tm.Enabled = true;

        }

        private void OnTimerTick(object sender, EventArgs e)
        {
            // Stopped is also reached when the thread ends through Abort; ToNext then tells the
            // two cases apart.
            if (worker.ThreadState == System.Threading.ThreadState.Stopped)
            {
                tm.Enabled = false;
                // Clearing the field lets DoInstall start another run.
                worker = null;

                if (ToNext == true)
                    FormManager.GetInstance().GetNext(this);
                
            }
        }

        private void DoWork()
        {
            // Both flags are reset at the start of each run, so a value left from an earlier run
            // is not reused.
            ToNext = false;
            Exito = false;
            
            // The runtime is installed first for every edition, before any files are copied.
            InstallVCRuntime();
            // Demo and Personal install both the client and the server, client first.
            // InstallClient deletes the whole edition folder, so the server copy has to come after
            // it.
            if (GlobalParams.editionID == (int)GlobalParams.Edition.asm_Demo || GlobalParams.editionID == (int)GlobalParams.Edition.asm_Personal)
            {
                InstallClient();
                InstallServer();
            }
            else if (GlobalParams.editionID == (int)GlobalParams.Edition.asm_SitioE1 || GlobalParams.editionID == (int)GlobalParams.Edition.asm_Corporate)
            {
                // These two editions install only one part, chosen on the options form. If neither
                // radio button is checked, only the runtime is installed. Editions matched by no
                // branch also get only the runtime.
                if (FormManager.GetInstance().opciones.rb_srvauto.Checked)
                {
                    InstallServer();
                }
                else if (FormManager.GetInstance().opciones.rb_cli.Checked)
                {
                    InstallClient();
                }
            }
            else if (GlobalParams.editionID == (int)GlobalParams.Edition.og_Demo || GlobalParams.editionID == (int)GlobalParams.Edition.og_Full)
            {
                // Same order as the first branch, for the same reason.
                InstallClient(); InstallServer();
            }


            ToNext = true;
            
        }

        /// <summary>
        /// Runs rtv90.exe from the installer folder with a hidden window and waits for it to exit.
        /// If the process cannot be started, the exception is swallowed and the install continues.
        /// </summary>
        private void InstallVCRuntime()
        {
            // silent install of the VC runtime

            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.CreateNoWindow = false;
            startInfo.WorkingDirectory = GlobalParams.AppPath;
            startInfo.UseShellExecute = true;
            startInfo.FileName = GlobalParams.AppPath + "\\rtv90.exe";
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;

            startInfo.Arguments = " /q";

            try
            {
                using (Process process = Process.Start(startInfo))
                {
                    process.WaitForExit();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Kills the running application, stops PostgreSQL, deletes and recreates the install
        /// folder, and then copies four folders under one shared progress range. It then installs
        /// the ODBC driver, creates the shortcuts, writes the registry and configuration entries,
        /// and saves the licence text.
        /// </summary>
        private void InstallClient()
        {
            // Calculation of file size to be copied
            long szSource = 0;                 // ixlabex or asm folder
            long szODBC = 0;                  // psqlodbc installer exec folder (with inf)
            long szConf = 0;                  // configuration folder
            long szUninst = 0;                // uninstaller exec folder
            // Each CopyAllFiles call receives this total and an offset equal to the bytes of the
            // folders copied before it. For example, with source 600, config 100, uninstaller 100
            // and ODBC 200, the total is 1000 and the offsets are 0, 600, 700 and 800.
            long szTot = 0;

            string shortcutDir = "";         // shortcut folders

            // The running application is killed first, so its files are not locked when the folder
            // is deleted.
            Functions.FindAndKillProcess(Path.GetFileNameWithoutExtension(GlobalParams.ExeName));
            // PostgreSQL is stopped with a wait of up to 10 seconds, because its files live under
            // the edition folder that is deleted next.
            StopPgsql(10000);
            
            // The whole edition folder is removed, including any database folder inside it. Delete
            // errors are ignored, so a partly deleted folder is copied over.
            if (Directory.Exists(GlobalParams.PathDest + "\\" + GlobalParams.editionName))
            {

                // Invoke runs the update on the UI thread and blocks the worker until it is done.
                FormManager.GetInstance().instalar.lb_step.Invoke(new MethodInvoker(delegate
                {
                    FormManager.GetInstance().instalar.lb_step.Text = Locale.INSTALAR_ST1;
                }));

                try { Directory.Delete(GlobalParams.PathDest + "\\" + GlobalParams.editionName, true); }
                catch { }
            }
            Functions.CreateFullControlDir(GlobalParams.PathDest);
            
            // ORIGEN DE VENTAI O ASM

            szSource = Functions.DirSize(GlobalParams.AppPath + "\\" + GlobalParams.editionName);
            
                       

            // psqlodbc installer exec folder (with inf)
            szODBC = Functions.DirSize(GlobalParams.AppPath + "\\" + "psqlODBC");

            // configuration folder
            if (Directory.Exists(GlobalParams.AppPath + "\\" + GlobalParams.ConfigFolder))

                  szConf = Functions.DirSize(GlobalParams.AppPath + "\\" + GlobalParams.ConfigFolder);

            // uninstaller exec folder
            szUninst = Functions.DirSize(GlobalParams.AppPath + "\\" + GlobalParams.UninstallFolder);

            // Calculation of all sizes to be copied
            FormManager.GetInstance().instalar.lb_step.Invoke(new MethodInvoker(delegate
            {
                FormManager.GetInstance().instalar.lb_step.Text = Locale.INSTALAR_ST2;
            }));

            

            FormManager.GetInstance().instalar.pb_bar.Invoke(new MethodInvoker(delegate
            {
                FormManager.GetInstance().instalar.pb_bar.Value = 0;
            }));
          
       
            // The sum fixes the denominator for all four copies below. They run in the order
            // source, config, uninstaller, ODBC, which the offsets follow.
            szTot = szSource + szODBC + szConf + szUninst;
            
            // copy
            Functions.CopyAllFiles(GlobalParams.AppPath + "\\" + GlobalParams.editionName, GlobalParams.PathDest + "\\" 
                + GlobalParams.editionName, szTot, 0);

            // The config folder is optional. When it is absent, szConf stays 0, so the later
            // offsets still add up.
            if (Directory.Exists(GlobalParams.AppPath + "\\" + GlobalParams.ConfigFolder))
            {
                Functions.CreateFullControlDir(GlobalParams.PathDest + "\\" + GlobalParams.editionName + "\\" + GlobalParams.ConfigFolder + "\\");
                Functions.CopyAllFiles(GlobalParams.AppPath + "\\" + GlobalParams.ConfigFolder, GlobalParams.PathDest + "\\"
                + GlobalParams.editionName + "\\" + GlobalParams.ConfigFolder, szTot, szSource);
            }
            
                // The uninstaller and ODBC folders are copied without an existence check.
                Functions.CreateFullControlDir(GlobalParams.PathDest + "\\" + GlobalParams.editionName + "\\" + GlobalParams.UninstallFolder + "\\");
                Functions.CopyAllFiles(GlobalParams.AppPath + "\\" + GlobalParams.UninstallFolder, GlobalParams.PathDest + "\\"
                + GlobalParams.editionName + "\\" + GlobalParams.UninstallFolder, szTot, szSource + szConf);

                Functions.CreateFullControlDir(GlobalParams.PathDest + "\\" + GlobalParams.editionName + "\\" + "psqlODBC" + "\\");
                Functions.CopyAllFiles(GlobalParams.AppPath + "\\" + "psqlODBC", GlobalParams.PathDest + "\\"
                + GlobalParams.editionName + "\\" + "psqlODBC", szTot, szSource + szConf + szUninst);
            
            // final progressbar fix
            FormManager.GetInstance().instalar.pb_bar.Invoke(new MethodInvoker(delegate
            {
                FormManager.GetInstance().instalar.pb_bar.Value = 100;
            }));

           // command install pgsql-odbc
            
            FormManager.GetInstance().instalar.lb_step.Invoke(new MethodInvoker(delegate
            {
                FormManager.GetInstance().instalar.lb_step.Text = Locale.INSTALAR_ST3;
            }));

            FormManager.GetInstance().instalar.pb_bar.Invoke(new MethodInvoker(delegate
            {
                FormManager.GetInstance().instalar.pb_bar.Value = 0;
            }));
            // progress fake, wait a exit install process command
            FormManager.GetInstance().instalar.pb_bar.Invoke(new MethodInvoker(delegate
            {
                // These fixed values only show activity while the ODBC installer runs: 30 before
                // it starts and 50 after it finishes.
                FormManager.GetInstance().instalar.pb_bar.Value = 30;
            }));

            Functions.InstallPGSQL_ODBC();

            // progress fake
            FormManager.GetInstance().instalar.pb_bar.Invoke(new MethodInvoker(delegate
            {
                FormManager.GetInstance().instalar.pb_bar.Value = 50;
            }));

            // Adding in StartMenu

            shortcutDir = Environment.GetFolderPath(Environment.SpecialFolder.StartMenu) + "\\" + GlobalParams.LCFolder + "\\"
                    + GlobalParams.AppFolder + "\\" + GlobalParams.editionName + "\\";

            // Start Menu shortcuts go under StartMenu\LCFolder\AppFolder\editionName\.
            Functions.CreateFullControlDir(shortcutDir);

            // master shortcut
            Functions.CreateShortcut(GlobalParams.PathDest + "\\"
                + GlobalParams.editionName + "\\" + GlobalParams.ExeName, shortcutDir + GlobalParams.AppShortCut + ".lnk"
                , null, null, null,
                GlobalParams.PathDest + "\\"
                + GlobalParams.editionName);

            // config shortcut (check to prevent Access Denied Exception)
            try
            {
                // The config shortcut is created only when the config folder was copied. Any
                // exception is ignored, so a failed shortcut does not stop the install.
                if (Directory.Exists(GlobalParams.PathDest + "\\"
            + GlobalParams.editionName + "\\" + GlobalParams.ConfigFolder))
                {
                    string configExe = GlobalParams.PathDest + "\\"
                    + GlobalParams.editionName + "\\" + GlobalParams.ConfigFolder + "\\"
                    + GlobalParams.ConfigExeName;
                    Functions.CreateShortcut(configExe, shortcutDir + Path.GetFileNameWithoutExtension(GlobalParams.ConfigExeName) + ".lnk",
               null, null, null,
               GlobalParams.PathDest + "\\"
               + GlobalParams.editionName + "\\" + GlobalParams.ConfigFolder);
                }
            }
            catch 
            {
            
            }

            // uninstaller shortcut (check to prevent Access Denied Exception)
            try
            {
            // Any exception while creating the uninstaller shortcut is ignored, as with the config
            // shortcut.
            string uninstallExe = GlobalParams.PathDest + "\\"
                + GlobalParams.editionName + "\\" + GlobalParams.UninstallFolder + "\\"
                + GlobalParams.UninstallExeName;
            Functions.CreateShortcut(uninstallExe, shortcutDir + Path.GetFileNameWithoutExtension(GlobalParams.UninstallExeName) + ".lnk",
                null, null, null,
                GlobalParams.PathDest + "\\"
                + GlobalParams.editionName + "\\" + GlobalParams.UninstallFolder);            
            }
            catch
            {
            }

            // Create a desktop shortcut
            shortcutDir = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\";

            // master shortcut
            Functions.CreateShortcut(GlobalParams.PathDest + "\\"
                + GlobalParams.editionName + "\\" + GlobalParams.ExeName, shortcutDir + GlobalParams.AppShortCut + ".lnk"
                , null, null, null,
                GlobalParams.PathDest + "\\"
                + GlobalParams.editionName);
            
            // From here the bar moves to fixed steps: 60 before SecReg, 80 after it, and 100
            // before TSReg.
            FormManager.GetInstance().instalar.pb_bar.Invoke(new MethodInvoker(delegate
            {
                FormManager.GetInstance().instalar.pb_bar.Value = 60;
            }));
            // REGISTRY SECURITY
            
            Functions.SecReg();
            
            FormManager.GetInstance().instalar.pb_bar.Invoke(new MethodInvoker(delegate
            {
                FormManager.GetInstance().instalar.pb_bar.Value = 80;
            }));

            // REGISTRY

            FormManager.GetInstance().instalar.pb_bar.Invoke(new MethodInvoker(delegate
            {
                FormManager.GetInstance().instalar.pb_bar.Value = 100;
            }));

            // Registry entries depend on the edition and on the Registered flag.
            Functions.TSReg(GlobalParams.editionID, GlobalParams.Registered);
                        

            // The serial is read on the UI thread, as the controls above are written there.
            string serial = "";
            // Invoke is synchronous, so the captured serial variable is already set when SetConfig
            // runs below.
            FormManager.GetInstance().instalar.Invoke(new MethodInvoker(delegate
            {
                serial = FormManager.GetInstance().serial.tb_serial.Text.Trim();
            }));

            // Set config, psqlodbc data source (encrypt sensible strings user & pass)
            Functions.SetConfig(GlobalParams.PGSQLODBCNAME, GlobalParams.pgsql_Host,
                GlobalParams.pgsql_Port,GlobalParams.pgsql_dbname,
                   Functions.EncryptString
                (GlobalParams.pgsql_user, GlobalParams.EncKey),
                    
                Functions.EncryptString
                (GlobalParams.pgsql_pass, GlobalParams.EncKey), GlobalParams.Lang,
                serial
                );

            // write licence

            try
            {
                // The file name comes from Locale.LICENSE, so it changes with the language.
                string licencePath = GlobalParams.PathDest + "\\"
                + GlobalParams.editionName + "\\" + Locale.LICENSE + ".txt";

                // File.Delete does not throw when the file is missing, so a first install is not
                // affected.
                File.Delete(licencePath);

                // The og editions get the Ixlabex licence text and all others get the ASM text.
                // Both are written with code page 1252, and any write error is swallowed.
                if (GlobalParams.editionID == (int)GlobalParams.Edition.og_Demo || GlobalParams.editionID == (int)GlobalParams.Edition.og_Full)
                    {
                        File.WriteAllText(licencePath, Ixlabex_Licence.Licencia, System.Text.Encoding.GetEncoding(1252));
                    }
                    else
                    {
                        File.WriteAllText(licencePath, ASM_Licence.Licencia, System.Text.Encoding.GetEncoding(1252));
                    }
                            
                
                    
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces only the database folder inside the edition folder and leaves the client files
        /// in place. Its copy uses the folder's own size as the total with offset 0, so the bar
        /// runs from 0 to 100 for this stage alone.
        /// </summary>
        private void InstallServer()
        {
            // Calculation of file size to be copied
            long szSource = 0;                 // database folder

            Functions.FindAndKillProcess(Path.GetFileNameWithoutExtension(GlobalParams.ExeName));
            
            try
            {
                // StopPgsql already catches failures from pg_ctl. This try also covers exceptions
                // raised while it builds the start info.
                StopPgsql(10000);
            }
            catch
            { }

            if (Directory.Exists(GlobalParams.PathDest + "\\"
                + GlobalParams.editionName + "\\" + GlobalParams.FolderDB))
            {

                FormManager.GetInstance().instalar.lb_step.Invoke(new MethodInvoker(delegate
                {
                    FormManager.GetInstance().instalar.lb_step.Text = Locale.INSTALAR_ST1;
                }));
                try { Directory.Delete(GlobalParams.PathDest 
                    + "\\" + GlobalParams.editionName + "\\" + GlobalParams.FolderDB, true); }
                catch { }
            }
            // The edition folder is created only when missing, such as on a server-only install.
            if (!Directory.Exists(GlobalParams.PathDest + "\\"
               + GlobalParams.editionName)) 

                Functions.CreateFullControlDir(GlobalParams.PathDest + "\\"
                   + GlobalParams.editionName);
         
       
            // ORIGEN DE DATOS
            szSource = Functions.DirSize(GlobalParams.AppPath + "\\" + GlobalParams.FolderDB);
                       
            // Calculation of all sizes to be copied
            FormManager.GetInstance().instalar.lb_step.Invoke(new MethodInvoker(delegate
            {
                FormManager.GetInstance().instalar.lb_step.Text = Locale.INSTALAR_ST2;
            }));


            FormManager.GetInstance().instalar.pb_bar.Invoke(new MethodInvoker(delegate
            {
                FormManager.GetInstance().instalar.pb_bar.Value = 0;
            }));
                    
            // copy
            Functions.CopyAllFiles(GlobalParams.AppPath + "\\" + GlobalParams.FolderDB, GlobalParams.PathDest + "\\"
                + GlobalParams.editionName + "\\" + GlobalParams.FolderDB, szSource, 0);

            


            // final progressbar fix
            FormManager.GetInstance().instalar.pb_bar.Invoke(new MethodInvoker(delegate
            {
                FormManager.GetInstance().instalar.pb_bar.Value = 100;
            }));
                   
        }


        /// <summary>
        /// Runs pg_ctl from the installed bin folder to stop the server. A time of zero or less
        /// waits without limit, and any other value waits at most that many milliseconds.
        /// </summary>
        public static void StopPgsql(int time)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.CreateNoWindow = false;
            startInfo.WorkingDirectory = Path.GetFullPath(GlobalParams.PathDest + "\\"
                      + GlobalParams.editionName + "\\" + GlobalParams.FolderDB + "\\bin\\");
            startInfo.UseShellExecute = true;
            startInfo.FileName = GlobalParams.PathDest + "\\"
                      + GlobalParams.editionName + "\\" + GlobalParams.FolderDB + "\\bin\\pg_ctl.exe";
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;

            // The data path is relative, so it resolves against the bin working directory to
            // FolderDB\data.
            startInfo.Arguments = " -D ..\\data stop";
            
            try
            {
                using (Process process = Process.Start(startInfo))
                {
                    if (time <= 0)
                        process.WaitForExit();
                    else
                        process.WaitForExit(time);
                }

                // Any remaining postgres processes are killed whether or not pg_ctl stopped them
                // in time.
                Functions.FindAndKillProcess("postgres");
            }
            catch
            {

                // This also runs when pg_ctl cannot be started, for example before the database
                // has been installed.
                Functions.FindAndKillProcess("postgres");
                       
            }
        }
        

        #endregion Install




    }
}
