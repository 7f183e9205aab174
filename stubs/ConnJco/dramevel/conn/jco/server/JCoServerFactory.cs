// Stand-in for the RFC connector's JCoServerFactory: one server object per name.
namespace dramevel.conn.jco.server
{
    public static class JCoServerFactory
    {
        private static readonly System.Collections.Generic.Dictionary<string, JCoServer> servers = new System.Collections.Generic.Dictionary<string, JCoServer>();

        public static JCoServer getServer(string serverName)
        {
            lock (servers)
            {
                JCoServer server;
                // Any name yields a server here, while the real factory throws when it finds no
                // server data.
                if (!servers.TryGetValue(serverName, out server))
                {
                    server = new JCoServer(serverName);
                    servers.Add(serverName, server);
                }
                return server;
            }
        }
    }
}
