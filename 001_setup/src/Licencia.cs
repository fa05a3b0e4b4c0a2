namespace setup
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The edition's licence. Next is enabled once the agree box is ticked.
    /// </summary>
    public class Licencia : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button bt_next;
        private System.Windows.Forms.Button bt_back;
        private System.Windows.Forms.Button bt_cancel;
        private System.Windows.Forms.Label lb_title;
        private System.Windows.Forms.Label lb_sub;
        private System.Windows.Forms.TextBox tb_licence;
        public System.Windows.Forms.CheckBox ck_acepto;
        private System.Windows.Forms.Label lb_agree;

        public Licencia()
        {
            this.InitializeComponent();
        }

        private void Licencia_Load(object sender, EventArgs e)
        {
            this.lb_title.Text = Locale.LICENCIA_TITLE;
            this.lb_sub.Text = Locale.LICENCIA_SUB;
            this.lb_agree.Text = Locale.LICENCIA_AGREE;
            // Editions 5 and 6 get one licence text; all others get the second, as Instalar writes.
            if (GlobalParams.editionID == 5 || GlobalParams.editionID == 6)
            {
                this.tb_licence.Text = Ixlabex_Licence.Licencia;
            }
            else
            {
                this.tb_licence.Text = ASM_Licence.Licencia;
            }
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

        private void bt_next_Click(object sender, EventArgs e)
        {
            FormManager.GetInstance().GetNext(this);
        }

        private void ck_acepto_CheckedChanged(object sender, EventArgs e)
        {
            this.bt_next.Enabled = this.ck_acepto.Checked;
        }

        /// <summary>
        /// Clicking the label flips the checkbox.
        /// </summary>
        private void lb_agree_Click(object sender, EventArgs e)
        {
            this.ck_acepto.Checked = !this.ck_acepto.Checked;
        }

        private void bt_back_Click(object sender, EventArgs e)
        {
            FormManager.GetInstance().GetBack(this);
        }

        private void Licencia_FormClosing(object sender, FormClosingEventArgs e)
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
            this.tb_licence = new System.Windows.Forms.TextBox();
            this.ck_acepto = new System.Windows.Forms.CheckBox();
            this.lb_agree = new System.Windows.Forms.Label();
            base.SuspendLayout();
            this.bt_next.Enabled = false;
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
            this.tb_licence.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tb_licence.Location = new Point(52, 96);
            this.tb_licence.Name = "tb_licence";
            this.tb_licence.Size = new Size(588, 232);
            this.tb_licence.TabIndex = 3;
            this.tb_licence.Multiline = true;
            this.tb_licence.ReadOnly = true;
            this.tb_licence.ScrollBars = ScrollBars.Vertical;
            this.ck_acepto.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ck_acepto.Location = new Point(55, 340);
            this.ck_acepto.Name = "ck_acepto";
            this.ck_acepto.Size = new Size(30, 29);
            this.ck_acepto.TabIndex = 4;
            this.ck_acepto.BackColor = Color.FromArgb(0xe3, 0xe5, 0xe4);
            this.ck_acepto.UseVisualStyleBackColor = false;
            this.ck_acepto.CheckedChanged += new EventHandler(this.ck_acepto_CheckedChanged);
            this.lb_agree.BackColor = Color.FromArgb(0xe3, 0xe5, 0xe4);
            this.lb_agree.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_agree.Location = new Point(106, 344);
            this.lb_agree.Name = "lb_agree";
            this.lb_agree.Size = new Size(532, 25);
            this.lb_agree.TabIndex = 5;
            this.lb_agree.Text = "label1";
            this.lb_agree.Click += new EventHandler(this.lb_agree_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.fondo_inst;
            this.ClientSize = new Size(0x29c, 0x1fa);
            base.Controls.Add(this.lb_agree);
            base.Controls.Add(this.ck_acepto);
            base.Controls.Add(this.tb_licence);
            base.Controls.Add(this.lb_sub);
            base.Controls.Add(this.lb_title);
            base.Controls.Add(this.bt_cancel);
            base.Controls.Add(this.bt_back);
            base.Controls.Add(this.bt_next);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Licencia";
            base.StartPosition = FormStartPosition.Manual;
            base.Load += new EventHandler(this.Licencia_Load);
            base.FormClosing += new FormClosingEventHandler(this.Licencia_FormClosing);
            base.ResumeLayout(false);
        }
    }
}
