/*
 * Builds forms with known results in the test database, opens each one in the report wizard and
 * reads the histogram list as 'label=average;' text. Averages are taken over stored results, per
 * question (numbered by the chosen version) and per group, theme or objective.
 */
using System;
using System.Windows.Forms;
using BriraVo.CR_Wizard;
using TestsShared;
using Xunit;

namespace BriraVo.Tests
{
    public class ReportTests
    {
        private static long Id(string sql)
        {
            return Convert.ToInt64(TestDb.Scalar(sql));
        }

        /// <summary>
        /// A form of kind tipo with two versions and three questions (positions 1, 2, 3 in the
        /// first version and 3, 1, 2 in the second), in groups A (q1, q2) and B (q3), and stored
        /// results: q1 scores 2 and 4, q2 scores 9, q3 scores 6. The questions' ids come in qs.
        /// </summary>
        private static long StoredResults(int tipo, out long[] qs)
        {
            long frm = Id("insert into frm_formulario(frm_nombre, frm_fecha_rend, usu_id, frm_tipo) values ('B7 " + tipo + "', now(), 1, " + tipo + ") returning frm_id");
            long v1 = Id("insert into fm_forma(frm_id) values (" + frm + ") returning fm_id");
            long v2 = Id("insert into fm_forma(frm_id) values (" + frm + ") returning fm_id");
            long tem = Id("insert into tem_tematica(tem_nombre) values ('Algebra') returning tem_id");
            long obj = Id("insert into obj_objetivo(obj_nombre) values ('Resolver') returning obj_id");
            // grp[i / 2] puts q1 and q2 (i = 0, 1) in A and q3 (i = 2) in B.
            long[] grp = { Id("insert into grp_grupo(grp_nombre) values ('A') returning grp_id"), Id("insert into grp_grupo(grp_nombre) values ('B') returning grp_id") };
            int[] pos2 = { 3, 1, 2 };
            qs = new long[3];
            for (int i = 0; i < 3; i++)
            {
                qs[i] = Id("insert into preg_pregunta(usu_id, tem_id, obj_id) values (1, " + tem + ", " + obj + ") returning preg_id");
                // Each question is tied to the form and its group, then placed in both versions:
                // at i + 1 in the first and at pos2[i] in the second.
                TestDb.Scalar("insert into preg_pregunta_frm_formulario values (" + qs[i] + ", " + frm + ", " + grp[i / 2] + ");" +
                    "insert into fm_forma_preg_pregunta_frm_formulario values (" + v1 + ", " + qs[i] + ", " + frm + ", " + (i + 1) + ");" +
                    "insert into fm_forma_preg_pregunta_frm_formulario values (" + v2 + ", " + qs[i] + ", " + frm + ", " + pos2[i] + ")");
            }
            // q1 has a score in each version, 2 in the first and 4 in the second; q2 and q3 have
            // scores only in the first.
            TestDb.Scalar("insert into res_resultado values (" + v1 + ", " + qs[0] + ", 1, 2), (" + v2 + ", " + qs[0] + ", 1, 4), (" +
                v1 + ", " + qs[1] + ", 1, 9), (" + v1 + ", " + qs[2] + ", 1, 6)");
            return frm;
        }

        private static CR_Histo Report(long frm)
        {
            Main_FormManager.GetInstance().LoadForms();
            CR_FormManager cr = CR_FormManager.GetInstance();
            cr.LoadForms();
            cr.cr_selform.Show();
            foreach (ListViewItem item in cr.cr_selform.lvw_forms.Items)
            {
                // Only the item whose Tag equals frm stays selected, so GetNext opens the report
                // of that form.
                item.Selected = Convert.ToInt64(item.Tag) == frm;
            }
            cr.GetNext(cr.cr_selform);
            Assert.True(cr.cr_histo.Visible);
            return cr.cr_histo;
        }

        private static string Rows(CR_Histo histo)
        {
            ListView lv = Ui.Find<ListView>(histo, "lvw_form");
            string rows = "";
            foreach (ListViewItem item in lv.Items)
            {
                // Parsing the average and printing it back as a double drops trailing zeros, so
                // 3.00 reads as 3.
                rows += item.Text + "=" + double.Parse(item.SubItems[1].Text) + ";";
            }
            return rows;
        }

        [Fact]
        public void B7_reports_average_by_question_numbered_per_version_and_by_group()
        {
            TestDb.UseTestDatabase();
            long[] qs;
            CR_Histo histo = Report(StoredResults(2, out qs));
            ComboBox tipo = Ui.Find<ComboBox>(histo, "cb_tipo");
            Assert.Equal(2, tipo.Items.Count);
            // Numbered by the first version, q2 (9) is 2, q3 (6) is 3, and q1 is 1 with (2 + 4) /
            // 2 = 3; rows come highest average first.
            Assert.Equal("2=9;3=6;1=3;", Rows(histo));
            // BriraVo's own forms keep the version picker off.
            Assert.False(Ui.Find<ComboBox>(histo, "cb_fm").Enabled);

            // The second version places q1, q2 and q3 at 3, 1 and 2, so the same averages read
            // 1=9, 2=6, 3=3.
            Ui.Find<ComboBox>(histo, "cb_fm").SelectedIndex = 1;
            Assert.Equal("1=9;2=6;3=3;", Rows(histo));

            tipo.SelectedIndex = 1;
            // Group A averages all its results, (2 + 4 + 9) / 3 = 5, not its two question
            // averages, which would give 6; B has q3's 6.
            Assert.Equal("B=6;A=5;", Rows(histo));
            CR_FormManager.GetInstance().GetNext(histo);
            Assert.False(histo.Visible);
        }

        [Fact]
        public void B7_an_MTyler_form_also_reports_by_theme_and_objective()
        {
            TestDb.UseTestDatabase();
            long[] qs;
            CR_Histo histo = Report(StoredResults(1, out qs));
            ComboBox tipo = Ui.Find<ComboBox>(histo, "cb_tipo");
            // Kind 1 offers four report kinds, where kind 2 offered two; indexes 2 and 3 are theme
            // and objective.
            Assert.Equal(4, tipo.Items.Count);
            Assert.True(Ui.Find<ComboBox>(histo, "cb_fm").Enabled);
            tipo.SelectedIndex = 2;
            // All three questions share one theme, so it averages all four scores: (2 + 4 + 9 + 6)
            // / 4 = 5.25.
            Assert.Equal("Algebra=5.25;", Rows(histo));
            tipo.SelectedIndex = 3;
            Assert.Equal("Resolver=5.25;", Rows(histo));
            CR_FormManager.GetInstance().CloseWizard(histo);
        }

        [Fact]
        public void B7_a_click_on_the_average_column_sorts_the_questions_by_number_then_reverses()
        {
            TestDb.UseTestDatabase();
            long[] qs;
            long frm = StoredResults(2, out qs);
            // q2 averages (9 + 13) / 2 = 11, which sorts after 3 and 6 as a number, not as text.
            TestDb.Scalar("insert into res_resultado select min(fm_id), " + qs[1] + ", 2, 13 from fm_forma where frm_id = " + frm);
            CR_Histo histo = Report(frm);
            ListView lv = Ui.Find<ListView>(histo, "lvw_form");
            // OnColumnClick is protected, so it is called by reflection to raise ColumnClick as a
            // header click would.
            System.Reflection.MethodInfo click = typeof(ListView).GetMethod("OnColumnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            click.Invoke(lv, new object[] { new ColumnClickEventArgs(1) });
            Assert.Equal("1=3;3=6;2=11;", Rows(histo));
            click.Invoke(lv, new object[] { new ColumnClickEventArgs(1) });
            Assert.Equal("2=11;3=6;1=3;", Rows(histo));
            CR_FormManager.GetInstance().CloseWizard(histo);
        }
    }
}
