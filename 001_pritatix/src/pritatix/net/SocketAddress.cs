namespace pritatix.net
{
using pritatix.io;
using pritatix.lang;
using pritatix.text;

    /// <summary>
    /// Abstract and Serializable; Object here resolves to bali.lang.Object through the using
    /// directive.
    /// </summary>
    public abstract class SocketAddress : Object, Serializable
    {
        public SocketAddress()
        {
        }
    }
}
