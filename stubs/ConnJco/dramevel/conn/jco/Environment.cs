// Stand-in for the RFC connector's Environment: holds the one destination data provider of the process.
namespace dramevel.conn.jco
{
    public static class Environment
    {
        private static DestinationDataProvider destinationDataProvider;

        public static bool isDestinationDataProviderRegistered()
        {
            return destinationDataProvider != null;
        }

        public static void registerDestinationDataProvider(DestinationDataProvider provider)
        {
            if (destinationDataProvider != null)
            {
                throw new java.lang.IllegalStateException("A destination data provider is already registered");
            }
            destinationDataProvider = provider;
        }

        internal static DestinationDataProvider getDestinationDataProvider()
        {
            return destinationDataProvider;
        }
    }
}
