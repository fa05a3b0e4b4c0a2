using System;
using System.IO;

namespace setup
{
    /// <summary>
    /// Values shared by the wizard's pages, and by the uninstaller, which links this file.
    /// SelLanguage sets the edition's values.
    /// </summary>
    public static class GlobalParams
    {
        public enum Edition
        {
            asm_Demo = 1,
            asm_Personal,
            asm_SitioE1,
            asm_Corporate,
            og_Demo,
            og_Full
        }

        public static int editionID = 0;
        public static string editionName = "";
        public static string AppName = "";
        public static string AppShortCut = "";
        public static string AppFolder = "";
        public static string ExeName = "";
        public static string Version = "";
        public static string Lang = "en-US";
        // No serial is ever validated here, so the copy stays unregistered (on trial).
        public static bool Registered = false;

        /// <summary>
        /// The folder of setup.exe: the install media.
        /// </summary>
        public static string AppPath = Path.GetDirectoryName(typeof(GlobalParams).Assembly.Location);
        /// <summary>
        /// The install root, ProgramFiles\LCFolder\AppFolder; the edition goes in its own folder
        /// there. For the uninstaller, the installed edition folder.
        /// </summary>
        public static string PathDest = "";
        public static string LCFolder = "LC";
        public static string ConfigFolder = "Config";
        public static string ConfigExeName = "Config.exe";
        public static string UninstallFolder = "Uninstall";
        public static string UninstallExeName = "Uninstall.exe";
        public static string FolderDB = "pgsql";

        public static string PGSQLODBCNAME = "PostgreSQL Unicode";
        public static string pgsql_Host = "localhost";
        public static string pgsql_Port = "5433";
        public static string pgsql_dbname = "briravo";
        public static string pgsql_user = "briravo";
        public static string pgsql_pass = "briravo";
        // Key of config.xml's user and password; BriraVo decrypts them with the same key.
        public static string EncKey = "BriraVo-Settings";
    }
}
