/*
 * Declares three string settings for waterfall chart colours, for columns, positive values and
 * negative values, each defaulting to a "#"-prefixed hex string and built anew by the factory on
 * every read.
 */
using DrameVel.Cof.Interfaces.Configuration;

//
//	Namespace dramevel.ip.bi.pioneer.excel.Configuration
//
namespace dramevel.ip.bi.pioneer.excel.Configuration
{
  [Configuration]
  public class WaterfallChartConfiguration
  {
    public ITypedSetting<string> RGBValueColumns => ConfigurationGlobals.Factory.CreateConfigurationSetting(
      nameof(RGBValueColumns), "#808080", "Ao", true, ConfigurationLevel.Roaming);

    public ITypedSetting<string> RGBValuePositive => ConfigurationGlobals.Factory.CreateConfigurationSetting(
      nameof(RGBValuePositive), "#90CE00", "Ao", true, ConfigurationLevel.Roaming);

    public ITypedSetting<string> RGBValueNegative => ConfigurationGlobals.Factory.CreateConfigurationSetting(
      nameof(RGBValueNegative), "#FF000C", "Ao", true, ConfigurationLevel.Roaming);
  }
}
