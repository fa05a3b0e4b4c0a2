using System.Diagnostics;
using System.IO;
using ADODB;

namespace BriraVo
{
    /// <summary>
    /// The bundled database server in the program's pgsql folder.
    /// </summary>
    public static class Pgsql
    {
        /// <summary>
        /// Starts the server with pgsql\bin\pg_ctl.exe on the data folder beside bin, as the
        /// setup's StopPgsql stops it. A failure to start is swallowed; TestConn tells.
        /// </summary>
        public static void StartPgsql()
        {
            string bin = GlobalParams.AppPath + "\\" + GlobalParams.FolderDB + "\\bin\\";
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.CreateNoWindow = false;
            startInfo.UseShellExecute = true;
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            try
            {
                startInfo.WorkingDirectory = Path.GetFullPath(bin);
                startInfo.FileName = bin + "pg_ctl.exe";
                startInfo.Arguments = " -D ..\\data start";
                using (Process process = Process.Start(startInfo))
                {
                    process.WaitForExit(10000);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Whether a connection with ConnStr opens.
        /// </summary>
        public static bool TestConn(int n)
        {
            try
            {
                Connection cn = new Connection();
                cn.Open(GlobalParams.ConnStr, null, null, 0);
                cn.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
