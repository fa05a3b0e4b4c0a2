/*
 * Opens the setup. On Load it looks for the first listed edition folder beside setup.exe, copies
 * that row of Editions into GlobalParams, and fills the language list. OK refuses to go on when no
 * edition was found. Otherwise it sets the UI culture, has FormManager build the wizard forms, and
 * shows the intro page at this window's position in its place. Cancel ends the process.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace setup
{
    /// <summary>
    /// First window: the language of the wizard. The edition comes from the edition folder that
    /// the install media holds beside setup.exe.
    /// </summary>
    public partial class SelLanguage : Form
    {
        /// <summary>
        /// Folder name, shortcut, folder under LCFolder, program and edition; as the uninstaller's
        /// SelLanguage knows them.
        /// </summary>
        private static readonly object[,] Editions =
        {
            { "Assessment OMR Suite Demo", "Assessment OMR Suite Demo", "Assessment OMR Suite", "AssessmentOMRSuite.exe", GlobalParams.Edition.asm_Demo },
            { "Assessment OMR Suite Personal", "Assessment OMR Suite Personal", "Assessment OMR Suite", "AssessmentOMRSuite.exe", GlobalParams.Edition.asm_Personal },
            { "Assessment OMR Suite Site E1", "Assessment OMR Suite Site E1", "Assessment OMR Suite", "AssessmentOMRSuite.exe", GlobalParams.Edition.asm_SitioE1 },
            { "Assessment OMR Suite Site E2", "Assessment OMR Suite Site E2", "Assessment OMR Suite", "AssessmentOMRSuite.exe", GlobalParams.Edition.asm_SitioE1 },
            { "Assessment OMR Suite Site E3", "Assessment OMR Suite Site E3", "Assessment OMR Suite", "AssessmentOMRSuite.exe", GlobalParams.Edition.asm_SitioE1 },
            { "Assessment OMR Suite Corporate", "Assessment OMR Suite Corporate", "Assessment OMR Suite", "AssessmentOMRSuite.exe", GlobalParams.Edition.asm_Corporate },
            { "BriraVo Demo", "BriraVo Demo", "BriraVo", "BriraVo.exe", GlobalParams.Edition.og_Demo },
            { "BriraVo Full", "BriraVo", "BriraVo", "BriraVo.exe", GlobalParams.Edition.og_Full },
        };

        public SelLanguage()
        {
            InitializeComponent();
        }

        private void SelLanguage_Load(object sender, EventArgs e)
        {
            lb_lang.Text = Locale.LANG_HEADER;
            bt_ok.Text = Locale.OK;
            bt_cancel.Text = Locale.CANCEL;

            // Rows are tried in table order and the first folder found wins, so media holding
            // several edition folders installs the earliest listed one.
            for (int i = 0; i < Editions.GetLength(0); i++)
            {
                if (!Directory.Exists(GlobalParams.AppPath + "\\" + Editions[i, 0])) continue;
                // Site E2 and E3 map to asm_SitioE1, so all three share edition ID 3 and the trial
                // registry value TSReg keeps under that ID.
                GlobalParams.Edition edition = (GlobalParams.Edition)Editions[i, 4];
                // Editions 1 to 4 are the Assessment OMR Suite ones; og_Demo (5) and og_Full (6)
                // take the other name and version strings.
                bool asm = edition < GlobalParams.Edition.og_Demo;
                GlobalParams.editionName = (string)Editions[i, 0];
                GlobalParams.AppShortCut = (string)Editions[i, 1];
                GlobalParams.AppFolder = (string)Editions[i, 2];
                GlobalParams.ExeName = (string)Editions[i, 3];
                GlobalParams.editionID = (int)edition;
                GlobalParams.AppName = asm ? Locale.ASM_NAME : Locale.IXLABEX_NAME;
                GlobalParams.Version = asm ? Locale.ASM_VERSION : Locale.IXLABEX_VERSION;
                // Example: for BriraVo Demo this gives ProgramFiles\LC\BriraVo, and SetConfig then
                // writes to ProgramFiles\LC\BriraVo\BriraVo Demo\config.xml.
                GlobalParams.PathDest = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\"
                    + GlobalParams.LCFolder + "\\" + GlobalParams.AppFolder;
                break;
            }

            // When no folder matched, AppName stays empty and the title is blank, and editionID
            // stays 0 for bt_ok_Click to catch.
            this.Text = GlobalParams.AppName;
            cb_lang.Items.Add(Locale.LANG_ENGLISH);
            cb_lang.Items.Add(Locale.LANG_SPANISH);
            cb_lang.SelectedIndex = 0;
        }

        private void bt_ok_Click(object sender, EventArgs e)
        {
            // editionID starts at 0 and only a matched folder sets it, so 0 means the media holds
            // no known edition; the modal warning returns and this window stays open.
            if (GlobalParams.editionID <= 0)
            {
                Warning war = new Warning();
                war.lb_main.Text = Locale.ERR_NOEDITION;
                war.Owner = this;
                war.ShowDialog(this);
                war.Dispose();
                return;
            }
            // Index 1 is Spanish, the second item added in Load; any other index gives en-US.
            GlobalParams.Lang = cb_lang.SelectedIndex == 1 ? "es-CL" : "en-US";
            // The culture is set before LoadForms builds the wizard pages.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(GlobalParams.Lang);

            FormManager.GetInstance().LoadForms();
            FormManager.GetInstance().intro.Owner = this;
            FormManager.GetInstance().intro.Left = this.Left;
            FormManager.GetInstance().intro.Top = this.Top;
            FormManager.GetInstance().intro.Show();
            // The window is hidden, not closed, because it owns the intro page and closing an
            // owner also closes the forms it owns.
            this.Hide();
        }

        private void bt_cancel_Click(object sender, EventArgs e)
        {
            // Exit ends the whole process at once, without the forms closing in the normal way.
            System.Environment.Exit(0);
        }
    }
}
