/*
 * Exposes support and diagnostics switches as typed settings under the "Cof" prefix, covering
 * client profiling, communication tracking, HTTP session tracing and text display aids. Every
 * getter asks ConfigurationGlobals.Factory for a setting object on each read, so this class caches
 * nothing and the factory must exist before any property is read. Instance offers a shared object,
 * but the public default constructor still allows others.
 */
using System;
using DrameVel.Cof.Interfaces.Configuration;
using DrameVel.Cof.Interfaces.Profiling;

namespace DrameVel.Cof.Framework.Configuration
{
	[ConfigurationAttribute]
	public class SupportConfiguration
	{
		private const String CONFIG_PREFIX = "Cof";
		public static SupportConfiguration Instance { get; } = new SupportConfiguration();

		public ITypedSetting<Boolean> ClientProfiling
		{
			// The arguments are name, default, prefix, a flag and storage level; most switches
			// here are stored at Local level and default to off.
			get { return ConfigurationGlobals.Factory.CreateConfigurationSetting("ClientProfiling", false, SupportConfiguration.CONFIG_PREFIX, true, ConfigurationLevel.Local); }
		}

		public ITypedSetting<Boolean> LogClientProfiling
		{
			get { return ConfigurationGlobals.Factory.CreateConfigurationSetting("LogClientProfiling", false, SupportConfiguration.CONFIG_PREFIX, false, ConfigurationLevel.Local); }
		}

		public ITypedSetting<CommunicationTrackingMode> CommunicationTracking
		{
			get { return ConfigurationGlobals.Factory.CreateConfigurationSetting("CommunicationTracking", CommunicationTrackingMode.Error, SupportConfiguration.CONFIG_PREFIX, false, ConfigurationLevel.Local); }
		}

		public ITypedSetting<Boolean> HttpSessionTracingEnabled
		{
			get { return ConfigurationGlobals.Factory.CreateConfigurationSetting("HttpSessionTracingEnabled", false, SupportConfiguration.CONFIG_PREFIX, true, ConfigurationLevel.Local); }
		}

		public ITypedSetting<Boolean> AllowHttpSessionTracing
		{
			// This is the only setting in this class stored at Database level, and one of the few
			// that default to on.
			get { return ConfigurationGlobals.Factory.CreateConfigurationSetting("AllowHttpSessionTracing", true, SupportConfiguration.CONFIG_PREFIX, true, ConfigurationLevel.Database); }
		}

		public ITypedSetting<Boolean> InsertCopiedProfilingResultsToNewSheet
		{
			get { return ConfigurationGlobals.Factory.CreateConfigurationSetting("InsertCopiedProfilingResultsToNewSheet", true, SupportConfiguration.CONFIG_PREFIX, true, ConfigurationLevel.Local); }
		}

		public ITypedSetting<Boolean> FillTextsToMaxLength
		{
			get	{ return ConfigurationGlobals.Factory.CreateConfigurationSetting("FillTextsToMaxLength", false, SupportConfiguration.CONFIG_PREFIX, false, ConfigurationLevel.Local); }
		}

		public ITypedSetting<Boolean> HighLightTranslated
		{
			get { return ConfigurationGlobals.Factory.CreateConfigurationSetting("HighLightTranslated", false, SupportConfiguration.CONFIG_PREFIX, false, ConfigurationLevel.Local); }
		}

		public ITypedSetting<Boolean> ShowTextKeys
		{
			get { return ConfigurationGlobals.Factory.CreateConfigurationSetting("ShowTextKeys", false, SupportConfiguration.CONFIG_PREFIX, false, ConfigurationLevel.Local); }
		}

		public ITypedSetting<String> HttpSessionTracingPassword
		{
			// This value is stored encrypted at Machine level. Because of the null-conditional, a
			// missing factory yields null here, while the other getters would throw
			// NullReferenceException.
			get { return ConfigurationGlobals.Factory?.CreateEncryptedSetting("HttpSessionTracingPassword", String.Empty, SupportConfiguration.CONFIG_PREFIX, ConfigurationLevel.Machine, true, false); }
		}
	}
}
