using DrameVel.Cof.Interfaces.Configuration;

namespace BiExcelBase.Configuration
{
    [Configuration]
    public class XllConfiguration
    {
        /// <summary>
        /// Setting whether SheetId is always called using xlIntl
        /// </summary>
        public ITypedSetting<bool> AlwaysCallSheetIdUsingXlIntl { get { return ConfigurationGlobals.Factory.CreateConfigurationSetting("AlwaysCallSheetIdUsingXlIntl", false, "Ao", true, ConfigurationLevel.Machine); } }
    }
}
