using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BriraVo
{
    public class InfoPregunta
    {
        /// <summary>
        /// Kind of a form, from frm_formulario.frm_tipo: BriraVo's own forms are 2.
        /// </summary>
        public enum Tipo
        {
            MTyler = 1,
            BriraVo = 2
        }
    }

    /// <summary>
    /// A version of a form's sheet (an fm_forma row).
    /// </summary>
    public class Forma
    {
        public long Id;
        public string Nombre;
    }

    /// <summary>
    /// A bar of the histogram: a question, group, theme or objective and its average score.
    /// </summary>
    public class HistoData
    {
        public long Id;
        public string Nombre;
        public double ValorPromedio;
    }

    /// <summary>
    /// The form chosen for the reports, with its versions and average scores.
    /// </summary>
    public class Formulario
    {
        public long Id;
        public InfoPregunta.Tipo Modo;
        public List<Forma> DetalleFormas = new List<Forma>();
        public List<HistoData> HistoPreguntas = new List<HistoData>();
        public List<HistoData> HistoGrupos = new List<HistoData>();
        public List<HistoData> HistoTematicas = new List<HistoData>();
        public List<HistoData> HistoObjetivos = new List<HistoData>();
    }

    /// <summary>
    /// Orders the items of a ListView by one column, as numbers or as text, in Sorting's
    /// direction.
    /// </summary>
    public class ListViewColumnSort : IComparer
    {
        public enum TipoCompare
        {
            Numero,
            Cadena
        }

        private int column;
        public SortOrder Sorting = SortOrder.Ascending;
        public TipoCompare CompararPor = TipoCompare.Cadena;

        public ListViewColumnSort(int column)
        {
            this.column = column;
        }

        public int Compare(object x, object y)
        {
            string a = ((ListViewItem)x).SubItems[column].Text;
            string b = ((ListViewItem)y).SubItems[column].Text;
            int result;
            if (CompararPor == TipoCompare.Numero)
            {
                double na, nb;
                double.TryParse(a, out na);
                double.TryParse(b, out nb);
                result = na.CompareTo(nb);
            }
            else
            {
                result = string.Compare(a, b, StringComparison.CurrentCulture);
            }
            return Sorting == SortOrder.Descending ? -result : result;
        }
    }
}
