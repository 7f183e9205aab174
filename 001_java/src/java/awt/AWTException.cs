/*
 * Declares an AWT exception that passes its message straight to the base exception.
 */
namespace java.awt
{
    public class AWTException : lang.Exception
    {
        public AWTException(string msg) : base(msg)
        {
        }
    }
}
