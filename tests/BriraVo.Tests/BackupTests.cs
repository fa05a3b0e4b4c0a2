/*
 * Backs up the test database with the MT_BackUp screen, changes a row, restores, and checks both
 * the data and the dialog texts. It then repeats with a missing database to see both commands
 * fail. AppPath is the repository's stubs folder and stubs/cmd goes first on PATH, so the commands
 * the screen runs are looked up there first.
 */
using System;
using System.IO;
using System.Windows.Forms;
using TestsShared;
using Xunit;

namespace BriraVo.Tests
{
    public class BackupTests
    {
        [Fact]
        public void B5_backup_holds_the_database_and_restore_brings_the_old_row_back()
        {
            TestDb.UseTestDatabase();
            // Five steps up from the test output folder is taken as the repository.
            string repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", ".."));
            GlobalParams.AppPath = Path.Combine(repo, "stubs");
            Environment.SetEnvironmentVariable("PATH", Path.Combine(repo, "stubs", "cmd") + ":" + Environment.GetEnvironmentVariable("PATH"));
            TestDb.Scalar("update corp_corporacion set corp_nombre = 'Antes' where corp_id = 1");
            string file = Path.Combine(Path.GetTempPath(), "b5_" + Guid.NewGuid().ToString("N") + ".backup");
            // Batch files in the temp folder are counted now and again at the end, so any that the
            // screen leaves behind fail the test.
            int batches = Directory.GetFiles(Path.GetTempPath(), "*.bat").Length;

            MT_BackUp screen = new MT_BackUp();
            screen.Show();
            screen.tx_dest.Text = file;
            Func<string> done = Ui.Answer<ClickOKMsg>();
            Ui.Find<Button>(screen, "bt_genresp").PerformClick();
            Assert.Equal(GEN_Locale.MT_BACKUP_DUMPSUCCESS, done());
            Assert.Contains("CREATE TABLE public.corp_corporacion", File.ReadAllText(file));

            TestDb.Scalar("update corp_corporacion set corp_nombre = 'Despues' where corp_id = 1");
            screen.tx_org.Text = file;
            // Restoring brings up two dialogs, the warning answered OK and then the result; done()
            // joins their texts with '|'.
            done = Ui.Answer<ClickOKMsg>(DialogResult.OK, 2);
            Ui.Find<Button>(screen, "bt_recup").PerformClick();
            Assert.Equal(GEN_Locale.MT_BACKUP_RESTOREWAR + "|" + GEN_Locale.MT_BACKUP_RESTORESUCCESS, done());
            // 'Antes' is back, so the restore undid the change made after the dump.
            Assert.Equal("Antes", TestDb.Scalar("select corp_nombre from corp_corporacion where corp_id = 1"));

            // A restore or dump that fails (here, of a database that does not exist) says so.
            GlobalParams.dbname = "missing";
            done = Ui.Answer<ClickOKMsg>(DialogResult.OK, 2);
            Ui.Find<Button>(screen, "bt_recup").PerformClick();
            Assert.Equal(GEN_Locale.MT_BACKUP_RESTOREWAR + "|" + GEN_Locale.MT_BACKUP_RESTOREERROR, done());
            done = Ui.Answer<ClickOKMsg>();
            Ui.Find<Button>(screen, "bt_genresp").PerformClick();
            Assert.Equal(GEN_Locale.MT_BACKUP_DUMPERROR, done());
            // The batch files, which hold the commands, are not left in the temp folder.
            Assert.Equal(batches, Directory.GetFiles(Path.GetTempPath(), "*.bat").Length);
            screen.Dispose();
        }
    }
}
