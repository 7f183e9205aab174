/*
 * Wraps the exception that aborted a write, exposing it as the cause and appending its text to the
 * message.
 */
namespace java.io
{
    public class WriteAbortedException : ObjectStreamException
    {
        public lang.Exception detail;

        /**
     * Create a WriteAbortedException with a string.
     *
     * @param s the String.
     */
        public WriteAbortedException(string s, lang.Exception ex) : base(s)
        {
            this.detail = ex;
        }

        public override System.Exception getCause()
        {
            return detail;
        }

        /// <summary>
        /// With detail set, the result is the base message, then " - ", then detail.ToString();
        /// with detail null it is the base message alone.
        /// </summary>
        public override string getMessage()
        {
            if (detail != null)
            {
                return base.getMessage() + " - " + detail.ToString();
            }
            else
            {
                return base.getMessage();
            }
        }
    }
}
