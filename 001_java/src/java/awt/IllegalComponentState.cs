namespace java.awt
{
    /// <summary>
    /// Derives from IllegalStateException, so catching that type catches this too; no state beyond
    /// the message.
    /// </summary>
    public class IllegalComponentState : lang.IllegalStateException
    {
        /**
     * Constructs an IllegalComponentState with no detail message.
     * A detail message is a String that describes this particular exception.

     */

        public IllegalComponentState()
        {
        }

        /**
     * Constructs an IllegalComponentState with the specified
     * detail message. A detail message is a String that describes
     * this particular exception.
     *
     * @param s the String that contains a detailed message

     */

        public IllegalComponentState(string s) : base(s)
        {
        }
    }
}
