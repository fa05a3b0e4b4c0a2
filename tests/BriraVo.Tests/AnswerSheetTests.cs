/*
 * Runs the GF wizard against the test database from the intro to the preview and checks what a new
 * answer sheet leaves behind: its database rows, plus answer_sheet.txt and answer_sheet.pdf under
 * data\<fm_id>\pre in the program folder. Wizard gives each test a fresh temp folder, so files
 * from earlier runs cannot pass the checks. A blank title must stop the wizard with a warning.
 */
using System;
using System.IO;
using System.Windows.Forms;
using TestsShared;
using Xunit;

namespace BriraVo.Tests
{
    public class AnswerSheetTests
    {
        /// <summary>
        /// A program folder, current as the shortcut makes it, with the unpacked renderer.
        /// </summary>
        private static GF_FormManager Wizard()
        {
            TestDb.UseTestDatabase();
            string dir = Path.Combine(Path.GetTempPath(), "b6_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            GlobalParams.AppPath = dir;
            Environment.CurrentDirectory = dir;
            Functions.UnpackFiles();
            Main_FormManager.GetInstance().LoadForms();
            GF_FormManager fm = GF_FormManager.GetInstance();
            fm.LoadForms();
            fm.gf_intro.Show();
            fm.GetNext(fm.gf_intro);
            return fm;
        }

        [Fact]
        public void B6_new_answer_sheet_writes_the_form_its_data_file_and_pdf()
        {
            GF_FormManager fm = Wizard();
            Assert.Equal(3, fm.gf_dm_ixlabex.cb_id_len.SelectedIndex);
            // The padding must be trimmed: the stored name, the text file's line and the PDF
            // string are all exactly "Examen B6".
            fm.gf_dm_ixlabex.tb_ftitle.Text = "  Examen B6 ";
            Ui.Find<Button>(fm.gf_dm_ixlabex, "bt_next").PerformClick();
            Assert.True(fm.gf_list_og.Visible);

            fm.gf_list_og.cb_group.Text = "G1";
            // Each question joins the group that cb_group names at that moment: G1 gets a closed
            // question with 4 options and an open one with none, and G2 gets a closed one with 3.
            fm.gf_list_og.add_question(prg_typ.CLOSED, 4);
            fm.gf_list_og.add_question(prg_typ.OPEN, 0);
            fm.gf_list_og.cb_group.Text = "G2";
            fm.gf_list_og.add_question(prg_typ.CLOSED, 3);
            // Answer is armed before the click that opens the print prompt; the function it
            // returns gives that prompt's text afterwards.
            Func<string> printpop = Ui.Answer<GF_VistaPrevia_PrintPop>();
            Ui.Find<Button>(fm.gf_list_og, "bt_next").PerformClick();
            Assert.True(fm.gf_vistaprevia.Visible);
            Assert.Equal(GF_Wizard.GF_Locale.GF_VISTAPREVIA_PRINTPOP_TEXT, printpop());

            long frm = Convert.ToInt64(TestDb.Scalar("select frm_id from fm_forma where fm_id = " + fm.fm_id));
            Assert.Equal("Examen B6|5|2", TestDb.Scalar("select concat_ws('|', frm_nombre, frm_largo_id, frm_tipo) from frm_formulario where frm_id = " + frm));
            // Ordered by fpf_pos, the result is G1:4, G2:3, G1:0, so the open question, added
            // second, is placed after both closed ones.
            Assert.Equal("G1:4,G2:3,G1:0", TestDb.Scalar(
                "select string_agg(g.grp_nombre || ':' || (select count(*) from op_opcion o where o.preg_id = f.preg_id), ',' order by f.fpf_pos) " +
                "from fm_forma_preg_pregunta_frm_formulario f join preg_pregunta_frm_formulario p on p.preg_id = f.preg_id and p.frm_id = f.frm_id " +
                "join grp_grupo g on g.grp_id = p.grp_id where f.fm_id = " + fm.fm_id));

            string pre = Path.Combine(GlobalParams.AppPath, "data", fm.fm_id.ToString(), "pre");
            string[] lines = File.ReadAllLines(Path.Combine(pre, "answer_sheet.txt"));
            Assert.Contains("Examen B6", lines);
            Assert.Equal(new[] { "2", "1", "4", "3" }, new[] { lines[lines.Length - 4], lines[lines.Length - 3], lines[lines.Length - 2], lines[lines.Length - 1] });
            // Read as text, the PDF holds each line as a "(text) '" string, the form the unpacked
            // renderer writes.
            Assert.Contains("(Examen B6) '", File.ReadAllText(Path.Combine(pre, "answer_sheet.pdf")));

            // The data file goes in the program's folder whatever the current folder.
            Environment.CurrentDirectory = Path.GetTempPath();
            Ui.Answer<GF_VistaPrevia_PrintPop>();
            Ui.Find<Button>(fm.gf_vistaprevia, "bt_back").PerformClick();
            // Going back and forward again rewrites the data file while the current folder is
            // elsewhere.
            Ui.Find<Button>(fm.gf_list_og, "bt_next").PerformClick();
            Assert.True(File.Exists(Path.Combine(GlobalParams.AppPath, "data", fm.fm_id.ToString(), "pre", "answer_sheet.txt")));
            fm.CloseWizard(fm.gf_vistaprevia);
        }

        [Fact]
        public void B6_form_data_refuses_an_empty_title()
        {
            GF_FormManager fm = Wizard();
            fm.gf_dm_ixlabex.tb_ftitle.Text = "   ";
            // Three spaces are empty once trimmed, so Next stops with the no-name warning instead
            // of moving on.
            Func<string> warning = Ui.Answer<WarningMsg>();
            Ui.Find<Button>(fm.gf_dm_ixlabex, "bt_next").PerformClick();
            Assert.Equal(GF_Wizard.GF_Locale.GF_DM_IXLABEX_NO_FRM_NAME, warning());
            Assert.False(fm.gf_list_og.Visible);
            fm.CloseWizard(fm.gf_dm_ixlabex);
        }
    }
}
