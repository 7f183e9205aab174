using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Internal;
using System;
using DrameVel.Cof.Interfaces.Support;


namespace DrameVel.Cof.Interfaces.Plugin
{
    /// <summary>
    /// Base contract every plugin implements; Id must be unique among the loaded plugins.
    /// </summary>
    public interface IPlugin
    {
        /// <summary>
        /// Unique name of the Plugin.
        /// </summary>
        string Id { get; }

        /// <summary>
        /// Set through SetMode, which moves the plugin between the PluginModeEnum states.
        /// </summary>
        PluginModeEnum Mode { get; }

        ICofApplication CofApplication { get; set; }

        /// <summary>
        /// Transitions the plugin to a specific mode.
        /// </summary>
        /// <param name="iMode"></param>
        void SetMode(PluginModeEnum iMode);

        /// <summary>
        /// Activate it if plugin needs any activation option.
        /// e.g sut client and Home context 
        /// </summary>
        void Deactivate();

        /// <summary>
        /// This property is used to return dynamic Object.
        /// That object can connect name and it's method at run time.
        /// Each connector can have 10 objects, So sut expose only 10 object for each connector
        /// Used along with the LaunchPad name mapping.
        /// </summary>
        object ComObject { get; }

        /// <summary>
        /// This property is used to return dynamic Object.
        /// That object can return connector .
        /// Each connector can expose only 1 object, So sut expose only 1 object for each connector
        /// Used along with LaunchPad Java Class
        /// </summary>
        object ApiObject { get; }

        /// <summary>
        /// Location of the plugin for loading plugin specific resources
        /// ui xml or image resources.
        /// </summary>
        string PluginFolder { get; }

        /// <summary>
        /// Allows CoF to interact with Synapsis-specific components in the plugin. 
        /// Avoids need to rely on 'plugin as interface'.
        /// </summary>
        /// <returns></returns>
        T GetImplementation<T>() where T : class;
    }
}
