// Stand-in for the RFC client's SAPConnectorInfo: the version the program logs.
namespace SAP.Middleware.Connector
{
    public static class SAPConnectorInfo
    {
        public static string Version => typeof(SAPConnectorInfo).Assembly.GetName().Version.ToString();
    }
}
