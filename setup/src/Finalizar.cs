/*
 * Final wizard page that fills its texts from Locale and GlobalParams on load and may launch the
 * installed program on Finish before handing control to FormManager.GetNext. Whether the launch
 * option is offered depends on the rb_cli choice on the Opciones page, read through FormManager's
 * opciones instance, so that page must exist before this one is shown.
 */
namespace setup
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class Finalizar : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button bt_next;
        private System.Windows.Forms.Button bt_back;
        private System.Windows.Forms.Button bt_cancel;
        private System.Windows.Forms.Label lb_title;
        private System.Windows.Forms.Label lb_sub;
        private System.Windows.Forms.Label lb_maintitle;
        private System.Windows.Forms.Label lb_main;
        private System.Windows.Forms.Label lb_inst;
        public System.Windows.Forms.CheckBox ck_acepto;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// bt_back and bt_cancel start disabled, so their Click handlers cannot fire unless other
        /// code enables them.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Finalizar));
            this.bt_next = new System.Windows.Forms.Button();
            this.bt_back = new System.Windows.Forms.Button();
            this.bt_cancel = new System.Windows.Forms.Button();
            this.lb_title = new System.Windows.Forms.Label();
            this.lb_sub = new System.Windows.Forms.Label();
            this.lb_maintitle = new System.Windows.Forms.Label();
            this.lb_main = new System.Windows.Forms.Label();
            this.lb_inst = new System.Windows.Forms.Label();
            this.ck_acepto = new System.Windows.Forms.CheckBox();
            base.SuspendLayout();
            this.bt_next.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.bt_next.Location = new Point(0x17f, 0x1bc);
            this.bt_next.Name = "bt_next";
            this.bt_next.Size = new Size(0x7b, 50);
            this.bt_next.TabIndex = 0;
            this.bt_next.Text = "button1";
            this.bt_next.UseVisualStyleBackColor = true;
            this.bt_next.Click += new EventHandler(this.bt_next_Click);
            this.bt_back.Enabled = false;
            this.bt_back.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.bt_back.Location = new Point(0xfe, 0x1bc);
            this.bt_back.Name = "bt_back";
            this.bt_back.Size = new Size(0x7b, 50);
            this.bt_back.TabIndex = 1;
            this.bt_back.Text = "button1";
            this.bt_back.UseVisualStyleBackColor = true;
            this.bt_back.Click += new EventHandler(this.bt_back_Click);
            this.bt_cancel.Enabled = false;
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
            this.lb_maintitle.BackColor = Color.FromArgb(0xe3, 0xe5, 0xe4);
            this.lb_maintitle.Font = new Font("Microsoft Sans Serif", 18f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lb_maintitle.Location = new Point(50, 0x7e);
            this.lb_maintitle.Name = "lb_maintitle";
            this.lb_maintitle.Size = new Size(0x24c, 0x4d);
            this.lb_maintitle.TabIndex = 5;
            this.lb_maintitle.Text = "label1";
            this.lb_main.BackColor = Color.FromArgb(0xe3, 0xe5, 0xe4);
            this.lb_main.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_main.Location = new Point(0x34, 0xd8);
            this.lb_main.Name = "lb_main";
            this.lb_main.Size = new Size(0x24c, 0x66);
            this.lb_main.TabIndex = 6;
            this.lb_main.Text = "label1";
            this.lb_inst.BackColor = Color.FromArgb(0xe3, 0xe5, 0xe4);
            this.lb_inst.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_inst.Location = new Point(0x6a, 0x158);
            this.lb_inst.Name = "lb_inst";
            this.lb_inst.Size = new Size(0x214, 0x19);
            this.lb_inst.TabIndex = 7;
            this.lb_inst.Text = "label1";
            this.lb_inst.Click += new EventHandler(this.lb_inst_Click);
            this.ck_acepto.BackColor = Color.FromArgb(0xe3, 0xe5, 0xe4);
            this.ck_acepto.Location = new Point(0x37, 0x154);
            this.ck_acepto.Name = "ck_acepto";
            this.ck_acepto.Size = new Size(30, 0x1d);
            this.ck_acepto.TabIndex = 0x17;
            this.ck_acepto.UseVisualStyleBackColor = false;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.fondo_inst;
            this.ClientSize = new Size(0x29c, 0x1fa);
            base.Controls.Add(this.ck_acepto);
            base.Controls.Add(this.lb_inst);
            base.Controls.Add(this.lb_main);
            base.Controls.Add(this.lb_maintitle);
            base.Controls.Add(this.lb_sub);
            base.Controls.Add(this.lb_title);
            base.Controls.Add(this.bt_cancel);
            base.Controls.Add(this.bt_back);
            base.Controls.Add(this.bt_next);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Finalizar";
            base.StartPosition = FormStartPosition.Manual;
            this.Text = "Intro";
            base.Load += new EventHandler(this.Finalizar_Load);
            this.VisibleChanged += new EventHandler(this.Finalizar_VisibleChanged);
            base.FormClosing += new FormClosingEventHandler(this.Finalizar_FormClosing);
            base.ResumeLayout(false);
        }

        public Finalizar()
        {
            this.InitializeComponent();
        }

        private void Finalizar_Load(object sender, EventArgs e)
        {
            this.Text = Locale.TITLEBAR;
            this.lb_title.Text = Locale.FINISH_TITLE;
            this.lb_sub.Text = Locale.FINISH_SUB;
            this.lb_maintitle.Text = Locale.FINISH_IGL1;
            this.lb_main.Text = GlobalParams.AppName + " " + Locale.FINISH_IGL2 + "\r\n" + Locale.FINISH_IGL3;
            this.lb_inst.Text = Locale.FINISH_LAUNCH_P1 + " " + GlobalParams.AppName + " " + Locale.FINISH_LAUNCH_P2;
            this.bt_cancel.Text = Locale.CANCEL;
            this.bt_next.Text = Locale.FINISHBUTTON;
            this.bt_back.Text = Locale.BACKBUTTON;
        }

        private void bt_cancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// The program starts only when ck_acepto is checked, and before navigation. The path is
        /// PathDest, editionName and ExeName joined by backslashes: PathDest C:\Apps, edition Pro
        /// and ExeName run.exe give C:\Apps\Pro\run.exe. The third argument is the edition folder
        /// with a trailing backslash.
        /// </summary>
        private void bt_next_Click(object sender, EventArgs e)
        {
            if (this.ck_acepto.Checked)
            {
                Functions.Execute(GlobalParams.PathDest + @"\" + GlobalParams.editionName + @"\" + GlobalParams.ExeName, "", GlobalParams.PathDest + @"\" + GlobalParams.editionName + @"\");
            }
            FormManager.GetInstance().GetNext(this);
        }

        private void bt_back_Click(object sender, EventArgs e)
        {
            FormManager.GetInstance().GetBack(this);
        }

        /// <summary>
        /// Only a visible form asks; an invisible one closes silently, and a true result from
        /// CloseWarning keeps the form open.
        /// </summary>
        private void Finalizar_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (base.Visible)
            {
                e.Cancel = FormManager.GetInstance().CloseWarning(this);
            }
        }

        /// <summary>
        /// The label serves as the checkbox caption, so clicking it flips ck_acepto.
        /// </summary>
        private void lb_inst_Click(object sender, EventArgs e)
        {
            this.ck_acepto.Checked = !this.ck_acepto.Checked;
        }

        /// <summary>
        /// Runs on every show and hide, so the choice on Opciones is read again each time. For
        /// asm_SitioE1 and asm_Corporate the launch controls appear only when rb_cli is selected,
        /// and for every other edition they always appear. bt_next_Click reads only Checked, not
        /// Visible.
        /// </summary>
        private void Finalizar_VisibleChanged(object sender, EventArgs e)
        {
            bool showLaunch;
            if ((GlobalParams.editionID == (int)GlobalParams.Edition.asm_SitioE1) || (GlobalParams.editionID == (int)GlobalParams.Edition.asm_Corporate))
            {
                if (FormManager.GetInstance().opciones.rb_cli.Checked)
                {
                    showLaunch = true;
                }
                else
                {
                    showLaunch = false;
                }
            }
            else
            {
                showLaunch = true;
            }
            this.lb_inst.Visible = showLaunch;
            this.ck_acepto.Visible = showLaunch;
        }
    }
}
