using System;

using BusinessObjects.DSWS;

using dramevel.ip.bi.pioneer.common.Logging;

namespace dramevel.ip.bi.pioneer.core.boe
{
	/// <summary>
	///  Wrapper class for dramevel.boe.bobje.Connection
	/// </summary>
	public class CrConnectionWrap : ICrBoeConnection
	{
		/// <summary>
		/// Wraps a given Connection
		/// </summary>
		/// <param name="connection">the Connection</param>
		public CrConnectionWrap(Connection connection)
		{
			// A null connection is rejected here, so Url and BoeConnection never see null.
			this.BoeConnection = connection ?? throw new ArgumentNullException("connection");

			CoLogger.Write($"Created a new connection wrap for {connection.URL}", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
		}

        #region Interface Implementations

        /// <summary>
        /// Reads through to the wrapped connection on every call; nothing is cached.
        /// </summary>
        public String Url => this.BoeConnection.URL;

        public Connection BoeConnection { get; }
		#endregion
	}
}
