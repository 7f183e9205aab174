using DrameVel.Cof.Interfaces.Configuration;

namespace dramevel.ip.bi.pioneer.controls.Configuration
{
	/// <summary>
	/// Defines settings for the ribbon
	/// </summary>
	[ConfigurationAttribute]
	public class RibbonConfiguration
	{
		/// <summary>
		/// Defines if the test tab should be shown.
		/// </summary>
		public ITypedSetting<bool> DisplayTestTab => ConfigurationGlobals.Factory.CreateConfigurationSetting(nameof(DisplayTestTab), defaultValue: false, publish: false);

		/// <summary>
		/// Defines if the ribbon groups containing IdQ should be shown
		/// </summary>
		public ITypedSetting<bool> RibbonGroupWithIdQ => ConfigurationGlobals.Factory.CreateConfigurationSetting(nameof(RibbonGroupWithIdQ), defaultValue: false, publish: false, configurationLevel: ConfigurationLevel.Machine);

		/// <summary>
		/// Defines if the Open Workbook 2007 and Save Workbook 2007 entries should always be displayed instead of Open Workbook and Save Workbook. 
		/// </summary>
		public ITypedSetting<bool> RibbonForceDisplayOpenSaveWorkbook2007Entries => ConfigurationGlobals.Factory.CreateConfigurationSetting(nameof(RibbonForceDisplayOpenSaveWorkbook2007Entries), defaultValue: false, publish: false, configurationLevel: ConfigurationLevel.Machine);
	}
}
