using System.Windows.Forms;

namespace BriraVo
{
    /// <summary>
    /// Form manager of the answer sheet wizard: intro, form data, question list and preview.
    /// </summary>
    public sealed class GF_FormManager
    {
        private static readonly GF_FormManager _instance = new GF_FormManager();

        public GF_Intro gf_intro;
        public GF_DM_Ixlabex gf_dm_ixlabex;
        public GF_List_OG gf_list_og;
        public GF_VistaPrevia gf_vistaprevia;
        /// <summary>
        /// The fm_forma id of the form that the preview shows.
        /// </summary>
        public long fm_id;

        public static GF_FormManager GetInstance()
        {
            return _instance;
        }

        /// <summary>
        /// Makes the wizard's pages afresh, for a new form.
        /// </summary>
        public void LoadForms()
        {
            gf_intro = new GF_Intro();
            gf_dm_ixlabex = new GF_DM_Ixlabex();
            gf_list_og = new GF_List_OG();
            gf_vistaprevia = new GF_VistaPrevia();
            gf_dm_ixlabex.load_data(0);
        }

        private void Swap(Form frm, Form next)
        {
            next.Owner = frm.Owner;
            next.Left = frm.Left;
            next.Top = frm.Top;
            next.Show();
            frm.Hide();
        }

        /// <summary>
        /// Going from the question list to the preview writes the form to the database and makes
        /// its answer sheet; Save on the preview saves the sheet and ends the wizard.
        /// </summary>
        public void GetNext(Form frm)
        {
            if (frm == gf_intro)
            {
                Swap(frm, gf_dm_ixlabex);
            }
            else if (frm == gf_dm_ixlabex)
            {
                Swap(frm, gf_list_og);
            }
            else if (frm == gf_list_og)
            {
                fm_id = gf_vistaprevia.create_form_ixlabex_bd();
                gf_vistaprevia.create_data_dir(fm_id);
                gf_vistaprevia.create_form_ixlabex_pdf(fm_id, 1);
                gf_vistaprevia.show_print_inst();
                Swap(frm, gf_vistaprevia);
            }
            else if (frm == gf_vistaprevia)
            {
                gf_vistaprevia.create_form_document(fm_id);
                CloseWizard(frm);
                frm.Close();
            }
        }

        public void GetBack(Form frm)
        {
            if (frm == gf_dm_ixlabex)
            {
                Swap(frm, gf_intro);
            }
            else if (frm == gf_list_og)
            {
                Swap(frm, gf_dm_ixlabex);
            }
            else if (frm == gf_vistaprevia)
            {
                Swap(frm, gf_list_og);
            }
        }

        /// <summary>
        /// Asks BriraVo's CloseWarning; on Yes the wizard ends and the main window stays. Gives
        /// whether the page stays open.
        /// </summary>
        public bool CloseWarning(Form frm)
        {
            if (Main_FormManager.GetInstance().closewarning.ShowDialog(frm) == DialogResult.Yes)
            {
                CloseWizard(frm);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Hides every page and closes all but frm, which is closing already or is closed by the
        /// caller.
        /// </summary>
        public void CloseWizard(Form frm)
        {
            Form[] pages = { gf_intro, gf_dm_ixlabex, gf_list_og, gf_vistaprevia };
            foreach (Form page in pages)
            {
                page.Visible = false;
            }
            foreach (Form page in pages)
            {
                if (page != frm)
                {
                    page.Close();
                }
            }
        }
    }
}
