namespace dramevel.ip.bi.pioneer.core.boe
{
    using System.Collections.Generic;
    using DrameVel.Cof.ConnectionService.Security;

    /// <summary>
    /// Class for returning the result of a URL check
    /// </summary>
    public class CrUrlValidatedResult : ICrUrlValidatedResult
    {
        /// <summary>
        /// Created empty up front, so SupportedAuthentications is never null, even without server
        /// details.
        /// </summary>
        private readonly List<CrAuthItem> _supportedAuthentications = new List<CrAuthItem>();

        /// <summary>
        /// Constructor for <see cref="CrUrlValidatedResult"/>
        /// </summary>
        /// <param name="connectionSecurityStatus">Connection Security Status</param>
        /// <param name="connectionValidationValidationStatus">Connection Validation Status</param>
        /// <param name="errorMessage">Error Message</param>
        /// <param name="serverInfoDetails">ServerInfo Details</param>
        public CrUrlValidatedResult(ConnectionSecurityStatus connectionSecurityStatus, ConnectionValidationStatus connectionValidationValidationStatus, string errorMessage,
                                    ICrServerInfoDetailsWrap serverInfoDetails)
        {
            ConnectionValidationStatus = connectionValidationValidationStatus;
            ConnectionSecurityStatus = connectionSecurityStatus;
            ErrorMessage = errorMessage;

            // Walks the description array in step with the available authentications; the two
            // arrays are paired by position.
            var counter = 0;

            // Without details the list stays empty. A null AvailableAuthentications still throws
            // in the foreach.
            if (serverInfoDetails != null)
            {
                foreach (var authKey in serverInfoDetails.AvailableAuthentications)
                {
                    // Assumes the description array is at least as long as the keys; a shorter or
                    // null one throws here.
                    var authDescription = serverInfoDetails.AuthenticationsDescription[counter++];
                    var authentication = new CrAuthItem(authKey, authDescription);
                    _supportedAuthentications.Add(authentication);
                }
            }
        }

        /// <summary>
        /// Gets ConnectionSecurityStatus
        /// </summary>
        public ConnectionSecurityStatus ConnectionSecurityStatus { get; }

        /// <summary>
        /// Gets ConnectionValidationStatus
        /// </summary>
        public ConnectionValidationStatus ConnectionValidationStatus { get; }

        /// <summary>
        /// Gets Error message
        /// </summary>
        public string ErrorMessage { get; }

        /// <summary>
        /// Gets SupportedAuthentications
        /// </summary>
        public IReadOnlyCollection<CrAuthItem> SupportedAuthentications => _supportedAuthentications.AsReadOnly();
    }
}
