namespace setup
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Server configuration: a new password for the installed database, set on its server and
    /// written into config.xml.
    /// </summary>
    public class ConfigSrv : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button bt_next;
        private System.Windows.Forms.Button bt_back;
        private System.Windows.Forms.Button bt_cancel;
        private System.Windows.Forms.Label lb_title;
        private System.Windows.Forms.Label lb_sub;
        private System.Windows.Forms.Label lb_pass;
        private System.Windows.Forms.TextBox tb_pass;
        private System.Windows.Forms.Label lb_reppass;
        private System.Windows.Forms.TextBox tb_reppass;

        public ConfigSrv()
        {
            this.InitializeComponent();
        }

        private void ConfigSrv_Load(object sender, EventArgs e)
        {
            this.lb_title.Text = Locale.CONFIG_SRVAUTO_TITLE;
            this.lb_sub.Text = Locale.CONFIG_SRVAUTO_SUB;
            this.lb_pass.Text = Locale.CONFIG_SRVAUTO_PASS;
            this.lb_reppass.Text = Locale.CONFIG_SRVAUTO_REPPASS;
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
        /// The password twice, the same and not empty (else CONFIG_SRVAUTO_ERRPASS); a failure to
        /// set it gives CONFIG_SRVAUTO_ERRUPDATEPASS. Either way the page stays.
        /// </summary>
        private void bt_next_Click(object sender, EventArgs e)
        {
            if (this.tb_pass.Text == "" || this.tb_pass.Text != this.tb_reppass.Text)
            {
                ShowWarning(Locale.CONFIG_SRVAUTO_ERRPASS);
                return;
            }
            if (!UpdatePass(this.tb_pass.Text))
            {
                ShowWarning(Locale.CONFIG_SRVAUTO_ERRUPDATEPASS);
                return;
            }
            GlobalParams.pgsql_pass = this.tb_pass.Text;
            Functions.SetConfig(GlobalParams.PGSQLODBCNAME, GlobalParams.pgsql_Host, GlobalParams.pgsql_Port,
                GlobalParams.pgsql_dbname, Functions.EncryptString(GlobalParams.pgsql_user, GlobalParams.EncKey),
                Functions.EncryptString(GlobalParams.pgsql_pass, GlobalParams.EncKey), GlobalParams.Lang,
                FormManager.GetInstance().serial.tb_serial.Text.Trim());
            FormManager.GetInstance().GetNext(this);
        }

        /// <summary>
        /// Starts the installed server, sets the role's password (the server quotes the values)
        /// and stops the server again.
        /// </summary>
        private static bool UpdatePass(string pass)
        {
            bool done = false;
            string bin = GlobalParams.PathDest + "\\" + GlobalParams.editionName + "\\" + GlobalParams.FolderDB + "\\bin\\";
            System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
            startInfo.UseShellExecute = true;
            startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            startInfo.FileName = bin + "pg_ctl.exe";
            startInfo.Arguments = " -D ..\\data start";
            try
            {
                startInfo.WorkingDirectory = System.IO.Path.GetFullPath(bin);
                using (System.Diagnostics.Process process = System.Diagnostics.Process.Start(startInfo))
                {
                    process.WaitForExit(30000);
                }
                using (System.Data.Odbc.OdbcConnection cn = new System.Data.Odbc.OdbcConnection("Driver={" + GlobalParams.PGSQLODBCNAME +
                    "};Server=" + GlobalParams.pgsql_Host + ";Port=" + GlobalParams.pgsql_Port + ";Database=" + GlobalParams.pgsql_dbname +
                    ";Uid=" + GlobalParams.pgsql_user + ";Pwd=" + GlobalParams.pgsql_pass + ";"))
                {
                    cn.Open();
                    System.Data.Odbc.OdbcCommand cmd = new System.Data.Odbc.OdbcCommand("select 'alter role ' || quote_ident(?) || ' password ' || quote_literal(?)", cn);
                    cmd.Parameters.AddWithValue("", GlobalParams.pgsql_user);
                    cmd.Parameters.AddWithValue("", pass);
                    new System.Data.Odbc.OdbcCommand((string)cmd.ExecuteScalar(), cn).ExecuteNonQuery();
                }
                done = true;
            }
            catch
            {
            }
            Instalar.StopPgsql(10000);
            return done;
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

        private void ConfigSrv_FormClosing(object sender, FormClosingEventArgs e)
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
            this.lb_pass = new System.Windows.Forms.Label();
            this.tb_pass = new System.Windows.Forms.TextBox();
            this.lb_reppass = new System.Windows.Forms.Label();
            this.tb_reppass = new System.Windows.Forms.TextBox();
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
            this.lb_pass.BackColor = Color.FromArgb(0xe3, 0xe5, 0xe4);
            this.lb_pass.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_pass.Location = new Point(52, 144);
            this.lb_pass.Name = "lb_pass";
            this.lb_pass.Size = new Size(180, 24);
            this.lb_pass.TabIndex = 3;
            this.lb_pass.Text = "label1";
            this.tb_pass.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tb_pass.Location = new Point(240, 144);
            this.tb_pass.Name = "tb_pass";
            this.tb_pass.Size = new Size(400, 24);
            this.tb_pass.TabIndex = 4;
            this.tb_pass.PasswordChar = '*';
            this.lb_reppass.BackColor = Color.FromArgb(0xe3, 0xe5, 0xe4);
            this.lb_reppass.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_reppass.Location = new Point(52, 192);
            this.lb_reppass.Name = "lb_reppass";
            this.lb_reppass.Size = new Size(180, 24);
            this.lb_reppass.TabIndex = 5;
            this.lb_reppass.Text = "label1";
            this.tb_reppass.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tb_reppass.Location = new Point(240, 192);
            this.tb_reppass.Name = "tb_reppass";
            this.tb_reppass.Size = new Size(400, 24);
            this.tb_reppass.TabIndex = 6;
            this.tb_reppass.PasswordChar = '*';
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.fondo_inst;
            this.ClientSize = new Size(0x29c, 0x1fa);
            base.Controls.Add(this.tb_reppass);
            base.Controls.Add(this.lb_reppass);
            base.Controls.Add(this.tb_pass);
            base.Controls.Add(this.lb_pass);
            base.Controls.Add(this.lb_sub);
            base.Controls.Add(this.lb_title);
            base.Controls.Add(this.bt_cancel);
            base.Controls.Add(this.bt_back);
            base.Controls.Add(this.bt_next);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ConfigSrv";
            base.StartPosition = FormStartPosition.Manual;
            base.Load += new EventHandler(this.ConfigSrv_Load);
            base.FormClosing += new FormClosingEventHandler(this.ConfigSrv_FormClosing);
            base.ResumeLayout(false);
        }
    }
}
