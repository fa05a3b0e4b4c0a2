namespace setup
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Client configuration: the database server that this client uses. The values go into
    /// config.xml, user and password encrypted.
    /// </summary>
    public class Config : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button bt_next;
        private System.Windows.Forms.Button bt_back;
        private System.Windows.Forms.Button bt_cancel;
        private System.Windows.Forms.Label lb_title;
        private System.Windows.Forms.Label lb_sub;
        private System.Windows.Forms.Label lb_server;
        private System.Windows.Forms.TextBox tb_server;
        private System.Windows.Forms.Label lb_port;
        private System.Windows.Forms.TextBox tb_port;
        private System.Windows.Forms.Label lb_user;
        private System.Windows.Forms.TextBox tb_user;
        private System.Windows.Forms.Label lb_pass;
        private System.Windows.Forms.TextBox tb_pass;

        public Config()
        {
            this.InitializeComponent();
        }

        private void Config_Load(object sender, EventArgs e)
        {
            this.lb_title.Text = Locale.CONFIG_CLI_TITLE;
            this.lb_sub.Text = Locale.CONFIG_CLI_SUB;
            this.lb_server.Text = Locale.CONFIG_SERVER;
            this.lb_port.Text = Locale.CONFIG_PORT;
            this.lb_user.Text = Locale.CONFIG_USER;
            this.lb_pass.Text = Locale.CONFIG_PASS;
            this.Text = Locale.TITLEBAR;
            this.bt_cancel.Text = Locale.CANCEL;
            this.bt_next.Text = Locale.NEXTBUTTON;
            this.bt_back.Text = Locale.BACKBUTTON;
        }

        /// <summary>
        /// Close raises FormClosing, so Cancel gets the same confirmation as the title-bar close
        /// button.
        /// </summary>
        private void bt_cancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Every field is needed and the port is a number; otherwise CONFIG_ERRVAL, and the
        /// page stays.
        /// </summary>
        private void bt_next_Click(object sender, EventArgs e)
        {
            int port;
            if (this.tb_server.Text.Trim() == "" || this.tb_user.Text.Trim() == "" || this.tb_pass.Text == ""
                || !int.TryParse(this.tb_port.Text.Trim(), out port))
            {
                ShowWarning(Locale.CONFIG_ERRVAL);
                return;
            }
            Functions.SetConfig(GlobalParams.PGSQLODBCNAME, this.tb_server.Text.Trim(), this.tb_port.Text.Trim(),
                GlobalParams.pgsql_dbname, Functions.EncryptString(this.tb_user.Text.Trim(), GlobalParams.EncKey),
                Functions.EncryptString(this.tb_pass.Text, GlobalParams.EncKey), GlobalParams.Lang,
                FormManager.GetInstance().serial.tb_serial.Text.Trim());
            FormManager.GetInstance().GetNext(this);
        }

        private void ShowWarning(string text)
        {
            Warning war = new Warning();
            war.lb_main.Text = text;
            war.Owner = this;
            war.ShowDialog(this);
        }

        private void bt_back_Click(object sender, EventArgs e)
        {
            FormManager.GetInstance().GetBack(this);
        }

        private void Config_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (base.Visible)
            {
                e.Cancel = FormManager.GetInstance().CloseWarning(this);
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

        private void InitializeComponent()
        {
            this.bt_next = new System.Windows.Forms.Button();
            this.bt_back = new System.Windows.Forms.Button();
            this.bt_cancel = new System.Windows.Forms.Button();
            this.lb_title = new System.Windows.Forms.Label();
            this.lb_sub = new System.Windows.Forms.Label();
            this.lb_server = new System.Windows.Forms.Label();
            this.tb_server = new System.Windows.Forms.TextBox();
            this.lb_port = new System.Windows.Forms.Label();
            this.tb_port = new System.Windows.Forms.TextBox();
            this.lb_user = new System.Windows.Forms.Label();
            this.tb_user = new System.Windows.Forms.TextBox();
            this.lb_pass = new System.Windows.Forms.Label();
            this.tb_pass = new System.Windows.Forms.TextBox();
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
            this.lb_server.BackColor = Color.FromArgb(0xe3, 0xe5, 0xe4);
            this.lb_server.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_server.Location = new Point(52, 144);
            this.lb_server.Name = "lb_server";
            this.lb_server.Size = new Size(180, 24);
            this.lb_server.TabIndex = 3;
            this.lb_server.Text = "label1";
            this.tb_server.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tb_server.Location = new Point(240, 144);
            this.tb_server.Name = "tb_server";
            this.tb_server.Size = new Size(400, 24);
            this.tb_server.TabIndex = 4;
            this.lb_port.BackColor = Color.FromArgb(0xe3, 0xe5, 0xe4);
            this.lb_port.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_port.Location = new Point(52, 192);
            this.lb_port.Name = "lb_port";
            this.lb_port.Size = new Size(180, 24);
            this.lb_port.TabIndex = 5;
            this.lb_port.Text = "label1";
            this.tb_port.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tb_port.Location = new Point(240, 192);
            this.tb_port.Name = "tb_port";
            this.tb_port.Size = new Size(400, 24);
            this.tb_port.TabIndex = 6;
            this.lb_user.BackColor = Color.FromArgb(0xe3, 0xe5, 0xe4);
            this.lb_user.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_user.Location = new Point(52, 240);
            this.lb_user.Name = "lb_user";
            this.lb_user.Size = new Size(180, 24);
            this.lb_user.TabIndex = 7;
            this.lb_user.Text = "label1";
            this.tb_user.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tb_user.Location = new Point(240, 240);
            this.tb_user.Name = "tb_user";
            this.tb_user.Size = new Size(400, 24);
            this.tb_user.TabIndex = 8;
            this.lb_pass.BackColor = Color.FromArgb(0xe3, 0xe5, 0xe4);
            this.lb_pass.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_pass.Location = new Point(52, 288);
            this.lb_pass.Name = "lb_pass";
            this.lb_pass.Size = new Size(180, 24);
            this.lb_pass.TabIndex = 9;
            this.lb_pass.Text = "label1";
            this.tb_pass.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tb_pass.Location = new Point(240, 288);
            this.tb_pass.Name = "tb_pass";
            this.tb_pass.Size = new Size(400, 24);
            this.tb_pass.TabIndex = 10;
            this.tb_pass.PasswordChar = '*';
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.fondo_inst;
            this.ClientSize = new Size(0x29c, 0x1fa);
            base.Controls.Add(this.tb_pass);
            base.Controls.Add(this.lb_pass);
            base.Controls.Add(this.tb_user);
            base.Controls.Add(this.lb_user);
            base.Controls.Add(this.tb_port);
            base.Controls.Add(this.lb_port);
            base.Controls.Add(this.tb_server);
            base.Controls.Add(this.lb_server);
            base.Controls.Add(this.lb_sub);
            base.Controls.Add(this.lb_title);
            base.Controls.Add(this.bt_cancel);
            base.Controls.Add(this.bt_back);
            base.Controls.Add(this.bt_next);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Config";
            base.StartPosition = FormStartPosition.Manual;
            base.Load += new EventHandler(this.Config_Load);
            base.FormClosing += new FormClosingEventHandler(this.Config_FormClosing);
            base.ResumeLayout(false);
        }
    }
}
