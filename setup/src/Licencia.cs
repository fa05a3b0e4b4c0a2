/*
 * Shows the licence page. On Load it sets the inherited labels from Locale and loads one of the
 * two texts chosen by GlobalParams.editionID. The agree box and the agree label both feed one
 * CheckedChanged handler, so Next follows the box whichever of them is clicked.
 */
namespace setup
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The edition's licence. Next is enabled once the agree box is ticked.
    /// </summary>
    public class Licencia : WizardPage
    {
        private System.ComponentModel.IContainer components = null;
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
            if (GlobalParams.editionID == (int)GlobalParams.Edition.og_Demo || GlobalParams.editionID == (int)GlobalParams.Edition.og_Full)
            {
                this.tb_licence.Text = Ixlabex_Licence.Licencia;
            }
            else
            {
                this.tb_licence.Text = ASM_Licence.Licencia;
            }
        }

        private void ck_acepto_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking after ticking disables Next again, so the page can only be left forward
            // while the box is ticked.
            this.bt_next.Enabled = this.ck_acepto.Checked;
        }

        private void lb_agree_Click(object sender, EventArgs e)
        {
            // Flipping Checked raises CheckedChanged, so clicking the label updates Next through
            // the same handler as clicking the box.
            this.ck_acepto.Checked = !this.ck_acepto.Checked;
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
        /// Next starts disabled so that the page cannot be passed before the box is first ticked.
        /// </summary>
        private void InitializeComponent()
        {
            this.tb_licence = new System.Windows.Forms.TextBox();
            this.ck_acepto = new System.Windows.Forms.CheckBox();
            this.lb_agree = new System.Windows.Forms.Label();
            base.SuspendLayout();
            this.bt_next.Enabled = false;
            this.tb_licence.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tb_licence.Location = new Point(52, 96);
            this.tb_licence.Name = "tb_licence";
            this.tb_licence.Size = new Size(588, 232);
            this.tb_licence.TabIndex = 5;
            this.tb_licence.Multiline = true;
            this.tb_licence.ReadOnly = true;
            this.tb_licence.ScrollBars = ScrollBars.Vertical;
            this.ck_acepto.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ck_acepto.Location = new Point(55, 340);
            this.ck_acepto.Name = "ck_acepto";
            this.ck_acepto.Size = new Size(30, 29);
            this.ck_acepto.TabIndex = 6;
            this.ck_acepto.BackColor = Color.FromArgb(0xe3, 0xe5, 0xe4);
            this.ck_acepto.UseVisualStyleBackColor = false;
            this.ck_acepto.CheckedChanged += new EventHandler(this.ck_acepto_CheckedChanged);
            this.lb_agree.BackColor = Color.FromArgb(0xe3, 0xe5, 0xe4);
            this.lb_agree.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_agree.Location = new Point(106, 344);
            this.lb_agree.Name = "lb_agree";
            this.lb_agree.Size = new Size(532, 25);
            this.lb_agree.TabIndex = 7;
            this.lb_agree.Text = "label1";
            this.lb_agree.Click += new EventHandler(this.lb_agree_Click);
            base.Controls.Add(this.lb_agree);
            base.Controls.Add(this.ck_acepto);
            base.Controls.Add(this.tb_licence);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Name = "Licencia";
            base.Load += new EventHandler(this.Licencia_Load);
            base.ResumeLayout(false);
        }
    }
}
