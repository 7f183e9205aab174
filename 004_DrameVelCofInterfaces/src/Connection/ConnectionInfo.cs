namespace DrameVel.Cof.Interfaces.Connection
{
    /// <summary>
    /// Plain data holder; no property is validated, and all default to null.
    /// </summary>
    public class ConnectionInfo
    {
        #region Properties

        /// <summary>
        /// Gets or sets the plug in identifier of the plugin owner.
        /// </summary>
        /// <value>The plug in identifier of the plugin owner.</value>
        public string PluginOwner
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public string Identifier
        {
            get; set;
        }

        /// <value>
        /// The caption.
        /// </value>
        public string Caption
        {
            get;
            set;
        }

        /// <value>
        /// Gets or sets type of the connection.
        /// </value>
        public string ConnectionType
        {
            get;
            set;
        }

        #endregion Properties
    }
}
