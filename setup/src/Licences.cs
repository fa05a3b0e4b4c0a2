/*
 * Holds the two licence texts as compile-time constants. Licencia's Load handler picks one of them
 * by edition ID. The two texts differ only in the product name on their heading line.
 */
namespace setup
{
    /// <summary>
    /// Licence text of the BriraVo editions (5 and 6).
    /// </summary>
    public static class Ixlabex_Licence
    {
        /// <summary>
        /// Lines end with \r\n so that the multiline read-only TextBox in Licencia breaks them; the
        /// heading is followed by one blank line.
        /// </summary>
        public const string Licencia =
            "BriraVo - Licence agreement\r\n\r\n" +
            "This program is licensed, not sold, for use on the computers of the licensee.\r\n" +
            "The trial edition may be used for 30 days from its installation.\r\n" +
            "The program may not be copied, sold or modified without the author's consent.\r\n" +
            "The program is provided as it is, without warranty of any kind.\r\n";
    }

    /// <summary>
    /// Licence text of the Assessment OMR Suite editions (1 to 4).
    /// </summary>
    public static class ASM_Licence
    {
        public const string Licencia =
            "Assessment OMR Suite - Licence agreement\r\n\r\n" +
            "This program is licensed, not sold, for use on the computers of the licensee.\r\n" +
            "The trial edition may be used for 30 days from its installation.\r\n" +
            "The program may not be copied, sold or modified without the author's consent.\r\n" +
            "The program is provided as it is, without warranty of any kind.\r\n";
    }
}
