namespace java.awt
{
    /// <summary>
    /// Derives from UnsupportedOperationException, so handlers for that type also catch it; only a
    /// message is kept.
    /// </summary>
    public class HeadlessException : lang.UnsupportedOperationException
    {
        /**
     * Constructs a HeadlessException with no detail message.
     * A detail message is a String that describes this particular exception.

     */

        public HeadlessException()
        {
        }

        /**
     * Constructs a HeadlessException with the specified
     * detail message. A detail message is a String that describes
     * this particular exception.
     *
     * @param msg the String that contains a detailed message
     */

        public HeadlessException(string msg) : base(msg)
        {
        }
    }
}
