/*
 * Holds program-wide settings as static fields and derives from them the ODBC connection string
 * and a few code-to-text lookups. ConnStr joins the connection fields afresh on each read, so
 * values set after start take effect on the next connection. UserName and the preference dialog
 * both key their queries on UserID.
 */
using System;
using System.Windows.Forms;
using ADODB;

namespace BriraVo
{
    /// <summary>
    /// Values shared by the whole program. The database values come from config.xml, which
    /// SplashScreen reads at start.
    /// </summary>
    public static class GlobalParams
    {
        /// <summary>
        /// Read once, when the class is first used; Pgsql joins it with FolderDB to find the
        /// server's bin folder.
        /// </summary>
        public static string AppPath = Application.StartupPath;
        public static string AppName = "";
        public static string PROGVERSION = "1.0";
        public static string FolderDB = "pgsql";
        // Key of config.xml's user and password; the setup encrypts them with the same key.
        public static string EncKey = "BriraVo-Settings";

        public static string ODBCDriver = "";
        public static string ip = "";
        public static string DBPort = "";
        public static string dbname = "";
        public static string user = "";
        public static string pass = "";
        public static string lang = "";

        public static int EditionID = 0;
        public static bool Registered = false;
        public static int DaysRemained = 0;
        public static int MaxDays = 0;
        public static string LCSignature = "";

        public static int TT_AutoPopDelay = 5000;
        public static int TT_InitialDelay = 500;
        public static int TT_ReshowDelay = 100;
        public static bool TT_ShowAlways = true;

        /// <summary>
        /// Starts as 1; UserName and the HOWTO_POPUP row both read it.
        /// </summary>
        public static long UserID = 1;

        public static string ConnStr
        {
            get
            {
                // Each read rebuilds the string: for example, driver D, server S, port P and
                // database B give Driver={D};Server=S;Port=P;Database=B; followed by Uid and Pwd.
                return "Driver={" + ODBCDriver + "};Server=" + ip + ";Port=" + DBPort + ";Database=" + dbname +
                    ";Uid=" + user + ";Pwd=" + pass + ";";
            }
        }

        /// <summary>
        /// Names and surnames of the user UserID, as stored.
        /// </summary>
        public static string UserName
        {
            get
            {
                // Each read opens and closes its own connection and runs one query.
                Connection cn = new Connection();
                Command cmd = new Command();
                object recs = Type.Missing;
                cn.Open(ConnStr, null, null, 0);
                cmd.ActiveConnection = cn;
                // concat_ws joins the four name parts with spaces and skips the null ones.
                cmd.CommandText = "select concat_ws(' ', usu_nombre_1, usu_nombre_2, usu_apellido_1, usu_apellido_2) from usu_usuario where usu_id = ?";
                cmd.Parameters.Append(cmd.CreateParameter("usu", DataTypeEnum.adInteger, ParameterDirectionEnum.adParamInput, 4, UserID));
                Recordset rs = cmd.Execute(out recs, ref recs, 0);
                // If no row matches UserID, the name is empty.
                string name = rs.EOF ? "" : rs.Fields[0].Value.ToString();
                rs.Close();
                cn.Close();
                return name;
            }
        }

        /// <summary>
        /// Only 1 maps to SEXO_1; any other code, such as 0 or 3, gives SEXO_2.
        /// </summary>
        public static string Sexo2String(int code)
        {
            return code == 1 ? GEN_Locale.SEXO_1 : GEN_Locale.SEXO_2;
        }

        public static string Sexo2ID(int code)
        {
            return code == 1 ? "M" : "F";
        }

        public static string Lang2String(int code)
        {
            return code == 1 ? GEN_Locale.LANG_1 : GEN_Locale.LANG_2;
        }

        /// <summary>
        /// The preu_id of a preference.
        /// </summary>
        public static int PrefToID(PreferenceID id)
        {
            return (int)id;
        }

        /// <summary>
        /// The same rule applies here: 1 gives en-US, and any other code gives es-CL.
        /// </summary>
        public static string Lang2ID(int code)
        {
            return code == 1 ? "en-US" : "es-CL";
        }
    }
}
