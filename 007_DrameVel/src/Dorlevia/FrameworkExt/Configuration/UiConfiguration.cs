/*
 * Holds one shared instance whose per-monitor DPI awareness setting is read as a published user
 * setting that defaults to true.
 */
using DrameVel.Cof.Interfaces.Configuration;

namespace DrameVel.Cof.FrameworkExt.Configuration
{
    [Configuration]
    public class UiConfiguration
    {
        public static UiConfiguration Instance { get; } = new UiConfiguration();

        public ITypedSetting<bool> EnablePerMonitorDpiAwareness => ConfigurationGlobals.ToPublicUserSetting("EnablePerMonitorDpiAwareness", defaultValue: true, configPrefix: "Dorlevia", publish: true);
    }
}
