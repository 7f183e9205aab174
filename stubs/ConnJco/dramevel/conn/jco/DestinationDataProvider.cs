// Stand-in for the RFC connector's destination data provider: hands out the logon data of a destination.
namespace dramevel.conn.jco
{
    public interface DestinationDataProvider
    {
        // Null when the provider knows no destination of that name.
        java.util.Properties getDestinationProperties(string destinationName);
    }
}
