/*
 * A wizard step that edits one form record: a title, a description, a date, a target text, an ID
 * length and a checkbox. Load skins the controls and sets captions, and load_data fills the
 * fields, either with defaults or from one database row. The next button moves on through the form
 * manager only after validate_data passes, and the get_ methods return the edited texts prepared
 * for the database.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace BriraVo
{
    public partial class GF_DM_Ixlabex : Form
    {
        public GF_DM_Ixlabex()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Skins are attached by window handle, so this runs on Load, when the handles exist,
        /// before the captions are set from locale strings.
        /// </summary>
        private void GF_DM_Ixlabex_Load(object sender, EventArgs e)
        {
            DMSoft.SkinCrafter sc;

            sc = new DMSoft.SkinCrafter();
            sc.SetCustomSkinWnd(this.Handle.ToInt32(), "GF_Background", false);
            sc.SetCustomSkinWnd(bt_cancel.Handle.ToInt32(), "GF_BCancel", false);
            sc.SetCustomSkinWnd(bt_back.Handle.ToInt32(), "GF_BBack", false);
            sc.SetCustomSkinWnd(bt_next.Handle.ToInt32(), "GF_BNext", false);
            sc.SetCustomSkinWnd(cb_incl_corp.Handle.ToInt32(), "PCheckBox", false);

            this.Text = GF_Wizard.GF_Locale.GF_FORM_TITLEBAR;
            lb_title.Text = GF_Wizard.GF_Locale.GF_DM_IXLABEX_TITLE;
            lb_ftitle.Text = GF_Wizard.GF_Locale.GF_DM_IXLABEX_FTITLE;
            lb_fdescr.Text = GF_Wizard.GF_Locale.GF_DM_IXLABEX_FDESCR;
            lb_fdir.Text = GF_Wizard.GF_Locale.GF_DM_IXLABEX_TARGET;
            lb_date.Text = GF_Wizard.GF_Locale.GF_DM_IXLABEX_DATE;
            lb_id_len.Text = GF_Wizard.GF_Locale.GF_DM_IXLABEX_ID_LEN;
            lb_incl_corp.Text = GF_Wizard.GF_Locale.GF_DM_IXLABEX_INCL_CORP;
        }

        /// <summary>
        /// Always calls init_filters first, so the ID-length list is filled and has a default
        /// before a stored value can select in it. A frm_id of 0 clears the title, description and
        /// date but leaves the target text and checkbox as they were.
        /// </summary>
        public int load_data(long frm_id)
        {
            init_filters();
            if (frm_id == 0)
            {
                tb_ftitle.Text = "";
                tb_fdescr.Text = "";
                dt_date.Value = DateTime.Now;
            }
            else
            {
                ADODB.Connection conn;
                ADODB.Recordset rs;
                string sql;

                conn = new ADODB.Connection();
                rs = new ADODB.Recordset();
                conn.Open(GlobalParams.ConnStr, null, null, 0);

                // The column order here must match the Fields indexes 0 to 5 read below.
                sql = "select frm_nombre,frm_descr,frm_fecha_rend,frm_largo_id,frm_info_corp,frm_dirigido_a ";
                sql += "from frm_formulario ";
                sql += "where frm_id=" + frm_id;
                rs.Open(sql, conn, ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockOptimistic, -1);
                tb_ftitle.Text = rs.Fields[0].Value.ToString();
                tb_fdescr.Text = rs.Fields[1].Value.ToString();
                dt_date.Value = DateTime.Parse(rs.Fields[2].Value.ToString());
                // The list holds lengths 2 to 12, so the index is the stored length minus 2: a
                // stored 6 selects index 4, the item 6. A stored value outside 2 to 12 gives an
                // index out of range.
                cb_id_len.SelectedIndex = Convert.ToInt32(rs.Fields[3].Value.ToString()) - 2;
                // Only a stored 1 checks the box; any other number unchecks it.
                if (Convert.ToInt32(rs.Fields[4].Value.ToString()) == 1)
                {
                    cb_incl_corp.Checked = true;
                }
                else 
                {
                    cb_incl_corp.Checked = false;
                }
                tb_fdir.Text = rs.Fields[5].Value.ToString();
                rs.Close();
                conn.Close();
            }
            return 0;
        }

        /// <summary>
        /// Rebuilds the ID-length list with 11 items, 2 to 12, then selects the default length from
        /// the first row of the general parameters, with the same minus 2 mapping as load_data.
        /// </summary>
        public int init_filters()
        {
            ADODB.Connection conn;
            ADODB.Recordset rs;
            string sql;

            conn = new ADODB.Connection();
            rs = new ADODB.Recordset();
            conn.Open(GlobalParams.ConnStr, null, null, 0);

            cb_id_len.Items.Clear();
            for(int i=2;i<=12;i++)
            {
                cb_id_len.Items.Add(i);
            }

            sql = "select pg_largo_id from pg_parametros_generales ";
            rs.Open(sql, conn, ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockOptimistic, -1);
            int ini_idsel;
            ini_idsel = Convert.ToInt32(rs.Fields[0].Value.ToString()) - 2;
            cb_id_len.SelectedIndex = ini_idsel;

            rs.Close();
            conn.Close();
            return 0;
        }

        /// <summary>
        /// The next step is requested only when validate_data returns 0.
        /// </summary>
        private void bt_next_Click(object sender, EventArgs e)
        {
            if (validate_data() == 0)
            {
                GF_FormManager.GetInstance().GetNext(this);
            }
        }

        private void bt_back_Click(object sender, EventArgs e)
        {
            GF_FormManager.GetInstance().GetBack(this);
        }

        private void bt_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only a visible form asks for confirmation, and CloseWarning's result becomes Cancel, so
        /// true keeps it open. A hidden form closes without asking.
        /// </summary>
        private void GF_DM_Ixlabex_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.Visible)
            {
                e.Cancel = GF_FormManager.GetInstance().CloseWarning(this);
            }
        }

        private void GF_DM_Ixlabex_MouseEnter(object sender, EventArgs e)
        {
            this.Activate();
        }

        /// <summary>
        /// Returns the title after prepare_text_to_bd, and validate_data measures this result, not
        /// the raw text.
        /// </summary>
        public string get_frm_name()
        {
            string frm_name;
            frm_name = this.tb_ftitle.Text;
            frm_name = QSTV1_Misc.prepare_text_to_bd(ref frm_name);
            return frm_name;
        }

        public string get_frm_descr()
        {
            string frm_descr;
            frm_descr = this.tb_fdescr.Text;
            frm_descr = QSTV1_Misc.prepare_text_to_bd(ref frm_descr);
            return frm_descr;
        }

        public string get_frm_dir_a()
        {
            string frm_dir_a;
            frm_dir_a = this.tb_fdir.Text;
            frm_dir_a = QSTV1_Misc.prepare_text_to_bd(ref frm_dir_a);
            return frm_dir_a;
        }

        /// <summary>
        /// Only the title is checked: if the prepared title is empty, a modal warning is shown and
        /// -1 is returned, otherwise 0.
        /// </summary>
        public int validate_data()
        {
            if (this.get_frm_name().Length == 0)
            {
                WarningMsg wmsg = new WarningMsg();
                wmsg.Text = GEN_Locale.GEN_WARNING_TITLEBAR;
                wmsg.lb_main.Text = GF_Wizard.GF_Locale.GF_DM_IXLABEX_NO_FRM_NAME;
                wmsg.ShowDialog();
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Clicking the caption toggles the checkbox, so the label works as part of the button.
        /// </summary>
        private void lb_incl_corp_Click(object sender, EventArgs e)
        {
            if(cb_incl_corp.Checked)
            {
                cb_incl_corp.Checked = false;
            }
            else
            {
                cb_incl_corp.Checked = true;
            }
        }

    }
}
