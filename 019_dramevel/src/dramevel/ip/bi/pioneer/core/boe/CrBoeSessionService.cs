/*
 * Keeps one session service per system URL in a process-wide map and lazily builds the platform
 * and commentary services tied to it. Create returns the stored instance for a URL, and each
 * getter requires a non-null SessionWrap, then builds its service once under a lock on the
 * instance and reuses it afterwards.
 */
using System;
using System.Collections.Concurrent;
using BiDSWS_41;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.services;

namespace dramevel.ip.bi.pioneer.core.boe
{
	/// <inheritdoc cref="CrBoeSessionServiceBase"/>
	public class CrBoeSessionService : CrBoeSessionServiceBase
	{
		private static readonly ConcurrentDictionary<string, CrBoeSessionService> SessionServices = new ConcurrentDictionary<string, CrBoeSessionService>(StringComparer.OrdinalIgnoreCase);

		public static CrBoeSessionService Create(CoBoeSystemInfo systemInfo)
		{
			if (systemInfo == null)
			{
				throw new ArgumentNullException(nameof(systemInfo));
			}
			// A later systemInfo with the same URL gets the first caller's instance. Under a race
			// the factory may run twice, logging a discarded creation.
			return SessionServices.GetOrAdd(systemInfo.GetUrl(), s => new CrBoeSessionService(systemInfo));
		}

		private CrBoeSessionService(CoBoeSystemInfo systemInfo) : base(systemInfo)
		{
			CoLogger.Write("Creating CrBoeSessionService4_1 for " + systemInfo.SystemId + ". Url: " + systemInfo.GetUrl(), logCategory: AoPluginLogCategory.Connection);
		}

		/// <inheritdoc cref="CrBoeSessionServiceAbstract.GetPlatformService()"/>
		public override CrBoePlatformServiceAbstract GetPlatformService()
		{
			if (SessionWrap == null)
			{
				throw new Exception("The BoeSessionService is not logged in yet");
			}
			lock (this)
			{
				// The lock ensures concurrent callers all receive the same cached instance.
				if (_platFormService != null)
				{
					return _platFormService;
				}
				CoLogger.Write(string.Format("Creating a new platform service for (url: {0}) '{1}'", _systemInfo?.GetUrl(), _systemInfo), CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
				_platFormService = new CrBoePlatformService(SessionWrap);
				return _platFormService;
			}
		}

		/// <inheritdoc cref="CrBoeSessionServiceAbstract.GetCommentaryService()" />
		public override ICommentaryBoeService GetCommentaryService()
		{
			if (SessionWrap == null)
			{
				throw new Exception("The BoeSessionService is not logged in yet");
			}
			lock (this)
			{
				if (_commentaryService != null)
				{
					return _commentaryService;
				}
				CoLogger.Write(string.Format("Creating a new commentary service for (url: {0}) '{1}'",
						_systemInfo?.GetUrl(), _systemInfo),
					CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
				// Built from the system info rather than SessionWrap, unlike the platform service.
				_commentaryService = new BoeCommentaryService(_systemInfo);
				return _commentaryService;
			}
		}

	}
}
