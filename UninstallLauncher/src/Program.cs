/*
 * Copies every folder and file under the current directory into an Uninstall_ASM folder in the
 * user's temp path, then starts Uninstaller.exe from that copy and quits. Main first removes any
 * earlier copy. CopyAllFiles then rebuilds the copy and gives the running account full control of
 * each item it creates. Execute launches the copied program with the parent of the current
 * directory as its argument. Errors inside each step are swallowed, and Main ends with exit code
 * 0.
 */
using System;
using System.IO;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Diagnostics;

namespace UninstallLauncher
{
    class Program
    {
        static void Main()
        {
            // GetTempPath already ends in a separator, so the folder name is appended directly.
            string ASMDEST = Path.GetTempPath() + "Uninstall_ASM";
            if (Directory.Exists(ASMDEST))
            {
                try
                {
                    // If a file of an old copy is locked, deletion stops silently and leftovers
                    // remain; the overwriting copy below replaces files of the same name.
                    Directory.Delete(ASMDEST, true);
                }
                catch
                {

                }

            }

            CopyAllFiles(Environment.CurrentDirectory, ASMDEST);
            // The full path names the copy as the system spells it, so the runtime also finds
            // Uninstaller.exe.config beside it.
            Execute(Path.GetFullPath(ASMDEST + "\\Uninstaller.exe"), "\"" + Environment.CurrentDirectory + @"\..""", ASMDEST);
            Environment.Exit(0);
        }


        public static Boolean CopyAllFiles(String sourceFolder, String destinationFolder)
        {
            bool success = false;
            // Full control goes to the account that runs the launcher, not to every account: no
            // other user may replace the uninstaller that is started from the copy.
            NTAccount acc = new NTAccount(Environment.UserDomainName, Environment.UserName);
            string accountName = acc.ToString();

            //Now Create all of the directories
            foreach (string dirPath in Directory.GetDirectories(sourceFolder, "*.*", SearchOption.AllDirectories))
            {
                // Stripping the source path plus a separator leaves the relative path, so
                // C:\App\Sub gives Sub and then ...\Uninstall_ASM\Sub.
                string dirToCreate = dirPath.Replace(sourceFolder + Path.DirectorySeparatorChar, "");
                string dest = String.Format("{0}{1}{2}", destinationFolder, Path.DirectorySeparatorChar, dirToCreate);
                if (!Directory.Exists(dest))
                {
                    try
                    {
                        Directory.CreateDirectory(dest);
                        DirectoryInfo di = new DirectoryInfo(dest);
                        DirectorySecurity ds = di.GetAccessControl();
                        ds.AddAccessRule(new FileSystemAccessRule(accountName, FileSystemRights.FullControl, AccessControlType.Allow));
                        di.SetAccessControl(ds);
                        // success becomes true once any single directory or file is handled, so an
                        // empty source folder returns false.
                        success = true;
                    }
                    catch
                    {

                    }
                }
            }

            //Copy all the files
            foreach (string newPath in Directory.GetFiles(sourceFolder, "*.*", SearchOption.AllDirectories))
            {
                // Only the source path is stripped here, so C:\App\a.dll leaves \a.dll and dest
                // gets two separators in a row, which Windows path handling treats as one.
                string fileToCopy = newPath.Replace(sourceFolder, "");
                string dest = String.Format("{0}{1}{2}", destinationFolder, Path.DirectorySeparatorChar, fileToCopy);
                try
                {
                    File.Copy(newPath, dest, true);
                    FileInfo fi = new FileInfo(dest);
                    FileSecurity fs = fi.GetAccessControl();
                    fs.AddAccessRule(new FileSystemAccessRule(accountName, FileSystemRights.FullControl, AccessControlType.Allow));
                    fi.SetAccessControl(fs);
                    success = true;
                }
                catch
                {

                }
            }


            return success;
        }


        private static void Execute(String EXENAME, String ARGS, String WorkPath)
        {
            ProcessStartInfo pi = new ProcessStartInfo();
            pi.CreateNoWindow = true;
            pi.WorkingDirectory = WorkPath;
            pi.UseShellExecute = true;
            pi.FileName = EXENAME;
            pi.WindowStyle = ProcessWindowStyle.Normal;
            // The argument arrives quoted, for example "C:\App\Bin\.." when run from C:\App\Bin,
            // so a path with spaces stays a single argument.
            pi.Arguments = ARGS;
            try
            {
                // Disposing releases only the process handle; the launcher does not wait for the
                // uninstaller, and Main exits right after.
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
