/*
 * Event arguments that carry a message text and a message count as public fields; the constructor
 * sets both, and either can be changed later.
 */
namespace dramevel.ip.bi.pioneer.core.ui
{
    #region using

    #endregion using

    public class MessagesEventArgs : System.EventArgs
    {
        public string MessageText;
        public int MessageCount;

        #region public constructors declaration section

        public MessagesEventArgs(string text, int count)
        {
            MessageText = text;
            MessageCount = count;
        }
        #endregion public constructors declaration section
    } /* end class MessagesEventArgs */
} /* end namespace dramevel.ip.bi.pioneer.core.ui */
