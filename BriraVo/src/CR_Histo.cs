/*
 * Lists per-item averages of the form held in CR_FormManager's cr_selform.frm, grouped as
 * questions, groups, themes or objectives, as one step of a wizard. SetOptions fills both combo
 * boxes. Each choice in cb_tipo calls GenHisto, which rebuilds the list from the matching
 * HistoData collection, highest average first. In the question view the first column shows each
 * question's position on the version picked in cb_fm. QuestionsSort reads those positions from the
 * database, so changing cb_fm reruns only that lookup.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ADODB;
using BriraVo.CR_Wizard;

namespace BriraVo
{
    public partial class CR_Histo : Form
    {
        public CR_Histo()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Skins the window and its three buttons and sets the localized captions; the combo boxes
        /// and the list stay empty until SetOptions fills them.
        /// </summary>
        private void CR_Histo_Load(object sender, EventArgs e)
        {
            DMSoft.SkinCrafter s = new DMSoft.SkinCrafter();
            s.SetCustomSkinWnd(Handle.ToInt32(), "CR_Background", false);
            s.SetCustomSkinWnd(bt_cancel.Handle.ToInt32(), "CR_BCancel", false);
            s.SetCustomSkinWnd(bt_back.Handle.ToInt32(), "CR_BBack", false);
            s.SetCustomSkinWnd(bt_next.Handle.ToInt32(), "CR_BNext", false);
            this.Text = CR_Locale.CR_HISTO_TITLEBAR;
            lb_title.Text = CR_Locale.CR_HISTO_TITLE;
            lb_tipo.Text = CR_Locale.CR_HISTO_TIPO;
            lb_sortby.Text = CR_Locale.CR_HISTO_SORTBY;
        }

        /// <summary>
        /// The values that SetOptions stores in the cb_tipo items and that GenHisto is passed.
        /// </summary>
        public enum TipoHistograma : int
        {
            Pregunta = 1,
            Grupo = 2,
            Tema = 3,
            Objetivo = 4
        }

        /// <summary>
        /// Generar histograma
        /// </summary>
        /// <param name="TIPO">1=Preguntas,2=Grupo,3=Temas,4=Objetivos</param>
        private void GenHisto(long TIPO)
        {
            ListViewItem item;
            long FMID = 0;
            // Rows and columns of the previous view are dropped, and sorting is switched off while
            // the new rows are added; the sort is installed again once the switch is done.
            lvw_form.Columns.Clear();
            lvw_form.Items.Clear();
            lvw_form.Sorting = SortOrder.None;
            // A TIPO outside 1 to 4 matches no case, so the list ends with no columns and no rows.
            switch ((TipoHistograma)TIPO)
            {
                case TipoHistograma.Pregunta:
                    lvw_form.Columns.Add(CR_Locale.CR_HISTO_LVHEADER1_OP1, lvw_form.Width / 2);
                    lvw_form.Columns.Add(CR_Locale.CR_HISTO_LVHEADER2, lvw_form.Width / 2);
                    foreach (HistoData o in CR_FormManager.GetInstance().cr_selform.frm.HistoPreguntas)
                    {
                        // Question rows start with empty text, which QuestionsSort below fills
                        // with the position; the Tag keeps the question id that its query filters
                        // on.
                        item = new ListViewItem("");

                        item.Tag = o.Id;
                        item.SubItems.Add(o.ValorPromedio.ToString());
                        lvw_form.Items.Add(item);

                    }
                    // cb_fm must already have a selection: a null SelectedItem casts to null and
                    // fails at oCb.Value, which is why SetOptions fills cb_fm before choosing a
                    // view.
                    CboxID oCb = (CboxID)cb_fm.SelectedItem;
                    FMID = oCb.Value;
                    QuestionsSort(FMID);
                    break;
                case TipoHistograma.Grupo:
                    lvw_form.Columns.Add(CR_Locale.CR_HISTO_LVHEADER1_OP2, lvw_form.Width / 2);
                    lvw_form.Columns.Add(CR_Locale.CR_HISTO_LVHEADER2, lvw_form.Width / 2);
                    foreach (HistoData o in CR_FormManager.GetInstance().cr_selform.frm.HistoGrupos)
                    {
                        item = new ListViewItem(o.Nombre);
                        item.Tag = o.Id;
                        item.SubItems.Add(o.ValorPromedio.ToString());
                        lvw_form.Items.Add(item);
                    }
                    break;
                case TipoHistograma.Tema:
                    lvw_form.Columns.Add(CR_Locale.CR_HISTO_LVHEADER1_OP3, lvw_form.Width / 2);
                    lvw_form.Columns.Add(CR_Locale.CR_HISTO_LVHEADER2, lvw_form.Width / 2);
                    foreach (HistoData o in CR_FormManager.GetInstance().cr_selform.frm.HistoTematicas)
                    {
                        item = new ListViewItem(o.Nombre);
                        item.Tag = o.Id;
                        item.SubItems.Add(o.ValorPromedio.ToString());
                        lvw_form.Items.Add(item);
                    }
                    break;
                case TipoHistograma.Objetivo:
                    lvw_form.Columns.Add(CR_Locale.CR_HISTO_LVHEADER1_OP4, lvw_form.Width / 2);
                    lvw_form.Columns.Add(CR_Locale.CR_HISTO_LVHEADER2, lvw_form.Width / 2);
                    foreach (HistoData o in CR_FormManager.GetInstance().cr_selform.frm.HistoObjetivos)
                    {
                        item = new ListViewItem(o.Nombre);
                        item.Tag = o.Id;
                        item.SubItems.Add(o.ValorPromedio.ToString());
                        lvw_form.Items.Add(item);
                    }
                    break;
            }
            // Sorts on column 1, the average, as numbers and descending, so averages 3.5, 12 and 7
            // are listed 12, 7, 3.5.
            ListViewColumnSort sorter = new ListViewColumnSort(1);

            sorter.Sorting = SortOrder.Descending;
            sorter.CompararPor = ListViewColumnSort.TipoCompare.Numero;
            lvw_form.ListViewItemSorter = sorter;
            // Keeping lvw_form.Sorting equal to the sorter's direction matters because ColumnClick
            // reads it to pick the next direction.
            lvw_form.Sorting = sorter.Sorting;

        }

        /// <summary>
        /// Rellenar datos en el formulario
        /// </summary>
        public void SetOptions()
        {
            long FormId = CR_FormManager.GetInstance().cr_selform.frm.Id;
            //Llenar Datos=>TIPO DE HISTOGRAMA
            cb_tipo.Items.Clear();
            // Questions and groups are always offered, themes and objectives only in MTyler mode.
            cb_tipo.Items.Add(new CboxID(CR_Locale.CR_HISTO_CBOPTION1, (long)TipoHistograma.Pregunta));
            cb_tipo.Items.Add(new CboxID(CR_Locale.CR_HISTO_CBOPTION2, (long)TipoHistograma.Grupo));
            if (CR_FormManager.GetInstance().cr_selform.frm.Modo == InfoPregunta.Tipo.MTyler)
            {
                cb_tipo.Items.Add(new CboxID(CR_Locale.CR_HISTO_CBOPTION3, (long)TipoHistograma.Tema));
                cb_tipo.Items.Add(new CboxID(CR_Locale.CR_HISTO_CBOPTION4, (long)TipoHistograma.Objetivo));
            }

            //LLenar Cobo de Forma
            cb_fm.Items.Clear();
            foreach (Forma frm in CR_FormManager.GetInstance().cr_selform.frm.DetalleFormas)
            {
                cb_fm.Items.Add(new CboxID(frm.Nombre, frm.Id));
            }
            // DetalleFormas needs at least one entry, or index 0 throws
            // ArgumentOutOfRangeException. Items.Clear left the index at -1, so this raises
            // cb_fm_SelectedIndexChanged, which runs QuestionsSort over whatever rows the list
            // holds at that moment.
            cb_fm.SelectedIndex = 0;
            if (CR_FormManager.GetInstance().cr_selform.frm.Modo == InfoPregunta.Tipo.BriraVo)
            {
                cb_fm.Enabled = false;
            }

            // Selecting the first view raises cb_tipo_SelectedIndexChanged, which builds the list;
            // it has to come after cb_fm is filled.
            cb_tipo.SelectedIndex = 0;
        }

        /// <summary>
        /// Ordenar las preguntas segun su forma
        /// </summary>
        /// <param name="FMID"></param>
        private void QuestionsSort(long FMID)
        {
            // One connection serves the whole pass, with one query per row through a single
            // Recordset that is closed after each row.
            ADODB.Connection conn = new ADODB.Connection();
            ADODB.Recordset rs = new ADODB.Recordset();
            string SQLQUERY="";
            int Pos=0;

            conn.Open(GlobalParams.ConnStr, null, null, 0);
            
            
            foreach (ListViewItem item in lvw_form.Items)
            {
                // A question with no position row on this version shows 0.
                Pos = 0;
                SQLQUERY = "Select fpf_pos from fm_forma_preg_pregunta_frm_formulario ";
                SQLQUERY += "where frm_id = " + CR_FormManager.GetInstance().cr_selform.frm.Id.ToString() + " ";
                SQLQUERY += "and fm_id = " + FMID.ToString() + " ";
                SQLQUERY += "and preg_id = " + Convert.ToInt64(item.Tag).ToString() + "; ";
                rs.Open(SQLQUERY, conn, CursorTypeEnum.adOpenKeyset, LockTypeEnum.adLockOptimistic, -1);
                // If several rows match, the last one read sets the position.
                while (!rs.EOF)
                {
                    Pos = Convert.ToInt32(rs.Fields["fpf_pos"].Value);
                    rs.MoveNext();
                }
                rs.Close();
                // Because ColumnClick compares this column as numbers in the question view,
                // position 10 sorts after 9.
                item.Text = Pos.ToString();
            }
            conn.Close();
        }

        private void bt_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The prompt runs only while the form is visible, so a hidden form closes without it; a
        /// true result from CloseWarning cancels the close.
        /// </summary>
        private void CR_Histo_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.Visible == true)
            {
                e.Cancel = CR_FormManager.GetInstance().CloseWarning(this);
            }
        }

        private void CR_Histo_MouseEnter(object sender, EventArgs e)
        {
            this.Activate();
        }

        private void bt_next_Click(object sender, EventArgs e)
        {
            CR_FormManager.GetInstance().GetNext(this);
        }

        private void bt_back_Click(object sender, EventArgs e)
        {
            CR_FormManager.GetInstance().GetBack(this);
        }

        /// <summary>
        /// Only the row texts change; the rows keep their current order.
        /// </summary>
        private void cb_fm_SelectedIndexChanged(object sender, EventArgs e)
        {
            long FMID = 0;
            CboxID oCb = (CboxID)cb_fm.SelectedItem;
            FMID = oCb.Value;
            QuestionsSort(FMID);
        }

        private void lvw_form_DoubleClick(object sender, EventArgs e)
        {
        }

        private void cb_tipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The version picker and its label are enabled only for the question view, the only
            // view numbered by sheet position. The picker stays off for BriraVo's own forms, as
            // SetOptions leaves it.
            lb_sortby.Enabled = false;
            cb_fm.Enabled = false;
            CboxID oCb = (CboxID)cb_tipo.SelectedItem;
            if (oCb.Value == (long)TipoHistograma.Pregunta)
            {
                lb_sortby.Enabled = true;
                cb_fm.Enabled = CR_FormManager.GetInstance().cr_selform.frm.Modo != InfoPregunta.Tipo.BriraVo;
            }
            // Every selection calls GenHisto, so going back to a view rebuilds it and resets its
            // sort.
            GenHisto(oCb.Value);
        }

        /// <summary>
        /// Each click builds a new sorter and flips direction from the list's current Sorting:
        /// after GenHisto leaves Descending, the first click sorts ascending and the next one
        /// descending.
        /// </summary>
        private void lvw_form_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListViewColumnSort sorter = new ListViewColumnSort(e.Column);
            CboxID oCb = (CboxID)cb_tipo.SelectedItem;
            if (lvw_form.Sorting == SortOrder.Ascending)
                sorter.Sorting = SortOrder.Descending;
            else
                sorter.Sorting = SortOrder.Ascending;
            lvw_form.Sorting = sorter.Sorting;
            switch (e.Column)
            {
                // Column 0 holds positions in the question view and names in the others, so it is
                // compared as numbers or as text.
                case 0:
                    if (oCb.Value == (long)TipoHistograma.Pregunta)
                    {
                        sorter.CompararPor = ListViewColumnSort.TipoCompare.Numero;
                    }
                    else
                    {
                        sorter.CompararPor = ListViewColumnSort.TipoCompare.Cadena;
                    }
                    break;
                case 1:
                    sorter.CompararPor = ListViewColumnSort.TipoCompare.Numero;
                    break;
            }
            lvw_form.ListViewItemSorter = sorter;
        }

        private void lvw_form_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

    }
}
