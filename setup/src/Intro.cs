/*
 * Builds the first wizard page and fills it from Locale when the page loads. Its own three labels
 * and the inherited title and subtitle labels are all filled this way. The main text puts the
 * edition's name and version, which SelLanguage stores in GlobalParams before the pages are built,
 * between two Locale parts.
 */
namespace setup
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// First wizard page: what is going to be installed.
    /// </summary>
    public class Intro : WizardPage
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lb_maintitle;
        private System.Windows.Forms.Label lb_main;
        private System.Windows.Forms.Label lb_lower;

        public Intro()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs on Load, after InitializeComponent has set every label to its "label1" placeholder,
        /// so each placeholder is replaced here.
        /// </summary>
        private void Intro_Load(object sender, EventArgs e)
        {
            this.lb_title.Text = Locale.INTRO_TITLE;
            this.lb_sub.Text = Locale.INTRO_SUB;
            this.lb_maintitle.Text = Locale.INTRO_CLITITLE;
            this.lb_main.Text = Locale.INTRO_MAINTEXT_P1 + " " + GlobalParams.AppName + " " + GlobalParams.Version + " " + Locale.INTRO_MAINTEXT_P2;
            this.lb_lower.Text = Locale.INTRO_LOWERTEXT;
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
        /// Back is disabled because this is the first page and there is no earlier one to return
        /// to.
        /// </summary>
        private void InitializeComponent()
        {
            this.lb_maintitle = new System.Windows.Forms.Label();
            this.lb_main = new System.Windows.Forms.Label();
            this.lb_lower = new System.Windows.Forms.Label();
            base.SuspendLayout();
            this.bt_back.Enabled = false;
            this.lb_maintitle.BackColor = Color.FromArgb(0xe3, 0xe5, 0xe4);
            this.lb_maintitle.Location = new Point(50, 126);
            this.lb_maintitle.Name = "lb_maintitle";
            this.lb_maintitle.Size = new Size(588, 77);
            this.lb_maintitle.TabIndex = 5;
            this.lb_maintitle.Text = "label1";
            this.lb_maintitle.Font = new Font("Microsoft Sans Serif", 18f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lb_main.BackColor = Color.FromArgb(0xe3, 0xe5, 0xe4);
            this.lb_main.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_main.Location = new Point(52, 216);
            this.lb_main.Name = "lb_main";
            this.lb_main.Size = new Size(588, 102);
            this.lb_main.TabIndex = 6;
            this.lb_main.Text = "label1";
            this.lb_lower.BackColor = Color.FromArgb(0xe3, 0xe5, 0xe4);
            this.lb_lower.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_lower.Location = new Point(52, 344);
            this.lb_lower.Name = "lb_lower";
            this.lb_lower.Size = new Size(588, 48);
            this.lb_lower.TabIndex = 7;
            this.lb_lower.Text = "label1";
            base.Controls.Add(this.lb_lower);
            base.Controls.Add(this.lb_main);
            base.Controls.Add(this.lb_maintitle);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Name = "Intro";
            base.Load += new EventHandler(this.Intro_Load);
            base.ResumeLayout(false);
        }
    }
}
