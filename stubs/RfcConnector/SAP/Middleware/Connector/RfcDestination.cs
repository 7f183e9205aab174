// Stand-in for the RFC client's RfcDestination: holds its parameters; calls that need the backend fail as when no server answers.
using System.Collections.Generic;

namespace SAP.Middleware.Connector
{
    public class RfcDestination
    {
        public delegate void PasswordChangeHandler(RfcSystemAttributes attributes, out string oldPassword, out string newPassword, System.Exception cause);

        public static PasswordChangeHandler PasswordChangeCallback { get; set; }

        private readonly RfcConfigParameters _parameters;

        internal RfcDestination(RfcConfigParameters parameters)
        {
            _parameters = new RfcConfigParameters(parameters);
        }

        public string Name => GetParameter(RfcConfigParameters.Name);

        public string SystemID => GetParameter("SYSID");

        public string Client => GetParameter("CLIENT");

        public string User => GetParameter("USER");

        public string Language => GetParameter("LANG");

        public string AppServerHost => GetParameter("ASHOST");

        public string MessageServerHost => GetParameter("MSHOST");

        public string SAPRouter => GetParameter("SAPROUTER");

        public string SncPartnerName => GetParameter("SNC_PARTNERNAME");

        public string SncQOP => GetParameter("SNC_QOP");

        public string GetParameter(string name) => _parameters.TryGetValue(name, out var value) ? value : null;

        private RfcRepository _repository;

        public RfcRepository Repository => _repository ?? (_repository = new RfcRepository(this));

        public RfcConfigParameters Parameters => new RfcConfigParameters(_parameters);

        /// <summary>The attributes of the logged-on system come from the backend.</summary>
        public RfcSystemAttributes SystemAttributes => throw NotReached();

        /// <summary>Reaching the backend is what a ping is for: no partner answers here.</summary>
        public void Ping() => throw NotReached();

        internal RfcCommunicationException NotReached()
        {
            var host = GetParameter("ASHOST") ?? GetParameter("MSHOST") ?? "";
            return new RfcCommunicationException("LOCATION    CPIC (TCP/IP) on local host\nERROR       partner '" + host + "' not reached");
        }
    }
}
