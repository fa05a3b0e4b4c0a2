using System.IO;
using TestsShared;
using Xunit;

namespace BriraVo.Tests
{
    public class SheetReadingTests
    {
        /// <summary>
        /// A scanner mark file: 40 lines of 30 unmarked cells; marks gives (line, column, value).
        /// </summary>
        private static FileStream MarkFile(params int[] marks)
        {
            char[][] lines = new char[40][];
            for (int i = 0; i < lines.Length; i++) lines[i] = new string('0', 30).ToCharArray();
            for (int i = 0; i < marks.Length; i += 3) lines[marks[i] - 1][marks[i + 1]] = (char)('0' + marks[i + 2]);
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, System.Array.ConvertAll(lines, l => new string(l)));
            return new FileStream(path, FileMode.Open);
        }

        [Fact]
        public void B8_sheet_reading_decodes_the_id_and_refuses_a_column_marked_twice()
        {
            // Rows 1 to 10 below line LineB are the digits 1..9, 0; one column a digit.
            FileStream file = MarkFile(1, 0, 1, 3, 1, 1, 10, 2, 3);
            Assert.Equal(130L, Functions.GetID(ref file, 0));
            file = MarkFile(1, 0, 1, 2, 0, 1);
            Assert.Equal(-1L, Functions.GetID(ref file, 0));
        }

        [Fact]
        public void B8_sheet_reading_gives_a_closed_answer_and_an_open_question_score()
        {
            // Question 1's bubbles are the first five cells of line 12; a grey 2 counts as a mark.
            FileStream file = MarkFile(12, 1, 2);
            Assert.Equal("01000", Functions.GetSCLine(ref file, 1, 5, 0));
            Assert.Equal("-1", Functions.GetSCLine(ref file, 6, 5, 0));

            // With closed questions, open question 1's tens and units columns are lines 22 to 31.
            file = MarkFile(24, 0, 1, 27, 1, 1);
            Assert.Equal(25, Functions.GetDesaValue(ref file, 1, 1, 0));
            file = MarkFile(30, 0, 1, 31, 0, 1, 30, 1, 1, 31, 1, 1);
            Assert.Equal(100, Functions.GetDesaValue(ref file, 1, 1, 0));

            // The braille number: cell pairs of lines 32 and 33, highest digit first.
            file = MarkFile(32, 0, 1, 32, 2, 1, 33, 2, 1);
            Assert.Equal(1200000000L, Functions.GetBraile(ref file));
        }
    }
}
