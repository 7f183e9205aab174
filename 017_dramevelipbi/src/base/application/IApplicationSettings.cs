/*
 * Read side of per-application settings, layered on session settings and locale. It provides
 * managers for system messages and statistics, a formatter for each value type, the user context,
 * static-cache flags and a client name. IApplicationSettingsBase adds the matching setters.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.statistic;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.service.formatter;
using dramevel.ip.bi.@base.service.objectfactory;

namespace dramevel.ip.bi.@base.application
{
	[Implements(new string[] {
		"dramevel.ip.bi.base.service.session.ISessionSettings"})]
	public interface IApplicationSettings : dramevel.ip.bi.@base.service.session.ISessionSettings, dramevel.ip.bi.@base.service.session.ISessionLocale
	{
		ISystemMessageManager getSystemMessageManager();

		IStatisticManagerBase getStatisticManager();

		// The formatter is chosen by the ValueType argument. The parameter is fully qualified
		// because the imported System namespace also declares a ValueType.
		IFormatter getFormatter(dramevel.ip.bi.@base.application.@base.ValueType vt);

		// Marked obsolete, so every call compiles with a warning; the matching setter in
		// IApplicationSettingsBase is marked the same way.
		[Obsolete]
		IObjectFactory getObjectFactory();

		IApplicationUser getUserContext();

		bool getUseStaticCache();

		// Read-only counterpart of resetStaticCachesOnce in IApplicationSettingsBase.
		bool isResetStaticCachesOnce();

		string getClientName();
	}
}
