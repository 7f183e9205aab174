#region Using Directives

using System;
using System.Diagnostics;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Configuration;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Support;

#endregion

namespace DrameVel.Cof.Core.Logging
{
	#region TraceLogConfiguration Class

	[ConfigurationAttribute]
	public class TraceLogConfiguration
	{
		#region private Members

		/// <summary>
		/// Singleton instance
		/// </summary>
		public static TraceLogConfiguration Instance { get; } = new TraceLogConfiguration();

		#endregion

		#region Configuration Parameters

		/// <summary>
		/// Defines the log level of the CofLogger for the custom App log target within the trace file.
		/// </summary>
		public ITypedSetting<LogLevel> TraceLogLevel
		{
			get
			{
				var setting = ConfigurationGlobals.Factory.CreateConfigurationSetting(
					name: "TraceLogLevel",
					defaultValue: Cof.Interfaces.Logging.LogLevel.Debug,
					configPrefix: "Cof",
					publish: false,
					configurationLevel: ConfigurationLevel.Roaming);
				// The level from the support service, when present, takes precedence over the
				// stored setting; any failure falls back to the stored value.
				setting.OverwriteValueAtRuntime(
					l =>
					{
						LogLevel? level = null;
						try
						{
							level = FrameworkGlobals.CofOfficeApplication?.ServiceContainer?.GetService<ISupportService>()?.GetActiveLogLevel();
						}
						catch (Exception e)
						{
							Trace.TraceError($"Exception while getting the log level: {e}");
						}

						return level ?? l;
					}, true);
				return setting;
			}
		}

		/// <summary>
		/// This file age for cleaning was a maximum file age
		/// </summary>
		/// <remarks>The activation activate is needed because the log cleaning is running at any time</remarks>
		public ITypedSetting<int> LogFileAgeForCleaningInHours => ConfigurationGlobals.Factory?.CreateConfigurationSetting(
			name: "LogFileAgeForCleaningInHours",
			defaultValue: 48,
			configPrefix: "Cof",
			publish: true,
			configurationLevel: ConfigurationLevel.Roaming);

		public ITypedSetting<bool> EnableAsyncHttpTrace => ConfigurationGlobals.ToPublicUserSetting("EnableAsyncHttpTrace", true, "Cof", true);
		#endregion
	}

	#endregion
}
