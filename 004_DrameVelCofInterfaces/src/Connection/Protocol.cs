/*
 * Offers three communication protocols as shared instances, each created on first read of its
 * property; the constructor is private, so no other protocol values can be made. ToString returns
 * Name.
 */
namespace DrameVel.Cof.Interfaces.Connection
{
    /// <summary>
    /// Enumeration for supported communication protocol.
    /// </summary>
    public class Protocol : IProtocol
    {
        #region Singletons

        private static Protocol _rfc;
        private static Protocol _nwHttp;
        private static Protocol _ws;

        #endregion

        private Protocol(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public static IProtocol Rfc
        {
            get { return _rfc ?? (_rfc = new Protocol("Rfc")); }
        }

        public static IProtocol NwHttp
        {
            get { return _nwHttp ?? (_nwHttp = new Protocol("NwHttp")); }
        }

        public static IProtocol WebSocket
        {
            // The name is "Ws", not "WebSocket", so code comparing Name must use that text.
            get { return _ws ?? (_ws = new Protocol("Ws")); }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
