/*
 * Provides the MinorVersion setting, stored at Database level; its default comes from a new
 * ReleaseInfo on each read.
 */
using System;
using DrameVel.Cof.Interfaces.Configuration;
using DrameVel.Cof.Framework.Utilities;

namespace DrameVel.Cof.Framework.Configuration
{
	[ConfigurationAttribute]
	public class VersionConfiguration
	{
        public ITypedSetting<Int32> MinorVersion
		{
			get { return ConfigurationGlobals.Factory.CreateConfigurationSetting("MinorVersion", new ReleaseInfo().LatestMinorVersion, "Cof", true, ConfigurationLevel.Database); }
		}
	}
}
