/*
 * Launches a plugin from an XML element and returns whether the launch succeeded.
 */
using DrameVel.Cof.Interfaces.Plugin;
using System.Xml.Linq;

namespace DrameVel.Cof.Interfaces.Plugin
{
    public interface IPluginLaunch
    {
        bool Launch(XElement pluginElement);
    }
}
