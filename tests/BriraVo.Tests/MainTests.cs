/*
 * Closes the main window twice through the CloseWarning prompt. Answered Cancel, the window stays
 * visible and the prompt shows CLOSEWARNING_MAIN; answered Yes, the window goes.
 */
using System;
using System.Windows.Forms;
using TestsShared;
using Xunit;

namespace BriraVo.Tests
{
    public class MainTests
    {
        [Fact]
        public void B2_closing_the_main_window_asks_CloseWarning_and_No_keeps_it()
        {
            Ui.HideAll();
            Main_FormManager.GetInstance().LoadForms();
            Main main = Main_FormManager.GetInstance().main;
            main.Show();
            Func<string> asked = Ui.Answer<CloseWarning>(DialogResult.Cancel);
            main.Close();
            Assert.Equal(GEN_Locale.CLOSEWARNING_MAIN, asked());
            Assert.True(main.Visible);

            asked = Ui.Answer<CloseWarning>(DialogResult.Yes);
            main.Close();
            Assert.NotNull(asked());
            Assert.False(main.Visible);
            Ui.TakeExit();
        }
    }
}
