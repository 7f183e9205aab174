/*
 * An IOException subtype for failed character conversion, with an optional message.
 */
namespace java.io
{
    public class CharConversionException : IOException
    {
        public CharConversionException()
        {
        }

        public CharConversionException(string s) : base(s)
        {
        }
    }
}
