// Stand-in for the RFC connector's JCoContext: a stateful session on a destination.
namespace dramevel.conn.jco
{
    public static class JCoContext
    {
        // No session is ever opened without a server, so there is nothing to end.
        public static void end(JCoDestination destination)
        {
        }
    }
}
