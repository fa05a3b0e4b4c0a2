/*
 * Shows the print instructions in a fixed dialog with a checkbox and an OK button, and on every
 * close stores the checkbox as this user's HOWTO_POPUP row. Load fills the texts from the locale
 * classes. FormClosing replaces the row inside one transaction, so the next read of the preference
 * sees the latest choice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriraVo
{
    /// <summary>
    /// How to print the answer sheet. Its box turns these instructions off for this user (the
    /// HOWTO_POPUP row of preu_preferencias_usuario_usu_usuario, which show_print_inst reads).
    /// </summary>
    public class GF_VistaPrevia_PrintPop : Form
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label lb_main;
        public System.Windows.Forms.CheckBox ck_noshow;
        private System.Windows.Forms.Button bt_ok;

        public GF_VistaPrevia_PrintPop()
        {
            InitializeComponent();
        }

        private void GF_VistaPrevia_PrintPop_Load(object sender, EventArgs e)
        {
            this.Text = GF_Wizard.GF_Locale.GF_VISTAPREVIA_PRINTPOP_BT;
            lb_main.Text = GF_Wizard.GF_Locale.GF_VISTAPREVIA_PRINTPOP_TEXT;
            ck_noshow.Text = GF_Wizard.GF_Locale.GF_VISTAPREVIA_PRINTPOP_NOSHOW;
            bt_ok.Text = GEN_Locale.GEN_OK;
        }

        /// <summary>
        /// Stores whether the instructions show again (activada 1) or not (0).
        /// </summary>
        private void GF_VistaPrevia_PrintPop_FormClosing(object sender, FormClosingEventArgs e)
        {
            ADODB.Connection conn = new ADODB.Connection();
            object rowsaff = Type.Missing;
            // Delete then insert leaves one row for this preference and user, whatever was stored
            // before; in the reverse order the delete would remove the new row.
            string[] sql = {
                "delete from preu_preferencias_usuario_usu_usuario where preu_id = ? and usu_id = ?",
                "insert into preu_preferencias_usuario_usu_usuario(preu_id, usu_id, activada) values (?, ?, ?)" };
            conn.Open(GlobalParams.ConnStr, null, null, 0);
            // The transaction makes the delete and the insert commit together.
            conn.BeginTrans();
            foreach (string q in sql)
            {
                ADODB.Command cmd = new ADODB.Command();
                cmd.ActiveConnection = conn;
                cmd.CommandText = q;
                // Parameters bind by position to the ? marks, so preu and usu must be appended in
                // this order.
                cmd.Parameters.Append(cmd.CreateParameter("preu", ADODB.DataTypeEnum.adInteger, ADODB.ParameterDirectionEnum.adParamInput, 4, GlobalParams.PrefToID(PreferenceID.HOWTO_POPUP)));
                cmd.Parameters.Append(cmd.CreateParameter("usu", ADODB.DataTypeEnum.adInteger, ADODB.ParameterDirectionEnum.adParamInput, 4, GlobalParams.UserID));
                // Only the insert has a third mark, for activada.
                if (q.StartsWith("insert"))
                {
                    // Checked means do not show again, so it stores 0; unchecked stores 1.
                    cmd.Parameters.Append(cmd.CreateParameter("activada", ADODB.DataTypeEnum.adInteger, ADODB.ParameterDirectionEnum.adParamInput, 4, ck_noshow.Checked ? 0 : 1));
                }
                cmd.Execute(out rowsaff, ref rowsaff, 0);
            }
            conn.CommitTrans();
            conn.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Under ShowDialog, bt_ok's DialogResult of OK closes the dialog, which raises FormClosing
        /// and so saves the choice.
        /// </summary>
        private void InitializeComponent()
        {
            this.lb_main = new System.Windows.Forms.Label();
            this.ck_noshow = new System.Windows.Forms.CheckBox();
            this.bt_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lb_main.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.lb_main.Location = new System.Drawing.Point(15, 15);
            this.lb_main.Name = "lb_main";
            this.lb_main.Size = new System.Drawing.Size(430, 110);
            this.lb_main.TabIndex = 0;
            this.lb_main.Text = "label1";
            this.ck_noshow.Location = new System.Drawing.Point(15, 135);
            this.ck_noshow.Name = "ck_noshow";
            this.ck_noshow.Size = new System.Drawing.Size(430, 24);
            this.ck_noshow.TabIndex = 1;
            this.bt_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bt_ok.Location = new System.Drawing.Point(340, 170);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(105, 45);
            this.bt_ok.TabIndex = 2;
            this.bt_ok.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 230);
            this.Controls.Add(this.bt_ok);
            this.Controls.Add(this.ck_noshow);
            this.Controls.Add(this.lb_main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GF_VistaPrevia_PrintPop";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.GF_VistaPrevia_PrintPop_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GF_VistaPrevia_PrintPop_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
