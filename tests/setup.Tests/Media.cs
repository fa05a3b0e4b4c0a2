using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using TestsShared;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace setup.Tests
{
    /// <summary>
    /// A small install media folder (an edition folder, Uninstall, psqlODBC, pgsql with the
    /// PostgreSQL stand-ins and schema.sql) and an install root, both in the temp folder. The
    /// edition's BriraVo.exe is a script that writes the folder it was started in to "started".
    /// </summary>
    class Media
    {
        public static readonly string Repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", ".."));
        public readonly string Dir = Temp("media");
        public readonly string Dest = Temp("dest");

        static Media()
        {
            Ui.OwnRegistry("setup-tests");
        }

        public Media(string edition = "BriraVo Full")
        {
            if (edition != null)
            {
                Write(Path.Combine(Dir, edition, "BriraVo.exe"), "#!/bin/sh\npwd > \"$(dirname \"$0\")/started\"\n");
                Run("chmod", "+x \"" + Path.Combine(Dir, edition, "BriraVo.exe") + "\"");
            }
            Write(Path.Combine(Dir, "Uninstall", "Uninstall.exe"), "uninstall");
            Write(Path.Combine(Dir, "psqlODBC", "readme.txt"), "driver");
            Directory.CreateDirectory(Path.Combine(Dir, "pgsql"));
            Run("cp", "-r \"" + Path.Combine(Repo, "stubs", "pgsql", "bin") + "\" \"" + Path.Combine(Dir, "pgsql") + "\"");
            File.Copy(Path.Combine(Repo, "BriraVo", "database", "schema.sql"), Path.Combine(Dir, "pgsql", "schema.sql"));
            Ui.HideAll();
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            GlobalParams.AppPath = Dir;
            GlobalParams.editionID = 0;
            GlobalParams.pgsql_pass = "briravo";
        }

        /// <summary>
        /// Runs the setup's SelLanguage on this media, then points the install at Dest.
        /// </summary>
        public SelLanguage Start()
        {
            SelLanguage sel = new SelLanguage();
            sel.Show();
            GlobalParams.PathDest = Dest;
            return sel;
        }

        /// <summary>
        /// A database data folder (role, password and database of the setup's GlobalParams) in
        /// the pgsql folder under dir.
        /// </summary>
        public static void MakeCluster(string dir)
        {
            Run("bash", "\"" + Path.Combine(Repo, "stubs", "pgsql", "make-cluster.sh") + "\" \"" + Path.Combine(dir, "data") + "\" " +
                GlobalParams.pgsql_Port + " " + GlobalParams.pgsql_user + " " + GlobalParams.pgsql_pass + " " + GlobalParams.pgsql_dbname +
                " \"" + Path.Combine(Repo, "BriraVo", "database", "schema.sql") + "\"");
        }

        public static string Temp(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "setup_" + name + "_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static void Write(string path, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        public static void Run(string file, string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo(file, args) { UseShellExecute = false };
            using (Process p = Process.Start(psi))
            {
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
        }

        public static string Decrypt(string text)
        {
            return BriraVo.Functions.DecryptString(text, BriraVo.GlobalParams.EncKey);
        }
    }
}
