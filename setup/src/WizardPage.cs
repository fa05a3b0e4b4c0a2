/*
 * Supplies each setup wizard page with a shared frame. InitializeComponent builds the five
 * controls, Load fills their texts from Locale, and Back and Next hand the page to the FormManager
 * singleton, which decides what comes next. Cancel only calls Close, so closing by any route
 * reaches FormClosing. There a visible page lets CloseWarning decide whether it stays open.
 * bt_next_Click is virtual, so a subclass can replace the step forward.
 */
namespace setup
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// What the wizard pages Intro, Licencia, Serial, Config, ConfigSrv and ExportSQL share, in
    /// the shape of Opciones: the Back, Next and Cancel buttons, title and subtitle, background,
    /// and closing through FormManager.CloseWarning. Each page sets the autoscaling once its own
    /// controls are there, so that they are scaled with these.
    /// </summary>
    public class WizardPage : Form
    {
        protected System.Windows.Forms.Button bt_next;
        protected System.Windows.Forms.Button bt_back;
        protected System.Windows.Forms.Button bt_cancel;
        protected System.Windows.Forms.Label lb_title;
        protected System.Windows.Forms.Label lb_sub;

        public WizardPage()
        {
            this.InitializeComponent();
        }

        private void WizardPage_Load(object sender, EventArgs e)
        {
            // The designer's button texts are placeholders until this runs.
            this.Text = Locale.TITLEBAR;
            this.bt_cancel.Text = Locale.CANCEL;
            this.bt_next.Text = Locale.NEXTBUTTON;
            this.bt_back.Text = Locale.BACKBUTTON;
        }

        protected virtual void bt_next_Click(object sender, EventArgs e)
        {
            FormManager.GetInstance().GetNext(this);
        }

        private void bt_back_Click(object sender, EventArgs e)
        {
            FormManager.GetInstance().GetBack(this);
        }

        private void bt_cancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void WizardPage_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (base.Visible)
            {
                // When CloseWarning returns true, the close is cancelled and the page stays; a
                // page closed while hidden gets no prompt.
                e.Cancel = FormManager.GetInstance().CloseWarning(this);
            }
        }

        protected void ShowWarning(string text)
        {
            Warning war = new Warning();
            war.lb_main.Text = text;
            war.Owner = this;
            war.ShowDialog(this);
        }

        private void InitializeComponent()
        {
            this.bt_next = new System.Windows.Forms.Button();
            this.bt_back = new System.Windows.Forms.Button();
            this.bt_cancel = new System.Windows.Forms.Button();
            this.lb_title = new System.Windows.Forms.Label();
            this.lb_sub = new System.Windows.Forms.Label();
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
            this.BackgroundImage = Properties.Resources.fondo_inst;
            this.ClientSize = new Size(0x29c, 0x1fa);
            base.Controls.Add(this.lb_sub);
            base.Controls.Add(this.lb_title);
            base.Controls.Add(this.bt_cancel);
            base.Controls.Add(this.bt_back);
            base.Controls.Add(this.bt_next);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.StartPosition = FormStartPosition.Manual;
            base.Load += new EventHandler(this.WizardPage_Load);
            base.FormClosing += new FormClosingEventHandler(this.WizardPage_FormClosing);
            base.ResumeLayout(false);
        }
    }
}
