/*
 * Extends the OK message with a Cancel button of the same size, placed left of OK at the same
 * height.
 */
namespace BriraVo
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Message that asks before going on: ShowDialog returns bt_ok's result (OK) or Cancel.
    /// </summary>
    public class WarningMsg : ClickOKMsg
    {
        public System.Windows.Forms.Button bt_cancel;

        public WarningMsg()
        {
            this.bt_cancel = new System.Windows.Forms.Button();
            this.bt_cancel.DialogResult = DialogResult.Cancel;
            // 0x73 is 115, so this button's left edge sits 115 pixels left of bt_ok's.
            this.bt_cancel.Location = new Point(this.bt_ok.Left - 0x73, this.bt_ok.Top);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = this.bt_ok.Size;
            this.bt_cancel.TabIndex = 2;
            this.bt_cancel.Text = GEN_Locale.GEN_CANCEL;
            this.bt_cancel.UseVisualStyleBackColor = true;
            base.Controls.Add(this.bt_cancel);
            // Pressing Esc clicks bt_cancel, so ShowDialog returns Cancel.
            base.CancelButton = this.bt_cancel;
        }
    }
}
