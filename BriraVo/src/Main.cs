/*
 * Runs the main menu window: each button shows a window held by a form manager, and closing asks
 * for confirmation before ending the whole program. Preferences is one shared instance, reused on
 * every click. The sheet and report buttons first call their manager's LoadForms and then show the
 * form it holds.
 */
namespace BriraVo
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The main window: one button for each job it opens. Closing it asks CloseWarning and, on
    /// Yes, ends the program.
    /// </summary>
    public class Main : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button bt_pref;
        private System.Windows.Forms.Button bt_newsheet;
        private System.Windows.Forms.Button bt_reports;

        public Main()
        {
            this.InitializeComponent();
        }

        private void Main_Load(object sender, EventArgs e)
        {
            this.Text = GlobalParams.AppName;
            this.Icon = Properties.Resources.icono;
            this.bt_pref.Text = GEN_Locale.MAIN_PREFERENCES;
            this.bt_newsheet.Text = GEN_Locale.MAIN_NEWSHEET;
            this.bt_reports.Text = GEN_Locale.MAIN_REPORTS;
        }

        private void bt_pref_Click(object sender, EventArgs e)
        {
            // The same Preferences instance is shown each time, because its close only hides it;
            // BringToFront raises it if it is already open.
            Main_FormManager.GetInstance().preferences.Owner = this;
            Main_FormManager.GetInstance().preferences.Show();
            Main_FormManager.GetInstance().preferences.BringToFront();
        }

        private void bt_newsheet_Click(object sender, EventArgs e)
        {
            // LoadForms runs on each click, before gf_intro is read.
            GF_FormManager.GetInstance().LoadForms();
            GF_FormManager.GetInstance().gf_intro.Owner = this;
            GF_FormManager.GetInstance().gf_intro.Show();
        }

        private void bt_reports_Click(object sender, EventArgs e)
        {
            CR_Wizard.CR_FormManager.GetInstance().LoadForms();
            CR_Wizard.CR_FormManager.GetInstance().cr_selform.Owner = this;
            CR_Wizard.CR_FormManager.GetInstance().cr_selform.Show();
        }

        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A hidden window closes without asking, as when Application.Exit runs below.
            if (base.Visible)
            {
                if (Main_FormManager.GetInstance().closewarning.ShowDialog(this) == DialogResult.Yes)
                {
                    // Hiding first matters: Application.Exit closes this form again, and the
                    // Visible check above then lets it close without asking a second time.
                    base.Visible = false;
                    Application.Exit();
                }
                else
                {
                    // Any answer but Yes keeps the window open.
                    e.Cancel = true;
                }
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
        /// The buttons are stacked top to bottom in TabIndex order: new sheet, reports,
        /// preferences.
        /// </summary>
        private void InitializeComponent()
        {
            this.bt_pref = new System.Windows.Forms.Button();
            this.bt_newsheet = new System.Windows.Forms.Button();
            this.bt_reports = new System.Windows.Forms.Button();
            base.SuspendLayout();
            this.bt_newsheet.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.bt_newsheet.Location = new Point(40, 40);
            this.bt_newsheet.Name = "bt_newsheet";
            this.bt_newsheet.Size = new Size(240, 60);
            this.bt_newsheet.TabIndex = 0;
            this.bt_newsheet.UseVisualStyleBackColor = true;
            this.bt_newsheet.Click += new EventHandler(this.bt_newsheet_Click);
            this.bt_reports.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.bt_reports.Location = new Point(40, 120);
            this.bt_reports.Name = "bt_reports";
            this.bt_reports.Size = new Size(240, 60);
            this.bt_reports.TabIndex = 1;
            this.bt_reports.UseVisualStyleBackColor = true;
            this.bt_reports.Click += new EventHandler(this.bt_reports_Click);
            this.bt_pref.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.bt_pref.Location = new Point(40, 200);
            this.bt_pref.Name = "bt_pref";
            this.bt_pref.Size = new Size(240, 60);
            this.bt_pref.TabIndex = 2;
            this.bt_pref.UseVisualStyleBackColor = true;
            this.bt_pref.Click += new EventHandler(this.bt_pref_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(320, 300);
            base.Controls.Add(this.bt_newsheet);
            base.Controls.Add(this.bt_reports);
            base.Controls.Add(this.bt_pref);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.Name = "Main";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.Load += new EventHandler(this.Main_Load);
            base.FormClosing += new FormClosingEventHandler(this.Main_FormClosing);
            base.ResumeLayout(false);
        }
    }
}
