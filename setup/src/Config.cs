/*
 * Collects the address, port, user and password of a database server for a client install and
 * checks them. It then writes them, with the language and the serial number, into the client
 * configuration and moves on. The Load handler only fills in the localized label texts. lb_title,
 * lb_sub and ShowWarning come from WizardPage.
 */
namespace setup
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Client configuration: the database server that this client uses. The values go into
    /// config.xml, user and password encrypted.
    /// </summary>
    public class Config : WizardPage
    {
        private System.ComponentModel.IContainer components = null;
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
        }

        /// <summary>
        /// Every field is needed and the port is a number; otherwise CONFIG_ERRVAL, and the
        /// page stays.
        /// </summary>
        protected override void bt_next_Click(object sender, EventArgs e)
        {
            // The port is only checked for whether it parses. The trimmed text, not the parsed
            // number, is what gets stored, so " 5432 " is saved as "5432".
            int port;
            // Server, port and user are trimmed before the check but the password is not, so a
            // password made only of spaces passes and is stored with its spaces.
            if (this.tb_server.Text.Trim() == "" || this.tb_user.Text.Trim() == "" || this.tb_pass.Text == ""
                || !int.TryParse(this.tb_port.Text.Trim(), out port))
            {
                ShowWarning(Locale.CONFIG_ERRVAL);
                return;
            }
            // The serial is read from the serial page held by FormManager, so that page must
            // already be loaded. The configuration is written before GetNext is called.
            Functions.SetConfig(GlobalParams.PGSQLODBCNAME, this.tb_server.Text.Trim(), this.tb_port.Text.Trim(),
                GlobalParams.pgsql_dbname, Functions.EncryptString(this.tb_user.Text.Trim(), GlobalParams.EncKey),
                Functions.EncryptString(this.tb_pass.Text, GlobalParams.EncKey), GlobalParams.Lang,
                FormManager.GetInstance().serial.tb_serial.Text.Trim());
            FormManager.GetInstance().GetNext(this);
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
            this.lb_server = new System.Windows.Forms.Label();
            this.tb_server = new System.Windows.Forms.TextBox();
            this.lb_port = new System.Windows.Forms.Label();
            this.tb_port = new System.Windows.Forms.TextBox();
            this.lb_user = new System.Windows.Forms.Label();
            this.tb_user = new System.Windows.Forms.TextBox();
            this.lb_pass = new System.Windows.Forms.Label();
            this.tb_pass = new System.Windows.Forms.TextBox();
            base.SuspendLayout();
            this.lb_server.BackColor = Color.FromArgb(0xe3, 0xe5, 0xe4);
            this.lb_server.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_server.Location = new Point(52, 144);
            this.lb_server.Name = "lb_server";
            this.lb_server.Size = new Size(180, 24);
            this.lb_server.TabIndex = 5;
            this.lb_server.Text = "label1";
            this.tb_server.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tb_server.Location = new Point(240, 144);
            this.tb_server.Name = "tb_server";
            this.tb_server.Size = new Size(400, 24);
            this.tb_server.TabIndex = 6;
            this.lb_port.BackColor = Color.FromArgb(0xe3, 0xe5, 0xe4);
            this.lb_port.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_port.Location = new Point(52, 192);
            this.lb_port.Name = "lb_port";
            this.lb_port.Size = new Size(180, 24);
            this.lb_port.TabIndex = 7;
            this.lb_port.Text = "label1";
            this.tb_port.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tb_port.Location = new Point(240, 192);
            this.tb_port.Name = "tb_port";
            this.tb_port.Size = new Size(400, 24);
            this.tb_port.TabIndex = 8;
            this.lb_user.BackColor = Color.FromArgb(0xe3, 0xe5, 0xe4);
            this.lb_user.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_user.Location = new Point(52, 240);
            this.lb_user.Name = "lb_user";
            this.lb_user.Size = new Size(180, 24);
            this.lb_user.TabIndex = 9;
            this.lb_user.Text = "label1";
            this.tb_user.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tb_user.Location = new Point(240, 240);
            this.tb_user.Name = "tb_user";
            this.tb_user.Size = new Size(400, 24);
            this.tb_user.TabIndex = 10;
            this.lb_pass.BackColor = Color.FromArgb(0xe3, 0xe5, 0xe4);
            this.lb_pass.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_pass.Location = new Point(52, 288);
            this.lb_pass.Name = "lb_pass";
            this.lb_pass.Size = new Size(180, 24);
            this.lb_pass.TabIndex = 11;
            this.lb_pass.Text = "label1";
            this.tb_pass.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tb_pass.Location = new Point(240, 288);
            this.tb_pass.Name = "tb_pass";
            this.tb_pass.Size = new Size(400, 24);
            this.tb_pass.TabIndex = 12;
            this.tb_pass.PasswordChar = '*';
            base.Controls.Add(this.tb_pass);
            base.Controls.Add(this.lb_pass);
            base.Controls.Add(this.tb_user);
            base.Controls.Add(this.lb_user);
            base.Controls.Add(this.tb_port);
            base.Controls.Add(this.lb_port);
            base.Controls.Add(this.tb_server);
            base.Controls.Add(this.lb_server);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Name = "Config";
            base.Load += new EventHandler(this.Config_Load);
            base.ResumeLayout(false);
        }
    }
}
