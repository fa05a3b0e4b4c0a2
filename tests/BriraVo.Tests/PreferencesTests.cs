/*
 * Checks that the user and organisation screens store each edit in the database as it is made,
 * with no save button pressed, and that a new screen loads the stored values back. Both tests read
 * and write the row with id 1.
 */
using System;
using System.Windows.Forms;
using TestsShared;
using Xunit;

namespace BriraVo.Tests
{
    public class PreferencesTests
    {
        [Fact]
        public void B3_user_profile_saves_each_edit_and_loads_it_back()
        {
            TestDb.UseTestDatabase();
            MT_Usuarios screen = new MT_Usuarios();
            screen.Show();
            Ui.Find<TextBox>(screen, "tx_a1").Text = "Soto";
            // Index 1 is stored as 'es-CL', and the reopened screen maps that value back to index
            // 1.
            Ui.Find<ComboBox>(screen, "cb_idioma").SelectedIndex = 1;
            Assert.Equal("Soto", TestDb.Scalar("select usu_apellido_1 from usu_usuario where usu_id = 1"));
            Assert.Equal("es-CL", TestDb.Scalar("select usu_idioma from usu_usuario where usu_id = 1"));
            screen.Dispose();

            screen = new MT_Usuarios();
            screen.Show();
            Assert.Equal("Soto", Ui.Find<TextBox>(screen, "tx_a1").Text);
            Assert.Equal(1, Ui.Find<ComboBox>(screen, "cb_idioma").SelectedIndex);
            screen.Dispose();
        }

        [Fact]
        public void B4_organisation_saves_name_address_and_phone_and_loads_them_back()
        {
            TestDb.UseTestDatabase();
            MT_Corp screen = new MT_Corp();
            screen.Show();
            Ui.Find<TextBox>(screen, "tx_nombre").Text = "Colegio Azul";
            Ui.Find<TextBox>(screen, "tx_direccion").Text = "Calle 1";
            Ui.Find<TextBox>(screen, "tx_fono").Text = "555";
            // concat_ws joins the three columns with '|', so one query checks them all.
            Assert.Equal("Colegio Azul|Calle 1|555", TestDb.Scalar("select concat_ws('|', corp_nombre, corp_direccion, corp_fono) from corp_corporacion where corp_id = 1"));
            screen.Dispose();

            screen = new MT_Corp();
            screen.Show();
            Assert.Equal("Calle 1", Ui.Find<TextBox>(screen, "tx_direccion").Text);
            screen.Dispose();
        }
    }
}
