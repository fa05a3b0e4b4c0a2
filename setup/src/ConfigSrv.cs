/*
 * Takes a new password for the database that the wizard installed and checks that the two entries
 * match. It changes the role's password on the local server, then saves the connection settings.
 * UpdatePass starts the server with pg_ctl, connects over ODBC with the current GlobalParams
 * credentials, alters the role and stops the server. Only when that succeeds is the new password
 * stored in GlobalParams and written, encrypted along with the user, into config.xml with the
 * host, port, database, language and serial.
 */
namespace setup
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Server configuration: a new password for the installed database, set on its server and
    /// written into config.xml.
    /// </summary>
    public class ConfigSrv : WizardPage
    {
        private System.ComponentModel.IContainer components = null;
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
        }

        /// <summary>
        /// The password twice, the same and not empty (else CONFIG_SRVAUTO_ERRPASS); a failure to
        /// set it gives CONFIG_SRVAUTO_ERRUPDATEPASS. Either way the page stays.
        /// </summary>
        protected override void bt_next_Click(object sender, EventArgs e)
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
            // Set only after UpdatePass succeeds, because UpdatePass logs in with the password
            // still held in pgsql_pass; assigning it earlier would make it try the new one.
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
            // The server sits under PathDest, the edition name and the database folder; the
            // trailing backslash lets "pg_ctl.exe" be appended directly.
            string bin = GlobalParams.PathDest + "\\" + GlobalParams.editionName + "\\" + GlobalParams.FolderDB + "\\bin\\";
            System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
            startInfo.UseShellExecute = true;
            startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            startInfo.FileName = bin + "pg_ctl.exe";
            startInfo.Arguments = " -D ..\\data start";
            try
            {
                // This is inside the try, so a malformed path makes UpdatePass return false. A
                // full-path working directory makes "..\data" resolve to the data folder beside
                // bin.
                startInfo.WorkingDirectory = System.IO.Path.GetFullPath(bin);
                using (System.Diagnostics.Process process = System.Diagnostics.Process.Start(startInfo))
                {
                    // Waits at most 30000 ms (30 s) for pg_ctl. If it has not exited by then, the
                    // code goes on and tries to connect anyway.
                    process.WaitForExit(30000);
                }
                using (System.Data.Odbc.OdbcConnection cn = new System.Data.Odbc.OdbcConnection("Driver={" + GlobalParams.PGSQLODBCNAME +
                    "};Server=" + GlobalParams.pgsql_Host + ";Port=" + GlobalParams.pgsql_Port + ";Database=" + GlobalParams.pgsql_dbname +
                    ";Uid=" + GlobalParams.pgsql_user + ";Pwd=" + GlobalParams.pgsql_pass + ";"))
                {
                    cn.Open();
                    // This query only builds the statement text: quote_ident and quote_literal
                    // turn the two parameters into an ALTER ROLE line, which the next command runs
                    // as plain SQL. The ODBC ? markers are positional, so the user must be added
                    // before the password.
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
            // Runs whether or not the change worked, since any exception above is swallowed. done
            // stays false unless every step through ExecuteNonQuery finished.
            Instalar.StopPgsql(10000);
            return done;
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
            this.lb_pass = new System.Windows.Forms.Label();
            this.tb_pass = new System.Windows.Forms.TextBox();
            this.lb_reppass = new System.Windows.Forms.Label();
            this.tb_reppass = new System.Windows.Forms.TextBox();
            base.SuspendLayout();
            this.lb_pass.BackColor = Color.FromArgb(0xe3, 0xe5, 0xe4);
            this.lb_pass.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_pass.Location = new Point(52, 144);
            this.lb_pass.Name = "lb_pass";
            this.lb_pass.Size = new Size(180, 24);
            this.lb_pass.TabIndex = 5;
            this.lb_pass.Text = "label1";
            this.tb_pass.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tb_pass.Location = new Point(240, 144);
            this.tb_pass.Name = "tb_pass";
            this.tb_pass.Size = new Size(400, 24);
            this.tb_pass.TabIndex = 6;
            this.tb_pass.PasswordChar = '*';
            this.lb_reppass.BackColor = Color.FromArgb(0xe3, 0xe5, 0xe4);
            this.lb_reppass.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_reppass.Location = new Point(52, 192);
            this.lb_reppass.Name = "lb_reppass";
            this.lb_reppass.Size = new Size(180, 24);
            this.lb_reppass.TabIndex = 7;
            this.lb_reppass.Text = "label1";
            this.tb_reppass.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tb_reppass.Location = new Point(240, 192);
            this.tb_reppass.Name = "tb_reppass";
            this.tb_reppass.Size = new Size(400, 24);
            this.tb_reppass.TabIndex = 8;
            this.tb_reppass.PasswordChar = '*';
            base.Controls.Add(this.tb_reppass);
            base.Controls.Add(this.lb_reppass);
            base.Controls.Add(this.tb_pass);
            base.Controls.Add(this.lb_pass);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Name = "ConfigSrv";
            base.Load += new EventHandler(this.ConfigSrv_Load);
            base.ResumeLayout(false);
        }
    }
}
