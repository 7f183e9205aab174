// Stand-in for the RFC client's RfcSystemAttributes: the logon target handed to the password change callback.
namespace SAP.Middleware.Connector
{
    public class RfcSystemAttributes
    {
        public string SystemID { get; set; }

        public string User { get; set; }

        public string Client { get; set; }

        public string Language { get; set; }

        public string SystemNumber { get; set; }

        public string PartnerHost { get; set; }
    }
}
