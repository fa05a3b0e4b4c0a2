/*
 * Lays out the confirmation dialog for leaving the wizard: an alert picture, a title label, a
 * message label and two buttons. The labels and buttons are public so the caller can fill in their
 * texts before showing it. ControlBox is off, so the form has no title-bar close button and the
 * answer comes from the two buttons.
 */
namespace setup
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Asks whether to leave the wizard. FormManager.CloseWarning sets the texts; bt_ok answers
    /// DialogResult.Yes and bt_cancel DialogResult.No.
    /// </summary>
    public class CloseWarning : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.Label lb_title;
        public System.Windows.Forms.Label lb_main;
        public System.Windows.Forms.Button bt_ok;
        public System.Windows.Forms.Button bt_cancel;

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
            this.bt_cancel = new System.Windows.Forms.Button();
            this.lb_title = new System.Windows.Forms.Label();
            this.lb_main = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.bt_ok.DialogResult = DialogResult.Yes;
            this.bt_ok.Location = new Point(0x131, 0xc6);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new Size(0x69, 0x2d);
            this.bt_ok.TabIndex = 0;
            this.bt_ok.Text = "ok";
            this.bt_ok.UseVisualStyleBackColor = true;
            this.bt_cancel.DialogResult = DialogResult.No;
            this.bt_cancel.Location = new Point(0x1a0, 0xc6);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new Size(0x69, 0x2d);
            this.bt_cancel.TabIndex = 1;
            this.bt_cancel.Text = "cancel";
            this.bt_cancel.UseVisualStyleBackColor = true;
            this.lb_title.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lb_title.Location = new Point(190, 15);
            this.lb_title.Name = "lb_title";
            this.lb_title.Size = new Size(0x14b, 0x2d);
            this.lb_title.TabIndex = 3;
            this.lb_title.Text = "label1";
            this.lb_main.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_main.Location = new Point(190, 0x41);
            this.lb_main.Name = "lb_main";
            this.lb_main.Size = new Size(0x14b, 0x70);
            this.lb_main.TabIndex = 4;
            this.lb_main.Text = "label1";
            this.pictureBox1.Image = Properties.Resources.icn_alerta_medium;
            this.pictureBox1.Location = new Point(12, 15);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x9d, 0xb1);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0x22a, 0xff);
            this.ControlBox = false;
            base.Controls.Add(this.lb_title);
            base.Controls.Add(this.lb_main);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.bt_ok);
            base.Controls.Add(this.bt_cancel);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Name = "CloseWarning";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.Manual;
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
            base.ResumeLayout(false);
        }

        public CloseWarning()
        {
            this.InitializeComponent();
        }
    }
}
