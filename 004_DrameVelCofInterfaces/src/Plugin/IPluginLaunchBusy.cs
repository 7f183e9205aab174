/*
 * Launch variant whose three-valued result tells a busy plugin apart from a failure.
 */
using DrameVel.Cof.Interfaces.Plugin;
using System.Xml.Linq;

namespace DrameVel.Cof.Interfaces.Plugin
{
    public interface IPluginLaunchBusy
    {
        LaunchResult Launch(XElement pluginElement);
    }

    public enum LaunchResult
    {
        Success = 0,
        Failure = 1,
        Busy = 2
    }
}
