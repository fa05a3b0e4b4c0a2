using System;
using System.Windows.Forms;

namespace BriraVo
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application. It runs with its own folder as the current
        /// folder, as its shortcut starts it.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Main_FormManager.GetInstance().LoadForms();
            Functions.UnpackFiles();
            Application.Run(new SplashScreen());
        }
    }
}
