using System;
using System.Collections.Generic;
using System.Linq;
using DrameVel.Cof.Interfaces.Configuration;

namespace dramevel.ip.bi.pioneer.controls.Configuration
{
	[ConfigurationAttribute]
	public class BrowserBasedLogonDialogConfiguration
	{
		public static BrowserBasedLogonDialogConfiguration Instance { get; } = new BrowserBasedLogonDialogConfiguration();

		public ITypedSetting<string> InaXcsrfTokenUrls
		{
			get
			{
				// Note that the relative whitespaces are removed by the splitting and trimming we do when we retrieve the URLs in GetInaXcsrfTokenUrls.
				var inaXsrfConfig = "/;/sap/fpa/services/csrf.xsjs;/sap/bc/ina/service/v2/GetServerInfo";
				return ConfigurationGlobals.Factory.CreateConfigurationSetting("InaXcsrfTokenUrls", inaXsrfConfig, "Ao", configurationLevel: ConfigurationLevel.Machine, publish: false);
			}
		}

		public ITypedSetting<int> BrowserLogonDialogWidth => ConfigurationGlobals.Factory.CreateConfigurationSetting(nameof(BrowserLogonDialogWidth), defaultValue: 930, configPrefix: "Ao", configurationLevel: ConfigurationLevel.Roaming, publish: false);

		public ITypedSetting<int> BrowserLogonDialogHeight => ConfigurationGlobals.Factory.CreateConfigurationSetting(nameof(BrowserLogonDialogHeight), defaultValue: 740, configPrefix: "Ao", configurationLevel: ConfigurationLevel.Roaming, publish: false);

		/// <summary>
		/// Gets a list of one or multiple URLs from the configured list, separated by semicolons or commas, resolved against the root URL.
		/// </summary>
		/// <param name="rootUrl">URL of the FPA server or public EPM server. </param>
		public IEnumerable<string> GetInaXcsrfTokenUrls(string rootUrl)
		{
			// rootUrl must be absolute; a relative or null value throws when the sequence is first
			// enumerated.
			var root = new Uri(rootUrl);
			// Splitting "/;/sap/...;..." gives three entries; trimming and Distinct drop
			// duplicates such as "/" and "/ " after trimming.
			var urls = InaXcsrfTokenUrls.Value.Split(new[] { ";", "," }, StringSplitOptions.None).Select(s => s.Trim()).Distinct();
			foreach (var url in urls)
			{
				// An empty entry, from ";;" or a trailing separator, yields the root itself, so
				// the root may appear more than once after resolution.
				yield return string.IsNullOrWhiteSpace(url) ? root.AbsoluteUri : new Uri(root, url).AbsoluteUri;
			}
		}

		public ITypedSetting<bool> ForceHttpsScheme => ConfigurationGlobals.Factory.CreateConfigurationSetting(nameof(ForceHttpsScheme), defaultValue: true, configPrefix: "Ao", configurationLevel: ConfigurationLevel.Machine, publish: true, isComplex: false, isVisibleInConfigurationUi: false);

		public ITypedSetting<bool> AllowCustomIdpForSacLogon => ConfigurationGlobals.Factory.CreateConfigurationSetting(nameof(AllowCustomIdpForSacLogon), defaultValue: false, configPrefix: "Ao", configurationLevel: ConfigurationLevel.Machine, publish: false, isComplex: false, isVisibleInConfigurationUi: false);
	}
}
