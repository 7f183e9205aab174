using System;
using System.Collections.Concurrent;
using System.Security;
using DrameVel.Cof.Framework.Utils.Collections;
using dramevel.ip.bi.pioneer.common;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.core.services;

namespace dramevel.ip.bi.pioneer.core.boe
{
    /// <summary>
    /// Represents an abstract BOE session service. This session is responsible of creating and closing a session to a BOE system. 
    /// </summary>
    /// <remarks>
    /// This class must be implemented in any core assembly that should be loaded by the <see cref="CrBoeService" /> class.
    /// </remarks>
    public abstract class CrBoeSessionServiceAbstract
    {
		#region misc
        /// <summary>
        /// Define the object that links to local connections storage inside the BOE layer.
        /// </summary>
        protected ICrBoeConnection _connection;

        /// <summary>
        /// Define the object that links to local platformservice inside the BOE layer.
        /// </summary>
        protected CrBoePlatformServiceAbstract _platFormService;

        /// <summary>
        /// Define the object that links to local commentary service inside the BOE layer.
        /// </summary>
        protected ICommentaryBoeService _commentaryService;

        /// <summary>
        /// Defines the systemInfo object which can detect the host as well as the system version.
        /// </summary>
		protected CoBoeSystemInfo _systemInfo;
		#endregion

		/// <summary>
		/// Constructs the most basic instance of CrBoeSessionServiceAbstract
		/// </summary>
		/// <param name="systemInfo">BoeSystemInfo with necessary information to create a session</param>
		protected CrBoeSessionServiceAbstract(CoBoeSystemInfo systemInfo)
		{
			// Every session service is guaranteed a non-null system info from construction onward.
			_systemInfo = systemInfo ?? throw new ArgumentNullException("systemInfo");
		}

		/// <summary>
		/// Gets the platform service for this session.
		/// </summary>
		/// <returns>An instance of <see cref="CrBoePlatformServiceAbstract" />.</returns>
		public abstract CrBoePlatformServiceAbstract GetPlatformService();

		/// <summary>
		/// Gets the commentary service object,
		/// </summary>
		/// <returns></returns>
		public abstract ICommentaryBoeService GetCommentaryService();

		/// <summary>
		/// Log on to BOE server with the given credential.
		/// </summary>
		/// <param name="user">User name to log on</param>
		/// <param name="pw">Password to log on</param>
		/// <param name="useSso">Represents whether login mode should be SSO</param>
		/// <param name="logonToken">logOnToken for logon by token.</param>
		/// <returns>The session of the log on.</returns>
		public abstract ICrSessionWrap LoginEx(string user, string pw, bool useSso, string logonToken);

        /// <summary>
        /// Closes the current session.
        /// </summary>
        public abstract void Close();
    }
}
