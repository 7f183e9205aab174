// Stand-in for the RFC connector's JCoDestinationManager: builds destinations from the registered provider's data.
namespace dramevel.conn.jco
{
    public static class JCoDestinationManager
    {
        public static JCoDestination getDestination(string destinationName, string scope)
        {
            DestinationDataProvider provider = Environment.getDestinationDataProvider();
            java.util.Properties properties = provider == null ? null : provider.getDestinationProperties(destinationName);
            if (properties == null)
            {
                throw new JCoException("Destination '" + destinationName + "' does not exist");
            }
            // This stub ignores scope, which JCo uses to select the destination instance.
            return new JCoDestination(destinationName);
        }
    }
}
