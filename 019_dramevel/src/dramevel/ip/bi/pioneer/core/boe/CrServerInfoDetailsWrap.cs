namespace dramevel.ip.bi.pioneer.core.boe
{
    using BusinessObjects.DSWS.Session;

    /// <summary>
    /// CR Server Info Details Wrapper class.
    /// </summary>
    public class CrServerInfoDetailsWrap : CrServerInfoWrap, ICrServerInfoDetailsWrap
    {
        /// <summary>
        /// The server info details
        /// </summary>
        private readonly ServerInfoDetails _serverInfoDetails;

        /// <summary>
        /// Initializes a new instance of the <see cref="CrServerInfoDetailsWrap"/> class.
        /// </summary>
        /// <param name="serverInfoDetails">The server info details.</param>
        public CrServerInfoDetailsWrap(ServerInfoDetails serverInfoDetails)
            : base(serverInfoDetails)
        {
            // Keeps a second reference to the same object so the details-only members can be read
            // without casting the base field; a null argument is passed on to the base and
            // tolerated by both.
            _serverInfoDetails = serverInfoDetails;
        }

        /// <summary>
        /// Gets the authentications description.
        /// </summary>
        public string[] AuthenticationsDescription
        {
            // Returns null when the wrapped object is null, so callers must check before indexing.
            get { return _serverInfoDetails == null ? null : _serverInfoDetails.AuthenticationsDescription; }
        }

        /// <summary>
        /// Converts to BOE Server Info Details class.
        /// </summary>
        /// <returns>
        /// Converted Object.
        /// </returns>
        public override object ToBoe()
        {
            // Overrides the base so callers get the details object itself, which is also what the
            // base returns.
            return _serverInfoDetails;
        }
    }
}
