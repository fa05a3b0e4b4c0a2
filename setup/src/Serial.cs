/*
 * Page holding a serial text box and a trial-mode note, with the inherited and own labels set from
 * Locale when it loads.
 */
namespace setup
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The serial number, which Instalar writes into config.xml. The wizard does not show this
    /// page.
    /// </summary>
    public class Serial : WizardPage
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lb_key;
        public System.Windows.Forms.TextBox tb_serial;
        private System.Windows.Forms.Label lb_trial;

        public Serial()
        {
            this.InitializeComponent();
        }

        private void Serial_Load(object sender, EventArgs e)
        {
            this.lb_title.Text = Locale.SERIAL_TITLE;
            this.lb_sub.Text = Locale.SERIAL_SUB;
            this.lb_key.Text = Locale.SERIAL_KEY;
            // The trial note is shown whatever is typed, since nothing on the page reacts to
            // changes in the text box.
            this.lb_trial.Text = Locale.SERIAL_TRIALMODE_MAIN;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The key label and the text box share the row at y 144, and the trial note sits below
        /// them at y 208.
        /// </summary>
        private void InitializeComponent()
        {
            this.lb_key = new System.Windows.Forms.Label();
            this.tb_serial = new System.Windows.Forms.TextBox();
            this.lb_trial = new System.Windows.Forms.Label();
            base.SuspendLayout();
            this.lb_key.BackColor = Color.FromArgb(0xe3, 0xe5, 0xe4);
            this.lb_key.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_key.Location = new Point(52, 144);
            this.lb_key.Name = "lb_key";
            this.lb_key.Size = new Size(180, 24);
            this.lb_key.TabIndex = 5;
            this.lb_key.Text = "label1";
            this.tb_serial.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tb_serial.Location = new Point(240, 144);
            this.tb_serial.Name = "tb_serial";
            this.tb_serial.Size = new Size(400, 24);
            this.tb_serial.TabIndex = 6;
            this.lb_trial.BackColor = Color.FromArgb(0xe3, 0xe5, 0xe4);
            this.lb_trial.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_trial.Location = new Point(52, 208);
            this.lb_trial.Name = "lb_trial";
            this.lb_trial.Size = new Size(588, 64);
            this.lb_trial.TabIndex = 7;
            this.lb_trial.Text = "label1";
            base.Controls.Add(this.lb_trial);
            base.Controls.Add(this.tb_serial);
            base.Controls.Add(this.lb_key);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Name = "Serial";
            base.Load += new EventHandler(this.Serial_Load);
            base.ResumeLayout(false);
        }
    }
}
