/*
 * Pairs a plugin id with that plugin's protection options, held as a single string.
 */
namespace DrameVel.Cof.Interfaces.Excel.Protection
{
    public interface ICofCustomProtectionOptions
    {
        string PluginId { get; }
        string Options { get; }
    }
}
