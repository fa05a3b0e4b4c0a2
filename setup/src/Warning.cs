/*
 * Alert dialog with an icon, a message and one OK button. Callers set the public lb_main text, and
 * on load the button caption comes from Locale.
 */
namespace setup
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class Warning : Form
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Button bt_ok;
        private System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.Label lb_main;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// bt_ok's DialogResult makes ShowDialog return OK, and ControlBox is off, so there is no
        /// title-bar close box.
        /// </summary>
        private void InitializeComponent()
        {
            this.bt_ok = new System.Windows.Forms.Button();
            this.lb_main = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.bt_ok.DialogResult = DialogResult.OK;
            this.bt_ok.Location = new Point(0x1a0, 0xc6);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new Size(0x69, 0x2d);
            this.bt_ok.TabIndex = 0;
            this.bt_ok.Text = "ok";
            this.bt_ok.UseVisualStyleBackColor = true;
            this.lb_main.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_main.Location = new Point(190, 15);
            this.lb_main.Name = "lb_main";
            this.lb_main.Size = new Size(0x14b, 0xa4);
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
            base.Controls.Add(this.lb_main);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.bt_ok);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Name = "Warning";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Form1";
            base.Load += new EventHandler(this.Warning_Load);
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
            base.ResumeLayout(false);
        }

        public Warning()
        {
            this.InitializeComponent();
        }

        private void Warning_Load(object sender, EventArgs e)
        {
            this.bt_ok.Text = Locale.OK;
        }
    }
}
