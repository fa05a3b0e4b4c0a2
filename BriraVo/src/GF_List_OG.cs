/*
 * Keeps the answer sheet's questions in lv_list_preg. Each item's Tag holds a qst_data with the
 * question's type, its option count and the index of its group in grp_names. add_question keeps
 * closed items ahead of open ones, and renumber rewrites the first column as 1 to n after every
 * add or remove. insert_groups_bd later writes grp_names to grp_grupo and fills grp_id in the same
 * order. Next, Back and closing go through GF_FormManager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BriraVo
{
    /// <summary>
    /// The question list: closed questions (with their number of options) ahead of open ones,
    /// each in a group.
    /// </summary>
    public partial class GF_List_OG : Form
    {
        /// <summary>
        /// Group names, in the order they were first used; a question's grp_id is an index here.
        /// </summary>
        public List<string> grp_names = new List<string>();
        /// <summary>
        /// The database ids of the groups, filled by insert_groups_bd in the order of grp_names.
        /// </summary>
        public List<long> grp_id = new List<long>();

        public GF_List_OG()
        {
            InitializeComponent();
        }

        private void GF_List_OG_Load(object sender, EventArgs e)
        {
            DMSoft.SkinCrafter sc = new DMSoft.SkinCrafter();
            sc.SetCustomSkinWnd(this.Handle.ToInt32(), "GF_Background", false);
            sc.SetCustomSkinWnd(bt_cancel.Handle.ToInt32(), "GF_BCancel", false);
            sc.SetCustomSkinWnd(bt_back.Handle.ToInt32(), "GF_BBack", false);
            sc.SetCustomSkinWnd(bt_next.Handle.ToInt32(), "GF_BNext", false);

            this.Text = GF_Wizard.GF_Locale.GF_FORM_TITLEBAR;
            lb_title.Text = GF_Wizard.GF_Locale.GF_LIST_OG_TITLE;
            lb_group.Text = GF_Wizard.GF_Locale.GF_LIST_OG_GROUP;
            lb_options.Text = GF_Wizard.GF_Locale.GF_LIST_OG_OPTIONS;
            bt_add_closed.Text = GF_Wizard.GF_Locale.GF_LIST_OG_ADD_CLOSED;
            bt_add_open.Text = GF_Wizard.GF_Locale.GF_LIST_OG_ADD_OPEN;
            bt_remove.Text = GF_Wizard.GF_Locale.GF_LIST_OG_REMOVE;
            lv_list_preg.Columns.Add(GF_Wizard.GF_Locale.GF_LIST_OG_NUMBER, 50);
            lv_list_preg.Columns.Add(GF_Wizard.GF_Locale.GF_LIST_OG_TYPE, 120);
            lv_list_preg.Columns.Add(GF_Wizard.GF_Locale.GF_LIST_OG_OPTIONS, 80);
            lv_list_preg.Columns.Add(GF_Wizard.GF_Locale.GF_LIST_OG_GROUP, 220);
            // Prefills a first group name, the locale's group label followed by " 1", so a
            // question can be added without typing a name.
            cb_group.Text = GF_Wizard.GF_Locale.GF_LIST_OG_GROUP + " 1";
        }

        /// <summary>
        /// Adds a question of the group named in cb_group (a new name makes a new group). A
        /// closed question goes ahead of the first open one.
        /// </summary>
        public void add_question(prg_typ typ, int opc_num)
        {
            // Surrounding spaces are dropped, so " A " and "A" are the same group; a blank name
            // adds nothing.
            string group = cb_group.Text.Trim();
            if (group.Length == 0)
            {
                return;
            }
            // The match is exact and case-sensitive, so "a" and "A" make two groups. Each new name
            // is added once to both grp_names and cb_group.
            if (!grp_names.Contains(group))
            {
                grp_names.Add(group);
                cb_group.Items.Add(group);
            }
            qst_data data = new qst_data();
            data.qst_typ = typ;
            // Open questions store 0 options, whatever opc_num is passed.
            data.opc_num = typ == prg_typ.CLOSED ? opc_num : 0;
            // The group's place in grp_names: with groups A and B, a question of B gets 1.
            data.grp_id = grp_names.IndexOf(group);

            // The number column starts empty and is filled by renumber.
            ListViewItem item = new ListViewItem(new string[] { "",
                typ == prg_typ.CLOSED ? GF_Wizard.GF_Locale.GF_LIST_OG_CLOSED : GF_Wizard.GF_Locale.GF_LIST_OG_OPEN,
                typ == prg_typ.CLOSED ? opc_num.ToString() : "", group });
            item.Tag = data;
            if (typ == prg_typ.CLOSED)
            {
                // closed_num counts the closed items before this one joins, which is the index
                // just past the last closed item. For closed, closed, open it inserts at 2, giving
                // closed, closed, closed, open.
                lv_list_preg.Items.Insert(closed_num(), item);
            }
            else
            {
                lv_list_preg.Items.Add(item);
            }
            // Needed on both paths, since an insert shifts the number of every later item.
            renumber();
        }

        private void renumber()
        {
            for (int i = 0; i < lv_list_preg.Items.Count; i++)
            {
                lv_list_preg.Items[i].Text = (i + 1).ToString();
            }
        }

        /// <summary>
        /// Counts by the qst_data in each Tag, so every item in the list must carry one.
        /// </summary>
        public int closed_num()
        {
            int n = 0;
            foreach (ListViewItem item in lv_list_preg.Items)
            {
                if (((qst_data)item.Tag).qst_typ == prg_typ.CLOSED) n++;
            }
            return n;
        }

        public int open_num()
        {
            return lv_list_preg.Items.Count - closed_num();
        }

        /// <summary>
        /// Stores the groups and keeps their ids in grp_id, in the order of grp_names.
        /// </summary>
        public void insert_groups_bd()
        {
            ADODB.Connection conn = new ADODB.Connection();
            ADODB.Recordset rs = new ADODB.Recordset();
            object rowsaff = Type.Missing;
            // Cleared first so that a repeated call leaves one id per name instead of appending.
            grp_id.Clear();
            conn.Open(GlobalParams.ConnStr, null, null, 0);
            // All inserts share one transaction, committed after every group is stored. Each new
            // id is read as the largest grp_id straight after its insert.
            conn.BeginTrans();
            foreach (string name in grp_names)
            {
                ADODB.Command cmd = new ADODB.Command();
                cmd.ActiveConnection = conn;
                cmd.CommandText = "insert into grp_grupo(grp_nombre) values (?)";
                cmd.Parameters.Append(cmd.CreateParameter("nombre", ADODB.DataTypeEnum.adVarWChar, ADODB.ParameterDirectionEnum.adParamInput, Math.Max(1, name.Length), name));
                cmd.Execute(out rowsaff, ref rowsaff, 0);
                rs.Open("select max(grp_id) from grp_grupo", conn, ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockOptimistic, -1);
                grp_id.Add(Convert.ToInt64(rs.Fields[0].Value));
                rs.Close();
            }
            conn.CommitTrans();
            conn.Close();
        }

        private void bt_add_closed_Click(object sender, EventArgs e)
        {
            // The designer limits nud_options to 2 through 5, so closed questions get 2 to 5
            // options.
            add_question(prg_typ.CLOSED, (int)nud_options.Value);
        }

        private void bt_add_open_Click(object sender, EventArgs e)
        {
            add_question(prg_typ.OPEN, 0);
        }

        private void bt_remove_Click(object sender, EventArgs e)
        {
            // Removing questions leaves grp_names and cb_group as they are, so a group with no
            // questions left is still stored by insert_groups_bd. The closed-before-open order is
            // kept.
            foreach (ListViewItem item in lv_list_preg.SelectedItems)
            {
                lv_list_preg.Items.Remove(item);
            }
            // Closes the gaps that the removals left in the numbering.
            renumber();
        }

        private void bt_next_Click(object sender, EventArgs e)
        {
            GF_FormManager.GetInstance().GetNext(this);
        }

        private void bt_back_Click(object sender, EventArgs e)
        {
            GF_FormManager.GetInstance().GetBack(this);
        }

        private void bt_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void GF_List_OG_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a visible page asks, since CloseWizard hides every page before closing it. A
            // true result from CloseWarning cancels the close and keeps the page open.
            if (this.Visible)
            {
                e.Cancel = GF_FormManager.GetInstance().CloseWarning(this);
            }
        }
    }
}
