namespace java.net
{
using java.io;
using java.lang;
using java.text;

    /// <summary>
    /// Abstract and Serializable; Object here resolves to java.lang.Object through the using
    /// directive.
    /// </summary>
    public abstract class SocketAddress : Object, Serializable
    {
        public SocketAddress()
        {
        }
    }
}
