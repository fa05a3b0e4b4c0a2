// Stand-in for IWshRuntimeLibrary, the Windows Script Host's COM library that writes shortcut
// (.lnk) files. Here Save writes the shortcut's target, arguments, working folder, description
// and icon into the link file as "Name=value" lines.
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string Arguments { get; set; }
        string Description { get; set; }
        string IconLocation { get; set; }
        string WorkingDirectory { get; set; }
        void Save();
    }

    public class WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new Shortcut(PathLink);
        }

        private class Shortcut : IWshShortcut
        {
            private readonly string link;

            public Shortcut(string link)
            {
                this.link = link;
            }

            public string TargetPath { get; set; }
            public string Arguments { get; set; }
            public string Description { get; set; }
            public string IconLocation { get; set; }
            public string WorkingDirectory { get; set; }

            public void Save()
            {
                File.WriteAllText(link, "TargetPath=" + TargetPath + "\nArguments=" + Arguments + "\nWorkingDirectory=" +
                    WorkingDirectory + "\nDescription=" + Description + "\nIconLocation=" + IconLocation + "\n");
            }
        }
    }
}
