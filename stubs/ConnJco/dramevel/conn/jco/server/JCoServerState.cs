// Stand-in for the RFC connector's JCoServerState: the states a server goes through.
namespace dramevel.conn.jco.server
{
    public enum JCoServerState
    {
        STOPPED,
        STARTED
    }
}
