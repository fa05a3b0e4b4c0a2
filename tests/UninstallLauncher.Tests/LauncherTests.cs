/*
 * Runs the real Uninstall.exe under mono in an edition's Uninstall folder whose Uninstaller.exe is
 * a shell script. It then checks the copy made in the temp folder, along with the argument and
 * working folder that the script recorded.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace UninstallLauncher.Tests
{
    public class LauncherTests
    {
        // U1: Uninstall.exe, started in the edition's Uninstall folder, copies that folder into
        // the temp folder and starts Uninstaller.exe from the copy with the edition folder.
        [Fact]
        public void U1_launcher_copies_its_folder_and_starts_the_uninstaller_with_the_edition_folder()
        {
            string root = Path.Combine(Path.GetTempPath(), "u1_" + Guid.NewGuid().ToString("N"));
            string uninstall = Path.Combine(root, "BriraVo Full", "Uninstall");
            string temp = Path.Combine(root, "tmp");
            string record = Path.Combine(root, "record.txt");
            Directory.CreateDirectory(Path.Combine(uninstall, "es"));
            // A file in a subfolder, to show that the copy includes subfolders.
            File.WriteAllText(Path.Combine(uninstall, "es", "Uninstaller.resources.dll"), "es");
            Directory.CreateDirectory(temp);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Uninstall.exe"), Path.Combine(uninstall, "Uninstall.exe"));
            string fake = Path.Combine(uninstall, "Uninstaller.exe");
            // Writes both lines to a .part file and then renames it, so record appears only once
            // it is complete.
            File.WriteAllText(fake, "#!/bin/sh\necho \"$1\" > \"" + record + ".part\"\npwd >> \"" + record + ".part\"\nmv \"" + record + ".part\" \"" + record + "\"\n");
            Process.Start("chmod", "+x \"" + fake + "\"").WaitForExit();

            var psi = new ProcessStartInfo("mono", "Uninstall.exe") { WorkingDirectory = uninstall, UseShellExecute = false };
            // mono takes its temp path from TMPDIR, so the copy lands in temp.
            psi.EnvironmentVariables["TMPDIR"] = temp;
            // Makes mono accept backslash and case-mismatched paths.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(psi)) { Assert.True(p.WaitForExit(60000)); }
            // The launcher may exit before the script it started finishes, so this waits up to 100
            // x 100 ms = 10 s for record.
            for (int i = 0; i < 100 && !File.Exists(record); i++) Thread.Sleep(100);

            string copy = Path.Combine(temp, "Uninstall_ASM");
            Assert.True(File.Exists(Path.Combine(copy, "Uninstall.exe")));
            Assert.True(File.Exists(Path.Combine(copy, "es", "Uninstaller.resources.dll")));
            string[] lines = File.ReadAllLines(record);
            Assert.Equal(Path.Combine(root, "BriraVo Full"), Path.GetFullPath(lines[0]));
            Assert.Equal(Path.GetFullPath(copy), Path.GetFullPath(lines[1]));
            Directory.Delete(root, true);
        }
    }
}
