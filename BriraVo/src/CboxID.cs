/*
 * Pairs a display text with a long id: ToString returns the text, which list controls such as a
 * ComboBox show, and Value returns the id.
 */
namespace BriraVo
{
    public class CboxID
    {
        private string Text;
        private long value;

        public CboxID(string Text, long value)
        {
            this.Text = Text;
            this.value = value;
        }

        public override string ToString()
        {
            return Text;
        }

        public long Value
        {
            get
            {
                return this.value;
            }
        }
    }
}
