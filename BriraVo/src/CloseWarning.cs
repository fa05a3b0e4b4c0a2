namespace BriraVo
{
    using System.Windows.Forms;

    /// <summary>
    /// Asks whether to close: ShowDialog returns Yes from bt_ok, Cancel otherwise.
    /// </summary>
    public class CloseWarning : WarningMsg
    {
        public CloseWarning()
        {
            this.bt_ok.DialogResult = DialogResult.Yes;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            this.lb_main.Text = GEN_Locale.CLOSEWARNING_MAIN;
            this.bt_ok.Text = GEN_Locale.GEN_OK;
            this.bt_cancel.Text = GEN_Locale.GEN_CANCEL;
            base.OnLoad(e);
        }
    }
}
