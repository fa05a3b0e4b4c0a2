using System.Windows.Forms;

namespace BriraVo.CR_Wizard
{
    /// <summary>
    /// Form manager of the reports wizard: the form to report on, then its histogram.
    /// </summary>
    public sealed class CR_FormManager
    {
        private static readonly CR_FormManager _instance = new CR_FormManager();

        public CR_SelForm cr_selform;
        public CR_Histo cr_histo;

        public static CR_FormManager GetInstance()
        {
            return _instance;
        }

        /// <summary>
        /// Makes the wizard's pages afresh.
        /// </summary>
        public void LoadForms()
        {
            cr_selform = new CR_SelForm();
            cr_histo = new CR_Histo();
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
        /// From the form list, loads the chosen form and shows its histogram; Next on the
        /// histogram ends the wizard.
        /// </summary>
        public void GetNext(Form frm)
        {
            if (frm == cr_selform)
            {
                if (cr_selform.lvw_forms.SelectedItems.Count == 0) return;
                cr_selform.LoadForm(System.Convert.ToInt64(cr_selform.lvw_forms.SelectedItems[0].Tag));
                cr_histo.SetOptions();
                Swap(frm, cr_histo);
            }
            else if (frm == cr_histo)
            {
                CloseWizard(frm);
                frm.Close();
            }
        }

        public void GetBack(Form frm)
        {
            if (frm == cr_histo)
            {
                Swap(frm, cr_selform);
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
        /// Hides both pages and closes the one that is not frm.
        /// </summary>
        public void CloseWizard(Form frm)
        {
            cr_selform.Visible = false;
            cr_histo.Visible = false;
            if (frm != cr_selform) cr_selform.Close();
            if (frm != cr_histo) cr_histo.Close();
        }
    }
}
