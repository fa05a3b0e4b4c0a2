using System;
using System.Windows.Forms;

namespace setup
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created; true selects GDI+ text rendering for
            // controls.
            Application.SetCompatibleTextRenderingDefault(true);
            // Application exits when this first form closes.
            Application.Run(new SelLanguage());
        }
    }
}
