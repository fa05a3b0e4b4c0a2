/*
 * Shows the first page of a wizard. On load it applies custom skins to the window and its three
 * buttons, and it fills the title bar and labels with localized text. Next and Back hand this form
 * to the shared GF_FormManager for navigation. Cancel only closes the form, so the closing handler
 * asks the manager whether to stop.
 */
using System;
using BriraVo.GF_Wizard;
using BriraVo;
using DMSoft;

namespace BriraVo {
    public partial class GF_Intro : System.Windows.Forms.Form {
        public GF_Intro() {
            InitializeComponent();
        }

        private void GF_Intro_Load(object sender, EventArgs e) {
            SkinCrafter SC = new SkinCrafter();

            SC.SetCustomSkinWnd(Handle.ToInt32(), "GF_Background", false);
            SC.SetCustomSkinWnd(bt_cancel.Handle.ToInt32(), "GF_BCancel", false);
            SC.SetCustomSkinWnd(bt_back.Handle.ToInt32(), "GF_BBack", false);
            SC.SetCustomSkinWnd(bt_next.Handle.ToInt32(), "GF_BNext", false);

            Text = GF_Locale.GF_FORM_TITLEBAR;
            lb_title.Text = GF_Locale.GF_INTRO_TITLE;
            lb_info1.Text = GF_Locale.GF_INTRO_INFO1;
            lb_info2.Text = GF_Locale.GF_INTRO_INFO2;
        }

        private void bt_next_Click(object sender, EventArgs e) {
            GF_FormManager.GetInstance().GetNext(this);
        }

        private void bt_back_Click(object sender, EventArgs e) {
            GF_FormManager.GetInstance().GetBack(this);
        }

        private void bt_cancel_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Hidden forms close without asking. For a visible form, the manager's CloseWarning result
        /// becomes e.Cancel, so a true result keeps the form open.
        /// </summary>
        private void GF_Intro_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
            if (Visible) {
                e.Cancel = GF_FormManager.GetInstance().CloseWarning(this);
            }
        }

        private void GF_Intro_MouseEnter(object sender, EventArgs e) {
            Activate();
        }
    }
}
