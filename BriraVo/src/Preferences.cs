/*
 * Hosts the preference screens inside one window: a list of three entries picks which screen fills
 * the right-hand panel. Each change of selection builds a new screen form, disposes the previous
 * one and embeds the new one as a child control. When the user closes the window, it is hidden
 * instead of disposed.
 */
namespace BriraVo
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The preference screens: a list of them, and a panel that shows the chosen one, made
    /// afresh at each choice so it loads what is stored.
    /// </summary>
    public class Preferences : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox lb_list;
        public System.Windows.Forms.Panel pn_main;

        public Preferences()
        {
            this.InitializeComponent();
        }

        private void Preferences_Load(object sender, EventArgs e)
        {
            this.Text = GEN_Locale.MAIN_PREFERENCES;
            // The Value numbers 1 to 3 are what the switch below maps to screens.
            this.lb_list.Items.Add(new CboxID(GEN_Locale.PREF_USUARIOS, 1));
            this.lb_list.Items.Add(new CboxID(GEN_Locale.PREF_CORP, 2));
            this.lb_list.Items.Add(new CboxID(GEN_Locale.PREF_BACKUP, 3));
            // Setting the index raises SelectedIndexChanged, so the first screen loads when the
            // window opens.
            this.lb_list.SelectedIndex = 0;
        }

        private void lb_list_SelectedIndexChanged(object sender, EventArgs e)
        {
            Form screen;
            switch (((CboxID)this.lb_list.SelectedItem).Value)
            {
                case 1: screen = new MT_Usuarios(); break;
                case 2: screen = new MT_Corp(); break;
                // Any other value, here 3, shows MT_BackUp.
                default: screen = new MT_BackUp(); break;
            }
            foreach (Control old in this.pn_main.Controls)
            {
                old.Dispose();
            }
            this.pn_main.Controls.Clear();
            // A form must stop being top-level before it can be added to a panel's Controls.
            screen.TopLevel = false;
            screen.FormBorderStyle = FormBorderStyle.None;
            screen.Dock = DockStyle.Fill;
            this.pn_main.Controls.Add(screen);
            screen.Show();
        }

        /// <summary>
        /// Closing only hides the window, so Main can show it again.
        /// </summary>
        private void Preferences_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Other reasons, such as Application.Exit, let the window close.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                base.Hide();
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
            this.lb_list = new System.Windows.Forms.ListBox();
            this.pn_main = new System.Windows.Forms.Panel();
            base.SuspendLayout();
            this.lb_list.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_list.Location = new Point(12, 12);
            this.lb_list.Name = "lb_list";
            this.lb_list.Size = new Size(200, 564);
            this.lb_list.TabIndex = 0;
            this.lb_list.SelectedIndexChanged += new EventHandler(this.lb_list_SelectedIndexChanged);
            this.pn_main.AutoScroll = true;
            this.pn_main.Location = new Point(224, 12);
            this.pn_main.Name = "pn_main";
            this.pn_main.Size = new Size(620, 564);
            this.pn_main.TabIndex = 1;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(856, 588);
            base.Controls.Add(this.pn_main);
            base.Controls.Add(this.lb_list);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.Name = "Preferences";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.Load += new EventHandler(this.Preferences_Load);
            base.FormClosing += new FormClosingEventHandler(this.Preferences_FormClosing);
            base.ResumeLayout(false);
        }
    }
}
