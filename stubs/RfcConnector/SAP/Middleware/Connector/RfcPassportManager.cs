// Stand-in for the RFC client's RfcPassportManager: holds the registered passport handler.
namespace SAP.Middleware.Connector
{
    public static class RfcPassportManager
    {
        public static IRfcClientPassportHandler ClientPassportHandler { get; private set; }

        public static void RegisterClientPassportHandler(IRfcClientPassportHandler handler) => ClientPassportHandler = handler;
    }
}
