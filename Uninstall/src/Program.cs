using System;
using System.Windows.Forms;
using setup;

namespace Uninstall
{
	static class Program
	{
		/// <summary>
		/// Uninstall.exe starts this from the temp folder with the installed edition folder as its
		/// argument.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(true);
			GlobalParams.PathDest = args.Length > 0 ? args[0] : "";
			Application.Run(new SelLanguage());
		}
	}
}
