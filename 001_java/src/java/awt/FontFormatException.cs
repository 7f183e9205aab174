/*
 * Exception whose constructor hands the reason text to the base exception as its message.
 */
namespace java.awt
{
    public class FontFormatException : lang.Exception
    {
        public FontFormatException(string reason) : base(reason)
        {
        }
    }
}
