/*
 * Walks the setup wizard through FormManager's pages on a temporary install media built by Media,
 * one behavior per test. Some tests start from SelLanguage like a real run. Others set editionID
 * and the other GlobalParams directly, call LoadForms and show a single page. Results come from
 * page visibility, from dialog texts caught by Ui.Answer armed before the click that opens them,
 * and from the files, config.xml values and registry keys the pages leave behind. Tests whose
 * pages quit the program end with TakeExit so later dialogs can open.
 */
using System;
using System.Data.Odbc;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using TestsShared;
using Xunit;

namespace setup.Tests
{
    public class WizardTests
    {
        private static FormManager FM { get { return FormManager.GetInstance(); } }

        private static void Click(Form page, string button)
        {
            Ui.Find<Button>(page, button).PerformClick();
        }

        /// <summary>
        /// Reads the config.xml that the wizard writes in the edition folder under Dest; the load
        /// throws if the file is missing.
        /// </summary>
        private static XmlDocument Config(Media m)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(m.Dest, "BriraVo Full", "config.xml"));
            return doc;
        }

        [Fact]
        public void S1_language_and_edition_come_from_the_choice_and_the_media()
        {
            Media m = new Media();
            SelLanguage sel = m.Start();
            // Already set from the media's edition folder name by showing SelLanguage.
            Assert.Equal((int)GlobalParams.Edition.og_Full, GlobalParams.editionID);
            Assert.Equal("BriraVo.exe", GlobalParams.ExeName);
            Assert.Equal("BriraVo", GlobalParams.AppShortCut);
            // Index 1 of the language list gives es-CL, and the intro's title then comes out in
            // Spanish.
            Ui.Find<ComboBox>(sel, "cb_lang").SelectedIndex = 1;
            Click(sel, "bt_ok");
            Assert.Equal("es-CL", GlobalParams.Lang);
            Assert.True(FM.intro.Visible);
            Assert.Equal("Instalación", FM.intro.Text);
            FM.intro.Hide();
            sel.Dispose();

            // With no edition folder on the media, OK is refused with ERR_NOEDITION.
            m = new Media(null);
            sel = m.Start();
            Func<string> warning = Ui.Answer<Warning>();
            Click(sel, "bt_ok");
            Assert.Equal(Locale.ERR_NOEDITION, warning());
            sel.Dispose();
        }

        [Fact]
        public void S2_wizard_routes_next_and_back_by_edition_and_option()
        {
            new Media();
            // Edition 3 passes through the options page. The routing reads editionID when GetNext
            // is called, so later changes need no reload.
            GlobalParams.editionID = 3;
            FM.LoadForms();
            FM.intro.Show();
            FM.GetNext(FM.intro);
            Assert.True(FM.opciones.Visible);
            // Manual server option: after the licence, Next leads to the SQL export page.
            FM.opciones.rb_srvman.Checked = true;
            FM.GetNext(FM.opciones);
            FM.GetNext(FM.licencia);
            Assert.True(FM.exportsql.Visible);
            FM.GetBack(FM.exportsql);
            Assert.True(FM.licencia.Visible);
            FM.GetNext(FM.licencia);
            Assert.True(FM.exportsql.Visible);
            FM.GetBack(FM.exportsql);
            // Back is retraced page by page: export, licence, options, intro.
            FM.GetBack(FM.licencia);
            Assert.True(FM.opciones.Visible);
            FM.GetBack(FM.opciones);
            Assert.True(FM.intro.Visible);
            // Only intro may be left visible after the walk back.
            Assert.False(FM.exportsql.Visible || FM.serial.Visible || FM.licencia.Visible || FM.opciones.Visible);

            // Editions 1 and 6 skip the options page and go from intro straight to the licence.
            GlobalParams.editionID = 1;
            FM.GetNext(FM.intro);
            Assert.True(FM.licencia.Visible);
            FM.GetBack(FM.licencia);
            GlobalParams.editionID = 6;
            FM.GetNext(FM.intro);
            Assert.True(FM.licencia.Visible);
            FM.GetBack(FM.licencia);
            Assert.True(FM.intro.Visible);
            FM.intro.Hide();
        }

        [Fact]
        public void S2_cancel_asks_CloseWarning_No_stays_Yes_leaves()
        {
            new Media();
            GlobalParams.editionID = 3;
            FM.LoadForms();
            FM.opciones.Show();
            // No keeps the page open; the dialog's label carries CLOSEWARNING_LOWERTEXT.
            Func<string> asked = Ui.Answer<CloseWarning>(DialogResult.No);
            Click(FM.opciones, "bt_cancel");
            Assert.Equal(Locale.CLOSEWARNING_LOWERTEXT, asked());
            Assert.True(FM.opciones.Visible);

            // A fresh answerer is needed, since the first one stopped after its single answer.
            asked = Ui.Answer<CloseWarning>(DialogResult.Yes);
            Click(FM.opciones, "bt_cancel");
            Assert.NotNull(asked());
            Assert.False(FM.opciones.Visible);
            // Yes quit the program, which left a quit in the queue for TakeExit to take.
            Ui.TakeExit();
        }

        [Fact]
        public void S3_licence_shows_the_editions_text_and_Next_waits_for_the_agree_box()
        {
            new Media();
            // Edition 6 shows the Ixlabex_Licence text and edition 3 the ASM_Licence text.
            GlobalParams.editionID = 6;
            FM.LoadForms();
            FM.licencia.Show();
            Assert.Equal(Ixlabex_Licence.Licencia, Ui.Find<TextBox>(FM.licencia, "tb_licence").Text);
            Assert.False(Ui.Find<Button>(FM.licencia, "bt_next").Enabled);
            FM.licencia.ck_acepto.Checked = true;
            Assert.True(Ui.Find<Button>(FM.licencia, "bt_next").Enabled);
            FM.licencia.Hide();

            GlobalParams.editionID = 3;
            // Forms are loaded again after editionID changes, before the licence page is shown
            // again.
            FM.LoadForms();
            FM.licencia.Show();
            Assert.Equal(ASM_Licence.Licencia, Ui.Find<TextBox>(FM.licencia, "tb_licence").Text);
            FM.licencia.Hide();
        }

        [Fact]
        public void S4_install_copies_the_edition_writes_shortcuts_marks_config_and_licence()
        {
            Media m = new Media();
            SelLanguage sel = m.Start();
            Click(sel, "bt_ok");
            // The media's edition goes from intro straight to the licence page, like editions 1
            // and 6.
            FM.GetNext(FM.intro);
            FM.licencia.ck_acepto.Checked = true;
            Click(FM.licencia, "bt_next");
            // Cancel while it works, then No: the install goes on.
            Func<string> asked = Ui.Answer<CloseWarning>(DialogResult.No);
            Click(FM.instalar, "bt_cancel");
            Assert.NotNull(asked());
            // The install runs on while the test pumps messages; finalizar must appear within 60
            // s.
            Assert.True(Ui.Pump(() => FM.finalizar.Visible, 60000));
            Assert.Equal(100, FM.instalar.pb_bar.Value);

            string ed = Path.Combine(m.Dest, "BriraVo Full");
            Assert.True(File.Exists(Path.Combine(ed, "BriraVo.exe")));
            Assert.True(File.Exists(Path.Combine(ed, "Uninstall", "Uninstall.exe")));
            Assert.True(File.Exists(Path.Combine(ed, "psqlODBC", "readme.txt")));
            Assert.True(File.Exists(Path.Combine(ed, "pgsql", "bin", "pg_ctl.exe")));
            // The media edition's License.txt carries the Ixlabex_Licence text.
            Assert.Equal(Ixlabex_Licence.Licencia, File.ReadAllText(Path.Combine(ed, "License.txt")));

            XmlDocument doc = Config(m);
            // Port, user and password are the setup's own database values. User and password are
            // encrypted with the program's EncKey, and Media sets pgsql_pass to briravo.
            Assert.Equal("5433", doc.SelectSingleNode("Settings/Conexion/port").InnerText);
            Assert.Equal("briravo", Media.Decrypt(doc.SelectSingleNode("Settings/Conexion/user").InnerText));
            Assert.Equal("briravo", Media.Decrypt(doc.SelectSingleNode("Settings/Conexion/password").InnerText));

            string link = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "BriraVo.lnk");
            Assert.Contains("WorkingDirectory=" + m.Dest + "\\BriraVo Full", File.ReadAllText(link));
            // Deleted so the desktop link does not outlast the test.
            File.Delete(link);

            RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Ephwnd\\SP2\\Ttxsoftkey");
            // These are the registry values that StartTests lays out as the install marks. The
            // start date in "6" is parsed in en-US and must be less than a day old.
            Assert.Equal("00x00001069", key.GetValue("SourceMem"));
            Assert.Equal("30", key.GetValue("MD"));
            DateTime start = Convert.ToDateTime(key.GetValue("6"), new CultureInfo("en-US"));
            Assert.True((DateTime.Now - start).TotalDays < 1);
            Assert.Equal("19x84", Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\NetDoc\\INVD\\Run").GetValue("ItemList"));
            FM.finalizar.Hide();
            sel.Dispose();
        }

        [Fact]
        public void S5_server_configuration_sets_the_new_password_on_the_server_and_in_config()
        {
            Media m = new Media();
            GlobalParams.editionID = 3;
            GlobalParams.editionName = "BriraVo Full";
            // PathDest is set directly because this page is shown without SelLanguage.
            GlobalParams.PathDest = m.Dest;
            FM.LoadForms();
            FM.configsrv.Show();
            Func<string> warning = Ui.Answer<Warning>();
            Ui.Find<TextBox>(FM.configsrv, "tb_pass").Text = "nueva";
            Ui.Find<TextBox>(FM.configsrv, "tb_reppass").Text = "otra";
            Click(FM.configsrv, "bt_next");
            // tb_pass and tb_reppass differ, so Next is refused with CONFIG_SRVAUTO_ERRPASS.
            Assert.Equal(Locale.CONFIG_SRVAUTO_ERRPASS, warning());

            warning = Ui.Answer<Warning>();
            Ui.Find<TextBox>(FM.configsrv, "tb_reppass").Text = "nueva";
            Click(FM.configsrv, "bt_next");
            // The passwords now match, but with no pgsql folder or data cluster under Dest yet,
            // the password update fails and the page stays.
            Assert.Equal(Locale.CONFIG_SRVAUTO_ERRUPDATEPASS, warning());
            Assert.True(FM.configsrv.Visible);

            string pgsql = Path.Combine(m.Dest, "BriraVo Full", "pgsql");
            Directory.CreateDirectory(Path.GetDirectoryName(pgsql));
            // Copies the media's pgsql folder and builds a data cluster with the setup's role,
            // password and database, so the next click can change the password.
            Media.Run("cp", "-r \"" + Path.Combine(m.Dir, "pgsql") + "\" \"" + Path.GetDirectoryName(pgsql) + "\"");
            Media.MakeCluster(pgsql);
            Click(FM.configsrv, "bt_next");
            Assert.True(FM.finalizar.Visible);
            Assert.Equal("nueva", Media.Decrypt(Config(m).SelectSingleNode("Settings/Conexion/password").InnerText));

            Media.Run(Path.Combine(pgsql, "bin", "pg_ctl.exe"), "start");
            // Connecting with the new password proves it was set on the server, not only in
            // config.xml.
            using (OdbcConnection cn = new OdbcConnection("Driver={PostgreSQL Unicode};Server=127.0.0.1;Port=5433;Database=briravo;Uid=briravo;Pwd=nueva;"))
            {
                cn.Open();
            }
            // Stops the server so it does not outlast the test.
            Media.Run(Path.Combine(pgsql, "bin", "pg_ctl.exe"), "stop");
            FM.finalizar.Hide();
        }

        [Fact]
        public void S6_client_configuration_refuses_missing_values_and_writes_config()
        {
            Media m = new Media();
            GlobalParams.editionID = 3;
            GlobalParams.editionName = "BriraVo Full";
            GlobalParams.PathDest = m.Dest;
            // The edition folder is created first, since this page is shown without an install
            // having run.
            Directory.CreateDirectory(Path.Combine(m.Dest, "BriraVo Full"));
            FM.LoadForms();
            FM.config.Show();
            Ui.Find<TextBox>(FM.config, "tb_server").Text = "db.local";
            Ui.Find<TextBox>(FM.config, "tb_port").Text = "port";
            Ui.Find<TextBox>(FM.config, "tb_user").Text = "ana";
            Func<string> warning = Ui.Answer<Warning>();
            Click(FM.config, "bt_next");
            // A non-numeric port and an empty password: the page refuses with CONFIG_ERRVAL and
            // stays.
            Assert.Equal(Locale.CONFIG_ERRVAL, warning());
            Assert.True(FM.config.Visible);

            Ui.Find<TextBox>(FM.config, "tb_port").Text = "5440";
            Ui.Find<TextBox>(FM.config, "tb_pass").Text = "clave";
            Click(FM.config, "bt_next");
            Assert.True(FM.finalizar.Visible);
            XmlDocument doc = Config(m);
            // Server and port are stored as typed; user and password are encrypted.
            Assert.Equal("db.local", doc.SelectSingleNode("Settings/Conexion/server").InnerText);
            Assert.Equal("5440", doc.SelectSingleNode("Settings/Conexion/port").InnerText);
            Assert.Equal("ana", Media.Decrypt(doc.SelectSingleNode("Settings/Conexion/user").InnerText));
            Assert.Equal("clave", Media.Decrypt(doc.SelectSingleNode("Settings/Conexion/password").InnerText));
            FM.finalizar.Hide();
        }

        [Fact]
        public void S7_manual_server_saves_the_database_script_into_the_chosen_file()
        {
            Media m = new Media();
            GlobalParams.editionID = 3;
            FM.LoadForms();
            FM.exportsql.Show();
            Func<string> warning = Ui.Answer<Warning>();
            Click(FM.exportsql, "bt_next");
            // An empty tb_path is refused with CONFIG_SRVMAN_ERRPATH.
            Assert.Equal(Locale.CONFIG_SRVMAN_ERRPATH, warning());

            string file = Path.Combine(m.Dest, "briravo.sql");
            Ui.Find<TextBox>(FM.exportsql, "tb_path").Text = file;
            Click(FM.exportsql, "bt_next");
            Assert.True(FM.finalizar.Visible);
            // The saved file must hold the schema's create table statement for frm_formulario.
            Assert.Contains("create table frm_formulario", File.ReadAllText(file));
            FM.finalizar.Hide();
        }

        [Fact]
        public void S8_finish_starts_the_installed_program_in_its_folder_when_ticked()
        {
            Media m = new Media();
            GlobalParams.editionID = 6;
            GlobalParams.editionName = "BriraVo Full";
            GlobalParams.ExeName = "BriraVo.exe";
            // PathDest points at the media itself, where BriraVo.exe is a script that writes its
            // working folder to started.
            GlobalParams.PathDest = m.Dir;
            FM.LoadForms();
            FM.finalizar.Show();
            FM.finalizar.ck_acepto.Checked = true;
            Click(FM.finalizar, "bt_next");
            string started = Path.Combine(m.Dir, "BriraVo Full", "started");
            // The program starts on its own, so the test waits up to 10 s for the file.
            Assert.True(Ui.Pump(() => File.Exists(started), 10000));
            // The program was started with the edition folder as its working folder.
            Assert.Equal(Path.Combine(m.Dir, "BriraVo Full"), File.ReadAllText(started).Trim());
            Assert.False(FM.finalizar.Visible);
            Ui.TakeExit();
        }
    }
}
