// Stand-in for AxAcroPDFLib.AxAcroPDF, the PDF viewer ActiveX control: a control that shows
// which file it was given.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxAcroPDFLib
{
    public class AxAcroPDF : Label, ISupportInitialize
    {
        private string file = "";

        public AxHost.State OcxState { get; set; }

        public string src
        {
            get { return file; }
            set { file = value; Text = value; }
        }

        public void gotoFirstPage() { }

        public void setShowToolbar(bool on) { }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
