/*
 * Names the plugin being extended and carries the extension as an untyped object.
 */
namespace DrameVel.Cof.Interfaces.Plugin
{
    public interface IPluginExtension
    {
        string ExtendedPlugin { get; }

        object PluginExtension { get; }
    }
}
