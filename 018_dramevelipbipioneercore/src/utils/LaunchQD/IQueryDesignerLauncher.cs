/*
 * Internal launcher contract with display text, a default-configuration index and a system type,
 * plus an enabled check and a launch for a data provider.
 */
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.core.utils.LaunchQD
{
	internal interface IQueryDesignerLauncher
	{
		string Text { get; }

		int ConfigurationIndexForDefaultLauncher { get; }

		SystemType RelevantSystemType { get; }

		bool IsEnabled(ICrDataProvider dp);

		bool Launch(ICrDataProvider dp);
	}
}
