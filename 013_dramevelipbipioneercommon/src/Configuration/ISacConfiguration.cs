/*
 * Exposes the last selected SAC system as a typed string setting.
 */
using DrameVel.Cof.Interfaces.Configuration;

namespace dramevel.ip.bi.pioneer.common.Configuration
{
    public interface ISacConfiguration
    {
        ITypedSetting<string> LastSelectedSacSystem { get; }
    }
}
