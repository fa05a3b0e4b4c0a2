namespace BriraVo
{
    /// <summary>
    /// Kind of a question on the answer sheet.
    /// </summary>
    public enum prg_typ
    {
        CLOSED,
        OPEN
    }

    /// <summary>
    /// What the question list keeps of a question, in its item's Tag: kind, number of options
    /// (closed ones) and group, an index into GF_List_OG.grp_id.
    /// </summary>
    public class qst_data
    {
        public prg_typ qst_typ;
        public int opc_num;
        public long grp_id;
    }

    /// <summary>
    /// User preferences stored in preu_preferencias_usuario_usu_usuario.
    /// </summary>
    public enum PreferenceID
    {
        HOWTO_POPUP = 1
    }

    public class QSTV1_Misc
    {
        /// <summary>
        /// The text as it is stored: trimmed.
        /// </summary>
        public static string prepare_text_to_bd(ref string text)
        {
            text = (text ?? "").Trim();
            return text;
        }
    }
}
