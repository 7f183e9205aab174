// Stand-in for the RFC client's IDestinationConfiguration: the program's source of destination parameters.
namespace SAP.Middleware.Connector
{
    public interface IDestinationConfiguration
    {
        RfcConfigParameters GetParameters(string destinationName);

        bool ChangeEventsSupported();

        event RfcDestinationManager.ConfigurationChangeHandler ConfigurationChanged;
    }
}
