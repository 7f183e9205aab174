// Stand-in for the RFC connector's JCoServer: a server registered at a gateway; no gateway answers.
namespace dramevel.conn.jco.server
{
    public class JCoServer : java.lang.Object
    {
        private readonly string serverName;
        private JCoServerState state = JCoServerState.STOPPED;

        internal JCoServer(string serverName)
        {
            this.serverName = serverName;
        }

        // Registering needs a gateway, and none answers here, so the server stays stopped.
        public virtual void start()
        {
            throw new JCoException("No gateway answers for server '" + serverName + "'");
        }

        public virtual void stop()
        {
            state = JCoServerState.STOPPED;
        }

        public virtual JCoServerState getState()
        {
            return state;
        }
    }
}
