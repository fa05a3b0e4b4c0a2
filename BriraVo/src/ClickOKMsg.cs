/*
 * Lays out a fixed-size, centered modal box in code. The caller sets the message in lb_main, and
 * the only button takes its text from GEN_Locale.
 */
namespace BriraVo
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Modal message with an OK button. bt_ok carries DialogResult.OK, so a click closes the
    /// dialog and ShowDialog returns OK.
    /// </summary>
    public class ClickOKMsg : Form
    {
        /// <summary>
        /// Stays null here, so Dispose only passes on to the base form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Button bt_ok;
        public System.Windows.Forms.Label lb_main;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.bt_ok = new System.Windows.Forms.Button();
            this.lb_main = new System.Windows.Forms.Label();
            base.SuspendLayout();
            this.bt_ok.DialogResult = DialogResult.OK;
            this.bt_ok.Location = new Point(0x12c, 0x96);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new Size(0x69, 0x2d);
            this.bt_ok.TabIndex = 0;
            this.bt_ok.UseVisualStyleBackColor = true;
            this.lb_main.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_main.Location = new Point(15, 15);
            this.lb_main.Name = "lb_main";
            this.lb_main.Size = new Size(0x18b, 0x78);
            this.lb_main.TabIndex = 1;
            this.lb_main.Text = "label1";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0x1a9, 0xd2);
            this.ControlBox = false;
            base.Controls.Add(this.lb_main);
            base.Controls.Add(this.bt_ok);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Name = "ClickOKMsg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            base.Load += new EventHandler(this.ClickOKMsg_Load);
            base.ResumeLayout(false);
        }

        public ClickOKMsg()
        {
            this.InitializeComponent();
            this.bt_ok.Text = GEN_Locale.GEN_OK;
        }

        private void ClickOKMsg_Load(object sender, EventArgs e)
        {
            // A caller that leaves the title empty before showing gets the program name instead.
            if (this.Text == "")
            {
                this.Text = GEN_Locale.GEN_PROGNAME;
            }
        }
    }
}
