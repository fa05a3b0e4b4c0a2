using System;
using System.Diagnostics;
using System.IO;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;

namespace setup
{
    /// <summary>
    /// The install's work: folders, copies, shortcuts, registry marks and config.xml.
    /// </summary>
    public class Functions
    {
        /// <summary>
        /// Kills the first process whose name starts with name; true if there was one.
        /// </summary>
        public static bool FindAndKillProcess(string name)
        {
            foreach (Process clsProcess in Process.GetProcesses())
            {
                // A process that has exited since the list was taken has no name to read.
                string processName;
                try { processName = clsProcess.ProcessName; }
                catch (InvalidOperationException) { continue; }
                if (processName.StartsWith(name))
                {
                    try
                    {
                        clsProcess.Kill();
                    }
                    catch { }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Creates the folder and gives everyone full control of it; a refused permission is
        /// ignored.
        /// </summary>
        public static void CreateFullControlDir(string path)
        {
            DirectoryInfo di = Directory.CreateDirectory(path);
            try
            {
                SecurityIdentifier everyone = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                DirectorySecurity ds = di.GetAccessControl();
                ds.AddAccessRule(new FileSystemAccessRule(everyone, FileSystemRights.FullControl,
                    InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
                di.SetAccessControl(ds);
            }
            catch { }
        }

        /// <summary>
        /// Bytes of all the files under path; 0 when it does not exist.
        /// </summary>
        public static long DirSize(string path)
        {
            long size = 0;
            if (!Directory.Exists(path)) return 0;
            foreach (string file in Directory.GetFiles(path, "*", SearchOption.AllDirectories))
            {
                size += new FileInfo(file).Length;
            }
            return size;
        }

        /// <summary>
        /// Copies the folder src into dst, file by file, and moves instalar's bar to the share of
        /// total that offset and the bytes copied so far make.
        /// </summary>
        public static bool CopyAllFiles(string src, string dst, long total, long offset)
        {
            if (!Directory.Exists(src)) return false;
            string full = Path.GetFullPath(src);
            long done = offset;
            foreach (string dir in Directory.GetDirectories(full, "*", SearchOption.AllDirectories))
            {
                Directory.CreateDirectory(Path.Combine(dst, dir.Substring(full.Length + 1)));
            }
            Directory.CreateDirectory(dst);
            foreach (string file in Directory.GetFiles(full, "*", SearchOption.AllDirectories))
            {
                File.Copy(file, Path.Combine(dst, file.Substring(full.Length + 1)), true);
                done += new FileInfo(file).Length;
                int value = total > 0 ? (int)Math.Min(100, done * 100 / total) : 100;
                ProgressBar bar = FormManager.GetInstance().instalar.pb_bar;
                bar.Invoke(new MethodInvoker(delegate { bar.Value = value; }));
            }
            return true;
        }

        /// <summary>
        /// Runs the silent installer of the ODBC driver that the media's psqlODBC folder holds,
        /// if it holds one.
        /// </summary>
        public static void InstallPGSQL_ODBC()
        {
            string msi = GlobalParams.AppPath + "\\psqlODBC\\psqlodbc.msi";
            if (!File.Exists(msi)) return;
            ProcessStartInfo pi = new ProcessStartInfo("msiexec", "/i \"" + msi + "\" /quiet");
            pi.UseShellExecute = false;
            pi.CreateNoWindow = true;
            try
            {
                using (Process process = Process.Start(pi))
                {
                    process.WaitForExit();
                }
            }
            catch { }
        }

        public static void CreateShortcut(string target, string link, string arguments, string description, string icon, string workingDir)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(link)));
            IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShell();
            IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(link);
            shortcut.TargetPath = target;
            shortcut.Arguments = arguments ?? "";
            shortcut.Description = description ?? "";
            shortcut.IconLocation = icon ?? "";
            shortcut.WorkingDirectory = workingDir;
            shortcut.Save();
        }

        /// <summary>
        /// The install marks that BriraVo checks at start.
        /// </summary>
        public static void SecReg()
        {
            Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\NetDoc\\INVD\\Run").SetValue("ItemList", "19x84");
            Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\Ephwnd\\SP2\\Ttxsoftkey").SetValue("SourceMem", "00x00001069");
        }

        /// <summary>
        /// The edition's trial start (now, in en-US) or "0" when registered, and the trial days.
        /// A trial start already there is kept.
        /// </summary>
        public static void TSReg(int editionID, bool registered)
        {
            RegistryKey key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\Ephwnd\\SP2\\Ttxsoftkey");
            if (registered)
            {
                key.SetValue(editionID.ToString(), "0");
            }
            else if (key.GetValue(editionID.ToString()) == null)
            {
                key.SetValue(editionID.ToString(), DateTime.Now.ToString(new System.Globalization.CultureInfo("en-US")));
            }
            key.SetValue("MD", "30");
        }

        /// <summary>
        /// Writes config.xml into the installed edition folder, where BriraVo reads it.
        /// </summary>
        public static void SetConfig(string odbc, string host, string port, string dbname, string user, string pass, string lang, string serial)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement settings = doc.CreateElement("Settings");
            XmlElement conexion = doc.CreateElement("Conexion");
            string[,] values = { { "odbc", odbc }, { "server", host }, { "port", port }, { "database", dbname }, { "user", user }, { "password", pass } };
            for (int i = 0; i < values.GetLength(0); i++)
            {
                conexion.AppendChild(doc.CreateElement(values[i, 0])).InnerText = values[i, 1];
            }
            doc.AppendChild(settings).AppendChild(conexion);
            settings.AppendChild(doc.CreateElement("language")).InnerText = lang;
            settings.AppendChild(doc.CreateElement("serial")).InnerText = serial;
            doc.Save(GlobalParams.PathDest + "\\" + GlobalParams.editionName + "\\config.xml");
        }

        /// <summary>
        /// TripleDES (ECB, PKCS7) with the MD5 of the passphrase as key, in base64: BriraVo's
        /// Functions.DecryptString reads it back.
        /// </summary>
        public static string EncryptString(string Message, string Passphrase)
        {
            UTF8Encoding UTF8 = new UTF8Encoding();
            using (MD5CryptoServiceProvider HashProvider = new MD5CryptoServiceProvider())
            using (TripleDESCryptoServiceProvider TDESAlgorithm = new TripleDESCryptoServiceProvider())
            {
                TDESAlgorithm.Key = HashProvider.ComputeHash(UTF8.GetBytes(Passphrase));
                TDESAlgorithm.Mode = CipherMode.ECB;
                TDESAlgorithm.Padding = PaddingMode.PKCS7;
                byte[] DataToEncrypt = UTF8.GetBytes(Message);
                return Convert.ToBase64String(TDESAlgorithm.CreateEncryptor().TransformFinalBlock(DataToEncrypt, 0, DataToEncrypt.Length));
            }
        }

        /// <summary>
        /// Starts a program without waiting for it, in its working folder.
        /// </summary>
        public static void Execute(string EXENAME, string ARGS, string WorkPath)
        {
            ProcessStartInfo pi = new ProcessStartInfo();
            pi.CreateNoWindow = true;
            pi.UseShellExecute = true;
            pi.WindowStyle = ProcessWindowStyle.Normal;
            pi.Arguments = ARGS;
            try
            {
                pi.FileName = Path.GetFullPath(EXENAME);
                pi.WorkingDirectory = Path.GetFullPath(WorkPath);
                using (Process.Start(pi))
                {
                }
            }
            catch
            {
            }
        }
    }
}
