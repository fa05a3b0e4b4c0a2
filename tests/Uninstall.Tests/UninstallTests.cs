/*
 * Drives the uninstaller's forms against a temporary edition folder. Installed builds the folder
 * and points GlobalParams.PathDest at it through its Uninstall subfolder. Start shows the language
 * page, which derives the edition from the folder name. The tests then click through the intro and
 * finish pages and check what removal left on disk. A pg_ctl.exe shell script records its
 * arguments, which show whether the database was stopped.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using setup;
using TestsShared;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Uninstall.Tests
{
    public class UninstallTests
    {
        private static FormManager FM { get { return FormManager.GetInstance(); } }

        /// <summary>
        /// An installed edition folder named name, its database's pg_ctl.exe a script that writes
        /// its arguments to "pg_ctl.args" beside the edition folder, and its shortcuts.
        /// </summary>
        private static string Installed(string name)
        {
            string root = Path.Combine(Path.GetTempPath(), "u3_" + Guid.NewGuid().ToString("N"));
            string ed = Path.Combine(root, name);
            Directory.CreateDirectory(Path.Combine(ed, "pgsql", "bin"));
            File.WriteAllText(Path.Combine(ed, "BriraVo.exe"), "program");
            string pgctl = Path.Combine(ed, "pgsql", "bin", "pg_ctl.exe");
            // The record goes to root, outside the edition folder, so it survives the folder's
            // removal and can be read afterwards.
            File.WriteAllText(pgctl, "#!/bin/sh\necho \"$@\" > \"" + Path.Combine(root, "pg_ctl.args") + "\"\n");
            System.Diagnostics.Process.Start("chmod", "+x \"" + pgctl + "\"").WaitForExit();
            Ui.HideAll();
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            // Reset so that only the edition detection done on showing SelLanguage can set it.
            GlobalParams.editionID = 0;
            // The edition folder is reached as the parent of Uninstall, the folder the uninstaller
            // runs in.
            GlobalParams.PathDest = Path.Combine(ed, "Uninstall") + "\\..";
            return ed;
        }

        private static SelLanguage Start()
        {
            SelLanguage sel = new SelLanguage();
            sel.Show();
            return sel;
        }

        [Fact]
        public void U2_edition_comes_from_the_folder_name_and_an_unknown_one_gives_ERR_NOEDITION()
        {
            Installed("BriraVo Full");
            SelLanguage sel = Start();
            // Set by showing SelLanguage alone, before any click.
            Assert.Equal((int)GlobalParams.Edition.og_Full, GlobalParams.editionID);
            Assert.Equal(Locale.IXLABEX_NAME, GlobalParams.AppName);
            Assert.Equal("BriraVo.exe", GlobalParams.ExeName);
            sel.Dispose();

            Installed("Other Program");
            sel = Start();
            Func<string> warning = Ui.Answer<Warning>();
            Ui.Find<Button>(sel, "bt_ok").PerformClick();
            Assert.Equal(Locale.ERR_NOEDITION, warning());
            // intro may never have been created when the edition is refused.
            Assert.True(FM.intro == null || !FM.intro.Visible);
            sel.Dispose();
        }

        [Fact]
        public void U3_removal_stops_the_database_and_deletes_the_edition_and_its_shortcuts()
        {
            string ed = Installed("BriraVo Full");
            string desktop = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "BriraVo.lnk");
            // Start-menu folder of the edition, expected to be gone after removal.
            string menu = Path.GetFullPath("\\LC\\BriraVo\\BriraVo Full");
            Directory.CreateDirectory(Path.GetDirectoryName(desktop));
            File.WriteAllText(desktop, "link");
            Directory.CreateDirectory(menu);
            File.WriteAllText(Path.Combine(menu, "BriraVo.lnk"), "link");

            SelLanguage sel = Start();
            Ui.Find<Button>(sel, "bt_ok").PerformClick();
            Assert.True(FM.intro.Visible);
            Assert.Contains(Locale.WARNING_DELETE_MAIN1, Ui.Find<Label>(FM.intro, "lb_main").Text);
            // Nothing is removed yet: removal waits for Next on the intro page.
            Assert.True(Directory.Exists(ed));

            Ui.Find<Button>(FM.intro, "bt_next").PerformClick();
            Assert.False(Directory.Exists(ed));
            Assert.False(File.Exists(desktop));
            Assert.False(Directory.Exists(menu));
            // Shows that pg_ctl.exe was called with a stop argument.
            Assert.Contains("stop", File.ReadAllText(Path.Combine(Path.GetDirectoryName(ed), "pg_ctl.args")));
            Assert.True(FM.finalizar.Visible);
            Assert.Equal(Locale.FINISH_UGL1, Ui.Find<Label>(FM.finalizar, "lb_maintitle").Text);

            Ui.Find<Button>(FM.finalizar, "bt_next").PerformClick();
            Assert.False(FM.finalizar.Visible);
            // Takes the quit that closing the finish page left queued, so the next test's dialogs
            // can open.
            Ui.TakeExit();
            sel.Dispose();
        }

        [Fact]
        public void U3_cancel_on_the_first_page_removes_nothing()
        {
            string ed = Installed("BriraVo Full");
            SelLanguage sel = Start();
            Ui.Find<Button>(sel, "bt_ok").PerformClick();
            // No dialog answerer is armed here, so this click must return without opening a modal
            // dialog.
            Ui.Find<Button>(FM.intro, "bt_cancel").PerformClick();
            Assert.False(FM.intro.Visible);
            Assert.True(File.Exists(Path.Combine(ed, "BriraVo.exe")));
            // No args file means pg_ctl.exe never ran.
            Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(ed), "pg_ctl.args")));
            Ui.TakeExit();
            sel.Dispose();
        }
    }
}
