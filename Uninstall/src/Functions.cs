using System;
using System.Diagnostics;
using System.IO;
using setup;

namespace Uninstall
{
	public class Functions
	{
		/// <summary>
		/// The file version of the program at path; empty when it cannot be read.
		/// </summary>
		public static string GetVersion(string path)
		{
			try
			{
				return FileVersionInfo.GetVersionInfo(Path.GetFullPath(path)).FileVersion ?? "";
			}
			catch
			{
				return "";
			}
		}

		/// <summary>
		/// Ends the program and stops its database server, then deletes the edition folder
		/// (GlobalParams.PathDest), its start-menu folder and its desktop shortcut. The registry
		/// marks and the trial start stay.
		/// </summary>
		public static void RemoveEdition()
		{
			string dest = Path.GetFullPath(GlobalParams.PathDest);
			foreach (Process process in Process.GetProcesses())
			{
				// A process that has exited since the list was taken has no name to read.
				string processName;
				try { processName = process.ProcessName; }
				catch (InvalidOperationException) { continue; }
				if (processName.StartsWith(Path.GetFileNameWithoutExtension(GlobalParams.ExeName)))
				{
					try { process.Kill(); }
					catch { }
				}
			}

			string bin = Path.Combine(dest, GlobalParams.FolderDB, "bin");
			ProcessStartInfo startInfo = new ProcessStartInfo(Path.Combine(bin, "pg_ctl.exe"), " -D ..\\data stop");
			startInfo.UseShellExecute = true;
			startInfo.WindowStyle = ProcessWindowStyle.Hidden;
			startInfo.WorkingDirectory = bin;
			try
			{
				using (Process process = Process.Start(startInfo))
				{
					process.WaitForExit(30000);
				}
			}
			catch { }

			try { Directory.Delete(dest, true); }
			catch { }
			try
			{
				Directory.Delete(Environment.GetFolderPath(Environment.SpecialFolder.StartMenu) + "\\" + GlobalParams.LCFolder + "\\"
					+ GlobalParams.AppFolder + "\\" + GlobalParams.editionName, true);
			}
			catch { }
			try { File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), GlobalParams.AppShortCut + ".lnk")); }
			catch { }
		}
	}
}
