/*
 * Exposes a plugin's support settings as a read-only collection of wrapper objects.
 */
using DrameVel.Cof.Interfaces.Support;
using System.Collections.Generic;

namespace DrameVel.Cof.Interfaces.Plugin
{
    public interface IPluginAdvancedSupport
    {
        IReadOnlyCollection<ISupportSettingWrap> SupportSettings { get; }
    }
}
