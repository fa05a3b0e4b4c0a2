/*
 * Lists the stored forms in lvw_forms. CR_FormManager's GetNext passes the selected item's Tag to
 * LoadForm, which fills the public field frm just before the histogram page's SetOptions is
 * called. LoadForm uses one connection for all its queries. Each query goes through Query, which
 * binds a single id, and Histo turns each three-column result into a list of bars.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BriraVo.CR_Wizard;

namespace BriraVo
{
    /// <summary>
    /// First page of the reports: the forms to choose from. LoadForm reads the chosen one into
    /// frm, with the average scores of its stored results.
    /// </summary>
    public partial class CR_SelForm : Form
    {
        /// <summary>
        /// Null until the first LoadForm. Each call replaces it with a new Formulario, so nothing
        /// from a previously chosen form is kept.
        /// </summary>
        public Formulario frm;

        public CR_SelForm()
        {
            InitializeComponent();
        }

        private void CR_SelForm_Load(object sender, EventArgs e)
        {
            DMSoft.SkinCrafter s = new DMSoft.SkinCrafter();
            s.SetCustomSkinWnd(Handle.ToInt32(), "CR_Background", false);

            this.Text = CR_Locale.CR_HISTO_TITLEBAR;
            lb_title.Text = CR_Locale.CR_SELFORM_TITLE;
            lvw_forms.Columns.Add(CR_Locale.CR_SELFORM_NAME, 330);
            lvw_forms.Columns.Add(CR_Locale.CR_SELFORM_DATE, 150);

            ADODB.Connection conn = new ADODB.Connection();
            ADODB.Recordset rs = new ADODB.Recordset();
            conn.Open(GlobalParams.ConnStr, null, null, 0);
            rs.Open("select frm_id, frm_nombre, frm_fecha_rend from frm_formulario order by frm_id", conn,
                ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockOptimistic, -1);
            while (!rs.EOF)
            {
                ListViewItem item = new ListViewItem(rs.Fields["frm_nombre"].Value.ToString());
                // The date is shown in the short date pattern only when the field reports a size
                // above zero; otherwise the column stays blank and no conversion is tried.
                item.SubItems.Add(rs.Fields["frm_fecha_rend"].ActualSize > 0 ? Convert.ToDateTime(rs.Fields["frm_fecha_rend"].Value).ToString("d") : "");
                // Tag keeps the raw frm_id value, which GetNext converts with Convert.ToInt64.
                item.Tag = rs.Fields["frm_id"].Value;
                lvw_forms.Items.Add(item);
                rs.MoveNext();
            }
            rs.Close();
            conn.Close();
        }

        /// <summary>
        /// Reads the form frm_id: its kind, its versions, and the average score of its results by
        /// question, group, theme and objective (0 where nothing is stored).
        /// </summary>
        public void LoadForm(long frm_id)
        {
            frm = new Formulario();
            frm.Id = frm_id;
            ADODB.Connection conn = new ADODB.Connection();
            conn.Open(GlobalParams.ConnStr, null, null, 0);

            ADODB.Recordset rs = Query(conn, "select frm_tipo from frm_formulario where frm_id = ?", frm_id);
            // Only frm_tipo 2 counts as BriraVo; any other value is taken as MTyler.
            frm.Modo = Convert.ToInt32(rs.Fields[0].Value) == (int)InfoPregunta.Tipo.BriraVo ? InfoPregunta.Tipo.BriraVo : InfoPregunta.Tipo.MTyler;
            rs = Query(conn, "select fm_id from fm_forma where frm_id = ? order by fm_id", frm_id);
            while (!rs.EOF)
            {
                Forma forma = new Forma();
                forma.Id = Convert.ToInt64(rs.Fields[0].Value);
                // Versions have no stored name. Each is numbered by its place in fm_id order, so
                // the third row found becomes CR_SELFORM_VERSION followed by 3.
                forma.Nombre = CR_Locale.CR_SELFORM_VERSION + " " + (frm.DetalleFormas.Count + 1);
                frm.DetalleFormas.Add(forma);
                rs.MoveNext();
            }

            // The left join keeps items that have no results. A result counts only if it is for
            // the same question and comes from a version of this same form.
            string results = "left join res_resultado r on r.preg_id = p.preg_id and r.fm_id in (select fm_id from fm_forma where frm_id = p.frm_id) ";
            // An average over no results is null, which coalesce turns into 0. Other averages are
            // rounded to two places, e.g. scores 3, 4 and 4 give 3.67.
            string average = "round(coalesce(avg(r.res_puntaje), 0), 2) ";
            // One bar per question of the form; Nombre stays empty because the second column is
            // the literal ''.
            frm.HistoPreguntas = Histo(conn, "select p.preg_id, '', " + average + "from preg_pregunta_frm_formulario p " + results +
                "where p.frm_id = ? group by p.preg_id", frm_id);
            // A group pools every result of its questions rather than averaging their averages.
            // Results 2 and 4 on one question and 5 on another give 11 / 3 = 3.67, not 4.
            frm.HistoGrupos = Histo(conn, "select g.grp_id, g.grp_nombre, " + average + "from preg_pregunta_frm_formulario p " +
                "join grp_grupo g on g.grp_id = p.grp_id " + results + "where p.frm_id = ? group by g.grp_id, g.grp_nombre", frm_id);
            // The theme comes from the question's preg_pregunta row. The inner join leaves
            // questions without a matching theme out of this list; objectives below work the same
            // way.
            frm.HistoTematicas = Histo(conn, "select t.tem_id, t.tem_nombre, " + average + "from preg_pregunta_frm_formulario p " +
                "join preg_pregunta q on q.preg_id = p.preg_id join tem_tematica t on t.tem_id = q.tem_id " + results +
                "where p.frm_id = ? group by t.tem_id, t.tem_nombre", frm_id);
            frm.HistoObjetivos = Histo(conn, "select o.obj_id, o.obj_nombre, " + average + "from preg_pregunta_frm_formulario p " +
                "join preg_pregunta q on q.preg_id = p.preg_id join obj_objetivo o on o.obj_id = q.obj_id " + results +
                "where p.frm_id = ? group by o.obj_id, o.obj_nombre", frm_id);
            conn.Close();
        }

        /// <summary>
        /// Every statement passed here has exactly one ?, bound to id. The recordset is returned
        /// still open.
        /// </summary>
        private static ADODB.Recordset Query(ADODB.Connection conn, string sql, long id)
        {
            object recs = Type.Missing;
            ADODB.Command cmd = new ADODB.Command();
            cmd.ActiveConnection = conn;
            cmd.CommandText = sql;
            cmd.Parameters.Append(cmd.CreateParameter("id", ADODB.DataTypeEnum.adInteger, ADODB.ParameterDirectionEnum.adParamInput, 8, id));
            return cmd.Execute(out recs, ref recs, 0);
        }

        /// <summary>
        /// Reads columns by position: 0 is the id, 1 the name and 2 the average. Every query passed
        /// in must select them in that order.
        /// </summary>
        private static List<HistoData> Histo(ADODB.Connection conn, string sql, long id)
        {
            List<HistoData> list = new List<HistoData>();
            ADODB.Recordset rs = Query(conn, sql, id);
            while (!rs.EOF)
            {
                HistoData o = new HistoData();
                o.Id = Convert.ToInt64(rs.Fields[0].Value);
                o.Nombre = rs.Fields[1].Value.ToString();
                o.ValorPromedio = Convert.ToDouble(rs.Fields[2].Value);
                list.Add(o);
                rs.MoveNext();
            }
            return list;
        }

        private void bt_next_Click(object sender, EventArgs e)
        {
            CR_FormManager.GetInstance().GetNext(this);
        }

        private void bt_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void CR_SelForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a visible page asks. CloseWizard hides every page before closing it, so closes
            // made by the wizard pass straight through. A true result from CloseWarning keeps this
            // page open.
            if (this.Visible)
            {
                e.Cancel = CR_FormManager.GetInstance().CloseWarning(this);
            }
        }
    }
}
