/*
 * Wizard page offering three exclusive options as radio buttons, each with a label that also
 * selects it when clicked. On load it takes its texts from Locale, and Next and Back pass the form
 * to FormManager. Closing while visible asks FormManager.CloseWarning, whose result cancels the
 * close. The buttons are public so other pages can read the choice, as Finalizar does with rb_cli.
 */
namespace setup
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class Opciones : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button bt_next;
        private System.Windows.Forms.Button bt_back;
        private System.Windows.Forms.Button bt_cancel;
        private System.Windows.Forms.Label lb_title;
        private System.Windows.Forms.Label lb_sub;
        private System.Windows.Forms.Label lb_srvauto;
        private System.Windows.Forms.Label lb_cli;
        /// <summary>
        /// rb_cli is set checked in InitializeComponent, so an option is selected from the start.
        /// </summary>
        public System.Windows.Forms.RadioButton rb_srvauto;
        public System.Windows.Forms.RadioButton rb_cli;
        private System.Windows.Forms.Label lb_srvman;
        public System.Windows.Forms.RadioButton rb_srvman;

        public Opciones()
        {
            this.InitializeComponent();
        }

        private void Opciones_Load(object sender, EventArgs e)
        {
            this.lb_title.Text = Locale.OPCIONES_TITLE;
            this.lb_sub.Text = Locale.OPCIONES_SUB;
            this.lb_cli.Text = Locale.OPCIONES_OP1;
            this.lb_srvauto.Text = Locale.OPCIONES_OP2;
            this.lb_srvman.Text = Locale.OPCIONES_OP3;
            this.Text = Locale.TITLEBAR;
            this.bt_cancel.Text = Locale.CANCEL;
            this.bt_next.Text = Locale.NEXTBUTTON;
            this.bt_back.Text = Locale.BACKBUTTON;
        }

        private void bt_cancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void bt_next_Click(object sender, EventArgs e)
        {
            FormManager.GetInstance().GetNext(this);
        }

        private void bt_back_Click(object sender, EventArgs e)
        {
            FormManager.GetInstance().GetBack(this);
        }

        /// <summary>
        /// An invisible form closes without asking, and a true result from CloseWarning keeps the
        /// form open.
        /// </summary>
        private void Opciones_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (base.Visible)
            {
                e.Cancel = FormManager.GetInstance().CloseWarning(this);
            }
        }

        /// <summary>
        /// All three radio buttons sit directly on the form, so WinForms' automatic checking clears
        /// the other two when this one becomes checked.
        /// </summary>
        private void lb_cli_Click(object sender, EventArgs e)
        {
            if (!this.rb_cli.Checked)
            {
                this.rb_cli.Checked = true;
            }
        }

        private void lb_srvauto_Click(object sender, EventArgs e)
        {
            if (!this.rb_srvauto.Checked)
            {
                this.rb_srvauto.Checked = true;
            }
        }

        private void lb_srvman_Click(object sender, EventArgs e)
        {
            if (!this.rb_srvman.Checked)
            {
                this.rb_srvman.Checked = true;
            }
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
        /// Each label lies to the right of its radio button in the same row, and its Click handler
        /// is attached here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Opciones));
            this.bt_next = new System.Windows.Forms.Button();
            this.bt_back = new System.Windows.Forms.Button();
            this.bt_cancel = new System.Windows.Forms.Button();
            this.lb_title = new System.Windows.Forms.Label();
            this.lb_sub = new System.Windows.Forms.Label();
            this.lb_srvauto = new System.Windows.Forms.Label();
            this.lb_cli = new System.Windows.Forms.Label();
            this.rb_srvauto = new System.Windows.Forms.RadioButton();
            this.rb_cli = new System.Windows.Forms.RadioButton();
            this.lb_srvman = new System.Windows.Forms.Label();
            this.rb_srvman = new System.Windows.Forms.RadioButton();
            base.SuspendLayout();
            this.bt_next.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.bt_next.Location = new Point(0x17f, 0x1bc);
            this.bt_next.Name = "bt_next";
            this.bt_next.Size = new Size(0x7b, 50);
            this.bt_next.TabIndex = 0;
            this.bt_next.Text = "button1";
            this.bt_next.UseVisualStyleBackColor = true;
            this.bt_next.Click += new EventHandler(this.bt_next_Click);
            this.bt_back.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.bt_back.Location = new Point(0xfe, 0x1bc);
            this.bt_back.Name = "bt_back";
            this.bt_back.Size = new Size(0x7b, 50);
            this.bt_back.TabIndex = 1;
            this.bt_back.Text = "button1";
            this.bt_back.UseVisualStyleBackColor = true;
            this.bt_back.Click += new EventHandler(this.bt_back_Click);
            this.bt_cancel.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.bt_cancel.Location = new Point(0x215, 0x1bc);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new Size(0x7b, 50);
            this.bt_cancel.TabIndex = 2;
            this.bt_cancel.Text = "button1";
            this.bt_cancel.UseVisualStyleBackColor = true;
            this.bt_cancel.Click += new EventHandler(this.bt_cancel_Click);
            this.lb_title.BackColor = Color.FromArgb(0xfd, 0xfd, 0xff);
            this.lb_title.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lb_title.Location = new Point(0x1d, 0x15);
            this.lb_title.Name = "lb_title";
            this.lb_title.Size = new Size(0x261, 0x17);
            this.lb_title.TabIndex = 3;
            this.lb_title.Text = "label1";
            this.lb_sub.BackColor = Color.FromArgb(0xfd, 0xfd, 0xff);
            this.lb_sub.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_sub.Location = new Point(0x2f, 0x35);
            this.lb_sub.Name = "lb_sub";
            this.lb_sub.Size = new Size(0x24f, 0x17);
            this.lb_sub.TabIndex = 4;
            this.lb_sub.Text = "label1";
            this.lb_srvauto.BackColor = Color.FromArgb(0xe3, 0xe5, 0xe4);
            this.lb_srvauto.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_srvauto.Location = new Point(0x99, 240);
            this.lb_srvauto.Name = "lb_srvauto";
            this.lb_srvauto.Size = new Size(0x19d, 0x20);
            this.lb_srvauto.TabIndex = 15;
            this.lb_srvauto.Text = "label1";
            this.lb_srvauto.Click += new EventHandler(this.lb_srvauto_Click);
            this.lb_cli.BackColor = Color.FromArgb(0xe3, 0xe5, 0xe4);
            this.lb_cli.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_cli.Location = new Point(0x99, 0xb0);
            this.lb_cli.Name = "lb_cli";
            this.lb_cli.Size = new Size(0x19d, 0x20);
            this.lb_cli.TabIndex = 14;
            this.lb_cli.Text = "label1";
            this.lb_cli.Click += new EventHandler(this.lb_cli_Click);
            this.rb_srvauto.BackColor = Color.FromArgb(0xe3, 0xe5, 0xe4);
            this.rb_srvauto.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rb_srvauto.Location = new Point(0x69, 0xeb);
            this.rb_srvauto.Name = "rb_srvauto";
            this.rb_srvauto.Size = new Size(0x20, 0x20);
            this.rb_srvauto.TabIndex = 13;
            this.rb_srvauto.UseVisualStyleBackColor = false;
            this.rb_cli.BackColor = Color.FromArgb(0xe3, 0xe5, 0xe4);
            this.rb_cli.Checked = true;
            this.rb_cli.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rb_cli.Location = new Point(0x69, 0xab);
            this.rb_cli.Name = "rb_cli";
            this.rb_cli.Size = new Size(0x20, 0x20);
            this.rb_cli.TabIndex = 12;
            this.rb_cli.TabStop = true;
            this.rb_cli.UseVisualStyleBackColor = false;
            this.lb_srvman.BackColor = Color.FromArgb(0xe3, 0xe5, 0xe4);
            this.lb_srvman.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_srvman.Location = new Point(0x99, 0x12f);
            this.lb_srvman.Name = "lb_srvman";
            this.lb_srvman.Size = new Size(0x19d, 0x20);
            this.lb_srvman.TabIndex = 0x11;
            this.lb_srvman.Text = "label1";
            this.lb_srvman.Click += new EventHandler(this.lb_srvman_Click);
            this.rb_srvman.BackColor = Color.FromArgb(0xe3, 0xe5, 0xe4);
            this.rb_srvman.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rb_srvman.Location = new Point(0x69, 0x12a);
            this.rb_srvman.Name = "rb_srvman";
            this.rb_srvman.Size = new Size(0x20, 0x20);
            this.rb_srvman.TabIndex = 0x10;
            this.rb_srvman.UseVisualStyleBackColor = false;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.fondo_inst;
            this.ClientSize = new Size(0x29c, 0x1fa);
            base.Controls.Add(this.lb_srvman);
            base.Controls.Add(this.rb_srvman);
            base.Controls.Add(this.lb_srvauto);
            base.Controls.Add(this.lb_cli);
            base.Controls.Add(this.rb_srvauto);
            base.Controls.Add(this.rb_cli);
            base.Controls.Add(this.lb_sub);
            base.Controls.Add(this.lb_title);
            base.Controls.Add(this.bt_cancel);
            base.Controls.Add(this.bt_back);
            base.Controls.Add(this.bt_next);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Opciones";
            base.StartPosition = FormStartPosition.Manual;
            this.Text = "Intro";
            base.Load += new EventHandler(this.Opciones_Load);
            base.FormClosing += new FormClosingEventHandler(this.Opciones_FormClosing);
            base.ResumeLayout(false);
        }
    }
}
