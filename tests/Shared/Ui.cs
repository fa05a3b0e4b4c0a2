using System;
using System.IO;
using System.Windows.Forms;

namespace TestsShared
{
    /// <summary>
    /// Drives the programs' forms in the test process: message pumping and modal dialogs.
    /// Linked into each test project.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// A registry of the tests' own (HKLM included), set before the first registry call; each
        /// run starts it empty.
        /// </summary>
        public static void OwnRegistry(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), name + "-registry");
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", dir);
        }

        /// <summary>
        /// Hides the forms that an earlier test left on screen: a test's Application.Exit would
        /// otherwise make them ask CloseWarning.
        /// </summary>
        public static void HideAll()
        {
            foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
            {
                f.Hide();
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Pumps the message loop until done() holds or the time runs out.
        /// </summary>
        public static bool Pump(Func<bool> done, int ms = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return done();
        }

        /// <summary>
        /// Takes the quit that the program's Application.Exit left in the queue, so that the
        /// next tests' dialogs open.
        /// </summary>
        public static void TakeExit()
        {
            Form f = new Form();
            Timer tm = new Timer();
            tm.Interval = 500;
            tm.Tick += delegate { f.Close(); };
            tm.Start();
            f.ShowDialog();
            tm.Stop();
            f.Dispose();
        }

        /// <summary>
        /// Answers the first count modal dialogs of type T that open with result, and gives the
        /// texts of their lb_main, joined by "|" (null if none opened).
        /// </summary>
        public static Func<string> Answer<T>(DialogResult result = DialogResult.OK, int count = 1) where T : Form
        {
            string seen = null;
            Form answered = null;
            Timer tm = new Timer();
            tm.Interval = 100;
            tm.Tick += delegate
            {
                // The dialog just answered is not answered again while it is still closing.
                if (answered != null && answered.Visible) return;
                foreach (Form f in Application.OpenForms)
                {
                    if (f is T && f.Visible)
                    {
                        seen = (seen == null ? "" : seen + "|") + Find<Label>(f, "lb_main").Text;
                        f.DialogResult = result;
                        answered = f;
                        if (--count == 0) tm.Stop();
                        return;
                    }
                }
            };
            tm.Start();
            return () => seen;
        }
    }
}
