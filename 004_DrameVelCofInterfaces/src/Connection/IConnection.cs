using DrameVel.Cof.Interfaces.Connection.Authentication;

namespace DrameVel.Cof.Interfaces.Connection
{
    /// <summary>
    /// Connection wrapper. Connection is untyped, so callers must know the concrete protocol type;
    /// only use it while IsConnected is true.
    /// </summary>
    public interface IConnection
    {
        object Connection { get; }

        /// <summary>
        /// If True, you can use the Connection
        /// </summary>
        bool IsConnected { get; }

        /// <summary>
        /// Try to open the connection with the given Authentication
        /// </summary>
        /// <param name="authentication"></param>
        void Connect(IAuthentication authentication);

        /// <summary>
        /// Ends the connection; afterwards IsConnected is expected to be false.
        /// </summary>
        void Close();
    }
}
