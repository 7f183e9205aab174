/*
 * Callback receiving the id string of a plugin that was activated.
 */
using DrameVel.Cof.Interfaces.Plugin;
using System;

namespace DrameVel.Cof.Interfaces.Plugin
{
    public interface IPluginCofPluginActivated
    {
        void PluginActivated(String pluginId);
    }
}
