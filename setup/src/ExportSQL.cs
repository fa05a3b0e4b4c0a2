/*
 * Lets the user pick a destination file and copies the database schema script there, for a server
 * that is set up by hand, then moves on. The browse button only fills the path box; Next does the
 * check and the copy.
 */
namespace setup
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Manual server: the database script is saved into a file that the user chooses, to run
    /// on the server by hand.
    /// </summary>
    public class ExportSQL : WizardPage
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lb_path;
        private System.Windows.Forms.TextBox tb_path;
        private System.Windows.Forms.Button bt_browse;

        public ExportSQL()
        {
            this.InitializeComponent();
        }

        private void ExportSQL_Load(object sender, EventArgs e)
        {
            this.lb_title.Text = Locale.CONFIG_SRVMAN_TITLE;
            this.lb_sub.Text = Locale.CONFIG_SRVMAN_SUB;
            this.lb_path.Text = Locale.CONFIG_SRVMAN_LABEL;
            this.bt_browse.Text = Locale.CONFIG_SRVMAN_BUTTON;
        }

        private void bt_browse_Click(object sender, EventArgs e)
        {
            // The filter lists only .sql files. On Cancel the path box keeps its earlier text.
            SaveFileDialog sfdlg = new SaveFileDialog();
            sfdlg.Title = Locale.CONFIG_SRVMAN_SAVEASSQL;
            sfdlg.Filter = "SQL (*.sql)|*.sql";
            if (sfdlg.ShowDialog(this) == DialogResult.OK)
            {
                this.tb_path.Text = sfdlg.FileName;
            }
        }

        /// <summary>
        /// With no file chosen, or one that cannot be written, CONFIG_SRVMAN_ERRPATH, and the
        /// page stays.
        /// </summary>
        protected override void bt_next_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty path throws so that it reaches the same catch and message as a failed
                // copy.
                if (this.tb_path.Text.Trim() == "") throw new System.IO.FileNotFoundException();
                // The script comes from the database folder under the installer's AppPath, not the
                // install destination. true overwrites an existing file at the chosen path. Any
                // failure, including a missing script, ends in the same warning.
                System.IO.File.Copy(GlobalParams.AppPath + "\\" + GlobalParams.FolderDB + "\\schema.sql", this.tb_path.Text.Trim(), true);
            }
            catch
            {
                ShowWarning(Locale.CONFIG_SRVMAN_ERRPATH);
                return;
            }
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
            this.lb_path = new System.Windows.Forms.Label();
            this.tb_path = new System.Windows.Forms.TextBox();
            this.bt_browse = new System.Windows.Forms.Button();
            base.SuspendLayout();
            this.lb_path.BackColor = Color.FromArgb(0xe3, 0xe5, 0xe4);
            this.lb_path.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_path.Location = new Point(52, 144);
            this.lb_path.Name = "lb_path";
            this.lb_path.Size = new Size(588, 24);
            this.lb_path.TabIndex = 5;
            this.lb_path.Text = "label1";
            this.tb_path.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tb_path.Location = new Point(52, 184);
            this.tb_path.Name = "tb_path";
            this.tb_path.Size = new Size(440, 24);
            this.tb_path.TabIndex = 6;
            this.bt_browse.Location = new Point(500, 180);
            this.bt_browse.Name = "bt_browse";
            this.bt_browse.Size = new Size(132, 32);
            this.bt_browse.TabIndex = 7;
            this.bt_browse.UseVisualStyleBackColor = true;
            this.bt_browse.Click += new EventHandler(this.bt_browse_Click);
            base.Controls.Add(this.bt_browse);
            base.Controls.Add(this.tb_path);
            base.Controls.Add(this.lb_path);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Name = "ExportSQL";
            base.Load += new EventHandler(this.ExportSQL_Load);
            base.ResumeLayout(false);
        }
    }
}
