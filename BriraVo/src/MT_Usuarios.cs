/*
 * Edits a single user record in usu_usuario and saves every change immediately. On load the labels
 * get localized text, LoadBase fills the two combo boxes and CargaUsuario copies the stored values
 * into the controls, all while the ValueChanged flag is false. Once the flag is true, each edit of
 * a text box, the date picker or a combo box calls GuardarTodo, which writes all eight fields back
 * in one parameterized update.
 */
using System;
using System.Windows.Forms;
using DMSoft;
using ADODB;

namespace BriraVo {
    public partial class MT_Usuarios : Form {
        /// <summary>
        /// Gates the change handlers. It is false while the form fills its own controls, so those
        /// programmatic assignments do not trigger a save.
        /// </summary>
        private bool ValueChanged;

        public MT_Usuarios() {
            InitializeComponent();
        }

        private void MT_Load(object sender, EventArgs e) {
            SkinCrafter SC = new SkinCrafter();

            SC.SetCustomSkinWnd(Handle.ToInt32(), "MT_Background", false);

            lb_n1.Text = GEN_Locale.MT_USUARIOS_NOMBRE1;
            lb_n2.Text = GEN_Locale.MT_USUARIOS_NOMBRE2;
            lb_a1.Text = GEN_Locale.MT_USUARIOS_APELLIDO1;
            lb_a2.Text = GEN_Locale.MT_USUARIOS_APELLIDO2;
            lb_email.Text = GEN_Locale.MT_USUARIOS_EMAIL;
            lb_idioma.Text = GEN_Locale.MT_USUARIOS_IDIOMA;
            lb_sexo.Text = GEN_Locale.MT_USUARIOS_SEXO;
            lb_natalicio.Text = GEN_Locale.MT_USUARIOS_NATALICIO;

            // Order matters. LoadBase must add the combo items before CargaUsuario can select
            // among them, and the flag goes true only after both, or each loaded value would start
            // a write.
            ValueChanged = false;
            LoadBase();
            CargaUsuario();
            ValueChanged = true;
        }

        /// <summary>
        /// Rebuilds both lists with IDs 1 and 2 and selects the first entry, which stays the
        /// selection if the stored value matches neither item.
        /// </summary>
        public void LoadBase() {
            cb_sexo.Items.Clear();
            cb_sexo.Items.Add(new CboxID(GlobalParams.Sexo2String(1), 1));
            cb_sexo.Items.Add(new CboxID(GlobalParams.Sexo2String(2), 2));
            cb_sexo.SelectedIndex = 0;

            cb_idioma.Items.Clear();
            cb_idioma.Items.Add(new CboxID(GlobalParams.Lang2String(1), 1));
            cb_idioma.Items.Add(new CboxID(GlobalParams.Lang2String(2), 2));
            cb_idioma.SelectedIndex = 0;
        }

        /// <summary>
        /// Reads one row with a static cursor inside a transaction that is committed after reading.
        /// Fields whose ActualSize is zero keep their defaults: empty text, or the current date for
        /// the birth date.
        /// </summary>
        private void CargaUsuario() {
            Recordset rs = new Recordset();
            Connection cn = new Connection();

            string strSql = "";

            cn.Open(GlobalParams.ConnStr, null, null, 0);
            cn.BeginTrans();

            strSql = "Select * ";
            strSql += "from usu_usuario US where 1=1 ";
            strSql += "limit 1;";

            rs.Open(strSql, cn, CursorTypeEnum.adOpenStatic, LockTypeEnum.adLockOptimistic, -1);
            while (!rs.EOF) {
                string nombre1 = "";
                string nombre2 = "";
                string apellido1 = "";
                string apellido2 = "";
                string sexo = "";
                string email = "";
                DateTime natalicio = DateTime.Now;
                string idioma = "";

                if (rs.Fields["usu_apellido_1"].ActualSize > 0) {
                    apellido1 = rs.Fields["usu_apellido_1"].Value.ToString();
                }
                if (rs.Fields["usu_apellido_2"].ActualSize > 0) {
                    apellido2 = rs.Fields["usu_apellido_2"].Value.ToString();
                }
                if (rs.Fields["usu_nombre_1"].ActualSize > 0) {
                    nombre1 = rs.Fields["usu_nombre_1"].Value.ToString();
                }
                if (rs.Fields["usu_nombre_2"].ActualSize > 0) {
                    nombre2 = rs.Fields["usu_nombre_2"].Value.ToString();
                }
                if (rs.Fields["usu_sexo"].ActualSize > 0) {
                    sexo = rs.Fields["usu_sexo"].Value.ToString();
                }
                if (rs.Fields["usu_idioma"].ActualSize > 0) {
                    idioma = rs.Fields["usu_idioma"].Value.ToString();
                }
                if (rs.Fields["usu_email"].ActualSize > 0) {
                    email = rs.Fields["usu_email"].Value.ToString();
                }
                if (rs.Fields["usu_natalicio"].ActualSize > 0) {
                    natalicio = Convert.ToDateTime(rs.Fields["usu_natalicio"].Value);
                }

                tx_a1.Text = apellido1;
                tx_a2.Text = apellido2;
                tx_email.Text = email;
                tx_n1.Text = nombre1;
                tx_n2.Text = nombre2;
                dt_natalicio.Value = natalicio;

                // The stored code is compared with the code each item ID maps to. If several items
                // match, the last one wins, and with no match the selection from LoadBase remains.
                for (int i = 0; i < cb_idioma.Items.Count; i++) {
                    CboxID item = cb_idioma.Items[i] as CboxID;
                    if (GlobalParams.Lang2ID(Convert.ToInt32(item.Value)) == idioma) {
                        cb_idioma.SelectedIndex = i;
                    }
                }

                for (int i = 0; i < cb_sexo.Items.Count; i++) {
                    CboxID item = cb_sexo.Items[i] as CboxID;
                    if (GlobalParams.Sexo2ID(Convert.ToInt32(item.Value)) == sexo) {
                        cb_sexo.SelectedIndex = i;
                    }
                }

                rs.MoveNext();
            }
            rs.Close();
            cn.CommitTrans();
            cn.Close();
        }

        /// <summary>
        /// Appends one positional input parameter. Null becomes empty text and the declared size is
        /// at least 1, so "" gets size 1 and "Ana" gets size 3.
        /// </summary>
        private static void AddTextParameter(Command cm, string value) {
            string text = value ?? "";
            cm.Parameters.Append(cm.CreateParameter("", DataTypeEnum.adVarWChar, ParameterDirectionEnum.adParamInput, Math.Max(text.Length, 1), text));
        }

        /// <summary>
        /// Binds parameters in the same order as the question marks in the statement, since ADO
        /// matches them by position, not by name.
        /// </summary>
        private void GuardarTodo() {
            Recordset rs = new Recordset();
            Command cm = new Command();
            Connection cn = new Connection();
            object recs = Type.Missing;
            string strSql = "";

            cn.Open(GlobalParams.ConnStr, null, null, 0);
            cn.BeginTrans();

            strSql = "update usu_usuario set ";
            strSql += "usu_nombre_1 = ?, ";
            strSql += "usu_nombre_2 = ?, ";
            strSql += "usu_apellido_1 = ?, ";
            strSql += "usu_apellido_2 = ?, ";
            strSql += "usu_natalicio = ?, ";
            strSql += "usu_email = ?, ";
            CboxID sel_sexo = (CboxID)cb_sexo.SelectedItem;
            strSql += "usu_sexo = ?, ";
            CboxID sel_lang = (CboxID)cb_idioma.SelectedItem;
            strSql += "usu_idioma = ? ";

            cm.ActiveConnection = cn;
            cm.CommandText = strSql;
            AddTextParameter(cm, tx_n1.Text);
            AddTextParameter(cm, tx_n2.Text);
            AddTextParameter(cm, tx_a1.Text);
            AddTextParameter(cm, tx_a2.Text);
            // The date is sent as text without zero padding, so 8 November 2010 becomes 2010-11-8.
            AddTextParameter(cm, dt_natalicio.Value.Year.ToString() + "-" +
                dt_natalicio.Value.Month.ToString() + "-" + dt_natalicio.Value.Day.ToString());
            AddTextParameter(cm, tx_email.Text);
            // Sex and language are stored as the codes that GlobalParams maps from the selected
            // item's ID, the same mapping CargaUsuario matches against.
            AddTextParameter(cm, GlobalParams.Sexo2ID(Convert.ToInt32(sel_sexo.Value)));
            AddTextParameter(cm, GlobalParams.Lang2ID(Convert.ToInt32(sel_lang.Value)));
            cm.Execute(out recs, ref recs, 0);

            cn.CommitTrans();
            cn.Close();
        }

        /// <summary>
        /// Shared by all four text boxes, so each keystroke in any of them rewrites the whole
        /// record.
        /// </summary>
        private void tx_gen_TextChanged(object sender, EventArgs e) {
            if (!ValueChanged) {
                return;
            }
            GuardarTodo();
        }

        /// <summary>
        /// The date picker and the two combo boxes follow the same rule: they are ignored during
        /// loading and otherwise trigger a full save.
        /// </summary>
        private void dt_natalicio_ValueChanged(object sender, EventArgs e) {
            if (!ValueChanged) {
                return;
            }
            GuardarTodo();
        }

        private void cb_sexo_SelectedIndexChanged(object sender, EventArgs e) {
            if (!ValueChanged) {
                return;
            }
            GuardarTodo();
        }

        private void cb_idioma_SelectedIndexChanged(object sender, EventArgs e) {
            if (!ValueChanged) {
                return;
            }
            GuardarTodo();
        }
    }
}
