namespace setup
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Manual server: the database script is saved into a file that the user chooses, to run
    /// on the server by hand.
    /// </summary>
    public class ExportSQL : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button bt_next;
        private System.Windows.Forms.Button bt_back;
        private System.Windows.Forms.Button bt_cancel;
        private System.Windows.Forms.Label lb_title;
        private System.Windows.Forms.Label lb_sub;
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

        private void bt_browse_Click(object sender, EventArgs e)
        {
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
        private void bt_next_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.tb_path.Text.Trim() == "") throw new System.IO.FileNotFoundException();
                System.IO.File.Copy(GlobalParams.AppPath + "\\" + GlobalParams.FolderDB + "\\schema.sql", this.tb_path.Text.Trim(), true);
            }
            catch
            {
                ShowWarning(Locale.CONFIG_SRVMAN_ERRPATH);
                return;
            }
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

        private void ExportSQL_FormClosing(object sender, FormClosingEventArgs e)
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
            this.lb_path = new System.Windows.Forms.Label();
            this.tb_path = new System.Windows.Forms.TextBox();
            this.bt_browse = new System.Windows.Forms.Button();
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
            this.lb_path.BackColor = Color.FromArgb(0xe3, 0xe5, 0xe4);
            this.lb_path.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_path.Location = new Point(52, 144);
            this.lb_path.Name = "lb_path";
            this.lb_path.Size = new Size(588, 24);
            this.lb_path.TabIndex = 3;
            this.lb_path.Text = "label1";
            this.tb_path.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tb_path.Location = new Point(52, 184);
            this.tb_path.Name = "tb_path";
            this.tb_path.Size = new Size(440, 24);
            this.tb_path.TabIndex = 4;
            this.bt_browse.Location = new Point(500, 180);
            this.bt_browse.Name = "bt_browse";
            this.bt_browse.Size = new Size(132, 32);
            this.bt_browse.TabIndex = 5;
            this.bt_browse.UseVisualStyleBackColor = true;
            this.bt_browse.Click += new EventHandler(this.bt_browse_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.fondo_inst;
            this.ClientSize = new Size(0x29c, 0x1fa);
            base.Controls.Add(this.bt_browse);
            base.Controls.Add(this.tb_path);
            base.Controls.Add(this.lb_path);
            base.Controls.Add(this.lb_sub);
            base.Controls.Add(this.lb_title);
            base.Controls.Add(this.bt_cancel);
            base.Controls.Add(this.bt_back);
            base.Controls.Add(this.bt_next);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ExportSQL";
            base.StartPosition = FormStartPosition.Manual;
            base.Load += new EventHandler(this.ExportSQL_Load);
            base.FormClosing += new FormClosingEventHandler(this.ExportSQL_FormClosing);
            base.ResumeLayout(false);
        }
    }
}
