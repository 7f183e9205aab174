using dramevel.ip.bi.@base.service.connection;
using dramevel.ip.bi.@base.service.logging;

namespace dramevel.ip.bi.@base.service.session
{
	/// <summary>
	/// The settings of a session: its user, its debug and trace modes, its master system and the
	/// services it logs and caches with.
	/// </summary>
	public interface ISessionSettings : ISessionBoundObject
	{
		ISessionUser getUserContext();

		[System.Obsolete]
		dramevel.ip.bi.@base.service.memory.ISessionMemoryPool getSessionMemoryPool();

		[System.Obsolete]
		dramevel.ip.bi.@base.service.memory.IMemoryPoolService getGlobalMemoryPool();

		string getSessionId();

		bool useDebugMode();

		bool useProfilingMode();

		int getDebugLevel();

		int getTraceMode();

		bool hasSystemMessageAccessOptimization();

		bool hasMessageDebugging();

		string getMasterSystemAlias();

		bool useMasterSystem();

		IConnectorLandscape getConnectorLandscape();

		dramevel.ip.bi.@base.service.cache.ICache getCachingService();

		ILogging getLoggingService();

		ILocation getLoggingLocation();
	}
}
